/*
 * Fills one entry of the room list from a BaseRoomInfo and enters that room when clicked. SetData
 * must run before a click, because it stores the room info that OnButtonClick reads. It sets the
 * number, player count, name and lock icon, and picks one status label. It then shows one role
 * icon per job, with werewolf and civilian counts. The click listener is attached in Start.
 */
using protocol.v2;
using System;
using UnityEngine;

public class RoomClickButton : MonoBehaviour
{
    private RoomListUI roomListUI;
    private UnityEngine.UI.Image Img_background;
    private Transform Lbl_roomNum;
    private Transform Lbl_PlayerNum;
    private Transform Lbl_HouseName;
    private Transform Lbl_Waiting;
    private Transform Lbl_Playing;
    private Transform Lbl_qualifying;
    private Transform Img_lock;
    private Transform Comp_role;
    public BaseRoomInfo baseRoomInfo;
    // Use this for initialization
    void Awake()
    {
        // Children are found by fixed names; a missing child leaves its field null.
        Lbl_roomNum = transform.Find("Lbl_roomNum");
        Lbl_PlayerNum = transform.Find("Lbl_PlayerNum");
        Lbl_HouseName = transform.Find("Lbl_HouseName");
        Lbl_Waiting = transform.Find("Lbl_Waiting");
        Lbl_Playing = transform.Find("Lbl_Playing");
        Lbl_qualifying = transform.Find("Lbl_qualifying");
        Img_lock = transform.Find("Img_lock");
        Comp_role = transform.Find("Comp_role");
    }

    void Start()
    {
        transform.GetOrAdd<uEventListener>().PointerClicked += OnButtonClick;
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="info"></param>
    /// <param name="_roomListUI"></param>
    public void SetData(BaseRoomInfo info, RoomListUI _roomListUI, bool _isUnfinishedRoomItem = false )
    {
        baseRoomInfo = info;
        roomListUI = _roomListUI;
        Lbl_roomNum.SetText(baseRoomInfo.roomId.ToString());
        // Shows seated players over roomType, e.g. 3 seats and roomType 9 give (3/9).
        Lbl_PlayerNum.SetText(string.Format("({0}/{1})", baseRoomInfo.sit.Count, baseRoomInfo.roomType));
        Lbl_HouseName.SetText(baseRoomInfo.name);
        // The lock icon is shown when the room's isShow flag is false.
        Img_lock.SetActive(!baseRoomInfo.isShow);
        // Qualifying rooms show only the qualifying label; other rooms show waiting while process
        // equals GameProcess.DAY and playing otherwise.
        if ((int)info.moldType == (int)ENMoldType.ENMoldType_5V1QUALIFYING)
        {
            Lbl_Waiting.SetActive(false);
            Lbl_Playing.SetActive(false);
            Lbl_qualifying.SetActive(true);
        }
        else
        {
            if (baseRoomInfo.process == (int)GameProcess.DAY)
            {
                Lbl_Waiting.SetActive(true);
                Lbl_Playing.SetActive(false);
            }
            else
            {
                Lbl_Waiting.SetActive(false);
                Lbl_Playing.SetActive(true);
            }
        }
        // All role icons are hidden first, so only this room's jobs end up shown.
        Comp_role.SetChildrenActive(false);
        IntIntME player = new IntIntME();
        player.key = 10;
        // Appends an entry with key 10 to the room's own jobs list, so its Img_role_10 icon is
        // shown too; the entry stays in the list, and each SetData call on the same info adds
        // another.
        baseRoomInfo.jobs.Add(player);
      
        for (int i = 0; i < baseRoomInfo.jobs.Count; i++)
        {
            Comp_role.Find(string.Format("Img_role_{0}", baseRoomInfo.jobs[i].key)).SetActive(true);
            if (baseRoomInfo.jobs[i].key == (int)ENGameJob.ENGameJob_WEREWOLF)
            {
                // Room types other than these three leave the werewolf count label unchanged.
                if (baseRoomInfo.roomType == (int) ENGameNum.SIX)
                { 
                    Comp_role.Find(string.Format("Img_role_{0}", baseRoomInfo.jobs[i].key)).Find("Lbl_werewolfNum").SetText("2");
                }
                else if (baseRoomInfo.roomType == (int)ENGameNum.NINE)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", baseRoomInfo.jobs[i].key)).Find("Lbl_werewolfNum").SetText("3");
                }
                else if (baseRoomInfo.roomType == (int)ENGameNum.TWELVE)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", baseRoomInfo.jobs[i].key)).Find("Lbl_werewolfNum").SetText("4");
                }
            }
            else if(baseRoomInfo.jobs[i].key == (int)ENGameJob.ENGameJob_PLAYER)
            {
                //计算村民 平民 和 神职
                int addnum = 0;
                // Counts PROPHET and WITCH entries, each occurrence once.
                for (int j = 0; j < baseRoomInfo.jobs.Count; j++)
                {
                    if (baseRoomInfo.jobs[j].key == (int)ENGameJob.ENGameJob_PROPHET
                        || baseRoomInfo.jobs[j].key == (int)ENGameJob.ENGameJob_WITCH
                        )
                    {
                        addnum++;
                    }
                }
                // Civilians are the base of 2, 3 or 4 minus that count, e.g. a NINE room with
                // prophet and witch shows 3 - 2 = 1.
                if (baseRoomInfo.roomType == (int)ENGameNum.SIX)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", baseRoomInfo.jobs[i].key)).Find("Lbl_civilianNum").SetText((2 - addnum).ToString());
                }
                else if (baseRoomInfo.roomType == (int)ENGameNum.NINE)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", baseRoomInfo.jobs[i].key)).Find("Lbl_civilianNum").SetText((3 - addnum).ToString());
                }
                else if (baseRoomInfo.roomType == (int)ENGameNum.TWELVE)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", baseRoomInfo.jobs[i].key)).Find("Lbl_civilianNum").SetText((4 - addnum).ToString());
                }
            }
        }
	}
    private void OnButtonClick(UnityEngine.EventSystems.PointerEventData data)
    {
        // Sends the enter request, with the room id and an empty string, only when the world mode
        // accepts this room's mold type.
        if (GameMode.currentMode.GetWorldMode().EnterOrCreateRoom(baseRoomInfo.moldType))
        {
            GameBackend.EnterRoomRequest(baseRoomInfo.roomId, string.Empty);
        }
    }
}

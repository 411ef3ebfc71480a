/*
 * Shows the waiting room after the local player confirms a ranked match: one seat per matched
 * player, the room type, role counts and a countdown to the confirmation deadline.
 * QualifyingWaitingUI.ShowUI loads it as a child UI. SetData then builds numbered seats, fills
 * those listed in QualifyingUI.readyPlayerList and starts the countdown from
 * QualifyingUI.sureEndtime. Later ready notifications fill seats by matching uids in the stored
 * player list, and a rematch notification runs the close callback and destroys the screen.
 */
using protocol.v2;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class QualifyingWaitingItem : MonoBehaviour
{

    QualifyingWaitingUI qualifyingWaitingUI;
    Transform Comp_Num;//席位号
    Image Comp_name;//头像框
    Transform Img_null;//不可用
    Transform Comp_equipsVipBox;//表情
    Transform Lbl_name;//名字
    Transform Comp_equipsBox;//准备后挂配置
    CustomizableCharacter customizableCharacter;
    /// <summary>
    /// Set by the first SetRemotePlayerInfo call; later calls return early, so a seat is filled
    /// once even when ready notifications repeat.
    /// </summary>
    bool isSet = false;
    private void Awake()
    {
        Comp_Num = transform.Find("Comp_Num");
        Lbl_name = transform.Find("Comp_name/Lbl_name");
        Comp_name = transform.Find("Comp_name").GetComponent<Image>();
        Img_null = transform.Find("Comp_equipsVipBox/Img_null");
        Comp_equipsVipBox = transform.Find("Comp_equipsVipBox");
        Comp_equipsBox = transform.Find("Comp_equipsVipBox/Comp_equipsBox");
    }

    /// <summary>
    /// Must run before SetRemotePlayerInfo, which reads the atlas collection through the owner set
    /// here.
    /// </summary>
    public void CreateBox( int num,QualifyingWaitingUI _qualifyingWaitingUI)
    {
        qualifyingWaitingUI = _qualifyingWaitingUI;
        Comp_Num.GetComponent<NumberSprite>().Number = num;
    }

    public void SetRemotePlayerInfo(RemotePlayerInfo info)
    {
        if (isSet)
            return;
        isSet = true;
        // The local player's seat gets the KuangXiaMe frame sprite; every other filled seat gets
        // KuangXia.
        if (DataPool.Instance.IsSelf(info.uid))
        {
            qualifyingWaitingUI.atlasCollection.ChangeSprite(Comp_name, "KuangXiaMe");
        }
        else
        {
            qualifyingWaitingUI.atlasCollection.ChangeSprite(Comp_name, "KuangXia");
        }

        Img_null.SetActive(false);
        Lbl_name.SetText(info.name);
        Comp_name.transform.SetActive(true);
        ChangeEquips(info.equips);
    }

    /// <summary>
    /// The character model is created on first use and reused for later dress changes.
    /// </summary>
    public void ChangeEquips(EquipInfo info)
    {
        if (customizableCharacter == null)
        {
            customizableCharacter = CustomizableCharacter.CreateEquips(Comp_equipsBox);
        }
        DressHelper.ChangeDress(info, customizableCharacter);
        Comp_equipsBox.SetActive(true);
    }
}

public class QualifyingWaitingUI : UIBase
{

    Transform Comp_role;
    Transform Comp_item;
    Transform Comp_grid;
    NumberSprite Img_num;
    Countdown countdown;

    Transform Lbl_playerNum;
    GridLayoutGroup Layout_grid;
    QualifyingUI qualifyingUI;

    [HideInInspector]
    public AtlasCollection atlasCollection;

    /// <summary>
    /// Seats keyed by seat number from 1, in the order of remotePlayerInfoList, so the player at
    /// list index i sits in seat i + 1.
    /// </summary>
    public Dictionary<int, QualifyingWaitingItem> playerClickButtonList = new Dictionary<int, QualifyingWaitingItem>();

    public List<RemotePlayerInfo> remotePlayerInfoList = new List<RemotePlayerInfo>();

    Action closegrading;
    private void Awake()
    {
        Comp_role = transform.Find("Comp_topUi/Comp_role");
        Lbl_playerNum = transform.Find("Comp_topUi/Lbl_playerNum");
        Comp_item = transform.Find("Comp_item");
        Comp_grid = transform.Find("listView/Comp_grid");
        Img_num = transform.Find("Comp_countDown/Img_num").GetComponent<NumberSprite>();
        atlasCollection = transform.GetComponent<AtlasCollection>();
        Layout_grid = Comp_grid.GetComponent<GridLayoutGroup>();
    }

    protected override void InitUI()
    {
        
    }

    protected override void OnAddListener()
    {
        GameBackend.matchingStateChangeNotifyEvent += OnMatchingStateChangeNotifyEvent;
        GameBackend.reMatchingRoomNotifyEvent += OnReMatchingRoomNotifyEvent;
    }

    protected override void OnRemoveListener()
    {
        GameBackend.matchingStateChangeNotifyEvent -= OnMatchingStateChangeNotifyEvent;
        GameBackend.reMatchingRoomNotifyEvent -= OnReMatchingRoomNotifyEvent;
    }

    private void OnReMatchingRoomNotifyEvent(ReMatchingRoomNotify obj)
    {
        //表示被移出房间了。显示qualifyingUI匹配界面。直接移除自己
        if (closegrading != null)
            closegrading();
        Destroy(gameObject);
    }

    /// <summary>
    /// Only ready states are handled; each one fills the seat of the matching uid.
    /// </summary>
    private void OnMatchingStateChangeNotifyEvent(MatchingStateChangeNotify obj)
    {
        if (obj.matchState == (int)MatchingState.MatchingReady)
        {
            SetPlyerInfo(obj.uid);
        }
    }

    /// <summary>
    /// Clones the hidden Comp_item template once per player; a second call would repeat seat keys,
    /// and Dictionary.Add throws on a duplicate key.
    /// </summary>
    void CreatePlayerUI()
    {
        for (int i = 0; i < remotePlayerInfoList.Count; i++)
        {
            GameObject GO = GameObject.Instantiate<GameObject>(Comp_item.gameObject);
            GO.transform.SetParent(Comp_grid);
            GO.transform.localPosition = Vector3.zero;
            GO.transform.localScale = Vector3.one;
            GO.SetActive(true);

            QualifyingWaitingItem script = GO.GetOrAdd<QualifyingWaitingItem>();
            script.CreateBox(i + 1,this);
            playerClickButtonList.Add(i + 1, script);
        }
    }

    /// <summary>
    /// 这个是选择了匹配才有用
    /// </summary>
    /// <param name="readUids"></param>
    void SetPlyerInfo(List<int> readUids)
    {
        // Fills every seat whose player uid is in the given list; uids not in this match are
        // ignored.
        for (int i = 0; i < remotePlayerInfoList.Count; i++)
        {
            if (readUids.Contains(remotePlayerInfoList[i].uid))
            {
                playerClickButtonList[i + 1].SetRemotePlayerInfo(remotePlayerInfoList[i]);
            }
        }
    }

    void SetPlyerInfo(int readUid)
    {
        // Stops at the first player with the uid; an unknown uid changes nothing.
        for (int i = 0; i < remotePlayerInfoList.Count; i++)
        {
            if (readUid == remotePlayerInfoList[i].uid)
            {
                playerClickButtonList[i + 1].SetRemotePlayerInfo(remotePlayerInfoList[i]);
                break;
            }
        }
    }

    public void roomType(SystemSettingConfig.RankSeasonConfig config)
    {
        Lbl_playerNum.SetText(string.Format(L10N.Localize("房间类型：{0}人局排位赛"), config.nowRankRoom.roomType));

    }

    /// <summary>
    /// Same role layout as QualifyingUI.SetRole but keyed on moldType: MatchFairy6, 9 and 12 give
    /// 2, 3 and 4 werewolves, and MatchMoonLight gives 4. Civilians are that number minus the
    /// Hunter and Witch entries; for example, MatchFairy6 listing only a Witch shows 2 werewolves
    /// and 1 civilian.
    /// </summary>
    void SetRole(SystemSettingConfig.RankSeasonConfig config)
    {
        var roleList = new List<int>(config.nowRankRoom.jobs);

        roleList.Add(10);//平民
        roleList.Add(1);//狼人
        for (int i = 0; i < roleList.Count; i++)
        {
            Comp_role.Find(string.Format("Img_role_{0}", roleList[i])).SetActive(true);
            if (roleList[i] == 1)
            {
                if (config.nowRankRoom.moldType== (int)ProtoMoldType.MatchFairy6)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", roleList[i])).Find("Lbl_werewolfNum").SetText("2");
                }
                else if (config.nowRankRoom.moldType == (int)ProtoMoldType.MatchFairy9)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", roleList[i])).Find("Lbl_werewolfNum").SetText("3");

                }
                else if (config.nowRankRoom.moldType == (int)ProtoMoldType.MatchFairy12)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", roleList[i])).Find("Lbl_werewolfNum").SetText("4");
                }
                else if (config.nowRankRoom.moldType == (int)ProtoMoldType.MatchMoonLight)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", roleList[i])).Find("Lbl_werewolfNum").SetText("4");
                }
            }
            else if (roleList[i] == 10)
            {
                int num = 0;
                for (int j = 0; j < roleList.Count; j++)
                {
                    if (roleList[j] == (int)ProtoJob.Hunter || roleList[j] == (int)ProtoJob.Witch)
                    {
                        num++;
                    }
                }

                if (config.nowRankRoom.moldType == (int)ProtoMoldType.MatchFairy6)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", roleList[i])).Find("Lbl_civilianNum").SetText((2 - num).ToString());
                }
                else if (config.nowRankRoom.moldType == (int)ProtoMoldType.MatchFairy9)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", roleList[i])).Find("Lbl_civilianNum").SetText((3 - num).ToString());
                }
                else if (config.nowRankRoom.moldType == (int)ProtoMoldType.MatchFairy12)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", roleList[i])).Find("Lbl_civilianNum").SetText((4 - num).ToString());
                }
                else if (config.nowRankRoom.moldType == (int)ProtoMoldType.MatchMoonLight)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", roleList[i])).Find("Lbl_civilianNum").SetText((4 - num).ToString());
                }
            }
        }
    }

    /// <summary>
    /// Order matters: qualifyingUI must be set before its list and deadline are read, and seats
    /// must exist before the ready list fills them.
    /// </summary>
    public void SetData(List<RemotePlayerInfo> _RemotePlayerInfoList, QualifyingUI _qualifyingUI, Action _closegrading)
    {
        qualifyingUI = _qualifyingUI;
        closegrading = _closegrading;
        remotePlayerInfoList = _RemotePlayerInfoList;
        roomType(ConfigManager.SystemSettingConfig.rankSeasonConfig);
        SetRole(ConfigManager.SystemSettingConfig.rankSeasonConfig);
        CreatePlayerUI();
        // Players who confirmed before this screen opened are filled in from QualifyingUI's list.
        SetPlyerInfo(qualifyingUI.readyPlayerList);

        // Remaining seconds to the deadline stored by QualifyingUI, so both screens count down to
        // the same end.
        int scheduledTime = GameData.Instance.GetTimeDifference(DataPool.Instance.ServerTimeUtc, qualifyingUI.sureEndtime);

        countdown = Countdown.RunSecondsCounter(scheduledTime, transform, (seconds) =>
        {
            Img_num.Number = seconds;
        });
    }

    public static void ShowUI(List<RemotePlayerInfo> _RemotePlayerInfoList, QualifyingUI _qualifyingUI, Action _closegrading)
    {

        // SetData runs in the load callback, once the child UI exists.
        PriteNor.GUIManager.Instance.LoadChildUI<QualifyingWaitingUI>("QualifyingWaitingUI", (script) =>
        {
            script.SetData(_RemotePlayerInfoList, _qualifyingUI, _closegrading);
        });
    }
}

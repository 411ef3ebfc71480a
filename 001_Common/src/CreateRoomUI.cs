/*
 * Room-creation panel. The player picks a mode by centering an item in a scroll list, sets privacy
 * and speaking time, toggles special roles, and sends a create request. Mode handlers set the
 * player count, the required role count and the MoldType, and then SetDefault clears the current
 * picks and selects that mode's default roles. Role toggles keep the job list, the chooseRoleNum
 * counter and the Toggle visuals in step. OnBtn_create checks the name and role count before
 * calling GameBackend, and OnCreateRoomAnswer closes the panel or shows a prompt depending on the
 * returned state.
 */
using UnityEngine;
using UnityEngine.UI;
using protocol.v2;
using System.Collections.Generic;
using PriteNor;
using System;
using UnityEngine.EventSystems;

public class CreateRoomUI : UIBase {

    private InputField Comp_InputRoomName;  //房间名称
    private Transform Toggle_notPublic;     //不公开
    private Transform Toggle_9;             //玩家数量9
    private Transform Toggle_12;            //玩家数量12
    private Transform Toggle_16;            //玩家数量16
    private Transform Toggle_60;            //发言时间60
    private Transform Toggle_90;            //发言时间90
    private Transform Toggle_30;            //发言时间30

    private Transform Toggle_seer;          //预言家
    private Transform Toggle_huntsman;      //猎人
    private Transform Toggle_sorceress;     //女巫
    private Transform Toggle_guard;         //守卫
    private Transform Toggle_robber;        //盗贼
    private Transform Toggle_Mestizo;       //混血儿
    private Transform Toggle_idiot;         //白痴
    private Transform Btn_create;           //创建竞技
    private Transform Lbl_chooseRole;       //计数器 显示选择选项

    private Transform Btn_back;
    private CustomScrollRect customScrollRect;
    private Transform scrollRectGrid;

    /// <summary>
    /// Selected roles in the order they were picked. Each role appears at most once, because every
    /// toggle handler removes the role if it is present and adds it otherwise.
    /// </summary>
    private List<Job> job = new List<Job>();
    private int playerNum = 6;              //当前玩家人数
    private bool isShow = true;             //不公开=false
    private int speakingTime = 60;          //发言时间
    /// <summary>
    /// Counts only seer, hunter, sorceress, guard and idiot; hybrid and thief go into job without
    /// changing this count.
    /// </summary>
    private int chooseRoleNum = 0;          //选择角色数量
    /// <summary>
    /// Number of counted roles the current mode requires. It is shown as the right side of the
    /// counter label and is used in the create prompt.
    /// </summary>
    private int chooseRoleTotal = 3;        //最大可选角色
    private MoldType moldType;              //模式选择

    /// <summary>
    /// Stays true until the first SetDefault run, which fills in a default room name instead of
    /// clearing role picks.
    /// </summary>
    private bool firstOpen = true;




    private void Awake() {
        Comp_InputRoomName = transform.Find("Comp_InputRoomName").GetComponent<InputField>();
        Toggle_notPublic = transform.Find("Comp_notPublic/Toggle_notPublic");
        Toggle_9 = transform.Find("Comp_playerNum/Toggle_9");
        Toggle_12 = transform.Find("Comp_playerNum/Toggle_12");
        Toggle_16 = transform.Find("Comp_playerNum/Toggle_16");
        Toggle_60 = transform.Find("Comp_speakingTime/Toggle_60");
        Toggle_90 = transform.Find("Comp_speakingTime/Toggle_90");
        Toggle_30 = transform.Find("Comp_speakingTime/Toggle_30");

        Toggle_seer = transform.Find("Comp_chooseRole/Toggle_seer");
        Toggle_huntsman = transform.Find("Comp_chooseRole/Toggle_huntsman");
        Toggle_sorceress = transform.Find("Comp_chooseRole/Toggle_sorceress");
        Toggle_guard = transform.Find("Comp_chooseRole/Toggle_guard");
        Toggle_robber = transform.Find("Comp_chooseRole/Toggle_robber");
        Toggle_Mestizo = transform.Find("Comp_chooseRole/Toggle_Mestizo");
        Toggle_idiot = transform.Find("Comp_chooseRole/Toggle_idiot");
        Btn_create = transform.Find("Btn_create");
        Lbl_chooseRole = transform.Find("Comp_chooseRole/Lbl_chooseRole");

        Btn_back = transform.Find("Btn_back");
        customScrollRect = transform.Find("Comp_playerNum/ScrollRect").GetComponent<CustomScrollRect>();
        scrollRectGrid = transform.Find("Comp_playerNum/ScrollRect/scrollRectGrid");
    }

    protected override void InitUI() {
        SetBlur();
        // Each child of the mode scroll list stores its index as the listener parameter, which
        // OnScrollRectCenter reads back to pick the mode, so the child order must match the
        // index-to-mode mapping there.
        for (int i = 0; i < scrollRectGrid.childCount; i++) {
            Transform child = scrollRectGrid.GetChild(i);
            uEventListener uEvn = child.GetOrAdd<uEventListener>();
            uEvn.parameter = i;
        }
        customScrollRect.onCenter = OnScrollRectCenter;
        customScrollRect.Start();
    }

    protected override void OnAddListener() {
        Toggle_notPublic.GetOrAdd<uEventListener>().PointerClicked += OnToggle_notPublic;
        Toggle_9.GetOrAdd<uEventListener>().PointerClicked += OnToggle_9;
        Toggle_12.GetOrAdd<uEventListener>().PointerClicked += OnToggle_12;
        Toggle_16.GetOrAdd<uEventListener>().PointerClicked += OnToggle_16;
        Toggle_60.GetOrAdd<uEventListener>().PointerClicked += OnToggle_60;
        Toggle_90.GetOrAdd<uEventListener>().PointerClicked += OnToggle_90;
        Toggle_30.GetOrAdd<uEventListener>().PointerClicked += OnToggle_30;

        Toggle_seer.GetOrAdd<uEventListener>().PointerClicked += OnToggle_seer;
        Toggle_huntsman.GetOrAdd<uEventListener>().PointerClicked += OnToggle_huntsman;
        Toggle_sorceress.GetOrAdd<uEventListener>().PointerClicked += OnToggle_sorceress;
        Toggle_guard.GetOrAdd<uEventListener>().PointerClicked += OnToggle_guard;
        Toggle_robber.GetOrAdd<uEventListener>().PointerClicked += OnToggle_robber;
        Toggle_Mestizo.GetOrAdd<uEventListener>().PointerClicked += OnToggle_Mestizo;
        Toggle_idiot.GetOrAdd<uEventListener>().PointerClicked += OnToggle_idiot;
        Btn_create.GetOrAdd<uEventListener>().PointerClicked += OnBtn_create;

        Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_back;
        // A static event keeps this handler referenced until OnRemoveListener removes it.
        GameBackend.createRoomAnswerEvent += OnCreateRoomAnswer;
    }

    /// <summary>
    /// 返回按钮
    /// </summary>
    /// <param name="obj"></param>
    private void OnBtn_back(PointerEventData obj) {
        Destroy(gameObject);
    }

    /// <summary>
    /// 创建房间
    /// </summary>
    /// <param name="obj"></param>
    private void OnBtn_create(PointerEventData obj) {
        //1 判断名字
        if (string.IsNullOrEmpty(Comp_InputRoomName.text)) {
            MessageBox.Prompt(L10N.Localize("名字不能为空"), 3);
            return;
        } else if (Comp_InputRoomName.text.ZhLength() > ConfigManager.SystemSettingConfig.roomConfig.roomData.roomMaxNameSize * 2) {
            MessageBox.Prompt(L10N.Localize("房间名超出了长度"), 3);
            return;
        }

        //2 判断神职数量
        if ((playerNum == 6 && chooseRoleNum == 2) || (playerNum == 12 && chooseRoleNum == 4) || (playerNum == 9 && chooseRoleNum == 3)) {
            // Only logs the count; a valid combination falls through to the conversion below.
            Debug.Log(chooseRoleNum);
        } else {
            MessageBox.Prompt(string.Format(L10N.Localize("请选择{0}个神职"), chooseRoleTotal), 3);
            return;
        }

        //3 协议要int类型 这里转换为int
        List<int> jobList = new List<int>();
        for (int i = 0; i < job.Count; i++) {
            jobList.Add((int)job[i]);
        }

        //4 判断这个玩法是否开启
        if (GameMode.currentMode.GetWorldMode().EnterOrCreateRoom(moldType)) {
            GameBackend.CreateRoomRequest(Comp_InputRoomName.text, string.Empty, isShow, playerNum, speakingTime, jobList, moldType);
        }
    }
    //选中白痴
    private void OnToggle_idiot(PointerEventData obj) {
        // Pattern shared by the counted roles: removing decrements chooseRoleNum and adding
        // increments it, then the label is refreshed and the Toggle's isOn is set to match job. A
        // click and a call with null therefore produce the same state.
        if (job.Contains(Job.IDIOT)) {
            job.Remove(Job.IDIOT);
            chooseRoleNum--;
            ChangeRoleNum(chooseRoleNum, chooseRoleTotal);
            Toggle_idiot.GetComponent<Toggle>().isOn = false;
        } else {
            job.Add(Job.IDIOT);
            chooseRoleNum++;
            ChangeRoleNum(chooseRoleNum, chooseRoleTotal);
            Toggle_idiot.GetComponent<Toggle>().isOn = true;
        }
    }

    //选中混血儿
    private void OnToggle_Mestizo(PointerEventData obj) {
        // Hybrid is toggled in job and on screen only; chooseRoleNum and the counter label stay
        // unchanged.
        if (job.Contains(Job.HYBRID)) {
            job.Remove(Job.HYBRID);
            Toggle_Mestizo.GetComponent<Toggle>().isOn = false;
        } else {
            job.Add(Job.HYBRID);
            Toggle_Mestizo.GetComponent<Toggle>().isOn = true;
        }
    }

    //选中盗贼
    private void OnToggle_robber(PointerEventData obj) {
        // In the 6-player mode thief cannot be added, and the Toggle is forced back off. Removing
        // an already chosen thief still passes this check, so SetDefault can clear it.
        if (moldType == MoldType.LIST_6_N && !job.Contains(Job.THIEF)) {
            MessageBox.Prompt(string.Format(L10N.Localize("6人间无法使用盗贼身份"), chooseRoleTotal), 3);
            Toggle_robber.GetComponent<Toggle>().isOn = false;
            return;
        }
        if (job.Contains(Job.THIEF)) {
            job.Remove(Job.THIEF);
            Toggle_robber.GetComponent<Toggle>().isOn = false;
        } else {
            job.Add(Job.THIEF);
            Toggle_robber.GetComponent<Toggle>().isOn = true;
        }
    }

    //选中守卫
    private void OnToggle_guard(PointerEventData obj) {
        if (job.Contains(Job.GUARD)) {
            job.Remove(Job.GUARD);
            chooseRoleNum--;
            ChangeRoleNum(chooseRoleNum, chooseRoleTotal);
            Toggle_guard.GetComponent<Toggle>().isOn = false;
        } else {
            job.Add(Job.GUARD);
            chooseRoleNum++;
            ChangeRoleNum(chooseRoleNum, chooseRoleTotal);
            Toggle_guard.GetComponent<Toggle>().isOn = true;
        }
    }

    //选中女巫
    private void OnToggle_sorceress(PointerEventData obj) {
        if (job.Contains(Job.SORCERESS)) {
            job.Remove(Job.SORCERESS);
            chooseRoleNum--;
            ChangeRoleNum(chooseRoleNum, chooseRoleTotal);
            Toggle_sorceress.GetComponent<Toggle>().isOn = false;
        } else {
            job.Add(Job.SORCERESS);
            chooseRoleNum++;
            ChangeRoleNum(chooseRoleNum, chooseRoleTotal);
            Toggle_sorceress.GetComponent<Toggle>().isOn = true;
        }
    }

    //选中猎人
    private void OnToggle_huntsman(PointerEventData obj) {
        if (job.Contains(Job.HUNTER)) {
            job.Remove(Job.HUNTER);
            chooseRoleNum--;
            ChangeRoleNum(chooseRoleNum, chooseRoleTotal);
            Toggle_huntsman.GetComponent<Toggle>().isOn = false;
        } else {
            job.Add(Job.HUNTER);
            chooseRoleNum++;
            ChangeRoleNum(chooseRoleNum, chooseRoleTotal);
            Toggle_huntsman.GetComponent<Toggle>().isOn = true;
        }
    }

    //选中预言家
    private void OnToggle_seer(PointerEventData obj) {
        if (job.Contains(Job.SEER)) {
            job.Remove(Job.SEER);
            chooseRoleNum--;
            ChangeRoleNum(chooseRoleNum, chooseRoleTotal);
            Toggle_seer.GetComponent<Toggle>().isOn = false;
        } else {
            job.Add(Job.SEER);
            chooseRoleNum++;
            ChangeRoleNum(chooseRoleNum, chooseRoleTotal);
            Toggle_seer.GetComponent<Toggle>().isOn = true;
        }
    }

    /// <summary>
    /// 改变当前选择角色数量还有 最大数量
    /// </summary>
    private void ChangeRoleNum(int _chooseRoleNum, int _chooseRoleTotal) {
        // The label reads like (2/3): counted roles selected over the number required.
        Lbl_chooseRole.SetText(string.Format("({0}/{1})", _chooseRoleNum, _chooseRoleTotal));
        // One colour is used while the counts differ and another once they are equal, marking
        // whether the requirement is met.
        if (_chooseRoleNum != _chooseRoleTotal) {
            Lbl_chooseRole.GetComponent<Text>().color = new Color32(155, 1, 3, 255);
        } else {
            Lbl_chooseRole.GetComponent<Text>().color = new Color32(243, 155, 22, 255);
        }
    }

    /// <summary>
    /// Speaking time is only stored here; the current value is passed to CreateRoomRequest.
    /// </summary>
    private void OnToggle_30(PointerEventData obj) {
        speakingTime = 30;
    }
    private void OnToggle_90(PointerEventData obj) {
        speakingTime = 90;
    }
    private void OnToggle_60(PointerEventData obj) {
        speakingTime = 60;
    }

    //选择16号场景
    private void OnToggle_16(PointerEventData obj) {
        //玩家人数
        playerNum = 12;
        chooseRoleTotal = 4;
        // Uses 12 players and 4 roles like the 12 handler; only the MoldType differs.
        moldType = MoldType.LIST_12_H;
        // SetDefault runs after playerNum and chooseRoleTotal are set, because it picks default
        // roles by playerNum and the toggles it calls show the new total in the label.
        SetDefault();
    }

    //选择12号场景
    private void OnToggle_12(PointerEventData obj) {
        //玩家人数
        playerNum = 12;
        chooseRoleTotal = 4;
        moldType = MoldType.LIST_12_C;
        SetDefault();
    }

    //选择9号场景
    private void OnToggle_9(PointerEventData obj) {
        //玩家人数
        playerNum = 9;
        chooseRoleTotal = 3;
        moldType = MoldType.LIST_9_Q;
        SetDefault();
    }

    //选择6号场景
    private void OnToggle_6(PointerEventData obj) {
        //玩家人数
        playerNum = 6;
        chooseRoleTotal = 2;
        // LIST_6_N is the mode the thief handler checks before it allows adding a thief.
        moldType = MoldType.LIST_6_N;
        SetDefault();
    }

    /// <summary>
    /// 滚动选择选项
    /// </summary>
    /// <param name="data"></param>
    private void OnScrollRectCenter(Transform data) {
        // Reads the index stored in InitUI: 0 selects the 6-player handler, 1 the 9, 2 the 12 and
        // 3 the 16; any other index changes nothing.
        int index = (int)data.GetOrAdd<uEventListener>().parameter;
        if (index == 0) {   //确定当前为房间类型的那个按钮被点击
            OnToggle_6(null);
        } else if (index == 1) {
            OnToggle_9(null);
        } else if (index == 2) {
            OnToggle_12(null);
        } else if (index == 3) {
            OnToggle_16(null);
        }
    }
    /// <summary>
    /// //选中不公开
    /// </summary>
    private void OnToggle_notPublic(PointerEventData obj) {
        // Starts true, and each click flips it; the current value goes into CreateRoomRequest.
        isShow = !isShow;
    }

    protected override void OnRemoveListener() {
        Toggle_notPublic.GetOrAdd<uEventListener>().PointerClicked -= OnToggle_notPublic;
        Toggle_9.GetOrAdd<uEventListener>().PointerClicked -= OnToggle_9;
        Toggle_12.GetOrAdd<uEventListener>().PointerClicked -= OnToggle_12;
        Toggle_16.GetOrAdd<uEventListener>().PointerClicked -= OnToggle_16;
        Toggle_60.GetOrAdd<uEventListener>().PointerClicked -= OnToggle_60;
        Toggle_90.GetOrAdd<uEventListener>().PointerClicked -= OnToggle_90;
        Toggle_30.GetOrAdd<uEventListener>().PointerClicked -= OnToggle_30;

        Toggle_seer.GetOrAdd<uEventListener>().PointerClicked -= OnToggle_seer;
        Toggle_huntsman.GetOrAdd<uEventListener>().PointerClicked -= OnToggle_huntsman;
        Toggle_sorceress.GetOrAdd<uEventListener>().PointerClicked -= OnToggle_sorceress;
        Toggle_guard.GetOrAdd<uEventListener>().PointerClicked -= OnToggle_guard;
        Toggle_robber.GetOrAdd<uEventListener>().PointerClicked -= OnToggle_robber;
        Toggle_Mestizo.GetOrAdd<uEventListener>().PointerClicked -= OnToggle_Mestizo;
        Toggle_idiot.GetOrAdd<uEventListener>().PointerClicked -= OnToggle_idiot;
        Btn_create.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_create;
        Btn_back.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_back;
        GameBackend.createRoomAnswerEvent -= OnCreateRoomAnswer;
    }

    private void OnCreateRoomAnswer(CreateRoomAnswer obj) {
        // Only the RoomExist state closes the panel. The listed error states show a prompt and
        // keep it open, and any other state is ignored.
        if (obj.state == (int)ErrorType.RoomExist) {
            Destroy(gameObject);
        } else if (obj.state == (int)ErrorType.NotExist) {
            MessageBox.Prompt(L10N.Localize("房间不存在"), 3);
        } else if (obj.state == (int)ErrorType.PlayerState) {
            MessageBox.Prompt(L10N.Localize("玩家正在游戏中"), 3);
        } else if (obj.state == (int)ErrorType.RoundNotEnd) {
            MessageBox.Prompt(L10N.Localize("上轮游戏未结束"), 3);
        } else if (obj.state == (int)ErrorType.SystemError) {
            MessageBox.Prompt(L10N.Localize("系统错误"), 3);
        }
    }

    private void SetDefault() {
        // On the first call the role list is left as it is and a default room name is built from
        // the local player's name. On later calls every currently selected role is toggled off.
        if (firstOpen) {
            firstOpen = false;
            Comp_InputRoomName.text = L10N.Localize(DataPool.Instance.localPlayer.name + "的房间");
        } else {
            // Iterates over a copy because each toggle handler removes from job, which would shift
            // the indices of the list being walked.
            List<Job> list = new List<Job>();
            list.AddRange(job);
            for (int i = 0; i < list.Count; i++) {
                if (list[i] == Job.GUARD) {
                    OnToggle_guard(null);
                } else if (list[i] == Job.HUNTER) {
                    OnToggle_huntsman(null);
                } else if (list[i] == Job.HYBRID) {
                    OnToggle_Mestizo(null);
                } else if (list[i] == Job.IDIOT) {
                    OnToggle_idiot(null);
                } else if (list[i] == Job.SEER) {
                    OnToggle_seer(null);
                } else if (list[i] == Job.SORCERESS) {
                    OnToggle_sorceress(null);
                } else if (list[i] == Job.THIEF) {
                    OnToggle_robber(null);
                }
            }
        }
        // Defaults are seer and hunter for 6 players, plus sorceress for 9, plus guard for 12.
        // This matches the required count of counted roles for each of these player counts.
        if (playerNum == 6) {
            OnToggle_seer(null);
            OnToggle_huntsman(null);
        } else if (playerNum == 9) {
            OnToggle_seer(null);
            OnToggle_huntsman(null);
            OnToggle_sorceress(null);
        } else if (playerNum == 12) {
            OnToggle_seer(null);
            OnToggle_huntsman(null);
            OnToggle_sorceress(null);
            OnToggle_guard(null);
        }
    }

    public void SetData(MoldType moldType) {
        GuideUI.ShowUI(3);
        customScrollRect.onCenter = OnScrollRectCenter;
        customScrollRect.Start();
        // CenterChild takes the mode's integer value as a child index, so MoldType values must
        // line up with the child order that OnScrollRectCenter maps.
        customScrollRect.CenterChild((int)moldType);
        SetDefault();
    }

    public static void ShowUI(MoldType _moldType) {
        // Loads the panel as a child UI, then calls SetData on the loaded script with the
        // requested mode.
        GUIManager.Instance.LoadChildUI<CreateRoomUI>("CreateRoomUI", delegate (CreateRoomUI script) {
            script.SetData(_moldType);
        });
    }


}

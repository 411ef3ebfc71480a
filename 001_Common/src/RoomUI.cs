using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using protocol.v2;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class RoomUI : UIBase
{
    /// <summary>
    /// Raised by OnPlayerSendMessageNotifyEvent with the chat message and the sender's name looked
    /// up in remotePlayerInfoList.
    /// </summary>
    public static Action<PlayerSendMessageNotify, string> OnWorldMessageEvent;
    /// <summary>
    /// Static hook: raising it with a room id makes the room instance mark that room as a follow
    /// target in WorldMode and open the exit confirmation. It is attached in InitProtocol and
    /// detached in RemoveProtocol, so it only reaches a room whose notify handlers are attached.
    /// </summary>
    public static Action<int> followFriendEnterRoomEvent;
    private Transform Comp_gridLeft;
    private Transform Comp_gridRight;
    private Transform Comp_itemLeft;
    private Transform Comp_itemRight;
    private Transform Img_BackgroundDayTime;
    private Transform Img_BackgroundNight;
    private Transform Comp_werewolfEye;
    private Transform boxTips;
    private Transform Comp_inAction;
    private Transform Comp_mask;
    private Transform Comp_topUI;
    private Transform Lbl_roomID;
    private Transform Btn_back;
    private Transform Btn_friend;
    private Transform Btn_wechat;
    private Transform Btn_more;
    private Transform Comp_friendInvite;
    private Transform Btn_cancelFriendInvite;
    private Transform Comp_role;
    private Transform Lbl_roomName;
    private Transform Comp_daytime;
    private Transform Comp_changeNight;
    private Transform Comp_changeDayTime;
    private Transform Comp_waitingbuttonUI;
    private Transform Btn_ready;
    private Transform Btn_cancelReady;
    private Transform Btn_sequence;
    private Transform Btn_chatContent;
    private Transform Btn_goSeat;
    private Transform Btn_leaveSeat;
    private Transform Btn_spectator;
    private Transform Comp_chatTips;
    private Transform Lbl_chatTips;
    private Transform Comp_jobEffect;
    private Transform Comp_startGame;
    /// <summary>
    /// Runtime clone of Comp_startGame that shows the pre-game countdown; it is destroyed when the
    /// countdown ends, is cancelled, or is restarted.
    /// </summary>
    private GameObject Comp_startGamePrefab;
    public Comp_middleContentPanel comp_middleContentPanel;
    public PollResultsUI pollResultsUI;
    private Transform Comp_chat;
    /// <summary>
    /// Start time and length of the last countdown SpeakFormat showed while the room was not in a
    /// game (process 0), kept so OverrideLabelCountdown can redraw that label later.
    /// </summary>
    private long recordBeginTime;
    private int recordSecond;
    private Transform Btn_notepad;
    private Transform Btn_closeNotepad;
    private Transform Comp_inTheGameButton;
    private Transform Btn_recognizeWerewolf;
    private Transform Btn_tuiShui;
    private Comp_selectTips comp_selectTips;
    private InputField Input_notpad;
    private Transform Btn_notpadMask;
    private BigPortrait Comp_bigPortrait;
    public AtlasCollection atlasCollection;
    /// <summary>
    /// Subscription gate for the GameBackend notify handlers: 0 means neither InitProtocol nor
    /// RemoveProtocol does anything, 1 means attached, 2 means detached. It starts at 0, so the
    /// InitProtocol call in OnAddListener attaches nothing; OnGetRoomInfoAnswerEvent sets 2 and
    /// then calls InitProtocol, which moves it to 1 and attaches each handler once.
    /// </summary>
    public int initProto;
    /// <summary>
    /// False until the first room-info answer has been handled. Later answers, such as the one
    /// after the app resumes, skip rejoining the voice channel and redrawing the allocation text,
    /// and InitData only calls VipShow for the local box on the first pass.
    /// </summary>
    private bool isDestroy;
    /// <summary>
    /// Server snapshot of the room. Its sit maps are replaced in place by ModifySitNumMap and
    /// ModifySitReadyMap, and baseInfo.process, 0 while waiting, is the flag most handlers branch
    /// on.
    /// </summary>
    public RoomInfo roomInfo;
    private bool isRedy;
    /// <summary>
    /// Whether the local player holds a seat. SetSitState recomputes it from uidAndSeatNumDic,
    /// while the seat buttons flip it as soon as their request is sent.
    /// </summary>
    public bool isSit;
    private ChatMsgUI chatMsgUI;
    private ChatSendUI chatSendUI;
    /// <summary>
    /// Handler for a tap on a seat box, given that seat's uid. Each phase in OnExecGameNotifyEvent
    /// clears it and arms a new one only where the local player acts, and OnPlayerItemClick calls
    /// it after its own checks.
    /// </summary>
    public Action<int> OnButtonClickEvent;
    /// <summary>
    /// Local player's role. It is set from JobDataNotify or from the saved gameInfo on reconnect,
    /// and reset to Job.None by CleanState.
    /// </summary>
    public Job myJob;
    /// <summary>
    /// True once the local player has joined the police election (ShangJing answer) or is among the
    /// candidates of a police vote. It is cleared by a TuiShui notify for self and by CleanState.
    /// </summary>
    public bool shangJing;
    public bool isPaimai = true;
    public bool IsSelfDied;
    public bool speaking;
    /// <summary>
    /// uid of the player whose speaking turn is open, 0 when none. EndSpeak resets it, and
    /// CleanState closes a turn that is still open.
    /// </summary>
    public int currentSpeakUid;
    /// <summary>
    /// Process of the last ExecGameNotify as received, before the merged-night remap. Vote answers,
    /// PK tips, idiot protection and the recognise button all read it.
    /// </summary>
    public OperProcessType currentOperProcess;
    /// <summary>
    /// Set true when the badge handover is sent from the combined hunter-and-badge flow in
    /// WaitSkillTrigger. The YiJiaoJingHui notify then keeps OnButtonClickEvent and resets the flag
    /// instead of clearing the handler.
    /// </summary>
    private bool sameTimeToLuanchHandedOverBadgeAndSkill;
    /// <summary>
    /// Seat number (1 to 12) mapped to its seat box. CreatePlayerUI fills it, and it is keyed by
    /// seat, never by uid.
    /// </summary>
    public Dictionary<int, PlayerClickButton> playerClickButtonList = new Dictionary<int, PlayerClickButton>();
    /// <summary>
    /// uid mapped to seat number for seated players only, rebuilt from the server sit map by
    /// SetUidAndSeatNumDic. A uid missing here has no box: GetPlayerInfoBox returns null for it,
    /// and indexing the dictionary directly throws.
    /// </summary>
    public Dictionary<int, int> uidAndSeatNumDic = new Dictionary<int, int>();
    /// <summary>
    /// uid mapped to player info for everyone known in the room, whether seated, spectating or
    /// offline, including an entry InitData builds locally for the local player.
    /// </summary>
    public Dictionary<int, RemotePlayerInfo> remotePlayerInfoList = new Dictionary<int, RemotePlayerInfo>();
    /// <summary>
    /// 0 for day and any other value for night, as SetDayOrNight treats it; -1 before the first
    /// phase.
    /// </summary>
    public int dayornight = -1;
    public int dayNum = 1;
    /// <summary>
    /// False only while the werewolf action phase is open for a werewolf. The next process notify
    /// uses it to restore the speak button and the werewolf box code once.
    /// </summary>
    private bool isEndWerewolfExec = true;
    /// <summary>
    /// uid whose IDIOT identity has been revealed, 0 when none. OnPlayerItemClick blocks actions
    /// against it outside the listed night phases.
    /// </summary>
    public int idiotUid = 0;
    /// <summary>
    /// uid of the current police holder, 0 when none. It is set on election, badge handover or
    /// reconnect, and reset by CleanState.
    /// </summary>
    public int policeId = 0;
    /// <summary>
    /// Visibility of the invite panel, toggled by OnBtn_moreClick.
    /// </summary>
    bool openMore;
    /// <summary>
    /// timePoint of the last fully handled ExecGameNotify. Together with currentOperProcess it lets
    /// OnExecGameNotifyEvent drop a repeated notify.
    /// </summary>
    long processTime = 0;
    /// <summary>
    /// Target the werewolves last agreed on in the current werewolf phase; reset when phase 5
    /// starts and in CleanState.
    /// </summary>
    int lastKilledUid;
    /// <summary>
    /// Target the local werewolf last chose in the current phase, used with lastKilledUid to refuse
    /// re-sending the same pick.
    /// </summary>
    int selfKillPeopleUid;
    /// <summary>
    /// Continuation saved when the hunter shoots in the combined hunter-and-badge case. It runs
    /// when the LieRenDaiRen notify arrives and opens the badge handover.
    /// </summary>
    Action finishHunterKill;
    /// <summary>
    /// Set true whenever a phase arms a click handler, and false at the start of every new process.
    /// </summary>
    public bool canExecProcess;
    /// <summary>
    /// Handles of the running coroutines, so each one can be stopped before it is restarted: the
    /// bottom countdown label, the pre-game countdown, the in-action number and the delayed mic
    /// request.
    /// </summary>
    private IEnumerator execIEnumerator;
    private IEnumerator startGameIEnumerator;
    private IEnumerator inActionIEnumerator;
    private IEnumerator speakIEnumerator;
    /// <summary>
    /// uids that IsConditionDeath reports as dead; the target pickers grey these out. DeathList and
    /// CleanState clear it.
    /// </summary>
    public List<int> deathUidList = new List<int>();
    /// <summary>
    /// Static, so it survives a new RoomUI instance. It holds the gid of the game whose chat
    /// history is kept, and IntheGame clears the room chat when the server reports a different gid.
    /// </summary>
    public static string roomGid = string.Empty;

    /// <summary>
    /// Binds every child by hierarchy path and attaches the helper components once. The paths must
    /// match the prefab hierarchy: Transform.Find returns null for a missing path, and that only
    /// shows up at the field's first use.
    /// </summary>
    private void Awake()
    {
        this.Comp_gridLeft = base.transform.Find("Comp_listView/listViewLeft/Comp_gridLeft");
        this.Comp_gridRight = base.transform.Find("Comp_listView/listViewRight/Comp_gridRight");
        this.Comp_itemLeft = base.transform.Find("Comp_itemLeft");
        this.Comp_itemRight = base.transform.Find("Comp_itemRight");
        this.Img_BackgroundDayTime = base.transform.Find("Comp_backgroundUi/Img_BackgroundDayTime");
        this.Img_BackgroundNight = base.transform.Find("Comp_backgroundUi/Img_BackgroundNight");
        this.Comp_werewolfEye = base.transform.Find("Comp_backgroundUi/Comp_werewolfEye");
        this.Comp_werewolfEye.gameObject.AddComponent<Comp_werewolfEye>();
        this.boxTips = base.transform.Find("boxTips");
        this.Comp_inAction = base.transform.Find("Comp_inAction");
        this.Comp_mask = base.transform.Find("Comp_mask");
        this.Comp_changeNight = base.transform.Find("Comp_backgroundUi/Comp_changeNight");
        this.Comp_changeDayTime = base.transform.Find("Comp_backgroundUi/Comp_changeDayTime");
        this.Comp_changeDayTime.gameObject.AddComponent<ChangeDayTime>();

        this.Comp_topUI = base.transform.Find("Comp_topUI");
        this.Lbl_roomID = base.transform.Find("Comp_topUI/Lbl_roomID");
        this.Btn_back = base.transform.Find("Comp_topUI/Btn_back");

        this.Btn_wechat = base.transform.Find("Comp_friendInvite/Comp_more/Img_more/Btn_wechat");
        this.Btn_friend = base.transform.Find("Comp_friendInvite/Comp_more/Img_more/Btn_friend");
        this.Btn_friend.GetOrAdd<FriendTips>();
        this.Btn_more = base.transform.Find("Comp_topUI/Btn_more");
        this.Btn_more.GetOrAdd<FriendTips>();
        this.Comp_friendInvite = base.transform.Find("Comp_friendInvite");
        this.Btn_cancelFriendInvite = base.transform.Find("Comp_friendInvite/Btn_cancelFriendInvite");


        this.Comp_role = base.transform.Find("Comp_topUI/Comp_role");
        this.Lbl_roomName = base.transform.Find("Comp_topUI/Lbl_roomName");
        this.Comp_daytime = base.transform.Find("Comp_topUI/Comp_daytime");
        this.Btn_spectator = base.transform.Find("Comp_topUI/Btn_spectator");
        this.Btn_notepad = base.transform.Find("Comp_topUI/Btn_notepad");



        this.Comp_waitingbuttonUI = base.transform.Find("Comp_waitingbuttonUI");
        this.Btn_ready = base.transform.Find("Comp_waitingbuttonUI/Btn_ready");
        this.Btn_cancelReady = base.transform.Find("Comp_waitingbuttonUI/Btn_cancelReady");
        this.Btn_sequence = base.transform.Find("Comp_waitingbuttonUI/Btn_sequence");
        this.Btn_goSeat = base.transform.Find("Comp_waitingbuttonUI/Btn_goSeat");
        this.Btn_leaveSeat = base.transform.Find("Comp_waitingbuttonUI/Btn_leaveSeat");

        this.Comp_inTheGameButton = base.transform.Find("Comp_inTheGameButton");
        this.Btn_recognizeWerewolf = base.transform.Find("Comp_inTheGameButton/Comp_inTheGameButton/Btn_recognizeWerewolf");
        this.Btn_tuiShui = base.transform.Find("Comp_inTheGameButton/Comp_inTheGameButton/Btn_tuiShui");
        this.Btn_closeNotepad = base.transform.Find("Comp_inTheGameButton/Comp_inTheGameButton/Btn_closeNotepad");
        this.Input_notpad = base.transform.Find("Comp_notpad/Input_notpad").GetComponent<InputField>();
        this.Btn_notpadMask = base.transform.Find("Comp_notpad/Btn_notpadMask");

        this.comp_selectTips = base.transform.Find("Comp_selectTips").GetOrAdd<Comp_selectTips>();

        Comp_bigPortrait = base.transform.Find("Comp_bigPortrait").gameObject.AddComponent<BigPortrait>();

        this.Lbl_chatTips = base.transform.Find("Comp_inTheGameButton/Comp_chatTips/Lbl_chatTips");
        this.Comp_chatTips = base.transform.Find("Comp_inTheGameButton/Comp_chatTips");
        this.Comp_jobEffect = base.transform.Find("Comp_inTheGameButton/Comp_jobEffect");
        this.Comp_startGame = base.transform.Find("Comp_startGame");
        this.comp_middleContentPanel = base.transform.Find("Comp_middleContentPanel").gameObject.AddComponent<Comp_middleContentPanel>();
        this.Comp_chat = base.transform.Find("Comp_chat");
        // Comp_chat carries the ChatSendUI whose speak button state is switched between the values
        // 1, 2 and 3 as turns and phases change.
        chatSendUI = Comp_chat.GetOrAdd<ChatSendUI>();
        this.Btn_chatContent = Comp_chat.Find("Btn_chatContent");
        atlasCollection = base.transform.GetComponent<AtlasCollection>();
    }

    public override void Update()
    {
    }


    /// <summary>
    /// The room-info answer handler is attached before the request is sent, so the reply cannot
    /// arrive unhandled; the handler detaches itself after one answer.
    /// </summary>
    protected override void InitUI()
    {
        this.comp_middleContentPanel.SetData(this);
        GuideUI.ShowUI(1);
        GameBackend.getRoomInfoAnswerEvent += OnGetRoomInfoAnswerEvent;
        GameBackend.GetRoomInfoRequest();

    }

    /// <summary>
    /// Wires button clicks and app-level events. InitProtocol at the end does nothing while
    /// initProto is still 0, so the game notifies are only attached later by
    /// OnGetRoomInfoAnswerEvent.
    /// </summary>
    protected override void OnAddListener()
    {
        this.Btn_back.GetOrAdd<uEventListener>().PointerClicked += this.OnBtn_backClick;
        this.Btn_friend.GetOrAdd<uEventListener>().PointerClicked += this.OnBtn_friendClick;
        this.Btn_more.GetOrAdd<uEventListener>().PointerClicked += this.OnBtn_moreClick;
        this.Btn_wechat.GetOrAdd<uEventListener>().PointerClicked += this.OnBtn_wechatClick;
        this.Btn_ready.GetOrAdd<uEventListener>().PointerClicked += this.OnBtn_readyClick;
        this.Btn_cancelReady.GetOrAdd<uEventListener>().PointerClicked += this.OnBtn_cancelClick;
        this.Btn_goSeat.GetOrAdd<uEventListener>().PointerClicked += this.OnBtn_goSeatClick;
        this.Btn_leaveSeat.GetOrAdd<uEventListener>().PointerClicked += this.OnBtn_leaveSeatClick;
        this.Btn_spectator.GetOrAdd<uEventListener>().PointerClicked += this.OnBtn_spectatorClick;
        this.Btn_recognizeWerewolf.GetOrAdd<uEventListener>().PointerClicked += this.OnBtn_recognizeWerewolf;
        this.Btn_tuiShui.GetOrAdd<uEventListener>().PointerClicked += this.OnBtn_tuiShuiClick;
        this.Btn_notepad.GetOrAdd<uEventListener>().PointerClicked += this.OnBtn_notepadClick;
        this.Btn_closeNotepad.GetOrAdd<uEventListener>().PointerClicked += this.OnBtn_closeNotepadClick;
        this.Btn_notpadMask.GetOrAdd<uEventListener>().PointerClicked += this.OnBtn_notpadMaskClick;
        // The cancel button shares OnBtn_moreClick, so it closes the invite panel by toggling
        // openMore back.
        this.Btn_cancelFriendInvite.GetOrAdd<uEventListener>().PointerClicked += this.OnBtn_moreClick;
        this.Btn_sequence.GetOrAdd<uEventListener>().PointerClicked += this.OnBtn_sequenceClick;
        this.Btn_chatContent.GetOrAdd<uEventListener>().PointerClicked += this.OnBtn_chatContentClick;
        GameMode.cleanAllDataEvent += OnCleanDataEvent;
        GameBackend.exitRoomAnswerEvent += OnExitRoomAnswerEvent;
        ShengWangYuYin.shengWangOnError += OnShengWangOnError;
        InitProtocol();

    }

    /// <summary>
    /// Attaches the in-room notify handlers only in the move from state 2 to state 1, so a second
    /// call never doubles a handler.
    /// </summary>
    private void InitProtocol()
    {
        // 0 means no room info has been handled yet, and 1 means the handlers are already
        // attached.
        if (initProto == 0)
        {
            return;
        }
        else if (initProto == 1)
        {
            return;
        }
        // The state is marked as attached before subscribing; RemoveProtocol only detaches when it
        // finds 1.
        initProto = 1;
        GameBackend.leaveSitNotifyEvent += OnLeaveSitNotify;
        GameBackend.changeReadyNotifyEvent += OnChangeReadyNotify;
        GameBackend.SitNotifyEvent += OnSitNotify;
        GameBackend.roomGameReadyNotifyEvent += OnRoomGameReadyNotifyEvent;
        GameBackend.beginGameNotifyEvent += OnBeginGameNotifyEvent;
        GameBackend.execGameNotifyEvent += OnExecGameNotifyEvent;
        GameBackend.playerExecAnswerEvent += OnPlayerExecAnswerEvent;
        GameBackend.playerExecNotifyEvent += OnPlayerExecNotifyEvent;
        GameBackend.VoteNotifyEvent += OnVoteNotify;
        GameBackend.JobDataNotifyEvent += OnJobDataNotifyEvent;
        GameBackend.StandNotifyEvent += OnStandNotifyEvent;
        GameBackend.enterRoomNotifyEvent += OnEnterRoomNotifyEvent;
        GameBackend.exitRoomNotifyEvent += OnExitRoomNotifyEvent;
        GameBackend.playerEndSpeakNotifyEvent += OnPlayerEndSpeakNotifyEvent;
        GameBackend.playerSpeakNotifyEvent += OnPlayerSpeakNotifyEvent;
        GameBackend.changeProcessTimeNofifyEvent += OnChangeProcessTimeNofifyEvent;
        GameBackend.playerInBackgroundNotifyEvent += OnPlayerInBackgroundNotifyEvent;
        GameBackend.endGameNotifyEvent += OnEndGameNotifyEvent;

        GameBackend.willEndGameNotifyEvent += OnWillEndGameNotifyEvent;
        GameBackend.inviteFriendToRoomNotifyEvent += OninviteFriendToRoomNotifyEvent;

        GameBackend.playerSendMessageNotifyEvent += OnPlayerSendMessageNotifyEvent;

        followFriendEnterRoomEvent += OnFollowFriendEnterRoomEvent;
    }

    /// <summary>
    /// Mirrors OnAddListener handler for handler. It also detaches the one-shot room-info handler,
    /// in case its answer never came.
    /// </summary>
    protected override void OnRemoveListener()
    {
        this.Btn_back.GetOrAdd<uEventListener>().PointerClicked -= this.OnBtn_backClick;
        this.Btn_friend.GetOrAdd<uEventListener>().PointerClicked -= this.OnBtn_friendClick;
        this.Btn_more.GetOrAdd<uEventListener>().PointerClicked -= this.OnBtn_moreClick;
        this.Btn_wechat.GetOrAdd<uEventListener>().PointerClicked -= this.OnBtn_wechatClick;
        this.Btn_ready.GetOrAdd<uEventListener>().PointerClicked -= this.OnBtn_readyClick;
        this.Btn_cancelReady.GetOrAdd<uEventListener>().PointerClicked -= this.OnBtn_cancelClick;
        this.Btn_goSeat.GetOrAdd<uEventListener>().PointerClicked -= this.OnBtn_goSeatClick;
        this.Btn_leaveSeat.GetOrAdd<uEventListener>().PointerClicked -= this.OnBtn_leaveSeatClick;
        this.Btn_spectator.GetOrAdd<uEventListener>().PointerClicked -= this.OnBtn_spectatorClick;
        this.Btn_recognizeWerewolf.GetOrAdd<uEventListener>().PointerClicked -= this.OnBtn_recognizeWerewolf;
        this.Btn_tuiShui.GetOrAdd<uEventListener>().PointerClicked -= this.OnBtn_tuiShuiClick;
        this.Btn_notepad.GetOrAdd<uEventListener>().PointerClicked -= this.OnBtn_notepadClick;
        this.Btn_closeNotepad.GetOrAdd<uEventListener>().PointerClicked -= this.OnBtn_closeNotepadClick;
        this.Btn_notpadMask.GetOrAdd<uEventListener>().PointerClicked -= this.OnBtn_notpadMaskClick;
        this.Btn_cancelFriendInvite.GetOrAdd<uEventListener>().PointerClicked -= this.OnBtn_moreClick;
        this.Btn_sequence.GetOrAdd<uEventListener>().PointerClicked -= this.OnBtn_sequenceClick;
        this.Btn_chatContent.GetOrAdd<uEventListener>().PointerClicked -= this.OnBtn_chatContentClick;
        GameMode.cleanAllDataEvent -= OnCleanDataEvent;
        GameBackend.getRoomInfoAnswerEvent -= OnGetRoomInfoAnswerEvent;
        GameBackend.exitRoomAnswerEvent -= OnExitRoomAnswerEvent;
        ShengWangYuYin.shengWangOnError -= OnShengWangOnError;
        RemoveProtocol();

    }

    /// <summary>
    /// Does nothing at 0 (never attached) or 2 (already detached). Otherwise it sets 2 and detaches
    /// every notify handler InitProtocol attached, plus the room-info answer handler.
    /// </summary>
    private void RemoveProtocol()
    {
        if (initProto == 0)
        {
            return;
        }
        else if (initProto == 2)
        {
            return;
        }
        initProto = 2;
        GameBackend.leaveSitNotifyEvent -= OnLeaveSitNotify;
        GameBackend.changeReadyNotifyEvent -= OnChangeReadyNotify;
        GameBackend.SitNotifyEvent -= OnSitNotify;
        GameBackend.roomGameReadyNotifyEvent -= OnRoomGameReadyNotifyEvent;
        GameBackend.beginGameNotifyEvent -= OnBeginGameNotifyEvent;
        GameBackend.execGameNotifyEvent -= OnExecGameNotifyEvent;
        GameBackend.playerExecAnswerEvent -= OnPlayerExecAnswerEvent;
        GameBackend.playerExecNotifyEvent -= OnPlayerExecNotifyEvent;
        GameBackend.playerSpeakNotifyEvent -= OnPlayerSpeakNotifyEvent;
        GameBackend.VoteNotifyEvent -= OnVoteNotify;
        GameBackend.JobDataNotifyEvent -= OnJobDataNotifyEvent;
        GameBackend.StandNotifyEvent -= OnStandNotifyEvent;
        GameBackend.enterRoomNotifyEvent -= OnEnterRoomNotifyEvent;
        GameBackend.exitRoomNotifyEvent -= OnExitRoomNotifyEvent;
        GameBackend.playerEndSpeakNotifyEvent -= OnPlayerEndSpeakNotifyEvent;
        GameBackend.changeProcessTimeNofifyEvent -= OnChangeProcessTimeNofifyEvent;
        GameBackend.playerInBackgroundNotifyEvent -= OnPlayerInBackgroundNotifyEvent;
        GameBackend.getRoomInfoAnswerEvent -= OnGetRoomInfoAnswerEvent;
        GameBackend.endGameNotifyEvent -= OnEndGameNotifyEvent;

        GameBackend.willEndGameNotifyEvent -= OnWillEndGameNotifyEvent;
        GameBackend.inviteFriendToRoomNotifyEvent -= OninviteFriendToRoomNotifyEvent;

        GameBackend.playerSendMessageNotifyEvent -= OnPlayerSendMessageNotifyEvent;

        followFriendEnterRoomEvent -= OnFollowFriendEnterRoomEvent;
    }

    /// <summary>
    /// Voice error handler. It asks the user to reconnect and, on confirm, rejoins the channel
    /// named by the room id, the same name OnGetRoomInfoAnswerEvent joined.
    /// </summary>
    private void OnShengWangOnError()
    {
        MessageBox.MsgBox("语音掉线，点击重新链接", null, false, (bool sure) =>
        {
            if (sure)
            {
                ShengWangYuYin.GetInstance().JoinChannel(roomInfo.baseInfo.roomId.ToString());

            }
        });
    }

    /// <summary>
    /// Chat from a uid not in remotePlayerInfoList is dropped, because the event must pass the
    /// sender's name.
    /// </summary>
    private void OnPlayerSendMessageNotifyEvent(PlayerSendMessageNotify obj)
    {
        if (remotePlayerInfoList.ContainsKey(obj.sendId))
        {
            OnWorldMessageEvent(obj, remotePlayerInfoList[obj.sendId].name);
        }
    }

    /// <summary>
    /// A finishPoint of 0 cancels the pre-game countdown. Any other value replaces a running one,
    /// so the countdown on screen follows the latest notify.
    /// </summary>
    private void OnRoomGameReadyNotifyEvent(RoomGameReadyNotify obj)
    {

        if (obj.finishPoint == 0)
        {
            Debug.Log("删除倒计时ui");
            if (Comp_startGamePrefab != null)
            {
                GameObject.Destroy(Comp_startGamePrefab);
            }
            if (startGameIEnumerator != null)
            {
                StopCoroutine(startGameIEnumerator);
            }

        }
        else
        {
            if (Comp_startGamePrefab != null)
            {
                GameObject.Destroy(Comp_startGamePrefab);
            }
            if (startGameIEnumerator != null)
            {
                StopCoroutine(startGameIEnumerator);
            }
            startGameIEnumerator = ShowStartGameCountDownUi(obj.finishPoint);
            StartCoroutine(startGameIEnumerator);
        }


    }

    /// <summary>
    /// Counts down whole seconds to finishPoint. Each pass plays a tick, writes the number into
    /// both labels, scales the number from 1 to 5 and fades its text to transparent over one
    /// second, then waits one second. With 3 seconds left it shows 3, 2, 1 and then destroys the
    /// clone. Nothing is created when finishPoint is 0.
    /// </summary>
    private IEnumerator ShowStartGameCountDownUi(long finishPoint)
    {
        if (finishPoint != 0)
        {
            
            // Closes the child UIs open on this room before the countdown overlay appears.
            PriteNor.GUIManager.Instance.CleanAllChildUI(this.transform.name);

            

            this.Comp_startGamePrefab = StaticFuntion.CreatePrefabSetZero(this.Comp_startGame.gameObject, this.transform);
            Comp_startGamePrefab.SetActive(true);
            // Seconds between server time and finishPoint, as GameData computes them. A value of 0
            // or less skips the loop, so the clone is created and destroyed at once.
            int second = GameData.Instance.GetTimeDifference(DataPool.Instance.ServerTimeUtc, finishPoint);
            while (second > 0)
            {
                AudioManager.Play("countdown_single");
                this.Comp_startGamePrefab.transform.Find("Comp_startGame/Lbl_normal").SetText(second.ToString());
                this.Comp_startGamePrefab.transform.Find("Comp_startGame/text/Text").SetText(second.ToString());
                this.Comp_startGamePrefab.transform.Find("Comp_startGame/text").localScale = new Vector3(1, 1, 1);
                this.Comp_startGamePrefab.transform.Find("Comp_startGame/text").DOScale(5, 1f);
                DOTween.ToAlpha(() => new Color(1, 1, 1, 1), (Color color) =>
                {
                    this.Comp_startGamePrefab.transform.Find("Comp_startGame/text/Text").GetComponent<Text>().color = color;
                }, 0, 1f);
                second = second - 1;
                yield return new WaitForSeconds(1f);
            }
            GameObject.DestroyImmediate(this.Comp_startGamePrefab);
        }

    }

    /// <summary>
    /// Stores roomID as a follow target in WorldMode, then reuses the back-button flow, which asks
    /// for confirmation before sending the exit request.
    /// </summary>
    private void OnFollowFriendEnterRoomEvent(int roomID)
    {
        GameMode.currentMode.GetWorldMode().SetInviteOrFollow(true, roomID, string.Empty);
        OnBtn_backClick(null);
    }

    /// <summary>
    /// Only shown while the room is not in a game (process 0), and only for invites from a uid in
    /// the local friend list. Accepting stores the room and invite code in WorldMode and opens the
    /// same exit confirmation as the back button.
    /// </summary>
    private void OninviteFriendToRoomNotifyEvent(InviteFriendToRoomNotify obj)
    {
        if (roomInfo.baseInfo.process == 0)
        {
            FriendData friendData = DataPool.Instance.FriendDataList().Find((FriendData info) =>
            {
                return info.uid == obj.fromUid;     
            });
            if (friendData != null)
            {
                MessageBox.MsgBox(string.Format("你的好友{0}邀请你进入房间", friendData.name),  null, true, (bool sure) =>
                {
                    if (sure)
                    {

                        GameMode.currentMode.GetWorldMode().SetInviteOrFollow(true, obj.roomId, obj.inviteCode);
                        OnBtn_backClick(null);
                    }
                });
            }

        }



    }

    private void OnPlayerInBackgroundNotifyEvent(PlayerInBackgroundNotify obj)
    {
    }


    /// <summary>
    /// The server changed the current turn's time, so the label is redrawn for the current speaker
    /// with the new countdown and start point.
    /// </summary>
    private void OnChangeProcessTimeNofifyEvent(ChangeProcessTimeNofify obj)
    {
        SpeakFormat(currentSpeakUid, obj.type, obj.countdown, obj.timePoint);
    }

    /// <summary>
    /// Shows a settling prompt and a loading indicator; CleanState hides the indicator once
    /// EndGameNotify arrives.
    /// </summary>
    private void OnWillEndGameNotifyEvent(WillEndGameNotify obj)
    {
        MessageBox.Prompt(L10N.Localize("正在结算中"), 3);
        LoadingIndicator.Show(10, 0);
    }

    /// <summary>
    /// Resets the game state, shows the result screen, and then applies the seating the server
    /// reports after the game.
    /// </summary>
    private void OnEndGameNotifyEvent(EndGameNotify obj)
    {
        CleanState();
        SetAudioEnable();
        // A snapshot of uid-to-seat is taken before SetUidAndSeatNumDic below rebuilds the
        // dictionary from the post-game map, so the result screen keeps the seats players had
        // during the game.
        Dictionary<int, int> NumberDic= new Dictionary<int, int>();
        foreach (var info in this.uidAndSeatNumDic)
        {
            NumberDic.Add(info.Key,info.Value);
        }

        // Ranked games also leave the voice channel and clear dialogs and audio through
        // CancleAllState before the ranked result screen opens.
        if (obj.info.moldType == MoldType.RANK)
        {
            CancleAllState();
            SettlementUIForQualifyingUI.ShowUI(this,obj,NumberDic);

        }
        else
        {
            SettlementUI.ShowUI(this, obj,NumberDic);
        }

        // During the game, players who went offline were only marked offline by
        // OnExitRoomNotifyEvent; now that the game is over they are dropped.
        for (int i = 0; i < obj.offline.Count; i++)
        {
            if (remotePlayerInfoList.ContainsKey(obj.offline[i]))
            {
                remotePlayerInfoList.Remove(obj.offline[i]);
            }
        }
        ShowRoomAllocation(roomInfo);

        // The order matters: the room maps are replaced first, then uid-to-seat is rebuilt from
        // them, then the sit buttons and boxes are redrawn from it.
        ModifySitNumMap(obj.sitNumMap);
        ModifySitReadyMap(obj.sitReayMap);
        SetUidAndSeatNumDic(obj.sitNumMap);
        SetSitButton();
        SetAllPlyerBoxInfo();
    }

    /// <summary>
    /// Returns the room to its waiting look. It clears the game fields, closes any open speaking
    /// turn, switches to day without effects, hides in-game buttons and pickers, and shows the
    /// waiting buttons. It runs at game end and before the pre-game countdown.
    /// </summary>
    private void CleanState()
    {
        BulletScreenManager.SetPlayerStateForBulletScreen(BulletScreenManager.PlayerStateForBulletScreen.GameWait);
        LoadingIndicator.Hide(true);
        roomInfo.gameInfo = null;

        this.myJob = Job.None;
        this.shangJing = false;
        IsSelfDied = false;
        speaking = false;
        isEndWerewolfExec = true;
        // EndSpeak needs the speaker's uid to reset that box and, for the local player, to drop
        // the mic, so it runs before the fields are cleared.
        if (currentSpeakUid != 0)
        {
            EndSpeak(currentSpeakUid);
        }
        // Day, with no tips and no fade, so a game that ends at night restores the day background
        // at once.
        SetDayOrNight(0, false, false);
        dayNum = 1;
        StopLabelCountdown(true);

        currentOperProcess = OperProcessType.None;
        roomInfo.baseInfo.process = 0;
        idiotUid = 0;
        policeId = 0;
        deathUidList.Clear();
        this.chatSendUI.ShowSpeakButton(1);
        TransformExtension.SetActive(this.Comp_inTheGameButton, false);
        TransformExtension.SetActive(this.Comp_waitingbuttonUI, true);
        SetBtn_recognizeWerewolfActive();
        TransformExtension.SetActive(this.Btn_more, true);
        TransformExtension.SetActive(this.Btn_notepad, false);

        this.Input_notpad.text = string.Empty;
        TransformExtension.SetActive(this.Input_notpad.transform.parent, false);
        comp_selectTips.Deactive();
        CloseSeletPlayer();
        TransformExtension.SetActive(this.Comp_inAction, false);
        TransformExtension.SetActive(this.Comp_jobEffect, false);
        TransformExtension.SetActive(this.Comp_bigPortrait.transform, false);
        lastKilledUid = 0;
        selfKillPeopleUid = 0;
        canExecProcess = false;
        this.finishHunterKill = null;
    }

    /// <summary>
    /// One-shot: it detaches itself first, because InitUI and OnApplicationPause attach it again
    /// before each request.
    /// </summary>
    private void OnGetRoomInfoAnswerEvent(GetRoomInfoAnswer obj)
    {
        GameBackend.getRoomInfoAnswerEvent -= OnGetRoomInfoAnswerEvent;
        WorldMode.roomID = obj.room.baseInfo.roomId;
        // A ranked room whose game has already ended at least once is left at once instead of
        // being shown.
        if (obj.room.baseInfo.moldType == MoldType.RANK)
        {
            if (obj.room.endGameTimes >= 1)
            {
                GameBackend.ExitRoomRequest();
                return;
            }
        }

        // Only on the first answer; after a resume the channel and the allocation text are kept.
        if (!isDestroy)
        {
            ShengWangYuYin.GetInstance().JoinChannel(obj.room.baseInfo.roomId.ToString());
            ShowRoomAllocation(obj.room);
        }
        // InitData builds the dictionaries and boxes before the notify handlers are attached, so
        // no notify is handled against an empty room. Setting 2 lets InitProtocol attach the
        // handlers whether they were never attached or were detached on pause.
        InitData(obj.room);
        initProto = 2;
        InitProtocol();
        isDestroy = true;
        SetAudioEnable();
        if (roomInfo.baseInfo.process == 0)
        {

        }
        else
        {
            // Reconnecting mid-game: the open speaking turn is replayed so that the label, the box
            // and the mic state match it.
            if (obj.nowSpeak != null)
            {
                OnPlayerSpeakNotifyEvent(obj.nowSpeak);
            }
        }
    }

    /// <summary>
    /// Builds the rule summary in the middle panel. It holds a header for room types 6, 9 and 12
    /// (other types get none), a config line made of a base count plus one character per recognised
    /// job key, at most one special-rule note, and two fixed lines about tied votes and the police
    /// vote weight.
    /// </summary>
    private void ShowRoomAllocation(RoomInfo room)
    {
        string textContnet = string.Empty;
        string tempconfig = string.Empty;
        

        if (room.baseInfo.roomType == 9)
        {
            textContnet += string.Format("【{0}】<color=#cbff80>{1}</color>\n", L10N.Localize("9人快捷"),
                L10N.Localize("暗牌·屠边·有警长"));
            tempconfig += L10N.Localize("3民3狼+");
        }
        
        else if (room.baseInfo.roomType == 6)
        {
            textContnet += string.Format("【{0}】<color=#cbff80>{1}</color>\n", L10N.Localize("6人新手"),
                L10N.Localize("暗牌·屠城·无警长"));
            tempconfig += L10N.Localize("2民2狼+");
        }
        else if (room.baseInfo.roomType == 12)
        {
            if (room.baseInfo.moldType == MoldType.LIST_12_H)
            {
                textContnet += string.Format("【{0}】<color=#cbff80>{1}</color>\n", L10N.Localize("12人高配"), L10N.Localize("暗牌·屠边·有警长"));
            }
            else
            {
                textContnet += string.Format("【{0}】<color=#cbff80>{1}</color>\n", L10N.Localize("12人标准"), L10N.Localize("暗牌·屠边·有警长"));
            }
            
            tempconfig += L10N.Localize("4民4狼+");
        }



        Job tempconfigJob = Job.MAX;
        string maxExplaine = string.Empty;
        // Each recognised key appends one character to the config line; keys not listed add
        // nothing.
        for (int i = 0; i < room.baseInfo.jobs.Count; i++)
        {
           
            if (room.baseInfo.jobs[i].key == 2)
            {
                tempconfig += L10N.Localize("预");
            }
            else if (room.baseInfo.jobs[i].key == 4)
            {
                tempconfig += L10N.Localize("女");
                // maxExplaine keeps only one note. Starting from Job.MAX, a job replaces the note
                // only when its Job value is lower than the one already chosen, so among the jobs
                // that carry a note the lowest Job value wins, whatever the list order.
                if (tempconfigJob > Job.SORCERESS)
                {
                    tempconfigJob = Job.SORCERESS;
                    // The note depends on room type. It matches the self-rescue checks in the
                    // process 6 branch of OnExecGameNotifyEvent: never in 12-player rooms,
                    // otherwise only on day 1.
                    if (room.baseInfo.roomType == 12)
                    {
                        maxExplaine = "【女巫】<color=#cbff80>女巫不能自救</color>";
                    }
                    else
                    {
                        maxExplaine = "【女巫】<color=#cbff80>只有第一晚可以自救</color>";

                    }
                }
               
            }
            else if (room.baseInfo.jobs[i].key == 9)
            {
                tempconfig += L10N.Localize("白");
                if (tempconfigJob > Job.IDIOT)
                {
                    tempconfigJob = Job.IDIOT;
                    maxExplaine = "【白痴】<color=#cbff80>全程不允许插麦</color>";
                }
                
            }
            else if (room.baseInfo.jobs[i].key == 3)
            {
                tempconfig += L10N.Localize("猎");
            }
            else if (room.baseInfo.jobs[i].key == 5)
            {
                tempconfig += L10N.Localize("守");
                if (tempconfigJob > Job.GUARD)
                {
                    tempconfigJob = Job.GUARD;
                    maxExplaine = "【守卫】<color=#cbff80>不可连续两晚守同一人</color>";
                }
            }
            else if (room.baseInfo.jobs[i].key == 6)
            {
                tempconfig += L10N.Localize("盗");
            }
            else if (room.baseInfo.jobs[i].key == 8)
            {
                tempconfig += L10N.Localize("混");
            }


        }
        textContnet += string.Format("【配置】<color=#cbff80>{0}</color>\n",tempconfig);

        if (!string.IsNullOrEmpty(maxExplaine))
        {
            
            textContnet = textContnet + L10N.Localize(maxExplaine) + "\n";
        }
        
        textContnet = textContnet + "【平票】<color=#cbff80>PK一轮发言</color>\n";
        textContnet = textContnet + "【警长】<color=#cbff80>警长投票为1.5票</color>";
        this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomAllocation, textContnet);

    }

    private void OnPlayerEndSpeakNotifyEvent(PlayerEndSpeakNotify obj)
    {
        EndSpeak(obj.uid);
    }

    /// <summary>
    /// Closes the speaking turn of uid. It stops a pending mic request, plays the end cue, drops
    /// the broadcaster role and resets the speak button for the local player, then clears the label
    /// and the box highlight. For a uid without a seat the box step is skipped.
    /// </summary>
    private void EndSpeak(int uid)
    {
        PriteNor.Debugger.Log("EndSpeak");
        // A pending YayaMicUp must not raise the mic after the turn has ended.
        if (speakIEnumerator != null)
        {
            StopCoroutine(speakIEnumerator);
        }
        AudioManager.Play("M_T13");
        if (DataPool.Instance.IsSelf(uid))
        {
            PriteNor.Debugger.Log("EndSpeak1");
            speaking = false;
            ShengWangYuYin.GetInstance().SetSetClientRole(false, null);
            this.chatSendUI.ShowSpeakButton(1);
        }
        StopLabelCountdown(true);
        currentSpeakUid = 0;
        if (GetPlayerInfoBox(uid) != null)
        {
            GetPlayerInfoBox(uid).BeginSpeak(false);
        }
    }

    /// <summary>
    /// During a game, a seated player who leaves keeps their info and is shown offline, so seat
    /// lookups and the result screen still find them. Otherwise the player is forgotten.
    /// </summary>
    private void OnExitRoomNotifyEvent(ExitRoomNotify obj)
    {

        if (roomInfo.baseInfo.process != 0 && uidAndSeatNumDic.ContainsKey(obj.roleId))
        {
            GetPlayerInfoBox(obj.roleId).SetOffLineState(true);
        }
        else
        {
            if (remotePlayerInfoList.ContainsKey(obj.roleId))
            {
                remotePlayerInfoList.Remove(obj.roleId);
            }
        }
    }

    /// <summary>
    /// The server confirmed the exit: voice and dialogs are cleared, then WorldMode reloads the
    /// screen for this room's mold type and records the hall state.
    /// </summary>
    private void OnExitRoomAnswerEvent(ExitRoomAnswer obj)
    {
        CancleAllState();
        GameMode.currentMode.GetWorldMode().LoadLastUI(roomInfo.baseInfo.moldType);
        GameMode.currentMode.GetWorldMode().gameState = GameState.InTheHall;
    }

    /// <summary>
    /// Shared teardown for leaving the room: drops the broadcaster role and the voice channel,
    /// closes message boxes and clears queued audio.
    /// </summary>
    public void CancleAllState()
    {
        LoadingIndicator.Show(0, 0);
        ShengWangYuYin.GetInstance().SetSetClientRole(false, null);
        ShengWangYuYin.GetInstance().LeaveChannel();
        LoadingIndicator.Hide(true);
        MessageBox.CleanMessageBox();
        AudioManager.GetIntance().CleanAudioList();
    }

    /// <summary>
    /// While waiting, a new player is stored and the notify's seat maps are applied as a sit by
    /// that uid. In a game the maps are left alone, and a returning seated player is marked online
    /// with refreshed equipment.
    /// </summary>
    private void OnEnterRoomNotifyEvent(EnterRoomNotify obj)
    {
        if (roomInfo.baseInfo.process == 0)
        {
            if (!remotePlayerInfoList.ContainsKey(obj.role.uid))
            {
                remotePlayerInfoList.Add(obj.role.uid, obj.role);
            }
            UpdateSitMap(obj.sitNumMap, obj.sitReayMap, true, obj.role.uid);


        }
        else
        {
            if (remotePlayerInfoList.ContainsKey(obj.role.uid))
            {
                remotePlayerInfoList[obj.role.uid] = obj.role;
                if (uidAndSeatNumDic.ContainsKey(obj.role.uid))
                {
                    GetPlayerInfoBox(obj.role.uid).SetOffLineState(false);
                    GetPlayerInfoBox(obj.role.uid).ChangeEquips(obj.role.equips);
                }
            }
            else
            {
                remotePlayerInfoList.Add(obj.role.uid, obj.role);
            }

        }


    }

    /// <summary>
    /// Clear and AddRange refill the list roomInfo already holds, so every reader of
    /// roomInfo.sitNumMap sees the update.
    /// </summary>
    private void ModifySitNumMap(List<IntIntME> sitNumMap)
    {
        roomInfo.sitNumMap.Clear();
        roomInfo.sitNumMap.AddRange(sitNumMap);
    }

    private void ModifySitReadyMap(List<IntIntME> sitReadyMap)
    {
        roomInfo.sitReayMap.Clear();
        roomInfo.sitReayMap.AddRange(sitReadyMap);
    }

    /// <summary>
    /// 储存uid和对应的座位
    /// </summary>
    private void SetUidAndSeatNumDic(List<IntIntME> sitMap)
    {
        // Each sitMap entry maps seat (key) to uid (value). A value of 0 is an empty seat and is
        // skipped, and a uid listed twice keeps its first seat. For example,
        // [(1,1001),(2,0),(3,1002)] gives {1001:1, 1002:3}.
        uidAndSeatNumDic.Clear();
        for (int i = 0; i < sitMap.Count; i++)
        {

            if (sitMap[i].value != 0 && !uidAndSeatNumDic.ContainsKey(sitMap[i].value))
            {
                
                uidAndSeatNumDic.Add(sitMap[i].value, sitMap[i].key);
            }

        }
    }

    /// <summary>
    /// Each standList entry maps uid (key) to the image type for that box. For the local player, a
    /// type of 0 shows the TuiShui button and any other type hides it. The tip lists every seat in
    /// the order received, and each uid must be seated for the lookup.
    /// </summary>
    private void OnStandNotifyEvent(StandNotify obj)
    {
        SetBtn_recognizeWerewolfActive();
        string tips = "当前";
        for (int i = 0; i < obj.standList.Count; i++)
        {
            tips += string.Format("<color=#fdfa03FF>【{0}】号</color>", uidAndSeatNumDic[obj.standList[i].key]);
            int showType = obj.standList[i].value;
            if (DataPool.Instance.IsSelf(obj.standList[i].key))
            {
                if (showType == 0)
                {
                    TransformExtension.SetActive(this.Btn_tuiShui, true);
                }
                else
                {
                    TransformExtension.SetActive(this.Btn_tuiShui, false);
                }
            }
            GetPlayerInfoBox(obj.standList[i].key).SetPoliceImage(showType);

        }
        tips += L10N.Localize("举手参与警长竞选，按号数顺序开始发言。");
        this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextLeft, tips);
    }

    /// <summary>
    /// myJob is set before SetJobData, which draws the local role and, for a werewolf, the
    /// teammates.
    /// </summary>
    private void OnJobDataNotifyEvent(JobDataNotify obj)
    {
        myJob = (Job)obj.job;

        string tips = string.Format(L10N.Localize("你的身份是<color=#fdfa03FF>{0}</color>"), GameData.Instance.GetJobName(myJob));
        this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, tips);
        SetJobData(obj.objs, true);
        // In ranked rooms the credits panel is attached to the transform that ShowJobUI passes
        // back.
        if (obj.showEffect)
        {
            ShowJobUI.ShowUI(myJob, (Transform trans) =>
            {
                if (roomInfo.baseInfo.moldType == MoldType.RANK)
                {
                    AddCreditsUI.ShowUI(trans);
                }
            });
        }

    }

    /// <summary>
    /// objs is a comma-separated uid list such as "1002,1007". Each entry is parsed with int.Parse
    /// and marked as a werewolf. showTip is false on reconnect, so the teammate line is not posted
    /// again.
    /// </summary>
    private void SetJobData(string objs, bool showTip)
    {
        GetPlayerInfoBox(DataPool.Instance.LocalUID).SetJobImage(myJob, false);
        // 设置狼人伙伴身份显示
        if (myJob == Job.WEREWOLF && !string.IsNullOrEmpty(objs))
        {
            string[] werewolfsUid = objs.Split(',');
            string tips = L10N.Localize("你的狼人队友为");
            foreach (var info in werewolfsUid)
            {


                GetPlayerInfoBox(int.Parse(info)).SetJobImage(Job.WEREWOLF, false);

                if (showTip)
                {
                    tips += string.Format(L10N.Localize("<color=#fdfa03FF>{0}号</color>"), uidAndSeatNumDic[int.Parse(info)].ToString());
                }
            }
            if (showTip)
            {
                this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, tips);
            }

        }
    }


    /// <summary>
    /// An empty vote list only shows a prompt. Vote types 17 and 11 open the results as a police
    /// vote. Types 17 and 15 get the first button caption and all others the second; the "1" is
    /// passed to the panel unchanged.
    /// </summary>
    private void OnVoteNotify(VoteNotify obj)
    {
        if (obj.voteList.Count <= 0)
        {

            MessageBox.Prompt2(L10N.Localize("无人投票"), 3);
            return;
        }

        bool jingZhang = (obj.voteType == 17 || obj.voteType == 11);
        PollResultsUI.ShowUI(obj, jingZhang, this);

        if (obj.voteType == 17 || obj.voteType == 15)
        {
            this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.Comp_roomButton, L10N.Localize("点开查看详细放逐投票"), null, null, -1, "1");
        }
        else
        {
            this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.Comp_roomButton, L10N.Localize("点开查看详细竞选投票"), null, null, -1, "1");
        }
    }

    /// <summary>
    /// Starts a speaking turn. The seat announcement plays first and its length is reused: for the
    /// local player the mic is only requested once it finishes (YayaMicUp), while for others the
    /// music is muted and the label starts at once.
    /// </summary>
    private void OnPlayerSpeakNotifyEvent(PlayerSpeakNotify obj)
    {
        // A speaker without a seat cannot be announced or highlighted, so only an error prompt is
        // shown.
        if (!uidAndSeatNumDic.ContainsKey(obj.uid))
        {
            MessageBox.Prompt("语音出现异常");
            return;
        }
        SetAudioEnable();
       float time= AudioManager.Play(string.Format("M_T12_{0}", uidAndSeatNumDic[obj.uid].ToString()));
        if (DataPool.Instance.IsSelf(obj.uid))
        {
            speakIEnumerator = YayaMicUp(obj,time);
            StartCoroutine(speakIEnumerator);
        }
        else
        {
            GameMode.currentMode.SetBackgroundMusicVolume(0, true);
            SpeakFormat(obj.uid, obj.type, obj.countdown, obj.timePoint);
        }
        currentSpeakUid = obj.uid;
        GetPlayerInfoBox(obj.uid).BeginSpeak(true);
    }

    /// <summary>
    /// After waiting time seconds, asks the voice layer to make the local player a broadcaster.
    /// Success mutes the music, marks speaking and starts the label. Failure offers a retry, which
    /// is a new attempt after 0.1 s, or ends the turn on the server. The dialog gets the countdown
    /// minus the time GameData reports since timePoint.
    /// </summary>
    private IEnumerator YayaMicUp(PlayerSpeakNotify obj,float time)
    {
        yield return new WaitForSeconds(time);
        ShengWangYuYin.GetInstance().SetSetClientRole(true, (bool micUp) =>
         {
             if (micUp)
             {
                 GameMode.currentMode.SetBackgroundMusicVolume(0, true);
                 MessageBox.Prompt2(L10N.Localize("连麦成功"), 3);
                 speaking = true;

                 this.chatSendUI.ShowSpeakButton(2);
                 SpeakFormat(obj.uid, obj.type, obj.countdown, obj.timePoint);

             }
             else
             {
                 // 上麦失败
                 MessageBox.MsgBox(L10N.Localize("上麦失败，点击确定重新链接"), null, true, (bool sure) =>
                 {
                     if (sure)
                     {
                         // Stored again so that EndSpeak can stop the retry.
                         speakIEnumerator = YayaMicUp(obj, 0.1f);
                         StartCoroutine(speakIEnumerator);
                         
                     }
                     else
                     {
                         GameBackend.PlayerEndSpeakRequest();
                     }
                 }, obj.countdown - GameData.Instance.GetTimeDifferenceBeginTime(DataPool.Instance.ServerTimeUtc, obj.timePoint));
             }
         });
    }

    /// <summary>
    /// Redraws the label for uid from the countdown saved by the last process-0 SpeakFormat.
    /// </summary>
    public void OverrideLabelCountdown(int uid)
    {
        this.SpeakFormat(uid, 0, recordSecond, recordBeginTime);
    }

    /// <summary>
    /// Picks the label text for a turn: only the seat while the room is not in a game, when the
    /// countdown is also saved for OverrideLabelCountdown; the last-words text for type 5; the
    /// speak text otherwise. uid must be seated, since its seat is read through the indexer.
    /// </summary>
    private void SpeakFormat(int uid, int type, int countdown, long time)
    {
        if (roomInfo.baseInfo.process == 0)
        {
            LabelCountdown(string.Format(L10N.Localize("<color=#fdfa03FF>{0}号</color>"), uidAndSeatNumDic[uid].ToString()), countdown, time, null);
            recordBeginTime = time;
            recordSecond = countdown;
        }
        else if (type == 5)
        {
            LabelCountdown(string.Format(L10N.Localize("<color=#fdfa03FF>{0}号</color>玩家请留遗言"), uidAndSeatNumDic[uid].ToString()), countdown, time, null);
        }
        else
        {
            LabelCountdown(string.Format(L10N.Localize("<color=#fdfa03FF>{0}号</color>玩家请发言"), uidAndSeatNumDic[uid].ToString()), countdown, time, null);
        }

    }

    /// <summary>
    /// Applies an action the server broadcast to everyone, dispatched on PlayerExecType. In most
    /// branches oper is the acting uid and uid is the target.
    /// </summary>
    private void OnPlayerExecNotifyEvent(PlayerExecNotify obj)
    {
        Debug.Log("PlayerExecNotifyEvent:" + (PlayerExecType)obj.type);

        // The withdrawing player's box gets police image 1; for the local player the candidate
        // flag is cleared and the TuiShui button hidden.
        if (obj.type == (int)PlayerExecType.TuiShui)
        {
            GetPlayerInfoBox(obj.oper).SetPoliceImage(1);
            string tips = string.Format(L10N.Localize("{0}号退水"), uidAndSeatNumDic[obj.oper]);
            this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, tips);
            if (DataPool.Instance.IsSelf(obj.oper))
            {
                this.shangJing = false;
                TransformExtension.SetActive(this.Btn_tuiShui, false);
            }
        }
        else if (obj.type == (int)PlayerExecType.LangRenShaRen)
        {
            OnWerewolfKillPeople(obj.oper, obj.uid, obj.extra);
        }
        else if (obj.type == (int)PlayerExecType.JingZhangDangXuan)
        {
            // Every box first gets image 2, so no candidate mark is left. A winner (uid not 0)
            // then gets image 4, is stored as policeId and announced, and the second cue plays
            // after the seat announcement's length. A uid of 0 means no one was elected.
            TransformExtension.SetActive(this.Btn_tuiShui, false);
            foreach (var info in playerClickButtonList)
            {
                info.Value.SetPoliceImage(2);
            }
            if (obj.uid != 0)
            {
                policeId = obj.uid;
                GetPlayerInfoBox(obj.uid).SetPoliceImage(4);
                string tips = string.Format(L10N.Localize("{0}号玩家当选警长"), uidAndSeatNumDic[obj.uid]);

                this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, tips);

                List<RemotePlayerInfo> remotePlayerInfo = new List<RemotePlayerInfo>();
                remotePlayerInfo.Add(remotePlayerInfoList[obj.uid]);
                PublicityUI.ShowUI(PublicityUI.PublicityType.JingZhangDangXuan, remotePlayerInfo, uidAndSeatNumDic[obj.uid].ToString(), this);

               float time=  AudioManager.Play(string.Format("M_T12_{0}_1", uidAndSeatNumDic[obj.uid]));
               Countdown.DelayHappen(time, () =>
               {
                   AudioManager.Play("M_T19");
               });
            }
            else
            {
                string tips = L10N.Localize("无人当选警长");
                this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, tips);
                PublicityUI.ShowUI(PublicityUI.PublicityType.WuRenDangXuan, null, null, this);
            }
        }
        else if (obj.type == (int)PlayerExecType.BaiChiShenFen)
        {
            idiotUid = obj.oper;
            string tips = string.Format(L10N.Localize("{0}号是白痴"), uidAndSeatNumDic[obj.oper]);
            this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, tips);
            GetPlayerInfoBox(obj.oper).SetJobImage(Job.IDIOT, false);
        }
        else if (obj.type == (int)PlayerExecType.YiJiaoJingHui)
        {
            // In the combined hunter-and-badge flow the flag is set and the handler is kept; in
            // every other case the badge picker's handler is cleared now that the badge has moved.
            if (!this.sameTimeToLuanchHandedOverBadgeAndSkill)
            {
                this.OnButtonClickEvent = null;
            }
            else
            {
                this.sameTimeToLuanchHandedOverBadgeAndSkill = false;
            }
            policeId = obj.uid;
            GetPlayerInfoBox(obj.oper).SetPoliceImage(2);
            GetPlayerInfoBox(obj.uid).SetPoliceImage(4);
            string tips = string.Format(L10N.Localize("<color=#fdfa03FF>{0}号</color>将警徽移交给了<color=#fdfa03FF>{1}号</color>"), uidAndSeatNumDic[obj.oper], uidAndSeatNumDic[obj.uid]);
            this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, tips);
        }
        else if (obj.type == (int)PlayerExecType.LieRenDaiRen)
        {
            // The hunter's shot ends the picker; in the combined case the saved continuation then
            // opens the badge handover.
            this.OnButtonClickEvent = null;
            GetPlayerInfoBox(obj.uid).SetSkillImage(PlayerClickButton.SkillImage.LieRenDaiRen, obj.oper);
            if (finishHunterKill != null)
            {
                finishHunterKill();
            }
        }
        else if (obj.type == (int)PlayerExecType.LangRenZiBao)
        {
            // A werewolf who self-exposes is shown dead with effect, and the recognise button is
            // checked again.
            this.OnButtonClickEvent = null;
            GetPlayerInfoBox(obj.uid).SetDeathState(1, true, true);
            GetPlayerInfoBox(obj.uid).SetSkillImage(PlayerClickButton.SkillImage.LangRenZiBao, obj.oper);
            AudioManager.Play("M_T9");
            SetBtn_recognizeWerewolfActive();
        }
        else if (obj.type == (int)PlayerExecType.JingZuoJingYou)
        {
            // 1=警左，2=警右
            string tips = string.Empty;
            if (obj.uid == 1)
            {
                tips = L10N.Localize("警长选择发言顺序为警左");
            }
            else if (obj.uid == 2)
            {
                tips = L10N.Localize("警长选择发言顺序为警右");
            }
            this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, tips);
        }
        else if (obj.type == (int)PlayerExecType.JingHuiPingAnYe)
        {
            // extra holds one entry per death, keyed by uid; when it is empty the publicity shows
            // a peaceful night.
            if (obj.extra.Count > 0)
            {
                var showPlayerList = new List<RemotePlayerInfo>();
                var content = string.Empty;
                for (int i = 0; i < obj.extra.Count; i++)
                {
                    showPlayerList.Add(remotePlayerInfoList[obj.extra[i].key]);
                    content += string.Format("【{0}号】",uidAndSeatNumDic[obj.extra[i].key]);
                }
                PublicityUI.ShowUI(PublicityUI.PublicityType.Death, showPlayerList, content,this);
            }
            else
            {
                PublicityUI.ShowUI(PublicityUI.PublicityType.PingAnYe, null, null,this);
            }
        }
        else if (obj.type == (int)PlayerExecType.JingHuiFangZhu)
        {
            // A uid above 0 is the banished player; 0 or less means no one was banished.
            if (obj.uid > 0)
            {
                List<RemotePlayerInfo> remotePlayerInfo = new List<RemotePlayerInfo>();
                remotePlayerInfo.Add(remotePlayerInfoList[obj.uid]);
                PublicityUI.ShowUI(PublicityUI.PublicityType.FangZhu, remotePlayerInfo, uidAndSeatNumDic[obj.uid].ToString(),this);
            }
            else
            {
                PublicityUI.ShowUI(PublicityUI.PublicityType.WuRenFangZhu, null, null,this);
            }
        }
        else if (obj.type == (int)PlayerExecType.JingHuiYiJiao)
        {
            List<RemotePlayerInfo> remotePlayerInfo = new List<RemotePlayerInfo>();
            remotePlayerInfo.Add(remotePlayerInfoList[obj.uid]);
            PublicityUI.ShowUI(PublicityUI.PublicityType.JingHuiYiJiao, remotePlayerInfo, uidAndSeatNumDic[obj.uid].ToString(),this);
        }
    }

    /// <summary>
    /// Handles the server's reply to the local player's own PlayerExecRequest. A listed failure
    /// state shows its prompt and stops. A success, or a state not listed, is then dispatched on
    /// type, with ender carrying the result as text: a uid, "uid:camp" for the seer, or a Job
    /// number for the thief.
    /// </summary>
    private void OnPlayerExecAnswerEvent(PlayerExecAnswer obj)
    {
        Debug.Log("OnPlayerExecAnswerEvent:" + obj.type + "----:" + obj.ender);
        if (obj.state != (int)PlayerExecStateType.Success)
        {
            if (obj.state == (int)PlayerExecStateType.Wrong)
            {
                MessageBox.Prompt2(L10N.Localize("操作失败"), 3);
                return;
            }
            else if (obj.state == (int)PlayerExecStateType.Dead)
            {
                MessageBox.Prompt2(L10N.Localize("不在操作时间内"), 3);
                return;
            }
            else if (obj.state == (int)PlayerExecStateType.SameTargetWithPreGuard)
            {
                MessageBox.Prompt2(L10N.Localize("不能和前一天守卫同一人"), 3);
                return;
            }
            else if (obj.state == (int)PlayerExecStateType.TargetDead)
            {
                MessageBox.Prompt2(L10N.Localize("死人不能操作"), 3);
                return;
            }
            else if (obj.state == (int)PlayerExecStateType.PlayerDead)
            {
                MessageBox.Prompt2(L10N.Localize("你已经死亡不能操作"), 3);
                return;
            }
            else if (obj.state == (int)PlayerExecStateType.PlayerExeced)
            {
                MessageBox.Prompt2(L10N.Localize("你已经操作过了"), 3);
                return;
            }
            else if (obj.state == (int)PlayerExecStateType.ConnotOperateSelf)
            {
                MessageBox.Prompt2(L10N.Localize("不能操作自己"), 3);
                return;
            }
            else if (obj.state == (int)PlayerExecStateType.ConnotVoteForTargetByPk)
            {
                MessageBox.Prompt2(L10N.Localize("此人不能给他投票"), 3);
                return;
            }
            else if (obj.state == (int)PlayerExecStateType.YourIdentityWrong)
            {
                MessageBox.Prompt2(L10N.Localize("你不能操作"), 3);
                return;
            }
            else if (obj.state == (int)PlayerExecStateType.JobGrabbed)
            {
                MessageBox.Prompt2(L10N.Localize("该身份已被抢过"), 3);
                return;
            }
        }

        if (obj.type == (int)PlayerExecType.LangRenShaRen)
        {
            // An ender of "0" leaves the marks as they are; any other value marks the target
            // through OnWerewolfKillPeople with oper 0.
            if (obj.ender.Equals("0"))
            {
            }
            else
            {
                OnWerewolfKillPeople(0, int.Parse(obj.ender), obj.extra);
            }
        }
        else if (obj.type == (int)PlayerExecType.FangZhuPkTouPiao
            || obj.type == (int)PlayerExecType.JingZhangTouPiao)
        {
            // A vote is only highlighted while a vote phase is current. PlayerClickButtonEvent(0)
            // is broadcast before the chosen box is selected.
            if (currentOperProcess == OperProcessType.FangZhuPkTouPiao ||
                currentOperProcess == OperProcessType.FangZhuTouPiao
                            || currentOperProcess == OperProcessType.JingZhangPkTouPiao
                || currentOperProcess == OperProcessType.JingZhangTouPiao)
            {
                PlayerClickButton.PlayerClickButtonEvent(0);
                GetPlayerInfoBox(int.Parse(obj.ender)).SetImageSelected(true);
            }

        }
        else if (obj.type == (int)PlayerExecType.HunXueErHunRen)
        {

            // HunXueErHunRen, NvWuDuRen and ShouWeiShouRen leave OnButtonClickEvent armed and only
            // mark the target and post a tip; every other type falls to the last branch, which
            // disarms the picker.
            PlayerClickButton.PlayerClickButtonEvent(2);
            GetPlayerInfoBox(int.Parse(obj.ender)).SetSkillImage(PlayerClickButton.SkillImage.HunXueErHunRen);

            string tips = string.Format(L10N.Localize("你混血的玩家是{0}号"), uidAndSeatNumDic[int.Parse(obj.ender)]);
            this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, tips);
        }
        else if (obj.type == (int)PlayerExecType.NvWuDuRen)
        {
            PlayerClickButton.PlayerClickButtonEvent(2);
            GetPlayerInfoBox(int.Parse(obj.ender)).SetSkillImage(PlayerClickButton.SkillImage.NvWuDuRen);

            string tips = string.Format(L10N.Localize("你使用毒药毒了{0}号玩家"), uidAndSeatNumDic[int.Parse(obj.ender)]);
            this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, tips);
        }
        else if (obj.type == (int)PlayerExecType.ShouWeiShouRen)
        {
            PlayerClickButton.PlayerClickButtonEvent(2);
            GetPlayerInfoBox(int.Parse(obj.ender)).SetSkillImage(PlayerClickButton.SkillImage.ShouWeiShouRen);

            string tips = string.Format(L10N.Localize("你守卫的玩家是{0}号"), uidAndSeatNumDic[int.Parse(obj.ender)]);
            this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, tips);
        }
        else
        {
            // These types end the local action, so the handler is cleared and every box ungreyed
            // before their own step.
            this.OnButtonClickEvent = null;
            CloseSeletPlayer();


            if (obj.type == (int)PlayerExecType.YuYanJiaYanRen)
            {
                // ender is "uid:camp", for example "1003:1". Camp 1 passes 1 to the panel and any
                // other camp passes 0, and the box shows the camp image and the check mark.
                string[] uidAndCamp = obj.ender.Split(':');
                GetPlayerInfoBox(int.Parse(uidAndCamp[0])).SetCampImage(int.Parse(uidAndCamp[1]));
                GetPlayerInfoBox(int.Parse(uidAndCamp[0])).SetSkillImage(PlayerClickButton.SkillImage.YuYanJiaYanRen);

                if (int.Parse(uidAndCamp[1]) == 1)
                {
                    string tips = string.Format(L10N.Localize("验明<color=#fdfa03>【{0}】</color>号身份为："), uidAndSeatNumDic[int.Parse(uidAndCamp[0])]);
                    this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextLeft, tips, null, null, 1);
                }
                else
                {
                    string tips = string.Format(L10N.Localize("验明<color=#fdfa03>【{0}】</color>号身份为："), uidAndSeatNumDic[int.Parse(uidAndCamp[0])]);
                    this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextLeft, tips, null, null, 0);
                }




            }
            else if (obj.type == (int)PlayerExecType.ShangJing)
            {
                this.shangJing = true;
            }

            else if (obj.type == (int)PlayerExecType.NvWuJiuRen)
            {
                GetPlayerInfoBox(int.Parse(obj.ender)).SetSkillImage(PlayerClickButton.SkillImage.NvWuJiuRen);
                string tips = string.Format(L10N.Localize("你使用解药救了{0}号玩家"), uidAndSeatNumDic[int.Parse(obj.ender)]);
                this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, tips);
            }
            else if (obj.type == (int)PlayerExecType.DaoZeiXuanZe)
            {
                // ender is the chosen Job number, turned into its display name.
                string tips = string.Format(L10N.Localize("你选择的职业是{0}"), GameData.Instance.GetJobName((Job)int.Parse(obj.ender)));
                this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, tips);
            }
        }
    }

    /// <summary>
    /// Only werewolves see this. extra lists each wolf's current pick as wolf uid (key) to target
    /// uid (value), and it is regrouped by target so that each target box shows the seats of the
    /// wolves choosing it. For example, picks 1001→1004, 1002→1004 and 1003→1006 give
    /// 1004:[1001,1002] and 1006:[1003].
    /// </summary>
    private void OnWerewolfKillPeople(int oper, int otherUid, List<IntIntME> extra)
    {

        if (myJob == Job.WEREWOLF)
        {
            if (PlayerClickButton.PlayerClickButtonEvent != null)
            {
                PlayerClickButton.PlayerClickButtonEvent(1);
            }

            if (extra != null)
            {
                int kill = 0;
                Dictionary<int, List<int>> killDic = new Dictionary<int, List<int>>();
                foreach (var info in extra)
                {
                    // kill is oper's own pick. On the answer path oper is 0, so kill stays 0
                    // unless an entry's key is 0.
                    if (info.key == oper)
                    {
                        kill = info.value;
                    }
                    if (killDic.ContainsKey(info.value))
                    {
                        killDic[info.value].Add(info.key);
                    }
                    else
                    {
                        List<int> op = new List<int>();
                        op.Add(info.key);
                        killDic.Add(info.value, op);
                    }

                }
                foreach (var kil in killDic)
                {
                    GetPlayerInfoBox(kil.Key).SetWerewolfSeatNum(kil.Value);
                }

                if (kill != 0)
                {
                    string tips = string.Format(L10N.Localize("{0}号玩家想杀{1}号"), uidAndSeatNumDic[oper], uidAndSeatNumDic[kill]);
                    this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, tips);
                    // The agreed-target tip is posted only when oper's pick differs from
                    // lastKilledUid, which then takes that pick, so repeated notifies with the
                    // same pick do not repeat it. The tip names otherUid's seat.
                    if (kill != lastKilledUid)
                    {
                        lastKilledUid = kill; 
                        this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, string.Format(L10N.Localize("狼人统一目标是{0}号玩家"), uidAndSeatNumDic[otherUid]));
                    }
                }
            }

            // The local wolf's own choice is remembered for the repeat check in the phase 5 click
            // handler.
            if (DataPool.Instance.IsSelf(oper))
            {
                selfKillPeopleUid = otherUid;
                GetPlayerInfoBox(otherUid).SetSkillImage(PlayerClickButton.SkillImage.LangRenShaRen);
            }
        }

    }

    /// <summary>
    /// The central phase switch. Each notify first tears down the previous phase (picker, tips,
    /// action effects, eye, transition overlays, click handler), then sets day or night and the day
    /// number, then runs the branch for obj.operProcess, arming OnButtonClickEvent only where the
    /// local player acts. Finally it updates the big portrait and records processTime.
    /// </summary>
    void OnExecGameNotifyEvent(ExecGameNotify notify)
    {
        // The same timePoint with the same process means this phase was already handled, so a
        // repeated notify does nothing.
        if (processTime == notify.data.timePoint && currentOperProcess == (OperProcessType)notify.data.operProcess)
        {
            return;
        }
        DateTime time = new DateTime(1970, 1, 1, 0, 0, 0).AddMilliseconds(notify.data.timePoint);
        CloseSeletPlayer();
        comp_selectTips.Deactive();
        var obj = notify.data;
        Debug.Log("obj.operProcess:" + (OperProcessType)obj.operProcess);
        // currentOperProcess and roomInfo.baseInfo.process take the process as received, before
        // any merged-night remap below.
        currentOperProcess = (OperProcessType)obj.operProcess;
        roomInfo.baseInfo.process = obj.operProcess;
        
        this.OnButtonClickEvent = null;
        canExecProcess = false;
        TransformExtension.SetActive(Comp_inAction, false);
        TransformExtension.SetActive(this.Comp_jobEffect, false);
        ShowComp_werewolfEye(false);
        BulletScreenManager.SetPlayerStateForBulletScreen(BulletScreenManager.PlayerStateForBulletScreen.GameStart);
        GameMode.currentMode.SetBackgroundMusicVolume(0.7f);
        TransformExtension.SetActive(Comp_changeNight, false);
        TransformExtension.SetActive(Comp_changeDayTime, false);
        bool cleanPlayer = true;
        // Broadcast to every box before any branch runs; some branches follow it with code 1.
        if (PlayerClickButton.PlayerClickButtonEvent != null)
        {
            PlayerClickButton.PlayerClickButtonEvent(0);
        }

        // Runs once when the werewolf phase is left: the speak button is reset,
        // CleanReadyGameVoice is called and the boxes get code 1 again.
        if (myJob == Job.WEREWOLF && !isEndWerewolfExec)
        {
            isEndWerewolfExec = true;
            this.chatSendUI.ShowSpeakButton(1);
            this.chatSendUI.CleanReadyGameVoice();
            if (PlayerClickButton.PlayerClickButtonEvent != null)
            {
                PlayerClickButton.PlayerClickButtonEvent(1);
            }
        }

        dayornight = obj.dayornight;
        dayNum = obj.day;
        bool canChangeBigPortraitToLocalPlayerInfo = true;
        // From day 2 on the mask starts hidden; the night branch shows it again.
        if (obj.day >= 2)
        {
            SetMaskAlpha(false);
        }

        // Merged night: currentOperProcess keeps the merged value, but obj.operProcess is
        // rewritten to the role's own process number so that the matching branch below opens that
        // role's picker. A hybrid is remapped only on day 1. Roles not listed keep the merged
        // value and get the eye overlay.
        if (obj.operProcess == (int)OperProcessType.LiuChengHeBin)
        {
            SetAudioEnable();
            if (myJob == Job.HYBRID)
            {
                if (dayNum == 1)
                {
                    obj.operProcess = 2;   
                }
            }
            else if (myJob == Job.SEER)
            {
                obj.operProcess = 3;
            }
            else if (myJob == Job.GUARD)
            {
                obj.operProcess = 4;
            }
            else if (myJob == Job.WEREWOLF)
            {
                obj.operProcess = 5;
            }
            else
            {
                cleanPlayer = false;
                ShowComp_werewolfEye(true);
            }
        }

        // Still merged, or in the sorceress action process: the label counts down to daybreak
        // using nightCountdown instead of the phase countdown.
        if (obj.operProcess == (int)OperProcessType.LiuChengHeBin || obj.operProcess == (int)OperProcessType.NvWuZhiXingDongZuo)
        {
            LabelCountdown(L10N.Localize("等待夜晚结束"), obj.nightCountdown, obj.daybreak, null);
            SetSelectPlayer(L10N.Localize("狼人出没中..."));
        }

        // The -102 branch posts the dealing tip to spectators and fades the mask in with the eye
        // shown.
        if (obj.operProcess == -102)
        {   if (!isSit)
            {
                this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, L10N.Localize("正在发牌"));
            }
            cleanPlayer = false;
            SetMaskAlpha(false, true);
            ShowComp_werewolfEye(true);
        }
        else if (obj.operProcess == -100)
        {
            // The -100 branch posts the day heading and switches to day with tips and fade.
            if (obj.day > 0)
            {
                string dayNumString = string.Format("第<size=36> {0} </size>天", obj.day);
                this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomDay, dayNumString);
            }
            SetDayOrNight(0, true, true);
        }
        else if (obj.operProcess == -101)
        {
            // For the -101 branch a day of 0 is shown as night 1. From the second night on, the
            // police box gets image 5 before the switch to night.
            if (obj.day == 0)
            {
                obj.day = 1;
            }
            if (obj.day > 1 && policeId > 0)
            {
                GetPlayerInfoBox(policeId).SetPoliceImage(5);
            }

            if (obj.day > 0)
            {
                string dayNumString = string.Format("第<size=36> {0} </size>夜", obj.day);
                this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomDay, dayNumString);
            }
            cleanPlayer = false;
            ShowComp_werewolfEye(true);
            SetMaskAlpha(true, true);
            SetDayOrNight(1, true, true);
            if (PlayerClickButton.PlayerClickButtonEvent != null)
            {
                PlayerClickButton.PlayerClickButtonEvent(1);
            }
        }
        else if (obj.operProcess == -103)
        {
            // The -103 branch shows the mask without fade. Seated players get the card-grab dialog
            // with the offered jobs, while spectators only get the countdown label.
            SetMaskAlpha(true, false);
            ShowComp_werewolfEye(true);
            if (isSit)
            {
                VieCardUI.ShowUI(obj.objsInt, obj.countdown, obj.timePoint);
            }
            else
            {
                LabelCountdown(L10N.Localize("抢身份"), obj.countdown, obj.timePoint, null);
            }
        }
        else if (obj.operProcess == 1)
        {
            // Processes 1 to 6 each open a picker or dialog only for the matching role; every
            // other player gets the eye overlay and keeps the boxes as they are.
            if (myJob == Job.THIEF )
            {
                OnExecCommon();
                ThiefSelectJobUI.ShowUI(obj.objsInt, this, obj.timePoint, obj.countdown);
                ShowInActionEffect("jingChengDaoZei");
                LabelCountdown(L10N.Localize("盗贼请执行动作"), obj.countdown, obj.timePoint, null);
                AudioManager.Play("M_T7");
            }
            else
            {
                cleanPlayer = false;
                ShowComp_werewolfEye(true);
            }
        }
        else if (obj.operProcess == 2)
        {
            if (myJob == Job.HYBRID )
            {
                OnExecCommon();
                SetSelectPlayer(L10N.Localize("请选择你的混血玩家"));
                OnHybridExec();
                canExecProcess = true;
                OnButtonClickEvent = (objs) =>
                {


                    // Self is refused before any request; OnHybridExec has also greyed the local
                    // box.
                    if (DataPool.Instance.IsSelf(objs))
                    {
                        MessageBox.Prompt2(L10N.Localize("不能混血自己"), 3);
                        return;
                    }

                    GameBackend.PlayerExecRequest(PlayerExecType.HunXueErHunRen, objs);
                };
                ShowInActionEffect("jingChengHunXueEr");
                
                LabelCountdown(L10N.Localize("混血儿执行动作"), obj.countdown, obj.timePoint, null);
                AudioManager.Play("M_T5");
            }
            else
            {
                cleanPlayer = false;
                ShowComp_werewolfEye(true);
            }
        }
        else if (obj.operProcess == 3)
        {
            if (myJob == Job.SEER )
            {
                OnExecCommon();
                // A dead seer still sees the effect and countdown but gets no handler.
                if (!IsSelfDied)
                {
                    SetSelectPlayer(L10N.Localize("请选择你想查验身份的玩家"));
                    MessageBox.Prompt2(L10N.Localize("请选择你要验证的玩家"), 3);
                    OnSeerExec();
                    canExecProcess = true;
                    OnButtonClickEvent = (objs) =>
                    {


                        if (DataPool.Instance.IsSelf(objs))
                        {
                            MessageBox.Prompt(L10N.Localize("不能验证自己"), 3);
                            return;
                        }

                        // A box whose isCheck is true is refused before any request, matching the
                        // grey-out in OnSeerExec.
                        if (GetPlayerInfoBox(objs).isCheck)
                        {
                            MessageBox.Prompt(L10N.Localize("已验证该玩家"), 3);
                            return;
                        }
                        GameBackend.PlayerExecRequest(PlayerExecType.YuYanJiaYanRen, objs);
                    };
                }
                ShowInActionEffect("jingChengYuYanJia");
                LabelCountdown(L10N.Localize("预言家请执行动作"), obj.countdown, obj.timePoint, null);

                AudioManager.Play("M_T6");
            }
            else
            {
                cleanPlayer = false;
                ShowComp_werewolfEye(true);
            }
        }
        else if (obj.operProcess == 4)
        {
            if (myJob == Job.GUARD )
            {
                OnExecCommon();
                if (!IsSelfDied)
                {
                    SetSelectPlayer(L10N.Localize("请选择你今晚要守卫的玩家"));
                    // objsInt[0] goes to OnGuardExec as lastGuardUid, and that box is greyed along
                    // with the dead; objsInt must hold at least one entry here.
                    OnGuardExec(obj.objsInt[0]);
                    canExecProcess = true;
                    OnButtonClickEvent = (objs) =>
                    {

                        GameBackend.PlayerExecRequest(PlayerExecType.ShouWeiShouRen, objs);
                    };
                }
                ShowInActionEffect("jingChengShowWei");
                LabelCountdown(L10N.Localize("守卫请执行动作"), obj.countdown, obj.timePoint, null);

                AudioManager.Play("M_T4");
            }
            else
            {
                cleanPlayer = false;
                ShowComp_werewolfEye(true);
            }
        }
        else if (obj.operProcess == 5)
        {
            // Both kill trackers are reset for every player when the werewolf phase starts, so the
            // repeat check starts fresh each night.
            lastKilledUid = 0;
            selfKillPeopleUid = 0;
            if (myJob == Job.WEREWOLF )
            {
                // Marks the werewolf phase as open, so the next process notify restores the speak
                // button.
                isEndWerewolfExec = false;
                OnExecCommon();

                GameMode.currentMode.SetBackgroundMusicVolume(0);
                this.chatSendUI.ShowSpeakButton(3);
                if (!IsSelfDied)
                {
                    SetSelectPlayer(L10N.Localize("请选择你要杀死的玩家"));
                    OnWerewolfExec();
                    canExecProcess = true;
                    OnButtonClickEvent = (objs) =>
                    {
                        // A tap on a target that is both the last agreed target and the local
                        // wolf's own pick is refused, so the same choice is not sent again.
                        if (objs == lastKilledUid && selfKillPeopleUid == lastKilledUid)
                        {
                            MessageBox.Prompt(L10N.Localize("不可重复选择同一目标"), 3);
                            return;
                        }
                        GameBackend.PlayerExecRequest(PlayerExecType.LangRenShaRen, objs);
                    };
                }
                ShowInActionEffect("jingChengLangRen");
                LabelCountdown(L10N.Localize("狼人请执行动作"), obj.countdown, obj.timePoint, null);

                AudioManager.Play("M_T3");
            }
            else
            {
                cleanPlayer = false;
                ShowComp_werewolfEye(true);
            }
        }
        else if (obj.operProcess == 6)
        {
            if (myJob == Job.SORCERESS )
            {
                OnExecCommon();
                if (!IsSelfDied)
                {
                    // drug decides the options. 0 means no potions; rescue is offered only for 1
                    // or 3, and the poison picker only for 2 or 3 (see
                    // SorceressTriggerPoisonPeopleSkill). objsInt[0] is the uid killed tonight,
                    // and it is 0 or absent when no one was killed.
                    if (obj.drug == 0)
                    {
                        
                        this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, L10N.Localize("您的毒药与解药都没有了"));
                        canExecProcess = true;
                        OnButtonClickEvent = (objs) =>
                        {
                            MessageBox.Prompt2(L10N.Localize("您的毒药与解药都没有了"), 3);
                        };
                    }
                    else if (obj.objsInt.Count == 0 || obj.objsInt[0] == 0)
                    { 
                        //这一晚没有死亡玩家
                        if (obj.drug == 3 || obj.drug == 1)
                        {
                            this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, L10N.Localize("今夜狼人没有杀人"));
                        }
                        else
                        {
                            this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, L10N.Localize("你的解药已使用"));
                        }
                        SorceressTriggerPoisonPeopleSkill(obj);
                    }
                    else if (obj.drug == 1 || obj.drug == 3)
                    {
                        // In 12-player rooms the sorceress can never rescue herself; elsewhere she
                        // can only on day 1. For example, in a 9-player room on day 2 with herself
                        // as the victim and drug 3, the rescue is skipped and the poison picker
                        // opens.
                        if (roomInfo.baseInfo.roomType == 12)
                        {
                            if (DataPool.Instance.IsSelf(obj.objsInt[0]))
                            {
                                this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, L10N.Localize("你被杀死,12人局无法自救"));
                                SetSelectPlayer(L10N.Localize("今夜你被杀死，不能使用解药"));
                                SorceressTriggerPoisonPeopleSkill(obj);
                            }
                            else
                            {
                                OnSorceressExec(obj);
                            }
                        }
                        else if (obj.day >1 && DataPool.Instance.IsSelf(obj.objsInt[0]))
                        {
                            this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, L10N.Localize("你被杀死,女巫第一夜之后无法自救"));
                            SetSelectPlayer(L10N.Localize("今夜你被杀死，不能使用解药"));
                            SorceressTriggerPoisonPeopleSkill(obj);
                        }
                        else
                        {
                            OnSorceressExec(obj);
                        }
                    }
                    else if (obj.drug == 2)
                    {
                        this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, L10N.Localize("你的解药已使用"));
                        SorceressTriggerPoisonPeopleSkill(obj);
                    }
                }
                LabelCountdown(L10N.Localize("女巫执行动作"), obj.countdown, obj.timePoint, null);
                
                ShowInActionEffect("jingChengNvWu");
                AudioManager.Play("M_T8");
            }
            else
            {
                cleanPlayer = false;
                ShowComp_werewolfEye(true);
            }

        }
        else if (obj.operProcess == 7)
        {
            // Seated players get a join-or-skip dialog with the phase countdown, and only joining
            // sends a request.
            this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomEvent, L10N.Localize("竞选警长环节"));
            if (isSit)
            {
                MessageBox.MsgBox3("你是否要竞选警长", L10N.Localize("上警"), L10N.Localize("放弃"), L10N.Localize("竞选警长"), true, (bool click) =>
                  {
                      if (click)
                      {
                          GameBackend.PlayerExecRequest(PlayerExecType.ShangJing, DataPool.Instance.LocalUID);
                      }
                  }, obj.countdown);
                LabelCountdown(L10N.Localize("竞选警长"), obj.countdown, obj.timePoint, null);
                AudioManager.Play("M_T10");
            }

        }
        else if (obj.operProcess == (int)OperProcessType.JingZhangFaYan
            || obj.operProcess == (int)OperProcessType.JingZhangPkFaYan)
        {
            // Speaking phases: candidates get the TuiShui button back, and the big portrait is
            // left to the speaker instead of the local player.
            if (shangJing)
            {
                TransformExtension.SetActive(this.Btn_tuiShui, true);
            }
            SetBtn_recognizeWerewolfActive();

            if (policeId == 0 && obj.operProcess == (int)OperProcessType.JingZhangFaYan)
            {
                this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, L10N.Localize("系统随机选择发言玩家"));
            }
            canChangeBigPortraitToLocalPlayerInfo = false;
        }
        else if (obj.operProcess == (int)OperProcessType.JingZhangTouPiao
            || obj.operProcess == (int)OperProcessType.JingZhangPkTouPiao)
        {
            // The first vote and the PK vote differ only in their cue, their tips and the check on
            // the tapped uid; both send JingZhangTouPiao.
            if (obj.operProcess == (int)OperProcessType.JingZhangTouPiao)
            {
                this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextLeft, L10N.Localize("开始警长竞选投票，您可以点击头像选择您认可的警长进行投票，只能投给举手上警的玩家"));
                AudioManager.Play("M_T16");
            }
            else
            {
                AudioManager.Play("M_T15");
            }

            // A candidate being voted on is counted as running and cannot vote.
            if (obj.objsInt.Contains(DataPool.Instance.LocalUID))
            {

                this.shangJing = true;
            }
            // Only seated players vote. OnSelectPoliceExec greys every box for a candidate and,
            // when objsInt is not empty, greys the non-candidates for everyone else.
            if (uidAndSeatNumDic.ContainsKey(DataPool.Instance.LocalUID))
            {
                MessageBox.Prompt2(L10N.Localize("请选择你认可的警长"), 3);
                if (obj.operProcess == (int)OperProcessType.JingZhangTouPiao)
                {

                    SetSelectPlayer(L10N.Localize("请投票给你认可的警长"));
                    canExecProcess = true;
                    OnButtonClickEvent = (objs) =>
                    {
                        GameBackend.PlayerExecRequest(PlayerExecType.JingZhangTouPiao, objs);
                    };
                }
                else
                {
                    PkVoteTips(obj.objsInt, "{0}开始对决\n请在对决的人之中，投票给你认可的警长");
                    canExecProcess = true;
                    OnButtonClickEvent = (objs) =>
                    {
                        if (OnResponseClick_vote(obj.objsInt, objs))
                        {
                            GameBackend.PlayerExecRequest(PlayerExecType.JingZhangTouPiao, objs);
                        }
                    };
                }

                OnSelectPoliceExec(obj.objsInt);
            }
            TransformExtension.SetActive(this.Btn_tuiShui, false);
            LabelCountdown(L10N.Localize("选警长"), obj.countdown, obj.timePoint, null);

        }
        else if (obj.operProcess == (int)OperProcessType.HeiYeJieShu)
        {
            LabelCountdown(L10N.Localize("等待技能触发"), obj.countdown, obj.timePoint, null);
            // obj.data null means nobody died. The early return also skips the common tail, so
            // processTime, the portrait and the recognise button are not updated for this notify.
            if (obj.data == null)
            {
                string justPeaceNight = L10N.Localize("昨晚是平安夜");
                this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, justPeaceNight);
                return;
            }
            else
            {
                List<RemotePlayerInfo> deathPlayer = new List<RemotePlayerInfo>();
                string tips = string.Empty;
                // Each dead uid is shown dead with effect; WaitSkillTrigger then opens a death
                // skill if the local player is among them.
                for (int i = 0; i < obj.data.deadUser.Count; i++)
                {
                    GetPlayerInfoBox(obj.data.deadUser[i]).SetDeathState(1, true, true);
                    deathPlayer.Add(remotePlayerInfoList[obj.data.deadUser[i]]);
                    tips += string.Format("【{0}号】", uidAndSeatNumDic[obj.data.deadUser[i]]);
                }

                WaitSkillTrigger(obj);
            }
        }
        else if (obj.operProcess == (int)OperProcessType.FangZhuFangZhu
            || obj.operProcess == (int)OperProcessType.BaoTouFangZhu)
        {
            LabelCountdown(L10N.Localize("等待技能触发"), obj.countdown, obj.timePoint, null);
            if (obj.data == null)
            {
                return;
            }
            else
            {
                // Each banished uid gets its own tip and death mark before any death skill is
                // offered.
                foreach (var info in obj.data.deadUser)
                {
                    string tips = string.Format(L10N.Localize("{0}号玩家被放逐"), uidAndSeatNumDic[info]);
                    this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, tips);
                    GetPlayerInfoBox(info).SetDeathState(1, true, true);
                }
                

                WaitSkillTrigger(obj);
            }
        }
        else if (obj.operProcess == (int)OperProcessType.JingZuoJingYou)
        {
            string tips = L10N.Localize("警长选择发言顺序为警左警右");
            // Only the police player gets the dialog. Its first button sends 2 and the second
            // sends 1, matching the 2 and 1 read back in the JingZuoJingYou notify.
            if (DataPool.Instance.IsSelf(policeId))
            {
                MessageBox.MsgBox3(tips, L10N.Localize("警右"), L10N.Localize("警左"), L10N.Localize("发言顺序"), true, (bool click) =>
                {
                    if (click)
                    {
                        GameBackend.PlayerExecRequest(PlayerExecType.JingZuoJingYou, 2);
                    }
                    else
                    {
                        GameBackend.PlayerExecRequest(PlayerExecType.JingZuoJingYou, 1);
                    }
                }
                    , obj.countdown);
            }
            LabelCountdown(L10N.Localize("警长选择发言顺序"), obj.countdown, obj.timePoint, null);
        }
        else if (obj.operProcess == (int)OperProcessType.FangZhuFaYan
            || obj.operProcess == (int)OperProcessType.FangZhuPkFaYan)
        {
            if (policeId == 0 && obj.operProcess == (int)OperProcessType.FangZhuFaYan)
            {
                this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, L10N.Localize("系统随机选择发言玩家"));
            }
            canChangeBigPortraitToLocalPlayerInfo = false;
        }
        else if (obj.operProcess == (int)OperProcessType.FangZhuTouPiao
            || obj.operProcess == (int)OperProcessType.FangZhuPkTouPiao)
        {
            if (obj.operProcess == (int)OperProcessType.FangZhuTouPiao)
            {
                AudioManager.Play("M_T11");
            }
            else
            {
                AudioManager.Play("M_T15");
            }

            // Dead or unseated players get no vote handler but still see the countdown.
            if (uidAndSeatNumDic.ContainsKey(DataPool.Instance.LocalUID) && !IsSelfDied)
            {
                MessageBox.Prompt2(L10N.Localize("请选择要放逐的玩家"), 3);
                if (obj.operProcess == (int)OperProcessType.FangZhuTouPiao)
                {
                    SetSelectPlayer(L10N.Localize("请选出本轮被放逐的玩家"));
                    OnPollExec(obj.objsInt, false);
                    canExecProcess = true;
                    OnButtonClickEvent = (objs) =>
                    {

                        GameBackend.PlayerExecRequest(PlayerExecType.FangZhuTouPiao, objs);
                    };
                }
                else
                {
                    PkVoteTips(obj.objsInt, "{0}开始对决\n请在对决的人之中，选出本轮被放逐的玩家");
                    OnPollExec(obj.objsInt, true);
                    canExecProcess = true;
                    OnButtonClickEvent = (objs) =>
                    {
                        if (OnResponseClick_vote(obj.objsInt, objs))
                        {
                            GameBackend.PlayerExecRequest(PlayerExecType.FangZhuTouPiao, objs);
                        }
                    };
                }
            }
            LabelCountdown(L10N.Localize("开始放逐投票"), obj.countdown, obj.timePoint, null);
        }
        else if (obj.operProcess == (int)OperProcessType.LangRenZiBao)
        {

            LabelCountdown(L10N.Localize("狼人自爆"), obj.countdown, obj.timePoint, null);
        }
        else if (obj.operProcess == (int)OperProcessType.TouPiaoJieGuo)
        {

            LabelCountdown(L10N.Localize("投票结果"), obj.countdown, obj.timePoint, null);
        }
        else if (obj.operProcess == (int)OperProcessType.YiJiaoJingHui)
        {

            AudioManager.Play("M_T14");
        }

        // Common tail: the recognise button follows the new phase. By day the local player's
        // portrait is shown unless a speaking phase kept it for the speaker; by night it is
        // hidden.
        ShowPlayer(cleanPlayer);
        SetBtn_recognizeWerewolfActive();
        if (dayornight == 0)
        {
            if (canChangeBigPortraitToLocalPlayerInfo)
            {
                // Relies on the entry for the local uid that InitData adds to
                // remotePlayerInfoList.
                SetBigPortrait(remotePlayerInfoList[DataPool.Instance.LocalUID]);
            }


        }
        else if (canChangeBigPortraitToLocalPlayerInfo && Comp_bigPortrait.gameObject.activeSelf)
        {
            Comp_bigPortrait.gameObject.SetActive(false);
        }
        // Recorded last, so the duplicate check only matches phases whose handling reached the
        // end.
        processTime = notify.data.timePoint;
    }

    /// <summary>
    /// Asks whether to rescue objsInt[0]. Rescuing sends NvWuJiuRen and posts that the poison
    /// cannot be used tonight. Declining posts the death and opens the poison picker only when drug
    /// is 3; otherwise it reports the poison as used.
    /// </summary>
    private void OnSorceressExec(ProcessData obj)
    {
        MessageBox.MsgBox3(L10N.Localize(string.Format("{0}号玩家死亡，你是否要救他", uidAndSeatNumDic[obj.objsInt[0]])), L10N.Localize("救人"), L10N.Localize("不救"), L10N.Localize("女巫救人"), true, (bool ok) =>
        {
            if (ok)
            {
                this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, L10N.Localize("今夜已使用解药，不能使用毒药"));
                GameBackend.PlayerExecRequest(PlayerExecType.NvWuJiuRen, obj.objsInt[0]);
            }
            else
            {
                this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, string.Format(L10N.Localize("今晚{0}号玩家死亡，没有使用解药"), uidAndSeatNumDic[obj.objsInt[0]]));
                if (obj.drug == 3)
                {
                    SorceressTriggerPoisonPeopleSkill(obj);
                }
                else
                {
                    this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, L10N.Localize("你的毒药已使用"));
                }
            }
        }, obj.countdown, BoxType.SorceressExec);
    }

    /// <summary>
    /// Poison needs drug 2 or 3. The picker greys the dead, and the handler sends NvWuDuRen for the
    /// tapped uid.
    /// </summary>
    private void SorceressTriggerPoisonPeopleSkill(ProcessData obj)
    {
        if (obj.drug == 2 || obj.drug == 3)
        {
            SetSelectPlayer(L10N.Localize("请选择你要毒死的玩家"), 1);
            OnSorceressDuYaoExec();
            canExecProcess = true;
            OnButtonClickEvent = (objs) =>
            {
                GameBackend.PlayerExecRequest(PlayerExecType.NvWuDuRen, objs);
            };
        }
        else
        {
            this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, L10N.Localize("你的毒药已使用"));
        }
    }

    /// <summary>
    /// Only acts when the local uid is among this phase's dead and hasSkill is not 0. A hunter
    /// skill opens the shot picker and a badge skill opens the handover picker. The combined value
    /// opens the shot first and hands the badge picker to finishHunterKill, which runs after the
    /// shot is confirmed.
    /// </summary>
    private void WaitSkillTrigger(ProcessData obj)
    {
        if (obj.data != null && obj.data.hasSkill != 0 && obj.data.deadUser.Contains(DataPool.Instance.LocalUID))
        {
            Debug.Log("hasSkill:" + obj.data.hasSkill);
            if (obj.data.hasSkill == (int)SkillType.HunterSkill)
            {
                HunterTriggerSkill(null);
            }
            else if (obj.data.hasSkill == (int)SkillType.HandedOverBadgeSkill)
            {
                MessageBox.Prompt2(L10N.Localize("请移交你的警徽"), 3);
                SetSelectPlayer(L10N.Localize("你要将警徽移交给谁？"));
                OnHandedOverBadge();
                canExecProcess = true;
                OnButtonClickEvent = (objs) =>
                {

                    if (DataPool.Instance.IsSelf(objs))
                    {
                        MessageBox.Prompt2(L10N.Localize("不能移交给自己"), 3);
                        return;
                    }
                    sameTimeToLuanchHandedOverBadgeAndSkill = false;
                    GameBackend.PlayerExecRequest(PlayerExecType.YiJiaoJingHui, objs);
                };
            }
            else if (obj.data.hasSkill == (int)SkillType.BothSkillAndHandedOveringBadge)
            {
                HunterTriggerSkill(() =>
                {
                    MessageBox.Prompt2(L10N.Localize("请移交你的警徽"), 3);
                    SetSelectPlayer(L10N.Localize("你要将警徽移交给谁？"));
                    OnHandedOverBadge();
                    canExecProcess = true;
                    OnButtonClickEvent = (objs) =>
                    {

                        if (DataPool.Instance.IsSelf(objs))
                        {
                            MessageBox.Prompt2(L10N.Localize("不能移交给自己"), 3);
                            return;
                        }
                        sameTimeToLuanchHandedOverBadgeAndSkill = true;
                        GameBackend.PlayerExecRequest(PlayerExecType.YiJiaoJingHui, objs);
                    };
                });
            }
        }
    }

    /// <summary>
    /// Only a hunter gets the picker. finish is stored when the shot is sent, not here, so it only
    /// runs after a shot was actually requested.
    /// </summary>
    private void HunterTriggerSkill(Action finish)
    {
        if (myJob == Job.HUNTER)
        {
            OnExecCommon();
            MessageBox.Prompt2(L10N.Localize("请选择你要带走的玩家"), 3);
            SetSelectPlayer(L10N.Localize("你可以开枪杀死在座的一位玩家，请选择"));
            OnHunterExec();
            canExecProcess = true;
            OnButtonClickEvent = (objs) =>
            {
                GameBackend.PlayerExecRequest(PlayerExecType.LieRenDaiRen, objs);

                if (finish != null)
                {
                    this.finishHunterKill = finish;
                }
            };
        }
    }

    /// <summary>
    /// Only during PK vote phases. The seats are joined as "{0}号" and then "和{0}号" for each extra
    /// seat, so seats 3 and 7 give "3号和7号", and the localized content is formatted with that list.
    /// </summary>
    private void PkVoteTips(List<int> canVotePlayer, string content)
    {
        if (currentOperProcess == OperProcessType.FangZhuPkTouPiao
           || currentOperProcess == OperProcessType.JingZhangPkTouPiao)
        {
            string tempUid = string.Empty;
            for (int i = 0; i < canVotePlayer.Count; i++)
            {
                if (i == 0)
                {
                    tempUid += string.Format(L10N.Localize("{0}号"), uidAndSeatNumDic[canVotePlayer[i]]);
                }
                else
                {
                    tempUid += string.Format(L10N.Localize("和{0}号"), uidAndSeatNumDic[canVotePlayer[i]]);
                }
            }
            SetSelectPlayer(string.Format(L10N.Localize(content), tempUid));
        }
    }

    /// <summary>
    /// Four cases. Opening with fade raises alpha from 0 to 0.8 over 1 s; opening without fade sets
    /// 0.8 at once. Closing with fade lowers alpha to 0 over 0.5 s after a 5 s delay and only then
    /// deactivates; closing without fade deactivates at once and leaves the colour as it was.
    /// </summary>
    private void SetMaskAlpha(bool open, bool showFade = false)
    {
        if (open && showFade)
        {
            TransformExtension.SetActive(Comp_mask, open);
            Image mask = Comp_mask.GetComponent<Image>();
            mask.color = new Color(0, 0, 0, 0);
            mask.DOFade(0.8f, 1f);
        }
        else if (open && !showFade)
        {
            TransformExtension.SetActive(Comp_mask, open);
            Image mask = Comp_mask.GetComponent<Image>();
            mask.color = new Color(0, 0, 0, 0.8f);
        }
        else if (!open && showFade)
        {
            Image mask = Comp_mask.GetComponent<Image>();
            mask.DOFade(0, 0.5f).SetDelay(5).OnComplete(() =>
            {

                TransformExtension.SetActive(Comp_mask, open);
            });
        }
        else if (!open && !showFade)
        {
            TransformExtension.SetActive(Comp_mask, open);
        }
    }

    /// <summary>
    /// PK vote check: returns true only when uid is one of the PK players and the local player is
    /// not. Each failed condition shows its own prompt, so both can appear on one tap. The seat
    /// list is built the same way as in PkVoteTips.
    /// </summary>
    private bool OnResponseClick_vote(List<int> canVotePlayer, int uid)
    {

        string tempUid = string.Empty;
        bool query = false;
        bool isSelfInCanPiao = false;
        for (int i = 0; i < canVotePlayer.Count; i++)
        {
            if (uid == canVotePlayer[i])
            {
                query = true;
            }
            if (DataPool.Instance.IsSelf(canVotePlayer[i]))
            {
                isSelfInCanPiao = true;
            }
            if (i == 0)
            {
                tempUid += string.Format(L10N.Localize("{0}号"), uidAndSeatNumDic[canVotePlayer[i]]);
            }
            else
            {
                tempUid += string.Format(L10N.Localize("和{0}号"), uidAndSeatNumDic[canVotePlayer[i]]);
            }
        }
        if (isSelfInCanPiao)
        {
            MessageBox.Prompt(L10N.Localize("你处于pk，无法投票"), 3);
        }
        if (!query)
        {
            MessageBox.Prompt(string.Format(L10N.Localize("只能投PK的{0}"), tempUid), 3);
        }
        if (query && !isSelfInCanPiao)
        {
            return true;

        }
        return false;

    }

    /// <summary>
    /// Entry point for a seat tap from a box. The checks run in order. The revealed idiot can only
    /// be targeted by a werewolf or guard in the merged night, or by the sorceress in her action
    /// phase. A repeat selection is ignored and a dead target is refused. Then the armed handler
    /// runs, or a dead local player is told they cannot act.
    /// </summary>
    public void OnPlayerItemClick(int uid, bool death, bool selectedRepeat)
    {
        if (idiotUid == uid)
        {
            if ((currentOperProcess == OperProcessType.LiuChengHeBin && myJob == Job.WEREWOLF) ||
            (currentOperProcess == OperProcessType.LiuChengHeBin && myJob == Job.GUARD) ||
            (currentOperProcess == OperProcessType.NvWuZhiXingDongZuo && myJob == Job.SORCERESS))
            {

            }
            else
            {
                MessageBox.Prompt(L10N.Localize("此人白痴身份已显示，不能对他进行操作"), 3);
                return;
            }


        }
        if (selectedRepeat == true)
        {
            return;
        }
        if (death)
        {
            this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, L10N.Localize("此玩家已经死亡，不能对其进行操作"));
            return;
        }
        if (OnButtonClickEvent != null)
        {
            OnButtonClickEvent(uid);
        }
        else if (IsSelfDied)
        {
            MessageBox.Prompt(L10N.Localize("你已死亡，不能操作"), 3);
        }
    }



    /// <summary>
    /// Hides every effect child, then shows the panel and the child named imageName.
    /// </summary>
    public void ShowInActionEffect(string imageName)
    {
        TransformExtension.SetChildrenActive(this.Comp_jobEffect.Find("Comp_effect"), false);
        TransformExtension.SetActive(this.Comp_jobEffect, true);
        TransformExtension.SetActive(this.Comp_jobEffect.Find("Comp_effect/" + imageName), true);
    }

    /// <summary>
    /// camp 0 uses the good-camp panel and any other value the werewolf-camp panel. The sprite is
    /// taken from the atlas by name, and the number counts down from seconds, measured from time
    /// given in Unix milliseconds.
    /// </summary>
    public void ShowInAction(int camp, string imageName, int seconds, long time)
    {
        this.Comp_inAction.gameObject.GetComponent<CanvasGroup>().alpha = 1;
        NumberSprite numberSprite = null;
        Image image = null;
        if (camp == 0)
        {
            TransformExtension.SetActive(Comp_inAction.Find("Comp_inActionGoodCamp"), true);
            TransformExtension.SetActive(Comp_inAction.Find("Comp_inActionWerewolfCamp"), false);
            numberSprite = Comp_inAction.Find("Comp_inActionGoodCamp/Img_num").GetComponent<NumberSprite>();
            image = Comp_inAction.Find("Comp_inActionGoodCamp/Img_jobAction").GetComponent<Image>();

        }
        else
        {
            TransformExtension.SetActive(Comp_inAction.Find("Comp_inActionGoodCamp"), false);
            TransformExtension.SetActive(Comp_inAction.Find("Comp_inActionWerewolfCamp"), true);
            numberSprite = Comp_inAction.Find("Comp_inActionWerewolfCamp/Img_num").GetComponent<NumberSprite>();
            image = Comp_inAction.Find("Comp_inActionWerewolfCamp/Img_jobAction").GetComponent<Image>();
        }
        TransformExtension.SetActive(Comp_inAction, true);
        this.atlasCollection.ChangeSprite(image, imageName);
        image.SetNativeSize();
        if (inActionIEnumerator != null)
        {
            StopCoroutine(inActionIEnumerator);
        }
        DateTime beginTime = new DateTime(1970, 1, 1, 0, 0, 0).AddMilliseconds(time);
        inActionIEnumerator = InActionCountdownDelay(numberSprite, seconds, beginTime);
        StartCoroutine(inActionIEnumerator);
    }

    /// <summary>
    /// Recomputes the remaining seconds from server time every 0.1 s instead of counting frames, so
    /// the value stays right after a pause or a late start. It is clamped to seconds while the
    /// start is still in the future; once it drops below 0 the number shows 0 and the loop ends.
    /// For example, with seconds 20 and 7.4 s elapsed it shows 13.
    /// </summary>
    private IEnumerator InActionCountdownDelay(NumberSprite numberSprite, int seconds, DateTime beginSeverTime)
    {
        // 1000 only lets the loop start; the first pass overwrites it.
        int tempSeconds = 1000;
        while (tempSeconds >= 0)
        {
            tempSeconds = seconds - Mathf.FloorToInt((float)((DataPool.Instance.ServerTimeUtc - beginSeverTime).TotalMilliseconds / 1000d));
            if (tempSeconds > seconds)
            {
                tempSeconds = seconds;
            }
            if (tempSeconds < 0)
            {
                numberSprite.Number = 0;
                break;
            }
            numberSprite.Number = tempSeconds;
            yield return new WaitForSeconds(0.1f);

        }

    }







    /// <summary>
    /// The hybrid may not pick themself, so only the local box is greyed.
    /// </summary>
    private void OnHybridExec()
    {
        List<int> canSeletPlayerUid = new List<int>();
        canSeletPlayerUid.Add(DataPool.Instance.LocalUID);
        ShowCanSeletPlayer(canSeletPlayerUid);
    }

    /// <summary>
    /// Greys the dead, the local player and every box already checked.
    /// </summary>
    private void OnSeerExec()
    {
        List<int> canSeletPlayerUid = new List<int>();
        foreach (var info in uidAndSeatNumDic.Keys)
        {
            if (IsConditionDeath(info))
            {
                canSeletPlayerUid.Add(info);
                continue;
            }
            
            if (DataPool.Instance.IsSelf(info))
            {
                canSeletPlayerUid.Add(info);
                continue;
            }
            if (GetPlayerInfoBox(info).isCheck)
            {
                canSeletPlayerUid.Add(info);
                continue;
            }
        }
        ShowCanSeletPlayer(canSeletPlayerUid);
    }

    /// <summary>
    /// Greys the dead and the uid guarded last time.
    /// </summary>
    private void OnGuardExec(int lastGuardUid)
    {
        List<int> canSeletPlayerUid = new List<int>();
        foreach (var info in uidAndSeatNumDic.Keys)
        {
            if (IsConditionDeath(info))
            {
                canSeletPlayerUid.Add(info);
                continue;
            }
            if (lastGuardUid == info)
            {
                canSeletPlayerUid.Add(info);
                continue;
            }
        }
        ShowCanSeletPlayer(canSeletPlayerUid);
    }

    /// <summary>
    /// Wolves may pick any living player, teammates and self included, so only the dead are greyed.
    /// </summary>
    private void OnWerewolfExec()
    {
        List<int> canSeletPlayerUid = new List<int>();
        foreach (var info in uidAndSeatNumDic.Keys)
        {
            if (IsConditionDeath(info))
            {
                canSeletPlayerUid.Add(info);
                continue;
            }
        }
        ShowCanSeletPlayer(canSeletPlayerUid);
    }

    /// <summary>
    /// The poison picker greys only the dead.
    /// </summary>
    private void OnSorceressDuYaoExec()
    {
        List<int> canSeletPlayerUid = new List<int>();
        foreach (var info in uidAndSeatNumDic.Keys)
        {
            if (IsConditionDeath(info))
            {
                canSeletPlayerUid.Add(info);
                continue;
            }
        }
        ShowCanSeletPlayer(canSeletPlayerUid);
    }

    /// <summary>
    /// A candidate (shangJing) gets every box greyed. Otherwise, when canSelect is not empty, the
    /// boxes of non-candidates are greyed.
    /// </summary>
    private void OnSelectPoliceExec(List<int> canSelect)
    {
        List<int> canSeletPlayerUid = new List<int>();
        foreach (var info in uidAndSeatNumDic.Keys)
        {
            if (shangJing)
            {
                canSeletPlayerUid.Add(info);
                continue;
            }
            if (canSelect.Count != 0 && !canSelect.Contains(info))
            {
                canSeletPlayerUid.Add(info);
                continue;
            }
        }
        ShowCanSeletPlayer(canSeletPlayerUid);
    }

    /// <summary>
    /// Greys the dead and, when canSelect is not empty, everyone outside it; PkVote does not change
    /// the result.
    /// </summary>
    private void OnPollExec(List<int> canSelect, bool PkVote)
    {
        List<int> canSeletPlayerUid = new List<int>();
        foreach (var info in uidAndSeatNumDic.Keys)
        {
            if (IsConditionDeath(info))
            {
                canSeletPlayerUid.Add(info);
                continue;
            }
            if (canSelect.Count != 0 && !canSelect.Contains(info))
            {
                canSeletPlayerUid.Add(info);
                continue;
            }
        }
        ShowCanSeletPlayer(canSeletPlayerUid);
    }

    /// <summary>
    /// The badge may go to any living player; self is refused by the click handler instead.
    /// </summary>
    private void OnHandedOverBadge()
    {
        List<int> canSeletPlayerUid = new List<int>();
        foreach (var info in uidAndSeatNumDic.Keys)
        {
            if (IsConditionDeath(info))
            {
                canSeletPlayerUid.Add(info);
                continue;
            }
        }
        ShowCanSeletPlayer(canSeletPlayerUid);
    }

    /// <summary>
    /// The hunter may shoot any living player, so only the dead are greyed.
    /// </summary>
    private void OnHunterExec()
    {
        List<int> canSeletPlayerUid = new List<int>();
        foreach (var info in uidAndSeatNumDic.Keys)
        {
            if (IsConditionDeath(info))
            {
                canSeletPlayerUid.Add(info);
                continue;
            }
        }
        ShowCanSeletPlayer(canSeletPlayerUid);
    }

    /// <summary>
    /// Greys the box of each uid passed in; the callers pass the uids that may not be chosen, and
    /// CloseSeletPlayer ungreys every box. Each uid must be seated, because GetPlayerInfoBox
    /// returns null otherwise.
    /// </summary>
    private void ShowCanSeletPlayer(List<int> uids)
    {

        foreach (var uid in uids)
        {
            GetPlayerInfoBox(uid).SetEquipGrey(true);
        }
    }

    public bool IsConditionDeath(int uid)
    {
        if (deathUidList.Contains(uid))
        {
            return true;
        }
        return false;
    }

    private void CloseSeletPlayer()
    {
        foreach (var info in playerClickButtonList)
        {
            info.Value.SetEquipGrey(false);
        }
    }



    private void SetSelectPlayer(string tips, int index = 0)
    {

        comp_selectTips.SetTips(tips, index);
    }

    /// <summary>
    /// Spawns a copy of boxTips with the named sprite, fades its CanvasGroup from 1 to 0 over 3 s
    /// with InSine, and destroys the copy after 3 s. Several copies can be on screen at once.
    /// </summary>
    public void InstanceBoxTips(string imageName)
    {
        GameObject box = StaticFuntion.CreatePrefab(this.boxTips.gameObject, this.transform);
        box.gameObject.GetComponent<CanvasGroup>().alpha = 1;
        box.SetActive(true);
        Image image = box.transform.Find("Image").GetComponent<Image>();
        atlasCollection.ChangeSprite(image, imageName);
        image.SetNativeSize();

        TweenSettingsExtensions.SetEase(DOTween.To((float aplha) =>
        {
            box.gameObject.GetComponent<CanvasGroup>().alpha = aplha;
        }, 1, 0, 3), Ease.InSine);
        GameObject.Destroy(box, 3.0f);
    }

    /// <summary>
    /// Tweens the eye's CanvasGroup from its current alpha to 1 or 0 over 2 s, so a quick show
    /// after a hide starts from the current value.
    /// </summary>
    private void ShowComp_werewolfEye(bool show)
    {
        TransformExtension.SetActive(this.Comp_werewolfEye, show);
        if (show)
        {
            DOTween.To((float aplha) =>
            {
                this.Comp_werewolfEye.gameObject.GetComponent<CanvasGroup>().alpha = aplha;
            }, this.Comp_werewolfEye.gameObject.GetComponent<CanvasGroup>().alpha, 1, 2);
        }
        else
        {
            DOTween.To((float aplha) =>
            {
                this.Comp_werewolfEye.gameObject.GetComponent<CanvasGroup>().alpha = aplha;

            }, this.Comp_werewolfEye.gameObject.GetComponent<CanvasGroup>().alpha, 0, 2);
        }
    }

    private void ShowPlayer(bool show)
    {

    }

    /// <summary>
    /// Puts the target background first among its siblings at full alpha and fades the other one to
    /// 0, or sets it to 0 at once. Day plays its music at once, while night starts its music one
    /// frame later. With showTips, day shows its overlay and two cues; night fades its overlay in
    /// after 0.8 s and plays the second cue after the first one's length.
    /// </summary>
    private void SetDayOrNight(int _dayornight, bool showTips, bool showChangeEffect)
    {
        dayornight = _dayornight;
        if (dayornight == 0 )
        {
            if (showTips)
            {
                TransformExtension.SetActive(Comp_changeDayTime, true);
                AudioManager.Play("M_P1");
                AudioManager.Play("M_T1");
            }
            this.Img_BackgroundDayTime.SetAsFirstSibling();
            this.Img_BackgroundDayTime.gameObject.GetComponent<CanvasGroup>().alpha = 1;
            if (showChangeEffect)
            {
                DOTween.To((float aplha) =>
                {
                    this.Img_BackgroundNight.gameObject.GetComponent<CanvasGroup>().alpha = aplha;
                }, 1, 0, 2);
            }
            else
            {
                this.Img_BackgroundNight.gameObject.GetComponent<CanvasGroup>().alpha = 0;
            }

            GameMode.currentMode.PLayBackgroundMusic(false, string.Empty);
        }
        else
        {
            this.Img_BackgroundNight.SetAsFirstSibling();
            this.Img_BackgroundNight.gameObject.GetComponent<CanvasGroup>().alpha = 1;

            if (showChangeEffect)
            {
                DOTween.To((float aplha) =>
                {
                    this.Img_BackgroundDayTime.gameObject.GetComponent<CanvasGroup>().alpha = aplha;

                }, 1, 0, 2);
            }
            else
            {
                this.Img_BackgroundDayTime.gameObject.GetComponent<CanvasGroup>().alpha = 0;
            }

            StartCoroutine(LoadNightMusic("M_P2"));
            if (showTips)
            {
                this.Comp_changeNight.gameObject.GetComponent<CanvasGroup>().alpha = 0;
                DOTween.To((float aplha) =>
                {
                    this.Comp_changeNight.gameObject.GetComponent<CanvasGroup>().alpha = aplha;
                }, 0, 1, 1).SetDelay(0.8f);
                TransformExtension.SetActive(Comp_changeNight, true);
                float t = AudioManager.Play("M_T2");
                Countdown.DelayHappen(t, () =>
                {
                    AudioManager.Play("M_P4");
                }, this.transform);
            }
        }
    }

    /// <summary>
    /// Waits one frame before switching the music.
    /// </summary>
    private IEnumerator LoadNightMusic(string name)
    {
        yield return null;
        GameMode.currentMode.PLayBackgroundMusic(true, name);
    }

    /// <summary>
    /// Rebuilds the in-game screen from roomInfo.gameInfo, at game start and on reconnect. It
    /// switches the button sets and restores deaths, offline marks, revealed identities, the idiot,
    /// the police holder and the local role's past actions. It then replays the saved process
    /// through OnExecGameNotifyEvent and asks the server for the current process.
    /// </summary>
    private void IntheGame()
    {
        BulletScreenManager.SetPlayerStateForBulletScreen(BulletScreenManager.PlayerStateForBulletScreen.GameStart); 
        TransformExtension.SetActive(this.Comp_waitingbuttonUI, false);
        TransformExtension.SetActive(this.Comp_inTheGameButton, true);
        TransformExtension.SetActive(this.Btn_spectator, roomInfo.baseInfo.moldType == MoldType.RANK ? false : true);
        TransformExtension.SetActive(this.Btn_more, false);
        TransformExtension.SetActive(this.Btn_notepad, true);
        TransformExtension.SetActive(this.Btn_tuiShui, false);
        TransformExtension.SetActive(this.Btn_recognizeWerewolf, false);

        SetSitState();
        if (roomInfo.gameInfo != null)
        {
            // A new gid means a different game, so the chat kept from the previous game is
            // cleared.
            if (roomInfo.gameInfo.gid != roomGid)
            {
                ChatMode.roomChatInfoList.Clear();
                if (chatMsgUI != null )
                {
                    this.chatMsgUI.CleanMsg();
                }
                roomGid = roomInfo.gameInfo.gid;
            }
            DeathList();
            // Offline players keep their seat and are only marked offline.
            for (int i = 0; i < roomInfo.gameInfo.onlineInfo.Count; i++)
            {
                //断线处理
                if (roomInfo.gameInfo.onlineInfo[i].value == false)
                {
                    GetPlayerInfoBox(roomInfo.gameInfo.onlineInfo[i].key).SetOffLineState(true);
                }
            }
            if (roomInfo.gameInfo.recordIdentity != null)
            {
                for (int i = 0; i < roomInfo.gameInfo.recordIdentity.Count; i++)
                {
                    GetPlayerInfoBox(roomInfo.gameInfo.recordIdentity[i].key).SetJobImage((Job)roomInfo.gameInfo.recordIdentity[i].value, true);
                }
            }

            if (roomInfo.gameInfo.idiotUid != 0)
            {
                idiotUid = roomInfo.gameInfo.idiotUid;
                GetPlayerInfoBox(roomInfo.gameInfo.idiotUid).SetJobImage(Job.IDIOT, false);
            }

            if (roomInfo.gameInfo.standUid != 0)
            {
                policeId = roomInfo.gameInfo.standUid;
                GetPlayerInfoBox(roomInfo.gameInfo.standUid).SetPoliceImage(4);
            }

            // Only a seated player has a role whose past actions need redrawing.
            if (isSit)
            {
                myJob = (Job)roomInfo.gameInfo.userData.job;
                SetJobData(roomInfo.gameInfo.userData.objs, false);
                if (myJob == Job.SEER)
                {
                    if (!string.IsNullOrEmpty(roomInfo.gameInfo.userData.objs))
                    {
                        // For a seer, objs is "uid:camp" pairs joined by commas, such as
                        // "1003:1,1006:0"; each checked box gets its camp image and mark.
                        string[] seerStrings = roomInfo.gameInfo.userData.objs.Split(',');
                        for (int i = 0; i < seerStrings.Length; i++)
                        {
                            string[] uidAndCamp = seerStrings[i].Split(':');
                            GetPlayerInfoBox(int.Parse(uidAndCamp[0])).SetCampImage(int.Parse(uidAndCamp[1]));
                            GetPlayerInfoBox(int.Parse(uidAndCamp[0])).SetSkillImage(PlayerClickButton.SkillImage.YuYanJiaYanRen);
                        }
                    }
                }
                else if (myJob == Job.HYBRID)
                {
                    if (!string.IsNullOrEmpty(roomInfo.gameInfo.userData.objs))
                    {
                        GetPlayerInfoBox(int.Parse(roomInfo.gameInfo.userData.objs)).SetSkillImage(PlayerClickButton.SkillImage.HunXueErHunRen);
                    }
                }
                else if (myJob == Job.SORCERESS)
                {
                    if (!string.IsNullOrEmpty(roomInfo.gameInfo.userData.skillObjs))
                    {
                        // skillObjs is "kind:uid"; kind 7 draws the poison mark and any other kind
                        // the rescue mark.
                        string[] dataDic = roomInfo.gameInfo.userData.skillObjs.Split(':');
                        if (int.Parse(dataDic[0]) == 7)
                        {
                            GetPlayerInfoBox(int.Parse(dataDic[1])).SetSkillImage(PlayerClickButton.SkillImage.NvWuDuRen);
                        }
                        else
                        {
                            GetPlayerInfoBox(int.Parse(dataDic[1])).SetSkillImage(PlayerClickButton.SkillImage.NvWuJiuRen);
                        }
                    }
                }
                else if (myJob == Job.GUARD)
                {
                    if (!string.IsNullOrEmpty(roomInfo.gameInfo.userData.skillObjs))
                    {
                        GetPlayerInfoBox(int.Parse(roomInfo.gameInfo.userData.skillObjs)).SetSkillImage(PlayerClickButton.SkillImage.ShouWeiShouRen);
                    }
                }
                else if (myJob == Job.WEREWOLF)
                {
                    // Outside the merged night, the werewolf boxes get code 1, as the werewolf
                    // phase branch would give them.
                    if (currentOperProcess != OperProcessType.LiuChengHeBin)
                    {
                        if (PlayerClickButton.PlayerClickButtonEvent != null)
                        {
                            PlayerClickButton.PlayerClickButtonEvent(1);
                        }
                    }
                }
            }
            // 执行到什么流程
            ExecGameNotify execGameNotify = new ExecGameNotify();
            // The saved processData is run through the normal phase handler as if it had just
            // arrived; the transitions are then corrected below.
            execGameNotify.data = roomInfo.gameInfo.processData;
            OnExecGameNotifyEvent(execGameNotify);
            // -100 and -101 already switched day or night with effects inside the handler; other
            // processes get the background set without tips or fade.
            if (execGameNotify.data.operProcess != -100 && execGameNotify.data.operProcess != -101)
            {
                SetDayOrNight(dayornight, false, false);
            }
            // The mask stays only for -103, -101 and -102, whose branches set it.
            if (execGameNotify.data.operProcess != -103 && execGameNotify.data.operProcess != -101 && execGameNotify.data.operProcess != -102)
            {
                SetMaskAlpha(false);
            }
            SetBtn_recognizeWerewolfActive();
        }
        GameBackend.GetNowProcessInfoRequest();
    }

    /// <summary>
    /// Voice audio is turned off only for non-werewolves during the merged night of a running game;
    /// it is on in every other case.
    /// </summary>
    private void SetAudioEnable()
    {
        if (roomInfo.baseInfo.process != 0)
        {
            if (currentOperProcess == OperProcessType.LiuChengHeBin)
            {
                if (myJob == Job.WEREWOLF)
                {
                    ControllerAudio(true);
                }
                else
                {
                    ControllerAudio(false);
                }
            }
            else
            {
                ControllerAudio(true);
            }
        }
        else
        {
            ControllerAudio(true);
        }
    }

    private void ControllerAudio(bool open)
    {
        if (open)
        {
            PriteNor.Debugger.Log("打开声音");
        }
        else
        {
            PriteNor.Debugger.Log("关闭声音");
        }
        ShengWangYuYin.GetInstance().ControllerAudio(open);
    }

    /// <summary>
    /// The recognise button is shown only to a living werewolf during the four speaking phases.
    /// </summary>
    private void SetBtn_recognizeWerewolfActive()
    {
        if (myJob == Job.WEREWOLF)
        {
            if (IsSelfDied)
            {
                TransformExtension.SetActive(Btn_recognizeWerewolf, false);
            }
            else if (currentOperProcess == OperProcessType.FangZhuFaYan
                || currentOperProcess == OperProcessType.FangZhuPkFaYan
                || currentOperProcess == OperProcessType.JingZhangFaYan
                || currentOperProcess == OperProcessType.JingZhangPkFaYan)
            {
                TransformExtension.SetActive(Btn_recognizeWerewolf, true);
            }
            else
            {
                TransformExtension.SetActive(Btn_recognizeWerewolf, false);
            }
        }
        else
        {
            TransformExtension.SetActive(Btn_recognizeWerewolf, false);
        }
    }

    /// <summary>
    /// Applies each seat's state value from gameInfo.sitState to its box, without effects.
    /// </summary>
    private void DeathList()
    {
        deathUidList.Clear();
        for (int i = 0; i < roomInfo.gameInfo.sitState.Count; i++)
        {
            GetPlayerInfoBox(roomInfo.gameInfo.sitState[i].key).SetDeathState(roomInfo.gameInfo.sitState[i].value, false, false);
        }
    }

    /// <summary>
    /// A spectator's own info has no seat to show, so the portrait is hidden for it.
    /// </summary>
    public void SetBigPortrait(RemotePlayerInfo remotePlayerInfo)
    {
        if (!isSit && DataPool.Instance.IsSelf(remotePlayerInfo.uid))
        {
            Comp_bigPortrait.gameObject.SetActive(false);
        }
        else
        {
            Comp_bigPortrait.SetBigPortrait(remotePlayerInfo, atlasCollection);
        }
    }

    /// <summary>
    /// Waiting-room setup: resets state, redraws the sit and ready buttons, and restarts the
    /// pre-game countdown from roomInfo.finishPoint; nothing is shown when that is 0.
    /// </summary>
    private void ReadyGame()
    {
        CleanState();
        SetSitButton();
        if (startGameIEnumerator != null)
        {
            StopCoroutine(startGameIEnumerator);
        }
        if (Comp_startGamePrefab!=null)
        {
            GameObject.Destroy(Comp_startGamePrefab);
        }
        startGameIEnumerator = ShowStartGameCountDownUi(roomInfo.finishPoint);
        StartCoroutine(startGameIEnumerator);
    }

    private void OnBeginGameNotifyEvent(BeginGameNotify obj)
    {
        PriteNor.GUIManager.Instance.CleanAllChildUI(this.transform.name);
        if (roomInfo.baseInfo.moldType == MoldType.RANK)
        {
            LoadingIndicator.Hide(true);
        }
        if (this.chatMsgUI != null)
        {
            this.chatMsgUI.CleanMsg();
        }
        ShowRoomAllocation(roomInfo);
        // roomGid takes the new gid before IntheGame runs, so IntheGame treats this game as
        // current and does not clear the chat a second time.
        roomGid = obj.gid;
        Input_notpad.text = string.Empty;
        // process is set before IntheGame, so every handler it calls sees the room as in a game.
        roomInfo.baseInfo.process = 1;
        IntheGame();
        this.chatSendUI.ShowSpeakButton(1);
        this.chatSendUI.CleanReadyGameVoice();
        foreach (var item in playerClickButtonList)
        {
            item.Value.BeginSpeak(false, true);
        }
    }

    /// <summary>
    /// Applies the new sit maps, then posts who sat where; the local player's name gets its own
    /// colour.
    /// </summary>
    private void OnSitNotify(SitNotify obj)
    {
        UpdateSitMap(obj.sitNumMap, obj.sitReayMap, true, obj.operUid);
        GetPlayerInfoBox(obj.operUid).VipShow();
        string tips = string.Empty;
        RemotePlayerInfo remotePlayer = remotePlayerInfoList[obj.operUid];
        if (remotePlayer == null  )
        {
            UnityEngine.Debug.LogError("上座信息找不到");
            return;
        }

        if (DataPool.Instance.IsSelf(obj.operUid))
        {
            
            tips = string.Format("<color=#6ffd03>【{0}】</color>进入座位<color=#fdfa03>【{1}号】</color>",remotePlayer.name, uidAndSeatNumDic[obj.operUid]);
        }
        else
        {
           
            tips = string.Format("<color=#fda903>【{0}】</color>进入座位<color=#fdfa03>【{1}号】</color>", remotePlayer.name, uidAndSeatNumDic[obj.operUid]);

        }
        this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, tips);
    }

    /// <summary>
    /// Only the local player's notify changes the ready buttons; every notify updates that player's
    /// box.
    /// </summary>
    private void OnChangeReadyNotify(ChangeReadyNotify obj)
    {
        if (DataPool.Instance.IsSelf(obj.roleId))
        {
            if (obj.readyState == 0)
            {
                SetReadyButton(false);
            }
            else
            {
                SetReadyButton(true);
            }
        }
        GetPlayerInfoBox(obj.roleId).SetReadyState(obj.readyState);
    }

    /// <summary>
    /// Exactly one of the two buttons is visible: ready when not ready, cancel when ready.
    /// </summary>
    private void SetReadyButton(bool ready)
    {
        isRedy = ready;
        TransformExtension.SetActive(Btn_ready, !ready);
        TransformExtension.SetActive(Btn_cancelReady, ready);
    }

    /// <summary>
    /// The announcement is posted before UpdateSitMap, because afterwards the player is no longer
    /// in uidAndSeatNumDic.
    /// </summary>
    private void OnLeaveSitNotify(LeaveSitNotify obj)
    {
        if (remotePlayerInfoList.ContainsKey(obj.operUid)&& uidAndSeatNumDic.ContainsKey(obj.operUid))
        {
            string tips = string.Empty;
            RemotePlayerInfo remotePlayer = remotePlayerInfoList[obj.operUid];
          
            tips = string.Format("<color=#fda903>【{0}】</color>离开座位<color=#fdfa03>【{1}号】</color>", remotePlayer.name, uidAndSeatNumDic[obj.operUid]);
            this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, tips);
        }
         
        UpdateSitMap(obj.sitNumMap, obj.sitReayMap, false, obj.operUid);

    }

    /// <summary>
    /// On a leave, the box is cleared before uid-to-seat is rebuilt, because GetPlayerInfoBox finds
    /// it through the old mapping. On a sit, the box is filled after the rebuild. The sit buttons
    /// are only redrawn when the local player is the one who moved.
    /// </summary>
    private void UpdateSitMap(List<IntIntME> sitNumMap, List<IntIntME> sitReayMap, bool sit, int operUid)
    {
        ModifySitNumMap(sitNumMap);
        ModifySitReadyMap(sitReayMap);
        if (!sit)
        {
            GetPlayerInfoBox(operUid).CleanPlayerInfo();
        }

        SetUidAndSeatNumDic(sitNumMap);
        if (sit && uidAndSeatNumDic.ContainsKey(operUid))
        {

            GetPlayerInfoBox(operUid).SetRemotePlayerInfo(operUid);
            GetPlayerInfoBox(operUid).VipShow();

        }
        if (DataPool.Instance.IsSelf(operUid))
        {
            SetSitButton();
        }
    }

    private void OnBtn_notpadMaskClick(PointerEventData obj)
    {
        TransformExtension.SetActive(Input_notpad.transform.parent, false);
    }

    private void OnBtn_closeNotepadClick(PointerEventData obj)
    {
        TransformExtension.SetActive(Input_notpad.transform.parent, false);
    }

    private void OnBtn_notepadClick(PointerEventData obj)
    {
        TransformExtension.SetActive(Input_notpad.transform.parent, true);
    }

    private void OnBtn_tuiShuiClick(PointerEventData obj)
    {
        MessageBox.MsgBox(L10N.Localize("是否确认退水"), string.Empty, true, (bool sure) =>
         {
             if (sure)
             {
                 GameBackend.PlayerExecRequest(PlayerExecType.TuiShui, DataPool.Instance.LocalUID);
             }
         });
    }

    private void OnBtn_recognizeWerewolf(PointerEventData obj)
    {
        MessageBox.MsgBox(L10N.Localize("是否确认认狼"), string.Empty, true, (bool sure) =>
         {
             if (sure)
             {
                 GameBackend.PlayerExecRequest(PlayerExecType.RenLang, DataPool.Instance.LocalUID);
             }
         });
    }

    private void OnBtn_spectatorClick(PointerEventData obj)
    {
        SpectatorUI.ShowUI(this);
    }

    /// <summary>
    /// isSit is flipped once the request is sent; SetSitButton recomputes it from uidAndSeatNumDic
    /// when the seat notify for the local player arrives.
    /// </summary>
    private void OnBtn_leaveSeatClick(PointerEventData obj)
    {
        MessageBox.MsgBox(L10N.Localize("是否离座"), null, true, (bool sure) =>
         {
             if (sure)
             {
                 GameBackend.LeaveSitRequest();
                 isSit = !isSit;
             }
         });

    }

    /// <summary>
    /// Same early flip of isSit as leaving; the server's SitNotify settles it.
    /// </summary>
    private void OnBtn_goSeatClick(PointerEventData obj)
    {
        GameBackend.SitRequest();
        isSit = !isSit;
    }

    private void OnBtn_sequenceClick(PointerEventData obj)
    {
        MicSequenceUI.ShowUI(this);
    }

    private void OnBtn_cancelClick(PointerEventData obj)
    {

        GameBackend.ChangeReadyRequest(false);
    }

    /// <summary>
    /// Ready needs a seat, and the check uses the local isSit.
    /// </summary>
    private void OnBtn_readyClick(PointerEventData obj)
    {
        if (!isSit)
        {
            this.comp_middleContentPanel.SetMsgType(Comp_middleContentPanel.RoomMiddleContentMsgType.RoomTextCenter, L10N.Localize("你并没有在座位上"));
            return;
        }
        GameBackend.ChangeReadyRequest(true);
    }

    /// <summary>
    /// ChatMsgUI is loaded on the first tap and reactivated afterwards. The chat bar is then moved
    /// to the last sibling, so it draws over the loaded panel.
    /// </summary>
    private void OnBtn_chatContentClick(PointerEventData obj)
    {
        if (chatMsgUI == null)
        {
            PriteNor.GUIManager.Instance.LoadChildUI<ChatMsgUI>("ChatMsgUI", (ChatMsgUI script) =>
           {
               chatMsgUI = script;
               Comp_chat.SetAsLastSibling();
           });
        }
        else
        {
             chatMsgUI.gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// Reports the share to the server, shares the room id, then closes the invite panel by
    /// toggling it.
    /// </summary>
    private void OnBtn_wechatClick(PointerEventData obj)
    {
        GameBackend.PlayerClientOperateRequst((int)ShareSdkShareType.Room);
        ShareSdkManager.GetInstance().ShareWechat((int)ShareSdkShareType.Room, roomInfo.baseInfo.roomId);
        OnBtn_moreClick(null);
    }

    private void OnBtn_friendClick(PointerEventData obj)
    {
        FriendUI.ShowUI();
        OnBtn_moreClick(null);
    }

    /// <summary>
    /// Opening and closing both come through here, so any caller that closes the panel relies on it
    /// having been open.
    /// </summary>
    private void OnBtn_moreClick(PointerEventData obj)
    {
        openMore = !openMore;
        TransformExtension.SetActive(Comp_friendInvite, openMore);
    }

    /// <summary>
    /// Only sends the exit request; the screen changes when ExitRoomAnswer arrives.
    /// </summary>
    private void OnBtn_backClick(PointerEventData obj)
    {
        MessageBox.MsgBox(L10N.Localize("退出房间将会失去对局提示信息"), null, true, (bool sure) =>
         {
             if (sure)
             {
                 GameBackend.ExitRoomRequest();
             }
         });
    }

    private void OnExecCommon()
    {

    }

    /// <summary>
    /// Takes a fresh room snapshot. It rebuilds uid-to-seat and the player info map (roles plus a
    /// locally built entry for the local player), redraws the static UI and the boxes, then enters
    /// the in-game or waiting flow by process.
    /// </summary>
    public void InitData(RoomInfo _roomInfo)
    {
        roomInfo = _roomInfo;
        SetUidAndSeatNumDic(roomInfo.sitNumMap);
        if (remotePlayerInfoList.Count > 0)
        {
            remotePlayerInfoList.Clear();
        }
        for (int i = 0; i < roomInfo.roles.Count; i++)
        {
            remotePlayerInfoList.Add(roomInfo.roles[i].uid, roomInfo.roles[i]);
        }
        // The local player's entry is built from DataPool rather than taken from roles;
        // Dictionary.Add throws if roles already contained the local uid.
        RemotePlayerInfo localSelfRemoteRemotePlayerInfo = new RemotePlayerInfo();
        localSelfRemoteRemotePlayerInfo.uid = DataPool.Instance.LocalUID;
        localSelfRemoteRemotePlayerInfo.name = DataPool.Instance.localPlayer.name;
        localSelfRemoteRemotePlayerInfo.sex = DataPool.Instance.localPlayer.sex;
        localSelfRemoteRemotePlayerInfo.vipLevel = DataPool.Instance.localPlayer.vipLevel;
        localSelfRemoteRemotePlayerInfo.equips = DataPool.Instance.localPlayer.equips;
        CareerInfo ci = new CareerInfo();
        ci.ronda = DataPool.Instance.gameRondaData.ronda;
        ci.identityWin.AddRange(DataPool.Instance.gameRondaData.winIdentity);
        localSelfRemoteRemotePlayerInfo.career = ci;
        remotePlayerInfoList.Add(localSelfRemoteRemotePlayerInfo.uid, localSelfRemoteRemotePlayerInfo);

        UpdateUI();
        chatSendUI.SetData(this);
        // Ranked rooms hide the loading indicator in a game and show it while waiting.
        if (roomInfo.baseInfo.process != 0)
        {
            if (roomInfo.baseInfo.moldType == MoldType.RANK)
            {
                LoadingIndicator.Hide(true);
            }
            IntheGame();
        }
        else
        {
            if (roomInfo.baseInfo.moldType == MoldType.RANK)
            {
                LoadingIndicator.Show(0, 0);
            }
            ReadyGame();
        }
        if (!isDestroy && isSit)
        {
            GetPlayerInfoBox(DataPool.Instance.LocalUID).VipShow();
        }
    }

    /// <summary>
    /// Sets the room name (ranked rooms leave out the id), then shows one role icon per job key,
    /// adding a Job.MAX entry to jobs for the civilian icon. The wolf count is 2, 3 or 4 for room
    /// types 6, 9 and 12. Civilians are that same base minus one per HYBRID or THIEF key, so a
    /// 9-player room with a thief shows 3 wolves and 2 civilians.
    /// </summary>
    private void UpdateUI()
    {
        if (roomInfo.baseInfo.moldType == MoldType.RANK)
        {
            TransformExtension.SetText(Lbl_roomName, roomInfo.baseInfo.name);
        }
        else
        {
            TransformExtension.SetText(Lbl_roomName, roomInfo.baseInfo.name + string.Format("({0})", roomInfo.baseInfo.roomId));
        }

        IntIntME temp = new IntIntME();
        temp.key = (int)Job.MAX;
        roomInfo.baseInfo.jobs.Add(temp);
        for (int i = 0; i < roomInfo.baseInfo.jobs.Count; i++)
        {
            TransformExtension.SetActive(Comp_role.Find(string.Format("Img_role_{0}", roomInfo.baseInfo.jobs[i].key)), true);
            if (roomInfo.baseInfo.jobs[i].key == (int)(Job.WEREWOLF))
            {
                if (this.roomInfo.baseInfo.roomType == 6)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", roomInfo.baseInfo.jobs[i].key)).Find("Lbl_werewolfNum").SetText("2");
                }
                else if ((this.roomInfo.baseInfo.roomType == 9))
                {
                    Comp_role.Find(string.Format("Img_role_{0}", roomInfo.baseInfo.jobs[i].key)).Find("Lbl_werewolfNum").SetText("3");
                }
                else if (this.roomInfo.baseInfo.roomType == 12)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", roomInfo.baseInfo.jobs[i].key)).Find("Lbl_werewolfNum").SetText("4");
                }
            }
            else if (roomInfo.baseInfo.jobs[i].key  == (int)Job.MAX)
            {
                // Counts the special jobs that take a civilian slot, scanning the whole list
                // again.
                int specialJob = 0;
                for (int j = 0; j < roomInfo.baseInfo.jobs.Count; j++)
                {
                    if (roomInfo.baseInfo.jobs[j].key == (int)Job.HYBRID || roomInfo.baseInfo.jobs[j].key == (int)Job.THIEF)
                    {
                        specialJob += 1;
                    }
                }
                if (this.roomInfo.baseInfo.roomType == 6)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", roomInfo.baseInfo.jobs[i].key)).Find("Lbl_civilianNum").SetText((2 - specialJob).ToString());
                }
                else if (this.roomInfo.baseInfo.roomType == 9)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", roomInfo.baseInfo.jobs[i].key)).Find("Lbl_civilianNum").SetText((3 - specialJob).ToString());
                }
                else if (this.roomInfo.baseInfo.roomType == 12)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", roomInfo.baseInfo.jobs[i].key)).Find("Lbl_civilianNum").SetText((4 - specialJob).ToString());
                }
            }
        }

        CreatePlayerUI();
        SetAllPlyerBoxInfo();
    }

    private void SetSitButton()
    {
        SetSitState();
        SetReadyButton(GetPlayerReadyState(DataPool.Instance.LocalUID) == 0 ? false : true);
        TransformExtension.SetActive(this.Btn_goSeat, !isSit);
        TransformExtension.SetActive(this.Btn_leaveSeat, isSit);
    }

    private void SetSitState()
    {
        if (uidAndSeatNumDic.ContainsKey(DataPool.Instance.LocalUID))
        {
            isSit = true;
        }
        else
        {
            isSit = false;
        }
    }

    /// <summary>
    /// Builds 12 seat boxes: seats 1 to 6 go in the left grid and 7 to 12 in the right. On the
    /// first call each box is cloned, registered under its seat number, and locked when its seat
    /// number exceeds the room type, so a 9-player room locks seats 10 to 12. On later calls the
    /// existing boxes are only cleared.
    /// </summary>
    private void CreatePlayerUI()
    {
        int RoomType = roomInfo.baseInfo.roomType;
        for (int i = 0; i < 12; i++)
        {
            if (playerClickButtonList.Count > i)
            {
                playerClickButtonList[i + 1].CleanPlayerInfo();
            }
            else
            {
                GameObject obj = null;
                if (i < 6)
                {
                    obj = UnityEngine.Object.Instantiate(Comp_itemLeft.gameObject);
                    obj.transform.SetParent(Comp_gridLeft);
                }
                else
                {
                    obj = UnityEngine.Object.Instantiate(Comp_itemRight.gameObject);
                    obj.transform.SetParent(Comp_gridRight);
                }
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
                obj.SetActive(true);
                PlayerClickButton playerClickButton = obj.GetOrAdd<PlayerClickButton>();
                playerClickButton.CreateBox(i + 1, this);
                playerClickButtonList.Add(i + 1, playerClickButton);
                if (RoomType <= i)
                {
                    playerClickButton.LockBox();
                }
            }

        }
    }

    /// <summary>
    /// For each seat, searches uid-to-seat for a uid sitting there and fills the box with it; a
    /// seat held by nobody is cleared.
    /// </summary>
    private void SetAllPlyerBoxInfo()
    {
        bool answer = false;
        foreach (var info in playerClickButtonList)
        {
            answer = false;
            foreach (var item in uidAndSeatNumDic)
            {
                if (item.Value == info.Key)
                {
                    info.Value.SetRemotePlayerInfo(item.Key);
                    answer = true;
                    break;
                }
            }
            if (!answer)
            {
                info.Value.CleanPlayerInfo();
            }
        }
    }

    /// <summary>
    /// Returns null for a uid without a seat. A seat number missing from playerClickButtonList is
    /// logged and the exception rethrown.
    /// </summary>
    public PlayerClickButton GetPlayerInfoBox(int uid)
    {
        if (!uidAndSeatNumDic.ContainsKey(uid))
        {
            return null;
        }
        try
        {
            return playerClickButtonList[uidAndSeatNumDic[uid]];
        }
        catch (Exception)
        {
            Debug.LogError("uid无法在列表中找到:" + uid);
            throw;
        }
        
    }

    /// <summary>
    /// Looks the uid up in sitReayMap; a missing entry is logged and treated as not ready (0).
    /// </summary>
    public int GetPlayerReadyState(int uid)
    {
        IntIntME temp = roomInfo.sitReayMap.Find((IntIntME info) =>
        {
            return info.key == uid;
        });
        if (temp != null)
        {
            return temp.value;
        }
        else
        {
            Debug.LogError("没有获取到准备状态");
        }
        return 0;
    }

    /// <summary>
    /// Replaces the running label countdown. time is a server start time in Unix milliseconds, and
    /// the text gets a large seconds placeholder appended. secondEvent receives the original
    /// seconds when the countdown runs out on its own, not when it is stopped.
    /// </summary>
    public void LabelCountdown(string text, int seconds, long time, Action<int> secondEvent)
    {
        StopLabelCountdown();
        DateTime beginTime = new DateTime(1970, 1, 1, 0, 0, 0).AddMilliseconds(time);
        text = text + "<size=70><color=#fec017FF> {0} </color></size>秒";
        execIEnumerator = LabelCountdownDelay(Lbl_chatTips.GetComponent<Text>(), text, seconds, beginTime, secondEvent);
        TransformExtension.SetActive(Comp_chatTips, true);
        StartCoroutine(execIEnumerator);
    }

    /// <summary>
    /// With setLabelEmpty false the panel stays active; with true it is hidden and its text
    /// cleared.
    /// </summary>
    private void StopLabelCountdown(bool setLabelEmpty = false)
    {
        if (execIEnumerator != null)
        {
            StopCoroutine(execIEnumerator);
        }

        TransformExtension.SetActive(Comp_chatTips, !setLabelEmpty);
        if (setLabelEmpty)
        {
            TransformExtension.SetText(Lbl_chatTips,string.Empty);
        }
    }

    /// <summary>
    /// Same clock as InActionCountdownDelay: the remaining time is seconds minus the whole seconds
    /// elapsed on the server, clamped to seconds and rechecked every 0.1 s. The cue plays once at
    /// 5, since immobilizationSecond then moves to 6 and the count only falls. For example, 30 s
    /// from T shows 18 at T+12.7 s; below 0 the panel hides and secondEvent gets 30.
    /// </summary>
    private IEnumerator LabelCountdownDelay(Text uiText, string text, int seconds, DateTime beginSeverTime, Action<int> secondEvent)
    {
        int tempSeconds = 1000;
        int immobilizationSecond = 5;
        while (tempSeconds >= 0)
        {
            tempSeconds = seconds - Mathf.FloorToInt((float)(DataPool.Instance.ServerTimeUtc - beginSeverTime).TotalMilliseconds/1000);
            if (tempSeconds > seconds)
            {
                tempSeconds = seconds;
            }
            if (tempSeconds < 0)
            {
                TransformExtension.SetActive(Comp_chatTips, false);
                uiText.text = string.Empty;
                break;
            }
            uiText.text = string.Format(text, tempSeconds);
            if (tempSeconds == immobilizationSecond)
            {
                immobilizationSecond++;
                AudioManager.Play("M_U4");
            }
            yield return new WaitForSeconds(0.1f);
        }
        if (secondEvent != null)
        {
            secondEvent(seconds);
            secondEvent = null;
        }
    }

    /// <summary>
    /// When the game mode clears all data, the voice channel is left.
    /// </summary>
    private void OnCleanDataEvent()
    {
        ShengWangYuYin.GetInstance().LeaveChannel();
    }

    /// <summary>
    /// Going to the background ends the local player's own turn, tells the server, forces the
    /// notify handlers off (initProto 1 lets RemoveProtocol run) and mutes voice. Coming back
    /// requests room info, and that answer rebuilds the room and attaches the handlers again.
    /// </summary>
    private void OnApplicationPause(bool isPause)
    {
        if (isPause)
        {
            if (currentSpeakUid == DataPool.Instance.LocalUID)
            {
                PriteNor.Debugger.Log("EndSpeak3");
                EndSpeak(DataPool.Instance.LocalUID);
            }
            GameBackend.PlayerInBackgroundRequest();
            initProto = 1;
            RemoveProtocol();
            ControllerAudio(false);

            Debug.Log("游戏暂停 一切停止" + DataPool.Instance.ServerTimeUtc);
        }
        else
        {
            GameBackend.getRoomInfoAnswerEvent += OnGetRoomInfoAnswerEvent;
            GameBackend.GetRoomInfoRequest();

            Debug.Log("游戏开始  万物生机" + DataPool.Instance.ServerTimeUtc);
        }
    }

    private void OnApplicationFocus(bool isFocus)
    {
    }

    /// <summary>
    /// Loads the RoomUI screen through the GUI manager.
    /// </summary>
    public static void ShowUI()
    {
        PriteNor.GUIManager.Instance.LoadUI<RoomUI>("RoomUI", null, false);
    }
}

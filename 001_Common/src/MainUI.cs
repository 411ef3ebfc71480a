/*
 * Drives the main hall screen: it finds its widgets by hierarchy path, wires their clicks to other
 * screens, and keeps the currency, name, VIP badge, dressed character, marquee and rejoin button
 * in step with backend events. Awake fills every reference field, and InitUI, OnAddListener and
 * OnRemoveListener dereference those fields, so Awake must run before them. OnAddListener first
 * runs UpdateUIOpen for the quiz and ranked-unlock prompts, then subscribes, then calls UpdateUI
 * to paint current values, because the events only report later changes. Update polls the server
 * every ten seconds for the player's last room, and the answer toggles Btn_unFinishedRoom.
 * OnRemoveListener undoes each subscription made in OnAddListener.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using protocol.v2;
using PriteNor;

public class MainUI : UIBase
{

    /// <summary>
    /// Root of the scrolling hall background; Awake attaches ScrollMainBackground and MainBubble to
    /// it.
    /// </summary>
    Transform Comp_background;

    /// <summary>
    /// Each Transform below is looked up by a fixed path in Awake; if a child is renamed or moved,
    /// Transform.Find returns null and the field stays null.
    /// </summary>
    Transform Lbl_goldNum;
    Transform Img_gold;
    Transform Lbl_diamondNum;
    Transform Img_diamond;
    Transform Lbl_name;
    Transform Lbl_systemMsg;
    Transform Btn_firstRecharge;
    Transform Btn_AnswerQuestion;

    Transform Btn_trumpet;

    Transform Btn_task;
    Transform Btn_KtPlayer;
    Transform Btn_Ranking;
    Transform Btn_tournament;
    Transform Btn_live;
    /// <summary>
    /// Its sprite is replaced by OnUpdateVipEvent with an atlas entry named after the VIP level.
    /// </summary>
    Image Img_vipLevel;
    Transform Comp_VipBox;

    Transform Btn_course;
    Transform Btn_setting;

    Transform Btn_unFinishedRoom;
    Transform Btn_Friends;
    Transform Btn_qualifying;
    /// <summary>
    /// The active state of this icon doubles as the ranked-mode lock flag that
    /// OnBtn_qualifyingClick reads.
    /// </summary>
    Transform Img_lock;
    Transform Btn_quickJoin;
    Transform Btn_roomList;
    Transform Btn_mail;
    Transform Btn_Shop;
    Transform Btn_person;
    Transform Comp_equipsBox;
    /// <summary>
    /// Built once, on the first UpdateUI call, and then re-dressed on every later call.
    /// </summary>
    CustomizableCharacter customizableCharacter;

    /// <summary>
    /// Taken from this GameObject in Awake; it supplies the VIP badge sprites.
    /// </summary>
    public AtlasCollection atlasCollection;

    MainHostessTalk mainHostessTalk;
    bool openMore;

    /// <summary>
    /// Set by UpdateUIOpen only when the ranked unlock condition fails, and shown as the prompt
    /// when the locked ranked button is pressed; it stays null if that branch never ran.
    /// </summary>
    private string unlockQualifyingTip;

    /// <summary>
    /// Holds the room from the latest positive last-room answer; it is left unchanged when the
    /// answer reports that the room is gone.
    /// </summary>
    BaseRoomInfo lastRoomInfo;
    void Awake()
    {
        // GetComponent finds the AtlasCollection only on this same GameObject, not on its
        // children.
        atlasCollection = transform.GetComponent<AtlasCollection>();
        Comp_background = transform.Find("Comp_background");
        Comp_background.GetOrAdd<ScrollMainBackground>();
        Comp_background.GetOrAdd<MainBubble>();
        // The hostess talk component is kept so that the task button can trigger a line of
        // dialogue.
        mainHostessTalk = transform.GetOrAdd<MainHostessTalk>();


        Lbl_goldNum = transform.Find("Comp_topUI/Img_gold/Img_gold/Lbl_goldNum");
        Img_gold = transform.Find("Comp_topUI/Img_gold/Img_gold");
        Lbl_diamondNum = transform.Find("Comp_topUI/Img_diamond/Img_diamond/Lbl_diamondNum");
        Img_diamond = transform.Find("Comp_topUI/Img_diamond/Img_diamond");
        Lbl_name = transform.Find("Comp_topUI/Lbl_name");
        Lbl_systemMsg = transform.Find("Comp_topUI/Comp_systemMsg/Lbl_systemMsg");
        Btn_firstRecharge = transform.Find("Comp_topUI/Comp_topGrid/Btn_firstRecharge");
        Btn_AnswerQuestion = transform.Find("Comp_topUI/Comp_topGrid/Btn_AnswerQuestion");
        Btn_trumpet = transform.Find("Comp_BottonUI/Btn_trumpet");

        Btn_task = transform.Find("Comp_background/Comp_root/Comp_firstTier/Btn_task");
        Btn_KtPlayer = transform.Find("Comp_background/Comp_root/Comp_secondTier/Btn_KtPlayer");
        Btn_Ranking = transform.Find("Comp_background/Comp_root/Comp_threeTier/Comp_Ranking/Btn_Ranking");
        Btn_tournament = transform.Find("Comp_background/Comp_root/Comp_threeTier/Comp_tournament/Btn_tournament");
        Btn_live = transform.Find("Comp_background/Comp_root/Comp_firstTier/Btn_live");

        // GetComponent is called straight on the Find result, so a missing path fails here inside
        // Awake rather than later.
        Img_vipLevel = transform.Find("Comp_topUI/Comp_VipBox/Comp_VipBox/Img_vipLevel").GetComponent<Image>();
        Comp_VipBox = transform.Find("Comp_topUI/Comp_VipBox");

        Btn_course = transform.Find("Comp_BottonUI/Btn_course");
        Btn_setting = transform.Find("Comp_BottonUI/Btn_setting");

        Btn_unFinishedRoom = transform.Find("Comp_BottonUI/Btn_unFinishedRoom");
        Btn_Friends = transform.Find("Comp_BottonUI/Btn_Friends");
        Btn_qualifying = transform.Find("Comp_BottonUI/Btn_qualifying");
        Img_lock = transform.Find("Comp_BottonUI/Btn_qualifying/Img_lock");
        Btn_quickJoin = transform.Find("Comp_BottonUI/Btn_quickJoin");
        Btn_roomList = transform.Find("Comp_BottonUI/Btn_roomList");
        Btn_mail = transform.Find("Comp_BottonUI/Btn_mail");
        Btn_person = transform.Find("Comp_topUI/Btn_person");
        Comp_equipsBox = transform.Find("Comp_topUI/Btn_person/Comp_equipsBox");
        Btn_Shop = transform.Find("Comp_topUI/Btn_Shop");
    }
    protected override void InitUI()
    {
        // Marks the player as being in the hall for the bullet screen before anything else is set
        // up.
        SetPlayerStateForBulletScreen(BulletScreenManager.PlayerStateForBulletScreen.InTheHall);
        // The first-recharge button is visible only while rechargeNum is 0 or below; for example,
        // 0 shows it and 3 hides it. OnUpdateMoneyEvent applies the same rule again.
        Btn_firstRecharge.SetActive(DataPool.Instance.localPlayer.rechargeNum > 0 ? false : true);
        // Task red-dot tips are set up with Quest.Type.None.
        Btn_task.GetOrAdd<TaskTips>().SetData(Quest.Type.None);
        Btn_Friends.GetOrAdd<FriendTips>();
        Btn_mail.GetOrAdd<MailTips>();//红点提示
        SetData();
    }
    /// <summary>
    /// Seconds gathered since the last poll for the player's last room.
    /// </summary>
    private float stayTime;
    /// <summary>
    /// Adds each frame's deltaTime, and once the total passes 10 it resets to 0 and polls; the
    /// overshoot is dropped, so each interval is slightly longer than ten seconds.
    /// </summary>
    public override void Update()
    {
        stayTime += Time.deltaTime;
        if (stayTime > 10.0f)
        {
            stayTime = 0.0f;
            TimingRequestRoomInfo();
        }
    }
    /// <summary>
    /// Asks the server only when a last room id is recorded, with 0 meaning none; the reply comes
    /// back through getLastRoomAnswerEvent to OnGetLastRoomAnswerEvent.
    /// </summary>
    void TimingRequestRoomInfo()
    {
        if (DataPool.Instance.localPlayer.lastRoomId != 0)
        {
            GameBackend.GetLastRoomRequest();
        }
    }
    /// <summary>
    /// Handles two one-time prompts from client settings: the experienced-player question and the
    /// ranked-arena unlock screen. It also updates the ranked lock icon.
    /// </summary>
    void UpdateUIOpen()
    {
        if (DataPool.Instance.clientSetting["openAnswerQuestionUI"] == null)//本地没有保存是否要答题
        {
            // The value 1 is written and saved before the dialog opens, so later visits take the
            // else branch however the dialog is closed. On this first visit AutoEnterRoom is not
            // called.
            DataPool.Instance.clientSetting["openAnswerQuestionUI"].AsInt = 1;
            GameBackend.RequestSaveClientSettings(DataPool.Instance.clientSetting.ToString());
            // The callback ignores its sure argument and always opens the novice authentication
            // screen.
            MessageBox.MsgBox3(L10N.Localize("您之前是狼人杀高配玩家吗"), "我是", "不是", string.Empty, true, (sure) =>
            {
                OnBtn_AnswerQuestionClick(null);
            }
            );
        }
        else
        {
            // Only the value 2 hides the answer button; any other stored value leaves its current
            // visibility unchanged.
            if (DataPool.Instance.clientSetting["openAnswerQuestionUI"].AsInt == 2)
            {
                Btn_AnswerQuestion.SetActive(false);
            }
            //本地保存数据1为使用者没有答题，2为使用者已经答题回馈给服务器完成认证
            GameMode.currentMode.GetWorldMode().AutoEnterRoom();
        }

        // Looks up the entry config for ranked mode (MoldType.RANK); when there is no entry, both
        // the lock icon and the tip are left untouched.
        SystemSettingConfig.EnterRoomConfig.EnterRoomData data = ConfigManager.SystemSettingConfig.enterRoomConfig.GetEnterRoomDataByMoldType(MoldType.RANK);
        if (data != null)
        {
            // A true result means the unlock condition is met: the lock icon is hidden, and the
            // unlock screen may be shown once.
            bool needUnlock = ConditionManager.Instance.TestCondition(data.deblockingCon);
            if (needUnlock)
            {
                // 如果：本地存储里没有记录，或者记录的值为0，那么打开可进入高手竞技场的解锁界面
                if (DataPool.Instance.clientSetting["isOpenDeblockingQualifyingUI"] != null &&
                    DataPool.Instance.clientSetting["isOpenDeblockingQualifyingUI"].AsInt == 1)
                {
                    // 您已经打开过，不重复打开
                }
                else
                {
                    DeblockingQualifyingUI.ShowUI();
                    // 并且作记录
                    DataPool.Instance.clientSetting["isOpenDeblockingQualifyingUI"].AsInt = 1;
                    GameBackend.RequestSaveClientSettings(DataPool.Instance.clientSetting.ToString());
                }
            }
            else
            {
                // The text that explains the unmet condition is kept for the locked-button prompt.
                unlockQualifyingTip = data.deblockingDes;
            }
            // The lock shows exactly when the condition fails, and OnBtn_qualifyingClick branches
            // on this state.
            Img_lock.SetActive(!needUnlock);
        }
    }
    /// <summary>
    /// Mirrors OnAddListener handler for handler. GameBackend and MarqueeManager expose static
    /// events, so a handler left subscribed would keep calling into this screen after it is gone,
    /// and a handler added twice would fire twice.
    /// </summary>
    protected override void OnRemoveListener()
    {
        Img_gold.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_AddGoldClick;
        Img_diamond.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_AddDiamondClick;
        Comp_VipBox.GetOrAdd<uEventListener>().PointerClicked -= OnComp_VipBoxClick;
        Btn_firstRecharge.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_firstRechargeClick;
        Btn_AnswerQuestion.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_AnswerQuestionClick;
        Btn_trumpet.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_trumpetClick;
        Btn_task.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_taskClick;
        Btn_task.GetOrAdd<uEventListener>().PointerDown -= OnBtn_taskPointDown;
        Btn_task.GetOrAdd<uEventListener>().PointerUp -= OnBtn_taskPointerUp;

        Btn_KtPlayer.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_KtPlayerClick;
        Btn_KtPlayer.GetOrAdd<uEventListener>().PointerDown -= OnBtn_KtPlayerPointDown;
        Btn_KtPlayer.GetOrAdd<uEventListener>().PointerUp -= OnBtn_KtPlayerPointerUp;
        Btn_Ranking.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_RankingClick;
        Btn_Ranking.GetOrAdd<uEventListener>().PointerDown -= OnBtn_RankingPointDown;
        Btn_Ranking.GetOrAdd<uEventListener>().PointerUp -= OnBtn_RankingPointerUp;
        Btn_tournament.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_tournamentClick;
        Btn_tournament.GetOrAdd<uEventListener>().PointerDown -= OnBtn_tournamentPointDown;
        Btn_tournament.GetOrAdd<uEventListener>().PointerUp -= OnBtn_tournamentPointerUp;
        Btn_live.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_liveClick;
        Btn_live.GetOrAdd<uEventListener>().PointerDown -= OnBtn_livePointDown;
        Btn_live.GetOrAdd<uEventListener>().PointerUp -= OnBtn_livePointerUp;

        Btn_course.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_courseClick;
        Btn_setting.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_settingClick;

        Btn_unFinishedRoom.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_unFinishedRoomClick;

        Btn_Friends.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_FriendsClick;
        Btn_Shop.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_ShopClick;
        Btn_person.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_personClick;
        Btn_mail.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_mailClick;
        Btn_qualifying.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_qualifyingClick;
        Btn_quickJoin.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_quickJoinClick;
        Btn_roomList.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_roomListClick;

        MarqueeManager.marqueeInfoNotifyEvent -= OnMarqueeInfoNotifyEvent;


        GameBackend.updateVipEvent -= OnUpdateVipEvent;
        GameBackend.updateMoneyEvent -= OnUpdateMoneyEvent;

        GameBackend.PlayerModifyNameAnswerEvent -= OnPlayerModifyNameAnswerEvent;

        GameBackend.getLastRoomAnswerEvent -= OnGetLastRoomAnswerEvent;
        GameBackend.enterRoomAnswerEvent -= OnEnterRoomAnswer;
    }

    /// <summary>
    /// The order matters here: UpdateUIOpen runs first, then handlers are attached, then UpdateUI
    /// fills in values that existed before any event could report them.
    /// </summary>
    protected override void OnAddListener()
    {
        UpdateUIOpen();
        Img_gold.GetOrAdd<uEventListener>().PointerClicked += OnBtn_AddGoldClick;
        Img_diamond.GetOrAdd<uEventListener>().PointerClicked += OnBtn_AddDiamondClick;
        Comp_VipBox.GetOrAdd<uEventListener>().PointerClicked += OnComp_VipBoxClick;
        Btn_firstRecharge.GetOrAdd<uEventListener>().PointerClicked += OnBtn_firstRechargeClick;
        Btn_AnswerQuestion.GetOrAdd<uEventListener>().PointerClicked += OnBtn_AnswerQuestionClick;
        Btn_trumpet.GetOrAdd<uEventListener>().PointerClicked += OnBtn_trumpetClick;

        Btn_course.GetOrAdd<uEventListener>().PointerClicked += OnBtn_courseClick;
        Btn_setting.GetOrAdd<uEventListener>().PointerClicked += OnBtn_settingClick;
        Btn_unFinishedRoom.GetOrAdd<uEventListener>().PointerClicked += OnBtn_unFinishedRoomClick;

        Btn_task.GetOrAdd<uEventListener>().PointerClicked += OnBtn_taskClick;
        Btn_task.GetOrAdd<uEventListener>().PointerDown += OnBtn_taskPointDown;
        Btn_task.GetOrAdd<uEventListener>().PointerUp += OnBtn_taskPointerUp;
        Btn_KtPlayer.GetOrAdd<uEventListener>().PointerClicked += OnBtn_KtPlayerClick;
        Btn_KtPlayer.GetOrAdd<uEventListener>().PointerDown += OnBtn_KtPlayerPointDown;
        Btn_KtPlayer.GetOrAdd<uEventListener>().PointerUp += OnBtn_KtPlayerPointerUp;
        Btn_Ranking.GetOrAdd<uEventListener>().PointerClicked += OnBtn_RankingClick;
        Btn_Ranking.GetOrAdd<uEventListener>().PointerDown += OnBtn_RankingPointDown;
        Btn_Ranking.GetOrAdd<uEventListener>().PointerUp += OnBtn_RankingPointerUp;
        Btn_tournament.GetOrAdd<uEventListener>().PointerClicked += OnBtn_tournamentClick;
        Btn_tournament.GetOrAdd<uEventListener>().PointerDown += OnBtn_tournamentPointDown;
        Btn_tournament.GetOrAdd<uEventListener>().PointerUp += OnBtn_tournamentPointerUp;
        Btn_live.GetOrAdd<uEventListener>().PointerClicked += OnBtn_liveClick;
        Btn_live.GetOrAdd<uEventListener>().PointerDown += OnBtn_livePointDown;
        Btn_live.GetOrAdd<uEventListener>().PointerUp += OnBtn_livePointerUp;

        Btn_Friends.GetOrAdd<uEventListener>().PointerClicked += OnBtn_FriendsClick;

        Btn_Shop.GetOrAdd<uEventListener>().PointerClicked += OnBtn_ShopClick;
        Btn_person.GetOrAdd<uEventListener>().PointerClicked += OnBtn_personClick;
        Btn_qualifying.GetOrAdd<uEventListener>().PointerClicked += OnBtn_qualifyingClick;
        Btn_quickJoin.GetOrAdd<uEventListener>().PointerClicked += OnBtn_quickJoinClick;
        Btn_roomList.GetOrAdd<uEventListener>().PointerClicked += OnBtn_roomListClick;
        Btn_mail.GetOrAdd<uEventListener>().PointerClicked += OnBtn_mailClick;


        MarqueeManager.marqueeInfoNotifyEvent += OnMarqueeInfoNotifyEvent;

        GameBackend.updateVipEvent += OnUpdateVipEvent;
        GameBackend.updateMoneyEvent += OnUpdateMoneyEvent;

        GameBackend.PlayerModifyNameAnswerEvent += OnPlayerModifyNameAnswerEvent;

        GameBackend.getLastRoomAnswerEvent += OnGetLastRoomAnswerEvent;
        GameBackend.enterRoomAnswerEvent += OnEnterRoomAnswer;

        UpdateUI();
    }

    void OnBtn_unFinishedRoomClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        // Re-enters the recorded last room with an empty second argument; the result comes back
        // through OnEnterRoomAnswer.
        GameBackend.EnterRoomRequest(DataPool.Instance.localPlayer.lastRoomId, string.Empty);
    }

    /// <summary>
    /// Hides the rejoin button only when entry failed (state not 0) for the recorded last room. For
    /// example, a failed entry to room 42 while lastRoomId is 42 hides it, but a failure for
    /// another room does not.
    /// </summary>
    void OnEnterRoomAnswer(EnterRoomAnswer obj)
    {
        if (obj.state != 0 && DataPool.Instance.localPlayer.lastRoomId == obj.roomId)
        {
            Btn_unFinishedRoom.SetActive(false);
            //进入房间失败相当于房间已经消失不要显示
        }
    }

    void OnGetLastRoomAnswerEvent(GetLastRoomAnswer obj)
    {
        //obj.room == null 这个表示房间消失，不可以进入，隐藏返回房间按钮，
        //obj.room != null 这个表示未完成的房间存在，可以进入，显示返回房间按钮
        if (obj.room != null)
        {
            // The room is cached before the button is shown, so lastRoomInfo matches the visible
            // button.
            lastRoomInfo = obj.room;
            Btn_unFinishedRoom.SetActive(true);
        }
        else
        {
            Btn_unFinishedRoom.SetActive(false);
        }

    }

    void OnPlayerModifyNameAnswerEvent(PlayerModifyNameAnswer obj)
    {
        // Shows the name sent back by the server once a rename is answered.
        Lbl_name.SetText(obj.name);
    }
    /// <summary>
    /// 喇叭被点击
    /// </summary>
    /// <param name="obj"></param>
    void OnBtn_trumpetClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        TrumpetUI.ShowUI();
    }
    /// <summary>
    /// 首充被点击
    /// </summary>
    /// <param name="obj"></param>
    void OnBtn_firstRechargeClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        FirstRechargeUI.ShowUI();
    }
    /// <summary>
    /// 认证按钮被点击
    /// </summary>
    /// <param name="obj"></param>
    void OnBtn_AnswerQuestionClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        AnswerQuestionToAuthenticationUI.ShowUI(AnswerQuestionToAuthenticationUI.AuthenticationType.Novice);
    }
    /// <summary>
    /// 数值变化
    /// </summary>
    void OnUpdateMoneyEvent()
    {
        Lbl_goldNum.SetText(DataPool.Instance.localPlayer.gold.ToString());
        Lbl_diamondNum.SetText(DataPool.Instance.localPlayer.money.ToString());
        Btn_firstRecharge.SetActive(DataPool.Instance.localPlayer.rechargeNum > 0 ? false : true);
    }

    void OnUpdateVipEvent()
    {
        // The sprite name is built from the level; for example, vipLevel 3 asks the atlas for
        // "VIP3".
        atlasCollection.ChangeSprite(Img_vipLevel, string.Format("VIP{0}", DataPool.Instance.localPlayer.vipLevel));
    }

    /// <summary>
    /// Moves the label back to x = 0 while keeping its y, sets the new text, and starts the scroll
    /// coroutine. The action callback receives the scroll duration.
    /// </summary>
    void OnMarqueeInfoNotifyEvent(MarqueeInfoNotify obj, System.Action<float> action)
    {
        RectTransform Lbl_systemMsgRectTransform = Lbl_systemMsg.GetComponent<RectTransform>();
        Lbl_systemMsgRectTransform.anchoredPosition = new Vector2(0, Lbl_systemMsgRectTransform.anchoredPosition.y);
        Lbl_systemMsg.SetText(obj.marquee);
        StartCoroutine(RunMarquee(Lbl_systemMsgRectTransform, action));
    }

    /// <summary>
    /// Waits one frame so that the widths read below come after the new text has been applied.
    /// </summary>
    IEnumerator RunMarquee(RectTransform Lbl_systemMsgRectTransform, System.Action<float> action)
    {
        yield return null;
        float maxLength = ((RectTransform)Lbl_systemMsgRectTransform.parent).sizeDelta.x;
        // The distance scrolled is the label width plus the parent width, so the text moves fully
        // out on the left. For example, a parent of 600 and a label of 400 give 1000 units.
        float endValue = Lbl_systemMsgRectTransform.sizeDelta.x + maxLength;
        // The duration is distance divided by 50, which is 50 units per second; in the example
        // that is 20 seconds, and it is passed to the caller before the tween starts.
        action(endValue / 50);
        // A linear tween moves anchoredPosition.x from 0 to -endValue while keeping the current y;
        // its OnComplete callback does nothing.
        DOTween.To((value) =>
        {
            Lbl_systemMsgRectTransform.anchoredPosition =
                new Vector2(value, Lbl_systemMsgRectTransform.anchoredPosition.y);
        }, 0, -endValue, endValue / 50)
            .SetEase(Ease.Linear).OnComplete(() =>
            {
            });
    }

    /// <summary>
    /// The VIP box opens VipUI with true, while the gold and diamond icons below open it with
    /// false.
    /// </summary>
    void OnComp_VipBoxClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        VipUI.ShowUI(true);
    }
    void OnBtn_AddDiamondClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        VipUI.ShowUI(false);
    }

    void OnBtn_AddGoldClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        VipUI.ShowUI(false);
    }
    void OnBtn_settingClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        SettingUI.ShowUI();
    }

    void OnBtn_taskClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        mainHostessTalk.ShowTalk(1);
        TaskUI.ShowUI();
    }

    void OnBtn_KtPlayerClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        // Opens the KTPlay overlay directly.
        KTPlay.Show();
    }

    void OnBtn_RankingClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        // Opens the ranking list on the RankDan type, with both other arguments null.
        RankinglistUI.ShowUI(RankinglistUI.RankType.RankDan, null, null);
    }
    void OnBtn_tournamentClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        TournamentUI.ShowUI();
    }

    /// <summary>
    /// The press feedback for these buttons shrinks them to 0.9 on pointer down and restores 1 on
    /// pointer up, each over 0.1 seconds.
    /// </summary>
    void OnBtn_RankingPointerUp(UnityEngine.EventSystems.PointerEventData obj)
    {
        Btn_Ranking.DOScale(1, 0.1f);
    }

    void OnBtn_RankingPointDown(UnityEngine.EventSystems.PointerEventData obj)
    {
        Btn_Ranking.DOScale(0.9f, 0.1f);
    }

    void OnBtn_KtPlayerPointerUp(UnityEngine.EventSystems.PointerEventData obj)
    {
        Btn_KtPlayer.DOScale(1, 0.1f);
    }

    void OnBtn_KtPlayerPointDown(UnityEngine.EventSystems.PointerEventData obj)
    {
        Btn_KtPlayer.DOScale(0.9f, 0.1f);
    }

    void OnBtn_taskPointerUp(UnityEngine.EventSystems.PointerEventData obj)
    {
        Btn_task.DOScale(1, 0.1f);
    }

    void OnBtn_taskPointDown(UnityEngine.EventSystems.PointerEventData obj)
    {
        Btn_task.DOScale(0.9f, 0.1f);
    }

    void OnBtn_livePointerUp(UnityEngine.EventSystems.PointerEventData obj)
    {
        Btn_live.DOScale(1, 0.1f);
    }

    void OnBtn_livePointDown(UnityEngine.EventSystems.PointerEventData obj)
    {
        Btn_live.DOScale(0.9f, 0.1f);
    }

    void OnBtn_liveClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        // Live is not available yet, so a 3-second prompt is shown instead.
        MessageBox.Prompt(L10N.Localize("暂未开放"), 3.0f);
    }

    void OnBtn_tournamentPointerUp(UnityEngine.EventSystems.PointerEventData obj)
    {
        Btn_tournament.DOScale(1, 0.1f);
    }

    void OnBtn_tournamentPointDown(UnityEngine.EventSystems.PointerEventData obj)
    {
        Btn_tournament.DOScale(0.9f, 0.1f);
    }

    void OnBtn_qualifyingClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        // The lock icon's active state is the only gate. When it is locked, the stored tip is
        // shown, and that tip may be null if UpdateUIOpen never took the failing branch.
        if (Img_lock.gameObject.activeSelf)
        {
            MessageBox.Prompt(unlockQualifyingTip, 3.0f);
        }
        else
        {
            QualifyingUI.ShowUI(QualifyingUI.MatchType.ready);
        }
    }

    void OnBtn_roomListClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        // The room list always opens on MoldType.LIST_6_N.
        RoomListUI.ShowUI(MoldType.LIST_6_N);
    }

    void OnBtn_quickJoinClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        QuickJoinUI.ShowUI();

    }

    void OnBtn_mailClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        MailUI.ShowUI();
    }

    void OnBtn_courseClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        CourseUI.ShowUI();
    }

    void OnBtn_personClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        //玩家查看自己信息
        PersionalInfoUI.ShowUI(DataPool.Instance.LocalUID, false, DataPool.Instance.localPlayer.equips,
            DataPool.Instance.localPlayer.vipLevel);
    }

    void SetData()
    {
    }
    /// <summary>
    /// UI更新
    /// </summary>
    void UpdateUI()
    {
        OnUpdateMoneyEvent();
        Lbl_name.SetText(DataPool.Instance.localPlayer.name);
        OnUpdateVipEvent();

        if (customizableCharacter == null)
        {
            // The character is created under Comp_equipsBox only once, so repeated calls change
            // its dress without building another.
            customizableCharacter = CustomizableCharacter.CreateEquips(Comp_equipsBox);
        }
        DressHelper.ChangeDress(DataPool.Instance.localPlayer.equips, customizableCharacter);
    }

    void OnBtn_ShopClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        ShopUI.ShowUI();
    }
    void OnBtn_FriendsClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        FriendUI.ShowUI();
    }

    void ShareToEnterRoom()
    {
        // A roomid of -1 means no shared room is pending; it is reset to -1 right after the
        // request, so one shared link leads to a single entry attempt.
        if (MobLinkManager.GetInstance().roomid != -1)
        {
            GameBackend.EnterRoomRequest(MobLinkManager.GetInstance().roomid, string.Empty);
            MobLinkManager.GetInstance().roomid = -1;
        }
    }
    /// <summary>
    /// Stores a callback on the world mode that reopens this screen by calling ShowUI again with
    /// the given mold type, which registers the callback again, and then loads the "MainUI" prefab
    /// through GUIManager.
    /// </summary>
    static public void ShowUI(protocol.v2.MoldType moldType = MoldType.LIST_6_N)
    {
        GameMode.currentMode.GetWorldMode().openLastUIEvent = (x) =>
        {
            ShowUI(x);
        };
        GUIManager.Instance.LoadUI<MainUI>("MainUI");
    }
}

/*
 * Drives the ranked matchmaking screen through three panels (ready, searching and match found),
 * switching between them on button clicks and on server notifications raised by GameBackend.
 * ShowUI loads the screen, and SetData fills the season, rank, role and reward views before it may
 * send a match request at once. A match-found notification stores the player list, starts a
 * confirmation countdown and then sends the ready state on the player's behalf. When the local
 * player's ready state comes back, QualifyingWaitingUI opens over this screen and reads
 * readyPlayerList and sureEndtime from it. A rematch, or the local player going idle, returns the
 * panels to searching or ready and stops the countdown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using protocol.v2;
using DG.Tweening;
using UnityEngine.EventSystems;

public class QualifyingUI : UIBase
{
    /// <summary>
    /// 匹配类型
    /// </summary>
    public enum MatchType
    {
        /// <summary>
        /// 准备
        /// </summary>
        ready = 1,

        /// <summary>
        /// 匹配
        /// </summary>
        match,

        /// <summary>
        /// 匹配成功
        /// </summary>
        matchSuccess,
    }


    Transform Btn_back;

    Image mask;

    /// <summary>
    /// Read by the back button and by OnApplicationPause; only the match phase asks for
    /// confirmation on back and sends the idle state on pause.
    /// </summary>
    MatchType matchType = MatchType.ready;

    /// <summary>
    /// Uids that reported the ready state; duplicates are skipped, and the list is cleared when a
    /// rematch arrives or the local player goes idle. QualifyingWaitingUI reads it once when it
    /// opens, to fill seats for players who confirmed earlier.
    /// </summary>
    public List<int> readyPlayerList = new List<int>();

    Transform Lbl_season;
    Transform Lbl_date;
    Transform Comp_grading;
    Transform Lbl_playerNum;
    Transform Comp_role;

    Transform Comp_ready;
    Transform Lbl_credits;
    Transform Lbl_nextStage;
    Transform Img_randkingList;

    Transform Btn_start;

    Transform grid;

    Transform Comp_match;
    Transform Btn_cancle;
    Transform Lbl_antipateMatchTime;
    Transform Img_matchTime;


    Transform Comp_matchSuccess;
    Transform Btn_sure;
    Transform Lbl_sureCountdown;
    NumberSprite Img_Time;

    /// <summary>
    /// Replaced by the player list of each match-found notification and handed to
    /// QualifyingWaitingUI when the local player is ready.
    /// </summary>
    List<RemotePlayerInfo> remotePlayerInfoList = new List<RemotePlayerInfo>();
    /// <summary>
    /// Set in UpdateUI; UpdateMatchUI reads it, so UpdateUI must have run before a match room
    /// notification is handled.
    /// </summary>
    SystemSettingConfig.RankSeasonConfig config;

    /// <summary>
    /// Holds one countdown at a time; StopCountDown destroys it and clears the reference.
    /// </summary>
    Countdown countdown;
    /// <summary>
    /// Server deadline for confirming, copied from the match-found notification;
    /// QualifyingWaitingUI counts down to the same deadline.
    /// </summary>
    public long sureEndtime;
    Action closegrading;
    /// <summary>
    /// Resolves children by fixed hierarchy paths; a renamed or moved child makes Find return null,
    /// and later calls on that field then fail.
    /// </summary>
    void Awake()
    {
        mask = transform.Find("Comp_backgroundUi/mask").GetComponent<Image>();
        Btn_back = transform.Find("Comp_topUI/Btn_back");
        Lbl_season = transform.Find("Comp_middle/Lbl_season");
        Lbl_date = transform.Find("Comp_middle/Lbl_date");
        Comp_grading = transform.Find("Comp_middle/Comp_grading");
        Lbl_playerNum = transform.Find("Comp_middle/Lbl_playerNum");

        Lbl_credits = transform.Find("Comp_middle/Comp_ready/Lbl_credits");
        Lbl_nextStage = transform.Find("Comp_middle/Comp_ready/Lbl_nextStage");
        Img_randkingList = transform.Find("Comp_middle/Comp_ready/Img_randkingList");

        Comp_role = transform.Find("Comp_middle/Comp_role");
        Comp_ready = transform.Find("Comp_middle/Comp_ready");
        Comp_match = transform.Find("Comp_middle/Comp_match");
        Comp_matchSuccess = transform.Find("Comp_middle/Comp_matchSuccess");

        Lbl_antipateMatchTime = transform.Find("Comp_middle/Comp_match/Comp_antipateMatchTime/Lbl_antipateMatchTime");
        Img_matchTime = transform.Find("Comp_middle/Comp_match/Comp_matchTime/Img_matchTime");
        grid = transform.Find("Comp_qualifuingAward/listview/grid");

        Lbl_sureCountdown = transform.Find("Comp_middle/Comp_matchSuccess/Btn_sure/Lbl_sureCountdown");
        Img_Time = transform.Find("Comp_middle/Comp_matchSuccess/Comp_matchTime/Img_Time").GetComponent<NumberSprite>();
        //匹配按钮 匹配界面独有
        Btn_start = transform.Find("Comp_middle/Comp_ready/Btn_start");

        //取消匹配
        Btn_cancle = transform.Find("Comp_middle/Comp_match/Btn_cancle");
        //匹配成功
        Btn_sure = transform.Find("Comp_middle/Comp_matchSuccess/Btn_sure");
    }

    protected override void InitUI()
    {
       
    }

    /// <summary>
    /// Every handler added here is removed with the same delegate in OnRemoveListener; the two
    /// lists must stay in step, or server events keep reaching a closed screen.
    /// </summary>
    protected override void OnAddListener()
    {
        Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backClick;
        Btn_start.GetOrAdd<uEventListener>().PointerClicked += OnBtn_startClick;
        Btn_cancle.GetOrAdd<uEventListener>().PointerClicked += OnBtn_cancleClick;
        Btn_sure.GetOrAdd<uEventListener>().PointerClicked += OnBtn_sureClick;

        Img_randkingList.GetOrAdd<uEventListener>().PointerClicked += OnImg_randkingListClick;
         GameBackend.matchingRoomNotifyEvent += OnMatchingRoomNotifyEvent;
         GameBackend.matchingStateChangeNotifyEvent += OnMatchingStateChangeNotifyEvent;
         GameBackend.matchingSuccessNotifyEvent += OnMatchingSuccessNotifyEvent;
         GameBackend.reMatchingRoomNotifyEvent += OnReMatchingRoomNotifyEvent;
        GameBackend.enterRoomAnswerEvent += OnEnterRoomAnswer;
       
    }

    protected override void OnRemoveListener()
    {
        Btn_back.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_backClick;
        Btn_start.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_startClick;
        Btn_cancle.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_cancleClick;
        Btn_sure.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_sureClick;
        Img_randkingList.GetOrAdd<uEventListener>().PointerClicked -= OnImg_randkingListClick;
        GameBackend.matchingRoomNotifyEvent -= OnMatchingRoomNotifyEvent;
        GameBackend.matchingStateChangeNotifyEvent -= OnMatchingStateChangeNotifyEvent;
        GameBackend.matchingSuccessNotifyEvent -= OnMatchingSuccessNotifyEvent;
        GameBackend.reMatchingRoomNotifyEvent -= OnReMatchingRoomNotifyEvent;
        GameBackend.enterRoomAnswerEvent -= OnEnterRoomAnswer;
    }

    #region--------------------事件触发---------------------
    /// <summary>
    /// Hides the rank badge while the ranking list is open and shows it again through the callback
    /// passed to the list.
    /// </summary>
    private void OnImg_randkingListClick(PointerEventData obj)
    {
        Comp_grading.SetActive(false);
        RankinglistUI.ShowUI(RankinglistUI.RankType.RankDan,null,()=> { Comp_grading.SetActive(true); });
    }

    private void OnEnterRoomAnswer(EnterRoomAnswer obj)
    {
    }

    /// <summary>
    /// While searching, leaving cancels the search, so the player must confirm first; in other
    /// phases the idle state is sent and the main screen shown at once.
    /// </summary>
    private void OnBtn_backClick(PointerEventData obj)
    {
        if (matchType == MatchType.match)
        {
            MessageBox.MsgBox(L10N.Localize("退出将取消匹配"),null, true, (sure) => {
                if (sure)
                {
                    GameBackend.MatchingStateChangeRequest((int)MatchingState.MatchingIdle);
                    MainUI.ShowUI();
                }
            });
        }
        else
        {
            GameBackend.MatchingStateChangeRequest((int)MatchingState.MatchingIdle);
            MainUI.ShowUI();
        }
    }

    /// <summary>
    /// A rematch sends the screen back to searching: earlier ready states are dropped, the back
    /// button returns and the confirmation countdown stops.
    /// </summary>
    private void OnReMatchingRoomNotifyEvent(ReMatchingRoomNotify obj)
    {
        matchType = MatchType.match;
        readyPlayerList.Clear();
        Comp_match.SetActive(true);
        Comp_matchSuccess.SetActive(false);
        Comp_ready.SetActive(false);
        Btn_back.SetActive(true);
        StopCountDown();
    }

    /// <summary>
    /// Switches to the match-found panel, hides back and starts the countdown from the server
    /// deadline. It then confirms on the player's behalf by sending the same ready request the
    /// confirm button sends.
    /// </summary>
    private void OnMatchingSuccessNotifyEvent(MatchingSuccessNotify obj)
    {
        matchType = MatchType.matchSuccess;
        remotePlayerInfoList = obj.player;

        Comp_match.SetActive(false);
        Comp_matchSuccess.SetActive(true);
        Comp_ready.SetActive(false);
        Btn_back.SetActive(false);
        UpdateMatchSuccessUI(obj.mhTime);
        OnBtn_sureClick(null);
    }

    /// <summary>
    /// Two cases act and others are ignored. The local player going idle resets everything to the
    /// ready panel. Any player's ready state is recorded, and the local player's own ready state
    /// also opens the waiting screen with the stored player list.
    /// </summary>
    private void OnMatchingStateChangeNotifyEvent(MatchingStateChangeNotify obj)
    {
        //自己把自己移除了
        if (obj.matchState == (int)MatchingState.MatchingIdle && DataPool.Instance.IsSelf(obj.uid))
        {
            // The background dims to 0.3 alpha in the ready phase and to 0.4 once a matching room
            // notification arrives.
            mask.color = new Color(0, 0, 0, 0.3f);
            matchType = MatchType.ready;
            readyPlayerList.Clear();
            Comp_match.SetActive(false);
            Comp_matchSuccess.SetActive(false);
            Comp_ready.SetActive(true);
            Btn_back.SetActive(true);
            StopCountDown();
        }
        //其他玩家准备了
        else if (obj.matchState == (int)MatchingState.MatchingReady)
        {
            // A repeated ready notification for the same uid is ignored, so each player appears
            // once.
            if (!readyPlayerList.Contains(obj.uid))
            {
                readyPlayerList.Add(obj.uid);
            }


            //自己点了确定
            if (DataPool.Instance.IsSelf(obj.uid))
            {
                Comp_grading.SetActive(false);
                QualifyingWaitingUI.ShowUI(remotePlayerInfoList, this, () => { Comp_grading.SetActive(true); });
                
            }
        }
    }

    /// <summary>
    /// Handles the reply to a match request: the ready state starts the searching panel, while
    /// notEnded, punish and any other state only show a message and leave the phase unchanged.
    /// </summary>
    private void OnMatchingRoomNotifyEvent(MatchingRoomNotify obj)
    {
        mask.color = new Color(0, 0, 0, 0.4f);
        if (obj.state == (int)MatchRoomNotifyState.ready)
        {
            matchType = MatchType.match;
            Comp_match.SetActive(true);
            Comp_ready.SetActive(false);
            UpdateMatchUI(obj.online);
        }
        //上一轮结束
        else if (obj.state == (int)MatchRoomNotifyState.notEnded)
        {
            MessageBox.Prompt(L10N.Localize("上一轮游戏未结束"), 3f);
        }
        //受惩罚
        else if (obj.state == (int)MatchRoomNotifyState.punish)
        {
            // Seconds between the current server time and the end of the penalty, shown in the
            // message.
            int time = GameData.Instance.GetTimeDifference(DataPool.Instance.ServerTimeUtc, obj.punishTime);
            MessageBox.MsgBox(string.Format(L10N.Localize("未及时匹配进入，惩罚时间{0}秒"), time), null,false,null);
        }
        //异常
        else
        {
            MessageBox.Prompt(L10N.Localize("异常"), 3f);
        }
    }

    /// <summary>
    /// 点击匹配
    /// </summary>
    private void OnBtn_startClick(PointerEventData obj)
    {
        // The panels change only when the server answers through OnMatchingRoomNotifyEvent.
        GameBackend.MatchingRoomRequest();
    }

    /// <summary>
    /// 点击取消
    /// </summary>
    private void OnBtn_cancleClick(PointerEventData obj)
    {
        // The reset to the ready panel happens when the server echoes the local player's idle
        // state back.
        GameBackend.MatchingStateChangeRequest((int)MatchingState.MatchingIdle);
    }

    /// <summary>
    /// 确定匹配
    /// </summary>
    private void OnBtn_sureClick(PointerEventData obj)
    {
        // Also called with a null event from OnMatchingSuccessNotifyEvent to confirm
        // automatically.
        GameBackend.MatchingStateChangeRequest((int)MatchingState.MatchingReady);
    }

    #endregion

    #region-----------------Ui显示-------------------
    void StopCountDown()
    {
        if (countdown != null)
        {
            countdown.StopIeAndDeatroySelf();
            countdown = null;
        }
    }

    /// <summary>
    /// Fills the season header and rank progress from the season config and the local player's
    /// season score. Credits show the points above the current tier's threshold and, when
    /// GetLastRankDanInfo returns a tier, the gap to it. Example: score 1250, current threshold
    /// 1000 and the other tier at 1500 show 250/500, with 250 more needed.
    /// </summary>
    void UpdateUI()
    {
        config = ConfigManager.SystemSettingConfig.rankSeasonConfig;
        var seasonInfo = config.GetSeasonInfo();

        Lbl_season.SetText(seasonInfo.name);
        Lbl_date.SetText(seasonInfo.seasonTime);
        Lbl_playerNum.SetText(string.Format(L10N.Localize("房间类型：{0}人局排位赛"), config.nowRankRoom.roomType));

        var nowrankDanInfo = config.GetCurrentRankDanInfo(DataPool.Instance.localPlayer.seasonScore);
        var lastRankDanInfo = config.GetLastRankDanInfo(DataPool.Instance.localPlayer.seasonScore);

        // No tier returned: only the points above the current threshold are shown, and the
        // next-stage label is blanked.
        if (lastRankDanInfo == null)
        {
            int nowScore = DataPool.Instance.localPlayer.seasonScore - nowrankDanInfo.rankScore;
            Lbl_credits.SetText(string.Format( "{0}", nowScore));
            Lbl_nextStage.SetText(string.Empty);
        }
        else
        {
            int nowScore = DataPool.Instance.localPlayer.seasonScore - nowrankDanInfo.rankScore;
            int lastRankScore = lastRankDanInfo.rankScore - nowrankDanInfo.rankScore;
            Lbl_credits.SetText(string.Format( "{0}/{1}", nowScore, lastRankScore));
            Lbl_nextStage.SetText(string.Format(L10N.Localize("下一阶{0}需要{1}积分"), lastRankDanInfo.name, lastRankScore - nowScore));
        }

        GameData.Instance.GradingShow(SortOrder, nowrankDanInfo.iconMax, Comp_grading);
        SetRole(config);
        SetAward(nowrankDanInfo, lastRankDanInfo);



    }

    /// <summary>
    /// Fills reward slots by child index, each from the first entry of its list. Child 2 uses
    /// lastRankDanInfo.clientShow and child 1 uses lastRankDanInfo.clientSeasonShow. Child 0, and
    /// any child past 2, use currentRankDanInfo.clientSeasonShow. A slot is hidden when its source
    /// tier is null or its list is empty.
    /// </summary>
    void SetAward(SystemSettingConfig.RankSeasonConfig.RankDanInfo currentRankDanInfo, SystemSettingConfig.RankSeasonConfig.RankDanInfo lastRankDanInfo )
    {
        for (int i = 0; i < grid.childCount; i++)
        {
            var temp = grid.GetChild(i);
            var box = temp.transform.Find("Img_IconBox");
            ConfigItem configItem=null;
            //显示赛季展示 上季赛季展示
            if (i == 2)
            {
                if (lastRankDanInfo != null)
                {
                    if (lastRankDanInfo.clientShow.Count > 0)
                        configItem = lastRankDanInfo.clientShow[0];
                    else
                    {
                        temp.SetActive(false);
                        continue;
                    }
                }
                else
                {
                    temp.SetActive(false);
                    continue;
                }
            }
            else if (i == 1)
            {
                if (lastRankDanInfo != null)
                {

                    if (lastRankDanInfo.clientSeasonShow.Count > 0)
                        configItem = lastRankDanInfo.clientSeasonShow[0];
                    else
                    {
                        temp.SetActive(false);
                        continue;
                    }
                }
                else
                {
                    temp.SetActive(false);
                    continue;
                }
            }
            else
            {
                if (currentRankDanInfo.clientSeasonShow.Count > 0)
                    configItem = currentRankDanInfo.clientSeasonShow[0];
                else
                {
                    temp.SetActive(false);
                    continue;
                }
            }
            
            ItemIconView.GetOrCreateIconView(box, ConfigManager.ItemConfig.GetItemInfo(configItem.code).icon, ItemIconView.IconSize.Large);
            temp.Find("Lbl_des").SetText(configItem.des);
            // The count label is set only above 1, so a single item keeps whatever text the
            // template holds.
            if (configItem.count>1)
                temp.Find("Lbl_num").SetText("x"+configItem.count.ToString());
        }
    }

    #endregion

    #region--------------------Ui显示---------------------

    /// <summary>
    /// Shows the configured expected wait for the online count as mm:ss; for example, 95 seconds
    /// gives 01:35. It also resets the elapsed-time digits to 0.
    /// </summary>
    void UpdateMatchUI( int onlineNum)
    {

        int scheduledTime = config.GetScheduledTime(onlineNum);//秒数
       
        DateTime yt = DateTime.Now.AddSeconds(scheduledTime);
        TimeSpan sp = yt - DateTime.Now;
        Lbl_antipateMatchTime.SetText(string.Format("{0}:{1}", sp.Minutes.ToString("00"), sp.Seconds.ToString("00")));

        Img_matchTime.GetComponent<NumberSpriteFormat>().Number = 0;
    }

    /// <summary>
    /// Stores the deadline for QualifyingWaitingUI, then counts down from the remaining seconds and
    /// updates the digit sprite on each tick.
    /// </summary>
    void UpdateMatchSuccessUI(long time)
    {
        sureEndtime = time;
        int scheduledTime = GameData.Instance.GetTimeDifference(DataPool.Instance.ServerTimeUtc, time);//秒数

        Img_Time.Number = scheduledTime;

        countdown = Countdown.RunSecondsCounter(scheduledTime, transform, (seconds) =>
        {
            Img_Time.Number = seconds;
        });
    }

    /// <summary>
    /// Shows role icons for the room's job list plus civilian (10) and werewolf (1). For room types
    /// 6, 9 and 12 it sets 2, 3 or 4 werewolves, and civilians as that same number minus the Hunter
    /// and Witch entries. Example: a 9-player room listing Witch and Hunter shows 3 werewolves and
    /// 1 civilian. Other room types leave both counts as the template had them.
    /// </summary>
    void SetRole(SystemSettingConfig.RankSeasonConfig config)
    {
        // This is a copy of the config's list, so the two Add calls below do not change the config.
        var roleList=  config.nowRankRoom.jobs.ToList();

        roleList.Add(10);//平民
        roleList.Add(1);//狼人
        for (int i=0;i<roleList.Count;i++)
        {
            // Each role id needs a child named Img_role_<id> under Comp_role.
            Comp_role.Find(string.Format("Img_role_{0}", roleList[i])).SetActive(true);
            if (roleList[i]==1)
            {
                if (config.nowRankRoom.roomType == 6)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", roleList[i])).Find("Lbl_werewolfNum").SetText("2");
                }
                else if (config.nowRankRoom.roomType == 9)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", roleList[i])).Find("Lbl_werewolfNum").SetText("3");

                }
                else if (config.nowRankRoom.roomType == 12)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", roleList[i])).Find("Lbl_werewolfNum").SetText("4");
                }
            }
            else if(roleList[i] == 10)
            {
                int num = 0;
                for(int j=0;j< roleList.Count;j++)
                {
                    if (roleList[j] == (int)ProtoJob.Hunter || roleList[j] == (int)ProtoJob.Witch)
                    {
                        num++;
                    }
                }
                if (config.nowRankRoom.roomType == 6)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", roleList[i])).Find("Lbl_civilianNum").SetText((2-num).ToString());

                }
                else if (config.nowRankRoom.roomType == 9)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", roleList[i])).Find("Lbl_civilianNum").SetText((3-num).ToString());

                }
                else if (config.nowRankRoom.roomType == 12)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", roleList[i])).Find("Lbl_civilianNum").SetText((4 - num).ToString());
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// Pausing the app while searching cancels the search; the ready and match-found phases send
    /// nothing.
    /// </summary>
    private void OnApplicationPause(bool isPause)
    {
        if (isPause)
        {
            //还原状态只针对 匹配中 到 准备中 ，
            if (matchType == MatchType.match)
            {
                GameBackend.MatchingStateChangeRequest((int)MatchingState.MatchingIdle);

            }

        }
    }


    /// <summary>
    /// UpdateUI runs first, so config is set before a match reply reaches UpdateMatchUI; passing
    /// match starts a search immediately.
    /// </summary>
    public void SetData(MatchType _matchType)
    {

        UpdateUI();

        matchType = _matchType;
        if (matchType == MatchType.match)
        {
            OnBtn_startClick(null);
           
        }
    }



    /// <summary>
    /// SetData runs in the load callback, so the screen is filled only once loading completes.
    /// </summary>
    public static void ShowUI(MatchType matchType)
    {

        PriteNor.GUIManager.Instance.LoadUI<QualifyingUI>("QualifyingUI", (script) =>
        {
            script.SetData(matchType);
        }, false);
    }

   
}

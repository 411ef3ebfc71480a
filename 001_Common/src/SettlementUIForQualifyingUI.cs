/*
 * Shows the end-of-match screen for a ranked game. ShowUI loads the prefab and calls SetData in
 * the load callback, while InitUI asks the backend to leave the room. SetData stores the match
 * report, refreshes rank progress through UpdateUI and shows the gold reward, capped by the
 * per-player gold limit. It then sorts players by seat and clones one row per player from a
 * template, each non-friend row carrying an add-friend button that holds the target uid. After
 * half a second the victory or defeat image appears and a result track plays. The back, rematch
 * and replay buttons reuse the stored report and game state.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using PriteNor;
using protocol.v2;

/// <summary>
/// 结算UI
/// </summary>
public class SettlementUIForQualifyingUI : UIBase
{
    Transform Comp_grading;
    Transform Lbl_credits;      //经验值
    Transform Img_vectory, Img_defeat;  //胜利，失败
    Transform Lbl_num;  //数字
    Transform Lbl_add;   //加排位积分
    Transform Lbl_addtion;    //加翻倍积分
    Transform Lbl_danProtect;        //有段位保护
    Transform Comp_grid;    //grid
    Transform Comp_item;    //item
    Transform Btn_replay;   //回放
    Transform Btn_share;      //点击分享
    Transform Btn_back;     //返回游戏
    Transform Btn_reMatch;     //重新匹配
    AtlasCollection atlasCollection;

    void Awake()
    {
        Comp_grading = transform.Find("Comp_up/Comp_grading");
        Lbl_credits = transform.Find("Comp_up/Lbl_credits");
        Img_vectory = transform.Find("Comp_up/Img_vectory");
        Img_defeat = transform.Find("Comp_up/Img_defeat");
        Lbl_num = transform.Find("Comp_up/Comp_gold/Lbl_num");
        Lbl_add = transform.Find("Comp_up/Lbl_add");
        Lbl_addtion = transform.Find("Comp_up/Lbl_addtion");
        Lbl_danProtect = transform.Find("Comp_up/Lbl_danProtect");
        Comp_grid = transform.Find("Comp_middle/Comp_grid");
        Comp_item = transform.Find("Comp_middle/Comp_item");
        Btn_replay = transform.Find("Comp_botton/Btn_replay");
        Btn_share = transform.Find("Comp_botton/Btn_share");
        Btn_back = transform.Find("Comp_botton/Btn_back");
        Btn_reMatch = transform.Find("Comp_botton/Btn_reMatch");
        // The atlas collection on the root is used to swap each row's job icon sprite.
        atlasCollection = transform.GetComponent<AtlasCollection>();
    }

    protected override void OnAddListener()
    {
        // These are removed in OnRemoveListener with the same handler references, so showing the
        // panel again does not stack duplicate handlers.
        Btn_replay.GetOrAdd<uEventListener>().PointerClicked += OnBtn_replayClick;
        Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backClick;
        Btn_reMatch.GetOrAdd<uEventListener>().PointerClicked += OnBtn_reMatchClick;
        Btn_share.GetOrAdd<uEventListener>().PointerClicked += OnBtn_shareClick;
        GameBackend.exitRoomAnswerEvent += OnExitRoomAnswerEvent;
    }

    protected override void OnRemoveListener()
    {
        Btn_replay.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_replayClick;
        Btn_back.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_backClick;
        Btn_reMatch.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_reMatchClick;
        Btn_share.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_shareClick;
        GameBackend.exitRoomAnswerEvent -= OnExitRoomAnswerEvent;
    }

    private void OnBtn_shareClick(PointerEventData obj)
    {
        ShareSdkManager.GetInstance().ShareWechat(3, 0);
    }

    protected override void InitUI()
    {
        // Opening the settlement screen immediately requests leaving the room.
        GameBackend.ExitRoomRequest();
    }

    public void OnExitRoomAnswerEvent(ExitRoomAnswer obj)
    {
        
    }
    /// <summary>
    /// 返回游戏
    /// </summary>
    /// <param name="obj"></param>
    void OnBtn_backClick(PointerEventData obj)
    {
        // The world state is reset to the hall before the qualifying UI opens. Rematch does the
        // same but opens it in match mode instead of ready mode.
        GameMode.currentMode.GetWorldMode().gameState = GameState.InTheHall;
        QualifyingUI.ShowUI(QualifyingUI.MatchType.ready);
    }

    private void OnBtn_reMatchClick(PointerEventData obj)
    {
        GameMode.currentMode.GetWorldMode().gameState = GameState.InTheHall;
        QualifyingUI.ShowUI(QualifyingUI.MatchType.match);
    }

    void OnBtn_replayClick(PointerEventData obj)
    {
        GameReplayUI.ShowUI(gameReportInfo);
    }

    GameReportInfo gameReportInfo;
    public void SetData(RoomUI _roomUI, EndGameNotify endGameNotify, Dictionary<int, int> uidList)
    {
        gameReportInfo = endGameNotify.info;
        UpdateUI();
        // A remainder of zero or more means the player's gold total has reached the limit. For
        // example, goldWE 120, limit 100 and a reward of 30 give a remainder of 20, and the label
        // shows x10 (max(0, 30 - 20)).
        int remainder = DataPool.Instance.localPlayer.goldWE - ConfigManager.SystemSettingConfig.goldWElimit;
        // The win or fail reward is picked by whether the local uid is in winPlayers.
        int num = endGameNotify.info.winPlayers.Contains(DataPool.Instance.LocalUID) ? endGameNotify.winGold : endGameNotify.failedGold;
        if (remainder >= 0)
        {
            MessageBox.Prompt(L10N.Localize("对局金币收益已达到上限"), 3);
            remainder = Mathf.Max(0, num - remainder);
            Lbl_num.SetText("x" + remainder);
        }
        else
        {
            Lbl_num.SetText("x" + num);
        }
        //排序
        gameReportInfo.player.Sort((ReportPlayerInfo info1, ReportPlayerInfo info2) => { return info1.num - info2.num; });
        for (int i=0;i< gameReportInfo.player.Count;++i)
        {
            // Every row is a clone of the template item placed under the grid and activated after
            // it is filled in.
            Transform resultItem = StaticFuntion.CreatePrefabSetZero(Comp_item.gameObject, Comp_grid).transform;
            resultItem.Find("Lbl_sitNum").SetText(string.Format("<color=#fdfd00>{0}</color>号", gameReportInfo.player[i].num));
            if (DataPool.Instance.IsSelf(gameReportInfo.player[i].uid))
            {
                resultItem.Find("Lbl_myName").SetText(string.Format("<color=#41b516>{0}</color>", gameReportInfo.player[i].name));
                // Only the sign of baseRankScore decides whether a plus is prefixed, and it
                // applies to both labels. Negative numbers keep their own minus sign.
                if (gameReportInfo.player[i].baseRankScore >= 0)
                {
                    Lbl_add.SetText(string.Format(L10N.Localize("+{0}排位积分"),gameReportInfo.player[i].baseRankScore));
                    Lbl_addtion.SetText(string.Format(L10N.Localize("+{0}加码积分"), gameReportInfo.player[i].betRankScore));
                }
                else
                {
                    Lbl_add.SetText(string.Format(L10N.Localize("{0}排位积分"), gameReportInfo.player[i].baseRankScore));
                    Lbl_addtion.SetText(string.Format(L10N.Localize("{0}加码积分"), gameReportInfo.player[i].betRankScore));
                }
            }
            else
            {
                resultItem.Find("Lbl_myName").SetText(gameReportInfo.player[i].name);
            }
            // The raw job integer is cast to Job to look up the sprite.
            atlasCollection.ChangeSprite(resultItem.Find("Img_job").GetComponent<Image>(), GameData.Instance.GetJobSprite((Job)gameReportInfo.player[i].job));
            resultItem.SetActive(true);

            //添加好友
            var findValue = DataPool.Instance.FriendDataList().Find((FriendData infoValue) =>
            {
                return infoValue.uid == gameReportInfo.player[i].uid;
            });
            // The add-friend button is hidden for existing friends and for the local player.
            if (findValue != null || DataPool.Instance.IsSelf(gameReportInfo.player[i].uid))
            {
                resultItem.Find("Btn_addFriend").SetActive(false);
            }
            else
            {
                uEventListener listener = resultItem.Find("Btn_addFriend").GetOrAdd<uEventListener>();
                // The uid is stored on the listener so that OnAddFriendClick can read it back from
                // the clicked object.
                listener.parameter = gameReportInfo.player[i].uid;
                listener.PointerClicked += OnAddFriendClick;
            }
        }
        if (gameReportInfo.winPlayers.Contains(DataPool.Instance.LocalUID))
        {
            Img_defeat.SetActive(false);
            // The delay is tied to this transform, and the opposite image is hidden at once so
            // only one result image ever shows.
            Countdown.DelayHappen(0.5f, () => { Img_vectory.SetActive(true); }, transform);
        }
        else
        {
            Img_vectory.SetActive(false);
            Countdown.DelayHappen(0.5f, () => { Img_defeat.SetActive(true); }, transform);
        }

        //播放音乐
        if (endGameNotify.info.win == 0)
        {
            AudioManager.Play("M_T17");
        }
        else
        {
            AudioManager.Play("M_T18");
        }
    }

    /// <summary>
    /// 更新积分展现
    /// </summary>
    private void UpdateUI()
    {
        // Shows progress within the current dan. With no "last" dan, it shows only the points
        // above the current threshold. Otherwise it shows points earned over the span between the
        // two thresholds: a score of 1350 with thresholds 1200 and 1500 gives "150/300".
        SystemSettingConfig.RankSeasonConfig rankSeasonConfig = ConfigManager.SystemSettingConfig.rankSeasonConfig;
        SystemSettingConfig.RankSeasonConfig.RankDanInfo currentRankDanInfo = rankSeasonConfig.GetCurrentRankDanInfo(DataPool.Instance.localPlayer.seasonScore);
        SystemSettingConfig.RankSeasonConfig.RankDanInfo lastRankDanInfo = rankSeasonConfig.GetLastRankDanInfo(DataPool.Instance.localPlayer.seasonScore);
        if (lastRankDanInfo == null)
        {
            int num = DataPool.Instance.localPlayer.seasonScore - currentRankDanInfo.rankScore;
            Lbl_credits.SetText(string.Format("{0}", num));
        }
        else
        {
            int nseasoncore = DataPool.Instance.localPlayer.seasonScore - currentRankDanInfo.rankScore;
            int rankDanScore = lastRankDanInfo.rankScore - currentRankDanInfo.rankScore;
            Lbl_credits.SetText(string.Format("{0}/{1}", nseasoncore, rankDanScore));
        }
        GameData.Instance.GradingShow(SortOrder, currentRankDanInfo.iconMax, Comp_grading, null);
        // The dan-protection label is shown exactly when the current dan's isDemotion flag is
        // false.
        Lbl_danProtect.SetActive(currentRankDanInfo.isDemotion ? false : true);
    }

    void OnAddFriendClick(PointerEventData obj)
    {
        // pointerPress is the clicked add-friend button. Its parameter holds the uid that SetData
        // boxed as an int.
        uEventListener eventListener = obj.pointerPress.GetOrAdd<uEventListener>();
        int uid = (int)(eventListener.parameter);
        // The button is grayed and its listener disabled before the request is sent.
        obj.pointerPress.transform.SetGray(true);
        eventListener.enabled = false;
        GameBackend.ApplyFriendRequst(uid);
    }


    public static void ShowUI(RoomUI roomUI, EndGameNotify obj, Dictionary<int, int> uidList)
    {
        // SetData runs in the load callback, so it acts on the loaded instance after Awake has
        // cached its fields.
        GUIManager.Instance.LoadUI<SettlementUIForQualifyingUI>("SettlementUIForQualifyingUI", (SettlementUIForQualifyingUI script) =>
        {
            script.SetData(roomUI, obj, uidList);
        }, false);
    }
}

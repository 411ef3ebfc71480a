// Jobs J24 (ranked matching), J39 (ranking lists) and J40 (tournaments) from the program's start, with the
// match states, the tier pop-ups of a season-score push and the exchange checks they rest on.
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static GameHarness;

[Collection("Engine")]
public class RankingJobTests
{
    /// <summary>
    /// Closes the prompt box opened by the punishment notice and by the exit confirmation, so the
    /// test can go on from the screen under it.
    /// </summary>
    const string Ok = "MessageBox(Clone)/Comp_Btn/OkButton";

    // The lobby as "tester" (uid 1) with the given gold, season score and client settings, before the harness's login rules.
    static GameHarness Lobby(string rules, int gold = 1000, int score = 0, string setting = @"{\""isOpenDeblockingQualifyingUI\"":1,\""openAnswerQuestionUI\"":2}")
    {
        // The client setting sits inside a JSON string value, so its quotes arrive escaped. The
        // default already carries isOpenDeblockingQualifyingUI 1, so the one-time unlock notice
        // stays away unless a test passes its own setting without that flag.
        string world = R("ENTER_WORLD_REQUEST", "ENTER_WORLD_ANSWER", "EnterWorldAnswer", @"{""clientSetting"":""" + setting + @""",
""player"":{""uid"":1,""name"":""tester"",""sex"":1,""gold"":" + gold + @",""money"":100,""equips"":{},""seasonScore"":" + score + "}}",
            "PLAYER_GAME_RONDA_DATA_NOTIFY", "PlayerGameRondaDataNotify", @"{""data"":{}}");
        // The caller's rules come first, and the comma is left out when there are none so the
        // array stays valid JSON. That is why the tests below treat Game[0] as their own first
        // rule when they replace or insert at it.
        var h = new GameHarness("{\"game\":[" + rules + (rules == "" ? "" : ",") + world + "," + R("CLIENT_SETTING_SAVE_REQUEST ClientSettingSaveRequest") + "," + GameHarness.LobbyGame + "]}");
        // Every test starts from the lobby, so login happens here and never inside a test body.
        h.LoginToLobby();
        return h;
    }

    /// <summary>
    /// Copies the messages under a lock on the received list itself. The returned array is a fixed
    /// snapshot in arrival order, so Last(), Single() and Length can be checked while the server
    /// keeps receiving.
    /// </summary>
    static T[] Sent<T>(GameHarness h) where T : class
    {
        lock (h.Server.Received) return h.Server.Received.Select(f => f.Message).OfType<T>().ToArray();
    }

    /// <summary>
    /// An absolute Unix time in milliseconds, the given number of seconds from now. For example,
    /// Ms(10) is now + 10000. Deadlines such as mhTime and punishTime are built from it; Ms(0) is
    /// simply now.
    /// </summary>
    static long Ms(int seconds) => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + seconds * 1000L;

    /// <summary>
    /// The three panels of the qualifying screen: searching, matched, and the ready panel with the
    /// start button.
    /// </summary>
    const string Match = "Comp_middle/Comp_match", Success = "Comp_middle/Comp_matchSuccess", Ready = "Comp_middle/Comp_ready";

    [Fact]
    public void J24_RankedMatchWaitBetSettleRematchAndCancel()
    {
        // The matching answer reports state 0 with 150 online, and the room info describes room 9
        // as a RANK room. The season score of 40 drives the labels checked below.
        using var h = Lobby(string.Join(",",
            R("MATCHING_ROOM_REQUEST MatchingRoomRequest", "MATCHING_ROOM_NOTIFY", "MatchingRoomNotify", @"{""state"":0,""online"":150}"),
            R("GET_ROOM_INFO_REQUEST", "GET_ROOM_INFO_ANSWER", "GetRoomInfoAnswer", @"{""room"":{""baseInfo"":{""roomId"":9,""name"":""排位房"",""roomType"":9,""isShow"":true,""moldType"":""RANK""},
""sitNumMap"":[{""key"":1,""value"":1},{""key"":2,""value"":2}],""sitReayMap"":[],""roles"":[{""uid"":2,""name"":""alice""}]}}"),
            R("PLAYER_EXEC_REQUEST PlayerExecRequest", "PLAYER_EXEC_ANSWER", "PlayerExecAnswer", @"{""state"":0,""ender"":""20""}"),
            R("EXIT_ROOM_REQUEST ExitRoomRequest", "EXIT_ROOM_ANSWER", "ExitRoomAnswer", @"{""state"":0}")), score: 40);
        // Opens the qualifying screen from the lobby's bottom bar.
        h.Tap("Comp_BottonUI/Btn_qualifying");
        h.WaitFor("QualifyingUI/" + Ready + "/Btn_start");
        Assert.Equal("第一赛季", h.Text("QualifyingUI/Comp_middle/Lbl_season"));
        Assert.Equal("1000039/1000099", h.Text(Ready + "/Lbl_credits"));
        // A score of 40 needing 60 more puts the next tier at 100. The ranking test agrees: a
        // score of 150 shows 50 inside that tier.
        Assert.Equal("下一阶白银需要60积分", h.Text(Ready + "/Lbl_nextStage"));
        h.Tap(Ready + "/Btn_start");
        // Tapping start sends the matching request. The state-0 answer swaps the ready panel for
        // the search panel.
        h.StepUntil(() => !h.Has(Ready));
        // 150 online: 30 s give or take 5 (the label rounds down).
        Assert.InRange(TimeSpan.Parse("0:" + h.Text("Lbl_antipateMatchTime")).TotalSeconds, 24, 34);
        // A match: the client confirms by itself, and the seats fill as each player's ready state arrives.
        h.Server.Rules.Game.Insert(0, GameServer.Rules.Parse("{\"game\":[" + R("MATCHING_STATE_CHANGE_REQUEST MatchingStateChangeRequest",
            "MATCHING_STATE_CHANGE_NOTIFY", "MatchingStateChangeNotify", @"{""uid"":1,""matchState"":1}") + "]}").Game[0]);
        // The rule inserted above has to be in place before this push. The client's automatic
        // confirmation follows the match, and the reply to it marks uid 1 as ready.
        h.Server.Push("MATCHING_SUCCESS_NOTIFY", "MatchingSuccessNotify", @"{""player"":[{""uid"":2,""name"":""alice""},{""uid"":1,""name"":""tester""}],""mhTime"":" + Ms(10) + "}");
        h.WaitFor("QualifyingWaitingUI");
        // The confirmation the client sent by itself carried matchState 1.
        Assert.Equal(1, Sent<protocol.v2.MatchingStateChangeRequest>(h).Last().matchState);
        Assert.True(h.Has(Success) && !h.Has(Match), h.Screen);
        // Only uid 1 has had a ready state so far, so the other matched player is not seated yet.
        See(h, "Comp_name/Lbl_name \"tester\"");
        Assert.DoesNotContain("\"alice\"", h.Screen);
        h.Server.Push("MATCHING_STATE_CHANGE_NOTIFY", "MatchingStateChangeNotify", @"{""uid"":2,""matchState"":1}");
        See(h, "Comp_name/Lbl_name \"alice\"");
        // The server puts the matched players into a ranked room; the bet panel comes with the job card.
        h.Server.Push("ENTER_ROOM_ANSWER", "EnterRoomAnswer", @"{""state"":0,""roomId"":9}");
        // Waits for the room info rule's name to appear in the room header.
        h.StepUntil(() => h.Has("RoomUI/Comp_topUI/Lbl_roomName") && h.Text("RoomUI/Comp_topUI/Lbl_roomName") == "排位房");
        // Job 3 with the effect flag is the point at which a ranked room offers the bet panel.
        h.Server.Push("JOB_DATA_NOTIFY", "JobDataNotify", @"{""job"":3,""showEffect"":true}");
        h.WaitFor("AddCreditsUI/Comp_botton/Comp_horizontal");
        See(h, "\"加20分\"");
        // Taps the 20-point option among the panel's buttons, located by its text.
        h.Tap(h.Showing("Comp_horizontal", "加20分"));
        See(h, "加码20分成功");
        var exec = Sent<protocol.v2.PlayerExecRequest>(h).Last();
        // The bet travels as an exec request; objs carries the chosen 20 points.
        Assert.Equal((25, 20), (exec.type, exec.objs));
        // Ranked settlement: leaves the room at once, shows the season points; then a re-match and a cancel.
        h.Server.Push("END_GAME_NOTIFY", "EndGameNotify", @"{""winGold"":30,""info"":{""moldType"":""RANK"",""win"":1,""winPlayers"":[1],
""player"":[{""uid"":2,""num"":2,""name"":""alice"",""job"":1},{""uid"":1,""num"":1,""name"":""tester"",""job"":3,""baseRankScore"":15,""betRankScore"":20}]}}");
        // A RANK end-of-game notice opens the qualifying settlement screen instead of staying in
        // the room.
        h.WaitFor("SettlementUIForQualifyingUI/Comp_botton/Btn_reMatch");
        See(h, "Lbl_add \"+15排位积分\"");
        // Both values come from the entry for uid 1: baseRankScore 15 and betRankScore 20. The
        // entry for the other player carries neither.
        See(h, "Lbl_addtion \"+20加码积分\"");
        // winGold 30 is shown as a count with an x prefix.
        Assert.Contains("Lbl_num \"x30\"", h.Screen);
        // The client left the room by itself, and did so exactly once.
        Assert.Single(Sent<protocol.v2.ExitRoomRequest>(h));
        h.Tap("SettlementUIForQualifyingUI/Comp_botton/Btn_reMatch");
        // A re-match sends a second matching request and returns to the search panel, not the
        // ready panel.
        h.StepUntil(() => Sent<protocol.v2.MatchingRoomRequest>(h).Length == 2 && h.Has("QualifyingUI/" + Match) && !h.Has(Ready));
        h.Server.Rules.Game[0] = GameServer.Rules.Parse("{\"game\":[" + R("MATCHING_STATE_CHANGE_REQUEST MatchingStateChangeRequest",
            "MATCHING_STATE_CHANGE_NOTIFY", "MatchingStateChangeNotify", @"{""uid"":1,""matchState"":0}") + "]}").Game[0];
        // The rule at index 0 is now the replacement for the one inserted earlier, so the cancel
        // is answered with uid 1 back at state 0.
        h.Tap(Match + "/Btn_cancle");
        h.StepUntil(() => h.Has(Ready) && !h.Has(Match));
        Assert.Equal(0, Sent<protocol.v2.MatchingStateChangeRequest>(h).Last().matchState);
    }

    /// <summary>
    /// A matching answer with the given state, one player online and a punishment deadline, which
    /// defaults to 0. The next test walks through states 3, 2, 1 and 0 by swapping this rule in at
    /// Game[0].
    /// </summary>
    static string Notify(int state, long punish = 0) => R("MATCHING_ROOM_REQUEST MatchingRoomRequest", "MATCHING_ROOM_NOTIFY", "MatchingRoomNotify",
        $@"{{""state"":{state},""online"":1,""punishTime"":{punish}}}");

    // The lock and the record of the one-time unlock notice, each state the match answer reports, back and pause while searching,
    // and a re-match that closes the seats.
    [Fact]
    public void J24_LockUnlockMatchStatesBackPauseAndRematch()
    {
        // With 50 gold and no unlock flag in the setting, the lobby shows no unlock notice. The
        // qualifying button answers only with the gold requirement.
        using (var h = Lobby("", gold: 50, setting: @"{\""openAnswerQuestionUI\"":2}"))
        {
            Assert.False(h.Has("DeblockingQualifyingUI"));
            h.Tap("Comp_BottonUI/Btn_qualifying");
            See(h, "金币达到100解锁排位赛");
            Assert.False(h.Has("QualifyingUI"));
        }
        // The default 1000 gold passes the requirement. The setting lacks the unlock flag, so the
        // notice shows and its record is saved.
        using var g = Lobby(Notify(1) + "," + R("MATCHING_STATE_CHANGE_REQUEST MatchingStateChangeRequest"), setting: @"{\""openAnswerQuestionUI\"":2}");
        // Unlocked: the first lobby visit shows the unlock notice over the lobby and records that it was shown.
        g.StepUntil(() => Sent<protocol.v2.ClientSettingSaveRequest>(g).Any(r => r.clientSetting.Contains("\"isOpenDeblockingQualifyingUI\":1")));
        // The notice sits over the lobby, so its button is found under MainUI.
        g.Tap("MainUI/DeblockingQualifyingUI/Btn_sure");
        g.StepUntil(() => !g.Has("DeblockingQualifyingUI"), 1);
        g.Tap("Comp_BottonUI/Btn_qualifying");
        g.WaitFor(Ready + "/Btn_start");
        g.Tap(Ready + "/Btn_start");
        // State 1 is reported as an unfinished previous round.
        See(g, "上一轮游戏未结束");
        // Replaces the Notify(1) rule, which was the caller's first rule, with state 2 and a
        // deadline 30 seconds ahead.
        g.Server.Rules.Game[0] = GameServer.Rules.Parse("{\"game\":[" + Notify(2, Ms(30)) + "]}").Game[0];
        g.Tap(Ready + "/Btn_start");
        // The notice counts the seconds left until punishTime. Time passes between Ms(30) and the
        // display, so 25 to 30 are accepted.
        g.StepUntil(() => System.Text.RegularExpressions.Regex.IsMatch(g.Screen, "未及时匹配进入，惩罚时间(2[5-9]|30)秒"));
        g.Tap(Ok);
        g.Server.Rules.Game[0] = GameServer.Rules.Parse("{\"game\":[" + Notify(3) + "]}").Game[0];
        g.Tap(Ready + "/Btn_start");
        // State 3 brings a generic error text, and the ready panel stays up.
        See(g, "\"异常\"");
        Assert.True(g.Has(Ready));
        g.Server.Rules.Game[0] = GameServer.Rules.Parse("{\"game\":[" + Notify(0) + "]}").Game[0];
        g.Tap(Ready + "/Btn_start");
        g.StepUntil(() => !g.Has(Ready));
        // Pausing the engine while searching makes the client send a state change.
        EngineHost.Execute("pause");
        g.StepUntil(() => Sent<protocol.v2.MatchingStateChangeRequest>(g).Length == 1);
        // It is the first state change in this lobby, and it carries 0, a cancel.
        Assert.Equal(0, Sent<protocol.v2.MatchingStateChangeRequest>(g)[0].matchState);
        EngineHost.Execute("resume");
        // A match with only the tester, followed by the tester's ready state, opens the waiting
        // list at once.
        g.Server.Push("MATCHING_SUCCESS_NOTIFY", "MatchingSuccessNotify", @"{""player"":[{""uid"":1,""name"":""tester""}],""mhTime"":" + Ms(10) + "}");
        g.Server.Push("MATCHING_STATE_CHANGE_NOTIFY", "MatchingStateChangeNotify", @"{""uid"":1,""matchState"":1}");
        g.WaitFor("QualifyingWaitingUI/listView/Comp_grid");
        // While the waiting list is up, the qualifying screen offers no back button.
        Assert.False(g.Has("QualifyingUI/Comp_topUI/Btn_back"));
        g.Server.Push("REMATCHING_ROOM_NOTIFY", "ReMatchingRoomNotify", "{}");
        // The re-match notice closes the waiting list and the matched panel and goes back to
        // searching.
        g.StepUntil(() => !g.Has("QualifyingWaitingUI") && g.Has(Match) && !g.Has(Success));
        g.Tap("QualifyingUI/Comp_topUI/Btn_back");
        // Leaving while searching asks first; the OK below confirms and goes back to the lobby.
        See(g, "退出将取消匹配");
        g.Tap(Ok);
        g.WaitFor("MainUI/Comp_topUI/Lbl_name");
        // Leaving the search was also sent as a cancel.
        Assert.Equal(0, Sent<protocol.v2.MatchingStateChangeRequest>(g).Last().matchState);
    }

    /// <summary>
    /// Pushes a new season score as an attribute change of type SEASON_S.
    /// </summary>
    static void Score(GameHarness h, int score) => h.Server.Push("PLAYER_MODIFY_ATTRIB", "PlayerModifyAttribAnswer", @"{""type"":""SEASON_S"",""data"":" + score + "}");

    // A season-score push: a tier up or down shows the tier pop-up, a move within a tier none; the first score of a
    // player (previous -1) saves the season, and one from another season shows the inherited tier.
    [Fact]
    public void J24_SeasonScorePushShowsTierChange()
    {
        // 40 is below the tier that starts at 100.
        using (var h = Lobby("", score: 40))
        {
            // From 40 to 150 crosses into the 100 tier, so the tier-up pop-up shows.
            Score(h, 150);
            See(h, "排位级别提升！ 白银");
            h.Tap("DanUpgradeUI/Btn_back");
            h.StepUntil(() => !h.Has("DanUpgradeUI"));
            // From 150 to 120 stays inside the same tier, so no pop-up shows.
            Score(h, 120);
            h.Step(0.5f);
            Assert.False(h.Has("DanUpgradeUI"));
            // From 120 to 20 drops below 100, so the tier-down pop-up shows.
            Score(h, 20);
            See(h, "排位级别下降！ 青铜");
        }
        // A previous score of -1 marks a player with no score yet.
        using (var h = Lobby("", score: -1))
        {
            Score(h, 0);
            // The first score saves the current season in the client setting, and the step below
            // checks that it brings no pop-up.
            h.StepUntil(() => Sent<protocol.v2.ClientSettingSaveRequest>(h).Any(r => r.clientSetting.Contains("\"currentSeason\":\"S1\"")));
            h.Step(0.5f);
            Assert.False(h.Has("DanUpgradeUI"));
        }
        using (var h = Lobby("", score: -1, setting: @"{\""currentSeason\"":\""S1\"",\""openAnswerQuestionUI\"":2}"))
        {
            Score(h, 120); // same season: no tier dialog, whatever the score
            h.Step(0.5f);
            Assert.False(h.Has("DanUpgradeUI"), h.Screen);
        }
        // A saved season differing from the current one turns the first score into an inherited
        // tier. A score of 120 shows the 100 tier.
        using (var h = Lobby("", score: -1, setting: @"{\""currentSeason\"":\""S0\"",\""openAnswerQuestionUI\"":2}"))
        {
            Score(h, 120);
            See(h, "继承的上赛季段位！ 白银");
        }
    }

    /// <summary>
    /// One page of the list with id r1 and type 1. Own rank is 5, upTime is now and maxSize is 30;
    /// maxSize caps the paging below.
    /// </summary>
    static string Page(int page, string players) => R("GET_RANK_BY_PAGE_REQUEST GetRankByPageRequest", "GET_RANK_BY_PAGE_ANSWER", "GetRankByPageAnswer",
        $@"{{""id"":""r1"",""type"":1,""page"":{page},""players"":[{players}],""self"":{{""selfRank"":5}},""upTime"":{Ms(0)},""maxSize"":30}}");

    // The count of a list's shown rows (copies of its template); row n of the ranking list.
    static int Rows(GameHarness h, string list = "RankinglistUI/MultiScrollView") =>
        EngineHost.Resolve(list).transform.Cast<Transform>().Count(t => t.gameObject.activeSelf && t.name.EndsWith("(Clone)"));
    /// <summary>
    /// Rows are numbered from 1: Rank(1) is the top row.
    /// </summary>
    static string Rank(int n) => "MultiScrollView/item(Clone)[" + n + "]";

    [Fact]
    public void J39_RankByDanPagesOwnRankFriendsAndProfile()
    {
        // A score of 60 puts the player between the two friends added later: 120 above and 20
        // below.
        using var h = Lobby(Page(1, @"{""uid"":7,""name"":""bob"",""rankingVal"":150},{""uid"":8,""name"":""cat"",""rankingVal"":40}") + ","
            + R("PLAYER_PERSONAL_DETAILS_REQUST PlayerPersonalDetailsRequst"), score: 60);
        // No friends yet: the friend tab shows its tip and no own rank.
        h.Tap("Comp_Ranking/Btn_Ranking");
        h.StepUntil(() => h.Has("RankinglistUI/MultiScrollView") && Rows(h) == 2);
        var req = Sent<protocol.v2.GetRankByPageRequest>(h).Single();
        // The first request has no list id yet. The id r1 from the answer is used for later pages.
        Assert.Equal(("", 1, 1), (req.id, req.type, req.page));
        Assert.Equal("白银", h.Text(Rank(1) + "/Comp_dan/Lbl_dan"));
        // 150 lies 50 into the tier that starts at 100.
        Assert.Equal("50", h.Text(Rank(1) + "/Comp_dan/Lbl_credits"));
        // A score of 40 shows the same credits text as in the qualifying screen.
        Assert.Equal("1000039/1000099", h.Text(Rank(2) + "/Comp_dan/Lbl_credits"));
        Assert.Equal("<color=#EAD382FF>cat</color>", h.Text(Rank(2) + "/Lbl_name"));
        // Own rank comes from the answer's selfRank, not from the rows.
        Assert.Equal("5", h.Text("Comp_myRank/Comp_item/Lbl_num"));
        Assert.Equal("<color=#EAD382FF>tester</color>", h.Text("Comp_myRank/Comp_item/Lbl_name"));
        // Scrolling to the end asks for the next page, once while it is on its way, until 20 a page passes the list's size.
        h.Server.Rules.Game[0] = GameServer.Rules.Parse("{\"game\":[" + Page(2, @"{""uid"":9,""name"":""dan"",""rankingVal"":-5}") + "]}").Game[0];
        EngineHost.Drag("RankinglistUI/MultiScrollView");
        // The second drag comes while page 2 is still on its way, so it adds no request.
        EngineHost.Drag("RankinglistUI/MultiScrollView");
        h.StepUntil(() => Rows(h) == 3);
        // Page 2 is asked for with the id returned by page 1.
        Assert.Equal(("r1", 2), (Sent<protocol.v2.GetRankByPageRequest>(h).Last().id, Sent<protocol.v2.GetRankByPageRequest>(h).Last().page));
        Assert.Equal("<color=#EAD382FF>dan</color>", h.Text(Rank(3) + "/Lbl_name"));
        EngineHost.Drag("RankinglistUI/MultiScrollView");
        h.Step(0.3f);
        // After two pages, 2 × 20 = 40 exceeds maxSize 30, so the third drag sends nothing.
        Assert.Equal(2, Sent<protocol.v2.GetRankByPageRequest>(h).Length);
        h.Tap("Btn_RankFriend");
        h.WaitFor("Comp_friend/Lbl_noFriendTip");
        // The friend list hides the own-rank block.
        Assert.False(h.Has("RankinglistUI/Comp_myRank"));
        h.Tap("RankinglistUI/Comp_topUI/Btn_back");
        // With friends the list is built here: sorted by season score with the player among them. A row opens a profile.
        h.Server.Push("PLAYER_FREIND_INFO_SYNC", "PlayerFreindInfoSync", @"{""friends"":[{""uid"":3,""name"":""ann"",""seasonScore"":20},{""uid"":4,""name"":""ben"",""seasonScore"":120}]}");
        // Gives the friend sync time to apply before the list is reopened.
        h.Step(0.2f);
        h.Tap("Comp_Ranking/Btn_Ranking");
        h.StepUntil(() => h.Has("RankinglistUI/MultiScrollView") && Rows(h) == 3);
        // Reopening reuses the list fetched earlier, so page 1 was asked for only once.
        Assert.Single(Sent<protocol.v2.GetRankByPageRequest>(h).Where(r => r.page == 1)); // the cached list
        h.Tap("Btn_RankFriend");
        // The list sorts by season score: 120, then the player's 60, then 20. That leaves the
        // friend with 20 third.
        h.StepUntil(() => !h.Has("Comp_friend/Lbl_noFriendTip") && Rows(h) == 3 && h.Text(Rank(3) + "/Lbl_name").Contains("ann"));
        Assert.Equal("<color=#EAD382FF>ben</color>", h.Text(Rank(1) + "/Lbl_name"));
        Assert.Equal("<color=#EAD382FF>tester</color>", h.Text(Rank(2) + "/Lbl_name"));
        // Second place in the friend list shows a medal image instead of a number.
        Assert.True(h.Has("Comp_myRank/Comp_item/Img_num") && !h.Has("Comp_myRank/Comp_item/Lbl_num"), h.Screen); // second: a medal
        h.Tap(Rank(1));
        // Tapping the top row asks for the details of uid 4, the friend with 120.
        h.StepUntil(() => Sent<protocol.v2.PlayerPersonalDetailsRequst>(h).Any(r => r.uid == 4));
        Assert.True(h.Has("PersionalInfoUI"));
    }

    /// <summary>
    /// A repository holding one item of code frag in the given count.
    /// </summary>
    static string Bag(int frags) => @"{""repository"":[{""pid"":""p1"",""code"":""frag"",""count"":" + frags + @",""validityTime"":0}]}";

    /// <summary>
    /// Reopens the first tournament's detail. The detail reads the fragment count only when opened,
    /// so every count change below is followed by a back and a call to this method.
    /// </summary>
    static void Detail(GameHarness h)
    {
        h.StepUntil(() => !h.Has("TournamentItemUI"));
        h.Tap("TournamentUI/ListView/grid/item(Clone)[1]");
        // The detail is ready once the player count and both award rows are shown.
        h.StepUntil(() => h.Has("TournamentItemUI/Comp_roomTypeHor/Lbl_playerNum") && Rows(h, "Comp_award/Comp_verAward") == 2);
    }

    [Fact]
    public void J40_TournamentListEnterExchangeAndRanking()
    {
        // Rules for the two exchanges (task 4002 and award 4001), a type-5 ranking with one row of
        // 6, and a quick entry into room 31.
        using var h = Lobby(string.Join(",",
            R("PLAYER_FINISH_TASK_REQUST PlayerFinishTaskRequst", "PLAYER_FINISH_TASK_ANSWER", "PlayerFinishTaskAnswer", @"{""isSuccess"":true,""finishId"":4002}"),
            R("PLAYER_GET_COMPETITION_AWARD_REQUST PlayerGetCompetitionAwardRequst", "PLAYER_GET_COMPETITION_AWARD_ANSWER", "PlayerGetCompetitionAwardAnswer", @"{""isSuccess"":true,""taskId"":4001}"),
            R("GET_RANK_BY_PAGE_REQUEST GetRankByPageRequest", "GET_RANK_BY_PAGE_ANSWER", "GetRankByPageAnswer",
                $@"{{""id"":""c1"",""type"":5,""page"":1,""players"":[{{""uid"":7,""name"":""bob"",""rankingVal"":6}}],""self"":{{""selfRank"":0}},""upTime"":{Ms(0)},""maxSize"":1}}"),
            R("QUIK_ENTER_ROOM_REQUEST QuikEnterRoomRequest", "ENTER_ROOM_ANSWER", "EnterRoomAnswer", @"{""state"":0,""roomId"":31}"),
            R("GET_ROOM_INFO_REQUEST", "GET_ROOM_INFO_ANSWER", "GetRoomInfoAnswer", @"{""room"":{""baseInfo"":{""roomId"":31,""name"":""周末杯"",""roomType"":9,""isShow"":true,""moldType"":""LIST_1_ACTIVITY""},""sitNumMap"":[],""sitReayMap"":[]}}")));
        // Ten fragments: both exchanges are open; the phone (4001) is taken once, then no more.
        h.Server.Push("UPDATE_REPOSITORY_NOTIFY", "UpdateRepositoryNotify", Bag(10));
        // No task is reported finished, so both exchanges start open.
        h.Server.Push("PLAYER_FINISH_TASK_NOTIFY", "PlayerFinishTaskNotify", @"{""taskIds"":[]}");
        h.Step(1);
        h.Tap("Comp_tournament/Btn_tournament");
        h.StepUntil(() => h.Has("TournamentUI/ListView/grid") && Rows(h, "TournamentUI/ListView/grid") == 2);
        // Only the first tournament has a ranking button.
        Assert.True(h.Has("grid/item(Clone)[1]/Btn_rank") && !h.Has("grid/item(Clone)[2]/Btn_rank"), h.Screen);
        Detail(h);
        Assert.Equal("人数：9人", h.Text("TournamentItemUI/Comp_roomTypeHor/Lbl_playerNum"));
        Assert.Equal("周六、周日 20:00-22:00", h.Text("Comp_time/Lbl_timeContent"));
        // Ten fragments against the phone's requirement of ten.
        Assert.Equal("10/10", h.Text("Comp_verAward/Comp_awardItem(Clone)[1]/.../Lbl_process"));
        // The phone is physical: it is claimed with a receiver address.
        h.Tap("Comp_verAward/Comp_awardItem(Clone)[1]/Btn_exchange");
        // Claiming the phone opens the address form instead of sending anything.
        h.WaitFor("ReceiverAddressUI/Btn_saveAndSubmit");
        foreach (var (field, text) in new[] { ("InputField_name", "李四"), ("InputField_phone", "13800000000"), ("InputField_area", "北京市"), ("InputField_detailAddress", "一号院") })
            h.Type(field, text);
        // Submitting sends the award request for 4001, with the name typed above as consignee.
        h.Tap("ReceiverAddressUI/Btn_saveAndSubmit");
        See(h, "兑换成功,请从邮件查阅");
        h.WaitFor("Comp_verAward/Comp_awardItem(Clone)[1]/Btn_alreadyReceived");
        Assert.Equal("李四", Sent<protocol.v2.PlayerGetCompetitionAwardRequst>(h).Single(r => r.taskId == 4001).consignee);
        // The phone goes through the award request only, never the finish-task request.
        Assert.Empty(Sent<protocol.v2.PlayerFinishTaskRequst>(h));
        h.Tap("Comp_verAward/Comp_awardItem(Clone)[1]/Btn_alreadyReceived");
        // The already-received button only explains; it sends nothing.
        See(h, "已兑换,不能再次领取");
        // One fragment left: the trumpets (2) are out of reach.
        h.Server.Push("UPDATE_REPOSITORY_NOTIFY", "UpdateRepositoryNotify", Bag(1));
        h.Step(1);
        h.Tap("TournamentItemUI/Comp_topUI/Btn_back");
        Detail(h);
        // One fragment against the trumpets' requirement of two.
        Assert.Equal("1/2", h.Text("Comp_verAward/Comp_awardItem(Clone)[2]/.../Lbl_process"));
        h.Tap("Comp_verAward/Comp_awardItem(Clone)[2]/Btn_notFinish");
        See(h, "未达到兑换要求");
        // Two again: the trumpets are exchanged by finishing their task.
        h.Server.Push("UPDATE_REPOSITORY_NOTIFY", "UpdateRepositoryNotify", Bag(2));
        h.Step(1);
        h.Tap("TournamentItemUI/Comp_topUI/Btn_back");
        Detail(h);
        // With two fragments the trumpets' exchange button is back.
        h.Tap("Comp_verAward/Comp_awardItem(Clone)[2]/Btn_exchange");
        h.StepUntil(() => Sent<protocol.v2.PlayerFinishTaskRequst>(h).Any());
        // The trumpets are claimed by finishing task 4002.
        Assert.Equal(4002, Sent<protocol.v2.PlayerFinishTaskRequst>(h).Single().taskId);
        // Its ranking counts wins; then into a tournament room.
        h.Tap("TournamentItemUI/Comp_mainItem/Btn_rank");
        // The tournament ranking is a paged list with one row, since maxSize is 1.
        h.StepUntil(() => h.Has("RankinglistUI/MultiScrollView") && Rows(h) == 1);
        Assert.Equal(5, Sent<protocol.v2.GetRankByPageRequest>(h).Single().type);
        // The title is the tournament name followed by 排行榜.
        Assert.Equal("周末杯排行榜", h.Text("Comp_childTitle/Lbl_childTitle"));
        // The row's rankingVal of 6 is shown as a win count.
        Assert.Equal("6", h.Text(Rank(1) + "/Comp_winNum/Lbl_winNum"));
        h.Tap("RankinglistUI/Comp_topUI/Btn_back");
        h.Tap("TournamentItemUI/Comp_detail/Btn_enterRoom");
        // A tournament room's header shows its name with the room id in parentheses.
        h.StepUntil(() => h.Has("RoomUI/Comp_topUI/Lbl_roomName") && h.Text("RoomUI/Comp_topUI/Lbl_roomName") == "周末杯(31)");
        // The quick-entry request carries the tournament's mold type.
        Assert.Equal(5, Sent<protocol.v2.QuikEnterRoomRequest>(h).Single().moldType);
    }
}

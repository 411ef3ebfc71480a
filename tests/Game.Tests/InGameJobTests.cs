// Jobs J20-J23 from the program's start: a game round as a server drives it, room chat and voice talk,
// a seat's mini profile with a guessed identity, and the VIP kick.
using System.Linq;
using UnityEngine;
using Xunit;
using static GameHarness;

/// <summary>
/// Same serial "Engine" collection as the other game tests, since every test drives the one shared
/// EngineHost.
/// </summary>
[Collection("Engine")]
public class InGameJobTests
{
    /// <summary>
    /// [1] and [2] index the cloned seat items in the left grid, so Seat1 and Seat2 are the first
    /// two seats.
    /// </summary>
    const string Room = "RoomUI/Comp_topUI/Lbl_roomName", Seats = "RoomUI/Comp_listView/listViewLeft/Comp_gridLeft",
        Seat1 = Seats + "/Comp_itemLeft(Clone)[1]", Seat2 = Seats + "/Comp_itemLeft(Clone)[2]";

    // Room 77 "夜房", 9 players (seer, witch); tester (uid 1) on seat 1 (none if seat1 is 0), alice (uid 2, vip 1) on seat 2.
    static string RoomRules(int seat1) => R("QUIK_ENTER_ROOM_REQUEST QuikEnterRoomRequest", "ENTER_ROOM_ANSWER", "EnterRoomAnswer", @"{""state"":0,""roomId"":77}") + ","
        + R("GET_ROOM_INFO_REQUEST", "GET_ROOM_INFO_ANSWER", "GetRoomInfoAnswer", @"{""room"":{""baseInfo"":{""roomId"":77,""name"":""夜房"",""roomType"":9,""isShow"":true,""moldType"":""LIST_9_Q"",
""jobs"":[{""key"":1,""value"":3},{""key"":2,""value"":1},{""key"":4,""value"":1}]},
""sitNumMap"":[{""key"":1,""value"":" + seat1 + @"},{""key"":2,""value"":2},{""key"":3,""value"":0}],""sitReayMap"":[{""key"":1,""value"":1},{""key"":2,""value"":1}],
""roles"":[{""uid"":2,""name"":""alice"",""sex"":0,""vipLevel"":1,""career"":{""identityWin"":[{""key"":1,""value"":3},{""key"":2,""value"":4}]}}]}}");

    /// <summary>
    /// Quick-joins the nine-player novice room and waits until its title shows "夜房(77)". Extra
    /// rules go first, so a test's own rule is rule 0 for Rule(h, 0, ...). vip sets tester's VIP
    /// level, and seat1 0 leaves tester a spectator.
    /// </summary>
    static GameHarness Room77(string rules = "", int vip = 2, int seat1 = 1)
    {
        // This ENTER_WORLD reply stands in for the lobby one. It also sends an empty
        // PLAYER_GAME_RONDA_DATA_NOTIFY right after the answer.
        string world = R("ENTER_WORLD_REQUEST", "ENTER_WORLD_ANSWER", "EnterWorldAnswer", @"{""clientSetting"":""{\""openAnswerQuestionUI\"":2}"",
""player"":{""uid"":1,""name"":""tester"",""gold"":1000,""money"":100,""equips"":{},""vipLevel"":" + vip + "}}",
            "PLAYER_GAME_RONDA_DATA_NOTIFY", "PlayerGameRondaDataNotify", @"{""data"":{}}");
        var h = new GameHarness(Shipped((rules == "" ? "" : rules + ",") + RoomRules(seat1) + "," + world));
        h.LoginToLobby();
        h.Tap("MainUI/Comp_BottonUI/Btn_quickJoin");
        h.Tap("QuickJoinUI/Comp_beijing/Btn_nineNovice");
        // The text is checked as well as the object, because the label can exist before the room
        // info fills it.
        h.StepUntil(() => h.Has(Room) && h.Text(Room) == "夜房(77)");
        // A short extra step lets the seat grid fill before a test taps a seat.
        h.Step(0.2f);
        return h;
    }

    /// <summary>
    /// Replaces the i-th game rule on the running server with the first rule parsed from a one-rule
    /// list. This changes the next reply without starting a new harness.
    /// </summary>
    static void Rule(GameHarness h, int i, string rule) => h.Server.Rules.Game[i] = GameServer.Rules.Parse("{\"game\":[" + rule + "]}").Game[0];

    [Fact]
    public void J23_VipKickAnswerStatesNotifiesAndTheVipCheck()
    {
        const string mini = "PersonalInfoMiniUI/Comp_btn/";
        using var h = Room77(R("VIP_KICKING_PLAYER_REQUEST VipKickingPlayerRequest"));
        // The prompts are indexed by answer state, and index 0 is unused. State 100 is not in the
        // table and is expected to show the generic "系统异常".
        string[] prompts = { "", "您的vip等级不够", "该玩家已不在此房间", "游戏已开始，禁止踢人", "不在座位上" };
        foreach (int state in new[] { 1, 2, 3, 4, 100 })
        {
            // Each round swaps in an answer with the next state before the kick button is tapped.
            Rule(h, 0, R("VIP_KICKING_PLAYER_REQUEST VipKickingPlayerRequest", "VIP_KICKING_PLAYER_ANSWER", "VipKickingPlayerAnswer", $@"{{""state"":{state}}}"));
            h.Tap(Seat2);
            h.WaitFor(mini + "Btn_kick");
            // Total wins "7" is the sum of alice's identityWin values (3 + 4).
            Assert.Equal(("alice", "7"), (h.Text("PersonalInfoMiniUI/Comp_bigPortrait/Comp_name/Lbl_name"), h.Text("Comp_totalWins/Lbl_totalWins")));
            h.Tap(mini + "Btn_kick");
            See(h, state == 100 ? "系统异常" : prompts[state]);
            // The mini profile is expected to close once the answer arrives.
            h.StepUntil(() => !h.Has("PersonalInfoMiniUI"), 1);
            // kickUid 2 is alice's uid from the seat map.
            Assert.Equal(2, Last<protocol.v2.VipKickingPlayerRequest>(h).kickUid);
        }
        // On tester's own seat the profile offers details but no kick.
        h.Tap(Seat1);
        h.WaitFor(mini + "Btn_details");
        Assert.False(h.Has(mini + "Btn_kick"));
        h.Tap("PersonalInfoMiniUI/Btn_mask");
        // A kick by tester shows a room message; when tester is the one kicked, the message box
        // with OK is shown.
        h.Server.Push("VIP_KICKING_PLAYER_NOTIFY", "VipKickingPlayerNotify", @"{""kickName"":""tester"",""kickedName"":""alice""}");
        See(h, "tester把alice踢出了房间");
        h.Server.Push("VIP_KICKING_PLAYER_NOTIFY", "VipKickingPlayerNotify", @"{""kickName"":""bob"",""kickedName"":""tester""}");
        See(h, "你已被bob踢出房间");
        Assert.True(h.Has("MessageBox(Clone)/Comp_Btn/OkButton"), h.Screen);
    }

    [Fact]
    public void J23_EqualVipIsRefusedOnTheClient()
    {
        // vip 1 equals alice's vipLevel 1, so the client refuses before sending any request.
        using var h = Room77("", 1);
        h.Tap(Seat2);
        h.Tap("PersonalInfoMiniUI/Comp_btn/Btn_kick");
        See(h, "您的vip等级不够");
        Assert.Null(Last<protocol.v2.VipKickingPlayerRequest>(h));
    }

    // The game begun, the player a seer: "BEGIN_GAME_NOTIFY" and "JOB_DATA_NOTIFY" as the server pushes them.
    static void Begin(GameHarness h, int job = 2)
    {
        // Job 2 is the seer, as the later checks on "预言家" show.
        h.Server.Push("BEGIN_GAME_NOTIFY", "BeginGameNotify", @"{""gid"":""g1""}");
        h.Server.Push("JOB_DATA_NOTIFY", "JobDataNotify", $@"{{""job"":{job},""showEffect"":true}}");
        See(h, "你的身份是");
    }

    [Fact]
    public void J22_InGameMiniProfileMarksAGuessSpectatorCannotMark()
    {
        const string roles = "PersonalInfoMiniUI/Comp_inTheGame/Comp_chooseRole/";
        // With seat1 0, tester is a spectator. The answer state 1 is used for the later failed
        // mark.
        using var h = Room77(R("RECORD_IDENTITY_REQUEST RecordIdentityRequest", "RECORD_IDENTITY_ANSWER", "RecordIdentityAnswer", @"{""state"":1}"), 2, 0);
        Begin(h);
        h.Tap(Seat2);
        h.Tap(roles + "Toggle_werrwolf");
        // A spectator's mark is refused on the client, so no request is sent.
        See(h, "旁观者不能标记身份");
        Assert.Null(Last<protocol.v2.RecordIdentityRequest>(h));
        // This seats tester (uid 1) on seat 1, after which the same toggle sends a request.
        h.Server.Push("SIT_NOTIFY", "SitNotify", @"{""sitNumMap"":[{""key"":1,""value"":1},{""key"":2,""value"":2}],""sitReayMap"":[],""operUid"":1}");
        h.Step(0.2f);
        h.Tap(Seat2);
        h.WaitFor(roles + "Toggle_werrwolf");
        h.Tap(roles + "Toggle_werrwolf");
        See(h, "标记未成功");
        var req = Last<protocol.v2.RecordIdentityRequest>(h);
        // uid 2 is alice; val 1 is what the Toggle_werrwolf choice sends.
        Assert.Equal((2, 1), (req.uid, req.val));
        // The seat still shows the werewolf sprite even though the answer reports a failed mark.
        Assert.Equal("langRen", EngineHost.Resolve(Seat2 + "/Comp_job/Img_job").GetComponent<UnityEngine.UI.Image>().sprite.name);
    }

    // A finger's press (down) or release (up) on the object at path.
    static void Press(string path, bool down)
    {
        // ExecuteHierarchy runs the event on the first object up the hierarchy that handles it, so
        // a press on a child reaches its button.
        var g = EngineHost.Resolve(path);
        var ev = new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current);
        if (down) UnityEngine.EventSystems.ExecuteEvents.ExecuteHierarchy(g, ev, UnityEngine.EventSystems.ExecuteEvents.pointerDownHandler);
        else UnityEngine.EventSystems.ExecuteEvents.ExecuteHierarchy(g, ev, UnityEngine.EventSystems.ExecuteEvents.pointerUpHandler);
    }

    [Fact]
    public void J21_ChatSendReceiveHistoryMicOrderAndHoldToTalk()
    {
        const string chat = "RoomUI/Comp_chat/";
        // The send answer is a notify whose message is already masked. GET_SHIFTS_MIC lists uids
        // 2, 5, 1.
        using var h = Room77(R("PLAYER_SEND_MESSAGE_REQUEST PlayerSendMessageRequest", "PLAYER_SEND_MESSAGE_NOTIFY", "PlayerSendMessageNotify", @"{""sendId"":1,""message"":""你是***吗""}") + ","
            + R("GET_SHIFTS_MIC_REQUEST GetShiftsMICRequest", "GET_SHIFTS_MIC_ANSWER", "GetShiftsMICAnswer", @"{""mics"":[2,5,1]}"));
        h.Tap(chat + "Comp_voicePanel/Btn_keybord");
        h.Tap(chat + "Comp_keybordPanel/Btn_send");
        // An empty send gives a prompt and no request.
        See(h, "发送不能为空");
        h.Type(chat + "Comp_keybordPanel/Input_chatData", "你是badword吗");
        h.Tap(chat + "Comp_keybordPanel/Btn_send");
        // Waits for the request to arrive before checking the screen.
        h.StepUntil(() => Last<protocol.v2.PlayerSendMessageRequest>(h) != null, 2);
        See(h, "Lbl_content \"你是***吗\"");
        h.Server.Push("PLAYER_SEND_MESSAGE_NOTIFY", "PlayerSendMessageNotify", @"{""sendId"":2,""message"":""我是好人""}");
        h.Server.Push("PLAYER_SEND_MESSAGE_NOTIFY", "PlayerSendMessageNotify", @"{""sendId"":2,""message"":""狼队悄悄话"",""extend"":""3,4""}");
        See(h, "Lbl_content \"我是好人\"");
        // The client masks with its own filter, giving seven stars for "badword". The shown line
        // comes from the server notify, which has three.
        Assert.Equal("你是*******吗", Last<protocol.v2.PlayerSendMessageRequest>(h).message);
        Assert.Contains("Lbl_content \"你是***吗\"", h.Screen);
        // 201 characters are over the limit, so a prompt appears instead of a send.
        h.Type(chat + "Comp_keybordPanel/Input_chatData", new string('长', 201));
        h.Tap(chat + "Comp_keybordPanel/Btn_send");
        See(h, "文字超出了长度");
        // The notify with extend "3,4" is expected not to reach tester's screen.
        Assert.DoesNotContain("悄悄话", h.Screen);
        h.Tap(chat + "Btn_chatContent");
        h.WaitFor("ChatMsgUI/scrollRect/grid");
        // The history lists tester's line and alice's line in the order they arrived, each with
        // its sender's name.
        Assert.Matches("chatItemText \"你是\\*\\*\\*吗\"(.|\n)*Lbl_name \"tester\"(.|\n)*chatItemText \"我是好人\"(.|\n)*Lbl_name \"alice\"", h.Screen);
        h.Tap("ChatMsgUI/Btn_back");
        Assert.False(h.Has("ChatMsgUI"));
        h.Tap("Comp_waitingbuttonUI/Btn_sequence");
        // From mic order 2, 5, 1, alice (uid 2) is expected on item [1] and tester (uid 1) on item
        // [2].
        h.StepUntil(() => System.Text.RegularExpressions.Regex.IsMatch(h.Screen, "grid/item\\(Clone\\)\\[1\\]/Lbl_name \"alice\"\\s+\\S+\\s+\\S+\\[2\\]/Lbl_name \"tester\"\\s+\\S+MicSequenceUI/Btn_back"), 2);
        h.Tap("MicSequenceUI/Btn_back");
        h.Step(0.1f);
        Assert.False(h.Has("MicSequenceUI"));

        h.Tap(chat + "Comp_keybordPanel/Btn_voice");
        const string trumpet = Seat1 + "/Img_trumpet";
        // While the button is held, the trumpet shows on tester's seat; it goes away on release.
        Press(chat + "Comp_voicePanel/Btn_holdSpeak", true);
        Assert.True(h.Has(trumpet));
        Press(chat + "Comp_voicePanel/Btn_holdSpeak", false);
        Assert.False(h.Has(trumpet));
        // Seat 1 becomes empty, so tester is a spectator: both hold-to-talk and the keyboard send
        // are refused.
        h.Server.Push("LEAVE_SIT_NOTIFY", "LeaveSitNotify", @"{""sitNumMap"":[{""key"":1,""value"":0},{""key"":2,""value"":2}],""operUid"":1}");
        See(h, "离开座位");
        Press(chat + "Comp_voicePanel/Btn_holdSpeak", true);
        See(h, "旁观不可发言");
        Assert.False(h.Has(trumpet));
        h.Tap(chat + "Comp_voicePanel/Btn_keybord");
        h.Tap(chat + "Comp_keybordPanel/Btn_send");
        See(h, "旁观不能发送消息");
        // Received is filled from the server side, so it is read under its lock. Only the badword
        // message was sent.
        lock (h.Server.Received) Assert.Single(h.Server.Received.Select(f => f.Message).OfType<protocol.v2.PlayerSendMessageRequest>());
    }

    // An ExecGameNotify for a phase as the server pushes it: day n, 20 s from now on the server clock.
    static void Phase(GameHarness h, int process, int day = 1, string more = "")
    {
        // timePoint is now in server milliseconds, so countdown 20 ends 20 s from now. The 0.3 s
        // step lets the phase apply.
        long now = System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        h.Server.Push("EXEC_GAME_NOTIFY", "ExecGameNotify", $@"{{""data"":{{""operProcess"":{process},""countdown"":20,""day"":{day},""dayornight"":1,""timePoint"":{now}{more}}}}}");
        h.Step(0.3f);
    }

    static string Exec(int type, string ender, int state = 0) =>
        R("PLAYER_EXEC_REQUEST PlayerExecRequest", "PLAYER_EXEC_ANSWER", "PlayerExecAnswer", $@"{{""state"":{state},""type"":{type},""ender"":""{ender}""}}");

    [Fact]
    public void J20_SeerRoundFromCardToReplay()
    {
        // Rule 0 answers the seer's check (type 4).
        using var h = Room77(Exec(4, "2:1"));
        // The ready countdown ends 5 s from now.
        h.Server.Push("ROOM_GAME_READY_NOTIFY", "RoomGameReadyNotify", $@"{{""finishPoint"":{System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + 5000}}}");
        h.WaitFor("Comp_startGame(Clone)/Comp_startGame/Lbl_normal");
        Begin(h);
        Assert.Contains("你的身份是<color=#fdfa03FF>预言家</color>", h.Screen);
        h.WaitFor("ShowJobUI/Comp_botton/Lbl_skillDes");
        Assert.Equal(("预言家", "每晚查验一人身份"), (h.Text("ShowJobUI/Comp_job/Lbl_JobName"), h.Text("ShowJobUI/Comp_botton/Lbl_skillDes")));
        Phase(h, -101);
        See(h, "第<size=36> 1 </size>夜");
        Phase(h, 3);
        See(h, "请选择你要验证的玩家");
        Assert.Contains("预言家请执行动作", h.Text("Comp_chatTips/Lbl_chatTips"));
        // Tapping one's own seat is refused without a request.
        h.Tap(Seat1);
        See(h, "不能验证自己");
        Assert.Null(Last<protocol.v2.PlayerExecRequest>(h));
        h.Tap(Seat2);
        See(h, "验明<color=#fdfa03>【2】</color>号身份为：");
        // type 4 with objs 2 is the check on seat 2.
        Assert.Equal((4, 2), (Last<protocol.v2.PlayerExecRequest>(h).type, Last<protocol.v2.PlayerExecRequest>(h).objs));

        Phase(h, -100);
        Phase(h, 7);
        See(h, "你是否要竞选警长");
        // Rule 0 is swapped before OK so the type 10 request gets a matching answer.
        Rule(h, 0, Exec(10, "1"));
        h.Tap("MessageBox(Clone)/Comp_Btn/OkButton");
        h.StepUntil(() => Last<protocol.v2.PlayerExecRequest>(h).type == 10 && Last<protocol.v2.PlayerExecRequest>(h).objs == 1, 2);
        h.Server.Push("STAND_NOTIFY", "StandNotify", @"{""standList"":[{""key"":1,""value"":0},{""key"":2,""value"":0}]}");
        See(h, "当前<color=#fdfa03FF>【1】号</color><color=#fdfa03FF>【2】号</color>举手参与警长竞选");
        Phase(h, 9);
        Assert.True(h.Has("Comp_inTheGameButton/Btn_tuiShui"), h.Screen);
        // uid 1 makes tester the speaker, which shows the mic-link prompt.
        h.Server.Push("PLAYER_SPEAK_NOTIFY", "PlayerSpeakNotify", $@"{{""uid"":1,""countdown"":30,""type"":0,""timePoint"":{System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()}}}");
        See(h, "连麦成功");
        Assert.Contains("1号</color>玩家请发言", h.Text("Comp_chatTips/Lbl_chatTips"));
        Rule(h, 0, R("PLAYER_END_SPEAK_REQUEST", "PLAYER_END_SPEAK_NOTIFY", "PlayerEndSpeakNotify", @"{""uid"":1}"));
        h.Tap("Comp_connect/Btn_endSpeak");
        h.StepUntil(() => h.Log.ToString().Contains("recv PLAYER_END_SPEAK_REQUEST"), 2);

        // With a rule that has no replies, votes get no answer; only what is sent is checked.
        Rule(h, 0, R("PLAYER_EXEC_REQUEST PlayerExecRequest"));
        // Each tuple is (phase, expected exec type, vote type). The second round's result is the
        // second item, [2], in the poll list.
        foreach (var (phase, type, vote) in new[] { (12, 12, 11), (20, 19, 15) })
        {
            Phase(h, phase);
            h.Tap(Seat2);
            h.StepUntil(() => Last<protocol.v2.PlayerExecRequest>(h).type == type && Last<protocol.v2.PlayerExecRequest>(h).objs == 2, 2);
            h.Server.Push("VOTE_NOTIFY", "VoteNotify", $@"{{""voteList"":[{{""key"":1,""value"":2}}],""voteType"":{vote}}}");
            See(h, "PollResultsUI/Comp_scrollRect/Comp_scrollRectGrid/Comp_rootItem(Clone)" + (phase == 12 ? "" : "[2]") + "/Comp_result/Lbl_result \"2号 票数最多\"");
            h.Tap("PollResultsUI/Btn_back");
            // Only the first round's vote leads to the sheriff being elected.
            if (phase != 12) continue;
            h.Server.Push("PLAYER_EXEC_NOTIFY", "PlayerExecNotify", @"{""uid"":2,""type"":13}");
            See(h, "2号玩家当选警长");
            See(h, "PublicityUI/Comp_titleTips/Lbl_title \"警长当选公示\"");
        }

        h.Server.Push("WILL_END_GAME_NOTIFY", "WillEndGameNotify", "{}");
        See(h, "正在结算中");
        h.Server.Push("END_GAME_NOTIFY", "EndGameNotify", @"{""info"":{""id"":""g1"",""win"":0,""winPlayers"":[1],""player"":[{""uid"":2,""num"":2,""name"":""alice"",""job"":1,""deadReason"":1},{""uid"":1,""num"":1,""name"":""tester"",""job"":2}],
""point"":[{""progressType"":3,""exec"":[{""key"":1,""value"":2}],""execType"":3,""day"":1}],""name"":""夜房"",""roomType"":9},""sitNumMap"":[{""key"":1,""value"":1},{""key"":2,""value"":2}],""winGold"":30,""failedGold"":10}");
        h.WaitFor("SettlementUI/Comp_botton/Btn_replay");
        // winGold 30 shows as "x30" on the winning good side, and failedGold 10 as "x10" on the
        // werewolf side.
        Assert.Equal(("x30", "x10"), (h.Text("goodPersonCamp/shengli/jinbi/Lbl_num"), h.Text("werewolfCamp/shibai/jinbi/Lbl_num")));
        Assert.Equal(("<color=#41b516>tester</color>", "预言家", "alice", "狼人"), (h.Text("goodPersonCamp/Comp_playerList/Comp_playerItem(Clone)/Lbl_name"), h.Text("goodPersonCamp/Comp_playerList/Comp_playerItem(Clone)/Lbl_jobName"),
            h.Text("werewolfCamp/Comp_playerList/Comp_playerItem(Clone)/Lbl_name"), h.Text("werewolfCamp/Comp_playerList/Comp_playerItem(Clone)/Lbl_jobName")));
        h.Tap("SettlementUI/Comp_botton/Btn_replay");
        See(h, "Lbl_detail \"预言家执行行动\"");
        // Matching only from GameReplayUI on keeps the replay checks from hitting other screens.
        string replay = h.Screen.Substring(h.Screen.IndexOf("GameReplayUI"));
        Assert.Matches("Lbl_detail \"游戏开始\"(.|\n)*Lbl_detail \"游戏结束\"", replay);
        Assert.Contains("Lbl_sitNum \"1号\"", replay);
    }

    [Fact]
    public void J20_ExecAnswerFailureStatesPromptAndKeepTheTurn()
    {
        // The answer starts at state 1; each round swaps in the next state and taps seat 2 again.
        using var h = Room77(Exec(4, "2:1", 1));
        Begin(h);
        Phase(h, 3);
        string[] prompts = { "", "操作失败", "不在操作时间内", "不能和前一天守卫同一人", "死人不能操作", "你已经死亡不能操作", "你已经操作过了" };
        for (int state = 1; state < prompts.Length; state++)
        {
            Rule(h, 0, Exec(4, "2:1", state));
            h.Tap(Seat2);
            See(h, prompts[state]);
        }
        // No check result is ever shown, because every answer failed.
        Assert.DoesNotContain("验明", h.Screen);
    }
}

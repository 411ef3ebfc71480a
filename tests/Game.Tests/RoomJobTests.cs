// Jobs J15-J19 from the program's start: rejoin and room links, the room list, quick join, creating a room,
// and the room's waiting phase; with the enter-room answers and the create form's checks they rest on.
using System.Linq;
using com.moblink.unity3d;
using UnityEngine;
using Xunit;
using static GameHarness;

[Collection("Engine")]
public class RoomJobTests
{
    const string Ok = "MessageBox(Clone)/Comp_Btn/OkButton", Room = "RoomUI/Comp_topUI/Lbl_roomName";

    /// <summary>
    /// Wraps rule fragments in a {"game":[...]} document and parses it, so a test can build one
    /// rule and pick it out with .Game[i] to swap into the running server's rule list.
    /// </summary>
    static GameServer.Rules Game(params string[] rules) => GameServer.Rules.Parse("{\"game\":[" + string.Join(",", rules) + "]}");

    /// <summary>
    /// State 0 lets the player in. The search test maps states 1 to 5 to refusal prompts.
    /// </summary>
    static string Enter(int state, int room = 77) => R("ENTER_ROOM_REQUEST EnterRoomRequest", "ENTER_ROOM_ANSWER", "EnterRoomAnswer", $@"{{""state"":{state},""roomId"":{room}}}");

    // Room 77 "夜房", 9 players (seer, witch), seat 2 held by uid 2 "alice", seats 1 and 3 free.
    static string Info(string name = "夜房", string mold = "LIST_9_Q") => R("GET_ROOM_INFO_REQUEST", "GET_ROOM_INFO_ANSWER", "GetRoomInfoAnswer",
        $@"{{""room"":{{""baseInfo"":{{""roomId"":77,""name"":""{name}"",""roomType"":9,""isShow"":true,""moldType"":""{mold}"",
""jobs"":[{{""key"":1,""value"":3}},{{""key"":2,""value"":1}},{{""key"":4,""value"":1}}]}},
""sitNumMap"":[{{""key"":1,""value"":0}},{{""key"":2,""value"":2}},{{""key"":3,""value"":0}}],""sitReayMap"":[{{""key"":2,""value"":0}}],""roles"":[{{""uid"":2,""name"":""alice""}}]}}}}");

    // The rules that get a player into room 77 with seats: an enter answer with state 0, then the room info.
    static readonly string RoomRules = Enter(0) + "," + Info() + ","
        + R("QUIK_ENTER_ROOM_REQUEST QuikEnterRoomRequest", "ENTER_ROOM_ANSWER", "EnterRoomAnswer", @"{""state"":0,""roomId"":77}");

    // The test's rules before the shipped login rules (the first matching rule answers); the player has
    // answered the quiz question (so the lobby goes on to rejoin), last played in room lastRoom, and the
    // server pushes the game stats the room reads.
    static string Rules(string rules, int lastRoom = 0)
    {
        // The clientSetting value is a JSON string that itself holds JSON, hence the escaped
        // quotes. The same rule also sends a PlayerGameRondaDataNotify after the answer.
        string world = R("ENTER_WORLD_REQUEST", "ENTER_WORLD_ANSWER", "EnterWorldAnswer", @"{""clientSetting"":""{\""openAnswerQuestionUI\"":2}"",
""player"":{""uid"":1,""name"":""tester"",""gold"":1000,""money"":100,""equips"":{},""lastRoomId"":" + lastRoom + "}}",
            "PLAYER_GAME_RONDA_DATA_NOTIFY", "PlayerGameRondaDataNotify", @"{""data"":{}}");
        return Shipped(rules + "," + world);
    }

    // Signs in like LoginToLobby, but the lobby may go straight on into a room.
    static void SignIn(GameHarness h)
    {
        h.StartToLogin();
        h.Type("UserNameInputField", "tester");
        h.Tap("LoginUI/OKButton");
        h.WaitFor("ServerListUI/Cmp_SelectServer/Btn_EnterGame");
        // Gives the server list a tenth of a second of engine time before the enter tap; the
        // channel-pay test does the same.
        h.Step(0.1f);
        h.Tap("ServerListUI/Cmp_SelectServer/Btn_EnterGame");
        h.StepUntil(() => h.Has("MainUI/Comp_topUI/Lbl_name") || h.Has(Room));
    }

    // From the lobby into room 77 (quick join, 9 players) with RoomRules; waits for the seats.
    static void EnterRoom(GameHarness h)
    {
        h.Tap("MainUI/Comp_BottonUI/Btn_quickJoin");
        h.Tap("QuickJoinUI/Comp_beijing/Btn_nineNovice");
        // The title shows the room name with its id in brackets, so "夜房(77)" proves that room 77's
        // info arrived and not just the enter answer.
        h.StepUntil(() => h.Has(Room) && h.Text(Room) == "夜房(77)");
    }

    [Fact]
    public void J19_SeatReadySpectatorsAndExitWithMiddlePanelTexts()
    {
        // Login, quick join into the nine-player room, then the seat, ready, spectator and exit
        // flows. The server rules are swapped during the test so that each new request gets an
        // answer.
        using var h = new GameHarness(Rules(RoomRules));
        h.LoginToLobby();
        EnterRoom(h);
        // The room joins channel 77, its room id, as user 1; the test waits for that callback line
        // in the log.
        h.StepUntil(() => h.Log.ToString().Contains("joinChannel callback uid: 1, channel: 77"));
        // The middle panel announces the room's quick-join kind.
        See(h, "【9人快捷】");
        // Tapping ready while unseated only shows the not-in-a-seat prompt, and no
        // ChangeReadyRequest may reach the server.
        h.Tap("Comp_waitingbuttonUI/Btn_ready");
        See(h, "你并没有在座位上");
        Assert.Null(Last<protocol.v2.ChangeReadyRequest>(h));
        // After sitting, seat 1 maps to uid 1 and the ready map lists seats 1 and 2 at 0. The same
        // seat maps are reused when another player enters.
        const string sat = @"""sitNumMap"":[{""key"":1,""value"":1},{""key"":2,""value"":2},{""key"":3,""value"":0}],""sitReayMap"":[{""key"":1,""value"":0},{""key"":2,""value"":0}],""operUid"":1";
        // Game replaces the whole rule list, so the order here fixes the indices used later: index
        // 1 is the ready rule.
        h.Server.Rules = Game(
            R("SIT_REQUEST SitRequest", "SIT_NOTIFY", "SitNotify", "{" + sat + "}"),
            R("CHANGE_READY_REQUEST ChangeReadyRequest", "CHANGE_READY_NOTIFY", "ChangeReadyNotify", @"{""roleId"":1,""readyState"":1}"),
            R("LEAVE_SIT_REQUEST LeaveSitRequest", "LEAVE_SIT_NOTIFY", "LeaveSitNotify", @"{""sitNumMap"":[{""key"":1,""value"":0},{""key"":2,""value"":2}],""operUid"":1}"),
            R("EXIT_ROOM_REQUEST ExitRoomRequest", "EXIT_ROOM_ANSWER", "ExitRoomAnswer", @"{""state"":0}"));
        h.Tap("Comp_waitingbuttonUI/Btn_goSeat");
        // The seat notice names the player and seat 1, both taken from the SitNotify.
        See(h, "【tester】</color>进入座位<color=#fdfa03>【1号】");
        // h.Screen is the failure message, so a failing check prints the UI tree.
        Assert.True(h.Has("Btn_leaveSeat") && !h.Has("Btn_goSeat"), h.Screen);
        h.Tap("Comp_waitingbuttonUI/Btn_ready");
        h.StepUntil(() => h.Has("Btn_cancelReady") && !h.Has("Btn_ready"));
        Assert.Equal(1, Last<protocol.v2.ChangeReadyRequest>(h).readyState);
        // Only the ready rule at index 1 is replaced, so its notify now reports readyState 0 for
        // the cancel.
        h.Server.Rules.Game[1] = Game(R("CHANGE_READY_REQUEST ChangeReadyRequest", "CHANGE_READY_NOTIFY", "ChangeReadyNotify", @"{""roleId"":1,""readyState"":0}")).Game[0];
        h.Tap("Comp_waitingbuttonUI/Btn_cancelReady");
        h.StepUntil(() => h.Has("Btn_ready") && !h.Has("Btn_cancelReady"));
        Assert.Equal(0, Last<protocol.v2.ChangeReadyRequest>(h).readyState);

        // Uid 3 enters but holds no seat in these maps, so it should be listed among the
        // spectators, while uid 2, seated at 2, should not be.
        h.Server.Push("ENTER_ROOM_NOTIFY", "EnterRoomNotify", @"{""role"":{""uid"":3,""name"":""bob""}," + sat + "}");
        h.Step(0.2f);
        h.Tap("Comp_topUI/Btn_spectator");
        h.WaitFor("SpectatorUI");
        Assert.Contains("\"bob\"", h.Screen);
        // Only the text after SpectatorUI is searched, because uid 2's name also appears elsewhere
        // on the screen.
        Assert.DoesNotContain("\"alice\"", h.Screen.Substring(h.Screen.IndexOf("SpectatorUI")));
        h.Tap("SpectatorUI/Btn_back");

        // Leaving the seat asks for confirmation first; Ok sends the LeaveSitRequest, whose notify
        // frees seat 1.
        h.Tap("Comp_waitingbuttonUI/Btn_leaveSeat");
        See(h, "是否离座");
        h.Tap(Ok);
        See(h, "【tester】</color>离开座位<color=#fdfa03>【1号】");
        h.StepUntil(() => h.Has("Btn_goSeat"));
        // Leaving the room warns that game hints will be lost. Confirming sends ExitRoomRequest
        // and returns to the lobby.
        h.Tap("Comp_topUI/Btn_back");
        See(h, "退出房间将会失去对局提示信息");
        h.Tap(Ok);
        h.WaitFor("MainUI/Comp_BottonUI/Btn_roomList");
        Assert.False(h.Has("RoomUI"));
        // Leaving the room must also leave the channel it joined.
        h.StepUntil(() => h.Log.ToString().Contains("onLeaveChannel callback"), 2);
    }

    // The lobby asks for the last room and rejoins a running game; a dead player is asked first, and after a
    // "no" the unfinished-room button enters it.
    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void J15_RejoinUnfinishedGameDeadPlayerIsAskedFirst(int dead)
    {
        // The last room is 77 with process 1, and seat 1 carries the theory's dead value. lastRoom
        // 77 is also written into the player record.
        using var h = new GameHarness(Rules(R("GET_LAST_ROOM_REQUEST", "GET_LAST_ROOM_ANSWER", "GetLastRoomAnswer",
            @"{""room"":{""roomId"":77,""process"":1,""isShow"":true,""sit"":[{""key"":2,""value"":0},{""key"":1,""value"":" + dead + "}]}}") + "," + RoomRules, 77));
        SignIn(h);
        // With dead 0 the lobby enters the room with no question asked; with dead 1 it asks first.
        if (dead == 1)
        {
            See(h, "你本次对局已死亡，是否进入");
            // Cancel declines. The room must stay closed, and the lobby offers the unfinished-room
            // button instead.
            h.Tap("MessageBox(Clone)/Comp_Btn/CancelButton");
            h.WaitFor("MainUI/Comp_BottonUI/Btn_unFinishedRoom");
            Assert.False(h.Has(Room));
            h.Tap("MainUI/Comp_BottonUI/Btn_unFinishedRoom");
        }
        h.StepUntil(() => h.Has(Room) && h.Text(Room) == "夜房(77)");
        // Both paths end in an EnterRoomRequest for room 77.
        Assert.Equal(77, Last<protocol.v2.EnterRoomRequest>(h).roomId);
    }

    [Fact]
    public void J15_SharedRoomLinkEntersOnStartAndInTheHall()
    {
        using var h = new GameHarness(Rules(Enter(0, 88) + "," + Info("链接房") + ","
            + R("EXIT_ROOM_REQUEST", "EXIT_ROOM_ANSWER", "ExitRoomAnswer", @"{""state"":0}")));
        System.IO.File.WriteAllText(EngineHost.AndroidSettingsPath, "linkRoomId=88"); // the phone opens the game from a shared room link
        SignIn(h);
        // The enter answer is for 88, but the room info still reports id 77, so the title reads
        // "链接房(77)".
        h.StepUntil(() => h.Has(Room) && h.Text(Room) == "链接房(77)");
        // The requested id comes from linkRoomId in the settings file.
        Assert.Equal(88, Last<protocol.v2.EnterRoomRequest>(h).roomId);
        h.Tap("Comp_topUI/Btn_back");
        h.Tap(Ok);
        h.WaitFor("MainUI/Comp_BottonUI/Btn_roomList");
        // A MobLink scene restored while in the lobby carries roomid as the string "89"; the lobby
        // must turn it into an enter request for room 89.
        var link = new MobLinkScene();
        link.customParams["roomid"] = "89";
        MobLink.RestoreScene(link);
        h.StepUntil(() => Last<protocol.v2.EnterRoomRequest>(h).roomId == 89, 2);
    }

    [Fact]
    public void J17_QuickJoinEachKindLockedKindPromptsUntilVip()
    {
        // This quick-join rule gets no answer arguments, so the player stays on the quick-join
        // screen through all four taps.
        using var h = new GameHarness(Rules(R("QUIK_ENTER_ROOM_REQUEST QuikEnterRoomRequest") + "," + Info()));
        h.LoginToLobby();
        h.Tap("MainUI/Comp_BottonUI/Btn_quickJoin");
        foreach (var kind in new[] { "sixNovice", "nineNovice", "twelveStandard", "twelveSuperior" })
            h.Tap("QuickJoinUI/Comp_beijing/Btn_" + kind);
        // The fourth kind needs VIP1, so it only prompts.
        See(h, "VIP1解锁12人高阶场");
        h.Step(0.1f);
        // Received is locked while it is read, because frames may be added to it during the
        // enumeration.
        lock (h.Server.Received)
            Assert.Equal(new[] { 0, 1, 2 }, h.Server.Received.Select(f => f.Message).OfType<protocol.v2.QuikEnterRoomRequest>().Select(q => q.moldType));
        // Pushing VIPLEVEL 1 unlocks the superior kind.
        h.Server.Push("PLAYER_MODIFY_ATTRIB", "PlayerModifyAttribAnswer", @"{""type"":""VIPLEVEL"",""data"":1}");
        // Game(RoomRules).Game[2] is RoomRules' quick-join rule, which answers state 0 for room
        // 77. It replaces the rule without answers at index 0.
        h.Server.Rules.Game[0] = Game(RoomRules).Game[2];
        h.Step(0.1f);
        h.Tap("QuickJoinUI/Comp_beijing/Btn_twelveSuperior");
        h.StepUntil(() => h.Has(Room) && h.Text(Room) == "夜房(77)");
        // moldType 3 is the twelve-player superior kind.
        Assert.Equal(3, Last<protocol.v2.QuikEnterRoomRequest>(h).moldType);
    }

    /// <summary>
    /// One six-seat room per id, named name plus id, with seat 1 taken so each row reads (1/6).
    /// Room 2 gets isShow false.
    /// </summary>
    static string Rooms(string mold, string name, params int[] ids) => string.Join(",", ids.Select(i =>
        $@"{{""roomId"":{i},""name"":""{name}{i}"",""roomType"":6,""isShow"":{(i != 2 ? "true" : "false")},""moldType"":""{mold}"",""sit"":[{{""key"":1,""value"":1}}],""jobs"":[{{""key"":2,""value"":1}}]}}"));

    static string GetRooms(string mold, params int[] ids) =>
        R("GET_ROOMS_REQUEST GetRoomsRequest", "GET_ROOMS_ANSWER", "GetRoomsAnswer", $@"{{""rooms"":[{Rooms(mold, "房", ids)}]}}");

    // A finger swipes the kind carousel until the kind's item is centred; the list asks for that kind's rooms.
    static void Swipe(GameHarness h, string kind, int mold, string rule)
    {
        // Swaps rule 0, the room-list rule in the list test, for this kind's rooms before the drag
        // asks for them.
        h.Server.Rules.Game[0] = Game(rule).Game[0];
        EngineHost.Drag("RoomListUI/ScrollRect/scrollRectGrid/" + kind);
        // The null-conditional keeps the wait working even before any GetRoomsRequest has been
        // recorded.
        h.StepUntil(() => Last<protocol.v2.GetRoomsRequest>(h)?.moldType == mold, 2);
        h.Step(0.2f);
    }

    [Fact]
    public void J16_RoomListByKindPagesRefreshesAndJoinsARow()
    {
        const string grid = "RoomListUI/Comp_middle/ListView/grid";
        // The first page returns rooms 1 to 32. The by-ids rule answers only room 31, named 新31,
        // for ids 31 and 32. The update rule marks room 1 as in process with seats 2 and 3 also
        // taken.
        using var h = new GameHarness(Rules(GetRooms("LIST_6_N", Enumerable.Range(1, 32).ToArray()) + ","
            + R("GET_ROOMS_BY_IDS_REQUEST GetRoomsByIdsRequest", "GET_ROOMS_BY_IDS_ANSWER", "GetRoomsByIdsAnswer", $@"{{""rooms"":[{Rooms("LIST_6_N", "新", 31)}],""ids"":[31,32]}}") + ","
            + R("UPDATE_ROOMS_BY_IDS_REQUEST UpdateRoomsByIdsRequest", "UPDATE_ROOMS_BY_IDS_ANSWER", "UpdateRoomsByIdsAnswer",
                @"{""rooms"":[{""roomId"":1,""isShow"":true,""process"":1,""sit"":[{""key"":1,""value"":1},{""key"":2,""value"":5},{""key"":3,""value"":6}]}],""ids"":[1]}") + "," + RoomRules));
        h.LoginToLobby();
        h.Tap("MainUI/Comp_BottonUI/Btn_roomList");
        // The list opens on the 6-player kind; a screen shows its first rows, and a drag at the list's end asks for the next rooms.
        h.StepUntil(() => h.Screen.Contains("Lbl_HouseName \"房8\""));
        // moldType 0 is the six-player novice kind, where the list opens.
        Assert.Equal(0, Last<protocol.v2.GetRoomsRequest>(h).moldType);
        // Only rows up to 房8 are drawn at first.
        Assert.DoesNotContain("Lbl_HouseName \"房9\"", h.Screen);
        Assert.Null(Last<protocol.v2.GetRoomsByIdsRequest>(h));
        // Dragging row 8 reaches the list's end. Of the 32 rooms, rows through 房30 then show, and
        // ids 31 and 32 are asked for by id; only 31 comes back.
        EngineHost.Drag(grid + "/item(Clone)[8]");
        h.StepUntil(() => h.Screen.Contains("\"新31\""));
        Assert.Equal(new[] { 31, 32 }, Last<protocol.v2.GetRoomsByIdsRequest>(h).ids);
        Assert.Contains("Lbl_HouseName \"房30\"", h.Screen);
        Assert.Contains("item(Clone)[1]/Lbl_PlayerNum \"(1/6)\"", h.Screen);

        // After 10.5 s of engine time the list has asked for updates; only the first 31 ids are
        // compared, as the request may carry more.
        h.Step(10.5f);
        Assert.Equal(Enumerable.Range(1, 31), Last<protocol.v2.UpdateRoomsByIdsRequest>(h).ids.Take(31));
        // Room 1's update lists three taken seats, so its row reads (3/6).
        h.StepUntil(() => h.Screen.Contains("Lbl_PlayerNum \"(3/6)\""), 2);
        // Pull-down refresh: a drag on the list that ends asks again.
        h.Server.Rules.Game[0] = Game(R("GET_ROOMS_REQUEST GetRoomsRequest", "GET_ROOMS_ANSWER", "GetRoomsAnswer", $@"{{""rooms"":[{Rooms("LIST_6_N", "拉", 5)}]}}")).Game[0];
        EngineHost.Drag("RoomListUI/Comp_middle/ListView");
        // The refreshed answer replaces the old rows: 拉5 shows and 房30 is gone.
        See(h, "Lbl_HouseName \"拉5\"", 2);
        Assert.DoesNotContain("\"房30\"", h.Screen);

        // While still at VIP0, tapping the only row of the superior kind shows the VIP1 prompt
        // instead of entering.
        Swipe(h, "_12superior", 3, GetRooms("LIST_12_H", 40));
        h.Tap(grid + "/item(Clone)[1]");
        See(h, "VIP1解锁12人高阶场");
        Swipe(h, "_9Novice", 1, GetRooms("LIST_9_Q", 77, 2));
        // Room 2 has isShow false, and its row shows the lock icon.
        Assert.True(h.Has(grid + "/item(Clone)/Img_lock"), h.Screen);
        h.Tap(grid + "/item(Clone)[1]");
        h.StepUntil(() => h.Has(Room) && h.Text(Room) == "夜房(77)");
        // Exactly one EnterRoomRequest was sent, which shows that the locked superior row sent
        // none.
        lock (h.Server.Received) Assert.Single(h.Server.Received.Select(f => f.Message).OfType<protocol.v2.EnterRoomRequest>());
    }

    [Fact]
    public void J16_SearchByRoomIdAndEnterAnswerStates()
    {
        using var h = new GameHarness(Rules(Enter(1) + "," + Info()));
        h.LoginToLobby();
        h.Tap("MainUI/Comp_BottonUI/Btn_roomList");
        h.Tap("RoomListUI/Comp_topUI/Btn_SearchRoom");
        h.Tap("Comp_searchPanel/Btn_EnterRoom");
        // An empty room id is refused on the client with a prompt.
        See(h, "房间号不能为空");
        // The index equals the answer state, so prompts[0] is never shown; state 3, for example,
        // shows 上一轮游戏未结束.
        string[] prompts = { "", "房间不存在", "玩家正在游戏中", "上一轮游戏未结束", "房间人数已达上线", "未达到进入房间条件" };
        for (int state = 1; state <= 5; state++)
        {
            // Each state from 1 to 5 gets its own enter rule, and each one must only prompt, never
            // open the room.
            h.Server.Rules.Game[0] = Game(Enter(state)).Game[0];
            h.Type("Comp_searchPanel/Comp_InputRoomID", "77");
            h.Tap("Comp_searchPanel/Btn_EnterRoom");
            See(h, prompts[state]);
            Assert.False(h.Has(Room));
        }
        h.Server.Rules.Game[0] = Game(Enter(0)).Game[0];
        h.Type("Comp_searchPanel/Comp_InputRoomID", "77");
        h.Tap("Comp_searchPanel/Btn_EnterRoom");
        h.StepUntil(() => h.Has(Room) && h.Text(Room) == "夜房(77)");
        Assert.Equal(77, Last<protocol.v2.EnterRoomRequest>(h).roomId);
    }

    [Fact]
    public void J18_CreateRoomFormChecksThenRoomOpens()
    {
        const string form = "CreateRoomUI/";
        // Create first answers state 1. The loop below swaps in states 1 to 4, and the last rule
        // answers 0 together with an enter answer.
        using var h = new GameHarness(Rules(R("CREATE_ROOM_REQUEST CreateRoomRequest", "CREATE_ROOM_ANSWER", "CreateRoomAnswer", @"{""state"":1}") + "," + Info("狼窝")));
        h.LoginToLobby();
        h.Tap("MainUI/Comp_BottonUI/Btn_roomList");
        h.Tap("RoomListUI/Comp_botton/Btn_CreateRoom");
        h.WaitFor(form + "Btn_create");
        // The name field starts as the player's name followed by 的房间.
        Assert.Contains("Comp_InputRoomName [input \"tester的房间\"]", h.Screen);
        Assert.Equal("(2/2)", h.Text(form + "Comp_chooseRole/Lbl_chooseRole"));
        h.Tap(form + "Comp_chooseRole/Toggle_robber");
        // The robber cannot be picked in the default six-player room, so only a prompt appears.
        See(h, "6人间无法使用盗贼身份");
        // An empty name and an eleven-character name are both refused; 一二三四五六七八九十壹 is 11
        // characters.
        foreach (var (name, prompt) in new[] { ("", "名字不能为空"), ("一二三四五六七八九十壹", "房间名超出了长度") })
        {
            h.Type(form + "Comp_InputRoomName", name);
            h.Tap(form + "Btn_create");
            See(h, prompt);
        }
        h.Type(form + "Comp_InputRoomName", "狼窝");
        EngineHost.Drag(form + "Comp_playerNum/ScrollRect/scrollRectGrid/Format9");
        // Dragging to Format9 switches to nine players, and the label goes from (2/2) to (3/3).
        h.StepUntil(() => h.Text(form + "Comp_chooseRole/Lbl_chooseRole") == "(3/3)", 1);
        h.Tap(form + "Comp_chooseRole/Toggle_guard");
        // The guard makes it (4/3): the toggle goes past the limit, but create then refuses and
        // asks for exactly 3.
        Assert.Equal("(4/3)", h.Text(form + "Comp_chooseRole/Lbl_chooseRole"));
        h.Tap(form + "Btn_create");
        See(h, "请选择3个神职");
        h.Tap(form + "Comp_chooseRole/Toggle_guard");
        h.Tap(form + "Comp_chooseRole/Toggle_robber");
        h.Tap(form + "Comp_speakingTime/Toggle_30");
        h.Tap(form + "Comp_notPublic/Toggle_notPublic");
        string[] prompts = { "房间不存在", "玩家正在游戏中", "上轮游戏未结束", "系统错误" };
        for (int state = 1; state <= 4; state++)
        {
            // Only the reply of rule 0 is swapped, so the same request keeps matching while the
            // answer state steps from 1 to 4; prompts[state - 1] lines them up.
            h.Server.Rules.Game[0].Replies[0] = Game(R("X", "CREATE_ROOM_ANSWER", "CreateRoomAnswer", $@"{{""state"":{state}}}")).Game[0].Replies[0];
            h.Tap(form + "Btn_create");
            See(h, prompts[state - 1]);
        }
        // The answer closes the form; the server then puts the player in the new room.
        h.Server.Rules.Game[0] = Game(R("CREATE_ROOM_REQUEST CreateRoomRequest", "CREATE_ROOM_ANSWER", "CreateRoomAnswer", @"{""state"":0}",
            "ENTER_ROOM_ANSWER", "EnterRoomAnswer", @"{""state"":0,""roomId"":77}")).Game[0];
        h.Tap(form + "Btn_create");
        h.StepUntil(() => h.Has(Room) && h.Text(Room) == "狼窝(77)");
        Assert.False(h.Has("CreateRoomUI"));
        var req = Last<protocol.v2.CreateRoomRequest>(h);
        // isShow false comes from the not-public toggle, roomType 9 from Format9 and speakTime 30
        // from Toggle_30.
        Assert.Equal(("狼窝", false, 9, 30, 1), (req.name, req.isShow, req.roomType, req.speakTime, req.moldType));
        // The jobs are sorted before comparing, so the check does not depend on the order they are
        // sent in.
        Assert.Equal(new[] { 2, 3, 4, 6 }, req.jobs.OrderBy(j => j));
    }
}

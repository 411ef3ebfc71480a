// Jobs J04, J11-J14: account login through the server list into the lobby, world login states, create role,
// stay connected (heartbeat, kick-outs, lost link), log out and the back key.
using System.Threading;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class WorldLoginJobTests
{
    /// <summary>
    /// UI paths shared by the tests: the confirm button of the cloned message box, the Enter Game
    /// button on the server list, and the lobby's player name label, whose presence means the
    /// client reached the lobby.
    /// </summary>
    const string Box = "MessageBox(Clone)/Comp_Btn/OkButton", Enter = "ServerListUI/Cmp_SelectServer/Btn_EnterGame", Name = "MainUI/Comp_topUI/Lbl_name";
    const string Servers = @"{""web"":[{""path"":""/GameConfigAndroid/GameConfig.txt"",""body"":{""1.0.0"":{""recommendServer"":""1"",""loginServerList"":[
        {""Id"":""1"",""Name"":""关服"",""Line"":""1区"",""Status"":-1,""loadBalancingList"":[{""IP"":""127.0.0.1"",""Port"":7701}]},
        {""Id"":""2"",""Name"":""二服"",""Line"":""2区"",""Status"":2,""loadBalancingList"":[{""IP"":""127.0.0.1"",""Port"":7701}]}]}}}],""game"":[";

    /// <summary>
    /// string.Replace leaves the rules unchanged when `from` is absent, so a stale pattern silently
    /// runs the test against the default lobby.
    /// </summary>
    static string Lobby(string from, string to) => GameHarness.Lobby.Replace(from, to);

    /// <summary>
    /// Logs in with the given account name and returns once the server list shows Enter. The
    /// harness is not disposed here; each caller owns it through `using`.
    /// </summary>
    static GameHarness ToServerList(string rules, string name)
    {
        var h = new GameHarness(rules);
        h.StartToLogin();
        h.Type("UserNameInputField", name);
        h.Tap("LoginUI/OKButton");
        h.WaitFor(Enter);
        return h;
    }

    [Theory]
    [InlineData("alice")]
    [InlineData("bob")]
    public void J04_ServerListChoosesTheServerThenTheAccountLogsIn(string name)
    {
        // With the recommended server 1 preselected, tapping Enter must send nothing to the game
        // server; the step of one second gives the client time to do so if it would.
        using var h = ToServerList(Servers + GameHarness.LobbyGame + "]}", name);
        Assert.Equal("关服", h.Text("Cmp_SubSelectServer/Lbl_ServerName"));
        h.Tap(Enter);
        h.Step(1);
        Assert.Empty(h.Server.Received);
        h.Tap("Cmp_SubSelectServer");
        Assert.Equal("<color='#db1c41'>爆满</color>", h.Text("Cmp_ServerItem(Clone)/Lbl_ServerStatus"));
        h.Tap("Cmp_ServerItem(Clone)");
        h.WaitFor(Name);
        Assert.Contains(@"recv LOGIN_REQUEST LoginRequest {""user"":""username=" + name + @""",""password"":"""",""ssoType"":""TEST""}", h.Log.ToString());
        Assert.Equal("tester", h.Text(Name));
        Assert.Equal("1000", h.Text("MainUI/.../Lbl_goldNum"));
        Assert.Equal("100", h.Text("MainUI/.../Lbl_diamondNum"));
        // After logging back out and in, the label must show server 2, so the last chosen server
        // wins over the recommended one.
        h.Tap("MainUI/.../Btn_setting");
        h.Tap("SettingUI/.../Btn_backAccount");
        h.WaitFor("LoginUI/OKButton", 5);
        h.Tap("LoginUI/OKButton");
        h.WaitFor(Enter, 5);
        Assert.Equal("二服", h.Text("Cmp_SubSelectServer/Lbl_ServerName"));
    }

    [Fact]
    public void J04_EmptyNameAndRefusedLoginsShowTheirPrompts()
    {
        // Each case gets its own harness, disposed before the next one starts.
        using (var h = new GameHarness(GameHarness.Lobby))
        {
            h.StartToLogin();
            h.Type("UserNameInputField", "");
            h.Tap("LoginUI/OKButton");
            h.StepUntil(() => h.Screen.Contains("请输入账号"), 2);
        }
        // Changing the state that precedes sessionId from 0 to 1 refuses the account login; the
        // client must fall back to the login screen without reaching the lobby.
        using (var h = ToServerList(Lobby(@"""state"":0,""sessionId""", @"""state"":1,""sessionId"""), "alice"))
        {
            h.Tap(Enter);
            h.StepUntil(() => h.Screen.Contains("登录验证失败"), 5);
            Assert.True(h.Has("LoginUI/Lbl_version") && !h.Has(Name));
        }
        // State 3 carries its text in extParameter, and that text must appear in a message box.
        using (var h = ToServerList(Lobby(@"""state"":0,""sessionId""", @"""state"":3,""extParameter"":""账号已冻结"",""sessionId"""), "alice"))
        {
            h.Tap(Enter);
            h.WaitFor(Box, 5);
            Assert.Contains("账号已冻结", h.Screen);
        }
    }

    [Theory]
    [InlineData(3, "该线路拥挤")]
    [InlineData(4, "该角色封禁")]
    [InlineData(1000, "暂未开服，敬请期待")]
    [InlineData(1, "角色已经在线")]
    public void J11_WorldLoginStatesShowTheirPrompts(int state, string text)
    {
        // Here the replaced state is the one before roleId, the world login answer, so each state
        // maps to its own prompt and the lobby is never reached.
        using var h = ToServerList(Lobby(@"""state"":0,""roleId"":1", @"""state"":" + state + @",""roleId"":1"), "alice");
        h.Tap(Enter);
        h.StepUntil(() => h.Screen.Contains(text), 20);
        Assert.False(h.Has(Name));
    }

    [Fact]
    public void J11_QueuePanelCountsDownThenEnterWorldGoesOnOrFails()
    {
        using var h = ToServerList(Lobby(@"""isWaiting"":false", @"""isWaiting"":true,""waitingIndex"":5"), "alice");
        h.Tap(Enter);
        h.StepUntil(() => h.Screen.Contains("前面还有<color=#c284e9>5</color>位玩家"), 5);
        h.Server.Push("ENTER_WORLD_ANSWER", "EnterWorldAnswer", @"{""isWaiting"":true,""waitingIndex"":2}");
        h.StepUntil(() => h.Screen.Contains("前面还有<color=#c284e9>2</color>位玩家"), 5);
        h.Server.Push("ENTER_WORLD_ANSWER", "EnterWorldAnswer", @"{""failureReason"":""服务器已满""}");
        h.StepUntil(() => h.Screen.Contains("服务器已满"), 5);
        Assert.DoesNotContain("位玩家", h.Screen);
        // Even after a failure, a later answer that carries a player still takes the client into
        // the lobby, named after that player.
        h.Server.Push("ENTER_WORLD_ANSWER", "EnterWorldAnswer", @"{""player"":{""uid"":2,""name"":""排队者"",""gold"":5,""money"":6},""clientSetting"":""{}""}");
        h.WaitFor(Name, 5);
        Assert.Equal("排队者", h.Text(Name));
    }

    [Fact]
    public void J12_CreateCharacterAfterTheIntroWithEveryAnswer()
    {
        string game = GameHarness.LobbyGame.Replace(@"""roleId"":1", @"""roleId"":0").Replace(@"""name"":""tester""", @"""name"":""小红""");
        using var h = ToServerList("{\"game\":[" + game + "]}", "alice");
        const string Input = "Comp_createRole/.../UserNameInputField", Ok = "Comp_createRole/.../OKButton";
        h.Tap(Enter);
        h.StepUntil(() => h.Screen.Contains("欢迎光临杜斯特瓦德"), 20);
        // The longer limit covers the intro dialog, which must close before the name field is
        // checked.
        h.StepUntil(() => h.Screen.Contains("不知，客人如何称呼"), 60);
        h.StepUntil(() => !h.Has("CreateCharacterUI/Comp_dialog"), 20);
        // The field is prefilled with a generated name built from one of three prefixes and one of
        // three nouns.
        Assert.Matches("^(快乐的|勇敢的|沉默的)(狼人|猎人|村民)$", h.Input(Input));
        h.Type(Input, "小红");
        h.Tap("Girl");
        // Error uids come first and uid 7 last, so the loop ends with a successful creation and
        // entry into the world.
        foreach (var (uid, text) in new[] { (-1, "角色名不合法"), (-2, "角色名重复"), (-3, "该账号存在角色"), (-100, "服务器内部错误"), (7, "祝你愉快") })
        {
            // Rules are replaced each round so the CREATE_ROLE_ANSWER carries this round's uid.
            h.Server.Rules = GameServer.Rules.Parse("{\"game\":[" + game + @",{""command"":""CREATE_ROLE_REQUEST"",""type"":""CreateRoleRequest"",
                ""replies"":[{""command"":""CREATE_ROLE_ANSWER"",""type"":""CreateRoleAnswer"",""body"":{""uid"":" + uid + "}}]}]}");
            h.Step(3.5f);
            // Before the accepted name, two names the client turns down itself: one answer is still handled once.
            foreach (var (name, refused) in uid > 0 ? new[] { ("脏话", "角色名不合法"), ("一二三四五六七八九", "角色名超出了长度") } : new (string, string)[0])
            {
                h.Type(Input, name);
                h.Tap(Ok);
                h.StepUntil(() => h.Screen.Contains(refused), 2);
                h.Type(Input, "小红");
            }
            h.Tap(Ok);
            h.StepUntil(() => h.Screen.Contains(text), 5);
        }
        // The logged request must show the chosen name, sex 0, portrait "1111" and platform
        // "test".
        Assert.Contains(@"CreateRoleRequest {""name"":""小红"",""sex"":0,""portrait"":""1111"",""registerPlatform"":""test""", h.Log.ToString());
        h.WaitFor(Name, 10);
        Assert.Equal("小红", h.Text(Name));
        h.Step(1);
        // Despite five creation attempts, exactly one ENTER_WORLD_REQUEST must reach the server.
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(h.Log.ToString(), "recv ENTER_WORLD_REQUEST"));
    }

    // Back at the login: the server list again (auto re-login), Enter, MainUI.
    static void LogsInAgain(GameHarness h)
    {
        h.WaitFor(Enter, 10);
        h.Tap(Enter);
        h.WaitFor(Name, 10);
        // Exactly two received frames with command 2 are expected once the lobby is back.
        Assert.Equal(2, h.Server.Received.FindAll(f => f.Command == 2).Count);
    }

    [Fact]
    public void J13_HeartbeatEchoKeepsTheLinkAndADroppedLinkReconnects()
    {
        using var h = GameHarness.InLobby();
        // A real five-second sleep lets wall-clock heartbeat timing pass; Step(1) then processes
        // it, and no "waitTimes" entry or disconnect text may appear.
        Thread.Sleep(5000);
        h.Step(1);
        Assert.DoesNotContain("waitTimes", h.Log.ToString());
        Assert.DoesNotContain("网络断开", h.Screen);
        h.Server.Disconnect();
        h.WaitFor(Box, 5);
        Assert.Contains("网络断开，点击重新连接？", h.Screen);
        h.Tap(Box);
        LogsInAgain(h);
    }

    [Theory]
    [InlineData(0, "维护强制离线")]
    [InlineData(3, "角色封禁,强制离线")]
    [InlineData(1, "闲置时间过长,点击重新连接")]
    [InlineData(2, "有玩家使用你的账号,点击重新连接")]
    public void J13_WorldLogoutNotifyShowsItsBox(int reason, string text)
    {
        using var h = GameHarness.InLobby();
        h.Server.Push("WORLD_LOGOUT_NOTIFY", "WorldLogoutNotify", @"{""reason"":" + reason + "}");
        h.WaitFor(Box, 5);
        Assert.Contains(text, h.Screen);
        h.Tap(Box);
        h.Step(0.5f);
        // Reasons 0 and 3 give 0 modulo 3 and must request quit; reasons 1 and 2 must not, and log
        // in again instead.
        Assert.Equal(reason % 3 == 0, EngineHost.QuitRequested);
        if (reason % 3 != 0) LogsInAgain(h);
    }

    [Fact]
    public void J14_SettingLogsOutToLoginAndTheBackKeyAsksToQuit()
    {
        using var h = GameHarness.InLobby();
        h.Tap("MainUI/.../Btn_setting");
        h.WaitFor("SettingUI/.../Btn_backAccount");
        h.Tap("SettingUI/.../Btn_backAccount");
        h.WaitFor("LoginUI/Lbl_version", 5);
        // Logging out must send a command 263 frame, and neither the lobby nor the server list may
        // remain.
        h.StepUntil(() => h.Server.Received.Exists(f => f.Command == 263), 5);
        Assert.False(h.Has(Name) || h.Has(Enter));
        // Escape on the login screen must open the quit prompt, and confirming it requests quit.
        EngineHost.Key(KeyCode.Escape);
        h.WaitFor(Box, 5);
        Assert.Contains("是否退出游戏", h.Screen);
        h.Tap(Box);
        h.Step(0.5f);
        Assert.True(EngineHost.QuitRequested);
    }

}

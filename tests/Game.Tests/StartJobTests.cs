// Jobs J01-J03 from the start (Launcher on the shipped data, server stand-in in-process), and the retry rule.
using System.IO;
using Xunit;

[Collection("Engine")]
public class StartJobTests
{
    /// <summary>
    /// The OK button of the retry box and of the asset-update prompt.
    /// </summary>
    const string Box = "MessageBox(Clone)/Comp_Btn/OkButton";

    [Fact]
    public void J01_LauncherLoadsConfigListsAndModuleThenShowsLogin()
    {
        using var h = new GameHarness();
        h.StartToLogin();
        // The launcher has reached the login screen and shows the client version.
        Assert.EndsWith(" : 1.0.0", h.Text("LoginUI/Lbl_version"));
        Assert.True(h.Has("/talkingDataManager") && h.Has("/KTPlayManager") && h.Has("/PritenorYuYin"), h.Screen);
        // The log proves the remote config and the resource list were fetched and answered with
        // 200.
        Assert.Contains("GET /GameConfigAndroid/GameConfig.txt 200", h.Log.ToString());
        Assert.Contains("GET /Android/resources.txt 200", h.Log.ToString());
    }

    [Theory]
    [InlineData(500, "")]
    [InlineData(200, "{\\\"1.0.0\\\": {")]
    public void J01_BrokenRemoteConfigShowsRetryBoxAndRetryGoesOn(int status, string body)
    {
        // Overrides the config path with the case's status and body: a 500 with nothing, or a 200
        // whose JSON object is never closed.
        using var h = new GameHarness(@"{""web"":[{""path"":""/GameConfigAndroid/GameConfig.txt"",""status"":" + status + @",""body"":""" + body + @"""}]}");
        h.WaitFor(Box);
        Assert.Contains("资源加载出错，请重新检查网络连接.", h.Screen);
        // Empties the rules so the retry gets the normal answers and can reach login.
        h.Server.Rules = new GameServer.Rules();
        h.Tap(Box);
        h.StartToLogin();
    }

    [Fact]
    public void J02_AssetUpdateDownloadsTheListedBundleWithProgress()
    {
        using var h = new GameHarness();
        h.WaitFor(Box);
        // The listed bundle is too small to show at three decimals, so the prompt reads 0.000MB.
        Assert.Contains("需要更新资源大小0.000MB，点击确定开始下载", h.Screen);
        h.Tap(Box);
        string progress = null;
        // Keeps the first non-empty progress text, which is read while the download runs.
        h.StepUntil(() => h.Has("Lbl_downloadProgress") && (progress = h.Text("Lbl_downloadProgress")) != "");
        Assert.Matches(@"^\d+\.\d\dm/\d+\.\d\dm$", progress);
        h.WaitFor("LoginUI/Lbl_version");
        // The downloaded bundle is cached under AssetCache/effects, named by its bundle name and
        // hash.
        Assert.Equal("tx_jn_01 bundle, version 2\n", File.ReadAllText(Path.Combine(UnityEngine.EngineHost.PersistentDataPath,
            "AssetCache", "effects", "tx_jn_01.bd9bca851041590f7d2227d801d98b15")));
    }

    [Fact]
    public void J02_AnEssentialBundleThatFailsToLoadStillLeadsToLogin()
    {
        // The resource server lists a new font, which it does not hold.
        string list = File.ReadAllText(Path.Combine(GameHarness.Root, "stubs", "GameServer", "www", "Android", "resources.txt"))
            .Replace("font,d41d8cd98f00b204e9800998ecf8427e", "font,0123456789abcdef0123456789abcdef");
        // The font's entry now names a hash the server does not hold. The download gets a 404, and
        // the launcher still goes on to login.
        using var h = new GameHarness(@"{""web"":[{""path"":""/Android/resources.txt"",""body"":" + System.Text.Json.JsonSerializer.Serialize(list) + "}]}");
        h.StartToLogin();
        Assert.Contains("Android/font failed: 404", h.Log.ToString());
    }

    [Theory]
    [InlineData("1.0.1", false)]
    [InlineData("1.1.0", true)]
    public void J02_NewerVersionShowsUpdatePanel(string version, bool forced)
    {
        // The version file names a newer version. The update panel comes before login.
        using var h = new GameHarness(@"{""game"":[" + GameHarness.LobbyGame + @"],""web"":[{""path"":""/version.json"",""body"":{""version"":""" + version + @"""}}]}");
        h.WaitFor("UpdateButton");
        h.StepUntil(() => h.Screen.Contains("1.0.1: bug fixes"));
        Assert.Contains("当前版本 1.0.0", h.Screen);
        Assert.Contains("新版本 " + version, h.Screen);
        // The newer patch version may be skipped; the newer minor version removes the skip button.
        Assert.Equal(!forced, h.Has("SkipButton"));
        h.Tap("UpdateButton");
        h.Step(0.1f);
        // The update button opens the download address, which the log records.
        Assert.Contains("OpenURL http://127.0.0.1:7702/download/game.apk", h.Log.ToString());
        if (forced) return;
        // Skipping goes on as a matching version does: the panel closes and the login works.
        h.Tap("SkipButton");
        h.LoginToLobby();
        Assert.False(h.Has("SkipButton"));
    }

    [Fact]
    public void J03_LoginScreenShowsNoticeAgreementAndChannel()
    {
        using var h = new GameHarness();
        h.StartToLogin();
        // The notice fills its text after the login screen appears, so the test waits for
        // non-empty text.
        h.StepUntil(() => h.Has("NoticeUI/ScrollRect/Lbl_des") && h.Text("NoticeUI/ScrollRect/Lbl_des") != "");
        Assert.Equal("欢迎来到本地测试服！\n今晚谁是狼人？", h.Text("NoticeUI/ScrollRect/Lbl_des"));
        h.Tap("NoticeUI/Btn_back");
        h.Tap("LoginUI/Btn_userAgreement");
        h.WaitFor("UserAgreementUI/ScrollRect/Lbl_des");
        Assert.Equal("用户协议：请文明游戏，遵守法律法规。", h.Text("UserAgreementUI/ScrollRect/Lbl_des"));
        h.Tap("LoginUI/Btn_getChannel");
        h.WaitFor("PromptMessageUI/Text");
        // The channel button shows the channel name in a prompt.
        Assert.Equal("test", h.Text("PromptMessageUI/Text"));
    }
}

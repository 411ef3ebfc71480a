// Test helper: the engine stand-in on the shipped data, the server stand-in in-process with the test's rules,
// and a Launcher as the first scene has it. Game statics live in the module the Launcher loads, so assert
// through the screen (Screen/Has) and what Server received.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using GameServer;
using UnityEngine;
using Xunit;

public sealed class GameHarness : IDisposable
{
    public static readonly string Root = FindRoot();
    public readonly StandIn Server = new StandIn();
    public readonly StringWriter Log = new StringWriter();
    readonly string temp = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

    // rulesJson: the server stand-in's rules (game frames and web paths; a web rule overrides the www file).
    public GameHarness(string rulesJson = "{}", PlatformNameEnum platform = PlatformNameEnum.Test_Platform)
    {
        EngineHost.Reset();
        // As in a new process, the framework's bundle and web asset tables start empty: a load the last test left
        // unfinished would otherwise keep the next request for that bundle waiting.
        foreach (var t in new[] { typeof(PriteNor.WebAssetManager), typeof(PriteNor.AssetBundleManager) })
            foreach (var f in t.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic))
                (f.GetValue(null) as System.Collections.IDictionary)?.Clear();
        string game = Path.Combine(Root, "001_Common");
        EngineHost.DataPath = game;
        EngineHost.StreamingAssetsPath = Path.Combine(game, "StreamingAssets");
        EngineHost.ResourcesPath = Path.Combine(game, "Resources");
        EngineHost.PersistentDataPath = Path.Combine(temp, "persistent");
        EngineHost.TemporaryCachePath = Path.Combine(temp, "cache");
        EngineHost.AndroidSettingsPath = Path.Combine(Directory.CreateDirectory(temp).FullName, "android.txt");
        EngineHost.Platform = RuntimePlatform.Android;
        var log = TextWriter.Synchronized(Log);
        EngineHost.Log = log;
        Server.Log = log.WriteLine;
        Server.Rules = Rules.Parse(rulesJson);
        Server.Start(Settings.Load(Path.Combine(Root, "stubs", "GameServer", "settings.json")));
        new GameObject("Launcher").AddComponent<Launcher>().platformNameEnum = platform;
    }

    static string FindRoot()
    {
        string dir = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "Game.sln"))) dir = Path.GetDirectoryName(dir);
        return dir;
    }

    // Steps 1/30 s frames until cond holds, within `seconds` of game time; each frame first lets pending
    // http requests finish (up to 1 s real time) and gives tcp threads a moment.
    public void StepUntil(Func<bool> cond, float seconds = 30)
    {
        for (float t = 0; t < seconds; t += 1 / 30f)
        {
            var sw = Stopwatch.StartNew();
            while (EngineHost.PendingWebRequests > 0 && sw.ElapsedMilliseconds < 1000) Thread.Sleep(2);
            Thread.Sleep(2);
            EngineHost.Step(1 / 30f);
            if (cond()) return;
        }
        Assert.Fail("timed out; screen:\n" + Screen + "\nlog tail:\n" + Tail(3000));
    }

    public void Step(float seconds) { float end = Time.time + seconds; StepUntil(() => Time.time >= end, seconds + 1); }
    // A screen shown in a frame starts (fills its texts) in the next one.
    public void WaitFor(string path, float seconds = 30) { StepUntil(() => Has(path), seconds); StepUntil(() => true, 1); }
    // Screens load a frame or more after they are asked for, as a finger waits for them.
    public void Tap(string path) { if (!Has(path)) WaitFor(path, 5); EngineHost.Tap(path); }
    public void Type(string path, string text) => EngineHost.Type(path, text);
    public string Screen => EngineHost.ScreenText();
    public string Text(string path) => EngineHost.Resolve(path).GetComponent<UnityEngine.UI.Text>().text;
    public string Input(string path) => EngineHost.Resolve(path).GetComponent<UnityEngine.UI.InputField>().text;
    // The path of the active object under `under` that shows `text`, as the screen lists it.
    public string Showing(string under, string text)
    {
        var line = Screen.Split('\n').FirstOrDefault(l => l.Contains(under + "/") && l.Contains(" \"" + text + "\""));
        Assert.True(line != null, "nothing shows " + text + "\n" + Screen);
        return line.Substring(0, line.IndexOf(" \""));
    }
    // The row (the label's parent) under `under` whose label shows `text`.
    public string RowShowing(string under, string text) { string path = Showing(under, text); return path.Substring(0, path.LastIndexOf('/')); }
    public string Tail(int chars) { var s = Log.ToString(); return s.Length > chars ? s.Substring(s.Length - chars) : s; }
    public bool Has(string path)
    {
        try { EngineHost.Resolve(path); return true; } catch (InvalidOperationException) { return false; }
    }

    // The start (J01-J03 on the shipped data): accepts the asset download box and waits for LoginUI.
    public void StartToLogin()
    {
        StepUntil(() => Has("LoginUI/Lbl_version") || Has("MessageBox(Clone)/Comp_Btn/OkButton"));
        if (Has("LoginUI/Lbl_version")) return;
        Assert.Contains("需要更新资源大小", Screen);
        Tap("MessageBox(Clone)/Comp_Btn/OkButton");
        WaitFor("LoginUI/Lbl_version");
    }

    // The lobby rules: login, world login (role 1) and enter world as "tester", with a clientSetting that skips
    // the first-visit pop-ups. LobbyGame is the "game" list, so a test can add rules: "{\"game\":[" + LobbyGame + ",{...}]}".
    public const string LobbyGame = @"{""command"":""LOGIN_REQUEST"",""type"":""LoginRequest"",""replies"":[{""command"":""LOGIN_ANSWER"",""type"":""LoginAnswer"",
  ""body"":{""state"":0,""sessionId"":""session-1"",""gameUser"":""tester"",""worldInfo"":{""worldSid"":""1"",""ip"":""127.0.0.1"",""port"":7701}}}]},
 {""command"":""WORLD_LOGIN_REQUEST"",""type"":""WorldLoginRequest"",""replies"":[{""command"":""WORLD_LOGIN_ANSWER"",""type"":""WorldLoginAnswer"",""body"":{""state"":0,""roleId"":1,""nowSid"":""1""}}]},
 {""command"":""ENTER_WORLD_REQUEST"",""replies"":[{""command"":""ENTER_WORLD_ANSWER"",""type"":""EnterWorldAnswer"",""body"":{""isWaiting"":false,
  ""clientSetting"":""{\""isOpenDeblockingQualifyingUI\"":1,\""openAnswerQuestionUI\"":2}"",
  ""player"":{""uid"":1,""name"":""tester"",""sex"":1,""portrait"":""1111"",""gold"":1000,""money"":100,""serverId"":""1"",""vipLevel"":0,""issueSecretKey"":""key""}}}]}";
    public const string Lobby = "{\"game\":[" + LobbyGame + "]}";

    // A rule: "REQUEST_COMMAND [RequestType]" -> reply frames (command, type, body)*.
    public static string R(string req, params string[] replies)
    {
        var q = (req + " ").Split(' ');
        var r = Enumerable.Range(0, replies.Length / 3).Select(i =>
            $@"{{""command"":""{replies[3 * i]}"",""type"":""{replies[3 * i + 1]}"",""body"":{replies[3 * i + 2]}}}");
        return $@"{{""command"":""{q[0]}"",""type"":""{q[1]}"",""replies"":[{string.Join(",", r)}]}}";
    }

    // The server stand-in's shipped rules (its settings' rules.json) with these game rules first.
    public static string Shipped(string rules)
    {
        string shipped = File.ReadAllText(Path.Combine(Root, "stubs", "GameServer", "rules.json"));
        int at = shipped.IndexOf('[') + 1;
        return shipped.Substring(0, at) + rules + "," + shipped.Substring(at);
    }

    public static void See(GameHarness h, string text, float seconds = 5) => h.StepUntil(() => h.Screen.Contains(text), seconds);

    public static T Last<T>(GameHarness h) where T : class
    {
        lock (h.Server.Received) return h.Server.Received.Select(f => f.Message).OfType<T>().LastOrDefault();
    }

    // J04 from the start: the name into LoginUI, OK, the server list's Enter, then MainUI.
    public void LoginToLobby(string name = "tester")
    {
        StartToLogin();
        Type("UserNameInputField", name);
        Tap("LoginUI/OKButton");
        WaitFor("ServerListUI/Cmp_SelectServer/Btn_EnterGame");
        Tap("ServerListUI/Cmp_SelectServer/Btn_EnterGame");
        WaitFor("MainUI/Comp_topUI/Lbl_name");
    }

    // A harness on these rules, logged in to the lobby.
    public static GameHarness InLobby(string rules = Lobby)
    {
        var h = new GameHarness(rules);
        h.LoginToLobby();
        return h;
    }

    public void Dispose()
    {
        Server.Stop();
        EngineHost.Reset();
        EngineHost.Log = Console.Out;
        try { Directory.Delete(temp, true); } catch (IOException) { }
    }
}

// The host's part: points the engine stand-in at the shipped data, runs it as the Android phone the game is built
// for, puts a Launcher on a new GameObject as the first scene does, and runs the player loop in real time; typed
// lines are touches, "screen" shows the display.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        var root = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(root, "001_Common", "StreamingAssets"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
        var game = Path.Combine(root, "001_Common");
        EngineHost.DataPath = game;
        EngineHost.StreamingAssetsPath = Path.Combine(game, "StreamingAssets");
        EngineHost.ResourcesPath = Path.Combine(game, "Resources");
        EngineHost.PersistentDataPath = Path.Combine(Path.GetTempPath(), "game-example", "persistent");
        EngineHost.TemporaryCachePath = Path.Combine(Path.GetTempPath(), "game-example", "cache");
        EngineHost.Reset();
        EngineHost.Platform = RuntimePlatform.Android;
        var launcher = new GameObject("Launcher").AddComponent<Launcher>();
        launcher.platformNameEnum = (PlatformNameEnum)(args.Length > 0 ? int.Parse(args[0]) : (int)PlatformNameEnum.Test_Platform);
        EngineHost.RunRealtime(() => true, Console.In, Console.Out);
    }
}

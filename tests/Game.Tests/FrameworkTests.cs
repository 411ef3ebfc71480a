// Tests of the maker's framework rules that the boot jobs (J01, J02) rest on, through the real classes.
using System;
using System.IO;
using System.Linq;
using PriteNor;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class FrameworkTests
{
    [Fact]
    public void GameConfigInitFillsDefaultsAndAppliesTheRemoteEntry()
    {
        GameConfig.Init("{\"version\":\"1.0.0\",\"platformResUrl\":\"http://h/Android/\",\"recommendServer\":\"2\",\"forceDownloadPathes\":[\"gui/\"]," +
            "\"loginServerList\":[{\"Id\":\"1\",\"Status\":3,\"loadBalancingList\":[{\"IP\":\"127.0.0.1\",\"Port\":9000}]},{\"Id\":\"2\",\"Name\":\"S2\"}]}");
        Assert.Equal("1.0.0", GameConfig.version);
        Assert.Equal("http://h/Android/", GameConfig.PlatformResURL);
        Assert.Equal(new[] { "gui/" }, GameConfig.forceDownloadPathes);
        Assert.Equal(9000, GameConfig.loginServerList[0].loadBalancingList[0].Port);
        Assert.Equal("S2", GameConfig.getServerInfoById("2").Name);
        // Missing keys take defaults: noticUrl and the login server's photoUploadUrl are "" and
        // its balancing list is empty.
        Assert.Equal("", GameConfig.noticUrl);
        Assert.Equal("", GameConfig.loginServerInfo.photoUploadUrl);
        Assert.Empty(GameConfig.loginServerInfo.loadBalancingList);

        // Given a parsed node, Init keeps the earlier version, yet redefineResourceUrl goes back
        // to false when the node lacks it. The string form with "{}" resets every value checked.
        GameConfig.Init(SimpleJSON.JSON.Parse("{\"noticUrl\":\"http://n\",\"redefineResourceUrl\":true}"));
        Assert.Equal("http://n", GameConfig.noticUrl);
        Assert.Equal("1.0.0", GameConfig.version);
        Assert.True(GameConfig.redefineResourceUrl);
        GameConfig.Init(SimpleJSON.JSON.Parse("{}"));
        Assert.False(GameConfig.redefineResourceUrl);

        GameConfig.Init("{}");
        Assert.Equal("", GameConfig.version);
        Assert.Empty(GameConfig.forceDownloadPathes);
        Assert.Empty(GameConfig.loginServerList);
        Assert.Equal("", GameConfig.loginServerInfo.Id);
    }

    [Fact]
    public void AssetsComeFromTheAppThenTheCacheThenTheWeb()
    {
        string root = Path.Combine(Path.GetTempPath(), "framework-" + Guid.NewGuid().ToString("N")), web = Path.Combine(root, "web");
        EngineHost.Reset();
        EngineHost.StreamingAssetsPath = Path.Combine(root, "StreamingAssets");
        EngineHost.PersistentDataPath = Path.Combine(root, "persistent");
        Directory.CreateDirectory(Path.Combine(EngineHost.StreamingAssetsPath, "app"));
        File.WriteAllText(Path.Combine(EngineHost.StreamingAssetsPath, "app", "a.txt"), "shipped");
        Directory.CreateDirectory(web);
        File.WriteAllText(Path.Combine(web, "new"), "");
        WebAssetManager.ResourceBaseUrl = new Uri(web + "/").AbsoluteUri;
        AssetTable.LoadAPKTable("app,m1,10\nold,m2,5\n");
        AssetTable.LoadTable("# remote\napp,m1,10\nold,m3,5\nnew,m4,7\n");

        // app keeps hash m1, so it needs no download. old changed from m2 to m3 and new is only in
        // the remote table, so both are listed. The "n" prefix keeps only new, with its 7 bytes.
        Assert.Equal(new[] { "new", "old" }, WebAssetManager.GetAllAssetNeedDownloadAtPath("").Select(e => e.relativePath).OrderBy(p => p));
        Assert.Equal(7, WebAssetManager.GetAllAssetNeedDownloadAtPath("n").Single().bytes);

        Assert.Equal("shipped", ((AssetBundle)Request("app").Asset).LoadAsset<TextAsset>("a").text);
        // old is neither shipped nor cached, and the web folder has no file for it. An empty file
        // at its m3 cache path is enough to find it. new is fetched from the web file and cached
        // under m4.
        Assert.Null(Request("old"));
        WebAssetManager.CacheToFile(WebAssetManager.GetCachePath("old", "m3"), new byte[0]);
        Assert.NotNull(Request("old"));
        Assert.NotNull(Request("new"));
        Assert.True(File.Exists(WebAssetManager.GetCachePath("new", "m4")));
        Assert.Empty(WebAssetManager.GetAllAssetNeedDownloadAtPath(""));
        Assert.Null(Request("nowhere"));

        AssetBundleMeta first = null, second = null;
        AssetBundleManager.LoadBundle("app", m => first = m);
        AssetBundleManager.LoadBundle("app", m => second = m);
        // Both loads get the same meta, which stays loaded until the second Release.
        Assert.Same(first, second);
        first.Release();
        Assert.True(second.IsLoaded);
        second.Release();
        Assert.False(first.IsLoaded);
        Directory.Delete(root, true);
    }

    static WebAssetManager.WebAsset Request(string name)
    {
        bool? ok = null;
        WebAssetManager.WebAsset got = null;
        WebAssetManager.RequestWebAsset(name, typeof(AssetBundle), (o, a) => { ok = o; got = a; });
        // This waits at most 50 steps of 0.02 s, one second of engine time. A false result gives
        // null, and no callback at all fails the test.
        for (int i = 0; ok == null && i < 50; i++) EngineHost.Step(0.02f);
        Assert.NotNull(ok);
        return ok.Value ? got : null;
    }
}

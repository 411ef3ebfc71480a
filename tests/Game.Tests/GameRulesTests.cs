// Tests of the game's own rules that the jobs rest on: version compare, word filters, localisation,
// the condition engine and the GameData text checks.
using System;
using System.IO;
using protocol.v2;
using SimpleJSON;
using UnityEngine;
using Xunit;

/// <summary>
/// The "Engine" collection runs these tests one at a time with the other engine tests, since they
/// share EngineHost and game statics such as DataPool and ConditionManager.
/// </summary>
[Collection("Engine")]
public class GameRulesTests
{
    [Fact]
    public void VersionCheckForcesOnMajorOrMinorAndOffersOnPatch()
    {
        // The second version is checked against the first; the third argument is a force flag.
        // Equal versions match, and a patch-only change (1.2.3 to 1.2.4) offers an update.
        Assert.Equal(VersionUtil.Status.Match, VersionUtil.Check("1.2.3", "1.2.3", false));
        Assert.Equal(VersionUtil.Status.NeedUpdate, VersionUtil.Check("1.2.3", "1.2.4", false));
        // A minor or major change forces the update whatever the flag.
        Assert.Equal(VersionUtil.Status.NeedForceUpdate, VersionUtil.Check("1.2.3", "1.3.3", false));
        Assert.Equal(VersionUtil.Status.NeedForceUpdate, VersionUtil.Check("1.2.3", "2.2.3", false));
        // With the flag set, a patch-only change is forced too, while equal versions still match.
        Assert.Equal(VersionUtil.Status.NeedForceUpdate, VersionUtil.Check("1.2.3", "1.2.4", true));
        Assert.Equal(VersionUtil.Status.Match, VersionUtil.Check("1.2.3", "1.2.3", true));
        // A version without three parts, or an empty one, is Invalid.
        Assert.Equal(VersionUtil.Status.Invalid, VersionUtil.Check("1.2", "1.2.3", false));
        Assert.Equal(VersionUtil.Status.Invalid, VersionUtil.Check("", "1.2.3", true));
    }

    // Loads the shipped config the way Bootstrap does.
    static void InitConfig()
    {
        // Reset first, so paths set by an earlier test don't carry into the config load.
        EngineHost.Reset();
        string dir = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "Game.sln"))) dir = Path.GetDirectoryName(dir);
        EngineHost.ResourcesPath = Path.Combine(dir, "001_Common", "Resources");
        // The order matters: WordFilter.Init reads ConfigManager.SensitiveWords, which init fills.
        ConfigManager.init();
        WordFilter.Init(ConfigManager.SensitiveWords);
    }

    [Fact]
    public void WordFiltersMaskTheShippedWordsAndPassOthers()
    {
        InitConfig();
        // Each shipped word becomes one asterisk per character: "badword" gives seven and "脏话"
        // gives two. Spaces and other text stay as they are, and both filters give the same
        // result.
        Assert.Equal("a ******* b ** c", SensitiveWordFilter.FilteringString("a badword b 脏话 c"));
        Assert.Equal("a ******* b ** c", WordFilter.FilteringString("a badword b 脏话 c"));
        Assert.Equal("good words", SensitiveWordFilter.FilteringString("good words"));
        Assert.True(SensitiveWordFilter.Lawful("Wolf01"));
        // Lawful fails when a shipped word appears anywhere, even inside other characters, as in
        // "xbadwordx".
        Assert.False(SensitiveWordFilter.Lawful("my脏话name"));
        Assert.True(WordFilter.Lawful("Wolf01"));
        Assert.False(WordFilter.Lawful("xbadwordx"));
    }

    [Fact]
    public void LocalizeUsesTheShippedTableAndFallsBackToTheKey()
    {
        InitConfig();
        // A known key gives the table's text, an unknown key comes back unchanged, and null gives
        // an empty string.
        Assert.Equal("角色名不合法", L10N.Localize("Role_InvalidName"));
        Assert.Equal("no_such_key", L10N.Localize("no_such_key"));
        Assert.Equal("", L10N.Localize(null));
    }

    [Fact]
    public void ConditionsAndKeysAndHonourOrAndNot()
    {
        var pool = DataPool.Instance;
        // localPlayer is a field of a shared singleton, so it is saved here and restored in
        // finally.
        var saved = pool.localPlayer;
        Func<string, bool> test = j => ConditionManager.Instance.TestCondition(JSON.Parse(j));
        try
        {
            // With no local player a non-null condition fails, while a null condition passes.
            pool.localPlayer = null;
            Assert.False(test("{\"gold>=\":0}"));
            Assert.True(ConditionManager.Instance.TestCondition(null));

            pool.localPlayer = new LocalPlayerInfo { gold = 50, vipLevel = 3, sex = 1 };
            // Keys combine as AND over the player (gold 50, vip 3, sex 1). A key the engine
            // doesn't know does not make the test fail.
            Assert.True(test("{\"gold>=\":50,\"roleSex=\":1,\"unknownKey\":9}"));
            Assert.False(test("{\"gold>=\":51,\"roleSex=\":1}"));
            Assert.False(test("{\"gold>=\":50,\"roleSex=\":0}"));
            Assert.True(test("{\"gold<=\":0,\"roleSex=\":-1}"));
            // The main key fails (50 < 100), yet the test passes because the orCond block holds
            // (vip 3 >= 3). With vipLevel>=4, neither holds.
            Assert.True(test("{\"gold>=\":100,\"orCond\":{\"vipLevel>=\":3}}"));
            Assert.False(test("{\"gold>=\":100,\"orCond\":{\"vipLevel>=\":4}}"));
            // notCond inverts its block: vip 3 <= 3 holds, so the whole test fails; <= 2 fails, so
            // it passes.
            Assert.False(test("{\"gold>=\":0,\"notCond\":{\"vipLevel<=\":3}}"));
            Assert.True(test("{\"gold>=\":0,\"notCond\":{\"vipLevel<=\":2}}"));
        }
        finally { pool.localPlayer = saved; }
    }

    [Fact]
    public void PasswordRuleAndHtmlStrip()
    {
        // These cases set the password rule: 6 to 20 characters ("abc12" and 21 letters fail), an
        // underscore fails, and null gives false rather than throwing.
        Assert.True(GameData.CheckPass("abc123"));
        Assert.True(GameData.CheckPass(new string('a', 20)));
        Assert.False(GameData.CheckPass("abc12"));
        Assert.False(GameData.CheckPass(new string('a', 21)));
        Assert.False(GameData.CheckPass("abc_123"));
        Assert.False(GameData.CheckPass(null));
        // Tags are removed and their inner text kept, including the space between them.
        Assert.Equal("hi there", GameData.Striphtml("<color=#ff0000>hi</color> <b>there</b>"));
    }
}

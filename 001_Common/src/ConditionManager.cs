/*
 * Decides whether JSON-described requirements hold for the local player, and builds progress text
 * such as "3/5" for those requirements. Every condition key, for example "gold>=" or "itemsInBag",
 * maps to a private checker that reads live state from DataPool and config. The constructor finds
 * checkers and stats builders by reflection through their attributes, keyed by the attribute
 * string. TestCondition combines the checkers, with orCond and notCond as nested groups.
 * GetConditionStatics strips the comparison signs from each key to find its stats builder and
 * fills numbered placeholders in a description template. CanDoCondition and DoCondition fall back
 * to a separate handler table for keys whose test does not pass.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using protocol.v2;
using SimpleJSON;
using UnityEngine;
/// <summary>
/// <para> *请在新Condition函数上打ConditionAttribute，括号内的参数是json中的key。在本class新加的函数注册在testFunc中，新加非本class的函数要在ConditionHandler new的时候自行注册</para>
/// <para> *请在新Desc函数上打ConditionStatsAttribute，括号内的参数是json中的key。在本class新加的函数注册在statsFunc中</para>
/// </summary>
public class ConditionManager 
{
    /// <summary>
    /// Created on the first read of Instance and reused after that; the constructor stays public,
    /// so the reflection scan runs again for each separate new ConditionManager.
    /// </summary>
    private static ConditionManager instance = null;
    /// <summary>
    /// Built lazily by the ConditionHandler property; it holds action handlers that DoCondition may
    /// run, which are separate from the pass/fail tests.
    /// </summary>
    private Dictionary<string, Func<JSONNode, object, bool>> conditionHandler;
    /// <summary>
    /// Maps a full condition key, comparison sign included (e.g. "gold&gt;="), to a checker bound
    /// to this instance; filled once in the constructor.
    /// </summary>
    private readonly Dictionary<string, Func<JSONNode, object, bool>> testFunc;
    /// <summary>
    /// Maps a bare key without signs (e.g. "gold") to a builder that returns placeholder-name to
    /// "current/need" strings for descriptions.
    /// </summary>
    private readonly Dictionary<string, Func<JSONNode, object, Dictionary<string, string>>> statsFunc;

    private readonly List<RealItemInfo> emptyItems;

    public ConditionManager(){
        testFunc = new Dictionary<string, Func<JSONNode, object, bool>> ();
        statsFunc = new Dictionary<string, Func<JSONNode, object, Dictionary<string, string>>> ();
        emptyItems = new List<RealItemInfo> ();

        // Only non-public instance methods are scanned, so a checker marked with the attribute but
        // declared public or static is never registered.
        var methods = typeof(ConditionManager).GetMethods( BindingFlags.NonPublic | BindingFlags.Instance);
        // CreateDelegate in both builders needs the exact (JSONNode, object) signature; a marked
        // method with any other shape makes this constructor throw.
        BuildTestFunc (methods);
        BuildStatsFunc (methods);
    }

	public static ConditionManager Instance {
		get {
			if (instance == null) {
				instance = new ConditionManager ();
			}
			return instance;
		}
	}

    /// <summary>
    /// For each method marked ConditionStatsAttribute, binds it to this instance under the
    /// attribute's key; if two methods share a key, the later one in reflection order replaces the
    /// earlier.
    /// </summary>
    private void BuildStatsFunc(MethodInfo[] methods)
    {
        Type ca = typeof(ConditionStatsAttribute);
        for (int i = 0; i < methods.Length; ++i)
        {
            var md = methods[i];
            if (md.IsDefined(ca, false))
            {
                var c = (ConditionStatsAttribute)md.GetCustomAttributes(ca, false)[0];
                statsFunc[c.Cond] = (Func<JSONNode, object, Dictionary<string, string>>)Delegate.CreateDelegate(typeof(Func<JSONNode, object, Dictionary<string, string>>), this, md);
            }
        }
    }

    /// <summary>
    /// Renders progress as "current/need", e.g. 3 and 5 give "3/5"; the stats builders below inline
    /// the same format string.
    /// </summary>
    private string Format(int current, int need)
    {
        return string.Format("{0}/{1}", current, need);
    }

    /// <summary>
    /// Returns true when the condition is null or not a JSON object. Otherwise every known key must
    /// pass, with two exceptions: a passing orCond short-circuits to true and a passing notCond
    /// forces false. Both are checked before the other keys.
    /// </summary>
    public bool TestCondition(JSONNode condition, object context = null)
    {
        if (condition == null)
            return true;

        if (condition.AsObject != null)
        {
            // With no local player loaded, any object condition fails, even before orCond is
            // looked at.
            if (DataPool.Instance.localPlayer == null)
                return false;

            JSONNode orCond = condition["orCond"];
            // orCond holds a whole nested condition object, tested recursively; e.g.
            // {"gold>=":100,"orCond":{"vipLevel>=":3}} passes for a VIP 3 player with 0 gold.
            if (orCond != null && testFunc.ContainsKey("orCond") && testFunc["orCond"](orCond, context))
                return true;

            JSONNode notCond = condition["notCond"];
            // notCond is also a nested object; if it passes as a whole, the outer condition fails,
            // whatever the other keys say.
            if (notCond != null && testFunc.ContainsKey("notCond") && testFunc["notCond"](notCond, context))
                return false;

            foreach (KeyValuePair<string, JSONNode> item in condition.AsObject)
            {
                try
                {
                    if (item.Key.Equals("orCond") || item.Key.Equals("notCond"))
                    {
                        continue;       // 前面只检查每个条件组合中第一个orCond和notCond
                    }

                    // Keys with no registered test are skipped, so a misspelt key counts as
                    // satisfied rather than failed.
                    if (testFunc.ContainsKey(item.Key) && !testFunc[item.Key](item.Value, context))
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // A checker that throws, e.g. on missing data, is treated as passed and
                    // evaluation moves on to the next key.
                    continue;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// 获取条件的统计描述
    /// </summary>
    /// <param name="condition">Condition.</param>
    public string GetConditionStatics(JSONNode condition, object context)
    {

        // context must be a string of the form "template@name0#name1…". The part before '@' is the
        // text, and the '#'-separated names say which stats entry fills {0}, {1} and so on. For
        // example, "Gold {0}@gold" with {"gold>=":100} and 40 gold gives "Gold 40/100".
        if (string.IsNullOrEmpty(context.ToString()))
        {
            return string.Empty;
        }
        string[] conTextArray = context.ToString().Split('@'); ;
        string[] descArray = conTextArray[1].Split('#'); ;

        StringBuilder descSBF = new StringBuilder();     // 每个条件的文字
        
        if (condition == null)
            return string.Empty;

        descSBF.Append(conTextArray[0]);

        foreach (KeyValuePair<string, JSONNode> item in condition.AsObject)
        {
            try
            {
                // 过滤掉特殊符号
                string condKey = item.Key;
                // Stats builders are keyed without comparison signs, so "gold>=", "gold<=" and
                // "intVar>" map to "gold", "gold" and "intVar".
                condKey = condKey.Replace(">", String.Empty).Replace("<", String.Empty).Replace("=", String.Empty);

                if (statsFunc.ContainsKey(condKey))
                {
                    Dictionary<string, string> data =statsFunc[condKey](item.Value, context);             // 统计数据

                    // Each placeholder index i takes the stats entry named at position i in the
                    // name list; names the builder didn't produce leave their {i} untouched.
                    for (int i = 0; i < descArray.Length; i++)
                    {
                        if (data.ContainsKey(descArray[i]))
                        {
                            string str = "{" + i + "}";
                            descSBF = descSBF.Replace(str, data[descArray[i]]);               // 替换数据
                        }
                    }                    
                }
            }
            catch (Exception ex)
            {
                // Any failure in a builder or in the substitution is logged with the key and
                // value; the remaining keys still contribute to the text.
                Debug.LogError(string.Format("条件 {0} : {1} 描述出错 {2}", item.Key, item.Value, ex.ToString()));
                continue;
            }
        }

        return descSBF.ToString();
    }

    /// <summary>
    /// Same reflection pass as BuildStatsFunc, but for ConditionAttribute and bool-returning
    /// checkers; a duplicate key keeps the last method found.
    /// </summary>
    void BuildTestFunc(MethodInfo[] methods)
    {
        Type ca = typeof(ConditionAttribute);
        for (int i = 0; i < methods.Length; ++i)
        {
            var md = methods[i];
            if (md.IsDefined(ca, false))
            {
                var c = (ConditionAttribute)md.GetCustomAttributes(ca, false)[0];
                testFunc[c.Cond] = (Func<JSONNode, object, bool>)Delegate.CreateDelegate(typeof(Func<JSONNode, object, bool>), this, md);
            }
        }
    }

    /// <summary>
    /// 检查条件是否有Handler可以执行
    /// </summary>
    /// <param name="condition">Condition.</param>
    public bool CanDoCondition(JSONNode condition)
    {
        // Returns true at the first key whose test is missing or fails and that also has a
        // handler; keys whose test passes are skipped. With no such key the result is false. The
        // condition must be a JSON object, since AsObject is enumerated directly.
        foreach (KeyValuePair<string, JSONNode> item in condition.AsObject)
        {
            // Tests run with a null context here, so checkers must not rely on context.
            if (testFunc.ContainsKey(item.Key) && testFunc[item.Key](item.Value, null))                continue;
            if (ConditionHandler.ContainsKey(item.Key))                return true;
        }

        return false;
    }

    /// <summary>
    /// Walks the keys like CanDoCondition, but runs the handler and stops at the first handler
    /// returning true; a handler returning false lets the loop continue to later keys.
    /// </summary>
    public bool DoCondition(JSONNode condition)
    {
        PriteNor.Debugger.Log("DoCondition");
        foreach (KeyValuePair<string, JSONNode> item in condition.AsObject)
        {
            if (testFunc.ContainsKey(item.Key) && testFunc[item.Key](item.Value, null))                continue;
            if (ConditionHandler.ContainsKey(item.Key) && ConditionHandler[item.Key](item.Value, null))                return true;
        }

        return false;
    }

	#region handler
	/// <summary>
	/// Creates and fills the handler table on first access; BuildConditionHandler writes through
	/// this property, which works because the field is already assigned before it is called.
	/// </summary>
	Dictionary<string, Func<JSONNode, object, bool>> ConditionHandler {
		get {
            if (conditionHandler == null)
            {
                conditionHandler = new Dictionary<string, Func<JSONNode, object, bool>>();
                BuildConditionHandler();
            }
            return conditionHandler;
		}
	}

    /// <summary>
    /// Handler keys include the comparison sign, just like test keys; "dayCounterGT&gt;=" appears
    /// in both tables, so its handler only runs when the test of the same name fails.
    /// </summary>
    void BuildConditionHandler()
    {
        ConditionHandler["completeFristPayNums>="] = GotoPay;
        ConditionHandler["CarnetLadderNum>="] = GotoTiaoZhan;

        ConditionHandler["dayCounterGT>="] = DayCounterGT;
    }

    private bool DayCounterGT(JSONNode arg1, object arg2)
    {
        // Passes the condition value straight to the variable config's client macro and returns
        // whatever that call reports.
        return ConfigManager.VarCfg.DoVarClientMacro(arg1);
    }

    private bool IsSongUnlocked(int p)
    {
        return false;
    }

    private int GetDifficultUnlockedSongsCount()
    {
        int count = 0;

        return count;
    }

    private int GetGeneralUnlockedSongsCount()
    {
        int count = 0;

        return count;
    }
    /// <summary>
    /// 翻译语言包内容
    /// </summary>
    /// <returns>The translation.</returns>
    /// <param name="unlocalized">Unlocalized.</param>
    private string Tr(string unlocalized)
    {
        // Looks up the localized text for a language-pack key.
        return L10N.Localize(unlocalized);
    }

    private string Tr(string unlocalized, string unlocalized1)
    {
        // Only the first argument is localized; the second is appended as it is, e.g. a key plus a
        // number suffix.
        return Tr(unlocalized) + unlocalized1;
    }

    bool GotoPay(JSONNode cond, object context)
    {
        // Reports success without doing anything else, so DoCondition returns true once it reaches
        // this key.
        return true;
    }

    bool GotoTiaoZhan(JSONNode cond, object context)
    {
        return true;
    }
	#endregion handler
	#region test func
    #region test
    /// <summary>
    /// A false value, or any value whose AsBool is false, always passes; only true requires
    /// clientSetting's veteranData.success to be true.
    /// </summary>
    [Condition("isNeedOldVeteran")]
    bool IsNeedOldVeteran(JSONNode cond, object context)
    {
        if (!cond.AsBool)
        {
            return true;
        }
        return cond.AsBool == DataPool.Instance.clientSetting["veteranData"]["success"].AsBool;
    }

    /// <summary>
    /// Returns whether the nested object passes; TestCondition decides that a pass means overall
    /// success.
    /// </summary>
    [Condition("orCond")]
    bool OrCondition(JSONNode cond, object context)
    {
        return TestCondition(cond, context);
    }

    /// <summary>
    /// Returns whether the nested object passes, not its negation; TestCondition turns that pass
    /// into overall failure.
    /// </summary>
    [Condition("notCond")]
    bool NotCondition(JSONNode cond, object context)
    {
        return TestCondition(cond, context);
    }

    /// <summary>
    /// Live view of DataPool's per-key period counters, each with separate day, week and month
    /// counts.
    /// </summary>
    Dictionary<string, PeriodCounterItemInfo> PeriodConterVars
    {
        get
        {
            return DataPool.Instance.PeriodCounters;
        }
    }

    /// <summary>
    /// Value is an object of counter name to maximum, e.g. {"login":3}; a counter that doesn't
    /// exist yet passes, as it is treated as not over the limit.
    /// </summary>
    [Condition("dayCounterLT<=")]
    bool DayCounterLessEqual(JSONNode cond, object context)
    {

        foreach (KeyValuePair<string, JSONNode> item in cond.AsObject)
        {
            if (PeriodConterVars.ContainsKey(item.Key) && PeriodConterVars[item.Key].numOfDay > item.Value.AsInt)
            {
               return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Output keys are "dayCounterLT_" plus the counter name, so the description's name list must
    /// use that prefixed form; missing counters show as 0.
    /// </summary>
    [ConditionStats("dayCounterLT")]
    Dictionary<string, string> DayCounterLT_data(JSONNode cond, object context)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        string retStr = String.Empty;
        foreach (KeyValuePair<string, JSONNode> item in cond.AsObject)
        {
            if (PeriodConterVars.ContainsKey(item.Key))
            {
                retStr = string.Format("{0}/{1}", PeriodConterVars[item.Key].numOfDay, item.Value.AsInt);
            }
            else
            {
                retStr = string.Format("{0}/{1}", 0, item.Value.AsInt);
            }
            data.Add("dayCounterLT_" + item.Key, retStr);
        }
        return data;
    }


    /// <summary>
    /// Unlike the "&lt;=" form, a counter that doesn't exist fails here; e.g. {"login":3} needs
    /// numOfDay of 3 or more.
    /// </summary>
    [Condition("dayCounterGT>=")]
    bool DayCounterGreaterEqual(JSONNode cond, object context)
    {

        foreach (KeyValuePair<string, JSONNode> item in cond.AsObject)
        {
            if (PeriodConterVars.ContainsKey(item.Key))
            {
                if (PeriodConterVars[item.Key].numOfDay < item.Value.AsInt)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Keys are "dayCounterGT_" plus the counter name; a name that appears in both LT and GT
    /// conditions still gets distinct entries.
    /// </summary>
    [ConditionStats("dayCounterGT")]
    Dictionary<string, string> DayCounterGT_data(JSONNode cond, object context)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        string retStr = String.Empty;
        foreach (KeyValuePair<string, JSONNode> item in cond.AsObject)
        {
            if (PeriodConterVars.ContainsKey(item.Key))
            {
                retStr = string.Format("{0}/{1}", PeriodConterVars[item.Key].numOfDay, item.Value.AsInt);
            }
            else
            {
                retStr = string.Format("{0}/{1}", 0, item.Value.AsInt);
            }
            data.Add("dayCounterGT_" + item.Key, retStr);
        }
        return data;
    }

    /// <summary>
    /// Same rule as the day version but on numOfWeek; absent counters pass.
    /// </summary>
    [Condition("weekCounterLT<=")]
    bool WeekCounterLessEqual(JSONNode cond, object context)
    {

        foreach (KeyValuePair<string, JSONNode> item in cond.AsObject)
        {
            if (PeriodConterVars.ContainsKey(item.Key) && PeriodConterVars[item.Key].numOfWeek > item.Value.AsInt)
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Unlike the day builders, keys here are the bare counter name, with no "weekCounterLT_"
    /// prefix.
    /// </summary>
    [ConditionStats("weekCounterLT")]
    Dictionary<string, string> WeekCounterLT(JSONNode cond, object context)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        string retStr = String.Empty;
        foreach (KeyValuePair<string, JSONNode> item in cond.AsObject)
        {
            if (PeriodConterVars.ContainsKey(item.Key))
            {
                retStr = string.Format("{0}/{1}", PeriodConterVars[item.Key].numOfWeek, item.Value.AsInt);
            }
            else
            {
                retStr = string.Format("{0}/{1}", 0, item.Value.AsInt);
            }
            data.Add(item.Key, retStr);
        }
        return data;
    }


    /// <summary>
    /// Needs each named counter to exist with numOfWeek at least the given value.
    /// </summary>
    [Condition("weekCounterGT>=")]
    bool WeekCounterGreaterEqual(JSONNode cond, object context)
    {

        foreach (KeyValuePair<string, JSONNode> item in cond.AsObject)
        {
            if (PeriodConterVars.ContainsKey(item.Key))
            {
                if (PeriodConterVars[item.Key].numOfWeek < item.Value.AsInt)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Also keyed by bare counter name, so a week LT and a week GT builder for the same counter
    /// would produce the same placeholder name.
    /// </summary>
    [ConditionStats("weekCounterGT")]
    Dictionary<string, string> WeekCounterGT(JSONNode cond, object context)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        string retStr = String.Empty;
        foreach (KeyValuePair<string, JSONNode> item in cond.AsObject)
        {
            if (PeriodConterVars.ContainsKey(item.Key))
            {
                retStr = string.Format("{0}/{1}", PeriodConterVars[item.Key].numOfWeek, item.Value.AsInt);
            }
            else
            {
                retStr = string.Format("{0}/{1}", 0, item.Value.AsInt);
            }
            data.Add(item.Key, retStr);
        }
        return data;
    }

    /// <summary>
    /// Month variant; absent counters pass, and a present one fails once numOfMonth exceeds the
    /// limit.
    /// </summary>
    [Condition("monthCounterLT<=")]
    bool MonthCounterLessEqual(JSONNode cond, object context)
    {

        foreach (KeyValuePair<string, JSONNode> item in cond.AsObject)
        {
            if (PeriodConterVars.ContainsKey(item.Key) && PeriodConterVars[item.Key].numOfMonth > item.Value.AsInt)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Bare counter names as keys, showing numOfMonth against the limit.
    /// </summary>
    [ConditionStats("monthCounterLT")]
    Dictionary<string, string> MonthCounterLT_data(JSONNode cond, object context)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        string retStr = String.Empty;
        foreach (KeyValuePair<string, JSONNode> item in cond.AsObject)
        {
            if (PeriodConterVars.ContainsKey(item.Key))
            {
                retStr = string.Format("{0}/{1}", PeriodConterVars[item.Key].numOfMonth, item.Value.AsInt);
            }
            else
            {
                retStr = string.Format("{0}/{1}", 0, item.Value.AsInt);
            }
            data.Add(item.Key, retStr);
        }
        return data;
    }


    /// <summary>
    /// Month variant of the at-least check; an absent counter fails.
    /// </summary>
    [Condition("monthCounterGT>=")]
    bool MonthCounterGreaterEqual(JSONNode cond, object context)
    {

        foreach (KeyValuePair<string, JSONNode> item in cond.AsObject)
        {
            if (PeriodConterVars.ContainsKey(item.Key))
            {
                if (PeriodConterVars[item.Key].numOfMonth < item.Value.AsInt)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Bare counter names as keys; missing counters show "0/need".
    /// </summary>
    [ConditionStats("monthCounterGT")]
    Dictionary<string, string> MonthCounterGT_data(JSONNode cond, object context)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        string retStr = String.Empty;
        foreach (KeyValuePair<string, JSONNode> item in cond.AsObject)
        {
            if (PeriodConterVars.ContainsKey(item.Key))
            {
                retStr = string.Format("{0}/{1}", PeriodConterVars[item.Key].numOfMonth, item.Value.AsInt);
            }
            else
            {
                retStr = string.Format("{0}/{1}", 0, item.Value.AsInt);
            }
            data.Add(item.Key, retStr);
        }
        return data;
    }

    /// <summary>
    /// The string is parsed with Convert.ToDateTime, so with no zone given it is read as
    /// device-local time, converted to UTC and then compared with server UTC time.
    /// </summary>
    [Condition("nowTime>=")]
    bool NowTimeGreaterEqual(JSONNode cond, object context)
    {
        try
        {
            DateTime dateTime = Convert.ToDateTime(cond.Value).ToUniversalTime();
            return DataPool.Instance.ServerTimeUtc >= dateTime;
        }
        catch (Exception ex)
        {
            // Unparseable dates are logged and make the condition fail rather than pass.
            Debug.Log("时间格式填错");
        }
        return false;
    }


    /// <summary>
    /// Same parsing as the "&gt;=" form; pairing both gives an inclusive time window, e.g.
    /// {"nowTime&gt;=":"2020-01-01 10:00","nowTime&lt;=":"2020-01-02 10:00"}.
    /// </summary>
    [Condition("nowTime<=")]
    bool NowTimeLessEqual(JSONNode cond, object context)
    {
        try
        {
            DateTime dateTime = Convert.ToDateTime(cond.Value).ToUniversalTime();
            return DataPool.Instance.ServerTimeUtc <= dateTime;
        }
        catch (Exception ex)
        {
            Debug.Log("时间格式填错");
        }
        return false;
    }


    /// <summary>
    /// Value is an array of DayOfWeek numbers (Sunday 0 to Saturday 6), taken from the server time
    /// in UTC; an empty array never passes.
    /// </summary>
    [Condition("orWeekDay")]
    bool OrWeekDay(JSONNode cond, object context)
    {
        int nowWeek = (int)DataPool.Instance.ServerTimeUtc.DayOfWeek;
        var arr = cond.AsArray;
        for (int i = 0; i < arr.Count; i++)
        {
            if (nowWeek == arr[i].AsInt)
            {
                return true;
            }
        }
        return false;
    }


    /// <summary>
    /// Each entry is "HH:mm-HH:mm" and is compared as text against the local clock, inclusive at
    /// both ends; e.g. "09:30-12:00" matches at 10:05. Times must be zero-padded, and the start
    /// must not sort after the end.
    /// </summary>
    [Condition("dayNowTimeLimit")]
    bool DayNowTimeLimit(JSONNode cond, object context)
    {
        var arr = cond.AsArray;
        for (int i = 0; i < arr.Count; i++)
        {
            string[] timeArr = arr[i].Value.Split('-');
            if (timeArr.Length < 2)
            {
                // Entries without a '-' are ignored rather than failing the whole check.
                continue;
            } 
            string nowTime = DataPool.Instance.ServerTimeUtc.ToLocalTime().ToString("HH:mm");
            if (nowTime.CompareTo(timeArr[0]) >= 0 && nowTime.CompareTo(timeArr[1]) <= 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Keys are identity ids compared by their ToString form; an identity with no recorded wins
    /// fails, and every listed identity must reach its count.
    /// </summary>
    [Condition("identityWin>=")]
    bool IdentityWinGEqual(JSONNode cond, object context)
    {
        foreach (var kv in cond.AsObject)
        {
            var identity =DataPool.Instance.gameRondaData.winIdentity.Find(tempInfo=>tempInfo.key.ToString().Equals(kv.Key));
            if (identity != null)
            {
                if (identity.value < kv.Value.AsInt)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Keys are "identityWin_" plus the identity id; unrecorded identities show 0 wins.
    /// </summary>
    [ConditionStats("identityWin")]
    Dictionary<string, string> IdentityWin_data(JSONNode cond, object context)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        string retStr = String.Empty;
        foreach (var kv in cond.AsObject)
        {
            var identity = DataPool.Instance.gameRondaData.winIdentity.Find(tempInfo => tempInfo.key.ToString().Equals(kv.Key));
            if (identity != null)
            {
                retStr = string.Format("{0}/{1}", identity.value, kv.Value.AsInt);
            }
            else
            {
                retStr = string.Format("{0}/{1}", 0, kv.Value.AsInt);
            }
            data.Add("identityWin_" + kv.Key, retStr);
        }
        return data;
    }

    /// <summary>
    /// Only identities present in winIdentityQualifier can fail; an identity with no record passes.
    /// </summary>
    [Condition("identityDanWin>=")]
    bool IdentityDanWinGEqual(JSONNode cond, object context)
    {
        foreach (KeyValuePair<string, JSONNode> item in cond.AsObject)
        {
            for (int i = 0; i < DataPool.Instance.gameRondaData.winIdentityQualifier.Count; i++)
            {
                if (item.Key == DataPool.Instance.gameRondaData.winIdentityQualifier[i].key.ToString()
                    && DataPool.Instance.gameRondaData.winIdentityQualifier[i].value < item.Value.AsInt)
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Same rule as the qualifier check but on streak records: missing identities pass, and present
    /// ones must meet the value.
    /// </summary>
    [Condition("winIdentityStreak>=")]
    bool WinIdentityStreakGEqual(JSONNode cond, object context)
    {
        foreach (KeyValuePair<string, JSONNode> item in cond.AsObject)
        {
            for (int i = 0; i < DataPool.Instance.gameRondaData.winIdentityStreak.Count; i++)
            {
                if (item.Key == DataPool.Instance.gameRondaData.winIdentityStreak[i].key.ToString()
                    && DataPool.Instance.gameRondaData.winIdentityStreak[i].value < item.Value.AsInt)
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Value is a single integer compared with the player's total ronda count.
    /// </summary>
    [Condition("ronda>=")]
    bool RondaStreakGEqual(JSONNode cond, object context)
    {
       return DataPool.Instance.gameRondaData.ronda >= cond.AsInt;
    }
    /// <summary>
    /// Key "ronda" shows the total count against the required number.
    /// </summary>
    [ConditionStats("ronda")]
    Dictionary<string, string> RondaStreak_data(JSONNode cond, object context)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        string retStr = string.Format("{0}/{1}", DataPool.Instance.gameRondaData.ronda, cond.AsInt);
        data.Add("ronda", retStr);
        return data;
    }

    /// <summary>
    /// Compares the qualifier ronda count with the required number.
    /// </summary>
    [Condition("rondaDan>=")]
    bool RondaDanGEqual(JSONNode cond, object context)
    {
        return DataPool.Instance.gameRondaData.rondaQualifier >= cond.AsInt;
    }
    [ConditionStats("rondaDan")]
    Dictionary<string, string> RondaDan_data(JSONNode cond, object context)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        string retStr = string.Format("{0}/{1}", DataPool.Instance.gameRondaData.rondaQualifier, cond.AsInt);
        data.Add("rondaDan", retStr);
        return data;
    }

    /// <summary>
    /// Compares the current win streak with the required number.
    /// </summary>
    [Condition("winStreak>=")]
    bool WinStreakDanGEqual(JSONNode cond, object context)
    {
        return DataPool.Instance.gameRondaData.winStreak >= cond.AsInt;
    }
    [ConditionStats("winStreak")]
    Dictionary<string, string> WinStreak_data(JSONNode cond, object context)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        string retStr = string.Format("{0}/{1}", DataPool.Instance.gameRondaData.winStreak, cond.AsInt);
        data.Add("winStreak", retStr);
        return data;
    }

    /// <summary>
    /// Total wins is the sum of every identity's win count; e.g. 12 and 8 give 20, which passes for
    /// 20 and fails for 21.
    /// </summary>
    [Condition("winTimes>=")]
    bool WinTimesGEqual(JSONNode cond, object context)
    {
        int winTimes = 0;
        for (int i = 0; i < DataPool.Instance.gameRondaData.winIdentity.Count; i++)
        {
            winTimes += DataPool.Instance.gameRondaData.winIdentity[i].value;
        }
        return winTimes >= cond.AsInt;
    }
    /// <summary>
    /// Same total wins as the "&gt;=" form, checked against an upper bound; there is no zero
    /// exemption here.
    /// </summary>
    [Condition("winTimes<=")]
    bool WinTimesLessEqual(JSONNode cond, object context)
    {
        int winTimes = 0;
        for (int i = 0; i < DataPool.Instance.gameRondaData.winIdentity.Count; i++)
        {
            winTimes += DataPool.Instance.gameRondaData.winIdentity[i].value;
        }
        return winTimes <= cond.AsInt;
    }
    /// <summary>
    /// Key "winTimes" shows the summed wins against the requirement.
    /// </summary>
    [ConditionStats("winTimes")]
    Dictionary<string, string> WinTimes_data(JSONNode cond, object context)
    {
        int winTimes = 0;
        for (int i = 0; i < DataPool.Instance.gameRondaData.winIdentity.Count; i++)
        {
            winTimes += DataPool.Instance.gameRondaData.winIdentity[i].value;
        }
        Dictionary<string, string> data = new Dictionary<string, string>();
        string retStr = string.Format("{0}/{1}", winTimes, cond.AsInt);
        data.Add("winTimes", retStr);
        return data;
    }
    /// <summary>
    /// Rate is total wins over total rondas times 100, compared with a whole percentage; e.g. 30
    /// wins in 40 rondas is 75, which passes for 75.
    /// </summary>
    [Condition("winRate>=")]
    bool WinRateGEqual(JSONNode cond, object context)
    {
        int winTimes = 0;
        for (int i = 0; i < DataPool.Instance.gameRondaData.winIdentity.Count; i++)
        {
            winTimes += DataPool.Instance.gameRondaData.winIdentity[i].value;
        }
        float winRate = (float)winTimes / DataPool.Instance.gameRondaData.ronda * 100;
        return winRate >= cond.AsInt;
    }
    /// <summary>
    /// Same rate calculation as above, with the upper bound inclusive.
    /// </summary>
    [Condition("winRate<=")]
    bool WinRateLessEqual(JSONNode cond, object context)
    {
        int winTimes = 0;
        for (int i = 0; i < DataPool.Instance.gameRondaData.winIdentity.Count; i++)
        {
            winTimes += DataPool.Instance.gameRondaData.winIdentity[i].value;
        }
        float winRate = (float)winTimes / DataPool.Instance.gameRondaData.ronda * 100;
        return winRate <= cond.AsInt;
    }
    /// <summary>
    /// The rate is rounded to two decimals through text, e.g. 66.666… becomes 66.67, and shown as
    /// "66.67%/70%"; the entry is stored under the key "winTimes", not "winRate".
    /// </summary>
    [ConditionStats("winRate")]
    Dictionary<string, string> WinRate_data(JSONNode cond, object context)
    {
        int winTimes = 0;
        for (int i = 0; i < DataPool.Instance.gameRondaData.winIdentity.Count; i++)
        {
            winTimes += DataPool.Instance.gameRondaData.winIdentity[i].value;
        }
        float winRate = (float)winTimes / DataPool.Instance.gameRondaData.ronda * 100;
        winRate = float.Parse(winRate.ToString("#0.00"));
        Dictionary<string, string> data = new Dictionary<string, string>();
        string retStr = string.Format("{0}/{1}", winRate +"%",cond.AsInt + "%");
        data.Add("winTimes", retStr);
        return data;
    }
    /// <summary>
    /// Bag contents from DataPool, or the shared empty list when DataPool has none.
    /// </summary>
    List<RealItemInfo> items
    {
        get
        {
            return DataPool.Instance.items ?? emptyItems;
        }
    }
	/// <summary>
	/// Value maps item code to minimum count; every code needs at least one bag entry with that
	/// count or more. An empty object passes.
	/// </summary>
	[Condition("itemsInBag")]
    bool IsItemsInBag(JSONNode cond, object context)
	{
        List<RealItemInfo> items = this.items;
		foreach(var itemIdCount in cond.AsObject)
		{
			string code = itemIdCount.Key;
            if (!items.Exists (item => item.code == code && item.count >= itemIdCount.Value.AsInt))
			{
				return false;
			}
		}

		return true;
	}
    /// <summary>
    /// Keys are "itemsInBag_" plus the code; only the first bag entry with that code is shown, and
    /// a missing code shows 0.
    /// </summary>
    [ConditionStats("itemsInBag")]
    Dictionary<string, string> ItemsInBag_data(JSONNode cond, object context)
    {
        List<RealItemInfo> items = this.items;
        Dictionary<string, string> data = new Dictionary<string, string>();
        string retStr = string.Empty;
        foreach (var itemIdCount in cond.AsObject)
        {
            string code = itemIdCount.Key;

            RealItemInfo itemInfo = items.Find(item => item.code == code);
            if (itemInfo != null)
            {
                retStr = string.Format("{0}/{1}", itemInfo.count, itemIdCount.Value.AsInt);
            }
            else
            {
                retStr = string.Format("{0}/{1}", 0, itemIdCount.Value.AsInt);
            }
            data.Add("itemsInBag_" + code, retStr);
        }
        return data;
    }

    /// <summary>
    /// Value is an array of codes; passes as soon as any code has a bag entry with a positive
    /// count; an empty array fails.
    /// </summary>
    [Condition("hasAnyItem")]
    bool HasAnyItem(JSONNode cond, object context)
    {
        foreach (string code in cond.AsArray)
		{
            if(items.Exists (item => item.code == code && item.count > 0))
			{
				return true;
			}
		}

		return false;
    }
    /// <summary>
    /// The requirement shown is always 1 per code; keys are "hasAnyItem_" plus the code.
    /// </summary>
    [ConditionStats("hasAnyItem")]
    Dictionary<string, string> HasAnyItem_data(JSONNode cond, object context)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        string retStr = string.Empty;
        foreach (string code in cond.AsArray)
        {

            RealItemInfo itemInfo = items.Find(item => item.code == code);
            if (itemInfo != null)
            {
                retStr = string.Format("{0}/{1}", itemInfo.count, 1);
            }
            else
            {
                retStr = string.Format("{0}/{1}", 0, 1);
            }
            data.Add("hasAnyItem_" + code, retStr);
        }
        return data;
    }

    /// <summary>
    /// Fails if any listed code has a bag entry at all, even with a count of 0; an empty array
    /// passes.
    /// </summary>
    [Condition("hasNoItem")]
    bool HasNoItem(JSONNode cond, object context)
    {
        foreach (JSONNode id in cond.AsArray)
        {
            if (items.Exists(item => item.code.Equals(id.Value)))
            {
                return false;
            }
        }       
        return true;
    }

    /// <summary>
    /// Object form of hasAnyItem: passes when at least one code reaches its own minimum count.
    /// </summary>
    [Condition("hasAnyItems")]
    bool HasAnyItems(JSONNode cond, object context)
    {
        List<RealItemInfo> items = this.items;
        foreach (var itemIdCount in cond.AsObject)
        {
            string code = itemIdCount.Key;
            if (items.Exists(item => item.code == code && item.count >= itemIdCount.Value.AsInt))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Keys are "hasAnyItems_" plus the code, each showing count against that code's minimum.
    /// </summary>
    [ConditionStats("hasAnyItems")]
    Dictionary<string, string> HasAnyItems_data(JSONNode cond, object context)
    {
        List<RealItemInfo> items = this.items;
        Dictionary<string, string> data = new Dictionary<string, string>();
        string retStr = string.Empty;
        foreach (var itemIdCount in cond.AsObject)
        {
            string code = itemIdCount.Key;

            RealItemInfo itemInfo = items.Find(item => item.code == code);
            if (itemInfo != null)
            {
                retStr = string.Format("{0}/{1}", itemInfo.count, itemIdCount.Value.AsInt);
            }
            else
            {
                retStr = string.Format("{0}/{1}", 0, itemIdCount.Value.AsInt);
            }
            data.Add("hasAnyItems_" + code, retStr);
        }
        return data;
    }


    /// <summary>
    /// Value is an object {"dressType":t,"count&gt;=":n}; counts owned dress items whose character
    /// element category, as an int, equals t, and needs at least n.
    /// </summary>
    [Condition("hasTypeDressCount>=")]
    bool HasTypeDressCountGEqual(JSONNode cond, object context)
    {
        var items = DataPool.Instance.myItems;
        int count = 0;
        var type = cond["dressType"].AsInt;
        var need = cond["count>="].AsInt;

        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].Info.IsDress && (int)ConfigManager.ElementsDB.GetCharacterElementById(items[i].Info.childID).category ==type)
            {
                count++;
            }
        }
        return count >= need;
    }
    /// <summary>
    /// Key is "hasTypeDressCount_" plus the dress type number, e.g. "hasTypeDressCount_2".
    /// </summary>
    [ConditionStats("hasTypeDressCount")]
    Dictionary<string, string> HasTypeDressCount_data(JSONNode cond, object context)
    {
        var items = DataPool.Instance.myItems;
        int count = 0;
        var type = cond["dressType"].AsInt;
        var need = cond["count>="].AsInt;

        Dictionary<string, string> data = new Dictionary<string, string>();
        string retStr = string.Empty;
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].Info.IsDress && (int)ConfigManager.ElementsDB.GetCharacterElementById(items[i].Info.childID).category == type)
            {
                count++;
            }
        }
        retStr = string.Format("{0}/{1}", count, need);
        data.Add("hasTypeDressCount_" + type,retStr);
        return data;
    }

    /// <summary>
    /// Counts every owned dress item regardless of category and compares with the integer value.
    /// </summary>
    [Condition("hasAllDressCount>=")]
    bool HasAllDressCountGEqual(JSONNode cond, object context)
    {
        var items = DataPool.Instance.myItems;
        int count = 0;

        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].Info.IsDress)
            {
                count++;
            }
        }
        return count >= cond.AsInt;
    }
    /// <summary>
    /// Key "hasAllDressCount" shows owned dresses against the requirement.
    /// </summary>
    [ConditionStats("hasAllDressCount")]
    Dictionary<string, string> HasAllDressCount_data(JSONNode cond, object context)
    {
        var items = DataPool.Instance.myItems;
        int count = 0;
        Dictionary<string, string> data = new Dictionary<string, string>();
        string retStr = string.Empty;
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].Info.IsDress)
            {
                count++;
            }
        }
        retStr = string.Format("{0}/{1}", count, cond.AsInt);
        data.Add("hasAllDressCount", retStr);
        return data;
    }

    /// <summary>
    /// Read fresh from DataPool on each access; TestCondition has already returned false when it is
    /// null.
    /// </summary>
    private LocalPlayerInfo localPlayerInfo
    {
        get
        {
            return DataPool.Instance.localPlayer;
        }
    }
    /// <summary>
    /// Value -1 matches either sex; any other value must equal the player's sex.
    /// </summary>
    [Condition("roleSex=")]
    bool GenderIs(JSONNode cond, object context)
    {
        int sex = cond.AsInt;
        return localPlayerInfo.sex == sex || sex == -1; 
    }
    /// <summary>
    /// Value is the minimum gold, compared inclusively.
    /// </summary>
    [Condition("gold>=")]
    private bool GoldGEqual(JSONNode cond, object context)
    {
        return localPlayerInfo.gold >= cond.AsInt;
    }

    /// <summary>
    /// A limit of 0 means no upper limit, so the check passes whatever the player has.
    /// </summary>
    [Condition("gold<=")]
    private bool GoldLessEqual(JSONNode cond, object context)
    {
        return localPlayerInfo.gold <= cond.AsInt || cond.AsInt == 0;
    }
    /// <summary>
    /// One "gold" entry serves both gold&gt;= and gold&lt;= descriptions.
    /// </summary>
    [ConditionStats("gold")]
    private Dictionary<string, string> Gold_data(JSONNode cond, object context)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        string retStr = string.Format("{0}/{1}", localPlayerInfo.gold, cond.AsInt);
        data.Add("gold", retStr);
        return data;
    }

    /// <summary>
    /// Same pattern as gold, but for money.
    /// </summary>
    [Condition("money>=")]
    private bool MoneyGEqual(JSONNode cond, object context)
    {
        return localPlayerInfo.money >= cond.AsInt;
    }

    /// <summary>
    /// As with gold, a limit of 0 disables the upper bound.
    /// </summary>
    [Condition("money<=")]
    private bool MoneyLessEqual(JSONNode cond, object context)
    {
        return localPlayerInfo.money <= cond.AsInt || cond.AsInt == 0;
    }
    /// <summary>
    /// Key "money" shows current money against the value.
    /// </summary>
    [ConditionStats("money")]
    private Dictionary<string, string> Money_data(JSONNode cond, object context)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        string retStr = string.Format("{0}/{1}", localPlayerInfo.money, cond.AsInt);
        data.Add("money", retStr);
        return data;
    }

	/// <summary>
	/// Checks total gold spent over the account's life against a minimum.
	/// </summary>
	[Condition("totalExpendGold>=")]
    private bool TotalExpendGoldGEqual(JSONNode cond, object context)
    {
		return localPlayerInfo.expendGoldTotal >= cond.AsInt;
    }
	/// <summary>
	/// 0 again means no cap on gold spent.
	/// </summary>
	[Condition("totalExpendGold<=")]
    private bool TotalExpendGoldLessEqual(JSONNode cond, object context)
    {
        return localPlayerInfo.expendGoldTotal <= cond.AsInt || cond.AsInt == 0;
    }
    /// <summary>
    /// Key "totalExpendGold" shows spent gold against the value.
    /// </summary>
    [ConditionStats("totalExpendGold")]
    private Dictionary<string, string> TotalExpendGold_data(JSONNode cond, object context)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        string retStr = string.Format("{0}/{1}", localPlayerInfo.expendGoldTotal, cond.AsInt);
        data.Add("totalExpendGold", retStr);
        return data;
    }
	/// <summary>
	/// Checks total money spent against a minimum.
	/// </summary>
	[Condition("totalExpendMoney>=")]
    private bool TotalExpendMoneyGEqual(JSONNode cond, object context)
    {
        return localPlayerInfo.expendMoneyTotal >= cond.AsInt;
    }

	/// <summary>
	/// 0 means no cap on money spent.
	/// </summary>
	[Condition("totalExpendMoney<=")]
    private bool TotalExpendMoneyLessEqual(JSONNode cond, object context)
    {
        return localPlayerInfo.expendMoneyTotal <= cond.AsInt || cond.AsInt == 0;
    }
    /// <summary>
    /// Key "totalExpendMoney" shows spent money against the value.
    /// </summary>
    [ConditionStats("totalExpendMoney")]
    private Dictionary<string, string> TotalExpendMoney_data(JSONNode cond, object context)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        string retStr = string.Format("{0}/{1}", localPlayerInfo.expendMoneyTotal, cond.AsInt);
        data.Add("totalExpendMoney", retStr);
        return data;
    }
	/// <summary>
	/// Minimum VIP level, inclusive.
	/// </summary>
	[Condition("vipLevel>=")]
    private bool VipLevelGEqual(JSONNode cond, object context)
    {
        return localPlayerInfo.vipLevel >= cond.AsInt;
    }

	/// <summary>
	/// Unlike the other "&lt;=" checks, 0 is not an exemption here: vipLevel&lt;= 0 passes only at
	/// level 0.
	/// </summary>
	[Condition("vipLevel<=")]
    private bool VipLevelLessEqual(JSONNode cond, object context)
    {
        return localPlayerInfo.vipLevel <= cond.AsInt;
    }
    /// <summary>
    /// Key "vipLevel" shows the current level against the value.
    /// </summary>
    [ConditionStats("vipLevel")]
    private Dictionary<string, string> VipLevel_data(JSONNode cond, object context)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        string retStr = string.Format("{0}/{1}", localPlayerInfo.vipLevel, cond.AsInt);
        data.Add("vipLevel", retStr);
        return data;
    }

	/// <summary>
	/// The dan is derived from the season score through the rank season config, and its key is
	/// compared with the value.
	/// </summary>
	[Condition("dan>=")]
	private bool DanGEqual(JSONNode cond, object context)
	{
        SystemSettingConfig.RankSeasonConfig.RankDanInfo danInfo = ConfigManager.SystemSettingConfig.rankSeasonConfig.GetCurrentRankDanInfo(localPlayerInfo.seasonScore);
        return danInfo.key >= cond.AsInt;
	}

	/// <summary>
	/// Dan upper bound; 0 means no upper limit.
	/// </summary>
	[Condition("dan<=")]
	private bool DanLessEqual(JSONNode cond, object context)
	{
        SystemSettingConfig.RankSeasonConfig.RankDanInfo danInfo = ConfigManager.SystemSettingConfig.rankSeasonConfig.GetCurrentRankDanInfo(localPlayerInfo.seasonScore);
        return danInfo.key <= cond.AsInt || cond.AsInt == 0;
	}
    /// <summary>
    /// Key "dan" shows the dan key found for the current season score.
    /// </summary>
    [ConditionStats("dan")]
    private Dictionary<string, string> Dan_data(JSONNode cond, object context)
    {
        SystemSettingConfig.RankSeasonConfig.RankDanInfo danInfo = ConfigManager.SystemSettingConfig.rankSeasonConfig.GetCurrentRankDanInfo(localPlayerInfo.seasonScore);
        Dictionary<string, string> data = new Dictionary<string, string>();
        string retStr = string.Format("{0}/{1}", danInfo.key, cond.AsInt);
        data.Add("dan", retStr);
        return data;
    }

	/// <summary>
	/// Minimum liveness, inclusive.
	/// </summary>
	[Condition("liveness>=")]
    private bool LivenessGEqual(JSONNode cond, object context)
    {
        return localPlayerInfo.liveness >= cond.AsInt;
    }

	/// <summary>
	/// Liveness upper bound; 0 disables it.
	/// </summary>
	[Condition("liveness<=")]
    private bool LivenessLessEqual(JSONNode cond, object context)
    {
        return localPlayerInfo.liveness <= cond.AsInt || cond.AsInt == 0;
    }
    /// <summary>
    /// Key "liveness" shows current liveness against the value.
    /// </summary>
    [ConditionStats("liveness")]
    private Dictionary<string, string> Liveness_data(JSONNode cond, object context)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        string retStr = string.Format("{0}/{1}", localPlayerInfo.liveness, cond.AsInt);
        data.Add("liveness", retStr);
        return data;
    }


	/// <summary>
	/// Counts the list returned by FriendDataList, fetched anew on each check.
	/// </summary>
	[Condition("friendSize>=")]
    private bool FriendSizeGEqual(JSONNode cond, object context)
    {
        return DataPool.Instance.FriendDataList().Count >= cond.AsInt;
    }

	/// <summary>
	/// Friend count upper bound; 0 disables it.
	/// </summary>
	[Condition("friendSize<=")]
    private bool FriendSizeLessEqual(JSONNode cond, object context)
    {
        return DataPool.Instance.FriendDataList().Count <= cond.AsInt || cond.AsInt == 0;
    }
    /// <summary>
    /// Key "friendSize" shows the friend count against the value.
    /// </summary>
    [ConditionStats("friendSize")]
    private Dictionary<string, string> FriendSize_data(JSONNode cond, object context)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        string retStr = string.Format("{0}/{1}", DataPool.Instance.FriendDataList().Count, cond.AsInt);
        data.Add("friendSize", retStr);
        return data;
    }


    /// <summary>
    /// Returns no data, so no placeholder is filled for this key.
    /// </summary>
    [ConditionStats("dayPayNums")]
    private Dictionary<string, string> DayPayNumGEqual_data(JSONNode cond, object context)
    {
        return null;
    }

    /// <summary>
    /// IDs of finished quests from the quest manager, read on every access.
    /// </summary>
    List<int> finishedQuests
    {
        get
        {
            return DataPool.Instance.QuestMgr.FinishedQuests;
        }
    }

    /// <summary>
    /// Every listed task ID must be finished; an empty array passes.
    /// </summary>
    [Condition("hasDoneTask")]
    bool HasDoneTask(JSONNode cond, object context)
    {
        foreach (JSONNode taskId in cond.AsArray)
        {
            if (!finishedQuests.Contains(taskId.AsInt))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// At least one listed task must be finished; an empty array fails.
    /// </summary>
    [Condition("hasDoneTaskAny")]
    bool HasDoneTaskAny(JSONNode cond, object context)
    {
        foreach (JSONNode taskId in cond.AsArray)
        {
            if (finishedQuests.Contains(taskId.AsInt))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// None of the listed tasks may be finished; an empty array passes.
    /// </summary>
    [Condition("hasUnDoneTask")]
    bool NotDoneTask(JSONNode cond, object context)
    {
        foreach (JSONNode taskId in cond.AsArray)
        {
            if (finishedQuests.Contains(taskId.AsInt))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// At least one listed task must still be unfinished; an empty array fails.
    /// </summary>
    [Condition("hasUnDoneTaskAny")]
    bool NotDoneTaskAny(JSONNode cond, object context)
    {
        foreach (JSONNode taskId in cond.AsArray)
        {
            if (!finishedQuests.Contains(taskId.AsInt))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The bool, int and string variable stores below are read straight from DataPool on each
    /// access.
    /// </summary>
    Dictionary<string, bool> boolVars
    {
        get
        {
            return DataPool.Instance.BoolVars;
        }
    }
    Dictionary<string, int> intVars
    {
        get
        {
            return DataPool.Instance.IntVars;
        }
    }
    Dictionary<string, string> strVars
    {
        get
        {
            return DataPool.Instance.StrVars;
        }
    }

    /// <summary>
    /// Every named flag must equal its given bool; a flag that is not set reads as false, so
    /// {"seen":false} passes for an unset flag.
    /// </summary>
    [Condition("boolVar=")]
    bool BoolVarEqual(JSONNode cond, object context)
    {
        foreach (var item in cond.AsObject)
        {
            bool val = false;
            // TryGetValue writes the default into val when the key is missing, so the initial
            // value only documents the intent.
            boolVars.TryGetValue(item.Key, out val);
            if (val != item.Value.AsBool)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// An unset variable counts as 0, so {"stage":0} passes when "stage" was never written.
    /// </summary>
    [Condition("intVar=")]
    bool IntVarEqual(JSONNode cond, object context)
    {
        foreach (var item in cond.AsObject)
        {
            int val = 0;
            intVars.TryGetValue(item.Key, out val);
            if (val != item.Value.AsInt)
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Strictly greater; an unset variable is 0, so {"stage":0} fails until stage is at least 1.
    /// </summary>
    [Condition("intVar>")]
    bool IntVarGreat(JSONNode cond, object context)
    {
        foreach (var item in cond.AsObject)
        {
            int val = 0;
            intVars.TryGetValue(item.Key, out val);
            if (val <= item.Value.AsInt)
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Strictly less; an unset variable is 0, so {"stage":1} passes for an unset stage.
    /// </summary>
    [Condition("intVar<")]
    bool IntVarLess(JSONNode cond, object context)
    {
        foreach (var item in cond.AsObject)
        {
            int val = 0;
            intVars.TryGetValue(item.Key, out val);
            if (val >= item.Value.AsInt)
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Inclusive lower bound on each named variable, with unset variables read as 0.
    /// </summary>
    [Condition("intVar>=")]
    bool IntVarGreatEqual(JSONNode cond, object context)
    {
        foreach (var item in cond.AsObject)
        {
            int val = 0;
            intVars.TryGetValue(item.Key, out val);
            if (val < item.Value.AsInt)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Inclusive upper bound on each named variable, with unset variables read as 0.
    /// </summary>
    [Condition("intVar<=")]
    bool IntVarLessEqual(JSONNode cond, object context)
    {
        foreach (var item in cond.AsObject)
        {
            int val = 0;
            intVars.TryGetValue(item.Key, out val);
            if (val > item.Value.AsInt)
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Shared by every intVar comparison once the signs are stripped; keys are "intVar_" plus the
    /// variable name, with unset variables shown as 0.
    /// </summary>
    [ConditionStats("intVar")]
    Dictionary<string, string> IntVar_data(JSONNode cond, object context)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        string retStr = string.Empty;
        foreach (var item in cond.AsObject)
        {
            int val = 0;
            intVars.TryGetValue(item.Key, out val);

            retStr = string.Format("{0}/{1}", val, item.Value.AsInt);
            data.Add("intVar_" + item.Key, retStr);
        }
        return data;
    }

    /// <summary>
    /// Compares each named string variable with the JSON string value; a missing variable reads as
    /// null, because TryGetValue overwrites the empty-string start.
    /// </summary>
    [Condition("strVar=")]
    bool StrVarEqual(JSONNode cond, object context)
    {
        foreach (var item in cond.AsObject)
        {
            string val = string.Empty;
            strVars.TryGetValue(item.Key, out val);
            if (val != item.Value.Value)
            {
                return false;
            }
        }
        return true;
    }
    #endregion
    #endregion
}

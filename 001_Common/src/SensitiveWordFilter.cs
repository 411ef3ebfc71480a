/*
 * Keeps a lazily loaded set of blocked words, read once from the comma-separated
 * ConfigManager.SensitiveWords, and uses plain substring matching to mask them or reject a string.
 * The first access to SensitiveWordSet creates the set and calls Init, which fills it. Later calls
 * to Init return at once because the set is no longer empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class SensitiveWordFilter
{

    /// <summary>
    /// 屏敝字
    /// </summary>
    private static HashSet<string> sensitiveWordSet = null;

    public static HashSet<string> SensitiveWordSet
    {
        get
        {
            // The set is created before Init runs, so Init's own access to SensitiveWordSet sees
            // an empty set instead of recursing.
            if (sensitiveWordSet == null)
            {
                sensitiveWordSet = new HashSet<string>();
                Init();
            }
            return sensitiveWordSet;
        }
    }

    /// <summary>
    /// 初始化 
    /// </summary>
    public static void Init()
    {
        if (SensitiveWordSet.Count > 0)
        {
            return;
        }

        string sensitiveWords = ConfigManager.SensitiveWords;

        if (sensitiveWords == null)
        {
            // A missing config leaves the set empty, so the next Init call tries again.
            UnityEngine.Debug.LogError("Not find SensitiveWord");
            return;
        }

        // An empty entry, as from a trailing comma, is dropped; every string contains
        // the empty string.
        var words = sensitiveWords.Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);

        foreach (var word in words)
        {
            SensitiveWordSet.Add(word);
        }
    }

    /// <summary>
    /// 过滤掉关键字
    /// </summary>
    /// <param name="scoreStr"></param>
    /// <returns></returns>
    public static string FilteringString(string scoreStr)
    {
        foreach (var item in SensitiveWordSet)
        {
            // Matching is ordinal and case-sensitive; e.g. the word "abc" turns "xabcx" into
            // "x***x". Words are applied in set order, so after one word is masked an overlapping
            // word may no longer match.
            if (scoreStr.Contains(item))
            {
                string temp = string.Empty;

                for (int i = 0; i < item.Length; i++)
                {
                    temp += "*";
                }

                try
                {
                    scoreStr = scoreStr.Replace(item, temp);
                }
                catch (System.Exception ex)
                {
                    UnityEngine.Debug.LogError(ex.Data);
                }
            }
        }
        return scoreStr;
    }


    /// <summary>
    /// 是否合法
    /// </summary>
    /// <param name="scoreStr"></param>
    /// <returns></returns>
    public static bool Lawful(string scoreStr)
    {
        foreach (var item in SensitiveWordSet)
        {
            // A null input throws here unless the set is empty; an empty set accepts every string.
            if (scoreStr.Contains(item))
            {
                return false;
            }
        }
        return true;
    }
}

using System.Collections.Generic;
using UnityEngine;

public class WorldFilter
{
    private static HashSet<string> sensitiveWordSet = null;
    private static HashSet<string> SensitiveWordSet
    {
        get
        {
            if (sensitiveWordSet == null)
            {
                sensitiveWordSet = new HashSet<string>();
            }
            return sensitiveWordSet;
        }
    }

    /// <summary>
    /// Loads only once; later calls are ignored even with different words. Empty entries from ",,"
    /// are dropped.
    /// </summary>
    public static void Init(string words)
    {
        if (SensitiveWordSet.Count > 0)
        {
            return;
        }
        if (string.IsNullOrEmpty(words))
        {
            Debug.LogError("Not find SensitiveWord");
            return;
        }

        string[] split = words.Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
        foreach (var item in split)
        {
            SensitiveWordSet.Add(item);
        }
    }

    /// <summary>
    /// 过滤
    /// </summary>
    public static string FilteringString(string scoreStr)
    {
        // Words are masked in set order, so overlapping words may mask differently.
        foreach (var item in SensitiveWordSet)
        {
            if (scoreStr.Contains(item))
            {
                string nw_str = string.Empty;
                for (int i = 0; i < item.Length; i++)
                {
                    nw_str += "*";
                }

                try
                {
                    scoreStr = scoreStr.Replace(item, nw_str);
                }
                catch (System.Exception ex)
                {
                    Debug.LogError(ex.Data);
                }
            }
        }
        return scoreStr;
    }

    /// <summary>
    /// 是否合法 true-合法 false-非法
    /// </summary>
    public static bool Lawful(string scoreStr)
    {
        // Returns false on the first word found.
        foreach (var item in SensitiveWordSet)
        {
            if (scoreStr.Contains(item))
            {
                return false;
            }
        }
        return true;
    }
}

/*
 * Holds a process-wide set of banned words, loaded once from a comma-separated string, and either
 * masks those words in text or reports whether any occur.
 */
using System.Collections.Generic;
using UnityEngine;

public class WordFilter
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
	/// Only the first successful Init counts; empty entries, as from a trailing comma, are dropped.
	/// </summary>
	public static void Init(string words)
	{
		if (SensitiveWordSet.Count > 0)
		{
			return;
		}
		// An empty argument logs an error and leaves the set empty, so a later Init can still
		// load.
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
		foreach (var item in SensitiveWordSet)
		{
			// Matching is ordinal and case-sensitive. Each occurrence is replaced with one
			// asterisk per character, so a four-letter word becomes ****. With an empty set the
			// input comes back unchanged.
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

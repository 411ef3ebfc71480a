using UnityEngine;
using System;
using System.Collections.Generic;
using SimpleJSON;


/// <summary>
/// 多语言支持类
/// </summary>
public class L10N
{
    private static L10N Get()
    {
        if (mThis == null)
        {
            mThis = new L10N();
        }
        return mThis;
    }

    public static void Init(string json)
    {
        Get().LoadLang(json);
    }

    public LocaleType GetLocaleType()
    {
        return localeType;
    }

    public void SetLocaleType(LocaleType pType)
    {
        localeType = pType;
    }

    public void LoadLang(string json)
    {
        var cnJson = SimpleJSON.JSON.Parse(json).AsObject;
        if (cnJson != null)
        {
            foreach (var item in cnJson)
            {
                localizeDict[item.Key] = item.Value.Value;
            }
        }
    }

    public static string Localize(string key)
    {
        return Get().Localized(key);
    }

    public string Localized(string pKey)
    {
        if (string.IsNullOrEmpty(pKey))
        {
            return string.Empty;
        }

        pKey.Replace("\\n", "\n");

        if (localizeDict.ContainsKey(pKey))
        {
            var locale = localizeDict[pKey];
            if (string.IsNullOrEmpty(locale))
            {                
                #if UNITY_EDITOR
                UnityEngine.Debug.LogError("need translate key=" + pKey);                
                #endif
                return "need translate";
            }

            return locale;
        }
        else
        {
            return pKey;
        }
    }

    public static string getGoldString() { return Localize("金币"); }

    public static string getMoneyString() { return Localize("充值钻"); }

    public static string getSumMoneyString() { return Localize("钻石"); }

    public static string getBindMoneyString() { return Localize("绑定钻"); }

    public static string getCharmString() { return Localize("魅力"); }

    public static string getLoveValueString() { return Localize("爱心"); }

    private static L10N mThis = null;
    private LocaleType localeType;
    private Dictionary<string, string[]> mDictionary = new Dictionary<string, string[]>();
    private Dictionary<string, string> localizeDict = new Dictionary<string, string>();
}

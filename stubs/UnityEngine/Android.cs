// Stands in for the Unity engine's Android bridge: the activity behind
// AndroidJavaClass("com.unity3d.player.UnityPlayer").currentActivity is a plain stand-in of the phone's
// SDK services. Sign-in calls answer on the next frame through SendMessage to the game's manager object,
// with the account from EngineHost.AndroidSettingsPath ("key=value" lines):
//   account=<answer to every sign-in>, or per call: JinLiLogin=, XiaoMiLogin=, WeChatSdkLogin=,
//   IxvoDorLogin=<token,userid>, ShareSdkQQLogin=<token,openid>; isQQClientInstalled=true|false,
//   isWeixinInstalled=true|false, GetChannelId=, getPackageName=; location=<lat>,<lon> (the GPS fix Input.location reports);
//   photo=<file name in persistentDataPath> (the gallery's pick, sent to RedactInfoUI.message; without it no answer);
//   linkRoomId=<room id> (the shared room link the game was opened from; the MobLink stand-in delivers it).
// Without an account a sign-in answers cancelled (JinLi, XiaoMi) or not at all. Pay calls answer unpaid ("false");
// only a test sets the switch AndroidJavaObject.Paid (EngineHost.Reset clears it) to have them answer paid ("true").
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Plugins")]

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        internal readonly string className;
        public static bool Paid;
        internal AndroidJavaObject(string className) { this.className = className; }

        public void Call(string methodName, params object[] args) => Call<object>(methodName, args);

        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            var s = Settings();
            string Get(string k, string d) => s.TryGetValue(k, out var v) ? v : d;
            string account = Get(methodName, Get("account", null));
            switch (methodName)
            {
                case "JinLiLogin": Answer("JinLiManager", account != null ? "JinLiLoginSuccessResp" : "JinLiLoginCancelResp", account ?? ""); break;
                case "XiaoMiLogin": Answer("XiaoMiManager", account != null ? "XiaoMiLoginSuccessResp" : "XiaoMiLoginCancelResp", account ?? ""); break;
                case "WeChatSdkLogin": if (account != null) Answer("WeChat", "WeChatSdkLoginResp", account); break;
                case "ShareSdkQQLogin": if (account != null) Answer("ShareSdkManager", "QQLoginResp", account); break;
                case "IxvoDorLogin": if (account != null) Answer("IxvoDorManager", "IxvoDorLoginResp", account.Contains(",") ? account : account + "," + account); break;
                case "JinLiPay": Answer("JinLiManager", "JinLiPayResp", Paid ? "true" : "false"); break;
                case "XiaoMiPay": Answer("XiaoMiManager", "XiaoMiPayResp", Paid ? "true" : "false"); break;
                case "WeChatPay": Answer("WeChat", "WeChatSdkPayResp", Paid ? "true" : "false"); break;
                case "Alipay": Answer("AlipayManager", "AlipaySdkPayResp", Paid ? "true" : "false"); break;
                case "IxvoDorPay": Answer("IxvoDorManager", "IxvoDorPayResp", Paid ? "true" : "false"); break;
                case "TakePhoto": if (s.TryGetValue("photo", out var photo)) Answer("RedactInfoUI", "message", photo); break;
                case "isQQClientInstalled":
                case "isWeixinInstalled": return (ReturnType)(object)(Get(methodName, "true") == "true");
                case "GetChannelId": return (ReturnType)(object)Get(methodName, "");
                case "getPackageName": return (ReturnType)(object)Get(methodName, "com.example.game");
            }
            Debug.Log("android " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
            return default;
        }

        public void CallStatic(string methodName, params object[] args) => Debug.Log("android " + className + "." + methodName + "(" + string.Join(", ", args) + ")");

        public FieldType GetStatic<FieldType>(string fieldName) =>
            fieldName == "currentActivity" ? (FieldType)(object)new AndroidJavaObject("currentActivity") : default;

        static void Answer(string target, string method, string value) => EngineHost.mainThread.Enqueue(() =>
        {
            var g = GameObject.Find(target);
            if (g != null) EngineHost.SendMessage(g, method, value);
            else Debug.LogWarning("android answer " + method + ": no object " + target);
        });

        internal static Dictionary<string, string> Settings()
        {
            var d = new Dictionary<string, string>();
            if (File.Exists(EngineHost.AndroidSettingsPath))
                foreach (var line in File.ReadAllLines(EngineHost.AndroidSettingsPath))
                {
                    int i = line.IndexOf('=');
                    if (i > 0 && !line.StartsWith("#")) d[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
                }
            return d;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}

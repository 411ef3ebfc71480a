// Stands in for the YiJie channel SDK (YJSDK): init succeeds, login answers with the account of the phone stand-in's
// settings file (EngineHost.AndroidSettingsPath, key=value lines: YiJieLogin= or account= "<token>[,<userid>]",
// GetChannelId=), without one it answers cancelled; pay stays unpaid. The answers reach the game's
// PlatformManager.Current (InitResp, LoginResp) as the SDK's replies do.
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace YJSDK
{
    public class YiJie
    {
        static readonly YiJie instance = new YiJie();
        public static YiJie GetyiJieInstance() { return instance; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void YiJieInit()
        {
            Answer(Assembly.GetCallingAssembly(), "InitResp", Get("GetChannelId") ?? "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void YiJieLogin()
        {
            string[] a = (Get("YiJieLogin") ?? Get("account") ?? "").Split(',');
            Answer(Assembly.GetCallingAssembly(), "LoginResp", a[0], Get("GetChannelId") ?? "", "", a.Length > 1 ? a[1] : a[0]);
        }

        public void YiJieLogout() { }
        public void YiJieExit() { }
        public void YiJiePay(string itemName, int unitPrice, int count, string callBackInfo, string callBackUrl)
        {
            Debug.Log("YiJie pay " + itemName + ": not paid");
        }

        static string Get(string key) => AndroidJavaObject.Settings().TryGetValue(key, out var v) ? v : null;

        static void Answer(Assembly game, string method, params object[] args)
        {
            object platform = game.GetType("PlatformManager")?.GetProperty("Current")?.GetValue(null);
            platform?.GetType().GetMethod(method)?.Invoke(platform, args);
        }
    }
}

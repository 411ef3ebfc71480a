// The maker's framework: the client's settings (StreamingAssets/GameConfig.txt, then the remote entry for this version).
using System.Collections.Generic;
using SimpleJSON;

public static class GameConfig
{
    public static string version = "", PlatformResURL = "", resourceUrl = "", ResourceListURL = "", versionCheckUrl = "",
        releaseNotesUrl = "", noticUrl = "", recommendServer = "", sendregistercode = "", verifyregistercode = "",
        sendregisterinfo = "", sendmodifycode = "", verifymodifycode = "", sendmodifyinfo = "", login = "";
    // The map geocoder's host (LocationInfo); GameConfig.txt points it at this machine.
    public static string mapApiUrl = "http://api.map.baidu.com";
    public static bool openGuestLogin, redefineResourceUrl;
    public static List<string> forceDownloadPathes = new List<string>();
    public static List<LoginServerInfo> loginServerList = new List<LoginServerInfo>();
    public static LoginServerInfo loginServerInfo = new LoginServerInfo();

    // The local file: every field is reset, then set from the text (same keys as the remote entry).
    public static void Init(string text)
    {
        // mapApiUrl and redefineResourceUrl are not reset here, so mapApiUrl keeps its earlier
        // value unless the text sets it.
        version = PlatformResURL = resourceUrl = ResourceListURL = versionCheckUrl = releaseNotesUrl = noticUrl = recommendServer = "";
        sendregistercode = verifyregistercode = sendregisterinfo = sendmodifycode = verifymodifycode = sendmodifyinfo = login = "";
        openGuestLogin = false;
        forceDownloadPathes = new List<string>();
        loginServerList = new List<LoginServerInfo>();
        loginServerInfo = new LoginServerInfo();
        // Text that does not parse becomes an empty node, so every field keeps the value it was
        // just reset to.
        Init(JSON.Parse(text) ?? new JSONClass());
    }

    // Keys present in the node replace the current values; redefineResourceUrl is false unless given.
    public static void Init(JSONNode n)
    {
        // Each Str call keeps the current value when the key is absent, which lets a later remote
        // entry override only the keys it carries.
        version = Str(n, "version", version);
        resourceUrl = Str(n, "resourceUrl", resourceUrl);
        PlatformResURL = Str(n, "platformResUrl", PlatformResURL);
        ResourceListURL = Str(n, "resourceListUrl", ResourceListURL);
        versionCheckUrl = Str(n, "versionCheckUrl", versionCheckUrl);
        releaseNotesUrl = Str(n, "releaseNotesUrl", releaseNotesUrl);
        noticUrl = Str(n, "noticUrl", noticUrl);
        recommendServer = Str(n, "recommendServer", recommendServer);
        sendregistercode = Str(n, "sendregistercode", sendregistercode);
        verifyregistercode = Str(n, "verifyregistercode", verifyregistercode);
        sendregisterinfo = Str(n, "sendregisterinfo", sendregisterinfo);
        sendmodifycode = Str(n, "sendmodifycode", sendmodifycode);
        verifymodifycode = Str(n, "verifymodifycode", verifymodifycode);
        sendmodifyinfo = Str(n, "sendmodifyinfo", sendmodifyinfo);
        login = Str(n, "login", login);
        mapApiUrl = Str(n, "mapApiUrl", mapApiUrl);
        // openGuestLogin changes only when the key is present, unlike redefineResourceUrl on the
        // next line.
        if (n["openGuestLogin"] != null) openGuestLogin = n["openGuestLogin"].AsBool;
        redefineResourceUrl = n["redefineResourceUrl"].AsBool;
        // A present key replaces the whole list. An absent key keeps the previous list, which
        // Init(string) has already reset to empty.
        if (n["forceDownloadPathes"] != null)
        {
            forceDownloadPathes = new List<string>();
            foreach (JSONNode p in n["forceDownloadPathes"].AsArray) forceDownloadPathes.Add(p.Value);
        }
        if (n["loginServerList"] != null)
        {
            loginServerList = new List<LoginServerInfo>();
            foreach (JSONNode s in n["loginServerList"].AsArray) loginServerList.Add(new LoginServerInfo(s));
        }
    }

    /// <summary>
    /// Returns the first server whose Id matches, or null when none does.
    /// </summary>
    public static LoginServerInfo getServerInfoById(string id) => loginServerList.Find(s => s.Id == id);

    /// <summary>
    /// Example: for a node without "login", Str(n, "login", "x") returns "x". For {"login":"a"} it
    /// returns "a".
    /// </summary>
    internal static string Str(JSONNode n, string key, string old) => n[key] == null ? old : n[key].Value;
}

public class LoginServerInfo
{
    public string Id = "", Name = "", Line = "", photoUploadUrl = "", photoUploadKey = "", photoHandlerUrl = "", photoDeleteUrl = "",
        issueUrl = "", outNetRecharge = "", alipayRecharge = "", weChatRecharge = "", jinLiRechargeCallBack = "",
        xiaoMiRechargeCallBack = "", xiaoMiRechargeServerCallBack = "", yiJieBrinoBexRechargeCallBack = "", ixvoDorRechargeServerCallBack = "";
    public int Status;
    public List<PriteNor.LoadBalancingInfo> loadBalancingList = new List<PriteNor.LoadBalancingInfo>();

    public LoginServerInfo() { }
    /// <summary>
    /// Every public string field is filled by reflection from the key with the same name, and a
    /// missing key gives "". Adding a string field therefore also adds a JSON key.
    /// </summary>
    public LoginServerInfo(JSONNode n)
    {
        foreach (var f in typeof(LoginServerInfo).GetFields())
            if (f.FieldType == typeof(string)) f.SetValue(this, GameConfig.Str(n, f.Name, ""));
        Status = n["Status"].AsInt;
        // Each element of loadBalancingList becomes one entry with its "IP" and "Port" values.
        foreach (JSONNode b in n["loadBalancingList"].AsArray) loadBalancingList.Add(new PriteNor.LoadBalancingInfo { IP = b["IP"].Value, Port = b["Port"].AsInt });
    }
}

namespace PriteNor
{
    public class LoadBalancingInfo
    {
        public string IP = "";
        public int Port;
    }
}

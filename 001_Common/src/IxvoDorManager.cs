/*
 * Bridges the game to Java methods on Unity's current Android activity through a singleton
 * MonoBehaviour that is created lazily and kept alive across scene loads. It reads the channel id
 * synchronously and starts login and payment on the activity. Its Resp methods turn string replies
 * into calls on PlatformManager.Current or GameBackend. A login reply is split into a token and a
 * user id. A pay reply of "true" starts the backend payment check.
 */
using UnityEngine;

/// <summary>
/// 维赛SDK管理
/// </summary>
public class IxvoDorManager : MonoBehaviour
{

    static IxvoDorManager ixvoDorManager;
    /// <summary>
    /// The holder GameObject is created only on the first call, and DontDestroyOnLoad keeps it and
    /// the cached reference alive when scenes change.
    /// </summary>
    public static IxvoDorManager GetIxvoDorManagerInstance()
    {
        if (ixvoDorManager == null)
        {
            GameObject managerObj = new GameObject("IxvoDorManager");
            DontDestroyOnLoad(managerObj);
            ixvoDorManager = managerObj.AddComponent<IxvoDorManager>();
        }
        return ixvoDorManager;
    }

    /// <summary>
    /// Reads the channel id synchronously from the activity; IxvoDorPlatform.Init depends on it.
    /// </summary>
    public string GetChannelId()
    {

        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        string deviceInfo = jo.Call<string>("GetChannelId");
        return deviceInfo;
    }

    public void IxvoDorLogin()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("IxvoDorLogin");
    }

    public void IxvoDorLoginResp(string json)
    {
        // Expects the token and the user id separated by a comma: "abc,42" gives LoginResp("abc",
        // "", "", "42"). A reply with no comma throws when usercode[1] is read.
        string[] usercode = json.Split(new char[] { ',' });
        Debug.Log("userid:" + json);
        PlatformManager.Current.LoginResp(usercode[0], string.Empty, string.Empty, usercode[1]);
    }

    //维赛游戏支付
    public void IxvoDorPay(string code, string uid, string playerName, string userId,string callBackUrl,string ext)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // The six strings go to the activity in this order and must match its IxvoDorPay
        // parameters.
        jo.Call("IxvoDorPay", code, uid, playerName, userId,callBackUrl,ext);
    }

    //维赛游戏支付
    public void IxvoDorPayResp(string result)
    {
        // Only the exact string "true" counts as success; any other reply skips the backend check.
        if (result.Equals("true"))
        {
            GameBackend.PlayerCheckFinishPayRequest(); 
        }
        // The indicator is hidden on both outcomes, so it does not stay up after a failed payment.
        LoadingIndicator.Hide(true);
    }
}

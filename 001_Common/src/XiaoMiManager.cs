/*
 * Bridges Xiaomi login and payment to Java methods on Unity's current Android activity through a
 * lazily created singleton that persists across scenes. A login success passes the account info
 * string as the token to PlatformManager.Current.LoginResp, while a failure or a cancel passes
 * four empty strings. A pay reply of exactly "true" makes GameBackend check the finished payment.
 */
using UnityEngine;

/// <summary>
/// 小米SDK管理
/// </summary>
public class XiaoMiManager : MonoBehaviour
{

    static XiaoMiManager xiaoMiManager;
    /// <summary>
    /// The "XiaoMiManager" object is created on the first call only and survives scene changes.
    /// </summary>
    public static XiaoMiManager GetXiaoMiManagerInstance()
    {
        if (xiaoMiManager == null)
        {
            GameObject managerObj = new GameObject("XiaoMiManager");
            DontDestroyOnLoad(managerObj);
            xiaoMiManager = managerObj.AddComponent<XiaoMiManager>();
        }
        return xiaoMiManager;
    }

    //小米登录
    public void XiaoMiLogin()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("XiaoMiLogin");
    }

    //收到小米登录成功返回信息
    public void XiaoMiLoginSuccessResp(string accountInfo)
    {
        Debug.Log("accountInfo:" + accountInfo);
        PlatformManager.Current.LoginResp(accountInfo, string.Empty, string.Empty, string.Empty);
    }

    public void XiaoMiLoginFailedResp(string accountInfo)
    {
        // The reply's content is ignored, and an empty token reaches the platform.
        PlatformManager.Current.LoginResp(string.Empty, string.Empty, string.Empty, string.Empty);
    }

    public void XiaoMiLoginCancelResp(string accountInfo)
    {
        // A cancel is reported the same way as a failure.
        PlatformManager.Current.LoginResp(string.Empty, string.Empty, string.Empty, string.Empty);
    }

    //小米游戏支付
    public void XiaoMiPay(string cpOrderId,string cpUserInfo ,int Amount)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // Amount is passed as a Java int, so the activity's XiaoMiPay must take (String, String,
        // int).
        jo.Call("XiaoMiPay", cpOrderId, cpUserInfo, Amount);
    }
    //小米游戏支付
    public void XiaoMiPayResp(string result)
    {
        // Only "true" starts the payment check.
        if (result.Equals("true"))
        {
            GameBackend.PlayerCheckFinishPayRequest(); 
        }
    }




}

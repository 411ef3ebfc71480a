/*
 * Holds four singleton MonoBehaviours, each created lazily and kept alive across scenes, that
 * bridge login and payment to Java methods on Unity's current Android activity. Every login reply
 * ends in PlatformManager.Current.LoginResp. A success passes its token or code through, while a
 * failure or a cancel passes four empty strings, so the platform receives no token. A pay reply of
 * exactly "true" asks GameBackend to check the finished payment. The QQ and WeChat logins show the
 * loading indicator first and hide it again on each exit path, including when the client app is
 * missing.
 */
using UnityEngine;

/// <summary>
/// 金立SDK管理
/// </summary>
public class JinLiManager : MonoBehaviour
{

    static JinLiManager jinLiManager;
    /// <summary>
    /// Creates the "JinLiManager" object on the first call only and keeps it across scene loads.
    /// </summary>
    public static JinLiManager GetJinLiManagerInstance()
    {
        if (jinLiManager == null)
        {
            GameObject managerObj = new GameObject("JinLiManager");
            DontDestroyOnLoad(managerObj);
            jinLiManager = managerObj.AddComponent<JinLiManager>();
        }
        return jinLiManager;
    }

    //金立登录
    public void JinLiLogin()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("JinLiLogin");
    }

    //收到金立登录成功返回信息
    public void JinLiLoginSuccessResp(string accountInfo)
    {
        Debug.Log("accountInfo:" + accountInfo);
        // The whole account info string becomes the token; channel, product code and user id stay
        // empty.
        PlatformManager.Current.LoginResp(accountInfo, string.Empty, string.Empty, string.Empty);
    }

    public void JinLiLoginFailedResp(string accountInfo)
    {
        // All four arguments are empty, so the platform gets no token; the accountInfo argument is
        // not used.
        PlatformManager.Current.LoginResp(string.Empty, string.Empty, string.Empty, string.Empty);
    }

    public void JinLiLoginCancelResp(string accountInfo)
    {
        // A cancel is reported exactly like a failure.
        PlatformManager.Current.LoginResp(string.Empty, string.Empty, string.Empty, string.Empty);
    }

    //金立游戏支付
    public void JinLiPay(string orderInfo)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // The order data goes as one string to the activity's JinLiPay method.
        jo.Call("JinLiPay", orderInfo);
    }

    //金立游戏支付
    public void JinLiPayResp(string result)
    {
        // Only the exact string "true" triggers the payment check; anything else does nothing.
        if (result.Equals("true"))
        {
            GameBackend.PlayerCheckFinishPayRequest();
        }
    }
}

//阿里游戏支付
public class AlipayManager : MonoBehaviour
{

    static AlipayManager alipayManager;

    /// <summary>
    /// Same lazy, scene-persistent singleton pattern, under the object name "AlipayManager".
    /// </summary>
    public static AlipayManager GetAlipayManagerInstance()
    {
        if (alipayManager == null)
        {
            GameObject managerObj = new GameObject("AlipayManager");
            DontDestroyOnLoad(managerObj);
            alipayManager = managerObj.AddComponent<AlipayManager>();
        }
        return alipayManager;
    }
    public void AlipaySdkPay(string data)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // The Java method called is "Alipay", not the C# method's name.
        jo.Call("Alipay", data);
    }

    //阿里游戏支付SDK支付
    public void AlipaySdkPayResp(string result)
    {
        // Only "true" triggers the payment check; no indicator is hidden here.
        if (result.Equals("true"))
        {
            GameBackend.PlayerCheckFinishPayRequest(); 
        }
    }


}

//QQ登录 DLL集成
public class QQManager : MonoBehaviour
{

    static QQManager qQManager;
    public static QQManager GetQQManagerInstance()
    {
        if (qQManager == null)
        {
            // The GameObject is named "qQManager", with a lowercase first letter.
            GameObject managerObj = new GameObject("qQManager");
            DontDestroyOnLoad(managerObj);
            qQManager = managerObj.AddComponent<QQManager>();
        }
        return qQManager;
    }

    public void QQSdkLogin()
    {
        // Shown before the install check, so every branch below must end in a Hide.
        LoadingIndicator.Show();

        // A synchronous call into the activity; its bool decides at once between starting login
        // and showing a prompt.
        if (IsQQClientInstalled())
        {
            // The indicator stays up until QQSdkLoginResp hides it.
            ShareSdkManager.GetInstance().QQLogin();
        }
        else
        {
            LoadingIndicator.Hide(false);
            MessageBox.Prompt(L10N.Localize("没有安装QQ"), 3);
        }
    }

    bool IsQQClientInstalled()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        return jo.Call<bool>("isQQClientInstalled");
    }
    /// <summary>
    /// A string-based counterpart of the check above: bool.Parse accepts "true" or "false" in any
    /// case and throws on anything else.
    /// </summary>
    void IsQQClientInstalledResp(string Installed)
    {
        if (bool.Parse(Installed))
        {
            ShareSdkManager.GetInstance().QQLogin();
            Debug.Log("QQSdkLogin");
        }
        else
        {
            LoadingIndicator.Hide(false);

            MessageBox.Prompt(L10N.Localize("没有安装QQ"), 3);
        }
    }

    public void QQSdkLoginResp(string token, string openId)
    {
        LoadingIndicator.Hide(false);

        Debug.Log("QQSdkLoginResp");
        // The token becomes the token argument and openId the user id; channel and product code
        // stay empty.
        PlatformManager.Current.LoginResp(token, string.Empty, string.Empty, openId);
    }
}

//微信登录 DLL集成
public class WeChat : MonoBehaviour
{

    static WeChat weChat;
    public static WeChat GetWeChatInstance()
    {
        if (weChat == null)
        {
            // Lazily created and kept across scene loads, under the name "WeChat".
            GameObject managerObj = new GameObject("WeChat");
            DontDestroyOnLoad(managerObj);
            weChat = managerObj.AddComponent<WeChat>();
        }
        return weChat;
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void WeChatSdkLogin()
    {
        LoadingIndicator.Show();
        // Checked synchronously, as with QQ; the indicator stays up until WeChatSdkLoginResp.
        if (IsWeixinInstalled())
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("WeChatSdkLogin");
        }
        else
        {
            LoadingIndicator.Hide(false);
         
            MessageBox.Prompt(L10N.Localize("没有安装微信"), 3);

        }

        // Logged on both branches, whether or not WeChat is installed.
        Debug.Log("WeChatSdkLogin");

    }

    public bool IsWeixinInstalled()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        return jo.Call<bool>("isWeixinInstalled");
    }

    void WeixinLogin(string Installed)
    {
        if (bool.Parse(Installed))
        {
        }
    }

    public void WeChatSdkLoginResp(string code)
    {
        LoadingIndicator.Hide(false);
        Debug.Log("WeChatSdkLoginResp");
        // The code from the WeChat reply is passed as the token; the other three arguments are
        // empty.
        PlatformManager.Current.LoginResp(code, string.Empty, string.Empty, string.Empty);
    }

    //微信游戏支付
    public void WeChatSdkPay(string partnerid, string prepayid, string noncestr, string timestamp, string packageValue, string sign)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // The six strings reach the activity's WeChatPay in this order, so its parameters must
        // match.
        jo.Call("WeChatPay", partnerid, prepayid, noncestr, timestamp, packageValue, sign);
    }

    //微信游戏支付
    public void WeChatSdkPayResp(string result)
    {
        // Only "true" starts the backend payment check.
        if (result.Equals("true"))
        {
            GameBackend.PlayerCheckFinishPayRequest(); 
        }
    }




}

using UnityEngine;

public enum ShareSdkShareType
{
    Room = 1,
}

//ShareSDK分享及QQ登录管理
public class ShareSdkManager : MonoBehaviour
{
    static ShareSdkManager shareSdkManager;
    public static ShareSdkManager GetInstance()
    {
        if (shareSdkManager == null)
        {
            GameObject managerObj = new GameObject("ShareSdkManager");
            DontDestroyOnLoad(managerObj);
            shareSdkManager = managerObj.AddComponent<ShareSdkManager>();
        }
        return shareSdkManager;
    }

    //ShareSDK初始化: only the host object that receives the replies is needed.
    public void InitData()
    {
    }

    //QQ登录
    public void QQLogin()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("ShareSdkQQLogin");
    }

    //收到QQ登录返回信息 "token,openId"; an empty reply reports a failed login.
    public void QQLoginResp(string json)
    {
        string[] usercode = json.Split(new char[] { ',' });
        QQManager.GetQQManagerInstance().QQSdkLoginResp(usercode[0], usercode.Length > 1 ? usercode[1] : string.Empty);
    }

    //微信分享: type is a ShareSdkShareType number, roomId the room the link opens (0 for none).
    public void ShareWechat(int type, int roomId)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("ShareWechat", type, roomId);
    }
}

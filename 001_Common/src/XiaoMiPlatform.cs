/*
 * Implements PriteNor.IPlatform for Xiaomi by handing login, the login reply, logout and server
 * validation to PlatformManager.LoginBase, and payment to the pay platform chosen by name. Init
 * reports success at once and InitResp does nothing, so no SDK setup happens here. The channel id
 * is fixed as "xiaomi". Token, user id and the login flag are plain settable fields, and
 * GameServerValidation sends the Token value present when it runs.
 */
using protocol.v2;
using UnityEngine;
using System.Security.Cryptography;

/// <summary>
/// 小米平台
/// </summary>
public class XiaoMiPlatform : PriteNor.IPlatform
{
    /// <summary>
    /// Defaults to false, so IsLogin reads false until something sets it.
    /// </summary>
    bool _isLogin;
    string _token;
    string _userId;
    string _channelID = "xiaomi";
    public string ChannelID
    {
        get { return _channelID; }
    }

    public string ExtParameter
    {
        get {  throw new System.NotImplementedException(); }
        set { throw new System.NotImplementedException(); }
    }

    public bool IsLogin { get { return _isLogin; } set { _isLogin = value; } }

    public string NickName { get { throw new System.NotImplementedException(); } }

    public string ProductCode { get { throw new System.NotImplementedException(); } }

    public string Token { get { return _token; } set { _token = value; } }

    public string UserID { get { return _userId; } set { _userId = value; } }

    public string UserName{ get{ throw new System.NotImplementedException();} }

    private static MsgSelectHandler playSureCallback;
    public void Exit()
    {
        // Only a confirmed choice logs out of the world, and it does so before the application
        // quits.
        MessageBox.MsgBox(L10N.Localize("是否退出游戏"), null, true, new MsgSelectHandler((bool sure) =>
        {
            if (sure)
            {
                GameBackend.RequestLogoutWorld();
                Application.Quit();

            }
        }), 0, BoxType.Normal);
    }

    public void GameServerValidation()
    {
        // Sends the current Token; if nothing has set it, that is null.
        PlatformManager.LoginBase.GameServerValidation(Token);

    }

    public void Init(System.Action<bool> callback)
    {
        callback(true);
    }

    public void InitResp(string ext)
    {

    }

    public void Login(System.Action<bool> callback)
    {
        PlatformManager.LoginBase.Login(callback);
    }

    public void LoginResp(string token, string ChannelID, string productCode, string UserID)
    {
        // The reply is passed on unchanged, and this method stores none of the values itself.
        PlatformManager.LoginBase.LoginResp(token, ChannelID, productCode, UserID);
    }

    public void Logout(bool netReconnect, System.Action<bool> callback)
    {
        PlatformManager.LoginBase.Logout(netReconnect, callback);
    }

    public void LogoutResp(bool success)
    {
        throw new System.NotImplementedException();
    }

    public void Pay(int amount, string desc, string callbackExt, string callbackUrl, PayPlatformName payPlatformName)
    {
        // Amount and the other arguments go to the selected pay platform unchanged.
        PlatformManager.GetPayBasePlatform(payPlatformName).Pay(amount, desc, callbackExt, callbackUrl);
    }
}

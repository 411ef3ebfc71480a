/*
 * Implements PriteNor.IPlatform for the IxvoDor channel mostly by forwarding. Login, the login
 * reply, logout and server validation go to PlatformManager.LoginBase, and payment goes to the pay
 * platform that PlatformManager picks by name. Init has to run before ChannelID means anything: it
 * replaces the "test" default with "ws@" plus the id read from the activity, then reports success.
 * Token, user id and the login flag are plain settable fields, and GameServerValidation sends
 * whatever Token holds when it runs. Exit asks for confirmation before logging out of the world
 * and quitting.
 */
using protocol.v2;
using UnityEngine;
using System.Security.Cryptography;

public class IxvoDorPlatform : PriteNor.IPlatform
{
    string _userName = string.Empty;
    string _userID = string.Empty;
    string _nickName = string.Empty;

    string _extParameter;//透传参数

    /// <summary>
    /// Starts as true, so IsLogin reports a login before any login reply has arrived.
    /// </summary>
    bool _isLogin = true;
    string _token = string.Empty;
    string _channelID = "test";
    public string UserName
    {
        get { return _userName; }
    }

    public string UserID
    {
        get { return _userID; }
        set { _userID = value; }
    }

    public string NickName
    {
        get { return _nickName; }
    }

    public bool IsLogin 
    {
        get { return _isLogin; }
        set { _isLogin = value; }
    }

    public string Token
    {
        get { return _token; }
        set { _token = value; }
    }
    public string ChannelID
    {
        get { return _channelID; }
    }
    public string ExtParameter
    {
        get { return _extParameter; }
        set { _extParameter = value; }
    }
    public string ProductCode
    {
        get { throw new System.NotImplementedException(); }
    }

    public void Init(System.Action<bool> callback)
    {
        // The call is synchronous: if the activity returns "123", ChannelID becomes "ws@123"
        // before the callback is told true.
        _channelID = "ws@" + IxvoDorManager.GetIxvoDorManagerInstance().GetChannelId();
        callback(true);
    }

    public void InitResp(string ext)
    {
        throw new System.NotImplementedException();
    }

    public void Login(System.Action<bool> callback)
    {
        PlatformManager.LoginBase.Login(callback);
    }

    public void LoginResp(string token, string ChannelID,string productCode,string UserID)
    {
        PlatformManager.LoginBase.LoginResp(token,ChannelID,productCode,UserID);
    }

    public void Logout(bool netReconnect, System.Action<bool> callback)
    {
        PlatformManager.LoginBase.Logout(netReconnect, callback);
    }

    public void LogoutResp(bool success)
    {
        throw new System.NotImplementedException();
    }
    public void GameServerValidation()
    {
        PlatformManager.LoginBase.GameServerValidation(Token);
    }

    private static MsgSelectHandler playSureCallback;
    public void Exit()
    {
        // Only a confirmed choice acts, and the world logout request is sent before
        // Application.Quit ends the app.
        MessageBox.MsgBox(L10N.Localize("是否退出游戏"), null, true, new MsgSelectHandler((bool sure) =>
        {
            if (sure)
            {
                GameBackend.RequestLogoutWorld();
                Application.Quit();

            }
        }), 0, BoxType.Normal);

    }



    public void Pay(int amount, string desc, string callbackExt, string callbackUrl, PayPlatformName payPlatformName)
    {
        // payPlatformName picks the pay backend; amount, description, ext and URL are passed to it
        // unchanged.
        PlatformManager.GetPayBasePlatform(payPlatformName).Pay(amount, desc, callbackExt, callbackUrl);

    }
}

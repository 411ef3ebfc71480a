/*
 * Implements PriteNor.IPlatform without any SDK. Init and Login report success at once, and
 * GameServerValidation logs in to the game backend using only the stored username and channel
 * "TEST". The setters for UserID, IsLogin and Token discard their values, so those keep their
 * initial values: empty strings and true. GameServerValidation subscribes to
 * GameBackend.loginEvent, and the handler removes itself on the first event. Exit asks for
 * confirmation before logging out of the world and quitting.
 */
using protocol.v2;
using UnityEngine;
using System.Security.Cryptography;

public class TestPlatform : PriteNor.IPlatform
{
    string _userName = string.Empty;
    string _userID = string.Empty;
    string _nickName = string.Empty;

    string _extParameter;//透传参数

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
        // The value passed in is discarded, so UserID stays empty.
        set { }
    }

    public string NickName
    {
        get { return _nickName; }
    }

    public bool IsLogin 
    {
        get { return _isLogin; }
        set { }
    }

    public string Token
    {
        get { return _token; }
        set { }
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



    void LoginResp(string code)
    {
    }
    public void Init(System.Action<bool> callback)
    {
        callback(true);
    }

    public void Login(System.Action<bool> callback)
    {
        // The flag is already true from its initializer, so the callback always gets true.
        _isLogin = true;
        callback(true);
    }

    public void Logout(bool netReconnect, System.Action<bool> callback)
    {
        // Exits the account through the current game mode; the callback argument is not called
        // here.
        GameMode.currentMode.ExitAccount(netReconnect);
    }
    private static MsgSelectHandler playSureCallback;
    public void Exit()
    {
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
        PlatformManager.GetPayBasePlatform(payPlatformName).Pay(amount, desc, callbackExt, callbackUrl);

    }


    public void GameServerValidation()
    {
        // A username of "bob" gives the login info "username=bob".
        string info = "username=" + DataPool.Instance.Username;
        string channel = "TEST";
        GameBackend.RequestLogin(info, string.Empty, channel);
        // The handler unsubscribes itself on the first event, so repeated validations do not pile
        // up subscribers.
        GameBackend.loginEvent += OnLoginResponse;
    }

    void OnLoginResponse(bool obj, WorldInfoProto worldInfoProto)
    {
        GameBackend.loginEvent -= OnLoginResponse;
    }
    #region IPlatform 成员


    /// <summary>
    /// This is an explicit interface implementation, reachable only through an IPlatform reference;
    /// the private one-argument LoginResp is a separate overload.
    /// </summary>
    void PriteNor.IPlatform.LoginResp(string token, string ChannelID, string productCode, string UserID)
    {
        throw new System.NotImplementedException();
    }

    public void LogoutResp(bool success)
    {
        throw new System.NotImplementedException();
    }

    public void InitResp(string ext)
    {
        throw new System.NotImplementedException();
    }
    #endregion
}

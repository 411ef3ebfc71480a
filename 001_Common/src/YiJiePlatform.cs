/*
 * Implements PriteNor.IPlatform over the YiJie singleton. Init and Login store their callbacks and
 * call the SDK, and the matching InitResp and LoginResp replies fill in state and invoke those
 * callbacks. InitResp sets the channel id from its argument. When the token is not empty,
 * LoginResp stores the token, the user id and cleaned product and channel codes.
 * GameServerValidation builds a query string from these, so it needs a successful LoginResp first.
 * Pay multiplies the amount by 100 before calling the SDK.
 */
using protocol.v2;
using UnityEngine;

using System.Security.Cryptography;
using YJSDK;

public class YiJiePlatform : PriteNor.IPlatform
{
    /// <summary>
    /// InitResp invokes this without a null check, so Init must run before InitResp.
    /// </summary>
    System.Action<bool> initCallBack;
    System.Action<bool> loginCallBack;

    string _channelID;
    bool _isLogin;
    string _token;
    string _userId;
    string _productCode;
    string _extParameter;

    #region IPlatform 成员
    public string ChannelID
    {
        get { return _channelID; }
    }

    public bool IsLogin
    {
        get { return _isLogin; }
        // The value is discarded; only LoginResp changes the login flag.
        set { }
    }

    public string NickName
    {
        get { throw new System.NotImplementedException(); }
    }

    public string Token
    {
        get { return _token; }
        set { _token = value; }
    }

    public string UserID
    {
        get { return _userId; }
        set { _userId = value; }
    }

    public string UserName
    {
        get { throw new System.NotImplementedException(); }
    }
    public string ProductCode
    {
        get { return _productCode; }
    }
    public string ExtParameter
    {
        get { return _extParameter; }
        set { _extParameter = value; }
    }


    public void Exit() {
        YiJie.GetyiJieInstance().YiJieExit();
    }

    public void GameServerValidation()
    {

        // With ProductCode "abc", ChannelID "ch", UserID "7" and Token "t", this gives
        // "app=abc&sdk=ch&uin=7&sess=t".
        string info = "app=" + ProductCode + "&sdk=" + ChannelID + "&uin=" + UserID + "&sess=" + Token;

        string channel = "YJ";
        GameBackend.RequestLogin(info, string.Empty, channel);
        // The handler removes itself on the first login event, so subscribers do not pile up.
        GameBackend.loginEvent += OnLoginResponse;
    }

    void OnLoginResponse(bool obj, WorldInfoProto worldInfoProto)
    {
        GameBackend.loginEvent -= OnLoginResponse;
    }

    public void Init(System.Action<bool> callback)
    {
        #region 易接SDK
        initCallBack = callback;
        YiJie.GetyiJieInstance().YiJieInit();
        #endregion 易接SDK

    }

    public void InitResp(string ext)
    {
        // The SDK's reply replaces the channel id before the init callback reports success.
        _channelID = ext;
        initCallBack(true);
    }

    public void Login(System.Action<bool> callback)
    {
        #region 易接SDK
        loginCallBack = callback;
        YiJie.GetyiJieInstance().YiJieLogin();
        #endregion 易接SDK
    }

    public void LoginResp(string token, string ChannelID, string productCode, string UserID)
    {
        // A null or empty token marks the player logged out and keeps the earlier token, user id
        // and codes.
        if (string.IsNullOrEmpty(token))
        {
            _isLogin = false;
        }
        else
        {
            _isLogin = true;
            _token = token;
            _userId = UserID;
            // Braces and hyphens are stripped, so "{12-34}" becomes "1234"; productCode and
            // ChannelID must be non-null when the token is present.
            _productCode = productCode.Replace("{", string.Empty).Replace("}", string.Empty).Replace("-", string.Empty);
            _channelID = ChannelID.Replace("{", string.Empty).Replace("}", string.Empty).Replace("-", string.Empty);
        }

        // The callback gets the new login state, and the null check lets a reply arrive without an
        // earlier Login.
        if (loginCallBack != null)
        {
            loginCallBack(IsLogin);
        }
    }

    public void Logout(System.Action<bool> callback)
    {
        // Only asks the SDK to log out; the callback is not called here.
        YiJie.GetyiJieInstance().YiJieLogout();
    }

    public void Logout(bool netReconnect, System.Action<bool> callback)
    {
        // The SDK logout is requested first, then the current game mode exits the account.
        Logout(callback);
        GameMode.currentMode.ExitAccount(netReconnect);
    }

    public void Pay(int amount, string desc, string callbackExt, string callbackUrl, PayPlatformName payPlatformName)
    {
        #region 易接的SDK
        // The amount is multiplied by 100, so 6 is passed as 600; callbackUrl is not used, and the
        // configured YiJie recharge callback goes instead.
        YiJie.GetyiJieInstance().YiJiePay(desc, amount * 100, 1, callbackExt, GameConfig.loginServerInfo.yiJieBrinoBexRechargeCallBack);
        #endregion 易接的SDK
    }

    public void LogoutResp(bool success)
    {
        throw new System.NotImplementedException();
    }

    #endregion
}

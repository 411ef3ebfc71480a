/*
 * IPlatform for the JinLi channel that keeps login state, token, user ID and ExtParameter in its
 * own fields. It forwards login, logout and validation to PlatformManager.LoginBase. The login
 * adapters write results back through PlatformManager.Current, so these setters are what they
 * update when this object is current. Init succeeds at once and Exit asks for confirmation before
 * leaving.
 */
using UnityEngine;
using System;
using PriteNor;

public class JinLiPlatform : IPlatform {
    private bool _isLogin = false;
    public bool IsLogin {
        get { return _isLogin; }
        set { _isLogin = value; }
    }

    private string _token;
    public string Token {
        get { return _token; }
        set { _token = value; }
    }

    public string ChannelID {
        get { return _channelID; }
    }

    private string _userId;
    public string UserID {
        get { return _userId; }
        set { _userId = value; }
    }

    private string _productCode;
    public string ProductCode {
        // Never assigned in this class, so it always returns null.
        get { return _productCode; }
    }

    private string _extParameter;
    public string ExtParameter {
        get {
            return _extParameter;
        }
        set {
            _extParameter = value;
        }
    }

    /// <summary>
    /// Field initializers run before any constructor code, so ChannelID returns "jinli" even though
    /// the field is declared after the property.
    /// </summary>
    private string _channelID = "jinli";

    public void GameServerValidation() {
        // The stored token becomes args[0] for the active login adapter.
        PlatformManager.LoginBase.GameServerValidation(Token);
    }

    public void Init(Action<bool> callback) {
        callback(true);
    }

    public void Login(Action<bool> callback) {
        PlatformManager.LoginBase.Login(callback);
    }

    public void LoginResp(string token, string ChannelID, string productCode, string UserID) {
        PlatformManager.LoginBase.LoginResp(token, ChannelID, productCode,UserID);
    }

    public void Logout(bool netReconnect, System.Action<bool> callback) {
        PlatformManager.LoginBase.Logout(netReconnect, callback);
    }

    public void Pay(int amount, string desc, string callbackExt, string callbackUrl, PayPlatformName payPlatformName) {
        PlatformManager.GetPayBasePlatform(payPlatformName).Pay(amount, desc, callbackExt, callbackUrl);
    }

    public void Exit() {
        MessageBox.MsgBox(L10N.Localize("是否退出游戏"), null, true, delegate(bool sure) {
            if (sure) {
                // The world logout request is issued before quitting; choosing no leaves the game
                // running.
                GameBackend.RequestLogoutWorld();
                Application.Quit();
            }
        });
    }

    public void InitResp(string ext) {
    }

    public void LogoutResp(bool success) {
        PlatformManager.LoginBase.LogoutResp(success);
    }
}

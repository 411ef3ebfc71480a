/*
 * Login starts the IxvoDor SDK login and keeps the callback. LoginResp later records the result on
 * PlatformManager.Current and invokes that callback. GameServerValidation sends the token to the
 * game backend with login type "WSSDK".
 */
using UnityEngine;
using System;

/// <summary>
/// Login adapter for the IxvoDor channel, whose validation token comes in through args[0].
/// </summary>
public class IxvoDorLogin : LoginBase {
    private Action<bool> loginCallBack;
    public void GameServerValidation(params object[] args) {
        // args[0] must be present and non-null; a token "abc" becomes "token=abc".
        string tempToken = "token=" + args[0].ToString();
        string loginType = "WSSDK";
        GameBackend.RequestLogin(tempToken, string.Empty, loginType);
    }
    public void Login(Action<bool> callback) {
        loginCallBack = callback;
        IxvoDorManager.GetIxvoDorManagerInstance().IxvoDorLogin();
    }

    public void LoginResp(string token, string ChannelID, string productCode, string UserID) {
        Debug.Log("LoginResp:ixvodor");
        // UserID is written before the token check, so it is replaced even when the login fails.
        PlatformManager.Current.UserID = UserID;
        if (string.IsNullOrEmpty(token)) {
            PlatformManager.Current.IsLogin = false;
        } else {
            PlatformManager.Current.IsLogin = true;
            PlatformManager.Current.Token = token;
        }

        if (loginCallBack != null) {
            loginCallBack(PlatformManager.Current.IsLogin);
        }
    }

    public void Logout(bool netReconnect, Action<bool> callback) {
        GameMode.currentMode.ExitAccount(netReconnect);
    }

    public void LogoutResp(bool success) {
    }
}

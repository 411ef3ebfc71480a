/*
 * Login shows the account login screen and keeps the callback. LoginResp stores the token on the
 * current platform and keeps productCode as the verify URL. GameServerValidation then sends both
 * to the backend as login type "OP".
 */
using UnityEngine;
using System;

public class PhoneNumberLogin : LoginBase {
    private string verifyUrl;
    private Action<bool> loginCallBack;

    public void GameServerValidation(params object[] args) {
        // With token "abc" and verify URL "u" this yields "token=abc&verifyUrl=u". Before a
        // successful LoginResp the verify URL is null and concatenates as empty.
        string tempToken = "token=" + PlatformManager.Current.Token + "&verifyUrl=" + verifyUrl;
        string loginType = "OP";
        GameBackend.RequestLogin(tempToken, string.Empty, loginType);
    }

    public void Login(Action<bool> callback) {
        loginCallBack = callback;
        AccountloginUI.ShowUI();
    }

    public void LoginResp(string token, string ChannelID, string productCode, string UserID) {
        if (string.IsNullOrEmpty(token)) {
            PlatformManager.Current.IsLogin = false;
        } else {
            PlatformManager.Current.IsLogin = true;
            PlatformManager.Current.Token = token;
            verifyUrl = productCode;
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

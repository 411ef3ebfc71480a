/*
 * Login starts the XiaoMi SDK login and keeps the callback. LoginResp sets IsLogin and Token on
 * the current platform from the returned token, then invokes that callback. GameServerValidation
 * sends args[0] unchanged as login type "XIAOMI".
 */
using UnityEngine;
using System;

public class XiaoMiLogin : LoginBase {
    private Action<bool> loginCallBack;
    public void GameServerValidation(params object[] args) {
        // args[0] must be present and non-null or this throws.
        string tempToken = args[0].ToString();
        string loginType = "XIAOMI";
        GameBackend.RequestLogin(tempToken, string.Empty, loginType);
    }

    public void Login(Action<bool> callback) {
        loginCallBack = callback;
        XiaoMiManager.GetXiaoMiManagerInstance().XiaoMiLogin();
    }

    public void LoginResp(string token, string ChannelID, string productCode, string UserID) {
        Debug.Log("LoginResp:jinli");
        if (string.IsNullOrEmpty(token)) {
            PlatformManager.Current.IsLogin = false;
        } else {
            PlatformManager.Current.IsLogin = true;
            PlatformManager.Current.Token = token;
        }
        // Skipped when Login has not run yet or was given null.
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

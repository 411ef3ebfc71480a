/*
 * Login starts the JinLi SDK login and keeps the callback for LoginResp, which sets IsLogin and
 * Token on PlatformManager.Current from the returned token. GameServerValidation sends args[0] to
 * the backend as login type "JINLI".
 */
using UnityEngine;
using System;

public class JinLiLogin : LoginBase {
    private Action<bool> loginCallBack;
    public void GameServerValidation(params object[] args) {
        // Passed as-is, with no "token=" prefix; args[0] must be present and non-null.
        string tempToken = args[0].ToString();
        string loginType = "JINLI";
        GameBackend.RequestLogin(tempToken, string.Empty, loginType);
    }

    public void Login(Action<bool> callback) {
        loginCallBack = callback;
        JinLiManager.GetJinLiManagerInstance().JinLiLogin();
    }

    public void LoginResp(string token, string ChannelID, string productCode, string UserID) {
        Debug.Log("LoginResp:jinli");
        // An empty or null token counts as failure and leaves the stored Token unchanged.
        if(string.IsNullOrEmpty(token)) {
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

/*
 * Login first tries the openkey and openid saved in PlayerPrefs. When both are present it reports
 * success at once; otherwise it starts the QQ SDK login and waits for LoginResp.
 * GameServerValidation builds a query string from the current token and user ID and sends it as
 * login type "QQ".
 */
using UnityEngine;
using System;

public class QQLogin : LoginBase {
	/// <summary>
	/// PlayerPrefs keys that Login reads for the cached credentials.
	/// </summary>
	public const string openkey_qq = "openkey_qq";
	public const string openid_qq = "openid_qq";
    private Action<bool> loginCallBack;
    public void GameServerValidation(params object[] args) {
        string pf="openmobile_android";
        // The platform value is fixed and the local network address is appended; with token "k"
        // and ID "i" the string starts "openkey=k&openid=i&pf=openmobile_android&userip=".
        string tempToken = "openkey=" + PlatformManager.Current.Token + "&openid=" + PlatformManager.Current.UserID + "&pf=" + pf + "&userip=" + Network.player.ipAddress;
        string loginType = "QQ";
        GameBackend.RequestLogin(tempToken, string.Empty, loginType);
    }

    public void Login(Action<bool> callback) {
        loginCallBack = callback;
        string tempToken = PlayerPrefs.GetString(openkey_qq);
        string tempUserId = PlayerPrefs.GetString(openid_qq);
        // Written before the check, so empty cached values replace the current token and ID even
        // when the SDK path follows.
        PlatformManager.Current.Token = tempToken;
        PlatformManager.Current.UserID = tempUserId;
        if (!string.IsNullOrEmpty(tempToken) && !string.IsNullOrEmpty(tempUserId)) {
            PlatformManager.Current.IsLogin = true;
            if (loginCallBack != null) {
                loginCallBack(PlatformManager.Current.IsLogin);
            }
            return;
        }
		QQManager.GetQQManagerInstance().QQSdkLogin();
    }

    public void LoginResp(string token, string ChannelID, string productCode, string UserID) {
        if(string.IsNullOrEmpty(token)) {
            PlatformManager.Current.IsLogin = false;
        } else {
            PlatformManager.Current.IsLogin = true;
            PlatformManager.Current.Token = token;
            PlatformManager.Current.UserID = UserID;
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

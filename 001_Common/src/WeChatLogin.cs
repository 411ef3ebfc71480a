/*
 * Login reuses a refresh token saved in PlayerPrefs and reports success without the SDK when one
 * exists. Otherwise it starts the WeChat SDK login, and LoginResp stores the returned code as the
 * current token. GameServerValidation sends both values as login type "WX".
 */
using UnityEngine;
using System;

public class WeChatLogin : LoginBase {
	public const string refreshTokenKey = "refreshToken";
	private string refreshToken;
    private Action<bool> loginCallBack;
    public void GameServerValidation(params object[] args) {
        // On the cached path the code part is whatever token the platform already holds. On the
        // SDK path refreshToken is the empty string PlayerPrefs returns for a missing key.
        string tempToken = "code=" + PlatformManager.Current.Token + "&refreshToken=" + refreshToken;
        string loginType = "WX";
        GameBackend.RequestLogin(tempToken, string.Empty, loginType);
    }   

    public void Login(Action<bool> callback) {
        loginCallBack = callback;
		string curRefreshToken = PlayerPrefs.GetString(refreshTokenKey);
		refreshToken = curRefreshToken;
		if (!string.IsNullOrEmpty(curRefreshToken)) {
            PlatformManager.Current.IsLogin = true;
            if (loginCallBack != null) {
                loginCallBack(PlatformManager.Current.IsLogin);
            }
            return;
        }

		WeChat.GetWeChatInstance().WeChatSdkLogin();
    }

    public void LoginResp(string token, string ChannelID, string productCode, string UserID) {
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

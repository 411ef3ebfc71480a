/*
 * Default IPlatform that stores its own login state and forwards login, logout, response and
 * validation calls to PlatformManager.LoginBase. Payment goes to the PayBase chosen by name. Init
 * reports success immediately, and Exit asks for confirmation, logs out of the world and quits.
 */
using UnityEngine;
using PriteNor;
using System;

public class NormalPlatfrom : IPlatform {
	private string _userName = string.Empty;
	public string UserName {
		// UserName and NickName have no setters and nothing here assigns their fields, so both
		// stay empty strings.
		get { return _userName; }
	}

	private string _userID = string.Empty;
	public string UserID {
		get { return _userID; }
		set { _userID = value; }
	}

	private string _nickName = string.Empty;
	public string NickName {
		get { return _nickName; }
	}

	/// <summary>
	/// IsLogin starts true, unlike JinLiPlatform, so this platform reads as logged in before any
	/// adapter reports.
	/// </summary>
	private bool _isLogin = true;
	public bool IsLogin {
		get { return _isLogin; }
		set { _isLogin = value; }
	}

	private string _token = string.Empty;
	public string Token {
		get { return _token; }
		set { _token = value; }
	}   

	private string _channelID = string.Empty;
	public string ChannelID {
		get { return _channelID; }
	}

	public string ProductCode {
		// There is no backing field; the product code is always null.
		get { return null; }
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

	public void Exit() {
        MessageBox.MsgBox(L10N.Localize("是否退出游戏"), null, true, delegate(bool sure) {
            if (sure) {
                GameBackend.RequestLogoutWorld();
                Application.Quit();
            }
        });
 
    }

    public void GameServerValidation() {
        // The stored token, empty by default, is handed to the adapter as args[0].
        PlatformManager.LoginBase.GameServerValidation(Token);
	}

	public void Init(Action<bool> callback) {
		callback(true);
	}

	public void InitResp(string ext) {
	}

	public void Login(Action<bool> callback) {
        PlatformManager.LoginBase.Login(callback);
    }

	public void LoginResp(string token,string ChannelID, string productCode, string UserID) {
        PlatformManager.LoginBase.LoginResp(token,ChannelID, productCode,UserID);
	}	  

    public void Logout(bool netReconnect, Action<bool> callback) {
        PlatformManager.LoginBase.Logout(netReconnect, callback);
    }

	public void LogoutResp(bool success) {
        PlatformManager.LoginBase.LogoutResp(success);
    }

    public void Pay(int amount, string desc, string callbackExt, string callbackUrl, PayPlatformName payPlatformName) {
        PlatformManager.GetPayBasePlatform(payPlatformName).Pay(amount, desc, callbackExt, callbackUrl);
    }
}

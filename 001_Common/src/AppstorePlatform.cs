/*
 * Wraps another IPlatform held in currentPlatform and forwards most calls and reads to it, so
 * currentPlatform must be set before any forwarding member is used. ExtParameter is kept here
 * rather than forwarded. Logout goes straight to PlatformManager.LoginBase, and payment is
 * resolved by PlatformManager from the requested pay platform name.
 */
using UnityEngine;
using System;
using PriteNor;

public class AppstorePlatform : IPlatform {
    public IPlatform currentPlatform;
    private string _extParameter;

    public bool IsLogin {
        get { return currentPlatform.IsLogin; }
        // Assignments are discarded; the value always comes from the wrapped platform.
        set {}
    }

    public string ExtParameter {
        get {
            return _extParameter;
        }
        set {
            _extParameter = value;
        }
    }
    
    public string UserID {
        get { return currentPlatform.UserID; }
        set {}
    }

    public string ChannelID { get { return currentPlatform.ChannelID; } }
    public string ProductCode { get { return currentPlatform.ProductCode; } }
    public string Token { get { return currentPlatform.Token; } set { currentPlatform.Token = value; } }

   
    public void Exit() {
        currentPlatform.Exit();
    }

   
    public void GameServerValidation() {
        currentPlatform.GameServerValidation();
    }

    public void Init(Action<bool> callback) {
        currentPlatform.Init(callback);
    }

    public void InitResp(string ext) {
        currentPlatform.InitResp(ext);
    }

    public void Login(Action<bool> callback) {
        currentPlatform.Login(callback);
    }
   
    public void LoginResp(string token, string ChannelID, string productCode, string UserID) {
        currentPlatform.LoginResp(token,ChannelID,productCode,UserID);
    }

    /// <summary>
    /// Bypasses currentPlatform and calls the active login adapter directly.
    /// </summary>
    public void Logout(bool netReconnect, System.Action<bool> callback) {
        PlatformManager.LoginBase.Logout(netReconnect, callback);
    }
    
    public void LogoutResp(bool success) {
        currentPlatform.LogoutResp(success);
    }

    
    /// <summary>
    /// Looks up or creates the cached PayBase for the name; the wrapped platform is not involved.
    /// </summary>
    public void Pay(int amount, string desc, string callbackExt, string callbackUrl, PayPlatformName payPlatformName) {
        PlatformManager.GetPayBasePlatform(payPlatformName).Pay(amount, desc, callbackExt, callbackUrl);
    }
}

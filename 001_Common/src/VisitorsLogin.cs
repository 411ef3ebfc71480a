/*
 * Guest login: Login succeeds at once, and GameServerValidation sends a device-stored ID to the
 * backend as login type "YOUKE".
 */
using UnityEngine;
using System;

public class VisitorsLogin : LoginBase {
    public const string visitorsGuid = "visitorsGuid";
    public void GameServerValidation(params object[] args) {
        string tempGuid = PlayerPrefs.GetString(visitorsGuid);
        // The ID is generated and saved only the first time, so later runs reuse the same guest
        // account until PlayerPrefs is cleared; ID "g1" gives "username=g1".
        if (string.IsNullOrEmpty(tempGuid)) {
            tempGuid = GameData.Instance.GenerateStringID();
            PlayerPrefs.SetString(visitorsGuid, tempGuid);
        }
        string tempToken = "username=" + tempGuid;
        string loginType = "YOUKE";
        GameBackend.RequestLogin(tempToken, string.Empty, loginType);
    }   

    public void Login(Action<bool> callback) {
        PlatformManager.Current.IsLogin = true;
        callback(true);
    }

    public void Logout(bool netReconnect, Action<bool> callback) {
        GameMode.currentMode.ExitAccount(netReconnect);
    }

    public void LoginResp(string token, string ChannelID, string productCode, string UserID) {
    }

    public void LogoutResp(bool success) {
    }
}

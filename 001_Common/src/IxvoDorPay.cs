using UnityEngine;
using SimpleJSON;

/// <summary>
/// IxvoDor payment goes straight to its SDK, with no request to the game server first.
/// </summary>
public class IxvoDorPay : PayBase {
    public void Pay(int amount, string desc, string callbackExt, string callbackUrl) {
        JSONNode callBackInfo = JSON.Parse(callbackExt);
        string item = (string)callBackInfo["item"];
        // Removes every "FZ" from the item code, e.g. "FZ60" becomes "60".
        item = item.Replace("FZ", string.Empty);
        // localPlayer must be set here, or reading name throws.
        IxvoDorManager.GetIxvoDorManagerInstance().IxvoDorPay(item, DataPool.Instance.LocalUID.ToString(), DataPool.Instance.localPlayer.name,
     PlatformManager.Current.UserID, GameConfig.loginServerInfo.ixvoDorRechargeServerCallBack, callbackExt);
    }
}

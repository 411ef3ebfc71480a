/*
 * Initializes the iOS purchase helper, then buys the consumable named by callbackExt once
 * initialization calls back.
 */
using UnityEngine;

public class IosPay : PayBase {
    public void Pay(int amount, string desc, string callbackExt, string callbackUrl) {
        IosIap.GetInstance().Init(delegate {
            IosIap.GetInstance().BuyConsumable(callbackExt);
        });
    }
}

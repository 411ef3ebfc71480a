/*
 * Sends a test recharge straight to the out-of-network recharge URL and reports the result itself.
 * Success requires the reply body to be exactly "SUCCESS", which also asks the backend to check
 * finished payments.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SimpleJSON;

public class TestPay : PayBase {
    public void Pay(int amount, string desc, string callbackExt, string callbackUrl) {
        JSONNode callBackInfo = JSON.Parse(callbackExt);
        string item = (string)callBackInfo["item"];
        JSONClass jsonClass = new JSONClass();
        jsonClass["uid"] = DataPool.Instance.LocalUID.ToString();
        // The order ID is the server UTC time in milliseconds since 1970, an underscore and the
        // UID; one second after 1970 with UID 42 gives "1000_42".
        jsonClass["orderId"] = (DataPool.Instance.ServerTimeUtc - new System.DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds.ToString() + "_" + DataPool.Instance.LocalUID.ToString();
        jsonClass["item"] = item;
        // Unlike the other handlers, the amount is sent unscaled.
        jsonClass["amount"] = amount.ToString();
        var jsonBytes = System.Text.Encoding.Default.GetBytes(jsonClass.ToString());
        Dictionary<string, string> headers = new Dictionary<string, string>();
        headers.Add("Content-Type", "application/json;charset=UTF-8");
        string sendUrl = GameConfig.loginServerInfo.outNetRecharge;
        CoroutineManager.Add(SendPost(sendUrl, jsonBytes, headers));
    }

    IEnumerator SendPost(string _url, byte[] postDatas, Dictionary<string, string> headers) {
        WWW postData = new WWW(_url, postDatas, headers);
        yield return postData;
        LoadingIndicator.Hide(true);
        if (postData.error != null) {
            Debug.Log(postData.error);
        } else {
            // The comparison is exact and case-sensitive; any other text, including an empty body,
            // shows the failure prompt.
            if (postData.text.Equals("SUCCESS")) {
                MessageBox.Prompt(L10N.Localize("充值成功"), 3f);
                GameBackend.PlayerCheckFinishPayRequest();
            } else {
                MessageBox.Prompt(L10N.Localize("充值失败"), 3f);
            }
        }
    }

}

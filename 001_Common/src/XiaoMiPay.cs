/*
 * Posts an order with the item, local UID, scaled amount and the XiaoMi server callback URL as
 * redirect. A non-empty reply then goes to the XiaoMi SDK pay call, along with a small JSON of
 * item and UID and the original amount.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SimpleJSON;
using System;

public class XiaoMiPay : PayBase {
    public void Pay(int amount, string desc, string callbackExt, string callbackUrl) {
        JSONNode callBackInfo = JSON.Parse(callbackExt);
        string item = (string)callBackInfo["item"];
        JSONClass jsonClass = new JSONClass();
        jsonClass["item"] = item;
        jsonClass["uid"] = DataPool.Instance.LocalUID.ToString();
        jsonClass["amount"] = (amount * 100).ToString();
        jsonClass["redirect"] = GameConfig.loginServerInfo.xiaoMiRechargeServerCallBack;

        byte[] jsonBytes = System.Text.Encoding.UTF8.GetBytes(jsonClass.ToString());
        Dictionary<string, string> headers = new Dictionary<string, string>();
        headers.Add("Content-Type", "application/json;charset=UTF-8");
        string sendUrl = GameConfig.loginServerInfo.xiaoMiRechargeCallBack;
        // item and amount are passed on so the coroutine can use them after the request completes.
        CoroutineManager.Add(SendPost(sendUrl, jsonBytes, headers, item, amount));
    }

    IEnumerator SendPost(string _url, byte[] postDatas, Dictionary<string, string> headers, string code, int amount) {
        WWW postData = new WWW(_url, postDatas, headers);
        yield return postData;
        // Hidden in every outcome; a request error is only logged.
        LoadingIndicator.Hide(true);
        if (postData.error != null) {
            Debug.Log(postData.error);
        } else {
            if (!string.IsNullOrEmpty(postData.text)) {
                JSONClass jsonClassPara = new JSONClass();
                jsonClassPara["item"] = code;
                jsonClassPara["uid"] = DataPool.Instance.LocalUID.ToString();
                // The SDK gets the unscaled amount: for 6, the server received "600" but this call
                // receives 6.
                XiaoMiManager.GetXiaoMiManagerInstance().XiaoMiPay(postData.text, jsonClassPara.ToString(), amount);
            } else {
                MessageBox.Prompt("失败2", 3f);
            }
        }
    }
}

/*
 * Asks the WeChat recharge URL for a prepaid order, then starts the WeChat SDK payment with the
 * signed fields from the reply. Pay builds the request from the item in callbackExt and the scaled
 * amount. SendPost parses the response and forwards six of its fields.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SimpleJSON;
using System;

public class WeChatPay : PayBase {
    public void Pay(int amount, string desc, string callbackExt, string callbackUrl) {
        JSONNode callBackInfo = JSON.Parse(callbackExt);
        string item = (string)callBackInfo["item"];
        JSONClass jsonClass = new JSONClass();
        jsonClass["body"] = "星河狼人杀-游戏充值";
        // total_fee is the amount times 100, so 3 is sent as "300".
        jsonClass["total_fee"] = (amount * 100).ToString();
        // The attach object carries the local UID, item and game channel.
        JSONClass jsonClassAttach = new JSONClass();
        jsonClassAttach["uid"] = DataPool.Instance.LocalUID.ToString();
        jsonClassAttach["item"] = item;
        jsonClassAttach["app"] = DataPool.Instance.GameChannel();
        jsonClass["attach"] = jsonClassAttach;

        byte[] jsonBytes = System.Text.Encoding.UTF8.GetBytes(jsonClass.ToString());
        Dictionary<string, string> headers = new Dictionary<string, string>();
        headers.Add("Content-Type", "application/json;charset=UTF-8");
        string sendUrl = GameConfig.loginServerInfo.weChatRecharge;
        CoroutineManager.Add(SendPost(sendUrl, jsonBytes, headers));
    }

    IEnumerator SendPost(string _url, byte[] postDatas, Dictionary<string, string> headers) {
        WWW postData = new WWW(_url, postDatas, headers);
        yield return postData;
        LoadingIndicator.Hide(true);
        if (postData.error != null) {
            Debug.Log(postData.error);
        } else {
            if (!string.IsNullOrEmpty(postData.text)) {
                JSONNode node = JSON.Parse(postData.text);
                // All six fields are read from the top level of the reply. They reach the SDK call
                // in a different order than they are read here, with prepayid second.
                string partnerid = node["partnerid"].Value;
                string noncestr = node["noncestr"].Value;
                string sign = node["sign"].Value;
                string timestamp = node["timestamp"].Value;
                string prepayid = node["prepayid"].Value;
                string package = node["package"].Value;
                WeChat.GetWeChatInstance().WeChatSdkPay(partnerid, prepayid, noncestr, timestamp, package, sign);
            } else {
                MessageBox.Prompt("失败2", 3f);
            }
        }
    }
}

/*
 * Starts a charge through the Alipay class: Pay turns the caller's JSON extension into an order
 * request and posts it to the configured Alipay recharge URL in a coroutine. SendPost then hands a
 * non-empty response body to the Alipay manager's SDK pay call. Only the "item" field of the
 * extension is read.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SimpleJSON;
using System;

public class Alipay : PayBase {
    public void Pay(int amount, string desc, string callbackExt, string callbackUrl) {
        JSONNode callBackInfo = JSON.Parse(callbackExt);
        string item = (string)callBackInfo["item"];
        JSONClass jsonClass = new JSONClass();
        jsonClass["body"] = "星河狼人杀-游戏充值";
        jsonClass["subject"] = "金水";
        // The amount is sent as a string scaled by 100, so an amount of 6 becomes "600".
        jsonClass["amount"] = (amount * 100).ToString();
        JSONClass jsonClassAttach = new JSONClass();
        jsonClassAttach["uid"] = DataPool.Instance.LocalUID.ToString();
        jsonClassAttach["item"] = item;
        jsonClassAttach["app"] = DataPool.Instance.GameChannel();
        // The attach object holds the local user ID, item and game channel, and is stored as a
        // child node so it serializes as a nested object in the body.
        jsonClass["attach"] = jsonClassAttach;

        byte[] jsonBytes = System.Text.Encoding.UTF8.GetBytes(jsonClass.ToString());
        Dictionary<string, string> headers = new Dictionary<string, string>();
        headers.Add("Content-Type", "application/json;charset=UTF-8");
        string sendUrl = GameConfig.loginServerInfo.alipayRecharge;
        CoroutineManager.Add(SendPost(sendUrl, jsonBytes, headers));
    }

    IEnumerator SendPost(string _url, byte[] postDatas, Dictionary<string, string> headers) {
        WWW postData = new WWW(_url, postDatas, headers);
        yield return postData;
        // The loading indicator is hidden before the branches, so it goes away on an error, an
        // empty reply or success alike.
        LoadingIndicator.Hide(true);
        if (postData.error != null) {
            Debug.Log(postData.error);
        } else {
            if (!string.IsNullOrEmpty(postData.text)) {
                AlipayManager.GetAlipayManagerInstance().AlipaySdkPay(postData.text);
            } else {
                MessageBox.Prompt("失败2", 3f);
            }
        }
    }

}

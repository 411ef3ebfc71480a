/*
 * Builds a JinLi order request from the item in callbackExt, the current platform's UserID and
 * ExtParameter, and the scaled amount. It posts the request to the JinLi recharge URL and passes a
 * non-empty reply to the JinLi manager's pay call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SimpleJSON;
using System;

public class JinLiPay : PayBase {
    public void Pay(int amount, string desc, string callbackExt, string callbackUrl) {
        JSONNode callBackInfo = JSON.Parse(callbackExt);
        string item = (string)callBackInfo["item"];
        JSONClass jsonClass = new JSONClass();
        jsonClass["subject"] = "金水";
        jsonClass["item"] = item;
        jsonClass["userId"] = PlatformManager.Current.UserID;
        // playerId comes from ExtParameter, so that value must have been set on the current
        // platform before paying.
        jsonClass["playerId"] = PlatformManager.Current.ExtParameter;
        // Scaled by 100: an amount of 12 is sent as "1200".
        jsonClass["amount"] = (amount * 100).ToString();

        byte[] jsonBytes = System.Text.Encoding.UTF8.GetBytes(jsonClass.ToString());
        Dictionary<string, string> headers = new Dictionary<string, string>();
        headers.Add("Content-Type", "application/json;charset=UTF-8");
        string sendUrl = GameConfig.loginServerInfo.jinLiRechargeCallBack;
        CoroutineManager.Add(SendPost(sendUrl, jsonBytes, headers));
    }

    IEnumerator SendPost(string _url, byte[] postDatas, Dictionary<string, string> headers) {
        WWW postData = new WWW(_url, postDatas, headers);
        yield return postData;
        // Hidden in every outcome; a network error is only logged, with no prompt.
        LoadingIndicator.Hide(true);
        if (postData.error != null) {
            Debug.Log(postData.error);
        } else {
            if (!string.IsNullOrEmpty(postData.text)) {
                JinLiManager.GetJinLiManagerInstance().JinLiPay(postData.text);
            } else {
                MessageBox.Prompt("失败2", 3f);
            }
        }
    }

   
}

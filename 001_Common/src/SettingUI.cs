/*
 * Runs a settings panel. Awake caches the child transforms and wires their click handlers, and
 * each InitUI reads three on/off flags from the shared DataPool client-setting JSON, filling any
 * missing one with 1. Each toggle handler flips its flag, shows or hides its check image and
 * writes 1 or 0 back into that same JSON object. The back button sends the whole JSON to the
 * backend only when a flag differs from the snapshot taken at InitUI. Feedback is posted over HTTP
 * as JSON, signed with an MD5 over the sorted fields plus a per-player key, and gift codes go
 * straight to the backend.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using PriteNor;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using SimpleJSON;
using protocol.v2;

public class SettingUI : UIBase
{
    Transform Comp_middle;
    Transform Img_applyFriend;
    Transform Img_gameInvite;
    Transform Img_backgroundMusic;
    Transform Comp_applyFriend;
    Transform Comp_gameInvite;
    Transform Comp_backgroundMusic;
    InputField InputField_giftCode;
    Transform Btn_getGift;
    InputField InputField_feedbackInfo;
    Transform Btn_submit;
    Transform Lbl_qq;
    Transform Lbl_wechat;
    Transform Btn_back;
    Transform Btn_bindphoto;
    Transform Btn_backAccount;
    Transform Btn_site;

    void Awake()
    {
        // Paths are relative to this UI's root. If a child is renamed, Find returns null and the
        // GetComponent calls below throw.
        Comp_middle = transform.Find("Comp_middle");
        Img_applyFriend = transform.Find("Comp_topUI/Comp_applyFriend/Img_applyFriend");
        Img_gameInvite = transform.Find("Comp_topUI/Comp_gameInvite/Img_gameInvite");
        Img_backgroundMusic = transform.Find("Comp_topUI/Comp_backgroundMusic/Img_backgroundMusic");
        Comp_applyFriend = transform.Find("Comp_topUI/Comp_applyFriend");
        Comp_gameInvite = transform.Find("Comp_topUI/Comp_gameInvite");
        Comp_backgroundMusic = transform.Find("Comp_topUI/Comp_backgroundMusic");
        InputField_giftCode = transform.Find("Comp_middle/InputField_giftCode").GetComponent<InputField>();
        Btn_getGift = transform.Find("Comp_middle/Btn_getGift");
        InputField_feedbackInfo = transform.Find("Comp_botton/InputField_feedbackInfo").GetComponent<InputField>();
        Btn_submit = transform.Find("Comp_botton/Btn_submit");
        Btn_back = transform.Find("Comp_backgroundUi/Btn_back");
        Btn_bindphoto = transform.Find("Comp_backgroundUi/Btn_bindphoto");
        Btn_backAccount = transform.Find("Comp_backgroundUi/Btn_backAccount");
        Btn_site = transform.Find("Comp_site/Btn_site");
        Lbl_qq = transform.Find("Comp_botton/Lbl_qq");
        Lbl_wechat = transform.Find("Comp_botton/Lbl_wechat");

        // Handlers are attached once here rather than in OnAddListener, so they stay attached for
        // the object's whole lifetime.
        Comp_applyFriend.GetOrAdd<uEventListener>().PointerClicked += OnComp_applyFriendClick;
        Comp_gameInvite.GetOrAdd<uEventListener>().PointerClicked += OnComp_gameInviteClick;
        Comp_backgroundMusic.GetOrAdd<uEventListener>().PointerClicked += OnComp_backgroundMusic;
        Btn_getGift.GetOrAdd<uEventListener>().PointerClicked += OnBtn_getGiftClick;
        Btn_submit.GetOrAdd<uEventListener>().PointerClicked += OnBtn_submitClick;
        Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backClick;
        Btn_site.GetOrAdd<uEventListener>().PointerClicked += OnBtn_siteClick;
        Btn_bindphoto.GetOrAdd<uEventListener>().PointerClicked += OnBtn_bindphotoClick;
        Btn_backAccount.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backAccountClick;
    }

    private void OnBtn_backAccountClick(PointerEventData obj)
    {
        PlatformManager.Current.Logout(false, null);
    }

    protected override void OnAddListener()
    {
        // This subscription exists only between OnAddListener and OnRemoveListener, so a bind
        // answer that arrives outside that window is not seen.
        GameBackend.PlayerboundAcountAnswerEvent += OnPlayerboundAcountAnswerEvent;
    }

    protected override void OnRemoveListener()
    {
        GameBackend.PlayerboundAcountAnswerEvent -= OnPlayerboundAcountAnswerEvent;
    }

    private void OnPlayerboundAcountAnswerEvent(PlayerboundAcountAnswer obj)
    {
        // Only state 0 hides the bind button. Any other state leaves it visible.
        if (obj.state == 0)
        {
            Btn_bindphoto.SetActive(false);
        }
    }

    private void OnBtn_bindphotoClick(PointerEventData obj)
    {
        BindphotoUI.ShowUI();
    }

    private void OnBtn_siteClick(PointerEventData obj)
    {
        ReceiverAddressUI.ShowUI(null, 1);
    }

    void OnBtn_backClick(PointerEventData obj)
    {
        // This compares against the InitUI snapshot, not a change counter. Turning music off and
        // then on again ends equal to the snapshot, so no save request is sent.
        if (initGameInvite != isGameInvite || initApplyFriend != isApplyFriend || 
            initBackgroundMusic != isPlayBackgroundMusic)
        {
            // The entire clientSetting object is serialized and sent, not just the keys that
            // changed.
            GameBackend.RequestSaveClientSettings(DataPool.Instance.clientSetting.ToString());
        }
        GUIManager.Instance.PopUI();
    }

    /// <summary>
    /// The is* fields track the live state. The init* fields hold the values read in InitUI and are
    /// used only by the back button's change check.
    /// </summary>
    bool isApplyFriend, isGameInvite, isPlayBackgroundMusic;
    bool initApplyFriend, initGameInvite, initBackgroundMusic;
    protected override void InitUI()
    {
        // The gift-code section is hidden whenever guest login is enabled in the config.
        Comp_middle.SetActive(!GameConfig.openGuestLogin);
        // The two buttons use opposite conditions, so exactly one of bind and back-account is
        // shown: bind for the visitor platform, back-account for every other platform.
        Btn_bindphoto.SetActive(PlatformManager.LoginPlatformName == LoginPlatformName.Visitors_PLATFORM);
        Btn_backAccount.SetActive(!(PlatformManager.LoginPlatformName == LoginPlatformName.Visitors_PLATFORM));

        // A key that reads as null is set to 1, so a new player starts with the option on. Any
        // stored value other than 1 is read as off.
        if (DataPool.Instance.clientSetting["settingInviteGame"] == null)
            DataPool.Instance.clientSetting["settingInviteGame"].AsInt = 1;
        isGameInvite = DataPool.Instance.clientSetting["settingInviteGame"].AsInt == 1 ? true : false;
        Img_gameInvite.SetActive(isGameInvite);
        initGameInvite = isGameInvite;

        if (DataPool.Instance.clientSetting["settingApplyFriend"] == null)
            DataPool.Instance.clientSetting["settingApplyFriend"].AsInt = 1;
        isApplyFriend = DataPool.Instance.clientSetting["settingApplyFriend"].AsInt == 1 ? true : false;
        Img_applyFriend.SetActive(isApplyFriend);
        initApplyFriend = isApplyFriend;

        if (DataPool.Instance.clientSetting["settingBackgroundMusic"] == null)
            DataPool.Instance.clientSetting["settingBackgroundMusic"].AsInt = 1;
        isPlayBackgroundMusic = DataPool.Instance.clientSetting["settingBackgroundMusic"].AsInt == 1 ? true : false;
        Img_backgroundMusic.SetActive(isPlayBackgroundMusic);
        initBackgroundMusic = isPlayBackgroundMusic;

        // Contact labels come from the system setting config, not from the scene.
        Lbl_qq.SetText(ConfigManager.SystemSettingConfig.qq);
        Lbl_wechat.SetText(ConfigManager.SystemSettingConfig.wechat);
    }

    void OnBtn_submitClick(PointerEventData obj)
    {
        // Only null or empty text is rejected. Whitespace-only feedback still gets sent.
        if (string.IsNullOrEmpty(InputField_feedbackInfo.text))
        {
            MessageBox.Prompt(L10N.Localize("消息不能为空"), 3);
            return;
        }
        // The same three values go into both the payload and the signing map, so the sign covers
        // exactly the fields that are sent.
        JSONClass data = new JSONClass();
        data["uid"] = DataPool.Instance.LocalUID.ToString();
        data["name"] = DataPool.Instance.localPlayer.name;
        data["issue"] = InputField_feedbackInfo.text;
        Dictionary<string, string> paramsMap = new Dictionary<string, string>();
        paramsMap.Add("uid", DataPool.Instance.LocalUID.ToString());
        paramsMap.Add("name", DataPool.Instance.localPlayer.name);
        paramsMap.Add("issue", InputField_feedbackInfo.text);
        JSONClass json = new JSONClass();
        json["sign"] = generateSign(paramsMap, DataPool.Instance.localPlayer.issueSecretKey);
        json["data"] = data;
        string jsonStr = json.ToString();

        byte[] postData = Encoding.UTF8.GetBytes(jsonStr);
        Dictionary<string, string> headers = new Dictionary<string, string>();
        headers.Add("Content-Type", "application/json;charset=UTF-8");
        // The coroutine runs on this component. The input is cleared right away, before the server
        // has replied.
        StartCoroutine(SendPost(GameConfig.loginServerInfo.issueUrl, postData, headers));
        InputField_feedbackInfo.text = string.Empty;
    }

    /// <summary>
    /// Pairs are ordered by key with the default string comparer and joined as key=value with no
    /// separator, then the key is appended and the MD5 hex is lowercased. For example, uid "7",
    /// name "a" and issue "b" give "issue=bname=auid=7" followed by the key. Any exception returns
    /// null.
    /// </summary>
    public static string generateSign(Dictionary<String, String> paramsMap, String key)
    {
        try
        {
            var sortPairs = paramsMap.OrderBy(objDic => objDic.Key);
            StringBuilder stringBuilder = new StringBuilder();
            foreach (KeyValuePair<string, string> item in sortPairs)
            {
                var name = item.Key;
                var value = item.Value;
                stringBuilder.Append(name + "=" + value);
            }
            stringBuilder.Append(key);
            string str = UserMd5(stringBuilder.ToString()).ToLower();

            return str;
        }
        catch (Exception)
        {
        }
        return null;
    }

    /// <summary>
    /// UTF-8 bytes are hashed, and each of the 16 bytes is formatted with X2, giving 32 uppercase
    /// hex characters. generateSign then lowercases them.
    /// </summary>
    private static string UserMd5(string str)
    {
        string cl = str;
        StringBuilder pwd = new StringBuilder();
        MD5 md5 = MD5.Create();//实例化一个md5对像
        // 加密后是一个字节类型的数组，这里要注意编码UTF8/Unicode等的选择　
        byte[] s = md5.ComputeHash(Encoding.UTF8.GetBytes(cl));
        for (int i = 0; i < s.Length; i++)
        {
            // 将得到的字符串使用十六进制类型格式。格式后的字符是小写的字母，如果使用大写（X）则格式后的字符是大写字符 
            pwd.Append(s[i].ToString("X2"));
        }
        return pwd.ToString();
    }

    /// <summary>
    /// Passing a byte body makes WWW send a POST with the given headers. The yield waits for the
    /// request to finish.
    /// </summary>
    IEnumerator SendPost(string _url, byte[] postDatas, Dictionary<string, string> headers)
    {
        WWW postData = new WWW(_url, postDatas, headers);
        yield return postData;
        if (postData.error != null)
        {
            // Network errors are only logged, and the user sees no prompt.
            Debug.Log(postData.error);
        }
        else
        {
            // Only a response body of exactly "0" counts as success. Any other text shows the
            // failure prompt.
            if (postData.text.Equals("0"))
            {
                MessageBox.Prompt(L10N.Localize("问题已提交"), 3);
            }
            else
            {
                MessageBox.Prompt(L10N.Localize("提交失败"), 3);
            }
        }
    }

    void OnBtn_getGiftClick(PointerEventData obj)
    {
        if(string.IsNullOrEmpty(InputField_giftCode.text))
        {
            MessageBox.Prompt(L10N.Localize("礼包码不能为空"), 3);
            return;
        }
        // The code is sent exactly as typed, without trimming, and the field is cleared without
        // waiting for the result.
        GameBackend.PlayerExchangeGiftBagRequst(InputField_giftCode.text);
        InputField_giftCode.text = string.Empty;
    }

    void OnComp_backgroundMusic(PointerEventData obj)
    {
        isPlayBackgroundMusic = !isPlayBackgroundMusic;
        Img_backgroundMusic.SetActive(isPlayBackgroundMusic);
        // Like the other toggles, this changes only the in-memory JSON. It is saved to the backend
        // only when the back button finds a difference.
        DataPool.Instance.clientSetting["settingBackgroundMusic"].AsInt = isPlayBackgroundMusic ? 1 : 0;
        // Music starts or stops at once through the current game mode, and the off prompt appears
        // only when the option is being turned off.
        GameMode.currentMode.PLayBackgroundMusic(isPlayBackgroundMusic, "M_M5");
        if (!isPlayBackgroundMusic)
        {
            MessageBox.Prompt(L10N.Localize("取消了大厅的背景音乐，但不会影响正常游戏"), 3);
        }
    }

    void OnComp_gameInviteClick(PointerEventData obj)
    {
        isGameInvite = !isGameInvite;
        Img_gameInvite.SetActive(isGameInvite);
        DataPool.Instance.clientSetting["settingInviteGame"].AsInt = isGameInvite ? 1 : 0;
        if (!isGameInvite)
        {
            MessageBox.Prompt(L10N.Localize("取消了游戏邀请通知，将不会再收到游戏邀请"), 3);
        }
    }

    void OnComp_applyFriendClick(PointerEventData obj)
    {
        isApplyFriend = !isApplyFriend;
        Img_applyFriend.SetActive(isApplyFriend);
        DataPool.Instance.clientSetting["settingApplyFriend"].AsInt = isApplyFriend ? 1 : 0;
        if(!isApplyFriend)
        {
            MessageBox.Prompt(L10N.Localize("取消了好友申请通知，将不会再收到好友申请消息"), 3);
        }
    }

    public static void ShowUI()
    {
        // LoadUI is given no callback because this panel needs no data passed in. InitUI fills it
        // instead.
        GUIManager.Instance.LoadUI<SettingUI>("SettingUI", null, true);
    }
}

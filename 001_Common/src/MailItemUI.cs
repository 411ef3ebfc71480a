/*
 * Detail window for one mail: it shows the theme, date, body and sender, lists the attached items
 * and lets the player claim them. ShowUI loads the window through GUIManager and calls SetData in
 * the load callback, and SetData sends a read request for unread mail. The receive button sends a
 * claim request. The claim answer swaps the receive button for the already-received one. Listeners
 * are attached and removed in the UIBase OnAddListener/OnRemoveListener overrides.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;
using PriteNor;
using System;

public class MailItemUI : UIBase {

    private Transform Lbl_theme;
    private Transform Lbl_receiptTime;
    private Transform Lbl_content;
    private Transform Lbl_ending;
    private Transform Btn_back;
    private Transform Btn_receive;
    private Transform Btn_alreadyReceived;
    private Transform Comp_awardTitle;
    private ListView itemListView;

    private protocol.v2.MailInfo mailInfo;
	// Use this for initialization
	void Awake () {

        Lbl_theme = transform.Find("Lbl_theme");
        Lbl_receiptTime = transform.Find("Lbl_receiptTime");
        Lbl_content = transform.Find("scrollView/grid/Lbl_content");
        Lbl_ending = transform.Find("scrollView/grid/Lbl_ending");
        Btn_back = transform.Find("Comp_buttonGrid/Btn_back");
        Btn_receive = transform.Find("Comp_buttonGrid/Btn_receive");
        Btn_alreadyReceived = transform.Find("Comp_buttonGrid/Btn_alreadyReceived");
        Comp_awardTitle = transform.Find("Comp_itemRoot/Comp_awardTitle");
        // The ListView sits on the grid child, and SetData fills it through InitListView.
        itemListView = transform.Find("Comp_itemRoot/ListView/grid").GetComponent<ListView>();
	}

    protected override void InitUI() {
        
    }

    protected override void OnAddListener() {
        Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backClick;
        Btn_receive.GetOrAdd<uEventListener>().PointerClicked += OnBtn_receiveClick;
        GameBackend.getMailItemAnswerEvent += OnGetMailItemAnswerEvent;
    }

   protected override void OnRemoveListener() {
        Btn_back.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_backClick;
        Btn_receive.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_receiveClick;
        GameBackend.getMailItemAnswerEvent -= OnGetMailItemAnswerEvent;
    }

    void OnGetMailItemAnswerEvent(protocol.v2.GetMailItemAnswer obj) {
        // The answer event is a shared static event, so the swap happens only for a successful
        // answer whose mailId matches the mail shown here.
        if (obj.isSuccess && obj.mailId ==mailInfo.head.id) {
            Btn_receive.SetActive(false);
            Btn_alreadyReceived.SetActive(true);
        }
    }

    void OnBtn_receiveClick(PointerEventData obj) {
        GameBackend.GetMailItemRequest(mailInfo.head.id);
    }

    
    void OnBtn_backClick(PointerEventData obj) {
        // The window closes by destroying its own GameObject, because it was loaded through
        // LoadChildUI.
        Destroy(gameObject);
    }

    public void SetData(protocol.v2.MailInfo _mailInfo) {
        mailInfo = _mailInfo;
        // For mail without items, the scroll view is resized to 678x838 and the item root is
        // hidden, so the body gets that space. Both claim buttons are hidden.
        if (mailInfo.content.item.Count <= 0) {
            transform.Find("scrollView").GetComponent<RectTransform>().sizeDelta = new Vector2(678f, 838f);
            transform.Find("Comp_itemRoot").SetActive(false);
            Btn_receive.SetActive(false);
            Btn_alreadyReceived.SetActive(false);
        } else {
            Btn_receive.SetActive(mailInfo.head.isGet ? false : true);
            Btn_alreadyReceived.SetActive(mailInfo.head.isGet ? true : false);
        }

        // Same seconds-since-1970 conversion as the list row, shown as year, month and day.
        DateTime receiptTime = new DateTime(1970, 1, 1, 0, 0, 0).AddMilliseconds(mailInfo.head.receiptTime * 1000d);
        Lbl_receiptTime.SetText(receiptTime.ToString("yyyy年MM月dd日"));

        Lbl_theme.SetText(mailInfo.content.theme);
        Lbl_content.SetText(GameData.Instance.ReplaceChar(mailInfo.content.content).ToString());
        Lbl_ending.SetText(mailInfo.content.sender);
        // Delay switches on the grid's VerticalLayoutGroup one frame after the texts above are
        // set.
        StartCoroutine(Delay());

        // The read request goes out only for unread mail. This window does not set isRead itself.
        if (!mailInfo.head.isRead) {
            GameBackend.ReadMailRequest(mailInfo.head.id);
        }

        //物品性别

        for (int i = 0; i < mailInfo.content.item.Count;i++ ) {

            // Items whose needSex is neither -1 nor the player's sex are removed from the list in
            // place, and i-- re-checks the element that shifted into slot i. Example: items
            // [A(needSex 1), B(needSex -1)] with player sex 0. A is removed at i=0, i goes to -1
            // and then 0, and B is checked and kept.
            if (ConfigManager.ItemConfig.GetItemInfo(mailInfo.content.item[i].code).needSex != DataPool.Instance.localPlayer.sex && ConfigManager.ItemConfig.GetItemInfo(mailInfo.content.item[i].code).needSex != -1) {
                mailInfo.content.item.Remove(mailInfo.content.item[i]);
                i--;
            }
        }

        // The award title and list appear only if items remain after filtering.
        if (mailInfo.content.item.Count > 0) {
            Comp_awardTitle.SetActive(true);
            itemListView.InitListView(mailInfo.content.item, OnUpdateItem);
        }
    }

    IEnumerator Delay() {
        yield return null;
        transform.Find("scrollView/grid").GetComponent<VerticalLayoutGroup>().enabled = true;
    }

    private void OnUpdateItem(GameObject item, object arg2) {

        // The ListView hands each element of mailInfo.content.item in as arg2.
        protocol.v2.OriginalItemInfo itemInfo = (protocol.v2.OriginalItemInfo)arg2;

        Transform IconBox = item.transform.Find("Img_IconBox");
        ItemIconView.GetOrCreateIconView(IconBox, ConfigManager.ItemConfig.GetItemInfo(itemInfo.code).icon, ItemIconView.IconSize.Large);

        // The count label is written only when count > 1. The wallet item's count is shown divided
        // by 100 with two decimals, so a count of 250 shows as "x2.50".
        if (itemInfo.count > 1) {
            if (itemInfo.code.Equals(ConfigManager.SystemSettingConfig.itemWallet)) {
				string convertCountStr= string.Format("{0:F}", itemInfo.count * 0.01f);
				item.transform.Find("Lbl_num").SetText("x"+convertCountStr);
        	}
            else {
            	  item.transform.Find("Lbl_num").SetText("x" + itemInfo.count.ToString());
            }
        }
    }

    public static void ShowUI(protocol.v2.MailInfo mailInfo) {
        // SetData runs in the load callback, so the cached transforms from Awake exist by then.
        GUIManager.Instance.LoadChildUI<MailItemUI>("MailItemUI", (script) => {
            script.SetData(mailInfo);
        });
    }
}

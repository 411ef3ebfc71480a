/*
 * Fills one row of the mail list from a server mail record, and opens the detail window when the
 * row is clicked. Awake caches the child transforms by path and hooks the click, so SetData must
 * run after Awake. The click passes the record that SetData last stored to MailItemUI.ShowUI.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;

public class MailItemClick : MonoBehaviour {

    private Transform Img_background1;
    private Transform Img_background2;
    private Transform Lbl_theme;
    private Transform Lbl_receiptTime;
    private Transform Btn_getAward;
    private Transform Btn_alreadyReceived;
    private Transform Img_mailOpen;
    private Transform Img_mailClose;

    private protocol.v2.MailInfo mailInfo;
	// Use this for initialization
	void Awake () {
        Img_background1 = transform.Find("Comp_background/Img_background1");
        Img_background2 = transform.Find("Comp_background/Img_background2");
        Lbl_theme = transform.Find("Lbl_theme");
        Lbl_receiptTime = transform.Find("Lbl_receiptTime");
        Btn_getAward = transform.Find("Btn_getAward");
        Btn_alreadyReceived = transform.Find("Btn_alreadyReceived");
        Img_mailOpen = transform.Find("Img_mailOpen");
        Img_mailClose = transform.Find("Img_mailClose");

        // The listener sits on the row's own transform, so a tap anywhere on the row opens the
        // details.
        transform.GetOrAdd<uEventListener>().PointerClicked += OnTransformClick;
	}

    void OnTransformClick(PointerEventData obj) {
        MailItemUI.ShowUI(mailInfo);
    }

	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	}

    public void SetData(protocol.v2.MailInfo _mailInfo) {
        mailInfo = _mailInfo;

        Lbl_theme.SetText(mailInfo.content.theme);
        // receiptTime is read as seconds since 1970-01-01 and turned into milliseconds, with no
        // time-zone conversion. For example, 86400 becomes 86,400,000 ms, which shows as
        // 1970-01-02.
        DateTime time = new DateTime(1970, 1, 1, 0, 0, 0).AddMilliseconds(mailInfo.head.receiptTime * 1000d);
        Lbl_receiptTime.SetText(time.ToString("yyyy年MM月dd日"));
        Img_mailOpen.SetActive(mailInfo.head.isRead ? true : false);
        Img_mailClose.SetActive(mailInfo.head.isRead ? false : true);
        Img_background1.SetGray(mailInfo.head.isRead);
        Img_background2.SetGray(mailInfo.head.isRead);
        // The award buttons only apply to mail that carries items. With no items, both are hidden
        // whatever isGet says.
        if (mailInfo.content.item.Count > 0) {
            Btn_getAward.SetActive(mailInfo.head.isGet ? false : true);
            Btn_alreadyReceived.SetActive(mailInfo.head.isGet ? true : false);
        } else {
            Btn_getAward.SetActive(false);
            Btn_alreadyReceived.SetActive(false);
        }
    }
}

/*
 * Main mail list screen. InitUI requests the mail list. Answers may arrive in several parts, which
 * are gathered into mailInfoList until the total size is reached, then sorted and bound to the
 * ListView, with each row set up by MailItemClick. Read, claim and delete answers from GameBackend
 * change that same list, then re-sort and refresh the view or rebuild it. Once the list is empty,
 * the delete button is greyed and unhooked.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using PriteNor;
using System;

public class MailUI : UIBase {

    private Transform Btn_back;
    private ListView listview;
    private Transform Btn_delete;
    private Transform Lbl_noMail;
    /// <summary>
    /// The single list that serves as the ListView's data source. Handlers change it in place and
    /// then refresh the view.
    /// </summary>
    private List<protocol.v2.MailInfo> mailInfoList = new List<protocol.v2.MailInfo>();
	// Use this for initialization
    void Awake() {
        Btn_back = transform.Find("Comp_topUI/Btn_back");
        listview = transform.Find("ListView/grid").GetComponent<ListView>();
        Btn_delete = transform.Find("Comp_topUI/Btn_delete");
        Lbl_noMail = transform.Find("Lbl_noMail");
	}

    protected override void  InitUI() {
        //发协议
        GameBackend.GetMailListRequest();
    }

    protected override void OnAddListener() {
        Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backClick;
        Btn_delete.GetOrAdd<uEventListener>().PointerClicked += OnBtn_deleteClick;
        GameBackend.getMailListAnswerEvent += OnGetMailListAnswerEvent;
        GameBackend.deleteMailAnswerEvent += OnDeleteMailAnswerEvent;
        GameBackend.readMailAnswerEvent += OnReadMailAnswerEvent;
        GameBackend.getMailItemAnswerEvent += OnGetMailItemAnswerEvent;
    }

    protected override void OnRemoveListener() {
        Btn_back.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_backClick;
        Btn_delete.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_deleteClick;
        GameBackend.getMailListAnswerEvent -= OnGetMailListAnswerEvent;
        GameBackend.deleteMailAnswerEvent -= OnDeleteMailAnswerEvent;
        GameBackend.readMailAnswerEvent -= OnReadMailAnswerEvent;
        GameBackend.getMailItemAnswerEvent -= OnGetMailItemAnswerEvent;
    }

    void OnGetMailItemAnswerEvent(protocol.v2.GetMailItemAnswer obj) {

        // Answers for mail ids not in this list are ignored.
        protocol.v2.MailInfo targetMailInfo = mailInfoList.Find((info) => { return info.head.id == obj.mailId; });
        if (targetMailInfo != null) {

            targetMailInfo.head.isGet = true;
            SortMail();
            listview.RefreshAll();
        }
    }

    void OnReadMailAnswerEvent(protocol.v2.ReadMailAnswer obj) {
        protocol.v2.MailInfo targetMailInfo = mailInfoList.Find((info) => { return info.head.id == obj.mailId; });
        if (targetMailInfo != null) {

            targetMailInfo.head.isRead = true;
            SortMail();
            listview.RefreshAll();

        }
    }

    void OnBtn_deleteClick(PointerEventData obj) {
        // The callback receives the player's choice, and nothing is sent unless it is confirmed.
        MessageBox.MsgBox(L10N.Localize("是否确定删掉已领取以及已查阅的邮件"), null, true, (sure) => {
            if (sure) {

                List<string> mailIdList = new List<string>();
                for (int i = 0; i < mailInfoList.Count; i++) {
                    // A mail counts as deletable if it has items and they were claimed, or if it
                    // has no items and was read. Mail with unclaimed items is kept even when read.
                    if (mailInfoList[i].content.item.Count > 0) {
                        if (mailInfoList[i].head.isGet) {
                            mailIdList.Add(mailInfoList[i].head.id);
                        }
                    } else {
                        if (mailInfoList[i].head.isRead) {
                            mailIdList.Add(mailInfoList[i].head.id);
                        }
                    }
                }

                // The local list changes only when the delete answer arrives.
                GameBackend.DeleteMailRequest(mailIdList);

            }
        }, 0, BoxType.Normal);

    }

    void OnDeleteMailAnswerEvent(protocol.v2.DeleteMailAnswer obj) {
        for (int i = 0; i < obj.mailId.Count; i++) {
            protocol.v2.MailInfo targetMailInfo = mailInfoList.Find((info) => { return info.head.id == obj.mailId[i]; });
            if (targetMailInfo != null) {
                mailInfoList.Remove(targetMailInfo);
            }
        }

        // The list may have shrunk, so the view is rebuilt from it rather than refreshed.
        listview.InitListView(mailInfoList, OnUpdateItem);
        Lbl_noMail.SetActive(mailInfoList.Count == 0 ? true : false);
        // ButtonSetGray acts only when the list is now empty.
        ButtonSetGray();
    }

    void OnGetMailListAnswerEvent(protocol.v2.GetMailListAnswer obj) {

        // A size of 0 means the player has no mail. The delete button is greyed and nothing is
        // bound.
        if (obj.size == 0) {
            ButtonSetGray();
            return;
        }

        // Parts are appended, and the view is built only once the gathered count equals obj.size.
        // Example: size 30 arriving as 20 then 10. After the first part 20 ≠ 30, so nothing
        // happens; the second part makes 30 and triggers the sort and bind.
        mailInfoList.AddRange(obj.mials);

        if (obj.size == mailInfoList.Count) {
            SortMail();
            // The empty label is decided from the count in the final part.
            Lbl_noMail.SetActive(obj.mials.Count == 0 ? true : false);
            listview.InitListView(mailInfoList, OnUpdateItem);
        }
    }

    /// <summary>
    /// Removing the click handler keeps delete disabled after greying. This method has no branch
    /// that turns it back on.
    /// </summary>
    void ButtonSetGray() {
        if (mailInfoList.Count == 0) {
            Btn_delete.SetGray(true);
            Btn_delete.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_deleteClick;
        }
    }

    void SortMail() {
        // Unclaimed mail comes before claimed mail. Unread comes before read. When two mails are
        // both unread and unclaimed, the older receiptTime comes first. Example: unread unclaimed
        // at 100 and 200, a read unclaimed mail, and a claimed mail sort as 100, 200, read,
        // claimed.
        mailInfoList.Sort(delegate(protocol.v2.MailInfo mail1, protocol.v2.MailInfo mail2) {
            if (mail1.head.isGet == false && mail2.head.isGet == false) {
                if (mail1.head.isRead == false && mail2.head.isRead == false) {
                    return (mail1.head.receiptTime - mail2.head.receiptTime);
                } else {
                    return mail1.head.isRead == mail2.head.isRead ? 0 : (mail1.head.isRead == true ? 1 : -1);
                }
            } else if (mail1.head.isGet != mail2.head.isGet) {
                return mail1.head.isGet == true ? 1 : -1;
            } else {
                return mail1.head.isRead == mail2.head.isRead ? 0 : (mail1.head.isRead == true ? 1 : -1);
            }
        });
    }

    void OnUpdateItem(GameObject go, object data) {
        protocol.v2.MailInfo mailInfo = (protocol.v2.MailInfo)data;

        // GetOrAdd keeps a single MailItemClick on each row object when the view reuses or
        // refreshes rows.
        MailItemClick script = go.GetOrAdd<MailItemClick>();
        script.SetData(mailInfo);
    }

    void OnBtn_backClick(PointerEventData obj) {
        GUIManager.Instance.PopUI();
    }

    public static void ShowUI() {
        GUIManager.Instance.LoadUI<MailUI>("MailUI", null, true);
    }
}

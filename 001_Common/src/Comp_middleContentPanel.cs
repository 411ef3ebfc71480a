/*
 * Builds the room's scrolling log by cloning hidden template children into Comp_grid, one row per
 * SetMsgType call: centred or left text, day and event lines, chat bubbles, and a single shared
 * button row. Room and System text from ChatMode is routed into chat rows, filtered by process and
 * job. The autoMove flag ties drag events to scrolling: dragging stops auto-scroll, and releasing
 * at the bottom restarts it. Each added row then starts DelayMove, which tweens the content to its
 * end. The RoomUI from SetData supplies seat numbers and game state.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;

public class Comp_middleContentPanel : MonoBehaviour
{
    Transform Comp_grid;
    Transform Comp_roomAllocation;
    Transform Comp_roomTextCenter;
    Transform Comp_roomTextLeft;
    Transform Comp_roomChat;
    Transform Comp_roomChat2;
    Transform Comp_roomDay;
    Transform Comp_roomEvent;
    Transform Comp_roomButton;
    Transform roomButtonItem;
    ScrollRect scrollRect;
    RoomUI roomUI;

    /// <summary>
    /// Gets one entry per added row, except a reused button row, and is cleared by RoomAllocation.
    /// </summary>
    List<RoomMiddleContentData> roomMiddleContentDataList = new List<RoomMiddleContentData>();
    public class RoomMiddleContentData
    {
        public RoomMiddleContentMsgType roomMiddleContentMsgType;
        public string content;
        public string seatNum;
        public string playerName;
    }

    public enum RoomMiddleContentMsgType
    {
        RoomAllocation,
        RoomTextCenter,
        RoomTextLeft,
        RoomChat,
        RoomDay,
        RoomEvent,
        Comp_roomButton,
    }

    void Awake()
    {
        // Every row template is a direct child of this panel. Rows are cloned into
        // listView/Comp_grid, so the templates themselves stay outside the list.
        Comp_grid = transform.Find("listView/Comp_grid");
        Comp_roomAllocation = transform.Find("Comp_roomAllocation");
        Comp_roomTextCenter = transform.Find("Comp_roomTextCenter");
        Comp_roomTextLeft = transform.Find("Comp_roomTextLeft");
        Comp_roomChat = transform.Find("Comp_roomChat");
        Comp_roomChat2 = transform.Find("Comp_roomChat2");
        Comp_roomDay = transform.Find("Comp_roomDay");
        Comp_roomEvent = transform.Find("Comp_roomEvent");
        Comp_roomButton = transform.Find("Comp_roomButton");
        scrollRect = transform.Find("listView").GetComponent<ScrollRect>();
    }

    void OnDisable()
    {
        scrollRect.gameObject.GetOrAdd<uDragEventListener>().BeginDrag -= OnBeginDrag;
        scrollRect.gameObject.GetOrAdd<uDragEventListener>().EndDrag -= OnEndDrag;
        ChatMode.OnWorldMessageNotifyEvent -= OnReciveWorldMsg;
    }

    void OnEnable()
    {
        // Subscribes on enable and unsubscribes on disable, so a hidden panel receives no chat
        // messages and adds no rows.
        scrollRect.gameObject.GetOrAdd<uDragEventListener>().BeginDrag += OnBeginDrag;
        scrollRect.gameObject.GetOrAdd<uDragEventListener>().EndDrag += OnEndDrag;
        ChatMode.OnWorldMessageNotifyEvent += OnReciveWorldMsg;

    }

    /// <summary>
    /// True means each new row scrolls the list. A user drag turns it off until a drag ends at the
    /// bottom.
    /// </summary>
    bool autoMove = true;
    bool OnBeginDrag(PointerEventData arg1)
    {
        autoMove = false;
        return true;
    }

    public bool OnEndDrag(PointerEventData eventData)
    {
        // A vertical normalized position of 0 is the bottom of the ScrollRect. Ending a drag
        // anywhere higher leaves auto-scroll off.
        if (scrollRect.verticalNormalizedPosition <= 0.0f)
        {
            autoMove = true;
        }
        return true;
    }


    void Update()
    {
        // The S key adds a centred text row. The D key adds an allocation row, which also clears
        // the panel. Both use the same localized text.
        if (Input.GetKeyDown(KeyCode.S))
        {
            SetMsgType(RoomMiddleContentMsgType.RoomTextCenter, L10N.Localize("正在发牌"), null, null, -1);

        }

        if (Input.GetKeyDown(KeyCode.D))
        {
            SetMsgType(RoomMiddleContentMsgType.RoomAllocation, L10N.Localize("正在发牌"), null, null, -1);
        }
    }

    void OnReciveWorldMsg(ChatInformation obj)
    {
        Debug.Log("OnReciveWorldMsg");
        if (obj.chatExpand.chatChannel == ChatChannel.System || obj.chatExpand.chatChannel == ChatChannel.Room)
        {
            if (obj.messageType == ChatMessageType.Text)
            {
                // The seat number is empty when the sender's uid is not in uidAndSeatNumDic.
                string seatNum = roomUI.uidAndSeatNumDic.TryGetValue(obj.chatExpand.uid, out var seat) ? seat.ToString() : "";
                // During LiuChengHeBin, chat rows appear only for a local werewolf. Other players'
                // panels drop those messages.
                if (roomUI.currentOperProcess == OperProcessType.LiuChengHeBin)
                {
                    if (roomUI.myJob == Job.WEREWOLF)
                    {
                        // The seat number is left empty if the sender's uid is missing from uidAndSeatNumDic.
                        SetMsgType(RoomMiddleContentMsgType.RoomChat, obj.messageBody, seatNum, obj.chatExpand.Name, -1, obj.isSelf ? "1" : "0");
                    }
                }
                else
                {
                    // Passing "1" for the local player's own messages picks the Comp_roomChat
                    // template; everyone else gets Comp_roomChat2.
                    SetMsgType(RoomMiddleContentMsgType.RoomChat, obj.messageBody, seatNum, obj.chatExpand.Name, -1, obj.isSelf ? "1" : "0");
                }
            }
        }
    }




    /// <summary>
    /// 往聊天窗口添加一条数据
    /// </summary>
    /// <param name="camp">0狼人阵营  1好人阵营 -1无阵营详细描述</param>
    public void SetMsgType(RoomMiddleContentMsgType roomMiddleContentMsgType, string content, string seatNum = null, string playerName = null, int camp = -1, string ext = "")
    {
        RoomMiddleContentData roomMiddleContentData = new RoomMiddleContentData();
        roomMiddleContentData.content = content;
        roomMiddleContentData.roomMiddleContentMsgType = RoomMiddleContentMsgType.RoomTextCenter;

        if (roomMiddleContentMsgType == RoomMiddleContentMsgType.RoomTextCenter)
        {
            Transform tran = Comp_grid.AddChild(Comp_roomTextCenter.gameObject);
            tran.Find("Lbl_content").SetText(content);
            tran.SetActive(true);

        }
        else if (roomMiddleContentMsgType == RoomMiddleContentMsgType.RoomTextLeft)
        {
            Transform tran = Comp_grid.AddChild(Comp_roomTextLeft.gameObject);
            tran.Find("Lbl_content").SetText(content);

            // Camp 0 shows the werewolf marker and 1 the good-person marker. The default -1 shows
            // neither.
            if (camp == 0)
            {
                tran.Find("Lbl_content/Comp_werewolf").SetActive(true);
            }
            else if (camp == 1)
            {
                tran.Find("Lbl_content/Comp_goodPerson").SetActive(true);
            }
            tran.SetActive(true);
        }
        else if (roomMiddleContentMsgType == RoomMiddleContentMsgType.RoomAllocation)
        {
            // Allocation starts a fresh log: the list and every cloned row are removed before the
            // allocation row is added.
            roomMiddleContentDataList.Clear();
            Comp_grid.DestroyChildren();
            Transform tran = Comp_grid.AddChild(Comp_roomAllocation.gameObject);
            tran.Find("Lbl_content").SetText(content);
            tran.SetActive(true);

        }
        else if (roomMiddleContentMsgType == RoomMiddleContentMsgType.RoomDay)
        {
            Transform tran = Comp_grid.AddChild(Comp_roomDay.gameObject);
            tran.Find("Lbl_content").SetText(content);
            tran.SetActive(true);
        }
        else if (roomMiddleContentMsgType == RoomMiddleContentMsgType.RoomEvent)
        {
            Transform tran = Comp_grid.AddChild(Comp_roomEvent.gameObject);
            tran.Find("Lbl_content").SetText(content);
            tran.SetActive(true);
        }
        else if (roomMiddleContentMsgType == RoomMiddleContentMsgType.Comp_roomButton)
        {
            // Only one button row exists at a time. A repeat call moves it to the end and returns
            // before auto-scroll and list add. Once DestroyChildren has destroyed it, Unity's null
            // comparison is true, so a new row is cloned.
            if (roomButtonItem != null)
            {
                roomButtonItem.SetAsLastSibling();
                return;
            }
            else
            {
                roomButtonItem = Comp_grid.AddChild(Comp_roomButton.gameObject);
                roomButtonItem.Find("Lbl_content").SetActive(false);
                roomButtonItem.SetActive(true);
                // The click handler is attached only when ext is non-empty; ext is stored on the
                // listener and read back in OnComp_roomButtonClick.
                if (!string.IsNullOrEmpty(ext))
                {
                    uEventListener ul = roomButtonItem.GetOrAdd<uEventListener>();
                    ul.parameter = ext;
                    ul.PointerClicked += OnComp_roomButtonClick;
                }
            }

        }
        else if (roomMiddleContentMsgType == RoomMiddleContentMsgType.RoomChat)
        {
            Transform tran = null;
            // ext must not be null here, because Equals is called on it. The default "" selects
            // Comp_roomChat2.
            if (!ext.Equals("1"))
            {
                tran = Comp_grid.AddChild(Comp_roomChat2.gameObject);
            }
            else
            {
                tran = Comp_grid.AddChild(Comp_roomChat.gameObject);
            }
            tran.SetActive(true);
            tran.Find("Comp_roomChat/Comp_top/Lbl_seatNum").SetText(seatNum);
            tran.Find("Comp_roomChat/Comp_top/Lbl_name").SetText(playerName);
            tran.Find("Comp_roomChat/Lbl_content").SetText(content);
        }
        if (autoMove)
        {
            StartCoroutine(DelayMove());
        }
        roomMiddleContentDataList.Add(roomMiddleContentData);
    }



    protected void SetChatTextItemData(Transform item, ChatInformation chatInfo)
    {

    }

    IEnumerator DelayMove()
    {
        // Waits one frame so the layout can grow content.sizeDelta for the new row before the
        // scroll target is read.
        yield return null;
        // Tweens anchoredPosition.y up to the content height over one second, and only when it is
        // below that height.
        if (scrollRect.content.anchoredPosition.y < scrollRect.content.sizeDelta.y)
            DOTween.To((value) =>
            {
                scrollRect.content.anchoredPosition = new Vector2(0, value);
            }, scrollRect.content.anchoredPosition.y, scrollRect.content.sizeDelta.y, 1.0f);
    }

    private void OnComp_roomButtonClick(PointerEventData obj)
    {
        // Reads the ext stored on the pressed row. Only "1" opens PollResultsUI; other values do
        // nothing.
        string ext = obj.pointerPress.gameObject.GetComponent<uEventListener>().parameter.ToString();
        if (ext.Equals("1"))
        {
            PollResultsUI.ShowUI(null, false, roomUI, true);
        }
    }

    public void SetData(RoomUI _roomUI)
    {
        roomUI = _roomUI;
    }


}

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


/// <summary>
/// Chat panel that shows only text messages from the System and Room channels.
/// </summary>
public class ChatMsgUI : ChatUIBase {

    private Transform grid;
    private Transform chatItem;

    private Transform Btn_back;

    /// <summary>
    /// Position in roomChatInfoList up to which messages have been handled, so UpdateUI only adds
    /// messages that are not on screen yet; CleanMsg resets it.
    /// </summary>
    private int chatIndex;

    void Awake()
    {
        grid = transform.Find("scrollRect/grid");
        chatItem = transform.Find("chatItem");

        Btn_back = transform.Find("Btn_back");
    }

    protected override void InitUI()
    {
        
    }

    /// <summary>
    /// The backlog is filled in before subscribing, so a message can't be added twice by both
    /// paths.
    /// </summary>
    protected override void OnAddListener()
    {
        UpdateUI();
        Btn_back.GetOrAdd<uEventListener>().PointerClicked+= OnBtn_back;
        ChatMode.OnWorldMessageNotifyEvent += OnReciveWorldMsg;
    }

    protected override void OnRemoveListener()
    {
        Btn_back.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_back;
        ChatMode.OnWorldMessageNotifyEvent -= OnReciveWorldMsg;
    }


    void OnBtn_back(PointerEventData obj)
    {
        transform.SetActive(false);
    }

    private void UpdateUI()
    {
        int messageCount = 0;
        for (int i = chatIndex; i < ChatMode.roomChatInfoList.Count; i++)
        {
            messageCount++;
            OnReciveWorldMsg(ChatMode.roomChatInfoList[i]);
        }
    }

    private void OnReciveWorldMsg(ChatInformation obj)
    {
        Debug.Log("OnReciveWorldMsg");
        // Every handled message advances chatIndex to the list end, shown or not, so UpdateUI
        // does not look at it again.
        chatIndex = ChatMode.roomChatInfoList.Count;
        if (obj.chatExpand.chatChannel == ChatChannel.System||obj.chatExpand.chatChannel == ChatChannel.Room)
        {
            if (obj.messageType == ChatMessageType.Text)
            {
                CreateChatTextItem(grid, chatItem, obj);
            }
        }
    }

    public void CleanMsg() {
        chatIndex = 0;
        grid.DestroyChildren();
    }

}

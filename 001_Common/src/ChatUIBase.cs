/*
 * Builds and formats chat rows shared by the chat panels that derive from it. ChatTextPrefix and
 * ChatVoicePrefix turn a message's channel and game tag into rich-text prefixes.
 * CreateChatTextItem and CreateChatVoiceItem append one row and trim the oldest. ShowChatHistory
 * redraws a whole list by reusing existing rows. Voice rows hand their setup to a VoiceItem
 * component, which calls back into ChatVoicePrefix and GetChatListByChatChannel on this panel.
 * Message lists are read from the static ChatMode lists, not stored here.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;

public class ChatImageClickInfo {
    public ChatImageType chatImageType;
    public System.Object parament;
}

public class ChatUIBase : UIBase {

    public static Action<ChatImageClickInfo> ImageButtonEvent;

    protected Transform Comp_FaceListPanel;
    protected ChatChannel chatChannel = ChatChannel.WorldTrumpet;

    private AtlasCollection atlasCollection;

    public virtual ChatGameTag GetGameTag {
        get {
            return ChatGameTag.normal;
        }
    }

    /// <summary>
    /// Face buttons keyed from 11 upward, one per child of the face grid, filled by SaveFaceList.
    /// </summary>
    public Dictionary<int,Transform> faceList = new Dictionary<int, Transform>();

    void Awake()
    {
        
    }

    /// <summary>
    /// Looks up the AtlasCollection on this object on the first call and reuses the cached
    /// reference after that.
    /// </summary>
    public AtlasCollection GetAtlasCollection() {
        if (atlasCollection==null)
        {
            atlasCollection =transform.GetComponent<AtlasCollection>();
        }
        return atlasCollection;
    }

    /// <summary>
    /// Each channel gets a colour tag, and the two trumpet channels also get a sprite token.
    /// Channels not listed, such as All, get neither.
    /// </summary>
    protected string ChatTextPrefix(ChatInformation chatInfo)
    {
        string str = string.Empty;
        string spriteStr = string.Empty;
        if (chatInfo.chatExpand.chatChannel == ChatChannel.Regiment)
        {
            str = "<color=#00deff>";
        }
        else if (chatInfo.chatExpand.chatChannel == ChatChannel.Room)
        {
            str = "<color=#00deff>";
        }
        else if (chatInfo.chatExpand.chatChannel == ChatChannel.WorldTrumpet)
        {
            str = "<color=#ffae00>";
            spriteStr = "::40";
        }
        else if (chatInfo.chatExpand.chatChannel == ChatChannel.BigWorldTrumpet)
        {
            str = "<color=#ffae00>";
            spriteStr = "::40";
        }
        else if (chatInfo.chatExpand.chatChannel == ChatChannel.PrivateChat)
        {
            str = "<color=#00deff>";
        }
        else if (chatInfo.chatExpand.chatChannel == ChatChannel.System)
        {
            str = "<color=#ff0000>";
        }
        string name = chatInfo.chatExpand.Name;
        // The parts go in this order: sprite token, name, game-tag token, then the colour tag.
        // Because the colour tag comes last, text the caller appends after this prefix takes that
        // colour.
        return spriteStr + name + SetGameTag(chatInfo) + str;
    }

    /// <summary>
    /// Only turntable gives a token. Every other tag, including values missing from the switch,
    /// gives an empty string.
    /// </summary>
    string SetGameTag(ChatInformation chatInfo) {
        string gameTagText = string.Empty;
        switch (chatInfo.chatExpand.chatGameTag)
        {
            case ChatGameTag.normal:
                gameTagText = string.Empty;
                break;
            case ChatGameTag.turntable:
                gameTagText = "::42";
                break;
            case ChatGameTag.WhoIsUndercover:
                gameTagText = string.Empty;
                break;
        }
        return gameTagText;
    }

    /// <summary>
    /// Only WorldTrumpet adds six leading spaces. Regiment, Room and WorldTrumpet each get a
    /// coloured channel label, while other channels start straight with the name and the full-width
    /// colon.
    /// </summary>
    public string ChatVoicePrefix(ChatInformation chatInfo) {
        string chatVoicePrefix = string.Empty;
        string space = string.Empty;
        if (chatInfo.chatExpand.chatChannel == ChatChannel.Regiment)
        {
            chatVoicePrefix = "<color=#5fff57>(舞团)</color>";
        }
        else if (chatInfo.chatExpand.chatChannel == ChatChannel.Room)
        {
            chatVoicePrefix = "<color=#5fff57>(房间)</color>";
        }
        else if (chatInfo.chatExpand.chatChannel == ChatChannel.WorldTrumpet)
        {
            chatVoicePrefix = "<color=#ffae00>(喇叭)</color>";
            space = "      ";
        }
        string name = chatInfo.chatExpand.Name;
        return space + chatVoicePrefix + name +"：" + SetGameTag(chatInfo);
    }

    /// <summary>
    /// Must run once per panel: Dictionary.Add throws if a key such as 11 is already present, so a
    /// second call would fail on the first face.
    /// </summary>
    protected void SaveFaceList()
    {
        Transform faceListContainer = Comp_FaceListPanel.Find("grid");
        for (int i = 0; i < faceListContainer.childCount; i++)
        {
            Transform face = faceListContainer.GetChild(i);
            uEventListener faceImage = face.GetOrAdd<uEventListener>();
            faceImage.parameter = 11 + i;
            faceImage.PointerClicked += SelectFace;       
            faceList.Add(11+i, face);
        }
    }

   /// <summary>
   /// Returns the live static list from ChatMode for All, Regiment, Room and WorldTrumpet, and null
   /// for every other channel, so callers must handle null.
   /// </summary>
   public List<ChatInformation> GetChatListByChatChannel(ChatChannel chatTab) {
        switch (chatTab)
        {
            case ChatChannel.All:
                return ChatMode.allChatInfoList;
            case ChatChannel.Regiment:
                return ChatMode.regimentChatInfoList;
            case ChatChannel.Room:
                return ChatMode.roomChatInfoList;
            case ChatChannel.WorldTrumpet:
                return ChatMode.WorldTrumpetChatInfoList;
               
        }
        return null;
    }

    protected virtual void SelectFace(PointerEventData data) {

    }

    public int CurrentRegimentRoomId {
        get {
            int regimentRoomId = -1;
            return regimentRoomId;
        }
    }

    public int CurrentRoomId {
        get {
            return WorldMode.roomID;
        }
    }

    public int CurrentMarryModeId {
        get {
            int currentMarryModeId = -1;
            return currentMarryModeId;
        }
    }

    /// <summary>
    /// Removes the first (oldest) child once there are more than 30. Each call removes at most one,
    /// so it is meant to run once after each single add.
    /// </summary>
    protected void DestroyOutOfRangeItem(Transform parent)
    {
        if (parent.childCount > 30)
        {
            Destroy(parent.GetChild(0).gameObject);
        }
    }

    /// <summary>
    /// Order matters: the row is added and filled before trimming, so with 30 rows the new one
    /// makes 31 and the oldest is then removed.
    /// </summary>
    protected void CreateChatTextItem(Transform parent, Transform chatPrefab, ChatInformation chatInfo)
    {
        Transform item = parent.AddChild(chatPrefab.gameObject);
        SetChatTextItemData(item, chatInfo);
        DestroyOutOfRangeItem(parent);
    }

    protected void SetChatTextItemData(Transform item, ChatInformation chatInfo)
    {
        item.SetActive(true);

        Transform itemText = item.Find("chatItemText");
        // System messages get a fixed sprite and a fixed black label instead of the sender's name.
        if (chatInfo.chatExpand.chatChannel == ChatChannel.System)
        {
            GetAtlasCollection().ChangeSprite(item.Find("Img_point").GetComponent<Image>(), "KuangXiaXitong");
            item.Find("Lbl_name").SetText("<color=#000000>系统</color>");
        }
        else {
            // Only other players' messages get this sprite. A row for the player's own message
            // keeps whatever sprite it already has.
            if (!chatInfo.isSelf)
            {
                GetAtlasCollection().ChangeSprite(item.Find("Img_point").GetComponent<Image>(), "KuangXiaYouxi");
            }
            item.Find("Lbl_name").SetText(chatInfo.chatExpand.Name);
        }
        itemText.GetComponent<TuWenHunPai>().InputText(chatInfo.messageBody, chatInfo.chatExpand.chatImageClickInfo);
        // Height is set in a coroutine one frame later, after the text component has had a frame
        // to resize itself.
        StartCoroutine(DelaySetTransformLayoutElement(item, itemText));
    }

    private IEnumerator DelaySetTransformLayoutElement(Transform item, Transform layoutTrans) {
        yield return null;
        // The row height is the text height plus 65, so a text block 40 units tall gives a
        // preferred height of 105.
        item.GetComponent<LayoutElement>().preferredHeight = layoutTrans.GetComponent<RectTransform>().sizeDelta.y + 65;
    }

    protected void CreateChatVoiceItem(Transform parent, Transform chatPrefab, ChatInformation chatInfo)
    {
        Transform item = parent.AddChild(chatPrefab.gameObject);
        SetChatVoiceItemData(item, chatInfo);
        DestroyOutOfRangeItem(parent);
    }

    protected void SetChatVoiceItemData(Transform item, ChatInformation chatInfo)
    {
        item.GetOrAdd<VoiceItem>().SetChatVoiceItemData(item, chatInfo,this);
    }

    /// <summary>
    /// Redraws the list in place. Row i is reused if it exists and created otherwise. Text and
    /// Voice messages are filled in, and a message of any other type leaves its row active but
    /// unchanged.
    /// </summary>
    protected void ShowChatHistory(List<ChatInformation> list, Transform parent, Transform chatPrefab)
    {
        int messageCount = 0;
        for (int i = 0; i < list.Count; i++)
        {
            messageCount++;
            Transform item = null;
            if (i < parent.childCount)
            {
                item = parent.GetChild(i);
            }
            else {
                item = parent.AddChild(chatPrefab.gameObject);
            }
            item.SetActive(true);
            if (list[i].messageType == ChatMessageType.Text)
            {
               SetChatTextItemData(item, list[i]);
            }
            else if (list[i].messageType == ChatMessageType.Voice)
            {
                SetChatVoiceItemData(item, list[i]);
            }
        }
        // messageCount ends equal to list.Count, so extra rows are hidden rather than destroyed.
        // For example, 3 messages shown over 5 existing rows fill rows 0–2 and hide rows 3 and 4.
        for (int i = messageCount; i < parent.childCount; i++)
        {
            parent.GetChild(i).SetActive(false);
        }
    }
}

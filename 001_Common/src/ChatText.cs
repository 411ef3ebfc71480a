/*
 * Holds the chat data model and the shared base class for chat back ends. A message is a
 * ChatInformation whose ChatExpand carries sender and routing details. These details travel as a
 * JSON extension string, built by Expand and parsed by LoadFromExpandJson. ChatMode keeps static
 * per-channel histories and static events, and ChangeChatMode keeps one active mode on its own
 * persistent GameObject. Incoming messages pass through AddInfoToList or AddPrivateChatInfoToList
 * and then WorldMessageCallBack, which raises the events listeners use. System messages loop back
 * through systemMsgEvent to the enabled mode.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

/// <summary>
/// Sender and routing details attached to a message; when LoadFromExpandJson fills it, fields whose
/// keys are absent keep 0 or null.
/// </summary>
public class ChatExpand
{
    public ChatChannel chatChannel;
    public int uid;
    public int chatRoomID;
    public int regimentID;
    //战队ID
    public int level;
    public int vipLevel;
    public string Name;
    public string portrait;
    public int sex;
    public int privateChatUid;
    /// <summary>
    /// 游戏内有特殊形象的标签
    /// </summary>
    public ChatGameTag chatGameTag;
    /// <summary>
    /// 图片点击后的事件
    /// </summary>
    public ChatImageClickInfo chatImageClickInfo;
    /// <summary>
    /// 语音聊天中参数。目前为voicePath
    /// </summary>
    public string parameter;
}

/// <summary>
/// One chat entry as kept in the history lists; chatExpand must be set before WildCardType is read,
/// since the getter dereferences it.
/// </summary>
public class ChatInformation
{
    public int uesrId;
    /// <summary>
    /// 定义的消息ID，用于聊天室语音播放
    /// </summary>
    public int msgID;
    /// <summary>
    /// 消息内容
    /// </summary>
    public string messageBody;
    /// <summary>
    /// 语音时长
    /// </summary>
    public int voiceDuration;
    public bool isSelf;
    public bool isRead;
    /// <summary>
    /// 消息类型
    /// </summary>
    public ChatMessageType messageType;
    public ChatExpand chatExpand;
    private WildcardType wildCardType;

    public WildcardType WildCardType
    {
        // Recomputes the type from the channel on every read, so for Regiment, Room, WorldTrumpet,
        // BigWorldTrumpet and System a value given to the setter is overwritten; Room and System
        // both map to dangqian. For any other channel the last set value, or the enum default, is
        // returned.
        get
        {
            if (chatExpand.chatChannel == ChatChannel.Regiment)
                wildCardType = WildcardType.wutuan;
            else if (chatExpand.chatChannel == ChatChannel.Room)
                wildCardType = WildcardType.dangqian;
            else if (chatExpand.chatChannel == ChatChannel.WorldTrumpet)
                wildCardType = WildcardType.shijie;
            else if (chatExpand.chatChannel == ChatChannel.BigWorldTrumpet)
                wildCardType = WildcardType.gonggao;
            else if (chatExpand.chatChannel == ChatChannel.System)
                wildCardType = WildcardType.dangqian;
            return wildCardType;
        }
        set
        {
            wildCardType = value;
        }
    }
}

/// <summary>
/// Subclasses override the virtual send, record and playback methods, which here only log; the
/// static lists and events are shared by whichever mode is current.
/// </summary>
public abstract class ChatMode : MonoBehaviour
{
    public static int yaYaId;
    /// <summary>
    /// Private conversations keyed by the other side's privateChatUid, each trimmed to 30 entries
    /// by AddPrivateChatInfoToList.
    /// </summary>
    public static Dictionary<int, List<ChatInformation>> privateChatList = new Dictionary<int, List<ChatInformation>>();
    /// <summary>
    /// Every message accepted by AddInfoToList, whatever its channel, trimmed to the newest 30.
    /// </summary>
    public static List<ChatInformation> allChatInfoList = new List<ChatInformation>();
    public static List<ChatInformation> regimentChatInfoList = new List<ChatInformation>();
    public static List<ChatInformation> WorldTrumpetChatInfoList = new List<ChatInformation>();
    public static List<ChatInformation> roomChatInfoList = new List<ChatInformation>();
    public static List<ChatInformation> systemChatInfoList = new List<ChatInformation>();

    protected ChatMode()
    {
    }
    public static ChatMode currentMode { get; private set; }
    public static Action<ChatInformation> systemMsgEvent;
    public static Action<ChatInformation> OnWorldMessageNotifyEvent;
    public static Action<ChatInformation> OnWorldMessageNotifyForLabaEvent;
    public static Action<ChatInformation> onP2PMessageNotifyEvent;
    public static Action onP2PHistoryAnswerEvent;
    /// <summary>
    /// Seed for AutoMsgID; it is per instance, so each mode created by ChangeChatMode starts
    /// numbering again at 101.
    /// </summary>
    private int autoMsgID = 100;

    public static T ChangeChatMode<T>() where T : ChatMode
    {
        // Unity's bool conversion is false both for null and for a destroyed object, so only a
        // live earlier mode's GameObject is destroyed.
        if ((bool)currentMode)
        {
            GameObject.Destroy(currentMode.gameObject);
        }
        GameObject go = new GameObject(typeof(T).ToString());
        GameObject.DontDestroyOnLoad(go);
        // AddComponent runs OnEnable immediately, so the new mode is already subscribed to
        // systemMsgEvent when it is returned.
        T currMode = go.AddComponent<T>();
        currentMode = currMode;
        return currMode;
    }
    /// <summary>
    /// 开始录音。
    /// </summary>
    public virtual void startAudioRecord()
    {
        Debug.Log("virtual_startAudioRecord");
    }
    /// <summary>
    /// 结束录音，会将录音拿出来
    /// </summary>
    /// <param name="callback"></param>
    public virtual void stopAudioRecord(Action<uint, string> callback)
    {
        Debug.Log("virtual_stopAudioRecord");
    }
    /// <summary>
    /// 从ExpandJson到ChatExpand
    /// </summary>
    public static ChatExpand LoadFromExpandJson(string extpane)
    {
        ChatExpand msgExpand = new ChatExpand();
        SimpleJSON.JSONNode node = SimpleJSON.JSON.Parse(extpane);
        // Each key is copied only when the node reports it present, so a partial JSON object
        // leaves the other fields at 0 or null; a nested chatImageClickInfo object becomes a new
        // ChatImageClickInfo with its type and parament.
        if (node["chatChannel"] != null) msgExpand.chatChannel = (ChatChannel)node["chatChannel"].AsInt;
        if (node["chatRoomID"] != null) msgExpand.chatRoomID = node["chatRoomID"].AsInt;
        if (node["uid"] != null) msgExpand.uid = node["uid"].AsInt;
        if (node["regimentID"] != null) msgExpand.regimentID = node["regimentID"].AsInt;
        if (node["level"] != null) msgExpand.level = node["level"].AsInt;
        if (node["vipLevel"] != null) msgExpand.vipLevel = node["vipLevel"].AsInt;
        if (node["Name"] != null) msgExpand.Name = (string)node["Name"];
        if (node["portrait"] != null) msgExpand.portrait = (string)node["portrait"];
        if (node["sex"] != null) msgExpand.sex = node["sex"].AsInt;
        if (node["privateChatUid"] != null) msgExpand.privateChatUid = node["privateChatUid"].AsInt;
        //添加一些周边信息
        if (node["chatGameTag"] != null) msgExpand.chatGameTag = (ChatGameTag)node["chatGameTag"].AsInt;
        if (node["chatImageClickInfo"] != null)
        {
            msgExpand.chatImageClickInfo = new ChatImageClickInfo();
            SimpleJSON.JSONNode imageNode = node["chatImageClickInfo"];
            msgExpand.chatImageClickInfo.chatImageType = (ChatImageType)imageNode["chatImageType"].AsInt;
            msgExpand.chatImageClickInfo.parament = (string)imageNode["parament"];
        }
        if (node["parameter"] != null)
        {
            msgExpand.parameter = (string)node["parameter"];
        }
        //添加结束
        return msgExpand;
    }

    /// <summary>
    /// Increments before returning, so successive reads give 101, 102, 103; every read uses up a
    /// number.
    /// </summary>
    public int AutoMsgID
    {
        get
        {
            autoMsgID++;
            return autoMsgID;
        }
    }

    /// <summary>
    /// Files a message into its channel history and the shared all-messages list, returning false
    /// on rejection so callers skip WorldMessageCallBack. Room and System messages are accepted
    /// only while in a room and both land in roomChatInfoList, and WorldTrumpet goes to
    /// WorldTrumpetChatInfoList. Regiment and BigWorldTrumpet keep the fresh local list, so they
    /// end up only in allChatInfoList, and any other channel is refused.
    /// </summary>
    public static bool AddInfoToList(ChatInformation chatInfo)
    {
        List<ChatInformation> chatList = new List<ChatInformation>();
        if (chatInfo.chatExpand.chatChannel == ChatChannel.Regiment)
        {
        }
        else if (chatInfo.chatExpand.chatChannel == ChatChannel.Room)
        {
            // Assumes GameMode.currentMode is a WorldMode; the cast throws otherwise.
            if (((WorldMode)GameMode.currentMode).gameState != GameState.InTheRoom)
            {
                return false;
            }
            chatList = roomChatInfoList;
        }
        else if (chatInfo.chatExpand.chatChannel == ChatChannel.WorldTrumpet)
        {
            chatList = WorldTrumpetChatInfoList;
        }
        else if (chatInfo.chatExpand.chatChannel == ChatChannel.BigWorldTrumpet)
        {
        }
        else if (chatInfo.chatExpand.chatChannel == ChatChannel.System)
        {
            if (((WorldMode)GameMode.currentMode).gameState != GameState.InTheRoom)
            {
                return false;
            }
            chatList = roomChatInfoList;
        }
        else
        {
            return false;
        }
        allChatInfoList.Add(chatInfo);
        // Keeps allChatInfoList at the newest 30: adding a 31st entry removes index 0. The
        // per-channel lists have no such cap.
        if (allChatInfoList.Count > 30)
        {
            allChatInfoList.RemoveAt(0);
        }
        chatList.Add(chatInfo);
      return true;
    }

    /// <summary>
    /// Returns the stored list itself, so a caller's changes affect the history, or null when no
    /// conversation with that uid exists yet.
    /// </summary>
    public static List<ChatInformation> GetPrivateChatList(int uid)
    {
        List<ChatInformation> chatInfoList = new List<ChatInformation>();
        if (privateChatList.ContainsKey(uid))
        {
            privateChatList.TryGetValue(uid, out chatInfoList);
            return chatInfoList;
        }
        return null;
    }
    /// <summary>
    /// Appends under msg.chatExpand.privateChatUid, creating the conversation on first use, and
    /// drops the oldest entry once a conversation passes 30; it always returns true.
    /// </summary>
    public bool AddPrivateChatInfoToList(ChatInformation msg)
    {
        List<ChatInformation> chatList = GetPrivateChatList(msg.chatExpand.privateChatUid);
        if (chatList == null)
        {
            chatList = new List<ChatInformation>();
            chatList.Add(msg);
            privateChatList.Add(msg.chatExpand.privateChatUid, chatList);
        }
        else
        {
            chatList.Add(msg);
        }
        if (chatList.Count > 30)
        {
            chatList.RemoveAt(0);
        }
        return true;
    }
    /// <summary>
    /// Builds a text message on the System channel and raises systemMsgEvent; the enabled mode's
    /// OnSystemMsg numbers it, files it and forwards it. With no mode enabled nothing is subscribed
    /// and the message goes nowhere.
    /// </summary>
    public static void AddSystemMsg(string msg,ChatImageClickInfo chatImageClickInfo=null)
    {
        ChatInformation eachMsg = new ChatInformation();
        eachMsg.chatExpand = new ChatExpand();
        eachMsg.chatExpand.chatChannel = ChatChannel.System;
        eachMsg.messageType = ChatMessageType.Text;
        eachMsg.messageBody = msg;
        eachMsg.chatExpand.chatImageClickInfo = chatImageClickInfo;

        if (systemMsgEvent != null)
            systemMsgEvent(eachMsg);
    }

    /// <summary>
    /// 添加一条道聊天记录
    /// </summary>
    public static void AddNormalMsg(string messageBody, ChatGameTag chatGameTag,string parament,ChatImageClickInfo chatImageClickInfo=null)
    {
        // The extension JSON is built once and parsed back, so the local copy carries the same
        // ChatExpand fields that are sent; currentMode must be set, and no send callback is
        // passed.
        ChatInformation msg = new ChatInformation();
        string extend = Expand(chatImageClickInfo, chatGameTag, parament);
        msg.chatExpand = LoadFromExpandJson(extend);
        msg.messageType = ChatMessageType.Text;
        msg.messageBody = messageBody;
        msg.isSelf = true;
        currentMode.SendWorldMessage(msg, null, extend);
    }

    /// <summary>
    /// Always -1, which Expand writes as regimentID.
    /// </summary>
    static int CurrentRegimentRoomId
    {
        get
        {
            int roomId = -1;
            return roomId;
        }
    }

    /// <summary>
    /// Serialises the local player's details into the extension JSON. chatChannel is written as the
    /// fixed value 1. chatRoomID is WorldMode.roomID in a room, -1 in the hall, and omitted in any
    /// other state, so LoadFromExpandJson then leaves it at 0.
    /// </summary>
    static string Expand(ChatImageClickInfo chatImageClickInfo, ChatGameTag chatGameTag,string parameter)
    {
        string exnpand = string.Empty;
        SimpleJSON.JSONClass rootNode = new SimpleJSON.JSONClass();
        rootNode["chatChannel"].AsInt = 1;
        rootNode["uid"].AsInt = DataPool.Instance.LocalUID;
        if (((WorldMode)GameMode.currentMode).gameState == GameState.InTheRoom)
        {
            rootNode["chatRoomID"].AsInt = WorldMode.roomID;
        }
        else if (((WorldMode)GameMode.currentMode).gameState == GameState.InTheHall)
        {
            rootNode["chatRoomID"].AsInt = -1;
        }
        rootNode["regimentID"].AsInt = CurrentRegimentRoomId;
        rootNode["vipLevel"].AsInt = DataPool.Instance.localPlayer.vipLevel;
        rootNode["Name"] = DataPool.Instance.localPlayer.name;
        rootNode["portrait"] = DataPool.Instance.localPlayer.portrait;
        rootNode["sex"].AsInt = DataPool.Instance.localPlayer.sex;
        //添加一些周边信息
        rootNode["chatGameTag"].AsInt =(int)chatGameTag;
        rootNode["parameter"] = parameter;
        if (chatImageClickInfo != null)
        {
            SimpleJSON.JSONClass imageNode = new SimpleJSON.JSONClass();
            imageNode["chatImageType"].AsInt = (int)chatImageClickInfo.chatImageType;
            // Image click info is written only when its parament is a string; otherwise the whole
            // chatImageClickInfo object is left out.
            if (chatImageClickInfo.parament is string)
            {
                imageNode["parament"] = (string)chatImageClickInfo.parament;
                rootNode["chatImageClickInfo"] = imageNode;
            }
        }
        //添加结束
        exnpand = rootNode.ToString();
        return exnpand;
    }

    /// <summary>
    /// A message whose WildCardType is laba also reaches OnWorldMessageNotifyForLabaEvent; every
    /// message is then raised on OnWorldMessageNotifyEvent.
    /// </summary>
    public void WorldMessageCallBack(ChatInformation chatInfo)
    {
        Debug.Log("WorldMessageCallBack");
        if (chatInfo.WildCardType == WildcardType.laba)
        {
            if (OnWorldMessageNotifyForLabaEvent != null)
                OnWorldMessageNotifyForLabaEvent(chatInfo);
        }
        else if (chatInfo.WildCardType == WildcardType.gonggao)
        {

        }
        if (OnWorldMessageNotifyEvent != null)
            OnWorldMessageNotifyEvent(chatInfo);
    }

    public void P2PMessageBack(ChatInformation msg)
    {
        Debug.Log("P2PMessageBack");
        if (onP2PMessageNotifyEvent != null)
        {
            onP2PMessageNotifyEvent(msg);
        }
    }

    /// <summary>
    /// Subscription follows enablement, so a disabled mode stops receiving messages from
    /// AddSystemMsg.
    /// </summary>
    protected virtual void OnEnable()
    {
        systemMsgEvent += OnSystemMsg;
    }
    protected virtual void OnDisable()
    {
        systemMsgEvent -= OnSystemMsg;
    }
    /// <summary>
    /// The base send only logs; subclasses do the real send, and AddNormalMsg calls it through
    /// currentMode.
    /// </summary>
    public virtual void SendWorldMessage(ChatInformation msg, Action<bool, string> callBack,string expand)
    {
        Debug.Log("virtual_SendWorldMessage");
    }
    public virtual void PlayAudio(ChatInformation chatInfo, Action<bool> response)
    {
        Debug.Log("virtual_PlayAudio");
    }
    public virtual void FinishPlayAudio()
    {
        Debug.Log("virtual_FinishPlayAudio");
    }
    public virtual void sendP2PMessage(string gameUserID, ChatInformation msg, Action<bool, string> callBack,string expand)
    {
        Debug.Log("virtual_sendP2PMessage");
    }
    public virtual void GetCloundMsg(int gameUserID)
    {
        Debug.Log("virtual_GetCloundMsg");
    }
    public virtual void CleanUp()
    {
        Debug.Log("virtual_CleanUp");
    }

    /// <summary>
    /// Handler for systemMsgEvent: assigns the next AutoMsgID, then notifies listeners only if
    /// AddInfoToList accepts the message, which for System messages means the player is in a room.
    /// </summary>
    void OnSystemMsg(ChatInformation chatInfo)
    {
        chatInfo.msgID = AutoMsgID;
        if (AddInfoToList(chatInfo))
        {
            WorldMessageCallBack(chatInfo);
        }
    }
}

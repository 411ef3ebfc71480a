/*
 * Chat mode that sends world messages to the game backend as player-send requests. It turns room
 * UI message notifications into Room-channel chat entries, filtering by an optional recipient list
 * before storing and raising them.
 */
using System;
using UnityEngine;
using protocol.v2;

public class PritenorYuYin : ChatMode
{
    public override void SendWorldMessage(ChatInformation msg, Action<bool, string> callBack, string expand)
    {
        GameBackend.PlayerSendMessageRequest(msg.messageBody, expand);
    }

    public void OnChannelMessageNotify(PlayerSendMessageNotify channelNotify,string name)
    {
        if (channelNotify != null)
        {
            ChatInformation msg = new ChatInformation();
            msg.chatExpand = new ChatExpand();
            msg.chatExpand.chatChannel = ChatChannel.Room;
            msg.chatExpand.uid = channelNotify.sendId;
            msg.chatExpand.Name = name;
            msg.messageBody = channelNotify.message;
            msg.messageType = ChatMessageType.Text;
            msg.isSelf = DataPool.Instance.IsSelf(channelNotify.sendId);
            // extend, when not empty, is a comma-separated list of player ids; the message is
            // dropped unless one of them is the local player, and int.Parse throws on an entry
            // that is not an integer.
            if(!string.IsNullOrEmpty(channelNotify.extend))
            {
                string[] sendIds = channelNotify.extend.Split(',');
                bool isSelf = false;
                foreach (string id in sendIds)
                {
                    if (DataPool.Instance.IsSelf(int.Parse(id)))
                        isSelf = true;
                }
                if (isSelf == false)
                    return;
            }
            if (AddInfoToList(msg))
            {
                WorldMessageCallBack(msg);
            }
        }
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        RoomUI.OnWorldMessageEvent += OnChannelMessageNotify;
    }
    protected override void OnDisable()
    {
        base.OnDisable();
        RoomUI.OnWorldMessageEvent -= OnChannelMessageNotify;
    }
}

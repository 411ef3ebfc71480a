/*
 * Fills one chat row for a voice message and plays it on click. SetChatVoiceItemData shows the
 * voice part, hides the text part, and writes the prefix from the owning panel, the duration and
 * the unread dot. It also stores the message on the button's listener. PlayVoice reads that
 * message back and mutes the game's audio. It marks the message read in the panel's channel list
 * and in ChatMode.allChatInfoList, then asks ChatMode.currentMode to play it. When playback ends,
 * the callback restores the icons and volume through DelayOpenVolume.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class VoiceItem : MonoBehaviour {

    ChatUIBase chatPanel;

    public void SetChatVoiceItemData(Transform item, ChatInformation chatInfo,ChatUIBase _chatPanel) {

        chatPanel = _chatPanel;

        Transform Img_laba = item.Find("Img_laba");
        // The speaker icon is shown only for WorldTrumpet messages.
        Img_laba.SetActive(chatInfo.chatExpand.chatChannel==ChatChannel.WorldTrumpet?true:false);

        Transform itemVoice = item.Find("chatItemVoice");
        itemVoice.SetActive(true);
        item.Find("chatItemText").SetActive(false);

   



        string chatVoicePrefix = chatPanel.ChatVoicePrefix(chatInfo);
 
        itemVoice.Find("Lbl_prefix").SetText(chatVoicePrefix);
        itemVoice.Find("Lbl_prefix/VoiceButton/Text").SetText(chatInfo.voiceDuration.ToString()+"''");
        // The red dot shows while the message is unread. PlayVoice uses this dot, not isRead, to
        // decide whether to mark the message read.
        itemVoice.Find("hongdian").SetActive(!chatInfo.isRead);
        uEventListener voiceEventListener = itemVoice.Find("Lbl_prefix/VoiceButton").GetOrAdd<uEventListener>();
        voiceEventListener.parameter = chatInfo;
        voiceEventListener.Reset().PointerClicked += PlayVoice;
        // The row height is taken straight from the voice part's height, with no extra padding,
        // unlike text rows.
        item.GetComponent<LayoutElement>().preferredHeight = itemVoice.GetComponent<RectTransform>().sizeDelta.y;
    }

    void PlayVoice(PointerEventData data) {
        ChatInformation chatInfo = (ChatInformation)data.pointerPress.GetComponent<uEventListener>().parameter;
        
        GameObject voiceBtnObj = data.pointerPress;
        Transform StaticYuyin = voiceBtnObj.transform.Find("StaticYuyin").SetActive(false);
        Transform AnimatorYuyin = voiceBtnObj.transform.Find("AnimatorYuyin").SetActive(true);

        // The pressed object is VoiceButton, so two parents up is chatItemVoice, which holds the
        // red dot.
        Transform hongdian = voiceBtnObj.transform.parent.parent.Find("hongdian");

        // All game audio is muted while the voice plays, and DelayOpenVolume sets it back to 1.
        AudioListener.volume = 0;
        Debug.Log("chatInfo.voiceDuration:" + chatInfo.voiceDuration);
        // The message is matched by msgID in both the channel list and the all-messages list, and
        // every match found is marked read.
        if (hongdian.gameObject.activeSelf)
        {
            List<ChatInformation> list = chatPanel.GetChatListByChatChannel(chatInfo.chatExpand.chatChannel);
            ChatInformation info = list.Find(_info => _info.msgID == chatInfo.msgID);
            if (info != null)
            {
                info.isRead = true;
            }

            info = ChatMode.allChatInfoList.Find(_info => _info.msgID == chatInfo.msgID);
            if (info != null)
            {
                info.isRead = true;
            }
            hongdian.SetActive(false);
        }
        // The callback restores the volume and the icons whether or not playback succeeded.
        ChatMode.currentMode.PlayAudio(chatInfo, (success) =>
        {
            StartCoroutine(DelayOpenVolume(0, StaticYuyin, AnimatorYuyin));
        });
    }

    IEnumerator DelayOpenVolume(float time, Transform StaticYuyin, Transform AnimatorYuyin) {
        yield return new WaitForSeconds(time);
        // Icons are checked with Unity's object bool, so an icon that has since been destroyed is
        // skipped while the volume restore and FinishPlayAudio still run.
        if (StaticYuyin)
        {
            StaticYuyin.SetActive(true);
        }
        if (AnimatorYuyin)
        {
            AnimatorYuyin.transform.SetActive(false);
        }
        AudioListener.volume = 1;
        ChatMode.currentMode.FinishPlayAudio();
    }
}

/*
 * Drives the room's chat input bar: it switches between a hold-to-talk voice panel and a keyboard
 * panel, runs push-to-talk through the ShengWangYuYin singleton, and sends filtered text through
 * ChatMode. SetData must run first, because it stores the RoomUI that every handler reads for
 * seat, death, job, speaking and process state. Voice-login success calls OnShishiyuyinLoginEvent,
 * which redraws the buttons from the last speakState passed to ShowSpeakButton. Each sent message
 * carries the JSON built by Expand, which is read again on every send.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using protocol.v2;

public class ChatSendUI : UIBase
{
    /// <summary>
    /// Assigned only in SetData; each button handler dereferences it, so no input may arrive before
    /// SetData.
    /// </summary>
    private RoomUI roomUI;

    private Transform Comp_voicePanel;
    private Transform Comp_keybordPanel;

    private Transform Btn_holdSpeak;
    private Transform Btn_keybord;
    private Transform Btn_voice;


    private Transform Comp_connect;

    private Transform Btn_endSpeak;
    private Transform Btn_send;

    private Transform Btn_connected;
    private Transform Btn_ununited;
    private Transform Btn_trumpet;

    InputField Input_chatData;

    /// <summary>
    /// Set only when a press was accepted, so releasing the button undoes the voice role only for a
    /// press that actually started speaking.
    /// </summary>
    private bool holdSpeak = false;

    /// <summary>
    /// Written into the "chatChannel" field of Expand, so it sets the channel of every message sent
    /// from this bar.
    /// </summary>
    protected ChatChannel chatChannel = ChatChannel.Room;


    void Awake()
    {
        Comp_voicePanel = transform.Find("Comp_voicePanel");
        Comp_keybordPanel = transform.Find("Comp_keybordPanel");
        Btn_holdSpeak = transform.Find("Comp_voicePanel/Btn_holdSpeak");
        Btn_keybord = transform.Find("Comp_voicePanel/Btn_keybord");

        Btn_voice = transform.Find("Comp_keybordPanel/Btn_voice");
        Btn_send = transform.Find("Comp_keybordPanel/Btn_send");

        Input_chatData = transform.Find("Comp_keybordPanel/Input_chatData").GetComponent<InputField>();
        // The end-speak and connected buttons sit under Comp_connect inside the keyboard panel, so
        // they show only while both of those are active.
        Btn_endSpeak = transform.Find("Comp_keybordPanel/Comp_connect/Btn_endSpeak");
        Btn_connected = transform.Find("Comp_keybordPanel/Comp_connect/Btn_connected");

        Comp_connect = transform.Find("Comp_keybordPanel/Comp_connect");

        // Trumpet and ununited are found at the root, outside both panels, so switching panels
        // does not hide them.
        Btn_trumpet = transform.Find("Btn_trumpet");
        Btn_ununited = transform.Find("Btn_ununited");

    }

    protected override void InitUI()
    {

    }

    protected override void OnAddListener()
    {
        // GetOrAdd reuses the listener already on each button, so the matching removals in
        // OnRemoveListener detach from the same instance.
        Btn_keybord.GetOrAdd<uEventListener>().PointerClicked += OnBtn_keybordClick;
        Btn_voice.GetOrAdd<uEventListener>().PointerClicked += OnBtn_voiceClick;
        Btn_holdSpeak.GetOrAdd<uEventListener>().PointerDown += OnBtn_holdSpeakDown;
        Btn_holdSpeak.GetOrAdd<uEventListener>().PointerUp += OnBtn_holdSpeakUp;
        Btn_endSpeak.GetOrAdd<uEventListener>().PointerClicked += OnBtn_endSpeakClick;
        Btn_send.GetOrAdd<uEventListener>().PointerClicked += OnBtn_sendClick;
        Btn_trumpet.GetOrAdd<uEventListener>().PointerClicked += OnBtn_trumpetClick;
        Btn_ununited.GetOrAdd<uEventListener>().PointerClicked += OnBtn_ununited;


        GameBackend.endGameNotifyEvent += OnEndGameNotifyEvent;
        GameBackend.shiftsMICAnswerEvent += OnShiftsMICAnswerEvent;
    }

    protected override void OnRemoveListener()
    {
        Btn_keybord.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_keybordClick;
        Btn_voice.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_voiceClick;
        Btn_holdSpeak.GetOrAdd<uEventListener>().PointerDown -= OnBtn_holdSpeakDown;
        Btn_holdSpeak.GetOrAdd<uEventListener>().PointerUp -= OnBtn_holdSpeakUp;
        Btn_endSpeak.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_endSpeakClick;
        Btn_send.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_sendClick;
        Btn_trumpet.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_trumpetClick;
        Btn_ununited.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_ununited;

        GameBackend.endGameNotifyEvent -= OnEndGameNotifyEvent;
        GameBackend.shiftsMICAnswerEvent -= OnShiftsMICAnswerEvent;
    }



    /// <summary>
    /// Speaking is allowed only when seated and alive. If both fail, only the spectator prompt
    /// shows, because the seat check comes first.
    /// </summary>
    private void OnBtn_holdSpeakDown(PointerEventData obj)
    {
        if (!roomUI.IsSelfDied && roomUI.isSit)
        {
            holdSpeak = true;
            ShengWangYuYin.GetInstance().SetSetClientRole(true);
            // The second argument is true for every job except werewolf, and it is always true on
            // release.
            roomUI.GetPlayerInfoBox(DataPool.Instance.LocalUID).BeginSpeak(true, roomUI.myJob != Job.WEREWOLF);
        }
        else if (!roomUI.isSit)
        {
            MessageBox.Prompt(L10N.Localize("旁观不可发言"));
        }
        else if (roomUI.IsSelfDied)
        {
            MessageBox.Prompt(L10N.Localize("死亡不可发言"));
        }
    }

    private void OnBtn_holdSpeakUp(PointerEventData obj)
    {
        if (holdSpeak)
        {
            holdSpeak = false;
            ShengWangYuYin.GetInstance().SetSetClientRole(false);
            roomUI.GetPlayerInfoBox(DataPool.Instance.LocalUID).BeginSpeak(false, true);
        }
    }


    private void OnBtn_voiceClick(PointerEventData obj)
    {
        Comp_keybordPanel.SetActive(false);
        Comp_voicePanel.SetActive(true);
    }

    /// <summary>
    /// Hides Comp_connect and shows the voice toggle, so the keyboard panel opened this way shows
    /// no speak-state buttons until ShowSpeakButton runs again.
    /// </summary>
    private void OnBtn_keybordClick(PointerEventData obj)
    {
        Comp_connect.SetActive(false);
        Btn_voice.SetActive(true);
        Comp_keybordPanel.SetActive(true);
        Comp_voicePanel.SetActive(false);
    }

    private void OnBtn_trumpetClick(PointerEventData obj)
    {
        // Process 0 is the only value at which the trumpet UI opens. Any other value shows a
        // prompt instead.
        if (roomUI.roomInfo.baseInfo.process == 0)
        {
            TrumpetUI.ShowUI();
        }
        else
        {
            MessageBox.Prompt(L10N.Localize("对局中，不能使用喇叭"));
        }
    }

    private void OnBtn_ununited(PointerEventData obj)
    {
        // Re-checks the voice login on click: the button hides itself once login has succeeded,
        // and otherwise it stays and shows a prompt.
        if (ShengWangYuYin.GetInstance().loginSuccess)
        {
            Btn_ununited.SetActive(false);
        }
        else
        {
            MessageBox.Prompt2(L10N.Localize("正在积极尝试重连"));
        }
    }



    void OnShiftsMICAnswerEvent(ShiftsMICAnswer obj)
    {
    }


    void OnEndGameNotifyEvent(EndGameNotify obj)
    {
        Btn_endSpeak.SetActive(false);
    }




    /// <summary>
    /// The handler removes itself, so it reacts to a single login success per SetData subscription,
    /// then redraws the buttons with the saved state.
    /// </summary>
    void OnShishiyuyinLoginEvent()
    {
        ShengWangYuYin.GetInstance().shengWangYuYinLoginSuccess -= OnShishiyuyinLoginEvent;
        ShowSpeakButton(speakState);
    }


    /// <summary>
    /// Starts at 1, so a login before any ShowSpeakButton call draws the connected or ununited
    /// button.
    /// </summary>
    int speakState = 1;
    public void CleanReadyGameVoice()
    {
        if (holdSpeak)
        {

            // Sends null as the pointer data, which the release handler never reads. The voice
            // role is reset only if a press is still held.
            OnBtn_holdSpeakUp(null);
        }
    }



    /// <summary>
    /// 显示发言按钮状态  1未连接麦2连接麦3点击结束
    /// </summary>
    public void ShowSpeakButton(int state)
    {
        // State 3 survives only during LiuChengHeBin. For example, ShowSpeakButton(3) in any other
        // process is treated as 1 and shows connected or ununited.
        if (roomUI.currentOperProcess != OperProcessType.LiuChengHeBin && state == 3)
        {
            state = 1;
        }

        speakState = state;
        Btn_connected.SetActive(false);
        Btn_ununited.SetActive(false);
        Btn_endSpeak.SetActive(false);
        // At process 0 the voice panel is shown whatever the state, and speakState is still saved
        // for a later redraw.
        if (roomUI.roomInfo.baseInfo.process == 0)
        {
            Comp_voicePanel.SetActive(true);
            Comp_keybordPanel.SetActive(false);
            Btn_voice.SetActive(true);
        }
        else
        {
            Comp_connect.SetActive(true);
            Btn_voice.SetActive(false);
            Comp_keybordPanel.SetActive(true);
            Comp_voicePanel.SetActive(false);
            // Any state other than 1, 2 or 3 leaves all three buttons hidden after the resets
            // above.
            if (state == 1)
            {
                if (ShengWangYuYin.GetInstance().loginSuccess)
                {
                    Btn_connected.SetActive(true);
                    Btn_ununited.SetActive(false);

                }
                else
                {
                    Btn_connected.SetActive(false);
                    Btn_ununited.SetActive(true);
                }
            }
            else if (state == 2)
            {
                Btn_endSpeak.SetActive(true);
            }
            else if (state == 3)
            {
                Comp_voicePanel.SetActive(true);
                Comp_keybordPanel.SetActive(false);
                Btn_voice.SetActive(true);
            }
        }
    }

    private void OnBtn_sendClick(PointerEventData obj)
    {
        string chatData = Input_chatData.text;
        string glutton = string.Empty;
        if (!roomUI.isSit)
        {
            MessageBox.Prompt2(L10N.Localize("旁观不能发送消息"));
            return;
        }
        // Once process is nonzero, a werewolf during LiuChengHeBin may send outside their speaking
        // turn but must be alive. Every other player must be in their speaking turn.
        if (roomUI.roomInfo.baseInfo.process != 0)
        {
            if (roomUI.currentOperProcess != OperProcessType.LiuChengHeBin || roomUI.myJob != Job.WEREWOLF)
            {
                if (!roomUI.speaking)
                {
                    MessageBox.Prompt2(L10N.Localize("不在发言阶段"));
                    return;
                }
            }
            else if (roomUI.IsSelfDied)
            {
                MessageBox.Prompt2(L10N.Localize("你已死亡,不能发言"));
                return;
            }
        }

        if (string.IsNullOrEmpty(chatData))
        {
            MessageBox.Prompt2(L10N.Localize("发送不能为空"));
            return;
        }

        if (roomUI)
        {
            // The text is filtered only after the empty check, and the filtered result, not the
            // typed text, is sent.
            chatData = SensitiveWordFilter.FilteringString(chatData);
        }
        SendChatMessage(ChatMessageType.Text, chatData, glutton);
        // The input is cleared only after a send; every rejected case returns early and keeps the
        // typed text.
        Input_chatData.text = string.Empty;
    }

    private void OnBtn_endSpeakClick(PointerEventData obj)
    {
        if (roomUI.speaking)
        {
            GameBackend.PlayerEndSpeakRequest();
        }
        else
        {
            MessageBox.Prompt2(L10N.Localize("结束无效"));
        }
    }

    private void SendChatMessage(ChatMessageType type, string messageBody, string ext)
    {
        ChatInformation chatInfo = new ChatInformation();
        // The expand data is rebuilt from Expand on every send, so player name, portrait and room
        // id are current at send time.
        chatInfo.chatExpand = ChatMode.LoadFromExpandJson(Expand);
        chatInfo.messageType = type;
        chatInfo.messageBody = messageBody;
        chatInfo.isSelf = true;
        // ext is passed as a separate argument; OnBtn_sendClick always passes an empty string.
        ChatMode.currentMode.SendWorldMessage(chatInfo, null, ext);
    }

    public string Expand
    {
        get
        {
            string result = string.Empty;
            SimpleJSON.JSONClass obj = new SimpleJSON.JSONClass();
            obj["chatChannel"].AsInt = (int)chatChannel;
            obj["uid"].AsInt = DataPool.Instance.localPlayer.uid;
            obj["chatRoomID"].AsInt = (int)WorldMode.roomID;
            // regimentID, level and chatGameTag are fixed at 0, 1 and 0. The other fields come
            // from chatChannel, WorldMode.roomID and the local player.
            obj["regimentID"].AsInt = 0;
            obj["level"].AsInt = 1;
            obj["vipLevel"].AsInt = DataPool.Instance.localPlayer.vipLevel;
            obj["Name"] = DataPool.Instance.localPlayer.name;
            obj["portrait"] = DataPool.Instance.localPlayer.portrait;
            obj["sex"].AsInt = DataPool.Instance.localPlayer.sex;
            obj["chatGameTag"].AsInt = 0;
            result = obj.ToString();
            return result;
        }
    }

    public void SetData(RoomUI _roomUi)
    {
        roomUI = _roomUi;
        // Subscribes to login success. OnShishiyuyinLoginEvent unsubscribes itself once it fires.
        ShengWangYuYin.GetInstance().shengWangYuYinLoginSuccess += OnShishiyuyinLoginEvent;
    }
}

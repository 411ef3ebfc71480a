/*
 * Wraps the Agora gaming voice engine in a single persistent Unity object that GetInstance creates
 * on first use. ShengWangInit must run before any other engine call: it builds the shared static
 * engine once, hooks its callbacks to logging and to the public events, and starts the client as
 * an audience member in game command mode. Callers then join a channel, switch between broadcaster
 * and audience to go on or off the mic, and toggle audio. Engine events reach the listeners only
 * while Update keeps polling the engine.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using agora_gaming_rtc;

public class ShengWangYuYin : MonoBehaviour
{
    private static string appId = "YOUR_AGORA_APP_ID";
    /// <summary>
    /// Raised from the join-success callback after loginSuccess has been set, so listeners can
    /// already rely on that flag.
    /// </summary>
    public System.Action shengWangYuYinLoginSuccess;
    /// <summary>
    /// Not tied to volume levels: it carries a remote uid with true when that user joins and false
    /// when the user goes offline.
    /// </summary>
    public System.Action<int, bool> volumeIndicationEvent;
    public static System.Action shengWangOnError;

    // instance of agora engine
    private static IRtcEngineForGaming mRtcEngine = null;

    /// <summary>
    /// Static like the engine, so the setup in ShengWangInit runs at most once per process,
    /// whichever instance calls it.
    /// </summary>
    private static bool mInitialized = false;
    /// <summary>
    /// Counts mic-down retries; any successful role change resets it to 0.
    /// </summary>
    private int requestMicDownNum = 0;//下麦次数
    public bool loginSuccess = false;

    //indecate openAudio
    private bool openAudio = true;
    private static ShengWangYuYin shengWangYuYin;
    private void Awake()
    {
        // With vSync off, Unity paces frames by Application.targetFrameRate instead of the display
        // refresh.
        QualitySettings.vSyncCount = 0;
    }


    // Update is called once per frame
    // Poll event queues from Agora SDK

    void Update()
    {
        if (mRtcEngine != null)
        {
            mRtcEngine.Poll();
        }
    }


    /// <summary>
    /// Lazily builds a GameObject that carries the component and survives scene loads, so one
    /// instance keeps owning the voice session across scenes.
    /// </summary>
    public static ShengWangYuYin GetInstance()
    {
        if (shengWangYuYin == null)
        {
            GameObject tmpObj = new GameObject("shengWangYuYin");
            shengWangYuYin = tmpObj.AddComponent<ShengWangYuYin>();
            UnityEngine.Object.DontDestroyOnLoad(tmpObj);
        }

        return shengWangYuYin;
    }

    //初始化声网
    public void ShengWangInit()
    {
        if (!mInitialized)
        {
            mInitialized = true;
            // The flag is set before the engine is fetched, so a failure here will not be retried
            // by a later call.
            mRtcEngine = IRtcEngineForGaming.GetEngine(appId);

          Debug.Log("mInitialized:" + mInitialized);
           
            mRtcEngine.OnJoinChannelSuccess += (channelName, uid, elapsed) =>
            {
                string joinSuccessMessage = string.Format("joinChannel callback uid: {0}, channel: {1}, version: {2}",
                  uid, channelName, IRtcEngineForGaming.GetSdkVersion());
            
                Debug.Log(joinSuccessMessage);

                loginSuccess = true;

                if (shengWangYuYinLoginSuccess != null) shengWangYuYinLoginSuccess();
            };

            mRtcEngine.OnLeaveChannel += (RtcStats stats) =>
            {
                string leaveChannelMessage = string.Format("onLeaveChannel callback duration {0}, tx: {1}, rx: {2}, tx kbps: {3}, rx kbps: {4}",
                  stats.duration, stats.txBytes, stats.rxBytes, stats.txKBitRate, stats.rxKBitRate);
                Debug.Log(leaveChannelMessage);

            };

            mRtcEngine.OnUserJoined += (uid, elapsed) =>
            {
                string userJoinMessage = string.Format("onUserJoined callback uid {0} {1}", uid, elapsed);
                Debug.Log(userJoinMessage);

                if (volumeIndicationEvent != null) volumeIndicationEvent((int)uid, true);
                
            };

            mRtcEngine.OnUserOffline += (uid, reason) =>
            {
                string userOfflineMessage = string.Format("onUserOffline callback uid {0} {1}", uid, reason);
                Debug.Log(userOfflineMessage);

                if (volumeIndicationEvent != null) volumeIndicationEvent((int)uid, false);
               
            };

            mRtcEngine.OnVolumeIndication += (speakers, speakerNumber, totalVolume) =>
            {
            };
            mRtcEngine.OnUserMuted += (uid, muted) =>
            {
                string userMutedMessage = string.Format("onUserMuted callback uid {0} {1}", uid, muted);
                Debug.Log(userMutedMessage);


            };
            mRtcEngine.OnWarning += (warn, msg) =>
            {
                string description = IRtcEngineForGaming.GetErrorDescription(warn);
                string warnMessage = string.Format("onWarning callback {0} {1} {2}", warn, msg, description);
                Debug.Log(warnMessage);


            };
            mRtcEngine.OnError += (error, msg) =>
            {
                string description = IRtcEngineForGaming.GetErrorDescription(error);
                string errorMessage = string.Format("onError callback {0} {1} {2}", error, msg, description);
                Debug.Log(errorMessage);

                // Any engine error leaves the channel first, then notifies the static error
                // listeners.
                LeaveChannel();
                if (shengWangOnError != null)
                    shengWangOnError();

            };
            mRtcEngine.OnAudioRouteChanged += (route) =>
            {
                string audioRouteMessage = string.Format("onAudioRouteChanged {0}", route);
                Debug.Log(audioRouteMessage);

            };
            mRtcEngine.OnRequestChannelKey += () =>
            {
                string channelKeyMessage = string.Format("OnRequestChannelKey");
                
                Debug.Log(channelKeyMessage);

            };
            mRtcEngine.OnConnectionInterrupted += () =>
            {
                string connectionInterruptMessage = string.Format("OnConnectionInterrupted");
                
                Debug.Log(connectionInterruptMessage);

            };
            mRtcEngine.OnConnectionLost += () =>
            {
                string connectionLostMessage = string.Format("OnConnectionLost");
               
                Debug.Log(connectionLostMessage);

            };

            mRtcEngine.SetLogFilter(LOG_FILTER.INFO);
            
            mRtcEngine.SetChannelProfile(CHANNEL_PROFILE.GAME_COMMAND_MODE);
            // Everyone starts as audience and must call SetSetClientRole(true) to speak.
            mRtcEngine.SetClientRole(CLIENT_ROLE.AUDIENCE);
        }
    }

    public void JoinChannel(string channelName)
    {
        Debug.Log(string.Format("tap joinChannel with channel name {0}", channelName));
        if (string.IsNullOrEmpty(channelName))
        {
            return;
        }
        
        // The local uid is cast to uint, so a negative id wraps around; for example, -1 becomes
        // 4294967295.
        mRtcEngine.JoinChannel(channelName, "extra", (uint)DataPool.Instance.LocalUID);
    }

    public void LeaveChannel()
    {
        mRtcEngine.LeaveChannel();
    }

    //瞬网监听房间内人的音量大小
    public void SetAudioVolumeIndication(int interval)
    {
        // The interval is passed straight through, and 3 is the smoothing value; reports arrive
        // through OnVolumeIndication, whose handler here is empty.
        mRtcEngine.EnableAudioVolumeIndication(interval, 3);
    }

    //上麦  下麦
    public void SetSetClientRole(bool micUp,System.Action<bool> _micUpEvent = null)
    {
        // Going on the mic reports success or failure through the optional callback. Going off the
        // mic is attempted only after a successful join, and it reports failures only through a
        // prompt and retries.
        if (micUp)
        {
            int errCode = mRtcEngine.SetClientRole(CLIENT_ROLE.BROADCASTER);
            if (errCode == 0)
            {
                if (_micUpEvent != null)
                {
                    _micUpEvent(true);
                }
               
                requestMicDownNum = 0;
            }
            else
            {
                if(_micUpEvent!=null) _micUpEvent(false);
            }
        }
        else
        {
            if (loginSuccess)
            {
                int errCode = mRtcEngine.SetClientRole(CLIENT_ROLE.AUDIENCE);
                if (errCode != 0)
                {
                    MessageBox.Prompt2("语音下麦失败", 3f);
                   // Each retry runs SetSetClientRole(false) again, so a further failure starts
                   // another coroutine.
                   StartCoroutine(RepeatRequestMicDown());
                }
                else
                {
                    requestMicDownNum = 0;
                }
            }
        }
    }

    IEnumerator RepeatRequestMicDown()
    {
        yield return new WaitForSeconds(0.1f);
        // The count is checked before it is incremented. Counts 0 through 5 each allow a retry, so
        // at most six retries follow the first failure. When the count reaches 6 the chain stops,
        // and the count stays at 6 until a later success resets it.
        if (requestMicDownNum > 5) yield break;
        requestMicDownNum++;
        SetSetClientRole(false,null);
    }


    //开关语音
    public void ControllerAudio(bool open) {
        // openAudio is updated only when the engine returns 0, so after a failure it keeps the
        // last state that was applied successfully, and the user sees a localized prompt for 3
        // seconds.
        if (open) {
            int errCode = mRtcEngine.EnableAudio();
            if (errCode == 0)
            {
                openAudio = open;
            }
            else
            {
                MessageBox.Prompt(L10N.Localize("打开声音失败"), 3f);
            }
        } else {
            int errCode = mRtcEngine.DisableAudio();
            if (errCode == 0)
            {
                openAudio = open;
            }
            else
            {
                MessageBox.Prompt(L10N.Localize("关闭声音失败"),3f);
            }
        }
    }
}

// Stands in for the Agora voice SDK (agora_gaming_rtc): calls succeed, their callbacks fire from Poll.
using System;
using System.Collections.Generic;

namespace agora_gaming_rtc
{
    public enum CHANNEL_PROFILE { GAME_COMMAND_MODE = 2 }
    public enum CLIENT_ROLE { BROADCASTER = 1, AUDIENCE = 2 }
    public enum LOG_FILTER { INFO = 15 }

    public struct RtcStats
    {
        public uint duration, txBytes, rxBytes;
        public ushort txKBitRate, rxKBitRate;
    }

    public delegate void OnJoinChannelSuccessHandler(string channelName, uint uid, int elapsed);
    public delegate void OnLeaveChannelHandler(RtcStats stats);
    public delegate void OnUserJoinedHandler(uint uid, int elapsed);
    public delegate void OnUserOfflineHandler(uint uid, int reason);
    public delegate void OnVolumeIndicationHandler(uint[] speakers, int speakerNumber, int totalVolume);
    public delegate void OnUserMutedHandler(uint uid, bool muted);
    public delegate void OnSDKWarningHandler(int warn, string msg);
    public delegate void OnSDKErrorHandler(int error, string msg);
    public delegate void OnAudioRouteChangedHandler(int route);
    public delegate void OnRequestChannelKeyHandler();
    public delegate void OnConnectionInterruptedHandler();
    public delegate void OnConnectionLostHandler();

    public class IRtcEngineForGaming
    {
        static IRtcEngineForGaming engine;
        readonly Queue<Action> pending = new Queue<Action>();

        public OnJoinChannelSuccessHandler OnJoinChannelSuccess;
        public OnLeaveChannelHandler OnLeaveChannel;
        public OnUserJoinedHandler OnUserJoined;
        public OnUserOfflineHandler OnUserOffline;
        public OnVolumeIndicationHandler OnVolumeIndication;
        public OnUserMutedHandler OnUserMuted;
        public OnSDKWarningHandler OnWarning;
        public OnSDKErrorHandler OnError;
        public OnAudioRouteChangedHandler OnAudioRouteChanged;
        public OnRequestChannelKeyHandler OnRequestChannelKey;
        public OnConnectionInterruptedHandler OnConnectionInterrupted;
        public OnConnectionLostHandler OnConnectionLost;

        /// <summary>
        /// The app ID is ignored and one shared engine is returned; the version and error-text
        /// calls below give fixed text.
        /// </summary>
        public static IRtcEngineForGaming GetEngine(string appId) { return engine ??= new IRtcEngineForGaming(); }
        public static string GetSdkVersion() { return "stand-in"; }
        public static string GetErrorDescription(int code) { return ""; }

        public int SetLogFilter(LOG_FILTER filter) { return 0; }
        public int SetChannelProfile(CHANNEL_PROFILE profile) { return 0; }
        public int SetClientRole(CLIENT_ROLE role) { return 0; }
        public int EnableAudio() { return 0; }
        public int DisableAudio() { return 0; }
        public int EnableAudioVolumeIndication(int interval, int smooth) { return 0; }

        /// <summary>
        /// Always returns 0 and queues just the local join success (elapsed 0), ignoring the key;
        /// no remote-user, volume or error callback is ever raised.
        /// </summary>
        public int JoinChannel(string channelKey, string info, uint uid)
        {
            pending.Enqueue(() => OnJoinChannelSuccess?.Invoke(channelKey, uid, 0));
            return 0;
        }

        public int LeaveChannel()
        {
            pending.Enqueue(() => OnLeaveChannel?.Invoke(new RtcStats()));
            return 0;
        }

        public void Poll()
        {
            while (pending.Count > 0) pending.Dequeue()();
        }
    }
}

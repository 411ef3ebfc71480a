// Stands in for the MobLink SDK (com.moblink.unity3d): the restore listener is kept; when it is set, the link the
// game was opened from (the phone stand-in's setting "linkRoomId", EngineHost.AndroidSettingsPath) is delivered to
// it, and a test's RestoreScene calls it too.
using System.Collections;
using UnityEngine;

namespace com.moblink.unity3d
{
    public class MobLinkScene
    {
        public string path, source;
        public Hashtable customParams = new Hashtable();
    }

    public static class MobLink
    {
        public delegate void RestoreSceneHandler(MobLinkScene scene);
        static RestoreSceneHandler listener;

        public static void setRestoreSceneListener(RestoreSceneHandler handler)
        {
            listener = handler;
            if (AndroidJavaObject.Settings().TryGetValue("linkRoomId", out var room))
                RestoreScene(new MobLinkScene { customParams = { ["roomid"] = room } });
        }
        public static void RestoreScene(MobLinkScene scene) { listener?.Invoke(scene); }
    }
}

// Stands in for the MobLink SDK (com.moblink.unity3d): the restore listener is kept and only a test's RestoreScene calls it.
using System.Collections;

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

        public static void setRestoreSceneListener(RestoreSceneHandler handler) { listener = handler; }
        public static void RestoreScene(MobLinkScene scene) { listener?.Invoke(scene); }
    }
}

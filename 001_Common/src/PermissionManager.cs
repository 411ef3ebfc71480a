/*
 * Keeps one persistent PermissionManager object and forwards permission requests to a
 * RequestPermissions method, which must exist on the current Android activity.
 */
using UnityEngine;


public class PermissionManager : MonoBehaviour
{

    private static PermissionManager permissionManager;
    public void RequestPermission()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("RequestPermissions");//调用android的RequestPermissions方法
    }
    /// <summary>
    /// Created lazily on first call and kept across scene loads.
    /// </summary>
    public static PermissionManager GetInstance()
    {
        if (permissionManager == null)
        {
            GameObject go = new GameObject("permissionManager");
            permissionManager = go.AddComponent<PermissionManager>();
            UnityEngine.Object.DontDestroyOnLoad(go);
        }
        return permissionManager;
    }
}

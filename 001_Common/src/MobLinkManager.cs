/*
 * GetInstance creates one MobLinkManager that persists across scenes. InitData registers
 * OnRestoreScene with MobLink, which stores the numeric roomid parameter of each restored link and
 * then raises the static restoreSceneEvent.
 */
using System;
using com.moblink.unity3d;
using UnityEngine;

//MobLink场景还原管理
public class MobLinkManager : MonoBehaviour
{
    static MobLinkManager mobLinkManager;
    public static Action restoreSceneEvent;
    //链接带来的房间号，-1 表示没有
    public int roomid = -1;

    public static MobLinkManager GetInstance()
    {
        if (mobLinkManager == null)
        {
            GameObject managerObj = new GameObject("MobLinkManager");
            DontDestroyOnLoad(managerObj);
            mobLinkManager = managerObj.AddComponent<MobLinkManager>();
        }
        return mobLinkManager;
    }

    public void InitData()
    {
        MobLink.setRestoreSceneListener(OnRestoreScene);
    }

    //从分享链接打开游戏: the link's "roomid" parameter is the room shared by ShareSdkManager.ShareWechat.
    void OnRestoreScene(MobLinkScene scene)
    {
        // roomid is never reset, so a later link without a room number leaves the previous number
        // in place; the event fires in both cases.
        if (scene.customParams != null && scene.customParams["roomid"] != null)
        {
            roomid = int.Parse(scene.customParams["roomid"].ToString());
        }
        if (restoreSceneEvent != null)
            restoreSceneEvent();
    }
}

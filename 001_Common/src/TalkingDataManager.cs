/*
 * Wraps the TalkingData analytics SDK in a single persistent component obtained through
 * GetInstance. InitTalkingData starts a session, and SetAccount attaches the local player's uid,
 * name and gender. The remaining public methods report charge, reward, purchase and item-use
 * events with fixed arguments. The session ends when the app pauses or the object is destroyed,
 * and it starts again on resume.
 */
using UnityEngine;
using System;

/// <summary>
/// TalkingData分析上报
/// </summary>
public class TalkingDataManager : MonoBehaviour
{
    private TDGAAccount account;
    /// <summary>
    /// 初始化TalkingData
    /// </summary>
    public void InitTalkingData()
    {
        string gameChannel = string.Empty;
        // Any exception from the channel lookup is swallowed and leaves the channel empty; an
        // empty channel falls back to the platform name.
        try {
            gameChannel = DataPool.Instance.GameChannel();
        }
        catch (Exception)
        {

        }
        TalkingDataGA.OnStart("YOUR_TALKINGDATA_APP_ID", string.IsNullOrEmpty(gameChannel) ? PlatformManager.PlatformName.ToString() : gameChannel);
    }
    /// <summary>
    /// 设置账号信息
    /// </summary>
    public void SetAccount()
    {
        account = TDGAAccount.SetAccount(DataPool.Instance.LocalUID.ToString());
        account.SetAccountName(DataPool.Instance.localPlayer.name);
        // sex 1 is reported as male; every other value, including 0, as female.
        account.SetGender(DataPool.Instance.localPlayer.sex==1?Gender.MALE:Gender.FEMALE);
    }

    /// <summary>
    /// 充值请求  【参考】http://doc.tendcloud.com/doku.php?id=virtual_currency
    /// </summary>
    public void OnChargeRequest()
    {
        TDGAVirtualCurrency.OnChargeRequest("order01", "iap", 10, "CH", 10,"PT");
    }
    /// <summary>
    /// 充值成功 【参考】http://doc.tendcloud.com/doku.php?id=virtual_currency
    /// </summary>
    public void OnChargeSuccess()
    {
        TDGAVirtualCurrency.OnChargeSuccess("order01");
    }
    /// <summary>
    /// 奖励虚拟币 【参考】http://doc.tendcloud.com/doku.php?id=virtual_currency
    /// </summary>
    public void OnReward()
    {
        TDGAVirtualCurrency.OnReward(100, "reason");
    }
    /// <summary>
    /// 道具购买 【参考】http://doc.tendcloud.com/doku.php?id=item
    /// </summary>
    public void OnPurchase()
    {
        TDGAItem.OnPurchase("itemid001", 10, 10);
    }
    /// <summary>
    /// 使用道具【参考】http://doc.tendcloud.com/doku.php?id=item
    /// </summary>
    public void OnUse()
    {
        TDGAItem.OnUse("itemid001", 1);
    }
    private void OnDestroy()
    {
        TalkingDataGA.OnEnd();
    }
    /// <summary>
    /// Resuming calls InitTalkingData again, which restarts the session without calling SetAccount.
    /// </summary>
    private void OnApplicationPause(bool isPause)
    {
        if (isPause)
        {
            TalkingDataGA.OnEnd();
        }
        else
        {
            InitTalkingData();
        }
    }
    /// <summary>
    /// 获得TalkingDataManager物体
    /// </summary>
    /// <returns></returns>
    public static TalkingDataManager GetInstance()
    {
        // Created lazily on the first call; DontDestroyOnLoad keeps the same instance across
        // scenes.
        if (talkingDataManager == null)
        {
            GameObject go = new GameObject("talkingDataManager");
            talkingDataManager = go.AddComponent<TalkingDataManager>();
            UnityEngine.Object.DontDestroyOnLoad(go);
        }
        return talkingDataManager;
    }
    static TalkingDataManager talkingDataManager;
}

/*
 * Test hooks for rank screens and MobLink scene restore. Start registers a static handler that,
 * when given a MobLinkScene, logs its custom parameters and shows them with the scene path and
 * source in a message box. Each frame, Update watches four keys: W, E and R each fetch two
 * rank-dan entries from the system settings config and open DanUpgradeUI in upgrade, downgrading
 * or inherit mode, and T opens the qualifying settlement UI with all-null arguments.
 */
using System.Collections;
using System.Diagnostics;
using com.moblink.unity3d;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Test3类
/// </summary>
public class Test3: MonoBehaviour
{
    public RawImage ima;
    
    private static MobLink.RestoreSceneHandler wz;
    // Use this for initialization
    void Start()
    {
        // OnRestoreScene is static, so the callback reads no instance state such as ima.
        MobLink.setRestoreSceneListener(OnRestoreScene);
    }
    protected static void OnRestoreScene(MobLinkScene scene)
    {
        print("***************OnRestorScene***********");
        Hashtable param = scene.customParams;
        UnityEngine.Debug.Log("OnRestoreScene(), param:" + param);
        MessageBox.MsgBox(param.ToString() + "____" + scene.path + "____" + scene.source);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.W))
        {
            // W and R pass the same arguments, 1 then 100, and differ only in ShowType; E passes
            // 300 then 1000.
            SystemSettingConfig.RankSeasonConfig.RankDanInfo oldLevel = ConfigManager.SystemSettingConfig.rankSeasonConfig.GetCurrentRankDanInfo(1);
            SystemSettingConfig.RankSeasonConfig.RankDanInfo currentLevel = ConfigManager.SystemSettingConfig.rankSeasonConfig.GetCurrentRankDanInfo(100);
            DanUpgradeUI.ShowUI(oldLevel, currentLevel, DanUpgradeUI.ShowType.Upgrade);
        }
        if (Input.GetKeyDown(KeyCode.E))
        {
            SystemSettingConfig.RankSeasonConfig.RankDanInfo oldLevel = ConfigManager.SystemSettingConfig.rankSeasonConfig.GetCurrentRankDanInfo(300);
            SystemSettingConfig.RankSeasonConfig.RankDanInfo currentLevel = ConfigManager.SystemSettingConfig.rankSeasonConfig.GetCurrentRankDanInfo(1000);
            DanUpgradeUI.ShowUI(oldLevel, currentLevel, DanUpgradeUI.ShowType.downgrading);
        }
        if (Input.GetKeyDown(KeyCode.R))
        {
            SystemSettingConfig.RankSeasonConfig.RankDanInfo oldLevel = ConfigManager.SystemSettingConfig.rankSeasonConfig.GetCurrentRankDanInfo(1);
            SystemSettingConfig.RankSeasonConfig.RankDanInfo currentLevel = ConfigManager.SystemSettingConfig.rankSeasonConfig.GetCurrentRankDanInfo(100);
            DanUpgradeUI.ShowUI(oldLevel, currentLevel, DanUpgradeUI.ShowType.inherit);
        }
        if (Input.GetKeyDown(KeyCode.T))
        {
            SettlementUIForQualifyingUI.ShowUI(null, null, null);
        }

    }

    public void Click()
    {
        
    }

   
}

/*
 * Boots the game from a platform name. StartGame builds a persistent "_Main" object carrying
 * VersionCheck and Bootstrap, then InitPlatform picks an IPlatform, loads configuration and the
 * word filter, and starts the platform's asynchronous init. If that init succeeds, TalkingData is
 * set up and the resource update check runs, with enterGame as its continuation. enterGame
 * switches to logon mode and destroys the bootstrap object. Separately, Start loads the asset
 * bundle manifest, then the main config bundle, and sets IsPlatformInited.
 */
using System;
using UnityEngine;
using PriteNor;

public class Bootstrap : MonoBehaviour
{
    private const string assetBundleManifest = "Android";
    private const string maincfg = "config/main_config";

    /// <summary>
    /// Set by the bundle-loading chain in LoadAssetBundleManifest, not by InitPlatform.
    /// </summary>
    public static bool IsPlatformInited { get; set; }

    private void Awake()
    {
    }

    private void enterGame()
    {
        EngineSetting.GUI_ROOT_PATH = "Assets/Game/GUI";
        EngineSetting.DEFAULT_FONT = "Font/msyh";
        GameBackend.RegisterAllMessage(NetworkLayer.Instance);
        GameMode.ChangeGameMode<LogonMode>();
        ((LogonMode) GameMode.currentMode).ReAuthenticate(false);
        // Destroying the object also removes the VersionCheck component that shares it.
        UnityEngine.Object.Destroy(base.gameObject);
    }

    private void initGameManager()
    {
        ConfigManager.init();
        WordFilter.Init(ConfigManager.SensitiveWords);
    }

    public void InitPlatform(string platformName)
    {
        // int.Parse throws on non-numeric text. Numbers with no matching case fall through to
        // TestPlatform.
        PlatformManager.PlatformName = (PlatformNameEnum) int.Parse(platformName);
        VersionCheck component = base.GetComponent<VersionCheck>();
        IPlatform platform;
        switch (PlatformManager.PlatformName)
        {
            case PlatformNameEnum.Normal_Platfrom:
                platform = new NormalPlatfrom();
                break;

            case PlatformNameEnum.YIJIE_Platfrom:
                platform = new YiJiePlatform();
                break;

            case PlatformNameEnum.JinLi_Platfrom:
                platform = new JinLiPlatform();
                break;

            case PlatformNameEnum.XiaoMi_Platfrom:
                platform = new XiaoMiPlatform();
                break;

            case PlatformNameEnum.IxvoDor_Platform:
                platform = new IxvoDorPlatform();
                break;

            default:
                platform = new TestPlatform();
                break;
        }
        // Config and the sensitive-word list are loaded before the platform init starts.
        this.initGameManager();
        PlatformManager.Init(platform);
        PlatformManager.Current.Init(delegate (bool result) {
            if (result)
            {
                this.InitTalkingData();
                component.checkResUpdate(new Action(this.enterGame));
            }
            else
            {
                // On failure the name is only logged. The object is kept and enterGame is never
                // reached.
                Debug.LogError(string.Format("Platform[{0}] init failed....", platformName));
            }
        });
    }

    private void InitKtplay()
    {
        KTPlayManager.GetInstance().InitKtPlayer();
    }

    private void InitMobLinkSdk()
    {
        MobLinkManager.GetInstance().InitData();
    }

    private void InitPermissions()
    {
        PermissionManager.GetInstance().RequestPermission();
    }

    private void InitShareSdk()
    {
        ShareSdkManager.GetInstance().InitData();
    }

    private void InitShengWang()
    {
        ShengWangYuYin.GetInstance().ShengWangInit();
    }

    private void InitTalkingData()
    {
        TalkingDataManager.GetInstance().InitTalkingData();
    }

    private void InitYaya()
    {
    }

    private void LoadAssetBundleManifest()
    {
        WebAssetManager.RequestWebAsset(assetBundleManifest, typeof(AssetBundle), delegate (bool ok, WebAssetManager.WebAsset asset) {
            if (ok)
            {
                // The main config is requested only after the manifest bundle loads. If the
                // manifest fails, IsPlatformInited stays false.
                AssetBundleManager.LoadMetaList(((AssetBundle) asset.Asset).LoadAsset<AssetBundleManifest>("AssetBundleManifest"));
                WebAssetManager.RequestWebAsset(maincfg, typeof(AssetBundle), delegate (bool reuslt, WebAssetManager.WebAsset mainAsset) {
                    if (reuslt)
                    {
                        AssetBundle bundle = mainAsset.Asset as AssetBundle;
                        ConfigManager.Assets = bundle.LoadAllAssets();
                    }
                    // This is set even when the config bundle fails. It marks that the chain has
                    // finished, not that it succeeded.
                    IsPlatformInited = true;
                }, null);
            }
        }, null);
    }

    private void Start()
    {
        this.LoadAssetBundleManifest();
        this.InitShengWang();
        this.InitKtplay();
        this.InitMobLinkSdk();
        this.InitShareSdk();
        this.InitPermissions();
        ChatMode.ChangeChatMode<PritenorYuYin>();
    }

    public static void StartGame(string platformName)
    {
        GameObject target = new GameObject("_Main");
        target.AddComponent<VersionCheck>();
        // InitPlatform runs right away, before Unity calls Start on this component.
        target.AddComponent<Bootstrap>().InitPlatform(platformName);
        // This keeps the object alive across scene loads until enterGame destroys it.
        UnityEngine.Object.DontDestroyOnLoad(target);
    }

    private void Update()
    {
    }
}

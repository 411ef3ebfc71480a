/*
 * Boots the client from a minimal shell. It reads the bundled GameConfig, loads the packaged asset
 * table, and fetches the version-specific remote config and the remote resource list. It then
 * downloads a bundle holding the game assembly, loads it and invokes Bootstrap.StartGame. Each
 * step is a coroutine that starts the next only on success, so the order is fixed. Network
 * failures go to GameError.OnGameError with the step's own restart method as the retry action,
 * while a failure reading the bundled config only logs and stops.
 */
using UnityEngine;
using System.Collections;
using System.Reflection;
using System;

public class Launcher : MonoBehaviour
{
    public PlatformNameEnum platformNameEnum;
    string LocalGameConfigUrl = "/GameConfig.txt";
    string RemoteGameConfigUrl = "/GameConfigAndroid/GameConfig.txt";
    string game_dll = "gamedll.dll";

    private void Awake()
    {
        // -1 is Unity's never-sleep setting, which keeps the screen on during loading and play.
        Screen.sleepTimeout = -1;
        Application.targetFrameRate = 30;
    }

    private void Start()
    {
        PriteNor.Debugger.Log("StartGame....");
        LoadingIndicator.Show(0, 0.5f);
        StartCoroutine(LoadingGameConfig());
    }

    IEnumerator LoadingGameConfig()
    {
        var configUri = new System.Uri(Application.streamingAssetsPath + LocalGameConfigUrl);
        WWW request = new WWW(configUri.AbsoluteUri);
        yield return request;

        if (!string.IsNullOrEmpty(request.error))
        {
            Debug.LogError(string.Format("loading error {0}...{1}", request.error, request.url));
            Debug.Log("内部资源解析出错，请尝试重新安装.");
            yield break;
        }

        // The bundled config has to be loaded first because it supplies the resource base URL and
        // the version key that the remote steps use.
        GameConfig.Init(request.text);
        PriteNor.WebAssetManager.ResourceBaseUrl = GameConfig.PlatformResURL;
        configUri = new System.Uri(PriteNor.AssetTable.APKResourceListUrl());
        request = new WWW(configUri.AbsoluteUri);
        yield return request;
        if (!string.IsNullOrEmpty(request.error))
        {
            Debug.LogError(string.Format("loading error {0}...{1}", request.error, request.url));
            GameError.OnGameError(LoadRemoteGameConfig, L10N.Localize("内部资源解析出错，点击继续."));
            yield break;
        }



        PriteNor.AssetTable.LoadAPKTable(request.text);

        LoadRemoteGameConfig();
    }

    void LoadRemoteGameConfig()
    {
        StartCoroutine(loadingRemoteConfig());
    }

    IEnumerator loadingRemoteConfig()
    {
        var configUri = new System.Uri(GameConfig.resourceUrl + RemoteGameConfigUrl);
        // Random.Range with ints excludes the upper bound, so the query value falls between 100
        // and 9999, making the URL differ between requests.
        string random = "?v=" + UnityEngine.Random.Range(100, 10000);
        WWW request = new WWW(configUri.AbsoluteUri + random);
        float timeOut = 0;
        // Adds up frame time while waiting; after more than 5 seconds the step is abandoned and
        // offered for retry from its start.
        while (!request.isDone)
        {
            yield return null;
            timeOut += Time.deltaTime;
            if (timeOut > 5)
            {
                Debug.LogError(string.Format("loading {0} , time out..", request.url));
                GameError.OnGameError(LoadRemoteGameConfig, L10N.Localize("资源加载出错，请新检查网络连接."));
                yield break;
            }
        }

        yield return request;
        if (!string.IsNullOrEmpty(request.error))
        {

            Debug.LogError(string.Format("loading error {0}...{1}", request.error, request.url));
            GameError.OnGameError(LoadRemoteGameConfig, L10N.Localize("资源加载出错，请重新检查网络连接."));
            yield break;
        }


        try
        {
            string s = request.text;
            SimpleJSON.JSONClass node = SimpleJSON.JSON.Parse(s).AsObject;


            if (node != null)
            {
                // The remote file is an object keyed by version. With no section for this version,
                // the local settings stay and loading moves on.
                SimpleJSON.JSONNode n = node[GameConfig.version];
                if (n != null)
                {
                    GameConfig.Init(n);
                    PriteNor.WebAssetManager.ResourceBaseUrl = GameConfig.PlatformResURL;
                    // A redefined resource URL restarts this step, so the config is fetched again
                    // from the new GameConfig.resourceUrl.
                    if (GameConfig.redefineResourceUrl)
                    {
                        LoadRemoteGameConfig();
                        yield break;
                    }
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogException(e);
            GameError.OnGameError(LoadRemoteGameConfig, L10N.Localize("资源加载出错，请重新检查网络连接."));
            yield break;
        }


        LoadRemoteResourceList();
    }

    void LoadRemoteResourceList()
    {
        Debug.Log("<color=red>开始下载远程资源列表</color>");
        StartCoroutine(LoadingRemoteResourceList());
    }

    IEnumerator LoadingRemoteResourceList()
    {
        var configUri = new System.Uri(GameConfig.ResourceListURL);
        WWW request = new WWW(configUri.AbsoluteUri);

        float timeOut = 0;
        while (!request.isDone)
        {
            yield return null;
            timeOut += Time.deltaTime;
            if (timeOut > 5)
            {
                Debug.LogError(string.Format("loading {0} , time out..", request.url));
                GameError.OnGameError(LoadRemoteResourceList, L10N.Localize("资源加载出错，请新检查网络连接."));
                yield break;
            }
        }

        yield return request;
        if (string.IsNullOrEmpty(request.error))
        {
            PriteNor.AssetTable.LoadTable(request.text);
        }
        else
        {
            Debug.LogError(request.url + request.error);
            GameError.OnGameError(LoadRemoteResourceList, L10N.Localize("资源加载出错，请新检查网络连接."));
            yield break;
        }

        LoadGameLib();
    }

    void LoadGameLib()
    {
        StartCoroutine(LoadingGameLib());
    }

    IEnumerator LoadingGameLib()
    {
        // The bundle arrives through the callback; the coroutine itself ends after one frame and
        // plays no part in the result.
        PriteNor.WebAssetManager.RequestWebAsset("gamemodule", typeof(AssetBundle),
            (ok, asset) =>
            {
                if (ok)
                {
                    AssetBundle bundle = asset.Asset as AssetBundle;
                    if (bundle)
                    {
                        TextAsset bytes = bundle.LoadAsset<TextAsset>("gamemodule");
                        LoadGameDLL(bytes.bytes);
                    }
                    else
                    {
                        GameError.OnGameError(LoadGameLib, L10N.Localize("资源加载出错，请新检查网络连接."));
                    }
                }
                else
                {
                    GameError.OnGameError(LoadGameLib, L10N.Localize("资源加载出错，请新检查网络连接."));
                }
            });

        yield return null;
    }

    void LoadGameDLL(byte[] bytes)
    {

        LoadingIndicator.Hide();
        // Loads the game code from the bundle's raw bytes and calls the static
        // Bootstrap.StartGame, passing the platform enum's integer value as a string, so a member
        // with value 2 passes "2". If no StartGame method is found, nothing is invoked.
        Assembly assenbl = Assembly.Load(bytes);
        Type type = assenbl.GetType("Bootstrap");
        MethodInfo method = type.GetMethod("StartGame");
        if (method != null)
        {
            method.Invoke(null, new object[] { ((int)platformNameEnum).ToString() });
        }
    }

    public static void Quit()
    {
        Application.Quit();
    }
}

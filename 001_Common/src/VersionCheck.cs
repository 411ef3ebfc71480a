/*
 * Gates entry to the game on a version check. checkResUpdate stores the enter-game action and
 * starts a coroutine that waits until Bootstrap reports the platform ready, downloads the version
 * JSON and compares its version with GameConfig.version. A match goes straight to the asset-bundle
 * update, whose completion calls the stored action. Otherwise an update panel opens, optional or
 * forced, and a skip from that panel calls TryEnterMenuMode on this component. On a network error
 * the check goes to GameError with startCheckResUpdate as the retry.
 */
using UnityEngine;
using System.Collections;
using SimpleJSON;
using PriteNor;

/// <summary>
/// 版本检查
/// </summary>
public class VersionCheck : MonoBehaviour
{
    /// <summary>
    /// Set only by checkResUpdate and called when the asset update finishes, so checkResUpdate must
    /// run before any path reaches TryEnterMenuMode.
    /// </summary>
    System.Action enterGame;

    public void checkResUpdate(System.Action _enterGame)
    {
        enterGame = _enterGame;
        startCheckResUpdate();
    }

    public void startCheckResUpdate()
    {
        StartCoroutine(doCheckResUpdate());
    }


    IEnumerator doCheckResUpdate()
    {
        // Polls once per frame until the platform is ready, so the request never starts before
        // platform init.
        while(!Bootstrap.IsPlatformInited)
        {
            yield return null;
        }

        using (WWW request = new WWW(GameConfig.versionCheckUrl))   
        {
            yield return request;

            if (!string.IsNullOrEmpty(request.error))
            {
                Debugger.LogError(string.Format("loading {0} , time out..", request.url));
                // The retry reuses startCheckResUpdate, which keeps the stored enterGame action.
                GameError.OnGameError(startCheckResUpdate, L10N.Localize("检查资源列表失败, 请检查网络并重试."));
                yield break;
            }

            JSONClass result = JSON.Parse(request.text).AsObject;
            string version = result["version"].Value;
            // A missing or non-boolean forceUpdate reads as false under SimpleJSON.
            bool forceupdate = result["forceUpdate"].AsBool;

            VersionUtil.Status check = VersionUtil.Check(GameConfig.version, version, forceupdate);
            switch (check)
            {
                case VersionUtil.Status.Match:
                    TryEnterMenuMode();
                    break;
                case VersionUtil.Status.NeedUpdate:
                    OpenUpdatePanel(false, version);
                    break;
                case VersionUtil.Status.NeedForceUpdate:
                    OpenUpdatePanel(true, version);
                    break;
                default:
                    // Any status not listed above is treated as a forced update.
                    OpenUpdatePanel(true, version);
                    break;
            }
        }
        yield return null;
    }

    public void TryEnterMenuMode()
    {
        GameObject prefebs = Resources.Load<GameObject>("prefabs/UpdateAssetBundleUI");

        GameObject updateAssetBundleUIObj = Instantiate(prefebs) as GameObject;

        UpdateAssetBundleUI updateAssetBundleUI = updateAssetBundleUIObj.AddComponent<UpdateAssetBundleUI>();

        updateAssetBundleUI.UpdateAsset(() =>
        {
            // enterGame is read when the update completes, not when the lambda is created.
            enterGame();
        });


    }

    void OpenUpdatePanel(bool force, string version)
    {
        // Removes the loading screen before showing the panel; this checker stays for a skip.
        DeactiveLoadingIndicator();
        Debugger.Log("on update Panel"+force);
        GameObject prefebs = Resources.Load<GameObject>("prefabs/UpdateVersion");
        GameObject obj = Instantiate(prefebs) as GameObject;
        UpdateVersion updateVersion = obj.AddComponent<UpdateVersion>();
        updateVersion.isForceUpdate(force, version); 
    }

    void DeactiveLoadingIndicator()
    {
        GameObject loadobj = GameObject.Find("/Background/Loading");

        if (loadobj)
        {
            // Destroys the loading object's parent, so the whole Background object goes, not just
            // Loading.
            Destroy(loadobj.transform.parent.gameObject);
        }
    }
}

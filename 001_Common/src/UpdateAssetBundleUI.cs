/*
 * Startup screen that downloads required assets and loads essential bundles. UpdateAsset collects
 * the entries still needed under GameConfig.forceDownloadPathes. If their total size is above
 * zero, it asks the user with the size in MB, then downloads and caches each entry in turn while
 * showing progress, speed and a rotating tip. Every path then loads three essential bundles, and
 * finish runs after all three have answered. The object destroys itself when the static loginFinsh
 * action is invoked while it is enabled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using PriteNor;

public class UpdateAssetBundleUI : MonoBehaviour
{
    /// <summary>
    /// This is a static action, so invoking it destroys every instance that is currently enabled,
    /// since each one subscribes in OnEnable.
    /// </summary>
    public static Action loginFinsh;
    private List<string> desList = new List<string>();
    private Slider slider;
    private Transform Comp_down;
    private Transform download;

    void Awake()
    {
        slider = transform.Find("Comp_down/Slider").GetComponent<Slider>();
        Comp_down = transform.Find("Comp_down");
        download = transform.Find("Comp_down/download");
    }

    void Start()
    {
    }

    void Update()
    {
    }

    void OnDisable()
    {
        loginFinsh -= OnLoginFinsh;
    }

    void OnEnable()
    {
        loginFinsh += OnLoginFinsh;
    }

    void OnLoginFinsh()
    {
        UnityEngine.Object.Destroy(gameObject);
    }

    /// <summary>
    /// Every branch ends in LoadEssential, so finish runs only after the essential bundles answer. If
    /// the user declines the size prompt, nothing further happens.
    /// </summary>
    public void UpdateAsset(Action finish)
    {
        List<AssetTable.Entry> entryList = CheckAssetNeedDownloading();
        if (entryList.Count > 0)
        {
            // Entries whose sizes add up to zero skip the prompt and go straight to loading the
            // bundles.
            int totalBytes = entryList.Sum(e => e.bytes);
            if (totalBytes > 0)
            {
                DownloadingAsset(entryList, totalBytes, () =>
                {
                    StartCoroutine(LoadEssential(finish)); 
                });
            }
            else
            {
                StartCoroutine(LoadEssential(finish));
            }
        }
        else
        {
            StartCoroutine(LoadEssential(finish));
        }
    }

    private void DownloadingAsset(List<AssetTable.Entry> entryList, int totalBytes, Action finish)
    {
        // The size is shown in MB with three decimals. For example, 3,145,728 bytes shows "3.000".
        MessageBox.MsgBox(string.Format(L10N.Localize("需要更新资源大小{0}MB，点击确定开始下载"), (totalBytes / 1024f / 1024f).ToString("0.000")),
            null, false, (ok) =>
            {
                if (ok)
                {
                    StartCoroutine(IeUpdateAsset(entryList, finish));
                    // The tip rotator loops without end, changing the tip every 3 seconds until
                    // its coroutines stop.
                    StartCoroutine(ShowDownloadTip());
                }
            });
    }

    List<AssetTable.Entry> CheckAssetNeedDownloading()
    {
        List<AssetTable.Entry> entrylist = new List<AssetTable.Entry>();
        for (int i = 0; i < GameConfig.forceDownloadPathes.Count; i++)
        {
            entrylist.AddRange(PriteNor.WebAssetManager.GetAllAssetNeedDownloadAtPath(GameConfig.forceDownloadPathes[i]));
        }
        return entrylist;
    }

    IEnumerator IeUpdateAsset(List<AssetTable.Entry> entryList, Action finish)
    {
        Comp_down.SetActive(true);
        download.SetActive(true);
        slider.minValue = 0;
        // The slider's units are bytes, taken from the table sizes of all entries.
        slider.maxValue = entryList.Sum(e => e.bytes);

        Text Lbl_downloadProgress = transform.Find("Comp_down/download/Lbl_downloadProgress").GetComponent<Text>();
        Text Lbl_downloadingSpeed = transform.Find("Comp_down/download/Lbl_downloadingSpeed").GetComponent<Text>();

        int lastBytes = 0;
        int totalBytes = 0;
        var startTime = Time.realtimeSinceStartup;

        for (int i = 0; i < entryList.Count; i++)
        {
            AssetTable.Entry entry = entryList[i];
            using (WWW www = new WWW(new Uri(GameConfig.PlatformResURL + entry.relativePath).AbsoluteUri))
            {
                while (!www.isDone)
                {
                    yield return null;
                    int currentBytes = Mathf.RoundToInt(www.progress * entry.bytes) + lastBytes;
                    slider.value = currentBytes;

                    totalBytes = currentBytes;

                    Lbl_downloadProgress.text = string.Format("{0}m/{1}m", (totalBytes / 1024f / 1024f).ToString("0.00"), (slider.maxValue / 1024f / 1024f).ToString("0.00"));
                    // Speed is the bytes so far divided by the seconds since the download started,
                    // using real time.
                    Lbl_downloadingSpeed.text = string.Format("{0}m/s", (totalBytes / 1024f / 1024f / (Time.realtimeSinceStartup - startTime)).ToString("0.00"));

                }

                yield return www;

                // A failed entry is neither cached nor counted, and the same entry is requested
                // again, so finish runs only once every entry is cached.
                if (www.error != null)
                {
                    i--;
                }
                else
                {
                    // The actual downloaded length is added here, not the table size, so the next
                    // entry's progress starts from real totals.
                    lastBytes += www.bytes.Length;
                    string persistentPath = WebAssetManager.GetCachePath(entry.relativePath, entry.md5);
                    WebAssetManager.CacheToFile(persistentPath, www.bytes);
                }
            }
            yield return null;
        }
        if (finish != null)
        {
            finish();
        }
    }

    IEnumerator ShowDownloadTip()
    {
        while (true)
        {
            int index = UnityEngine.Random.Range(0, ConfigManager.SystemSettingConfig.downloadTip.Count);
            transform.Find("Comp_down/download/Lbl_random").GetComponent<Text>().text = ConfigManager.SystemSettingConfig.downloadTip[index];
            yield return new WaitForSeconds(3f);
        }
    }

    /// <summary>
    /// The bundle callbacks may fire in any order. Polling count each frame drives the slider and
    /// detects when all three have answered.
    /// </summary>
    IEnumerator LoadEssential(Action finish)
    {
        // All three bundles are requested at once, and each callback only raises count.
        List<string> path = new List<string> { "font", "atlas/common", "atlas/background1" };

        Comp_down.SetActive(true);
        // The download group is hidden and the load group is shown, and the slider now counts
        // bundles instead of bytes.
        download.SetActive(false);
        slider.minValue = 0;
        slider.maxValue = path.Count;
        Transform Comp_load = transform.Find("Comp_down/Comp_load");
        Comp_load.SetActive(true);
        int count = 0;

        for (int i = 0; i < path.Count; i++)
        {
            AssetBundleManager.LoadBundle(path[i], (Bundle) =>
            {
                // Every answer counts, loaded or not, so a bundle that fails to load does not keep
                // finish from running.
                count++;
            });
        }

        while (true)
        {
            yield return null;

            slider.value = count;

            // finish is called here without a null check, so it must be non-null on this path.
            if (count == path.Count) { finish(); yield break; }
        }
    }
}

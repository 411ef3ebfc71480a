/*
 * Drives the version-update panel. Awake finds the labels and buttons by child path, which lets
 * VersionCheck fill them through isForceUpdate right after AddComponent. InitUI starts a coroutine
 * that downloads the release-notes JSON, shows its notes, and picks the download URL for the
 * player's game channel, falling back to updateUrl. The Update button opens that URL, and Skip
 * destroys the panel and resumes the flow on the VersionCheck of the "_Main" object.
 */
using UnityEngine;
using System.Collections;
using SimpleJSON;
using UnityEngine.EventSystems;

/// <summary>
/// 更新版本界面
/// </summary>
public class UpdateVersion : UIBase
{
    private Transform Lbl_currentVersion;
    public Transform Lbl_version;
    public Transform releaseNotes;
    public Transform updateButton;

    public Transform skipButton;

    bool isForce;
    string updateURL = string.Empty;

    public void isForceUpdate(bool force, string version)
    {
        Lbl_currentVersion.SetText(string.Format(L10N.Localize("当前版本 {0}"), GameConfig.version));
        Lbl_version.SetText(string.Format(L10N.Localize("新版本 {0}"), version));
        isForce = force;
        skipButton.SetActive(!isForce);
        Vector3 pos = updateButton.transform.localPosition;
        // A forced update centres the Update button at x = 0; otherwise it keeps its position
        // beside the visible Skip button.
        pos.x = isForce ? 0f : pos.x;
        updateButton.transform.localPosition = pos;
    }

    void Awake()
    {
        Lbl_currentVersion = transform.Find("Lbl_currentVersion");
        // These public fields are overwritten here with the children found by name, so any values
        // assigned in the inspector are replaced.
        Lbl_version = transform.Find("Lbl_version");
        updateButton = transform.Find("UpdateButton");
        skipButton = transform.Find("SkipButton");
        releaseNotes = transform.Find("Scroll/Content/Text");
    }

    protected override void OnAddListener()
    {
        updateButton.GetOrAdd<uEventListener>().PointerClicked += UpdateButtonClicked;
        skipButton.GetOrAdd<uEventListener>().PointerClicked += SkipButtonClicked;
    }

    protected override void OnRemoveListener()
    {
        updateButton.GetOrAdd<uEventListener>().PointerClicked -= UpdateButtonClicked;
        skipButton.GetOrAdd<uEventListener>().PointerClicked -= SkipButtonClicked;
    }
    private void SkipButtonClicked(PointerEventData obj)
    {
        // Skipping closes the panel and goes on as a matching version does: the asset update, then the game.
        Destroy(gameObject);
        GameObject.Find("_Main").GetComponent<VersionCheck>().TryEnterMenuMode();
    }
    private void UpdateButtonClicked(PointerEventData obj)
    {
        // Until the coroutine finishes, or if the download failed, updateURL is still the empty
        // string.
        Application.OpenURL(updateURL);
    }

    protected override void InitUI()
    {
        base.InitUI();
        StartCoroutine(onStart());
    }

    IEnumerator onStart()
    {
        using (WWW www = new WWW(GameConfig.releaseNotesUrl))
        {
            yield return www;
            if (www.error != null)
            {
                // The error text is shown in place of the notes, and updateURL stays empty.
                releaseNotes.SetText(www.error);
                yield break;
            }
            JSONNode json = JSON.Parse(www.text);
            releaseNotes.SetText(json["notes"].Value);

            var key = string.Empty;
            try
            {
                // A failure to read the channel is swallowed, and the key stays empty.
                key = DataPool.Instance.GameChannel();
            }
            catch (System.Exception)
            {
            }
            // With {"updateUrl":"u","xiaomi":"x"}, channel "xiaomi" gives "x", and a channel with
            // no entry reads as empty and gives "u".
            updateURL = string.IsNullOrEmpty(json[key].Value) ? json["updateUrl"].Value : json[key].Value;
        }
    }
}

/*
 * Shows and hides loading overlays through static methods. Each overlay is loaded from Resources
 * and instantiated on first use, marked to survive scene loads, and then only toggled active or
 * inactive. The full overlay and the panel overlay are hidden together by closeLoading, which can
 * also show an alert on failure. The top-layer overlay is hidden only by CloseChildLoading.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using PriteNor;

/// <summary>
/// Static holders for overlays kept across scene loads: curUI for the full overlay, curPanelUI for
/// the per-panel overlay and curChidlUI for the top-layer one.
/// </summary>
public class LoadingUIManager : MonoBehaviour {

    private static GameObject curUI;
    private static GameObject curPanelUI;
    private static GameObject curChidlUI;

    void Start()
    {
          
    }
	
	void Update () {
	
	}


    static public void showLoading()
    {
        showLoading(string.Empty);
    }
    static public void showLoading(string info)
    {
        // The overlay is created only once. Later calls just reactivate the same object, even
        // after a scene change.
        if (curUI==null)
        {
            GameObject loadingUI = Resources.Load<GameObject>("prefabs/LoadingUI");
            curUI = GameObject.Instantiate(loadingUI);
            DontDestroyOnLoad(curUI);
        }
        
        curUI.SetActive(true);
    }


    /// <summary>
    /// Uses its own overlay, separate from showLoading, re-parented and resized to fit info.
    /// </summary>
    static public void ShowLoadingChild(Transform info)
    {
        if (curPanelUI == null)
        {
            GameObject loadingUIChild = Resources.Load<GameObject>("prefabs/LoadingUIChild");
            curPanelUI = GameObject.Instantiate(loadingUIChild);
            DontDestroyOnLoad(curPanelUI);
        }
        // Re-parents on every call, so the one panel overlay moves to whichever panel asked most
        // recently.
        curPanelUI.transform.SetParent(info);
        curPanelUI.SetActive(true);
        RectTransform rect = info.transform.GetComponent<RectTransform>();
        curPanelUI.transform.localScale = new Vector3(1, 1, 1);
        curPanelUI.transform.localPosition = new Vector3(0, 0, 0);
        float width = rect.rect.width;
        float height = rect.rect.height;
        curPanelUI.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(width, height);
    }

    static public void ShowLoadingChild2(Transform info)
    {
        if (curChidlUI == null)
        {
            GameObject loadingUIChild = Resources.Load<GameObject>("prefabs/LoadingUIChild");
            curChidlUI = GameObject.Instantiate(loadingUIChild);
            DontDestroyOnLoad(curChidlUI);
        }
        // Placed under the top UI object at info's world position, then shifted 200 up and 50 back
        // in local space, so it appears above info rather than over it.
        curChidlUI.transform.SetParent(GUIManager.Instance.GetTopUIObj().transform);
        curChidlUI.transform.localScale = new Vector3(1, 1, 1);
        curChidlUI.transform.position = info.position;
        curChidlUI.transform.localPosition += new Vector3(0, 200, -50);
        curChidlUI.SetActive(true);
    }

    static public void CloseChildLoading()
    {
        if (curChidlUI)
        {
            curChidlUI.SetActive(false);
        }
    }

    /// <summary>
    /// Does not touch the top-layer overlay from ShowLoadingChild2. On failure, a null faildString
    /// falls back to a localized default message, and any other string is shown as given.
    /// </summary>
    static public void closeLoading(bool success, string faildString)
    {
        if (curUI)
        {
            curUI.SetActive(false);
        }
        if (curPanelUI)
        {
            curPanelUI.SetActive(false);
        }
        if (!success)
        {
            if (faildString == null)
            {
                MessageBox.Alert(L10N.Localize("网络请求失败"));
            }
            else
            {
                MessageBox.Alert(faildString);
            }
        }
    }

    static public void closeLoading(bool success)
    {
        closeLoading(success,null);
    }

}

/*
 * One-time tutorial overlay with four variants selected by type: 0 main UI, 1 room UI, 2 shop UI,
 * 3 create-room UI. ShowUI skips loading when clientSetting already marks that variant done.
 * Otherwise it loads the overlay, and SetData activates the variant's first panel and starts a
 * looping fade on the hint text. Each mask click advances the variant's panels. After the last
 * panel, SaveClient marks the variant done, sends the whole setting string to the backend, and the
 * overlay destroys itself.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class GuideUI : UIBase
{
    private Transform Comp_roomUI;
    private Transform Comp_mainUI_1;
    private Transform Comp_mainUI_2;
    private Transform Comp_createRoomUI_1;
    private Transform Comp_createRoomUI_2;
    private Transform Comp_shopUI_1;
    private Transform Comp_shopUI_2;
    private Transform Comp_shopUI_3;

    private Transform Btn_mask;
    private Text Lbl_Text;
    /// <summary>
    /// type selects the variant; step counts panel advances and here only moves from 0 to 1.
    /// </summary>
    private int type = 0;
    private int step = 0;
    void Awake()
    {
        Comp_roomUI = transform.Find("Comp_roomUI");
        Comp_mainUI_1 = transform.Find("Comp_mainUI_1");
        Comp_mainUI_2 = transform.Find("Comp_mainUI_2");
        Comp_createRoomUI_1 = transform.Find("Comp_createRoomUI_1");
        Comp_createRoomUI_2 = transform.Find("Comp_createRoomUI_2");
        Comp_shopUI_1 = transform.Find("Comp_shopUI_1");
        Comp_shopUI_2 = transform.Find("Comp_shopUI_2");
        Comp_shopUI_3 = transform.Find("Comp_shopUI_3");
        Lbl_Text = transform.Find("Text").GetComponent<Text>();
        Btn_mask = transform.Find("Btn_mask");

        Btn_mask.GetOrAdd<uEventListener>().PointerClicked += OnBtn_maskClick;
    }

    void OnBtn_maskClick(PointerEventData obj)
    {

        // Types 0 and 3 have two panels: the first click swaps to the second and the next click
        // finishes. Type 1 has a single panel, so its first click falls through and finishes.
        if (type == 0)
        {
            if (step == 0)
            {
                step++;
                Comp_mainUI_1.SetActive(false);
                Comp_mainUI_2.SetActive(true);
                return;
            }
        }
        else if (type == 2)
        {
            // Type 2 steps through three panels in the order shopUI_1, shopUI_3, shopUI_2. step
            // stays 0 until shopUI_3 is left, so it takes three clicks: 1 to 3, 3 to 2, then
            // finish.
            if (step == 0)
            {
                if (Comp_shopUI_3.gameObject.activeSelf)
                {
                    Comp_shopUI_3.SetActive(false);
                    Comp_shopUI_2.SetActive(true);
                    step++;
                    return;
                }
                else
                {
                    Comp_shopUI_1.SetActive(false);
                    Comp_shopUI_3.SetActive(true);
                    return;
                }
            }
        }
        else if (type == 3)
        {
            if (step == 0)
            {
                step++;
                Comp_createRoomUI_1.SetActive(false);
                Comp_createRoomUI_2.SetActive(true);
                return;
            }
        }
        SaveClient();
        GameObject.Destroy(gameObject);
    }
    public void SetData(int _type)
    {
        type = _type;
        switch (type)
        {
            case 0:
                Comp_mainUI_1.SetActive(true);
                break;
            case 1:
                Comp_roomUI.SetActive(true);
                break;
            case 2:
                Comp_shopUI_1.SetActive(true);
                break;
            case 3:
                Comp_createRoomUI_1.SetActive(true);
                break;
        }

        // Fades the hint text's alpha toward 0.3 over 1 second and back again; a loop count of -1
        // repeats this endlessly.
        Tweener ta = DOTween.ToAlpha(() => Lbl_Text.color, (x) => Lbl_Text.color = x, 0.3f, 1f).SetLoops(-1, LoopType.Yoyo);
    }

    void SaveClient()
    {
        // Sets the variant's key to 1, the exact value ShowUI checks to skip the overlay next
        // time.
        if (type == 0)
            DataPool.Instance.clientSetting["guideStepMainUI"].AsInt = 1;
        else if (type == 1)
            DataPool.Instance.clientSetting["guideStepRoomUI"].AsInt = 1;
        else if (type == 2)
            DataPool.Instance.clientSetting["guideStepShopUI"].AsInt = 1;
        else if (type == 3)
            DataPool.Instance.clientSetting["guideStepCreateRoomUI"].AsInt = 1;
        // The whole clientSetting is serialized and sent, not just the changed key.
        GameBackend.RequestSaveClientSettings(DataPool.Instance.clientSetting.ToString());
    }

    public static void ShowUI(int type)
    {
        if (type == 0 && DataPool.Instance.clientSetting["guideStepMainUI"] != null && DataPool.Instance.clientSetting["guideStepMainUI"].AsInt == 1)
            return;
        if (type == 1 && DataPool.Instance.clientSetting["guideStepRoomUI"].AsInt == 1)
            return;
        if (type == 2 && DataPool.Instance.clientSetting["guideStepShopUI"].AsInt == 1)
            return;
        if (type == 3 && DataPool.Instance.clientSetting["guideStepCreateRoomUI"].AsInt == 1)
            return;
        // SetData runs in the load callback with the type captured from the ShowUI call.
        PriteNor.GUIManager.Instance.LoadChildUI<GuideUI>("GuideUI", (GuideUI script) =>
        {
            script.SetData(type);
        });
    }
}

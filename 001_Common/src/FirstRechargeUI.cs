/*
 * Popup that shows the first-recharge reward items and offers a confirm button that leads to the
 * VIP screen. InitUI builds one icon cell per matching configured reward by cloning a template
 * into the grid. Tapping the mask closes the popup. The confirm button first opens VipUI and then
 * closes the popup the same way.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using protocol.v2;

public class FirstRechargeUI : UIBase
{
    private Transform Comp_item;
    private Transform grid;
    private Transform mask;
    private Transform Btn_sure;
    void Awake()
    {
        Comp_item = transform.Find("Comp_item");
        grid = transform.Find("listview/grid");
        mask = transform.Find("mask");
        Btn_sure = transform.Find("Btn_sure");
    }
    protected override void InitUI()
    {
        UpdateUI();
    }

    void UpdateUI()
    {

        // Each config entry is a key/value pair. The item found by Value.code decides visibility
        // by sex, where needSex -1 means any sex; the icon comes from the item found by Key.
        // Example: needSex 1 is shown only when localPlayer.sex is 1.
        foreach (var sex in ConfigManager.SystemSettingConfig.firstRechargeConfig.firstRechargeItem)
        {

            if (ConfigManager.ItemConfig.GetItemInfo(sex.Value.code).needSex == DataPool.Instance.localPlayer.sex || ConfigManager.ItemConfig.GetItemInfo(sex.Value.code).needSex == -1)
            {
                // Comp_item serves as the template; the clone is activated here, so the template's
                // own active state does not matter.
                var obj = StaticFuntion.CreatePrefabSetZero(Comp_item.gameObject, grid);
                obj.SetActive(true);
                var v = obj.transform.Find("Img_IconBox");
                var itemInfo = ItemIconView.GetOrCreateIconView(v, ConfigManager.ItemConfig.GetItemInfo(sex.Key).icon, ItemIconView.IconSize.Large);
                // The count label is written only for counts above 1, so a single item keeps
                // whatever text the template label holds.
                if (sex.Value.count > 1)
                {
                    obj.transform.Find("Lbl_num").SetText("x" + sex.Value.count.ToString());
                }
            }

        }
    }

    protected override void OnAddListener()
    {
        mask.GetOrAdd<uEventListener>().PointerClicked += OnMaskClick;
        Btn_sure.GetOrAdd<uEventListener>().PointerClicked += OnBtn_sureClick;
    }


    protected override void OnRemoveListener()
    {
        mask.GetOrAdd<uEventListener>().PointerClicked -= OnMaskClick;
        Btn_sure.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_sureClick;
    }

    void OnBtn_sureClick(PointerEventData obj)
    {
        VipUI.ShowUI(false);
        OnMaskClick(null);
    }

    void OnMaskClick(PointerEventData obj)
    {
        // Destroys the popup object directly instead of removing it through the GUI manager.
        GameObject.Destroy(gameObject);
    }

    public static void ShowUI()
    {
        PriteNor.GUIManager.Instance.LoadChildUI<FirstRechargeUI>("FirstRechargeUI", null);
    }
}

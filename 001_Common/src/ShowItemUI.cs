/*
 * Displays a popup listing the items just gained from a ShowGainNotify and closes on the confirm
 * button. ShowUI loads the view and calls SetData, which clones one row per item into the grid
 * with a name, icon and duration or count label. SetData also keeps the first non-empty hint to
 * show after confirming, then shows the chest and plays a sound. A wallet item is sent to the red
 * wallet popup instead of getting a normal row.
 */
using protocol.v2;
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;
using PriteNor;

public class ShowItemUI : UIBase
{
    private Transform Comp_title;
    private Transform Comp_item;
    private Transform Comp_move;
    private Transform Lbl_des;
    private Transform Btn_sure;
    private Transform grid;
    public Transform baoxiang;

    /// <summary>
    /// SetData sets this from the first item whose config has a non-empty hint. Once
    /// showSecondWindow is true, later hints are ignored.
    /// </summary>
    string getHint = string.Empty;
    bool showSecondWindow = false;
    private void Awake()
    {
        Comp_title = transform.Find("listview/Comp_title");
        Comp_item = transform.Find("Comp_item");
        Comp_move = transform.Find("listview/Comp_move");
        Lbl_des = transform.Find("listview/Comp_move/Comp_/Lbl_des");
        Btn_sure = transform.Find("listview/Comp_move/Comp_/Btn_sure");
        grid = transform.Find("listview/grid");
        baoxiang = transform.Find("baoxiang");
        Btn_sure.GetOrAdd<uEventListener>().PointerClicked += OnBtn_sureClick;
    }

    protected override void InitUI()
    {
        // Both parts are drawn one sort order above this UI so they appear over its base layer.
        Comp_title.GetOrAdd<UiDepth>().SetDepth(SortOrder + 1, 1);
        baoxiang.GetOrAdd<UiDepth>().SetDepth(SortOrder + 1, 2);
    }

    /// <summary>
    /// When a hint was captured, a message box with it opens as this popup is destroyed.
    /// </summary>
    private void OnBtn_sureClick(PointerEventData obj)
    {
        if (showSecondWindow)
        {
            MessageBox.MsgBox(getHint, string.Empty, false, null);
        }
        Destroy(gameObject);
    }

    public override UIType GetUIType
    {
        get { return UIType.TOP; }
    }

    public void SetData(ShowGainNotify notify)
    {
        for (int i = 0; i < notify.item.Count; i++)
        {
            GameObject go = StaticFuntion.CreatePrefabSetZero(Comp_item.gameObject, grid);
            go.SetActive(true);
            var info = ConfigManager.ItemConfig.GetItemInfo(notify.item[i].code);
            if (!showSecondWindow)
            {
                if (!string.IsNullOrEmpty(info.getHint))
                {
                    getHint = info.getHint;
                    showSecondWindow = true;
                }
            }
            go.transform.Find("Lbl_name").SetText(info.name);
            var imgIconBox = go.transform.Find("Img_IconBox");
            Transform Lbl_time = go.transform.Find("box/Comp_backpackItem/Lbl_time");
            // Dress items show a duration, where a day count of 0 means permanent; other items
            // show their count.
            if (info.IsDress)
            {
                if (notify.item[i].day == 0)
                {
                    Lbl_time.SetText(L10N.Localize("<color=#fec017ff>永久</color>"));
                }
                else
                {
                    Lbl_time.SetText(string.Format(L10N.Localize("<color=#fec017ff>{0}天</color>"), notify.item[i].day));
                }
            }
            else if (info.code.Equals(ConfigManager.SystemSettingConfig.itemWallet))
            {
                // The wallet count is divided by 100 and shown with two decimals, e.g. a count of
                // 1250 becomes "12.50".
                string money = string.Format("{0:F}", notify.item[i].count / 100f);
                RedWalletUI.ShowUI(money);
                // With several items only this row is dropped and the loop continues. A lone
                // wallet item closes the whole popup, but Unity's Destroy takes effect at frame
                // end, so the rest of SetData still runs.
                if (notify.item.Count > 1)
                {
                    Destroy(go);
                    continue;
                }
                
                Destroy(gameObject);              
            }
            else
            {
                Lbl_time.SetText(string.Format(L10N.Localize("<color=#fec017ff>x{0}</color>"), notify.item[i].count));
            }
            ItemIconView.GetOrCreateIconView(imgIconBox, info.icon, ItemIconView.IconSize.Large);
        }

        // For purchase rewards, extStr is used as a store code and that entry's purchase
        // description is shown.
        if (notify.type == ShowGainNotify.TYPE.BUY_REWARD && notify.extStr != null)
        {
            Lbl_des.SetText(ConfigManager.StoreConfig.GetStoreConfigDataByCode(notify.extStr).buyItemDes);
        }
        baoxiang.SetActive(true);
        AudioManager.Play("M_M4");
    }

    IEnumerator DelayUpdateHight()
    {
        yield return null;
        float hight = grid.GetComponent<RectTransform>().sizeDelta.y;
        Comp_move.GetComponent<RectTransform>().anchoredPosition = Comp_move.GetComponent<RectTransform>().anchoredPosition - new Vector2(0, (hight - 180) * 0.5f);
        Btn_sure.SetActive(true);
    }

    public static void ShowUI(ShowGainNotify notify)
    {
        GUIManager.Instance.LoadChildUI<ShowItemUI>("ShowItemUI", delegate(ShowItemUI script)
        {
            script.SetData(notify);
        });
    }
}

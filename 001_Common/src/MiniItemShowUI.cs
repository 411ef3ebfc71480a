/*
 * Shows a popup describing one item. ShowUI has the GUI manager load the MiniItemShowUI child view
 * and, once it exists, passes the item code and position to SetData. SetData fills the icon, name
 * and description from the item config, places the card just above the given point, then nudges it
 * back inside the screen bounds.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class MiniItemShowUI : UIBase
{
    private RectTransform self;
    private RectTransform Comp_item;

    private void Awake()
    {
        self = this.transform.GetComponent<RectTransform>();
        Comp_item = this.transform.Find("Comp_item").GetComponent<RectTransform>();

        Debug.Log(this.transform.GetComponent<RectTransform>().rect);
    }

    /// <summary>
    /// Any left mouse release destroys the popup, including one on the card itself, so it lasts
    /// only until the next click or tap.
    /// </summary>
    public override void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            GameObject.Destroy(this.gameObject);
        }
    }

    protected override void InitUI()
    {

    }

    public void SetData(string code, Vector3 itemPos)
    {
        Transform img_icon = Comp_item.transform.Find("Img_IconBox").transform;

        ItemInfo itemInfo = ConfigManager.ItemConfig.GetItemInfo(code);

        ItemIconView.GetOrCreateIconView(img_icon, itemInfo.icon, ItemIconView.IconSize.Large);
        Comp_item.Find("Lbl_name").SetText(itemInfo.name);
        Comp_item.Find("Lbl_des").SetText(itemInfo.miniItemDes);

        Comp_item.position = itemPos + new Vector3(0, 10f);

        // Each check shifts the card by its overshoot so its edges stay 30 units inside ±375 by
        // ±667. For example, an offsetMin.x of -360 gives a min of -15, which moves the card 15
        // units right.
        var min = Comp_item.offsetMin.x + 375f - 30;
        if (min < 0)
        {
            Comp_item.anchoredPosition -= new Vector2(min, 0);
        }
        min = Comp_item.offsetMin.y + 667f - 30;
        if (min < 0)
        {
            Comp_item.anchoredPosition -= new Vector2(0, min);
        }
        var max = Comp_item.offsetMax.x - 375f + 30;
        if (max > 0)
        {
            Comp_item.anchoredPosition -= new Vector2(max, 0);
        }
        max = Comp_item.offsetMax.y - 667f + 30;
        if (max > 0)
        {
            Comp_item.anchoredPosition -= new Vector2(0, max);
        }
    }

    public static void ShowUI(string code, Vector3 itemPos)
    {
        PriteNor.GUIManager.Instance.LoadChildUI<MiniItemShowUI>("MiniItemShowUI",
        delegate (MiniItemShowUI script)
        {
            script.SetData(code, itemPos);
        });

    }
}

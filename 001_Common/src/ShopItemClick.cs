/*
 * A grid tile that shows one entry of the shop or the backpack. The SetData overload that is
 * called sets the mode: the shop version takes a StoreConfigData directly, and the backpack
 * version takes an Item and looks up its config by code. The static cancelLastItemSelectState
 * event works as a broadcast among tiles, so a click clears every live tile's highlight before
 * lighting its own, which leaves a single selection. Clicks are forwarded to ShopUI according to
 * the item kind and the mode.
 */
using UnityEngine;
using UnityEngine.UI;
using PriteNor;

public class ShopItemClick : MonoBehaviour {
    Transform Comp_shopItem;
    Image Img_money;
    Transform Lbl_num;
    Transform Comp_backpackItem, Lbl_time, Lbl_name, Img_IconBox;
    Transform Img_select;
    /// <summary>
    /// Every tile that has run Start is subscribed, so one Invoke clears all the highlights. The
    /// string argument is ignored.
    /// </summary>
    public static System.Action<string> cancelLastItemSelectState;
    private ShopUI shopUI;
    private StoreConfigData storeConfigData;
    private Item item;
    ShopUI.ShopOrBackpack shopOrBackpack;
    void Awake() {
        Comp_shopItem = transform.Find ("box/Comp_shopItem");
        Img_money = transform.Find ("box/Comp_shopItem/Img_money").GetComponent<Image>();
        Lbl_num = transform.Find ("box/Comp_shopItem/Lbl_num");
        Comp_backpackItem = transform.Find ("box/Comp_backpackItem");
        Lbl_time = transform.Find ("box/Comp_backpackItem/Lbl_time");
        Lbl_name = transform.Find ("Lbl_name");
        Img_IconBox = transform.Find ("Img_IconBox");
        Img_select = transform.Find ("Img_select");
    }

    void Start() {
        // Subscribes in Start and unsubscribes in OnDestroy, so destroyed tiles are not
        // referenced by the static event.
        cancelLastItemSelectState += OnCancelLastItemSelectState;
        transform.GetOrAdd<uEventListener> ().PointerClicked += OnButtonClick;
    }
    void OnDestroy() {
        cancelLastItemSelectState -= OnCancelLastItemSelectState;
    }
    void OnCancelLastItemSelectState(string obj) {
        Img_select.SetActive (false);
    }
    void OnButtonClick(UnityEngine.EventSystems.PointerEventData obj) {
        // Null when no tile is subscribed.
        if (cancelLastItemSelectState != null) {
            cancelLastItemSelectState.Invoke (string.Empty);
        }
        Img_select.SetActive (true);
        // Props are checked before dress. An item that is neither only gets its highlight and the
        // log line.
        if (storeConfigData.itemInfo.IsProps == true) {
            shopUI.OnPropsItemClick (storeConfigData);
        } else if (storeConfigData.itemInfo.IsDress == true) {
            if (shopOrBackpack == ShopUI.ShopOrBackpack.backpack) {
                shopUI.OnBackpackDressChange (item, storeConfigData);
            } else {
                shopUI.OnShopDressChange (storeConfigData);
            }
        }
        Debugger.Log ("商城物品图标:" + storeConfigData.itemInfo.icon + "----code:" + storeConfigData.itemInfo.code);
    }

    public void SetData(StoreConfigData _storeConfigData, ShopUI _shopUI, bool first = false) {
        this.shopUI = _shopUI;
        shopOrBackpack = ShopUI.ShopOrBackpack.shop;
        storeConfigData = _storeConfigData;
        Comp_shopItem.SetActive (true);
        Comp_backpackItem.SetActive (false);
        Lbl_name.SetText (this.storeConfigData.name);
        Lbl_num.SetText (storeConfigData.dayPriceList[0].price.ToString());
        if (storeConfigData.IsNeedGem) {
            _shopUI.atlasCollection.ChangeSprite (Img_money, "baoshiS");
        } else {
            _shopUI.atlasCollection.ChangeSprite (Img_money, "jinbiS");
        }
        ItemIconView.GetOrCreateIconView (Img_IconBox, storeConfigData.itemInfo.icon, ItemIconView.IconSize.Large);
        SetImg_select (first, storeConfigData.itemInfo.IsDress);
    }
    void SetImg_select(bool first, bool isDress) {
        // The tile flagged first is selected by a simulated click, which also notifies shopUI,
        // unless it is a dress item. In every other case the highlight just follows
        // shopUI.currentStoreConfigData.
        if (first == true && isDress == false) {
            OnButtonClick (null);
        } else if (shopUI.currentStoreConfigData != null) {
            // Codes are compared rather than references, so a tile rebuilt for the same item keeps
            // its highlight.
            if (shopUI.currentStoreConfigData.code == storeConfigData.code) {
                if (!Img_select.gameObject.activeSelf) {
                    Img_select.SetActive (true);
                }
            } else if (Img_select.gameObject.activeSelf) {
                Img_select.SetActive (false);
            }
        } else if (Img_select.gameObject.activeSelf) {
            Img_select.SetActive (false);
        }
    }

    public void SetData(Item _item, ShopUI _shopUI, bool first = false) {
        this.shopUI = _shopUI;
        shopOrBackpack = ShopUI.ShopOrBackpack.backpack;
        item = _item;
        // The click handler branches on this config, so backpack tiles depend on the lookup
        // succeeding for item.Info.code.
        storeConfigData = ConfigManager.StoreConfig.GetStoreConfigDataByCode(item.Info.code);
        Comp_shopItem.SetActive (false);
        Comp_backpackItem.SetActive (true);
        Lbl_name.SetText (this.item.Info.name);
        GameData.Instance.SitItemTimeOrCount (item, Lbl_time);
        ItemIconView.GetOrCreateIconView (Img_IconBox, item.Info.icon, ItemIconView.IconSize.Large);
        SetImg_select (first, storeConfigData.itemInfo.IsDress);
    }
}

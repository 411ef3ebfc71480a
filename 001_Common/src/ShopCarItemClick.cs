/*
 * One row in the shopping cart, filled by SetData and then kept up to date by its own button
 * handlers. For dress items it builds one toggle for each rental tier, cloned from the
 * Comp_timeItem template. For props it shows a quantity stepper. Whichever control changes, the
 * handler writes the public price and day fields, then SetPrice refreshes the row label and calls
 * shoppingCarUI.TotalMoney. Awake wires the buttons, but SetData must run before any click,
 * because the handlers read storeConfigData and shoppingCarUI.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopCarItemClick : MonoBehaviour {
    Image Img_money;
    Transform Lbl_num, Img_IconBox, Btn_delete, Lbl_name;
    Transform Comp_dress, Comp_props;
    Transform Comp_grid;
    Transform Comp_timeItem;
    Transform Btn_subtract, Btn_add, Lbl_propsNum;
    /// <summary>
    /// Prop quantity, clamped to 1..99 by the stepper handlers.
    /// </summary>
    public int itemNum = 1;
    /// <summary>
    /// For props, price is the tier 0 unit price times itemNum. For dress items it is the price of
    /// the selected tier, and day is that tier's length.
    /// </summary>
    public int price, day;
    private ShoppingCarUI shoppingCarUI;
    public StoreConfigData storeConfigData;

    void Awake() {
        Img_money = transform.Find ("box/Img_money").GetComponent<Image>();
        Lbl_num = transform.Find ("box/Lbl_num");
        Img_IconBox= transform.Find ("Img_IconBox");
        Btn_delete = transform.Find ("Btn_delete");
        Lbl_name = transform.Find ("Lbl_name");

        Comp_dress = transform.Find ("Comp_dress");
        Comp_props = transform.Find ("Comp_props");
        Comp_grid = transform.Find ("Comp_dress/Comp_grid");
        Comp_timeItem = transform.Find ("Comp_dress/Comp_timeItem");

        Btn_subtract = transform.Find ("Comp_props/Btn_subtract");
        Btn_add = transform.Find ("Comp_props/Btn_add");
        Lbl_propsNum = transform.Find ("Comp_props/Comp_num/Lbl_propsNum");

        Btn_subtract.GetOrAdd<LongPressOrClickEventTrigger> ().onLongPress.AddListener (OnBtn_subtractLongPress);
        Btn_add.GetOrAdd<LongPressOrClickEventTrigger> ().onLongPress.AddListener (OnBtn_addLongPress);;
        Btn_add.GetOrAdd<uEventListener> ().PointerClicked += OnBtn_addEnter; 
        Btn_subtract.GetOrAdd<uEventListener> ().PointerClicked += OnBtn_subtractEnter; 
        Btn_delete.GetOrAdd<uEventListener> ().PointerClicked += OnBtn_deleteClick; 
    }
    void OnBtn_subtractLongPress() {
        // Long press reuses the click step with a null event, because the step handlers never read
        // their argument.
        OnBtn_subtractEnter (null);
    }
    void OnBtn_addLongPress() {
        OnBtn_addEnter (null);
    }
    void OnBtn_subtractEnter(UnityEngine.EventSystems.PointerEventData obj) {
        itemNum--;
        if (itemNum < 1) {
            itemNum = 1;
        }
        // Tier 0 is taken as the unit price. For example, a unit price of 30 with itemNum 3 gives
        // 90.
        price = storeConfigData.dayPriceList [0].price * itemNum;
        Lbl_propsNum.SetText (itemNum.ToString());
        SetPrice();
    }
    void OnBtn_addEnter(UnityEngine.EventSystems.PointerEventData obj) {
        itemNum++;
        if (itemNum > 99) {
            itemNum = 99;
        }
        price = storeConfigData.dayPriceList [0].price * itemNum;
        Lbl_propsNum.SetText (itemNum.ToString());
        SetPrice();
    }
    void OnBtn_deleteClick(UnityEngine.EventSystems.PointerEventData obj) { 
        shoppingCarUI.DeleteCarItem (storeConfigData);
    }
    void Start () {
    }
    void Update () {
    }
    public void SetData(StoreConfigData _storeConfigData, ShoppingCarUI _shoppingCarUI) {
        shoppingCarUI = _shoppingCarUI;
        storeConfigData = _storeConfigData;
        Lbl_name.SetText (storeConfigData.name);
        if (_storeConfigData.IsNeedGem) {
            shoppingCarUI.shopUI.atlasCollection.ChangeSprite (Img_money, "baoshiS");
        } else {
            shoppingCarUI.shopUI.atlasCollection.ChangeSprite (Img_money, "jinbiS");
        }
        ItemIconView.GetOrCreateIconView (Img_IconBox, _storeConfigData.itemInfo.icon, ItemIconView.IconSize.Large);
        // Starts on tier 0, the same tier whose toggle is switched on in the loop below. The label
        // is set directly, without calling SetPrice.
        price = _storeConfigData.dayPriceList [0].price;
        day = _storeConfigData.dayPriceList [0].day;
        Lbl_num.SetText (_storeConfigData.dayPriceList [0].price.ToString());
        if (storeConfigData.itemInfo.IsDress == true) {
            Comp_dress.SetActive (true);
                for (int i = 0; i < storeConfigData.dayPriceList.Count; i++) {
                    // Each tier gets a fresh clone of the template added under Comp_grid. The
                    // template itself is never shown.
                    Transform timeItem = Comp_grid.AddChild (Comp_timeItem.gameObject);
                    int tdy = storeConfigData.dayPriceList [i].day;
                    // A day count of 0 is shown as the permanent option rather than a number of
                    // days.
                    if (tdy == 0) {
                        timeItem.Find ("Lbl_time").SetText (L10N.Localize("永久"));
                    } else {
                        timeItem.Find ("Lbl_time").SetText (string.Format(L10N.Localize("{0}天"), storeConfigData.dayPriceList [i].day));
                    }
                    Toggle tog = timeItem.GetComponent<Toggle> ();
                    if (i == 0) {
                        tog.isOn = true;
                    } else {
                        tog.isOn = false;
                    }
                    uEventListener listener = timeItem.GetOrAdd<uEventListener> ();
                    // The tier's price and day are boxed into the listener's parameterArray, so
                    // the shared click handler can tell which toggle was pressed.
                    listener.parameterArray = new object[2];
                    listener.parameterArray [0] = storeConfigData.dayPriceList [i].price;
                    listener.parameterArray [1] = storeConfigData.dayPriceList [i].day;
                    listener.PointerClicked += OnToggleTimeClick;
                    timeItem.SetActive (true);
                }
        } else if (storeConfigData.itemInfo.IsProps == true) {
            Comp_props.SetActive (true);
        }
    }
    void OnToggleTimeClick(UnityEngine.EventSystems.PointerEventData obj) {
        // pointerPress is the clicked tier object. Its listener returns the values stored in
        // SetData, which are unboxed back to int.
        price = (int)obj.pointerPress.GetOrAdd<uEventListener> ().parameterArray [0];
        day = (int)obj.pointerPress.GetOrAdd<uEventListener> ().parameterArray [1];
        SetPrice();
    }
    void SetPrice() {
        Lbl_num.SetText (price.ToString());
        // Every price change asks the cart to recompute its total.
        shoppingCarUI.TotalMoney ();
    }
}

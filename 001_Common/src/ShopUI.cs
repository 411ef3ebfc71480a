/*
 * Runs a shop and backpack screen where the player tries dress elements on a preview character,
 * buys store entries and manages owned items. Awake caches child transforms, InitUI wires click
 * handlers, OnAddListener subscribes to backend events, and SetData, called by ShowUI once the
 * prefab loads, builds the backpack lists, creates the preview and shows the first tab. Trying on
 * an unowned shop piece records it in clothCartList, keyed by element category, while props and
 * renewals go into otherCartList; RealCartList combines both for the cart badge and for
 * ShoppingCarUI. A successful purchase that included clothes clears both carts and then sends the
 * outfit on the preview as an equip change. InitEquips and InitShopTabs must run before anything
 * dresses the preview or reads miniCategoryDic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using PriteNor;

/// <summary>
/// Overrides the UIBase hooks InitUI, OnAddListener and OnRemoveListener to wire its buttons and
/// backend events.
/// </summary>
public class ShopUI : UIBase
{

    //顶部UI
    Transform Comp_dressRoot;//shopRoot
    Transform Comp_propsRoot;//backpackRoot
    Transform Btn_shopDress;
    Transform Btn_shopProps;
    Transform Btn_backpackDress;
    Transform Btn_back;
    Transform Btn_shoppingCart;
    Transform Lbl_carItemNum;
    Transform Lbl_diamondNum;
    Transform Lbl_goldNum;
    Transform Img_diamond;
    Transform Img_gold;
    Transform Lbl_playerName;
    Transform Comp_equipsVipBox;//装备虚拟人物框

    Transform Comp_shopButtonRootInDressPage;
    Transform Comp_backpackButtonRootInDressPage;

    /// <summary>
    /// Holds at most one pending clothing purchase per element category, so trying a second hair
    /// replaces the first instead of adding to it. Entries are dropped when the piece is taken off,
    /// when the player already owns the code, or when a newly worn element hides that category.
    /// </summary>
    public Dictionary<CharacterElement.ElementCategory, StoreConfigData> clothCartList = new Dictionary<CharacterElement.ElementCategory, StoreConfigData>();
    /// <summary>
    /// Holds props and renewals. SetOtherCartList skips entries that are already present, and
    /// entries leave only when a purchase answer clears the list.
    /// </summary>
    public List<StoreConfigData> otherCartList = new List<StoreConfigData>();

    //服装底部按钮
    Transform Btn_recycle;
    Transform Btn_renew;
    Transform Btn_randomMatch;
    Transform Btn_saveEquip;
    Transform Btn_revertEquip;
    //服装子集UI
    Transform Comp_hairOrnament;
    Transform Comp_hair;
    Transform Comp_eye;
    Transform Comp_face;
    Transform Comp_faceUp;
    Transform Comp_ear;
    Transform Comp_faceMiddle;
    Transform Comp_faceBelow;

    /// <summary>
    /// Records the last backpack category shown, so recycle and purchase answers re-show the same
    /// category. It is written only by TabButtonBackpackClick.
    /// </summary>
    CategoryLabel shopTabs = CategoryLabel.all;
    /// <summary>
    /// Maps the eight face and hair categories to their indicator images. InitShopTabs fills it
    /// once, and SetMiniCategory and SetClothCartList read it.
    /// </summary>
    Dictionary<CategoryLabel, Transform> miniCategoryDic = new Dictionary<CategoryLabel, Transform>();

    //首饰、道具底部
    Transform Comp_shopButtonRootInPropsPage;
    Transform Comp_backpackButtonRootInPropsPage;
    Transform Btn_buyNow;
    Transform Btn_AddToCart;
    Transform Btn_buyMore;
    //道具属性
    Transform Lbl_name;
    Transform Img_IconBox;
    Transform Lbl_des;


    Transform Btn_filtrate;//筛选按钮
    Transform Comp_Tips;//没有服装或道具
    ListView listView_item;
    public AtlasCollection atlasCollection;

    public enum BackpackTabs { clothes, rahmen }//背包服装子集的类型
    BackpackTabs backpackTabs;

    public enum ShopOrBackpack { shop, backpack }
    /// <summary>
    /// Starts at its first enum value, shop, so the TabButtonClick in SetData opens the shop dress
    /// page unless a tab click changed it first.
    /// </summary>
    ShopOrBackpack shopOrBackpack;
    Panel_filtrate panel_filtrate;
    /// <summary>
    /// Holds the store entry the action buttons work on; null means nothing is selected. Tab
    /// switches and RevertEquip reset it to null, and the list rows receive true when it is null.
    /// </summary>
    public StoreConfigData currentStoreConfigData;
    /// <summary>
    /// Holds the backpack item last chosen through OnBackpackDressChange. The single-item recycle
    /// reads its Count and ID.
    /// </summary>
    Item currentItem;
    /// <summary>
    /// clothesList holds every owned dress item, and each list below holds one category of them.
    /// OnItemListUpdate rebuilds all of them together.
    /// </summary>
    List<Item> clothesList = new List<Item>();
    List<Item> hairList = new List<Item>();
    List<Item> hairOrnamentList = new List<Item>();
    List<Item> eyeList = new List<Item>();
    List<Item> faceList = new List<Item>();
    List<Item> faceUpList = new List<Item>();
    List<Item> faceMiddleList = new List<Item>();
    List<Item> faceBelowList = new List<Item>();
    List<Item> earList = new List<Item>();
    List<Item> rahmenList = new List<Item>();
    List<Item> propsList = new List<Item>();
    /// <summary>
    /// Holds the preview character. It is created in InitEquips, so it is null before SetData, and
    /// OnShopDressChange skips dressing while it is null.
    /// </summary>
    CustomizableCharacter customizableCharacter;

    /// <summary>
    /// Resolves every widget by a fixed hierarchy path. If a node is renamed, Find returns null and
    /// the failure only appears later, when InitUI or a handler uses that field.
    /// </summary>
    void Awake()
    {
        Btn_shopDress = transform.Find("Comp_bottonUI/Comp_ButtonGroup/Btn_shopDress");
        Btn_shopProps = transform.Find("Comp_bottonUI/Comp_ButtonGroup/Btn_shopProps");
        Btn_backpackDress = transform.Find("Comp_bottonUI/Comp_ButtonGroup/Btn_backpackDress");

        Comp_dressRoot = transform.Find("Comp_topUI/Comp_dressRoot");
        Comp_propsRoot = transform.Find("Comp_topUI/Comp_propsRoot");

        Btn_back = transform.Find("Comp_backgroundUi/Btn_back");
        Btn_shoppingCart = transform.Find("Comp_topUI/Btn_shoppingCart");
        Lbl_carItemNum = transform.Find("Comp_topUI/Btn_shoppingCart/Img_carItemNum/Lbl_carItemNum");
        Lbl_diamondNum = transform.Find("Comp_topUI/Img_diamond/Lbl_diamondNum");
        Lbl_goldNum = transform.Find("Comp_topUI/Img_gold/Lbl_goldNum");
        Img_diamond = transform.Find("Comp_topUI/Img_diamond");
        Img_gold = transform.Find("Comp_topUI/Img_gold");
        Comp_equipsVipBox = transform.Find("Comp_topUI/Comp_equipsVipBox");
        Lbl_playerName = transform.Find("Comp_topUI/Lbl_playerName");

        Comp_shopButtonRootInDressPage = transform.Find("Comp_topUI/Comp_dressRoot/Comp_shopButtonRootInDressPage");
        Comp_backpackButtonRootInDressPage = transform.Find("Comp_topUI/Comp_dressRoot/Comp_backpackButtonRootInDressPage");
        //服装按钮
        Btn_recycle = transform.Find("Comp_topUI/Comp_dressRoot/Comp_backpackButtonRootInDressPage/Btn_recycle");
        Btn_renew = transform.Find("Comp_topUI/Comp_dressRoot/Comp_backpackButtonRootInDressPage/Btn_renew");
        Btn_randomMatch = transform.Find("Comp_topUI/Comp_dressRoot/Comp_shopButtonRootInDressPage/Btn_randomMatch");
        Btn_saveEquip = transform.Find("Comp_topUI/Comp_dressRoot/Btn_saveEquip");
        Btn_revertEquip = transform.Find("Comp_topUI/Comp_dressRoot/Btn_revertEquip");
        // The category fields point at each Img_euqip child. SetMiniCategory toggles that child,
        // and SetClothCartList looks up the Img_animation node beneath it.
        Comp_hairOrnament = transform.Find("Comp_topUI/Comp_dressRoot/Comp_miniCategory/Comp_hairOrnament/Img_euqip");
        Comp_hair = transform.Find("Comp_topUI/Comp_dressRoot/Comp_miniCategory/Comp_hair/Img_euqip");
        Comp_eye = transform.Find("Comp_topUI/Comp_dressRoot/Comp_miniCategory/Comp_eye/Img_euqip");
        Comp_face = transform.Find("Comp_topUI/Comp_dressRoot/Comp_miniCategory/Comp_face/Img_euqip");
        Comp_faceUp = transform.Find("Comp_topUI/Comp_dressRoot/Comp_miniCategory/Comp_faceUp/Img_euqip");
        Comp_ear = transform.Find("Comp_topUI/Comp_dressRoot/Comp_miniCategory/Comp_ear/Img_euqip");
        Comp_faceMiddle = transform.Find("Comp_topUI/Comp_dressRoot/Comp_miniCategory/Comp_faceMiddle/Img_euqip");
        Comp_faceBelow = transform.Find("Comp_topUI/Comp_dressRoot/Comp_miniCategory/Comp_faceBelow/Img_euqip");

        //道具按钮
        Comp_shopButtonRootInPropsPage = transform.Find("Comp_topUI/Comp_propsRoot/Comp_shopButtonRootInPropsPage");
        Comp_backpackButtonRootInPropsPage = transform.Find("Comp_topUI/Comp_propsRoot/Comp_backpackButtonRootInPropsPage");
        Btn_buyNow = transform.Find("Comp_topUI/Comp_propsRoot/Comp_shopButtonRootInPropsPage/Btn_buyNow");
        Btn_AddToCart = transform.Find("Comp_topUI/Comp_propsRoot/Comp_shopButtonRootInPropsPage/Btn_AddToCart");
        Btn_buyMore = transform.Find("Comp_topUI/Comp_propsRoot/Comp_backpackButtonRootInPropsPage/Btn_buyMore");

        Lbl_name = transform.Find("Comp_topUI/Comp_propsRoot/Comp_BigPropsItem/Lbl_name");
        Img_IconBox = transform.Find("Comp_topUI/Comp_propsRoot/Comp_BigPropsItem/Img_IconBox");
        Lbl_des = transform.Find("Comp_topUI/Comp_propsRoot/Comp_des/Lbl_des");


        Btn_filtrate = transform.Find("Comp_bottonUI/Btn_filtrate");
        Comp_Tips = transform.Find("Comp_bottonUI/Comp_Tips");
        // The list view component sits on the inner grid node, not on the ListView node itself.
        listView_item = transform.Find("Comp_bottonUI/ListView/ListView/grid").GetComponent<ListView>();
        atlasCollection = transform.GetComponent<AtlasCollection>();
        // GetOrAdd lets the filter panel work even when the prefab node carries no Panel_filtrate
        // component.
        panel_filtrate = transform.Find("Panel_filtrate").GetOrAdd<Panel_filtrate>();
    }

    /// <summary>
    /// Btn_buyMore reuses the add-to-cart handler, so on the backpack props page it queues another
    /// purchase of the selected prop in otherCartList.
    /// </summary>
    protected override void InitUI()
    {
        Btn_shopDress.GetOrAdd<uEventListener>().PointerClicked += OnBtn_shopDressClick;
        Btn_shopProps.GetOrAdd<uEventListener>().PointerClicked += OnBtn_shopPropsClick;
        Btn_backpackDress.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backpackDressClick;
        SetPlayerStateForBulletScreen(BulletScreenManager.PlayerStateForBulletScreen.ShopUI);

        Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backClick;
        Btn_shoppingCart.GetOrAdd<uEventListener>().PointerClicked += OnBtn_shoppingCartClick;
        Img_diamond.GetOrAdd<uEventListener>().PointerClicked += OnImg_diamondClick;
        Img_gold.GetOrAdd<uEventListener>().PointerClicked += OnImg_goldClick;
        Btn_recycle.GetOrAdd<uEventListener>().PointerClicked += OnBtn_recycleClick;
        Btn_renew.GetOrAdd<uEventListener>().PointerClicked += OnBtn_renewClick;
        Btn_randomMatch.GetOrAdd<uEventListener>().PointerClicked += OnBtn_randomMatchClick;
        Btn_saveEquip.GetOrAdd<uEventListener>().PointerClicked += OnBtn_saveEquipClick;
        Btn_revertEquip.GetOrAdd<uEventListener>().PointerClicked += OnBtn_revertEquipClick;
        Btn_buyNow.GetOrAdd<uEventListener>().PointerClicked += OnBtn_buyNowClick;
        Btn_AddToCart.GetOrAdd<uEventListener>().PointerClicked += OnBtn_AddToCartClick;
        Btn_buyMore.GetOrAdd<uEventListener>().PointerClicked += OnBtn_AddToCartClick;
        Btn_filtrate.GetOrAdd<uEventListener>().PointerClicked += OnBtn_filtrateClick;




    }

    /// <summary>
    /// Every subscription here has a matching removal in OnRemoveListener; both lists must stay in
    /// step, or a closed screen keeps receiving backend events. The money labels refresh at once so
    /// changes made while unsubscribed show up.
    /// </summary>
    protected override void OnAddListener()
    {
        GameBackend.playerBuyItemAnswerEvent += OnPlayerBuyItemAnswerEvent;
        GameBackend.playerChangeEquipNotifyEvent += OnPlayerChangeEquipNotifyEvent;
        GameBackend.playerChangeEquipAnswerEvent += OnPlayerChangeEquipAnswerEvent;
        GameBackend.updateMoneyEvent += OnUpdateMoneyEvent;
        GameBackend.itemListUpdateEvent += OnItemListUpdate;
        GameBackend.playerRecycleItemAnswerEvent += OnPlayerRecycleItemAnswerEvent;
        GameBackend.PlayerRecycleSingleItemAnswerEvent += OnPlayerRecycleSingleItemAnswerEvent;
        UpdateMoneyUI();
    }

    protected override void OnRemoveListener()
    {
        GameBackend.playerBuyItemAnswerEvent -= OnPlayerBuyItemAnswerEvent;
        GameBackend.playerChangeEquipNotifyEvent -= OnPlayerChangeEquipNotifyEvent;
        GameBackend.playerChangeEquipAnswerEvent -= OnPlayerChangeEquipAnswerEvent;
        GameBackend.updateMoneyEvent -= OnUpdateMoneyEvent;
        GameBackend.itemListUpdateEvent -= OnItemListUpdate;
        GameBackend.playerRecycleItemAnswerEvent -= OnPlayerRecycleItemAnswerEvent;
        GameBackend.PlayerRecycleSingleItemAnswerEvent -= OnPlayerRecycleSingleItemAnswerEvent;
    }
    /// <summary>
    /// Re-shows the remembered backpack category from the cached lists. The lists only change when
    /// itemListUpdateEvent delivers a new item list.
    /// </summary>
    void OnPlayerRecycleSingleItemAnswerEvent(protocol.v2.PlayerRecycleSingleItemAnswer obj)
    {
        TabButtonBackpackClick(shopTabs);//重置背包状态
    }
    /// <summary>
    /// Only a successful recycle gets a prompt, but the backpack view refreshes in every case.
    /// </summary>
    void OnPlayerRecycleItemAnswerEvent(protocol.v2.PlayerRecycleItemAnswer obj)
    {
        if (obj.state == protocol.v2.RecycleType.RECYCLE_SUCCESS)
        {
            MessageBox.Prompt(L10N.Localize("回收成功"), 3f);
        }
        TabButtonBackpackClick(shopTabs);//重置背包状态
    }
    void OnUpdateMoneyEvent()
    {
        UpdateMoneyUI();
    }
    /// <summary>
    /// On success, the server's equip info becomes the saved baseline that revert and the
    /// back-button comparison use.
    /// </summary>
    void OnPlayerChangeEquipAnswerEvent(protocol.v2.PlayerChangeEquipAnswer obj)
    {
        if (obj.isSuccess)
        {
            MessageBox.Prompt(L10N.Localize("保存装扮成功"), 3f);
            DataPool.Instance.localPlayer.equips = obj.equip;//更新本地装备数据
        }
        else
        {
            MessageBox.Prompt(L10N.Localize("保存装扮失败"), 3f);
        }
    }


    /// <summary>
    /// Server-pushed equip changes update the same baseline silently.
    /// </summary>
    void OnPlayerChangeEquipNotifyEvent(protocol.v2.PlayerChangeEquipNotify obj)
    {
        DataPool.Instance.localPlayer.equips = obj.equip;//更新本地装备数据
    }

    /// <summary>
    /// Whether clothes were pending must be read before the carts are cleared, and the carts are
    /// cleared whether or not the purchase succeeded. Because clothCartList is already empty when
    /// OnBtn_saveEquipClick runs, it sends the equip request instead of reopening the cart.
    /// </summary>
    void OnPlayerBuyItemAnswerEvent(protocol.v2.PlayerBuyItemAnswer obj)
    {
        bool isHavepurchasedClothes = clothCartList.Count > 0 ? true : false;//保存之前是否有服装需要购买
        clothCartList.Clear();
        otherCartList.Clear();
        SetClothesItemNum();
        if (obj.isSuccess && isHavepurchasedClothes)
        {
            OnBtn_saveEquipClick(null);
        }
        if (shopOrBackpack == ShopOrBackpack.backpack)
            TabButtonBackpackClick(shopTabs);//重置背包状态
    }
    /// <summary>
    /// Both dress tab buttons start on the all category, so any earlier sub-category choice is
    /// dropped.
    /// </summary>
    void OnBtn_shopDressClick(PointerEventData obj)
    {
        shopOrBackpack = ShopOrBackpack.shop;
        TabButtonClick(CategoryLabel.all,shopOrBackpack);
    }
    void OnBtn_shopPropsClick(PointerEventData obj)
    {
        shopOrBackpack = ShopOrBackpack.shop;
        TabPropsButtonClick(shopOrBackpack);
    }
    void OnBtn_backpackDressClick(PointerEventData obj)
    {
        shopOrBackpack = ShopOrBackpack.backpack;
        TabButtonClick(CategoryLabel.all,shopOrBackpack);
    }
    /// <summary>
    /// The filter panel receives this screen and the current mode, presumably to call
    /// TabButtonClick back with a category.
    /// </summary>
    void OnBtn_filtrateClick(PointerEventData obj)
    {
        panel_filtrate.SetData(this,shopOrBackpack);
    }
    /// <summary>
    /// ListView row callback for shop entries. The flag is true while no entry is selected.
    /// </summary>
    void OnItemUpdate(GameObject item, object data)
    {
        item.GetOrAdd<ShopItemClick>().SetData((StoreConfigData)data, this, currentStoreConfigData == null ? true : false);
    }
    /// <summary>
    /// Row callback for backpack entries; it passes the owned Item rather than a store entry.
    /// </summary>
    void OnBackpackItemUpdate(GameObject item, object data)
    {
        item.GetOrAdd<ShopItemClick>().SetData((Item)data, this, currentStoreConfigData == null ? true : false);
    }
    /// <summary>
    /// Clears the selection and both dress button roots, then enables only the root for the
    /// requested mode. In backpack mode, recycle and renew stay hidden until OnBackpackDressChange
    /// decides which one applies to the chosen item.
    /// </summary>
    public void TabButtonClick(CategoryLabel tabs, ShopOrBackpack tempShopOrBackpack)
    {
        currentStoreConfigData = null;
        Comp_shopButtonRootInDressPage.SetActive(false);
        Comp_backpackButtonRootInDressPage.SetActive(false);
        Comp_propsRoot.SetActive(false);
        Comp_dressRoot.SetActive(true);
        Btn_filtrate.SetActive(true);
        switch (tempShopOrBackpack)
        {
            case ShopOrBackpack.shop:
                Comp_shopButtonRootInDressPage.SetActive(true);
                TabButtonShopClick(tabs);
                break;
            case ShopOrBackpack.backpack:
                Comp_backpackButtonRootInDressPage.SetActive(true);
                Btn_recycle.SetActive(false);
                Btn_renew.SetActive(false);
                TabButtonBackpackClick(tabs);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// On the props page the shop list comes straight from the config and has no filter. In the
    /// backpack, an empty props list also clears the detail panel through OnPropsItemClick(null).
    /// </summary>
    public void TabPropsButtonClick(ShopOrBackpack tempShopOrBackpack)
    {
        currentStoreConfigData = null;
        Comp_shopButtonRootInPropsPage.SetActive(false);
        Comp_backpackButtonRootInPropsPage.SetActive(false);
        Comp_propsRoot.SetActive(true);
        Comp_dressRoot.SetActive(false);
        Btn_filtrate.SetActive(true);
        switch (tempShopOrBackpack)
        {
            case ShopOrBackpack.shop:
                Comp_shopButtonRootInPropsPage.SetActive(true);
                Btn_filtrate.SetActive(false);
                listView_item.InitListView(ConfigManager.StoreConfig.propsList, OnItemUpdate);
                ShowNoCategoryTip(ConfigManager.StoreConfig.propsList.Count, true);
                break;
            case ShopOrBackpack.backpack:
                Comp_backpackButtonRootInPropsPage.SetActive(true);
                if (propsList.Count <= 0)
                {
                    OnPropsItemClick(null);
                }
                listView_item.InitListView(propsList, OnBackpackItemUpdate);
                ShowNoCategoryTip(propsList.Count, true);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Shop dress lists are indexed by the player's sex. A label with no case here, such as rahmen,
    /// leaves the new empty list, so the empty-category tip appears.
    /// </summary>
    void TabButtonShopClick(CategoryLabel tabs)
    {
        Btn_randomMatch.SetActive(true);
        List<StoreConfigData> tempStoreConfigList = new List<StoreConfigData>();
        switch (tabs)
        {
            case CategoryLabel.all:
                tempStoreConfigList = ConfigManager.StoreConfig.allSellDressList[DataPool.Instance.localPlayer.sex];
                break;
            case CategoryLabel.hair:
                tempStoreConfigList = ConfigManager.StoreConfig.hairList[DataPool.Instance.localPlayer.sex];
                break;
            case CategoryLabel.face:
                tempStoreConfigList = ConfigManager.StoreConfig.faceList[DataPool.Instance.localPlayer.sex];
                break;
            case CategoryLabel.ear:
                tempStoreConfigList = ConfigManager.StoreConfig.earList[DataPool.Instance.localPlayer.sex];
                break;
            case CategoryLabel.eye:
                tempStoreConfigList = ConfigManager.StoreConfig.eyeList[DataPool.Instance.localPlayer.sex];
                break;
            case CategoryLabel.faceBelow:
                tempStoreConfigList = ConfigManager.StoreConfig.faceBelowList[DataPool.Instance.localPlayer.sex];
                break;
            case CategoryLabel.faceMiddle:
                tempStoreConfigList = ConfigManager.StoreConfig.faceMiddleList[DataPool.Instance.localPlayer.sex];
                break;
            case CategoryLabel.faceUp:
                tempStoreConfigList = ConfigManager.StoreConfig.faceUpList[DataPool.Instance.localPlayer.sex];
                break;
            case CategoryLabel.hairOrnament:
                tempStoreConfigList = ConfigManager.StoreConfig.hairOrnamentList[DataPool.Instance.localPlayer.sex];
                break;
            default:
                break;
        }
        listView_item.InitListView(tempStoreConfigList, OnItemUpdate);
        ShowNoCategoryTip(tempStoreConfigList.Count, false);
    }
    /// <summary>
    /// Hands the cached category list itself to the list view, not a copy. A later OnItemListUpdate
    /// clears and refills that same object.
    /// </summary>
    void TabButtonBackpackClick(CategoryLabel tabs)
    {//背包按钮事件
        shopTabs = tabs;
        Btn_randomMatch.SetActive(false);
        List<Item> tempList = new List<Item>();
        switch (tabs)
        {
            case CategoryLabel.all:
                tempList = clothesList;
                break;
            case CategoryLabel.hair:
                tempList = hairList;
                break;
            case CategoryLabel.face:
                tempList = faceList;
                break;
            case CategoryLabel.ear:
                tempList = earList;
                break;
            case CategoryLabel.eye:
                tempList = eyeList;
                break;
            case CategoryLabel.faceBelow:
                tempList = faceBelowList;
                break;
            case CategoryLabel.faceMiddle:
                tempList = faceMiddleList;
                break;
            case CategoryLabel.faceUp:
                tempList = faceUpList;
                break;
            case CategoryLabel.hairOrnament:
                tempList = hairOrnamentList;
                break;
            case CategoryLabel.rahmen:
                tempList = rahmenList;
                break;
            default:
                break;
        }
        listView_item.InitListView(tempList, OnBackpackItemUpdate);
        ShowNoCategoryTip(tempList.Count,false);
    }
    /// <summary>
    /// A count of zero or less shows the tip. On the props page an empty list also swaps back to
    /// the dress root, so the tip appears over the dress panel; a non-empty list only hides the tip
    /// and leaves the roots as the caller set them.
    /// </summary>
    void ShowNoCategoryTip(int count, bool isProp)
    {
        if (count <= 0)
        {
            Comp_Tips.SetActive(true);
            if (isProp)
            {
                Comp_propsRoot.SetActive(false);
                Comp_dressRoot.SetActive(true);
            }
        }
        else
        { Comp_Tips.SetActive(false); }
    }
    //restore the current player's saved equips
    void OnBtn_revertEquipClick(PointerEventData obj)
    {
        // Uses the server-confirmed equips in localPlayer, not the preview's current state.
        RevertEquip(DataPool.Instance.localPlayer.equips);
    }
    /// <summary>
    /// Dresses the preview with the given equips and drops only the pending clothing purchases;
    /// otherCartList is kept. It then clears the selection and redraws the indicators without
    /// adding animation listeners.
    /// </summary>
    void RevertEquip(protocol.v2.EquipInfo equips)
    {
        DressHelper.ChangeDress(equips, customizableCharacter);
        clothCartList.Clear();
        SetClothesItemNum();
        currentStoreConfigData = null;
        SetMiniCategory(false);
    }
    //save the current dress
    void OnBtn_saveEquipClick(PointerEventData obj)
    {
        if (clothCartList.Count > 0)
        {
            ShoppingCarUI.ShowUI(this);
        }
        else
        {
            GameBackend.PlayerChangeEquipRequest(customizableCharacter.GetCurrentEquipInfo());
        }
    }
    /// <summary>
    /// A sex of 0 selects the female pool and any other value the male pool. The preview is first
    /// reset to the template's initial equip, which also empties clothCartList. Each configured
    /// code is then tried on through OnShopDressChange, and unknown codes are skipped. A removable
    /// piece that the template already wears is toggled off by that call rather than kept.
    /// </summary>
    void OnBtn_randomMatchClick(PointerEventData obj)
    {
        List<SystemSettingConfig.RandomClothesConfig.SingleRandomDress> singleRandomDressList = new List<SystemSettingConfig.RandomClothesConfig.SingleRandomDress>();
        if (DataPool.Instance.localPlayer.sex == 0)
        {//femal
            singleRandomDressList = ConfigManager.SystemSettingConfig.randomClothesConfig.randomFemaleDress;
        }
        else
        {//mail
            singleRandomDressList = ConfigManager.SystemSettingConfig.randomClothesConfig.randomMaleDress;
        }
        if (singleRandomDressList.Count == 0)
        {
            MessageBox.Prompt(L10N.Localize("没有配置随机服装"));
            return;
        }
        int randomIndex = UnityEngine.Random.Range(0, singleRandomDressList.Count);
        List<string> randomDress = singleRandomDressList[randomIndex].singleRandomDressList;

        RevertEquip(ConfigManager.SystemSettingConfig.templateRoleConfig.GetInitEquip(DataPool.Instance.localPlayer.sex));

        for (int i = 0; i < randomDress.Count; i++)
        {
            StoreConfigData storeConfigData = ConfigManager.StoreConfig.GetStoreConfigDataByCode(randomDress[i]);
            if (storeConfigData != null)
            {
                OnShopDressChange(storeConfigData);
            }
        }

    }
    /// <summary>
    /// Runs only for a dress item with more than one copy and a selected entry. The value per copy
    /// is the last dayPriceList price times recycleMul, truncated before multiplying by the spare
    /// copies. For example, a price of 100 and recycleMul 0.3 give 30, and Count 3 gives 60. Gem
    /// items count toward the gem total, otherwise gold items toward gold.
    /// </summary>
    void OnBtn_recycleClick(PointerEventData obj)
    {
        if ((currentItem.Count > 1) && (currentItem.Info.IsDress) && (currentStoreConfigData != null))
        {
            //单个需要回收物品回收成功
            float tempGold = 0;
            float tempgem = 0;
            if (currentStoreConfigData.IsNeedGem)
            {
                tempgem += currentStoreConfigData.dayPriceList[currentStoreConfigData.dayPriceList.Count - 1].price * currentStoreConfigData.recycleMul;

            }
            else if (currentStoreConfigData.IsNeedGold)
            {
                tempGold += currentStoreConfigData.dayPriceList[currentStoreConfigData.dayPriceList.Count - 1].price * currentStoreConfigData.recycleMul;
            }
            tempgem = (int)tempgem * (currentItem.Count - 1);
            tempGold = (int)tempGold * (currentItem.Count - 1);
            MessageBox.MsgBox( string.Format(L10N.Localize("此重复物品可分解成\n金币：{0},金水：{1},\n您是否确定分解"),tempGold,tempgem), null, true, (sure) =>
            {
                if (sure)
                {
                    GameBackend.PlayerRecycleSingleItemRequest(currentItem.ID);

                }

            });
        }
    }
    /// <summary>
    /// Each occurrence of a code after its first is a duplicate; three copies of one code add it to
    /// tempCodeList twice. Each duplicate is valued at its first dayPriceList price times
    /// recycleMul, and the totals are truncated only for display. The request itself carries no
    /// codes.
    /// </summary>
    void RecycleAllItem()
    {
        List<string> tempCodeList = new List<string>();
        List<string> tempTotalCodeList = new List<string>();
        for (int i = 0; i < DataPool.Instance.myItems.Count; i++)
        {
            if (tempTotalCodeList.Contains(DataPool.Instance.myItems[i].Info.code))
            {
                //重复
                tempCodeList.Add(DataPool.Instance.myItems[i].Info.code);
            }
            else
            {
                tempTotalCodeList.Add(DataPool.Instance.myItems[i].Info.code);
            }

        }
        float tempGold = 0;
        float tempgem = 0;
        for (int i = 0; i < tempCodeList.Count; i++)
        {
            StoreConfigData storeConfigData = ConfigManager.StoreConfig.GetStoreConfigDataByCode(tempCodeList[i]);
            if (storeConfigData != null)
            {

                if (storeConfigData.IsNeedGem)
                {
                    tempgem += storeConfigData.dayPriceList[0].price * storeConfigData.recycleMul;
                }
                else if (storeConfigData.IsNeedGold)
                {
                    tempGold += storeConfigData.dayPriceList[0].price * storeConfigData.recycleMul;
                }
            }
        }

        // Stops with a prompt when no duplicate has a gem or gold value.
        if (tempGold <= 0 && tempgem <= 0)
        {
            MessageBox.Prompt(L10N.Localize("没有可分解的物品"));
            return;
        }
        MessageBox.MsgBox(string.Format(L10N.Localize("此重复物品可分解成金币：{0}，\n金水：{1},您是否确定分解"),(int)tempGold,(int)tempgem), null, true, (sure) =>
        {
            if (sure)
            {
                GameBackend.PlayerRecycleItemRequest();

            }

        });

    }
    /// <summary>
    /// Renewal only applies in backpack mode with an entry selected, which OnBackpackDressChange
    /// sets for timed items. It queues the entry in otherCartList.
    /// </summary>
    void OnBtn_renewClick(PointerEventData obj)
    {
        if (currentStoreConfigData != null && shopOrBackpack == ShopOrBackpack.backpack)
            SetOtherCartList(currentStoreConfigData);
    }

    void OnBtn_AddToCartClick(PointerEventData obj)
    {
        SetOtherCartList(currentStoreConfigData);
    }

    /// <summary>
    /// Queues the selected entry and then opens the cart. With nothing selected, the cart still
    /// opens if other items are already queued.
    /// </summary>
    void OnBtn_buyNowClick(PointerEventData obj)
    {
        SetOtherCartList(currentStoreConfigData);
        OnBtn_shoppingCartClick(null);
    }

    /// <summary>
    /// Both currency icons open VipUI with the same argument.
    /// </summary>
    void OnImg_goldClick(PointerEventData obj)
    {
        VipUI.ShowUI(false);
    }
    void OnImg_diamondClick(PointerEventData obj)
    {
        VipUI.ShowUI(false);
    }
    /// <summary>
    /// SetClothesItemNum also refreshes the badge, so the count it returns is the same one the
    /// player sees.
    /// </summary>
    void OnBtn_shoppingCartClick(PointerEventData obj)
    {
        if (SetClothesItemNum() == 0)
        {
            MessageBox.Prompt("您未添加任何物品到购物车");
            return;
        }
        ShoppingCarUI.ShowUI(this);
    }
    /// <summary>
    /// The outfit counts as changed when the saved and preview equip maps differ in size, or when a
    /// saved key is missing or has another value in the preview. For example, saved {hair:A, eye:B}
    /// against preview {hair:A, eye:C} is a change. A non-empty cart takes priority and warns that
    /// leaving clears it; otherwise unsaved changes ask for confirmation before PopUI.
    /// </summary>
    void OnBtn_backClick(PointerEventData obj)
    {
        bool isEquipChanged =false;
        protocol.v2.EquipInfo currentEquip = customizableCharacter.GetCurrentEquipInfo();
        if (DataPool.Instance.localPlayer.equips.equipMap.Count != currentEquip.equipMap.Count)
        {
            isEquipChanged = true;
        }
        else
        {
            for (int i = 0; i < DataPool.Instance.localPlayer.equips.equipMap.Count; i++)
            {
                var matchEquip = currentEquip.equipMap.Find(info => info.key == DataPool.Instance.localPlayer.equips.equipMap[i].key);
                if (matchEquip != null)
                {
                    if (DataPool.Instance.localPlayer.equips.equipMap[i].value != matchEquip.value)
                    {
                        isEquipChanged = true;
                        break;
                    }
                }
                else
                {
                    isEquipChanged = true;
                    break;
                }
            }
        }
        if (SetClothesItemNum() > 0)//退出页面添加对是否保存的提示
        {//改变了服装 不管背包是否改变 退出时要保存服装
            MessageBox.MsgBox(L10N.Localize("退出将会清空购物车物品，\n是否离开?"), string.Empty, true, (sure) =>
            {
                if (sure)
                {
                    GUIManager.Instance.PopUI();
                }

            });
        }
        else
        {
            if (isEquipChanged)
            {
                MessageBox.MsgBox(L10N.Localize("装扮暂未保存，是否离开？"), string.Empty, true, (sure) =>
                {
                    if (sure)
                    {
                        GUIManager.Instance.PopUI();
                    }

                });
            }
            else
            {
                GUIManager.Instance.PopUI();
            }
        }
    }

    /// <summary>
    /// Hides the badge's parent at zero, otherwise writes the count. It returns the RealCartList
    /// count for callers that gate on an empty cart.
    /// </summary>
    int SetClothesItemNum()
    {
        int realCartListCount = RealCartList().Count;
        if (realCartListCount == 0)
        {
            Lbl_carItemNum.parent.SetActive(false);
        }
        else
        {
            Lbl_carItemNum.parent.SetActive(true);
            Lbl_carItemNum.SetText(realCartListCount.ToString());
        }
        return realCartListCount;
    }

    /// <summary>
    /// A null list is logged and the previous lists are kept. Every dress item goes into
    /// clothesList and into at most one category list, and props go into propsList. This only
    /// rebuilds the cached lists; the visible list changes on the next tab call.
    /// </summary>
    public virtual void OnItemListUpdate(List<Item> itemList)
    {
        if (itemList == null)
        {
            Debug.LogError("背包数据没下发");
            return;
        }
        //重建物品列表
        rahmenList.Clear();
        clothesList.Clear();
        earList.Clear();
        eyeList.Clear();
        faceList.Clear();
        faceBelowList.Clear();
        faceMiddleList.Clear();
        faceUpList.Clear();
        hairList.Clear();
        hairOrnamentList.Clear();
        propsList.Clear();
        for (int i = 0; i < itemList.Count; ++i)
        {
            if (itemList[i].Info.IsDress)
            {
                clothesList.Add(itemList[i]);

                // A failed element lookup is logged with the item code. The item stays in
                // clothesList, so it still appears under the all category.
                try
                {
                    CategoryLabel elementType = ConfigManager.ElementsDB.GetCharacterElementById(itemList[i].Info.childID).categoryLabel;
                    if (elementType == CategoryLabel.rahmen)
                    {
                        rahmenList.Add(itemList[i]);
                    }
                    else if (elementType == CategoryLabel.ear)
                    {
                        earList.Add(itemList[i]);
                    }
                    else if (elementType == CategoryLabel.eye)
                    {
                        eyeList.Add(itemList[i]);
                    }
                    else if (elementType == CategoryLabel.face)
                    {
                        faceList.Add(itemList[i]);
                    }
                    else if (elementType == CategoryLabel.faceBelow)
                    {
                        faceBelowList.Add(itemList[i]);
                    }
                    else if (elementType == CategoryLabel.faceMiddle)
                    {
                        faceMiddleList.Add(itemList[i]);
                    }
                    else if (elementType == CategoryLabel.faceUp)
                    {
                        faceUpList.Add(itemList[i]);
                    }
                    else if (elementType == CategoryLabel.hair)
                    {
                        hairList.Add(itemList[i]);
                    }
                    else if (elementType == CategoryLabel.hairOrnament)
                    {
                        hairOrnamentList.Add(itemList[i]);
                    }
                }
                catch (Exception)
                {
                    Debug.LogError(itemList[i].Info.code);
                }


            }
            else if (itemList[i].Info.IsProps)
            {
                propsList.Add(itemList[i]);
            }
        }

    }

    /// <summary>
    /// Builds the preview under Comp_equipsBox and dresses it with the saved equips. It must run
    /// before SetMiniCategory and before any try-on.
    /// </summary>
    void InitEquips()
    {
        customizableCharacter = CustomizableCharacter.CreateEquips(transform.Find("Comp_topUI/Comp_dressRoot/Comp_equipsVipBox/Comp_equipsBox"));
        DressHelper.ChangeDress(DataPool.Instance.localPlayer.equips, customizableCharacter);
    }
    /// <summary>
    /// Dictionary.Add throws on a duplicate key, so this can run only once per instance.
    /// </summary>
    void InitShopTabs()
    {//初始化小图标只需执行一次
        miniCategoryDic.Add(CategoryLabel.ear, Comp_ear);
        miniCategoryDic.Add(CategoryLabel.eye, Comp_eye);
        miniCategoryDic.Add(CategoryLabel.face, Comp_face);
        miniCategoryDic.Add(CategoryLabel.faceBelow, Comp_faceBelow);
        miniCategoryDic.Add(CategoryLabel.faceMiddle, Comp_faceMiddle);
        miniCategoryDic.Add(CategoryLabel.faceUp, Comp_faceUp);
        miniCategoryDic.Add(CategoryLabel.hair, Comp_hair);
        miniCategoryDic.Add(CategoryLabel.hairOrnament, Comp_hairOrnament);
    }
    /// <summary>
    /// Pass true only once, as SetData does: each true call adds another listener that hides the
    /// animation when it finishes. The method hides every indicator, then shows those whose
    /// category the preview currently wears.
    /// </summary>
    void SetMiniCategory(bool isAddActity)
    {
        foreach (var item in miniCategoryDic)
        {
            if (isAddActity)
            {
                item.Value.Find("Img_animation").GetComponent<USpriteAnimation>().onFinished.AddListener(() =>
                {
                    item.Value.Find("Img_animation").SetActive(false);
                });
            }
            item.Value.SetActive(false);
        }
        var elements = customizableCharacter.GetCurrentConfig();
        foreach (var item in elements)
        {
            if (item.Value != null && miniCategoryDic.ContainsKey(item.Value.categoryLabel))
            {
                miniCategoryDic[item.Value.categoryLabel].SetActive(true);
            }
        }
    }
    /// <summary>
    /// A piece that cannot be taken off is replaced with the saved equip's store entry for its
    /// element category, so OnShopDressChange puts the saved piece back instead of toggling it off.
    /// The callback runs after the change.
    /// </summary>
    public void TakeOffElementCategory(StoreConfigData _storeConfigData, Action callback)
    {
        CharacterElement element = ConfigManager.ElementsDB.GetCharacterElementById(_storeConfigData.itemInfo.childID);
        if (!element.CanTakeOff)//不可脱下
        {
            var matchInfo = DataPool.Instance.localPlayer.equips.equipMap.Find(info => { return info.key == (int)element.category; });
            if (matchInfo != null)
            {
                string matchPart = matchInfo.value;
                _storeConfigData = ConfigManager.StoreConfig.GetStoreConfigDataByCode(matchPart);
            }
        }
        OnShopDressChange(_storeConfigData);
        if (callback != null)
            callback();
    }
    /// <summary>
    /// A timed item that is still sold gets the renew button; if TotalHours is negative it counts
    /// as expired, and the method returns before the try-on with the entry kept for renewal.
    /// Otherwise only items with more than one copy get recycle, so timed items never show it.
    /// </summary>
    public void OnBackpackDressChange(Item _item, StoreConfigData _storeConfigData)
    {
        currentItem = _item;
        Btn_recycle.SetActive(false);
        Btn_renew.SetActive(false);
        if (currentItem.validityTime != 0 && _storeConfigData.openBuy)
        {//时限物品可续费 item.validityTime
            Btn_renew.SetActive(true);
            if (GameData.Instance.GetDifferenceDateTimeByMilliseconds(DataPool.Instance.ServerTimeUtc, currentItem.validityTime).TotalHours < 0)//物品过期
            {//过期物品只能续费 无法试穿
                currentStoreConfigData = _storeConfigData;//续费要用到
                return;
            }
        }
        else if (currentItem.Count > 1)
        {
            Btn_recycle.SetActive(true);
        }
        OnShopDressChange(_storeConfigData);
    }
    //try to change,needSave to localplayer if buy in shoppingscar
    public void OnShopDressChange(StoreConfigData _storeConfigData)
    {
        StoreConfigData storeConfigData = _storeConfigData;
        currentStoreConfigData = _storeConfigData;
        CharacterElement element = ConfigManager.ElementsDB.GetCharacterElementById(storeConfigData.itemInfo.childID);
        bool unloadPart = false;
        if (customizableCharacter)
        {
            if (element.CanTakeOff)
            {//脱下
                CharacterElement currentPart = customizableCharacter.GetCurrent(element.category);
                if (currentPart == element)
                {
                    customizableCharacter.ChangeElement(null, element.category);
                    unloadPart = true;
                }
                else
                {
                    customizableCharacter.ChangeElement(element);
                }

            }
            else
            {//不可脱下
                customizableCharacter.ChangeElement(element);
            }

            if (unloadPart)
            {
                SetClothCartList(element.category, null);
            }
            else
            {
                SetClothCartList(element.category, storeConfigData);
            }
        }
        SetMiniCategory(false);
    }
    /// <summary>
    /// A null entry just clears the category. An owned code needs no purchase, so any pending entry
    /// for that category is removed. An unowned code plays its indicator animation and takes the
    /// category slot. Afterwards, categories listed in the element's hideCategorys are dropped from
    /// the cart, so a piece that hides hair cancels a pending hair purchase.
    /// </summary>
    void SetClothCartList(CharacterElement.ElementCategory category, StoreConfigData storeConfigData)
    {
        if (storeConfigData == null)
        {
            clothCartList.Remove(category);
            SetClothesItemNum();
            return;
        }
        CharacterElement element = ConfigManager.ElementsDB.GetCharacterElementById(storeConfigData.itemInfo.childID);
        Item itemInfo = DataPool.Instance.myItems.Find(info => info.Info.code == storeConfigData.code);

        if (itemInfo == null)//背包没有的
        {
            if (miniCategoryDic.ContainsKey(element.categoryLabel))
            {
                //装备特效部分
                var animation = miniCategoryDic[element.categoryLabel].Find("Img_animation").GetComponent<USpriteAnimation>();
                animation.transform.SetActive(true);
                animation.enabled = true;
                animation.ResetToBeginning();
            }

            clothCartList[category] = storeConfigData;
        }
        else if (clothCartList.ContainsKey(category))
        {
            clothCartList.Remove(category);
        }
        //添加隐藏部件
        if (element != null)
        {
            foreach (var item in element.hideCategorys)
            {
                //不管之前是什么都是隐藏 背包（服装） 商店（服装）
                if (clothCartList.ContainsKey(item))
                {//为回收或服装冲突做处理
                    clothCartList.Remove(item);
                }
            }
        }
        SetClothesItemNum();
    }
    /// <summary>
    /// Null is ignored. The prompt and the add happen only the first time an entry is queued, while
    /// the badge refreshes every time.
    /// </summary>
    void SetOtherCartList(StoreConfigData storeConfigData)
    {
        if (storeConfigData == null)
            return;
        if (!otherCartList.Contains(storeConfigData))
        {
            MessageBox.Prompt(string.Format(L10N.Localize("添加<color=#fec017>{0}</color>进入购物车"),storeConfigData.name));
            otherCartList.Add(storeConfigData);
        }
        SetClothesItemNum();
    }
    /// Merges clothCartList with a copy of otherCartList
    public List<StoreConfigData> RealCartList()
    {
        List<StoreConfigData> realShoppingCarList = new List<StoreConfigData>();
        List<StoreConfigData> otherCartListTemp = new List<StoreConfigData>();
        otherCartListTemp.AddRange(otherCartList);
        foreach (var item in clothCartList)
        {
            StoreConfigData hasMatchItem = otherCartListTemp.Find(info => info.code == item.Value.code);
            if (hasMatchItem != null)
            {
                otherCartListTemp.Remove(hasMatchItem);
            }
            else
            {
                realShoppingCarList.Add(item.Value);
            }
        }
        realShoppingCarList.AddRange(otherCartListTemp);
        return realShoppingCarList;
    }

    /// <summary>
    /// Null clears the name, description and icon. The icon view is detached before Destroy because
    /// Unity destroys objects only at the end of the frame, and a lookup in Img_IconBox in the same
    /// frame would otherwise still find it.
    /// </summary>
    public void OnPropsItemClick(StoreConfigData _storeConfigData)
    {
        currentStoreConfigData = _storeConfigData;
        if (_storeConfigData == null)
        {
            Lbl_name.SetText(string.Empty);
            Lbl_des.SetText(string.Empty);
            ItemIconView _ItemIconView = Img_IconBox.GetComponentInChildren<ItemIconView>(true);
            if (_ItemIconView)
            {
                _ItemIconView.transform.SetParent(null, false);
                GameObject.Destroy(_ItemIconView.gameObject);
                _ItemIconView = null;
            }
        }
        else
        {
            Lbl_name.SetText(currentStoreConfigData.name);
            Lbl_des.SetText(currentStoreConfigData.desc);
            // Fetches an existing icon view under Img_IconBox or creates one, drawn at the large
            // size with this entry's icon.
            ItemIconView.GetOrCreateIconView (Img_IconBox, _storeConfigData.itemInfo.icon, ItemIconView.IconSize.Large);
        }
    }

    /// <summary>
    /// The order matters here. The backpack lists are filled from DataPool, the preview is created,
    /// and the indicator map is filled before SetMiniCategory(true) reads both. Only then is the
    /// first dress tab shown.
    /// </summary>
    public void SetData()
    {
        GuideUI.ShowUI(2);
        OnItemListUpdate(DataPool.Instance.myItems);
        Lbl_playerName.SetText(DataPool.Instance.localPlayer.name);
        InitEquips();
        InitShopTabs();
        SetMiniCategory(true);
        TabButtonClick(CategoryLabel.all, shopOrBackpack);
        UpdateMoneyUI();
    }
    /// <summary>
    /// The diamond label shows localPlayer.money and the gold label shows localPlayer.gold.
    /// </summary>
    void UpdateMoneyUI()
    {
        Lbl_diamondNum.SetText(DataPool.Instance.localPlayer.money.ToString());
        Lbl_goldNum.SetText(DataPool.Instance.localPlayer.gold.ToString());
    }
    /// <summary>
    /// Loads the ShopUI prefab through GUIManager and calls SetData on its script once it is
    /// loaded.
    /// </summary>
    public static void ShowUI()
    {
        PriteNor.GUIManager.Instance.LoadUI<ShopUI>("ShopUI", (script) =>
        {
            script.SetData();
        }, true);
    }

}

/*
 * Store screen that shows the player's money and gold, lists of diamond and gold offers, and the
 * VIP levels. ShowUI loads the screen and calls SetData, which fills labels, VIP rows and both
 * shop grids; OnAddListener and OnRemoveListener connect backend events that refresh these parts.
 * A diamond click starts an external payment: on the Normal platform it opens a panel of payment
 * methods and keeps the chosen offer in storeConfigData until a method button is pressed, while
 * other platforms pay at once. A gold click asks for confirmation and then sends an in-game buy
 * request paid with money.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using PriteNor;
using UnityEngine.UI;
using System.Collections.Generic;
using protocol.v2;

public class VipUI : UIBase
{
    private Transform Btn_back;

    private Transform Lbl_diamondNum;
    private Transform Btn_AddDiamond;
    private Transform Lbl_goldNum;
    private Transform Btn_AddGold;

    private RectTransform grid;

    private Transform Comp_goldItem;
    private Transform Comp_goldGrid;

    private Transform Comp_diamondItem;
    private Transform Comp_diamondGrid;

    private Transform Comp_vipItem;
    private Transform Comp_vipGrid;

    private Transform Btn_seeVIP;
    private Transform Comp_payMeans;
    private Transform mask;
    private Transform Btn_weChat;
    private Transform Btn_alipay;

    /// <summary>
    /// The diamond offer clicked last; the payment method buttons read it.
    /// </summary>
    private StoreConfigData storeConfigData = new StoreConfigData();
    /// <summary>
    /// Looks up children by fixed paths. The back and VIP buttons are hooked here once, while the
    /// pay-panel buttons and backend events are hooked in OnAddListener so that OnRemoveListener
    /// can unhook them.
    /// </summary>
    private void Awake()
    {

        Btn_back = transform.Find("Comp_topUI/Btn_back");

        Lbl_diamondNum = transform.Find("Comp_topUI/Img_diamond/Lbl_diamondNum");
        Btn_AddDiamond = transform.Find("Comp_topUI/Img_diamond/Btn_AddDiamond");

        Lbl_goldNum = transform.Find("Comp_topUI/Img_gold/Lbl_goldNum");
        Btn_AddGold = transform.Find("Comp_topUI/Img_gold/Btn_AddGold");
        grid = transform.Find("Comp_scroll/grid").GetComponent<RectTransform>();

        Comp_goldItem = transform.Find("Comp_scroll/grid/Comp_goldPanel/Comp_goldItem");
        Comp_goldGrid = transform.Find("Comp_scroll/grid/Comp_goldPanel/Comp_goldGrid");

        Comp_diamondItem = transform.Find("Comp_scroll/grid/Comp_diamondPanel/Comp_diamondItem");
        Comp_diamondGrid = transform.Find("Comp_scroll/grid/Comp_diamondPanel/Comp_diamondGrid");


        Comp_vipItem = transform.Find("Comp_scroll/grid/Comp_vipPanel/Comp_vipItem");
        Comp_vipGrid = transform.Find("Comp_scroll/grid/Comp_vipPanel/Comp_vipGrid");

        Btn_seeVIP = transform.Find("Comp_scroll/grid/Comp_vipPanel/Comp_selfData/Btn_seeVIP");

        Comp_payMeans = transform.Find("Comp_payMeans");
        mask = transform.Find("Comp_payMeans/mask");
        Btn_weChat = transform.Find("Comp_payMeans/Btn_weChat");
        Btn_alipay = transform.Find("Comp_payMeans/Btn_alipay");

        Btn_seeVIP.GetOrAdd<uEventListener>().PointerClicked += OnBtn_seeVIPClick;
        Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backClick;
    }
    protected override void OnAddListener()
    {
        mask.GetOrAdd<uEventListener>().PointerClicked += OnMaskClick;
        Btn_weChat.GetOrAdd<uEventListener>().PointerClicked += OnBtn_weChatClick;
        Btn_alipay.GetOrAdd<uEventListener>().PointerClicked += OnBtn_alipayClick;

        GameBackend.updateMoneyEvent += OnUpdateMoneyEvent;
        GameBackend.playerBuyItemAnswerEvent += OnPlayerBuyItemAnswerEvent;
        GameBackend.updateRechargeEvent += OnUpdateRechargeEvent;
    }

    protected override void OnRemoveListener()
    {
        mask.GetOrAdd<uEventListener>().PointerClicked -= OnMaskClick;
        Btn_weChat.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_weChatClick;
        Btn_alipay.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_alipayClick;
        GameBackend.updateMoneyEvent -= OnUpdateMoneyEvent;
        GameBackend.playerBuyItemAnswerEvent -= OnPlayerBuyItemAnswerEvent;
        GameBackend.updateRechargeEvent -= OnUpdateRechargeEvent;

    }
    private void OnUpdateRechargeEvent()
    {
        // Fills the label with the local player's recharge total and VIP level.
        transform.Find("Comp_scroll/grid/Comp_vipPanel/Comp_selfData/Lbl_selfDes").SetText(string.Format(L10N.Localize("充值 :<color=#b565ff> {0} </color><color=#ffba01>      VIP{1}</color>"), DataPool.Instance.localPlayer.rechargeNum, DataPool.Instance.localPlayer.vipLevel));
    }

    /// <summary>
    /// After a buy answer both shop grids are emptied and rebuilt, because UpdateGoldAndDiamondItem
    /// only appends; the VIP rows are not rebuilt.
    /// </summary>
    private void OnPlayerBuyItemAnswerEvent(PlayerBuyItemAnswer obj)
    {
        Comp_goldGrid.DestroyChildren();
        Comp_diamondGrid.DestroyChildren();
        UpdateGoldAndDiamondItem();
    }

    private void OnUpdateMoneyEvent()
    {
        UpdateMoneyUI();
    }

    private void UpdateMoneyUI()
    {
        Lbl_diamondNum.SetText(DataPool.Instance.localPlayer.money.ToString());
        Lbl_goldNum.SetText(DataPool.Instance.localPlayer.gold.ToString());
    }

    public void SetData(bool isVIP)
    {
        UpdateMoneyUI();
        transform.Find("Comp_scroll/grid/Comp_vipPanel/Comp_selfData/Lbl_name").SetText(DataPool.Instance.localPlayer.name);
        OnUpdateRechargeEvent();
        // Key 0 is skipped, and each row shows num times 10 as its threshold, e.g. num 30 shows
        // 300.
        foreach (var item in ConfigManager.SystemSettingConfig.vipConfig.vipDic)
        {
            if (item.Key == 0)
            {
                continue;
            }
            GameObject obj = StaticFuntion.CreatePrefab(Comp_vipItem.gameObject, Comp_vipGrid);
            obj.transform.Find("Lbl_des").SetText(string.Format(L10N.Localize("充值金水满<color=#b565ff> {0} </color><color=#ffba01> VIP{1}</color>"), item.Value.num * 10, item.Value.level));
            obj.SetActive(true);
        }
        if (isVIP)
        {
            // When opened for VIP, the scroll grid is moved to a fixed offset.
            grid.anchoredPosition = new Vector2(0, 1118);
        }
        UpdateGoldAndDiamondItem();
    }
    /// <summary>
    /// Diamond offers appear only when their buyCon condition passes; gold offers are not filtered.
    /// </summary>
    private void UpdateGoldAndDiamondItem()
    {
        for (int i = 0; i < ConfigManager.StoreConfig.diamondList.Count; i++)
        {
            if (!ConditionManager.Instance.TestCondition(ConfigManager.StoreConfig.diamondList[i].buyCon, null))
            {
                continue;
            }
            GameObject item = StaticFuntion.CreatePrefab(Comp_diamondItem.gameObject, Comp_diamondGrid);
            ItemIconView.GetOrCreateIconView(item.transform.Find("Img_IconBox"), ConfigManager.StoreConfig.diamondList[i].itemInfo.icon, ItemIconView.IconSize.Native);
            string str = ConfigManager.StoreConfig.diamondList[i].dayPriceList[0].price.ToString();
            // Inserts thousands separators from the right. Example: "1234567" has length 7, so j=4
            // gives "1234,567" and j=1 gives "1,234,567".
            for (int j = str.Length - 3; j > 0; j -= 3)
                str = str.Insert(j, ",");
            item.transform.Find("Lbl_diamondNum").SetText(string.Format("¥ {0}", str));
            // The sprite number shows ten times the price.
            item.transform.Find("Lbl_diamondSpriteNum").GetComponent<NumberSprite>().Number = ConfigManager.StoreConfig.diamondList[i].dayPriceList[0].price * 10;
            if (ConfigManager.StoreConfig.diamondList[i].label == 1)//是否双倍
            {
                item.transform.Find("Img_double").SetActive(true);
                // Shows the gift whose needSex matches the player's sex or is -1; the break keeps
                // only the first match.
                if (ConfigManager.StoreConfig.diamondList[i].giveItem != null)
                {
                    for (int k = 0; k < ConfigManager.StoreConfig.diamondList[i].giveItem.Count; k++)
                    {
                        ItemInfo itemInfo = ConfigManager.ItemConfig.GetItemInfo(ConfigManager.StoreConfig.diamondList[i].giveItem[k].code);
                        if (itemInfo.needSex == DataPool.Instance.localPlayer.sex || itemInfo.needSex == -1)
                        {
                            item.transform.Find("Comp_giveAway/Lbl_num").SetText(ConfigManager.StoreConfig.diamondList[i].giveItem[k].count.ToString());
                            ItemIconView.GetOrCreateIconView(item.transform.Find("Comp_giveAway/Img_IconBox"), itemInfo.icon, ItemIconView.IconSize.ContainerSize);
                            item.transform.Find("Comp_giveAway").SetActive(true);
                            break;
                        }
                    }
                }
            }
            else
            {
                item.transform.Find("Img_double").SetActive(false);
            }

            // The offer config rides on the listener so the click handler can read it back from
            // pointerPress.
            uEventListener _uEventListener = item.GetOrAdd<uEventListener>();
            _uEventListener.parameter = ConfigManager.StoreConfig.diamondList[i];
            _uEventListener.PointerClicked += OnDiamondClick;
            item.SetActive(true);
        }
        for (int i = 0; i < ConfigManager.StoreConfig.goldList.Count; i++)
        {
            GameObject item = StaticFuntion.CreatePrefab(Comp_goldItem.gameObject, Comp_goldGrid);
            ItemIconView.GetOrCreateIconView(item.transform.Find("Img_IconBox"), ConfigManager.StoreConfig.goldList[i].itemInfo.icon, ItemIconView.IconSize.Native);
            string str = ConfigManager.StoreConfig.goldList[i].dayPriceList[0].price.ToString();
            for (int j = str.Length - 3; j > 0; j -= 3)
                str = str.Insert(j, ",");
            item.transform.Find("Lbl_goldNum").SetText(string.Format("{0}", str));
            // Unlike diamonds, the gold sprite number shows the count of the first gift, not the
            // price.
            item.transform.Find("Lbl_goldSpriteNum").GetComponent<NumberSprite>().Number = ConfigManager.StoreConfig.goldList[i].giveItem[0].count;
            uEventListener _uEventListener = item.GetOrAdd<uEventListener>();
            _uEventListener.parameter = ConfigManager.StoreConfig.goldList[i];
            _uEventListener.PointerClicked += Promt;
            item.SetActive(true);
        }
    }
    /// <summary>
    /// Shows the price and the gold amount in a confirmation box and buys only when the box is
    /// confirmed.
    /// </summary>
    void Promt(PointerEventData obj)
    {
        StoreConfigData data = ((StoreConfigData)obj.pointerPress.GetComponent<uEventListener>().parameter);
        MessageBox.MsgBox(string.Format(L10N.Localize("确认使用{0}金水换取{1}金币?"), data.dayPriceList[0].price, data.giveItem[0].count), null, true, (ture) => { if (ture)OnGoldClick(data); });
    }
    /// <summary>
    /// Sends a buy request for one unit of the offer with day 0, only if money covers the first
    /// price; the grids refresh when the buy answer event arrives.
    /// </summary>
    void OnGoldClick(StoreConfigData storeConfigData)
    {
        List<OriginalItemInfo> itemList = new List<OriginalItemInfo>();
        OriginalItemInfo buyItemInfo = new OriginalItemInfo();
        buyItemInfo.code = storeConfigData.code;
        buyItemInfo.count = 1;
        buyItemInfo.day = 0;
        itemList.Add(buyItemInfo);
        if (DataPool.Instance.localPlayer.money < storeConfigData.dayPriceList[0].price)
        {
            MessageBox.Prompt(L10N.Localize("钻石不足"), 3);
            return;
        }
        GameBackend.PlayerBuyItemRequest(itemList, storeConfigData.dayPriceList[0].price, 0);
    }
    /// <summary>
    /// Passes price, description, a JSON payload holding the item code, the recharge address from
    /// the login server info and the payment channel to the platform, shows the loading indicator
    /// and closes the method panel.
    /// </summary>
    void PayMeans(StoreConfigData storeConfigData, PayPlatformName payPlatformName)
    {

        var itemCode = storeConfigData.code;
        string summary = storeConfigData.desc;
        var price = storeConfigData.dayPriceList[0].price;
        LoadingIndicator.Show();
        PlatformManager.Current.Pay(price, summary, (new SimpleJSON.JSONClass { { "item", itemCode } }).ToString(),
                                 GameConfig.loginServerInfo.outNetRecharge, payPlatformName);
        Comp_payMeans.SetActive(false);
    }
    void OnDiamondClick(PointerEventData obj)
    {
        var storeConfigData = ((StoreConfigData)obj.pointerPress.GetComponent<uEventListener>().parameter);

        this.storeConfigData = storeConfigData;
        // The Normal platform lets the player pick a method; every other value pays at once
        // through its own channel, with Test_Platfrom as the fallback.
        if (PlatformManager.PlatformName == PlatformNameEnum.Normal_Platfrom)
        {

            Comp_payMeans.SetActive(true);
        }
        else if (PlatformManager.PlatformName == PlatformNameEnum.JinLi_Platfrom)
        {

            PayMeans(storeConfigData, PayPlatformName.JinLi_Platfrom);
        }
        else if (PlatformManager.PlatformName == PlatformNameEnum.XiaoMi_Platfrom)
        {

            PayMeans(storeConfigData, PayPlatformName.XiaoMi_Platfrom);
        }
        else if (PlatformManager.PlatformName == PlatformNameEnum.IxvoDor_Platform)
        {
            
            PayMeans(storeConfigData, PayPlatformName.IxvoDor_Platfrom);
        }
        else
        {
            PayMeans(storeConfigData, PayPlatformName.Test_Platfrom);
        }
    }
    void OnMaskClick(PointerEventData obj)
    {
        Comp_payMeans.SetActive(false);
    }

    void OnBtn_weChatClick(PointerEventData obj)
    {
        // Checks that the app is installed before paying; otherwise a prompt shows for 3 seconds.
        if (WeChat.GetWeChatInstance().IsWeixinInstalled())
        {
            PayMeans(storeConfigData, PayPlatformName.WeChat_PLATFORM);
        }
        else
        {
            MessageBox.Prompt(L10N.Localize("没有安装微信"), 3f);
        }
    }

    void OnBtn_alipayClick(PointerEventData obj)
    {
        PayMeans(storeConfigData, PayPlatformName.AliPay_Platfrom);
    }
    /// <summary>
    /// Builds one award group per VIP level, skipping level 0, and shows them in VipAwardUI.
    /// </summary>
    private void OnBtn_seeVIPClick(PointerEventData obj)
    {
        Dictionary<int, SystemSettingConfig.VipConfig.VipData> vipDataDic = ConfigManager.SystemSettingConfig.vipConfig.vipDic;
        List<SystemSettingConfig.AwardsData> tempList = new List<SystemSettingConfig.AwardsData>();
        foreach (var item in vipDataDic)
        {
            if (item.Value.level == 0) continue;
            SystemSettingConfig.AwardsData tempData = new SystemSettingConfig.AwardsData();
            tempData.des = "VIP" + item.Value.level;
            tempData.awardItemList = item.Value.vipAwardList;
            tempList.Add(tempData);
        }
        VipAwardUI.ShowUI(tempList);
    }

    void OnBtn_backClick(PointerEventData obj)
    {
        GUIManager.Instance.PopUI();
    }

    public static void ShowUI(bool isVIP = false)
    {
        // SetData runs in the load callback, so the screen is filled as soon as it is ready.
        GUIManager.Instance.LoadUI<VipUI>("VipUI", delegate (VipUI script)
        {
            script.SetData(isVIP);
        }, true);
    }
}

/*
 * Shows the shop's cart as a list of rows, totals their prices in two currencies, and sends one
 * purchase request for the whole cart. ShowUI loads the view and hands it the ShopUI. SetData then
 * builds one ShopCarItemClick row per entry of the shop's real cart list and totals them. The rows
 * call back into TotalMoney and DeleteCarItem. The pay button checks the player's balances against
 * the totals before asking GameBackend to buy, and the answer event closes the window.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using protocol.v2;
using System;
using System.Linq;
using PriteNor;

public class ShoppingCarUI : UIBase
{
    private Transform Btn_back;
    private Transform Lbl_diamondNum;
    private Transform Img_diamond;
    private Transform Lbl_goldNum;
    private Transform Img_gold;
    private Transform Btn_pay;
    private Transform Lbl_costDiamond;
    private Transform Lbl_costGold;
    private Transform Comp_grid;
    private Transform Comp_item;

    public ShopUI shopUI;
    /// <summary>
    /// Rows currently shown. TotalMoney and the pay request read from this list, so a row must be
    /// added here to count and removed here to stop counting.
    /// </summary>
    List<ShopCarItemClick> shopCarItemClickList = new List<ShopCarItemClick>();
    /// <summary>
    /// Totals that TotalMoney recomputes from scratch. The pay button compares them with the
    /// player's balances and sends them with the request.
    /// </summary>
    int costDiamond = 0;
    int costGold = 0;
    int clothesCount = 0;
    void Awake()
    {
        Btn_back = transform.Find("Comp_backgroundUi/Btn_back");
        Lbl_diamondNum = transform.Find("Comp_topUI/Img_diamond/Lbl_diamondNum");
        Img_diamond = transform.Find("Comp_topUI/Img_diamond");
        Lbl_goldNum = transform.Find("Comp_topUI/Img_gold/Lbl_goldNum");
        Img_gold = transform.Find("Comp_topUI/Img_gold");
        Btn_pay = transform.Find("Btn_pay");
        Lbl_costDiamond = transform.Find("Comp_bottonUI/Comp_costDiamond/Lbl_costDiamond");
        Lbl_costGold = transform.Find("Comp_bottonUI/Comp_costGold/Lbl_costGold");
        Comp_grid = transform.Find("Comp_bottonUI/ListView/Comp_grid");
        Comp_item = transform.Find("Comp_bottonUI/Comp_item");
    }

    protected override void InitUI()
    {
    }

    protected override void OnAddListener()
    {
        Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backClick;
        Img_diamond.GetOrAdd<uEventListener>().PointerClicked += OnBtn_AddDiamondClick;
        Img_gold.GetOrAdd<uEventListener>().PointerClicked += OnBtn_AddGoldClick;
        Btn_pay.GetOrAdd<uEventListener>().PointerClicked += OnBtn_payClick;
        // Backend events are subscribed here and removed in OnRemoveListener. The two handler sets
        // must stay paired so a closed cart stops receiving answers.
        GameBackend.playerBuyItemAnswerEvent += OnPlayerBuyItemAnswerEvent;
        GameBackend.updateMoneyEvent += OnUpdateMoneyEvent;
        UpdateMoneyUI();
    }

    protected override void OnRemoveListener()
    {
        Btn_back.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_backClick;
        Img_diamond.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_AddDiamondClick;
        Img_gold.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_AddGoldClick;
        Btn_pay.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_payClick;
        GameBackend.playerBuyItemAnswerEvent -= OnPlayerBuyItemAnswerEvent;
        GameBackend.updateMoneyEvent -= OnUpdateMoneyEvent;
    }

    void OnUpdateMoneyEvent()
    {
        UpdateMoneyUI();
    }

    /// <summary>
    /// Whatever the outcome, the window closes once the answer arrives; only a failure shows a
    /// prompt first.
    /// </summary>
    private void OnPlayerBuyItemAnswerEvent(protocol.v2.PlayerBuyItemAnswer obj)
    {
        if (obj.isSuccess)
        {
        }
        else
        {
            //购买失败
            MessageBox.Prompt(L10N.Localize("不明原因，购买失败"), 3);
        }
        Destroy(gameObject);
    }

    void UpdateMoneyUI()
    {
        Lbl_diamondNum.SetText(DataPool.Instance.localPlayer.money.ToString());
        Lbl_goldNum.SetText(DataPool.Instance.localPlayer.gold.ToString());
    }

    void OnBtn_backClick(PointerEventData obj)
    {
        Destroy(gameObject);
    }

    private void OnBtn_AddDiamondClick(PointerEventData obj)
    {
        VipUI.ShowUI();
    }

    private void OnBtn_AddGoldClick(PointerEventData obj)
    {
        VipUI.ShowUI();
    }

    void OnBtn_payClick(PointerEventData obj)
    {
        // Each row becomes one entry with its store code, quantity and day count. The list is
        // built before the balance checks, so it is discarded if a check fails.
        List<protocol.v2.OriginalItemInfo> costList = new List<protocol.v2.OriginalItemInfo>();
        for (int i = 0; i < shopCarItemClickList.Count; i++)
        {
            protocol.v2.OriginalItemInfo re = new protocol.v2.OriginalItemInfo();
            re.code = shopCarItemClickList[i].storeConfigData.code;
            re.count = shopCarItemClickList[i].itemNum;
            re.day = shopCarItemClickList[i].day;
            costList.Add(re);
        }

        // The diamond total is checked against the player's money field before gold is checked. A
        // shortfall in either shows a dialog offering the VIP screen and returns without sending a
        // request.
        if (DataPool.Instance.localPlayer.money < costDiamond)
        {
            MessageBox.MsgBox(L10N.Localize("金水不足,去购买一点金水吧"), null, true, (sure) =>
            {
                if (sure)
                {
                    VipUI.ShowUI();
                }
            });
            return;
        } 


        if (DataPool.Instance.localPlayer.gold < costGold)
        {
            MessageBox.MsgBox(L10N.Localize("金币不足,去兑换一点金币吧"), null, true, (sure) =>
            {
                if (sure)
                {
                    VipUI.ShowUI();
                }
            });
            return;
        }

        GameBackend.PlayerBuyItemRequest(costList, costDiamond, costGold);
    }

    public void SetData(ShopUI _shopUI)
    {
        shopUI = _shopUI;
        clothesCount = shopUI.clothCartList.Count;
        UpdateItemList();
        UpdateMoneyUI();
    }

    /// <summary>
    /// Rows are appended as active clones of the hidden Comp_item template. Nothing already in the
    /// grid or the row list is cleared first.
    /// </summary>
    void UpdateItemList()
    {
        List<StoreConfigData> realCartList = shopUI.RealCartList();
        for (int i = 0; i < realCartList.Count; i++)
        {
            var go = Comp_grid.AddChild(Comp_item.gameObject);
            go.SetActive(true);
            var click = go.GetOrAdd<ShopCarItemClick>();
            click.SetData(realCartList[i], this);
            shopCarItemClickList.Add(click);
        }
        TotalMoney();
    }

    /// <summary>
    /// Prices are cast to int and summed per currency. An item needing gems adds to the diamond
    /// total; otherwise an item needing gold adds to the gold total; an item needing neither adds
    /// nothing. Example: gem rows priced 30 and 20 plus a gold row priced 500 give 50 diamonds and
    /// 500 gold.
    /// </summary>
    public void TotalMoney()
    {
        costDiamond = 0;
        costGold = 0;
        for (int i = 0; i < shopCarItemClickList.Count; i++)
        {
            if (shopCarItemClickList[i].storeConfigData.IsNeedGem)
            {
                costDiamond += (int)shopCarItemClickList[i].price;
            }
            else if (shopCarItemClickList[i].storeConfigData.IsNeedGold)
            {
                costGold += (int)shopCarItemClickList[i].price;
            }

        }

        Lbl_costGold.SetText(costGold.ToString());
        Lbl_costDiamond.SetText(costDiamond.ToString());
    }

    void UpdateItem(GameObject arg1, System.Object arg2)
    {
        StoreConfigData data = (StoreConfigData)arg2;
        arg1.GetOrAdd<ShopCarItemClick>().SetData(data, this);
    }

    /// <summary>
    /// Finds the first row whose store code matches, destroys it and re-totals. The shop's own cart
    /// is updated even when no row matched. The entry leaves otherCartList if it is there;
    /// otherwise TakeOffElementCategory is called with it.
    /// </summary>
    public void DeleteCarItem(StoreConfigData storeConfigData)
    {
        ShopCarItemClick tempClick = shopCarItemClickList.Find((ShopCarItemClick info) =>
        {
            return info.storeConfigData.code == storeConfigData.code;
        });

        if (tempClick != null)
        {
            shopCarItemClickList.Remove(tempClick);
            Destroy(tempClick.gameObject);
            TotalMoney();
        }

        if (shopUI.otherCartList.Contains(storeConfigData))
        {
            shopUI.otherCartList.Remove(storeConfigData);
        }
        else
        {
            shopUI.TakeOffElementCategory(storeConfigData, null);
        }
    }

    /// <summary>
    /// Loads the view by name and passes the shop in through the load callback once the script
    /// exists.
    /// </summary>
    public static void ShowUI(ShopUI _shopUI)
    {
        GUIManager.Instance.LoadChildUI<ShoppingCarUI>("ShoppingCarUI", delegate(ShoppingCarUI script)
        {
            script.SetData(_shopUI);
        });
    }
}

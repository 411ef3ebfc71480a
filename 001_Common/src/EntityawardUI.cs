/*
 * Runs a screen with a balance, a withdrawal flow and a list of exchange-quest rewards. ShowUI
 * loads the prefab and calls SetData, which filters quests, shows the balance and starts the
 * scrolling text. A withdrawal goes from the entry panel through the isRequest checks to the
 * confirm panel and then sends the amount in hundredths; the backend answer refreshes the balance
 * and shows a tooltip. Reward rows write address, item and taskId into the public site-confirm
 * fields, whose confirm button sends the claim; that answer shows the tooltip and rebuilds the
 * list. Btn_know closes all prompt panels under Comp_Prompt at once.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
using System.Collections;
using System;
using UnityEngine.EventSystems;
using protocol.v2;
using SimpleJSON;
using PriteNor;
public class EntityawardUI : UIBase
{

    /// <summary>
    /// Quests shown in the list: rebuilt by OnItemListUpdate and handed to the ListView by
    /// showTask.
    /// </summary>
    private List<Quest> entityList = new List<Quest>();
    private ListView listView;
    private Transform Btn_back;
    private Transform Lbl_showdeposit;//余额
    private Transform Btn_showextractDeposit;//显示提现界面按钮
    private Transform Lbl_content;
    private Transform Comp_prizeItem;
    private Transform grid;
    public Transform Lbl_noAward;

    public Transform Btn_get;
    public Transform Comp_Prompt;
    private Transform mask;
    private Transform Comp_extractDeposit;
    private Transform Lbl_deposit;
    private InputField Input_name;
    private InputField Input_zhifubao;
    private InputField Input_money;
    private Transform Lbl_nametooptip;
    private Transform Lbl_zhifubaotooptip;
    private Transform Lbl_moneytooptip;
    private Transform Btn_Max;
    private Transform Btn_extractDeposit;//提现按钮

    private Transform Comp_confirmInfo;
    private Transform Lbl_name;
    private Transform Lbl_zhifubao;
    private Transform Lbl_confirmDeposit;
    private Transform Btn_confirm;
    private Transform Btn_backInfo;
    /// <summary>
    /// HideInInspector applies only to the next field. The public site fields below are written by
    /// EntityawardItem rows.
    /// </summary>
    [HideInInspector]
    //实物领取
    public Transform Comp_confirmsiteInfo;
    public Transform Lbl_sitename;
    public Transform Lbl_sitephone;
    public Transform Lbl_siteprovince;
    public Transform Lbl_site;
    public Transform Img_IconBox;
    public Transform Lbl_siteprizename;
    private Transform Btn_siteconfirm;
    private Transform Btn_siteback;
    //领取提现底图
    private Transform Comp_tooltip;
    private Transform Img_get;
    private Transform Img_extractDeposit;
    private Transform Lbl_title;
    private Transform Btn_know;
    /// <summary>
    /// Address-form callback last set by a row. OnBtn_sitebackClkick hands it back to
    /// ReceiverAddressUI so the form reopens with that row's handler.
    /// </summary>
    public Action<string, string, string, string> submitEvent;
    private RectTransform extractDeposit;
    /// <summary>
    /// withdrawMin and wallet hold amounts in hundredths turned into text with "{0:F}", e.g. 1000
    /// becomes "10.00". They are parsed back with float.Parse whenever amounts are compared.
    /// </summary>
    private string withdrawMin;
    private string wallet;
    /// <summary>
    /// Quest id of the reward being claimed, set by the row's address callback and sent by
    /// OnBtn_siteconfirmClkick.
    /// </summary>
    public int taskId;
    private void Awake()
    {
        // Every lookup follows a fixed child path, so these paths must match the prefab hierarchy.
        Btn_back = transform.Find("Comp_topUI/Btn_back");

        Lbl_showdeposit = transform.Find("Comp_cash/Lbl_showdeposit");
        Btn_showextractDeposit = transform.Find("Comp_cash/Btn_showextractDeposit");
        Lbl_content = transform.Find("Comp_cash/Lbl_content");

        Comp_prizeItem = transform.Find("Comp_prize/Comp_prizeItem");
        grid = transform.Find("Comp_prize/ListView/grid");
        listView = transform.Find("Comp_prize/ListView/grid").GetComponent<ListView>();
        Lbl_noAward = transform.Find("Comp_prize/Lbl_noAward");

        Comp_Prompt = transform.Find("Comp_Prompt");
        mask = transform.Find("Comp_Prompt/mask");
        Comp_extractDeposit = transform.Find("Comp_Prompt/Comp_extractDeposit");
        Lbl_deposit = transform.Find("Comp_Prompt/Comp_extractDeposit/Lbl_deposit");
        Input_name = transform.Find("Comp_Prompt/Comp_extractDeposit/Input_name").GetComponent<InputField>();
        Input_zhifubao = transform.Find("Comp_Prompt/Comp_extractDeposit/Input_zhifubao").GetComponent<InputField>();
        Input_money = transform.Find("Comp_Prompt/Comp_extractDeposit/Input_money").GetComponent<InputField>();
        Lbl_nametooptip = transform.Find("Comp_Prompt/Comp_extractDeposit/Input_name/Lbl_nametooptip");
        Lbl_zhifubaotooptip = transform.Find("Comp_Prompt/Comp_extractDeposit/Input_zhifubao/Lbl_zhifubaotooptip");
        Lbl_moneytooptip = transform.Find("Comp_Prompt/Comp_extractDeposit/Input_money/Lbl_moneytooptip");
        Btn_Max = transform.Find("Comp_Prompt/Comp_extractDeposit/Input_money/Btn_Max");
        Btn_extractDeposit = transform.Find("Comp_Prompt/Comp_extractDeposit/Btn_extractDeposit");

        Comp_confirmInfo = transform.Find("Comp_Prompt/Comp_confirmInfo");
        Lbl_name = transform.Find("Comp_Prompt/Comp_confirmInfo/Lbl_name");
        Lbl_zhifubao = transform.Find("Comp_Prompt/Comp_confirmInfo/Lbl_zhifubao");
        Lbl_confirmDeposit = transform.Find("Comp_Prompt/Comp_confirmInfo/Lbl_confirmDeposit");
        Btn_confirm = transform.Find("Comp_Prompt/Comp_confirmInfo/Btn_confirm");
        Btn_backInfo = transform.Find("Comp_Prompt/Comp_confirmInfo/Btn_backInfo");

        //实物领取
        Comp_confirmsiteInfo = transform.Find("Comp_Prompt/Comp_confirmsiteInfo");
        Lbl_sitename = transform.Find("Comp_Prompt/Comp_confirmsiteInfo/Lbl_sitename");
        Lbl_sitephone = transform.Find("Comp_Prompt/Comp_confirmsiteInfo/Lbl_sitephone");
        Lbl_siteprovince = transform.Find("Comp_Prompt/Comp_confirmsiteInfo/Lbl_siteprovince");
        Lbl_site = transform.Find("Comp_Prompt/Comp_confirmsiteInfo/Lbl_site");
        Img_IconBox = transform.Find("Comp_Prompt/Comp_confirmsiteInfo/Img_IconBox");
        Lbl_siteprizename = transform.Find("Comp_Prompt/Comp_confirmsiteInfo/Lbl_siteprizename");
        Btn_siteconfirm = transform.Find("Comp_Prompt/Comp_confirmsiteInfo/Btn_siteconfirm");
        Btn_siteback = transform.Find("Comp_Prompt/Comp_confirmsiteInfo/Btn_siteback");
        //领取和提现
        Comp_tooltip = transform.Find("Comp_Prompt/Comp_tooltip");
        Img_get = transform.Find("Comp_Prompt/Comp_tooltip/Img_title/Img_get");
        Img_extractDeposit = transform.Find("Comp_Prompt/Comp_tooltip/Img_title/Img_extractDeposit");
        Lbl_title = transform.Find("Comp_Prompt/Comp_tooltip/Lbl_title");
        Btn_know = transform.Find("Comp_Prompt/Comp_tooltip/Btn_know");
        extractDeposit= transform.Find("Comp_Prompt/Comp_extractDeposit").GetComponent<RectTransform>();
        // Both are computed once here; wallet is recomputed only in
        // OnplayerWithdrawDepositAnswerEvent.
        withdrawMin = string.Format("{0:F}", ConfigManager.SystemSettingConfig.walletBase.walletDate.withdrawMin * 0.01f);
        wallet = string.Format("{0:F}", DataPool.Instance.localPlayer.wallet * 0.01f);
    }

    /// <summary>
    /// Each subscription here has a matching removal in OnRemoveListener, so adding a handler here
    /// needs its pair there.
    /// </summary>
    protected override void OnAddListener()
    {
        mask.GetOrAdd<uEventListener>().PointerClicked += OnMaskClick;
        Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backClick;
        Btn_showextractDeposit.GetOrAdd<uEventListener>().PointerClicked += OnBtn_showextractDepositClick;
        Btn_extractDeposit.GetOrAdd<uEventListener>().PointerClicked += OnBtn_extractDepositClick;
        Btn_Max.GetOrAdd<uEventListener>().PointerClicked += OnBtn_MaxClick;
        Btn_confirm.GetOrAdd<uEventListener>().PointerClicked += OnBtn_confirmClick;
        Btn_backInfo.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backInfoClkick;
        Btn_siteconfirm.GetOrAdd<uEventListener>().PointerClicked += OnBtn_siteconfirmClkick;
        Btn_siteback.GetOrAdd<uEventListener>().PointerClicked += OnBtn_sitebackClkick;
        Btn_know.GetOrAdd<uEventListener>().PointerClicked += OnBtn_knowClick;
        // Backend answers finish the two flows: the withdraw answer ends the cash flow and the
        // award answer ends the claim flow.
        GameBackend.playerWithdrawDepositAnswerEvent += OnplayerWithdrawDepositAnswerEvent;
        GameBackend.playerGetCompetitionAwardAnswerEvent += OnPlayerGetCompetitionAwardAnswerEvent;
        // Clicking any of the three fields raises the panel, and ending an edit in any of them
        // recenters it.
        Input_name.transform.GetOrAdd<uEventListener>().PointerClicked += OnOpenextractDepositClick;
        Input_zhifubao.transform.GetOrAdd<uEventListener>().PointerClicked += OnOpenextractDepositClick;
        Input_money.transform.GetOrAdd<uEventListener>().PointerClicked += OnOpenextractDepositClick;
        Input_name.onEndEdit.AddListener(MiddlePosition);
        Input_zhifubao.onEndEdit.AddListener(MiddlePosition);
        Input_money.onEndEdit.AddListener(MiddlePosition);
        // Keeps the typed amount to at most two decimal places.
        Input_money.onValueChanged.AddListener(InputMoney);

    }
    protected override void OnRemoveListener()
    {
        mask.GetOrAdd<uEventListener>().PointerClicked -= OnMaskClick;
        Btn_back.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_backClick;
        Btn_showextractDeposit.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_showextractDepositClick;
        Btn_extractDeposit.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_extractDepositClick;
        Btn_Max.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_MaxClick;
        Btn_confirm.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_confirmClick;
        Btn_backInfo.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_backInfoClkick;
        Btn_siteconfirm.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_siteconfirmClkick;
        Btn_siteback.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_sitebackClkick;
        Btn_know.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_knowClick;
        GameBackend.playerWithdrawDepositAnswerEvent -= OnplayerWithdrawDepositAnswerEvent;
        GameBackend.playerGetCompetitionAwardAnswerEvent -= OnPlayerGetCompetitionAwardAnswerEvent;

        Input_name.transform.GetOrAdd<uEventListener>().PointerClicked -= OnOpenextractDepositClick;
        Input_zhifubao.transform.GetOrAdd<uEventListener>().PointerClicked -= OnOpenextractDepositClick;
        Input_money.transform.GetOrAdd<uEventListener>().PointerClicked -= OnOpenextractDepositClick;
        Input_name.onEndEdit.RemoveListener(MiddlePosition);
        Input_zhifubao.onEndEdit.RemoveListener(MiddlePosition);
        Input_money.onEndEdit.RemoveListener(MiddlePosition);
        Input_money.onValueChanged.RemoveListener(InputMoney);
    }

    void MiddlePosition(string str)
    {
        extractDeposit.anchoredPosition = Vector2.zero;
    }

    void OnOpenextractDepositClick(PointerEventData obj)
    {
        // Lifts the withdrawal panel 220 units above its anchor while a field is in use.
        extractDeposit.anchoredPosition = new Vector2(0, 220);
    }


    void InputMoney(string str)
    {
        // Truncates rather than rounds: "12.345" has '.' at index 2 and length 6 > 5, so the text
        // becomes "12.34". Setting the text fires this handler again, but then the length equals
        // the limit and nothing changes. A string starting with '.' (index 0) is not trimmed.
        if (str.IndexOf('.') > 0)
        {
            if (str.ToCharArray().Length > str.IndexOf('.') + 3)
            {
                string s = str.Substring(0, str.IndexOf('.') + 3);
                Input_money.text = s;
            }
        }
    }
    /// <summary>
    /// Keeps only Exchange quests whose QuestConfig entry is finished or completable. The flags
    /// come from the config entry, not from the listed quest object.
    /// </summary>
    private void OnItemListUpdate()
    {
        entityList.Clear();
        List<Quest> L = DataPool.Instance.QuestMgr.CanShowQuests;
        foreach (Quest One in L)
        {
            if (One.type == Quest.Type.Exchange)
            {
                Quest ConfigQuest = ConfigManager.QuestConfig.GetQuestById(One.id);
                if (ConfigQuest.IsFinished == true || ConfigQuest.CanFinish==true)
                {
                    entityList.Add(One);
                }
            }
        }
    }
    private void OnBtn_knowClick(PointerEventData obj)
    {

        // Closes every prompt panel together, whichever flow opened the tooltip.
        Comp_Prompt.SetActive(false);
        Comp_extractDeposit.SetActive(false);
        Comp_confirmInfo.SetActive(false); ;
        Comp_confirmsiteInfo.SetActive(false);
        Comp_tooltip.SetActive(false);
    }
    private void OnBtn_siteconfirmClkick(PointerEventData obj)
    {
        // Sends the names shown on the panel, with province and address joined without a
        // separator. CloseTooltop hides the loading indicator when the answer arrives.
        GameBackend.PlayerGetCompetitionAwardRequst(taskId, 0,Lbl_sitename.GetText(), Lbl_sitephone.GetText(), Lbl_siteprovince.GetText()+Lbl_site.GetText());
        LoadingIndicator.Show(5f);
    }
    /// <summary>
    /// Swaps the site panel for the tooltip in its claim variant, then rebuilds the list so the
    /// claimed reward's new state shows.
    /// </summary>
    private void OnPlayerGetCompetitionAwardAnswerEvent(PlayerGetCompetitionAwardAnswer obj)
    {

        Comp_confirmsiteInfo.SetActive(false);
        CloseTooltop(false);
        Lbl_title.SetText(ConfigManager.SystemSettingConfig.getPrompt);
        OnItemListUpdate();
        showTask();
    }
    private void OnBtn_sitebackClkick(PointerEventData obj)
    {
        // Reopens the address form with the stored callback and hides the prompt. Confirming the
        // form refills and reshows this panel through that callback.
        ReceiverAddressUI.ShowUI(submitEvent, 3);
        Comp_Prompt.SetActive(false);
        Comp_confirmsiteInfo.SetActive(false);
    }
    private void OnBtn_backInfoClkick(PointerEventData obj)
    {
        Comp_confirmInfo.SetActive(false);
        Comp_extractDeposit.SetActive(true);
        // Turns mask clicks back on after OnBtn_extractDepositClick turned them off, so clicking
        // outside closes the entry panel again.
        mask.GetComponent<Image>().raycastTarget = true;
    }
    private void OnBtn_confirmClick(PointerEventData obj)
    {
        // Converts the amount to hundredths. Convert.ToInt32 rounds to the nearest whole number,
        // so a float result such as 1233.9999 becomes 1234 instead of being cut to 1233.
        float _value = float.Parse(Input_money.text) * 100;
        int depositValue = Convert.ToInt32(_value);
        GameBackend.PlayerWithdrawDepositRequst(depositValue, Input_name.text, Input_zhifubao.text);
        LoadingIndicator.Show(5f);
    }
    private void OnplayerWithdrawDepositAnswerEvent(PlayerWithdrawDepositAnswer obj)
    {
        // Clears the amount, hides the confirm panel, shows the withdraw variant of the tooltip
        // and refreshes the balance from localPlayer.wallet.
        Input_money.text = null;
        Comp_confirmInfo.SetActive(false);
        CloseTooltop(true);
        wallet = string.Format("{0:F}", DataPool.Instance.localPlayer.wallet * 0.01f);
        Lbl_showdeposit.SetText(wallet);
        Lbl_title.SetText(ConfigManager.SystemSettingConfig.walletBase.walletDate.prompt);
    }
    /// <summary>
    /// Hides the loading indicator and shows the tooltip. The flag picks the withdraw or the claim
    /// title image, with only one visible.
    /// </summary>
    private void CloseTooltop(bool isgetmoney)
    {
        LoadingIndicator.Hide(true);
        Comp_tooltip.SetActive(true);
        Img_extractDeposit.SetActive(isgetmoney);
        Img_get.SetActive(!isgetmoney);
    }
    private void OnBtn_MaxClick(PointerEventData obj)
    {
        // Fills the amount with the whole balance string, which already has two decimals, so
        // InputMoney leaves it unchanged.
        Input_money.text = wallet;
        MessageBox.Prompt(L10N.Localize("最大提现额:" + wallet));
    }
    private void OnBtn_extractDepositClick(PointerEventData obj)
    {
        // The confirm panel opens only when every check passes. The mask stops taking clicks so a
        // click on it can't close the prompt during confirmation.
        if (isRequest())
        {
            mask.GetComponent<Image>().raycastTarget = false;
            Comp_extractDeposit.SetActive(false);
            Comp_confirmInfo.SetActive(true);
            SetConfirmInfo();
        }
    }
    /// <summary>
    /// Shows the entered values for checking, stores name and account in clientSetting and asks the
    /// backend to save it, so SetValue can refill them next time.
    /// </summary>
    private void SetConfirmInfo()
    {
        Lbl_name.SetText("姓名 :" + Input_name.text);
        Lbl_zhifubao.SetText("支付宝账号 :" + Input_zhifubao.text);
        Lbl_confirmDeposit.SetText(string.Format("{0:F}", float.Parse(Input_money.text)));
        DataPool.Instance.clientSetting["receiverAddRealName"] = Input_name.text;
        DataPool.Instance.clientSetting["receiverAddAlipayCount"] = Input_zhifubao.text;
        GameBackend.RequestSaveClientSettings(DataPool.Instance.clientSetting.ToString());
    }
    /// <summary>
    /// Checks name, account, amount and then the minimum, stopping at the first failure; each
    /// passed field's tooltip is cleared on the way. Example: with withdrawMin "10.00", an entry of
    /// "9.99" shows the minimum prompt and returns false.
    /// </summary>
    private bool isRequest()
    {
        if (string.IsNullOrEmpty(Input_name.text))
        {
            Lbl_nametooptip.SetText(L10N.Localize("*请输入真实姓名"));
            return false;
        }
        else
        {
            Lbl_nametooptip.SetText(string.Empty);
        }
        if (string.IsNullOrEmpty(Input_zhifubao.text))
        {
            Lbl_zhifubaotooptip.SetText(L10N.Localize("*请输入支付宝账号"));
            return false;
        }
        else
        {
            Lbl_zhifubaotooptip.SetText(string.Empty);
        }
        if (string.IsNullOrEmpty(Input_money.text))
        {
            Lbl_moneytooptip.SetText(L10N.Localize("*请输入提现金额"));
            return false;
        }
        else
        {
            Lbl_moneytooptip.SetText(string.Empty);
        }
        if (float.Parse(Input_money.text) < float.Parse(withdrawMin))
        {
            MessageBox.Prompt(L10N.Localize("金额低于" + withdrawMin + "元，不可提现"));
            return false;
        }
        return true;
    }
    private void OnMaskClick(PointerEventData obj)
    {
        Comp_Prompt.SetActive(false);
        Comp_extractDeposit.SetActive(false);
        // Clicking outside closes the prompt and clears the amount; name and account stay for
        // reuse.
        Input_money.text = null;
    }
    private void OnBtn_showextractDepositClick(PointerEventData obj)
    {
        // When the withdraw condition fails, the button is greyed and its handler removed, so
        // later clicks on it do nothing while this screen exists.
        if (!ConditionManager.Instance.TestCondition(ConfigManager.SystemSettingConfig.walletBase.walletDate.withdrawCon))
        {
            MessageBox.Prompt(L10N.Localize(ConfigManager.SystemSettingConfig.walletBase.walletDate.timeLimitPrompt));
            Btn_showextractDeposit.SetGray(true);
            Btn_showextractDeposit.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_showextractDepositClick;
            return;
        }
        // Blocks opening when the balance is below the minimum, e.g. "5.00" against "10.00".
        if (float.Parse(wallet) < float.Parse(withdrawMin))
        {
            MessageBox.Prompt(L10N.Localize("金额低于" + withdrawMin + "元，不可提现"));
            return;
        }
        Comp_Prompt.SetActive(true);
        mask.GetComponent<Image>().raycastTarget = true;
        Comp_extractDeposit.SetActive(true);

        Lbl_deposit.SetText(wallet);

        SetValue();
    }
    /// <summary>
    /// Prefills name and account only when saved values exist; otherwise the current text stays.
    /// </summary>
    private void SetValue()
    {
        if (DataPool.Instance.clientSetting["receiverAddRealName"] != null)
        {
            Input_name.text = DataPool.Instance.clientSetting["receiverAddRealName"];
        }
        if (DataPool.Instance.clientSetting["receiverAddAlipayCount"] != null)
        {
            Input_zhifubao.text = DataPool.Instance.clientSetting["receiverAddAlipayCount"];
        }
    }
    private void OnBtn_backClick(PointerEventData obj)
    {
        // Destroys the whole screen; the marquee tween is linked to this object through SetLink.
        Destroy(gameObject);
    }
    /// <summary>
    /// ListView callback for each row: gets or adds an EntityawardItem on the row and binds it to
    /// its quest.
    /// </summary>
    private void OnUpdateItem(GameObject go, object data)
    {
        Quest _entityaward = (Quest)data;
        go.GetOrAdd<EntityawardItem>().SetDate(this, _entityaward);
    }
    /// <summary>
    /// Builds the quest list, shows balance and prompt text, starts the marquee, then fills the
    /// list view.
    /// </summary>
    private void SetData()
    {
        OnItemListUpdate();
        Lbl_showdeposit.SetText(wallet);
        Lbl_content.SetText(ConfigManager.SystemSettingConfig.walletBase.walletDate.prompt);
        StartCoroutine(Marquee());
        showTask();
    }
    private void showTask()
    {
        // With no quests, the list view and Lbl_noAward are left as they are.
        if (entityList.Count == 0)
        {
            return;
        }
        Lbl_noAward.SetActive(false);
        // Orders rows by ascending quest state before building the list.
        entityList.Sort(delegate (Quest x, Quest y) { return x.state.CompareTo(y.state); });
        listView.InitListView(entityList, OnUpdateItem);
    }
    IEnumerator Marquee()
    {
        // Waits one frame so the layout has set the label and parent widths read below.
        yield return null;

        RectTransform Lbl_systemMsgRectTransform = Lbl_content.GetComponent<RectTransform>();

        Lbl_systemMsgRectTransform.anchoredPosition = new Vector2(0, Lbl_systemMsgRectTransform.anchoredPosition.y);
        // Distance from the start position until the text has fully left the parent: label width
        // plus parent width.
        float endValue = Lbl_systemMsgRectTransform.rect.width + Lbl_systemMsgRectTransform.parent.GetComponent<RectTransform>().rect.width;

        RunMarquee(Lbl_systemMsgRectTransform, endValue);
    }
    void RunMarquee(RectTransform Lbl_systemMsgRectTransform, float endValue)
    {
        // Scrolls at 100 units per second, so an endValue of 1000 takes 10 seconds. On completion
        // it snaps back to 0 and restarts with the same distance, so width changes after the first
        // measurement are not picked up.
        DOTween.To(delegate (float value) {
            Lbl_systemMsgRectTransform.anchoredPosition = new Vector2(value, Lbl_systemMsgRectTransform.anchoredPosition.y);
        }, 0, -endValue, endValue / 100).SetEase(Ease.Linear).SetLink(gameObject).OnComplete(delegate ()
        {
            Lbl_systemMsgRectTransform.anchoredPosition = new Vector2(0, Lbl_systemMsgRectTransform.anchoredPosition.y);
            RunMarquee(Lbl_systemMsgRectTransform, endValue);
        });
    }
    /// <summary>
    /// Entry point: loads the prefab as a child UI and calls SetData on the loaded script.
    /// </summary>
    public static void ShowUI()
    {
        GUIManager.Instance.LoadChildUI<EntityawardUI>("EntityawardUI", delegate (EntityawardUI script)
        {
            script.SetData();
        });
    }
}

/*
 * Draws one exchange row inside a tournament detail window and handles its claim button. SetData
 * stores the exchange entry and the owning TournamentItemUI, then draws the row from the linked
 * quest. One of three state buttons is shown, one progress cell per exchange item is filled, and
 * the award icon is picked to match the player's sex. An entity reward is claimed through the
 * owning window; any other reward sends a finish-task request. Backend answers redraw the row
 * while it is enabled.
 */
using UnityEngine;
using UnityEngine.UI;
using protocol.v2;
using UnityEngine.EventSystems;

public class TournamentExchangeItemClick:MonoBehaviour
{
	private Transform Comp_verFragment;
	private Transform Comp_fragmentItem;
	private Transform Comp_awardItem;
	private Transform Btn_exchange;
	private Transform Btn_notFinish;
	private Transform Btn_alreadyReceived;

    /// <summary>
    /// Set by SetData; every handler reads it, so SetData must run before any click or backend
    /// answer reaches this row.
    /// </summary>
    private SystemSettingConfig.CompetitionConfig.ExchangeData exchangeData;
    private TournamentItemUI tournamentItemUI;
    void Awake ()
    {
        Comp_verFragment = transform.Find("Comp_verFragment");
        Comp_fragmentItem = transform.Find("Comp_fragmentItem");
        Comp_awardItem = transform.Find("Comp_awardItem");
        Btn_exchange = transform.Find("Btn_exchange");
        Btn_notFinish = transform.Find("Btn_notFinish");
        Btn_alreadyReceived = transform.Find("Btn_alreadyReceived");
    }

	/// <summary>
	/// Handlers are added on enable and removed on disable, so a hidden row neither reacts to
	/// clicks nor redraws on backend answers.
	/// </summary>
	void OnEnable ()
	{
        Btn_exchange.GetOrAdd<uEventListener>().PointerClicked += OnBtn_exchangeClick;
        Btn_notFinish.GetOrAdd<uEventListener>().PointerClicked += OnBtn_notFinishClick;
        Btn_alreadyReceived.GetOrAdd<uEventListener>().PointerClicked += OnBtn_alreadyReceivedClick;
        // Each row listens for finished-task and award answers itself, so every visible row
        // refreshes after any exchange.
        GameBackend.playerFinishTaskAnswerEvent += OnPlayerFinishTaskAnswerEvent;
        GameBackend.playerGetCompetitionAwardAnswerEvent += OnPlayerGetCompetitionAwardAnswerEvent;
        Comp_awardItem.GetOrAdd<uEventListener>().PointerDown+=OnPointerDown;
    }

	void OnDisable ()
	{
        Btn_exchange.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_exchangeClick;
        Btn_notFinish.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_notFinishClick;
        Btn_alreadyReceived.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_alreadyReceivedClick;
        GameBackend.playerFinishTaskAnswerEvent -= OnPlayerFinishTaskAnswerEvent;
        GameBackend.playerGetCompetitionAwardAnswerEvent -= OnPlayerGetCompetitionAwardAnswerEvent;
        Comp_awardItem.GetOrAdd<uEventListener>().PointerDown-=OnPointerDown;

    }

    private void OnPointerDown(PointerEventData obj)
    {
        // Shows the first clientShow code of the linked quest at the award icon's position; that
        // list must not be empty.
        MiniItemShowUI.ShowUI(ConfigManager.QuestConfig.GetQuestById(exchangeData.taskId).clientShow[0].code, Comp_awardItem.position);
    }
    void OnPlayerFinishTaskAnswerEvent (PlayerFinishTaskAnswer obj)
    {
        UpdateExchangeItem();
    }

    private void OnBtn_alreadyReceivedClick(PointerEventData obj)
    {
        MessageBox.Prompt(L10N.Localize("已兑换,不能再次领取"), 3f);
    }
    private void OnBtn_notFinishClick(PointerEventData obj)
    {
        MessageBox.Prompt(L10N.Localize("未达到兑换要求"), 3f);
    }
    private void OnPlayerGetCompetitionAwardAnswerEvent (PlayerGetCompetitionAwardAnswer obj)
    {
        // Only rows whose entry is an entity reward show the mail prompt; every row still redraws.
        if (exchangeData.isEntity)
        {
            MessageBox.Prompt(L10N.Localize("兑换成功,请从邮件查阅"), 3f);
        }
        UpdateExchangeItem();
    }

    private void OnBtn_exchangeClick(PointerEventData obj)
    {
        // A physical reward is claimed with a receiver address through the detail page.
        if (exchangeData.isEntity)
            tournamentItemUI.RequestExchange(exchangeData.taskId, exchangeData.isEntity);
        else
            GameBackend.PlayerFinishTaskRequst(exchangeData.taskId);
    }

    private void UpdateExchangeItem ()
    {
        Quest quest = ConfigManager.QuestConfig.GetQuestById(exchangeData.taskId);
        // All three buttons are hidden first, then exactly one is shown. A finished quest takes
        // precedence over a claimable one, and anything else shows the not-finished button.
        Btn_notFinish.SetActive(false);
        Btn_exchange.SetActive(false);
        Btn_alreadyReceived.SetActive(false);
        if (quest.IsFinished)
        {
            Btn_alreadyReceived.SetActive(true);
        }
        else if (quest.CanFinish)
        {
            Btn_exchange.SetActive(true);
        }
        else
        {
            Btn_notFinish.SetActive(true);
        }
        // Existing children of Comp_verFragment are reused by index; when there are fewer, the
        // Comp_fragmentItem template is cloned. Cells beyond the item count are left as they are.
        for (int i = 0; i < exchangeData.exchangeItemId.Count; i++)
        {
            Transform fragmentItem = null;
            if (Comp_verFragment.childCount>i)
            {
                fragmentItem = Comp_verFragment.GetChild(i);
            }
            else
            {
                fragmentItem = Comp_verFragment.AddChild(Comp_fragmentItem.gameObject);
            }
            fragmentItem.SetActive(true);
            // The quest's progress text is split on commas, and piece i labels cell i. For
            // example, "3/5,1/2" labels two cells, so it needs at least as many pieces as exchange
            // items.
            string[] arraydes = quest.progressString.Split(',');
            fragmentItem.Find("Lbl_process").SetText(arraydes[i]);
            ItemInfo itemInfo=ConfigManager.ItemConfig.GetItemInfo(exchangeData.exchangeItemId[i]);
            ItemIconView.GetOrCreateIconView(fragmentItem.Find("Img_IconBox"), itemInfo.icon, ItemIconView.IconSize.Large);

        }

        if (quest.clientShow.Count>0)
        {
            // Stops at the first reward whose needSex equals the player's sex or is -1, which
            // matches either sex.
            for (int i = 0; i < quest.clientShow.Count; i++)
            {
                ItemInfo itemInfo= ConfigManager.ItemConfig.GetItemInfo(quest.clientShow[i].code);
                if (itemInfo.needSex==DataPool.Instance.localPlayer.sex||itemInfo.needSex==-1)
                {
                    ItemIconView.GetOrCreateIconView(Comp_awardItem.Find("Img_IconBox"), itemInfo.icon, ItemIconView.IconSize.Large);
                    break;
                }
            }
        }
        else
        {
            // With no clientShow entries, no award icon is set and an error is logged.
            Debug.LogError("配置未填");
        }
    }

    internal void SetData (SystemSettingConfig.CompetitionConfig.ExchangeData _exchangeData, TournamentItemUI _tournamentItemUI)
    {
        // The owner is stored before drawing because the exchange click on an entity reward calls
        // back into it.
        tournamentItemUI=_tournamentItemUI;
        exchangeData=_exchangeData;
        UpdateExchangeItem();
    }
}

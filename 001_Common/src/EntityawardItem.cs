/*
 * Shows one reward quest as a list row and starts its claim. SetDate fills the row from the quest
 * and the item config. The get button opens the address form. That form's callback copies the
 * entered details, the item's name and icon, the quest id and this row's button into the shared
 * panels of the owning EntityawardUI, then shows them. SetDate must run before any click, because
 * the callback reads the fields it stores.
 */
using UnityEngine;
using UnityEngine.UI;
using protocol.v2;
using SimpleJSON;

public class EntityawardItem : MonoBehaviour
{
    private EntityawardUI entityawardUI;
    private ItemInfo itemDate;
    private Quest quest;

    private JSONNode FinishCondition;
    private Transform Img_IconBox;
    private Transform Lbl_prizename;
    private Transform Lbl_prizetime;
    private Transform Btn_get;

    private void Awake()
    {
        Img_IconBox = transform.Find("Img_IconBox");
        Lbl_prizename = transform.Find("Lbl_prizename");
        Lbl_prizetime = transform.Find("Lbl_prizetime");
        Btn_get = transform.Find("Btn_get");
        Btn_get.GetComponent<Button>().onClick.AddListener(OnBtn_getClick);
    }
    private void OnBtn_getClick()
    {
        // Stores the same callback on the parent so its back button can reopen the address form
        // with this row's handler.
        ReceiverAddressUI.ShowUI(SetconfirmsiteInfo, 3);
        entityawardUI.submitEvent = SetconfirmsiteInfo;
    }
    private void SetconfirmsiteInfo(string _name, string _phone, string _province, string _site)
    {
        entityawardUI.Lbl_sitename.SetText(_name);
        entityawardUI.Lbl_sitephone.SetText(_phone);
        entityawardUI.Lbl_siteprovince.SetText(_province);
        entityawardUI.Lbl_site.SetText(_site);
        entityawardUI.Lbl_siteprizename.SetText(itemDate.name);
        ItemIconView.GetOrCreateIconView(
        entityawardUI.Img_IconBox, itemDate.icon, ItemIconView.IconSize.Large);
        entityawardUI.Comp_confirmsiteInfo.SetActive(true);
        entityawardUI.Comp_Prompt.SetActive(true);

        // OnBtn_siteconfirmClkick sends this id, so the last row to fill the panel decides which
        // quest is claimed.
        entityawardUI.taskId = quest.id;
        entityawardUI.Btn_get = Btn_get;
    }
    public void SetDate(EntityawardUI _entityawardUI, Quest _quest)
    {
        FinishCondition = _quest.AcceptCondition;
        quest = _quest;
        entityawardUI = _entityawardUI;
        // The row's item comes from the code of the first clientShow entry, looked up in
        // ItemConfig.
        itemDate = ConfigManager.ItemConfig.GetItemInfo(_quest.clientShow[0].code);
        Lbl_prizename.SetText(itemDate.name);
        Debug.Log(FinishCondition["nowTime<="].Value);
        Lbl_prizetime.SetText(FinishCondition["nowTime<="].Value + "到期");
        ItemIconView.GetOrCreateIconView(Img_IconBox, itemDate.icon, ItemIconView.IconSize.Large);
        Quest ConfigQuest = ConfigManager.QuestConfig.GetQuestById(_quest.id);
        // A finished quest hides the button and a completable one shows it; otherwise the button
        // keeps its earlier state.
        if (ConfigQuest.IsFinished==true)
        {
            Btn_get.SetActive(false);
        }
        else if (ConfigQuest.CanFinish == true)
        {
            Btn_get.SetActive(true);
        }
    }
}

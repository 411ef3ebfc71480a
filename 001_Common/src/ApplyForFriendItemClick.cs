/*
 * Binds one row of the friend-application list to an ApplyFriendData record. The row shows the
 * applicant's name, win count and a dressed character preview, and it passes accept or refuse
 * clicks to the owning FriendUI, which sends them to the backend. FriendUI.OnUpdateApplyItem adds
 * this component to a recycled row, enables it and then calls SetData. SetData must run before any
 * click, because every handler reads the stored record and the FriendUI reference. Clicking the
 * row itself opens the applicant's profile only while this component is enabled.
 */
using UnityEngine;
using UnityEngine.UI;
using protocol.v2;
using UnityEngine.EventSystems;

public class ApplyForFriendItemClick : MonoBehaviour
{
    private Transform Lbl_name;
    private Transform Lbl_victoryNums;
    private Transform Comp_Buttons;
    private Transform Btn_refuse;
    private Transform Btn_accept;
    private Transform Comp_equipsVipBox;
    private Transform Comp_equipsBox;

    private ApplyFriendData applyFriendData;
    private FriendUI friendUI;
    CustomizableCharacter customizableCharacter;
    void Awake()
    {
        Lbl_name = transform.Find("Lbl_name");
        Lbl_victoryNums = transform.Find("Lbl_victoryNums");
        Comp_Buttons = transform.Find("Comp_Buttons");
        Btn_refuse = transform.Find("Comp_Buttons/Btn_refuse");
        Btn_accept = transform.Find("Comp_Buttons/Btn_accept");
        Comp_equipsVipBox = transform.Find("Comp_equipsVipBox");
        Comp_equipsBox = transform.Find("Comp_equipsVipBox/Comp_equipsBox");

        Btn_refuse.GetOrAdd<uEventListener>().PointerClicked += OnBtn_refuseClick;
        Btn_accept.GetOrAdd<uEventListener>().PointerClicked += OnBtn_acceptClick;
        // FriendItemClick subscribes to this same row-level listener, so the enabled check in
        // OnTransformClick decides which of the two components responds to a row click.
        transform.GetOrAdd<uEventListener>().PointerClicked += OnTransformClick;
    }

    void OnTransformClick(PointerEventData obj)
    {
        if (enabled)
        {
            PersionalInfoUI.ShowUI(applyFriendData.uid, true, applyFriendData.equips, applyFriendData.vipLevel);
        }
    }

    void OnBtn_acceptClick(PointerEventData obj)
    {
        friendUI.HandleApplyFriendRequst(true,applyFriendData.id);
    }

    void OnBtn_refuseClick(PointerEventData obj)
    {
        friendUI.HandleApplyFriendRequst(false, applyFriendData.id);
    }

    void Start()
    {

    }

    void Update()
    {

    }

    public void SetData(ApplyFriendData _applyFriendData, FriendUI _FriendUI)
    {
        friendUI = _FriendUI;
        applyFriendData = _applyFriendData;
        Lbl_name.SetText(applyFriendData.name);
        Lbl_victoryNums.SetText(string.Format(L10N.Localize(applyFriendData.wins.ToString())));
        // Every button under Comp_Buttons is hidden first and only accept and refuse are turned
        // back on, so buttons left active by a friend-list use of the same row stay hidden.
        Comp_Buttons.SetChildrenActive(false);
        Btn_accept.SetActive(true);
        Btn_refuse.SetActive(true);
        // The preview character is built once per row and reused; later SetData calls only redress
        // it with the new equips.
        if(customizableCharacter==null)
        {
            customizableCharacter = CustomizableCharacter.CreateEquips(Comp_equipsBox);
        }
        DressHelper.ChangeDress(_applyFriendData.equips, customizableCharacter);
    }
}

/*
 * Binds one row of the friend list to a FriendData record: name, win count, online state, photo
 * marker, invite state and a dressed character preview. Follow and invite clicks go to the owning
 * FriendUI, which checks room state before calling the backend. Clicking the row opens the
 * friend's profile only while this component is enabled. Before calling SetData,
 * FriendUI.OnUpdateItem enables this component and disables ApplyForFriendItemClick on the same
 * recycled row.
 */
using UnityEngine;
using System;
using UnityEngine.EventSystems;
using protocol.v2;
using UnityEngine.UI;

public class FriendItemClick : MonoBehaviour
{
    private Transform Lbl_name;
    private Transform Lbl_victoryNums;
    private Transform Comp_Buttons;
    private Transform Btn_follow;
    private Transform Btn_offLine;
    private Transform Btn_invite;
    private Transform Btn_invited;
    private Transform Lbl_text;
    private Transform Comp_equipsVipBox;
    private Transform Comp_equipsBox;
    private Transform Img_ownpicture;

    private FriendData friendData;
    private FriendUI friendUI;
    CustomizableCharacter customizableCharacter;
    void Awake()
    {
        Lbl_name = transform.Find("Lbl_name");
        Lbl_victoryNums = transform.Find("Lbl_victoryNums");
        Comp_Buttons = transform.Find("Comp_Buttons");
        Btn_follow = transform.Find("Comp_Buttons/Btn_follow");
        Btn_offLine = transform.Find("Comp_Buttons/Btn_offLine");
        Btn_invite = transform.Find("Comp_Buttons/Btn_invite");
        Btn_invited = transform.Find("Comp_Buttons/Btn_invited");

        Comp_equipsVipBox = transform.Find("Comp_equipsVipBox");
        Comp_equipsBox = transform.Find("Comp_equipsVipBox/Comp_equipsBox");


        Img_ownpicture = transform.Find("Img_ownpicture");
        
        
        Lbl_text = transform.Find("Comp_Buttons/Btn_invited/Lbl_text");

        Btn_follow.GetOrAdd<uEventListener>().PointerClicked += OnBtn_followClick;
        Btn_invite.GetOrAdd<uEventListener>().PointerClicked += OnBtn_inviteClick;
        transform.GetOrAdd<uEventListener>().PointerClicked += OnTransformClick;
    }

    void OnTransformClick(PointerEventData obj)
    {
        if (enabled)
        {
            PersionalInfoUI.ShowUI(friendData.uid, true, friendData.equips, friendData.vipLevel);
        }
    }

    void OnBtn_inviteClick(PointerEventData obj)
    {
        // The button switches to the invited state right after the call, whether or not FriendUI's
        // checks let the request through. The backend answer arrives later as an event that
        // FriendUI shows as a prompt.
        this.friendUI.RequestInviteFriend(this.friendData.uid,this.friendData.roomId);

        Btn_invite.SetActive(false);
        Btn_invited.SetActive(true);

    }

    void OnBtn_followClick(PointerEventData obj)
    {
        friendUI.RequestFollowFriend(friendData.roomId);
    }

    void Start()
    {

    }

    void Update()
    {
     

    }

    public void SetData(FriendData _friendData, FriendUI _friendUI)
    {
        friendUI = _friendUI;
        friendData = _friendData;
        Lbl_name.SetText(friendData.name);
        Lbl_victoryNums.SetText(string.Format(L10N.Localize(friendData.wins.ToString())));
        // All buttons are cleared first; then follow is shown when the friend is online and the
        // offline marker when not.
        Comp_Buttons.SetChildrenActive(false);
        Btn_follow.SetActive(_friendData.online);
        Btn_offLine.SetActive(!_friendData.online);
        // The photo marker is shown only when the record's photoSize is above zero.
        Img_ownpicture.SetActive(friendData.photoSize > 0 ? true : false);

        // timerVars holds a time per uid, and interval is that time minus server time. Example:
        // stored 12:00:30 against server 12:00:00 gives 30 seconds, so invited shows. Once server
        // time reaches the stored time the interval is 0 or less and invite shows again, but only
        // on the next SetData.
        if (DataPool.Instance.timerVars.ContainsKey(friendData.uid))
        {
            TimeSpan k = DataPool.Instance.timerVars[friendData.uid] - DataPool.Instance.ServerTimeUtc;
            var interval = k.TotalSeconds;
            Btn_invite.SetActive(interval > 0 ? false : true);
            Btn_invited.SetActive(interval > 0 ? true : false);

        }
        else
        {
            // With no timer entry the buttons follow online state: an offline friend gets
            // Btn_invited, an online one Btn_invite, each with its own label text set first.
            if (!_friendData.online)
            {
                Lbl_text.SetText("邀请");
                Btn_invite.SetActive(false);
                Btn_invited.SetActive(true);
            }
            else
            {
                Lbl_text.SetText("已邀请");
                Btn_invite.SetActive(true);
                Btn_invited.SetActive(false);
            }
        }

        // Built once per row and reused; later calls only redress the existing preview.
        if(customizableCharacter==null)
        {
            customizableCharacter = CustomizableCharacter.CreateEquips(Comp_equipsBox);
        }
        DressHelper.ChangeDress(friendData.equips, customizableCharacter);
    }
}

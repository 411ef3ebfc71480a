/*
 * Friends screen with two pages, friends and pending applications, that share one ListView.
 * friendPageType records the page shown. Each page button returns early when its page is already
 * current, and backend list-change events refresh the list only when it belongs to the page shown.
 * Rows are recycled between pages, so each item callback enables the row component for the current
 * page and disables the other. Row components call back into RequestFollowFriend,
 * RequestInviteFriend and HandleApplyFriendRequst. These check room state and call the backend,
 * and the answers come back as events shown in three-second prompts.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;
using protocol.v2;

public class FriendUI : UIBase
{

    private Transform Btn_back;
    private ListView listView_friend;
    private Transform Btn_friend;
    private Transform Btn_applyFriend;
    private Transform Comp_friend;
    private Transform Comp_applyFriend;
    private Transform Lbl_friendNum;
    private Transform Lbl_noFriendTips;
    private Transform Lbl_noFriendApplyTips;

    /// <summary>
    /// Starts at None so that the first OnBtn_friendClick from InitUI passes its early-return
    /// guard.
    /// </summary>
    private FriendPageType friendPageType = FriendPageType.None;
    public AtlasCollection atlasCollection;
    void Awake()
    {
        atlasCollection = GetComponent<AtlasCollection>();
        Btn_back = transform.Find("Comp_topUI/Btn_back");

        Btn_friend = transform.Find("Comp_topContent/Comp_pageButton/Btn_friend");
        Btn_applyFriend = transform.Find("Comp_topContent/Comp_pageButton/Btn_applyFriend");

        Comp_friend = transform.Find("Comp_friend");
        Comp_applyFriend = transform.Find("Comp_applyFriend");
        Lbl_friendNum = transform.Find("Comp_friend/Comp_friendNum/Lbl_friendNum");
        Lbl_noFriendTips = transform.Find("Comp_friend/Lbl_noFriendTips");
        Lbl_noFriendApplyTips = transform.Find("Comp_applyFriend/Lbl_noFriendApplyTips");
        listView_friend = transform.Find("ListView/grid").GetComponent<ListView>();

        // Back is wired once in Awake. The page buttons and backend events are subscribed in
        // OnAddListener and removed in OnRemoveListener.
        Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backClick;

    }
    protected override void OnAddListener()
    {
        Btn_friend.GetOrAdd<uEventListener>().PointerClicked += OnBtn_friendClick;
        Btn_applyFriend.GetOrAdd<uEventListener>().PointerClicked += OnBtn_applyFriendClick;
        GameBackend.inviteFriendToRoomAnswerEvent += OnInviteFriendToRoomAnswerEvent;
        GameBackend.newFreindInfoNotifyEvent += OnNewFreindInfoNotifyEvent;
        GameBackend.updateFriendList += OnUpdateFriendList;

        GameBackend.HandleApplyFriendAnswerEvent += OnHandleApplyFriendAnswerEvent;
        GameBackend.updateApplyFriendList += OnUpdateApplyFriendList;
    }
    protected override void OnRemoveListener()
    {
        Btn_friend.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_friendClick;
        Btn_applyFriend.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_applyFriendClick;
        GameBackend.inviteFriendToRoomAnswerEvent -= OnInviteFriendToRoomAnswerEvent;
        GameBackend.newFreindInfoNotifyEvent -= OnNewFreindInfoNotifyEvent;
        GameBackend.updateFriendList -= OnUpdateFriendList;

        GameBackend.HandleApplyFriendAnswerEvent -= OnHandleApplyFriendAnswerEvent;
        GameBackend.updateApplyFriendList -= OnUpdateApplyFriendList;
    }

    void OnBtn_applyFriendClick(PointerEventData obj)
    {
        if (friendPageType == FriendPageType.ApplyFriend)
        {
            return;
        }
        friendPageType = FriendPageType.ApplyFriend;
        Comp_friend.SetActive(false);
        Comp_applyFriend.SetActive(true);
        // The tip label shows only when the application list is empty.
        Lbl_noFriendApplyTips.SetActive(DataPool.Instance.ApplyFriendDataList().Count <= 0 ? true : false);
        // A page switch starts the list at index 0, while event-driven refreshes restart from
        // lastIndex.
        listView_friend.InitListView(DataPool.Instance.ApplyFriendDataList(), OnUpdateApplyItem, 0, null, null);
    }

    void OnBtn_friendClick(PointerEventData obj)
    {
        if (friendPageType == FriendPageType.Friend)
        {
            return;
        }

        friendPageType = FriendPageType.Friend;
        Comp_friend.SetActive(true);
        Comp_applyFriend.SetActive(false);
        // Shown as count/100, with the cap fixed in code; for example, 7 friends reads 7/100.
        Lbl_friendNum.SetText(string.Format("{0}/{1}", DataPool.Instance.FriendDataList().Count, 100));
        Lbl_noFriendTips.SetActive(DataPool.Instance.FriendDataList().Count <= 0 ? true : false);


        listView_friend.InitListView(DataPool.Instance.FriendDataList(), OnUpdateItem, 0, null, null);
    }

    void OnUpdateApplyFriendList()
    {
        // Ignored on the friend page; the application list is read again from DataPool when that
        // page is next selected.
        if (friendPageType == FriendPageType.ApplyFriend)
        {
            Lbl_noFriendApplyTips.SetActive(DataPool.Instance.ApplyFriendDataList().Count <= 0 ? true : false);
            listView_friend.InitListView(DataPool.Instance.ApplyFriendDataList(), OnUpdateApplyItem, listView_friend.lastIndex, null, null);
        }
    }
    void OnHandleApplyFriendAnswerEvent(HandleApplyFriendAnswer obj)
    {
        if (obj.type == HandleApplyFriendType.H_S_FOR_HANDLE)
        {
            MessageBox.Prompt(L10N.Localize("处理成功"), 3f);
        }
        else if (obj.type == HandleApplyFriendType.H_F_BY_NO_ONE)
        {
            MessageBox.Prompt(L10N.Localize("不存在该玩家"), 3f);
        }
        else if (obj.type == HandleApplyFriendType.H_F_BY_SELF_FULL)
        {
            MessageBox.Prompt(L10N.Localize("己方的好友已满"), 3f); 
        }
        else if (obj.type == HandleApplyFriendType.H_F_BY_OTHER_FULL)
        {
            MessageBox.Prompt(L10N.Localize("对方好友已满"), 3f);
        }
        else if (obj.type == HandleApplyFriendType.H_F_BY_UNKNOWN)
        {
            MessageBox.Prompt(L10N.Localize("未知失败"), 3f);
        }
        else if (obj.type == HandleApplyFriendType.H_F_BY_OVERDUE)
        {
            MessageBox.Prompt(L10N.Localize("申请过期"), 3f);
        }
    }
    void OnNewFreindInfoNotifyEvent(NewFreindInfoNotify obj)
    {
        // Rebuilds the friend list from DataPool only while the friend page is shown.
        if (friendPageType == FriendPageType.Friend)
        {
            listView_friend.InitListView(DataPool.Instance.FriendDataList(), OnUpdateItem, listView_friend.lastIndex, null, null);
        }
    }
    void OnUpdateFriendList()
    {
        if (friendPageType == FriendPageType.Friend)
        {
            Lbl_friendNum.SetText(string.Format("{0}/{1}", DataPool.Instance.FriendDataList().Count, 100));
            Lbl_noFriendTips.SetActive(DataPool.Instance.FriendDataList().Count <= 0 ? true : false);
            // Unlike the other refresh handlers, this one redraws the existing rows with
            // RefreshAll instead of reinitialising the list.
            listView_friend.RefreshAll();
        }
    }

    void OnInviteFriendToRoomAnswerEvent(InviteFriendToRoomAnswer obj)
    {
        // Each listed InviteFriendType shows one localized prompt for 3 seconds; unlisted values
        // show nothing.
        if (obj.type == InviteFriendType.I_S_FOR_HANDLE)
        {
            MessageBox.Prompt(L10N.Localize("邀请成功"), 3f);
        }
        else if (obj.type == InviteFriendType.I_F_BY_ILLEGALITY)
        {
            MessageBox.Prompt(L10N.Localize("非法操作"), 3f);
        }
        else if (obj.type == InviteFriendType.I_F_BY_SAME_ROOM)
        {
            MessageBox.Prompt(L10N.Localize("同一房间内"), 3f);
        }
        else if (obj.type == InviteFriendType.I_F_BY_NOT_ONLINE)
        {
            MessageBox.Prompt(L10N.Localize("邀请玩家不在线"), 3f);
        }
        else if (obj.type == InviteFriendType.I_F_BY_SET_LIMIT)
        {
            MessageBox.Prompt(L10N.Localize("玩家不接受邀请"), 3f);
        }
    }

    void OnBtn_backClick(PointerEventData obj)
    {
        PriteNor.GUIManager.Instance.RemoveChildUI(transform.parent.name, gameObject);
    }

    protected override void InitUI()
    {
        // Adds a FriendTips component to the apply button if it is missing, before the first page
        // is shown.
        Btn_applyFriend.GetOrAdd<FriendTips>();
        // Opens the friend page by default; friendPageType is still None here, so the guard in
        // OnBtn_friendClick passes.
        OnBtn_friendClick(null);
    }
    public void HandleApplyFriendRequst(bool agree, string id)
    {
        GameBackend.HandleApplyFriendRequst(agree, id);
    }
    public enum FriendPageType
    {
        None,Friend,ApplyFriend
    };

    void OnUpdateApplyItem(GameObject go, object data)
    {
        // The row may have shown a friend before, and both row components listen on the same row
        // listener. Disabling FriendItemClick makes its row click do nothing, so only the
        // application handler responds.
        FriendItemClick friendItemClick = go.GetOrAdd<FriendItemClick>();
        friendItemClick.enabled = false;
        ApplyFriendData applyFriendData = (ApplyFriendData)data;
        ApplyForFriendItemClick applyForFriendItemClick = go.GetOrAdd<ApplyForFriendItemClick>();
        if (!applyForFriendItemClick.enabled)
        {
            applyForFriendItemClick.enabled = true;
        }
        applyForFriendItemClick.SetData(applyFriendData, this);
    }

    void OnUpdateItem(GameObject go, object data)
    {


        // Mirror of OnUpdateApplyItem: the application component on a recycled row is disabled so
        // that only FriendItemClick answers row clicks.
        ApplyForFriendItemClick applyForFriendItemClick = go.GetOrAdd<ApplyForFriendItemClick>();
        applyForFriendItemClick.enabled = false;
        FriendData friendData = (FriendData)data;
        FriendItemClick friendItemClick = go.GetOrAdd<FriendItemClick>();
        if (!friendItemClick.enabled)
        {
            friendItemClick.enabled = true;
        }

        friendItemClick.SetData(friendData, this);
    }


    public void RequestFollowFriend(int roomId)
    {
        // A roomId of 0 is rejected with a prompt before any other check.
        if (roomId == 0)
        {
            MessageBox.Prompt(L10N.Localize("此玩家不在房间内"), 3f);
            return;
        }
        // Following into the room the player is already in is rejected as well.
        if (roomId == WorldMode.roomID)
        {
            MessageBox.Prompt(L10N.Localize("你与该玩家在同一房间"), 3f);
            return;
        }
        // From the hall, the room is entered directly through the backend with an empty second
        // argument. In any other state the request goes through RoomUI's static event, and nothing
        // happens if no handler is subscribed.
        if (GameMode.currentMode.GetWorldMode().gameState == GameState.InTheHall)
        {
            GameBackend.EnterRoomRequest(roomId, string.Empty);
        }
        else
        {
            if (RoomUI.followFriendEnterRoomEvent != null)
                RoomUI.followFriendEnterRoomEvent(roomId);
        }
    }

    public void RequestInviteFriend(int uid, int roomID)
    {
        // Inviting requires the player to be outside the hall, the reverse of following; the
        // same-room check comes next, and only then is the request sent.
        if (GameMode.currentMode.GetWorldMode().gameState == GameState.InTheHall)
        {
            MessageBox.Prompt(L10N.Localize("你不在房间中，无法邀请好友"), 3f);
            return;
        }
        if (roomID == WorldMode.roomID)
        {
            MessageBox.Prompt(L10N.Localize("你与该玩家在同一房间"), 3f);
            return;
        }
        GameBackend.InviteFriendToRoomRequst(uid);
    }
    public static void ShowUI()
    {
        PriteNor.GUIManager.Instance.LoadChildUI<FriendUI>("FriendUI", null);
    }
}

/*
 * Shows a standalone screen that lists pending friend applications; ShowUI loads it as a child UI.
 * Between OnAddListener and OnRemoveListener it rebuilds the list whenever the backend reports an
 * updated application list. It also shows a three-second prompt for each result of handling an
 * application. HandleApplyFriendRequst is a direct pass-through to the backend request.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using protocol.v2;

public class ApplyForFriendUI : UIBase
{

    private Transform Btn_back;
    private ListView listView_friend;
    public AtlasCollection atlasCollection ;

    void Awake()
    {
        atlasCollection = GetComponent<AtlasCollection>();
        Btn_back = transform.Find("Comp_topUI/Btn_back");
        listView_friend = transform.Find("ListView/grid").GetComponent<ListView>();

        Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backClick;
    }

    void OnBtn_backClick(PointerEventData obj)
    {
        // Closing removes this screen through the GUI manager, keyed by the parent's name, rather
        // than destroying the object directly.
        PriteNor.GUIManager.Instance.RemoveChildUI(transform.parent.name, gameObject);
    }


    protected override void OnAddListener()
    {
        GameBackend.HandleApplyFriendAnswerEvent += OnHandleApplyFriendAnswerEvent;
        GameBackend.updateApplyFriendList += OnUpdateApplyFriendList;
    }
    protected override void OnRemoveListener()
    {
        GameBackend.HandleApplyFriendAnswerEvent -= OnHandleApplyFriendAnswerEvent;
        GameBackend.updateApplyFriendList -= OnUpdateApplyFriendList;
    }

    void OnUpdateApplyFriendList()
    {
        // The rebuild starts from listView_friend.lastIndex, not from 0 as InitUI does, so
        // refreshing after a change does not restart the list from the top index.
        listView_friend.InitListView(DataPool.Instance.ApplyFriendDataList(), OnUpdateItem, listView_friend.lastIndex, null, null);
    }
    void OnHandleApplyFriendAnswerEvent(HandleApplyFriendAnswer obj)
    {
        // Each listed HandleApplyFriendType maps to one localized prompt shown for 3 seconds; any
        // type not listed here shows nothing.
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

    protected override void InitUI()
    {
        // First fill when the screen opens, starting at index 0, from the application list
        // currently held in DataPool.
        listView_friend.InitListView(DataPool.Instance.ApplyFriendDataList(), OnUpdateItem, 0, null, null);
    }

    void OnUpdateItem(GameObject go, object data)
    {
        ApplyFriendData obj = (ApplyFriendData)data;
    }

    public void HandleApplyFriendRequst(bool agree, string id)
    {
        GameBackend.HandleApplyFriendRequst(agree, id);
    }

    public static void ShowUI()
    {
        PriteNor.GUIManager.Instance.LoadChildUI<ApplyForFriendUI>("ApplyForFriendUI", null);
    }
}

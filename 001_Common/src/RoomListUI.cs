/*
 * Drives the room lobby: it requests the room list for the selected game mode, keeps it in
 * roominfoList and feeds it to a ListView through SetItemView. Room details beyond the first 30
 * are requested by id in pages of 30 as rows are drawn, the built rows are re-requested after 10 s
 * without touches, and a pull on the list top re-requests the first page. A horizontal carousel
 * picks the mode, its child index being cast to MoldType, while a search panel and an
 * unfinished-game button enter rooms by id. Backend answer handlers are attached and detached in
 * the UIBase listener hooks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using PriteNor;
using protocol.v2;
using Object = UnityEngine.Object;

public class RoomListUI : UIBase
{
    private Transform Btn_back = null;
    private Transform Btn_CreateRoom = null;//创建房间按钮
    private Transform Btn_SearchRoom = null;//搜索按钮
    private Transform Btn_unFinishedRoom = null;//未完成的牌局
    private Transform Comp_searchPanel = null;
    private Transform Btn_EnterRoom = null;
    private Transform Btn_searchPanelMask = null;
    private InputField Comp_InputRoomID = null;
    private CustomScrollRect customScrollRect = null;
    private Transform scrollRectGrid = null;
    private ListView listView_roomList = null;
    private DragTop dragTop = null;

    /// <summary>
    /// Holds the rooms in list order; ListView rows index into it, and by-id answers update,
    /// replace or remove entries but never add any.
    /// </summary>
    List<BaseRoomInfo> roominfoList = new List<BaseRoomInfo>();
    private bool firstRequeatRoomData = true;//标记第一次刷新房间,第一次没动画
    private int roomIndex;
    /// <summary>
    /// Marks where the next by-id page starts; RefeshRoomData resets it to 30.
    /// </summary>
    private int roomNum;
    /// <summary>
    /// Seconds since the last touch, driving the idle refresh in Update.
    /// </summary>
    private float stayTime = 0;
    private BaseRoomInfo lastRoomInfo;
    public AtlasCollection atlasCollection;
    /// <summary>
    /// Current game mode; OnScrollRectCenter compares against it to skip re-requesting the same
    /// mode.
    /// </summary>
    private MoldType moldType = (MoldType)4;

    void Awake()
    {
        this.Btn_back = this.transform.Find("Comp_topUI/Btn_back");
        this.Btn_CreateRoom = this.transform.Find("Comp_botton/Btn_CreateRoom");
        this.Btn_SearchRoom = this.transform.Find("Comp_topUI/Btn_SearchRoom");
        this.Btn_unFinishedRoom = this.transform.Find("Comp_botton/Btn_unFinishedRoom");
        this.Comp_searchPanel = this.transform.Find("Comp_searchPanel");
        this.Btn_EnterRoom = this.transform.Find("Comp_searchPanel/Btn_EnterRoom");
        this.Btn_searchPanelMask = this.transform.Find("Comp_searchPanel/Btn_searchPanelMask");
        this.Comp_InputRoomID = this.transform.Find("Comp_searchPanel/Comp_InputRoomID").GetComponent<InputField>();
        this.customScrollRect = this.transform.Find("ScrollRect").GetComponent<CustomScrollRect>() ;
        this.scrollRectGrid = this.transform.Find("ScrollRect/scrollRectGrid");
        this.listView_roomList = this.transform.Find("Comp_middle/ListView/grid").GetComponent<ListView>();
        this.dragTop = this.transform.Find("Comp_middle/ListView").GetComponent<DragTop>();
        this.atlasCollection = this.transform.GetComponent<AtlasCollection>();
    }
  
    protected override void InitUI()
    {
        SetPlayerStateForBulletScreen(BulletScreenManager.PlayerStateForBulletScreen.InTheHall);
    }

    /// <summary>
    /// A touch resets the timer every frame, so the refresh only runs after more than 10 s with no
    /// touch, and the timer then restarts from zero.
    /// </summary>
    public override void Update()
    {
        if (Input.touchCount > 0 && stayTime > 0)
        {
            stayTime = 0;
        }
        stayTime += Time.deltaTime;
        if (stayTime > 10)
        {
            stayTime = 0;
            TimingRequestRoomInfo();
            
        }
    }
    protected override void OnAddListener()
    {
        Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backClick;
        Btn_CreateRoom.GetOrAdd<uEventListener>().PointerClicked += OnBtn_CreateRoomClick;
        Btn_unFinishedRoom.GetOrAdd<uEventListener>().PointerClicked += OnBtn_unFinishedRoomClick;
        //搜索
        Btn_EnterRoom.GetOrAdd<uEventListener>().PointerClicked += OnBtn_EnterRoomClick;
        Btn_searchPanelMask.GetOrAdd<uEventListener>().PointerClicked += OnBtn_searchPanelMaskClick;
        Btn_SearchRoom.GetOrAdd<uEventListener>().PointerClicked += OnBtn_SearchRoomClick;


        dragTop.endDragEvent += OnDragTopEnd;
        GameBackend.updateRoomsByIdsAnswerEvent += OnUpdateRoomsByIdsAnswerEvent;
        GameBackend.GetRoomsAnswerEvent += OnGetRoomsAnswer;
        GameBackend.enterRoomAnswerEvent += OnEnterRoomAnswer;//进入房间获得最后一局牌局反馈
        GameBackend.getLastRoomAnswerEvent += OnGetLastRoomAnswerEvent;//获取最后一局牌局反馈
        GameBackend.getRoomsByIdsAnswerEvent += OngetRoomsByIdsAnswerEvent;//获取牌局反馈
    }

    

    protected override void OnRemoveListener()
    {
        Btn_back.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_backClick;
        Btn_CreateRoom.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_CreateRoomClick;
        Btn_unFinishedRoom.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_unFinishedRoomClick;
        Btn_searchPanelMask.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_searchPanelMaskClick;
        Btn_EnterRoom.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_EnterRoomClick;
        Btn_SearchRoom.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_SearchRoomClick;
        dragTop.endDragEvent -= OnDragTopEnd;
        GameBackend.updateRoomsByIdsAnswerEvent -= OnUpdateRoomsByIdsAnswerEvent;
        GameBackend.GetRoomsAnswerEvent -= OnGetRoomsAnswer;
        GameBackend.enterRoomAnswerEvent -= OnEnterRoomAnswer;
        GameBackend.getLastRoomAnswerEvent -= OnGetLastRoomAnswerEvent;
        GameBackend.getRoomsByIdsAnswerEvent -= OngetRoomsByIdsAnswerEvent;

    }

    
    private void OnScrollRectCenter(Transform data)
    {
        // The parameter is the child's index set in SetData, so carousel children must be ordered
        // by their MoldType values.
        var r = (MoldType)data.GetOrAdd<uEventListener>().parameter;
        if (moldType == r) return;
        moldType = r;
        RefreshData();
    }

    /// <summary>
    /// Only the four listed modes trigger a request; any other value leaves the list unchanged.
    /// </summary>
    private void RefreshData()
    {
        if (moldType == MoldType.LIST_6_N)
        {
            OnBtn_sixNoviceClick(null);
        }
        else if (moldType == MoldType.LIST_9_Q)
        {
            OnBtn_nineNoviceClick(null);
        }
        else if (moldType == MoldType.LIST_12_C)
        {
            OnBtn_twelveStandardClick(null);
        }
        else if (moldType == MoldType.LIST_12_H)
        {
            OnBtn_twelveSuperiorClick(null);
        }

    }

    /// <summary>
    /// Each mode handler sets firstRequeatRoomData so the answer fills the list at once instead of
    /// waiting for the pull-to-refresh animation, then asks for page 1.
    /// </summary>
    private void OnBtn_twelveSuperiorClick(PointerEventData obj)
    {
        moldType = MoldType.LIST_12_H;
        firstRequeatRoomData = true;
        GameBackend.GetRoomsRequest(1, moldType);
    }

    private void OnBtn_twelveStandardClick(PointerEventData obj)
    {
        moldType = MoldType.LIST_12_C;
        firstRequeatRoomData = true;
        GameBackend.GetRoomsRequest(1, moldType);
    }
    private void OnBtn_nineNoviceClick(PointerEventData obj)
    {
        moldType = MoldType.LIST_9_Q;
        firstRequeatRoomData = true;
        GameBackend.GetRoomsRequest(1, moldType);
    }
    private void OnBtn_sixNoviceClick(PointerEventData obj)
    {
        moldType = MoldType.LIST_6_N;
        firstRequeatRoomData = true;
        GameBackend.GetRoomsRequest(1, moldType);
    }


    
    void OnBtn_backClick(PointerEventData obj)
    {
        MainUI.ShowUI(MoldType.LIST_6_N);
    }
    //显示搜索界面
    private void OnBtn_SearchRoomClick(PointerEventData obj)
    {
        Comp_searchPanel.SetActive(true);
    }
    //搜索点击
    void OnBtn_EnterRoomClick(PointerEventData obj)
    {
        // An empty field only shows a prompt; otherwise the text is parsed as the room id and the
        // field is cleared after sending.
        if (string.IsNullOrEmpty(Comp_InputRoomID.text))
        {
            MessageBox.Prompt(L10N.Localize("房间号不能为空"), 3f);
            return;
        }
        GameBackend.EnterRoomRequest(int.Parse(Comp_InputRoomID.text), string.Empty);
        Comp_InputRoomID.text = string.Empty;
    }
    //搜索界面遮罩点击
    void OnBtn_searchPanelMaskClick(PointerEventData obj)
    {
        Comp_searchPanel.SetActive(false);
    }
    //最后一个牌局点击
    void OnBtn_unFinishedRoomClick(PointerEventData obj)
    {
        // Uses the id kept in DataPool, not lastRoomInfo.
        GameBackend.EnterRoomRequest(DataPool.Instance.localPlayer.lastRoomId, string.Empty);
    }

    /// <summary>
    /// Unlike the mode handlers this leaves firstRequeatRoomData as it is, so after the first load
    /// OnGetRoomsAnswer applies the answer only once the drag animation ends.
    /// </summary>
    void OnDragTopEnd()
    {
        GameBackend.GetRoomsRequest(1, moldType);
    }

    //主动刷新房间数据
    void OnUpdateRoomsByIdsAnswerEvent(UpdateRoomsByIdsAnswer obj)
    {
        // For each requested id, a room missing from the answer is removed locally, an id not in
        // the local list is ignored, and otherwise seats and progress are copied into the existing
        // object. Example: ids [5, 7] with only room 7 returned removes 5 and updates 7 in place.
        for (int i = 0; i < obj.ids.Count; i++)
        {
            var roominfo = obj.rooms.Find(info => info.roomId == obj.ids[i]);
            var index = roominfoList.FindIndex(info => info.roomId == obj.ids[i]);
            if (roominfo == null)
            {
                if (index != -1)
                {
                    roominfoList.RemoveAt(index);
                }
                continue;
            }
            if (index == -1)
            {
                continue;
            }

            roominfoList[index].sit.Clear();
            roominfoList[index].sit.AddRange(roominfo.sit);
            roominfoList[index].process = roominfo.process;
        }

        listView_roomList.RefreshAll();
    }

    //计时刷新当前界面数据 
    void TimingRequestRoomInfo()
    {
        List<int> roomIds = new List<int>();
        // Only instantiated rows are read, so the request covers the rooms currently built in the
        // list, not all of roominfoList.
        for (int i = 0; i < listView_roomList.transform.childCount; i++)
        {
            var data = listView_roomList.transform.GetChild(i).GetComponent<RoomClickButton>();
            if (data && data.baseRoomInfo != null)
            {
                roomIds.Add(data.baseRoomInfo.roomId);
            }
        }

        // With no bound rows neither request is sent, including the unfinished-game check.
        if (roomIds.Count <= 0)
        {
            return;
        }
        GameBackend.UpdateRoomsByIdsRequest(roomIds);//刷新房间数据
        if (DataPool.Instance.localPlayer.lastRoomId != 0)
        {
            GameBackend.GetLastRoomRequest();//刷新未结束的房间
        }
    }
    //最后一局的数据
    void OnGetLastRoomAnswerEvent(GetLastRoomAnswer obj)
    {
        // A null room means no unfinished game, so the button hides; otherwise the room is kept in
        // lastRoomInfo.
        if (obj.room != null)
        {
            lastRoomInfo = obj.room;
            Btn_unFinishedRoom.SetActive(true);
        }
        else
        {
            Btn_unFinishedRoom.SetActive(false);
        }
    }
    //进入最后一局牌局反馈
    void OnEnterRoomAnswer(EnterRoomAnswer obj)
    {
        // Only a failed entry into the player's last room hides the unfinished-game button; other
        // failures leave it as it is.
        if (obj.state != (int)State.ProtoSuccess && DataPool.Instance.localPlayer.lastRoomId == obj.roomId)
        {
            Btn_unFinishedRoom.SetActive(false);
        }
    }
    //创建房间 
    void OnBtn_CreateRoomClick(PointerEventData obj)
    {
        CreateRoomUI.ShowUI(moldType);
    }
    /// <summary>
    /// 获取牌局反馈
    /// </summary>
    void OngetRoomsByIdsAnswerEvent(GetRoomsByIdsAnswer obj)
    {
        // Same matching as the update handler, but a returned room replaces the whole entry
        // instead of having its seats and progress copied.
        for (int i = 0; i < obj.ids.Count; i++)
        {
            var roominfo = obj.rooms.Find(info => info.roomId == obj.ids[i]);
            var index = roominfoList.FindIndex(info => info.roomId == obj.ids[i]);
            if (roominfo == null)
            {
                if (index != -1)
                {
                    roominfoList.RemoveAt(index);
                }
                continue;
            }
            if (index != -1)
            {
                roominfoList[index] = roominfo;
                continue;
            }

        }

        listView_roomList.RefreshAll();
    }


    private void OnGetRoomsAnswer(GetRoomsAnswer getRoomsAnswer)
    {
        // The first answer after a mode change is applied at once; later ones wait for dragTop's
        // rotation to finish.
        if (firstRequeatRoomData)
        {
            firstRequeatRoomData = false;
            RefeshRoomData(getRoomsAnswer);
        }
        else
        {
            dragTop.OnRotateEnd(() =>
            {
                //上滑刷新数据
                RefeshRoomData(getRoomsAnswer);
            });
        }
    }

    void RefeshRoomData(GetRoomsAnswer getRoomsAnswer)
    {
        // Resets paging: the first 30 rooms are treated as already detailed, and SetItemView
        // requests the rest by id.
        roomNum = 30;
        roominfoList.Clear();
        roominfoList.AddRange(getRoomsAnswer.rooms);
        listView_roomList.InitListView(roominfoList, null, 0, SetItemView, null);
        dragTop.size = -1;
    }

    void SetItemView(GameObject item, int index)
    {
        roomIndex = index;
        //当房间数大于30，每次请求后30个
        if (roomIndex > roomNum - 20)
        {
            var _roomIds = new List<int>();
            var _roomCount = 0;
            _roomCount = roomNum + 30;
            if (_roomCount > roominfoList.Count)
                _roomCount = roominfoList.Count;
            for (int i = roomNum; i < _roomCount; i++)
            {
                _roomIds.Add(roominfoList[i].roomId);
            }
            roomNum += 30;
            GameBackend.GetRoomsByIdsRequest(_roomIds);
        }

        // After the paging check, each row is bound to its room from roominfoList.
        BaseRoomInfo roomInfo = roominfoList[index];
        item.GetOrAdd<RoomClickButton>().SetData(roomInfo, this, false);
    }
    public void OnCreateRoomAnswer()
    {
    }

    /// <summary>
    /// Tags every carousel child with its index as its parameter, hooks the centering callback,
    /// centers the child for the requested mode and then lets the world mode auto-enter a room.
    /// </summary>
    public void SetData(MoldType _moldType)
    {
        GuideUI.ShowUI(0);
        for (int i = 0; i < scrollRectGrid.childCount; i++)
        {
            var child = scrollRectGrid.GetChild(i);
            var ex = child.GetOrAdd<uEventListener>();
            ex.parameter = i;
        }
        customScrollRect.onCenter = OnScrollRectCenter;
        customScrollRect.Start();
        customScrollRect.CenterChild((int)_moldType);
        GameMode.currentMode.GetWorldMode().AutoEnterRoom();
    }

    public static void ShowUI(MoldType moldType) {
        // Registers this method as the world mode's reopen callback, so the list can be rebuilt
        // for a given mode when returning to it.
        GameMode.currentMode.GetWorldMode().openLastUIEvent = ShowUI;
        GUIManager.Instance.LoadUI<RoomListUI>("RoomListUI", (Script) => {
            Script.SetData(moldType);
        }, false);
    }
}

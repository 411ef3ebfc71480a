/*
 * Lists the players in mic order. InitUI requests the order from GameBackend, and the answer's
 * uids are mapped to RoomUI's remote player infos and bound to a ListView showing each name.
 * ShowUI loads the child UI and passes RoomUI through SetData in the load callback.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening;
using UnityEngine.EventSystems;
using protocol.v2;
using PriteNor;

public class MicSequenceUI : UIBase {

    Transform Btn_back;
    
    ListView listView;
    
    RoomUI roomUI;

	void Awake () {
        listView = transform.Find("ListView/grid").GetComponent<ListView>();
        Btn_back = transform.Find("Btn_back");

        // The back button is wired once in Awake and destroys the whole UI object.
        Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backClick;
    }

    protected override void InitUI()
    {
        GameBackend.GetShiftsMICRequest();
    }

    private void OnBtn_backClick(PointerEventData obj)
    {
        Destroy(gameObject);
    }

    protected override void OnAddListener()
    {
        GameBackend.getShiftsMICAnswerEvent += OnGetShiftsMICAnswerEvent;
    }

    protected override void OnRemoveListener()
    {
        GameBackend.getShiftsMICAnswerEvent -= OnGetShiftsMICAnswerEvent;
    }

    void OnGetShiftsMICAnswerEvent(GetShiftsMICAnswer obj)
    {
        List<RemotePlayerInfo> _micList = new List<RemotePlayerInfo>();
        // Keeps the server's order. A uid missing from remotePlayerInfoList is skipped, so the
        // list can be shorter than obj.mics.
        foreach(int _uid in obj.mics)
        {
            if (roomUI.remotePlayerInfoList.ContainsKey(_uid))
            {
                _micList.Add(roomUI.remotePlayerInfoList[_uid]);
            }
        }

        listView.InitListView(_micList, SetItem);
    }

    void SetItem(GameObject item, object data)
    {
        // Each item is cast back to RemotePlayerInfo, the type put into _micList.
        item.transform.Find("Lbl_name").SetText(((RemotePlayerInfo)data).name);
    }

    public void SetData(RoomUI _roomUI)
    {
        roomUI = _roomUI;
    }

    public static void ShowUI(RoomUI _roomUI)
    {
        GUIManager.Instance.LoadChildUI<MicSequenceUI>("MicSequenceUI", (script) =>
        {
            script.SetData(_roomUI);
        });
    }
}

/*
 * Lists the names of room members who hold no seat. InitUI builds the first list from roomUI's
 * remote players, skipping any uid found in uidAndSeatNumDic. While the listener is attached, each
 * GetSpectatorAnswer from GameBackend replaces the list with the server's spectators. SetItem
 * writes each entry's name, and the back button destroys the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol.v2;
using PriteNor;

public class SpectatorUI : UIBase
{
    private Transform Btn_back;
    private ListView listView;
    private RoomUI roomUI;

    private void Awake()
    {
        listView = transform.Find("ListView/grid").GetComponent<ListView>();
        Btn_back = transform.Find("Btn_back");



        Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backClick;
    }

    protected override void InitUI()
    {
        List<RemotePlayerInfo> data = new List<RemotePlayerInfo>();
        foreach (var item in roomUI.remotePlayerInfoList)
        {
            // A uid that has a seat number is a seated player, so it is left out of the list.
            if (roomUI.uidAndSeatNumDic.ContainsKey(item.Value.uid))
            {
                continue;
            }
            data.Add(item.Value);
        }
        listView.InitListView(data, SetItem);
    }

    protected override void OnAddListener()
    {
        GameBackend.getSpectatorAnswerEvent += OnGetSpectatorAnswer;
    }

    protected override void OnRemoveListener()
    {
        GameBackend.getSpectatorAnswerEvent -= OnGetSpectatorAnswer;
    }

    private void OnBtn_backClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        Destroy(gameObject);
    }

    private void OnGetSpectatorAnswer(GetSpectatorAnswer obj)
    {
        Debug.Log(roomUI.remotePlayerInfoList.Count);
        // Replaces the whole list with the server's spectators rather than merging with the
        // locally built one.
        listView.InitListView(obj.spectators, SetItem);
    }

    private void SetItem(GameObject item, object data)
    {
        // Each item's data must be a RemotePlayerInfo; any other type makes the as-cast yield
        // null.
        item.transform.Find("Lbl_name").SetText((data as RemotePlayerInfo).name);
    }



    public void SetData(RoomUI _roomUI)
    {
        roomUI = _roomUI;
    }



    public static void ShowUI(RoomUI _roomUI)
    {
        GUIManager.Instance.LoadChildUI<SpectatorUI>("SpectatorUI", (script) =>
        {
            script.SetData(_roomUI);
        });
    }
}

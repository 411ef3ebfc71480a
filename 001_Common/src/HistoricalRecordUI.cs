/*
 * Shows the match history list. It requests the report list when the UI initializes, sorts the
 * answer newest first, and hands each entry to a HistoricalRecordItemClick on its row.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using PriteNor;
using protocol.v2;

public class HistoricalRecordUI : UIBase {
	private Transform Btn_back;
	private ListView recordListView;

	private void Awake() {
		Btn_back = transform.Find("Comp_topUI/Btn_back");
		recordListView = transform.Find("ListView/grid").GetComponent<ListView>();
	}

	protected override void InitUI() {
		GameBackend.GetReportListRequest();
	}

	protected override void OnAddListener() {
		Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backClick;
		GameBackend.getReportListAnswerEvent += OnGetReportListAnswerEvent;
	}

	protected override void OnRemoveListener() {
		Btn_back.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_backClick;
		GameBackend.getReportListAnswerEvent -= OnGetReportListAnswerEvent;
	}

	private void OnBtn_backClick(PointerEventData obj) {
		GUIManager.Instance.PopUI();
	}

	private void OnGetReportListAnswerEvent(GetReportListAnswer obj) {
		// 按时间排序
		obj.baseInfo.Sort((info1, info2) => {
			return (int)(info2.time - info1.time);
		});
		recordListView.InitListView(obj.baseInfo, OnItemUpdate);
	}

	/// <summary>
	/// The row component is added on first use and reused when the list view refreshes that row.
	/// </summary>
	private void OnItemUpdate(GameObject go, object data) {
		GameBaseReportInfo gameBaseReportInfo = (GameBaseReportInfo)data;
		go.GetOrAdd<HistoricalRecordItemClick>().SetData(gameBaseReportInfo);
    }

	public static void ShowUI() {
		GUIManager.Instance.LoadUI<HistoricalRecordUI>("HistoricalRecordUI", (HistoricalRecordUI script) => {
		}, true);
    }
}

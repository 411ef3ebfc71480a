/*
 * Lists every competition from the competition config in a list view. Each cell is bound through
 * TournamentUIItemClick, and the back button pops this window from the GUI manager.
 */
using UnityEngine;
using UnityEngine.UI;
using protocol.v2;
using PriteNor;

public class TournamentUI:UIBase
{
	private Transform Btn_back;

    private ListView listView;

    void Awake()
    {
        Btn_back = transform.Find("Comp_topUI/Btn_back");
        listView=transform.Find("ListView/grid").GetComponent<ListView>();
    }

    protected override void InitUI ()
    {
        // The cell callback receives each element of competitionDataList.
        listView.InitListView(ConfigManager.SystemSettingConfig.competitionConfig.competitionDataList, OnUpdateItem);
    }

    protected override void OnAddListener ()
    {
        Btn_back.GetOrAdd<uEventListener>().PointerClicked+=OnBtn_backClick;
    }

    protected override void OnRemoveListener ()
    {
        Btn_back.GetOrAdd<uEventListener>().PointerClicked-=OnBtn_backClick;
    }

    private void OnBtn_backClick(UnityEngine.EventSystems.PointerEventData obj)
    {
		GUIManager.Instance.PopUI();
    }

    void OnUpdateItem(GameObject arg1, object arg2)
    {
        // The list holds only competition data, so the cast holds.
        SystemSettingConfig.CompetitionConfig.CompetitionData competitionData= (SystemSettingConfig.CompetitionConfig.CompetitionData)arg2;
        arg1.GetOrAdd<TournamentUIItemClick>().SetData(competitionData); 
    }

    public static void ShowUI ()
    {
        PriteNor.GUIManager.Instance.LoadUI<TournamentUI> ("TournamentUI", null, true);
    }
}

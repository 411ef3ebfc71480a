/*
 * Shows one competition cell in the tournament list. SetData stores the competition, sets the rank
 * button's visibility and loads its icon. Clicking the cell opens the competition's detail window,
 * and the rank button opens the ranking list for its mold type. Click handlers are attached on
 * enable and removed on disable.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class TournamentUIItemClick:MonoBehaviour
{
	private Transform Img_IconBox;
	private Transform Btn_rank;
    /// <summary>
    /// Set by SetData and read by both click handlers, so a cell must be bound before it is
    /// clicked.
    /// </summary>
    private SystemSettingConfig.CompetitionConfig.CompetitionData competitionData;

    void Awake ()
    {
        Img_IconBox = transform.Find("Img_IconBox");
        Btn_rank = transform.Find("Btn_rank");
    }

    void OnDisable ()
    {
        transform.GetOrAdd<uEventListener> ().PointerClicked -= OnItemClick;
        Btn_rank.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_rankClick;
    }

    void OnEnable ()
    {
        transform.GetOrAdd<uEventListener> ().PointerClicked += OnItemClick;
        Btn_rank.GetOrAdd<uEventListener>().PointerClicked += OnBtn_rankClick;
    }

    private void OnBtn_rankClick(PointerEventData obj)
    {
        RankinglistUI.ShowUI((RankinglistUI.RankType)competitionData.moldType, competitionData.ChildCompetitionData, null);
    }

    private void OnItemClick (PointerEventData obj)
    {
        TournamentItemUI.ShowUI(competitionData);
    }

    /// <summary>
    /// The rank button is shown only when the child data's isShowRank flag is set; the icon loads
    /// at container size.
    /// </summary>
    public void SetData (SystemSettingConfig.CompetitionConfig.CompetitionData _competitionData)
    {
        competitionData = _competitionData;
        Btn_rank.SetActive(_competitionData.ChildCompetitionData.isShowRank);
        ItemIconView.GetOrCreateIconView(Img_IconBox, competitionData.ChildCompetitionData.imageName, ItemIconView.IconSize.ContainerSize);
    }
}

/*
 * Shows the detail window for one competition and sends its award requests. SetData stores the
 * competition and fills the rank button, role icons, player count, icon, introduction, time and
 * one exchange row per exchange entry. Each row calls RequestExchange, which asks for a receiver
 * address before sending an entity award request. The enter-room button hands the competition's
 * mold type to the world mode and sends a quick-enter request only when that call returns true.
 */
using UnityEngine;
using UnityEngine.UI;
using protocol.v2;
using UnityEngine.EventSystems;

public class TournamentItemUI:UIBase
{
	private Transform Btn_back;
	private Transform Img_IconBox;
	private Transform Btn_rank;
	private Transform Lbl_playerNum;
	private Transform Comp_role;
	private Transform Comp_introduce;
	private Transform Comp_time;
	private Transform Comp_award;
	private Transform Comp_verAward;
	private Transform Comp_awardItem;
	private Transform Btn_enterRoom;
    /// <summary>
    /// Set by SetData; RequestExchange and the rank and enter-room handlers read its mold type and
    /// child data.
    /// </summary>
    private SystemSettingConfig.CompetitionConfig.CompetitionData competitionData;
    void Awake()
    {
        Btn_back = transform.Find("Comp_topUI/Btn_back");
        Img_IconBox = transform.Find("Comp_mainItem/Img_IconBox");
        Btn_rank = transform.Find("Comp_mainItem/Btn_rank");
        Lbl_playerNum = transform.Find("Comp_roomTypeHor/Lbl_playerNum");
        Comp_role = transform.Find("Comp_roomTypeHor/Comp_role");
        Comp_introduce = transform.Find("Comp_detail/Comp_scrollRect/grid/Comp_introduce");
        Comp_time = transform.Find("Comp_detail/Comp_scrollRect/grid/Comp_time");
        Comp_award = transform.Find("Comp_detail/Comp_scrollRect/grid/Comp_award");
        Comp_verAward = transform.Find("Comp_detail/Comp_scrollRect/grid/Comp_award/Comp_verAward");
        Comp_awardItem = transform.Find("Comp_detail/Comp_scrollRect/grid/Comp_award/Comp_awardItem");
        Btn_enterRoom = transform.Find("Comp_detail/Btn_enterRoom");
    }


    /// <summary>
    /// For an entity reward, the address form's callback sends name, phone and the two address
    /// lines joined without a separator. Otherwise the request goes out at once with three empty
    /// strings.
    /// </summary>
    internal void RequestExchange(int taskId,bool isEntity)
    {
        
        if (isEntity)
        {
            ReceiverAddressUI.ShowUI (delegate (string name, string phone, string address1, string address2)
            {
                GameBackend.PlayerGetCompetitionAwardRequst(taskId,competitionData.moldType,name, phone, address1+address2);
            },2);
        }
        else
        {
            GameBackend.PlayerGetCompetitionAwardRequst(taskId,competitionData.moldType,string.Empty,string.Empty, string.Empty);
        }
    }


    protected override void OnAddListener ()
    {
        Btn_back.GetOrAdd<uEventListener>().PointerClicked+=OnBtn_backClick;
        Btn_enterRoom.GetOrAdd<uEventListener>().PointerClicked+=OnBtn_enterRoomClick;
        Btn_rank.GetOrAdd<uEventListener>().PointerClicked += OnBtn_rankClick;
    }

    protected override void OnRemoveListener ()
    {
        Btn_back.GetOrAdd<uEventListener>().PointerClicked-=OnBtn_backClick;
        Btn_enterRoom.GetOrAdd<uEventListener>().PointerClicked-=OnBtn_enterRoomClick;
        Btn_rank.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_rankClick;
    }

    private void OnBtn_rankClick(PointerEventData obj)
    {
        RankinglistUI.ShowUI((RankinglistUI.RankType)competitionData.moldType, competitionData.ChildCompetitionData, null);
    }

    private void OnBtn_enterRoomClick(PointerEventData obj)
    {
        if (GameMode.currentMode.GetWorldMode().EnterOrCreateRoom((MoldType)competitionData.moldType))
        {
            GameBackend.QuikEnterRoomRequest((MoldType)competitionData.moldType);
        }
    }

    private void OnBtn_backClick(PointerEventData obj)
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// Rank visibility is set before the room lookup, so it applies even when the room config is
    /// missing. A missing room config logs an error and leaves the rest unfilled.
    /// </summary>
    public void SetData (SystemSettingConfig.CompetitionConfig.CompetitionData _competitionData)
    {
        competitionData=_competitionData;
        Btn_rank.SetActive(competitionData.ChildCompetitionData.isShowRank);
        SystemSettingConfig.RoomConfig.SysRoomInfo sysRoomInfo = ConfigManager.SystemSettingConfig.roomConfig.GetSysRoomInfoByMoldType(competitionData.moldType);
        if (sysRoomInfo != null)
        {
            GameData.Instance.SetRole(sysRoomInfo.jobs, sysRoomInfo.roomType, Comp_role);
            // The room type value is the number shown in the player-count text.
            Lbl_playerNum.SetText(string.Format(L10N.Localize("人数：{0}人"), sysRoomInfo.roomType));
            ItemIconView.GetOrCreateIconView(Img_IconBox, competitionData.ChildCompetitionData.imageName, ItemIconView.IconSize.ContainerSize);
            Comp_introduce.Find("Lbl_introduceContent").SetText(GameData.Instance.ReplaceChar(competitionData.ChildCompetitionData.tournamentIntroduce));
            Comp_time.Find("Lbl_timeContent").SetText(competitionData.ChildCompetitionData.tournamentTime);
            if (competitionData.ChildCompetitionData.exchange.Count>0)
            {

                // Each call clones the template into Comp_verAward and appends it; existing rows
                // are not reused, so calling SetData a second time adds a second set of rows.
                for (int i = 0; i < competitionData.ChildCompetitionData.exchange.Count; i++)
                {
                    Transform item=Comp_verAward.AddChild(Comp_awardItem.gameObject);
                    item.SetActive(true);
                    item.GetOrAdd<TournamentExchangeItemClick>().SetData(competitionData.ChildCompetitionData.exchange[i], this);
                }
            }
            else
            {
                // With no exchange entries, the whole award section is hidden.
                Comp_award.SetActive(false);
            }
        }
        else
        {
            Debug.LogError("房间配置未填");
        }
    }

    public static void ShowUI (SystemSettingConfig.CompetitionConfig.CompetitionData data)
    {
        // Loads the prefab as a child UI and passes the competition to SetData once it is loaded.
        PriteNor.GUIManager.Instance.LoadChildUI<TournamentItemUI> ("TournamentItemUI", delegate (TournamentItemUI script)
        {
            script.SetData (data);
        });
    }
}

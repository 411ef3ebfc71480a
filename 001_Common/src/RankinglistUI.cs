/*
 * Drives a ranking screen with dan, friend and tournament tabs over one multi-row scroller.
 * SetData picks the tab. Friend rankings are built locally from DataPool friend data, while the
 * other types come from GameBackend page requests. Their answers arrive in
 * OnGetRankByPageAnswerEvent and are cached per type in the static allRankingDic, so they survive
 * closing the screen. The scroller calls OnUpdateItem or OnUpdateFriendItem to fill each visible
 * row through RankingItemClick, and OnEndDrag requests the next page while pendingPage blocks
 * repeat requests.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using PriteNor;
using protocol.v2;
using UnityEngine.EventSystems;

/// <summary>
/// 排行榜
/// </summary>
public class RankinglistUI : UIBase
{
  #region 属性变量
  /// <summary>
  /// 返回按钮
  /// </summary>
  private Transform Btn_back;
  /// <summary>
  /// 排行奖励领取按钮
  /// </summary>
  private Transform Btn_award;

  /// <summary>
  /// 高手分布标签
  /// </summary>
  private Transform Comp_highDistribution;
  /// <summary>
  /// 高手分布段位排行
  /// </summary>
  private Transform Btn_RankDan;
  /// <summary>
  /// 高手分布关系好友排行
  /// </summary>
  private Transform Btn_RankFriend;
  /// <summary>
  /// 关系好友标签
  /// </summary>
  private Transform Comp_friend;
  /// <summary>
  /// 完全服务标签
  /// </summary>
  private Transform Comp_fullService;
  /// <summary>
  /// 没有好友替换
  /// </summary>
  private Transform Lbl_noFriendTip;
  
  /// <summary>
  /// 活动赛事标签
  /// </summary>
  private Transform Comp_tournament;
  /// <summary>
  /// 活动排行
  /// </summary>
  private Transform Lbl_childTitle;
  /// <summary>
  /// 活动没有排行数据
  /// </summary>
  private Transform Lbl_noPlayerTip;

  /// <summary>
  /// 自己排行
  /// </summary>
  private Transform Comp_myRank; 

  /// <summary>
  /// 排行榜列表
  /// </summary>
  UIMultiScroller listView_ranking;
  /// <summary>
  /// Public so RankingItemClick can set the medal sprites of the top three rows.
  /// </summary>
  public AtlasCollection atlasCollection;

  /// <summary>
  /// Self position among friends, computed once in UpdateFriendRank together with friendRankList.
  /// </summary>
  private SelfRankInfo selfFriendRankInfo;

  /// <summary>
  /// Optional callback from ShowUI, run just before the screen destroys itself on back.
  /// </summary>
  System.Action closeGrading;
  SystemSettingConfig.CompetitionConfig.ChildCompetitionData childCompetitionData;

  /// <summary>
  /// Active tab. Item callbacks and page answers read it to pick the cached list, so it has to
  /// match the data the scroller was last built for.
  /// </summary>
  public RankType rankType = RankType.RankDan;
  #endregion

  #region 成员方法    
  // Unity 回调
  void Awake()
  {
        Btn_back = transform.Find("Comp_topUI/Btn_back");
        Btn_award = transform.Find("Comp_topUI/Btn_award");

        Comp_highDistribution = transform.Find("Comp_topUI/Comp_highDistribution");
        Btn_RankDan = transform.Find("Comp_topUI/Comp_highDistribution/Comp_scrollButton/Btn_RankDan");
        Btn_RankFriend = transform.Find("Comp_topUI/Comp_highDistribution/Comp_scrollButton/Btn_RankFriend");

        Comp_friend = transform.Find("Comp_topUI/Comp_highDistribution/Comp_friend");
        Comp_fullService = transform.Find("Comp_topUI/Comp_highDistribution/Comp_fullService");
        Lbl_noFriendTip = transform.Find("Comp_topUI/Comp_highDistribution/Comp_friend/Lbl_noFriendTip");


        Comp_tournament = transform.Find("Comp_topUI/Comp_tournament");
        Lbl_childTitle = transform.Find("Comp_topUI/Comp_tournament/Comp_childTitle/Lbl_childTitle");

        listView_ranking = transform.Find("MultiScrollView").GetComponent<UIMultiScroller>();
        atlasCollection = GetComponent<AtlasCollection>();

        Comp_myRank = transform.Find("Comp_myRank");
    }

  #region 界面方法


  protected override void OnAddListener()
  {
    //高水平排行玩家分布
    Btn_RankDan.GetOrAdd<uEventListener>().PointerClicked += OnBtn_RankDanClick;
    Btn_RankFriend.GetOrAdd<uEventListener>().PointerClicked += OnBtn_RankFriendClick;

    Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backClick;
    Btn_award.GetOrAdd<uEventListener>().PointerClicked += OnBtn_awardClick; ;

    // Subscribed on the GameBackend type itself, so this handler stays attached until
    // OnRemoveListener removes it.
    GameBackend.getRankByPageAnswerEvent += OnGetRankByPageAnswerEvent;
  }

  protected override void OnRemoveListener()
  {
    Btn_RankDan.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_RankDanClick;
    Btn_RankFriend.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_RankFriendClick;

    Btn_back.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_backClick;
    Btn_award.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_awardClick;

    GameBackend.getRankByPageAnswerEvent -= OnGetRankByPageAnswerEvent;

  }

    private void OnBtn_awardClick(PointerEventData obj)
    {
        // Reads childCompetitionData, so it relies on SetData showing Btn_award only when
        // competition data with awards was passed.
        VipAwardUI.ShowUI(childCompetitionData.awards,childCompetitionData.awardTime);
    }

    #endregion


    #region 输入消息响应
    private void OnBtn_backClick(PointerEventData obj)
  {
    if (closeGrading != null)
    {
      closeGrading();
    }
    GameObject.Destroy(this.gameObject);
  }

  private void OnBtn_scrollClick(PointerEventData obj)
  {
    if(rankType == RankType.RankFriend)
    {
      rankType = RankType.RankDan;
      Comp_friend.SetActive(false);
      Comp_fullService.SetActive(true);
    }
    else
    {
      rankType = RankType.RankFriend;
      Comp_friend.SetActive(true);
      Comp_fullService.SetActive(false);
    }
    SetData(rankType);
  }
  
  private void OnBtn_RankDanClick(PointerEventData obj)
  {
    // Switching happens only from the other tab, so clicking the tab that is already active sends
    // no request and does not rebuild the list.
    if(rankType == RankType.RankFriend)
    {
      rankType = RankType.RankDan;
      Comp_friend.SetActive(false);
      Comp_fullService.SetActive(true);
      SetData(rankType);
    }
  }

  private void OnBtn_RankFriendClick(PointerEventData obj)
  {
    if(rankType == RankType.RankDan)
    {
       rankType = RankType.RankFriend;
      Comp_friend.SetActive(true);
      Comp_fullService.SetActive(false);
      SetData(rankType);
    }
  }
  private void OnGetRankByPageAnswerEvent(GetRankByPageAnswer obj)
  {
    RankingData rankData = null;
    // Answers are keyed by the type echoed in the message, not by the active tab, so each type
    // keeps its own entry.
    if (allRankingDic.ContainsKey((RankType)obj.type))
    {
      rankData = allRankingDic[(RankType)obj.type];
    }
    if (rankData == null)
    {
      rankData = new RankingData();
    }

    // Page 1 replaces the cached list, self rank and maxSize; later pages keep those and append
    // their players.
    if (obj.page == 1)
    {
      rankData.id = obj.id;
      rankData.page = obj.page;
      rankData.rankType = (RankType)obj.type;
      rankData.serverUpTime = obj.upTime;
      rankData.rankingList = obj.players;
      rankData.selfRankInfo = obj.self;
      rankData.maxSize = obj.maxSize;
    }
    else
    {
      rankData.id = obj.id;
      rankData.page = obj.page;
      rankData.rankType = (RankType)obj.type;
      rankData.serverUpTime = obj.upTime;
      rankData.rankingList.AddRange(obj.players);
    }

    allRankingDic[(RankType)obj.type] = rankData;
    // Clearing pendingPage only for the page that was asked for lets OnEndDrag request the next
    // one.
    if (obj.page == pendingPage)
    {
      pendingPage = 0;
    }
    // A late answer for another tab is only cached; the list keeps showing the active type.
    if (rankData.rankType != rankType)
    {
      return;
    }

    // Page 1 sets the self rank and rebuilds the scroller; later pages only add the new rows,
    // keeping the scroll position.
    if (obj.page == 1)
    {
      SetMyRank(rankData.selfRankInfo);
      listView_ranking.InitListView(rankData.rankingList.Count, OnUpdateItem, OnEndDrag);
    }
    else
    {
      listView_ranking.AddItemList(obj.players.Count);
    }
  }

  private void OnUpdateItem(UIMultiScrollIndex go, int index)
  {
    // index comes from the scroller and points into the cached list of the active type, so rows
    // are valid only while rankType matches the data the scroller was built with.
    var playerInfo = allRankingDic[rankType].rankingList[index];
    go.transform.GetOrAdd<RankingItemClick>().SetData(playerInfo, this, index);
  }

  private void OnUpdateFriendItem(UIMultiScrollIndex go, int index)
  {
    var playerInfo = friendRankList[index];
    go.transform.GetOrAdd<RankingItemClick>().SetData(playerInfo, this, index);
  }

  private int pendingPage;

  void OnEndDrag()
  {
    // Expects an entry for the active type to exist, which holds once a page-1 answer has built
    // the list.
    RankingData rankData=allRankingDic[rankType];
    if (pendingPage == rankData.page + 1)
    {
      return;
    }
    // Pages are treated as 20 rows. With page 3 and maxSize 50, 60 > 50 stops paging; with maxSize
    // 60 the check fails and page 4 is requested.
    if(rankData.page*20 > rankData.maxSize)
    {
      return;
    }

    pendingPage = rankData.page + 1;
    // The id from earlier answers is sent back so the server continues the same list; page-1
    // requests send an empty id.
    GameBackend.GetRankByPageRequest(rankData.id, (int)rankType, rankData.page + 1);
  }
  
  public void SetData(RankType _rankType, SystemSettingConfig.CompetitionConfig.ChildCompetitionData _childCompetitionData = null)
  {
    this.rankType = _rankType;
    this.childCompetitionData = _childCompetitionData;
    if ( rankType == RankType.RankFriend || rankType == RankType.RankDan)
    {
      // Dan and friend tabs show the award button only when competition data was passed. Other
      // types read childCompetitionData directly, so callers have to pass it for them.
      Btn_award.SetActive(childCompetitionData != null ? true : false);
      Comp_highDistribution.SetActive(true);
      
    }
    else
    {
      Btn_award.SetActive(childCompetitionData.awards.Count != 0 ? true : false);
      Comp_tournament.SetActive(true);
      Lbl_childTitle.SetText(childCompetitionData.name + L10N.Localize("排行榜"));
    }

    if (rankType != RankType.RankFriend)
    {
      if (!allRankingDic.ContainsKey(rankType))
      {
        GameBackend.GetRankByPageRequest(string.Empty, (int)rankType, 1);
      }
      else
      {
        var rankData = allRankingDic[rankType];
        // The cache is reused while GetTimeDifference of the current server time against
        // serverUpTime plus 7,200,000 (two hours if these times are milliseconds) is positive.
        // Otherwise page 1 is requested again, and its answer rebuilds the list.
        var timeDifference = GameData.Instance.GetTimeDifference(DataPool.Instance.ServerTimeUtc, rankData.serverUpTime + 2 * 1000 * 60 * 60);
        if (timeDifference > 0)
        {
          listView_ranking.InitListView(rankData.rankingList.Count, OnUpdateItem, OnEndDrag);
          SetMyRank(rankData.selfRankInfo);
        }
        else
        {
          GameBackend.GetRankByPageRequest(string.Empty, (int)rankType, 1);
        }
      }
    }
    else
    {
      UpdateFriendRank();
    }
  }


  public List<RemotePlayerInfo> friendRankList = new List<RemotePlayerInfo>();
  private void UpdateFriendRank()
  {
    if (DataPool.Instance.FriendDataList().Count <= 0)
    {
      Lbl_noFriendTip.SetActive(true);
      Comp_myRank.SetActive(false);
      listView_ranking.InitListView(0, OnUpdateFriendItem);
      //没有好友按钮
      return;
    }
    
    Lbl_noFriendTip.SetActive(false);

    // The friend list is built only on the first visit to the friend tab of this screen; later
    // visits reuse it and selfFriendRankInfo unchanged.
    if (friendRankList.Count > 0)
    {

    }
    else
    {
      for (int i = 0; i < DataPool.Instance.FriendDataList().Count; i++)
      {
        var remote = new RemotePlayerInfo();
        remote.equips = DataPool.Instance.FriendDataList()[i].equips;
        remote.name = DataPool.Instance.FriendDataList()[i].name;
        remote.rankingVal = DataPool.Instance.FriendDataList()[i].seasonScore;
        remote.uid = DataPool.Instance.FriendDataList()[i].uid;
        remote.vipLevel = DataPool.Instance.FriendDataList()[i].vipLevel;
        friendRankList.Add(remote);
      }
      friendRankList.Add(DataPool.Instance.LocalPlayerToRemotePlayerInfoForDanRank());
      // Sorts by rankingVal descending: for 1500 and 1200 the comparison gives 1200 - 1500 = -300,
      // so 1500 comes first.
      friendRankList.Sort((arg1, arg2) => { return arg2.rankingVal - arg1.rankingVal; });
      selfFriendRankInfo = new SelfRankInfo();
      var selfIndex = friendRankList.FindIndex(info => { return DataPool.Instance.IsSelf(info.uid); });
      // selfRank is stored one-based; if the local player is not found in the list, it is left
      // unset.
      if (selfIndex != -1)
      {
        selfFriendRankInfo.selfRank = selfIndex + 1;
      }
    }

    SetMyRank(selfFriendRankInfo);
    
    listView_ranking.InitListView(friendRankList.Count, OnUpdateFriendItem);
  }
  /// <summary>
  /// 设置我的排行
  /// </summary>
  /// <param name="selfRankInfo"></param>
  private void SetMyRank(SelfRankInfo selfRankInfo)
  {
    Comp_myRank.SetActive(true);
    
    // The self row reuses RankingItemClick on the Comp_item child and passes only the rank; the
    // player data is taken from DataPool there.
    Comp_myRank.Find("Comp_item").GetOrAdd<RankingItemClick>().SetData(selfRankInfo, this);
  }
  #endregion

  #region 外部接口
  // 外部接口
  public enum RankType
  {
    /// <summary>
    /// 段位排行榜
    /// </summary>
    RankDan = 1,
    /// <summary>
    /// 关系好友排行榜
    /// </summary>
    RankFriend = 2,
    /// <summary>
    /// 活动1排行榜
    /// </summary>
    LIST_1_ACTIVITY = 5,
    /// <summary>
    /// 活动2排行榜
    /// </summary>
    LIST_2_ACTIVITY = 6,
    /// <summary>
    /// 活动3排行榜
    /// </summary>
    LIST_3_ACTIVITY = 7,
    /// <summary>
    /// 活动4排行榜
    /// </summary>
    LIST_4_ACTIVITY = 8,
    /// <summary>
    /// 活动5排行榜
    /// </summary>
    LIST_5_ACTIVITY = 9
  }


  public class RankingData
  {
    public RankType rankType;
    public string id;
    public long serverUpTime;
    public int page;
    
    public SelfRankInfo selfRankInfo;
    public List<RemotePlayerInfo> rankingList = new List<RemotePlayerInfo>();
    public int maxSize;
  }

  public static void ShowUI(RankType rankType, SystemSettingConfig.CompetitionConfig.ChildCompetitionData childCompetitionData=null,System.Action _closegrading = null)
  {
    GUIManager.Instance.LoadChildUI<RankinglistUI>("RankinglistUI", (RankinglistUI script)=> { script.SetData(rankType, childCompetitionData);
      script.closeGrading = _closegrading;
    });
  }

  /// <summary>
  /// Static, so cached pages are shared by every RankinglistUI instance and kept between openings
  /// until the time check in SetData triggers a reload.
  /// </summary>
  private static Dictionary<RankType, RankingData> allRankingDic = new Dictionary<RankType, RankingData>();
#endregion

#endregion
}

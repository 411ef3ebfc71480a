/*
 * Fills one row of a ranking list and opens the player's profile when the row is clicked. A
 * RankinglistUI calls one of the two SetData overloads, which store the player record and the
 * owning list and then call UpdateUI with a zero-based position. UpdateUI shows either dan
 * progress (dan and friend tabs) or a win count (other tabs), and the rank as a medal sprite or a
 * number. It also dresses a character model that is created once per row and reused. GradingShow
 * loads the small dan icon from an asset bundle asynchronously and skips the load when the same
 * icon is already shown.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.UI;
using protocol.v2;
using UnityEngine.EventSystems;
using PriteNor;

public class RankingItemClick : MonoBehaviour
{
  #region 属性变量


  private Transform Comp_dan;
  //name
  private Transform Lbl_dan;
  //分数
  private Transform Lbl_credits;
  //等级
  private Transform Img_miniDanIcon;
  //胜场
  private Transform Comp_winNum;
  //胜场数
  private Transform Lbl_winNum;
  //名字
  private Transform Lbl_name;
  private Image Img_num;
  //排名
  private Transform Lbl_num;
  private Transform Lbl_myRank;

  private Transform Comp_equipsVipBox;
  //换装
  private Transform Comp_equipsBox;

  /// <summary>
  /// Created on the first UpdateUI and kept, so a reused row only changes its equipment.
  /// </summary>
  CustomizableCharacter customizableCharacter;

  RankinglistUI rankinglistUI;
  /// <summary>
  /// Record shown by this row; SetData has to run before UpdateUI or a click, since both read it.
  /// </summary>
  RemotePlayerInfo remotePlayerInfo;

  #endregion

  #region 成员方法    
  // Unity 回调
  void Awake()
  {
    Comp_dan = this.transform.Find("Comp_dan");
    //name
    Lbl_dan = this.transform.Find("Comp_dan/Lbl_dan");
    //分数
    Lbl_credits = this.transform.Find("Comp_dan/Lbl_credits");
    //等级
    Img_miniDanIcon = this.transform.Find("Comp_dan/Img_miniDanIcon");
    //胜场
    Comp_winNum = this.transform.Find("Comp_winNum");
    //胜场数
    Lbl_winNum = this.transform.Find("Comp_winNum/Lbl_winNum");
    //名字
    Lbl_name = this.transform.Find("Lbl_name");
    Img_num = this.transform.Find("Img_num").GetComponent<Image>();
    //排名
    Lbl_num = this.transform.Find("Lbl_num");
    Lbl_myRank = this.transform.Find("Lbl_myRank");

    Comp_equipsVipBox = this.transform.Find("Comp_equipsVipBox");
    //换装
    Comp_equipsBox = this.transform.Find("Comp_equipsVipBox/Comp_equipsBox");

    //事件
    this.transform.GetOrAdd<uEventListener>().PointerClicked += OnTransformClick;
  }

  private void OnTransformClick(PointerEventData obj)
  {
    PersionalInfoUI.ShowUI(remotePlayerInfo.uid, true, remotePlayerInfo.equips, remotePlayerInfo.vipLevel);
  }

  /// <summary>
  /// 刷新UI
  /// </summary>
  /// <param name="index"></param>
  private void UpdateUI(int index)
  {
    if(rankinglistUI.rankType == RankinglistUI.RankType.RankDan||rankinglistUI.rankType == RankinglistUI.RankType.RankFriend)
    {
      Comp_dan.SetActive(true);
      Comp_winNum.SetActive(false);
      // Progress is measured from the current dan's threshold. With rankingVal 1350, current
      // rankScore 1200 and next rankScore 1500, the label reads 150/300. When there is no next dan
      // it reads just 150, and a dan with key 0 shows 0.
      var rankDanInfo = ConfigManager.SystemSettingConfig.rankSeasonConfig.GetCurrentRankDanInfo(remotePlayerInfo.rankingVal);
      var nextRankDanInfo = ConfigManager.SystemSettingConfig.rankSeasonConfig.GetLastRankDanInfo(remotePlayerInfo.rankingVal);
      if(nextRankDanInfo == null)
      {
        var num = remotePlayerInfo.rankingVal - rankDanInfo.rankScore;
        Lbl_credits.SetText(string.Format("{0}", num ));
      }
      else
      {
        var num1 = remotePlayerInfo.rankingVal - rankDanInfo.rankScore;
        var num2 = nextRankDanInfo.rankScore - rankDanInfo.rankScore;
        Lbl_credits.SetText(string.Format("{0}/{1}", num1, num2));
        if (rankDanInfo.key == 0)
        {
          Lbl_credits.SetText("0");
        }
      }

      Lbl_dan.SetText(rankDanInfo.name);
      GradingShow(rankDanInfo);
      
    }
    else
    {
      Comp_winNum.SetActive(true);
      Comp_dan.SetActive(false);
      Lbl_winNum.SetText(remotePlayerInfo.rankingVal.ToString());
    }

    if (DataPool.Instance.IsSelf(remotePlayerInfo.uid))
    {
      Lbl_name.SetText(string.Format("<color=#EAD382FF>{0}</color>", remotePlayerInfo.name));
    }
    else
    {
      Lbl_name.SetText(string.Format("<color=#EAD382FF>{0}</color>", remotePlayerInfo.name));
    }
    // index is zero-based: 0 to 2 use the sprites paiwei1 to paiwei3, a negative index (a self
    // rank of 0 or less, shifted down by one) shows --, and 5 shows 6.
    if (index == 0 || index == 1 || index == 2)
    {
      Img_num.transform.SetActive(true);
      Lbl_num.transform.SetActive(false);
      rankinglistUI.atlasCollection.ChangeSprite(Img_num, string.Format("paiwei{0}", index + 1));
    }
    else if (index < 0)
    {
      Img_num.transform.SetActive(false);
      Lbl_num.transform.SetActive(true);
      Lbl_num.SetText("--");
    }
    else
    {
      Img_num.transform.SetActive(false);
      Lbl_num.transform.SetActive(true);
      Lbl_num.SetText((index + 1).ToString());
    }

    if(customizableCharacter == null)
    {
      customizableCharacter = CustomizableCharacter.CreateEquips(Comp_equipsBox);
    }
    DressHelper.ChangeDress(remotePlayerInfo.equips, customizableCharacter);
    
  }

  public void GradingShow(SystemSettingConfig.RankSeasonConfig.RankDanInfo rankDanInfo)
  {

    var icons = rankDanInfo.iconMin;
    if (!string.IsNullOrEmpty(icons))
    {
      // iconMin holds two parts joined by '@': the first is the asset bundle requested from
      // WebAssetManager, the second is the prefab name loaded from it.
      var iconArray = icons.Split('@');
      if (Img_miniDanIcon.childCount > 0)
      {
        var child = Img_miniDanIcon.GetChild(0);
        // Only the first child is checked; if its name already matches the prefab name, stripped
        // of any (Clone) suffix, the icon is current and the load is skipped.
        if (child.name.Equals(iconArray[1].Replace("(Clone)", string.Empty)))
        {
          return;
        }
        else
        {
          GameObject.Destroy(child.gameObject);
        }
      }
      WebAssetManager.RequestWebAsset(iconArray[0], typeof(AssetBundle), delegate (bool ok, WebAssetManager.WebAsset asset)
      {
        if (ok)
        {
          var bundle = (AssetBundle)asset.Asset;
          GameObject gobj = bundle.LoadAsset<GameObject>(iconArray[1]);
          // The prefab is instantiated under the icon holder only when the bundle request reports
          // success; on failure the old icon has already been removed, so none is shown.
          GameObject obj = StaticFuntion.CreatePrefabSetZero(gobj, Img_miniDanIcon);
        }
      }, null);
    }
  }

  /// <summary>
  /// 设置数据显示
  /// </summary>
  /// <param name="_remotePlayerInfo"></param>
  public void SetData(RemotePlayerInfo _remotePlayerInfo, RankinglistUI _rankinglistUI, int index)
  {
    remotePlayerInfo = _remotePlayerInfo;
    rankinglistUI = _rankinglistUI;
    UpdateUI(index);
  }

  public void SetData(SelfRankInfo selfRankInfo,RankinglistUI _rankinglistUI)
  {
    if (_rankinglistUI.rankType == RankinglistUI.RankType.RankDan || _rankinglistUI.rankType == RankinglistUI.RankType.RankFriend)
    {
      // The self row is built from local player data rather than from selfRankInfo, which only
      // supplies the position. Dan and friend tabs use the dan conversion; other tabs use the
      // tournament one for that type.
      this.remotePlayerInfo = DataPool.Instance.LocalPlayerToRemotePlayerInfoForDanRank();
    }
    else
    {
      this.remotePlayerInfo = DataPool.Instance.LocalPlayerToRemotePlayerInfoForTournamentRank(_rankinglistUI.rankType);
    }
    rankinglistUI = _rankinglistUI;
    // selfRank is one-based, so rank 1 becomes index 0 and gets the first medal sprite.
    UpdateUI(selfRankInfo.selfRank - 1);
  }
  #endregion
}

/*
 * Shows a timed notice board for one game event. ShowUI loads a new panel each time, and SetData
 * fills the title, result and explanation text according to PublicityType. SetData then either
 * adds portrait cards for the given players or shows a single image for the no-sheriff, no-exile
 * and peaceful-night cases. A five-second countdown in the tips label ends by destroying the
 * panel.
 */
using System.Collections.Generic;
using DG.Tweening;
using protocol.v2;
using UnityEngine;
using PriteNor;


/// <summary>
/// 公示牌UI
/// </summary>
public class PublicityUI : UIBase
{
    /// <summary>
    /// SetData and CreatePortrait branch on these values.
    /// </summary>
    public enum PublicityType
    {
        /// <summary>
        /// 警长当选
        /// </summary>
        JingZhangDangXuan = 0,
        /// <summary>
        /// 警徽移交
        /// </summary>
        JingHuiYiJiao = 1,
        /// <summary>
        /// 无人当选
        /// </summary>
        WuRenDangXuan = 2,
        /// <summary>
        /// 投票放逐
        /// </summary>
        FangZhu = 3,
        /// <summary>
        /// 死亡
        /// </summary>
        Death = 4,
        /// <summary>
        /// 无人放逐
        /// </summary>
        WuRenFangZhu = 5,
        /// <summary>
        /// 平安夜
        /// </summary>
        PingAnYe = 6
    }

    private Transform Lbl_title;
    private Transform Lbl_titleTips;
    /// <summary>
    /// Template card, cloned once per player into Comp_grid by CreatePortrait.
    /// </summary>
    private Transform Comp_bigPortrait;
    private Transform Lbl_result;
    private Transform Lbl_explain;
    /// <summary>
    /// These three images are only switched on by SetData for the types that have no portraits.
    /// </summary>
    private Transform Img_noPolice;
    private Transform Img_noExile;
    private Transform Img_christmasEve;

    private Transform Comp_grid;

    private void Awake()
    {
        Lbl_title = transform.Find("Comp_titleTips/Lbl_title");
        Lbl_titleTips = transform.Find("Comp_titleTips/Lbl_titleTips");
        Comp_bigPortrait = transform.Find("Comp_bigPortrait");
        Lbl_result = transform.Find("Comp_result/Lbl_result");
        Lbl_explain = transform.Find("Lbl_explain");
        Img_noPolice = transform.Find("Comp_sprite/Img_noPolice");
        Img_noExile = transform.Find("Comp_sprite/Img_noExile");
        Img_christmasEve = transform.Find("Comp_sprite/Img_christmasEve");
        Comp_grid = transform.Find("Comp_grid");
    }

    public void SetData(PublicityType publicityType, List<RemotePlayerInfo> remotePlayerInfoList, string ext, RoomUI roomUI)
    {

        // Tweens an int from 5 to 1 over five seconds, so the label shows whole seconds counting
        // down. On completion the panel destroys itself, which is why ShowUI never reuses one.
        DOTween.To(() => { return 5; }, value => { Lbl_titleTips.SetText(string.Format("<size=70><color=#fec017FF>{0}</color></size>秒", value)); }, 1, 5).OnComplete(() => { Destroy(gameObject); });

        // ext is put straight into the result text for the sheriff, badge-transfer, death and
        // exile types. The other types ignore ext and remotePlayerInfoList.
        if (publicityType == PublicityType.JingZhangDangXuan)
        {
            Lbl_title.SetText(L10N.Localize("警长当选公示"));
            Lbl_result.SetText(string.Format("恭喜<color=#fdfa03FF>【{0}号】</color>当选警长", ext));
            Lbl_explain.SetText(L10N.Localize("警长可以选择发言顺序，并且放逐投票时拥有1.5票"));
            CreatePortrait(PublicityType.JingZhangDangXuan, remotePlayerInfoList, roomUI);
        }
        else if (publicityType == PublicityType.JingHuiYiJiao)
        {
            Lbl_title.SetText(L10N.Localize("警徽移交公示"));
            Lbl_result.SetText(string.Format("警长将警徽移交给<color=#fdfa03FF>【{0}号】</color>", ext));
            Lbl_explain.SetText(L10N.Localize("警长可以选择发言顺序，并且放逐投票时拥有1.5票"));
            CreatePortrait(PublicityType.JingHuiYiJiao, remotePlayerInfoList, roomUI);
        }
        else if (publicityType == PublicityType.WuRenDangXuan)
        {
            Lbl_title.SetText(L10N.Localize("无人当选公示"));
            Lbl_result.SetText(L10N.Localize("无人当选警长"));
            Lbl_explain.SetText(L10N.Localize("本局没有人当选警长，玩家根据座位号顺序发言"));
            Img_noPolice.SetActive(true);
        }
        else if (publicityType == PublicityType.Death)
        {
            Lbl_title.SetText(L10N.Localize("死亡公示"));
            Lbl_result.SetText(string.Format("昨夜死亡玩家<color=#fdfa03FF>{0}</color>", ext));
            Lbl_explain.SetText(L10N.Localize("被女巫毒或者被同守同救而死亡的猎人不能发动技能"));
            CreatePortrait(PublicityType.Death, remotePlayerInfoList, roomUI);
        }
        else if (publicityType == PublicityType.FangZhu)
        {
            Lbl_title.SetText(L10N.Localize("放逐公示"));
            Lbl_result.SetText(string.Format("获得最多票数的<color=#fdfa03FF>【{0}号】</color>玩家被放逐", ext));
            Lbl_explain.SetText(L10N.Localize("白痴不会被放逐，但会失去投票的权利"));
            CreatePortrait(PublicityType.FangZhu, remotePlayerInfoList, roomUI);
        }
        else if (publicityType == PublicityType.WuRenFangZhu)
        {
            Lbl_title.SetText(L10N.Localize("无人放逐公示"));
            Lbl_result.SetText(L10N.Localize("无人被放逐"));
            Lbl_explain.SetText(L10N.Localize("白痴不会被放逐，但会失去投票的权利"));
            Img_noExile.SetActive(true);
        }
        else if (publicityType == PublicityType.PingAnYe)
        {
            Lbl_title.SetText(L10N.Localize("平安夜公示"));
            Lbl_result.SetText(L10N.Localize("平安夜,无人死亡"));
            Lbl_explain.SetText(L10N.Localize("迎来一个完美的平安夜是村民的福利呢"));
            Img_christmasEve.SetActive(true);
        }
    }

    /// <summary>
    /// Adds one card per list entry, in list order, filled from the player info and the room's
    /// atlas collection. Sheriff types also show the badge, and Death or FangZhu show the death
    /// mark.
    /// </summary>
    private void CreatePortrait(PublicityType publicityType, List<RemotePlayerInfo> remotePlayerInfoList, RoomUI roomUI)
    {
        for (int i = 0; i < remotePlayerInfoList.Count; i++)
        {
            Transform item = Comp_grid.AddChild(Comp_bigPortrait.gameObject);

            item.GetOrAdd<BigPortrait>().SetBigPortrait(remotePlayerInfoList[i], roomUI.atlasCollection);

            if (publicityType == PublicityType.JingZhangDangXuan || publicityType == PublicityType.JingHuiYiJiao)
            {
                item.Find("Comp_policeBadge").SetActive(true);
            }
            else if (publicityType == PublicityType.Death || publicityType == PublicityType.FangZhu)
            {
                item.Find("Img_death").SetActive(true);
            }
        }
    }

    /// <summary>
    /// Always loads a new panel instance and fills it in the load callback.
    /// </summary>
    public static void ShowUI(PublicityType publicityType, List<RemotePlayerInfo> remotePlayerInfoList, string ext, RoomUI roomUI)
    {
        GUIManager.Instance.LoadChildUI<PublicityUI>("PublicityUI", script =>
        {
            script.SetData(publicityType, remotePlayerInfoList, ext, roomUI);
        });

    }
}

/*
 * Shows a rank-change popup in one of three modes: promotion, demotion, or a dan carried over from
 * the last season. ShowUI loads the prefab through GUIManager and passes the data to SetData once
 * it is loaded. Awake caches child transforms by hierarchy path. SetData builds grading icons
 * through GameData.GradingShow callbacks, then layers them with UiDepth offsets above SortOrder
 * and animates them with DOTween. The back button destroys the whole popup.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class DanUpgradeUI : UIBase
{
    /// <summary>
    /// Each field is resolved in Awake from a fixed child path, so a renamed or moved prefab child
    /// leaves that field null.
    /// </summary>
    Transform Btn_back;
    Transform Lbl_upgradeDanDes;
    Transform Comp_upgrade;
    Transform Comp_upgradeGrading;
    Transform Comp_downUpgrding;
    Transform Comp_lastUpgradeGrading;
    Transform Comp_currentUpgradeGrading;
    Transform Lbl_downUpgrdingDanDes;
    Transform Comp_inherit;
    Transform Comp_currentInheritGrading, Comp_lastInheritGrading;
    Transform Lbl_inheritDanDes;

    /// <summary>
    /// Each value selects exactly one branch of SetData and the panel that branch activates.
    /// </summary>
    public enum ShowType
    {
        Upgrade,
        downgrading,
        inherit,
    }

    void Awake()
    {
        Btn_back = transform.Find("Btn_back");
        Lbl_upgradeDanDes = transform.Find("Comp_upgrade/hengtiao/Lbl_upgradeDanDes");
        Comp_upgrade = transform.Find("Comp_upgrade");
        Comp_upgradeGrading = transform.Find("Comp_upgrade/huizhang/tubiao/Comp_upgradeGrading");
        Comp_downUpgrding = transform.Find("Comp_downUpgrding");
        Comp_lastUpgradeGrading = transform.Find("Comp_downUpgrding/jiangji/tubiao/Comp_lastUpgradeGrading");
        Comp_currentUpgradeGrading = transform.Find("Comp_downUpgrding/jiangji/tubiao/Comp_currentUpgradeGrading");
        Lbl_downUpgrdingDanDes = transform.Find("Comp_downUpgrding/Lbl_downUpgrdingDanDes");
        Comp_inherit = transform.Find("Comp_inherit");
        Comp_lastInheritGrading=transform.Find("Comp_inherit/Comp_lastInheritGrading");
        Comp_currentInheritGrading = transform.Find("Comp_inherit/Comp_currentInheritGrading");
        Lbl_inheritDanDes = transform.Find("Comp_inherit/Lbl_inheritDanDes");
    }
    public override UIType GetUIType
    {
        get
        {
            return UIType.TOP;
        }
    }
    protected override void OnAddListener()
    {
        // GetOrAdd makes sure a uEventListener exists on the button before subscribing.
        Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backClick;
    }

    protected override void OnRemoveListener()
    {
        Btn_back.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_backClick;
    }

    void OnBtn_backClick(PointerEventData obj)
    {
        // Destroying the object is the only way this popup closes itself.
        Destroy(gameObject);
    }

    public void SetData(SystemSettingConfig.RankSeasonConfig.RankDanInfo rankDanInfo, SystemSettingConfig.RankSeasonConfig.RankDanInfo lastRankDanInfo, ShowType showType)
    {

        if (showType == ShowType.downgrading)
        {

            // The last icon is built inside the current icon's callback, so both items exist
            // before their depths and tweens are set.
            GameData.Instance.GradingShow(-1, rankDanInfo.iconMax, Comp_currentUpgradeGrading, (item) =>
             {
                 GameData.Instance.GradingShow(-1, lastRankDanInfo.iconMax, Comp_lastUpgradeGrading, (item2) =>
                 {
                     Comp_downUpgrding.SetActive(true);
                     // Depths above SortOrder stack as: panel +1, dan image +2, last icon +3,
                     // current icon +5, xiaosan +6. The new icon therefore draws over the old one
                     // during the crossfade.
                     Comp_downUpgrding.GetOrAdd<UiDepth>().SetDepth(SortOrder + 1, 0);
                     item2.GetOrAdd<UiDepth>().SetDepth(SortOrder + 3, 1);
                     item2.transform.Find("Comp_child/Img_dan").SetActive(false);


                     item.GetOrAdd<UiDepth>().SetDepth(SortOrder + 5, 1);
                     Transform danDesImg = item.transform.Find("Comp_child/Img_dan");
                     danDesImg.GetOrAdd<UiDepth>().SetDepth(SortOrder + 2, 2);

                     var canvas = Comp_currentUpgradeGrading.GetOrAdd<CanvasGroup>();
                     // The current icon fades from 0 to 1 over 2 s after a 1.2 s delay. The last
                     // icon fades from 1 to 0 over 2 s after 0.1 s, so the two overlap from 1.2 s
                     // to 2.1 s.
                     DOTween.To(v => canvas.alpha = v, 0, 1, 2).SetDelay(1.2f).SetEase(Ease.Linear).OnComplete(() =>
                     {
                     });

                     var canvas2 = Comp_lastUpgradeGrading.GetOrAdd<CanvasGroup>();
                     DOTween.To(v => canvas2.alpha = v, 1, 0, 2).SetDelay(0.1f).OnComplete(() =>
                     {
                         // Once the old icon has fully faded (at about 2.1 s), it is hidden and
                         // the xiaosan child is shown above everything else.
                         Comp_lastUpgradeGrading.SetActive(false);
                         var xiaosan = Comp_downUpgrding.transform.Find("jiangji/tubiao/xiaosan");
                         xiaosan.SetActive(true);
                         xiaosan.GetOrAdd<UiDepth>().SetDepth(SortOrder + 6, 2);

                     });
                     // While the fades run, the jiangji group rises to local Y 90 over 1 s.
                     Comp_downUpgrding.Find("jiangji").DOLocalMoveY(90, 1);
                 });
             });
            // The label is set at once, possibly before the icon callbacks run. The localized
            // template receives rankDanInfo.name as {0}.
            Lbl_downUpgrdingDanDes.SetText(string.Format(L10N.Localize("排位级别下降！ {0}"), rankDanInfo.name));
        }
        else if (showType == ShowType.Upgrade)
        {
            // On promotion only the new dan icon is built. lastRankDanInfo is not read in this
            // branch.
            GameData.Instance.GradingShow(-1, rankDanInfo.iconMax, Comp_upgradeGrading, (item2) =>
            {

                Comp_upgrade.SetActive(true);
                Comp_upgrade.GetOrAdd<UiDepth>().SetDepth(SortOrder + 1,0);
                item2.GetOrAdd<UiDepth>().SetDepth(SortOrder + 3, 1);
                item2.transform.Find("Comp_child/Img_dan").GetOrAdd<UiDepth>().SetDepth(SortOrder + 2, 2);

                // Slides huizhang's anchored Y from 330 to 426 over 1 s, while the panel fades
                // from 0 to 1 over the same second.
                DOTween.To(v => { Comp_upgrade.Find("huizhang").GetComponent<RectTransform>().anchoredPosition = new Vector2(0, v); }, 330, 426, 1);

                var canvas = Comp_upgrade.GetOrAdd<CanvasGroup>();
                DOTween.To(v => { canvas.alpha = v; }, 0, 1, 1).OnComplete(() =>
                {

                });
            });
            Lbl_upgradeDanDes.SetText(string.Format(L10N.Localize("排位级别提升！ {0}"), rankDanInfo.name));
        }
        else if (showType == ShowType.inherit)
        {
            // On inherit, the panel is activated first. SortOrder is passed straight to
            // GradingShow with no callback, so no depths or tweens are applied.
            Comp_inherit.SetActive(true);
            GameData.Instance.GradingShow(SortOrder, rankDanInfo.iconMax, Comp_currentInheritGrading, null);
            Lbl_inheritDanDes.SetText(string.Format(L10N.Localize("继承的上赛季段位！ {0}"), rankDanInfo.name));
        }
    }


    public static void ShowUI(SystemSettingConfig.RankSeasonConfig.RankDanInfo rankDanInfo, SystemSettingConfig.RankSeasonConfig.RankDanInfo lastRankDanInfo, ShowType showType)
    {
        // SetData runs in the load callback, because the child transforms are only cached once the
        // loaded object has woken.
        PriteNor.GUIManager.Instance.LoadUI<DanUpgradeUI>("DanUpgradeUI", (script) =>
        {
            script.SetData(rankDanInfo, lastRankDanInfo, showType);
        }, false);
    }
}

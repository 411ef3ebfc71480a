/*
 * Lists award tiers: ShowUI loads the panel and SetData optionally shows the settlement time, then
 * clones item_vip once per award entry and hands each clone its award data plus the item_award
 * template for building its rows.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using PriteNor;

public class VipAwardUI : UIBase
{
    private Transform item_award;
    private Transform item_vip;
    private Transform gird;
    private Transform Lbl_propt;
    private Transform Btn_quitaward;

    private void Awake()
    {
        item_award = transform.Find("item_award");
        item_vip = transform.Find("item_vip");
        gird = transform.Find("Comp_content" + "/gird");
        Btn_quitaward = transform.Find("Btn_quitaward");
        Lbl_propt = transform.Find("Lbl_propt");
        Btn_quitaward.GetOrAdd<uEventListener>().PointerClicked += OnBtn_quitawardClick;
    }

    private void OnBtn_quitawardClick(PointerEventData obj)
    {
        Destroy(gameObject);
    }

    private void SetData(List<SystemSettingConfig.AwardsData> awardsDataList, string awardTime)
    {
        // A null time, the ShowUI default, leaves the settlement label untouched.
        if (awardTime != null)
        {
            Lbl_propt.SetText("排行榜奖励结算时间: " + awardTime);
            Lbl_propt.SetActive(true);
        }
            for (int i = 0; i < awardsDataList.Count; i++)
        {
            // Clones go under gird in list order, so the display order follows awardsDataList.
            Transform vip = Instantiate(item_vip, gird);
            vip.SetActive(true);
            vip.GetOrAdd<VipawardItem>().Setdate(awardsDataList[i], item_award);
        }
    }

    public static void ShowUI(List<SystemSettingConfig.AwardsData> awardsDataList, string awardTime = null)
    {
        GUIManager.Instance.LoadChildUI<VipAwardUI>("VipAwardUI", delegate (VipAwardUI script)
        {
            script.SetData(awardsDataList, awardTime);
        });
    }
}

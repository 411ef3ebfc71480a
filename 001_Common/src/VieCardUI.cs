/*
 * Shows the timed identity-grab screen: SetData clones one VieCardItemClick per job id from a
 * template into the grid, shows the universal card count and starts a countdown that closes the
 * screen. Each item calls back into OnVieButton, which checks currency when no cards are owned and
 * sends the grab request. The server's answer reaches both this screen and its items through
 * playerExecAnswerEvent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PriteNor;

public class VieCardUI : UIBase
{
    private Transform Comp_item;
    private Transform grid;
    private Transform Lbl_tip;
    private Transform Lbl_tip_1;
    private Transform Lbl_tip_2;
    private Transform Lbl_publicIDNum;
    private NumberSprite Img_num;
    private Countdown countdown;
    /// <summary>
    /// Public so each item can change its sprites through this same atlas.
    /// </summary>
    public AtlasCollection atlasCollection;

    private void Awake()
    {
        Comp_item = transform.Find("Comp_item");
        grid = transform.Find("listview/grid");
        Lbl_publicIDNum = transform.Find("Lbl_publicIDNum");
        Lbl_tip = transform.Find("Lbl_tip");
        Lbl_tip_1 = transform.Find("Lbl_tip_1");
        Lbl_tip_2 = transform.Find("Lbl_tip_1/Lbl_tip_2");
        Img_num = transform.Find("Comp_countDown/Img_num").GetComponent<NumberSprite>();
        atlasCollection = transform.GetComponent<AtlasCollection>();
    }

    protected override void OnAddListener()
    {
        GameBackend.playerExecAnswerEvent += OnPlayerExecAnswerEvent;
    }

    protected override void OnRemoveListener()
    {
        GameBackend.playerExecAnswerEvent -= OnPlayerExecAnswerEvent;
    }

    private void OnPlayerExecAnswerEvent(protocol.v2.PlayerExecAnswer obj)
    {
        if (obj.type == (int)protocol.v2.PlayerExecType.QiangShenFen)
        {
            string[] ender = obj.ender.Split(':');
            if (obj.state == (int)PLResponse.Success)
            {
                Lbl_publicIDNum.SetActive(false);
                Lbl_tip.SetActive(false);
                Lbl_tip_1.SetActive(true);
                // The job id is the first colon-separated field of ender, the same field the items
                // parse to pick the winning card.
                Lbl_tip_2.SetText(String.Format("抢到<size=40><color=#C1963AFF>{0}</color></size>身份作为您本次对局的身份".Localize(), GameData.Instance.GetJobName((Job)int.Parse(ender[0]))));

            }
        }

    }

    public void OnVieButton(Job job, int IDnum)
    {
        var data = ConfigManager.SystemSettingConfig.propConfConfig.GetPropDateByPropConfName(SystemSettingConfig.PropConfConfig.PropConfName.robIdentity);
        // Owned cards skip the currency check entirely.
        if (IDnum > 0)
        {
              GameBackend.PlayerExecRequest(protocol.v2.PlayerExecType.QiangShenFen, (int)job);
            return;
        }
        else
        {
            // Gold is checked for cost type 1 and money for type 2; any other type sends the
            // request with no check.
            if (data.costType == 1)
            {
                if (DataPool.Instance.localPlayer.gold < data.cost)
                {
                    MessageBox.Prompt2("金币不足".Localize(), 3f);
                    return;
                }
            }
            else if (data.costType == 2)
            {
                if (DataPool.Instance.localPlayer.money < data.cost)
                {
                    MessageBox.Prompt2("金水不足".Localize(), 3f);
                    return;
                }
            }
        }
        GameBackend.PlayerExecRequest(protocol.v2.PlayerExecType.QiangShenFen, (int)job);



    }

    private void SetpublicIDNum()
    {
        var publicID = DataPool.Instance.RenameCard(ConfigManager.SystemSettingConfig.propConfConfig.GetPropDateByPropConfName(SystemSettingConfig.PropConfConfig.PropConfName.robIdentity).costPublic);
        // With no universal cards the label keeps whatever state the prefab gives it.
        if (publicID > 0)
        {
            Lbl_publicIDNum.SetText("拥有万能身份卡数 : " + "<color=#fec017>" + publicID + "</color>");
            Lbl_publicIDNum.SetActive(true);
        }
    }

    public void SetData(List<int> cardList, int time, long timePoint)
    {
        for (int i = 0; i < cardList.Count; i++)
        {
            var itemUI = StaticFuntion.CreatePrefabSetZero(Comp_item.gameObject, grid);
            itemUI.SetActive(true);
            itemUI.GetOrAdd<VieCardItemClick>().SetData(this, (Job)cardList[i]);
        }
        SetpublicIDNum();
        // Remaining seconds are the allowed time minus the difference from timePoint to server
        // time: 15 allowed and 5 elapsed leave 10.
        int nowTime = time - GameData.Instance.GetTimeDifferenceBeginTime(DataPool.Instance.ServerTimeUtc, timePoint);
        countdown = Countdown.RunSecondsCounter(nowTime, transform, (int seconds) =>
        {
            // Each tick recomputes from server time instead of using the counter's own value, so
            // the display follows the server clock.
            seconds = time - GameData.Instance.GetTimeDifferenceBeginTime(DataPool.Instance.ServerTimeUtc, timePoint);
            Img_num.Number = seconds;
            if (seconds <= 0)
            {
                Destroy(this.gameObject);
            }
        });
        // Scheduled destruction after nowTime seconds closes the screen even if the countdown
        // callback never sees zero.
        Destroy(this.gameObject, nowTime);
    }

    public static void ShowUI(List<int> cardList, int time, long timePoint)
    {
        GUIManager.Instance.LoadChildUI<VieCardUI>("VieCardUI", delegate (VieCardUI script)
        {
            script.SetData(cardList, time, timePoint);
        });
    }
}

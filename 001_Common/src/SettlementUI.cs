/*
 * Builds the end-of-game results screen from an EndGameNotify. ShowUI loads the prefab and calls
 * SetData. SetData plays a result sound, sorts players by num, clones a Comp_playerItem row for
 * each player into the good or werewolf camp list, fills the gold labels with a cap adjustment,
 * and moves the win and lose banners onto the matching camp panels. InitUI clears message boxes
 * and plays a sound, the listener overrides wire up the three buttons, and the back button
 * destroys the screen.
 */
using System;
using System.Collections.Generic;
using protocol.v2;
using UnityEngine;
using UnityEngine.UI;
using PriteNor;
/// <summary>
/// 结算界面UI
/// </summary>
public class SettlementUI : UIBase
{
    private Transform Btn_back;                   //按钮
    private Transform Btn_replay;                 //按钮  回放
    private Transform Btn_share;                  //按钮  分享
    private Transform shengli;                    //胜利提示
    private Transform shibai;                     //失败提示
    /// <summary>
    /// Stored by SetData. Its atlasCollection supplies the job sprites for the rows.
    /// </summary>
    private RoomUI roomUI;
    /// <summary>
    /// Taken from the notify and handed to GameReplayUI by the replay button.
    /// </summary>
    private GameReportInfo gameReportInfo;        //回放

    private void Awake()
    {
        Btn_back = transform.Find("Comp_botton/Btn_back");
        Btn_replay = transform.Find("Comp_botton/Btn_replay");//回放
        Btn_share = transform.Find("Comp_botton/Btn_share");//分享
        shengli = transform.Find("shengli");
        shibai = transform.Find("shibai");
    }

    protected override void InitUI()
    {
        //隐藏所有提示框
        //隐藏上一界面所有提示框
        MessageBox.CleanMessageBox();
        AudioManager.Play("M_U3");
    }

    protected override void OnAddListener()
    {
        Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_back;
        Btn_replay.GetOrAdd<uEventListener>().PointerClicked += OnBtn_replay;
        Btn_share.GetOrAdd<uEventListener>().PointerClicked += OnBtn_shareClick;
    }

    protected override void OnRemoveListener()
    {
        Btn_back.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_back;
        Btn_replay.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_replay;
        Btn_share.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_shareClick;
    }

    private void OnBtn_shareClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        ShareSdkManager.GetInstance().ShareWechat(3, 0);
    }

    private void OnBtn_replay(UnityEngine.EventSystems.PointerEventData obj)
    {
        GameReplayUI.ShowUI(gameReportInfo);
    }

    private void SetData(RoomUI _roomUI, EndGameNotify endGameNotify, Dictionary<int, int> uidList)
    {
        roomUI = _roomUI;
        gameReportInfo = endGameNotify.info;

        Transform Comp_playerItem = transform.Find("Comp_playerItem");
        Transform Img_werewolfCamp = transform.Find("werewolfCamp");
        Transform Img_goodPersonCamp = transform.Find("goodPersonCamp");
        Transform werewolfCamp = Img_werewolfCamp.Find("Comp_playerList");
        Transform goodPerson = Img_goodPersonCamp.Find("Comp_playerList");
        if (endGameNotify.info.win == 0)//好人赢了
        {
            AudioManager.Play("M_T17");
        }
        else
        {
            AudioManager.Play("M_T18");
        }
        // Sorts the notify's own player list in place by ascending num, so rows are created in
        // that order. For example, nums 3, 1, 2 become 1, 2, 3.
        endGameNotify.info.player.Sort((ReportPlayerInfo info1, ReportPlayerInfo info2) =>
        {
            return info1.num - info2.num;
        });
        for (int i = 0; i < endGameNotify.info.player.Count; i++)
        {
            ReportPlayerInfo element = endGameNotify.info.player[i];
            GameObject loop = null;
            // Winners go to the list of the side that won and losers to the other list. With win
            // == 0, winners join goodPerson and losers join werewolfCamp; otherwise it is the
            // reverse.
            if (endGameNotify.info.winPlayers.Contains(element.uid))
            {
                if (endGameNotify.info.win == 0)
                {
                    loop = StaticFuntion.CreatePrefab(Comp_playerItem.gameObject, goodPerson);
                }
                else
                {
                    loop = StaticFuntion.CreatePrefab(Comp_playerItem.gameObject, werewolfCamp);
                }
            }
            else
            {
                if (endGameNotify.info.win == 0)
                {
                    loop = StaticFuntion.CreatePrefab(Comp_playerItem.gameObject, werewolfCamp);
                }
                else
                {
                    loop = StaticFuntion.CreatePrefab(Comp_playerItem.gameObject, goodPerson);
                }
            }
            roomUI.atlasCollection.ChangeSprite(loop.transform.Find("Img_job").GetComponent<Image>(), GameData.Instance.GetJobSprite((Job)element.job));
            loop.transform.Find("Lbl_jobName").SetText(GameData.Instance.GetJobName((Job)element.job));
            // The local player's name is wrapped in a colour tag so it stands out from the others.
            if (DataPool.Instance.IsSelf(element.uid))
            {
                loop.transform.Find("Lbl_name").SetText("<color=#41b516>" + element.name + "</color>");
            }
            else
            {
                loop.transform.Find("Lbl_name").SetText(element.name);
            }
            loop.transform.Find("Lbl_death").SetActive(element.deadReason != DeadReason.NOTDEAD ? true : false);
            // uidList maps each uid to a seat number. Every player's uid must be a key, or the
            // indexer throws KeyNotFoundException.
            loop.transform.Find("Lbl_num").SetText(string.Format("{0}号", uidList[element.uid]));
            loop.SetActive(true);
        }
        // Shifts the werewolf panel down by 53 units for each row in the good list. For example, 6
        // good rows move it down 318 units.
        Img_werewolfCamp.localPosition -= new Vector3(0, goodPerson.childCount * 53, 0);
        shengli.Find("jinbi/Lbl_num").SetText("x" + endGameNotify.winGold.ToString());
        shibai.Find("jinbi/Lbl_num").SetText("x" + endGameNotify.failedGold.ToString());
        //若入账金币，已经达到了上限
        int temp = DataPool.Instance.localPlayer.goldWE - ConfigManager.SystemSettingConfig.goldWElimit;
        // temp is how far goldWE is at or above goldWElimit. When the limit is reached, only the
        // local player's label (win or lose side) is rewritten, as that gold minus the excess with
        // a floor of 0. Example: goldWE 1050 and limit 1000 give an excess of 50; winGold 80 then
        // shows x30, and winGold 40 shows x0.
        if (temp >= 0)
        {
            MessageBox.Prompt(L10N.Localize("对局金币收益已达到上限"), 3f);
            if (endGameNotify.info.winPlayers.Contains(DataPool.Instance.LocalUID)) //赢了
            {
                temp = Mathf.Max(0, endGameNotify.winGold - temp);
                shengli.Find("jinbi/Lbl_num").SetText("x" + temp);
            }
            else
            {
                temp = Mathf.Max(0, endGameNotify.failedGold - temp);
                shibai.Find("jinbi/Lbl_num").SetText("x" + temp);
            }
        }
        // Each banner is reparented under the camp that won or lost and placed at that panel's
        // origin, so it moves with the panel's shifted position.
        if (endGameNotify.info.win == 0)
        {
            shengli.SetParent(Img_goodPersonCamp);
            shibai.SetParent(Img_werewolfCamp);
        }
        else
        {
            shengli.SetParent(Img_werewolfCamp);
            shibai.SetParent(Img_goodPersonCamp);
        }
        shengli.localPosition = Vector3.zero;
        shibai.localPosition = Vector3.zero;
        shengli.SetActive(true);
        shibai.SetActive(true);
    }

    private void OnBtn_back(UnityEngine.EventSystems.PointerEventData obj)
    {
        UnityEngine.Object.Destroy(gameObject);
    }
    /// <summary>
    /// SetData runs inside the load callback, so the data is applied only once the loaded instance
    /// exists.
    /// </summary>
    public static void ShowUI(RoomUI roomUI, EndGameNotify obj, Dictionary<int, int> uidList)
    {
        GUIManager.Instance.LoadChildUI<SettlementUI>("SettlementUI", (script) =>
        {
            script.SetData(roomUI, obj, uidList);
        });
    }
}

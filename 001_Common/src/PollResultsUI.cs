/*
 * Shows the vote results for a room as a scrollable list. ShowUI opens or loads one panel per
 * RoomUI and keeps it in roomUI.pollResultsUI. SetData adds a new result block, sets its heading,
 * groups the ballots by the player voted for, and starts the UpdateUI coroutine. UpdateUI finds
 * the leading target or targets, counting the police voter's ballot as 1.5, writes the result
 * text, and builds one row per target plus an abstain row. It waits one frame per row so each row
 * can take the height of its laid-out grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using protocol.v2;
using UnityEngine;
using UnityEngine.UI;
using PriteNor;

/// <summary>
/// 投票结果面板
/// </summary>
public class PollResultsUI : UIBase
{
    /// <summary>
    /// 滚动框
    /// </summary>
    private Transform Comp_scrollRectGrid;
    /// <summary>
    /// 投票结果展示父节点
    /// </summary>
    private Transform Comp_rootItem;


    private Transform Btn_back;

    /// <summary>
    /// Set by SetData and read by UpdateUI for policeId, dayNum and the uid-to-seat-number lookup,
    /// so SetData must run before the coroutine.
    /// </summary>
    private RoomUI roomUI;
    /// <summary>
    /// Picks the pk wording for the heading and for the tie prompt.
    /// </summary>
    private bool pk;

    private void Awake()
    {
        Comp_scrollRectGrid = transform.Find("Comp_scrollRect/Comp_scrollRectGrid");
        Comp_rootItem = transform.Find("Comp_rootItem");
        Btn_back = transform.Find("Btn_back");

    }

    public override void Update()
    {

    }

    protected override void InitUI()
    {
        AudioManager.Play("M_U1");
    }

    protected override void OnAddListener()
    {
        // Subscribes with the same handler that OnRemoveListener removes, so the add and remove
        // calls stay paired.
        Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backClick;
    }
    protected override void OnRemoveListener()
    {
        Btn_back.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_backClick;
    }

    private void OnBtn_backClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        // Only hides the panel, so the instance cached in roomUI.pollResultsUI is reused by the
        // next ShowUI call.
        gameObject.SetActive(false);
    }


    public void SetData(VoteNotify voteNotify, bool _pk, RoomUI _roomUI)
    {
        roomUI = _roomUI;
        pk = _pk;

        // Each call appends a fresh copy of the Comp_rootItem template, so earlier results stay in
        // the list. The pivot moves to the bottom centre only on the call that brings the grid to
        // exactly two children.
        Transform itemTran = Comp_scrollRectGrid.AddChild(Comp_rootItem.gameObject);
        if (Comp_scrollRectGrid.childCount == 2)
        {
            Comp_scrollRectGrid.GetComponent<RectTransform>().pivot = new Vector2(0.5f, 0f);
        }
        itemTran.SetActive(true);
        Transform Comp_item = itemTran.Find("Comp_item");
        Transform Comp_grid = itemTran.Find("Comp_grid");
        Transform Lbl_result = itemTran.Find("Comp_result/Lbl_result");
        Transform Lbl_day = itemTran.Find("Comp_day/Lbl_day");

        // voteType 15 or 17 gets the exile heading and any other value gets the election heading.
        // For example, voteType 17 with pk true and dayNum 3 gives "第3天 放逐pk投票".
        if (voteNotify.voteType == 17 || voteNotify.voteType == 15)
        {
            if (pk)
            {
                Lbl_day.SetText(string.Format(L10N.Localize("第{0}天 放逐pk投票"), roomUI.dayNum));
            }
            else
            {
                Lbl_day.SetText(string.Format(L10N.Localize("第{0}天 放逐投票"), roomUI.dayNum));
            }
        }
        else
        {
            if (pk)
            {
                Lbl_day.SetText(string.Format(L10N.Localize("第{0}天 竞选pk投票"), roomUI.dayNum));
            }
            else
            {
                Lbl_day.SetText(string.Format(L10N.Localize("第{0}天 竞选投票"), roomUI.dayNum));
            }
        }

        List<IntIntME> voteList = voteNotify.voteList;

        Comp_grid.DetachChildren();

        // Keys are the voted-for uid (value) and values are the voters (key). For example, pairs
        // {5→9}, {7→9} and {8→4} become {9:[5,7], 4:[8]}.
        Dictionary<int, List<int>> voteDic = new Dictionary<int, List<int>>();

        foreach (IntIntME voteInfo in voteList)
        {
            if (voteDic.ContainsKey(voteInfo.value))
            {
                voteDic[voteInfo.value].Add(voteInfo.key);
            }
            else
            {
                List<int> playerList = new List<int>();
                playerList.Add(voteInfo.key);
                voteDic.Add(voteInfo.value, playerList);
            }
        }

        // Runs as a coroutine because row heights can only be read after a layout frame.
        StartCoroutine(UpdateUI(voteDic, voteNotify.discardVoteList, Comp_item, Comp_grid, Lbl_result));
    }

    private IEnumerator UpdateUI(Dictionary<int, List<int>> voteDic, List<int> discardVoteList, Transform Comp_item, Transform Comp_grid, Transform Lbl_result)
    {
        string voteContent = string.Empty;
        // Starting below any real count means the first target always becomes the leader.
        float maxCount = -1;
        List<int> uids = new List<int>();
        foreach (KeyValuePair<int, List<int>> item in voteDic)
        {
            float playerCount = item.Value.Count;

            // The police voter adds half a vote to the target they chose. For example, 9:[5,7]
            // with policeId 5 scores 2.5 and beats 4:[1,2] at 2, so uids becomes [9].
            if (item.Value.Contains(roomUI.policeId))
            {
                playerCount += 0.5f;
            }

            if (playerCount > maxCount)
            {
                maxCount = playerCount;
                uids.Clear();
                uids.Add(item.Key);
            }
            else if (playerCount == maxCount)
            {
                uids.Add(item.Key);
            }
        }
        // Two or more targets with the same top score form a tie. Their coloured seat numbers are
        // joined with "、" and followed by "号".
        if (uids.Count >= 2)
        {
            string str = string.Empty;
            for (int i = 0; i < uids.Count; i++)
            {
                if (i == uids.Count - 1)
                {
                    str += string.Format(L10N.Localize("{0}{1}{2}"), "<color=#FDFA03FF>", roomUI.uidAndSeatNumDic[uids[i]], "</color>");
                }
                else
                {
                    str += string.Format(L10N.Localize("{0}{1}{2}、"), "<color=#FDFA03FF>", roomUI.uidAndSeatNumDic[uids[i]], "</color>");
                }
            }
            str += "号";
            Lbl_result.SetText(str + L10N.Localize(" 票数一致"));
            // In a pk round the tie prompt adds that nobody is exiled.
            if (pk)
            {
                MessageBox.Prompt2(str + L10N.Localize("票数一致,无人被放逐"), 3);
            }
            else
            {
                MessageBox.Prompt2(str + L10N.Localize("票数一致"), 3);
            }
        }
        else
        {
            string str = string.Empty;
            // Exactly one leader, so uids[0] is the sole top target.
            str += string.Format(L10N.Localize("{0}号"), roomUI.uidAndSeatNumDic[uids[0]]);
            Lbl_result.SetText(str + L10N.Localize(" 票数最多"));
        }

        foreach (KeyValuePair<int, List<int>> keyValue in voteDic)
        {
            // Leaders are moved to the top. When there are several, each later leader ends up
            // above the earlier ones.
            GameObject itemObj = StaticFuntion.CreatePrefabSetZero(Comp_item.gameObject, Comp_grid);
            if (uids.Contains(keyValue.Key))
            {
                itemObj.transform.SetAsFirstSibling();
            }
            itemObj.SetActive(true);
            itemObj.transform.Find("Lbl_wasVoted").SetText(string.Format(L10N.Localize("{0}号"), roomUI.uidAndSeatNumDic[keyValue.Key]));
            Transform policePlayer = null;
            foreach (int uid in keyValue.Value)
            {
                // One label is cloned from the row's Lbl_votedPlayer template into its grid for
                // each voter.
                GameObject voteObj = StaticFuntion.CreatePrefabSetZero(itemObj.FindChild("Lbl_votedPlayer"), itemObj.transform.Find("grid").transform);
                if (roomUI.policeId == uid)
                {
                    policePlayer = voteObj.transform;
                }
                voteObj.transform.SetText(string.Format(L10N.Localize("{0}号"), roomUI.uidAndSeatNumDic[uid]));
                voteContent += string.Format(L10N.Localize("{0}号投{1}号\n"), roomUI.uidAndSeatNumDic[uid], roomUI.uidAndSeatNumDic[keyValue.Key]);
                voteObj.SetActive(true);
            }

            // The police voter's label is moved to the end of the row and shows the police badge.
            if (policePlayer != null)
            {
                policePlayer.SetAsLastSibling();
                policePlayer.Find("Img_police").SetActive(true);
            }
            // Waits one frame so the grid's RectTransform has its laid-out size, then copies that
            // height into the row's preferred height.
            yield return null;
            float height = itemObj.transform.Find("grid").GetComponent<RectTransform>().sizeDelta.y;
            itemObj.GetComponent<LayoutElement>().preferredHeight = height;
        }

        // The abstain row is added only when there are discarded ballots. It comes after all
        // target rows and uses the same label, badge and height steps.
        if (discardVoteList.Count > 0)
        {
            GameObject itemObj = StaticFuntion.CreatePrefabSetZero(Comp_item.gameObject, Comp_grid);
            itemObj.SetActive(true);
            itemObj.transform.Find("Lbl_wasVoted").SetText(L10N.Localize("弃票"));
            Transform policePlayer = null;
            foreach (int uid in discardVoteList)
            {
                GameObject voteObj = StaticFuntion.CreatePrefabSetZero(itemObj.FindChild("Lbl_votedPlayer"), itemObj.transform.Find("grid").transform);
                if (roomUI.policeId == uid)
                {
                    policePlayer = voteObj.transform;
                }
                voteObj.transform.SetText(string.Format(L10N.Localize("{0}号"), roomUI.uidAndSeatNumDic[uid]));
                voteContent += string.Format(L10N.Localize("{0}号弃票\n"), roomUI.uidAndSeatNumDic[uid]);
                voteObj.SetActive(true);
            }
            if (policePlayer != null)
            {
                policePlayer.SetAsLastSibling();
                policePlayer.Find("Img_police").SetActive(true);
            }
            yield return null;
            float height = itemObj.transform.Find("grid").GetComponent<RectTransform>().sizeDelta.y;
            itemObj.GetComponent<LayoutElement>().preferredHeight = height;
        }

        // The vertical layout is turned on only after every row has its final preferred height.
        Comp_grid.GetComponent<VerticalLayoutGroup>().enabled = true;
    }

    /// <summary>
    /// With a cached panel, it is re-shown, and new data is appended unless onlyOpen is set.
    /// Otherwise the panel is loaded and SetData runs in the load callback, whatever onlyOpen is.
    /// </summary>
    public static void ShowUI(VoteNotify voteNotify, bool _pk, RoomUI _roomUi, bool onlyOpen = false)
    {
        if (_roomUi.pollResultsUI != null)
        {
            _roomUi.pollResultsUI.gameObject.SetActive(true);
            if (!onlyOpen)
            {
                _roomUi.pollResultsUI.SetData(voteNotify, _pk, _roomUi);
            }
        }
        else
        {
            GUIManager.Instance.LoadChildUI<PollResultsUI>("PollResultsUI", script =>
            {
                _roomUi.pollResultsUI = script;
                script.SetData(voteNotify, _pk, _roomUi);
            });
        }
    }
}

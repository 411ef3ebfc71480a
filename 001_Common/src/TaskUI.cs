/*
 * Shows the task window with three tabs: daily activity, limited-time tasks and achievements.
 * SetData sorts the quests the quest manager allows to be shown into per-tab lists and opens the
 * daily tab. Each tab sorts its list and binds it to a list view; the daily tab also fills the
 * liveness milestone cells and progress slider. A finished-task answer from the backend rebuilds
 * the lists and redraws whichever tab is current. The liveness total label is animated by tweening
 * an int parsed from its own text, and lastActivtyNum tracks the last liveness value applied to
 * it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using protocol.v2;
using DG.Tweening;
using System;
using System.Collections;
using UnityEngine.EventSystems;

public class TaskUI:UIBase
{

    private Transform Btn_back;
    private Transform Btn_dailyActivity;
	private Transform Btn_timeActivities;
	private Transform Btn_meritReward;
	private Transform Comp_dailyActivityPanel;
	private Transform Comp_taskPanel;
	private Text Lbl_activityTotalNum;
	private Transform Lbl_endTime;
	private Slider Comp_slider;
	private Transform Comp_grid;
    private ListView listView_activity;
    private ListView listView_task;

    /// <summary>
    /// Daily quests whose ids are keys of the liveness config go here and fill the milestone cells
    /// in Comp_grid; the other daily quests go to dailyList for the scrolling list.
    /// </summary>
    private List<Quest> dailyTopList = new List<Quest>();
    private List<Quest> dailyList = new List<Quest> ();
    private List<Quest> limitList = new List<Quest>();
    private List<Quest> achievementList = new List<Quest> ();

    /// <summary>
    /// Tab handlers compare against this to skip redrawing the open tab, and the backend answer
    /// handler uses it to redraw the same tab.
    /// </summary>
    private Quest.Type currentPage = Quest.Type.Daily;

    /// <summary>
    /// -1 means no liveness value has been recorded yet; otherwise it holds the last liveness value
    /// the total label was animated to.
    /// </summary>
    private int lastActivtyNum = -1;

    /// <summary>
    /// Every path must exist in the prefab: where GetComponent follows Find, a missing path throws
    /// a NullReferenceException here.
    /// </summary>
    void Awake() 
    {
        Btn_back = transform.Find("Comp_topUI/Btn_back");
        Btn_dailyActivity = transform.Find("Comp_buttons/Btn_dailyActivity");
        Btn_timeActivities = transform.Find("Comp_buttons/Btn_timeActivities");
        Btn_meritReward = transform.Find("Comp_buttons/Btn_meritReward");
        Comp_dailyActivityPanel = transform.Find("Comp_dailyActivityPanel");
        Comp_taskPanel = transform.Find("Comp_taskPanel");
        Lbl_activityTotalNum = transform.Find("Comp_dailyActivityPanel/Comp_activitySchedule/Lbl_activityTotalNum").GetComponent<Text>();
        Lbl_endTime = transform.Find("Comp_dailyActivityPanel/Comp_activitySchedule/Lbl_endTime");
        Comp_slider = transform.Find("Comp_dailyActivityPanel/Comp_activitySchedule/Comp_slider").GetComponent<Slider>();
        Comp_grid = transform.Find("Comp_dailyActivityPanel/Comp_activitySchedule/Comp_grid");
        listView_activity=transform.Find("Comp_dailyActivityPanel/Comp_activitySchedule/ListView/grid").GetComponent<ListView>();
        listView_task=transform.Find("Comp_taskPanel/ListView/grid").GetComponent<ListView>();

    }

    protected override void InitUI ()
    {
        // Sets the milestone grid's depth two above this window's SortOrder.
        Comp_grid.GetOrAdd<UiDepth>().SetDepth(SortOrder + 2, 1, true);
    }

    /// <summary>
    /// The Z, X and C keys animate the total label to 25, 50 and 75 without touching player
    /// liveness.
    /// </summary>
    public override void Update ()
	{
        if (Input.GetKeyDown(KeyCode.Z)) 
        {
            ScrollTotalNum(25);
        }
        if (Input.GetKeyDown(KeyCode.X)) 
        {
            ScrollTotalNum(50);
        }
        if (Input.GetKeyDown(KeyCode.C)) 
        {
            ScrollTotalNum(75);
        }
        
    }

    protected override void OnAddListener ()
    {
        // The finished-task event is a static member of GameBackend, so OnRemoveListener must
        // remove the same handler or the event keeps referring to this window after it is gone.
        Btn_back.GetOrAdd<uEventListener>().PointerClicked+=OnBtn_backClick;
        Btn_dailyActivity.GetOrAdd<uEventListener>().PointerClicked+=OnBtn_dailyActivityClick;
        Btn_timeActivities.GetOrAdd<uEventListener>().PointerClicked+=OnBtn_timeActivitiesClick;
        Btn_meritReward.GetOrAdd<uEventListener>().PointerClicked += OnBtn_meritRewardClick;
        GameBackend.playerFinishTaskAnswerEvent += OnPlayerFinishTaskAnswerEvent;
    }
    protected override void OnRemoveListener ()
    {
        Btn_back.GetOrAdd<uEventListener>().PointerClicked-=OnBtn_backClick;
        Btn_dailyActivity.GetOrAdd<uEventListener>().PointerClicked-=OnBtn_dailyActivityClick;
        Btn_timeActivities.GetOrAdd<uEventListener>().PointerClicked-=OnBtn_timeActivitiesClick;
        Btn_meritReward.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_meritRewardClick;
        GameBackend.playerFinishTaskAnswerEvent -= OnPlayerFinishTaskAnswerEvent;
    }

    /// <summary>
    /// Rebuilds the lists from the quest manager before redrawing, so a quest whose state changed
    /// moves to its new sort position on the open tab.
    /// </summary>
    void OnPlayerFinishTaskAnswerEvent (PlayerFinishTaskAnswer obj)
    {
        InitList();
        if (currentPage == Quest.Type.Daily)
        {
            ShowDailyTask();
        }
        else if (currentPage == Quest.Type.Achievement)
        {
            ShowAchievementTask();
        }
        else if (currentPage == Quest.Type.Limit)
        {
            ShowLimitTask();
        }
    }

    private void OnBtn_backClick(PointerEventData obj)
	{
        Destroy(gameObject);
    }

    private void OnBtn_meritRewardClick(PointerEventData obj)
    {
        // Clicking the tab that is already open returns early, so the list is not re-sorted or
        // rebound.
        if (currentPage== Quest.Type.Achievement)
        {
            return;
        }
        ShowAchievementTask();
    }

    private void OnBtn_timeActivitiesClick(PointerEventData obj)
    {
        if (currentPage == Quest.Type.Limit)
        {
            return;
        }
        ShowLimitTask();
    }

    private void OnBtn_dailyActivityClick(PointerEventData obj)
    {
        if (currentPage == Quest.Type.Daily)
        {
            return;
        }
        ShowDailyTask();
    }

    private void ShowDailyTask ()
    {
        currentPage = Quest.Type.Daily;
        Comp_taskPanel.SetActive(false);
        Comp_dailyActivityPanel.SetActive(true);
        // Orders by state first and then by id. For example, (state 1, id 7), (state 0, id 9) and
        // (state 0, id 3) sort to ids 3, 9, 7. The field list is sorted in place and then handed
        // to the list view.
        dailyList.Sort((x, y) => {
            if (x.state == y.state)
            {
                return x.id.CompareTo(y.id);
            }
            return x.state.CompareTo(y.state);
        });
        listView_activity.InitListView (dailyList, OnUpdateItem);
        // Runs after the list is bound; on the first call it also records the liveness baseline.
        UpdateComp_dailyActivityPanel();
    }

    private void ShowAchievementTask ()
    {
        currentPage = Quest.Type.Achievement;
        Comp_dailyActivityPanel.SetActive(false);
        Comp_taskPanel.SetActive(true);
        achievementList.Sort((x, y) => {
            if (x.state == y.state)
            {
                return x.id.CompareTo(y.id);
            }
            return x.state.CompareTo(y.state);
        });
        // Limited and achievement tabs share Comp_taskPanel and listView_task; only the list
        // passed in and the page value differ.
        listView_task.InitListView (achievementList, OnUpdateTaskItem);
    }

    private void ShowLimitTask ()
    {
        currentPage = Quest.Type.Limit;
        Comp_dailyActivityPanel.SetActive(false);
        Comp_taskPanel.SetActive(true);
        limitList.Sort((x, y) => {
            if (x.state == y.state)
            {
                return x.id.CompareTo(y.id);
            }
            return x.state.CompareTo(y.state);
        });
        listView_task.InitListView (limitList, OnUpdateTaskItem);
    }

    private void OnUpdateItem (GameObject go, object data)
    {
        // The list view passes back each element of the bound list, which only ever holds Quest
        // objects, so the cast holds.
        Quest quest = (Quest)data;
        go.GetOrAdd<TaskDailyItemClick> ().SetData (quest, this);
    }
    private void OnUpdateTaskItem (GameObject go, object data)
    {
        Quest quest = (Quest)data;
        go.GetOrAdd<TaskItemClick> ().SetData (quest, this);
    }

    /// <summary>
    /// Compares current liveness with the recorded value. For example, recorded 40 and liveness 60
    /// records 60 and animates the label; with nothing recorded yet (-1) it only records the value
    /// and does not animate.
    /// </summary>
    public void MovePeachHeart (Vector3 pos)
    {
        if (lastActivtyNum!=DataPool.Instance.localPlayer.liveness && lastActivtyNum!=-1)
        {
            lastActivtyNum=DataPool.Instance.localPlayer.liveness;
            ScrollTotalNum();
        }
        else if (lastActivtyNum==-1)
        {
            lastActivtyNum=DataPool.Instance.localPlayer.liveness;
        }
    }

	private void UpdateComp_dailyActivityPanel()
	{
        // Only the first call animates the label from its current text to the player's liveness
        // and records that value, so later MovePeachHeart calls have a baseline.
        if (lastActivtyNum==-1)
        {
            ScrollTotalNum();
            lastActivtyNum=DataPool.Instance.localPlayer.liveness;
        }
        float maxLiveness = 0;
        Dictionary<int, SystemSettingConfig.ActivityConfig.LivenessInfo> info = ConfigManager.SystemSettingConfig.activityConfig.livenessInfo;
        int count = 0;
        // The counter advances only when a quest matches, so matched entries fill grid children 0,
        // 1, 2 and so on in dictionary enumeration order. Comp_grid must have at least as many
        // children as there are matches, or GetChild throws.
        foreach (var item in info)
        {
            Transform child = Comp_grid.GetChild(count);
            Quest quest = dailyTopList.Find(dailyTop=>dailyTop.id==item.Key);
            if (quest != null)
            {
                if (item.Value.liveness>maxLiveness)
                {
                    maxLiveness=item.Value.liveness;
                }
                child.GetOrAdd<TaskDailyActivityItemClick>().SetData(quest, item.Value, this);
                count++;
            }
        }
        // The fill is liveness divided by the largest matched milestone, plus 0.01. For example,
        // liveness 60 with a top milestone of 120 gives 0.51.
        Comp_slider.value = (float)DataPool.Instance.localPlayer.liveness / maxLiveness + 0.01f;

    }

    private void ScrollTotalNum ()
    {
        // The label text must parse as an int, or int.Parse throws a FormatException. The getter
        // always returns the fixed startNum, and the setter writes each tweened integer to the
        // label over one second.
        int startNum = int.Parse(Lbl_activityTotalNum.text);
        if (startNum == DataPool.Instance.localPlayer.liveness )
        {
            return;
        }
        int endNum = DataPool.Instance.localPlayer.liveness;
        DOTween.To (()=>startNum, value => {
            Lbl_activityTotalNum.text = value.ToString ();
        }, endNum, 1f);
    }
    private void ScrollTotalNum (int num)
    {
        // Same tween, but toward a given value instead of the player's liveness; an equal value
        // returns without starting a tween.
        int startNum = int.Parse(Lbl_activityTotalNum.text);
        if (startNum == num)
        {
            return;
        }
        int endNum = num;
        DOTween.To (()=>startNum, value => {
            Lbl_activityTotalNum.text = value.ToString ();
        }, endNum, 1f);
    }

    private void InitList ()
    {
        // All four lists are cleared before partitioning, so repeated calls do not duplicate
        // quests. Quests of any other type are dropped.
        dailyTopList.Clear();
        dailyList.Clear();
        limitList.Clear();
        achievementList.Clear();
        List<Quest> quests = DataPool.Instance.QuestMgr.CanShowQuests;
        for (int i = 0; i < quests.Count; i++)
        {
            if (quests[i].type == Quest.Type.Daily)
            {
                if (ConfigManager.SystemSettingConfig.activityConfig.livenessInfo.ContainsKey(quests[i].id))
                {
                    dailyTopList.Add(quests[i]);
                }
                else
                {
                    dailyList.Add(quests[i]);
                }
            }
            else if (quests[i].type == Quest.Type.Limit)
            {
                limitList.Add(quests[i]);
            }
            else if (quests[i].type == Quest.Type.Achievement)
            {
                achievementList.Add(quests[i]);
            }
        }
    }

    /// <summary>
    /// Only sends the request; the answer arrives through playerFinishTaskAnswerEvent, which
    /// triggers the list refresh.
    /// </summary>
    public void FinishTask(int taskId)
    {
        GameBackend.PlayerFinishTaskRequst(taskId);
    }

    private IEnumerator Countdown ()
    {
        // The server date is formatted to day precision and parsed back, so the time of day is
        // dropped before the millisecond value is built. 8*60*60*1000 is 28,800,000 ms, or eight
        // hours.
        string time = DataPool.Instance.ServerTimeUtc.ToString("yyyy.MM.dd");
        DateTime ti= GameData.Instance.ToDateTime(time);
        long birthday = Convert.ToInt64((ti - new DateTime(1969, 12, 31)).TotalMilliseconds)-8*60*60*1000;
        // Once per real-time second (unaffected by Time.timeScale), shows the zero-padded hours,
        // minutes and seconds of the difference; days are not shown. The loop runs until the
        // coroutine is stopped, for example when the object is destroyed.
        while (true)
        {
            TimeSpan span = GameData.Instance.GetDifferenceDateTimeByMilliseconds(DataPool.Instance.ServerTimeUtc, birthday);
            Lbl_endTime.SetText (string.Format("{0}:{1}:{2}",span.Hours.ToString("00"),span.Minutes.ToString("00"),span.Seconds.ToString("00")));
            yield return new WaitForSecondsRealtime (1f);
        }
    }

    public void SetData ()
    {
        // The lists must be filled before ShowDailyTask sorts and binds them. The tab tips and the
        // countdown start afterwards.
        InitList ();
        ShowDailyTask();
        Btn_dailyActivity.GetOrAdd<TaskTips>().SetData(Quest.Type.Daily);
        Btn_meritReward.GetOrAdd<TaskTips>().SetData(Quest.Type.Achievement);
        Btn_timeActivities.GetOrAdd<TaskTips>().SetData(Quest.Type.Limit);
        StartCoroutine(Countdown ());
    }

    public static void ShowUI ()
    {
        // Loads the prefab as a child UI and calls SetData on the loaded script through the
        // callback.
        PriteNor.GUIManager.Instance.LoadChildUI<TaskUI> ("TaskUI", script=>{
            script.SetData ();
        });
    }
}

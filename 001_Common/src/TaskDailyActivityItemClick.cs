/*
 * Drives one liveness reward chest in the daily task view. SetData shows the required liveness and
 * the chest's state. Tapping the chest claims it through TaskUI when the quest can be finished,
 * and pressing it shows a mini preview of its first reward at the chest's position.
 */
using UnityEngine;
using protocol.v2;

public class TaskDailyActivityItemClick : MonoBehaviour
{
    private Transform Lbl_activityNum;
    private Transform Img_finish;
    private Transform Img_reach;
    private Transform baoxiang_BG;
    Quest quest;
    TaskUI taskUI;

    Quest.State state = Quest.State.Normal;

    int id;

    void Awake()
    {
        Lbl_activityNum = transform.Find("Lbl_activityNum");
        Img_finish = transform.Find("Img_finish");
        Img_reach = transform.Find("Img_reach");
        baoxiang_BG = transform.Find("baoxiang_BG");
    }

    /// <summary>
    /// This reads taskUI, so SetData must run before this component's first frame. The chest glow
    /// is drawn above the task window's sort order.
    /// </summary>
    void Start()
    {
        baoxiang_BG.GetOrAdd<UiDepth>().SetDepth(taskUI.SortOrder + 1, 2);
    }

    void OnDisable()
    {
        transform.GetOrAdd<uEventListener>().PointerDown -= OnPointerDown;
        GameBackend.playerFinishTaskAnswerEvent -= OnPlayerFinishTaskAnswerEvent;
    }

    void OnEnable()
    {
        transform.GetOrAdd<uEventListener>().PointerDown += OnPointerDown;
        GameBackend.playerFinishTaskAnswerEvent += OnPlayerFinishTaskAnswerEvent;
    }

    private void OnPointerDown(UnityEngine.EventSystems.PointerEventData obj)
    {
        MiniItemShowUI.ShowUI(quest.clientShow[0].code, gameObject.transform.position);
    }

    private void OnPlayerFinishTaskAnswerEvent(protocol.v2.PlayerFinishTaskAnswer obj)
    {
    }

    private void OnBtn_getClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        taskUI.FinishTask(quest.id);
    }

    public void SetData(Quest _quest, SystemSettingConfig.ActivityConfig.LivenessInfo info, TaskUI _taskUI)
    {
        // The cached id and state skip redrawing when neither changed. The claim handler is
        // attached only when the quest can be finished.
        if (id == _quest.id && state == _quest.state)
        {
            return;
        }
        quest = _quest;
        state = quest.state;
        id = quest.id;
        taskUI = _taskUI;
        Lbl_activityNum.SetText(info.liveness.ToString());
        if (quest.CanFinish)
        {
            transform.GetOrAdd<uEventListener>().Reset().PointerClicked += OnBtn_getClick;
        }
        baoxiang_BG.SetActive(quest.CanFinish);
        Img_finish.SetActive(quest.IsFinished ? true : false);
        Img_reach.SetActive(true);
    }
}

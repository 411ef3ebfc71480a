/*
 * Renders one daily task row and its action button. SetData fills the texts and shows exactly one
 * of three buttons according to the quest state. The get button asks TaskUI to finish the quest.
 * When the backend answers with this quest's id, TaskUI animates a peach heart from this row.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using protocol.v2;
using PriteNor;

public class TaskDailyItemClick : MonoBehaviour
{
    private Transform Lbl_taskName;
    private Transform Lbl_content;
    private Transform Lbl_num;
    private Transform Lbl_process;
    private Transform Btn_notFinish;
    private Transform Btn_get;
    private Transform Btn_alreadyReceived;
    Quest quest;

    TaskUI taskUI;
    void Awake()
    {
        Lbl_taskName = transform.Find("Lbl_taskName");
        Lbl_content = transform.Find("Lbl_content");
        Lbl_num = transform.Find("Lbl_num");
        Lbl_process = transform.Find("Lbl_process");
        Btn_notFinish = transform.Find("Btn_notFinish");
        Btn_get = transform.Find("Btn_get");
        Btn_alreadyReceived = transform.Find("Btn_alreadyReceived");
        Btn_notFinish.GetOrAdd<uEventListener>().PointerClicked += OnBtn_notFinishClick;
        Btn_get.GetOrAdd<uEventListener>().PointerClicked += OnBtn_getClick;
        Btn_alreadyReceived.GetOrAdd<uEventListener>().PointerClicked += OnBtn_alreadyReceivedClick;
    }

    void OnDisable()
    {
        GameBackend.playerFinishTaskAnswerEvent -= OnPlayerFinishTaskAnswerEvent;
    }

    void OnEnable()
    {
        GameBackend.playerFinishTaskAnswerEvent += OnPlayerFinishTaskAnswerEvent;
    }

    /// <summary>
    /// Every enabled row receives each finish answer; only the row whose quest id matches starts
    /// the animation.
    /// </summary>
    private void OnPlayerFinishTaskAnswerEvent(protocol.v2.PlayerFinishTaskAnswer obj)
    {
        if (obj.finishId == quest.id)
        {
            taskUI.MovePeachHeart(transform.position);
        }
    }

    private void OnBtn_alreadyReceivedClick(PointerEventData obj)
    {
        MessageBox.Prompt(L10N.Localize("任务已完成,不能再次领取"), 3);
    }

    void OnBtn_getClick(PointerEventData obj)
    {
        taskUI.FinishTask(quest.id);

    }

    void OnBtn_notFinishClick(PointerEventData obj)
    {
        MessageBox.Prompt(L10N.Localize("任务未完成"), 3);
    }

 
    public void SetData(Quest _quest, TaskUI _taskUI)
    {
        // A redraw is skipped when the same quest id arrives with an unchanged state.
        if (quest != null && quest.id == _quest.id && quest.state == _quest.state)
        {
            return;
        }
        quest = _quest;
        taskUI = _taskUI;
        Lbl_taskName.SetText(quest.name);
        Lbl_content.SetText(quest.desc);
        Lbl_process.SetText(quest.progressString);
        // Only the first reward's count is shown; a quest with no rewards logs its id instead.
        if (quest.clientShow.Count > 0)
        {
            Lbl_num.SetText("X" + quest.clientShow[0].count);
        }
        else
        {
            
            Debugger.Log("配置填写错误：" + quest.id);
        }
        // All three buttons are hidden first, then one is shown. Finished takes precedence over
        // claimable, and any other state counts as not finished.
        Btn_notFinish.SetActive(false);
        Btn_get.SetActive(false);
        Btn_alreadyReceived.SetActive(false);
        if (quest.IsFinished)
        {
            Btn_alreadyReceived.SetActive(true);
        }
        else if (quest.CanFinish)
        {
            Btn_get.SetActive(true);
        }
        else
        {
            Btn_notFinish.SetActive(true);
        }
    }
}

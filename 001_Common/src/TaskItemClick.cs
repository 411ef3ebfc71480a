/*
 * Renders one event task row: name, time limit, description, progress, a state button and a grid
 * of reward icons with a joined reward text. SetData does all the drawing and is skipped when the
 * quest id and state are unchanged. The get button passes the quest id to TaskUI.FinishTask, and
 * the other two buttons only show prompts.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using protocol.v2;

public class TaskItemClick : MonoBehaviour
{
    private Transform Lbl_taskName;
    private Transform Lbl_taskTimeLimit;
    private Transform Lbl_content;
    private Transform Lbl_reward;
    private Transform Lbl_process;
    private Transform Lbl_num;
    private Transform Btn_notFinish;
    private Transform Btn_get;
    private Transform Btn_alreadyReceived;
    private Transform Comp_item;
    private Transform grid;
    void Awake()
    {
        Lbl_taskName = transform.Find("Lbl_taskName");
        Lbl_taskTimeLimit = transform.Find("Lbl_taskTimeLimit");
        Lbl_content = transform.Find("Comp_content/Lbl_content");
        Lbl_process = transform.Find("Lbl_process/Lbl_process");
        Lbl_num = transform.Find("Lbl_num");
        Lbl_reward = transform.Find("Comp_content/Lbl_reward");
        Btn_notFinish = transform.Find("Btn_notFinish");
        Btn_get = transform.Find("Btn_get");
        Btn_alreadyReceived = transform.Find("Btn_alreadyReceived");
        Comp_item = transform.Find("Comp_item");
        grid = transform.Find("listview/grid");
        Btn_notFinish.GetOrAdd<uEventListener>().PointerClicked += OnBtn_notFinishClick;
        Btn_get.GetOrAdd<uEventListener>().PointerClicked += OnBtn_getClick;
        Btn_alreadyReceived.GetOrAdd<uEventListener>().PointerClicked += OnBtn_alreadyReceivedClick;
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

    Quest quest;

    TaskUI taskUI;

    public void SetData(Quest _quest, TaskUI _taskUI)
    {
        if (quest != null && quest.id == _quest.id && quest.state == _quest.state)
        {
            return;
        }

        quest = _quest;
        taskUI = _taskUI;

        Lbl_taskName.SetText(quest.name);
        Lbl_taskTimeLimit.SetText(quest.timeDesc);
        Lbl_content.SetText("活动内容：" + quest.desc);
        Lbl_process.SetText(quest.progressString);

        // The header count comes from the first reward only and stays unchanged when the quest has
        // none.
        if (quest.clientShow.Count > 0)
        {
            Lbl_num.SetText("X" + quest.clientShow[0].count);
        }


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

        string rewardDes = L10N.Localize("活动奖励：");
        // Reward slots are reused across calls. All slots are hidden, then each shown reward
        // reactivates the child at its index, or clones the template when the grid is shorter.
        grid.SetChildrenActive(false);
        int i = 0;
        for (int j = 0; j < quest.clientShow.Count; j++)
        { 
            var itemInfo = ConfigManager.ItemConfig.GetItemInfo(quest.clientShow[j].code);
            // Rewards for the other sex are skipped, and needSex -1 means any sex. A skipped entry
            // leaves its slot at that index hidden.
            if (itemInfo.needSex != DataPool.Instance.localPlayer.sex && itemInfo.needSex != -1)
            {
                continue;
            }

            Transform tsf = null;
            if (grid.childCount <= j)
            {
                tsf = StaticFuntion.CreatePrefabSetZero(Comp_item.gameObject, grid).transform;
            }
            else
            {
                tsf = grid.GetChild(j);
            }
            tsf.SetActive(true);
            var img_itemBox = tsf.Find("Img_IconBox");
            ItemIconView.GetOrCreateIconView(img_itemBox, itemInfo.icon, ItemIconView.IconSize.Large);
            tsf.Find("Lbl_num").SetText("x" + quest.clientShow[j].count.ToString());
            // i counts the rewards shown so far, so commas go only between them. Rewards A, B, C
            // with B skipped give their descriptions joined as "A,C".
            if (i != 0)
            {
                rewardDes += ",";
            }

            rewardDes += quest.clientShow[j].des;
            i++;
        }
        Lbl_reward.SetText(rewardDes);
    
    }
}

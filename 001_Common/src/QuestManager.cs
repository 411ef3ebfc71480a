/*
 * Tracks quest states and decides which quests are visible and completable by testing their accept
 * and finish conditions through ConditionManager. Assigning FinishedQuests resets everything: each
 * quest goes back to Normal, non-repeatable finished ones become Finished, every quest goes to the
 * unaccepted list, and a delayed check is scheduled. UpdateCondition moves acceptable quests into
 * CanShowQuests, marks completable ones CanFinish, counts them per type into tipsDic, raises
 * updateCanFinishNumEvent and sorts. OnUpdateCondition merges requests into one check half a
 * second later, while OnQuestFinished checks at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using protocol.v2;
using UnityEngine;

public class QuestManager
{
	public static Action updateCanFinishNumEvent;
    public Dictionary<int, Quest> Quests
    {
        get;
        set;
    }

    List<int> finishedQuests = new List<int>();

    public List<int> FinishedQuests
    {
        get
        {
            return finishedQuests;
        }
        set
        {
            // Quests must be set before this setter runs; CleanData empties the previously held
            // finished list before the new one is taken.
            CleanData();
            foreach (KeyValuePair<int, Quest> kvp in Quests)
            {
                kvp.Value.state = Quest.State.Normal;
            }

            finishedQuests = value;
            if (value != null)
            {
                foreach (int id in value)
                {
                    if (Quests.ContainsKey(id))
                    {
                        // Repeatable quests stay Normal even when they are listed as finished.
                        if (!Quests[id].CanFinishMultiTimes)
                        {
                            Quests[id].state = Quest.State.Finished;
                        }
                    }
                    else
                    {
                        Debug.LogWarning("任务配置出错，缺少任务id：" + id);
                    }
                }

                // Every quest, finished or not, starts in the unaccepted list; UpdateCondition
                // later moves those whose accept condition holds.
                foreach (KeyValuePair<int, Quest> kvp in Quests)
                {
                    unacceptQuests.Add(kvp.Value);
                }

                OnUpdateCondition(false);
            }
        }
    }
    internal void CleanData()
    {
        finishedQuests.Clear();
        canShowQuests.Clear();
        unacceptQuests.Clear();
    }


    List<Quest> canShowQuests = new List<Quest>();
    public List<Quest> CanShowQuests
    {
        get
        {
            return canShowQuests;
        }
    }

    List<Quest> unacceptQuests = new List<Quest>();

    public List<Quest> UnacceptQuests
    {
        get
        {
            return unacceptQuests;
        }
    }

    List<int> showList = new List<int>();


    public void OnQuestFinished(int id)
    {
        // Only quests already in CanShowQuests count; an unknown id does nothing.
        int index = CanShowQuests.FindIndex(delegate(Quest quest) { return quest.id == id; });
        if (index != -1)
        {
            // A repeatable quest is neither marked Finished nor recorded, so it can complete
            // again.
            if (!CanShowQuests[index].CanFinishMultiTimes)
            {
                CanShowQuests[index].state = Quest.State.Finished;
                FinishedQuests.Add(id);
            }
            UpdateCondition();
        }
	}

    public Dictionary<Quest.Type, int> tipsDic = new Dictionary<Quest.Type, int>();

    private bool IsNeedUpdateCondition { get; set; }

	public void OnUpdateCondition(bool isShowSuccess = true)
	{
		// While a check is pending, further calls are dropped; for example, three calls within 0.5
		// seconds produce one UpdateCondition.
		if(IsNeedUpdateCondition)
		{
			return;
		}
		IsNeedUpdateCondition = true;
		CoroutineManager.Add(UpdatingCondition(this, isShowSuccess));
	}

	static System.Collections.IEnumerator UpdatingCondition(QuestManager mgr, bool isShowSuccess = true)
	{
		yield return new WaitForSeconds(0.5f);
		mgr.UpdateCondition(isShowSuccess);
		mgr.IsNeedUpdateCondition = false;
		yield return null;
	}

    void UpdateCondition(bool isShowSuccess = true)
    {
        bool needUpdate = false;
        // Walks backwards so that RemoveAt does not skip the next element.
        for (int i = UnacceptQuests.Count - 1; i >= 0; i--)
        {
            if (CanQuestAccept(UnacceptQuests[i]))
            {
                // A quest already Finished keeps that state when it becomes visible.
                if (UnacceptQuests[i].state != Quest.State.Finished)
                {
                    UnacceptQuests[i].state = Quest.State.Accepted;
                }
                CanShowQuests.Add(UnacceptQuests[i]);
                UnacceptQuests.RemoveAt(i);
                needUpdate = true;
            }
        }

        bool show = false;
        int daily = 0;
        int time = 0;
        int achievement = 0;
        foreach (Quest quest in CanShowQuests)
        {
            if (quest.state != Quest.State.Finished)
            {
                // 任务达成
                if (CanQuestFinish(quest))
                {
                    // Honor quests are not counted in any tip; each is recorded once in showList
                    // instead.
                    if (quest.type == Quest.Type.Daily)
                    {
                        daily++;
                    }
                    else if (quest.type == Quest.Type.Limit) {
                        time++;
                    }
                    else if (quest.type == Quest.Type.Achievement)
                    {
                        achievement++;
                    }
                    quest.state = Quest.State.CanFinish;
                    needUpdate = true;
                    show = true;
                    if (quest.type == Quest.Type.Honor && showList.IndexOf(quest.id) == -1)
                    {
                        showList.Add(quest.id);
                    }
                }
                else
                {
                    // 条件不再满足的可完成任务切回已接受状态
                    if (quest.state == Quest.State.CanFinish)
                    {
                        quest.state = Quest.State.Accepted;
                    }
                }
            }
        }
        
		// Counts are overwritten on each pass, so a type with nothing completable reads 0.
		tipsDic[Quest.Type.Achievement] = achievement;
        tipsDic[Quest.Type.Limit] = time;
        tipsDic[Quest.Type.Daily] = daily;

        if (updateCanFinishNumEvent != null)
        {
            updateCanFinishNumEvent();
        }

        if (needUpdate)
        {
            // CanFinish quests sort first, and quests in the same state sort by id; other mixed
            // states compare as 0. Example: 5 CanFinish, 2 Accepted and 7 CanFinish give 5, 7, 2.
            CanShowQuests.Sort(delegate(Quest quest1, Quest quest2)
            {
                if (quest1.state == quest2.state)
                {
                    return quest1.id.CompareTo(quest2.id);
                }
                else if (quest1.state == Quest.State.CanFinish)
                {
                    return -1;
                }
                else if (quest2.state == Quest.State.CanFinish)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            });
        }
    }

    bool CanQuestFinish(Quest quest)
    {
        // A quest must be accepted before its finish condition is tested.
        return quest.IsAccepted && ConditionManager.Instance.TestCondition(quest.FinishCondition, quest);
    }

    bool CanQuestAccept(Quest quest)
    {
        return ConditionManager.Instance.TestCondition(quest.AcceptCondition, quest);
    }
}

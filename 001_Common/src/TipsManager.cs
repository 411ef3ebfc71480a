/*
 * Red-dot badges that show a count. TipsManager finds Img_redPoint. When enabled, it shows the
 * stored count for its message type from DataPool and listens for backend count notifications.
 * SetTipCount shows the dot when the count is above zero and caps the text at "99+". MailTips
 * keeps the base behaviour, FriendTips counts pending friend applications, and TaskTips sums quest
 * tip counts, either across all types or for one Quest.Type.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class TipsManager : MonoBehaviour
{
    protected Text tipsNum;
    protected Transform Img_redPoint;

    /// <summary>
    /// Subclasses override this to choose which notification type the base tracks. None of the
    /// subclasses here override it.
    /// </summary>
    public virtual protocol.v2.MsgType GetMsgType { get { return protocol.v2.MsgType.NOT_READ_MAIL; } }

    void Awake()
    {
        Img_redPoint = transform.Find("Img_redPoint");
        tipsNum = Img_redPoint.GetComponentInChildren<Text>();
    }

    protected virtual void Start () {}

    void Init()
    {
        if (DataPool.Instance.newMsgTypeCountNotifyDic.ContainsKey(GetMsgType))
        {
            SetTipCount(DataPool.Instance.newMsgTypeCountNotifyDic[GetMsgType].count);
        }
        else
        {
            SetTipCount(0);
        }
    }

    void OnDisable()
    {
        // The listener is added on enable and removed on disable, so only visible badges react.
        // Init refreshes from the stored count on every enable.
        GameBackend.newMsgTypeCountNotifyEvent -= OnNewMsgTypeCountNotifyEvent;
    }

    void OnEnable()
    {
        Init();
        GameBackend.newMsgTypeCountNotifyEvent += OnNewMsgTypeCountNotifyEvent;
    }

    protected virtual void OnNewMsgTypeCountNotifyEvent(protocol.v2.NewMsgTypeCountNotify obj)
    {
        if (obj.type == GetMsgType)
        {
            SetTipCount(obj.count);
        }
    }

    /// <summary>
    /// For example, 0 hides the dot, 5 shows "5" and 120 shows "99+". When there is no Text child,
    /// only the dot is toggled.
    /// </summary>
    protected void SetTipCount(int count)
    {
        Img_redPoint.SetActive(count > 0 ? true : false);

        if (tipsNum == null)
        {
            return;
        }

        if (count > 99)
        {
            tipsNum.text = "99+";
        }
        else
        {
            tipsNum.text = count.ToString();
        }
    }
}

public class MailTips : TipsManager
{
}

public class FriendTips : TipsManager
{

    /// <summary>
    /// FriendTips declares its own OnEnable and OnDisable and empties the notification handler, so
    /// only the friend-application list drives this badge.
    /// </summary>
    protected override void Start()
    {
        SetTipCount(DataPool.Instance.ApplyFriendDataList().Count);
    }

    protected override void OnNewMsgTypeCountNotifyEvent(protocol.v2.NewMsgTypeCountNotify obj)
    {

    }

    void OnDisable()
    {
        GameBackend.updateApplyFriendList -= OnUpdateApplyFriendList;
    }

    void OnEnable()
    {
        GameBackend.updateApplyFriendList += OnUpdateApplyFriendList;

        // The count is refreshed right away on enable, not only on the next list update.
        OnUpdateApplyFriendList();
    }

    void OnUpdateApplyFriendList()
    {
        SetTipCount(DataPool.Instance.ApplyFriendDataList().Count);
    }
}

public class TaskTips : TipsManager
{
    /// <summary>
    /// Until SetData assigns it, type keeps its default value.
    /// </summary>
    Quest.Type type;
    protected override void Start()
    {

    }

    /// <summary>
    /// The handler is left empty so that backend message counts never override the quest-based
    /// count.
    /// </summary>
    protected override void OnNewMsgTypeCountNotifyEvent(protocol.v2.NewMsgTypeCountNotify obj)
    {

    }

    void OnDisable()
    {
        QuestManager.updateCanFinishNumEvent -= OnUpdateCanFinishNumEvent;
    }

    void OnEnable()
    {
        QuestManager.updateCanFinishNumEvent += OnUpdateCanFinishNumEvent;

        UpdateTips();
    }

    private void OnUpdateCanFinishNumEvent()
    {
        UpdateTips();
    }

    void UpdateTips()
    {
        // With type None, the count is the sum of all entries. For example, tipsDic {A:2, B:3}
        // gives 5. A specific type missing from tipsDic shows 0.
        if (type == Quest.Type.None)
        {
            int tipNum = 0;
            foreach (var item in DataPool.Instance.QuestMgr.tipsDic)
            {
                tipNum += item.Value;
            }
            SetTipCount(tipNum);
        }
        else
        {
            if (DataPool.Instance.QuestMgr.tipsDic.ContainsKey(type))
            {
                SetTipCount(DataPool.Instance.QuestMgr.tipsDic[type]);
            }
            else
            {
                SetTipCount(0);
            }
        }
    }

    public void SetData(Quest.Type _type)
    {
        type = _type;
        UpdateTips();
    }
}

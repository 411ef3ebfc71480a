/*
 * Scrolls server-wide messages across the screen using a fixed pool of rows taken from grid's
 * children. SetData hands a message to a free row, and RunMarquee slides that row left, returns it
 * to the pool and then calls the caller's action.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using System;
using PriteNor;

/// <summary>
/// 跑马灯
/// </summary>
public class BulletScreenUI : UIBase {

    private Transform grid;
    private Queue<RectTransform> _unUsedQueue;

    public override UIType GetUIType => UIType.TOP;

    private void Awake() {
        grid = transform.Find("grid");
    }

    private IEnumerator RunMarquee(RectTransform comp_itemRectTransform, Action action) {
        // Sizes are read one frame after SetData has written the text.
        yield return null;

        // The distance is the item width plus the parent width, so the item starts at x = 0 and
        // ends fully past the left edge. At 200 units a second, a 600-wide item in a 1400-wide
        // parent travels 2000 units in 10 seconds.
        float endValue = comp_itemRectTransform.sizeDelta.x + comp_itemRectTransform.parent.GetComponent<RectTransform>().sizeDelta.x;

        DOTween.To(value => {
            comp_itemRectTransform.anchoredPosition = new Vector2(value, comp_itemRectTransform.anchoredPosition.y);
        }, 0f, -endValue, endValue / 200).SetEase(Ease.Linear).OnComplete(() => {
            _unUsedQueue.Enqueue(comp_itemRectTransform);
            action.Invoke();
        });
    }

    /// <summary>
    /// 设置消息内容
    /// </summary>
    public void SetData(protocol.v2.PlayerSendAllServerMsgNotify notify, Action action) {
        if (_unUsedQueue == null) {
            _unUsedQueue = new Queue<RectTransform>();
            for (int i = 0; i < grid.childCount; i++) {
                _unUsedQueue.Enqueue(grid.GetChild(i).GetComponent<RectTransform>());
            }
        }

        // If every row is still scrolling, the message is dropped and action is not called.
        if (_unUsedQueue.Count > 0) {
            RectTransform comp_itemRectTransform = _unUsedQueue.Dequeue();  //拿到可用的一个子物体

            comp_itemRectTransform.anchoredPosition = new Vector2(0, comp_itemRectTransform.anchoredPosition.y);
            comp_itemRectTransform.Find("Lbl_content").SetText(notify.msg);

            StartCoroutine(RunMarquee(comp_itemRectTransform, action));
        }
    }

    /// <summary>
    /// 显示UI
    /// </summary>
    /// <param name="initSuccess"></param>
    public static void ShowUI(Action<BulletScreenUI> initSuccess) {
        GUIManager.Instance.LoadChildUI<BulletScreenUI>("BulletScreenUI", delegate (BulletScreenUI script) {
            initSuccess(script);
        });
    }

}

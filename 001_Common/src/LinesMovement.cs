/*
 * Steps a ScrollRect one item forward or back along Axis with a DOTween animation, treating count
 * items as evenly spaced normalized positions. While a move runs, Update reports through
 * DealteAction how far TargtTrans moved each frame. tempIndex is the settled index and TargetIndex
 * the last requested one.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static UnityEngine.UI.GridLayoutGroup;

public class LinesMovement : MonoBehaviour
{
    public Transform TargtTrans;
    public float Duration; //速率
    [SerializeField] bool isMoveEnd = true;
    [SerializeField] Axis Axis;
    public int count;
    public ScrollRect Scroll;
    public Action<Vector2> DealteAction; //移动补间
    [SerializeField] int TargetIndex;
    [SerializeField] int tempIndex;
    [SerializeField] Vector2 temPos;
    Tween tween;
    void Start()
    {
    }
    public void Init(int count)
    {
        this.count = count;
    }
    void Update()
    {
        if (isMoveEnd) return; //移动完成不做处理
                               //补间量
        if (DealteAction != null) DealteAction(new Vector2(TargtTrans.transform.localPosition.x - temPos.x, TargtTrans.transform.localPosition.y - temPos.y));
        temPos = (Vector2)TargtTrans.transform.localPosition;
    }
    public void GoForward()
    {
        Move(1);
    }
    /// <summary> 后退 </summary>
    public void Retreat()
    {
        Move(-1);
    }

    /// <summary>
    /// A killed tween never runs OnComplete, so after an interrupted move TargetIndex and tempIndex
    /// differ; the scroll then snaps to that target, which becomes the starting index.
    /// </summary>
    void Move(int len)
    {
        tween.Kill();
        if (TargetIndex != tempIndex)
        {
            tempIndex = TargetIndex;
            float ValueTo = Mathf.Max((1.0f / (count - 1) * Mathf.Min(TargetIndex, count - 1)), 0f);
            switch (Axis)
            {
                case Axis.Horizontal:
                    Scroll.horizontalNormalizedPosition = ValueTo;
                    break;
                case Axis.Vertical:
                    Scroll.verticalNormalizedPosition = ValueTo;
                    break;
            }
        }
        TargetIndex = tempIndex + len;
        //当前补间
        temPos = (Vector2)TargtTrans.transform.localPosition;
        //目标值
        float to = Mathf.Max((1.0f / (count - 1) * Mathf.Min(tempIndex + len, count - 1)), 0f);
        switch (Axis)
        {
            case Axis.Horizontal:

                tween = DOTween.To(() => Scroll.horizontalNormalizedPosition, v => { Scroll.horizontalNormalizedPosition = v; }, to, Duration).OnComplete(() =>
                {
                    isMoveEnd = true; //移动完成
                    tempIndex += len;
                    tempIndex = Mathf.Clamp(tempIndex, 0, count);
                });
                break;
            case Axis.Vertical:
                tween = DOTween.To(() => Scroll.verticalNormalizedPosition, v => { Scroll.verticalNormalizedPosition = v; }, to, Duration).OnComplete(() =>
                {
                    isMoveEnd = true; //移动完成
                    tempIndex += len;
                    tempIndex = Mathf.Clamp(tempIndex, 0, count);
                });
                break;
        }
        isMoveEnd = false;
    }
}

/*
 * Animates the hunter's shot. A marker drifts to two random points and then to the target, a hit
 * effect plays, two callbacks fire, and the object destroys itself. SetData starts this only when
 * _hunter is true; otherwise it just stores the callbacks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using System;

public class Skill : MonoBehaviour
{
    private Action finish;
    private Action firstFinish;
    private bool hunter;
    private List<Vector3> point;
    private Vector3 hitPeople;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Counts RandomPoint calls. The first two move to random points, and the third moves to
    /// hitPeople.
    /// </summary>
    private int num;
    public void SetData(Action _finish, bool _hunter, Vector3 hunterPoint, List<Vector3> _point, Vector3 _hitPeople, Transform rootUI, Action _firstFinish)
    {
        finish = _finish;
        firstFinish = _firstFinish;
        hunter = _hunter;
        if (hunter)
        {
            transform.SetParent(rootUI);
            // point keeps the caller's list, so removing the points already visited also shrinks
            // that list. It needs at least two entries.
            point = _point;
            this.hitPeople = _hitPeople;
            transform.position = hunterPoint;
            Transform loop = transform.Find("miaozhun");
            loop.SetActive(true);
            RandomPoint(loop);
        }
    }

    private void HunterSecondStep()
    {
        transform.Find("miaozhun").gameObject.SetActive(false);
        Transform tx_jn_07 = transform.Find("tx_jn_07");
        tx_jn_07.gameObject.SetActive(true);
        StartCoroutine(HunterEndStep());
    }

    /// <summary>
    /// firstFinish fires 0.1 s after the hit effect appears, and finish fires 0.9 s later, right
    /// before the object is destroyed.
    /// </summary>
    private IEnumerator HunterEndStep()
    {
        yield return new WaitForSeconds(0.1f);
        firstFinish();
        yield return new WaitForSeconds(0.9f);
        finish();
        Destroy(gameObject);
    }

    private void RandomPoint(Transform loop)
    {
        num++;
        if (num >= 3)
        {
            transform.DOMove(hitPeople, 1f).OnComplete(() =>
            {
                HunterSecondStep();
            });
            return;
        }
        // A picked point is removed from the list, so the two random stops are never the same
        // entry.
        int temp = UnityEngine.Random.Range(0, point.Count);
        Vector3 temp1 = point[temp];
        point.Remove(temp1);
        transform.DOMove(temp1, 1f).OnComplete(() =>
        {
            RandomPoint(loop);
        });
    }

    public void OnFinish()
    {

    }


}

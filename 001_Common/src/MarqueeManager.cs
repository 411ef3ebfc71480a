/*
 * Keeps system marquee notices in a level-ordered queue and passes them one at a time to the
 * marqueeInfoNotifyEvent subscriber, waiting the seconds that subscriber reports before sending
 * the next.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using protocol.v2;
using UnityEngine;

public class MarqueeManager : MonoBehaviour
{
    List<MarqueeInfoNotify> marqueeInfoList
    {
        get;
        set;
    }

    public static Action<MarqueeInfoNotify, Action<float>> marqueeInfoNotifyEvent;

    public void AddMarqueeInfo(MarqueeInfoNotify notify)
    {
        notify.marquee=notify.marquee.Insert(0,L10N.Localize("系统消息："));
        if (marqueeInfoList == null)
        {
            marqueeInfoList = new List<MarqueeInfoNotify>();
        }

        // Inserts before the first entry with a higher level, so the queue is ascending and
        // first-in-first-out within a level. Example: with levels 1, 3, 3, a level-2 notice goes
        // to index 1.
        for (int i = 0; i < marqueeInfoList.Count; i++)
        {
            if (notify.level < marqueeInfoList[i].level)
            {
                marqueeInfoList.Insert(i, notify);
                return;
            }
        }

        marqueeInfoList.Add(notify);
    }

    bool playFinish = true;

    void Update()
    {
        if (marqueeInfoList != null && marqueeInfoList.Count > 0 && playFinish)
        {
            // Without a subscriber, notices stay queued.
            if (marqueeInfoNotifyEvent != null)
            {
                playFinish = false;
                marqueeInfoNotifyEvent(marqueeInfoList[0], OnFinish);
                marqueeInfoList.RemoveAt(0);
            }
        }
    }

    void OnFinish(float time)
    {
        StartCoroutine(Delay(time));
    }

    IEnumerator Delay(float time)
    {
        yield return new WaitForSeconds(time);
        playFinish = true;
    }
}

/*
 * Runs one timed coroutine per Countdown object and destroys that object when the timer ends: a
 * per-second countdown with a callback, a countdown written into a UI Text, or a one-shot delayed
 * action. The static helpers create a new GameObject, add the component and start the timer.
 * tempIEnumerator holds the running coroutine, so each start method stops the previous one first.
 * Disabling the object also destroys it, which ends any timer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Countdown : MonoBehaviour
{
    private IEnumerator tempIEnumerator;
    /// <summary>
    /// 倒数计时器
    /// </summary>
    public static Countdown RunSecondsCounter(int seconds, Transform parent, System.Action<int> secondEvent)
    {
        var t = parent.AddChild("countDown").gameObject.AddComponent<Countdown>();
        t.LaunchCountdown(seconds, secondEvent);
        return t;
    }
    /// <summary>
    /// The new object is created without a parent, so it sits at the scene root; only the Text
    /// component on label is used.
    /// </summary>
    public static Countdown RunSecondsCounter(Transform label, int seconds, string text, System.Action<int> secondEvent )
    {
        GameObject go = new GameObject("countDown");
        var t = go.AddComponent<Countdown>();
        t.LabelCountdown(label.GetComponent<Text>(), text, seconds, secondEvent);
        return t;
    }
    public static void DelayHappen(float time, System.Action secondEvent, Transform parent = null)
    {
        GameObject go = new GameObject("delayTime");
        go.transform.SetParent(parent);
        var t = go.AddComponent<Countdown>();
        t.SetDelayTime(time, secondEvent);
    }
    public void StopIeAndDeatroySelf()
    {
        StopIe();
        Destroy(this.gameObject);
    }
    private void StopIe()
    {
        if(tempIEnumerator!=null)
        {
            StopCoroutine(tempIEnumerator);
            tempIEnumerator = null;
        }
    }
    public void SetDelayTime(float seconds, System.Action secondEvent)
    {
        StopIe();
        tempIEnumerator = DelayTime(seconds, secondEvent);
        StartCoroutine(tempIEnumerator);
    }
    /// <summary>
    /// Waits in 0.1 second steps, so the delay rounds up to tenths: 0.25 goes to 0.15, then 0.05,
    /// then -0.05, so secondEvent runs after about 0.3 seconds.
    /// </summary>
    IEnumerator DelayTime(float seconds, System.Action secondEvent)
    {
        while (seconds > 0)
        {
            yield return new UnityEngine.WaitForSeconds(0.1f);
            seconds -= 0.1f;
        }
        if (secondEvent != null)
        {
            secondEvent();
        }
        secondEvent = null;
        GameObject.Destroy(this.gameObject);
    }
    /// <summary> 倒计时</summary>
    /// <param name="seconds"></param>
    /// <param name="secondEvent"></param>
    public void LaunchCountdown(int seconds, System.Action<int> secondEvent)
    {
        StopIe();
        tempIEnumerator = Delay(seconds, secondEvent);
        StartCoroutine(tempIEnumerator);
    }
    /// <summary>
    /// The callback receives the seconds left after each tick: starting at 3 it gets 2, 1 and 0,
    /// then the object is destroyed. With a null callback, destruction is requested at the first
    /// tick.
    /// </summary>
    IEnumerator Delay(int seconds, System.Action<int> secondEvent)
    {
        while (seconds > 0)
        {
            yield return new UnityEngine.WaitForSeconds(1f);
            seconds--;
            if (secondEvent != null)
            {
                secondEvent(seconds);
            }
            else
            {
                GameObject.Destroy(this.gameObject);
            }
        }
        secondEvent = null;
        GameObject.Destroy(this.gameObject);
    }
    public void LabelCountdown(Text uiText, string text, int seconds, System.Action<int> secondEvent)
    {
        StopIe();
        tempIEnumerator = LabelCountdownDelay(uiText, text, seconds, secondEvent);
        StartCoroutine(tempIEnumerator);
    }
    IEnumerator LabelCountdownDelay(Text uiText, string text, int seconds, System.Action<int> secondEvent)
    {
        while (seconds > 0)
        {
            yield return new UnityEngine.WaitForSeconds(1f);
            seconds--;
            // text is a format string whose {0} receives the seconds left; the label is first
            // written one second after the start.
            uiText.text = string.Format(text, seconds);
        }
        if (secondEvent != null)
        {
            secondEvent(seconds);
            secondEvent = null;
        }
        GameObject.Destroy(this.gameObject);
    }
    private void OnDisable()
    {
        GameObject.Destroy(this.gameObject);
    }
}

/*
 * Drives one instantiated message box: each Init variant fills its text, wires the two buttons
 * under Comp_Btn to InvokeHandler, and may start a countdown that answers false. The button at
 * CancelButton reports false, and the one at OkButton reports true. InvokeHandler plays a click
 * sound, drops the box type from MessageBox.notPopList, destroys the box and then calls whichever
 * handler the Init stored. InitConsume adds a do-not-ask-again toggle kept in
 * MessageBox.NoLongerTips and PlayerPrefs. The float Init instead shows a prompt that fades out
 * and removes itself.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;


public class MessageBox_C : MonoBehaviour
{
    private MsgSelectHandler msgEvent;   // message box will invoke this event after ok or cancel clicked  
    private MsgSelectHandlerWithParameter msgEventWithParameter;   // message box will invoke this event after ok or cancel clicked

    // Use this for initialization
    #region init
    internal void Init(string text, string title, bool LookOrDo, MsgSelectHandler msgEvent, BoxType boxType, float time = 0)
    {
        this.msgEvent = msgEvent;

        // When title is null or empty, the title object stays as the prefab has it.
        if (!string.IsNullOrEmpty(title))
        {
            Transform titleGO = this.transform.Find("Message/Title");
            titleGO.SetText(title);
            titleGO.SetActive(true);
        }

        this.transform.Find("Message/Comp_layout/Text").SetText( text);
        Button okBtn = this.transform.GetChildComponent<Button>("Comp_Btn/CancelButton");
        Button cancelBtn = this.transform.GetChildComponent<Button>("Comp_Btn/OkButton");
        if (okBtn)
            okBtn.onClick.AddListener(() =>
            {
                InvokeHandler(false, boxType);
            });
        if (cancelBtn)
            cancelBtn.onClick.AddListener(() =>
            {
                InvokeHandler(true, boxType);
            });
        // LookOrDo shows or hides only the false-reporting button, so false leaves a single-button
        // box.
        okBtn.gameObject.SetActive(LookOrDo);
        // With a positive time the box answers false by itself after that many seconds; zero or
        // less means it waits for a click.
        if (time > 0)
        {
            Countdown.DelayHappen(time, () =>
            {
                InvokeHandler(false, boxType);
            }, this.transform);
        }
    }

    /// <summary>
    /// Same wiring, but with no title and no timeout; parameter is captured by both listeners and
    /// handed back to the handler as given.
    /// </summary>
    internal void Init(string text, bool LookOrDo, MsgSelectHandlerWithParameter msgEvent, object parameter, BoxType boxType, float time = 0)
    {
        this.msgEventWithParameter = msgEvent;
        this.transform.Find("Message/Comp_layout/Text").SetText(text);

        Button okBtn = this.transform.GetChildComponent<Button>("Comp_Btn/CancelButton");
        Button cancelBtn = this.transform.GetChildComponent<Button>("Comp_Btn/OkButton");

        okBtn.gameObject.SetActive(LookOrDo);
        if (okBtn)
        {
            okBtn.onClick.AddListener(() =>
            {
                InvokeHandler(false, boxType, parameter);
            });
        }
        if (cancelBtn)
        {
            cancelBtn.onClick.AddListener(() =>
            {
                InvokeHandler(true, boxType, parameter);
            });
        }
    }

    internal void Init3(string text, string buttonName1, string buttonName2, string title, bool LookOrDo, MsgSelectHandler msgEvent, BoxType boxType, float time = 0)
    {
        this.msgEvent = msgEvent;

        if (!string.IsNullOrEmpty(title))
        {
            Transform titleGO = this.transform.Find("Message/Title");
            titleGO.SetText(title);
            titleGO.SetActive(true);
        }

        this.transform.Find("Message/Comp_layout/Text").SetText(text);
        Button okBtn = this.transform.GetChildComponent<Button>("Comp_Btn/CancelButton");
        // buttonName2 labels the false-reporting button and buttonName1 the true-reporting one.
        okBtn.transform.Find("Text").GetComponent<Text>().text = buttonName2;
        Button cancelBtn = this.transform.GetChildComponent<Button>("Comp_Btn/OkButton");
        cancelBtn.transform.Find("Text").GetComponent<Text>().text = buttonName1;
        okBtn.gameObject.SetActive(LookOrDo);
        if (okBtn)
            okBtn.onClick.AddListener(() =>
            {
                InvokeHandler(false, boxType);
            });
        if (cancelBtn)
            cancelBtn.onClick.AddListener(() =>
            {
                InvokeHandler(true, boxType);
            });
        if (time > 0)
        {
            Countdown.DelayHappen(time, () =>
            {
                InvokeHandler(false, boxType);
            }, this.transform);
        }
    }

    public void InitConsume(string content, int consumeType, MsgSelectHandler handler, BoxType boxType)
    {
        this.transform.Find("Message/Comp_layout/Text").SetText(content);
        this.msgEvent = handler;
        Button okBtn = this.transform.GetChildComponent<Button>("Comp_Btn/CancelButton");
        Button cancelBtn = this.transform.GetChildComponent<Button>("Comp_Btn/OkButton");
        var toggle = this.transform.Find("Message/Comp_layout/Toggle").SetActive(true).GetComponent<Toggle>();
        // Checked stores consumeType in NoLongerTips and in PlayerPrefs, e.g. key ConsumeType3
        // with value 3; unchecked deletes that key, drops the type from NoLongerTips and also
        // removes the box type from notPopList.
        toggle.onValueChanged.AddListener((check) => {
            if (check)
            {
                MessageBox.NoLongerTips.Add(consumeType);
                PlayerPrefs.SetInt("ConsumeType"+consumeType, consumeType);
            }
            else
            {
                PlayerPrefs.DeleteKey("ConsumeType"+consumeType);
                MessageBox.NoLongerTips.Remove(consumeType);
                MessageBox.notPopList.Remove(boxType);
            }
        });
        // This is set after the listener exists, so a prefab toggle that starts off fires the
        // listener and stores the preference straight away.
        toggle.isOn = true;
        if (okBtn)
        {
            okBtn.onClick.AddListener(() =>
            {
                // Unchecking before answering means declining clears the stored preference; only
                // the true answer keeps it.
                toggle.isOn = false;
                InvokeHandler(false, boxType);
            });
        }
            

        if (cancelBtn)
        {
            cancelBtn.onClick.AddListener(() =>
            {
                InvokeHandler(true, boxType);
            });
        }
    }

    internal void Init(string text, string type)
    {
        this.transform.Find("Message/Comp_layout/Text").SetText(text);
    }

    internal void Init(string text, float time = 1)
    {
        transform.Find("PromptMessageUI/Text").SetText(text);
        // The fade starts at time minus one second, never below zero, and runs for one second; the
        // object is destroyed 0.3 s after time. With the default of 1, the fade runs from 0 to 1 s
        // and the prompt is destroyed at 1.3 s.
        Countdown.DelayHappen(time - 1 > 0 ? time - 1 : 0, delegate
        {
            DOTween.To(delegate(float aplha)
            {
                transform.GetComponentInChildren<CanvasGroup>().alpha = aplha;
            }, transform.GetComponentInChildren<CanvasGroup>().alpha, 0, 1);
        }, transform);
        Destroy(gameObject, time + 0.3f);
    }

    private void InvokeHandler(bool isOkClicked, BoxType boxType, object parameter = null)
    {
        AudioManager.Play("M_M3");
        if (MessageBox.notPopList.Contains(boxType))
        {
            MessageBox.notPopList.Remove(boxType);
        }
        // Unity defers Destroy to the end of the frame, so the handler calls below still run.
        Destroy(this.gameObject);
        if (this.msgEvent != null)
        {
            msgEvent((isOkClicked));
        }
        if (this.msgEventWithParameter != null)
        {
            msgEventWithParameter((isOkClicked), parameter);
        }
    }

    #endregion
    void Awake()
    {
        // Keeps the box alive across scene loads until a click, the countdown or the timed Destroy
        // removes it.
        DontDestroyOnLoad(this.gameObject);
    }
}

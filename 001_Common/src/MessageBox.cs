/*
 * Static entry points for popups and floating prompts. Each one loads a prefab from Resources,
 * instantiates it, adds a MessageBox_C and passes text and callbacks through an Init method. The
 * dialog calls are gated by notPopList, which admits one box per BoxType while the type is not
 * listed. The consume dialog is also skipped when its type is in NoLongerTips. Prompt and Prompt2
 * parent the prompt under a root object that is created once and survives scene loads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MessageBox
{

    #region 新UIRotatingBox

    /// <summary>
    /// 资源路径
    /// </summary>
    private static string RES_MESSAGE = "prefabs/Message";
    private static string RES_MESSAGEBOX = "prefabs/MessageBox";
    private static string RES_ALERT = "prefabs/AlertMessage";
    private static string RES_MESSAGEROOT = "prefabs/MessageRoot";
    private static string RES_MESSAGEPROMPTUI = "prefabs/PromptMessageUI";
    private static string RES_MESSAGEPROMPTUINOBOX = "prefabs/PromptMessageUINoBox";
    /// <summary>
    /// 不再弹出通知列表
    /// </summary>
    public static List<BoxType> notPopList = new List<BoxType>();
    /// <summary>
    /// 提示框根节点
    /// </summary>
    private static Transform MessageRoot = null;

    /// <summary>
    /// 不再提示
    /// </summary>
    private static List<int> noLongerTips = new List<int>();
    /// <summary>
    /// Reads the PlayerPrefs key "ConsumeType" plus the local UID; when the stored value equals the
    /// UID it is added to the list once, and the same list instance is returned every time.
    /// </summary>
    public static List<int> NoLongerTips
    {
        get
        {
            if (PlayerPrefs.GetInt("ConsumeType" + DataPool.Instance.LocalUID) == DataPool.Instance.LocalUID)
            {
                int type = PlayerPrefs.GetInt("ConsumeType" + DataPool.Instance.LocalUID);

                if (!noLongerTips.Contains(type)) noLongerTips.Add(type);
            }

            return noLongerTips;
        }
    }

    /// <summary>
    /// 弹出新的通知框
    /// </summary>
    /// <param name="text">消息框的内容</param>
    /// <param name="title">消息框的标题</param>
    /// <param name="LookOrDo">是否响应返回的按键操作</param>
    /// <param name="msgEvent">响应按键操作</param>
    /// <param name="destroyTime">保存时间</param>
    /// <param name="boxType">消息框的类型</param>
    public static void MsgBox(string text, string title = null, bool LookOrDo = false, MsgSelectHandler msgEvent = null, float destroyTime = 0, BoxType boxType = BoxType.Normal)
    {
        // The type is listed before the box opens, so a second call with the same BoxType shows
        // nothing while it stays listed; nothing in this class removes it.
        if (!notPopList.Contains(boxType))
        {
            notPopList.Add(boxType);
            MessageBox_C ui = ShowBox();
            ui.Init(text, title, LookOrDo, msgEvent, boxType, destroyTime);
            Debug.Log("msgbox: " + text);
        }
    }

    public static void MsgBox2(string text, bool LookOrDo = false, MsgSelectHandlerWithParameter msgEvent = null, object parameter = null, float time = 0, BoxType boxType = BoxType.Normal)
    {
        if (!notPopList.Contains(boxType))
        {
            notPopList.Add(boxType);
            MessageBox_C ui = ShowBox();
            ui.Init(text, LookOrDo, msgEvent, parameter, boxType, time);
            Debug.Log("msgbox: " + text);
        }
    }

    public static void MsgBox3(string text, string buttonNmae1, string buttonName2, string title, bool LookOrDo = false, MsgSelectHandler msgEvent = null, float time = 0, BoxType boxType = BoxType.Normal)
    {
        if (!notPopList.Contains(boxType))
        {
            notPopList.Add(boxType);
            MessageBox_C ui = ShowBox();
            ui.Init3(text, buttonNmae1, buttonName2, title, LookOrDo, msgEvent, boxType, time);
            Debug.Log("msgbox: " + text);
        }
    }

    public static void ConsumeMsgBox(string content, int consumeType, MsgSelectHandler msgEvent, BoxType boxType)
    {
        // A consume type the user opted out of is treated as confirmed: the handler receives true
        // and no box is shown.
        if (NoLongerTips.Contains(consumeType))
        {
            if (msgEvent != null) msgEvent(true);
            return;
        }

        if (!notPopList.Contains(boxType))
        {
            notPopList.Add(boxType);
            MessageBox_C ui = ShowBox();
            ui.InitConsume(content, consumeType, msgEvent, boxType);
        }
    }
    #endregion

    #region old Message box
    public static void Alert(string message)
    {
        // Shown only when the alert prefab loads; Init receives 1 as its time.
        MessageBox_C ui = LoadMessageBox(RES_ALERT);
        if (!!ui)
            ui.Init(message, 1f);
    }

    /// <summary>
    /// Returns null when the path has no prefab in Resources.
    /// </summary>
    private static MessageBox_C LoadMessageBox(string path)
    {
        //在工程中预先创建一个GameObject设置属性
        GameObject pre = Resources.Load<GameObject>(path);

        if (!!pre)
        {
            GameObject obj = GameObject.Instantiate(pre) as GameObject;
            MessageBox_C ui = obj.AddComponent<MessageBox_C>();
            return ui;
        }
        return null;
    }


    private static MessageBox_C ShowBox()
    {
        // The sound plays even when the prefab then fails to load.
        AudioManager.Play("M_M2");

        string res_path = (RES_MESSAGEBOX);
        GameObject pre = Resources.Load(res_path) as GameObject;

        if (pre == null)
        {
            // Logs the missing path and returns null.
            Debug.LogError(res_path);
            return null;
        }

        GameObject obj = GameObject.Instantiate(Resources.Load(res_path)) as GameObject;
        MessageBox_C ui = obj.AddComponent<MessageBox_C>();
        return ui;
    }
    /// <summary>
    /// ShowPrompt loads the boxed prompt prefab and ShowPrompt2 the no-box one; both return null
    /// when it is missing.
    /// </summary>
    private static MessageBox_C ShowPrompt()
    {
        string path = (RES_MESSAGEPROMPTUI);
        GameObject pre = Resources.Load<GameObject>(path);
        if (!!pre)
        {
            GameObject obj = GameObject.Instantiate(pre) as GameObject;
            MessageBox_C ui = obj.AddComponent<MessageBox_C>();
            return ui;
        }
        return null;
    }

    private static MessageBox_C ShowPrompt2()
    {
        string path = (RES_MESSAGEPROMPTUINOBOX);
        GameObject pre = Resources.Load<GameObject>(path);
        if (!!pre)
        {
            GameObject obj = GameObject.Instantiate(pre) as GameObject;
            MessageBox_C ui = obj.AddComponent<MessageBox_C>();
            return ui;
        }
        return null;
    }

    //延时提示
    public static void TiShiTalk(string str, float time)
    {
        // Waits through CoroutineManager, since a static class has no MonoBehaviour of its own to
        // run a coroutine on.
        CoroutineManager.Add(yanshi(str, time));
    }
    static IEnumerator yanshi(string str, float time)
    {
        // WaitForSeconds uses scaled time, so a time scale of zero holds the message back.
        yield return new WaitForSeconds(time);
        TiShiTalk(str);
    }

    public static void TiShiTalk(string str)
    {
        string res_path = (RES_MESSAGE);
        GameObject pre = Resources.Load(res_path) as GameObject;

        if (pre == null)
        {
            Debug.LogError(res_path);
            return;
        }

        GameObject obj = GameObject.Instantiate(Resources.Load(res_path)) as GameObject;
        MessageBox_C ui = obj.AddComponent<MessageBox_C>();
        ui.Init(str, string.Empty);
    }

    /// <summary>
    /// 弹出飘字
    /// </summary>
    /// <param name="text"></param>
    public static void Prompt(string text, float time = 3.0f)
    {
        // Prompt uses the no-box prefab through Prompt2; Prompt3 uses the boxed prefab and is not
        // placed under the message root.
        Prompt2(text, time);
    }

    public static void Prompt3(string text, float time = 3.0f)
    {
        MessageBox_C ui = ShowPrompt();
        ui.Init(text, time);
    }

    public static void Prompt2(string text, float time = 3.0f)
    {
        MessageBox_C ui = ShowPrompt2();
        ui.Init(text, time);

        LoadMessageRoot(ui.transform);
    }

    public static void CleanMessageBox()
    {
        // MessageRoot exists only after Prompt or Prompt2 has run LoadMessageRoot.
        MessageRoot.DestroyChildren();
    }

    /// <summary>
    /// 加载消息框的根对象节点
    /// </summary>
    private static void LoadMessageRoot(Transform child)
    {
        // Built on the first prompt, kept across scene loads by DontDestroyOnLoad; prompts go
        // under its child named "center".
        if (MessageRoot == null)
        {
            GameObject pre = Resources.Load<GameObject>(RES_MESSAGEROOT);
            GameObject obj = GameObject.Instantiate(pre) as GameObject;
            MonoBehaviour.DontDestroyOnLoad(obj);

            if (!!obj)
            {
                MessageRoot = obj.transform.Find("center");
            }
        }

        child.SetParent(MessageRoot);
        // SetParent keeps world transform by default, which alters local scale, so it is reset to
        // one.
        child.transform.localScale = Vector3.one;

        //超过3就不显示
        if (MessageRoot.childCount > 3)
        {
            // The loop starts at index 3, so unparenting only touches children past the first
            // three.
            for (int i = 3; i < MessageRoot.childCount; i++)
            {
                Transform ts = MessageRoot.GetChild(i);
                ts.SetParent(null);
            }
        }
    }
    #endregion
}

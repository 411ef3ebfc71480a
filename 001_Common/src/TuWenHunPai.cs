/*
 * Sets the text of the Text component on the same GameObject and can place emoticon images over
 * it. When click info was supplied, each image raises ChatUIBase.ImageButtonEvent with that info.
 * InputText stores the click info and text, then applies the text in a coroutine. Init caches the
 * Text, its font and an emoticonImg child, and it runs lazily from Awake or from the coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

///<summary>
///让Unity3D的GeneralUnicodeText可以支持表情符号混排
/// </summary>
public class TuWenHunPai : MonoBehaviour
{

    private ChatUIBase chatUIBase;
    private ChatImageClickInfo parament;

    public bool IsTest = false;

    private Font font;
    private Text currentText;
    private Transform emoticonImg;
    private string text;

    public void InputText(string _text, ChatImageClickInfo _parament)
    {
        parament = _parament;
        text = _text;
        StartCoroutine(SetCurrentText(text));
    }

    void Awake()
    {
        if (currentText == null)
        {
            Init();
        }
    }

    void Init()
    {
        currentText = transform.GetComponent<Text>();
        font = currentText.font;
        emoticonImg = transform.Find("emoticonImg");
       
    }

    void Start()
    {
        if (IsTest)
        {
            SetCurrentText(currentText.text);
        }
    }

    IEnumerator SetCurrentText(string str)
    {
        if (currentText == null)
        {
            Init();
        }
        currentText.text = str;
        yield return null;
    }
    /// <summary>
    /// Images come from the ImageCacheUI instance through a callback, and an unknown faceID falls
    /// back to entry 11. The copy is parented under the text, pivoted at its left middle, scaled to
    /// 0.55 and placed at position divided by the text's pixelsPerUnit.
    /// </summary>
    void CreateEmoticon(Vector2 position, int faceID)
    {
        ImageCacheUI.GetInstance((ImageCacheUI ui) =>
        {
            if (!ui.chatImageList.ContainsKey(faceID))
            {
                faceID = 11;
            }
            Transform itemTran = Instantiate(ui.chatImageList[faceID]);

            if (itemTran)
            {
                itemTran.SetParent(currentText.transform, false);
                itemTran.GetComponent<RectTransform>().pivot = new Vector2(0, 0.5f);
                itemTran.localScale = Vector3.one * 0.55f;//最后修改大小   
                itemTran.GetComponent<RectTransform>().localPosition = position / currentText.pixelsPerUnit;//大概的位置偏移
                itemTran.SetActive(true);
                if (parament != null)
                    itemTran.GetOrAdd<uEventListener>().PointerClicked += OnEmotingButtonClick;
            }
        });
    }
    void OnEmotingButtonClick(PointerEventData obj)
    {
        if (ChatUIBase.ImageButtonEvent != null)
            ChatUIBase.ImageButtonEvent(parament);
    }
}


/*
 * Downloads a notice text from GameConfig.noticUrl into a scrolling label, and destroys its own
 * GameObject when the back button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class NoticeUI : UIBase
{

	private Transform Lbl_des;

	private Transform Btn_back;

	
	void Awake() {

		Lbl_des = transform.Find("ScrollRect/Lbl_des");
		Btn_back = transform.Find("Btn_back");

		Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backClick;
	}

	private void OnBtn_backClick(UnityEngine.EventSystems.PointerEventData obj)
	{
		Destroy(gameObject);
	}

	protected override void InitUI()
    {
        StartCoroutine(GetNotice(GameConfig.noticUrl));
    }
	
    private IEnumerator GetNotice(string _url)
    {
        // Yielding the WWW resumes the coroutine only after the request finishes. On an error the
        // message is only logged and the label keeps its prefab text.
        WWW getData = new WWW(_url);
        yield return getData;
        if (getData.error != null)
        {
            Debug.Log(getData.error);
        }
        else
        {
            // Turns literal backslash-n pairs in the response into real line breaks, so a\nb shows
            // as two lines.
            Lbl_des.SetText(getData.text.Replace("\\n", "\n"));
        }

    }

	public static void ShowUI()
	{
		PriteNor.GUIManager.Instance.LoadChildUI<NoticeUI>("NoticeUI");
	}

}

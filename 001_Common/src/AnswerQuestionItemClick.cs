/*
 * A single answer option in the quiz panel. AnswerQuestionToAuthenticationUI calls SetData on each
 * option, which resets the marks and frame sprite, fills the label and text, and stores whether
 * the option is correct. A click updates the frame sprite and reports the result through
 * ClickAnswer. SetData must run before any click, because OnItemClick reads the panel reference
 * that SetData stores.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

public class AnswerQuestionItemClick : MonoBehaviour {
	private Transform Lbl_char;
	private Transform Lbl_content;
	private Transform Img_right;
	private Transform Img_error;
	private Image Btn_topic;

	private AnswerQuestionToAuthenticationUI answerQuestionToAuthenticationUI;
	private bool isRight;

	void Awake ()
	{
		Lbl_char = transform.Find("Btn_topic/Lbl_char");
		Lbl_content = transform.Find("Btn_topic/Lbl_content");
		Img_right = transform.Find("Img_right");
		Img_error = transform.Find("Img_error");
		Btn_topic = transform.Find("Btn_topic").GetComponent<Image>();
	}
	
	void Start ()
	{
		// Awake has already found Btn_topic by the time Start runs, so the listener is attached to
		// that child and not to the root.
		Btn_topic.transform.GetOrAdd<uEventListener>().PointerClicked += OnItemClick;
	}

	void OnItemClick(PointerEventData obj)
	{
		// Only Novice mode shows the player whether the option was right. Other modes switch to
		// one neutral chosen frame, so correctness stays hidden.
		if (answerQuestionToAuthenticationUI.authenticationType == AnswerQuestionToAuthenticationUI.AuthenticationType.Novice)
		{
			if (isRight)
			{
		        answerQuestionToAuthenticationUI.atlasCollection.ChangeSprite(Btn_topic, "wentidaduikuang");
				Img_right.SetActive(isRight);
			}
			else
			{
		        answerQuestionToAuthenticationUI.atlasCollection.ChangeSprite(Btn_topic, "wentidacuokuang");
				Img_error.SetActive(!isRight);
			}	
		}
		else
		{
	        answerQuestionToAuthenticationUI.atlasCollection.ChangeSprite(Btn_topic, "wentidakuang");
		}

		// The result is reported in every mode. The panel then decides whether to advance or to
		// show an explanation.
		answerQuestionToAuthenticationUI.ClickAnswer(isRight);
	}

	public void SetData(AnswerQuestionToAuthenticationUI _answerQuestionToAuthenticationUI, SystemSettingConfig.AuthenticationConfig.AuthenticationAnswerData authenticationAnswerData)
	{
		answerQuestionToAuthenticationUI = _answerQuestionToAuthenticationUI;
		// Grid children are reused from question to question, so the marks and frame left by the
		// previous question are cleared here.
		Img_error.SetActive(false);
		Img_right.SetActive(false);
        answerQuestionToAuthenticationUI.atlasCollection.ChangeSprite(Btn_topic, "wentikuang");

		// content must hold the label and the text separated by '@'. For example, "A@Text" gives
		// "A" and "Text".
		var _question = authenticationAnswerData.content.Split('@');
		Lbl_char.SetText(_question[0]);
		Lbl_content.SetText(_question[1]);

		isRight = authenticationAnswerData.isRight;
	}
}

/*
 * A quiz panel for Novice and Veteran authentication. ShowUI loads the panel and calls SetData,
 * which restores saved progress from the client settings JSON, picks the question set and calls
 * SetCurrentTopic. For Veteran it draws 20 distinct questions at random. SetCurrentTopic either
 * shows the next question with a typewriter coroutine and fills the option items, or, past the
 * last question, tests the share of correct answers against the pass percentage. Option items call
 * ClickAnswer, which updates the counters and calls SetCurrentTopic again after one second.
 * Progress is saved to the backend on back and on the award reply, and the award is requested from
 * the chest button only once success is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PriteNor;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using SimpleJSON;
using DG.Tweening;

public class AnswerQuestionToAuthenticationUI : UIBase
{
    /// <summary>
    /// These are the keys in DataPool.Instance.clientSetting that hold each mode's progress object.
    /// SetData, PassAuthentication and CacheAuthenticationDataToSever all use the same keys.
    /// </summary>
    public const string noviceData = "noviceData";
    public const string veteranData = "veteranData";

    private Transform Lbl_topicNum;
    private Transform Lbl_currentTopic;
    private Transform Btn_award;
    private Transform baoxiang_BG;
    private Transform Comp_effect;
    private Transform Lbl_content;
    private Transform grid;
    private Transform Comp_item;
    private Transform Img_mask;
    private Transform Btn_back;

    private Transform Comp_veteranButton;
    private Transform Btn_again;
    private Transform Btn_viewCourse;

    private Image Image_title;
    public AtlasCollection atlasCollection;

    /// <summary>
    /// This is public because the option items read it to decide how to show a chosen answer.
    /// </summary>
    public AuthenticationType authenticationType;
    /// <summary>
    /// This is the index of the question on screen. ClickAnswer copies it into didQuestionNum, so
    /// it also counts the questions answered.
    /// </summary>
    private int topicIndex;
    private CacheAuthenticationData cacheAuthenticationData = new CacheAuthenticationData();
    private SystemSettingConfig.AuthenticationConfig.authenticationData authenticationData;

    private IEnumerator fontEffect;

    /// <summary>
    /// These are static, so they outlive panel instances. SetData compares the config's question
    /// list with lastVeteranDraw by reference, which stops a drawn subset from replacing the full
    /// pool.
    /// </summary>
    private static List<SystemSettingConfig.AuthenticationConfig.AuthenticationQuestionsData> veteranQuestionPool;
    private static List<SystemSettingConfig.AuthenticationConfig.AuthenticationQuestionsData> lastVeteranDraw;

    public enum AuthenticationType
    {
        None,
        Novice,
        Veteran
    }

    /// <summary>
    /// Its fields match the JSON fields that CacheAuthenticationDataToSever writes and SetData
    /// reads back.
    /// </summary>
    public class CacheAuthenticationData
    {
        public bool success;
        public bool getAward;
        public int didQuestionNum;
        public int correctNum;
    }


    void Awake()
    {
        atlasCollection = transform.GetComponent<AtlasCollection>();
        Lbl_topicNum = transform.Find("Comp_middle/Lbl_topicNum");
        Lbl_currentTopic = transform.Find("Comp_middle/Comp_currentTopic/Lbl_currentTopic");
        Btn_award = transform.Find("Comp_middle/Btn_award");
        baoxiang_BG = transform.Find("Comp_middle/Btn_award/baoxiang_BG");
        Comp_effect = transform.Find("Comp_middle/Comp_topic/Comp_effect");
        Lbl_content = transform.Find("Comp_middle/Comp_topic/Lbl_content");
        grid = transform.Find("Comp_middle/grid");
        Comp_item = transform.Find("Comp_middle/Comp_item");
        Img_mask = transform.Find("Comp_middle/Img_mask");
        Btn_back = transform.Find("Comp_topUI/Btn_back");
        Btn_again = transform.Find("Comp_middle/Comp_veteranButton/Btn_again");
        Comp_veteranButton = transform.Find("Comp_middle/Comp_veteranButton");
        Btn_viewCourse = transform.Find("Comp_middle/Comp_veteranButton/Btn_viewCourse");

        Image_title = transform.Find("Comp_topUI/Image_title").GetComponent<Image>();

    }

    protected override void InitUI()
    {
        // The chest button and the text effect get depths above the panel's SortOrder, at +2 and
        // +4.
        Btn_award.GetOrAdd<UiDepth>().SetDepth(SortOrder + 2, 1, true);
        Comp_effect.GetOrAdd<UiDepth>().SetDepth(SortOrder + 4, 0, true);

    }

    protected override void OnAddListener()
    {
        Btn_award.GetOrAdd<uEventListener>().PointerClicked += OnBtn_awardClick;
        Btn_award.GetOrAdd<uEventListener>().PointerDown += OnBtn_awardPointerDown;
        Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backClick;
        Btn_again.GetOrAdd<uEventListener>().PointerClicked += OnBtn_againClick;
        Btn_viewCourse.GetOrAdd<uEventListener>().PointerClicked += OnBtn_viewCourseClick;

        GameBackend.playerFinishTaskAnswerEvent += OnPlayerFinishTaskAnswerEvent;
    }

    protected override void OnRemoveListener()
    {
        Btn_award.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_awardClick;
        Btn_award.GetOrAdd<uEventListener>().PointerDown -= OnBtn_awardPointerDown;
        Btn_back.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_backClick;
        Btn_again.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_againClick;
        Btn_viewCourse.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_viewCourseClick;

        GameBackend.playerFinishTaskAnswerEvent -= OnPlayerFinishTaskAnswerEvent;
    }

    /// <summary>
    /// Only the first reply marks the award as taken, changes the text and hides the chest glow.
    /// For Veteran it also sets openAnswerQuestionUI to 2. Progress is saved on every reply,
    /// including repeated ones.
    /// </summary>
    void OnPlayerFinishTaskAnswerEvent(protocol.v2.PlayerFinishTaskAnswer obj)
    {
        if (!cacheAuthenticationData.getAward)
        {
            cacheAuthenticationData.getAward = true;
            Lbl_content.SetText(L10N.Localize("恭喜你通关\n已领取"));
            baoxiang_BG.SetActive(false);

            if (authenticationType == AuthenticationType.Veteran)
            {
                DataPool.Instance.clientSetting["openAnswerQuestionUI"].AsInt = 2;
            }
        }

        CacheAuthenticationDataToSever();
    }

    void OnBtn_viewCourseClick(PointerEventData obj)
    {
        CourseUI.ShowUI();
    }

    /// <summary>
    /// A retry zeroes the counters and draws a fresh Veteran set. It passes true so that SetData
    /// keeps these zeroed counts instead of loading the saved ones. success and getAward are still
    /// reloaded from the saved data.
    /// </summary>
    void OnBtn_againClick(PointerEventData obj)
    {
        topicIndex = 0;
        cacheAuthenticationData.correctNum = 0;
        cacheAuthenticationData.didQuestionNum = 0;

        Comp_veteranButton.SetActive(false);
        grid.SetActive(true);

        SetData(AuthenticationType.Veteran, true);
    }

    /// <summary>
    /// Until the quiz is passed, pressing the chest previews the first clientShow item of the award
    /// task at the button's position.
    /// </summary>
    void OnBtn_awardPointerDown(PointerEventData obj)
    {
        if (!cacheAuthenticationData.success)
        {
            MiniItemShowUI.ShowUI(ConfigManager.QuestConfig.GetQuestById(authenticationData.awardTask).clientShow[0].code, Btn_award.position);
        }
    }

    void OnBtn_backClick(PointerEventData obj)
    {
        CacheAuthenticationDataToSever();
        GUIManager.Instance.PopUI();
    }

    /// <summary>
    /// The four counters are written under the key for the current mode, and then the whole
    /// clientSetting is serialized and sent. With type None nothing is written under either key,
    /// but the settings are still sent.
    /// </summary>
    void CacheAuthenticationDataToSever()
    {
        JSONClass j = new JSONClass();
        j["correctNum"].AsInt = cacheAuthenticationData.correctNum;
        j["didQuestionNum"].AsInt = cacheAuthenticationData.didQuestionNum;
        j["success"].AsBool = cacheAuthenticationData.success;
        j["getAward"].AsBool = cacheAuthenticationData.getAward;

        if (authenticationType == AuthenticationType.Novice)
        {
            DataPool.Instance.clientSetting[noviceData] = j;
        }
        else if (authenticationType == AuthenticationType.Veteran)
        {
            DataPool.Instance.clientSetting[veteranData] = j;
        }

        GameBackend.RequestSaveClientSettings(DataPool.Instance.clientSetting.ToString());
    }

    void OnBtn_awardClick(PointerEventData obj)
    {
        // The request is sent only after a pass. The backend's reply arrives in
        // OnPlayerFinishTaskAnswerEvent.
        if (cacheAuthenticationData.success)
        {
            GameBackend.PlayerFinishTaskRequst(authenticationData.awardTask);
        }
    }

    void SetCurrentTopic()
    {
        // The result screen is shown either past the last question or when SetData restored a
        // didQuestionNum at or beyond the question count.
        if (topicIndex >= authenticationData.questions.Count)
        {
            // SetFontEffect is started from an IEnumerator, so DestroyFontEffect stops it.
            DestroyFontEffect();

            // The test compares a fraction with a percentage. For example, 15 of 20 correct is
            // 0.75, which fails against a percentOfPass of 80 (0.8). With didQuestionNum at 0, the
            // float division gives NaN and the comparison is false, so the result is a fail.
            if (((float)cacheAuthenticationData.correctNum / (float)cacheAuthenticationData.didQuestionNum) >= authenticationData.percentOfPass * 0.01f)
            {
                cacheAuthenticationData.success = true;
                baoxiang_BG.GetOrAdd<UiDepth>().SetDepth(SortOrder + 2, 2, false);

                baoxiang_BG.SetActive(true);

                if (authenticationType == AuthenticationType.Novice)
                {
                    Lbl_content.SetText(L10N.Localize("恭喜你通关\n点击右上角获取奖励"));
                }
                else if (authenticationType == AuthenticationType.Veteran)
                {
                    Lbl_content.SetText(string.Format(L10N.Localize("答题结束\n共计{0}题  答对{1}题\n恭喜完成认证"),
                        cacheAuthenticationData.didQuestionNum, cacheAuthenticationData.correctNum));
                }
            }
            else
            {
                // A fail hides the options and shows the retry and course buttons. ClickAnswer
                // advances Novice only on a right answer, so a live Novice run keeps correctNum
                // equal to didQuestionNum.
                grid.SetActive(false);
                Comp_veteranButton.SetActive(true);
                Lbl_content.SetText(string.Format(L10N.Localize("答题结束\n共计{0}题  答对{1}题\n很可惜没有通过认证"),
                   cacheAuthenticationData.didQuestionNum, cacheAuthenticationData.correctNum));
            }
        }
        else
        {
            // ClickAnswer raised this mask to block clicks during its delay; it is lowered once
            // the next question appears.
            Img_mask.SetActive(false);

            // The display is 1-based. For example, topicIndex 0 with 20 questions shows "1/20" and
            // "1".
            Lbl_topicNum.SetText(string.Format("{0}/{1}", topicIndex + 1, authenticationData.questions.Count));
            Lbl_currentTopic.SetText((topicIndex + 1).ToString());

            // The previous typewriter is stopped first, so that two coroutines never append to the
            // same Text.
            DestroyFontEffect();

            fontEffect = SetFontEffect(Lbl_content.GetComponent<Text>(),
             authenticationData.questions[topicIndex].question);

            StartCoroutine(fontEffect);

            var currentQuestion = authenticationData.questions[topicIndex];

            // Existing grid children are reused, and new ones are cloned from the Comp_item
            // template only when the grid has fewer children than answers. Children beyond the
            // answer count are left as they are.
            for (int i = 0; i < currentQuestion.answer.Count; i++)
            {
                Transform item = null;
                if (grid.childCount > i)
                {
                    item = grid.GetChild(i);
                }
                else
                {
                    item = StaticFuntion.CreatePrefabSetZero(Comp_item.gameObject, grid).transform;
                    item.SetActive(true);
                }

                item.GetOrAdd<AnswerQuestionItemClick>().SetData(this, currentQuestion.answer[i]);
            }
        }
    }

    void DestroyFontEffect()
    {
        if (fontEffect!= null)
        {
            StopCoroutine(fontEffect);
        }
    }

    public void ClickAnswer(bool right)
    {
        // A wrong Novice answer shows the explanation and stays on the same question, and it
        // counts nothing.
        if (authenticationType == AuthenticationType.Novice && !right)
        {
            DestroyFontEffect();
            Lbl_content.SetText(authenticationData.questions[topicIndex].explain);
            return;
        }

        // For example, a right answer to the third question moves topicIndex from 2 to 3, adds one
        // to correctNum and sets didQuestionNum to 3.
        topicIndex++;
        if (right)
        {
            cacheAuthenticationData.correctNum++;
        }
        cacheAuthenticationData.didQuestionNum = topicIndex;
        Img_mask.SetActive(true);

        // The next question or the result appears after one second, and Img_mask stays up until
        // then.
        Countdown.DelayHappen(1f, ()=>
        {
            SetCurrentTopic();
        });

    }

    /// <summary>
    /// The effect object is toggled off and on to replay it. The text is cleared and fades from
    /// transparent to an opaque light color over 2 seconds through DOTween, while one character is
    /// appended every 0.05 seconds. A 40-character question therefore takes about 2 seconds to
    /// appear.
    /// </summary>
    IEnumerator SetFontEffect(Text text, string content)
    {
        Comp_effect.SetActive(false);
        Comp_effect.SetActive(true);

        text.text = string.Empty;
        text.color = new Color(0f, 0f, 0f, 0f);
        text.DOColor(new Color(0.9607843f, 0.9098039f, 0.8392157f, 1f), 2f);

        for (int i = 0; i < content.Length; i++)
        {
            yield return new WaitForSeconds(0.05f);
            text.text += content[i];
        }
    }

    /// <summary>
    /// 是否通过认证
    /// </summary>
    /// <returns><c>true</c>, if authentication was passed, <c>false</c> otherwise.</returns>
    public static bool PassAuthentication(AuthenticationType _type)
    {
        // Passing here means the award was taken, not only that the quiz was passed.
        JSONNode data = null;
        if (_type == AuthenticationType.Novice)
        {
            data = DataPool.Instance.clientSetting[noviceData].AsObject;
        }
        else if (_type == AuthenticationType.Veteran)
        {
            data = DataPool.Instance.clientSetting[veteranData].AsObject;
        }
        return data["getAward"].AsBool;
    }

    public void SetData(AuthenticationType _type, bool islocalInfo)
    {
        authenticationType = _type;
        // With islocalInfo false, the saved counts and topicIndex are restored, so the panel
        // resumes at the saved question. The retry passes true to keep its zeroed counts.
        JSONNode data = null;
        if (authenticationType == AuthenticationType.Novice)
        {
            data = DataPool.Instance.clientSetting[noviceData].AsObject;
        }
        else if (authenticationType == AuthenticationType.Veteran)
        {
            data = DataPool.Instance.clientSetting[veteranData].AsObject;
        }
        cacheAuthenticationData.getAward = data["getAward"].AsBool;
        //防止服务器数据同步慢时UI跳两次的问题
        if (authenticationType == AuthenticationType.Novice &&
        cacheAuthenticationData.getAward)
        {
            // The recursive call passes false, so Veteran resumes from its own saved progress.
            SetData(AuthenticationType.Veteran, false);
            return;
        }
        cacheAuthenticationData.success = data["success"].AsBool;
        if (!islocalInfo)
        {
            cacheAuthenticationData.correctNum = data["correctNum"].AsInt;
            cacheAuthenticationData.didQuestionNum = data["didQuestionNum"].AsInt;
            topicIndex = cacheAuthenticationData.didQuestionNum;
        }

        if (authenticationType == AuthenticationType.Novice)
        {
            atlasCollection.ChangeSprite(Image_title, "wenzixinshouwenda");
            authenticationData = ConfigManager.SystemSettingConfig.authenticationConfig.novice;
        }
        else if (authenticationType == AuthenticationType.Veteran)
        {
            atlasCollection.ChangeSprite(Image_title, "wenzilaoshourenzheng");

            List<SystemSettingConfig.AuthenticationConfig.AuthenticationQuestionsData> _questions = new List<SystemSettingConfig.AuthenticationConfig.AuthenticationQuestionsData>();
            // The pool is reloaded from the config unless the config's list is the subset drawn
            // last time, because the line after the draw overwrites that list. This keeps the full
            // list in the pool.
            if (veteranQuestionPool == null || ConfigManager.SystemSettingConfig.authenticationConfig.veteran.questions != lastVeteranDraw)
            {
                veteranQuestionPool = ConfigManager.SystemSettingConfig.authenticationConfig.veteran.questions;
            }
            // Duplicates are redrawn by stepping i back, so the pool needs at least 20 distinct
            // questions for this loop to end.
            for (int i = 0; i < 20; i++)
            {
                int index = UnityEngine.Random.Range(0, veteranQuestionPool.Count);
                var q = veteranQuestionPool[index];

                if (!_questions.Contains(q))
                {
                    _questions.Add(q);
                }
                else
                {
                    i--;
                }
            }

            authenticationData = ConfigManager.SystemSettingConfig.authenticationConfig.veteran;
            // This overwrites the question list on the shared config object; the full list is kept
            // in veteranQuestionPool for the next draw.
            authenticationData.questions = _questions;
            lastVeteranDraw = _questions;
        }

        SetCurrentTopic();
    }

    public static void ShowUI(AuthenticationType type)
    {
        // Opening through ShowUI always passes false, so saved progress is restored.
        GUIManager.Instance.LoadUI<AnswerQuestionToAuthenticationUI>("AnswerQuestionToAuthenticationUI", (script) =>
        {
            script.SetData(type, false);
        }, true);
    }
}

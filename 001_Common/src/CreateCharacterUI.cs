/*
 * Runs an intro cutscene and then a character-creation form whose result is sent to the game
 * backend. Awake caches the child objects and wires the click handlers. InitUI plays a chain of
 * tweens that ends in the SetDialogText coroutine, which shows timed dialog lines and then reveals
 * the form with a random name filled in. The OK click sends a create-role request carrying the
 * gender field and typed name, and the answer handler branches on the returned uid. On success a
 * second tween chain fades the screen out and only then asks the backend to enter the world.
 */
using DG.Tweening;
using protocol.v2;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using PriteNor;

public class CreateCharacterUI : UIBase
{
    #region Properties

    /// <summary>
    /// SetDialogText shows each entry's text and waits for as long as the entry's voice clip plays.
    /// </summary>
    public class DialogData
    {
        public string dialogText;
        public string voiceName;
    }

    // 黑底
    private Transform Img_background;
    // 上、下黑条
    private Transform Img_top;
    private Transform Img_botton;
    // 门
    private Transform Img_openDoor;
    //////////剧情对话//////////
    private Transform Comp_dialog;
    private Transform Lbl_dialog;


    //////////创建角色//////////
    private Transform Comp_createRole;
    private Transform Comp_InputName;
    private Transform Btn_randomName;
    private InputField UserNameInputField;

    // 性别
    private Transform Boy;
    private Transform Girl;

    // 创建角色按钮
    private Transform enterButton;

    /// <summary>
    /// Set to 1 by a Boy click and 0 by a Girl click; it starts at 1, so a request sent without any
    /// gender click carries 1.
    /// </summary>
    int gender = 1;


    #endregion



    #region MonoBehaviour

    void Awake()
    {
        // All paths are relative to this object, and Find returns null for a renamed child, so the
        // GetComponent call for the input field would then throw.
        Img_background = transform.Find("Img_background");
        Img_top = transform.Find("Img_top");
        Img_botton = transform.Find("Img_botton");
        Img_openDoor = transform.Find("Img_background/Img_openDoor");
        Comp_dialog = transform.Find("Comp_dialog");
        Lbl_dialog = transform.Find("Comp_dialog/Lbl_dialog");
        Comp_createRole = transform.Find("Comp_createRole");
        // This points at the inner Comp_move node rather than Comp_InputName itself, and
        // CreateRoleSuccess slides this node's y to 0.
        Comp_InputName = transform.Find("Comp_createRole/Comp_InputName/Comp_move");
        Btn_randomName = transform.Find("Comp_createRole/Comp_InputName/Comp_move/Btn_randomName");
        UserNameInputField = transform.Find("Comp_createRole/Comp_InputName/Comp_move/UserNameInputField").GetComponent<InputField>();
        Boy = transform.Find("Comp_createRole/genderGroup/Boy");
        Girl = transform.Find("Comp_createRole/genderGroup/Girl");
        enterButton = transform.Find("Comp_createRole/Comp_InputName/Comp_move/OKButton");

        // 性别选择
        Boy.GetOrAdd<uEventListener>().PointerClicked += OnBoyClick;
        Girl.GetOrAdd<uEventListener>().PointerClicked += OnGirlClick;

        // 创建角色 OK 按钮监听
        enterButton.GetOrAdd<uEventListener>().PointerClicked += OnCreateButtonClicked;

        // 随机名字按钮监听
        Btn_randomName.GetOrAdd<uEventListener>().PointerClicked += OnBtn_randomNameClick;
    }

    #endregion

    #region Methods
    //点击随机名字按钮
    private void OnBtn_randomNameClick(PointerEventData obj)
    {
        // The parameter is unused, which is why SetDialogText can call this with null.
        string randomName = ConfigManager.RandomNameConfig.GetRandomName();
        UserNameInputField.text = randomName;
    }
    public override void Update()
    {

    }

    /// <summary>
    /// 男主角
    /// </summary>
    /// <param name="data"></param>
    void OnBoyClick(PointerEventData data)
    {
        // SetAsFirstSibling puts the chosen figure first among its siblings, so Unity UI draws it
        // before the other one.
        Boy.SetAsFirstSibling();
        gender = 1;
    }

    /// <summary>
    /// 女主角
    /// </summary>
    /// <param name="data"></param>
    void OnGirlClick(PointerEventData data)
    {
        Girl.SetAsFirstSibling();
        gender = 0;
    }

    void OnCreateButtonClicked(PointerEventData even)
    {
        // A UnityEngine.Object converts to false when it is null or destroyed.
        if (UserNameInputField)
        {
            // Only an empty string is rejected here, so a name made only of spaces is still sent.
            if (string.IsNullOrEmpty(UserNameInputField.text))
            {
                Debug.Log("名字不能为空");
                return;
            }
            CreateRoleRequest request = new CreateRoleRequest();
            request.sex = gender;
            request.name = UserNameInputField.text;
            request.portrait = "1111";
            request.registerPlatform = DataPool.Instance.GameChannel();
            // Removed before it is added, so however many clicks came first, one answer is handled once.
            GameBackend.createRoleEvent -= GameBackend_createRoleEvent;
            GameBackend.createRoleEvent += GameBackend_createRoleEvent;
            GameBackend.RequestCreateRole(request);

        }
    }

    private void GameBackend_createRoleEvent(protocol.v2.CreateRoleAnswer response)
    {
        Debug.Log("Create Role Response " + response.uid);
        // Unsubscribing here means the handler runs once per request, and any later answer is
        // ignored until OK is pressed again.
        GameBackend.createRoleEvent -= GameBackend_createRoleEvent;
        // A positive uid counts as success, and -1, -2, -3 and -100 each show a prompt. Any other
        // value, such as 0 or -5, matches no branch, so nothing happens and the form stays open
        // for another try.
        if (response.uid > 0)
        {
            CreateRoleSuccess();
        }
        else if (response.uid == (-1))
        {
            Debug.Log("name invalid");
            MessageBox.Prompt(L10N.Localize("Role_InvalidName"), 1.0f);
        }
        else if (response.uid == (-2))
        {
            Debug.Log("name exist");
            MessageBox.Prompt(L10N.Localize("Role_RepeatedName"), 1.0f);
        }
        // 创建角色时，账号已存在角色返回 -3
        else if (response.uid == (-3))
        {
            MessageBox.Prompt(L10N.Localize("该账号存在角色"), 3);
        }
        else if (response.uid == (-100))
        {
            MessageBox.Prompt(L10N.Localize("服务器内部错误"), 3);
        }
    }

    void CreateRoleSuccess()
    {
        // Moves the name node's anchored y from its current value to 0 over one second, keeping x.
        // It runs alongside the fade below.
        DOTween.To(y => { Comp_InputName.GetComponent<RectTransform>().anchoredPosition = new Vector2(Comp_InputName.GetComponent<RectTransform>().anchoredPosition.x, y); }, Comp_InputName.GetComponent<RectTransform>().anchoredPosition.y, 0.0f, 1.0f);
        //TweenAlpha
        DOTween.To(fade => { Comp_createRole.GetComponent<CanvasGroup>().alpha = fade; }, 1, 0, 1.0f)
            .SetDelay(0.2f)
            .OnComplete(() =>
            {
            Img_top.SetActive(true);
            Img_botton.SetActive(true);
            Comp_dialog.SetActive(true);
            Lbl_dialog.SetText(L10N.Localize("祝你愉快"));
            AudioManager.Play("N_P5");
            DOTween.To(fade => { Comp_dialog.GetComponent<CanvasGroup>().alpha = fade; }, 0, 1, 1.0f)
            .OnComplete(() =>
            {
            DOTween.To(fade => { transform.GetComponent<CanvasGroup>().alpha = fade; }, 1.0f, 0, 1.0f)
            .SetDelay(1.0f)
            .OnComplete(() =>
            {
                // The handler subscribes right before the request, and OnEnterWorlEvent removes it
                // again when the answer arrives.
                GameBackend.enterWorldEvent += OnEnterWorlEvent;
                GameBackend.RequestEnterWorld();
            });
            });

        });



    }

    private void OnEnterWorlEvent(protocol.v2.EnterWorldAnswer answer)
    {
        // Uses the same method InitUI calls on opening, here with false and an empty name.
        GameMode.currentMode.PLayBackgroundMusic(false, string.Empty);
        GameBackend.enterWorldEvent -= OnEnterWorlEvent;
    }

    protected override void InitUI()
    {
        // The steps run one after another. The background fades in (1 s delay plus 2 s), the bars
        // slide in (1.3 s), the background pans (0.5 s plus 5 s) and then scales (0.5 s plus 2 s).
        // The door fades in last (0.2 s plus 0.5 s), so the coroutine starts about 13 s after this
        // call.
        GameMode.currentMode.PLayBackgroundMusic(true, "N_M_P");
        List<DialogData> dialogList = new List<DialogData>();
        DialogData dialogData1 = new DialogData();
        dialogData1.dialogText = L10N.Localize("       尊贵的旅客，\n      欢迎光临杜斯特瓦德....");
        dialogData1.voiceName = "N_P1";
        dialogList.Add(dialogData1);
        DialogData dialogData2 = new DialogData();
        dialogData2.dialogText = L10N.Localize("       我们正要举行一场盛会，\n   希望您能尽兴！");
        dialogData2.voiceName = "N_P2";
        dialogList.Add(dialogData2);
        DialogData dialogData3 = new DialogData();
        dialogData3.dialogText = L10N.Localize("       嘿嘿嘿嘿……");
        dialogData3.voiceName = "N_P3";
        dialogList.Add(dialogData3);
        DialogData dialogData4 = new DialogData();
        dialogData4.dialogText = L10N.Localize("       不知，客人如何称呼");
        dialogData4.voiceName = "N_P4";
        dialogList.Add(dialogData4);

        Img_background.GetComponent<Image>().DOFade(1, 2).SetDelay(1)
            .OnComplete(() =>
            {
                // Only the bottom bar's tween continues the chain, which works because both bars
                // use the same 1.3 s duration and finish together.
                DOTween.To(y => { Img_top.GetComponent<RectTransform>().anchoredPosition = new Vector2(Img_top.GetComponent<RectTransform>().anchoredPosition.x, y); }, 120, 0, 1.3f);
                DOTween.To(y => { Img_botton.GetComponent<RectTransform>().anchoredPosition = new Vector2(Img_botton.GetComponent<RectTransform>().anchoredPosition.x, y); }, -120, 0, 1.3f)
                .OnComplete(() =>
                {
                    // Pans the background horizontally from x 0 to x -894 while keeping its y.
                    DOTween.To(x => { Img_background.GetComponent<RectTransform>().anchoredPosition = new Vector2(x, Img_background.GetComponent<RectTransform>().anchoredPosition.y); }, 0, -894, 5f)
                    .SetDelay(0.5f)
                    .OnComplete(() =>
                    {
                        Img_background.DOScale(1.15f, 2f).SetDelay(0.5f)

                        .OnComplete(() =>
                        {
                            Img_openDoor.SetActive(true);
                                Img_openDoor.GetComponent<Image>().DOFade(1, 0.5f).SetDelay(0.2f)
                                .OnStart(delegate
                                {
                                    AudioManager.Play("N_P6");
                                })
                                .OnComplete(delegate { StartCoroutine(SetDialogText(dialogList)); });
                        });
                    });
                });
            });

    }

    /// <summary>
    /// For each entry, the text fades in over 1 s while its clip plays, then the coroutine waits
    /// for the clip length returned by AudioManager.Play. The text then fades out and the coroutine
    /// waits 1.2 s more. A 3 s clip therefore takes 4.2 s per entry, after an initial 1.5 s wait.
    /// </summary>
    IEnumerator SetDialogText(List<DialogData> dialogList)
    {
        yield return new WaitForSeconds(1.5f);
        for (int i = 0; i < dialogList.Count; i++)
        {
            Lbl_dialog.SetText(dialogList[i].dialogText);
            DOTween.To(fade => { Comp_dialog.GetComponent<CanvasGroup>().alpha = fade; }, 0, 1, 1.0f);
            float clipLenth = AudioManager.Play(dialogList[i].voiceName);
            yield return new WaitForSeconds(clipLenth);
            DOTween.To(fade => { Comp_dialog.GetComponent<CanvasGroup>().alpha = fade; }, 1, 0, 1.0f);
            yield return new WaitForSeconds(1.2f);
        }
        //end
        Comp_dialog.GetComponent<CanvasGroup>().alpha = 0f;
        Comp_dialog.SetActive(false);
        Comp_createRole.SetActive(true);
        Img_top.SetActive(false);
        Img_botton.SetActive(false);
        //-----------------显示角色名随机名字--------
        OnBtn_randomNameClick(null);
        Comp_InputName.SetActive(true);
    }

    #endregion

    #region Listeners

    protected override void OnAddListener()
    {

    }

    protected override void OnRemoveListener()
    {

    }
    #endregion

    #region Static

    /// <summary>
    /// 创建可以看到
    /// </summary>
    public static void ShowUI()
    {
        // Loads this screen through GUIManager under the name CreateCharacterUI.
        GUIManager.Instance.LoadUI<CreateCharacterUI>("CreateCharacterUI", null, false);
    }
    #endregion
}

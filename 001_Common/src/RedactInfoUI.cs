/*
 * Drives a profile-editing panel for the local player: it shows and saves name, birthday, location
 * and signature, and manages a grid of photo slots. Awake resolves child nodes by fixed paths, the
 * static ShowUI loads the panel and SetData fills it from DataPool, and
 * OnAddListener/OnRemoveListener wire button clicks and backend answers. Signature and location
 * edits go through SetMaterial, which holds the modified flag and greys or enables the save
 * button. Saving sends birthday as seconds since 1970 and location as "city|province", and the
 * answer handler writes the server's values back. Photo slots are addressed by index, so the slot
 * at TextureInfo.imgs.Count is always the next empty one, used when a cropped image is uploaded or
 * a photo is deleted.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using UnityEngine.UI;
using protocol.v2;
using PriteNor;
using System;
using System.Collections.Generic;

public partial class RedactInfoUI : UIBase
{
    private RawImage InterimRaw;
    private Transform Lbl_wordLimit;
    private Text Lbl_name;
    public InputField Lbl_birthday;
    public InputField Lbl_province;
    private Transform Btn_name;
    private Transform Btn_birthday;
    private Transform Btn_province;
    private InputField Input_signature;
    private Transform Btn_back;
    private Transform Btn_SaveInfo;
    private Transform Comp_photo;
    private Transform maskphoto;
    private Transform Btn_deleteTexture;
    private Transform Comp_content;
    private Transform Comp_uploadTexture;
    private Transform Comp_tooltip;
    private Transform masktooltip;
    private InputField Input_name;
    private Transform Btn_cancel;
    private Transform Btn_confirm;
    private Transform Lbl_title;
    private Transform Img_jinshui;
    private Text Lbl_num;
    private Transform Lbl_buy;
    private Transform Lbl_amendcardnum;
    private RectTransform Comp_ScrollView;
    private RawImage Content;
    private Transform Btn_ScrollViewcancel;
    private Transform Btn_ScrollViewchoose;
    private Transform Btn_rotate;
    private Transform Screenshotframe;
    private Texture texture;
    /// <summary>
    /// Changed only through SetMaterial; gates saving and decides whether Back asks before leaving.
    /// </summary>
    private bool isModify = false;//是否有修改信息
    /// <summary>
    /// True while the tooltip is asking whether to save on exit rather than asking for a new name,
    /// which changes what Btn_cancel and Btn_confirm do.
    /// </summary>
    private bool isNotSave = false;//点击返回是否保存
    /// <summary>
    /// Set by OnInput_contentChange when the signature's counted length passes limit; while true,
    /// OnBtn_SaveInfoClick refuses to save.
    /// </summary>
    private bool isbeyond = false;
    /// <summary>
    /// Rename card count, reread on every name click; zero or less means a rename costs moneyNum.
    /// </summary>
    private int propConfNum = 0;
    private int moneyNum = 0;
    /// <summary>
    /// Values match the numeric reason in the rename answer; the member name is what the failure
    /// prompt shows, and an unlisted reason prints as its number.
    /// </summary>
    enum Failedreason
    {
        角色名已注册 = 1,
        角色名不合法 = 2,
        系统异常 =3,
    };

    /// <summary>
    /// Photo list shared with the slot items; its imgs.Count also serves as the index of the first
    /// empty slot.
    /// </summary>
    private PhotoAlbumManager.JSONTexture TextureInfo;
    /// <summary>
    /// Both flags make the blur for each overlay apply only on its first opening.
    /// </summary>
    bool ismaskphoto = true;
    bool ismasktooltip = true;
    /// <summary>
    /// Signature cap, compared against ZhLength() / 2 of the text.
    /// </summary>
    private int limit = 46;
    private int childcound = 0;
    private Transform parent;
    /// <summary>
    /// Supplied by the clicked slot and called with true once the server delete finishes.
    /// </summary>
    private Action<bool> DeleteRawImage;
    private PhotoAlbumManager.Img ImgInfo;
    bool ischange = false;
    /// <summary>
    /// Accumulated z rotation of the image being cropped; reset to zero whenever a new image is
    /// loaded.
    /// </summary>
    Vector3 target = Vector3.zero;
    /// <summary>
    /// Counted once in SetTexture on first fill, for images whose isPass is 2; OnDestroy reports it
    /// if it differs from the stored photoSize.
    /// </summary>
    public int deletephonenum = 0;



    /// <summary>
    /// Every lookup uses a fixed hierarchy path, so renaming a node in the prefab makes Find return
    /// null and the chained GetComponent throw.
    /// </summary>
    void Awake()
    {
        InterimRaw = transform.Find("RawImage").GetComponent<RawImage>();
        Lbl_wordLimit = transform.Find("Comp_content/content/Comp_persionInfo/Lbl_word/Lbl_wordLimit");
        Btn_name = transform.Find("Comp_content/content/Comp_persionInfo/Btn_name");
        Btn_birthday = transform.Find("Comp_content/content/Comp_persionInfo/Btn_birthday");
        Btn_province = transform.Find("Comp_content/content/Comp_persionInfo/Btn_province");
        Lbl_name = transform.Find("Comp_content/content/Comp_persionInfo/Btn_name/Text").GetComponent<Text>();
        Lbl_birthday = transform.Find("Comp_content/content/Comp_persionInfo/Btn_birthday").GetComponent<InputField>();
        Lbl_province = transform.Find("Comp_content/content/Comp_persionInfo/Btn_province").GetComponent<InputField>();
        Input_signature = transform.Find("Comp_content/content/Comp_persionInfo/Input_signature").GetComponent<InputField>();
        Btn_back = transform.Find("Comp_title/Btn_back");
        Btn_SaveInfo = transform.Find("Comp_title/Btn_SaveInfo");
        // Registered here rather than in OnAddListener, so these are never removed: value changes
        // refresh the counter on each keystroke, end of editing may mark the panel modified.
        Input_signature.onValueChanged.AddListener(OnInput_contentChange);
        Input_signature.onEndEdit.AddListener(OnInput_SignatureClick);
        Comp_photo = transform.Find("Comp_Photo");
        maskphoto = transform.Find("Comp_Photo/mask");
        Btn_deleteTexture = transform.Find("Comp_Photo/Btn_deleteTexture");
        Comp_content = transform.Find("Comp_content");
        Comp_uploadTexture = transform.Find("Comp_content/content/Comp_uploadTexture");
        Comp_tooltip = transform.Find("Comp_tooltip");
        masktooltip = transform.Find("Comp_tooltip/mask");
        Input_name = transform.Find("Comp_tooltip/Input_name").GetComponent<InputField>();
        Btn_cancel = transform.Find("Comp_tooltip/Btn_cancel");
        Btn_confirm = transform.Find("Comp_tooltip/Btn_confirm");
        Lbl_title = transform.Find("Comp_tooltip/Lbl_title");
        Img_jinshui = transform.Find("Comp_tooltip/Btn_confirm/Img_jinshui");
        Lbl_num = transform.Find("Comp_tooltip/Btn_confirm/Img_jinshui/Lbl_num").GetComponent<Text>();
        Lbl_buy = transform.Find("Comp_tooltip/Btn_confirm/Lbl_buy");
        Lbl_amendcardnum = transform.Find("Comp_tooltip/Lbl_amendcardnum");
        Comp_ScrollView = transform.Find("Comp_ScrollView").GetComponent<RectTransform>();
        Content = transform.Find("Comp_ScrollView/Viewport/Content").GetComponent<RawImage>();
        Btn_ScrollViewcancel = transform.Find("Btn_cancel");
        Btn_ScrollViewchoose = transform.Find("Btn_choose");
        Btn_rotate = transform.Find("Btn_rotate");
        // These two fields are declared below Awake but are assigned here.
        Comp_birthday = transform.Find("Comp_birthday");
        Comp_province = transform.Find("Comp_province");
        Screenshotframe = transform.Find("Comp_ScrollView/Screenshotframe");
    }
    private Transform Comp_birthday;
    private Transform Comp_province;
    /// <summary>
    /// Second half of the stored "city|province" string; the first half is shown in Lbl_province.
    /// </summary>
    public string province;
    /***********************************  事件监听  ***************************************/
    #region 事件监听

    /// <summary>
    /// 绑定事件
    /// </summary>
    protected override void OnAddListener()
    {
        Btn_name.GetOrAdd<uEventListener>().PointerClicked += OnBtn_nameClick;
        Btn_birthday.GetOrAdd<uEventListener>().PointerClicked += OnBtn_birthdayClick;
        Btn_province.GetOrAdd<uEventListener>().PointerClicked += OnBtn_provinceClick;
        Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backClick;
        Btn_SaveInfo.GetOrAdd<uEventListener>().PointerClicked += OnBtn_SaveInfoClick;
        GameBackend.playerEditInformationAnswerEvent += OnplayerEditInformationAnswerEvent;
        GameBackend.PlayerModifyNameAnswerEvent += OnPlayerModifyNameAnswerEvent;
        Btn_deleteTexture.GetOrAdd<uEventListener>().PointerClicked += OnBtn_deleteTextureClick;
        maskphoto.GetOrAdd<uEventListener>().PointerClicked += ClosephotoClick;
        masktooltip.GetOrAdd<uEventListener>().PointerClicked += ClosetooltipClick;
        Btn_cancel.GetOrAdd<uEventListener>().PointerClicked += OnBtn_cancelClick;
        Btn_confirm.GetOrAdd<uEventListener>().PointerClicked += OnBtn_condirmClick;
        Btn_ScrollViewcancel.GetOrAdd<uEventListener>().PointerClicked += OnBtn_CancelClick;
        Btn_ScrollViewchoose.GetOrAdd<uEventListener>().PointerClicked += OnBtn_chooseClick;
        Btn_rotate.GetOrAdd<uEventListener>().PointerClicked += OnBtn_rotateClick;
    }

    /// <summary>
    /// 移除事件
    /// </summary>
    protected override void OnRemoveListener()
    {
        Btn_name.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_nameClick;
        Btn_birthday.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_birthdayClick;
        Btn_province.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_provinceClick;
        Btn_back.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_backClick;
        Btn_SaveInfo.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_SaveInfoClick;
        GameBackend.playerEditInformationAnswerEvent -= OnplayerEditInformationAnswerEvent;
        GameBackend.PlayerModifyNameAnswerEvent -= OnPlayerModifyNameAnswerEvent;
        Btn_deleteTexture.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_deleteTextureClick;
        maskphoto.GetOrAdd<uEventListener>().PointerClicked -= ClosephotoClick;
        masktooltip.GetOrAdd<uEventListener>().PointerClicked -= ClosetooltipClick;
        Btn_cancel.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_cancelClick;
        Btn_confirm.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_condirmClick;
        Btn_ScrollViewcancel.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_CancelClick;
        Btn_ScrollViewchoose.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_chooseClick;
        Btn_rotate.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_rotateClick;
    }
    #endregion
    /// <summary>
    /// 点击删除照片
    /// </summary>
    /// <param name="obj"></param>
    void OnBtn_deleteTextureClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        // Passes DeleteTexture as the callback of the delete coroutine for the image chosen in
        // UplodphotoClick.
        StartCoroutine(PhotoAlbumManager.DeleteTexture(ImgInfo.id, DeleteTexture));
    }

    /// <summary>
    /// 删除成功回调
    /// </summary>
    public void DeleteTexture()
    {
        // Removes the image, then clears the slot at the new Count, which was the last filled
        // slot, and refills from slot 0 so the rest shift down. Example: with three photos,
        // deleting the second leaves Count 2, slot 2 is cleared and SetTexture writes two images
        // into slots 0 and 1. After deleting the only photo, slot 0 is cleared and SetTexture
        // returns early on the empty list.
        Comp_photo.gameObject.SetActive(false);
        if (DeleteRawImage != null)
        {
            DeleteRawImage(true);
        }
        TextureInfo.imgs.Remove(ImgInfo);
        Comp_uploadTexture.GetChild(TextureInfo.imgs.Count).GetComponent<RedactInfoItemClick>().DeleteRawImage(false);
        SetTexture(TextureInfo, false);
    }
    /// <summary>
    /// 点击照片回调
    /// </summary>
    /// <param name="ImgInfo">照片id</param>
    /// <param name="DeleteRawImage">删除texture需要的属性</param>
    /// <param name="pos">删除按钮显示的坐标点</param>
    public void UplodphotoClick(PhotoAlbumManager.Img _ImgInfo, Action<bool> _DeleteRawImage, Vector3 pos)
    {
        // Remembers which image and slot callback a later delete applies to, and moves the delete
        // button to the slot's position while keeping its own z.
        if (ismaskphoto)
        {
            GUIManager.Instance.SetBlur(Comp_photo);
            ismaskphoto = false;
        }
        Btn_deleteTexture.position = new Vector3(pos.x, pos.y, Btn_deleteTexture.position.z);
        Comp_photo.gameObject.SetActive(true);
        DeleteRawImage = _DeleteRawImage;
        ImgInfo = _ImgInfo;
    }
    /// <summary>
    /// 关闭TCompphoto
    /// </summary>
    /// <param name="obj"></param>
    public void ClosephotoClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        Comp_photo.gameObject.SetActive(false);
    }

    /// <summary>
    /// 确定点击事件
    /// </summary>
    /// <param name="obj"></param>
    public void OnBtn_chooseClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        // The frame is hidden so it is not captured; PrintscreenFinish shows it again.
        Screenshotframe.SetActive(false);
        Printscreen.GetPrintscreen(PrintscreenFinish, Comp_ScrollView);

    }
    /// <summary>
    /// 截图完成回调
    /// </summary>
    /// <param name="_texture"></param>
    /// <param name="byt"></param>
    void PrintscreenFinish(Texture _texture, byte[] byt)
    {
        // Also reached from IosLoadTexture without cropping. The new image goes into the first
        // empty slot at index imgs.Count, fitted to 114 by 114, with its mask shown while the
        // upload runs; the file is named after the local UID, and the loaded source texture is
        // destroyed once the bytes are handed over.
        Screenshotframe.SetActive(true);
        Comp_ScrollView.gameObject.SetActive(false);
        Btn_ScrollViewcancel.SetActive(false);
        Btn_ScrollViewchoose.SetActive(false);
        Btn_rotate.SetActive(false);
        PhotoAlbumManager.Adaptation(Comp_uploadTexture.GetChild(TextureInfo.imgs.Count).Find("Img_texture/RawImage").GetComponent<RawImage>(), _texture, 114, 114);
        Comp_uploadTexture.GetChild(TextureInfo.imgs.Count).Find("Img_texture").SetActive(true);
        Comp_uploadTexture.GetChild(TextureInfo.imgs.Count).Find("mask").SetActive(true);
        StartCoroutine(PhotoAlbumManager.UploadTexture(byt, DataPool.Instance.LocalUID + ".jpg", UploadTexture));
        DestroyImmediate(Content.texture, true);
    }
    void UploadTexture(byte[] byt, PhotoAlbumManager.JSONTexture jsonTexture)
    {
        // A null answer means the upload failed, so the placeholder and mask shown in
        // PrintscreenFinish are hidden again.
        if (jsonTexture == null)
        {
            Comp_uploadTexture.GetChild(TextureInfo.imgs.Count).Find("Img_texture").SetActive(false);
            Comp_uploadTexture.GetChild(TextureInfo.imgs.Count).Find("mask").SetActive(false);
            return;
        }
        TextureInfo.uriMapper = jsonTexture.uriMapper;
        // After an ascending sort by numeric id the last entry, the highest id, is taken as the
        // new upload; int.Parse throws if an id is not numeric.
        jsonTexture.imgs.Sort(delegate (PhotoAlbumManager.Img info1, PhotoAlbumManager.Img info2)
        {
            return int.Parse(info1.id) - int.Parse(info2.id);
        });
        List<PhotoAlbumManager.Img> imgs = jsonTexture.imgs;
        PhotoAlbumManager.Img img = imgs[imgs.Count - 1];
        string path = string.Empty;
        // The uploaded bytes are written into a temporary cache folder per uid under the server's
        // TextureName, then the image is appended and the slots refilled.
        path = Application.temporaryCachePath + "/" + img.uid;
        PhotoAlbumManager.Setpath(path);
        File.WriteAllBytes(path + "/" + img.TextureName, byt);
        TextureInfo.imgs.Add(img);
        SetTexture(TextureInfo, false);
    }
    /// <summary>
    /// 取消关闭头像截图界面
    /// </summary>
    /// <param name="obj"></param>
    public void OnBtn_CancelClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        // Destroys the loaded texture and hides the crop view and its three buttons.
        DestroyImmediate(Content.texture, true);
        Comp_ScrollView.gameObject.SetActive(false);
        Btn_ScrollViewcancel.SetActive(false);
        Btn_ScrollViewchoose.SetActive(false);
        Btn_rotate.SetActive(false);
    }
    //旋转待截取的图片 90 度
    void OnBtn_rotateClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        // Each click turns a further 90 degrees clockwise around z; three clicks give -270.
        target = new Vector3(0, 0, target.z - 90); ischange = !ischange;
        Content.rectTransform.localRotation = Quaternion.Euler(target);
    }
    void message(string str)
    {
        string path = "file://" + Application.persistentDataPath + "/" + str;
        StartCoroutine(LoadTexture(path));
    }
    /// <summary>
    /// 加载本地
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    IEnumerator LoadTexture(string path)
    {
        WWW www = new WWW(path);
        yield return www;
        // On a load error nothing is shown and the crop view stays closed.
        if (www.isDone && www.error == null)
        {
            Content.texture = www.texture;
            // Scale and native size are reset before Screenshot so the fitting starts from the
            // image's pixel size; rotation is reset too and the photo overlay closes.
            Content.rectTransform.localScale = Vector3.one;
            Content.SetNativeSize();
            Screenshot(Content);
            Comp_ScrollView.gameObject.SetActive(true);
            Btn_ScrollViewchoose.SetActive(true);
            Btn_ScrollViewcancel.SetActive(true);
            Btn_rotate.SetActive(true); target = Vector3.zero;
            Content.rectTransform.localRotation = Quaternion.Euler(Vector3.zero); ischange = false;
            Comp_photo.gameObject.SetActive(false);
            yield break;
        }
    }
    IEnumerator IosLoadTexture(string imagePath)
    {
        // Unlike LoadTexture this skips the crop view and hands the texture and its bytes straight
        // to PrintscreenFinish, after destroying the previously held texture.
        Debug.Log("IosLoadTexture.path:" + imagePath);
        WWW www = new WWW(imagePath);
        yield return www;
        DestroyImmediate(texture, true);
        texture = null;
        if (www.texture != null)
        {
            texture = www.texture;
            PrintscreenFinish(texture, www.bytes);
        }

    }

    /// <summary>
    /// 自动截取图片
    /// </summary>
    public void Screenshot(RawImage rawimage)
    {
        // Resizes the image to cover the crop area; 0.5625 is a 9:16 width-to-height ratio. A
        // taller image gets width 750 plus the view's width, height scaled to match: 900x2000 with
        // view width 0 becomes 750x1666.7. Otherwise height is set to the view's height: 1000x1000
        // in a view 1200 high becomes 1200x1200.
        float x = rawimage.rectTransform.sizeDelta.x;
        float y = rawimage.rectTransform.sizeDelta.y;
        if (x < y * 0.5625f)//图片长宽比例比截图小
        {
            float rawwidth = 750f + Comp_ScrollView.sizeDelta.x;
            float rawhigth = rawwidth / x * y;
            rawimage.rectTransform.sizeDelta = new Vector2(rawwidth, rawhigth);
        }
        else//图片长宽比例比截图大
        {
            float x0 = Comp_ScrollView.sizeDelta.y / y * x;
            rawimage.rectTransform.sizeDelta = new Vector2(x0, Comp_ScrollView.sizeDelta.y);
        }
    }
    /// <summary>
    /// 关闭窗口
    /// </summary>
    /// <param name="obj"></param>
    public void ClosetooltipClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        // Clicking the mask also leaves save-on-exit mode, so the buttons act as rename buttons
        // next time.
        isNotSave = false;
        Comp_tooltip.gameObject.SetActive(false);
    }
    /// <summary>
    /// 取消退出界面
    /// </summary>
    /// <param name="obj"></param>
    public void OnBtn_cancelClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        if (isNotSave)
        {
            // Leaving here discards the edits; Unity defers Destroy until the end of the frame, so
            // the tooltip line below still runs.
            GameObject.Destroy(gameObject);//退出保存
        }
        Comp_tooltip.gameObject.SetActive(false);
    }
    /// <summary>
    /// 确定点击事件
    /// </summary>
    /// <param name="obj"></param>
    public void OnBtn_condirmClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        if (isNotSave)
        {
            // In save-on-exit mode the panel saves and closes, unless the signature is too long:
            // saving is then refused and only the tooltip closes so it can be shortened.
            OnBtn_SaveInfoClick(null);
            if (isbeyond)
            {
                Comp_tooltip.gameObject.SetActive(false);
            }
            else
            {
                GameObject.Destroy(gameObject);
            }
        }
        else
        {
            Anendname(Input_name.text);
        }
    }
    /// <summary>
    /// 输入名称回调
    /// </summary>
    /// <param name="obj"></param>
    public void Anendname(string name)
    {
        // Checks run in order: same as the current name, empty, rejected by SensitiveWordFilter,
        // longer than roleNameMaxLength * 2 in ZhLength units. A null name is not equal to the
        // label text, so the empty check catches it.
        if (Lbl_name.text.Equals(name))
        {
            MessageBox.Prompt(L10N.Localize("角色名重复"));
        }
        else if (string.IsNullOrEmpty(name))
        {
            MessageBox.Prompt(L10N.Localize("角色名不能为空"));
        }
        else if (!SensitiveWordFilter.Lawful(name))
        {
            MessageBox.Prompt(L10N.Localize("角色名不合法"));
        }
        else if (name.ZhLength() > ConfigManager.SystemSettingConfig.roleNameMaxLength * 2)
        {
            MessageBox.Prompt(L10N.Localize("角色名超出了长度"));
        }
        else
        {
            JudgeRenameIDNum(name);
        }
    }
    /// <summary>
    /// 改名
    /// </summary>
    /// <param name="name"></param>
    public void JudgeRenameIDNum(string name)
    {
        // Without a rename card the cost is confirmed first and money compared with moneyNum; too
        // little opens VipUI. A costType other than 1 or 2 leaves the currency word empty. The
        // tooltip closes as soon as the request is sent, before the answer arrives.
        if (propConfNum <= 0)
        {
            int costType = ConfigManager.SystemSettingConfig.propConfConfig.GetPropDateByPropConfName(SystemSettingConfig.PropConfConfig.PropConfName.modifyName).costType;
            string str = string.Empty;
            if (costType == 1)
            {
                str = "金币";
            }
            else if (costType == 2)
            {
                str = "金水";
            }
            //costType	如果改名卡数量不足的话,消耗类型（1-金币 2-金水）
            MessageBox.MsgBox(string.Format(L10N.Localize("改名卡需要消耗 {0}{1}"), str, moneyNum), null, true, delegate (bool ture)
            {
                if (ture)
                {
                    if (DataPool.Instance.localPlayer.money < moneyNum)
                    {
                        MessageBox.MsgBox(L10N.Localize("金水不足,去购买一点金水吧"), null, true, delegate (bool ok)
                        {
                            if (ok)
                                VipUI.ShowUI(false);
                        }, 0, BoxType.Normal);
                    }
                    else
                    {
                        GameBackend.PlayerModifyNameRequest(name);
                        Comp_tooltip.gameObject.SetActive(false);
                    }
                }
            }, 0, BoxType.Normal);
        }
        else
        {
            GameBackend.PlayerModifyNameRequest(name);
            Comp_tooltip.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 点击改名按钮
    /// </summary>
    /// <param name="obj"></param>
    public void OnBtn_nameClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        // Card count and cost are read again on every opening so they reflect purchases or earlier
        // renames.
        propConfNum = DataPool.Instance.RenameCard(ConfigManager.SystemSettingConfig.propConfConfig.GetPropDateByPropConfName(SystemSettingConfig.PropConfConfig.PropConfName.modifyName).costPublic);
        moneyNum = ConfigManager.SystemSettingConfig.propConfConfig.GetPropDateByPropConfName(SystemSettingConfig.PropConfConfig.PropConfName.modifyName).cost;
        if (ismasktooltip)
        {
            GUIManager.Instance.SetBlur(Comp_tooltip);
            ismasktooltip = false;
        }
        Input_name.gameObject.SetActive(true);
        // Clears any name typed during an earlier opening.
        Input_name.text = null;
        Lbl_buy.SetText(L10N.Localize("确认"));
        Lbl_amendcardnum.SetText(string.Format("拥有改名卡:{0}", propConfNum));
        Comp_tooltip.gameObject.SetActive(true);

    }
    /// <summary>
    /// 点击返回
    /// </summary>
    /// <param name="obj"></param>
    void OnBtn_backClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        // With unsaved edits the tooltip is reused as a save question and the rename parts are
        // hidden; otherwise the current photo list is handed to the parent's PersionalInfoUI
        // before closing.
        if (isModify)
        {
            Lbl_amendcardnum.SetActive(false);
            Input_name.gameObject.SetActive(false);
            Lbl_buy.SetText(L10N.Localize("确认"));
            Lbl_title.SetText(L10N.Localize("信息有修改，是否保存"));
            Comp_tooltip.gameObject.SetActive(true);
            isNotSave = true;
        }
        else
        {
            parent.GetComponent<PersionalInfoUI>().SetTexture(TextureInfo);
            GameObject.Destroy(gameObject);
        }

    }


    /// <summary>
    /// 保存
    /// </summary>
    /// <param name="obj"></param>
    void OnBtn_SaveInfoClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        // Nothing is sent unless SetMaterial(true) was called since the last save.
        if (!isModify)//判断是否有修改
        {
            return;
        }
        if (isbeyond)//判断个性签名是否超出限制
        {
            MessageBox.Prompt(L10N.Localize("保存失败,个性签名超出长度"));
            return;
        }
        // An empty birthday is sent as 0; otherwise milliseconds since 1970 are divided by 1000,
        // so "1970.01.02" becomes 86400 seconds.
        int birthday = 0;
        if (Lbl_birthday.text != string.Empty)
        {
            birthday = Convert.ToInt32((GameData.Instance.ToDateTime(Lbl_birthday.text) - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds / 1000);//生日转化时间戳
        }
        // Location goes out as the shown city, a '|', then the province field.
        GameBackend.PlayerEditInformationRequest(birthday, Lbl_province.text + "|" + province, Input_signature.text);
        // The modified flag clears right after sending, before the answer arrives.
        SetMaterial(false);
    }
    void OnPlayerModifyNameAnswerEvent(protocol.v2.PlayerModifyNameAnswer obj)
    {
        // On success only the shown name changes; failures show the Failedreason name with the
        // message.
        if (obj.isSuccess)//true
        {
            Lbl_name.text = obj.name;
            MessageBox.Prompt(L10N.Localize("修改昵称成功"));
            return;
        }
        else
        {
            Failedreason enumfailed = (Failedreason)obj.reason;
            MessageBox.Prompt(L10N.Localize(enumfailed + "，修改昵称失败"));
        }
    }
    void OnplayerEditInformationAnswerEvent(protocol.v2.PlayerEditInformationAnswer obj)
    {
        //保存基本信息
        //state	处理状态(0=成功 1=未知错误)	int	4
        if (obj.state != 0)
        {
            MessageBox.Prompt(L10N.Localize("保存失败"));
            return;
        }
        if (obj.birthday != 0)
        {
            // The answer's birthday is seconds, so * 1000L turns it into milliseconds in long
            // arithmetic before formatting as yyyy.MM.dd.
            Lbl_birthday.text = GameData.Instance.GetDateTimeByMilliseconds(obj.birthday * 1000L).ToString("yyyy.MM.dd");//时间戳转化成时间
        }
        // Splits the "city|province" string back into the shown city and the province field.
        string[] city = obj.province.Split('|');
        Lbl_province.text = city[0];
        province = city[1];
        Input_signature.text = obj.signature;
        MessageBox.Prompt(L10N.Localize("保存成功"));
    }

    /// <summary>
    /// 绑定个性签名事件
    /// </summary>
    /// <param name="arg0"></param>
    void OnInput_contentChange(string arg0)
    {
        // Integer division halves the counted length, so 93 units show 46 and are within limit,
        // while 94 show 47 and go over.
        Lbl_wordLimit.SetText(string.Format("({0}/{1})", arg0.ZhLength() / 2, limit));
        if (arg0.ZhLength() / 2 > limit)
        {
            Lbl_wordLimit.GetComponent<Text>().color = new Color(155f / 255f, 1f / 255, 3f / 255);
            isbeyond = true;
        }
        else
        {
            Lbl_wordLimit.GetComponent<Text>().color = new Color(243f / 255f, 155f / 255, 22f / 255);
            isbeyond = false;
        }
    }
    void OnInput_SignatureClick(string content)
    {
        // Marks the panel modified only when the text differs from the stored signature; editing
        // back to the original does not clear the flag.
        if (DataPool.Instance.localPlayer.signature != content)
        {
            SetMaterial(true);
        }
    }
    /// <summary>
    /// 生日
    /// </summary>
    /// <param name="obj"></param>
    void OnBtn_birthdayClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        // The birthday picker gets this panel and the current text through a RedactInfobirthday
        // component added on first use.
        Comp_birthday.SetActive(true);
        Comp_birthday.GetOrAdd<RedactInfobirthday>().SetDate(this, Lbl_birthday.text);
    }
    /// <summary>
    /// 所在地
    /// </summary>
    /// <param name="obj"></param>
    void OnBtn_provinceClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        // The province picker likewise gets the shown city and the province field through
        // RedactInfoprovince.
        Comp_province.SetActive(true);
        Comp_province.GetOrAdd<RedactInfoprovince>().SetDate(this, Lbl_province.text, province);
    }
    private void GetCity()
    {
        // Always passes true, so GetGPS's early return is never reached from here.
        GetGPS(true);
    }

    void GetGPS(bool issucceed)
    {
        if (!issucceed)
        {
            return;
        }
        // The LocationInfo component lives on Btn_province and is added on first use; its callback
        // fills city and province, and the panel is marked modified when the stored province
        // string differs from the new city text.
        LocationInfo info = Btn_province.GetOrAdd<LocationInfo>();
        info.StartGPS((_city, _province) =>
       {
           province = _province;
           Lbl_province.text = _city;
           MessageBox.Prompt(L10N.Localize("地点为" + _city));
           if (DataPool.Instance.localPlayer.province != Lbl_province.text)
           {
               SetMaterial(true);
           }
       });
    }

    void OnDestroy()
    {
        // Sends the count from SetTexture only when it differs from the stored photoSize.
        if (deletephonenum != DataPool.Instance.localPlayer.photoSize)
        {
            GameBackend.PlayerChangeMyPhotoStateRequst(deletephonenum);
        }
    }
    /// <summary>
    /// Single place where the modified flag and the save button's grey state change, so the two
    /// stay in step.
    /// </summary>
    public void SetMaterial(bool ismodify)
    {
        isModify = ismodify;
        Btn_SaveInfo.SetGray(!isModify);
    }
    /// <summary>
    /// A null list is ignored. Images are sorted by numeric id and image i goes into slot i; slots
    /// past the list are left as they are. With isfirst, images whose isPass is 2 are counted into
    /// deletephonenum, once per opening.
    /// </summary>
    private void SetTexture(PhotoAlbumManager.JSONTexture jsonTexture, bool isfirst)
    {
        if (jsonTexture == null)
        {
            return;
        }
        TextureInfo = jsonTexture;
        List<PhotoAlbumManager.Img> imgs = TextureInfo.imgs;
        if (imgs.Count == 0) return;
        imgs.Sort(delegate (PhotoAlbumManager.Img info1, PhotoAlbumManager.Img info2)
        {
            return int.Parse(info1.id) - int.Parse(info2.id);
        });
        TextureInfo.imgs = imgs;
        for (int i = 0; i < TextureInfo.imgs.Count; i++)
        {
            if (isfirst && TextureInfo.imgs[i].isPass == 2)
            {
                deletephonenum++;
            }
            Comp_uploadTexture.GetChild(i).GetComponent<RedactInfoItemClick>().SetData(TextureInfo.imgs[i]);
        }
    }
    private void SetScript(PhotoAlbumManager.JSONTexture jsonTexture)
    {
        // Adds ScaleAndMove to the crop image and gives every slot the photo list and this panel,
        // so a slot can call back into UplodphotoClick.
        Content.transform.GetOrAdd<ScaleAndMove>();
        for (int i = 0; i < Comp_uploadTexture.childCount; i++)
        {
            Comp_uploadTexture.GetChild(i).GetOrAdd<RedactInfoItemClick>().ShowUI(jsonTexture, this);
        }
    }

    public void SetData(Transform _parent, PhotoAlbumManager.JSONTexture jsonTexture)
    {
        // SetScript must run before SetTexture, since SetTexture fetches RedactInfoItemClick with
        // GetComponent and would find none on the slots otherwise.
        parent = _parent;
        transform.SetParent(_parent);
        TextureInfo = jsonTexture;
        SetScript(TextureInfo);
        Lbl_name.text = DataPool.Instance.localPlayer.name;
        if (DataPool.Instance.localPlayer.birthday != 0)
        {
            Lbl_birthday.text = GameData.Instance.GetDateTimeByMilliseconds(
                DataPool.Instance.localPlayer.birthday * 1000L).ToString("yyyy.MM.dd");
        }
        // With no stored location the GPS lookup fills it; a stored value without '|' sets only
        // the city and leaves the province field unchanged.
        if (string.IsNullOrEmpty(DataPool.Instance.localPlayer.province))
        {
            GetCity();
        }
        else
        {
            string[] city = DataPool.Instance.localPlayer.province.Split('|');
            Lbl_province.text = city[0];
            if (city.Length != 1)
            {
                province = city[1];
            }
        }
        Input_signature.text = DataPool.Instance.localPlayer.signature;
        SetTexture(TextureInfo, true);
    }

    public static void ShowUI(Transform parent, PhotoAlbumManager.JSONTexture jsonTexture)
    {
        // Loads the "RedactInfoUI" prefab through GUIManager and fills it once the script is
        // available.
        GUIManager.Instance.LoadChildUI<RedactInfoUI>("RedactInfoUI", (script) =>
        {
            script.SetData(parent, jsonTexture);
        });
    }
}

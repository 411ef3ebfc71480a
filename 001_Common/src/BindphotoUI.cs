/*
 * Drives a phone-number panel that logs in, registers or resets a password, and then binds the
 * phone account to the current player. Login checks the fields, calls PhoneNumber.Login, saves the
 * credentials to PlayerPrefs and sends a token string to GameBackend as a bind request; the bind
 * answer event closes the panel on success. The register/reset sub-panel requests an SMS code,
 * checks five fields, verifies the code, then submits the new password with the returned id. After
 * registering, it goes straight into the same login and bind path. The isregister flag picks the
 * PhoneNumber calls each later step uses.
 */
using System;
using SimpleJSON;
using protocol.v2;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using PriteNor;

public class BindphotoUI : UIBase
{
    Transform Comp_phonelogin;          //电话登陆
    InputField Input_account;           //账户
    Transform Lbl_hintsccount;          //账户*的提示
    InputField Input_password;          //密码
    Transform Lbl_hintpassword;         //密码*的提示
    Transform Btn_login;                //登陆按钮
    Transform Btn_register;             //注册按钮
    Transform Btn_phoneqqlogin;         //QQ登陆
    Transform Btn_phoneweixinlogin;     //微信登陆
    Transform Lbl_other;                //其他登陆方式
    Transform Btn_forgetPass;           //忘记密码按钮
    Transform Lbl_passname;             //输入密码
    Transform Lbl_surepassname;         //确认密码


    Transform Comp_forgetPass;          //忘记密码
    Transform Lbl_titleName;            //标题

    Transform Btn_getcode;              //获取验证码
    Transform Img_againgetcode;         //重新获取验证码
    Transform Lbl_time;                 //时间

    InputField Input_phone;             //输入手机号
    InputField Input_code;              //验证码
    InputField Input_Password;          //输入密码
    InputField Input_surePassword;      //确认密码
    Transform OKButton;                 //确认
    Transform Lbl_hintphone;            //手机号不完整提示
    Transform Lbl_hintcode;             //验证码不完整提示
    Transform Lbl_hintPassword;         //密码不完整提示
    Transform Lbl_hintsurePassword;     //确认密码不完整提示
    Transform Btn_back;                 //退出
    Transform UserAgreement;            //用户协议
    Transform Logo;                     //背景板
    /// <summary>
    /// Set only by AccountorPassword and read by the get-code and OK handlers, so the sub-panel
    /// must be opened through that method for those buttons to pick the right endpoint.
    /// </summary>
    bool isregister;                    //确定是否是注册，忘记密码
    /// <summary>
    /// Server time of the last registration code request; while it still equals datatimedefault,
    /// AccountorPassword treats it as no countdown to resume.
    /// </summary>
    DateTime registerTime;              //发送注册码时间
    /// <summary>
    /// Kept apart from registerTime so that each mode has its own resend countdown.
    /// </summary>
    DateTime modifyTime;                //发送找回码时间
    /// <summary>
    /// Never assigned, so it holds default(DateTime) and serves only as the "not yet sent" marker
    /// for registerTime and modifyTime.
    /// </summary>
    DateTime datatimedefault;           //初始化时间
    /// <summary>
    /// Kept so the back button can stop a running timer; the countdown callback sets it to null
    /// once it reaches zero.
    /// </summary>
    Countdown countdown;                //倒计时定时器

    void Awake()
    {
        GetComponent<RectTransform>().localPosition = new Vector3(0, 0, -500);                  //防止被遮挡

        // All lookups use fixed child paths; if a child is renamed, Find returns null and the
        // GetComponent calls below throw.
        Comp_phonelogin = transform.Find("Comp_login/Comp_phonelogin");
        Input_account = transform.Find("Comp_login/Comp_phonelogin/Input_account").GetComponent<InputField>();
        Lbl_hintsccount = transform.Find("Comp_login/Comp_phonelogin/Input_account/Lbl_hintsccount");
        Input_password = transform.Find("Comp_login/Comp_phonelogin/Input_password").GetComponent<InputField>();
        Lbl_hintpassword = transform.Find("Comp_login/Comp_phonelogin/Input_password/Lbl_hintpassword");
        Lbl_passname = transform.Find("Comp_forgetPass/Input_password/Lbl_passname");
        Btn_login = transform.Find("Comp_login/Comp_phonelogin/Btn_login");
        Btn_register = transform.Find("Comp_login/Comp_phonelogin/Btn_register");
        Btn_phoneqqlogin = transform.Find("Comp_login/Comp_phonelogin/Btn_phoneqqlogin");
        Btn_phoneweixinlogin = transform.Find("Comp_login/Comp_phonelogin/Btn_phoneweixinlogin");
        Lbl_other = transform.Find("Comp_login/Comp_phonelogin/Lbl_other");
        Btn_forgetPass = transform.Find("Comp_login/Comp_phonelogin/Btn_forgetPass");

        Comp_forgetPass = transform.Find("Comp_forgetPass");
        Lbl_titleName = transform.Find("Comp_forgetPass/Img_title/Lbl_titleName");
        Input_phone = transform.Find("Comp_forgetPass/Input_phone").GetComponent<InputField>();
        Input_code = transform.Find("Comp_forgetPass/Input_code").GetComponent<InputField>();
        Input_Password = transform.Find("Comp_forgetPass/Input_Password").GetComponent<InputField>();
        Input_surePassword = transform.Find("Comp_forgetPass/Input_surePassword").GetComponent<InputField>();
        Lbl_surepassname = transform.Find("Comp_forgetPass/Input_surePassword/Lbl_surepassname");
        Btn_getcode = transform.Find("Comp_forgetPass/Input_phone/Btn_getcode");
        Img_againgetcode = transform.Find("Comp_forgetPass/Input_phone/Img_againgetcode");
        Lbl_time = transform.Find("Comp_forgetPass/Input_phone/Img_againgetcode/Lbl_time");
        Lbl_hintphone = transform.Find("Comp_forgetPass/Input_phone/Lbl_hintphone");
        Lbl_hintcode = transform.Find("Comp_forgetPass/Input_code/Lbl_hintcode");
        Lbl_hintPassword = transform.Find("Comp_forgetPass/Input_Password/Lbl_hintPassword");
        Lbl_hintsurePassword = transform.Find("Comp_forgetPass/Input_surePassword/Lbl_hintsurePassword");
        OKButton = transform.Find("Comp_forgetPass/OKButton");
        Btn_back = transform.Find("Comp_forgetPass/Btn_back");

        // Numeric pads for phone and code fields, ASCII keyboards for the password fields, in line
        // with the letters-and-digits hint shown when CheckPass fails.
        Input_account.keyboardType = TouchScreenKeyboardType.NumberPad;
        Input_password.keyboardType = TouchScreenKeyboardType.ASCIICapable;
        Input_phone.keyboardType = TouchScreenKeyboardType.NumberPad;
        Input_code.keyboardType = TouchScreenKeyboardType.NumberPad;
        Input_Password.keyboardType = TouchScreenKeyboardType.ASCIICapable;
        Input_surePassword.keyboardType = TouchScreenKeyboardType.ASCIICapable;
    }
    /// <summary>
    /// Click handlers are attached through uEventListener, and the static bind-answer event is
    /// subscribed here; OnRemoveListener must undo every line, because a static event holds a
    /// delegate to this instance even after the panel is destroyed.
    /// </summary>
    protected override void OnAddListener()
    {
        Btn_register.GetOrAdd<uEventListener>().PointerClicked += OnBtn_registerClick;
        Btn_forgetPass.GetOrAdd<uEventListener>().PointerClicked += OnBtn_forgetPassClick;
        OKButton.GetOrAdd<uEventListener>().PointerClicked += OnOKButtonClick;
        Btn_login.GetOrAdd<uEventListener>().PointerClicked += OnBtn_loginClick;
        Btn_getcode.GetOrAdd<uEventListener>().PointerClicked += OnBtn_getcodeClick;
        Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backClick;
        Btn_phoneqqlogin.GetOrAdd<uEventListener>().PointerClicked += OnBtn_phoneqqloginClick;
        Btn_phoneweixinlogin.GetOrAdd<uEventListener>().PointerClicked += OnBtn_weixinloginClick;

        GameBackend.PlayerboundAcountAnswerEvent += OnPlayerboundAcountAnswerEvent;
    }
    protected override void OnRemoveListener()
    {
        Btn_register.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_registerClick;
        Btn_forgetPass.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_forgetPassClick;
        OKButton.GetOrAdd<uEventListener>().PointerClicked -= OnOKButtonClick;
        Btn_login.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_loginClick;
        Btn_getcode.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_getcodeClick;
        Btn_back.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_backClick;
        Btn_phoneqqlogin.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_phoneqqloginClick;
        Btn_phoneweixinlogin.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_weixinloginClick;

        GameBackend.PlayerboundAcountAnswerEvent -= OnPlayerboundAcountAnswerEvent;
    }
    //绑定信息返回
	void OnPlayerboundAcountAnswerEvent (PlayerboundAcountAnswer obj)
	{
        // Hidden first because both paths that reach the bind request leave the indicator shown.
        LoadingIndicator.Hide(true);
		// state 0 means the bind succeeded: the phone platform is recorded in PlatformManager and
		// DataPool, then the panel destroys itself; any other value only prompts and leaves the
		// panel open for another try.
		if (obj.state==0) {
			PlatformManager.LoginPlatformName = LoginPlatformName.PhoneNumber_PLATFORM;
			DataPool.Instance.LoginPlatformName = PlatformManager.LoginPlatformName;
			Destroy(gameObject);
			MessageBox.Prompt(L10N.Localize("绑定成功"),3);
		} else {
			MessageBox.Prompt(L10N.Localize("绑定失败"),3);	
		}
	}
    //QQ登陆
    void OnBtn_phoneqqloginClick(PointerEventData obj)
    {
        // Hands off entirely to LoginUI.CommonLogin; nothing on this panel changes.
        LoginUI.CommonLogin(LoginPlatformName.QQ_PLATFORM);
    }
    //微信登陆
    void OnBtn_weixinloginClick(PointerEventData obj)
    {
        LoginUI.CommonLogin(LoginPlatformName.WeChat_PLATFORM);
    }
    //退出按钮
    void OnBtn_backClick(PointerEventData obj)
    {
        // Destroy takes effect at the end of the frame, so the cleanup and timer stop below still
        // run on live objects.
        Destroy(gameObject);
        Clent(true);
        Comp_forgetPass.SetActive(false);
        // Null when no resend timer was started or after the last one reached zero.
        if (countdown != null)
        {
            countdown.StopIeAndDeatroySelf();
        }
    }
    //打开电话登陆界面，默认电话
    void OpenPhoneLoginPanel()
    {
        // Reads the pair Succeedlogin saves after a successful login; GetString returns an empty
        // string when no value is saved.
        Input_account.text = PlayerPrefs.GetString("Username");
        Input_password.text = PlayerPrefs.GetString("Password");

    }
    //点击登陆
    void OnBtn_loginClick(PointerEventData obj)
    {
        // Only a minimum length is checked, so any entry of 11 or more characters passes; a
        // shorter one clears the field and stops before any request.
        if (Input_account.text.Length < 11)
        {
            Lbl_hintsccount.SetText("*手机号为11位字符");
            Input_account.text = string.Empty;
            return;
        }
        else
        {
            Lbl_hintsccount.SetText(string.Empty);
        }
        // Password must be at least 6 characters and then pass GameData.CheckPass; either failure
        // clears the field and aborts.
        if (Input_password.text.Length < 6)
        {
            Lbl_hintpassword.SetText("*密码必须6位字符以上");
            Input_password.text = string.Empty;
            return;
        }
        if (!GameData.CheckPass(Input_password.text))
        {
            Lbl_hintpassword.SetText("*密码仅包含字母和数字");
            Input_password.text = string.Empty;
            return;
        }
        Login();
    }
    //登陆
    void Login()
    {
        // The indicator stays up until Succeedlogin reports a failure or the bind answer arrives.
        LoadingIndicator.Show(0);
        StartCoroutine(PhoneNumber.Login(Input_account.text, Input_password.text, Succeedlogin));
    }
    //登陆返回值
    void Succeedlogin(PhoneNumber.JSONCode jsoncode)
    {
        // Any state other than "OK" is shown as a localized message; clearing the saved password
        // keeps OpenPhoneLoginPanel from refilling a password the server rejected.
        if (jsoncode.state != "OK")
        {
            MessageBox.Prompt(L10N.Localize(jsoncode.state), 3f);
            LoadingIndicator.Hide(true);
            Input_password.text = string.Empty;
            PlayerPrefs.SetString("Password", string.Empty);
            return;
        }
        JSONClass json = new JSONClass();
        json["pw"] = Input_Password.text;
        json["phone"] = Input_phone.text;
        // Credentials are saved only after the server has accepted them.
        PlayerPrefs.SetString("Username", Input_account.text);
        PlayerPrefs.SetString("Password", Input_password.text);

        // With token "abc" and verifyUrl "u" this gives "token=abc&verifyUrl=u", sent as a PHONE
        // bind; the reply comes back through OnPlayerboundAcountAnswerEvent.
        var loginCredential = "token=" + jsoncode.token + "&verifyUrl=" + jsoncode.verifyUrl;
        GameBackend.PlayerboundAcountRequst(loginCredential, BoundAcountType.PHONE);
    }
    //点击账号注册
    void OnBtn_registerClick(PointerEventData obj)
    {
        AccountorPassword(true);
    }
    //点击忘记密码
    void OnBtn_forgetPassClick(PointerEventData obj)
    {
        AccountorPassword(false);
    }
    //账号注册或者密码找回
    void AccountorPassword(bool _isregister)
    {
        // time stays 0 when no code has been sent in the chosen mode, so no countdown resumes.
        int registertime = 0;
        int modifytime = 0;
        int time = 0;
        isregister = _isregister;
        if (isregister)
        {
            Lbl_titleName.SetText("绑定账号");
            Lbl_passname.SetText("输入密码");
            Lbl_surepassname.SetText("确认密码");
            if (registerTime != datatimedefault)
            {
                // Seconds since the last request, measured on server time: a code sent 15 s ago
                // gives registertime 15 and time 45.
                registertime = (int)(DataPool.Instance.ServerTimeUtc - registerTime).TotalSeconds;
                time = 60 - registertime;
            }
        }
        else
        {
            Lbl_titleName.SetText("密码找回");
            if (modifyTime != datatimedefault)
            {
                modifytime = (int)(DataPool.Instance.ServerTimeUtc - modifyTime).TotalSeconds;
                time = 60 - modifytime;
            }
        }
        // Both controls are reset before deciding whether to resume, so an expired timer leaves
        // the get-code button showing.
        Comp_forgetPass.SetActive(true);
        Btn_getcode.SetActive(true);
        Img_againgetcode.SetActive(false);
        Input_phone.Select();
        // Only values from 1 to 59 resume a timer; 0 or less (expired) and 60 (sent this same
        // second) are skipped.
        if (time > 0 && time < 60)
        {
            //解决切换界面，定时器不走问题
            Timekeep(time);
        }
    }

    //获取验证码
    void OnBtn_getcodeClick(PointerEventData obj)
    {
        // Same 11-character minimum as the login check.
        if (Input_phone.text.Length < 11)
        {
            Lbl_hintphone.SetText("*手机号为11位字符");
            Input_phone.text = string.Empty;
            return;
        }
        if (isregister)
        {
            // The send time is recorded before the request, and the 60-second timer starts at
            // once, whatever Sendcode later reports.
            registerTime = DataPool.Instance.ServerTimeUtc;
            StartCoroutine(PhoneNumber.Sendregistercode(Input_phone.text, Sendcode));
        }
        else
        {
            modifyTime = DataPool.Instance.ServerTimeUtc;
            StartCoroutine(PhoneNumber.Sendmodifycode(Input_phone.text, Sendcode));
        }
        Timekeep(60);
    }
    //倒计时
    void Timekeep(int time)
    {
        Lbl_time.SetText(time.ToString());
        Btn_getcode.SetActive(false);
        Img_againgetcode.SetActive(true);
        // Replaces the reference in countdown with the new counter; the callback receives the
        // remaining seconds on each tick.
        countdown = Countdown.RunSecondsCounter(time, transform, delegate(int seconds)
         {
             Lbl_time.SetText(seconds.ToString());
             // At zero the panel goes back to idle: the button returns labelled 重新获取, the label
             // resets to 60, and countdown is cleared so the back button skips a finished timer.
             if (seconds <= 0)
             {
                 countdown = null;
                 Btn_getcode.SetActive(true);
                 Btn_getcode.GetChild(0).SetText("重新获取");                //将按钮字体变为"重新获取"
                 Lbl_time.SetText("60");
                 Img_againgetcode.SetActive(false);
             }
         });
    }
    //获取服务器反馈，确认是否已发送验证码
    void Sendcode(string jsontext)
    {
        // "OK" means the code was sent; any other string is shown localized and the phone field is
        // cleared, while the countdown started earlier keeps running.
        if (jsontext == "OK")
        {
            MessageBox.Prompt(L10N.Localize("发送成功"), 3f);
        }
        else
        {
            Input_phone.text = string.Empty;
            MessageBox.Prompt(L10N.Localize(jsontext), 3f);
        }
    }
    //点击确认，开始传输信息
    void OnOKButtonClick(PointerEventData obj)
    {
        // Checks run in this order: phone, code, password length, password characters, match. The
        // first failure sets its hint, clears the fields involved and returns; each check that
        // passes clears its own hint.
        if (Input_phone.text.Length < 11)
        {
            Lbl_hintphone.SetText("*手机号为11位字符");
            Input_phone.text = string.Empty;
            return;
        }
        else
        {
            Lbl_hintphone.SetText(string.Empty);
        }
        // A code such as "12345" fails here and is cleared.
        if (Input_code.text.Length < 6)
        {
            Lbl_hintcode.SetText("*验证码为6位字符");
            Input_code.text = string.Empty;
            return;
        }
        else
        {
            Lbl_hintcode.SetText(string.Empty);
        }
        // Password failures clear both password fields and the confirm hint, so the pair is
        // entered again together.
        if (Input_Password.text.Length < 6)
        {
            Lbl_hintPassword.SetText("*密码必须6位字符以上");
            Lbl_hintsurePassword.SetText(string.Empty);
            Input_Password.text = string.Empty;
            Input_surePassword.text = string.Empty;
            return;
        }
        else
        {
            Lbl_hintPassword.SetText(string.Empty);
        }
        if (!GameData.CheckPass(Input_Password.text))
        {
            Lbl_hintPassword.SetText("*密码仅包含字母和数字");
            Lbl_hintsurePassword.SetText(string.Empty);
            Input_Password.text = string.Empty;
            Input_surePassword.text = string.Empty;
            return;
        }
        else
        {
            Lbl_hintPassword.SetText(string.Empty);
        }
        // Exact string comparison; on a mismatch both hints show the same message.
        if (Input_Password.text != Input_surePassword.text)
        {
            Lbl_hintsurePassword.SetText("两次密码输入不一致");
            Lbl_hintPassword.SetText("两次密码输入不一致");
            Input_Password.text = string.Empty;
            Input_surePassword.text = string.Empty;
            return;
        }
        else
        {
            Lbl_hintsurePassword.SetText(string.Empty);
            Lbl_hintPassword.SetText(string.Empty);
        }
        // isregister chooses the verify call and callback: Registercode for a new binding,
        // Modifycode for a reset.
        if (isregister)
        {
            StartCoroutine(PhoneNumber.Verifyregistercode(Input_phone.text, Input_code.text, Registercode));
        }
        else
        {
            StartCoroutine(PhoneNumber.Verifymodifycode(Input_phone.text, Input_code.text, Modifycode));
        }
        // Every failure callback hides this; a successful registration leaves it up through login
        // and binding.
        LoadingIndicator.Show(5);
    }
    //注册账号验证码发送结果
    void Registercode(PhoneNumber.JSONCode jsoncode)
    {
        // A verified code returns an id that the info request needs; on failure only the code
        // field is cleared, so the phone and passwords stay for another attempt.
        if (jsoncode.state != "OK")
        {
            Input_code.text = string.Empty;
            LoadingIndicator.Hide(true);
            MessageBox.Prompt(L10N.Localize(jsoncode.state), 3f);
        }
        else
        {
            StartCoroutine(PhoneNumber.Sendregisterinfo(Input_phone.text, Input_Password.text, jsoncode.id, Registerinfo));
        }

    }
    //密码修改验证码发送结果
    void Modifycode(PhoneNumber.JSONCode jsoncode)
    {
        if (jsoncode.state != "OK")
        {
            Input_code.text = string.Empty;
            LoadingIndicator.Hide(true);
            MessageBox.Prompt(L10N.Localize(jsoncode.state), 3f);
        }
        else
        {
            // Same hand-off of the id for a reset, ending in Modifyinfo.
            StartCoroutine(PhoneNumber.Sendmodifyinfo(Input_phone.text, Input_Password.text, jsoncode.id, Modifyinfo));
        }
    }
    //注册账号信息发送结果
    void Registerinfo(string registerinfo)
    {
        if (registerinfo != "OK")
        {
            LoadingIndicator.Hide(true);
            MessageBox.Prompt(L10N.Localize(registerinfo), 3f);
            Input_code.text = string.Empty;
        }
        else
        {
            // On success the new credentials are copied into the login fields and the login runs
            // at once, reaching Succeedlogin and the bind request with no extra click.
            Input_account.text = Input_phone.text;
            Input_password.text = Input_Password.text;
            StartCoroutine(PhoneNumber.Login(Input_phone.text, Input_Password.text, Succeedlogin));
            // Login's arguments were read before this call, so clearing the sub-panel fields does
            // not change that request.
            Clent(true);
        }
    }
    //密码修改信息发送结果
    void Modifyinfo(string modifyinfo)
    {
        // Hidden up front because a reset ends here whatever the outcome.
        LoadingIndicator.Hide(true);
        if (modifyinfo != "OK")
        {
            MessageBox.Prompt(L10N.Localize(modifyinfo), 3f);
            Input_code.text = string.Empty;
        }
        else
        {
            // A successful reset fills the login fields with the phone and new password and closes
            // the sub-panel; the user then presses login.
            MessageBox.Prompt(L10N.Localize("修改密码成功"), 3f);
            Input_account.text = Input_phone.text;
            Input_password.text = Input_Password.text;
            Lbl_hintsccount.SetText(string.Empty);
            Lbl_hintpassword.SetText(string.Empty);
            Clent(true);
            Comp_forgetPass.SetActive(false);
        }
    }
    //清理输入信息
    void Clent(bool isquit)
    {
        // true also resets the phone field, all four hints and the get-code button text; the code
        // and both new-password fields are cleared either way.
        if (isquit)
        {
            Btn_getcode.GetChild(0).SetText("获取验证码");
            Input_phone.text = string.Empty;
            Lbl_hintphone.SetText(string.Empty);
            Lbl_hintcode.SetText(string.Empty);
            Lbl_hintPassword.SetText(string.Empty);
            Lbl_hintsurePassword.SetText(string.Empty);
        }
        Input_code.text = string.Empty;
        Input_Password.text = string.Empty;
        Input_surePassword.text = string.Empty;
    }
    /// <summary>
    /// 打开注册界面
    /// </summary>
    public static void ShowUI()
    {
        // Loads the AccountloginUI prefab and opens it directly in register mode; passing null
        // event data works because the handler ignores its argument.
        GUIManager.Instance.LoadChildUI("AccountloginUI", (BindphotoUI script) =>
        {
            script.OnBtn_registerClick(null);
        });
    }
}

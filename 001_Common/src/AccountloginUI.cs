/*
 * Drives the account login screen and its shared register and password-reset panel, checking input
 * locally before handing phone, code and password to PhoneNumber coroutines whose string or
 * JSONCode results come back through callback methods here. ShowUI loads the prefab and calls
 * SetData, which fills the login fields from PlayerPrefs and then either logs in straight away or
 * shows the login buttons. A single panel serves both registration and password reset; the
 * isregister flag, set when the panel opens, decides which request runs for the get-code and OK
 * buttons. Each flow keeps its own send time, so reopening the panel within 60 seconds resumes the
 * resend countdown instead of allowing an immediate resend.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.UI;
using PriteNor;

public class AccountloginUI : UIBase
{
    Transform Comp_phonelogin;//手机号登录
    InputField Input_account;//账号
    Transform Lbl_hintsccount;
    InputField Input_password;//密码
    Transform Lbl_hintpassword;
    Transform Btn_login;
    Transform Btn_register;//注册
    Transform Btn_phoneqqlogin;
    Transform Btn_phoneweixinlogin;
    Transform Btn_visitorsLogin;
    Transform Lbl_other;//其他方式
    Transform Btn_forgetPass;//忘记密码

    Transform Comp_forgetPass;//忘记密码注册
    Transform Lbl_titleName;
    Transform Btn_getcode;//获取验证码
    Transform Img_againgetcode;//再次获取验证码
    Transform Lbl_time;//再次获取时间
    InputField Input_phone;//手机号
    InputField Input_code;//验证码
    InputField Input_Password;//密码
    InputField Input_surePassword;//确认密码
    Transform OKButton;
    Transform Lbl_hintphone;
    Transform Lbl_hintcode;
    Transform Lbl_hintPassword;
    Transform Lbl_hintsurePassword;
    Transform Btn_back;

    Transform UserAgreement;

    Transform Logo;//游戏LOGO

    /// <summary>
    /// Set by AccountorPassword and read by the get-code and OK handlers to choose between the
    /// register and reset requests.
    /// </summary>
    bool isregister;
    /// <summary>
    /// Server time of the last register or reset code request; each flow keeps its own, so one
    /// flow's cooldown never blocks the other.
    /// </summary>
    DateTime registerTime;
    DateTime modifyTime;
    /// <summary>
    /// Never assigned here, so it keeps default(DateTime) and marks a send time that was never set.
    /// </summary>
    DateTime datatimedefault;
    /// <summary>
    /// The running resend counter, or null when none is running; it is set to null when the counter
    /// reaches zero and is stopped by the back button.
    /// </summary>
    Countdown countdown;
    /// <summary>
    /// Invoked only when the login callback gets a null result, before the network-error prompt is
    /// shown.
    /// </summary>
    public static Action Closelast;

    /// <summary>
    /// Every path must match the prefab hierarchy: Find returns null for a wrong path, and calling
    /// GetComponent on that null throws.
    /// </summary>
    void Awake()
    {
        RectTransform rect = GetComponent<RectTransform>();
        rect.localPosition = new Vector3(0f, 0f, -500f);
        Comp_phonelogin = transform.Find("Comp_login/Comp_phonelogin");
        Input_account = transform.Find("Comp_login/Comp_phonelogin/Input_account").GetComponent<InputField>();
        Lbl_hintsccount = transform.Find("Comp_login/Comp_phonelogin/Input_account/Lbl_hintsccount");
        Input_password = transform.Find("Comp_login/Comp_phonelogin/Input_password").GetComponent<InputField>();
        Lbl_hintpassword = transform.Find("Comp_login/Comp_phonelogin/Input_password/Lbl_hintpassword");
        Btn_login = transform.Find("Comp_login/Comp_phonelogin/Btn_login");
        Btn_register = transform.Find("Comp_login/Comp_phonelogin/Btn_register");
        Btn_phoneqqlogin = transform.Find("Comp_login/Comp_phonelogin/Btn_phoneqqlogin");
        Btn_phoneweixinlogin = transform.Find("Comp_login/Comp_phonelogin/Btn_phoneweixinlogin");
        Btn_visitorsLogin = transform.Find("Comp_login/Comp_phonelogin/Btn_visitorsLogin");
        Lbl_other = transform.Find("Comp_login/Comp_phonelogin/Lbl_other");
        Btn_forgetPass = transform.Find("Comp_login/Comp_phonelogin/Btn_forgetPass");

        Comp_forgetPass = transform.Find("Comp_forgetPass");
        Lbl_titleName = transform.Find("Comp_forgetPass/Img_title/Lbl_titleName");
        Input_phone = transform.Find("Comp_forgetPass/Input_phone").GetComponent<InputField>();
        Input_code = transform.Find("Comp_forgetPass/Input_code").GetComponent<InputField>();
        Input_Password = transform.Find("Comp_forgetPass/Input_Password").GetComponent<InputField>();
        Input_surePassword = transform.Find("Comp_forgetPass/Input_surePassword").GetComponent<InputField>();

        Btn_getcode = transform.Find("Comp_forgetPass/Input_phone/Btn_getcode");
        Img_againgetcode = transform.Find("Comp_forgetPass/Input_phone/Img_againgetcode");
        Lbl_time = transform.Find("Comp_forgetPass/Input_phone/Img_againgetcode/Lbl_time");
        Lbl_hintphone = transform.Find("Comp_forgetPass/Input_phone/Lbl_hintphone");
        Lbl_hintcode = transform.Find("Comp_forgetPass/Input_code/Lbl_hintcode");
        Lbl_hintPassword = transform.Find("Comp_forgetPass/Input_Password/Lbl_hintPassword");
        Lbl_hintsurePassword = transform.Find("Comp_forgetPass/Input_surePassword/Lbl_hintsurePassword");
        OKButton = transform.Find("Comp_forgetPass/OKButton");
        Btn_back = transform.Find("Comp_forgetPass/Btn_back");

        // Account, phone and code fields get the phone pad; password fields get the name-phone
        // pad, so letters can be typed as well as digits.
        Input_account.keyboardType = TouchScreenKeyboardType.PhonePad;
        Input_password.keyboardType = TouchScreenKeyboardType.NamePhonePad;
        Input_phone.keyboardType = TouchScreenKeyboardType.PhonePad;
        Input_code.keyboardType = TouchScreenKeyboardType.PhonePad;
        Input_Password.keyboardType = TouchScreenKeyboardType.NamePhonePad;
        Input_surePassword.keyboardType = TouchScreenKeyboardType.NamePhonePad;
    }

    /// <summary>
    /// Every handler added here is removed again in OnRemoveListener; GetOrAdd makes both methods
    /// reach the same uEventListener, so the -= undoes the +=.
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
        Btn_visitorsLogin.GetOrAdd<uEventListener>().PointerClicked += OnBtn_visitorsLoginClick;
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
        Btn_visitorsLogin.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_visitorsLoginClick;
    }

    void OnBtn_visitorsLoginClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        // The visitor login runs only after the user confirms in the tips dialog; if they decline,
        // nothing happens.
        VisitorsLoginTips.ShowUI((sure) =>
        {
            if(sure)
                LoginUI.CommonLogin(LoginPlatformName.Visitors_PLATFORM);
        });
    }

    void OnBtn_phoneqqloginClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        LoginUI.CommonLogin(LoginPlatformName.QQ_PLATFORM);
    }
    void OnBtn_weixinloginClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        LoginUI.CommonLogin(LoginPlatformName.WeChat_PLATFORM);
    }

    /// <summary>
    /// Leaving the panel clears all its fields and stops any running countdown, but registerTime
    /// and modifyTime stay set, so reopening within 60 seconds resumes the wait.
    /// </summary>
    void OnBtn_backClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        Clent(true);
        Comp_forgetPass.SetActive(false);
        if (countdown != null)
        {
            countdown.StopIeAndDeatroySelf();
        }
    }
    static Action<bool> qz;
    /// <summary>
    /// Reads the saved credentials back into the login fields; SetData calls this first so an
    /// automatic login has something to send.
    /// </summary>
    void OpenPhoneLoginPanel()
    {
        Input_account.text = PlayerPrefs.GetString("Username");
        Input_password.text = PlayerPrefs.GetString("Password");
    }

    /// <summary>
    /// Checks run in order and stop at the first failure. Only a minimum of 11 characters is
    /// checked, so a longer entry passes; the password must be at least 6 characters and pass
    /// GameData.CheckPass.
    /// </summary>
    void OnBtn_loginClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        if (Input_account.text.Length < 11)
        {
            Lbl_hintsccount.SetText("*手机号为11位字符");
            Input_account.text = string.Empty;
            return;
        }
        Lbl_hintsccount.SetText("");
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

    /// <summary>
    /// The fields are read when the coroutine starts, and the result is handled in Succeedlogin.
    /// </summary>
    void Login()
    {
        LoadingIndicator.Show(0, 0);
        StartCoroutine(PhoneNumber.Login(Input_account.text, Input_password.text, Succeedlogin));
    }
    /// <summary>
    /// Handles four outcomes: a null result is shown as a network problem; a failed automatic login
    /// is turned off and the user falls back to manual login with empty fields; any other non-OK
    /// state is shown as a localized prompt and the saved password is cleared; OK saves both fields
    /// to PlayerPrefs and passes the token and verifyUrl on.
    /// </summary>
    void Succeedlogin(PhoneNumber.JSONCode jsoncode)
    {
        if (jsoncode == null)
        {
            Closelast?.Invoke();
            LoadingIndicator.Hide(true);
            Comp_phonelogin.SetActive(true);
            MessageBox.Prompt(L10N.Localize("请检查网络是否连接"), 3f);
            return;
        }
        else if (jsoncode.state != "OK")
        {
            if (LoginUI.autoLogin)
            {
                LoginUI.autoLogin = false;
                OpenPhonelogin();
                MessageBox.Prompt(L10N.Localize("自动登录失效，请重新登录"), 3f);
                Input_account.text = string.Empty;
                Input_password.text = string.Empty;
                LoadingIndicator.Hide(true);

                return;
            }
            MessageBox.Prompt(L10N.Localize(jsoncode.state), 3f);
            LoadingIndicator.Hide(true);
            Input_password.text = string.Empty;
            PlayerPrefs.SetString("Password", string.Empty);
            return;
        }
        // Credentials are saved only after the server accepts them, so SetData can refill them and
        // an automatic login can use them later.
        PlayerPrefs.SetString("Username", Input_account.text);
        PlayerPrefs.SetString("Password", Input_password.text);

        PlatformManager.Current.LoginResp(jsoncode.token, null, jsoncode.verifyUrl, null);
    }

    void OnBtn_registerClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        AccountorPassword(true);
    }

    void OnBtn_forgetPassClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        AccountorPassword(false);
    }
    /// <summary>
    /// Works out how much of the 60-second resend wait is left for the chosen flow. Example: a code
    /// sent 45 seconds ago gives waittimes 45 and time 15, so the countdown restarts at 15. A flow
    /// that has never sent a code keeps time at 0, and a request 60 or more seconds ago makes time
    /// zero or negative; both leave the get-code button usable.
    /// </summary>
    void AccountorPassword(bool _isregister)
    {
        int waittimes = 0;
        int modifytimes = 0;
        int time = 0;
        isregister = _isregister;
        if (isregister)
        {
            Lbl_titleName.SetText("手机账号注册");
            if (registerTime != datatimedefault)
            {
                waittimes = (int)(DataPool.Instance.ServerTimeUtc - registerTime).TotalSeconds;
                time = 60 - waittimes;
            }
        }
        else
        {
            Lbl_titleName.SetText("密码找回");
            if (modifyTime != datatimedefault)
            {
                modifytimes = (int)(DataPool.Instance.ServerTimeUtc - modifyTime).TotalSeconds;
                time = 60 - modifytimes;
            }
        }
        Comp_forgetPass.SetActive(true);
        Btn_getcode.SetActive(true);
        Img_againgetcode.SetActive(false);
        Input_phone.Select();
        if (time > 0 && time < 60)
        {
            Timekeep(time);
        }
    }

    /// <summary>
    /// Only a minimum of 11 characters is checked. The flow's send time is recorded before the
    /// request starts, and the 60-second countdown starts no matter what the request returns.
    /// </summary>
    void OnBtn_getcodeClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        if (Input_phone.text.Length < 11)
        {
            Lbl_hintphone.SetText("*手机号为11位字符");
            Input_phone.text = string.Empty;
            return;
        }
        if (isregister)
        {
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

    /// <summary>
    /// Hides the get-code button behind the countdown image. Countdown.RunSecondsCounter calls the
    /// lambda with the seconds left; at zero or below it clears countdown, shows the button again
    /// with its resend text, and resets the label to 60 for the next run.
    /// </summary>
    void Timekeep(int time)
    {
        Lbl_time.SetText(time.ToString());
        Btn_getcode.SetActive(false);
        Img_againgetcode.SetActive(true);
        countdown = Countdown.RunSecondsCounter(time, this.transform, (seconds) =>
        {
            Lbl_time.SetText(seconds.ToString());
            if (seconds <= 0)
            {
                countdown = null;
                Btn_getcode.SetActive(true);
                Btn_getcode.GetChild(0).SetText("重新获取");
                Lbl_time.SetText("60");
                Img_againgetcode.SetActive(false);
            }
        });
    }
    /// <summary>
    /// The request reports success with the exact string "OK"; any other string is localized as an
    /// error message and the phone field is cleared.
    /// </summary>
    void Sendcode(string jsontext)
    {
        if (jsontext != "OK")
        {
            Input_phone.text = string.Empty;
            MessageBox.Prompt(L10N.Localize(jsontext), 3f);
            return;
        }
        MessageBox.Prompt(L10N.Localize("发送成功"), 3f);
    }
    /// <summary>
    /// Checks run top to bottom and stop at the first failure. A bad password clears both password
    /// fields, so the confirmation has to be typed again. Only when every check passes does the
    /// flow's verify coroutine start, with the loading indicator shown.
    /// </summary>
    void OnOKButtonClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        if (Input_phone.text.Length < 11)
        {
            Lbl_hintphone.SetText("*手机号为11位字符");
            Input_phone.text = string.Empty;
            return;
        }
        Lbl_hintphone.SetText("");
        if (Input_code.text.Length < 6)
        {
            Lbl_hintcode.SetText("*验证码为6位字符");
            Input_code.text = string.Empty;
            return;
        }
        Lbl_hintcode.SetText("");
        if (Input_Password.text.Length < 6)
        {
            Lbl_hintPassword.SetText("*密码必须6位字符以上");
            Lbl_hintsurePassword.SetText("");
            Input_Password.text = string.Empty;
            Input_surePassword.text = string.Empty;
            return;
        }
        Lbl_hintPassword.SetText("");
        if (!GameData.CheckPass(Input_Password.text))
        {
            Lbl_hintPassword.SetText("*密码仅包含字母和数字");
            Lbl_hintsurePassword.SetText("");
            Input_Password.text = string.Empty;
            Input_surePassword.text = string.Empty;
            return;
        }
        Lbl_hintPassword.SetText("");
        if (Input_Password.text != Input_surePassword.text)
        {
            Lbl_hintsurePassword.SetText("两次密码输入不一致");
            Lbl_hintPassword.SetText("两次密码输入不一致");
            Input_Password.text = string.Empty;
            Input_surePassword.text = string.Empty;
            return;
        }
        Lbl_hintsurePassword.SetText("");
        Lbl_hintPassword.SetText("");
        if (isregister)
        {
            StartCoroutine(PhoneNumber.Verifyregistercode(Input_phone.text, Input_code.text, Registercode));
        }
        else
        {
            StartCoroutine(PhoneNumber.Verifymodifycode(Input_phone.text, Input_code.text, Modifycode));
        }
        LoadingIndicator.Show(5f, 0);
    }
    /// <summary>
    /// The verification step returns an id that Sendregisterinfo needs along with the phone and
    /// password; on failure only the code field is cleared, so the user can retype the code without
    /// entering everything again.
    /// </summary>
    void Registercode(PhoneNumber.JSONCode jsoncode)
    {
        if (jsoncode.state != "OK")
        {
            Input_code.text = string.Empty;
            LoadingIndicator.Hide(true);
            MessageBox.Prompt(L10N.Localize(jsoncode.state), 3f);
            return;
        }
        StartCoroutine(PhoneNumber.Sendregisterinfo(Input_phone.text, Input_Password.text, jsoncode.id, Registerinfo));
    }
    /// <summary>
    /// Same two-step pattern as Registercode: verify the code, then send the new password together
    /// with the returned id.
    /// </summary>
    void Modifycode(PhoneNumber.JSONCode jsoncode)
    {
        if (jsoncode.state != "OK")
        {
            Input_code.text = string.Empty;
            LoadingIndicator.Hide(true);
            MessageBox.Prompt(L10N.Localize(jsoncode.state), 3f);
            return;
        }
        StartCoroutine(PhoneNumber.Sendmodifyinfo(Input_phone.text, Input_Password.text, jsoncode.id, Modifyinfo));
    }

    /// <summary>
    /// After a successful registration the new credentials are copied to the login fields and a
    /// login starts at once with the same Succeedlogin callback.
    /// </summary>
    void Registerinfo(string registerinfo)
    {
        if (registerinfo != "OK")
        {
            LoadingIndicator.Hide(true);
            MessageBox.Prompt(L10N.Localize(registerinfo), 3f);
            Input_code.text = string.Empty;
            return;
        }
        Input_account.text = Input_phone.text;
        Input_password.text = Input_Password.text;
        Comp_forgetPass.SetActive(false);
        MessageBox.Prompt(L10N.Localize("注册成功"), 3f);
        // The phone and password are passed as arguments before Clent clears Input_Password;
        // calling Clent first would send an empty password.
        StartCoroutine(PhoneNumber.Login(Input_phone.text, Input_Password.text, Succeedlogin));
        Clent(true);

    }
    /// <summary>
    /// Hides the loading indicator first, so it is gone on both outcomes; on success the new
    /// password is copied into the login fields, ready for a manual login.
    /// </summary>
    void Modifyinfo(string modifyinfo)
    {
        LoadingIndicator.Hide(true);
        if (modifyinfo != "OK")
        {
            MessageBox.Prompt(L10N.Localize(modifyinfo), 3f);
            Input_code.text = string.Empty;
            return;
        }
        MessageBox.Prompt(L10N.Localize("修改密码成功"), 3f);
        Input_account.text = Input_phone.text;
        Input_password.text = Input_Password.text;
        Lbl_hintsccount.SetText("");
        Lbl_hintpassword.SetText("");
        Clent(true);
        Comp_forgetPass.SetActive(false);
    }
    /// <summary>
    /// Code and both password fields are always cleared; with isquit true, the phone field, hint
    /// labels and get-code button text are reset too.
    /// </summary>
    void Clent(bool isquit)
    {
        if (isquit)
        {
            Btn_getcode.GetChild(0).SetText("获取验证码");
            Input_phone.text = string.Empty;
            Lbl_hintphone.SetText("");
            Lbl_hintcode.SetText("");
            Lbl_hintPassword.SetText("");
            Lbl_hintsurePassword.SetText("");
        }
        Input_code.text = string.Empty;
        Input_Password.text = string.Empty;
        Input_surePassword.text = string.Empty;
    }

    //打开手机号登录
    void OpenPhonelogin()
    {
        // GameConfig.openGuestLogin picks between the visitor button and the two platform login
        // buttons; this only ever turns buttons on and never hides one.
        Comp_phonelogin.SetActive(true);
        if (!GameConfig.openGuestLogin)
        {
            Btn_phoneqqlogin.SetActive(true);
            Btn_phoneweixinlogin.SetActive(true);
        }
        else
            Btn_visitorsLogin.SetActive(true);
    }
    /// <summary>
    /// The fields must be filled before Login runs, because Login reads Input_account and
    /// Input_password.
    /// </summary>
    void SetData()
    {
        OpenPhoneLoginPanel();
        if (LoginUI.autoLogin)
        {
            Login();
        }
        else
            OpenPhonelogin();
    }
    static Action<AccountloginUI> ra;
    /// <summary>
    /// 获取登陆组件
    /// </summary>
    public static void ShowUI()
    {
        // The script is handed to the callback after the "AccountloginUI" child UI is loaded, so
        // SetData runs only once the prefab exists.
        GUIManager.Instance.LoadChildUI<AccountloginUI>("AccountloginUI", delegate (AccountloginUI script)
        {
            script.SetData();
        });
    }
}

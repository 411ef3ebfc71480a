
/*
 * Drives the login screen, where every login path ends in CommonLogin. ShowUI loads the prefab and
 * then calls SetData. SetData uses PlatformManager.PlatformName to choose between the last-used
 * account panel and the platform picker, or to force a login platform, and then calls UpdateUI.
 * UpdateUI either shows the notice or logs in straight away when autoLogin is set. CommonLogin
 * writes the chosen platform into PlatformManager.LoginPlatformName and calls Login on the current
 * LogonMode. The static autoLogin flag is shared with the callbacks: the last-login button sets it
 * to true and switching account clears it.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoginUI : UIBase
{

	private Transform Comp_lastlogin;

	private Transform Btn_switchoveraccount;

	private Transform Btn_loginGame;

	private Transform Lbl_name;

	
	private Transform Comp_selectaccount;

	private Transform Btn_phonelogin;

	private Transform Btn_weixinlogin;

	private Transform Btn_qqlogin;

	private Transform Btn_visitorsLogin;

	private InputField mUsernameField;

	private InputField PasswordInputField;

	private Transform Img_logo;

	private Button mOkButton;

	private Transform Lbl_version;

	private Button Btn_userAgreement;

	private Transform Comp_effect;

	private Transform Btn_getChannel;

	/// <summary>
	/// Static, so the value outlives any one LoginUI instance. UpdateUI reads it to choose between
	/// showing the notice and logging in at once.
	/// </summary>
	public static bool autoLogin = false;


	/// <summary>
	/// The paths must match the prefab hierarchy. The two GetComponent calls throw here if
	/// Btn_userAgreement or OKButton is missing, while the other fields just stay null until they
	/// are used.
	/// </summary>
	void Awake() {

		Comp_lastlogin = transform.Find("Comp_lastlogin");
		Btn_switchoveraccount = transform.Find("Comp_lastlogin/Btn_switchoveraccount");
		Btn_loginGame = transform.Find("Comp_lastlogin/Btn_loginGame");
		Lbl_name = transform.Find("Comp_lastlogin/Img_account/Lbl_name");

		Comp_selectaccount = transform.Find("Comp_selectaccount");
		Btn_phonelogin = transform.Find("Comp_selectaccount/Btn_phonelogin");
		Btn_weixinlogin = transform.Find("Comp_selectaccount/Btn_weixinlogin");
		Btn_qqlogin = transform.Find("Comp_selectaccount/Btn_qqlogin");
		Btn_visitorsLogin = transform.Find("Comp_selectaccount/Btn_visitorsLogin");

		Btn_userAgreement = transform.Find("Btn_userAgreement").GetComponent<Button>();
		Comp_effect = transform.Find("GameObject/Comp_effect");
		Img_logo = transform.Find("Img_logo");
		Lbl_version = transform.Find("Lbl_version");
		mOkButton = transform.Find("OKButton").GetComponent<Button>();
		Btn_getChannel = transform.Find("Btn_getChannel");
	}


    protected override void InitUI()
    {
        // Places the effect at base.SortOrder + 2, relative to this window's own order.
        Comp_effect.GetOrAdd<UiDepth>().SetDepth(base.SortOrder + 2, 2, false);

        // Tells whatever registered UpdateAssetBundleUI.loginFinsh that the login screen has
        // initialised; the null check covers the case where nothing registered.
        if (UpdateAssetBundleUI.loginFinsh != null)
            UpdateAssetBundleUI.loginFinsh();
    }


	protected override void OnAddListener()
	{
		mOkButton.onClick.AddListener(OnLoginButtonClicked);
		Btn_userAgreement.onClick.AddListener(OnBtn_userAgreementClick);
		Btn_switchoveraccount.GetOrAdd<uEventListener>().PointerClicked += OnBtn_switchoveraccountClick;
		Btn_loginGame.GetOrAdd<uEventListener>().PointerClicked += OnBtn_loginGameClick;
		Btn_weixinlogin.GetOrAdd<uEventListener>().PointerClicked += OnBtn_weixinloginClick;
		Btn_qqlogin.GetOrAdd<uEventListener>().PointerClicked += OnBtn_qqloginClick;
		Btn_phonelogin.GetOrAdd<uEventListener>().PointerClicked += OnBtn_phoneloginClick;
		Btn_visitorsLogin.GetOrAdd<uEventListener>().PointerClicked += OnBtn_visitorsLoginClick;
		Btn_getChannel.GetOrAdd<uEventListener>().PointerClicked += OnBtn_getChannelClick;
	}

	/// <summary>
	/// Must mirror OnAddListener one for one, so that no handler is left attached or gets attached
	/// twice when the window is shown again.
	/// </summary>
	protected override void OnRemoveListener()
	{
		mOkButton.onClick.RemoveListener(OnLoginButtonClicked);
		Btn_userAgreement.onClick.RemoveListener(OnBtn_userAgreementClick);
		Btn_switchoveraccount.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_switchoveraccountClick;
		Btn_loginGame.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_loginGameClick;
		Btn_weixinlogin.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_weixinloginClick;
		Btn_qqlogin.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_qqloginClick;
		Btn_phonelogin.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_phoneloginClick;
		Btn_visitorsLogin.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_visitorsLoginClick;
		Btn_getChannel.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_getChannelClick;
	}

	private void OnBtn_getChannelClick(UnityEngine.EventSystems.PointerEventData obj)
	{
		// Shows the channel value from DataPool as a prompt, using the same call form as the
		// empty-account warning.
		MessageBox.Prompt(DataPool.Instance.GameChannel(),3);
	}

	private void OnBtn_visitorsLoginClick(UnityEngine.EventSystems.PointerEventData obj)
	{
		// Visitor login goes ahead only if the confirmation dialog returns true; Cancel does
		// nothing more.
		VisitorsLoginTips.ShowUI((bool sure) => 
		{
			if (sure)
				CommonLogin(LoginPlatformName.Visitors_PLATFORM);
		});
	}

	private void OnBtn_qqloginClick(UnityEngine.EventSystems.PointerEventData obj)
	{
		CommonLogin(LoginPlatformName.QQ_PLATFORM);
	}

	private void OnBtn_phoneloginClick(UnityEngine.EventSystems.PointerEventData obj)
	{
		// Unlike the other platform buttons, phone login first hides the picker, logo, agreement
		// button and version label. CommonLogin also skips the loading indicator for this
		// platform.
		Comp_selectaccount.SetActive(false);
		Img_logo.SetActive(false);
		Btn_userAgreement.gameObject.SetActive(false);
		Lbl_version.SetActive(false);

		CommonLogin(LoginPlatformName.PhoneNumber_PLATFORM);
	}

	private void OnBtn_weixinloginClick(UnityEngine.EventSystems.PointerEventData obj)
	{
		CommonLogin(LoginPlatformName.WeChat_PLATFORM);
	}

	void UpdateUI()
	{
		// The Account platform gets username/password fields plus the OK button. Any other
		// platform except Channel_Login gets only the OK button, as long as the build isn't
		// Normal_Platfrom. For example, XiaoMi_Platfrom becomes XiaoMi_PLATFORM in SetData, so the
		// OK button is shown. Normal builds rely on the last-login and picker panels instead.
		if (PlatformManager.LoginPlatformName == LoginPlatformName.Account_PLATFORM)
		{
            InitAccountUI();
            mOkButton.gameObject.SetActive(true);
        }
        else if(PlatformManager.LoginPlatformName != LoginPlatformName.Channel_Login && PlatformManager.PlatformName != PlatformNameEnum.Normal_Platfrom)
        {
            mOkButton.gameObject.SetActive(true);
        }

		// With autoLogin set, the notice is skipped and OnLoginButtonClicked runs as if OK had
		// been pressed, including the empty-account check on the Account platform.
		if (autoLogin == false)
		{
			NoticeUI.ShowUI();
		}
		else
		{
			OnLoginButtonClicked();
		}
	}
	

	/// <summary>
	/// 登录游戏
	/// </summary>
	private void OnBtn_loginGameClick(UnityEngine.EventSystems.PointerEventData obj)
	{
		// Logs in again with the platform stored in DataPool. A visitor must confirm first, and
		// autoLogin becomes true only on that confirmation, before CommonLogin runs.
		if (DataPool.Instance.LoginPlatformName == LoginPlatformName.Visitors_PLATFORM)
		{
			VisitorsLoginTips.ShowUI((bool sure) => 
			{
				if (sure)
				{
					autoLogin = true;
					CommonLogin(DataPool.Instance.LoginPlatformName);
				}
			});
		}
		else
		{
			autoLogin = true;
			CommonLogin(DataPool.Instance.LoginPlatformName);
		}
	}

	/// <summary>
	/// 切换账号
	/// </summary>
	private void OnBtn_switchoveraccountClick(UnityEngine.EventSystems.PointerEventData obj)
	{
		// Goes back to the picker and clears the stored tokens and the saved game user name. That
		// makes ShowLastLoginAccount return false on the next SetData for a Normal build.
		Comp_lastlogin.SetActive(false);
		OpenSelectaccount();

		// 清除magic token
		PlayerPrefs.DeleteKey("refreshToken");

		PlayerPrefs.DeleteKey("openkey_qq");
		PlayerPrefs.DeleteKey("openid_qq");
		DataPool.Instance.gameUserName = null;
		autoLogin = false;
	}

	private void InitAccountUI()
	{
		// The password field is looked up unconditionally, while the username field is used only
		// if found. It is prefilled from the "Username" key that OnLoginButtonClicked saves.
		var userNameInput = transform.Find("UserNameInputField");
		PasswordInputField = transform.Find("PasswordInputField").GetComponent<InputField>();

		if (userNameInput)
		{
			mUsernameField = userNameInput.GetComponent<InputField>();
        	mUsernameField.text = PlayerPrefs.GetString("Username");
		}

		mUsernameField.gameObject.SetActive(true);
		PasswordInputField.gameObject.SetActive(true);
	}

	/// <summary>
	/// 显示上次登录的账号
	/// </summary>
	bool ShowLastLoginAccount()
	{
		// A null or empty name returns false, which makes SetData open the picker instead.
		string username = DataPool.Instance.gameUserName;

		if (string.IsNullOrEmpty(username))
            return false;

        Comp_lastlogin.SetActive(true);
        Lbl_name.SetText(username);
		return true;
	}

	/// <summary>
	/// 查看用户协议
	/// </summary>
	private void OnBtn_userAgreementClick() 
	{
		UserAgreementUI.ShowUI();	
	}

	private void OnLoginButtonClicked()
	{
		// The Account platform needs a non-empty username. It is saved to PlayerPrefs for the
		// prefill next time and copied to DataPool before logging in.
		if (PlatformManager.LoginPlatformName == LoginPlatformName.Account_PLATFORM)
		{
			//账号登录
			if (string.IsNullOrEmpty(mUsernameField.text))
			{
				MessageBox.Prompt(L10N.Localize("请输入账号"), 3f);
				return;
			}

			PlayerPrefs.SetString("Username", mUsernameField.text);
            DataPool.Instance.Username = mUsernameField.text;
		}
        
        // Every other platform logs in with whatever LoginPlatformName is already set, for example
        // the one SetData forced.
        CommonLogin(PlatformManager.LoginPlatformName);
	}

	/// <summary>
	/// Static, so the confirmation callbacks can call it without an instance. It always records the
	/// platform first. Login is called only when the current game mode is a LogonMode.
	/// </summary>
	public static void CommonLogin(LoginPlatformName loginplatformName)
	{
		PlatformManager.LoginPlatformName = loginplatformName;

		if (loginplatformName != LoginPlatformName.PhoneNumber_PLATFORM)
			LoadingIndicator.Show();

		if (GameMode.currentMode is LogonMode)
		{
			LogonMode mode = (LogonMode)GameMode.currentMode;
			mode.Login();
		}
	}

	/// <summary>
	/// Only turns buttons on: with guest login enabled it shows phone and visitor, otherwise phone,
	/// WeChat and QQ. Any button not listed keeps its existing active state.
	/// </summary>
	void OpenSelectaccount()
	{
		Comp_selectaccount.SetActive(true);

		if (GameConfig.openGuestLogin)
		{
			Btn_phonelogin.SetActive(true);
            Btn_visitorsLogin.SetActive(true);
        }
		else
		{
			Btn_phonelogin.SetActive(true);
			Btn_weixinlogin.SetActive(true);
			Btn_qqlogin.SetActive(true);
		}
	}

	/// <summary>
	/// Must run after the prefab loads, which ShowUI ensures. Normal builds pick a panel, Appstore
	/// leaves LoginPlatformName unchanged, and the remaining listed builds force a fixed login
	/// platform before UpdateUI.
	/// </summary>
	public void SetData(bool _autoLogin)
	{
		autoLogin = _autoLogin;
		
		Lbl_version.SetText("星夜狼人杀版本号 : " + GameConfig.version);

		switch (PlatformManager.PlatformName)
		{
			case PlatformNameEnum.Normal_Platfrom:
				//普通平台用以判断是否显示上次登录账号
				if (!ShowLastLoginAccount())
				{
					//无账号
					OpenSelectaccount();
				}
				break;
			case PlatformNameEnum.Appstore_Platfrom:
				break;
			case PlatformNameEnum.Test_Platform:
                // Test builds force account login, which makes UpdateUI show the username and
                // password fields.
                PlatformManager.LoginPlatformName = LoginPlatformName.Account_PLATFORM;
				break;
			case PlatformNameEnum.YIJIE_Platfrom:
                PlatformManager.LoginPlatformName = LoginPlatformName.Channel_PLATFORM;
                break;
			case PlatformNameEnum.JinLi_Platfrom:
				PlatformManager.LoginPlatformName = LoginPlatformName.JinLi_PLATFORM;
				break;
			case PlatformNameEnum.XiaoMi_Platfrom:
				PlatformManager.LoginPlatformName = LoginPlatformName.XiaoMi_PLATFORM;
				break;
            case PlatformNameEnum.IxvoDor_Platform:
                PlatformManager.LoginPlatformName = LoginPlatformName.IxvoDor_PLATFORM;
                break;
			default:
				break;
		}

		//更新
		UpdateUI();
	}

	/// <summary>
	/// SetData runs in the load callback, so the transforms found in Awake exist before it uses
	/// them.
	/// </summary>
	public static void ShowUI(bool _autoLogin = false)
	{
		PriteNor.GUIManager.Instance.LoadUI<LoginUI>("LoginUI",script=>
		{
			script.SetData(_autoLogin);
		});
	}
}

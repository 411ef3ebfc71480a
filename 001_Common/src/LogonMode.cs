/*
 * Drives login while this game mode is active: platform authentication, connecting to a randomly
 * picked login server, server validation, then moving the connection to the world server and
 * requesting world login. It subscribes to GameBackend events in OnEnable and drops them in
 * OnDisable. OnConnectWorldServer stores the world address, which OnWorldLoginEvent reuses later
 * to reconnect; once the world connection succeeds, network errors go to OnNeedReconnect.
 * IsReAuthenticating is a static two-second guard against repeated authentication.
 * isCreateRoleTime marks character creation, so a disconnect during it still shows the reconnect
 * prompt.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using protocol.v2;

public class LogonMode : GameMode
{
    /// <summary>
    /// Set by Login and cleared by ResetAuth two seconds later; ReAuthenticate returns early while
    /// it is true.
    /// </summary>
    public static bool IsReAuthenticating = false;

    static bool isInit = false;

    WorldInfoProto worldInfoProto;

    void Awake()
    {
        if (isInit)
        {
            return;
        }
    }

    public override void Start()
    {
        isInit = true;
    }

    public override void PLayBackgroundMusic(bool start, string musicName)
    {
        base.PLayBackgroundMusic(start, musicName);
        if (start)
        {
            currentBackgroundMusic = AudioManager.PlayCycle(musicName);
        }
    }

    public override void OnEnable()
    {
        GameBackend.loginEvent += OnLoginAnswer;
        GameBackend.welcomeEvent += OnWelcomNotify;
        GameBackend.CreateNewCharacterEvent += OnCreateNewCharacter;
        GameBackend.createRoleEvent += OnCreateRoleEvent;
        GameBackend.worldLoginEvent += OnWorldLoginEvent;
        GameBackend.logoutWorldEvent += OnLogoutWorldEvent;
    }

    public override void OnDisable()
    {
        GameBackend.loginEvent -= OnLoginAnswer;
        GameBackend.welcomeEvent -= OnWelcomNotify;
        GameBackend.CreateNewCharacterEvent -= OnCreateNewCharacter;
        GameBackend.createRoleEvent -= OnCreateRoleEvent;
        GameBackend.worldLoginEvent -= OnWorldLoginEvent;
        GameBackend.logoutWorldEvent -= OnLogoutWorldEvent;
    }

    void OnWorldLoginEvent(WorldLoginAnswer obj)
    {
        // Only state 1 is handled. After a two-second loading screen, it reconnects with the
        // stored world info, or logs out of the platform if none was ever stored.
        if (obj.state == 1)
        {
            LoadingUIManager.showLoading();
            Countdown.DelayHappen(2, delegate() {

                LoadingUIManager.closeLoading(true);
                if (worldInfoProto == null)//判断如果世界服返回过来的数据没有
                {
                    PlatformManager.Current.Logout(true);
                }
                else
                {
                    OnConnectWorldServer(worldInfoProto);
                }
            },null);
        }
    }

    void OnCreateRoleEvent(CreateRoleAnswer obj)
    {
        isCreateRoleTime = false;
    }

    /// <summary>
    /// True from the create-character notification until the create-role answer; while true,
    /// OnNeedReconnect shows the reconnect prompt even in this mode.
    /// </summary>
    bool isCreateRoleTime = false;
    void OnCreateNewCharacter()
    {
        isCreateRoleTime = true;
        CreateCharacterUI.ShowUI();
    }

    public void ReAuthenticate(bool autoLogin = false)
    {
        if (IsReAuthenticating)
        {
            Debug.Log("Platform Is In Authencitating......");
            return;
        }
        if (PlatformManager.PlatformName == PlatformNameEnum.Local )
        {
            LoginUI.ShowUI(autoLogin);
        }
        else
        {
            LoginUI.ShowUI( autoLogin);
        }
    }

    public void Login()
    {
        // The flag is cleared on a timer, not when authentication answers.
        IsReAuthenticating = true;
        PlatformManager.Current.Login(OnPlatformAuthenticate);
        StartCoroutine(ResetAuth());
    }
    void OnPlatformAuthenticate(bool result)
    {
        if (!result)
        {
            LoadingIndicator.Hide();
            PriteNor.Debugger.LogWarning(L10N.Localize("平台授权失败"));
        }
        else
        {
            ServerListUI.ShowUI();
        }
    }
    IEnumerator ResetAuth()
    {
        yield return new WaitForSeconds(2.0f);
        IsReAuthenticating = false;
    }
    void OnWelcomNotify()
    {
        PlatformManager.Current.GameServerValidation();
    }

    public void TryLoginRegionServer()
    {
        // Works on the current mode instance, not necessarily this one; if the current mode is not
        // a LogonMode, mode is null.
        LogonMode mode = GameMode.currentMode as LogonMode;
        if (PlatformManager.Current.IsLogin)
        {
            // A negative server status stops here, with no message shown.
            if (GameConfig.loginServerInfo.Status < 0)
            {
                return;
            }
            mode.ConnectLoginServer();
        }
        else
        {
            mode.ReAuthenticate();
        }
    }

    public void ConnectLoginServer()
    {
        // The error callback is swapped to a no-op before Close, so the old handler is not reached
        // by anything the close reports; the real handler is installed afterwards.
        NetworkLayer.Instance.networkErrorCallback = (err) => { };
        NetworkLayer.Instance.Close();

        NetworkLayer.Instance.networkErrorCallback = OnRegionServerError;
        LoadingIndicator.Show();
        // Timeout: the indicator is hidden after 30 seconds even if no answer arrives.
        StartCoroutine(HideLoadingDelay(30.0f));

        // Random.Range with ints excludes the upper bound, so with 3 entries index is 0, 1 or 2.
        // An empty list would make the indexing below throw.
        int index = UnityEngine.Random.Range(0, GameConfig.loginServerInfo.loadBalancingList.Count);
        Debug.Log(string.Format("logon server[{0}:{1}] conecting....", GameConfig.loginServerInfo.loadBalancingList[index].IP, GameConfig.loginServerInfo.loadBalancingList[index].Port));
        NetworkLayer.Instance.Connect(GameConfig.loginServerInfo.loadBalancingList[index].IP, GameConfig.loginServerInfo.loadBalancingList[index].Port, OnRegionServerConnected);
    }

    void OnRegionServerError(string error)
    {
        MessageBox.Prompt(L10N.Localize("服务器连接失败，请重试"));
        LoadingIndicator.Hide();
    }

    IEnumerator HideLoadingDelay(float time)
    {
        yield return new WaitForSeconds(time);
        LoadingIndicator.Hide();
    }

    void OnRegionServerConnected(bool result)
    {
        if (!result)
        {
            LoadingIndicator.Hide();
            MessageBox.Prompt(L10N.Localize("连接登录服错误"));
        }
        else
        {
            // A successful connection goes straight to server validation, the same step a welcome
            // notification triggers.
            OnWelcomNotify();
        }
    }

    void OnLoginAnswer(bool result, WorldInfoProto worldInfoProto)
    {
        if (result)
        {
            OnConnectWorldServer(worldInfoProto);
        }
        else
        {
            LoginUI.ShowUI(false);
        }
    }

    public void OnConnectWorldServer(WorldInfoProto _worldInfoProto)
    {
        // Stored so that OnWorldLoginEvent can reconnect with it later.
        this.worldInfoProto = _worldInfoProto;
        NetworkLayer.Instance.networkErrorCallback = (string err) => { };
        NetworkLayer.Instance.Close();
        // A failed connection is ignored here; only success installs the reconnect handler and
        // requests world login.
        NetworkLayer.Instance.Connect(worldInfoProto.ip, worldInfoProto.port, (bool result) =>
        {
            if (result)
            {
                NetworkLayer.Instance.networkErrorCallback = (string erro) => {
                    OnNeedReconnect();
                };
                GameBackend.RequestLoginWorld();
            }
        });
    }
    /// <summary>
    /// 网络断开重连逻辑
    /// </summary>
    public void OnNeedReconnect()
    {
        // While on the login screen and not creating a character, a disconnect only hides the
        // indicator and shows no prompt.
        if (GameMode.currentMode != null && GameMode.currentMode is LogonMode && !isCreateRoleTime)
        {
            LoadingIndicator.Hide(false);

            return;
        }
        LoadingIndicator.Hide();
        // The error callback is replaced before the prompt. Confirming logs out of the platform,
        // and cancelling does nothing more.
        NetworkLayer.Instance.networkErrorCallback = NetworkLayer.Instance.NullErrorCallback;

        MessageBox.MsgBox(L10N.Localize("网络断开，点击重新连接？"), null, false, delegate(bool ok)
        {
            if (ok)
            {
                PlatformManager.Current.Logout(true);
            }
        }, 0f, BoxType.System);
    }
}

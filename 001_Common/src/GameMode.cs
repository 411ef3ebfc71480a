/*
 * Base for the client's top-level game modes, with at most one current at a time: ChangeGameMode
 * destroys the previous mode's GameObject and creates a persistent one for the new mode.
 * Subclasses override the lifecycle and UI hooks. The base keeps shared background-music control,
 * data reset through DataPool and cleanAllDataEvent, and the logout path that returns to
 * LogonMode.
 */
using UnityEngine;


public abstract class GameMode : MonoBehaviour
{
    public static System.Action cleanAllDataEvent;
    public static GameObject currentBackgroundMusic;


    public static GameMode currentMode
    {
        get;
        private set;
    }

    public static T ChangeGameMode<T>() where T : GameMode
    {
        if (currentMode != null)
        {
            // Destroy takes effect at the end of the frame, so a mode that calls this on itself,
            // as ExitAccount does, can finish its current method.
            Destroy(currentMode.gameObject);
        }
        var go = new GameObject(typeof(T).ToString());
        DontDestroyOnLoad(go);
        T m = go.AddComponent<T>();
        currentMode = m;
        return m;
    }

    static MsgSelectHandler oc;

    public virtual void Init()
    {

    }

    public virtual void Start()
    {
    }

    public virtual void OnEnable()
    {
    }

    public virtual void OnDisable()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void InitUI()
    {
    }

    public virtual void ShowScene(bool show)
    {
    }

    public virtual void PLayBackgroundMusic(bool start, string musicName)
    {
        // The base only destroys the current music object and does not start musicName.
        if (currentBackgroundMusic != null)
        {
            Destroy(currentBackgroundMusic);
        }
    }

    public virtual void SetBackgroundMusicVolume(float volume, bool destroy = false)
    {
        if (currentBackgroundMusic != null)
        {
            // With destroy set, the music object is removed and the volume change is skipped;
            // otherwise the object must carry an AudioSource.
            if (destroy)
            {
                if (currentBackgroundMusic != null)
                {
                    Destroy(currentBackgroundMusic);
                }
                return;
            }
            var source = currentBackgroundMusic.GetComponent<AudioSource>();
            if (source.volume != volume)
            {
                source.volume = volume;
            }
        }
    }

    public void CleanAllData()
    {
        // The pool is reset before subscribers run, so handlers that read DataPool.Instance see a
        // fresh instance.
        DataPool.Instance.Clear();

        if (cleanAllDataEvent != null)
        {
            cleanAllDataEvent();
        }
    }

    /// <summary>
    /// 子类接收游戏随时断网事件
    /// </summary>
    public virtual void OnLogoutWorldEvent(string obj)
    {
        MessageBox.MsgBox(L10N.Localize(obj), null, false, okClick =>
        {
            if (okClick)
            {
                // 退回登录
                PlatformManager.Current.Logout(true);
            }
        });
    }

    /// <summary>
    /// Order matters: the logout request goes out before the connection closes, and data is cleared
    /// while currentMode is still the old mode. Only then is LogonMode created and asked to
    /// re-authenticate with netReconnect.
    /// </summary>
    public void ExitAccount(bool netReconnect)
    {
        // 退出前 关闭socket
        GameBackend.RequestLogoutWorld();
        NetworkLayer.Instance.Close();
        // 清空数据 好友 背包等
        currentMode.CleanAllData();
        // 重置是否在线
        LogonMode.IsReAuthenticating = false;
        // 退回登录
        var mode = ChangeGameMode<LogonMode>();
        mode.ReAuthenticate(netReconnect);
    }

    public WorldMode GetWorldMode()
    {
        // Logs an error and returns null for any mode other than WorldMode, so callers must check
        // the result.
        if (currentMode is WorldMode)
        {
            return (WorldMode)currentMode;
        }
        Debug.LogError("不对应当前mode");
        return null;
    }

    public static void SetSceneActive(bool active)
    {
        if (currentMode != null)
            currentMode.ShowScene(active);
    }

    public virtual void OnMusicStartPlay(AudioSource mainMusic, string currentMusicName)
    {

    }

}

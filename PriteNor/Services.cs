// The maker's framework: small engine-side services (coroutines off any screen, the loading overlay, settings, logging, messages).
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// Runs coroutines on a hidden root object that outlives screens; made again once it is gone from the scene.
public class CoroutineManager : MonoBehaviour
{
    static CoroutineManager runner;

    public static Coroutine Add(IEnumerator routine)
    {
        if (!runner || GameObject.Find("/_CoroutineManager") != runner.gameObject)
        {
            var go = new GameObject("_CoroutineManager") { hideFlags = HideFlags.HideAndDontSave };
            DontDestroyOnLoad(go);
            runner = go.AddComponent<CoroutineManager>();
        }
        return runner.StartCoroutine(routine);
    }
}

// The blocking "loading" overlay: Show(timeout, delay) appears after delay seconds and hides itself
// after timeout seconds (0 = stays until Hide).
public class LoadingIndicator : MonoBehaviour
{
    static LoadingIndicator current;
    GameObject view;
    float showAt, hideAt;
    bool on;

    public static void Show(float timeout = 0, float delay = 0)
    {
        if (!current || GameObject.Find("/_LoadingIndicator") != current.gameObject)
        {
            var go = new GameObject("_LoadingIndicator");
            DontDestroyOnLoad(go);
            current = go.AddComponent<LoadingIndicator>();
            current.view = new GameObject("LoadingIndicator");
            current.view.transform.SetParent(go.transform, false);
        }
        current.on = true;
        current.showAt = Time.realtimeSinceStartup + delay;
        current.hideAt = timeout > 0 ? current.showAt + timeout : float.MaxValue;
        current.Update();
    }

    public static void Hide(bool immediately = false)
    {
        if (!current) return;
        current.on = false;
        current.view.SetActive(false);
    }

    void Update()
    {
        float now = Time.realtimeSinceStartup;
        if (on && now >= hideAt) Hide();
        else view.SetActive(on && now >= showAt);
    }
}

namespace PriteNor
{
    public static class EngineSetting
    {
        public static string CLICK_EFFECT => "prefabs/ClickEffect";
        public static string DEFAULT_FONT { get; set; } = "Font/msyh";
        public static string GUI_ROOT_PATH { get; set; } = "";
    }

    // Scene streaming is not used by this build; the events are kept for screens that listen to them.
    public static class StreamingSceneManager
    {
        public static event Action SceneLoading, SceneLoaded;
    }

    public static class Debugger
    {
        static string F(string f, object[] a) => a == null || a.Length == 0 ? f : string.Format(f, a);
        public static void Log(string format, params object[] args) => Debug.Log(F(format, args));
        public static void LogWarning(string format, params object[] args) => Debug.LogWarning(F(format, args));
        public static void LogError(string format, params object[] args) => Debug.LogError(F(format, args));
        public static void LogException(Exception e) => Debug.LogException(e);
    }

    // Named messages from the native side (e.g. "PhotoOpened" with the picked file's path).
    public static class Messenger<T>
    {
        static readonly Dictionary<string, Action<T>> listeners = new Dictionary<string, Action<T>>();
        public static void AddListener(string name, Action<T> handler)
        {
            listeners.TryGetValue(name, out var h);
            listeners[name] = h + handler;
        }
        public static void Broadcast(string name, T arg)
        {
            if (listeners.TryGetValue(name, out var h) && h != null) h(arg);
        }
    }
}

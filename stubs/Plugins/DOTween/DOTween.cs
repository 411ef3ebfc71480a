// Stands in for DOTween (DG.Tweening, its UI module and DG.Tweening.Core): tweens stepped by the player loop.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening
{
    using DG.Tweening.Core;

    public delegate void TweenCallback();
    public enum Ease { OutQuad, Linear, InSine, InCubic }
    public enum LoopType { Restart, Yoyo }

    public class Tween
    {
        internal float duration, delay, elapsed;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal TweenCallback onStart, onComplete;
        internal bool started, killed;
        internal Action init;
        internal Action<float> apply;
        internal GameObject link;

        static readonly List<Tween> live = new List<Tween>();
        static GameObject runner;

        internal static Tweener Add(float duration, Action init, Action<float> apply)
        {
            if (runner == null || GameObject.Find(runner.name) != runner)
            {
                live.Clear();
                runner = new GameObject("[DOTween]");
                runner.hideFlags = HideFlags.HideAndDontSave;
                UnityEngine.Object.DontDestroyOnLoad(runner);
                runner.AddComponent<DOTweenRunner>();
            }
            var t = new Tweener { duration = duration, init = init, apply = apply };
            live.Add(t);
            return t;
        }

        internal static void StepAll(float dt)
        {
            foreach (var t in live.ToArray())
                if (!t.killed) t.Step(dt);
            live.RemoveAll(t => t.killed);
        }

        void Step(float dt)
        {
            if ((object)link != null && link == null) { killed = true; return; }
            elapsed += dt;
            if (elapsed < delay) return;
            if (!started)
            {
                started = true;
                if (!Safe(init)) return;
                Call(onStart);
            }
            float t = elapsed - delay;
            bool done = loops >= 0 && (duration <= 0 || t >= duration * loops);
            int loop = done ? Math.Max(loops - 1, 0) : (int)(t / duration);
            float f = done ? 1f : (t - loop * duration) / duration;
            if (loopType == LoopType.Yoyo && loop % 2 == 1) f = 1f - f;
            if (!Safe(() => apply(Eased(f)))) return;
            if (done) { killed = true; Call(onComplete); }
        }

        float Eased(float f)
        {
            switch (ease)
            {
                case Ease.Linear: return f;
                case Ease.InSine: return 1f - (float)Math.Cos(f * Math.PI / 2);
                case Ease.InCubic: return f * f * f;
                default: return f * (2f - f);
            }
        }

        // As the library's safe mode: a tween whose target is gone is killed quietly.
        bool Safe(Action a)
        {
            try { a(); return true; }
            catch (Exception) { killed = true; return false; }
        }

        internal void Finish()
        {
            if (killed) return;
            killed = true;
            if (!started) { started = true; Safe(init); Call(onStart); }
            if (Safe(() => apply(loopType == LoopType.Yoyo && loops % 2 == 0 ? 0f : 1f))) Call(onComplete);
        }

        static void Call(TweenCallback c)
        {
            try { c?.Invoke(); }
            catch (Exception e) { Debug.LogException(e); }
        }
    }

    public class Tweener : Tween { }

    class DOTweenRunner : MonoBehaviour
    {
        /// <summary>
        /// Every tween is stepped by scaled frame time in Update; the library can also run tweens
        /// in late or fixed updates or manually, which this runner never does.
        /// </summary>
        void Update() { Tween.StepAll(Time.deltaTime); }
    }

    public static class DOTween
    {
        static Tweener Float(Func<float> get, Action<float> set, float to, float d)
        {
            float from = 0;
            return Tween.Add(d, () => from = get(), e => set(from + (to - from) * e));
        }

        internal static Tweener Vector(Func<Vector3> get, Action<Vector3> set, Vector3 to, float d)
        {
            Vector3 from = default;
            return Tween.Add(d, () => from = get(), e => set(Vector3.Lerp(from, to, e)));
        }

        internal static Tweener Colour(Func<Color> get, Action<Color> set, Color to, float d, bool alphaOnly)
        {
            Color from = default;
            return Tween.Add(d, () => from = get(), e =>
            {
                Color c = alphaOnly ? from : new Color(from.r + (to.r - from.r) * e, from.g + (to.g - from.g) * e, from.b + (to.b - from.b) * e, from.a);
                c.a = from.a + (to.a - from.a) * e;
                set(c);
            });
        }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Float(() => getter(), v => setter(v), endValue, duration);
        }

        public static Tweener To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
        {
            return Float(() => getter(), v => setter((int)Math.Round(v)), endValue, duration);
        }

        public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration)
        {
            return Float(() => startValue, v => setter(v), endValue, duration);
        }

        public static Tweener ToAlpha(DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
        {
            return Colour(() => getter(), c => setter(c), new Color(0, 0, 0, endValue), duration, true);
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTween.Vector(() => target.position, v => target.position = snapping ? Snap(v) : v, endValue, duration);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            float from = 0;
            return Tween.Add(duration, () => from = target.localPosition.y, e =>
            {
                Vector3 p = target.localPosition;
                p.y = from + (endValue - from) * e;
                if (snapping) p.y = (float)Math.Round(p.y);
                target.localPosition = p;
            });
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return DOTween.Vector(() => target.localScale, v => target.localScale = v, new Vector3(endValue, endValue, endValue), duration);
        }

        public static Tweener DOBlendableScaleBy(this Transform target, Vector3 byValue, float duration)
        {
            Vector3 done = Vector3.zero;
            return DOTween.Vector(() => Vector3.zero, v => { target.localScale = target.localScale + (v - done); done = v; }, byValue, duration);
        }

        static Vector3 Snap(Vector3 v)
        {
            return new Vector3((float)Math.Round(v.x), (float)Math.Round(v.y), (float)Math.Round(v.z));
        }
    }

    public static class DOTweenModuleUI
    {
        public static Tweener DOColor(this Image target, Color endValue, float duration)
        {
            return DOTween.Colour(() => target.color, c => target.color = c, endValue, duration, false);
        }

        public static Tweener DOColor(this Text target, Color endValue, float duration)
        {
            return DOTween.Colour(() => target.color, c => target.color = c, endValue, duration, false);
        }

        public static Tweener DOFade(this Image target, float endValue, float duration)
        {
            return DOTween.Colour(() => target.color, c => target.color = c, new Color(0, 0, 0, endValue), duration, true);
        }
    }

    public static class TweenExtensions
    {
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null) return;
            if (complete) t.Finish();
            t.killed = true;
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween { t.onStart = action; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetLink<T>(this T t, GameObject gameObject) where T : Tween { t.link = gameObject; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops; t.loopType = loopType; return t; }
        /// <summary>
        /// The flag is ignored here, so such a tween still follows Time.timeScale, unlike the
        /// library, which then steps it on unscaled time.
        /// </summary>
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { return t; }
    }
}

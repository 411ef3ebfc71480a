// Stands in for the Unity engine: the host-side player loop (not a Unity API). It runs frames, in real
// time for the example or stepped by a test, and turns typed lines into touches, keys and a screen dump.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class EngineHost
    {
        public static string DataPath = Path.GetFullPath("Data");
        public static string StreamingAssetsPath = Path.GetFullPath("StreamingAssets");
        public static string PersistentDataPath = Path.Combine(Path.GetTempPath(), "engine-persistent");
        public static string TemporaryCachePath = Path.Combine(Path.GetTempPath(), "engine-cache");
        public static string ResourcesPath = Path.GetFullPath("Resources");
        // key=value lines read by the stand-in Android activity (see Android.cs).
        public static string AndroidSettingsPath = Path.GetFullPath("android.txt");
        public static RuntimePlatform Platform = RuntimePlatform.LinuxPlayer;
        public static TextWriter Log = Console.Out;
        public static bool QuitRequested;
        public static int FrameCount => frame;
        // http:// requests still running (they finish in real time; a test may wait for 0 before stepping).
        public static int PendingWebRequests => WWW.pending;

        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly Dictionary<string, Object> resourceCache = new Dictionary<string, Object>();
        internal static readonly ConcurrentQueue<Action> mainThread = new ConcurrentQueue<Action>();
        static readonly List<(Object obj, float at)> doomed = new List<(Object, float)>();
        static readonly Dictionary<(Type, string, int), MethodInfo> messages = new Dictionary<(Type, string, int), MethodInfo>();
        static HashSet<KeyCode> keysNext = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static int frame;

        public static void Reset()
        {
            roots.Clear(); routines.Clear(); doomed.Clear(); resourceCache.Clear();
            while (mainThread.TryDequeue(out _)) { }
            keysNext.Clear(); keysDown.Clear();
            PlayerPrefs.cache = null;
            EventSystem.current = null;
            frame = 0; Time.time = Time.deltaTime = Time.realtimeSinceStartup = 0;
            QuitRequested = false;
            AndroidJavaObject.Paid = false;
        }

        // One frame: queued answers, Start, Update, coroutines, LateUpdate, end-of-frame coroutines, destroys.
        public static void Step(float deltaSeconds)
        {
            // Unlike Unity's player loop, a frame here has no FixedUpdate, no physics step and no
            // rendering. Only the calls named above run.
            frame++;
            // realtimeSinceStartup grows by the same step as time, so in a stepped test it is
            // simulated time. In Unity it follows the wall clock, and there is no timeScale here
            // to set the two apart.
            Time.deltaTime = deltaSeconds; Time.time += deltaSeconds; Time.realtimeSinceStartup += deltaSeconds;
            keysDown = keysNext; keysNext = new HashSet<KeyCode>();
            while (mainThread.TryDequeue(out var a)) Guard(a);
            foreach (var mb in Behaviours())
                if (!mb.started && Live(mb)) { mb.started = true; Call(mb, "Start"); }
            foreach (var mb in Behaviours()) if (mb.started && Live(mb)) Call(mb, "Update");
            RunRoutines(false);
            foreach (var mb in Behaviours()) if (mb.started && Live(mb)) Call(mb, "LateUpdate");
            RunRoutines(true);
            foreach (var d in doomed.ToArray()) if (d.at <= Time.time) { doomed.Remove(d); DestroyNow(d.obj); }
            keysDown.Clear();
        }

        // Runs frames in real time at Application.targetFrameRate (30 if unset) while keepRunning answers
        // true and Application.Quit was not called; lines read from input are run through Execute.
        public static void RunRealtime(Func<bool> keepRunning, TextReader input = null, TextWriter output = null)
        {
            var lines = new ConcurrentQueue<string>();
            if (input != null)
                new Thread(() => { string l; while ((l = input.ReadLine()) != null) lines.Enqueue(l); }) { IsBackground = true }.Start();
            var sw = Stopwatch.StartNew();
            double last = 0;
            while (!QuitRequested && keepRunning())
            {
                while (lines.TryDequeue(out var l)) (output ?? Console.Out).WriteLine(Execute(l));
                double now = sw.Elapsed.TotalSeconds;
                Step((float)(now - last));
                last = now;
                double frameTime = 1.0 / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 30);
                double wait = last + frameTime - sw.Elapsed.TotalSeconds;
                if (wait > 0) Thread.Sleep(TimeSpan.FromSeconds(wait));
            }
        }

        // Sends OnApplicationPause(paused) to every active behaviour, as the phone does on leaving/returning.
        public static void Pause(bool paused) { foreach (var mb in Behaviours()) Call(mb, "OnApplicationPause", paused); }

        // Typed lines: "tap <path>", "type <path> <text>", "drag <path>", "key <KeyCode>", "pause", "resume",
        // "screen". A path with spaces is written in double quotes. Returns the text to print.
        public static string Execute(string line)
        {
            try
            {
                line = line.Trim();
                int sp = line.IndexOf(' ');
                string cmd = sp < 0 ? line : line.Substring(0, sp), rest = sp < 0 ? "" : line.Substring(sp + 1).Trim();
                switch (cmd)
                {
                    case "screen": return ScreenText();
                    case "key": Key((KeyCode)Enum.Parse(typeof(KeyCode), rest, true)); return "key " + rest;
                    case "tap": return "tapped " + PathOf(Tap(Unquote(rest, out _)));
                    case "drag": return "dragged " + PathOf(Drag(Unquote(rest, out _)));
                    case "pause":
                    case "resume": Pause(cmd == "pause"); return cmd + "d";
                    case "type":
                        string path = Unquote(rest, out string text);
                        return "typed into " + PathOf(Type(path, text));
                    case "": return "";
                    default: return "unknown command: " + cmd + " (tap <path> | type <path> <text> | drag <path> | key <KeyCode> | pause | resume | screen)";
                }
            }
            catch (Exception e) { return "error: " + e.Message; }
        }

        static string Unquote(string s, out string rest)
        {
            int end = s.StartsWith("\"") ? s.IndexOf('"', 1) : s.IndexOf(' ');
            if (end < 0) end = s.Length;
            string first = s.StartsWith("\"") ? s.Substring(1, end - 1) : s.Substring(0, end);
            rest = end + 1 < s.Length ? s.Substring(end + 1).TrimStart() : "";
            return first;
        }

        // A pointer down, up and click at the object, as the engine's input module sends them for a finger.
        public static GameObject Tap(string path)
        {
            var g = Resolve(path);
            // No raycast is made and the event's position is the screen origin; the target comes
            // from the path. No pointer-enter or pointer-exit is sent, while Unity's input module
            // raycasts the finger's screen position and sends them.
            var ev = new PointerEventData(EventSystem.current) { position = Vector2.zero, pressPosition = Vector2.zero, eligibleForClick = true, clickCount = 1, clickTime = Time.time };
            ev.rawPointerPress = g;
            var pressed = ExecuteEvents.ExecuteHierarchy(g, ev, ExecuteEvents.pointerDownHandler) ?? ExecuteEvents.Handler<IPointerClickHandler>(g);
            ev.pointerPress = pressed;
            ExecuteEvents.Run(pressed, ev, ExecuteEvents.pointerUpHandler);
            if (pressed != null && pressed == ExecuteEvents.Handler<IPointerClickHandler>(g))
                ExecuteEvents.Run(pressed, ev, ExecuteEvents.pointerClickHandler);
            return g;
        }

        // A finger's swipe that ends at the object: begin-drag, drag and end-drag, each to the nearest object
        // up the hierarchy that handles it; pointerEnter is the object the swipe ends on.
        public static GameObject Drag(string path)
        {
            var g = Resolve(path);
            var ev = new PointerEventData(EventSystem.current) { pointerEnter = g, rawPointerPress = g, dragging = true };
            ev.pointerDrag = ExecuteEvents.ExecuteHierarchy(g, ev, ExecuteEvents.beginDragHandler);
            // Unlike Unity's input module, no pointer down, pointer up, initialize-potential-drag
            // or drop is sent, and there is no drag threshold. Drag and end-drag each walk up from
            // the object on their own, while Unity sends them to the object that took begin-drag.
            ExecuteEvents.ExecuteHierarchy(g, ev, ExecuteEvents.dragHandler);
            ev.dragging = false;
            ExecuteEvents.ExecuteHierarchy(g, ev, ExecuteEvents.endDragHandler);
            return g;
        }

        // Fills the InputField at the path: its change event fires, then its end-edit event.
        public static GameObject Type(string path, string text)
        {
            var g = Resolve(path);
            var f = g.Get(typeof(InputField)) as InputField ?? throw new InvalidOperationException("no InputField at " + PathOf(g));
            f.text = text;
            f.onEndEdit.Invoke(f.text);
            return g;
        }

        // Input.GetKeyDown(key) answers true during the next frame.
        public static void Key(KeyCode key) => keysNext.Add(key);

        // Every active object by path, with the text it shows.
        public static string ScreenText()
        {
            var sb = new StringBuilder();
            foreach (var g in ActiveObjects())
            {
                sb.Append(PathOf(g));
                foreach (var c in g.comps)
                {
                    if (c is Text t && !string.IsNullOrEmpty(t.text)) sb.Append(" \"").Append(t.text.Replace("\n", "\\n")).Append('"');
                    if (c is InputField f) sb.Append(" [input \"").Append(f.text).Append("\"]");
                    if (c is Toggle o) sb.Append(o.isOn ? " [on]" : " [off]");
                    if (c is Button) sb.Append(" [button]");
                }
                sb.Append('\n');
            }
            return sb.ToString();
        }

        // An object that shares its name with active siblings is written "name[n]", the n-th of them (from 1).
        public static string PathOf(GameObject g)
        {
            var same = (g.transform.up == null ? roots : g.transform.up.kids.Select(k => k.go)).Where(x => x.name == g.name && x.activeInHierarchy).ToList();
            string seg = same.Count > 1 ? g.name + "[" + (same.IndexOf(g) + 1) + "]" : g.name;
            return g.transform.up == null ? seg : PathOf(g.transform.up.go) + "/" + seg;
        }

        // Finds the active object at a hierarchy path "Root/Child/Grandchild". The path may also be only
        // the last segments ("Child/Grandchild", "Grandchild") when they name one object; "..." in a path
        // stands for any number of segments ("LoginUI/.../LoginBtn"); a leading "/" anchors at a root;
        // "name[n]" picks the n-th of same-named siblings ("name[1]" a lone one too), and a plain "name" stands for any of them.
        public static GameObject Resolve(string path)
        {
            var pat = path.Trim().Split('/').ToList();
            if (pat[0] == "") pat.RemoveAt(0); else pat.Insert(0, "...");
            var hits = ActiveObjects().Where(g => Match(pat, 0, PathOf(g).Split('/'), 0)).ToList();
            if (hits.Count == 1) return hits[0];
            var exact = hits.Where(g => PathOf(g) == path.Trim('/')).ToList();
            if (exact.Count == 1) return exact[0];
            if (hits.Count == 0) throw new InvalidOperationException("no active object at " + path);
            throw new InvalidOperationException("ambiguous path " + path + ": " + string.Join(", ", hits.Take(5).Select(PathOf)));
        }

        static bool Match(List<string> p, int i, string[] s, int j)
        {
            if (i == p.Count) return j == s.Length;
            if (p[i] == "...") return Match(p, i + 1, s, j) || (j < s.Length && Match(p, i, s, j + 1));
            return j < s.Length && (p[i] == s[j] || p[i] == s[j] + "[1]" || s[j].EndsWith("]") && s[j].StartsWith(p[i] + "[")) && Match(p, i + 1, s, j + 1);
        }

        internal static IEnumerable<GameObject> ActiveObjects()
        {
            var l = new List<GameObject>();
            foreach (var r in roots.ToArray()) Walk(r.transform, l);
            return l;
        }
        static void Walk(Transform t, List<GameObject> l)
        {
            if (!t.go.activeInHierarchy) return;
            l.Add(t.go);
            foreach (var k in t.kids) Walk(k, l);
        }

        static List<MonoBehaviour> Behaviours()
        {
            var l = new List<MonoBehaviour>();
            foreach (var g in ActiveObjects()) foreach (var c in g.comps) if (c is MonoBehaviour mb) l.Add(mb);
            return l;
        }
        static bool Live(MonoBehaviour mb) => !mb.destroyed && mb.enabled && mb.go.activeInHierarchy;

        static void Guard(Action a)
        {
            try { a(); } catch (Exception e) { Debug.LogException(e); }
        }

        // Calls a message method by name (private ones too) on the behaviour, if its class declares it.
        internal static bool Call(MonoBehaviour mb, string name, params object[] args)
        {
            var t = mb.GetType();
            if (!messages.TryGetValue((t, name, args.Length), out var m))
            {
                for (var x = t; m == null && x != null && x != typeof(MonoBehaviour); x = x.BaseType)
                    m = x.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                        .FirstOrDefault(mi => mi.Name == name && mi.GetParameters().Length == args.Length);
                messages[(t, name, args.Length)] = m;
            }
            if (m == null) return false;
            try
            {
                // Any message method that returns an IEnumerator is run as a coroutine here. Unity
                // allows this for Start and some event messages, but not for Awake or Update.
                if (m.Invoke(mb, args) is IEnumerator e) StartCoroutine(mb, e);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            catch (Exception e) { Debug.LogException(e); }
            return true;
        }

        internal static void SendMessage(GameObject g, string method, object value)
        {
            foreach (var c in g.comps.ToArray())
                if (c is MonoBehaviour mb && !Call(mb, method, value)) Call(mb, method);
        }

        internal static void Activate(Component c)
        {
            if (!(c is MonoBehaviour mb) || mb.destroyed || !mb.go.activeInHierarchy) return;
            if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
            if (mb.enabled && !mb.destroyed && mb.go.activeInHierarchy) Call(mb, "OnEnable");
        }

        static void Deactivate(Component c)
        {
            if (!(c is MonoBehaviour mb)) return;
            if (mb.awoken && mb.enabled) Call(mb, "OnDisable");
            StopCoroutines(mb);
        }

        // Runs a change of active flag or parent and sends OnEnable/OnDisable to the objects it turns on or off.
        internal static void ChangeActive(GameObject root, Action change)
        {
            var before = new List<(GameObject g, bool on)>();
            Subtree(root.transform, before);
            change();
            foreach (var (g, on) in before)
                if (g.activeInHierarchy != on)
                    foreach (var c in g.comps.ToArray()) if (on) Deactivate(c); else Activate(c);
        }
        static void Subtree(Transform t, List<(GameObject, bool)> l)
        {
            l.Add((t.go, t.go.activeInHierarchy));
            foreach (var k in t.kids) Subtree(k, l);
        }

        internal static void ScheduleDestroy(Object o, float delay)
        {
            if (o != null) doomed.Add((o, Time.time + delay));
        }

        internal static void DestroyNow(Object o)
        {
            if (o == null) return;
            if (o is GameObject g)
            {
                var all = new List<(GameObject g, bool on)>();
                Subtree(g.transform, all);
                foreach (var (x, on) in all)
                    foreach (var c in x.comps.ToArray()) if (on) Deactivate(c); else StopCoroutines(c as MonoBehaviour);
                foreach (var (x, _) in all)
                {
                    foreach (var c in x.comps.ToArray()) if (c is MonoBehaviour mb && mb.awoken) Call(mb, "OnDestroy");
                    foreach (var c in x.comps) c.destroyed = true;
                    x.destroyed = true;
                }
                if (g.transform.up != null) g.transform.up.kids.Remove(g.transform); else roots.Remove(g);
            }
            else if (o is Transform) DestroyNow(((Component)o).go);
            else if (o is Component c)
            {
                if (c.go.activeInHierarchy) Deactivate(c); else StopCoroutines(c as MonoBehaviour);
                if (c is MonoBehaviour mb && mb.awoken) Call(mb, "OnDestroy");
                c.go.comps.Remove(c);
                c.destroyed = true;
            }
            else o.destroyed = true;
        }

        // Instantiate: a game object (or a component's object) is copied with its whole hierarchy;
        // component fields that point into the copied hierarchy are pointed at the copies.
        internal static Object Clone(Object original, Transform parent)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            if (!(original is GameObject) && !(original is Component))
            {
                var copy = original.ShallowCopy();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var src = original as GameObject ?? ((Component)original).go;
            var map = new Dictionary<object, object>();
            var made = new List<GameObject>();
            var dst = CopyTree(src.transform, map, made);
            dst.name = src.name + "(Clone)";
            foreach (var pair in map.ToArray())
                if (pair.Value is Component c && !(c is Transform)) Remap(c, map);
            roots.Remove(dst);
            if (parent != null) { dst.transform.up = parent.transform; parent.kids.Add(dst.transform); }
            else roots.Add(dst);
            foreach (var g in made)
                if (g.activeInHierarchy) foreach (var c in g.comps.ToArray()) Activate(c);
            return (Object)map[original];
        }

        static GameObject CopyTree(Transform t, Dictionary<object, object> map, List<GameObject> made)
        {
            var g = new GameObject(t.go.name, true) { IsPlaceholder = t.go.IsPlaceholder, layer = t.go.layer, self = t.go.self, tag = t.go.tag };
            made.Add(g);
            map[t.go] = g;
            var nt = (RectTransform)g.transform;
            var ot = t as RectTransform;
            nt.localPosition = t.localPosition; nt.localRotation = t.localRotation; nt.localScale = t.localScale;
            if (ot != null)
            {
                nt.anchoredPosition = ot.anchoredPosition; nt.anchorMax = ot.anchorMax; nt.anchorMin = ot.anchorMin;
                nt.offsetMax = ot.offsetMax; nt.offsetMin = ot.offsetMin; nt.pivot = ot.pivot; nt.sizeDelta = ot.sizeDelta;
            }
            map[t] = nt;
            foreach (var c in t.go.comps)
            {
                if (c is Transform || c.destroyed) continue;
                // MemberwiseClone copies every field, private and non-serialized ones too. Unity
                // copies only serialized fields and leaves the rest at their field initializers.
                var n = (Component)c.ShallowCopy();
                n.go = g;
                if (n is MonoBehaviour mb) { mb.awoken = false; mb.started = false; }
                g.comps.Add(n);
                map[c] = n;
            }
            foreach (var k in t.kids)
            {
                var kg = CopyTree(k, map, made);
                kg.transform.up = nt;
                nt.kids.Add(kg.transform);
            }
            g.isAsset = false;
            return g;
        }

        static void Remap(Component c, Dictionary<object, object> map)
        {
            for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    var v = f.GetValue(c);
                    if (v == null || f.IsInitOnly || f.FieldType.IsValueType) continue;
                    if (map.TryGetValue(v, out var n)) f.SetValue(c, n);
                    else if (v is Events.UnityEventBase) f.SetValue(c, Activator.CreateInstance(v.GetType()));
                }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) return null;
            if (!owner.go.activeInHierarchy)
            {
                Debug.LogWarning("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner, root = routine };
            c.stack.Push(routine);
            routines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour mb)
        {
            if ((object)mb != null) foreach (var c in routines) if (c.owner == (object)mb) c.done = true;
        }

        static void Advance(Coroutine c)
        {
            while (!c.done)
            {
                var top = c.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); c.done = true; break; }
                if (c.done) break;
                if (!more)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0) c.done = true;
                    continue;
                }
                var y = top.Current;
                if (y is IEnumerator inner) { c.stack.Push(inner); continue; }
                c.wait = y;
                c.frame = frame;
                c.until = y is WaitForSeconds w ? Time.time + w.s : y is WaitForSecondsRealtime r ? Time.realtimeSinceStartup + r.s : 0;
                break;
            }
        }

        static bool Ready(Coroutine c, bool endOfFrame)
        {
            if (c.wait is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame || c.frame >= frame) return false;
            switch (c.wait)
            {
                case WaitForSeconds _: return Time.time >= c.until;
                case WaitForSecondsRealtime _: return Time.realtimeSinceStartup >= c.until;
                case WWW w: return w.isDone;
                case AsyncOperation a: return a.isDone;
                case Coroutine k: return k.done;
                default: return true;
            }
        }

        static void RunRoutines(bool endOfFrame)
        {
            foreach (var c in routines.ToArray())
            {
                if (c.done) continue;
                if (!c.owner.go.activeInHierarchy || c.owner.destroyed) c.done = true;
                else if (Ready(c, endOfFrame)) Advance(c);
            }
            routines.RemoveAll(c => c.done);
        }

        internal static void Quit()
        {
            foreach (var mb in Behaviours()) Call(mb, "OnApplicationQuit");
            QuitRequested = true;
        }
    }
}

// Stands in for the Unity engine: objects, game objects, components, transforms, coroutines and time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    /// <summary>
    /// Only HideAndDontSave is defined here; Unity's HideFlags enum also has the single flags it
    /// combines and others.
    /// </summary>
    public enum HideFlags { HideAndDontSave = 61 }
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class Object
    {
        string objName = "";
        internal bool destroyed;
        public virtual string name { get => objName; set => objName = value; }
        public HideFlags hideFlags { get; set; }
        // True for a blank stand-in of art that is not shipped (and for objects made under one).
        public bool IsPlaceholder { get; set; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = (object)a == null || a.destroyed, bn = (object)b == null || b.destroyed;
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => o != null;
        public override string ToString() => name + " (" + GetType().Name + ")";

        public static void Destroy(Object o) => EngineHost.ScheduleDestroy(o, 0);
        public static void Destroy(Object o, float t) => EngineHost.ScheduleDestroy(o, t);
        public static void DestroyImmediate(Object o) => EngineHost.DestroyNow(o);
        /// <summary>
        /// allowDestroyingAssets is ignored here and any object is destroyed; Unity refuses to
        /// destroy an asset unless it is true.
        /// </summary>
        public static void DestroyImmediate(Object o, bool allowDestroyingAssets) => EngineHost.DestroyNow(o);
        /// <summary>
        /// An empty body here. In Unity this keeps the object alive when a new scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object o) { }
        public static Object Instantiate(Object original) => EngineHost.Clone(original, null);
        public static T Instantiate<T>(T original) where T : Object => (T)EngineHost.Clone(original, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)EngineHost.Clone(original, parent);
        internal Object ShallowCopy() => (Object)MemberwiseClone();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> comps = new List<Component>();
        internal bool self = true, isAsset;
        internal string tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        internal GameObject(string name, bool asset)
        {
            this.name = name;
            isAsset = asset;
            // Every object gets a RectTransform here, while Unity gives a new object a plain
            // Transform unless a UI component asks for a RectTransform.
            comps.Add(new RectTransform { go = this });
            if (!asset) EngineHost.roots.Add(this);
        }

        public GameObject gameObject => this;
        public Transform transform => (Transform)comps[0];
        public bool activeSelf => self;
        internal bool activeInHierarchy => !destroyed && !isAsset && self && (transform.up == null || transform.up.go.activeInHierarchy);
        public int layer { get; set; }

        public void SetActive(bool value)
        {
            if (value != self) EngineHost.ChangeActive(this, () => self = value);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        internal Component AddComponent(Type t)
        {
            if (typeof(Transform).IsAssignableFrom(t)) return transform;
            foreach (RequireComponent r in t.GetCustomAttributes(typeof(RequireComponent), true))
                if (!r.type.IsAbstract && Get(r.type) == null) AddComponent(r.type);
            var c = (Component)RuntimeHelpers.GetUninitializedObject(t);
            c.go = this;
            c.IsPlaceholder = IsPlaceholder;
            comps.Add(c);
            t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(c, null);
            if (activeInHierarchy) EngineHost.Activate(c);
            return c;
        }

        internal Component Get(Type t)
        {
            foreach (var c in comps) if (!c.destroyed && t.IsInstanceOfType(c)) return c;
            return null;
        }

        // On a placeholder, asking for a component it lacks adds one.
        internal Component GetOrAddOnPlaceholder(Type t)
        {
            var c = Get(t);
            if (c == null && IsPlaceholder && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract) c = AddComponent(t);
            return c;
        }

        public T GetComponent<T>() => GetOrAddOnPlaceholder(typeof(T)) is T t ? t : default;
        public T GetComponentInChildren<T>() => transform.GetComponentInChildren<T>();
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> result)
        {
            result.Clear();
            result.AddRange(transform.GetComponentsInChildren<T>(includeInactive));
        }

        // A name without '/' finds any active object of that name; a path finds its first segment
        // anywhere (or among roots if it starts with '/') and walks down by child names.
        public static GameObject Find(string name)
        {
            var segs = name.Split('/');
            int first = name.StartsWith("/") ? 1 : 0;
            foreach (var g in EngineHost.ActiveObjects())
            {
                if (g.name != segs[first] || (first == 1 && g.transform.up != null)) continue;
                var t = g.transform;
                for (int i = first + 1; i < segs.Length && t != null; i++) t = t.Child(segs[i], true);
                if (t != null) return t.go;
            }
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that no active object carries gives null in this stub. Unity gives null for an
            // unused tag that is defined, but throws for one that is not defined in the project.
            foreach (var g in EngineHost.ActiveObjects()) if (g.tag == tag) return g;
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        public override string name { get => go.name; set => go.name = value; }
        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public bool CompareTag(string tag) => go.tag == tag;
        public T GetComponent<T>() => go.GetComponent<T>();
        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            var all = GetComponentsInChildren<T>(includeInactive);
            // A placeholder stands for the engine's parts of a view, not for a game script in its children.
            return all.Length > 0 ? all[0] : go.IsPlaceholder && typeof(T).Assembly == typeof(Component).Assembly ? go.GetComponent<T>() : default;
        }
        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.up)
                if (t.go.activeInHierarchy && t.go.Get(typeof(T)) is T r) return r;
            return default;
        }
        public T[] GetComponents<T>()
        {
            var l = new List<T>();
            foreach (var c in go.comps) if (!c.destroyed && c is T t) l.Add(t);
            return l.ToArray();
        }
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        internal T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var l = new List<T>();
            Collect(transform, includeInactive, l);
            return l.ToArray();
        }
        static void Collect<T>(Transform t, bool inactive, List<T> l)
        {
            if (!inactive && !t.go.activeInHierarchy) return;
            foreach (var c in t.go.comps) if (!c.destroyed && c is T x) l.Add(x);
            foreach (var ch in t.kids) Collect(ch, inactive, l);
        }
        /// <summary>
        /// The options are ignored here. With RequireReceiver, Unity logs an error when no
        /// component has the method.
        /// </summary>
        public void SendMessage(string method, object value, SendMessageOptions options) => EngineHost.SendMessage(go, method, value);
    }

    public class Behaviour : Component
    {
        bool on = true;
        public bool enabled
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                if (this is MonoBehaviour mb && go.activeInHierarchy)
                {
                    if (value) EngineHost.Activate(mb); else EngineHost.Call(mb, "OnDisable");
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        public static void print(object message) => Debug.Log(message);
        public Coroutine StartCoroutine(IEnumerator routine) => EngineHost.StartCoroutine(this, routine);
        public void StopCoroutine(IEnumerator routine)
        {
            foreach (var c in EngineHost.routines) if (c.owner == this && c.root == routine) c.done = true;
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }
        // The engine stops by name only coroutines started by name; the game starts none that way.
        public void StopCoroutine(string methodName) { }
        public void StopAllCoroutines() => EngineHost.StopCoroutines(this);
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform up;
        internal readonly List<Transform> kids = new List<Transform>();
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;
        public Transform parent { get => up; set => SetParent(value, true); }
        public int childCount => kids.Count;
        /// <summary>
        /// Always world +Z here, whatever localRotation holds. In Unity forward follows the
        /// transform's rotation.
        /// </summary>
        public Vector3 forward => new Vector3(0, 0, 1);

        public Vector3 position
        {
            get => up == null ? localPosition : up.TransformPoint(localPosition);
            set => localPosition = up == null ? value : up.InverseTransformPoint(value);
        }
        /// <summary>
        /// TransformPoint, InverseTransformPoint and position ignore rotation. They scale by this
        /// transform's own localScale only, while Unity uses the full world matrix, with rotation
        /// and the parents' scales.
        /// </summary>
        public Vector3 TransformPoint(Vector3 p) { var s = localScale; return position + new Vector3(p.x * s.x, p.y * s.y, p.z * s.z); }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            var s = localScale; var d = p - position;
            return new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
        }

        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if ((object)p == up || p == this) return;
            var world = position;
            EngineHost.ChangeActive(go, () =>
            {
                if (up != null) up.kids.Remove(this); else EngineHost.roots.Remove(go);
                up = p;
                if (p != null) p.kids.Add(this); else if (!go.isAsset) EngineHost.roots.Add(go);
            });
            // Only the world position is restored. With worldPositionStays, Unity also keeps world
            // rotation and scale by changing the local values.
            if (worldPositionStays) position = world;
        }
        public void DetachChildren() { foreach (var k in kids.ToArray()) k.SetParent(null); }
        // On a placeholder, a missing child index is made (as placeholders), as Find does.
        public Transform GetChild(int i)
        {
            while (go.IsPlaceholder && kids.Count <= i) Find("Child" + kids.Count);
            return kids[i];
        }
        public int GetSiblingIndex() => up == null ? EngineHost.roots.IndexOf(go) : up.kids.IndexOf(this);
        public void SetSiblingIndex(int i)
        {
            // Root objects keep their order here, while Unity reorders them among the roots of the
            // scene.
            if (up == null) return;
            up.kids.Remove(this);
            up.kids.Insert(Math.Max(0, Math.Min(i, up.kids.Count)), this);
        }
        public void SetAsFirstSibling() => SetSiblingIndex(0);
        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);
        public bool IsChildOf(Transform t)
        {
            for (var x = this; x != null; x = x.up) if (x == t) return true;
            return false;
        }
        /// <summary>
        /// An empty body here. Unity rotates the transform so its forward axis points at the
        /// target.
        /// </summary>
        public void LookAt(Transform target) { }

        internal Transform Child(string n, bool activeOnly)
        {
            foreach (var k in kids) if (k.go.name == n && (!activeOnly || k.go.activeInHierarchy)) return k;
            return null;
        }

        // On a placeholder, a child path that is missing is made (as placeholders).
        public Transform Find(string path)
        {
            var t = this;
            foreach (var n in path.Split('/'))
            {
                if (n.Length == 0) continue;
                var c = t.Child(n, false);
                if (c == null && go.IsPlaceholder)
                {
                    var g = new GameObject(n, t.go.isAsset) { IsPlaceholder = true };
                    g.transform.SetParent(t, false);
                    c = g.transform;
                }
                if (c == null) return null;
                t = c;
            }
            return t;
        }
        public Transform FindChild(string path) => Find(path);
        public IEnumerator GetEnumerator() => kids.ToArray().GetEnumerator();
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition { get; set; }
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 offsetMax { get; set; }
        public Vector2 offsetMin { get; set; }
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
        /// <summary>
        /// The size comes from sizeDelta alone here. In Unity the rect size also includes the part
        /// of the parent's rect between anchorMin and anchorMax, so stretched anchors give a
        /// different rect.
        /// </summary>
        public Rect rect => new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y);
    }

    public static class RectTransformUtility
    {
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            // Unity casts a ray from the camera through the screen point onto the rectangle's
            // plane and returns false when it misses. Here the screen point itself is returned,
            // and the result is always true.
            worldPoint = screenPoint;
            return true;
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal int frame;
        internal float until;
        internal bool done;
    }

    public sealed class WaitForSeconds { internal float s; public WaitForSeconds(float seconds) { s = seconds; } }
    public sealed class WaitForSecondsRealtime { internal float s; public WaitForSecondsRealtime(float seconds) { s = seconds; } }
    public sealed class WaitForEndOfFrame { }

    public class AsyncOperation
    {
        /// <summary>
        /// Always done with progress 1, so a coroutine yielding one resumes on the next frame. In
        /// Unity these report a load that is still running.
        /// </summary>
        public bool isDone => true;
        public float progress => 1;
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => EngineHost.Log.WriteLine(message);
        public static void LogWarning(object message) => EngineHost.Log.WriteLine("WARNING: " + message);
        public static void LogError(object message) => EngineHost.Log.WriteLine("ERROR: " + message);
        public static void LogException(Exception e) => EngineHost.Log.WriteLine("EXCEPTION: " + e);
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    [AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute { public readonly Type type; public RequireComponent(Type type) { this.type = type; } }
}

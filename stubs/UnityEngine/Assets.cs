// Stands in for the Unity engine: assets, Resources, asset bundles, PlayerPrefs and Application.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] data;
        internal TextAsset(byte[] data) { this.data = data; }
        public byte[] bytes => data;
        public string text => Encoding.UTF8.GetString(data);
    }

    public class Texture : Object
    {
        internal int w = 2, h = 2;
        public int width => w;
        public int height => h;
        public TextureWrapMode wrapMode { get; set; }
    }

    public class Texture2D : Texture
    {
        internal Texture2D() { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) { w = width; h = height; }
        public void Apply() { }
        public void ReadPixels(Rect source, int destX, int destY) { }
        public byte[] EncodeToJPG() => new byte[0];
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { w = width; h = height; }
        public static RenderTexture active { set { } }
        public static RenderTexture GetTemporary(int width, int height, int depth) => new RenderTexture(width, height, depth);
        public static void ReleaseTemporary(RenderTexture t) { }
    }

    public class Sprite : Object { }
    public class Font : Object { }
    public class AnimationClip : Object { }
    // Bundles here are plain folders with no dependencies between them.
    public class AssetBundleManifest : Object { public string[] GetAllDependencies(string assetBundleName) => new string[0]; }
    public class AudioClip : Object { public float length => 0; }

    public class Shader : Object
    {
        public bool isSupported => true;
        public static Shader Find(string name) => new Shader { name = name, IsPlaceholder = true };
    }

    public class Material : Object
    {
        internal Material() { }
        public Material(Shader shader) { name = shader?.name ?? ""; }
        public void SetFloat(string name, float value) { }
        public void SetTextureOffset(string name, Vector2 offset) { }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public void RecalculateNormals() { }
    }

    public enum TextureFormat { RGB24 = 3 }
    public enum TextureWrapMode { Clamp = 1 }

    internal static class AssetFiles
    {
        static readonly string[] artExtensions = { ".prefab", ".png", ".jpg", ".jpeg", ".mat", ".shader", ".ttf", ".wav", ".mp3", ".ogg", ".anim" };

        // Finds root/path.* (any extension), matching names without regard to case.
        internal static string Find(string root, string path)
        {
            var dir = root;
            var segs = path.Replace('\\', '/').Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < segs.Length; i++)
            {
                if (!Directory.Exists(dir)) return null;
                bool last = i == segs.Length - 1;
                var names = last ? Directory.GetFiles(dir).Where(f => !f.EndsWith(".meta")) : Directory.GetDirectories(dir);
                var hits = names.Where(f => string.Equals(last ? Path.GetFileNameWithoutExtension(f) : Path.GetFileName(f), segs[i], StringComparison.OrdinalIgnoreCase)
                    || last && string.Equals(Path.GetFileName(f), segs[i], StringComparison.OrdinalIgnoreCase)).ToList();
                if (hits.Count == 0) return null;
                dir = hits.FirstOrDefault(f => f.EndsWith("/" + segs[i]) || Path.GetFileNameWithoutExtension(f) == segs[i]) ?? hits[0];
            }
            return File.Exists(dir) ? dir : null;
        }

        // A shipped file is a TextAsset (when the caller accepts one) unless it is art; art and missing
        // files come back as blank placeholders of the asked type (a missing TextAsset is null).
        internal static Object Load(string file, Type t, string name)
        {
            if (file != null && Path.GetExtension(file) == ".view" && (t == typeof(Object) || t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t)))
            {
                var v = View(file, name);
                return t == typeof(Object) || t == typeof(GameObject) ? v : v.GetOrAddOnPlaceholder(t);
            }
            bool art = file != null && artExtensions.Contains(Path.GetExtension(file).ToLowerInvariant());
            if (file != null && !art && t.IsAssignableFrom(typeof(TextAsset))) return new TextAsset(File.ReadAllBytes(file)) { name = name };
            if (t == typeof(TextAsset)) return null;
            if (t == typeof(Object) && file != null && Path.GetExtension(file).ToLowerInvariant() is ".png" or ".jpg" or ".jpeg") t = typeof(Texture2D);
            return Placeholder(t, name);
        }

        // A view (<prefab name>.view in a bundle folder) is the plain text form of a prefab that is not shipped:
        // it lists only what the game's code reads of it, one object a line, by its path below the prefab's
        // root ("." is the root), parents before children, siblings in order; a parent not listed is made on
        // the way. After the path, words:
        //   hidden          the object starts inactive
        //   content=<path>  its ScrollRect's content is the object at that path below it
        //   materials=<n>   its MeshRenderer holds n blank materials
        //   text=<text>     its Text starts with the rest of the line
        // A line starting with '#' is a comment. Every object of a view is a placeholder, so a child or
        // component that the view does not list is made blank when asked for, as for a prefab not shipped.
        static GameObject View(string file, string name)
        {
            var root = new GameObject(name, true) { IsPlaceholder = true };
            foreach (var raw in File.ReadAllLines(file))
            {
                string line = raw.Trim(), text = null;
                if (line.Length == 0 || line[0] == '#') continue;
                int at = line.IndexOf(" text=");
                if (at >= 0) { text = line.Substring(at + 6); line = line.Substring(0, at); }
                var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                var g = words[0] == "." ? root : root.transform.Find(words[0]).go;
                foreach (var w in words.Skip(1))
                {
                    string key = w.Split('=')[0], value = w.Substring(key.Length).TrimStart('=');
                    if (key == "hidden") g.self = false;
                    else if (key == "content") ((UI.ScrollRect)g.GetOrAddOnPlaceholder(typeof(UI.ScrollRect))).content = (RectTransform)g.transform.Find(value);
                    else if (key == "materials") ((Renderer)g.GetOrAddOnPlaceholder(typeof(MeshRenderer))).materials = Enumerable.Range(0, int.Parse(value)).Select(i => new Material()).ToArray();
                    else throw new FormatException(file + ": unknown word " + w);
                }
                if (text != null) ((UI.Text)g.GetOrAddOnPlaceholder(typeof(UI.Text))).text = text;
            }
            return root;
        }

        internal static Object Placeholder(Type t, string name)
        {
            if (t == typeof(Object) || t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
            {
                var g = new GameObject(name, true) { IsPlaceholder = true };
                return t == typeof(Object) || t == typeof(GameObject) ? g : g.GetOrAddOnPlaceholder(t);
            }
            if (t == typeof(Texture)) t = typeof(Texture2D);
            if (t.IsAbstract) return null;
            var o = (Object)Activator.CreateInstance(t, true);
            o.name = name;
            o.IsPlaceholder = true;
            return o;
        }
    }

    public static class Resources
    {
        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        static Object Load(string path, Type t)
        {
            string key = t.FullName + ":" + path.ToLowerInvariant();
            if (!EngineHost.resourceCache.TryGetValue(key, out var o) || o == null)
                EngineHost.resourceCache[key] = o = AssetFiles.Load(AssetFiles.Find(EngineHost.ResourcesPath, path), t, Path.GetFileName(path));
            return o;
        }
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();
    }

    public class AssetBundle : Object
    {
        string dir;
        readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        // Host-side entry (not used by the game itself): a folder is a bundle whose assets are its files,
        // named by file name without extension; an empty file or a missing path is a bundle of placeholders.
        // Accepts a plain path or a file:// URL.
        public static AssetBundle LoadFromFile(string path)
        {
            if (path.StartsWith("file:")) path = new Uri(path).LocalPath;
            return new AssetBundle { dir = Directory.Exists(path) ? path : null, name = Path.GetFileNameWithoutExtension(path.TrimEnd('/', '\\')) };
        }

        public Object LoadAsset(string name) => LoadAsset(name, typeof(Object));
        public T LoadAsset<T>(string name) where T : Object => LoadAsset(name, typeof(T)) as T;
        Object LoadAsset(string name, Type t)
        {
            name = Path.GetFileNameWithoutExtension(name);
            string key = t.FullName + ":" + name.ToLowerInvariant();
            if (!loaded.TryGetValue(key, out var o) || o == null)
                loaded[key] = o = AssetFiles.Load(dir == null ? null : AssetFiles.Find(dir, name), t, name);
            return o;
        }

        // A bundle of placeholders holds one blank texture named after the bundle.
        public Object[] LoadAllAssets()
        {
            if (dir == null) return new Object[] { LoadAsset(name, typeof(Texture2D)) };
            return Directory.GetFiles(dir).Where(f => !f.EndsWith(".meta")).OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => LoadAsset(Path.GetFileName(f), typeof(Object))).ToArray();
        }
    }

    // Kept in PersistentDataPath/PlayerPrefs.txt, one "key\tI|S\tvalue" line each (value escaped).
    public static class PlayerPrefs
    {
        internal static Dictionary<string, object> cache;
        static string File => Path.Combine(EngineHost.PersistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, object> Prefs
        {
            get
            {
                if (cache != null) return cache;
                cache = new Dictionary<string, object>();
                if (System.IO.File.Exists(File))
                    foreach (var line in System.IO.File.ReadAllLines(File))
                    {
                        var p = line.Split('\t');
                        if (p.Length < 3) continue;
                        string v = p[2].Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\");
                        cache[p[0]] = p[1] == "I" ? int.Parse(v) : v;
                    }
                return cache;
            }
        }

        static void Save()
        {
            Directory.CreateDirectory(EngineHost.PersistentDataPath);
            System.IO.File.WriteAllLines(File, Prefs.Select(kv => kv.Key + "\t" + (kv.Value is int ? "I" : "S") + "\t"
                + kv.Value.ToString().Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\t", "\\t")));
        }

        public static int GetInt(string key) => Prefs.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static string GetString(string key) => Prefs.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetInt(string key, int value) { Prefs[key] = value; Save(); }
        public static void SetString(string key, string value) { Prefs[key] = value ?? ""; Save(); }
        public static void DeleteKey(string key) { if (Prefs.Remove(key)) Save(); }
    }

    public enum RuntimePlatform { IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }
    public enum NetworkReachability { }

    public static class Application
    {
        public static string dataPath => EngineHost.DataPath;
        public static string streamingAssetsPath => EngineHost.StreamingAssetsPath;
        public static string persistentDataPath => EngineHost.PersistentDataPath;
        public static string temporaryCachePath => EngineHost.TemporaryCachePath;
        public static RuntimePlatform platform => EngineHost.Platform;
        public static NetworkReachability internetReachability => default;
        public static bool isPlaying => true;
        public static int targetFrameRate { get; set; } = -1;
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
        public static void Quit() => EngineHost.Quit();
    }
}

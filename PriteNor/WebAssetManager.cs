// The maker's framework: assets by name through the resource tables, from the app's own files, the md5 cache or the web.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;

namespace PriteNor
{
    // A table is text, one entry a line: "relativePath,md5,bytes" (blank lines and lines starting with '#' are skipped).
    public static class AssetTable
    {
        public class Entry
        {
            public string relativePath, md5;
            public int bytes;
        }

        const string ListName = "resources.txt";
        static readonly Dictionary<string, Entry> shipped = new Dictionary<string, Entry>(), remote = new Dictionary<string, Entry>();

        public static string APKResourceListUrl() => Application.streamingAssetsPath + "/" + ListName;
        public static void LoadAPKTable(string text) => Load(shipped, text);
        public static void LoadTable(string text) => Load(remote, text);

        static void Load(Dictionary<string, Entry> table, string text)
        {
            table.Clear();
            foreach (var line in text.Split('\n'))
            {
                var p = line.Trim().Split(',');
                if (p[0].Length == 0 || p[0][0] == '#') continue;
                table[p[0].Trim()] = new Entry { relativePath = p[0].Trim(), md5 = p.Length > 1 ? p[1].Trim() : "", bytes = p.Length > 2 ? int.Parse(p[2]) : 0 };
            }
        }

        // The remote table wins; the shipped one answers for names the remote one lacks.
        internal static Entry Find(string name) => remote.TryGetValue(name, out var e) || shipped.TryGetValue(name, out e) ? e : null;
        // The app's own copy serves an entry when the shipped table has it with the same md5.
        internal static bool IsShipped(Entry e) => shipped.TryGetValue(e.relativePath, out var s) && s.md5 == e.md5;
        internal static IEnumerable<Entry> Remote => remote.Values;
    }

    public class WebAssetManager
    {
        public class WebAsset
        {
            internal readonly string name;
            internal readonly List<Action<bool, WebAsset>> waiting = new List<Action<bool, WebAsset>>();
            internal bool done;
            int refs;
            internal WebAsset(string name) { this.name = name; }
            public Object Asset { get; internal set; }
            public void AddRef() => refs++;
            // At no references the asset leaves the cache, so the next request loads it again.
            public void Release()
            {
                if (--refs <= 0 && assets.TryGetValue(name, out var a) && a == this) assets.Remove(name);
            }
        }

        static readonly Dictionary<string, WebAsset> assets = new Dictionary<string, WebAsset>();
        public static WebAssetManager Instance { get; } = new WebAssetManager();
        public static string ResourceBaseUrl { get; set; } = "";

        // A name is a table path (bundle) or an absolute URL; callbacks get (ok, asset).
        public static void RequestWebAsset(string name, Type type, Action<bool, WebAsset> callback, object userData = null)
        {
            if (assets.TryGetValue(name, out var a))
            {
                if (!a.done) a.waiting.Add(callback);
                else if (callback != null) callback(true, a);
                return;
            }
            assets[name] = a = new WebAsset(name);
            a.waiting.Add(callback);
            CoroutineManager.Add(Load(a, type));
        }

        public void CancelRequest(string name, Action<bool, WebAsset> callback, object userData)
        {
            if (name != null && assets.TryGetValue(name, out var a)) a.waiting.Remove(callback);
        }

        static IEnumerator Load(WebAsset a, Type type)
        {
            string file = null, url = null, cache = null;
            if (a.name.Contains("://")) { url = a.name; cache = GetCachePath(Path.GetFileName(a.name), MD5Hash(a.name)); }
            else
            {
                var e = AssetTable.Find(a.name);
                if (e == null) Debugger.LogError("asset {0} is in no resource list", a.name);
                else if (AssetTable.IsShipped(e)) file = Path.Combine(Application.streamingAssetsPath, e.relativePath);
                else if (File.Exists(cache = GetCachePath(e.relativePath, e.md5))) file = cache;
                else url = ResourceBaseUrl + e.relativePath;
            }
            bool texture = typeof(Texture).IsAssignableFrom(type);
            if (file != null && texture) url = new Uri(Path.GetFullPath(file)).AbsoluteUri;
            if (url != null)
            {
                var www = new WWW(url);
                yield return www;
                if (!string.IsNullOrEmpty(www.error)) Debugger.LogError("loading {0} failed: {1}", url, www.error);
                else if (texture) a.Asset = www.texture;
                else { CacheToFile(cache, www.bytes); file = cache; }
            }
            else yield return null; // the app's own files load in a later frame too, as the engine's loads do
            if (file != null && !texture)
            {
                try { a.Asset = AssetBundle.LoadFromFile(file); }
                catch (Exception e) { Debugger.LogException(e); }
            }
            a.done = true;
            bool ok = a.Asset;
            if (!ok) assets.Remove(a.name);
            var callbacks = a.waiting.ToArray();
            a.waiting.Clear();
            foreach (var cb in callbacks)
            {
                try { if (cb != null) cb(ok, a); }
                catch (Exception e) { Debugger.LogException(e); }
            }
        }

        // Entries of the remote table under the path that neither the app nor the cache holds.
        public static List<AssetTable.Entry> GetAllAssetNeedDownloadAtPath(string path)
        {
            var list = new List<AssetTable.Entry>();
            foreach (var e in AssetTable.Remote)
                if (e.relativePath.StartsWith(path) && !AssetTable.IsShipped(e) && !File.Exists(GetCachePath(e.relativePath, e.md5))) list.Add(e);
            return list;
        }

        public static string GetCachePath(string relativePath, string md5) =>
            Path.Combine(Application.persistentDataPath, "AssetCache", relativePath + "." + md5);

        public static void CacheToFile(string path, byte[] bytes)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, bytes);
        }

        public static string MD5Hash(string text)
        {
            var sb = new StringBuilder();
            foreach (var b in MD5.HashData(Encoding.UTF8.GetBytes(text))) sb.Append(b.ToString("x2"));
            return sb.ToString();
        }
    }
}

// The maker's framework: bundles by path with the manifest's dependencies, loaded once and released by count.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PriteNor
{
    public class AssetBundleMeta
    {
        /// <summary>
        /// refs counts the LoadBundle calls not yet matched by Release. pending counts the
        /// dependency loads and the bundle's own request still outstanding.
        /// </summary>
        internal int refs, pending;
        internal WebAssetManager.WebAsset web;
        internal readonly List<AssetBundleMeta> deps = new List<AssetBundleMeta>();
        internal readonly List<Action<AssetBundleMeta>> waiting = new List<Action<AssetBundleMeta>>();

        public string RelativePath { get; internal set; }
        public AssetBundle Bundle => web == null ? null : web.Asset as AssetBundle;
        public bool IsLoaded => Bundle;

        // The last release lets go of the bundle and of the bundles it depends on.
        public void Release()
        {
            // Returns without effect when there are no references. For example, with refs 2 a call
            // drops it to 1 and returns, and the next call reaches 0 and releases.
            if (refs <= 0 || --refs > 0) return;
            foreach (var d in deps) d.Release();
            deps.Clear();
            if (web != null) web.Release();
            web = null;
        }
    }

    public static class AssetBundleManager
    {
        static AssetBundleManifest manifest;
        static readonly Dictionary<string, AssetBundleMeta> metas = new Dictionary<string, AssetBundleMeta>();

        public static void LoadMetaList(AssetBundleManifest m) { manifest = m; }

        public static void LoadBundle(string path, Action<AssetBundleMeta> callback)
        {
            // Entries are keyed by path and reused, so the same bundle shares one meta and one
            // reference count.
            if (!metas.TryGetValue(path, out var m)) metas[path] = m = new AssetBundleMeta { RelativePath = path };
            m.waiting.Add(callback);
            m.refs++;
            // While a load is in progress the callback only joins the waiting list, and it fires
            // when the load finishes.
            if (m.pending > 0) return;
            if (m.IsLoaded) { Done(m, false); return; }
            string[] deps = manifest ? manifest.GetAllDependencies(path) : new string[0];
            // pending is set before any dependency starts, because an already loaded dependency
            // calls back at once and decrements it. With 2 dependencies, pending is 3, and the
            // third Done call fires the callbacks.
            m.pending = deps.Length + 1;
            // Each dependency load adds a reference to that dependency, and Release gives these
            // back through deps.
            foreach (var d in deps) LoadBundle(d, dm => { m.deps.Add(dm); Done(m, true); });
            WebAssetManager.RequestWebAsset(path, typeof(AssetBundle), (ok, w) =>
            {
                // On failure web stays null, but Done still counts down, so the callbacks receive
                // a meta whose IsLoaded is false.
                if (ok) { m.web = w; w.AddRef(); }
                Done(m, true);
            });
        }

        static void Done(AssetBundleMeta m, bool part)
        {
            // part marks one finished piece of a load. With part false the callbacks run
            // immediately. The list is copied and cleared first, so callbacks that request again
            // are queued afresh.
            if (part && --m.pending > 0) return;
            var callbacks = m.waiting.ToArray();
            m.waiting.Clear();
            foreach (var cb in callbacks) if (cb != null) cb(m);
        }
    }
}

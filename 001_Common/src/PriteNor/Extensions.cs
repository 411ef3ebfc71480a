// The maker's framework: extension methods the screens call on GameObject, Transform and string.
using UnityEngine;
using UnityEngine.UI;

public static class FrameworkExtensions
{
    public static T GetOrAdd<T>(this GameObject go) where T : Component
    {
        var c = go.GetComponent<T>();
        return c != null ? c : go.AddComponent<T>();
    }

    public static GameObject FindChild(this GameObject go, string path)
    {
        var t = go.transform.Find(path);
        return t != null ? t.gameObject : null;
    }

    // Grey (the shared grey material) or normal for every graphic under the transform.
    public static Transform SetGray(this Transform t, bool gray)
    {
        foreach (var g in t.GetComponentsInChildren<Graphic>()) g.material = gray ? ItemIconView.GrayMaterial : null;
        return t;
    }

    public static Transform SetShine(this Transform t) { return t.SetGray(false); }

    public static string Localize(this string s) { return L10N.Localize(s); }

    // Display width: a non-ASCII (e.g. Chinese) character counts 2.
    public static int ZhLength(this string s)
    {
        int n = 0;
        foreach (char c in s) n += c > 0x7f ? 2 : 1;
        return n;
    }
}

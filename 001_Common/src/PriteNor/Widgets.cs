// The maker's framework: sprites by name, sprite numbers and frame animations.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

// A screen's sprites; FindSprite looks in every collection seen so far, then in Resources "atlas/<name>"
// (a blank placeholder when the atlas is not shipped).
public class AtlasCollection : MonoBehaviour
{
    public List<Sprite> sprites = new List<Sprite>();
    static readonly Dictionary<string, Sprite> known = new Dictionary<string, Sprite>();

    void Awake() { foreach (var s in sprites) if (s) known[s.name] = s; }

    public void ChangeSprite(Image image, string spriteName) { if (image) image.sprite = FindSprite(spriteName); }

    public static Sprite FindSprite(string spriteName)
    {
        if (!known.TryGetValue(spriteName, out var s) || !s) known[spriteName] = s = Resources.Load<Sprite>("atlas/" + spriteName);
        return s;
    }
}

// Shows a number as one image per character (sprite prefix + character), under a child "_digits".
public class NumberSprite : MonoBehaviour
{
    public string prefix = "";
    public int Number { set { Show(Format(value)); } }
    protected virtual string Format(int n) { return n.ToString(); }

    void Show(string s)
    {
        var root = transform.Find("_digits");
        if (!root) { root = new GameObject("_digits").transform; root.SetParent(transform, false); }
        for (int i = 0; i < Math.Max(s.Length, root.childCount); i++)
        {
            if (i == root.childCount) { var g = new GameObject(); g.AddComponent<Image>(); g.transform.SetParent(root, false); }
            var d = root.GetChild(i);
            d.gameObject.SetActive(i < s.Length);
            if (i >= s.Length) continue;
            d.name = s[i].ToString();
            d.GetComponent<Image>().sprite = AtlasCollection.FindSprite(prefix + s[i]);
        }
    }
}

// The number as seconds, shown "mm:ss".
public class NumberSpriteFormat : NumberSprite
{
    protected override string Format(int n) { return string.Format("{0:00}:{1:00}", n / 60, n % 60); }
}

// Plays its sprites on the Image once (fps frames a second) and raises onFinished; loop repeats instead.
public class USpriteAnimation : MonoBehaviour
{
    public List<Sprite> frames = new List<Sprite>();
    public float fps = 10;
    public bool loop;
    public UnityEvent onFinished = new UnityEvent();
    float time;

    public void ResetToBeginning() { time = 0; }

    void Update()
    {
        time += Time.deltaTime;
        int f = (int)(time * fps);
        if (f >= frames.Count && !loop) { enabled = false; onFinished.Invoke(); return; }
        if (frames.Count > 0) GetComponent<Image>().sprite = frames[f % frames.Count];
    }
}

// Loops its textures on the RawImage while playing.
public class USpriteAnimationForRawImage : MonoBehaviour
{
    public List<Texture> frames = new List<Texture>();
    public float fps = 10;
    bool playing = true;
    float time;

    public void Play() { playing = true; }
    public void Pause() { playing = false; }

    void Update()
    {
        if (!playing || frames.Count == 0) return;
        time += Time.deltaTime;
        GetComponent<RawImage>().texture = frames[(int)(time * fps) % frames.Count];
    }
}

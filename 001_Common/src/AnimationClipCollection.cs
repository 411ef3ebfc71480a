/*
 * Keeps a static list of enabled collections so that clips listed on these components can be found
 * by name from anywhere. LoadClip searches the collections in the order they were enabled, returns
 * the first match, and otherwise falls back to Resources under "animation/".
 */
using System.Collections.Generic;
using UnityEngine;

public class AnimationClipCollection : MonoBehaviour
{
    public List<AnimationClip> Clips;
    private static List<AnimationClipCollection> collections = new List<AnimationClipCollection>();

    public AnimationClip GetClip(string name)
    {
        foreach (var item in Clips)
        {
            // Destroyed or empty entries are skipped by the Unity null check.
            if (item && item.name == name)
            {
                return item;
            }
        }

        return null;
    }

    private void OnEnable()
    {
        collections.Add(this);
    }

    private void OnDisable()
    {
        collections.Remove(this);
    }

    public static AnimationClip LoadClip(string name)
    {
        for (var i = 0; i < collections.Count; ++i)
        {
            var c = collections[i].GetClip(name);
            if (c)
            {
                return c;
            }
        }

        return Resources.Load<AnimationClip>("animation/" + name);
    }
}

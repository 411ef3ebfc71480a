/*
 * Adds animation clips to a legacy Animation component by name and skips any name the component
 * already has, so repeated calls never add a clip twice. The overloads differ only in where the
 * clip comes from: Resources under a path prefix, AnimationClipCollection.LoadClip, a clip passed
 * in, or ObjectManager.Load.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class AnimClipLoader
{
    public static void LoadClip(Animation anim, string[] clips, string path = "animation/")
    {
        if (clips == null)
        {
            return;
        }

        // Null and empty names are skipped, and a name whose asset is missing is dropped without
        // an error. A loaded clip is registered under the requested name, not the asset's own
        // name.
        foreach (var clip in clips)
        {
            var clipRes = (anim.GetClip(clip) != null);
            if (clipRes)
            {
                continue;
            }

            if (string.IsNullOrEmpty(clip))
            {
                continue;
            }

            var animationClip = Resources.Load(path + clip) as AnimationClip;
            if (animationClip != null)
            {
                anim.AddClip(animationClip, clip);
            }

            animationClip = null;
        }
    }


    public static void LoadClip(Animation anim, string clip, int Layer = 0, string path = "animation/")
    {
        if (anim == null)
        {
            return;
        }

        if (clip.Length == 0)
        {
            return;
        }

        if (anim.GetClip(clip) != null)
        {
            return;
        }

        var animationClip = AnimationClipCollection.LoadClip(clip);
        if (animationClip == null)
        {
            return;
        }

        anim.AddClip(animationClip, clip);
        // The layer is set only when the clip is newly added; a clip that is already present keeps
        // its layer.
        anim[clip].layer = Layer;
    }

    public static void LoadClip(Animation anim, AnimationClip clipRes, int Layer = 0)
    {
        if (anim == null)
        {
            return;
        }

        if (clipRes == null)
        {
            Debug.LogError("AnimationClipRes  is null");
            return;
        }

        if (anim.GetClip(clipRes.name) != null)
        {
            return;
        }

        anim.AddClip(clipRes, clipRes.name);
        anim[clipRes.name].layer = Layer;
    }

    public static void LoadAndCrossFade(Animation anim, string clipName, int layer = 0)
    {
        if (anim)
        {
            if (!anim[clipName])
            {
                var clip = ObjectManager.Load<AnimationClip>(clipName);
                if (clip)
                {
                    anim.AddClip(clip, clip.name);
                }
            }

            // This is checked again because the load may fail, or the asset's name may differ from
            // clipName while the clip is added under the asset's name. Unlike the LoadClip
            // overloads, the layer is set again even on a clip that was already present.
            if (anim[clipName])
            {
                anim[clipName].layer = layer;
                anim.CrossFade(clipName);
            }
        }
    }
}

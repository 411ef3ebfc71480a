/*
 * Provides a single lazily loaded top-layer UI that indexes its grid children by number.
 * GetInstance asks GUIManager to load the UI the first time, stores it, and passes it to the
 * callback, and later calls get the stored instance right away. On Awake, each child of grid is
 * stored in chatImageList under its name as an integer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PriteNor;

public class ImageCacheUI : UIBase
{
    public override UIType GetUIType
    {
        get
        {
            return UIType.TOP;
        }
    }

    private static ImageCacheUI cacheUI;
    public Dictionary<int, Transform> chatImageList = new Dictionary<int, Transform>();


    public static void GetInstance(Action<ImageCacheUI> uiEvent)
    {
        if (cacheUI == null)
        {
            GUIManager.Instance.LoadUI<ImageCacheUI>("ImageCacheUI", (ImageCacheUI script) =>
            {
                cacheUI = script;
                if (uiEvent != null)
                    uiEvent(cacheUI);
            }, false);
        }
        else
        {
            if (uiEvent != null)
                uiEvent(cacheUI);
        }
    }

    private void Awake()
    {
        SaveFaceList();
    }

    protected void SaveFaceList()
    {
        Transform faceListContainer = transform.Find("grid");
        for (int i = 0; i < faceListContainer.childCount; i++)
        {
            Transform face = faceListContainer.GetChild(i);
            // Each child's name must parse as an int and be unique. Otherwise int.Parse or
            // Dictionary.Add throws, and the children after it are not indexed.
            int key = int.Parse(face.name);
            chatImageList.Add(key, face);
        }
    }
}

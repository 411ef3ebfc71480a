/*
 * Instantiates a prefab under a parent, then either copies the prefab's local position, rotation
 * and scale or resets them to identity values.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;


public class StaticFuntion : MonoBehaviour
{

    /// <summary>
    /// 创建预设体
    /// </summary>
    /// <param name="prefab">预设体</param>
    /// <param name="parent">父节点</param>
    public static GameObject CreatePrefab(GameObject prefab, Transform parent)
    {
        try
        {
            GameObject go = GameObject.Instantiate(prefab) as GameObject;
            // SetParent keeps the world pose by default, so the prefab's local values are applied
            // afterwards to make them relative to parent.
            go.transform.SetParent(parent);
            go.transform.localPosition = prefab.transform.localPosition;
            go.transform.localScale = prefab.transform.localScale;
            go.transform.localRotation = prefab.transform.localRotation;
            return go;
        }
        catch
        {
            // Any exception is logged with the parent's name, and null is returned.
            Debug.LogError(parent.name);
        }
        return null;

    }

    public static GameObject CreatePrefabSetZero(GameObject prefab, Transform parent)
    {
        GameObject go = GameObject.Instantiate(prefab) as GameObject;
        go.transform.SetParent(parent);
        go.transform.localScale = Vector3.one;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localPosition = Vector3.zero;
        return go;
    }
}

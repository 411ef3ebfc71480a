using System.Collections.Generic;
using UnityEngine;

/// <summary>
///  记录场景中当前启用的实例
/// </summary>
public class ObjectManager : MonoBehaviour
{
    public Object[] objects;
    //创建一个static 类型的 List ，这样它就可以在任何地方被访问到了。
    private static List<ObjectManager> instances = new List<ObjectManager>();

    //OnEnable 和 OnDisable 可以用来存储和移除物理实例，这样在场景中就能获得当前可用的物理了
    void OnEnable() { instances.Add(this); }
    void OnDisable() { instances.Remove(this); }

    public static T Load<T>(string path) where T : Object { return Resources.Load<T>(path); }
}

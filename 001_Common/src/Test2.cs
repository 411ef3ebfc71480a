/*
 * Logs the number 1 one frame after start, and provides a reflection helper that calls a public
 * method of T1 by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Test2类
/// </summary>
public class Test2 : MonoBehaviour
{
   
    IEnumerator Start()
    {
        // Unity runs an IEnumerator Start as a coroutine; yielding null defers the log to the next
        // frame.
        yield return null;
        LogNumber(1);
    }
    void Update()
    {
        
    }

    void LogNumber(int b)
    {
        Debug.Log(b);
    }
    
    void OnDisable()
    {
    }

    /// <summary>
    /// 反射：按名称调用T1类型上的方法，以T的默认值作为参数
    /// </summary>
    /// <param name="name">方法名</param>
    /// <returns>T的默认值</returns>
    public static T FindFunctionName<T, T1>(
        string name)
    {
        T item = default(T);
        T1 literal1 = default(T1);
        Type type = typeof(T1);
        MethodInfo mdMi = type.GetMethod(name);
        // The target is default(T1), null for reference types, so only a static method can run
        // this way; the argument is default(T), which is also returned, and the invoke result is
        // dropped.
        object data = mdMi.Invoke(literal1, new object[] { item });
        data?.GetType();
        return item;
    }
 
}

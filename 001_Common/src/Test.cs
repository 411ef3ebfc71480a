/*
 * Times a linear scan of 10000 strings compared with Equals against a scan of 10000 ints compared
 * with ==, logging each elapsed time from Start.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;

/// <summary>
/// Test类
/// </summary>
public class Test : MonoBehaviour
{
   
    void Start()
    {
        string str = "1";
        int a = 1;
        List<string> list = new List<string>();
        List<int> list1 = new List<int>();
        for (int i = 0; i < 10000; i++)
        {
            list.Add(str);
            list1.Add(a);
        }
        Stopwatch watch = new Stopwatch();
        watch.Start();
        for (int i = 0; i < list.Count; i++)
        {
            // Every element is "1", so the empty branch is never entered and only the comparison
            // cost is measured.
            if (list[i].Equals("2"))
            {
            }
        }
        watch.Stop();
        // ElapsedMilliseconds counts whole milliseconds, so a scan this short can log 0.
        long time = watch.ElapsedMilliseconds;
        UnityEngine.Debug.Log(time);
        Stopwatch watch1 = new Stopwatch();
        watch1.Start();
        for (int i = 0; i < list1.Count; i++)
        {
            if (list1[i] == 2)
            {
            }
        }
        watch1.Stop();
        long time1 = watch1.ElapsedMilliseconds;
        UnityEngine.Debug.Log(time1);
    }

    void FixedUpdate()
    {
       
    }
}

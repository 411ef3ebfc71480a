/*
 * Marks a method with a condition string, readable later through Cond.
 */
using System;
using UnityEngine;
using DG.Tweening;
[AttributeUsage(AttributeTargets.Method)]
public class ConditionAttribute : Attribute
{
    public ConditionAttribute(string cond)
    {
        Cond = cond;
    }

    public string Cond { get; private set; }
}

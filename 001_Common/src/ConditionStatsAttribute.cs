/*
 * Lets a method be tagged with the condition string it computes statistics for; Cond is fixed at
 * construction.
 */
using System;

/// <summary>
/// 标记条件统计方法所对应的条件
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class ConditionStatsAttribute : Attribute {
    public ConditionStatsAttribute(string cond) {
        Cond = cond;
    }

    public string Cond {
        get;
        private set;
    }
}

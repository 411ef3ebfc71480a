/*
 * Stores named axis values set from code; reading an axis that was never set returns 0, and
 * setting an axis again overwrites it.
 */
using System.Collections.Generic;

public class UserInput
{
    static Dictionary<string, float> axisValues = new Dictionary<string, float>(5);

    public static float GetAxis(string axis)
    {
        float result = 0;
        axisValues.TryGetValue(axis, out result);
        return result;
    }

    public static void SetAxis(string axis, float val)
    {
        axisValues[axis] = val;
    }
}

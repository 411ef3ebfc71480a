/*
 * Logs the world and local positions of two assigned transforms at start, then maps a point
 * between their spaces.
 */
using UnityEngine;

/// <summary>
/// Test6类
/// </summary>
public class Test6 : MonoBehaviour
{
    public Transform selectTransform;
    public Transform targetTransform;

    void Start()
    {
        Print();
    }

    public void Print()
    {
        Debug.Log(string.Format("选择的物体({0})的世界坐标:{1}", selectTransform.name, selectTransform.transform.position));
        Debug.Log(string.Format("选择的物体({0})的本地坐标:{1}", selectTransform.name, selectTransform.transform.localPosition));

        Debug.Log(string.Format("目标物体({0})的世界坐标:{1}", targetTransform.name, targetTransform.transform.position));
        Debug.Log(string.Format("目标物体({0})的本地坐标:{1}", targetTransform.name, targetTransform.transform.localPosition));

        // Treats the target's local position as a point in the selected object's local space, e.g.
        // select at world (1,0,0) with no rotation or scale and target local (0,2,0) gives
        // (1,2,0).
        Vector3 point = selectTransform.transform.TransformPoint(targetTransform.localPosition);
        Debug.Log(string.Format("目标obj相对于选择obj的世界坐标（TransformPoint）:{0}", point));
        // Converts that world point back into the target's own local space.
        Debug.Log(targetTransform.transform.InverseTransformPoint(point));

    }
}

/*
 * Keeps this object's X and Z inside the MinX–MaxX and MinZ–MaxZ box every frame while leaving Y
 * free; LateUpdate runs after Update movement, so the clamp overrides anything that moved it that
 * frame.
 */
using UnityEngine;
using Debug = UnityEngine.Debug;

 
public class CameraClamp : MonoBehaviour {
    public float MinX;
    public float MaxX;
    public float MinZ;
    public float MaxZ;
    private void LateUpdate()
    {
        Vector3 pos;
        Clamp(transform.position, out pos);
        transform.position = pos;
    }
	
    /// <summary>
    /// Each axis is clamped on its own, e.g. MinX 0 and MaxX 10 turn an x of 12 into 10.
    /// </summary>
    public void Clamp(Vector3 pos, out Vector3 tagertPos)
    {
        tagertPos = Vector3.zero;
        tagertPos.x = pos.x;
        tagertPos.y = pos.y;
        tagertPos.z = pos.z;
		
        //X轴
        if (tagertPos.x > MaxX)
        {
            tagertPos.x = MaxX;
        }
        else if (tagertPos.x < MinX)
        {
            tagertPos.x = MinX;
        }


        if (tagertPos.z > MaxZ)
        {
            tagertPos.z = MaxZ;
        }
        else if (tagertPos.z < MinZ)
        {
            tagertPos.z = MinZ;
        }
    }
}

/*
 * Destroys target, or this object when none is set, at Start, after delay seconds if positive.
 */
using UnityEngine;

/// <summary>
/// 销毁特效/模型
/// </summary>
public class DestroyDelay : MonoBehaviour
{
	public GameObject target;
	public float delay;
	
	void Start()
	{
		if (target == null)
		{
			target = gameObject;
		}
		if (delay > 0)
		{
			Destroy(target, delay);
		}
		else
		{
			Destroy(target);
		}
	}
}

/*
 * Turns this object every frame to face the main camera cached at Start.
 */
using UnityEngine;

public class LookAtCamera : MonoBehaviour
{
    private Camera mainCamera;
	void Start()
	{
		mainCamera = Camera.main;

	}
	
	void Update()
	{
		if (mainCamera)
		{
			transform.LookAt(mainCamera.transform);
		}
    }
}

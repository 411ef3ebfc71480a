/*
 * Orbit camera rig: the root follows Target with smoothing, finding it by the Player tag when
 * unset, a child Pivot takes the rotation, and a Camera under the Pivot sits Distance behind it.
 * Update moves, places and rotates the rig. LateUpdate then, when enableCollision is on, overrides
 * the camera distance so it stops in front of geometry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class FreeLookCameraWithCollision : MonoBehaviour
{
	public Transform Target;
	public Transform Pivot;
	public Camera Camera;
	public float MoveSpeed = 10f; // 跟随速度
	public Vector3 offset;   // 相机跟随偏移量
	public float verticalMax = 60; // 相机最大方向
	public float verticalMin = -20; // 相机最小方向
	public float Vertical, Horizontal;
	public bool horizontalAutoForward = true;

	public float maxDistance = 4f, minDistance = 0.5f;
	public float Distance = 4f;
	public float rotatingSpeed = 1f;
	public float sphereCastRadius = 0.1f;
	public LayerMask collisionMask;
	public bool enableCollision = false;
	public string dontCollisionTag = "Player";
	public bool IsLockHorizontal;
	private float lockHorizontal;
	public float clipMoveTime = 0.05f;
	public float returnTime = 0.4f;
	private float moveVelocity;

	private RayHitComparer rayHitComparer;
	private float currentDistance;

	void Start()
	{
		Camera = GetComponentInChildren<Camera>();
		// The pivot must be the first child and the camera must sit under it; otherwise the camera
		// is not placed.
		Pivot = transform.GetChild(0);

		rayHitComparer = new RayHitComparer();
		currentDistance = Distance;
		lockHorizontal = Horizontal;
	}
	
	void Update()
	{
		if (!Target)
		{
			GameObject go = GameObject.FindGameObjectWithTag("Player");
			if (go)
			{
				Target = go.transform;
				transform.position = Target.position + offset;
			}
		}
		FollowTarget();
		HandleDistance();
		HandleRotate();
	}

	//平滑跟随
	void FollowTarget()
	{
		if (Target)
		{
			// Each frame closes the fraction deltaTime * MoveSpeed of the gap, e.g. MoveSpeed 10
			// at 60 fps moves about a sixth of the way.
			transform.position = Vector3.Lerp(transform.position, Target.position + offset, Time.deltaTime * MoveSpeed);
		}
	}

	void HandleRotate()
	{
		Vertical = Mathf.Clamp(Vertical, verticalMin, verticalMax);
		// The pitch is derived from Distance and replaces the clamped value: with Distance 0.5 to
		// 4 and pitch -20 to 60, Distance 4 gives 60 and 2.25 gives 20.
		Vertical = Mathf.Lerp(Mathf.Min(verticalMin, verticalMax), Mathf.Max(verticalMin, verticalMax), Mathf.InverseLerp(Mathf.Min(minDistance, maxDistance), Mathf.Max(minDistance, maxDistance), Distance));

		Vector3 euler = Vector3.zero;
		euler.y = IsLockHorizontal ? lockHorizontal : Horizontal;
		euler.x = Vertical;
		Quaternion rot = Quaternion.Euler(euler);
		transform.localRotation = rot;
	}

	void HandleDistance()
	{
		Distance = Mathf.Clamp(Distance, minDistance, maxDistance);
		if (Camera && Camera.transform.IsChildOf(Pivot))
		{
			Camera.transform.localPosition = Vector3.back * Distance;
		}
	}

	void LateUpdate()
	{
		if (enableCollision)
		{
			HandleCollision();
		} 
	}

	void HandleCollision()
	{
		if (!Pivot)
			return;
		if (!Camera)
			return;
		if (!Camera.transform.IsChildOf(Pivot))
			return;

		float newDistance = Distance;


		Ray testRay;
		testRay = new Ray();
		testRay.origin = Pivot.position + Pivot.forward * sphereCastRadius;
		testRay.direction = -Pivot.forward;

		// When the sphere at the cast start already touches a solid collider not tagged
		// dontCollisionTag, a thin ray started one radius further forward is used instead of the
		// sphere cast.
		Collider[] testHit = Physics.OverlapSphere(testRay.origin, sphereCastRadius, collisionMask);
		bool needToHandleCollision = false;
		bool hitFound = false;
		for (int i = 0; i < testHit.Length; i++)
		{
			if (!testHit[i].isTrigger && !testHit[i].CompareTag(dontCollisionTag))
			{
				needToHandleCollision = true;
				break;
			}
		}

		RaycastHit[] hits = null;
		if (needToHandleCollision)
		{
			testRay.origin += Pivot.forward * sphereCastRadius;
			hits = Physics.RaycastAll(testRay, Distance - sphereCastRadius, collisionMask);
		}
		else
			hits = Physics.SphereCastAll(testRay, sphereCastRadius, Distance + sphereCastRadius, collisionMask);

		// After the sort, the first qualifying hit is the nearest; the depth of its point behind
		// the pivot, in pivot space, becomes the new distance.
		Array.Sort(hits, rayHitComparer);
		float nearest = Mathf.Infinity;
		for (int i = 0; i < hits.Length; i++)
		{
			if (hits[i].distance < nearest && !hits[i].collider.isTrigger && !hits[i].collider.CompareTag(dontCollisionTag))
			{
				nearest = hits[i].distance;
				newDistance = -Pivot.InverseTransformPoint(hits[i].point).z;
				hitFound = true;
			}
		}

		if (hitFound)
			Debug.DrawRay(testRay.origin, -Pivot.forward * (newDistance + sphereCastRadius), Color.red);
		// The result goes into currentDistance and is applied to the camera; Distance is left
		// unchanged.
		currentDistance = Mathf.Clamp(newDistance, minDistance, Distance);
		// The clamp lets a hit only pull the camera closer, never beyond Distance; with no hit the
		// camera stays at Distance.
		Camera.transform.localPosition = Vector3.back * currentDistance;
	}

	/// <summary>
	/// Orders RaycastHit values by distance for the non-generic Array.Sort call.
	/// </summary>
	public class RayHitComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((RaycastHit)x).distance.CompareTo(((RaycastHit)y).distance);
		}
	}
}

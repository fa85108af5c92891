/*
 * Sets CameraControl.Shake when a body with a mass above 1 strikes this object at a relative speed
 * above 1.
 */
using UnityEngine;

public class ShakeGround : MonoBehaviour
	{
	void OnCollisionEnter(Collision coll)
		{
		if(coll.rigidbody.mass > 1.0f)
			{
		if(coll.relativeVelocity.magnitude > 1)
			{
			CameraControl.Shake = true;
			}
			}
		}
	}

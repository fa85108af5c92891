/*
 * Sets HitByBall when the object collides with anything not tagged Floor; nothing here clears it.
 */
using System;
using UnityEngine;

public class CowBallDetect : MonoBehaviour
{
	public bool HitByBall;
	public CowAnimation CAW;
	private void OnCollisionEnter(Collision coll)
	{
		if (!coll.collider.tag.Equals("Floor"))
		{
			this.HitByBall = true;
		}
	}
}

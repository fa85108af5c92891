/*
 * Prints "h" on trigger entry and each step of contact with a Roof-tagged collider, or with a
 * non-Floor collider from another root hierarchy.
 */
using System;
using UnityEngine;

public class CowHitDetect : MonoBehaviour
{
	
	private void OnTriggerEnter(Collider coll)
	{
		if (!coll.tag.Equals("Floor") && coll.transform.root != base.transform.root || coll.tag.Equals("Roof"))
		{
			print("h");
		}
	}
	
	private void OnTriggerStay(Collider coll)
	{
		if (!coll.tag.Equals("Floor") && coll.transform.root != base.transform.root || coll.tag.Equals("Roof"))
		{
			print("h");
		}
	}

}

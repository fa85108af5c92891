/*
 * When hit by an object tagged Proj, the gift reports to its GiftCollection and destroys itself;
 * ExplodeGift only reports.
 */
using System;
using UnityEngine;

public class Gift : MonoBehaviour
{
	public GiftCollection ThisCollection;

	void OnCollisionEnter(Collision Coll)
	{
		if (Coll.transform.tag.Equals("Proj"))
		{
			Debug.Log("Collected");
			ThisCollection.CollectGift();
			Destroy(this.gameObject);
		}
	}
	
	public void ExplodeGift()
	{
		ThisCollection.CollectGift();
	}
}

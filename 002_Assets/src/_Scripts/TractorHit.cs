/*
 * Passes collisions on a tractor part to Trac.Wreck until Tractor marks this part as hit.
 */
using UnityEngine;

public class TractorHit : MonoBehaviour 
{
	public bool		Hit=false;
	public Tractor	Trac;
	
	void OnCollisionEnter(Collision coll)
	{
		if(!Hit)
		{
			Trac.Wreck ();
		}
	}
}

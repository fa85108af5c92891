/*
 * During play, spawns PuffBlock at the first contact point when a goalCubeD body hits with kinetic
 * energy above PuffWhenFloat.
 */
using UnityEngine;

public class GroundPuff : MonoBehaviour 
{
	public GameObject PuffBlock;
	public float	PuffWhenFloat=5.0f;
	
	void OnCollisionEnter(Collision coll)
	{
		if(Placement.LevelPlaying && coll.rigidbody != null && coll.collider.GetComponent<goalCubeD>() != null)
		{
			// Kinetic energy is ½mv²: mass 2 at speed 3 gives 9, above the default of 5.
			float EnergyCalc=0.5f*coll.rigidbody.mass*Mathf.Pow(coll.rigidbody.velocity.magnitude,2);
			if(EnergyCalc>PuffWhenFloat)
			{			
				Instantiate (PuffBlock,coll.contacts[0].point,Quaternion.identity);
			}
		}
	}
}

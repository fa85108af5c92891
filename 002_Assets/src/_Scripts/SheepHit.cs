/*
 * When a Proj-tagged collider hits, plays the angry particles unless they are already playing and
 * increments GameMemory.GMSheepHit.
 */
using UnityEngine;

public class SheepHit : MonoBehaviour 
{

	public ParticleSystem PAngryS;
	public void PlayAngry()
	{
		if(!PAngryS.isPlaying)
			PAngryS.Play();
	}
	
	void OnCollisionEnter(Collision Coll)
	{
		if(Coll.collider.tag.Equals("Proj"))
		{
				PlayAngry ();
						GameMemory.GMSheepHit+=1; //game master counting
		}
	}
}

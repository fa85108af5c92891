/*
 * Wrecks the tractor on a collision with it or a linked TractorHit. A wreck freezes its animation,
 * plays damage smoke, counts GameMemory.GMTractor and marks TH1 to TH3 as hit. After RepairTimer
 * seconds, RepairWait undoes these changes.
 */
using UnityEngine;

public class Tractor : MonoBehaviour 
{
	public Animation OwnAnim;
	public bool		hit=false;
	public ParticleSystem	DamageSmoke;
	
	public TractorHit TH1;
	public TractorHit TH2;
	public TractorHit TH3;
	public TractorHit TH4;
	
	public float	RepairTimer=30.0f;
	
	public void Wreck()
	{
		if(!hit)
		{
			TH1.Hit=true;
			TH2.Hit=true;
			TH3.Hit=true;
			GameMemory.GMTractor+=1;
		 // Speed 0 pauses the clip at its current frame; RepairWait restores speed 1 to resume.
		 OwnAnim[OwnAnim.clip.name].speed=0.0f;
			hit=true;	
			DamageSmoke.Play();
			Invoke ("RepairWait",RepairTimer);
		}
	}
	
	void OnCollisionEnter(Collision coll)
	{
		if(!hit)
		{
			Wreck ();
		}
	}
	
	void RepairWait ()
	{
		TH1.Hit=false;
		TH2.Hit=false;
		TH3.Hit=false;
		hit=false;
		OwnAnim[OwnAnim.clip.name].speed=1.0f;	
		DamageSmoke.Stop();
	}
	
}

/*
 * Drives a bonus meter by scrolling this renderer's texture sideways by the shared static pos.
 * While the floor is still and counting is on, pos rises toward zero. Crossing zero drops
 * BonusMultiplier by one and rewinds pos to -0.5, or holds pos at zero once the multiplier is 1.
 */
using UnityEngine;

public class BonusMeter : MonoBehaviour 
{
	public  static  bool BonusStartCount=false;
	
	public static int BonusMultiplier=1;
	
	public static float pos=0;
	public float d;
	
	private float timeModifier= 0.01f;
	
	void FixedUpdate ()
	{
		renderer.material.mainTextureOffset = new Vector2(pos,0);
		
		if(Placement.FloorMoving && BonusStartCount)
		{
			BonusStartCount=false;
		}
		
		if(!Placement.FloorMoving && BonusStartCount)
		{
			if(BonusMultiplier>=1 && pos<=0)
			{
				// (4*M*0.25) equals M, so with multiplier 3 pos gains 0.01*3 = 0.03 per second.
				pos+=timeModifier*Time.deltaTime*((4*BonusMultiplier)*0.25f);
			}
		}
		else if(!Placement.FloorMoving && !BonusStartCount)
		{
			// Counting resumes two seconds after the floor stops.
			Invoke("AllowCounting",2.0f);
		}
		
		if(pos>0)
		{
			if(BonusMultiplier>1)
			{
				BonusMultiplier-=1;
				pos=-0.5f;
			}
				else
				{
				pos=0;			
				} 
		}
		else if(pos <=-0.5f)
		{
			BonusMultiplier+=1;
			pos+=0.5f;
		}
		
	}
	
	void AllowCounting()
	{
		BonusStartCount=true;
	}
}

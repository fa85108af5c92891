/*
 * Awake stores the TweenScale in a static field, so any code can replay the bounce through
 * BounceAmmoNow without holding a reference.
 */
using UnityEngine;

public class AmmoBounce : MonoBehaviour 
{
	
	public TweenScale TWS;
	static TweenScale STWS;
	
	void Awake () 
	{
		STWS=TWS;
	}
	
	public static void BounceAmmoNow()
	{
		STWS.enabled=true;
		STWS.ResetToBeginning();
		STWS.Play (true);
	}
	
}

/*
 * Plays FlyAnim 5 to 9 seconds after enable and then every 10 to 19 seconds; cancelling first
 * stops duplicate schedules when the object is re-enabled.
 */
using UnityEngine;

public class PlaneFly : MonoBehaviour 
{
	public Animation FlyAnim;
	
	void OnEnable()
	{
		CancelInvoke ("Fly");
		Invoke ("Fly",Random.Range(5,10));
	}
	
	
	void Fly()
	{
		FlyAnim.Play ();
		Invoke ("Fly",Random.Range(10,20));
	}
	
	
	
}

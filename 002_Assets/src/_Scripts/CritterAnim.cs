/*
 * Plays random CritterClips at random intervals. PlayAnim starts a clip, and RepeatAnim, called
 * once the clip's length has passed, schedules the next wait from minimumWait to maxWait.
 */
using UnityEngine;

public class CritterAnim : MonoBehaviour 
{
	
	//------------
	public Animation AnimMe;

	public float	minimumWait;
	public float	maxWait;
	
	public AnimationClip[]	CritterClips;
	
	private	float			CurWait;
	
	void OnEnable()
	{
		CurWait=Random.Range (minimumWait,maxWait);
		Invoke ("PlayAnim", CurWait );
	}
	
	void PlayAnim()
	{
		// Integer Random.Range excludes the upper bound, so every index is valid.
		AnimMe.clip=CritterClips[Random.Range (0,CritterClips.Length)];
		AnimMe.Play ();
		Invoke ("RepeatAnim",AnimMe.clip.length);
	}
	
	void RepeatAnim ()
	{
		CurWait=Random.Range (minimumWait,maxWait);
		Invoke("PlayAnim",CurWait);
	}
}

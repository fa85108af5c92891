/*
 * Plays ThisToPlay forward on each enable and rewinds it on disable, so every enable replays the
 * tween from the start.
 */
using UnityEngine;

public class AutoPlayScaleTween : MonoBehaviour 
{
	public TweenScale ThisToPlay;
	
	void OnDisable()
	{
		ThisToPlay.ResetToBeginning();
	}
	
	void OnEnable()
	{
		ThisToPlay.PlayForward();
	}
}

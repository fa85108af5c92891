/*
 * Replays the scale tween from its start, with no delay, whenever enabled unless the x scale is
 * zero.
 */
using UnityEngine;

public class OnEnableTween : MonoBehaviour
{
	public TweenScale TTS;

	private void OnEnable()
	{
		if (base.gameObject.transform.localScale.x != 0f)
		{
			TTS.delay = 0f;
			TTS.ResetToBeginning();
			TTS.Play(true);
		}
	}
}

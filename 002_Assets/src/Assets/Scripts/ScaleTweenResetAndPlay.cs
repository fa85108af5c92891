/*
 * On every enable, rewinds, enables and replays the assigned scale tween forward.
 */
using UnityEngine;

public class ScaleTweenResetAndPlay : MonoBehaviour
{
	public TweenScale OwnScale;

	private void OnEnable()
	{
		OwnScale.ResetToBeginning();
		OwnScale.enabled = true;
		OwnScale.Play(true);
	}
}

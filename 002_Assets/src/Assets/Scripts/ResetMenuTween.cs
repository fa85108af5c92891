/*
 * Plays the optional scale and position tweens forward when enabled and rewinds them when
 * disabled, so each enable starts from the beginning.
 */
using UnityEngine;

public class ResetMenuTween : MonoBehaviour
{
	public TweenScale TWS;
	public TweenPosition TWP;

	private void OnEnable()
	{
		if (TWS != null)
		{
			TWS.PlayForward();
		}
		if (TWP != null)
		{
			TWP.PlayForward();
		}
	}

	private void OnDisable()
	{
		if (TWP != null)
		{
			TWP.ResetToBeginning();
		}
		if (TWS != null)
		{
			TWS.ResetToBeginning();
		}
	}
}

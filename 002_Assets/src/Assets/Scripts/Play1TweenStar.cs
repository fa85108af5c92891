/*
 * Restarts the star's scale tween from the beginning and plays it forward.
 */
using UnityEngine;

public class Play1TweenStar : MonoBehaviour
{
	public TweenScale TWS;

	private void PlaySecond()
	{
		TWS.ResetToBeginning();
		TWS.enabled = true;
		TWS.Play(true);
	}
}

/*
 * On every enable, rewinds and replays the scale and alpha tweens forward; DisableSelf deactivates
 * the object.
 */
using UnityEngine;

public class ResetClaimStar : MonoBehaviour
{
	public TweenScale TWS;
	public TweenAlpha TWA;

	private void OnEnable()
	{
		TWS.ResetToBeginning();
		TWS.enabled = true;
		TWS.Play(true);
		TWA.ResetToBeginning();
		TWA.enabled = true;
		TWA.Play(true);
	}

	public void DisableSelf()
	{
		gameObject.SetActive(false);
	}
}

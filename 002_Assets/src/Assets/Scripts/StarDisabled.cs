/*
 * Replays its alpha tween and two scale tweens from the start on every enable. OffAgain
 * deactivates the object and OnNow activates the linked achieved-star object.
 */
using UnityEngine;

public class StarDisabled : MonoBehaviour
{
	public TweenAlpha TA1;
	public TweenScale TS1;
	public TweenScale TS2;
	public GameObject ArhcievedStarActivate;

	private void OnEnable()
	{
		TA1.ResetToBeginning();
		TA1.enabled = true;
		TA1.Play(true);
		TS1.ResetToBeginning();
		TS1.enabled = true;
		TS1.Play(true);
		TS2.ResetToBeginning();
		TS2.enabled = true;
		TS2.Play(true);
	}

	private void OffAgain()
	{
		gameObject.SetActive(false);
	}

	private void OnNow()
	{
		ArhcievedStarActivate.SetActive(true);
	}
}

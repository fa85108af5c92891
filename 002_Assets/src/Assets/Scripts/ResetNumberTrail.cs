using UnityEngine;

public class ResetNumberTrail : MonoBehaviour
{
	//Simple NGUI Numbers 2013 animation script.
	//So here i come through a bunch of hoops to get a numbers appearance all starting on the right frame 3 times, twice at the time of birth, and another reset because of a threeshold
	//Now heres the work around, Popping modals make numbers 2 and 3 in these trails hide themselves behind the other numbers, and the label hides behind the coin, it could deactivate
	// the game objects, but you can have the potential multicoin trail and multi combo trail pop, which means youll have to launch from one screen to another and not come back to the
	// resetnumbertrail script.
	//So heres the work around - if such happens, another component in the holder item priquisits this new height for its numbers, which makes them visible when they pop back into
	// their starting animation positions because the Go Back! modal popped in the middle of the animation, unityscript works.
	public bool Reset;
	public TweenScale TS1;
	public TweenScale TS2;

	public TweenAlpha TA1;
	public TweenAlpha TA2;

	public TweenPosition TP1;
	public SpringPosition SP1;

	/// <summary>
	/// Reset is a one-shot request. It replays the tweens once and then clears itself.
	/// </summary>
	void Update()
	{
		if (Reset)
		{
			if (TS1 != null)
			{
				// Each tween is disabled before being reset, so it restarts from its first frame
				// rather than continuing.
				TS1.enabled = false;
				TS1.ResetToBeginning();
				TS1.Play(true);
			}
			if (TS2 != null)
			{
				TS2.enabled = false;
				// TS2 is reset but not played here. SpringTime re-enables it.
				TS2.ResetToBeginning();
			}
			if (TA1 != null)
			{
				TA1.enabled = false;
				TA1.ResetToBeginning();
				TA1.Play(true);
			}

			if (TA2 != null)
			{
				TA2.enabled = false;
				TA2.ResetToBeginning();
				TA2.Play(true);
			}
			if (TP1 != null)
			{
				TP1.enabled = false;
				TP1.ResetToBeginning();
				TP1.Play(true);
			}

			Reset = false;
			
		}
	}

	/// <summary>
	/// Unlike Update, this has no null checks, so SP1 and TS2 must both be assigned.
	/// </summary>
	void SpringTime() //Lasts Event of T2 After Spring Back to start begins.
	{
		SP1.enabled = true;
		TS2.enabled = true;
	}
}

using UnityEngine;

/// <summary>
/// Holds scale tweens. PlayOne and PlayTwo restart the first or second one from the beginning and
/// do nothing when the array is too short.
/// </summary>
public class TweenScaleDif : MonoBehaviour
{
	public TweenScale[] Scales;

	public void PlayOne()
	{
		if (Scales.Length > 0)
		{
			Scales[0].ResetToBeginning();
			Scales[0].PlayForward();
		}
	}

	public void PlayTwo()
	{
		if (Scales.Length > 1)
		{
			Scales[1].ResetToBeginning();
			Scales[1].PlayForward();
		}
	}
}

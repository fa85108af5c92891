/*
 * Holds colour tweens. PlayOne and PlayTwo restart the first or second one when the array is long
 * enough, and ResetTweens rewinds them all.
 */
using UnityEngine;

public class TweenColorDif : MonoBehaviour
{
	public TweenColor[] Scales;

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

	public void ResetTweens()
	{
		for (int i = 0; i < Scales.Length; i++)
		{
			Scales[i].ResetToBeginning();
		}
	}
}

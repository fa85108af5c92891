/*
 * Start stores one scene tween and its from/to scales in static fields, so the static ScalePop can
 * replay it as a one-second bounce without an instance.
 */
using UnityEngine;

public class ResetSpring : MonoBehaviour
{
	public TweenScale TScale;
	private static TweenScale STScale;
	private static Vector3 FromF;
	private static Vector3 ToF;

	private void Start()
	{
		FromF = TScale.from;
		ToF = TScale.to;
		STScale = TScale;
	}

	/// <summary>
	/// Needs a Start to have run first; the last instance to start supplies the tween.
	/// </summary>
	public static void ScalePop()
	{
		STScale.duration = 1f;
		STScale.method = UITweener.Method.BounceIn;
		STScale.from = FromF;
		STScale.to = ToF;
		STScale.delay = 0f;
		STScale.ResetToBeginning();
		STScale.Play(true);
	}
}

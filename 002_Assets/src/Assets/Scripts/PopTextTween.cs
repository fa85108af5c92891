/*
 * Shares one scale tween through a static field so PopText can replay it from anywhere once Start
 * has run.
 */
using UnityEngine;

public class PopTextTween : MonoBehaviour
{
	public UILabel TextToPop;

	public TweenScale TSN;

	private static TweenScale TSStatic;

	private void Start()
	{
		TSStatic = TSN;
	}

	public static void PopText()
	{
		TSStatic.ResetToBeginning();
		TSStatic.Play(true);
	}
}

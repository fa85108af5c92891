/*
 * Slides a talking sheep in with a localized line and out again after TalkTime. SendSheepIn
 * schedules SendSheepAway, which plays the tween backwards and schedules SheepGone after the
 * tween's duration. SheepOn marks the sheep as showing and SheepOut marks it as sliding out.
 */
using UnityEngine;

public class TalkingSheep : MonoBehaviour
{
	public enum TalkCases
	{
		Intro,
		Zapper,
		ZapNoMetal,
		AmmoCrate,
		Perk,
		GoldGot,
		PowerGot,
		Piggy
	}

	public GameObject SheepHolder;
	public TweenPosition SheepSlide;
	public UILabel SheepText;
	public GameObject[] Sheeps;
	public float TalkTime = 3f;

	public static bool SheepOn;
	public static bool SheepOut;
	private static TalkingSheep instance;

	private void Awake()
	{
		instance = this;
	}

	public static void SendSheepIn(TalkCases talkCase)
	{
		// Cancelling the pending timers lets a new line run its full TalkTime, and keeps an older
		// SheepGone from hiding the new sheep.
		instance.CancelInvoke("SendSheepAway");
		instance.CancelInvoke("SheepGone");
		SheepOn = true;
		SheepOut = false;
		// The enum name forms the term; for example, Perk gives "Ingame/TalkingSheep/Perk".
		instance.SheepText.GetComponent<I2.Loc.Localize>().SetTerm("Ingame/TalkingSheep/" + talkCase, null);
		instance.SheepHolder.SetActive(true);
		instance.SheepSlide.ResetToBeginning();
		instance.SheepSlide.PlayForward();
		instance.Invoke("SendSheepAway", instance.TalkTime);
	}

	private void SendSheepAway()
	{
		SheepOn = false;
		SheepOut = true;
		SheepSlide.Play(false);
		Invoke("SheepGone", SheepSlide.duration);
	}

	private void SheepGone()
	{
		SheepOut = false;
		SheepHolder.SetActive(false);
	}

	public static void SendSheepAwayInstantly()
	{
		instance.CancelInvoke("SendSheepAway");
		instance.CancelInvoke("SheepGone");
		SheepOn = false;
		SheepOut = false;
		instance.SheepSlide.ResetToBeginning();
		// The tween is disabled and reset before the sheep is hidden, so it does not continue from
		// mid-slide.
		instance.SheepSlide.enabled = false;
		instance.SheepHolder.SetActive(false);
	}

	public static void AlterSheepTalking(int character)
	{
		for (int i = 0; i < instance.Sheeps.Length; i++)
		{
			instance.Sheeps[i].SetActive(i == character);
		}
	}
}

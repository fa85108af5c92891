/*
 * Drives the toppled-blocks progress bar. Awake copies its label, fill sprite, tween, border and
 * flash into static fields, so the static Counter, ResetLabel and ResetQuickLabel work without an
 * instance. Counter computes a target of 85% of the blocks rounded up, shows how many remain, and
 * widens the fill up to 204 units, turning it green once. ResetLabel starts a two-second shrink
 * that FixedUpdate animates, while ResetQuickLabel clears everything at once.
 */
using UnityEngine;

public class ToppleBar : MonoBehaviour
{
	public UILabel BlocksRemaining;
	public TweenScale TSN;
	private static UILabel BRStatic;
	private static UISprite USStatic;
	private static TweenScale TSStatic;
	private static float Block;
	private static float BlockT;
	private static float Result;
	private static bool SetAsComplete;
	private static string nameOfGreen;
	private static string nameOfYellow;
	private static bool reset;
	private static float Rtimer;
	private ToppleBar Instance;
	public UISprite BorderSprite;
	public UISprite FillFlash;
	private static UISprite SBorderSprite;
	private static UISprite SFillFlash;
	private static string ReplaceThis;
	public bool IsTutorial;
	/// <summary>
	/// Fraction of the target reached, from 0 to 1; the fill width is 204 times this.
	/// </summary>
	private static float EqualsB = 0;

	/// <summary>
	/// Depends on Awake having filled the statics. A positive leftover Result is shown again;
	/// otherwise the bar empties and shows Get Ready.
	/// </summary>
	private void OnEnable()
	{
		SetAsComplete = false;
		USStatic.spriteName = "IG_Panel_ProgressFill 1";
		if (Result > 0f)
		{
			BRStatic.GetComponent<I2.Loc.Localize>().SetTerm("Ingame/HUD/Smash X Blocks", null);
			BRStatic.text = BRStatic.text.Replace("{BLOCKS_STAGE}", Result.ToString());
		}
		else
		{
			USStatic.width = 0;
			BRStatic.GetComponent<I2.Loc.Localize>().SetTerm("Ingame/HUD/Get Ready", null);
		}
	}

	private void Awake()
	{
		ReplaceThis = "{BLOCKS_STAGE}";
		SFillFlash = FillFlash;
		SBorderSprite = BorderSprite;
		USStatic = GetComponent<UISprite>();
		BRStatic = BlocksRemaining;
		TSStatic = TSN;
		TSStatic.delay = 1f;
	}

	private void FixedUpdate()
	{
		if (USStatic.gameObject.transform.localScale.x <= 0f)
		{
			USStatic.width = 0;
		}
		// When the two-second shrink completes (Rtimer reaches 1), restore the normal look and
		// zero the progress state.
		if (reset && Rtimer >= 1f)
		{
			FillFlash.gameObject.SetActive(false);
			BorderSprite.color = new Color(255f, 255f, 255f);
			EqualsB = 0f;
			reset = false;
			Rtimer = 0f;
			Result = 0f;
			USStatic.spriteName = "IG_Panel_ProgressFill 1";
			USStatic.width = 0;
		}
		if (reset)
		{
			// Rtimer grows at half speed, so the lerp from 204 to 0 takes two seconds; at Rtimer
			// 0.5 the width is 102.
			Rtimer += Time.deltaTime / 2f;
			USStatic.width = (int)Mathf.Lerp(204f, 0f, Rtimer);
		}
	}

	public static void Counter()
	{
		// A zero delay makes the pulse play at once, unlike the 1-second delay set in Awake.
		TSStatic.delay = 0f;
		TSStatic.ResetToBeginning();
		TSStatic.Play(true);
		// The target rounds up: 10 blocks gives 8.5, so 9 must topple.
		float needed = CheckingBlocks.NumOfBlocks * 0.85f;
		if (needed % 1f != 0f)
		{
			Block = (int)needed;
			Block++;
		}
		else
		{
			Block = needed;
		}
		BlockT = CheckingBlocks.NumOfBlocksToppled;
		Result = Block - BlockT;
		// Clamped so the remaining count never goes negative once more blocks than needed have
		// fallen.
		if (Result < 0f)
		{
			Result = 0f;
		}
		// Skipped when nothing has toppled or the target is zero, which avoids dividing by zero
		// and keeps EqualsB as it was.
		if (Block != 0f && BlockT != 0f)
		{
			// E.g. 3 toppled of a target of 6 gives 0.5, a width of 102.
			EqualsB = BlockT / Block;
			if (EqualsB >= 1f)
			{
				if (EqualsB > 1f)
				{
					EqualsB = 1f;
				}
				// SetAsComplete latches, so the green switch and music fade happen once until a
				// reset clears it.
				if (!SetAsComplete)
				{
					SetAsComplete = true;
					USStatic.spriteName = "IG_Panel_ProgressFillGreen";
					SFillFlash.gameObject.SetActive(true);
					SBorderSprite.color = new Color(0.1375f, 1f, 0f);
					if (GameMemory.TUTORIALENABLED == 0 && !GUIMaster.CurrentlyEndGameMenu && !Placement.PlayDaily)
					{
						Music.FadeMusicAbs(Music.SFadeDownTimer, 0f, Music.SFadeDownDelay);
					}
				}
			}
		}
		if (BlockT <= 0f)
		{
			BRStatic.GetComponent<I2.Loc.Localize>().SetTerm("Ingame/HUD/Smash X Blocks", null);
			BRStatic.text = BRStatic.text.Replace(ReplaceThis, Result.ToString());
		}
		else if (BlockT > 0f)
		{
			BRStatic.GetComponent<I2.Loc.Localize>().SetTerm("Ingame/HUD/Smash X Blocks", null);
			BRStatic.text = BRStatic.text.Replace(ReplaceThis, Result.ToString());
		}
		// Outside daily play, completion overwrites the count just written with the stage-clear
		// text and the 1-based round.
		if (SetAsComplete && !Placement.PlayDaily)
		{
			BRStatic.GetComponent<I2.Loc.Localize>().SetTerm("Ingame/StageClear/Stage Clear!", null);
			BRStatic.text = BRStatic.text.Replace("{STAGE_NUMBER}", (GameMemory.CurrentRound + 1).ToString());
		}
		USStatic.width = (int)(204f * EqualsB);
	}

	/// <summary>
	/// Clears progress and restores the default look at once, without the shrink; clearing reset
	/// also stops any shrink in progress.
	/// </summary>
	public static void ResetQuickLabel()
	{
		ReplaceThis = "{BLOCKS_STAGE}";
		BRStatic.text = "Get Ready";
		BRStatic.GetComponent<I2.Loc.Localize>().SetTerm("Ingame/HUD/Get Ready", null);
		SetAsComplete = false;
		EqualsB = 0f;
		reset = false;
		Rtimer = 0f;
		USStatic.spriteName = "IG_Panel_ProgressFill 1";
		USStatic.width = 0;
		Result = 0f;
		SFillFlash.gameObject.SetActive(false);
		SBorderSprite.color = new Color(255f, 255f, 255f);
	}

	/// <summary>
	/// Leaves Result, EqualsB and the width for FixedUpdate, which shrinks the bar and clears them
	/// after two seconds.
	/// </summary>
	public static void ResetLabel()
	{
		ReplaceThis = "{BLOCKS_STAGE}";
		BRStatic.GetComponent<I2.Loc.Localize>().SetTerm("Ingame/HUD/Get Ready", null);
		SetAsComplete = false;
		SFillFlash.gameObject.SetActive(false);
		SBorderSprite.color = new Color(255f, 255f, 255f);
		reset = true;
	}
}

/*
 * Watches the stage's goal blocks on each physics step, counts a block as toppled once it has
 * moved or tilted past a limit, scores it, and ends the round either with a stage clear or with
 * the out-of-shots countdown. The other scripts share its state through the static fields:
 * BlocksToCheck is filled elsewhere, setting checks to false makes the next step record every
 * block's start pose through SetBlocks, and setting MetalAwayOn asks for one metal zap. Once the
 * toppled share reaches ProcentageRequired, StageClear runs after CelebrationDelay, pays gold and
 * asks Placement for the next round.
 */
using System.Collections.Generic;
using UnityEngine;

public class CheckingBlocks : MonoBehaviour
{
	public GUIMaster MasterMenu;
	/// <summary>
	/// Degrees between the block's start up-direction and its current up-direction beyond which it
	/// counts as toppled.
	/// </summary>
	public float ToppleAngle = 30f;
	/// <summary>
	/// Distance in local space from the block's start position beyond which it counts as toppled.
	/// </summary>
	public float ToppleDistance = 1f;
	public int WoodPoints = 10;
	public int MetalPoints = 20;
	/// <summary>
	/// Seconds with no new topple before ComboStarted turns false again.
	/// </summary>
	public float ComboTime = 1f;
	public float CelebrationDelay = 1f;
	public float EndTime = 4f;

	public static List<GameObject> BlocksToCheck = new List<GameObject>();
	public static int NumOfBlocks;
	public static int NumOfBlocksToppled;
	public static int ToppleCountThisShot;
	public static float procentage;
	public static float ProcentageRequired = 85f;
	public static float EndGameTimer = 4f;
	public static bool EndGameCheck;
	public static bool ComboStarted;
	public static bool LastShotFired;
	public static bool LastShotFiredCheck;
	public static bool oneShotWin;
	public static bool WoolskyWin;
	public static bool celebration;
	/// <summary>
	/// When false, the next FixedUpdate runs SetBlocks, which sets it back to true.
	/// </summary>
	public static bool checks = true;
	public static bool MetalAwayOn;
	public static bool PigOn;
	public static bool DailyWon;
	public static int PerfectStageCounter;
	public static int GoldPerRound;
	public static int ShotsAddedPerRound;
	public static int CurrentRound;
	public static int CurrentScore;
	public static float ThreeRoundTimer;
	public static bool BestScoreOn;

	/// <summary>
	/// The toppled count that ToppleBar was last told about, so that Counter runs only when the
	/// count changes.
	/// </summary>
	private int lastToppled;

	private void FixedUpdate()
	{
		// A round that set a new best score sends it to the leaderboard as its end screen opens.
		if (BestScoreOn && GUIMaster.CurrentlyEndGameMenu)
		{
			BestScoreOn = false;
			if (GameMemory.AndroidIsSignedIn == 1)
			{
				Prime31.PlayGameServices.submitScore("LEADERBOARD_ID", (long)GameMemory.BestScore);
			}
		}
		// A resupply during the countdown (shots above zero again) cancels it, hides both timer
		// panels and stops the ticking.
		if (EndGameCheck && Movement.ShotsAvailable > 0)
		{
			EndGameCheck = false;
			LastShotFired = false;
			LastShotFiredCheck = false;
			EndGameTimer = EndTime;
			GUIMaster.GlobalGameOverTimer.SetActive(false);
			GUIMaster.GlobalGameOverTimerNoReSupply.SetActive(false);
			SoundMusic.StopEffect(SoundMusic.EffectType.TicToc);
		}
		// This runs even while no level plays or the pig is on, so the start poses are ready
		// before checking begins.
		if (!checks)
		{
			SetBlocks();
		}
		if (!Placement.LevelPlaying || PigOn)
		{
			return;
		}
		if (MetalAwayOn)
		{
			ZapMetal();
		}
		// Destroyed, inactive and not-yet-set blocks are skipped, and so are blocks already
		// counted by a topple or a zap, so that each block is counted only once.
		foreach (GameObject block in BlocksToCheck)
		{
			if (block == null || !block.activeInHierarchy)
			{
				continue;
			}
			goalCubeD cube = block.GetComponent<goalCubeD>();
			if (!cube.BlockSet || cube.counted || cube.countDestroyed)
			{
				continue;
			}
			// For example, a block tilted 45° passes the default 30° without moving, and one that
			// slid 1.5 units passes the default distance of 1.
			if (Vector3.Distance(block.transform.localPosition, cube.startPos) > ToppleDistance || Vector3.Angle(cube.StartQuart * Vector3.up, block.transform.localRotation * Vector3.up) > ToppleAngle)
			{
				Topple(cube);
			}
		}
		if (NumOfBlocks > 0)
		{
			// Zapped metal blocks count here too. With 6 blocks, 5 toppled gives 83.3%, short of
			// the default 85%, and the sixth gives 100%.
			procentage = NumOfBlocksToppled * 100f / NumOfBlocks;
		}
		if (NumOfBlocksToppled != lastToppled)
		{
			lastToppled = NumOfBlocksToppled;
			ToppleBar.Counter();
		}
		// Nothing in this class clears celebration, so StageClear is scheduled only once.
		// oneShotWin is read now, before the delay.
		if (!celebration && NumOfBlocks > 0 && procentage >= ProcentageRequired)
		{
			celebration = true;
			GUIMaster.CanPauseInGame = false;
			oneShotWin = Movement.ShotsUsed == 1;
			Invoke("StageClear", CelebrationDelay);
		}
		else if (!celebration && !EndGameCheck && Movement.ShotsAvailable <= 0)
		{
			EndGameCheck = true;
			LastShotFiredCheck = LastShotFired;
			EndGameTimer = EndTime;
			// The tutorial and the daily puzzle show the timer panel without resupply.
			if (GameMemory.TUTORIALENABLED == 1 || Placement.PlayDaily)
			{
				GUIMaster.GlobalGameOverTimerNoReSupply.SetActive(true);
			}
			else
			{
				GUIMaster.GlobalGameOverTimer.SetActive(true);
			}
			SoundMusic.PlayEffect(SoundMusic.EffectType.TicToc);
		}
	}

	/// <summary>
	/// Records each block's start pose through BlockSetMethod and clears the per-round counters.
	/// NumOfBlocks and NumOfBlocksToppled are left as they are, and lastToppled is synced so that
	/// the bar sees no change.
	/// </summary>
	private void SetBlocks()
	{
		checks = true;
		foreach (GameObject block in BlocksToCheck)
		{
			if (block != null)
			{
				block.GetComponent<goalCubeD>().BlockSetMethod();
			}
		}
		lastToppled = NumOfBlocksToppled;
		ToppleCountThisShot = 0;
		procentage = 0f;
		Movement.ShotsUsed = 0;
		WoolskyWin = false;
	}

	/// <summary>
	/// Each point value is multiplied by the mission level before scoring. Wood at level 3 adds 30,
	/// while the pop-up shows the unmultiplied 10.
	/// </summary>
	private void Topple(goalCubeD cube)
	{
		cube.counted = true;
		NumOfBlocksToppled++;
		ToppleCountThisShot++;
		GameMemory.GMBlocksToppled++;
		GameMemory.GMBTop1Run++;
		GameMemory.BlocksSinceRunStart++;
		int points = WoodPoints;
		if (cube.isMetal)
		{
			points = MetalPoints;
			GameMemory.GMMetalToppled++;
			GameMemory.GMMTop1Run++;
		}
		else
		{
			GameMemory.GMWoodToppled++;
			GameMemory.GMWTop1Run++;
		}
		AddScore(points * GameMemory.CurrentMissionLvl);
		ComboStarted = true;
		// Cancelling first restarts the window, so ComboStarted stays true until ComboTime passes
		// without a topple.
		CancelInvoke("ComboEnd");
		Invoke("ComboEnd", ComboTime);
		SoundMusic.PlayEffect(SoundMusic.EffectType.PointsScore);
		PopUpNumberSystem.NewNumber(cube.transform.position, cube.isMetal, points);
	}

	private void ComboEnd()
	{
		ComboStarted = false;
	}

	/// <summary>
	/// Metal blocks not yet counted are hidden and added to the toppled count for the percentage.
	/// They earn no score and add nothing to the topple stats.
	/// </summary>
	private void ZapMetal()
	{
		MetalAwayOn = false;
		foreach (GameObject block in BlocksToCheck)
		{
			if (block == null || !block.activeInHierarchy)
			{
				continue;
			}
			goalCubeD cube = block.GetComponent<goalCubeD>();
			if (cube.isMetal && !cube.counted && !cube.countDestroyed)
			{
				cube.countDestroyed = true;
				NumOfBlocksToppled++;
				block.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Adds to the run score and to the lifetime points. A new best is written to PlayerPrefs at
	/// once, and BestScoreOn makes FixedUpdate submit it when the end menu opens.
	/// </summary>
	private static void AddScore(int points)
	{
		GameMemory.CurrentScore += points;
		GameMemory.GMPointsScore += points;
		if (GameMemory.CurrentScore > GameMemory.BestScore)
		{
			GameMemory.BestScore = GameMemory.CurrentScore;
			BestScoreOn = true;
			PlayerPrefs.SetInt("BestScore", GameMemory.BestScore);
		}
	}

	/// <summary>
	/// Runs through Invoke after CelebrationDelay, and does nothing if the game screen has closed
	/// in the meantime.
	/// </summary>
	private void StageClear()
	{
		if (!GUIMaster.CurrentlyIngame)
		{
			return;
		}
		bool perfect = NumOfBlocksToppled >= NumOfBlocks;
		GameMemory.GMRoundsCompleted++;
		if (oneShotWin)
		{
			GameMemory.GMOneShot++;
			WoolskyWin = true;
		}
		// The daily path returns before gold, shots, cooldowns and the next round. DailyCompleted
		// keeps a replay of the same day from raising DailyLvl again.
		if (Placement.PlayDaily)
		{
			DailyWon = true;
			if (GameMemory.DailyCompleted == 0)
			{
				GameMemory.DailyCompleted = 1;
				PlayerPrefs.SetInt("DailyCompleted", 1);
				GameMemory.DailyLvl++;
				GameMemory.GMDailyComp++;
			}
			MasterMenu.MenuOpen(GUIMaster.Menus.EndGameDaily);
			return;
		}
		if (GameMemory.TUTORIALENABLED == 1)
		{
			if (Tutorial.TutorialLevel == 0)
			{
				Tutorial.TutorialLevel = 1;
				Tutorial.LevelOneCompleted();
			}
			else
			{
				Tutorial.Succeed();
			}
		}
		if (perfect)
		{
			PerfectStageCounter++;
			// For example, a mission bonus of 2 adds 200.
			AddScore(100 * GameMemory.CurrentMissionBonus);
		}
		// For example, with GoldPerRound 50, round 2 pays 150, and from round 5 on the pay stays
		// at the 300 cap. A one-shot win with Woolsky doubles the capped amount to 600, and
		// GetCoin may multiply it again.
		int gold = (GameMemory.CurrentRound + 1) * GoldPerRound;
		if (gold > 300)
		{
			gold = 300;
		}
		if (WoolskyWin && GameMemory.WhichSheep.Equals("Woolsky"))
		{
			gold *= 2;
		}
		GameMemory.GetCoin(gold);
		// The added shots also reset the ammo label to white and stop its warning tween.
		Movement.ShotsAvailable += ShotsAddedPerRound;
		MasterMenu.ShotsLeftLabel.text = Movement.ShotsAvailable.ToString();
		MasterMenu.AmmoColorTween.ResetToBeginning();
		MasterMenu.AmmoColorTween.enabled = false;
		MasterMenu.ShotsLeftLabel.color = new Color(1f, 1f, 1f, 1f);
		// A stage clear counts down the power shot's and the zapper's cooldown.
		if (GameMemory.PowerShotDelay > 0)
		{
			GameMemory.PowerShotDelay--;
		}
		if (GameMemory.MetalZapDelay > 0)
		{
			GameMemory.MetalZapDelay--;
		}
		if (perfect)
		{
			MasterMenu.GameStageClearPerfect.SetActive(true);
		}
		else
		{
			MasterMenu.GameStageClear.SetActive(true);
		}
		// The round number is advanced before InitiateNewRound reads it.
		GameMemory.CurrentRound++;
		MasterMenu.GameMemoryController.GetComponent<Placement>().InitiateNewRound();
	}
}

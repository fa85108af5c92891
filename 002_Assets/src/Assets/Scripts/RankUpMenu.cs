/*
 * Runs the rank-up screen. OnEnable hides rewards already earned, places the sheep marker and
 * scroll panel by CurrentMissionBonus, sets the league sprite and restarts every tween. PlayAnims
 * then plays the sheep animation and queues hapySheep to hand out the reward for the level just
 * finished. After one second CanEnd lets a tap through Disabling save the game and close the menu.
 * IsEndable is static and is cleared on disable, so each later opening waits out the delay again.
 */
using I2.Loc;
using UnityEngine;

public class RankUpMenu : MonoBehaviour
{
	public TweenScale TPS;

	public TweenScale TFPS;

	public TweenScale TWS;

	public TweenScale TFWS;

	public TweenAlpha TAPS;

	public UILabel RLevel;

	public GameObject SheepRank;

	public Animation SheepMoveAnim;

	public SpringPanel SPG;

	public GameObject Tap;

	public GameObject Cam3d;

	public UISprite RankUpSprite;

	public static bool IsEndable;

	public TweenPosition SPt1;

	public TweenPosition SPt2;

	public GUIMaster MasterMenu;

	/// <summary>
	/// Reward markers in rank order, each matching one level in the lists of hapySheep and
	/// OnEnable, from index 0 for level 3 to 22 for level 49, so the array needs 23 entries.
	/// </summary>
	public GameObject[] Rewards;

	/// <summary>
	/// Cancelling a pending CanEnd keeps a closed menu from turning on Tap later.
	/// </summary>
	private void OnDisable()
	{
		IsEndable = false;
		CancelInvoke("CanEnd");
		Tap.SetActive(false);
	}

	private void hapySheep()
	{
		// The level just completed is one below CurrentMissionLvl; CurrentMissionLvl 6 gives 5 and
		// hides Rewards[1].
		int previousMissionLvl = GameMemory.CurrentMissionLvl - 1;
		if (previousMissionLvl == 3)
		{
			// Each matching level sets RankTrackReward and opens the piggy bank panel; levels 19,
			// 34, 35 and 36 also add to GMPig and make the pig golden.
			BreakPig.RankTrackReward = true;
			MasterMenu.PiggyBankPanel.SetActive(true);
			Rewards[0].SetActive(false);
		}
		else if (previousMissionLvl == 5)
		{
			BreakPig.RankTrackReward = true;
			MasterMenu.PiggyBankPanel.SetActive(true);
			Rewards[1].SetActive(false);
		}
		else if (previousMissionLvl == 7)
		{
			BreakPig.RankTrackReward = true;
			MasterMenu.PiggyBankPanel.SetActive(true);
			Rewards[2].SetActive(false);
		}
		else if (previousMissionLvl == 9 && GameMemory.FarmerBPaid == 0)
		{
			BreakPig.RankTrackReward = true;
			MasterMenu.PiggyBankPanel.SetActive(true);
			Rewards[3].SetActive(false);
		}
		else if (previousMissionLvl == 11)
		{
			BreakPig.RankTrackReward = true;
			MasterMenu.PiggyBankPanel.SetActive(true);
			Rewards[4].SetActive(false);
		}
		else if (previousMissionLvl == 13)
		{
			BreakPig.RankTrackReward = true;
			MasterMenu.PiggyBankPanel.SetActive(true);
			Rewards[5].SetActive(false);
		}
		else if (previousMissionLvl == 15)
		{
			BreakPig.RankTrackReward = true;
			MasterMenu.PiggyBankPanel.SetActive(true);
			Rewards[6].SetActive(false);
		}
		else if (previousMissionLvl == 17)
		{
			BreakPig.RankTrackReward = true;
			MasterMenu.PiggyBankPanel.SetActive(true);
			Rewards[7].SetActive(false);
		}
		else if (previousMissionLvl == 19)
		{
			GameMemory.GMPig++;
			BreakPig.RankTrackReward = true;
			BreakPig.IsGolden = true;
			MasterMenu.PiggyBankPanel.SetActive(true);
			Rewards[8].SetActive(false);
		}
		else if (previousMissionLvl == 21)
		{
			BreakPig.RankTrackReward = true;
			MasterMenu.PiggyBankPanel.SetActive(true);
			Rewards[9].SetActive(false);
		}
		else if (previousMissionLvl == 23)
		{
			BreakPig.RankTrackReward = true;
			MasterMenu.PiggyBankPanel.SetActive(true);
			Rewards[10].SetActive(false);
		}
		else if (previousMissionLvl == 26)
		{
			BreakPig.RankTrackReward = true;
			MasterMenu.PiggyBankPanel.SetActive(true);
			Rewards[11].SetActive(false);
		}
		else if (previousMissionLvl == 29 && GameMemory.NinjaBPaid == 0)
		{
			BreakPig.RankTrackReward = true;
			MasterMenu.PiggyBankPanel.SetActive(true);
			Rewards[12].SetActive(false);
		}
		else if (previousMissionLvl == 32)
		{
			BreakPig.RankTrackReward = true;
			MasterMenu.PiggyBankPanel.SetActive(true);
			Rewards[13].SetActive(false);
		}
		else if (previousMissionLvl == 34)
		{
			GameMemory.GMPig++;
			BreakPig.RankTrackReward = true;
			BreakPig.IsGolden = true;
			MasterMenu.PiggyBankPanel.SetActive(true);
			Rewards[14].SetActive(false);
		}
		else if (previousMissionLvl == 35)
		{
			GameMemory.GMPig++;
			BreakPig.RankTrackReward = true;
			BreakPig.IsGolden = true;
			MasterMenu.PiggyBankPanel.SetActive(true);
			Rewards[15].SetActive(false);
		}
		else if (previousMissionLvl == 36)
		{
			GameMemory.GMPig++;
			BreakPig.RankTrackReward = true;
			BreakPig.IsGolden = true;
			MasterMenu.PiggyBankPanel.SetActive(true);
			Rewards[16].SetActive(false);
		}
		else if (previousMissionLvl == 38)
		{
			BreakPig.RankTrackReward = true;
			MasterMenu.PiggyBankPanel.SetActive(true);
			Rewards[17].SetActive(false);
		}
		else if (previousMissionLvl == 40)
		{
			BreakPig.RankTrackReward = true;
			MasterMenu.PiggyBankPanel.SetActive(true);
			Rewards[18].SetActive(false);
		}
		else if (previousMissionLvl == 42)
		{
			BreakPig.RankTrackReward = true;
			MasterMenu.PiggyBankPanel.SetActive(true);
			Rewards[19].SetActive(false);
		}
		else if (previousMissionLvl == 44)
		{
			BreakPig.RankTrackReward = true;
			MasterMenu.PiggyBankPanel.SetActive(true);
			Rewards[20].SetActive(false);
		}
		else if (previousMissionLvl == 46)
		{
			BreakPig.RankTrackReward = true;
			MasterMenu.PiggyBankPanel.SetActive(true);
			Rewards[21].SetActive(false);
		}
		else if (previousMissionLvl == 49 && GameMemory.JugganautPaid == 0)
		{
			BreakPig.RankTrackReward = true;
			MasterMenu.PiggyBankPanel.SetActive(true);
			Rewards[22].SetActive(false);
		}
		// The dance plays on every path, after any reward, including for levels not in the list.
		SheepMoveAnim.Play("RankUpSheepDanceAnimation");
	}

	private void PlayAnims()
	{
		IsEndable = false;
		// Below bonus 51 the rank-up clip plays first and hapySheep runs after the length of
		// SheepMoveAnim.clip; at 51 and above only the dance plays and no reward is given.
		if (GameMemory.CurrentMissionBonus < 51)
		{
			SheepMoveAnim.Play("RankUpSheepAnimation");
			Invoke("hapySheep", SheepMoveAnim.clip.length);
		}
		else
		{
			SheepMoveAnim.Play("RankUpSheepDanceAnimation");
		}
		// Taps are ignored for the first second, whichever branch ran.
		Invoke("CanEnd", 1f);
	}

	private void OnEnable()
	{
		// The markers for levels 9, 29 and 49 are hidden when their paid flag is 1, whatever the
		// current level.
		if (GameMemory.FarmerBPaid == 1)
		{
			Rewards[3].SetActive(false);
		}
		if (GameMemory.NinjaBPaid == 1)
		{
			Rewards[12].SetActive(false);
		}
		if (GameMemory.JugganautPaid == 1)
		{
			Rewards[22].SetActive(false);
		}
		// Hides the marker of each reward level below CurrentMissionLvl - 1 and leaves the level
		// just finished for hapySheep; CurrentMissionLvl 6 loops i from 0 to 4, hiding Rewards[0]
		// for level 3 while Rewards[1] for level 5 stays.
		for (int i = 0; i < GameMemory.CurrentMissionLvl - 1; i++)
		{
			if (i == 3)
			{
				Rewards[0].SetActive(false);
			}
			else if (i == 5)
			{
				Rewards[1].SetActive(false);
			}
			else if (i == 7)
			{
				Rewards[2].SetActive(false);
			}
			else if (i == 9)
			{
				Rewards[3].SetActive(false);
			}
			else if (i == 11)
			{
				Rewards[4].SetActive(false);
			}
			else if (i == 13)
			{
				Rewards[5].SetActive(false);
			}
			else if (i == 15)
			{
				Rewards[6].SetActive(false);
			}
			else if (i == 17)
			{
				Rewards[7].SetActive(false);
			}
			else if (i == 19)
			{
				Rewards[8].SetActive(false);
			}
			else if (i == 21)
			{
				Rewards[9].SetActive(false);
			}
			else if (i == 23)
			{
				Rewards[10].SetActive(false);
			}
			else if (i == 26)
			{
				Rewards[11].SetActive(false);
			}
			else if (i == 29)
			{
				Rewards[12].SetActive(false);
			}
			else if (i == 32)
			{
				Rewards[13].SetActive(false);
			}
			else if (i == 34)
			{
				Rewards[14].SetActive(false);
			}
			else if (i == 35)
			{
				Rewards[15].SetActive(false);
			}
			else if (i == 36)
			{
				Rewards[16].SetActive(false);
			}
			else if (i == 38)
			{
				Rewards[17].SetActive(false);
			}
			else if (i == 40)
			{
				Rewards[18].SetActive(false);
			}
			else if (i == 42)
			{
				Rewards[19].SetActive(false);
			}
			else if (i == 44)
			{
				Rewards[20].SetActive(false);
			}
			else if (i == 46)
			{
				Rewards[21].SetActive(false);
			}
			else if (i == 49)
			{
				Rewards[22].SetActive(false);
			}
		}
		// The dancing sheep goes back to its parent's origin before the tweens restart.
		SheepMoveAnim.gameObject.transform.localPosition = Vector3.zero;
		// Marker x is -156 plus 81.05 per step, so bonus 5 gives -156 + 3 * 81.05 = 87.15; from 51
		// on one extra step is added, and at bonus 2 or lower x is left as it is.
		if (GameMemory.CurrentMissionBonus - 1 > 1 && GameMemory.CurrentMissionBonus < 51)
		{
			SheepRank.transform.localPosition = new Vector3(-156f + (GameMemory.CurrentMissionBonus - 2) * 81.05f, SheepRank.transform.localPosition.y, SheepRank.transform.localPosition.z);
		}
		else if (GameMemory.CurrentMissionBonus >= 51)
		{
			SheepRank.transform.localPosition = new Vector3(-156f + (GameMemory.CurrentMissionBonus - 1) * 81.05f, SheepRank.transform.localPosition.y, SheepRank.transform.localPosition.z);
		}
		// Panel target x is 207 minus 17.65 per bonus, clamped at -620; bonus 10 gives 30.5, and
		// from bonus 47 (207 - 829.55 = -622.55) the clamp applies.
		if (207f + GameMemory.CurrentMissionBonus * -17.65f > -620f)
		{
			SPG.target = new Vector3(207f + GameMemory.CurrentMissionBonus * -17.65f, 31f, 0f);
		}
		else
		{
			SPG.target = new Vector3(-620f, 31f, 0f);
		}
		SPG.enabled = true;
		// Leagues other than 2, 3 and 4 keep whatever sprite is already set.
		if (GameMemory.CurrentLeague == 2)
		{
			RankUpSprite.spriteName = "League 2";
		}
		if (GameMemory.CurrentLeague == 3)
		{
			RankUpSprite.spriteName = "League 3";
		}
		if (GameMemory.CurrentLeague == 4)
		{
			RankUpSprite.spriteName = "League 4";
		}
		RLevel.text = GameMemory.CurrentMissionBonus.ToString();
		// Each tween is reset before it is enabled and played, so reopening the menu replays it
		// from the start.
		SPt1.ResetToBeginning();
		SPt2.ResetToBeginning();
		SPt1.enabled = true;
		SPt2.enabled = true;
		SPt1.Play(true);
		SPt2.Play(true);
		TAPS.ResetToBeginning();
		TAPS.enabled = true;
		TAPS.Play(true);
		TPS.ResetToBeginning();
		TPS.enabled = true;
		TPS.Play(true);
		TWS.ResetToBeginning();
		TWS.enabled = true;
		TWS.Play(true);
		TFPS.ResetToBeginning();
		TFPS.enabled = true;
		TFPS.Play(true);
		TFWS.ResetToBeginning();
		TFWS.enabled = true;
		TFWS.Play(true);
	}

	private void CanEnd()
	{
		IsEndable = true;
		Tap.SetActive(true);
	}

	public void Disabling()
	{
		// Taps before CanEnd are ignored; IsEndable is cleared before closing so a second tap does
		// nothing.
		if (IsEndable)
		{
			GameMemory.SaveTheGame();
			IsEndable = false;
			MasterMenu.MenuClose(GUIMaster.Menus.RankUp);
		}
	}
}

/*
 * Runs the stage-clear popup each time it is enabled. It computes and shows the gold reward, sets
 * the clear or perfect heading, and shows the icon and shot count for the wagon last used. It then
 * plays the celebration tweens and raises the music. Timed invokes later rewind everything, step
 * the ability cooldowns, allow pausing again and deactivate the popup, so the next enable starts
 * fresh.
 */
using UnityEngine;

public class StageClearReset : MonoBehaviour
{
	public TweenPosition[] TPS;
	public TweenScale[] TSS;
	public GameObject WagonAmmo;
	public GameObject CarAmmo;
	public GameObject TankAmmo;
	public GameObject TrainAmmo;
	public GameObject JugganautAmmo;
	public UILabel CoinGained;
	public UILabel AmmoGained;
	public UILabel LevelCompleted;
	public UILabel LevelCompletedShadow;
	public TweenAlphaDif OutAndInAlpha;
	public GUIMaster MasterMenu;
	public UILabel ScorePerfect;
	public bool isPerfect;
	public TweenScale TWS;
	/// <summary>
	/// Gold for each round reached; scaled by the 1-based round in OnEnable before the 300 cap.
	/// </summary>
	public static int GoldPerRound;

	/// <summary>
	/// Hides all five ammo icons so that exactly one can be switched on afterward.
	/// </summary>
	private void DisableAmmo()
	{
		WagonAmmo.SetActive(false);
		TankAmmo.SetActive(false);
		CarAmmo.SetActive(false);
		TrainAmmo.SetActive(false);
		JugganautAmmo.SetActive(false);
	}

	private void UnMute()
	{
		Music.UnMuteMusic();
	}

	private void OnEnable()
	{
		if (isPerfect)
		{
			TWS.ResetToBeginning();
			TWS.enabled = true;
			TWS.PlayForward();
			// Perfect bonus is 100 times the mission bonus; e.g. a bonus of 3 shows +300.
			ScorePerfect.text = "+" + 100 * GameMemory.CurrentMissionBonus;
		}
		// E.g. GoldPerRound 20 at round index 4 gives 5 * 20 = 100. The cap of 300 applies before
		// any multipliers.
		int gold = (GameMemory.CurrentRound + 1) * GoldPerRound;
		if (gold > 300)
		{
			gold = 300;
		}
		// A Woolsky win with the Woolsky sheep doubles gold before the purchased multiplier; e.g.
		// 300 * 2 * 2 = 1200, so the shown amount can exceed the cap.
		if (CheckingBlocks.WoolskyWin && GameMemory.WhichSheep.Equals("Woolsky"))
		{
			gold *= 2;
			gold *= GameMemory.GoldDoubleBought;
		}
		else
		{
			gold *= GameMemory.GoldDoubleBought;
		}
		CoinGained.text = "+" + gold.ToString();
		if (!isPerfect)
		{
			LevelCompleted.GetComponent<I2.Loc.Localize>().SetTerm("Ingame/StageClear/Stage Clear!", null);
			// The placeholder is replaced after SetTerm has loaded the localized text; replacing
			// first would be overwritten.
			LevelCompleted.text = LevelCompleted.text.Replace("{STAGE_NUMBER}", (GameMemory.CurrentRound + 1).ToString());
			LevelCompletedShadow.GetComponent<I2.Loc.Localize>().SetTerm("Ingame/StageClear/Stage Clear!", null);
			// The shadow reuses the main label's finished text, so both labels read the same.
			LevelCompletedShadow.text = LevelCompleted.text.Replace("{STAGE_NUMBER}", (GameMemory.CurrentRound + 1).ToString());
		}
		else
		{
			LevelCompleted.GetComponent<I2.Loc.Localize>().SetTerm("Ingame/StageClear/Perfect!", null);
			LevelCompletedShadow.GetComponent<I2.Loc.Localize>().SetTerm("Ingame/StageClear/Perfect!", null);
		}
		SoundMusic.PlayEffect(SoundMusic.EffectType.StageClear);
		// Values 0 to 4 pick the wagon, train, car, tank or juggernaut icon. Any other value
		// leaves the icons and AmmoGained as they were.
		if (GameMemory.LastWagonUsed == 0)
		{
			DisableAmmo();
			WagonAmmo.SetActive(true);
			AmmoGained.text = "+" + Wagon.ThisAmountShots;
		}
		else if (GameMemory.LastWagonUsed == 1)
		{
			DisableAmmo();
			TrainAmmo.SetActive(true);
			AmmoGained.text = "+" + Wagon.ThisAmountShots;
		}
		else if (GameMemory.LastWagonUsed == 2)
		{
			DisableAmmo();
			CarAmmo.SetActive(true);
			AmmoGained.text = "+" + Wagon.ThisAmountShots;
		}
		else if (GameMemory.LastWagonUsed == 3)
		{
			DisableAmmo();
			TankAmmo.SetActive(true);
			AmmoGained.text = "+" + Wagon.ThisAmountShots;
		}
		else if (GameMemory.LastWagonUsed == 4)
		{
			DisableAmmo();
			JugganautAmmo.SetActive(true);
			AmmoGained.text = "+" + Wagon.ThisAmountShots;
		}
		foreach (TweenPosition position in TPS)
		{
			position.PlayForward();
		}
		foreach (TweenScale scale in TSS)
		{
			scale.PlayForward();
		}
		// OutAndInAlpha must hold at least two alpha tweens, or these index reads throw.
		OutAndInAlpha.Alphas[0].enabled = true;
		OutAndInAlpha.Alphas[0].PlayForward();
		OutAndInAlpha.Alphas[1].enabled = true;
		OutAndInAlpha.Alphas[1].PlayForward();
		Music.FadeMusicAbs(Music.SFadeUpTimer, 0.75f, Music.SFadeUpDelay);
		// ResetTweens at 3.5 s already performs EndThis's closing steps; EndThis follows at 3.6 s.
		Invoke("ResetTweens", 3.5f);
		Invoke("EndThis", 3.6f);
	}

	private void EndThis()
	{
		CheckingBlocks.celebration = false;
		GUIMaster.CanPauseInGame = true;
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Rewinds every celebration tween, then steps the cooldowns. A delay of 2 or 3 reduces it by 1
	/// or 2; a delay of 1 is set to 0 with a full reset.
	/// </summary>
	public void ResetTweens()
	{
		foreach (TweenPosition position in TPS)
		{
			position.ResetToBeginning();
		}
		foreach (TweenScale scale in TSS)
		{
			scale.ResetToBeginning();
		}
		OutAndInAlpha.Alphas[0].ResetToBeginning();
		OutAndInAlpha.Alphas[1].ResetToBeginning();
		if (GameMemory.MetalZapDelay == 2)
		{
			MasterMenu.ReduceCoolDownZapper(1);
		}
		else if (GameMemory.MetalZapDelay == 3)
		{
			MasterMenu.ReduceCoolDownZapper(2);
		}
		if (GameMemory.PowerShotDelay == 2)
		{
			MasterMenu.ReduceCoolDownPowerShot(1);
		}
		else if (GameMemory.PowerShotDelay == 3)
		{
			MasterMenu.ReduceCoolDownPowerShot(2);
		}
		if (GameMemory.MetalZapDelay == 1)
		{
			GameMemory.MetalZapDelay = 0;
			MasterMenu.ResetCoolDownZapper();
		}
		if (GameMemory.PowerShotDelay == 1)
		{
			GameMemory.PowerShotDelay = 0;
			MasterMenu.ResetCoolDownPowerShot();
		}
		CheckingBlocks.celebration = false;
		GUIMaster.CanPauseInGame = true;
		gameObject.SetActive(false);
	}
}

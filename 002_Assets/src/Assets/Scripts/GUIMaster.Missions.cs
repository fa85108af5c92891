/*
 * Runs the end-of-game mission screen and several menu, connection and social helpers for
 * GUIMaster. MissionCheckEndGame first spends five stars on a rank-up, or on a golden piggy reward
 * once the rank is 50 or more. It then redraws the star row and fills three mission slots from
 * UpdateMissions, which turns Missionsets progress into a MissionParameters snapshot. The skip and
 * claim handlers play star animations, take the ReadyToClickAgain lock and schedule
 * MissionCheckEndGame 0.4 s later so the screen is rebuilt; the panel-back handlers release the
 * lock. Start wires the purchase holders and delays the Play sign-in check, and CheckConnection
 * pings two hosts before dispatching a Facebook-related request.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class GUIMaster : MonoBehaviour 
{
	/// <summary>
	/// Rebuilds the whole game-over mission view from GameMemory and Missionsets state, and is
	/// invoked again after every skip or claim. It both reads and writes GameMemory.CurrentStars,
	/// so what the star row shows depends on what earlier steps of this same call already spent.
	/// </summary>
	public void MissionCheckEndGame()
	{
		// While the end-game menu is up, this queues another run five seconds later, but the rest
		// of the method still runs now, so each call made during that menu adds one more pending
		// run.
		if(CurrentlyEndGameMenu)
			Invoke("MissionCheckEndGame", 5f);

		// Five stars buy one step: a rank-up below level 50, or a golden piggy bank at 50 and
		// above. For example, 7 stars become 2 here.
		if(GameMemory.CurrentStars>=5)
		{
			GameMemory.CurrentStars-=5;
			// Get new Mish
			// Maximizer
			if(GameMemory.CurrentMissionLvl>=50)
			{
				// Hides the end-game wagons and sheep so that the 3D camera, enabled below, shows
				// the piggy bank scene instead.
				for(int i = 0; i < WagonsToShowEndGame.Length; i++)
				{
					WagonsToShowEndGame[i].SetActive(false);
				}
				for(int i = 0; i < SheepsToShowEndGame.Length; i++)
				{
					SheepsToShowEndGame[i].SetActive(false);
				}
				// Sets the pig flags read by BreakPig and CheckingBlocks before the panel opens,
				// and counts the reward in GameMemory.GMPig.
				BreakPig.OnWayQuit = false;
				CheckingBlocks.PigOn = true;
				GameMemory.GMPig++;
				BreakPig.IsGolden=true;
				CameraFor3D.enabled = true;
				PiggyBankPanel.SetActive(true);
				Playscape.Analytics.Report.Instance.ReportEvent("Rank is maxed, Piggy Reward");
			}

			// This is a separate test rather than an else, so MissionAdvance runs only when the
			// level is still under 50 at this point.
			if(GameMemory.CurrentMissionLvl<50)
			{
				// MissionAdvance runs first, so CurrentMissionBonus already holds the new rank
				// when it is read below for the rate prompt, the multiplier label, the server post
				// and analytics.
				GameMemory.MissionAdvance();
				for(int i = 0; i < WagonsToShowEndGame.Length; i++)
				{
					WagonsToShowEndGame[i].SetActive(false);
				}
				for(int i = 0; i < SheepsToShowEndGame.Length; i++)
				{
					SheepsToShowEndGame[i].SetActive(false);
				}
				CameraFor3D.enabled = true;
				MenuOpen(Menus.RankUp);
				// Arms the rate prompt only at play counts of exactly 20 or 40, or at new bonus
				// values 3, 6, 9, 12 and 15; any other value leaves CanShowRateOnce unchanged.
				if(GameMemory.GamesPlayedCount == 20 || GameMemory.GamesPlayedCount == 40 || GameMemory.CurrentMissionBonus==3 || 
				   GameMemory.CurrentMissionBonus==6 || GameMemory.CurrentMissionBonus==9 || GameMemory.CurrentMissionBonus==12 || GameMemory.CurrentMissionBonus==15)
				{
					CanShowRateOnce = true;
				}
				ScoreMultiplierGame.text = GameMemory.CurrentMissionBonus.ToString();
				// The rank is posted only when MEID holds more than one character.
				if(GameMemory.MEID.Length>1)
				{
					RankToServer();
				}
				Playscape.Analytics.Report.Instance.ReportEvent("Ranked up "+GameMemory.CurrentMissionBonus);
			}
			SoundMusic.PlayEffect(SoundMusic.EffectType.LvlUp);
		}

		// Only leagues 2 to 4 set a sprite name; any other league value keeps whatever sprite name
		// was already there.
		if(GameMemory.CurrentLeague==2)
		{
			LeagueSpriteEndGame.spriteName = "League 2";
		}
		if(GameMemory.CurrentLeague==3)
		{
			LeagueSpriteEndGame.spriteName = "League 3";
		}
		if(GameMemory.CurrentLeague==4)
		{
			LeagueSpriteEndGame.spriteName = "League 4";
		}

		// The stored star count is saved here, after the rank-up spend but before the second
		// subtraction below.
		PlayerPrefs.SetInt("CurrentStars", GameMemory.CurrentStars);
		// Establish Rank
		RankNumberGameOver.text = GameMemory.CurrentMissionLvl.ToString();

		// All five star icons are cleared first, so the chain below only has to switch on the ones
		// to show.
		GameOverStar1.SetActive(false);
		GameOverStar2.SetActive(false);
		GameOverStar3.SetActive(false);
		GameOverStar4.SetActive(false);
		GameOverStar5.SetActive(false);

		// ReduceStars by 5 when the rank panel is ready
		if(GameMemory.CurrentStars>=5)
		{
			GameMemory.CurrentStars-=5;
		}
		// Lights icons 1 through N for N from 1 to 5; a value of zero, or any value above 5,
		// leaves all five icons hidden.
		if(GameMemory.CurrentStars==1)
		{
			GameOverStar1.SetActive(true);
		}
		else
			if(GameMemory.CurrentStars==2)
			{
				GameOverStar1.SetActive(true);
				GameOverStar2.SetActive(true);
			}
			else
				if(GameMemory.CurrentStars==3)
				{
					GameOverStar1.SetActive(true);
					GameOverStar2.SetActive(true);
					GameOverStar3.SetActive(true);
				}
				else
					if(GameMemory.CurrentStars==4)
					{
						GameOverStar1.SetActive(true);
						GameOverStar2.SetActive(true);
						GameOverStar3.SetActive(true);
						GameOverStar4.SetActive(true);
					}
					else
						if(GameMemory.CurrentStars==5)
						{
							GameOverStar1.SetActive(true);
							GameOverStar2.SetActive(true);
							GameOverStar3.SetActive(true);
							GameOverStar4.SetActive(true);
							GameOverStar5.SetActive(true);
						}

		// Slot 0 of Missionsets feeds mission 1; the same pattern repeats below for slots 1 and 2.
		MissionParameters MParms1 = UpdateMissions(0);
		// A bar at 5% or less is hidden instead of drawn as a sliver. Otherwise its width scales
		// from a full 73 units, so 0.5 progress gives 36.5, which the int cast cuts to 36.
		if(MParms1.ProgressProcent<=0.05f)
		{
			MissionProgressBar1GameOver.gameObject.SetActive(false);
		}
		else
		{
			MissionProgressBar1GameOver.gameObject.SetActive(true);
			MissionProgressBar1GameOver.width = (int)(73*MParms1.ProgressProcent);
		}
		// Header and description are localization terms handed to I2 Localize, not raw display
		// text.
		MissionProgressHeader1GameOver.GetComponent< I2.Loc.Localize >().SetTerm(MParms1.MissionHeader, null);
		MissionProgressDescription1GameOver.GetComponent< I2.Loc.Localize >().SetTerm(MParms1.MissionDescription, null);
		MissionProgressCounter1GameOver.text = MParms1.ProgressAmout + "/" + MParms1.AmountNeeded;
		// A completed mission shows its claim panel with the one- or two-star claim button; an
		// unfinished one shows the stars it is worth. StarsGiven of 2 picks the two-star art, and
		// any other value picks the one-star art.
		if(MParms1.Completed)
		{
			if(MParms1.StarsGiven==2)
			{
				Claim2StarMission1.SetActive(true);
				Claim1StarMission1.SetActive(false);
			}
			else
			{
				Claim2StarMission1.SetActive(false);
				Claim1StarMission1.SetActive(true);
			}
			Mission1IncompletePanelGameOver.SetActive(false);
			Mission1CompletePanelGameOver.SetActive(true);
		}
		else
		{
			if(MParms1.StarsGiven==2)
			{
				Mission1Star1GameOver.SetActive(true);
				Mission1Star2GameOver.SetActive(true);
			}
			else
			{
				Mission1Star1GameOver.SetActive(true);
				Mission1Star2GameOver.SetActive(false);
			}
			Mission1CompletePanelGameOver.SetActive(false);
			Mission1IncompletePanelGameOver.SetActive(true);
		}

		// The skip price is 500 times the current bonus times the mission's stars, using the bonus
		// after any rank-up above. For example, bonus 3 and 2 stars give 3000.
		PriceMissionSkip1.text = (500*GameMemory.CurrentMissionBonus*MParms1.StarsGiven).ToString();

		MissionParameters MParms2 = UpdateMissions(1);
		if(MParms2.ProgressProcent<=0.05f)
		{
			MissionProgressBar2GameOver.gameObject.SetActive(false);
		}
		else
		{
			MissionProgressBar2GameOver.gameObject.SetActive(true);
			MissionProgressBar2GameOver.width = (int)(73*MParms2.ProgressProcent);
		}
		MissionProgressHeader2GameOver.GetComponent< I2.Loc.Localize >().SetTerm(MParms2.MissionHeader, null);
		MissionProgressDescription2GameOver.GetComponent< I2.Loc.Localize >().SetTerm(MParms2.MissionDescription, null);
		MissionProgressCounter2GameOver.text = MParms2.ProgressAmout + "/" + MParms2.AmountNeeded;
		if(MParms2.Completed)
		{
			if(MParms2.StarsGiven==2)
			{
				Claim1StarMission2.SetActive(false);
				Claim2StarMission2.SetActive(true);
			}
			else
			{
				Claim1StarMission2.SetActive(true);
				Claim2StarMission2.SetActive(false);
			}
			Mission2IncompletePanelGameOver.SetActive(false);
			Mission2CompletePanelGameOver.SetActive(true);
		}
		else
		{
			if(MParms2.StarsGiven==2)
			{
				Mission2Star2GameOver.SetActive(true);
				Mission2Star1GameOver.SetActive(true);
			}
			else
			{
				Mission2Star2GameOver.SetActive(false);
				Mission2Star1GameOver.SetActive(true);
			}
			Mission2CompletePanelGameOver.SetActive(false);
			Mission2IncompletePanelGameOver.SetActive(true);
		}

		PriceMissionSkip2.text = (500*GameMemory.CurrentMissionBonus*MParms2.StarsGiven).ToString();

		MissionParameters MParms3 = UpdateMissions(2);
		if(MParms3.ProgressProcent<=0.05f)
		{
			MissionProgressBar3GameOver.gameObject.SetActive(false);
		}
		else
		{
			MissionProgressBar3GameOver.gameObject.SetActive(true);
			MissionProgressBar3GameOver.width = (int)(73*MParms3.ProgressProcent);
		}
		MissionProgressHeader3GameOver.GetComponent< I2.Loc.Localize >().SetTerm(MParms3.MissionHeader, null);
		MissionProgressDescription3GameOver.GetComponent< I2.Loc.Localize >().SetTerm(MParms3.MissionDescription, null);
		MissionProgressCounter3GameOver.text = MParms3.ProgressAmout + "/" + MParms3.AmountNeeded;
		if(MParms3.Completed)
		{
			if(MParms3.StarsGiven==2)
			{
				Claim1StarMission3.SetActive(false);
				Claim2StarMission3.SetActive(true);
			}
			else
			{
				Claim2StarMission3.SetActive(false);
				Claim1StarMission3.SetActive(true);
			}
			Mission3IncompletePanelGameOver.SetActive(false);
			Mission3CompletePanelGameOver.SetActive(true);
		}
		else
		{
			if(MParms3.StarsGiven==2)
			{
				Mission3Star2GameOver.SetActive(true);
				Mission3Star1GameOver.SetActive(true);
			}
			else
			{
				Mission3Star1GameOver.SetActive(true);
				Mission3Star2GameOver.SetActive(false);
			}
			Mission3CompletePanelGameOver.SetActive(false);
			Mission3IncompletePanelGameOver.SetActive(true);
			// The third skip price is set inside the unfinished branch, so a completed third
			// mission keeps its previous label text.
			PriceMissionSkip3.text = (500*GameMemory.CurrentMissionBonus*MParms3.StarsGiven).ToString();
		}
		// The post-claim panel appears only when none of the three missions is waiting to be
		// claimed. Its recording button also needs Everyplay recording support and a nonzero
		// EVERYPLAYSETTING.
		if(!MParms1.Completed && !MParms2.Completed && !MParms3.Completed)
		{
			PostMissionClaimed.SetActive(true);
			if(!Everyplay.IsRecordingSupported() || GameMemory.EVERYPLAYSETTING==0)
			{
				EveryplayButtonGUI.SetActive(false);
			}
			else
			{
				EveryplayButtonGUI.SetActive(true);
			}
		}
		else
		{
			PostMissionClaimed.SetActive(false);
		}
		// Persists the stats after all star and rank changes made by this call.
		GameMemory.SaveStats();
	}



	/// <summary>
	/// Builds a MissionParameters snapshot for one slot from its progress counter, the start point
	/// recorded for that mission and its target amount. An index outside the arrays throws, and a
	/// slot other than 0 to 2 leaves StarsGiven at its default.
	/// </summary>
	public MissionParameters UpdateMissions(int MissionNumber)
	{
		MissionParameters ReturnParameters = new MissionParameters();

		int[] Progress = Missionsets.GetProgress();
		int[] StartPoint = Missionsets.GetStartPoints();
		int[] MAmounts = Missionsets.AmountNeeded;

		// Establish Amount
		int AmountDone =  Progress[MissionNumber]-StartPoint[MissionNumber];

		// The shown count is clamped to the range 0 to AmountNeeded. For example, progress 130,
		// start 100 and need 25 give 30, which is shown as 25.
		if(AmountDone<0){AmountDone=0;}
		if(AmountDone>MAmounts[MissionNumber]){AmountDone=MAmounts[MissionNumber];}

		ReturnParameters.ProgressAmout = AmountDone;
		ReturnParameters.AmountNeeded = MAmounts[MissionNumber];
		ReturnParameters.MissionDescription = Missionsets.MissionDescripText[MissionNumber];
		ReturnParameters.MissionHeader = Missionsets.MissionTexts[MissionNumber];

		// The fraction uses the raw, unclamped difference, so it is capped at 1 but not floored at
		// 0. For example, progress 110, start 100 and need 40 give 0.25.
		float Progresss = ((float)Progress[MissionNumber]-(float)StartPoint[MissionNumber])/(float)MAmounts[MissionNumber];
		if(Progresss>1){Progresss = 1f;}
		// Completion means the fraction reached 1, which matches a shown count equal to
		// AmountNeeded.
		if(Progresss>=1)
		{
			ReturnParameters.Completed = true;
		}
		else
		{
			ReturnParameters.Completed = false;
		}
		ReturnParameters.ProgressProcent = Progresss;
		// Star rewards come from the per-slot GameMemory values, not from Missionsets.
		if(MissionNumber==0)
		{
			ReturnParameters.StarsGiven = GameMemory.StarsByMis1;
		}
		else
			if(MissionNumber==1)
			{
				ReturnParameters.StarsGiven = GameMemory.StarsByMis2;
			}
			else
				if(MissionNumber==2)
				{
					ReturnParameters.StarsGiven = GameMemory.StarsByMis3;
				}


		return ReturnParameters;
	}
	public void ClaimMission()
	{
	}
	/// <summary>
	/// Runs only when Missionsets.Mish1SSed is set and no other claim or skip holds the click lock.
	/// It clears Mish1SSed, so this path does not repeat until the flag is set again.
	/// </summary>
	public void SkipMission1()
	{
		if(Missionsets.Mish1SSed && ReadyToClickAgain)
		{
			ReadyToClickAgain = false;
			Missionsets.Mish1SSed = false;
			Mission1Star1GameOver.SetActive(false);
			Mission1Star2GameOver.SetActive(false);
			// StarsByLastMish picks the effect. With one star, the GainStarEnd slot equal to
			// CurrentStars (1 to 4) lights. With two stars, the pair ending at it lights, so 3
			// stars light slots 2 and 3. Counts outside these cases light nothing.
			if(Missionsets.StarsByLastMish==1)
			{
				SkipStar1Mission1.SetActive(true);
				if(GameMemory.CurrentStars ==1)
				{
					GainStarEnd1.SetActive(true);
				}
				if(GameMemory.CurrentStars ==2)
				{
					GainStarEnd2.SetActive(true);
				}
				if(GameMemory.CurrentStars ==3)
				{
					GainStarEnd3.SetActive(true);
				}
				if(GameMemory.CurrentStars ==4)
				{
					GainStarEnd4.SetActive(true);
				}
			}
			else
			{
				SkipStar1Mission1.SetActive(true);
				SkipStar2Mission1.SetActive(true);
				if(GameMemory.CurrentStars ==2)
				{
					GainStarEnd1.SetActive(true);
					GainStarEnd2.SetActive(true);
				}
				if(GameMemory.CurrentStars ==3)
				{
					GainStarEnd2.SetActive(true);
					GainStarEnd3.SetActive(true);
				}
				if(GameMemory.CurrentStars ==4)
				{
					GainStarEnd3.SetActive(true);
					GainStarEnd4.SetActive(true);
				}
			}

			// Scales[0] is the pop-out tween; resetting it before playing lets it run again on
			// every use.
			Mission1PopInOut.Scales[0].ResetToBeginning();
			Mission1PopInOut.Scales[0].PlayForward();
			// The rebuild waits 0.4 s, so the pop animation is under way before
			// MissionCheckEndGame redraws the panels.
			Invoke("MissionCheckEndGame", 0.4f);
		}
	}
	/// <summary>
	/// Releases the click lock taken by the skip or claim handlers and plays Scales[1], the return
	/// tween for panel 1.
	/// </summary>
	public void MissionPanel1Back()
	{
		ReadyToClickAgain = true;
		Mission1PopInOut.Scales[1].ResetToBeginning();
		Mission1PopInOut.Scales[1].PlayForward();
	}
	/// <summary>
	/// This handler is gated only by Mish2SSed, not by ReadyToClickAgain, but it still takes the
	/// lock until MissionPanel2Back runs.
	/// </summary>
	public void SkipMission2()
	{
		if(Missionsets.Mish2SSed)
		{
			ReadyToClickAgain = false;
			Missionsets.Mish2SSed = false;
			Mission2Star1GameOver.SetActive(false);
			Mission2Star2GameOver.SetActive(false);
			if(Missionsets.StarsByLastMish==1)
			{
				SkipStar1Mission2.SetActive(true);
				if(GameMemory.CurrentStars ==1)
				{
					GainStarEnd1.SetActive(true);
				}
				if(GameMemory.CurrentStars ==2)
				{
					GainStarEnd2.SetActive(true);
				}
				if(GameMemory.CurrentStars ==3)
				{
					GainStarEnd3.SetActive(true);
				}
				if(GameMemory.CurrentStars ==4)
				{
					GainStarEnd4.SetActive(true);
				}
			}
			else
			{
				SkipStar1Mission2.SetActive(true);
				SkipStar2Mission2.SetActive(true);
				if(GameMemory.CurrentStars ==2)
				{
					GainStarEnd1.SetActive(true);
					GainStarEnd2.SetActive(true);
				}
				if(GameMemory.CurrentStars ==3)
				{
					GainStarEnd2.SetActive(true);
					GainStarEnd3.SetActive(true);
				}
				if(GameMemory.CurrentStars ==4)
				{
					GainStarEnd3.SetActive(true);
					GainStarEnd4.SetActive(true);
				}
			}

			Mission2PopInOut.Scales[0].ResetToBeginning();
			Mission2PopInOut.Scales[0].PlayForward();
			Invoke("MissionCheckEndGame", 0.4f);
		}
	}
	/// <summary>
	/// Releases the click lock and plays the return tween for panel 2.
	/// </summary>
	public void MissionPanel2Back()
	{
		ReadyToClickAgain = true;
		Mission2PopInOut.Scales[1].ResetToBeginning();
		Mission2PopInOut.Scales[1].PlayForward();
	}
	/// <summary>
	/// Works like SkipMission2 for the third slot, gated by Mish3SSed and driving the Mission3
	/// objects.
	/// </summary>
	public void SkipMission3()
	{
		if(Missionsets.Mish3SSed)
		{
			ReadyToClickAgain = false;
			Missionsets.Mish3SSed = false;
			Mission3Star1GameOver.SetActive(false);
			Mission3Star2GameOver.SetActive(false);
			if(Missionsets.StarsByLastMish==1)
			{
				SkipStar1Mission3.SetActive(true);
				if(GameMemory.CurrentStars ==1)
				{
					GainStarEnd1.SetActive(true);
				}
				if(GameMemory.CurrentStars ==2)
				{
					GainStarEnd2.SetActive(true);
				}
				if(GameMemory.CurrentStars ==3)
				{
					GainStarEnd3.SetActive(true);
				}
				if(GameMemory.CurrentStars ==4)
				{
					GainStarEnd4.SetActive(true);
				}
			}
			else
			{
				SkipStar1Mission3.SetActive(true);
				SkipStar2Mission3.SetActive(true);
				if(GameMemory.CurrentStars ==2)
				{
					GainStarEnd1.SetActive(true);
					GainStarEnd2.SetActive(true);
				}
				if(GameMemory.CurrentStars ==3)
				{
					GainStarEnd2.SetActive(true);
					GainStarEnd3.SetActive(true);
				}
				if(GameMemory.CurrentStars ==4)
				{
					GainStarEnd3.SetActive(true);
					GainStarEnd4.SetActive(true);
				}
			}

			Mission3PopInOut.Scales[0].ResetToBeginning();
			Mission3PopInOut.Scales[0].PlayForward();
			Invoke("MissionCheckEndGame", 0.4f);
		}
	}
	/// <summary>
	/// Releases the click lock and plays the return tween for panel 3.
	/// </summary>
	public void MissionPanel3Back()
	{
		ReadyToClickAgain = true;
		Mission3PopInOut.Scales[1].ResetToBeginning();
		Mission3PopInOut.Scales[1].PlayForward();
	}
	/// <summary>
	/// Claims mission 1 only when the click lock is free. The claim sound plays at once, and the
	/// lock stays taken until MissionPanel1Back runs.
	/// </summary>
	public void ClaimMission1()
	{
		if(ReadyToClickAgain)
		{
			SoundMusic.PlayEffect(SoundMusic.EffectType.ClaimStar);
			ReadyToClickAgain = false;
			// Hides the claim button that matches StarsByLastMish and shows one or two flying
			// stars. The GainStarEnd slots follow the same CurrentStars mapping as the skip
			// handlers.
			if(Missionsets.StarsByLastMish==1)
			{
				Claim1StarMission1.SetActive(false);
				ClaimStar1Mission1.SetActive(true);
				if(GameMemory.CurrentStars ==1)
				{
					GainStarEnd1.SetActive(true);
				}
				if(GameMemory.CurrentStars ==2)
				{
					GainStarEnd2.SetActive(true);
				}
				if(GameMemory.CurrentStars ==3)
				{
					GainStarEnd3.SetActive(true);
				}
				if(GameMemory.CurrentStars ==4)
				{
					GainStarEnd4.SetActive(true);
				}
			}
			else
			{
				Claim2StarMission1.SetActive(false);
				ClaimStar1Mission1.SetActive(true);
				ClaimStar2Mission1.SetActive(true);
				if(GameMemory.CurrentStars ==2)
				{
					GainStarEnd1.SetActive(true);
					GainStarEnd2.SetActive(true);
				}
				if(GameMemory.CurrentStars ==3)
				{
					GainStarEnd2.SetActive(true);
					GainStarEnd3.SetActive(true);
				}
				if(GameMemory.CurrentStars ==4)
				{
					GainStarEnd3.SetActive(true);
					GainStarEnd4.SetActive(true);
				}
			}

			Mission1PopInOut.Scales[0].ResetToBeginning();
			Mission1PopInOut.Scales[0].PlayForward();
			Invoke("MissionCheckEndGame", 0.4f);
		}
	}
	/// <summary>
	/// Works like ClaimMission1 for the second mission's objects and tween.
	/// </summary>
	public void ClaimMission2()
	{
		if(ReadyToClickAgain)
		{
			SoundMusic.PlayEffect(SoundMusic.EffectType.ClaimStar);
			ReadyToClickAgain = false;
			if(Missionsets.StarsByLastMish==1)
			{
				Claim1StarMission2.SetActive(false);
				ClaimStar1Mission2.SetActive(true);
				if(GameMemory.CurrentStars ==1)
				{
					GainStarEnd1.SetActive(true);
				}
				if(GameMemory.CurrentStars ==2)
				{
					GainStarEnd2.SetActive(true);
				}
				if(GameMemory.CurrentStars ==3)
				{
					GainStarEnd3.SetActive(true);
				}
				if(GameMemory.CurrentStars ==4)
				{
					GainStarEnd4.SetActive(true);
				}
			}
			else
			{
				Claim2StarMission2.SetActive(false);
				ClaimStar1Mission2.SetActive(true);
				ClaimStar2Mission2.SetActive(true);
				if(GameMemory.CurrentStars ==2)
				{
					GainStarEnd1.SetActive(true);
					GainStarEnd2.SetActive(true);
				}
				if(GameMemory.CurrentStars ==3)
				{
					GainStarEnd2.SetActive(true);
					GainStarEnd3.SetActive(true);
				}
				if(GameMemory.CurrentStars ==4)
				{
					GainStarEnd3.SetActive(true);
					GainStarEnd4.SetActive(true);
				}
			}

			Mission2PopInOut.Scales[0].ResetToBeginning();
			Mission2PopInOut.Scales[0].PlayForward();
			Invoke("MissionCheckEndGame", 0.4f);
		}
	}
	/// <summary>
	/// Works like ClaimMission1 for the third mission's objects and tween.
	/// </summary>
	public void ClaimMission3()
	{
		if(ReadyToClickAgain)
		{
			SoundMusic.PlayEffect(SoundMusic.EffectType.ClaimStar);
			ReadyToClickAgain = false;
			if(Missionsets.StarsByLastMish==1)
			{
				Claim1StarMission3.SetActive(false);
				ClaimStar1Mission3.SetActive(true);
				if(GameMemory.CurrentStars ==1)
				{
					GainStarEnd1.SetActive(true);
				}
				if(GameMemory.CurrentStars ==2)
				{
					GainStarEnd2.SetActive(true);
				}
				if(GameMemory.CurrentStars ==3)
				{
					GainStarEnd3.SetActive(true);
				}
				if(GameMemory.CurrentStars ==4)
				{
					GainStarEnd4.SetActive(true);
				}
			}
			else
			{
				Claim2StarMission3.SetActive(false);
				ClaimStar1Mission3.SetActive(true);
				ClaimStar2Mission3.SetActive(true);
				if(GameMemory.CurrentStars ==2)
				{
					GainStarEnd1.SetActive(true);
					GainStarEnd2.SetActive(true);
				}
				if(GameMemory.CurrentStars ==3)
				{
					GainStarEnd2.SetActive(true);
					GainStarEnd3.SetActive(true);
				}
				if(GameMemory.CurrentStars ==4)
				{
					GainStarEnd3.SetActive(true);
					GainStarEnd4.SetActive(true);
				}
			}

			Mission3PopInOut.Scales[0].ResetToBeginning();
			Mission3PopInOut.Scales[0].PlayForward();
			Invoke("MissionCheckEndGame", 0.4f);
		}
	}

	
	/// <summary>
	/// Hides every pop-up banner in one call, whatever state each was in.
	/// </summary>
	public void CloseEyeBlasters()
	{
		//Hide the EyeBlasters
		EyeBlasterFaceboo.SetActive(false);
		EyeBlasterGameCenter.SetActive(false);
		EyeBlasterNewVersion.SetActive(false);
		EyeBlasterOffer.SetActive(false);
		EyeBlasterGooglePlaySignIn.SetActive(false);
	}
	/// <summary>
	/// Invoked from Start after five seconds. A stored AndroidIsSignedIn of 1 starts a silent
	/// sign-in and swaps the sign-in icon for the leaderboard and achievement buttons; any other
	/// value leaves the icon showing.
	/// </summary>
	private void CheckSignedInPlay()
	{
		if(PlayerPrefs.GetInt("AndroidIsSignedIn", 0)==1)
		{
			LoadSaveGoogleOnce = true;
			Prime31.PlayGameServices.attemptSilentAuthentication();
			GameCenerIconAndroid.SetActive(false);
			AndroidHighScore.SetActive(true);
			AndroidAchievements.SetActive(true);
		}
		else
		{
			GameCenerIconAndroid.SetActive(true);
		}
	}
	void Awake()
	{
	}
	void GetSponsorPayStuff()
	{
	}
	void Start()
	{
		// AdsTimerDone starts true, so the ad timer counts as finished from the first frame.
		AdsTimerDone = true;
		// The purchase helpers live on a PreItemLoad object; without it, both holders stay unset.
		// Each helper gets this GUIMaster as MasterMenu so purchase results can reach the menus.
		if(GameObject.Find("PreItemLoad")!=null)
		{
			AndroidBuyHolder = GameObject.Find("PreItemLoad").GetComponent<AndroidBuy>();
			AndroidBuyHolder.MasterMenu = this;
			iOSBuyHolder = GameObject.Find("PreItemLoad").GetComponent<StoreKitEL>();
			iOSBuyHolder.MasterMenu = this;
		}
		// Transfer Popup cam
		PopUpNumberSystem.PopCam = CameraPart;

		// Copies the instance timers into the global fields so they can be reached without a
		// reference to this object.
		GlobalGameOverTimer = GameOverTimer;
		GlobalGameOverTimerNoReSupply = GameOverTimerNoReSupply;


		// ContentPatch2 defaults to 1 when the key is missing, so the new-version banner shows on
		// the first run without a stored key. Writing 0 keeps it hidden afterwards, and that first
		// run also resets ReadAchievementsOnce.
		if(PlayerPrefs.GetInt("ContentPatch2", 1)==1)
		{
			PlayerPrefs.SetInt("ReadAchievementsOnce", 0);
			EyeBlasterNewVersion.SetActive(true);
			GameMemory.ContentPatch2 = 0;
			PlayerPrefs.SetInt("ContentPatch2", 0);
		}
		else
		{
			EyeBlasterNewVersion.SetActive(false);
		}
		
		// The sign-in icon is shown here, and CheckSignedInPlay may hide it five seconds later.
		GameCenerIconAndroid.SetActive(true);

		Invoke("CheckSignedInPlay",5f);
	}
	/// <summary>
	/// Runs every fixed step. In game, it copies score and coins into their labels. In menus, it
	/// turns the wagon around the world Y axis by Speed times -0.02 degrees each step, and the
	/// negative sign reverses the direction.
	/// </summary>
	void FixedUpdate()
	{
		if(CurrentlyIngame)
		{
			ScoreLabelInGame.text = GameMemory.CurrentScore.ToString();
			GoldLabelInGame.text = GameMemory.CoinsSinceGameStarted.ToString();
		}
		else
		{
			WagonToMoveMenu.transform.RotateAround(Vector3.zero, Vector3.up, Speed*-0.02f);
		}

	}
	/// <summary>
	/// Shows the friends loader first; the connection test hides it again when no connection is
	/// found.
	/// </summary>
	public void ConnectToFacebook()
	{
		FriendsLoadingToFB.SetActive(true);
		TestIfConnection("Facebook");
	}
	/// <summary>
	/// Clears HasInternet before testing, so only a successful ping in CheckConnection sets it
	/// back. Both pings are started together.
	/// </summary>
	private void TestIfConnection(string ConnectionRequestFor)
	{
		Loads.HasInternet = false;

		Ping PingerRussian = new Ping(Loads.AlterPing);
		Ping PingerMain = new Ping(Loads.AlterPingMain);

		StartCoroutine(CheckConnection(PingerRussian, PingerMain, ConnectionRequestFor));
	}
	/// <summary>
	/// Polls both pings once per frame until either finishes or about 10 s of frame time passes. A
	/// timeout sets loadtrial, which ends the loop on its next check.
	/// </summary>
	private IEnumerator CheckConnection(Ping RPing,Ping TPing, string RequestFor)
	{
		CurrentlyTestingConnection = true;
		
		float MaxWait=10f;
		bool loadtrial=false;
		
		while(!loadtrial && (!RPing.isDone && !TPing.isDone))
		{
			if(RPing.isDone)
			{
				loadtrial=RPing.isDone;
			}
			if(TPing.isDone)
			{
				loadtrial=TPing.isDone;
			}
			if(MaxWait<=0)
			{
				loadtrial=true;
			}
			MaxWait-=Time.deltaTime;
			yield return null;
		}
		// Only a finished ping with a time above -1 counts as online. The request string then
		// picks Facebook init or one of two like actions; any other string does nothing.
		if((RPing.isDone && RPing.time>-1) || (TPing.isDone && TPing.time>-1))
		{
			Loads.HasInternet=true;
			if(RequestFor.Equals("Facebook"))
			{
				FBGuiManage.InitFB();
			}
			else
				if(RequestFor.Equals("FBBlockAmok"))
				{
					LikeBlockAmokOnFB();
				}
				else
					if(RequestFor.Equals("FBOBDARIX"))
					{
						LikeOBDARIXOnFB();
					}
		}
		// When offline, a Facebook request resets the sign-in panel to its no-connection state,
		// and the loader is hidden for every request type.
		if(!Loads.HasInternet)
		{
			if(RequestFor.Equals("Facebook"))
			{
				PreSignedOnFB.SetActive(true);
				PostSignedOnFB.SetActive(false);
				NoFBConnection.SetActive(true);
				WeWantYouFB.SetActive(false);
				FriendsLoadingToFB.SetActive(false);
			}
			FriendsLoadingToFB.SetActive(false);
		}
		// CurrentlyTestingConnection stays true for the whole wait and is cleared only here.
		CurrentlyTestingConnection = false;
	}
	/// <summary>
	/// Waits for the response and drops its first character, then keeps up to four comma-separated
	/// non-empty ids. For example, "x11,22,,44" yields 11, 22, an empty entry and 44. Only the
	/// first three go to SetFBBid, and only when a present server id meets a stored BaconID shorter
	/// than two characters.
	/// </summary>
	private IEnumerator registera(WWW wa)
	{
		
		// Wait for download to complete
		yield return wa;
		if(wa.error == null && wa.text != null && !wa.text.Equals(string.Empty))
		{
			string FIDS= wa.text.ToString();
			//pop off first character and set the rest to get the FID 
			FIDS=FIDS.Substring(1);
			string[] Fidss = FIDS.Split(',');
			string[] checkS = new string[]{string.Empty,string.Empty,string.Empty,string.Empty};
			for(int a = 0; a<Fidss.Length;a++)
			{
				if(Fidss[a].Length>0)
				{
					if(a<4)
					{
						checkS[a]=Fidss[a];
					}
				}
			}

			// If the player has yet to have a Baconid set from the Server.. load it!
			if((checkS[0].Length>0 && GameMemory.BaconID1.Length<2) || (checkS[1].Length>0 && GameMemory.BaconID2.Length<2) || (checkS[2].Length>0 && GameMemory.BaconID3.Length<2))
			{
				GameMemory.SetFBBid(checkS[0],checkS[1],checkS[2]);
			}
		}
	}
	/// <summary>
	/// Callback for a friends request. On error, it shows the player's best score alone and chooses
	/// panels by session validity, then shows PreSignedOnFB in both cases.
	/// </summary>
	private void completionHandler(string error, object result)
	{
		
		Dictionary<string, object> response;

		// If there was an error, the result could be null!
		if(error != null )
		{
			// Establish the Score, not friends
			PurchaseTimer.SetActive(false);
			ScoreIfAlone.text = GameMemory.BestScore.ToString();
			PostSignedOnFB.SetActive(false);
			if(FacebookAndroid.isSessionValid())
			{
				PreSignedOnFB.SetActive(false);
			}
			else
			{
				WeWantYouFB.SetActive(true);
				NoFBConnection.SetActive(false);
				PreSignedOnFB.SetActive(true);
			}
			PreSignedOnFB.SetActive(true);
		}
		// Yay no errors..
		else
		{
			// Walks every response value that is a non-empty list, treating each entry as a friend
			// dictionary with "name" and "id" keys.
			response = result as Dictionary<string, object>;
			foreach( KeyValuePair<string, object> kvp in response )
			{
				List<object> FriendsList = kvp.Value as List<object>;
				if(FriendsList!=null && FriendsList.Count>0)
				{
					foreach(object flist in FriendsList)
					{
						string FName= string.Empty;
						string FID=string.Empty;
						string FPicUrl = string.Empty;
						int BaconVal = 0;

						Dictionary<string, object> iDList = flist as Dictionary<string, object>;
						foreach( KeyValuePair<string, object> kvp2 in iDList )
						{
							if(kvp2.Key.ToString().Equals("name"))
							{
								FName = kvp2.Value.ToString();
							}
							if(kvp2.Key.ToString().Equals("id"))
							{
								FID = kvp2.Value.ToString();
							}
						}
						// Only entries with an "installed" key are added. The picture url comes
						// from the last dictionary value under "picture", and an id already in
						// FriendsScript.IDlist is skipped so repeats are not added. Every friend
						// is added with a bacon value of 0.
						if(iDList.ContainsKey("installed"))
						{
							Dictionary<string, object> FPic = iDList["picture"] as Dictionary<string, object>;
							foreach( KeyValuePair<string, object> kvpX in FPic )
							{
								Dictionary<string, object> FURLHolder = kvpX.Value as Dictionary<string, object>;
								FPicUrl = FURLHolder["url"].ToString();
							}

							if(!FriendsScript.IDlist.Contains(FID))
							{
								FriendsScript.AddFriend(FName,FID,BaconVal,FPicUrl,null,null );
							}
						}
					}
				}
			}
			PreSignedOnFB.SetActive(false);
			PostSignedOnFB.SetActive(true);
		}
	}
	/// <summary>
	/// Asks the Android package manager, through the Unity JNI bridge, for the installed packages
	/// and returns true on the first name that compares equal to package. It works only in an
	/// Android player.
	/// </summary>
	private bool checkPackageAppIsPresent(string package)   
	{  
		AndroidJavaClass UP = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
		AndroidJavaObject currentActivity = UP.GetStatic<AndroidJavaObject>("currentActivity");  
		AndroidJavaObject PackageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager");  
		AndroidJavaObject appList = PackageManager.Call<AndroidJavaObject>("getInstalledPackages",0);  
		int num = appList.Call<int>("size");  
		for(int i=0; i< num; i++){  
			AndroidJavaObject appInfo = appList.Call<AndroidJavaObject>("get",i);  
			string packageNew = appInfo.Get<string>("packageName");  
			if(packageNew.CompareTo(package)==0){  
				return true;  
			}  
		}  
		return false;  
	}  
	/// <summary>
	/// Waits for the rank post to finish; the reply is not used.
	/// </summary>
	IEnumerator tryPingRank(WWW w)
	{
		yield return w;
		if (w.error == null)
		{
		}
	}
	/// <summary>
	/// Posts MEID and CurrentMissionBonus as the form fields "user" and "rank". MissionCheckEndGame
	/// calls this after a rank-up.
	/// </summary>
	void RankToServer()
	{
		WWWForm form = new WWWForm();
		
		form.AddField("user", GameMemory.MEID);
		form.AddField("rank", GameMemory.CurrentMissionBonus);
		WWW w = new WWW("http://rankserver.example/RankUp.php", form);
		
		StartCoroutine(tryPingRank(w));
	}
	/// <summary>
	/// Adds one bacon, updates the counter shown out of 3, and stores Bacon1Taken in PlayerPrefs so
	/// it persists. Reaching 3 turns into a pig only while DailyBaconPig is 0.
	/// </summary>
	void TakenBacon1()
	{
		GameMemory.AddBacon(1);
		BaconCounter.text = GameMemory.AmountOfBacon.ToString() + " / 3";
		GameMemory.Bacon1Taken = 1;
		PlayerPrefs.SetInt("Bacon1Taken",1);
		Playscape.Analytics.Report.Instance.ReportEvent("Bacon Taken");
		if(GameMemory.AmountOfBacon>=3 && GameMemory.DailyBaconPig==0)
		{
			BaconToPig();
		}
	}
	/// <summary>
	/// Works like TakenBacon1 for the second bacon, storing Bacon2Taken instead.
	/// </summary>
	void TakenBacon2()
	{
		GameMemory.AddBacon(1);
		BaconCounter.text = GameMemory.AmountOfBacon.ToString() + " / 3";
		GameMemory.Bacon2Taken = 1;
		PlayerPrefs.SetInt("Bacon2Taken",1);
		Playscape.Analytics.Report.Instance.ReportEvent("Bacon Taken");
		if(GameMemory.AmountOfBacon>=3 && GameMemory.DailyBaconPig==0)
		{
			BaconToPig();
		}
	}
}

/*
 * Handles the bacon-reward, score-brag and interstitial-ad parts of the menu controller.
 * TakenBacon3 counts a collected bacon and hands off to BaconToPig once three are held, which
 * resets the bacon flags and opens the piggy bank panel. PostBrag starts two pings, and tryPingFB
 * waits on them before posting a high-score brag or starting Facebook login. TryShow picks a
 * cached interstitial, and the AdShowNow methods start a 15-second window that TimerDownAds ends
 * through AdsTimerDone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using I2.Loc;
using Prime31;
using UnityEngine;

public partial class GUIMaster : MonoBehaviour
{
	public enum Menus
	{
		Shop,
		Store,
		Sheep,
		Wagon,
		Friends,
		Adventure,
		Daily,
		Options,
		Breifing,
		MissionsOnly,
		FreeGold,
		Rating,
		EndGame,
		EndGameDaily,
		OptionsInGame,
		OpenStockZapper,
		OpenStockPower,
		RankUp
	}

	public struct MissionParameters
	{
		public int ProgressAmout;

		public float ProgressProcent;

		public int AmountNeeded;

		public int StarsGiven;

		public bool Completed;

		public string MissionHeader;

		public string MissionDescription;
	}

	private void TakenBacon3()
	{
		GameMemory.AddBacon(1);
		// The counter shows the held count after adding, so 2 held before this call reads "3 / 3".
		BaconCounter.text = string.Empty + GameMemory.AmountOfBacon + " / 3";
		// Kept both in memory and in PlayerPrefs so the taken state survives a restart; BaconToPig
		// clears it again.
		GameMemory.Bacon3Taken = 1;
		PlayerPrefs.SetInt("Bacon3Taken", 1);
		Playscape.Analytics.Report.Instance.ReportEvent("Bacon Taken");
		// Conversion only happens while DailyBaconPig is 0, otherwise the count stays at 3 or
		// more.
		if (GameMemory.AmountOfBacon >= 3 && GameMemory.DailyBaconPig == 0)
		{
			BaconToPig();
		}
	}

	private void BaconToPig()
	{
		BaconProgressPanel.SetActive(false);
		BaconCounter.text = "0 / 3";
		BaconCollected.SetActive(true);
		BaconNoYetCollected.SetActive(false);
		GameMemory.UseBacon();
		GameMemory.GMPig++;
		BreakPig.IsGolden = true;
		Placement.PiggyShot = 1;
		PiggyBankPanel.SetActive(true);
		GameMemory.SetFBBid(string.Empty, string.Empty, string.Empty);
		// All three taken flags are cleared in memory and in PlayerPrefs so the next set of three
		// can be collected.
		GameMemory.Bacon1Taken = 0;
		PlayerPrefs.SetInt("Bacon1Taken", 0);
		GameMemory.Bacon2Taken = 0;
		PlayerPrefs.SetInt("Bacon2Taken", 0);
		GameMemory.Bacon3Taken = 0;
		PlayerPrefs.SetInt("Bacon3Taken", 0);
		// Sends the player id to the server; registerb yields on the request until it finishes.
		WWWForm form = new WWWForm();
		form.AddField("user", GameMemory.MEID);
		WWW www = new WWW("http://game-server.example/BaconEat.php", form);
		GameMemory.GMBaconPig++;
		PlayerPrefs.SetInt("GMBaconPig", GameMemory.GMBaconPig);
		Playscape.Analytics.Report.Instance.ReportEvent("Bacon Converted to PiggyBank");
		// With >= 10, every conversion from the tenth on takes this branch again.
		if (GameMemory.GMBaconPig >= 10)
		{
			if (GameMemory.AndroidIsSignedIn == 1)
			{
				PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_PLACEHOLDER", true);
			}
			else
			{
				// Without a sign-in the achievement id is queued as a comma-terminated entry in
				// AndAchiementList and ReadAchievementsOnce is set back to 0.
				PlayerPrefs.SetInt("ReadAchievementsOnce", 0);
				PlayerPrefs.SetString("AndAchiementList", PlayerPrefs.GetString("AndAchiementList") + "ACHIEVEMENT_ID_PLACEHOLDER,");
			}
		}
		StartCoroutine(registerb(www));
	}

	private IEnumerator registerb(WWW wa)
	{
		yield return wa;
	}

	private IEnumerator tryPingFB(Ping RPing, Ping TPing)
	{
		float MaxWait = 10f;
		bool loadtrial = false;
		// Waits one frame at a time until either ping is done or MaxWait, counted down by frame
		// time from 10 seconds, reaches zero.
		while (!loadtrial && !RPing.isDone && !TPing.isDone)
		{
			if (RPing.isDone)
			{
				loadtrial = RPing.isDone;
			}
			if (TPing.isDone)
			{
				loadtrial = TPing.isDone;
			}
			if (MaxWait <= 0f)
			{
				loadtrial = true;
			}
			MaxWait -= Time.deltaTime;
			yield return null;
		}
		// A finished ping with a time above -1 counts as a reply; if neither answered, nothing is
		// posted and HasInternet stays false from PostBrag.
		if ((RPing.isDone && RPing.time > -1) || (TPing.isDone && TPing.time > -1))
		{
			Loads.HasInternet = true;
			FBTrans.GetComponent<Localize>().SetTerm("Other/Facebook/FBmyHighscoreBrag", null);
			string ChosenBrag = FBTrans.text;
			// For example, a best score of 1520 replaces {HIGH_SCORE} in the localized text with
			// 1520.
			ChosenBrag = ChosenBrag.Replace("{HIGH_SCORE}", GameMemory.BestScore.ToString());
			string ChosenUrl = "http://game-page.example/BlockAmok";
			Playscape.Analytics.Report.Instance.ReportSocialSubmitScore(GameMemory.BestScore);
			if (Loads.HasInternet)
			{
				// Before Facebook is allowed, login is started instead and this call posts
				// nothing.
				if (GameMemory.HasFaceBookAllowed == 0)
				{
					FBGuiManage.InitFB();
				}
				else
				{
					Dictionary<string, string> parameters = new Dictionary<string, string>
					{
						{ "link", ChosenUrl },
						{ "name", "Block Amok" },
						{ "picture", "http://game-server.example/FBBA.png" },
						{ "description", ChosenBrag }
					};
					FacebookAndroid.showDialog("stream.publish", parameters);
				}
			}
		}
	}

	private void EveryplayButton()
	{
		Everyplay.ShowSharingModal();
	}

	private void PostBrag()
	{
		// Cleared first so only a ping reply in tryPingFB sets it back to true.
		Loads.HasInternet = false;
		Ping rPing = new Ping(Loads.AlterPing);
		Ping tPing = new Ping(Loads.AlterPingMain);
		StartCoroutine(tryPingFB(rPing, tPing));
	}

	private void TimerDownAds()
	{
		AdsTimerDone = true;
	}

	private void TryShow()
	{
		GameMemory.AdBoughtAway = PlayerPrefs.GetInt("AdBoughtAway");
		// A cached SHUFFLE ad is only the gate; the ad shown is SPLASH if cached, else SCOREBOARD,
		// and with neither nothing shows.
		if (GameMemory.AdBoughtAway == 0 && Loads.HasInternet && Playscape.Ads.Interstitials.Instance.HasInterstitialInCache(Playscape.Ads.Interstitials.Kind.SHUFFLE))
		{
			if (Playscape.Ads.Interstitials.Instance.HasInterstitialInCache(Playscape.Ads.Interstitials.Kind.SPLASH))
			{
				// The splash path also disables player movement and the camera component, not just
				// UI input.
				GUI.enabled = false;
				MovementToUse.enabled = false;
				CameraPart.enabled = false;
				CameraPart.GetComponent<UICamera>().enabled = false;
				AdShowNowNO();
			}
			else if (Playscape.Ads.Interstitials.Instance.HasInterstitialInCache(Playscape.Ads.Interstitials.Kind.SCOREBOARD))
			{
				CameraPart.GetComponent<UICamera>().enabled = false;
				GUI.enabled = false;
				AdShowNow();
			}
		}
	}

	private void AdShowNowNO()
	{
		// AdsTimerDone stays false for 15 seconds, until TimerDownAds sets it back.
		AdsTimerDone = false;
		Invoke("TimerDownAds", 15f);
		Playscape.Ads.Interstitials.Instance.Display(Playscape.Ads.Interstitials.Kind.SPLASH, "Default");
	}

	private void AdShowNow()
	{
		AdsTimerDone = false;
		Invoke("TimerDownAds", 15f);
		Playscape.Ads.Interstitials.Instance.Display(Playscape.Ads.Interstitials.Kind.SCOREBOARD, "Default");
	}

	private void OnApplicationPause(bool pauseStatus)
	{
		// Only pausing sets the flag; resuming leaves it as it is.
		if (pauseStatus)
		{
			dontShowAdReturn = true;
		}
	}

	private void CloseNoAdventureCon()
	{
		NoAdventureCon.SetActive(false);
	}

	private void ResetAdShown()
	{
		AdsCanBeShown = true;
	}
}

/*
 * Connects the Playscape ad plugin to the menu controller and handles the Android back key.
 * OnEnable subscribes three handlers and keeps their delegates in fields so OnDisable can remove
 * them. When an interstitial ends, the menu's input and camera components are switched back on.
 * When an Open video ends, the static GUIMaster reward flags decide which reward, if any, is
 * granted, and then every flag is cleared. Update checks open panels in a fixed priority order on
 * each back press and closes the first match.
 */
using UnityEngine;
using System;

public class PlayScapeADLIS : MonoBehaviour {
/// <summary>
/// Can be assigned in the Inspector; otherwise each handler looks it up from the object named
/// Camera before using it.
/// </summary>
public GUIMaster MasterMenu;
private static Action<Playscape.Ads.Interstitials.Kind> di;
/// <summary>
/// The delegates are kept so OnDisable removes the exact instances added in OnEnable; a new lambda
/// there would unsubscribe nothing.
/// </summary>
private Action<Playscape.Ads.Interstitials.Kind> onShown;
private Action<Playscape.Ads.Interstitials.State, Playscape.Ads.Interstitials.Kind> onInterstitialEnded;
private Action<Playscape.Ads.Videos.State, Playscape.Ads.Videos.Kind> onVideoEnded;
	void OnEnable() {
	Playscape.Ads.Interstitials.Instance.OnShown += onShown = kind => {
    };
	// Whatever kind or state arrives, the state chain below enables UICamera, MovementToUse and
	// CameraPart, so all three always end up on. The kind chain differs only for Android, which
	// leaves MovementToUse to the state chain.
	Playscape.Ads.Interstitials.Instance.OnDisplayEnded += onInterstitialEnded = (state, kind) => {
		GUI.enabled = true;
		// If MasterMenu is unset and no Camera object exists, it stays null.
		if(MasterMenu == null && GameObject.Find("Camera") != null){
			MasterMenu = GameObject.Find("Camera").GetComponent<GUIMaster>();
		}
		if(kind == Playscape.Ads.Interstitials.Kind.Android){
			MasterMenu.CameraPart.enabled = true;
			MasterMenu.GetComponent<UICamera>().enabled = true;
		}else if(kind == Playscape.Ads.Interstitials.Kind.Facebook){
			MasterMenu.GetComponent<UICamera>().enabled = true;
			MasterMenu.MovementToUse.enabled = true;
			MasterMenu.CameraPart.enabled = true;
		}else if(kind == Playscape.Ads.Interstitials.Kind.Startup){
			MasterMenu.GetComponent<UICamera>().enabled = true;
			MasterMenu.MovementToUse.enabled = true;
			MasterMenu.CameraPart.enabled = true;
		}else{
			MasterMenu.GetComponent<UICamera>().enabled = true;
			MasterMenu.MovementToUse.enabled = true;
			MasterMenu.CameraPart.enabled = true;
		}
		
		if(state == Playscape.Ads.Interstitials.State.NoInternetConnection){
			MasterMenu.GetComponent<UICamera>().enabled = true;
			MasterMenu.MovementToUse.enabled = true;
			MasterMenu.CameraPart.enabled = true;
		}else if(state == Playscape.Ads.Interstitials.State.Closed){
			MasterMenu.GetComponent<UICamera>().enabled = true;
			MasterMenu.MovementToUse.enabled = true;
			MasterMenu.CameraPart.enabled = true;
		}else if(state == Playscape.Ads.Interstitials.State.Completed){
			MasterMenu.GetComponent<UICamera>().enabled = true;
			MasterMenu.MovementToUse.enabled = true;
			MasterMenu.CameraPart.enabled = true;
		}else{
			MasterMenu.GetComponent<UICamera>().enabled = true;
			MasterMenu.MovementToUse.enabled = true;
			MasterMenu.CameraPart.enabled = true;
		}
	};
	
	// Only Open videos are acted on. A Completed video grants one reward, chosen by the first flag
	// set in this order: ammo crates, coins, extra ammo, daily extra ammo.
	Playscape.Ads.Videos.Instance.OnDisplayEnded += onVideoEnded = (state, kind) => {
		if(MasterMenu == null && GameObject.Find("Camera") != null){
			MasterMenu = GameObject.Find("Camera").GetComponent<GUIMaster>();
		}
		
		if(kind == Playscape.Ads.Videos.Kind.Open && state == Playscape.Ads.Videos.State.Completed){
			if(GUIMaster.AdWatchedForAmmoCrates){
				// ShowRewardVid works as a persisted one-shot. At 1 the video opens a supply crate
				// and the value is saved as 0, so the next rewarded video takes the piggy bank
				// path instead.
				if(GameMemory.ShowRewardVid == 1){
					GameMemory.ShowRewardVid = 0;
					PlayerPrefs.SetInt("ShowRewardVid", GameMemory.ShowRewardVid);
					Playscape.Analytics.Report.Instance.ReportWalletOperation (
   					Playscape.Analytics.Report.WalletOperation.TransferFromHero,
        			"Incentivized",
        			"none",
        			2, //Whatever they get for watching the video
        			"Supply Crates", //Or Supply Crates - F2P, Or something
        			"Main Menu",  //Or Main Menu, etc
       	 			"none", 
        			"0",
       			 	"Watch Video",//Watch Video or Instantly Deliver
				
        			Playscape.Analytics.Report.WalletResult.Successful,
				
        			string.Empty);
					MasterMenu.FreeSupplyVideoButton.SetActive(false);
					MasterMenu.PiggyBankOn.SetActive(true);
					MasterMenu.PiggyBankWait.SetActive(false);
					MasterMenu.OpenVideoCrate(true);
				}else{
					MasterMenu.OpenVideoCrate(false);
					MasterMenu.PiggyBankOn.SetActive(false);
					MasterMenu.PiggyBankWait.SetActive(true);
					Playscape.Analytics.Report.Instance.ReportWalletOperation (
   					Playscape.Analytics.Report.WalletOperation.TransferFromHero,
        			"Incentivized",
        			"none",
        			1, //Whatever they get for watching the video
        			"Piggybank", //Or Supply Crates - F2P, Or something
        			"Main Menu",  //Or Main Menu, etc
       	 			"none", 
        			"0",
       			 	"Watch Video",//Watch Video or Instantly Deliver
				
        			Playscape.Analytics.Report.WalletResult.Successful,
				
        			string.Empty);
				}
				GUIMaster.AdWatchedForAmmoCrates = false;
			}else if (GUIMaster.AdWatchedForCoins){
					// Grants 200 coins, the same amount the analytics report below records.
					GUIMaster.AdWatchedForCoins = false;
					GameMemory.FreeCoin(200);
					Playscape.Analytics.Report.Instance.ReportWalletOperation (
   					Playscape.Analytics.Report.WalletOperation.TransferFromHero, 
        			"Incentivized", 
        			"none", 	
        			200, 
        			"Gold Coins", 
        			"Free Coins", 
       	 			"none", 
        			"0", 
       			 	"Watch Video", 
       				Playscape.Analytics.Report.WalletResult.Successful, 
        			string.Empty);	
			}else if(GUIMaster.AdWatchedForExtraAmmo){
					GUIMaster.AdWatchedForExtraAmmo = false;
					// StartGame runs before the shot is added. For example, with 2 shots
					// available, the counter and ShotsLeftLabel then show 3.
					MasterMenu.StartGame();
					Movement.ShotsAvailable = Movement.ShotsAvailable + 1;
					MasterMenu.ShotsLeftLabel.text = Movement.ShotsAvailable.ToString();
			}else if(GUIMaster.AdWatchedForExtraAmmoDaily){
					GUIMaster.AdWatchedForExtraAmmoDaily = false;
					MasterMenu.ResumeDaily();
			}
		}else if(kind == Playscape.Ads.Videos.Kind.Open && state == Playscape.Ads.Videos.State.NoInternetConnection){
			if(GUIMaster.AdWatchedForExtraAmmo){
				MasterMenu.StartGame();
			}
			GUIMaster.AdWatchedForAmmoCrates = false;
			GUIMaster.AdWatchedForExtraAmmoDaily = false;
			GUIMaster.AdWatchedForCoins = false;
			GUIMaster.AdWatchedForExtraAmmo = false;
		}else if(kind == Playscape.Ads.Videos.Kind.Open && state == Playscape.Ads.Videos.State.Closed){
			if(GUIMaster.AdWatchedForExtraAmmo){
				MasterMenu.StartGame();
			}
			GUIMaster.AdWatchedForAmmoCrates = false;
			GUIMaster.AdWatchedForExtraAmmoDaily = false;
			GUIMaster.AdWatchedForCoins = false;
			GUIMaster.AdWatchedForExtraAmmo = false;
		}
		// These reset for every kind and state, so a leftover flag cannot grant a reward when a
		// later video ends.
		Movement.AdWatched = false;
		GUIMaster.AdWatchedForAmmoCrates = false;
		GUIMaster.AdWatchedForExtraAmmoDaily = false;
		GUIMaster.AdWatchedForCoins = false;
		GUIMaster.AdWatchedForExtraAmmo = false;
		};
	}
	
	void OnDisable() {
	Playscape.Ads.Interstitials.Instance.OnShown -= onShown;
	Playscape.Ads.Interstitials.Instance.OnDisplayEnded -= onInterstitialEnded;
	Playscape.Ads.Videos.Instance.OnDisplayEnded -= onVideoEnded;
	}
	
	/// <summary>
	/// Clears only the coin reward flag; it is not one of the delegates subscribed in OnEnable.
	/// </summary>
	void OnDisplayEnded()
	{
		if(GUIMaster.AdWatchedForCoins){
			GUIMaster.AdWatchedForCoins = false;
		}
	}
	
	void Update() {
		// Handles the Android back button
		if (Input.GetKeyUp(KeyCode.Escape)) {
			if(MasterMenu == null && GameObject.Find("Camera") != null){
				MasterMenu = GameObject.Find("Camera").GetComponent<GUIMaster>();
			}
			// On scene 0 the press stops here unless Panel NotSupported exists. If that panel is
			// active the app quits, and if it is missing nothing happens. Only an inactive panel
			// lets the press reach the checks below.
			if(Application.loadedLevel == 0){
			GameObject ErrorObj = GameObject.Find("Panel NotSupported");
			if(ErrorObj != null && ErrorObj.activeSelf){
				Application.Quit();
				return;
			}else if (ErrorObj == null || (ErrorObj != null && ErrorObj.activeSelf)){
				return;
			}
			}
			// If any of the Ad Plugin controls interstitial - don't go back on back press
           	if (Playscape.Ads.Interstitials.Instance.OnBackPressed()) {
			    return;
		    }
			// Each press handles at most one thing, in this order: piggy bank, in-game panels,
			// end-game panels, pop-ups, then the menu stack.
			if(MasterMenu.PiggyBankPanel.activeSelf == true){
				// Until the post panel shows, a press hits the pig; after that, a press acts only
				// while EndClick is active.
				if(MasterMenu.PiggyBankPanel.GetComponent<BreakPig>().PostPanel.activeSelf == false){
					MasterMenu.PiggyBankPanel.GetComponent<BreakPig>().HitPig();
				}else if(MasterMenu.PiggyBankPanel.GetComponent<BreakPig>().EndClick.activeSelf == true){
					MasterMenu.PiggyBankPanel.GetComponent<BreakPig>().CheckIfPig();
				}
			}else if(GUIMaster.CurrentlyIngame == true && GUIMaster.CurrentlyEndGameMenu == false){
				if(MasterMenu.GameOptions.activeSelf == true){
					MasterMenu.MenuClose(GUIMaster.Menus.OptionsInGame);
				}else if(MasterMenu.PanelStockPower.activeSelf == true){
					MasterMenu.MenuClose(GUIMaster.Menus.OpenStockPower);
				}else if(MasterMenu.PanelStockZapper.activeSelf == true){
					MasterMenu.MenuClose(GUIMaster.Menus.OpenStockZapper);
				}else if(GUIMaster.CanPauseInGame == true && Movement.ShotsAvailable > 0 && GUIMaster.CanPauseInGame == true){
					MasterMenu.MenuOpen(GUIMaster.Menus.OptionsInGame);
				}
			}else if(GUIMaster.CurrentlyIngame == false && GUIMaster.CurrentlyEndGameMenu == true){
				if(MasterMenu.GameRankUp.activeSelf == true){
					// The rank-up panel ignores the key until RankUpMenu.IsEndable is true.
					if(RankUpMenu.IsEndable == true){
						MasterMenu.MenuClose(GUIMaster.Menus.RankUp);
					}
				}else if(MasterMenu.StorePanel.activeSelf == true){
					MasterMenu.MenuClose(GUIMaster.Menus.Store);
				}else{
					// On the end-game screen with no store or rank-up panel open, back returns to
					// the main menu.
					MasterMenu.GoBackToMainMenu();
				}
			}else if(MasterMenu.EyeBlasterNewVersion.activeSelf == true){
				MasterMenu.CloseEyeBlasters();
			}else if(MasterMenu.EyeBlasterFaceboo.activeSelf == true){
				MasterMenu.CloseEyeBlasters();
			}else if(MasterMenu.EyeBlasterGameCenter.activeSelf == true){
				MasterMenu.CloseEyeBlasters();
			}else if(MasterMenu.EyeBlasterOffer.activeSelf == true){
				MasterMenu.CloseEyeBlasters();
			}else if(MasterMenu.QuitGamePanel.activeSelf == true){ 
				MasterMenu.CloseQuitPanel();
			}else if(MasterMenu.PurchaseTimer.activeSelf == true){
				MasterMenu.StopPurchaseTimer();
			}else if(MasterMenu.EyeBlasterFaceboo.activeSelf == true){
				MasterMenu.EyeBlasterFaceboo.SetActive(false);
			}else if(MasterMenu.EyeBlasterGameCenter.activeSelf == true){
				MasterMenu.EyeBlasterGameCenter.SetActive(false);
			}else if(MasterMenu.EyeBlasterGooglePlaySignIn.activeSelf == true){
				MasterMenu.CloseEyeBlasters(); 
			}else if(MasterMenu.EyeBlasterNewVersion.activeSelf == true){
				MasterMenu.EyeBlasterNewVersion.SetActive(false);
			}else if(MasterMenu.EyeBlasterOffer.activeSelf == true){
				MasterMenu.CoinDoublerEyeBlasterOff();
			}else if(MasterMenu.SheepCongratzObj.activeSelf == true){
				MasterMenu.SheepCongratzObj.SetActive(false);
				MasterMenu.CameraFor3D.gameObject.SetActive(true);
			}else if(MasterMenu.GarageCongratzObj.activeSelf == true){
				MasterMenu.GarageCongratzObj.SetActive(false);
				MasterMenu.CameraFor3D.gameObject.SetActive(true);
			}else if(MasterMenu.AboutUsPanel.activeSelf == true){
				MasterMenu.AboutUsClose();
			}else if(MasterMenu.LanguagesPanel.activeSelf == true){
				MasterMenu.LanguagesClose();
			}else if(MasterMenu.BaconProgressPanel.activeSelf == true){
				MasterMenu.BaconProgressPanel.SetActive(false);
			}else if(MasterMenu.BaconProgressPanel.activeSelf == true){
				MasterMenu.BaconProgressPanel.SetActive(false);
			}else if(MasterMenu.ListOfMenusOpened.Count <= 0){
				MasterMenu.WantToQuitGame();
			}else{
				MasterMenu.CloseLastOpenMenu();
			}
		}
	}
}

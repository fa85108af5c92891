/*
 * Drives the options, shop-price and run-start side of the menu UI. It fills store price labels
 * from a billing inventory query, toggles sound, push and Everyplay settings, switches the
 * localization language, opens rating, feedback and social links, and resets per-run state before
 * the camera hands control to gameplay. Most methods are button handlers that read and write
 * static state on GameMemory, Movement, Placement and AndroidBuy, and persist choices through
 * PlayerPrefs. Some steps are timed with Invoke by method name: prices are written 2.5 seconds
 * after a query, and gameplay begins when the menu camera animation ends.
 */
using UnityEngine;
using System;
using I2.Loc;
using Prime31;
using Playscape.Ads;

//This script is created to control all GUI and menu actions

public partial class GUIMaster : MonoBehaviour {

	/// <summary>
	/// Writes the queried store prices into every shop and store label when
	/// AndroidBuy.QuerySucceeded is true, and "-" otherwise. The flag is read at the moment this
	/// runs, so the outcome depends on the timing set by SetPriceAgain.
	/// </summary>
	public void PriceToLabel() {
	
		if (AndroidBuy.QuerySucceeded == true) {
			ShopAdRemovePrice.text = AndroidBuy.AR;
			StoreAdRemoverLabel.text = AndroidBuy.AR;
			ShopCoinDoublerPrice.text = AndroidBuy.GDD;
			StoreBuyCoinDoublerLabel.text = AndroidBuy.GDD;
			CoinDoublerPriceLabel.text = AndroidBuy.GDD;
			StoreBuyStarterBundle.text = AndroidBuy.SB1;
			
			// Coin tiers 1 to 5 are filled in order. Each label must stay paired with the same
			// AndroidBuy field here and in the "-" branch below.
			BuyTier1Coins.text = AndroidBuy.SGGP;
			BuyTier2Coins.text = AndroidBuy.BGGP;
			BuyTier3Coins.text = AndroidBuy.PGPP;
			BuyTier4Coins.text = AndroidBuy.MGPP;
			BuyTier5Coins.text = AndroidBuy.OGGP;
			
			BuyTier1AmmoCrate.text = AndroidBuy.IGAC;
			BuyTier2AmmoCrate.text = AndroidBuy.IGAC2T;
			BuyTier3AmmoCrate.text = AndroidBuy.IGAC3T;
			
			BuyTier1MetalZapper.text = AndroidBuy.IGZ;
			BuyTier2MetalZapper.text = AndroidBuy.IGZ2T;
			BuyTier3MetalZapper.text = AndroidBuy.IGZ3T;
			
			BuyTier1PowerShot.text = AndroidBuy.IGPS;
			BuyTier2PowerShot.text = AndroidBuy.IGPS2T;
			BuyTier3PowerShot.text = AndroidBuy.IGPS3T;
		} else {
			ShopAdRemovePrice.text = "-";
			StoreAdRemoverLabel.text = "-";
			ShopCoinDoublerPrice.text = "-";
			StoreBuyCoinDoublerLabel.text = "-";
			StoreBuyStarterBundle.text = "-";
			
			BuyTier1Coins.text = "-";
			BuyTier2Coins.text = "-";
			BuyTier3Coins.text = "-";
			BuyTier4Coins.text = "-";
			BuyTier5Coins.text = "-";
			
			BuyTier1AmmoCrate.text = "-";
			BuyTier2AmmoCrate.text = "-";
			BuyTier3AmmoCrate.text = "-";
			
			BuyTier1MetalZapper.text = "-";
			BuyTier2MetalZapper.text = "-";
			BuyTier3MetalZapper.text = "-";
			
			BuyTier1PowerShot.text = "-";
			BuyTier2PowerShot.text = "-";
			BuyTier3PowerShot.text = "-";
		}
	
	}

	public void SetPriceAgain() {
	
		// Product IDs sent to the inventory query. A price can only reach a label if its ID is in
		// this list.
		string[] ItemList = {"gdd2014", "gdd2014b", "adremove2014", "adremove2014b", "bgpp2014", "bgpp2014b", "mgpp2014", "mgpp2014b", "oggp2014", "oggp2014b", "pgpp2014", "pgpp2014b", "sgpp2014", "sgpp2014b", "sb12014", "sb12014b", "igac2014", "igac2014b", "igac2t2014", "igac2t2014b", "igac3t2014", "igac3t2014b", "igz2014", "igz2014b", "igz2014t2", "igz2014t2b", "igz2014t3", "igz2014t3b", "igps", "igpsb", "igps2t", "igps2tb", "igps3t", "igps3tb", "ulabra2015", "ulshad2015", "uljugg2015"};

		// Both branches schedule PriceToLabel 2.5 seconds later, but only the supported branch
		// queries the inventory. The other branch calls EnableANDBilling first. Invoke finds the
		// method by its string name, so renaming PriceToLabel would stop the labels updating
		// without any compile error.
		if (AndroidBuy.BillingIsSupported == true) {
			GoogleIAB.queryInventory(ItemList);
			Invoke("PriceToLabel", 2.5f);
		} else if(AndroidBuy.BillingIsSupported == false) {
			GameMemory.EnableANDBilling();
			Invoke("PriceToLabel", 2.5f);
		}
		
	}

	/// <summary>
	/// Picks a coin purchase from the gap between the coins needed and the saved "Coins" balance.
	/// For example, needing 12000 with 3000 saved gives 9000; that is above 5000 and at most 25000,
	/// so BoughtCoinTHIRTYTWO runs. A zero or negative gap falls into the first tier. The last test
	/// covers everything left, so exactly one purchase method runs per call.
	/// </summary>
	public void HasTooFewCoins(int CoinsNeeded) {
	
		int Coins = PlayerPrefs.GetInt("Coins");
		int Difference = CoinsNeeded - Coins;
		
		if(Difference <= 5000) {
			BoughtCoinSEVEN();
		} else if (Difference <= 25000) {
			BoughtCoinTHIRTYTWO();
		} else if (Difference <= 60000) {
			BoughtCoinSIXTYFOUR();
		} else if (Difference <= 350000) {
			BoughtCoinHOUNDREDTWENTYEIGHT();
		} else if (Difference > 350000) {
			BoughtCoinTHREETWENTYNINE();
		}
	}

	/// <summary>
	/// Turns off the 3D camera and shows the purchase timer. StopPurchaseTimer undoes both.
	/// </summary>
	public void StartPurchaseTimer () {
		
		CameraFor3D.enabled = false;
		PurchaseTimer.SetActive(true);

	}
	
	/// <summary>
	/// Ends a purchase wait. It lets EndTimerNormal count down again, clears AndroidBuy.Await and
	/// hides the timer panel.
	/// </summary>
	public void StopPurchaseTimer() {
		
		if (EndTimerNormal.CanCountDown == false) {
			EndTimerNormal.CanCountDown = true;
		}
		
		AndroidBuy.Await = false;
		
		// The 3D camera stays off while EyeBlasterOffer is showing.
		if (EyeBlasterOffer.activeSelf == false) {
			CameraFor3D.enabled = true;
		}
		
		PurchaseTimer.SetActive(false);
	}
	
	/// <summary>
	/// When the piggy bank is opened from the main-menu shop, IsShopPiggy records that and the shop
	/// menu is closed first. In game, or with the shop closed, the shop is left alone.
	/// </summary>
	public void OpenPiggyBank(bool isGold) {
		
		if(CurrentlyIngame == false && ShopPanel.activeSelf == true) {
			IsShopPiggy = true;
			DisableMenu (Menus.Shop);
		}
		
		PiggyBankPanel.SetActive(true);

	}
	
	/// <summary>
	/// Posts GameMemory.MEID as the "user" field to a server script and hands the request to the
	/// registera coroutine. That coroutine handles the reply; this method credits nothing itself.
	/// </summary>
	public void ClaimPiggyBank() {
	
		
		WWWForm form = new WWWForm();
		form.AddField("user", GameMemory.MEID);
		WWW w = new WWW("https://game-studio.example/BaconFetch.php", form);
		StartCoroutine(registera(w));

			
	}
	
	/// <summary>
	/// The first call after AudioWorkAroundInGame becomes false only sets the flag, so only later
	/// calls change the sound setting.
	/// </summary>
	public void ToggleMusicInGame() {
		 
		if (AudioWorkAroundInGame == true) {
			GameMemory.SOUNDTOGGLE();
			// SOUNDSTATE is read after SOUNDTOGGLE, so this branch follows the new state. Turning
			// sound on restarts menu music and shows the widget at full alpha. Turning it off only
			// disables the widget; no music call is made here.
			if (GameMemory.SOUNDSTATE == 1) {
				Playscape.Analytics.Report.Instance.ReportEvent("Audio Clicked ON");
				Music.PlayMenuMusic();
				FlyWingMusicInGame.alpha = 1;
				FlyWingMusicInGame.enabled = true;
				MusicOnOffInGame.startsActive = true;
			} else {
				Playscape.Analytics.Report.Instance.ReportEvent("Audio Clicked OFF");
				FlyWingMusicInGame.enabled = false;
				MusicOnOffInGame.startsActive = false;
			}
		}
		AudioWorkAroundInGame = true;
	}
	
	/// <summary>
	/// Main-menu version of the in-game sound toggle. It has its own AudioWorkAround flag, so the
	/// two toggles skip their first calls independently.
	/// </summary>
	public void ToggleMusic() {
		if (AudioWorkAround == true) {
			GameMemory.SOUNDTOGGLE();
			if (GameMemory.SOUNDSTATE == 1) {
				FlyWingMusic.alpha = 1;
				Playscape.Analytics.Report.Instance.ReportEvent("Audio Clicked ON");
				Music.PlayMenuMusic();
				FlyWingMusic.enabled = true;
				MusicOnOff.startsActive = true;
			} else {
				Playscape.Analytics.Report.Instance.ReportEvent("Audio Clicked OFF");
				FlyWingMusic.enabled = false;
				MusicOnOff.startsActive = false;
			}
		}
		AudioWorkAround = true;
	}
	
	/// <summary>
	/// The push setting is flipped through GameMemoryController.PUSHNOTICE, and the result is read
	/// back from GameMemory.PUSHNOTIFICATION. The first call with PushWorkAround false only sets
	/// the flag.
	/// </summary>
	public void TogglePush() {
		
		if (PushWorkAround == true) {
			GameMemoryController.PUSHNOTICE();
			if(GameMemory.PUSHNOTIFICATION == 1) {
				Playscape.Analytics.Report.Instance.ReportEvent("Push Clicked ON");
				FlyWingPush.enabled = true;
				DailyPushOnOff.startsActive = true;
			} else {
				Playscape.Analytics.Report.Instance.ReportEvent("Push Clicked OFF");
				FlyWingPush.enabled = false;
				DailyPushOnOff.startsActive = false;
			}
		}
		PushWorkAround = true;
	}
	
	/// <summary>
	/// Flips the recording setting that StartGame checks (EVERYPLAYSETTING == 1) before it starts
	/// recording. The first call with EveryplayWorkAround false only sets the flag.
	/// </summary>
	public void ToggleEveryplay() {
		
		if (EveryplayWorkAround == true) {
			GameMemory.EVERYPLAYTOGGLE();
			if (GameMemory.EVERYPLAYSETTING == 1) {
				FlyWingEveryplay.enabled = true;
				EveryplayOnOff.startsActive = true;
			} else {
				FlyWingEveryplay.enabled = false;
				EveryplayOnOff.startsActive = false;
			}
		}
		
		EveryplayWorkAround = true;
	}
	
	/// <summary>
	/// The About and standard options panels swap visibility. AboutUsClose reverses it.
	/// </summary>
	public void AboutUsOpen() {
		StandardOptionsPanel.SetActive(false);
		AboutUsPanel.SetActive(true);
	}
	
	public void AboutUsClose() {
		StandardOptionsPanel.SetActive(true);
		AboutUsPanel.SetActive(false);
	}
	
	/// <summary>
	/// Resets all eleven language buttons to the plain sprite. Callers then mark at most one as
	/// selected.
	/// </summary>
	private void ResetLangButs() {
		EnglishLangButton.spriteName = "Panel_white";
		DanishLangButton.spriteName = "Panel_white";
		DeutchLangButton.spriteName = "Panel_white";
		SpanishLangButton.spriteName = "Panel_white";
		FrenchLangButton.spriteName = "Panel_white";
		GreekLangButton.spriteName = "Panel_white";
		ItaliLangButton.spriteName = "Panel_white";
		PortuLangButton.spriteName = "Panel_white";
		ChineseLangButton.spriteName = "Panel_white";
		HebrewLangButton.spriteName = "Panel_white";
		RussianLangButton.spriteName = "Panel_white";
	}
	
	public void LanguagesOpen() {
		StandardOptionsPanel.SetActive(false);
		LanguagesPanel.SetActive(true);
		ResetLangButs();
		
		// The language names must match the strings used by the SetLang methods and the
		// localization sources exactly. A current language not listed here leaves every button
		// unmarked.
		if (LocalizationManager.CurrentLanguage.Equals ("English (United States)")) {
			EnglishLangButton.spriteName = "Panel_green_down";
		} else if (LocalizationManager.CurrentLanguage.Equals ("Danish")) {
			DanishLangButton.spriteName = "Panel_green_down";
		} else if (LocalizationManager.CurrentLanguage.Equals ("German (Standard)")) {
			DeutchLangButton.spriteName = "Panel_green_down";
		} else if (LocalizationManager.CurrentLanguage.Equals ("Spanish (Spain)")) {
			SpanishLangButton.spriteName = "Panel_green_down";
		}  else if (LocalizationManager.CurrentLanguage.Equals ("French (Standard)")) {
			FrenchLangButton.spriteName = "Panel_green_down";
		}  else if (LocalizationManager.CurrentLanguage.Equals ("Greek")) {
			GreekLangButton.spriteName = "Panel_green_down";
		}  else if (LocalizationManager.CurrentLanguage.Equals ("Italian (Standard)")) {
			ItaliLangButton.spriteName = "Panel_green_down";
		}  else if (LocalizationManager.CurrentLanguage.Equals ("Portuguese (Brazil)")) {
			PortuLangButton.spriteName = "Panel_green_down";
		}  else if (LocalizationManager.CurrentLanguage.Equals ("Chinese (Chinese)")) {
			ChineseLangButton.spriteName = "Panel_green_down";
		}  else if (LocalizationManager.CurrentLanguage.Equals ("Hebrew")) {
			HebrewLangButton.spriteName = "Panel_green_down";
		}  else if (LocalizationManager.CurrentLanguage.Equals ("Russian (Russia)")) {
			RussianLangButton.spriteName = "Panel_green_down";
		}
	}
	
	public void LanguagesClose() {
		StandardOptionsPanel.SetActive(true);
		LanguagesPanel.SetActive(false);
	}
	
	/// <summary>
	/// Acts only when the localization manager has the language. Otherwise the buttons, the active
	/// language and the saved "CurrentLanguage" preference all stay unchanged. Every SetLang method
	/// below follows this same pattern.
	/// </summary>
	public void SetLangDanish() {
		if(LocalizationManager.HasLanguage("Danish", true)){
			ResetLangButs();
			DanishLangButton.spriteName = "Panel_green_down";
			LocalizationManager.CurrentLanguage = "Danish";
			PlayerPrefs.SetString("CurrentLanguage", "Danish");
		}
	}
	
	public void SetLangEnglish() {
		if(LocalizationManager.HasLanguage("English (United States)", true)){
			ResetLangButs();
			EnglishLangButton.spriteName = "Panel_green_down";
			LocalizationManager.CurrentLanguage = "English (United States)";
			PlayerPrefs.SetString("CurrentLanguage", "English (United States)");
		}
	}
	
	public void SetLangDeutch() {
		if(LocalizationManager.HasLanguage("German (Standard)", true)){
			ResetLangButs();
			DeutchLangButton.spriteName = "Panel_green_down";
			LocalizationManager.CurrentLanguage = "German (Standard)";
			PlayerPrefs.SetString("CurrentLanguage", "German (Standard)");
		}
	}
	
	public void SetLangFrench() {
		if(LocalizationManager.HasLanguage("French (Standard)", true)){
			ResetLangButs();
			FrenchLangButton.spriteName = "Panel_green_down";
			LocalizationManager.CurrentLanguage = "French (Standard)";
			PlayerPrefs.SetString("CurrentLanguage", "French (Standard)");
		}
	}
	
	public void SetLangSpanish() {
		if(LocalizationManager.HasLanguage("Spanish (Spain)", true)){
			ResetLangButs();
			SpanishLangButton.spriteName = "Panel_green_down";
			LocalizationManager.CurrentLanguage = "Spanish (Spain)";
			PlayerPrefs.SetString("CurrentLanguage", "Spanish (Spain)");
		}
	}
	
	public void SetLangItalian() {
		if(LocalizationManager.HasLanguage("Italian (Standard)", true)){
			ResetLangButs();
			ItaliLangButton.spriteName = "Panel_green_down";
			LocalizationManager.CurrentLanguage = "Italian (Standard)";
			PlayerPrefs.SetString("CurrentLanguage", "Italian (Standard)");
		}
	}
	
	public void SetLangGreek() {
		if(LocalizationManager.HasLanguage("Greek", true)){
			ResetLangButs();
			GreekLangButton.spriteName = "Panel_green_down";
			LocalizationManager.CurrentLanguage = "Greek";
			PlayerPrefs.SetString("CurrentLanguage", "Greek");
		}
	}
	
	public void SetLangPortuguese() {
		if(LocalizationManager.HasLanguage("Portuguese (Brazil)", true)){
			ResetLangButs();
			PortuLangButton.spriteName = "Panel_green_down";
			LocalizationManager.CurrentLanguage = "Portuguese (Brazil)";
			PlayerPrefs.SetString("CurrentLanguage", "Portuguese (Brazil)");
		}
	}
	
	public void SetLangChinese() {
		if(LocalizationManager.HasLanguage("Chinese (Chinese)", true)){
			ResetLangButs();
			ChineseLangButton.spriteName = "Panel_green_down";
			LocalizationManager.CurrentLanguage = "Chinese (Chinese)";
			PlayerPrefs.SetString("CurrentLanguage", "Chinese (Chinese)");
		}
	}
	
	public void SetLangHebrew() {
		if(LocalizationManager.HasLanguage("Hebrew", true)){
			ResetLangButs();
			HebrewLangButton.spriteName = "Panel_green_down";
			LocalizationManager.CurrentLanguage = "Hebrew";
			PlayerPrefs.SetString("CurrentLanguage", "Hebrew");
		}
	}
	
	public void SetLangRussian() {
		if(LocalizationManager.HasLanguage("Russian (Russia)", true)){
			ResetLangButs();
			RussianLangButton.spriteName = "Panel_green_down";
			LocalizationManager.CurrentLanguage = "Russian (Russia)";
			PlayerPrefs.SetString("CurrentLanguage", "Russian (Russia)");
		}
	}
	
	
	private string MyEscapeURL (string url)
	{
		return WWW.EscapeURL(url).Replace("+","%20");
	}
	
	/// <summary>
	/// Closes the rating dialog and opens the store page. It then grants or queues the rating
	/// achievement and sets ShowNoRate.
	/// </summary>
	public void WantToRate() {
		MenuClose (Menus.Rating);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.OBDARIX.Block_Amok");
		// When signed in, the achievement is unlocked at once. Otherwise its ID is appended with a
		// trailing comma to the saved AndAchiementList, and ReadAchievementsOnce is reset to 0.
		if (GameMemory.AndroidIsSignedIn == 1) {
			PlayGameServices.unlockAchievement("YOUR_RATE_ACHIEVEMENT_ID", true);
		} else {
			PlayerPrefs.SetInt("ReadAchievementsOnce",0);
			PlayerPrefs.SetString("AndAchiementList",PlayerPrefs.GetString("AndAchiementList") + "YOUR_RATE_ACHIEVEMENT_ID,");
		}
		
		// ShowNoRate = 1 is also set by FeedbackInstead, so either answer records that the rating
		// prompt was dealt with.
		PlayerPrefs.SetInt("ShowNoRate", 1); 
		Playscape.Analytics.Report.Instance.ReportRatingDialogYes();
	}
	
	/// <summary>
	/// Builds a mailto link with an escaped subject and body and opens it in the mail client.
	/// </summary>
	public void FeedbackInstead() {
		MenuClose (Menus.Rating);
		string email = "support@game-studio.example";
		string subject = MyEscapeURL("Feedback for Block Amok");
		string body = MyEscapeURL("");
		Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
		PlayerPrefs.SetInt("ShowNoRate", 1);
	}

	/// <summary>
	/// AdWatchedForCoins is set before the reward video is requested.
	/// </summary>
	public void WatchFreeGoldVideo() {
		AdWatchedForCoins = true;
		Videos.Instance.Display (Videos.Kind.Reward, "Video");
		Playscape.Analytics.Report.Instance.ReportEvent("Free Coins Video clicked Menu");
	}

	public void RemoveFreeSupplyButton() {
		FreeSupplyVideoButton.SetActive(false);
	}

	/// <summary>
	/// Hides both piggy-bank states before showing the free-supply video button.
	/// </summary>
	public void ShowFreeSupplyButton() {
		PiggyBankWait.SetActive(false);
		PiggyBankOn.SetActive(false);
		FreeSupplyVideoButton.SetActive(true);
	}

	/// <summary>
	/// Acts only once: BAFBLiked is set both in GameMemory and in PlayerPrefs. If it is already
	/// liked while online, nothing happens.
	/// </summary>
	public void LikeBlockAmokOnFB () {
		if(GameMemory.BAFBLiked == 0 && Loads.HasInternet == true) {
			PreBlockAmokFBLike.SetActive(false);
			PostBlockAmokFBLike.SetActive(true);
			GameMemory.BAFBLiked = 1;
			PlayerPrefs.SetInt ("BAFBLiked", 1);
			// The achievement is granted or queued in the same way as in WantToRate.
			if(GameMemory.AndroidIsSignedIn == 1) {
				PlayGameServices.unlockAchievement("YOUR_FB_LIKE_ACHIEVEMENT_ID",true);
			} else {
				PlayerPrefs.SetInt("ReadAchievementsOnce",0);
				PlayerPrefs.SetString("AndAchiementList",PlayerPrefs.GetString("AndAchiementList") + "YOUR_FB_LIKE_ACHIEVEMENT_ID,");
			}
			// Opens the page in the Facebook app when its Android package is installed, and in the
			// browser otherwise.
			if(checkPackageAppIsPresent( "com.facebook.katana" )) {
					Application.OpenURL("fb://page/100000000000001");
			} else {
				Application.OpenURL("http://www.facebook.com/100000000000001");
			}
			Playscape.Analytics.Report.Instance.ReportEvent("Block Amok Facebook liked Menu");
			// Reports a 400 gold coin incentivized wallet increase to analytics. No coin balance
			// is changed in this method.
			Playscape.Analytics.Report.Instance.ReportWalletOperation(
			Playscape.Analytics.Report.WalletOperation.Increase,	//walletOperation
			"Incentivized", 	//walletType
			"none", 	//country incentivization
			400, 			//amount
			"Gold Coins", 		//virtualGoodName
			"Free Coins", 			//virtualGoodCategory
			"none",	//sub-type
			"0", 				//sku
			"Facebook like Block Amok",  	//description
			Playscape.Analytics.Report.WalletResult.Success,	//walletResult
			string.Empty 				//metaData
			);
						
		} else if (Loads.HasInternet == false) {
			// With no connection, TestIfConnection is passed a tag naming which like was
			// attempted, and no flag is set.
			TestIfConnection("FBBlockAmok");
		}
	}
	
	
	/// <summary>
	/// Same flow as LikeBlockAmokOnFB, using ACFBLiked and a second page, but with no achievement
	/// step.
	/// </summary>
	public void LikeOBDARIXOnFB () {
		if(GameMemory.ACFBLiked == 0 && Loads.HasInternet == true) {
			PreOBDARIXFBLike.SetActive(false);
			PostOBDARIXFBLike.SetActive(true);
			GameMemory.ACFBLiked = 1;
			PlayerPrefs.SetInt ("ACFBLiked", 1);
			if(checkPackageAppIsPresent( "com.facebook.katana" )) {
					Application.OpenURL("fb://page/100000000000002");
			} else {
				Application.OpenURL("http://www.facebook.com/100000000000002");
			}
			Playscape.Analytics.Report.Instance.ReportEvent("ALL CAPS Facebook liked Menu");
			Playscape.Analytics.Report.Instance.ReportWalletOperation( 
				Playscape.Analytics.Report.WalletOperation.Increase,	//walletOperation
				"Incentivized", 	//walletType
				"none", 	//country incentivization
				400, 			//amount
				"Gold Coins", 		//virtualGoodName
				"Free Coins", 			//virtualGoodCategory
				"none",	//sub-type
				"0", 				//sku
				"Facebook like ALL CAPS",  	//description
				Playscape.Analytics.Report.WalletResult.Success,	//walletResult
				string.Empty 				//metaData
			);
		} else if (Loads.HasInternet == false) {
			TestIfConnection("FBOBDARIX");
		}
	}

	public void WantToQuitGame() {
		QuitGamePanel.SetActive(true);
	}

	public void CloseQuitPanel() {
		QuitGamePanel.SetActive(false);
	}
	
	/// <summary>
	/// Application.Quit has no effect in the Unity editor.
	/// </summary>
	public void QuitGameChosen() {
		Application.Quit();
	}
	
		
	/// <summary>
	/// Starts a normal run. It resets per-run counters and flags, restores ammo and item icons, and
	/// queues the switch to gameplay for when the camera animation ends.
	/// </summary>
	public void StartGame() {
		
		// Falls back to a sensitivity of 1.0 when no value is saved.
		CurrentSensitivity = PlayerPrefs.GetFloat("SavedSensitivity", 1.0f);
		
		TrackPlacement.MaxPSSpawn = 0;
		
		CheckingBlocks.celebration = false;
		
		Movement.CanShoot = true;
		
		// Per-run statistics are zeroed before InitiateNewRound, so the new round starts from
		// clean counters.
		GameMemory.CurrentRound = 0;
		
		GameMemory.GMPointsScore = 0;
		GameMemory.CurrentScore = 0;
		
		GameMemory.GMMTop1Run = 0;
		GameMemory.GMWTop1Run = 0;
		GameMemory.GMBTop1Run = 0;
		
		GameMemory.GMCow1Run = 0;
		GameMemory.GMBombCow1Run = 0;
		GameMemory.GMDefCow1Run = 0;
		GameMemory.GMRockCow1Run = 0;
		
		GameMemory.GMDrivenOver1Run = 0;
		
		GameMemory.GMPickupGP1Run = 0;
		GameMemory.GMPickupPS1Run = 0;
		GameMemory.GMPickup1Run = 0;
		
		GameMemory.GMRoundsCompleted = 0;
		
		CurrentlyIngame = true;
		AmmoColorTween.ResetToBeginning();
		AmmoColorTween.enabled = false;
		ShotsLeftLabel.color = new Color(1f,1f,1f,1f);
		CurrentlyEndGameMenu = false;
		
		StopWheelAnimation();
		
		AmountDrivenMountainAchievmentCheck = GameMemory.GMAmoutDriven;
		
		Placement.CanShowAdAgain = false;
		
		GameMemory.PowerShotDelay = 0;
		GameMemory.MetalZapDelay = 0;
		
		CheckingBlocks.PerfectStageCounter = 0;
		
		ProjActivation.PowerShotON = false;
		
		Music.MuteMusic();
		
		Music.UnMuteMusic ();
		
		Music.PlayJingleStart();
		
		TalkingSheep.AlterSheepTalking(CharacterSelect.CCSNUM);
		
		Movement.ShotsUsed = 0;
		
		GameMemory.CurrentRound = 0;
		
		GameMemory.CoinsSinceGameStarted = 0;
		GameMemory.DistanceDrivenStart = 0;
		GameMemory.BlocksSinceRunStart = 0;
		GameMemory.CowsSinceRunStart = 0;
		GameMemory.SuppliesNeeded = 0;
		
		GameMemoryController.GetComponent<Placement>().GetComponent<Placement>().InitiateNewRound();
		
		ScoreMultiplierGame.text = GameMemory.CurrentMissionLvl.ToString();
		
		BreifingPanel.SetActive(false);
		MovementToUse.MainCam.enabled = true;
		
		// Shots start from Movement.ShotsLeft. The "CupCake" sheep gets one extra, so 10 becomes
		// 11.
		Movement.ShotsAvailable = Movement.ShotsLeft;
		
		if( (GameMemory.WhichSheep.Equals("CupCake")) ) {
			Movement.ShotsAvailable++;
		}
		
		ShotsLeftLabel.text = Movement.ShotsAvailable.ToString();
		
		//Train Default
		WagonAmmoIcon.SetActive(false);
		TrainAmmoIcon.SetActive(false);
		TankAmmoIcon.SetActive(false);
		CarAmmoIcon.SetActive(false);
		JuggaAmmoIcon.SetActive(false);
		
		// LastWagonUsed selects the ammo icon: 0 wagon, 1 train, 2 car, 3 tank, 4 jugga. Any other
		// value leaves all five hidden.
		if(GameMemory.LastWagonUsed == 0) {
			WagonAmmoIcon.SetActive(true);
		} else if(GameMemory.LastWagonUsed == 1) {
			TrainAmmoIcon.SetActive(true);
		} else if(GameMemory.LastWagonUsed == 2) {
			CarAmmoIcon.SetActive(true);
		} else if(GameMemory.LastWagonUsed == 3) {
			TankAmmoIcon.SetActive(true);
		} else if(GameMemory.LastWagonUsed == 4) {
			JuggaAmmoIcon.SetActive(true);
		}
		
		// The item holders show only when the tutorial is off. Otherwise they are hidden and the
		// tutorial starts.
		if(GameMemory.TUTORIALENABLED == 0) {
			ZapperIconHolder.SetActive(true);
			PowerIconHolder.SetActive(true);
		} else {		
			ZapperIconHolder.SetActive(false);
			PowerIconHolder.SetActive(false);
			Tutorial.StartTut();
		}
		
		// With zapper stock, the use icon is shown full and clickable. With none, the buy icon
		// replaces it and the counter reads "0". The power shot block below follows the same rule.
		if (GameMemory.MetalAway > 0) {
			ZapperIconCounter.text = GameMemory.MetalAway.ToString();
			
			UseZapperIcon.SetActive(true);
			BuyZapperIcon.SetActive(false);
			
			UseZapperIcon.GetComponent<UISprite>().fillAmount = 1f;
			UseZapperIcon.GetComponent<BoxCollider>().enabled = true;
		} else {
			ZapperIconCounter.text = "0";
			
			UseZapperIcon.SetActive(false);
			BuyZapperIcon.SetActive(true);
		}
		
		if (GameMemory.PowerAmmo > 0) {
			PowerShotIconCounter.text = GameMemory.PowerAmmo.ToString();
			
			UsePowerShotIcon.SetActive(true);
			BuyPowerShotIcon.SetActive(false);
			
			UsePowerShotIcon.GetComponent<UISprite>().fillAmount = 1f;	
			UsePowerShotIcon.GetComponent<BoxCollider>().enabled = true;
		} else {
			PowerShotIconCounter.text = "0";
			
			UsePowerShotIcon.SetActive(false);
			BuyPowerShotIcon.SetActive(true);
		}
		
		MainMenuHolder.SetActive(false);
		
		Wagon.CamSetBack();
		
		// The delay equals the camera clip length, so SwitchFromMenuToGame runs as the animation
		// started on the next line finishes.
		Invoke ("SwitchFromMenuToGame", MovementToUse.MainCam.GetComponent<Animation>().clip.length);
		
		MovementToUse.MainCam.GetComponent<Animation>().Play();
		
		Everyplay.SetDisableSingleCoreDevices(true);
		
		Everyplay.SetLowMemoryDevice( true);
		
		Everyplay.IsSupported();
		
		// Recording starts only when Everyplay is supported and the player's setting is on.
		if (Everyplay.IsSupported() == true && GameMemory.EVERYPLAYSETTING == 1) {
			Everyplay.StartRecording();
		}
		
	}
	
	public void StartGameDaily() {
		
		// Starts a daily run. It differs from StartGame in its fallback sensitivity of 0.5, forced
		// wagon, shot count from the daily module, hidden item icons and no recording.
		CurrentSensitivity = PlayerPrefs.GetFloat("SavedSensitivity", 0.5f);
		
		TrackPlacement.MaxPSSpawn = 0;
		
		CheckingBlocks.celebration = false;
		
		Movement.CanShoot = true;
		
		// DontShowAdsThisOnce is set only on the daily path.
		DontShowAdsThisOnce = true;
		
		GameMemory.CurrentRound = 0;
		
		GameMemory.CurrentScore = 0;
		GameMemory.GMPointsScore = 0;
		
		GameMemory.GMMTop1Run = 0;
		GameMemory.GMWTop1Run = 0;
		GameMemory.GMBTop1Run = 0;
		
		GameMemory.GMCow1Run = 0;
		GameMemory.GMBombCow1Run = 0;
		GameMemory.GMDefCow1Run = 0;
		GameMemory.GMRockCow1Run = 0;
		
		GameMemory.GMDrivenOver1Run = 0;
		
		GameMemory.GMPickupGP1Run = 0;
		GameMemory.GMPickupPS1Run = 0;
		GameMemory.GMPickup1Run = 0;
		
		GameMemory.GMRoundsCompleted = 0;
		
		CurrentlyIngame = true;
		
		// A daily already completed is marked as a replay through PlayDailyAgain.
		if(GameMemory.DailyCompleted == 1) {
			GameMemory.PlayDailyAgain = true;
		}
		
		CurrentlyEndGameMenu = false;
		
		AmmoColorTween.ResetToBeginning();
		AmmoColorTween.enabled = false;
		ShotsLeftLabel.color = new Color(1f,1f,1f,1f);
		
		// The player's wagon is saved before the daily switches to wagon 0, so it can be restored
		// afterwards.
		GameMemory.SaveDailyWagon(GameMemory.LastWagonUsed);
		
		if(GameMemory.LastWagonUsed != 0) {
			WagonChosen.SetWagon(0);
		}
		
		StopWheelAnimation();
		
		// SavedDaily and PlayDaily are set before InitiateNewRound below, so the round is built in
		// daily mode.
		Placement.SavedDaily = null;
		
		Placement.PlayDaily = true;
		
		// The shot count comes from the daily module's BallAmount, with no sheep bonus.
		Movement.ShotsAvailable = Placement.DailySingleModule.GetComponent<DailyModuleInfo>().BallAmount;
		
		AmountDrivenMountainAchievmentCheck = GameMemory.GMAmoutDriven;
		
		Placement.CanShowAdAgain = false;
		
		GameMemory.PowerShotDelay = 0;
		GameMemory.MetalZapDelay = 0;
		
		CheckingBlocks.PerfectStageCounter = 0;
		
		ProjActivation.PowerShotON = false;
		
		Music.MuteMusic();
		
		Music.UnMuteMusic ();
		
		Music.PlayJingleStart();
		
		TalkingSheep.AlterSheepTalking(CharacterSelect.CCSNUM);
		
		Movement.ShotsUsed = 0;
		
		GameMemory.CurrentRound = 0;
		
		GameMemory.CoinsSinceGameStarted = 0;
		GameMemory.DistanceDrivenStart = 0;
		GameMemory.BlocksSinceRunStart = 0;
		GameMemory.CowsSinceRunStart = 0;
		GameMemory.SuppliesNeeded = 0;
		//Initiated again here to give placement the super first spawns
		GameMemoryController.GetComponent<Placement>().GetComponent<Placement>().InitiateNewRound();
		
		ScoreMultiplierGame.text = GameMemory.CurrentMissionLvl.ToString();
		
		// Closes whichever menu was last open, instead of the briefing panel that StartGame hides.
		CloseLastOpenMenu();
		
		ShotsLeftLabel.text = Movement.ShotsAvailable.ToString();
		
		//Train Default
		WagonAmmoIcon.SetActive(false);
		TrainAmmoIcon.SetActive(false);
		TankAmmoIcon.SetActive(false);
		CarAmmoIcon.SetActive(false);
		JuggaAmmoIcon.SetActive(false);
		
		if(GameMemory.LastWagonUsed == 0) {
			WagonAmmoIcon.SetActive(true);
		} else if(GameMemory.LastWagonUsed == 1) {
			TrainAmmoIcon.SetActive(true);
		} else if(GameMemory.LastWagonUsed == 2) {
			CarAmmoIcon.SetActive(true);
		} else if(GameMemory.LastWagonUsed == 3) {
			TankAmmoIcon.SetActive(true);
		} else if(GameMemory.LastWagonUsed == 4) {
			JuggaAmmoIcon.SetActive(true);
		}
		
		// All zapper and power shot icons are hidden, so items cannot be used or bought during a
		// daily run.
		ZapperIconHolder.SetActive(false);
		PowerIconHolder.SetActive(false);
		
		UseZapperIcon.SetActive(false);
		BuyZapperIcon.SetActive(false);
		
		UsePowerShotIcon.SetActive(false);
		BuyPowerShotIcon.SetActive(false);
		
		MainMenuHolder.SetActive(false);
		
		StopWheelAnimation();
		TrainAnim.Stop();
		
		Wagon.CamSetBack();
		
		// As in StartGame, gameplay takes over when the camera animation's clip length has passed.
		Invoke ("SwitchFromMenuToGame", MovementToUse.MainCam.GetComponent<Animation>().clip.length);
		
		MovementToUse.MainCam.GetComponent<Animation>().Play();
		
	}
	
}

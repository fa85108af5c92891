/*
 * Drives the main-menu panel stack and the shop's purchase paths. Menus open through MenuOpen and
 * close through MenuClose, which pops the menu from ListOfMenusOpened, hides its panel and usually
 * restores the background menu and main camera. The Open* wrappers and CloseLastOpenMenu feed that
 * path, while DisableMenu and EnableMenu only toggle panels. Coin purchases check GameMemory's
 * balance, spend coins, report to analytics and refresh labels, and each upgrade track climbs six
 * price levels from Prices.SCowUP. Real-money purchases go through GoogleIAB behind the shared
 * AndroidBuy.Await flag, so a new request starts only while that flag is false.
 */
using UnityEngine;
using P31RestKit;
using SmartLocalization;
using Playscape;
using Playscape.Analytics;
using Playscape.Ads;
using Prime31;


public partial class GUIMaster : MonoBehaviour {
	
			/// <summary>
			/// Closes one menu and undoes what opening it did. Remove drops the first matching
			/// entry and leaves the list unchanged if the menu is not in it. Most main-menu
			/// branches also call OpenBackGroundMenu to bring back the shop buttons, logo and start
			/// collider, and re-enable the main camera. The count check at the end re-enables the
			/// camera whenever the stack ends up empty, which covers branches such as FreeGold that
			/// skip it.
			/// </summary>
			public void MenuClose(Menus MenuToClose){
		
		ListOfMenusOpened.Remove(MenuToClose);
		
		if (MenuToClose == Menus.Shop) {
			ShopPanel.SetActive(false);
				
			OpenBackGroundMenu();
			MovementToUse.MainCam.enabled = true;
		} else if (MenuToClose == Menus.Store) {			
			// Store brings back the 3D camera's GameObject rather than the main camera, and does
			// not rebuild the background menu.
			CameraFor3D.gameObject.SetActive (true);

			StorePanel.SetActive (false);
		} else if (MenuToClose == Menus.Daily) {
			DailyPanel.SetActive (false);

			OpenBackGroundMenu();
			MovementToUse.MainCam.enabled = true;
		} else if (MenuToClose == Menus.Adventure) {
			AdventurePanel.SetActive (false);

			OpenBackGroundMenu();
			MovementToUse.MainCam.enabled = true;
		} else if (MenuToClose == Menus.RankUp) {
			// Hides every end-game wagon and sheep model, then shows only the last one used;
			// LastWagonUsed and LastCharUsed must be valid indices whenever their arrays are
			// non-empty, or the indexing throws.
			for(int i = 0; i<WagonsToShowEndGame.Length; i++){
				WagonsToShowEndGame[i].SetActive(false);
			}

			if(WagonsToShowEndGame.Length > 0)
				WagonsToShowEndGame[GameMemory.LastWagonUsed].SetActive(true);

			for(int i = 0; i<SheepsToShowEndGame.Length; i++){
				SheepsToShowEndGame[i].SetActive(false);
			}

			if(SheepsToShowEndGame.Length > 0)
				SheepsToShowEndGame[GameMemory.LastCharUsed].SetActive(true);


			CameraFor3D.enabled = true;

			GameRankUp.SetActive (false);
		} else if (MenuToClose == Menus.Sheep) {
			SheepPanel.SetActive (false);
			
			OpenBackGroundMenu();
			MovementToUse.MainCam.enabled = true;
		} else if (MenuToClose == Menus.Wagon) {
			WagonPanel.SetActive (false);
			
			OpenBackGroundMenu();
			MovementToUse.MainCam.enabled = true;
		} else if (MenuToClose == Menus.Friends) {
			FriendsPanel.SetActive (false);
			
			OpenBackGroundMenu();
			MovementToUse.MainCam.enabled = true;
		} else if (MenuToClose == Menus.Options) {
			// While the About or Languages sub-panel is up, closing steps back to the standard
			// options page instead. Options was just removed from the list, so it is added back to
			// stay on top; a second close then reaches the else branch and shuts Options itself.
			if (AboutUsPanel.activeSelf == true) {

				ListOfMenusOpened.Add(MenuToClose);
				StandardOptionsPanel.SetActive (true);
				AboutUsPanel.SetActive (false);
			} else if (LanguagesPanel.activeSelf == true) {
				ListOfMenusOpened.Add(MenuToClose);
				StandardOptionsPanel.SetActive(true);
				LanguagesPanel.SetActive(false);
			} else {

				// The sensitivity is saved only when Options closes fully. DontShowAdsThisOnce is
				// set before OpenBackGroundMenu because that method reads it to skip its delayed
				// ad, so this return to the menu shows no ad.
				PlayerPrefs.SetFloat ("SavedSensitivity", CurrentSensitivity);
				OptionsPanel.SetActive (false);
				DontShowAdsThisOnce = true;
			
				OpenBackGroundMenu ();
				MovementToUse.MainCam.enabled = true;
			}

		} else if (MenuToClose == Menus.OptionsInGame) {
			GameStageClear.SetActive(false);
			GameStageClearPerfect.SetActive(false);
			// Resetting timeScale to 1 resumes game time as the in-game options close.
			Time.timeScale = 1.0f;
			GameOptions.SetActive (false);
			InGameHUD.SetActive (true);
		} else if (MenuToClose == Menus.EndGame) {
			CurrentlyEndGameMenu = false;
			GameOver.SetActive (false);
			InGameHolder.SetActive (false);
			MainMenuHolder.SetActive (true);
		} else if (MenuToClose == Menus.EndGameDaily) {
			Time.timeScale = 1.0f;
			CurrentlyEndGameMenu = false;
			GameDailyWon.SetActive(false);
			GameDailyFailed.SetActive(false);
			InGameHolder.SetActive(false);
			// DailyResume is one-shot: when set, the main menu stays hidden and the flag is
			// cleared, so the next daily close shows the main menu again.
			if(DailyResume == false){	
				MainMenuHolder.SetActive(true);
			}else{
				DailyResume = false;
			}
		} else if (MenuToClose == Menus.FreeGold) {
			// Suppresses the next ad like Options but leaves the main camera alone; the
			// empty-stack check below still enables it if no menu remains.
			DontShowAdsThisOnce = true;
			FreeGoldPanel.SetActive (false);

			OpenBackGroundMenu();
		} else if (MenuToClose == Menus.Rating) {
			DontShowAdsThisOnce = true;
			RatePanel.SetActive(false);
				OpenBackGroundMenu();
				MovementToUse.MainCam.enabled = true;
		} else if (MenuToClose == Menus.Breifing) {
			DontShowAdsThisOnce = true;
			BreifingPanel.SetActive(false);
			OpenBackGroundMenu();
			MovementToUse.MainCam.enabled = true;
		} else if (MenuToClose == Menus.MissionsOnly) {
			// Shares the briefing panel with Breifing but restores neither the background menu nor
			// the camera.
			BreifingPanel.SetActive (false);
		} else if (MenuToClose == Menus.OpenStockPower) {
			// The stock panels sit over gameplay, so closing one restores the HUD instead of the
			// main menu.
			PanelStockPower.SetActive(false);
			InGameHUD.SetActive (true);
		} else if (MenuToClose == Menus.OpenStockZapper) {
			PanelStockZapper.SetActive(false);
			InGameHUD.SetActive (true);
		}

		if (ListOfMenusOpened.Count <= 0) {
			
			MovementToUse.MainCam.enabled = true;
		}

	}

	
	/// <summary>
	/// Hides a menu's panel without removing it from ListOfMenusOpened and without touching the
	/// background or cameras, and records it in LastMenuDisabled. Menus with no branch here, such
	/// as Rating, are recorded but not hidden.
	/// </summary>
	public void DisableMenu(Menus MenuToDisable){		
		LastMenuDisabled = MenuToDisable;

		if (MenuToDisable == Menus.Shop) {
			ShopPanel.SetActive(false);
		} else if (MenuToDisable == Menus.Store) {
			StorePanel.SetActive (false);
		} else if (MenuToDisable == Menus.Daily) {
			DailyPanel.SetActive (false);

		} else if (MenuToDisable == Menus.Adventure) {
			AdventurePanel.SetActive (false);
		} else if (MenuToDisable == Menus.Sheep) {
			SheepPanel.SetActive (false);
			
		} else if (MenuToDisable == Menus.Wagon) {
			WagonPanel.SetActive (false);
			
		} else if (MenuToDisable == Menus.Friends) {
			FriendsPanel.SetActive (false);
			
		} else if (MenuToDisable == Menus.Options) {
			OptionsPanel.SetActive (false);
		}else if (MenuToDisable == Menus.FreeGold) {
			FreeGoldPanel.SetActive(false);
		}else if(MenuToDisable == Menus.EndGame){
			GameOver.SetActive(false);

		}
		
	}
	
	/// <summary>
	/// Shows the panels for the same menus DisableMenu hides, changing neither the list nor
	/// LastMenuDisabled.
	/// </summary>
	public void EnableMenu(Menus MenuToEnable){		
		
		if (MenuToEnable == Menus.Shop) {
			ShopPanel.SetActive(true);
		} else if (MenuToEnable == Menus.Store) {
			StorePanel.SetActive (true);
		} else if (MenuToEnable == Menus.Daily) {
			DailyPanel.SetActive (true);
			
		} else if (MenuToEnable == Menus.Adventure) {
			AdventurePanel.SetActive (true);
		} else if (MenuToEnable == Menus.Sheep) {
			SheepPanel.SetActive (true);
			
		} else if (MenuToEnable == Menus.Wagon) {
			WagonPanel.SetActive (true);
			
		} else if (MenuToEnable == Menus.Friends) {
			FriendsPanel.SetActive (true);
			
		} else if (MenuToEnable == Menus.Options) {
			OptionsPanel.SetActive (true);
		}else if (MenuToEnable == Menus.FreeGold) {
			FreeGoldPanel.SetActive(true);
		}else if(MenuToEnable == Menus.EndGame){
			GameOver.SetActive(true);
			
		}
		
	}
	
	/// <summary>
	/// The last list entry is the top of the stack; it is hidden but stays listed, and an empty
	/// list does nothing.
	/// </summary>
	public void DisableLastOpenMenu(){		
		if (ListOfMenusOpened.Count > 0) {
			
		DisableMenu(ListOfMenusOpened[ListOfMenusOpened.Count-1]);}
	}
	
	
	/// <summary>
	/// Back action: plays the GUI sound and fully closes the top menu through MenuClose. With an
	/// Options sub-panel open, MenuClose puts Options back, so two calls are needed to leave
	/// Options.
	/// </summary>
	public void CloseLastOpenMenu(){		
		if (ListOfMenusOpened.Count > 0) {
			SoundMusic.PlayEffect(SoundMusic.EffectType.GuiUp);	
		
		MenuClose(ListOfMenusOpened[ListOfMenusOpened.Count-1]);}
		
	}
	
	
	/// <summary>
	/// The Open* wrappers play the GUI sound, except OpenStore, and pass the menu to MenuOpen.
	/// </summary>
	public void OpenShop(){
		SoundMusic.PlayEffect(SoundMusic.EffectType.GuiUp);	
		
		MenuOpen(Menus.Shop);
	}
	public void OpenStore(){

		MenuOpen (Menus.Store);
	}
	
	public void OpenSheep(){
		SoundMusic.PlayEffect(SoundMusic.EffectType.GuiUp);	
		
		MenuOpen(Menus.Sheep);
	}
	
	public void OpenWagon(){
		SoundMusic.PlayEffect(SoundMusic.EffectType.GuiUp);	
		
		MenuOpen(Menus.Wagon);
	}
	
	public void OpenFriends(){
		SoundMusic.PlayEffect(SoundMusic.EffectType.GuiUp);	
		
		MenuOpen(Menus.Friends);
	}
	
	public void OpenOptions(){
		SoundMusic.PlayEffect(SoundMusic.EffectType.GuiUp);	
		
		MenuOpen(Menus.Options);
	}
	public void OpenRating(){
		SoundMusic.PlayEffect(SoundMusic.EffectType.GuiUp);	
		
		MenuOpen(Menus.Rating);
	}
	public void OpenAdventure(){
		
		SoundMusic.PlayEffect(SoundMusic.EffectType.GuiUp);	
		
		
		MenuOpen(Menus.Adventure);
	}
	public void OpenDaily(){
		SoundMusic.PlayEffect(SoundMusic.EffectType.GuiUp);	
		
		MenuOpen(Menus.Daily);
	}
	public void OpenFreeGold(){
		SoundMusic.PlayEffect(SoundMusic.EffectType.GuiUp);	
		MenuOpen (Menus.FreeGold);
	}
	/// <summary>
	/// With TUTORIALENABLED at 0 the briefing menu opens first; any other value starts the game
	/// directly.
	/// </summary>
	public void OpenBreifing(){
		if(GameMemory.TUTORIALENABLED == 0){
			MenuOpen(Menus.Breifing);
		}else{
			StartGame();
		}
	}
	
	
	/// <summary>
	/// Starts Play Games authentication and switches at once to the signed-in buttons;
	/// RecheckAndroidGamer runs ten seconds later and brings the sign-in icon back if
	/// AndroidIsSignedIn is then 0.
	/// </summary>
	public void ConnectGameCenterAndroid(){
		
		Prime31.PlayGameServices.authenticate();
		
		GameCenerIconAndroid.SetActive(false);
		AndroidAchievements.SetActive(true);
		AndroidHighScore.SetActive(true);
		
		Invoke ("RecheckAndroidGamer", 10f);
		
		CloseEyeBlasters ();
		
	}
	
	public void GameCenterIOS(){
		
	}
	
	
	/// <summary>
	/// Shows the achievements screen only when AndroidIsSignedIn is 1; otherwise this press only
	/// starts authentication.
	/// </summary>
	public void AchievementAndroid(){
		
		if(GameMemory.AndroidIsSignedIn == 1){
			Prime31.PlayGameServices.showAchievements();
		}else{
			Prime31.PlayGameServices.authenticate();
		}
	}
	
	public void HighScoreAndroid(){
		if(GameMemory.AndroidIsSignedIn == 1){
			Prime31.PlayGameServices.showLeaderboard("YOUR_LEADERBOARD_ID");
		}else{
			Prime31.PlayGameServices.authenticate();
		}
	}
	
	/// <summary>
	/// Only the values 1 and 0 change the buttons; any other value leaves the current layout.
	/// </summary>
	public void RecheckAndroidGamer(){
		
		if (GameMemory.AndroidIsSignedIn == 1) {
			
			GameCenerIconAndroid.SetActive(false);
			AndroidAchievements.SetActive(true);
			AndroidHighScore.SetActive(true);

			
		} else if(GameMemory.AndroidIsSignedIn == 0){
			AndroidAchievements.SetActive(false);
			AndroidHighScore.SetActive(false);
			GameCenerIconAndroid.SetActive(true);
			
			
		}
	}
	
	/// <summary>
	/// Sets the static extra-ammo flag, then requests an incentivised video at the "Menu"
	/// placement; the daily variant sets its own flag, so the two watch buttons can be told apart
	/// while sharing the same report and placement.
	/// </summary>
	public void WatchFreeShotVideo(){
		AdWatchedForExtraAmmo = true;
		Report.Instance.ReportEvent("See Video for extra shot");
		Videos.Instance.Display(Videos.Kind.Incentivised, "Menu");
	}
	
	public void WatchFreeShotVideoDaily(){
		AdWatchedForExtraAmmoDaily = true;
		Report.Instance.ReportEvent("See Video for extra shot");
		Videos.Instance.Display(Videos.Kind.Incentivised, "Menu");
	}
	
	/// <summary>
	/// Opens the piggy bank as a video reward: the flag passed in goes to
	/// BreakPig.isAmmoCrateDaily, GameMemory.UseBacon is called, the pig count rises by one, and
	/// the pig is forced to the non-golden kind with PiggyShot at 1 before the panel shows.
	/// </summary>
	public void OpenVideoCrate(bool IsAmmoCrateReward){
		BreakPig.isAmmoCrateDaily = IsAmmoCrateReward;
		GameMemory.UseBacon ();
		
		GameMemory.GMPig ++;
		BreakPig.IsGolden = false;
		Placement.PiggyShot = 1;
		PiggyBankPanel.SetActive (true);
	}
	
	public void WatchFreeSupplyVideo(){
		AdWatchedForAmmoCrates = true;
		Videos.Instance.Display(Videos.Kind.Incentivised, "Coin");

	}
	
	
	/// <summary>
	/// Coin purchase of one metal zapper. The owned label is written from the count before
	/// BuyMetalAway adds the item, hence the +1: with 3 owned it shows 4. One report logs the coins
	/// spent, another the item gained. With too few coins nothing is spent and HasTooFewCoins gets
	/// the price.
	/// </summary>
	public void BuyMetalZapper(){	
		if (GameMemory.ReadCoin () >= Prices.Szappercost) {
			GameMemory.UseCoin(Prices.Szappercost);
			
			Report.Instance.ReportWalletOperation(Report.WalletOperation.Purchase, "Purchase", "none", Prices.Szappercost, "Gold Coins", "Shop", "none", "0", "Metal Zapper", Report.WalletResult.Success, string.Empty);
			Report.Instance.ReportWalletOperation(Report.WalletOperation.ItemGain, "Item Gain", "none", 1, "Metal Zapper", "Shop", "none", "0", "Metal Zapper", Report.WalletResult.Success, string.Empty);
			MetalZappersOwned.text = (GameMemory.MetalAway + 1).ToString ();
			GameMemory.BuyMetalAway (1);
		}else{
			HasTooFewCoins(Prices.Szappercost);
		}
	}

	/// <summary>
	/// Same flow for a power shot: with 100 coins and a cost of 40, 60 remain and the label shows
	/// the old PowerAmmo plus one.
	/// </summary>
	public void BuyPowerShot(){
		if (GameMemory.ReadCoin () >= Prices.SPowercost) {
			GameMemory.UseCoin(Prices.SPowercost);
			
			Report.Instance.ReportWalletOperation(Report.WalletOperation.Purchase, "Purchase", "none", Prices.SPowercost, "Gold Coins", "Shop", "none", "0", "PowerShot", Report.WalletResult.Success, string.Empty);
			Report.Instance.ReportWalletOperation(Report.WalletOperation.ItemGain, "Item Gain", "none", 1, "PowerShot", "Shop", "none", "0", "PowerShot", Report.WalletResult.Success, string.Empty);
			PowerShotsOwned.text = (GameMemory.PowerAmmo + 1).ToString ();
			GameMemory.BuyPowerAmmo (1);
		}else{
			HasTooFewCoins(Prices.SPowercost);
		}
	}
	/// <summary>
	/// The pig count rises before the coins are spent, then the bank opens through OpenPiggyBank
	/// with false.
	/// </summary>
	public void BuyPiggybank(){
		if (GameMemory.ReadCoin() >= Prices.Spigcost) {
			GameMemory.GMPig ++;
			GameMemory.UseCoin(Prices.Spigcost);
			
			Report.Instance.ReportWalletOperation(Report.WalletOperation.Purchase, "Purchase", "none", Prices.Spigcost, "Gold Coins", "Shop", "none", "0", "Buy Piggy Bank", Report.WalletResult.Success, string.Empty);
			OpenPiggyBank(false);
			
		}else{
			
			HasTooFewCoins(Prices.Spigcost);
		}
		
	}
	
	/// <summary>
	/// All upgrade tracks index one table, Prices.SCowUP, by their current level, so it needs
	/// entries for levels 0 to 5. placeholder is the new level: buying at level 2 costs SCowUP[2],
	/// stores 3 and shows SCowUP[3] as the next price. Buying at level 5 reaches 6 and swaps in the
	/// maxed view; at 6 the outer check makes the call do nothing.
	/// </summary>
	private void UpgradeCashCow(){
		if (GameMemory.CashCowUpgradeLevel < 6) {
			if (GameMemory.ReadCoin () >= Prices.SCowUP [GameMemory.CashCowUpgradeLevel]) {
				
				int placeholder = GameMemory.CashCowUpgradeLevel;
				
				GameMemory.UseCoin (Prices.SCowUP [GameMemory.CashCowUpgradeLevel]);
				// The report reads the price at the old level, before CashCowLevel stores the new
				// one, so it matches the amount just spent.
				Report.Instance.ReportWalletOperation(Report.WalletOperation.Purchase, "Upgrade", "none", Prices.SCowUP[GameMemory.CashCowUpgradeLevel], "Gold Coins", "Shop", "none", "0", "Cash Cow upgrade", Report.WalletResult.Success, string.Empty);
				placeholder++;
				
				
				
				if(placeholder < 6){
					ULCashCow.text = Prices.SCowUP[placeholder].ToString();
				}else{
					CCUnmaxed.SetActive(false);
					CCMaxed.SetActive(true);
				}
				
				GameMemory.CashCowLevel(placeholder);
				
				// Each level widens the progress sprite by 0.163 on X, so six purchases add 0.978.
				CCProgress.transform.localScale += new Vector3(.163f, 0f, 0f);
				
			} else if (GameMemory.CashCowUpgradeLevel < 6) {
				HasTooFewCoins(Prices.SCowUP [GameMemory.CashCowUpgradeLevel]);
				
			}
		}
	}
	
	private void UpgradeExplosionCow(){
		if (GameMemory.ExplosionCowUpgradeLevel < 6) {
			if (GameMemory.ReadCoin () >= Prices.SCowUP [GameMemory.ExplosionCowUpgradeLevel]) {
				
				int placeholder = GameMemory.ExplosionCowUpgradeLevel;
				
				GameMemory.UseCoin (Prices.SCowUP [GameMemory.ExplosionCowUpgradeLevel]);
				Report.Instance.ReportWalletOperation(Report.WalletOperation.Purchase, "Upgrade", "none", Prices.SCowUP[GameMemory.ExplosionCowUpgradeLevel], "Gold Coins", "Shop", "none", "0", "Explosion Cow upgrade", Report.WalletResult.Success, string.Empty);
				placeholder++;
				
				if(placeholder < 6){
					ULBombCow.text = Prices.SCowUP[placeholder].ToString();
				}else{
					BCUnmaxed.SetActive(false);
					BCMaxed.SetActive(true);
				};
				
				GameMemory.BombCowLevel (placeholder);
				
				BCProgress.transform.localScale += new Vector3(.163f, 0f, 0f);
				
			} else if (GameMemory.ExplosionCowUpgradeLevel < 6) {
				HasTooFewCoins(Prices.SCowUP [GameMemory.ExplosionCowUpgradeLevel]);
				
			}
		}
	}
	
	/// <summary>
	/// Here the report is sent before the coins are spent, but both use the price at the current
	/// level, so the logged amount equals the charge.
	/// </summary>
	private void UpgradeRocketCow(){
		if (GameMemory.RocketCowUpgradeLevel < 6) {
			if (GameMemory.ReadCoin () >= Prices.SCowUP [GameMemory.RocketCowUpgradeLevel]) {
				
				Report.Instance.ReportWalletOperation(Report.WalletOperation.Purchase, "Upgrade", "none", Prices.SCowUP[GameMemory.RocketCowUpgradeLevel], "Gold Coins", "Shop", "none", "0", "Rocket Cow upgrade", Report.WalletResult.Success, string.Empty);
				
				
				int placeholder = GameMemory.RocketCowUpgradeLevel;
				
				GameMemory.UseCoin (Prices.SCowUP [GameMemory.RocketCowUpgradeLevel]);

				placeholder++;
				
				if(placeholder < 6){
					ULRocketCow.text = Prices.SCowUP[placeholder].ToString();
				}else{
					RCUnmaxed.SetActive(false);
					RCMaxed.SetActive(true);
				}
				
				GameMemory.RocketCowLevel (placeholder);
				
				RCProgress.transform.localScale += new Vector3(.163f, 0f, 0f);
				
			} else if (GameMemory.RocketCowUpgradeLevel < 6) {
				HasTooFewCoins(Prices.SCowUP [GameMemory.RocketCowUpgradeLevel]);
				
			}
		}
	}
	
	/// <summary>
	/// After SpeedLevel the level is read back from GameMemory, and only a stored value of 6
	/// triggers the achievement.
	/// </summary>
	private void UpgradeSpeed(){
		if (GameMemory.SpeedUpgradeLevel < 6) {
			if (GameMemory.ReadCoin () >= Prices.SCowUP [GameMemory.SpeedUpgradeLevel]) {
				
				Report.Instance.ReportWalletOperation(Report.WalletOperation.Purchase, "Upgrade", "none", Prices.SCowUP[GameMemory.SpeedUpgradeLevel], "Gold Coins", "Shop", "none", "0", "Vehicle speed upgrade", Report.WalletResult.Success, string.Empty);
	
				int placeholder = GameMemory.SpeedUpgradeLevel;
				
				GameMemory.UseCoin (Prices.SCowUP [GameMemory.SpeedUpgradeLevel]);
				
				placeholder++;
				
				if(placeholder < 6){
					UISpeedLabel.text = Prices.SCowUP[placeholder].ToString();
				}else{
					SCUnmaxed.SetActive(false);
					SCMaxed.SetActive(true);
				}	
				
				
				
				GameMemory.SpeedLevel (placeholder);
				
				if(GameMemory.SpeedUpgradeLevel == 6){
				// Signed in, the achievement unlocks directly; otherwise its ID is appended with a
				// trailing comma to the AndAchiementList preference and ReadAchievementsOnce is
				// reset to 0.
				if(GameMemory.AndroidIsSignedIn == 1){
					
					Prime31.PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID",true);
					
				}else{
					
		
					PlayerPrefs.SetInt("ReadAchievementsOnce", 0);
					PlayerPrefs.SetString("AndAchiementList",PlayerPrefs.GetString("AndAchiementList")+"YOUR_ACHIEVEMENT_ID,");
					
				}}
				
				
				SpeedCProgress.transform.localScale += new Vector3(.163f, 0f, 0f);
				
			} else if (GameMemory.SpeedUpgradeLevel < 6) {
				HasTooFewCoins(Prices.SCowUP [GameMemory.SpeedUpgradeLevel]);
				
			}
		}
	}
	
	
	private void UpgradePiggy(){
		if (GameMemory.PiggyBankUpgradeLevel < 6) {
			if (GameMemory.ReadCoin () >= Prices.SCowUP [GameMemory.PiggyBankUpgradeLevel]) {
				

				Report.Instance.ReportWalletOperation(Report.WalletOperation.Purchase, "Upgrade", "none", Prices.SCowUP[GameMemory.PiggyBankUpgradeLevel], "Gold Coins", "Shop", "none", "0", "Piggy bank spawn upgrade", Report.WalletResult.Success, string.Empty);
				
				int placeholder = GameMemory.PiggyBankUpgradeLevel;
				
				GameMemory.UseCoin (Prices.SCowUP [GameMemory.PiggyBankUpgradeLevel]);
				
				placeholder++;
				
				if(placeholder < 6){
					UIPiggyLabel.text = Prices.SCowUP[placeholder].ToString();
				}else{
					PCUnmaxed.SetActive(false);
					PCMaxed.SetActive(true);
				}	
				
				
				
				GameMemory.PiggyLevel (placeholder);
				PiggyCProgress.transform.localScale += new Vector3(.163f, 0f, 0f);
				
			} else if (GameMemory.PiggyBankUpgradeLevel < 6) {
				HasTooFewCoins(Prices.SCowUP [GameMemory.PiggyBankUpgradeLevel]);
			}
		}
	}
	
	/// <summary>
	/// Opens a fixed web page through Application.OpenURL.
	/// </summary>
	private void AdditionalResources(){
		Application.OpenURL ("http://www.gamestudio.example/BlockAmok/Sources/");
	}
	
	private void ResetTutorial(){
		
		Report.Instance.ReportEvent("Tutorial Reset");
		
		GameMemory.RESETTUT ();
		
	}
	
	/// <summary>
	/// Fills the coin doubler price from AndroidBuy.GDD, using "-" when that text is empty, and
	/// disables the 3D camera while the offer is up; CoinDoublerEyeBlasterOff reverses both.
	/// </summary>
	public void CoinDoublerEyeBlasterOn(){
		CoinDoublerPriceLabel.text = AndroidBuy.GDD;
		if(CoinDoublerPriceLabel.text.Length <= 0){
			CoinDoublerPriceLabel.text = "-";
		}
		
		CameraFor3D.enabled = false;
		
		
		EyeBlasterOffer.SetActive(true);
	}
	
	public void CoinDoublerEyeBlasterOff(){
		CameraFor3D.enabled = true;
		
		EyeBlasterOffer.SetActive(false);
		
		
		// Only a GoldDoubleBought value of 2 switches the badge to activated; other values leave
		// it as it is.
		if(GameMemory.GoldDoubleBought == 2){
			CoinDoublerNotActivated.SetActive(false);
			CoinDoublerActivated.SetActive(true);
		}
	}
	
	
	/// <summary>
	/// Reports a purchase press tagged with LastMenuOpened: Adventure is logged as Missions, Sheep
	/// as Character, Wagon as Trains, and any other menu, Store included, as Unknown. The escaped
	/// backslash puts one literal backslash between the two parts.
	/// </summary>
	private void StoreFeedback(string Num){   
		if (LastMenuOpened == Menus.Daily){
			Report.Instance.ReportEvent("Money used for: " + Num + "\\" + "Where: Menu Daily");
		}else if (LastMenuOpened == Menus.Shop){
			Report.Instance.ReportEvent("Money used for: " + Num + "\\" + "Where: Menu Shop");
		}else if (LastMenuOpened == Menus.Friends){
			Report.Instance.ReportEvent("Money used for: " + Num + "\\" + "Where: Menu Friends");
		}else if (LastMenuOpened == Menus.Adventure){
			Report.Instance.ReportEvent("Money used for: " + Num + "\\" + "Where: Menu Missions");
		}else if (LastMenuOpened == Menus.Sheep){
			Report.Instance.ReportEvent("Money used for: " + Num + "\\" + "Where: Menu Character");
		}else if (LastMenuOpened == Menus.Wagon){
			Report.Instance.ReportEvent("Money used for: " + Num + "\\" + "Where: Menu Trains");
		}else{
			Report.Instance.ReportEvent("Money used for: " + Num + "\\" + "Where: Unknown");
		}
		
		
	}
	
	
	/// <summary>
	/// AndroidBuy.Await acts as a one-request lock: each real-money method checks it, starts the
	/// purchase timer and sets it before calling GoogleIAB. A restore while it is set does nothing.
	/// With billing supported the inventory is queried for the listed IDs; otherwise GameMemory
	/// enables billing and price labels refresh after 2.5 seconds.
	/// </summary>
	private void RestoreBought(){
		if(AndroidBuy.Await == false){
			StartPurchaseTimer();
			AndroidBuy.Await = true;
			
			string[] skus = {
				"gdd2014", "gdd2014b", "adremove2014", "adremove2014b","ulabra2015","ulshad2015","uljugg2015"
			};
			
			if(AndroidBuy.BillingIsSupported == true){
				GoogleIAB.queryInventory( skus );
				
			}else if(AndroidBuy.BillingIsSupported == false){
				GameMemory.EnableANDBilling();
				Invoke("PriceToLabel",2.5f);
			}
		}
		
	}
	/// <summary>
	/// Purchases use the same lock, but StoreFeedback runs even when the lock blocks the request,
	/// so every press is logged.
	/// </summary>
	private void BoughtStarterBundle(){
		if(AndroidBuy.Await == false){
			StartPurchaseTimer();
			AndroidBuy.Await = true;
			
			GoogleIAB.purchaseProduct("sb12014");
			
		}
		StoreFeedback("Starter Pack");
	}
	
	private void BoughtAdRemover(){ 
		if(AndroidBuy.Await == false){
			StartPurchaseTimer();
			AndroidBuy.Await = true;
			
			GoogleIAB.purchaseProduct("adremove2014");
		}
		
		
		StoreFeedback("Ad Remover"); 
	}
	private void BoughtCoinDoubler(){
		if(AndroidBuy.Await == false){
			StartPurchaseTimer();
			AndroidBuy.Await = true;
			
			GoogleIAB.purchaseProduct("gdd2014"); 
		}
		StoreFeedback("Coin Doubler"); 
	}
	
	/// <summary>
	/// The coin packs differ only in product ID and the StoreFeedback label.
	/// </summary>
	private void BoughtCoinSEVEN(){
		if(AndroidBuy.Await == false){
			StartPurchaseTimer();
			AndroidBuy.Await = true;
			
			GoogleIAB.purchaseProduct("sgpp2014");
		}
		
		StoreFeedback("7 kr"); 
		
	}
	private void BoughtCoinTHIRTYTWO(){
		if(AndroidBuy.Await == false){
			StartPurchaseTimer();
			AndroidBuy.Await = true;
			
			GoogleIAB.purchaseProduct("bgpp2014"); 
		}
		StoreFeedback("32 kr"); 
	}
	
	private void BoughtCoinSIXTYFOUR(){
		if(AndroidBuy.Await == false){
			StartPurchaseTimer();
			AndroidBuy.Await = true;
			
			GoogleIAB.purchaseProduct("pgpp2014");
			
		}
		StoreFeedback("65 kr"); 
	}
	
	private void BoughtCoinHOUNDREDTWENTYEIGHT(){
		
		if(AndroidBuy.Await == false){
			StartPurchaseTimer();
			AndroidBuy.Await = true;
			
			
			GoogleIAB.purchaseProduct("mgpp2014");
			
			
			
		}
		StoreFeedback("128 kr"); 
	}
	
	
	private void BoughtCoinTHREETWENTYNINE(){
		if(AndroidBuy.Await == false){
			StartPurchaseTimer();
			AndroidBuy.Await = true;
			
			GoogleIAB.purchaseProduct("oggp2014");
			
		}
		StoreFeedback("329 kr"); 
	}
	
	private void BuyBallPouch(){
		if(AndroidBuy.Await == false){
			StartPurchaseTimer();
			AndroidBuy.Await = true;
			
			GoogleIAB.purchaseProduct("igac2014");
		}
		StoreFeedback("AC1"); 
	}
	
	private void BuyBallPouchT2(){
		if(AndroidBuy.Await == false){
			StartPurchaseTimer();
			AndroidBuy.Await = true;
			
			GoogleIAB.purchaseProduct("igac2t2014");
		}
		StoreFeedback("AC2"); 
	}
	
	private void BuyBallPouchT3(){
		if(AndroidBuy.Await == false){
			StartPurchaseTimer();
			AndroidBuy.Await = true;
			
			GoogleIAB.purchaseProduct("igac3t2014");
		}
		StoreFeedback("AC3"); 
	}
	
	/// <summary>
	/// The in-game zapper and power shot tiers log a plain event instead of StoreFeedback, so no
	/// menu is recorded.
	/// </summary>
	private void BoughtMetalZapper(){
		if(AndroidBuy.Await == false){
			StartPurchaseTimer();
			AndroidBuy.Await = true;
			
			GoogleIAB.purchaseProduct("igz2014");
		}
		Report.Instance.ReportEvent("MZ1 ingame");
	}
	
	private void BoughtMetalZapperT2(){
		if(AndroidBuy.Await == false){
			StartPurchaseTimer();
			AndroidBuy.Await = true;
			
			GoogleIAB.purchaseProduct("igz2014t2");
		}
		Report.Instance.ReportEvent("MZ2 ingame");
	}
	private void BoughtMetalZapperT3(){
		if(AndroidBuy.Await == false){
			StartPurchaseTimer();
			AndroidBuy.Await = true;
			
			GoogleIAB.purchaseProduct("igz2014t3");
		}
		Report.Instance.ReportEvent("MZ3 ingame");
	}
	
	private void BoughtCoinPowerShot(){
		if(AndroidBuy.Await == false){
			StartPurchaseTimer();
			AndroidBuy.Await = true;
			
			GoogleIAB.purchaseProduct("igps");
		}
		Report.Instance.ReportEvent("PS1 ingame");
	}
	
	private void BoughtCoinPowerShotT2(){
		if(AndroidBuy.Await == false){
			StartPurchaseTimer();
			AndroidBuy.Await = true;
			
			GoogleIAB.purchaseProduct("igps2t");
		}
		Report.Instance.ReportEvent("PS2 ingame");
	}
	private void BoughtCoinPowerShotT3(){
		if(AndroidBuy.Await == false){
			StartPurchaseTimer();
			AndroidBuy.Await = true;
			
			GoogleIAB.purchaseProduct("igps3t");
		}
		Report.Instance.ReportEvent("PS3 ingame");
	}
	
}

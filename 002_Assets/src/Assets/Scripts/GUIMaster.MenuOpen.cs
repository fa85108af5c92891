/*
 * Opens one game menu at a time and fills its widgets from saved player state before showing it.
 * MenuOpen records the requested menu in LastMenuOpened and in ListOfMenusOpened, turns the main
 * movement camera off, then runs the one branch that matches the enum value. Each branch reads
 * GameMemory, store prices from AndroidBuy and mission results from UpdateMissions, toggles
 * pre/post or complete/incomplete objects, and activates the panel, usually last. Most full-screen
 * branches also call CloseBackGroundMenu, while in-game branches hide InGameHUD and may set
 * Time.timeScale. CHecktry is scheduled by the Daily branch to reopen that menu once time data
 * arrives.
 */
using UnityEngine;

public partial class GUIMaster : MonoBehaviour
{
	/// <summary>
	/// Opens and refreshes the panel for MenuToOpen. Every call appends to ListOfMenusOpened, even
	/// when the menu is already in it, so callers that reopen a menu must remove the old entry
	/// first, as CHecktry does. Branches only show things: closing, and undoing the camera or
	/// timeScale changes made here, happen elsewhere. An enum value with no branch still gets
	/// recorded and still leaves the main camera disabled.
	/// </summary>
	public void MenuOpen (GUIMaster.Menus MenuToOpen)
	{
		// Runs before any branch, so RankUp, MissionsOnly, Store and EndGame, which do not set the
		// camera themselves, leave it disabled; Options, Breifing, FreeGold, Rating and the
		// in-game branches turn it back on.
		MovementToUse.MainCam.enabled = false;
		
		LastMenuOpened = MenuToOpen;
		ListOfMenusOpened.Add (MenuToOpen);
		
		// Shop: shows purchase states, store prices, consumable counts and five upgrade tracks,
		// then the shop panel.
		if (MenuToOpen == Menus.Shop){
			
			CloseBackGroundMenu();
			MovementToUse.MainCam.enabled = false;
			
			// Restarts the spring animation toward the spring's own current target with strength
			// 15, so the panel settles at its set position each time it opens.
			SpringPanel.Begin (ShopSpring.gameObject, ShopSpring.target, 15);
			
			// AdBoughtAway uses 0 for not bought and 1 for bought; any other value leaves both
			// ad-remove objects as they were.
			if (GameMemory.AdBoughtAway == 0){
				ShopAdRemovePostPurchase.SetActive(false);
				ShopAdRemovePrePurchase.SetActive(true);
				
				// A price string is copied only when AndroidBuy.Value holds entries; otherwise the
				// label keeps its previous text and SetPriceAgain below is asked to fetch prices.
				if(AndroidBuy.Value.Count > 0){
					ShopAdRemovePrice.text = AndroidBuy.AR;
				}
			}
			else if (GameMemory.AdBoughtAway == 1){
				ShopAdRemovePrePurchase.SetActive(false);
				ShopAdRemovePostPurchase.SetActive(true);
			}
			
			// GoldDoubleBought uses a different coding from AdBoughtAway: 1 means still for sale
			// and 2 means owned.
			if (GameMemory.GoldDoubleBought == 1){
				ShopCoinDPostPurchase.SetActive(false);
				ShopCoinDPrePurchase.SetActive(true);
				
				if(AndroidBuy.Value.Count > 0){
					ShopCoinDoublerPrice.text = AndroidBuy.GDD;
				}
			}
			else if (GameMemory.GoldDoubleBought == 2){
				ShopCoinDPrePurchase.SetActive(false);
				ShopCoinDPostPurchase.SetActive(true);
			}
			
			// Asks for prices again when the price list is missing or empty, covering the case
			// where the labels above were skipped.
			if (AndroidBuy.Value == null || AndroidBuy.Value.Count <= 0){
				SetPriceAgain ();
			}
			
			MetalZappersOwned.text = GameMemory.MetalAway.ToString();
			PowerShotsOwned.text = GameMemory.PowerAmmo.ToString();
			
			// The bar's x scale grows by 0.163 per upgrade level, so level 3 gives 0.489 and level
			// 6 gives 0.978; y stays 0.06.
			if (GameMemory.CashCowUpgradeLevel > -1){
				CCProgress.transform.localScale = new Vector3 (0.163f * GameMemory.CashCowUpgradeLevel, 0.06f, 0f);
			}
			// Below level 6 the label shows the cost of the next step, read from SCowUP at the
			// current level; at 6 or more the maxed object replaces the unmaxed one. All five
			// upgrade tracks below share this SCowUP price table.
			if (GameMemory.CashCowUpgradeLevel < 6){
				ULCashCow.text = Prices.SCowUP[GameMemory.CashCowUpgradeLevel].ToString();
			}
			else{
				CCUnmaxed.SetActive(false);
				CCMaxed.SetActive(true);
			}
			
			// Same scale-and-price pattern as the track above, for ExplosionCowUpgradeLevel.
			if (GameMemory.ExplosionCowUpgradeLevel > -1){
				BCProgress.transform.localScale = new Vector3 (0.163f * GameMemory.ExplosionCowUpgradeLevel, 0.06f, 0f);
			}
			if (GameMemory.ExplosionCowUpgradeLevel < 6){
				ULBombCow.text = Prices.SCowUP[GameMemory.ExplosionCowUpgradeLevel].ToString();
			}
			else{
				BCUnmaxed.SetActive(false);
				BCMaxed.SetActive(true);
			}
			
			// Same pattern for RocketCowUpgradeLevel.
			if (GameMemory.RocketCowUpgradeLevel > -1){
				RCProgress.transform.localScale = new Vector3 (0.163f * GameMemory.RocketCowUpgradeLevel, 0.06f, 0f);
			}
			if (GameMemory.RocketCowUpgradeLevel < 6){
				ULRocketCow.text = Prices.SCowUP[GameMemory.RocketCowUpgradeLevel].ToString();
			}
			else{
				RCUnmaxed.SetActive(false);
				RCMaxed.SetActive(true);
			}
			
			// Same pattern for SpeedUpgradeLevel, with the price shown on UISpeedLabel.
			if (GameMemory.SpeedUpgradeLevel > -1){
				SpeedCProgress.transform.localScale = new Vector3 (0.163f * GameMemory.SpeedUpgradeLevel, 0.06f, 0f);
			}
			if (GameMemory.SpeedUpgradeLevel < 6){
				UISpeedLabel.text = Prices.SCowUP[GameMemory.SpeedUpgradeLevel].ToString();
			}
			else{
				SCUnmaxed.SetActive(false);
				SCMaxed.SetActive(true);
			}
			
			// Same pattern for PiggyBankUpgradeLevel, with the price shown on UIPiggyLabel.
			if (GameMemory.PiggyBankUpgradeLevel > -1){
				PiggyCProgress.transform.localScale = new Vector3 (0.163f * GameMemory.PiggyBankUpgradeLevel, 0.06f, 0f);
			}
			if (GameMemory.PiggyBankUpgradeLevel < 6){
				UIPiggyLabel.text = Prices.SCowUP[GameMemory.PiggyBankUpgradeLevel].ToString();
			}
			else{
				PCUnmaxed.SetActive(false);
				PCMaxed.SetActive(true);
			}
			
			ShopPanel.SetActive(true);
		}
		else if (MenuToOpen == Menus.Breifing){
			
			CloseBackGroundMenu();
			MovementToUse.MainCam.enabled = true;
			
			RankNumberBreifing.text = GameMemory.CurrentMissionLvl.ToString();
			
			// Only leagues 2 to 4 change the sprite; any other value keeps whatever sprite the
			// widget already shows.
			if (GameMemory.CurrentLeague == 2){
				BreifingLeague.spriteName = "League 2";
			}
			if (GameMemory.CurrentLeague == 3){
				BreifingLeague.spriteName = "League 3";
			}
			if (GameMemory.CurrentLeague == 4){
				BreifingLeague.spriteName = "League 4";
			}
			
			// Each star count from 0 to 5 sets all five stars explicitly; a value outside that
			// range leaves the stars as they were last shown.
			if (GameMemory.CurrentStars == 0){
				BreifingStar1.SetActive(false);
				BreifingStar2.SetActive(false);
				BreifingStar3.SetActive(false);
				BreifingStar4.SetActive(false);
				BreifingStar5.SetActive(false);
			}
			else if (GameMemory.CurrentStars == 1){
				BreifingStar1.SetActive(true);
				BreifingStar2.SetActive(false);
				BreifingStar3.SetActive(false);
				BreifingStar4.SetActive(false);
				BreifingStar5.SetActive(false);
			}
			else if (GameMemory.CurrentStars == 2){
				BreifingStar1.SetActive(true);
				BreifingStar2.SetActive(true);
				BreifingStar3.SetActive(false);
				BreifingStar4.SetActive(false);
				BreifingStar5.SetActive(false);
			}
			else if (GameMemory.CurrentStars == 3){
				BreifingStar1.SetActive(true);
				BreifingStar2.SetActive(true);
				BreifingStar3.SetActive(true);
				BreifingStar4.SetActive(false);
				BreifingStar5.SetActive(false);
			}
			else if (GameMemory.CurrentStars == 4){
				BreifingStar1.SetActive(true);
				BreifingStar2.SetActive(true);
				BreifingStar3.SetActive(true);
				BreifingStar4.SetActive(true);
				BreifingStar5.SetActive(false);
			}
			else if (GameMemory.CurrentStars == 5){
				BreifingStar1.SetActive(true);
				BreifingStar2.SetActive(true);
				BreifingStar3.SetActive(true);
				BreifingStar4.SetActive(true);
				BreifingStar5.SetActive(true);
			}
			
			// Mission slots are indexed 0, 1 and 2, and each slot fills its own bar, texts,
			// counter and panels.
			MissionParameters Mission1Breifing = UpdateMissions(0);
			
			// Progress of 0.05 or less hides the bar; otherwise width is 104 times the fraction,
			// truncated, so 0.5 gives 52 and 0.33 gives 34.
			if (Mission1Breifing.ProgressProcent <= 0.05f){
				MissionProgressBar1.gameObject.SetActive(false);
			}
			else{
				MissionProgressBar1.gameObject.SetActive(true);
				MissionProgressBar1.width = (int)(104f * Mission1Breifing.ProgressProcent);
			}
			
			// MissionHeader and MissionDescription are passed as localisation terms, not display
			// text, so they must name terms that exist.
			MissionProgressHeader1.GetComponent<I2.Loc.Localize>().SetTerm(Mission1Breifing.MissionHeader);
			MissionProgressDescription1.GetComponent<I2.Loc.Localize>().SetTerm(Mission1Breifing.MissionDescription);
			
			// Shows progress as "done/needed", for example "3/10".
			MissionProgressCounter1.text = Mission1Breifing.ProgressAmout + "/" + Mission1Breifing.AmountNeeded;
			
			if (Mission1Breifing.Completed){
				Mission1IncompletePanel.SetActive(false);
				Mission1CompletePanel.SetActive(true);
			}
			else{
				Mission1CompletePanel.SetActive(false);
				Mission1IncompletePanel.SetActive(true);
			}
			
			// The second mission star shows only when the mission gives exactly 2 stars; other
			// values hide it.
			if (Mission1Breifing.StarsGiven == 2){
				Mission1Star2.SetActive(true);
			}
			else{
				Mission1Star2.SetActive(false);
			}
			
			// Same steps as slot 0, for mission slot 1.
			MissionParameters Mission2Breifing = UpdateMissions(1);
			
			if (Mission2Breifing.ProgressProcent <= 0.05f){
				MissionProgressBar2.gameObject.SetActive(false);
			}
			else{
				MissionProgressBar2.gameObject.SetActive(true);
				MissionProgressBar2.width = (int)(104f * Mission2Breifing.ProgressProcent);
			}
			
			MissionProgressHeader2.GetComponent<I2.Loc.Localize>().SetTerm(Mission2Breifing.MissionHeader);
			MissionProgressDescription2.GetComponent<I2.Loc.Localize>().SetTerm(Mission2Breifing.MissionDescription);
			
			MissionProgressCounter2.text = Mission2Breifing.ProgressAmout + "/" + Mission2Breifing.AmountNeeded;
			
			if (Mission2Breifing.Completed){
				Mission2IncompletePanel.SetActive(false);
				Mission2CompletePanel.SetActive(true);
			}
			else{
				Mission2CompletePanel.SetActive(false);
				Mission2IncompletePanel.SetActive(true);
			}
			
			if (Mission2Breifing.StarsGiven == 2){
				Mission2Star2.SetActive(true);
			}
			else{
				Mission2Star2.SetActive(false);
			}
			
			// Same steps as slot 0, for mission slot 2.
			MissionParameters Mission3Breifing = UpdateMissions(2);
			
			if (Mission3Breifing.ProgressProcent <= 0.05f){
				MissionProgressBar3.gameObject.SetActive(false);
			}
			else{
				MissionProgressBar3.gameObject.SetActive(true);
				MissionProgressBar3.width = (int)(104f * Mission3Breifing.ProgressProcent);
			}
			
			MissionProgressHeader3.GetComponent<I2.Loc.Localize>().SetTerm(Mission3Breifing.MissionHeader);
			MissionProgressDescription3.GetComponent<I2.Loc.Localize>().SetTerm(Mission3Breifing.MissionDescription);
			
			MissionProgressCounter3.text = Mission3Breifing.ProgressAmout + "/" + Mission3Breifing.AmountNeeded;
			
			if (Mission3Breifing.Completed){
				Mission3IncompletePanel.SetActive(false);
				Mission3CompletePanel.SetActive(true);
			}
			else{
				Mission3CompletePanel.SetActive(false);
				Mission3IncompletePanel.SetActive(true);
			}
			
			if (Mission3Breifing.StarsGiven == 2){
				Mission3Star2.SetActive(true);
			}
			else{
				Mission3Star2.SetActive(false);
			}
			
			// Here the start hit box is enabled; the MissionsOnly branch disables it, which
			// separates the two views of the same panel.
			GameStarterHitBox.SetActive(true);
			
			// The close button and the video-for-ammo offer appear only when TUTORIALENABLED is 0.
			if (GameMemory.TUTORIALENABLED == 0){
				BreifingCloseButton.SetActive(true);
				VideoForExtraAmmoPanel.SetActive(true);
			}
			else{
				BreifingCloseButton.SetActive(false);
				VideoForExtraAmmoPanel.SetActive(false);
			}
			
			// All five vehicle icons are hidden first, so exactly one is shown for LastWagonUsed 0
			// to 4 and none for any other value.
			VideoAmmoTank.SetActive(false);
			VideoAmmoCar.SetActive(false);
			VideoAmmoWagon.SetActive(false);
			VideoAmmoTrain.SetActive(false);
			VideoAmmoJugga.SetActive(false);
			
			if (GameMemory.LastWagonUsed == 0){
				VideoAmmoWagon.SetActive(true);
			}
			else if (GameMemory.LastWagonUsed == 1){
				VideoAmmoTrain.SetActive(true);
			}
			else if (GameMemory.LastWagonUsed == 2){
				VideoAmmoCar.SetActive(true);
			}
			else if (GameMemory.LastWagonUsed == 3){
				VideoAmmoTank.SetActive(true);
			}
			else if (GameMemory.LastWagonUsed == 4){
				VideoAmmoJugga.SetActive(true);
			}
			
			BreifingPanel.SetActive(true);
		}
		else if (MenuToOpen == Menus.MissionsOnly){
			
			BreifingPanel.SetActive(true);
			
			RankNumberBreifing.text = GameMemory.CurrentMissionLvl.ToString();
			
			// Same 0 to 5 star table as the briefing branch.
			if (GameMemory.CurrentStars == 0){
				BreifingStar1.SetActive(false);
				BreifingStar2.SetActive(false);
				BreifingStar3.SetActive(false);
				BreifingStar4.SetActive(false);
				BreifingStar5.SetActive(false);
			}
			else if (GameMemory.CurrentStars == 1){
				BreifingStar1.SetActive(true);
				BreifingStar2.SetActive(false);
				BreifingStar3.SetActive(false);
				BreifingStar4.SetActive(false);
				BreifingStar5.SetActive(false);
			}
			else if (GameMemory.CurrentStars == 2){
				BreifingStar1.SetActive(true);
				BreifingStar2.SetActive(true);
				BreifingStar3.SetActive(false);
				BreifingStar4.SetActive(false);
				BreifingStar5.SetActive(false);
			}
			else if (GameMemory.CurrentStars == 3){
				BreifingStar1.SetActive(true);
				BreifingStar2.SetActive(true);
				BreifingStar3.SetActive(true);
				BreifingStar4.SetActive(false);
				BreifingStar5.SetActive(false);
			}
			else if (GameMemory.CurrentStars == 4){
				BreifingStar1.SetActive(true);
				BreifingStar2.SetActive(true);
				BreifingStar3.SetActive(true);
				BreifingStar4.SetActive(true);
				BreifingStar5.SetActive(false);
			}
			else if (GameMemory.CurrentStars == 5){
				BreifingStar1.SetActive(true);
				BreifingStar2.SetActive(true);
				BreifingStar3.SetActive(true);
				BreifingStar4.SetActive(true);
				BreifingStar5.SetActive(true);
			}
			
			// Same three-slot mission display as the briefing branch, using the same widgets.
			MissionParameters Mission1Only = UpdateMissions(0);
			
			if (Mission1Only.ProgressProcent <= 0.05f){
				MissionProgressBar1.gameObject.SetActive(false);
			}
			else{
				MissionProgressBar1.gameObject.SetActive(true);
				MissionProgressBar1.width = (int)(104f * Mission1Only.ProgressProcent);
			}
			
			MissionProgressHeader1.GetComponent<I2.Loc.Localize>().SetTerm(Mission1Only.MissionHeader);
			MissionProgressDescription1.GetComponent<I2.Loc.Localize>().SetTerm(Mission1Only.MissionDescription);
			
			MissionProgressCounter1.text = Mission1Only.ProgressAmout + "/" + Mission1Only.AmountNeeded;
			
			if (Mission1Only.Completed){
				Mission1IncompletePanel.SetActive(false);
				Mission1CompletePanel.SetActive(true);
			}
			else{
				Mission1CompletePanel.SetActive(false);
				Mission1IncompletePanel.SetActive(true);
			}
			
			if (Mission1Only.StarsGiven == 2){
				Mission1Star2.SetActive(true);
			}
			else{
				Mission1Star2.SetActive(false);
			}
			
			MissionParameters Mission2Only = UpdateMissions(1);
			
			if (Mission2Only.ProgressProcent <= 0.05f){
				MissionProgressBar2.gameObject.SetActive(false);
			}
			else{
				MissionProgressBar2.gameObject.SetActive(true);
				MissionProgressBar2.width = (int)(104f * Mission2Only.ProgressProcent);
			}
			
			MissionProgressHeader2.GetComponent<I2.Loc.Localize>().SetTerm(Mission2Only.MissionHeader);
			MissionProgressDescription2.GetComponent<I2.Loc.Localize>().SetTerm(Mission2Only.MissionDescription);
			
			MissionProgressCounter2.text = Mission2Only.ProgressAmout + "/" + Mission2Only.AmountNeeded;
			
			if (Mission2Only.Completed){
				Mission2IncompletePanel.SetActive(false);
				Mission2CompletePanel.SetActive(true);
			}
			else{
				Mission2CompletePanel.SetActive(false);
				Mission2IncompletePanel.SetActive(true);
			}
			
			if (Mission2Only.StarsGiven == 2){
				Mission2Star2.SetActive(true);
			}
			else{
				Mission2Star2.SetActive(false);
			}
			
			MissionParameters Mission3Only = UpdateMissions(2);
			
			if (Mission3Only.ProgressProcent <= 0.05f){
				MissionProgressBar3.gameObject.SetActive(false);
			}
			else{
				MissionProgressBar3.gameObject.SetActive(true);
				MissionProgressBar3.width = (int)(104f * Mission3Only.ProgressProcent);
			}
			
			MissionProgressHeader3.GetComponent<I2.Loc.Localize>().SetTerm(Mission3Only.MissionHeader);
			MissionProgressDescription3.GetComponent<I2.Loc.Localize>().SetTerm(Mission3Only.MissionDescription);
			
			MissionProgressCounter3.text = Mission3Only.ProgressAmout + "/" + Mission3Only.AmountNeeded;
			
			if (Mission3Only.Completed){
				Mission3IncompletePanel.SetActive(false);
				Mission3CompletePanel.SetActive(true);
			}
			else{
				Mission3CompletePanel.SetActive(false);
				Mission3IncompletePanel.SetActive(true);
			}
			
			if (Mission3Only.StarsGiven == 2){
				Mission3Star2.SetActive(true);
			}
			else{
				Mission3Star2.SetActive(false);
			}
			
			// Disables starting a game and the video offer, so this view is read-only.
			GameStarterHitBox.SetActive(false);
			VideoForExtraAmmoPanel.SetActive(false);
			BreifingPanel.SetActive(true);
		}
		else if (MenuToOpen == Menus.Store){
			
			CameraFor3D.gameObject.SetActive(false);
			
			SpringPanel.Begin (StoreSpring.gameObject, StoreSpring.target, 15);
			
			// When the store is opened from the end-game screen, CloseBackGroundMenu is skipped,
			// so the end-game menu stays behind it.
			if (!CurrentlyEndGameMenu)
				CloseBackGroundMenu();
			MovementToUse.MainCam.enabled = false;
			
			
			// Uses the same coding as the shop: AdBoughtAway 0 is for sale and 1 is bought. A
			// value other than 0 or 1 leaves both objects unchanged.
			if (GameMemory.AdBoughtAway == 0){
				
				StoreAdRemovePrePurchase.SetActive(true);
				StoreAdRemovePostPurchase.SetActive (false);
				
				if(AndroidBuy.Value.Count > 0){
					
					StoreAdRemoverLabel.text = AndroidBuy.AR;
				}
				
				
			}
			if (GameMemory.AdBoughtAway == 1){
				StoreAdRemovePrePurchase.SetActive(false);
				StoreAdRemovePostPurchase.SetActive (true);
			}
			
			// GoldDoubleBought 1 is for sale and 2 is owned, as in the shop branch.
			if (GameMemory.GoldDoubleBought == 1){
				
				StoreCoinDoublerPostPurchase.SetActive(false);
				StoreCoinDoublerPrePurchase.SetActive (true);
				
				if(AndroidBuy.Value.Count > 0){
					StoreBuyCoinDoublerLabel.text = AndroidBuy.GDD;
				}
				
			}
			if (GameMemory.GoldDoubleBought == 2){
				StoreCoinDoublerPostPurchase.SetActive(true);
				StoreCoinDoublerPrePurchase.SetActive (false);
			}
			
			
			// StartPack1Boubht 0 shows the starter bundle for sale with its price when prices are
			// loaded.
			if (GameMemory.StartPack1Boubht == 0){
				StoreStarterBundlePostPurchase.SetActive(false);
				StoreStarterBundlePrePurchase.SetActive (true);
				
				if(AndroidBuy.Value.Count > 0){
					StoreBuyStarterBundle.text = AndroidBuy.SB1;
				}
			}
			else if (GameMemory.GoldDoubleBought == 1){
				StoreStarterBundlePostPurchase.SetActive(true);
				StoreStarterBundlePrePurchase.SetActive (false);
			}
			
			// Tier prices are copied only when more than two price entries exist; with two or
			// fewer the labels keep their text and SetPriceAgain runs.
			if (AndroidBuy.Value != null && AndroidBuy.Value.Count > 2){
				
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
			}
			
			if (AndroidBuy.Value == null || AndroidBuy.Value.Count <= 2){
				SetPriceAgain ();
			}
			
			StorePanel.SetActive(true);
			
			
		}
		else if (MenuToOpen == Menus.Daily){
			
			// The three status objects are cleared first, so at most one of completed, no
			// connection or not completed is shown after the checks below.
			DailyPanel.SetActive (true);
			DailyCompleted.SetActive (false);
			DailyNoConnection.SetActive (false);
			DailyNotCompleted.SetActive (false);
			
			Playscape.Analytics.Report.Instance.ReportEvent("Daily GUI Opened Menu");
			
			// DailyLvl is turned into a zero-based index of the last day won; DailyLvl 3 gives 2.
			DailyDaysWon = GameMemory.DailyLvl - 1;
			
			// Loads the special prefab for CurrentDailyDay from Resources and stores it on
			// Placement; if no asset matches, the "as GameObject" cast yields null.
			Placement.DailySingleModule = Resources.Load("Special/[Special]" + GameMemory.CurrentDailyDay.ToString()) as GameObject;
			
			// Status is shown only when time data is available; uncompleted dailies show the shot
			// count from Placement.ReadDaily.
			if (GameMemory.IsConnectedTime){
				if (GameMemory.DailyCompleted == 0){
					AmountOfDailyShots.text = GameMemoryController.gameObject.GetComponent<Placement>().ReadDaily().ToString ();
					DailyNotCompleted.SetActive (true);
				}
				else {DailyCompleted.SetActive(true);}
			}
			else{
				// Without time data it asks for the time again, shows the no-connection state and
				// checks again after 3 seconds in CHecktry.
				GameMemoryController.retryGetTime();
				
				DailyNoConnection.SetActive(true);
				Invoke("CHecktry",3f);
			}
			
			// Caps the index at the last of the five slots, so a streak longer than five days
			// still marks slot 4. For example DailyLvl 7 gives 6, then 4.
			if (DailyDaysWon > 4)
				DailyDaysWon = 4;
			
			// Every slot after the clamp is at least -1, and DailyLvl 0 gives -1, which marks no
			// day won and makes slot 0 "Today" when not completed.
			if (DailyDaysWon >= -1){
				
				// The branches are tested in order for each of the five slots. Example with
				// DailyDaysWon 2 and DailyCompleted 0: slots 0 to 2 are won, slot 3 is "Today",
				// slot 4 is a future day. With DailyCompleted 1: slots 0 and 1 are won, slot 2
				// shows "Daily Completed", slots 3 and 4 are future days with day labels.
				for (int i = 0; i < 5; i++){
					
					// Today's slot, once finished, keeps the won colour but gets the completed
					// label instead of its day number.
					if (i == DailyDaysWon && GameMemory.DailyCompleted == 1){
						
						DailyFlywing[i].SetActive(true);
						DailyDaySprites[i].color = ColorWon;
						DailyDayLabels[i].GetComponent<I2.Loc.Localize>().SetTerm("Menu/DailyPuzzle/Daily Completed");
					}
					else if (i == DailyDaysWon + 1 && GameMemory.DailyCompleted == 0 || i == 4 && DailyDaysWon == 4 && GameMemory.DailyCompleted == 0 ){
						
						DailyFlywing[i].SetActive(false);
						DailyDayLabels[i].GetComponent<I2.Loc.Localize>().SetTerm("Menu/DailyPuzzle/Today");
						DailyDaySprites[i].color = ColorThisDay;
					}
					else if (i == DailyDaysWon + 1 && GameMemory.DailyCompleted == 1){
						
						DailyFlywing[i].SetActive(false);
						DailyDaySprites[i].color = ColorNextDay;
						
						// Picks the label term "Daily Day n" where n is the one-based slot number,
						// so slot 0 gets Day1 and slot 4 gets Day5.
						if (i + 1 == 1){
							DailyDayLabels[i].GetComponent<I2.Loc.Localize>().SetTerm("Menu/DailyPuzzle/Daily Day1");
						}
						else if (i + 1 == 2){
							DailyDayLabels[i].GetComponent<I2.Loc.Localize>().SetTerm("Menu/DailyPuzzle/Daily Day2");
						}
						else if (i + 1 == 3){
							DailyDayLabels[i].GetComponent<I2.Loc.Localize>().SetTerm("Menu/DailyPuzzle/Daily Day3");
						}
						else if (i + 1 == 4){
							DailyDayLabels[i].GetComponent<I2.Loc.Localize>().SetTerm("Menu/DailyPuzzle/Daily Day4");
						}
						else if (i + 1 == 5){
							DailyDayLabels[i].GetComponent<I2.Loc.Localize>().SetTerm("Menu/DailyPuzzle/Daily Day5");
						}
					}
					else if (i <= DailyDaysWon){
						
						DailyFlywing[i].SetActive(true);
						
						if (i + 1 == 1){
							DailyDayLabels[i].GetComponent<I2.Loc.Localize>().SetTerm("Menu/DailyPuzzle/Daily Day1");
						}
						else if (i + 1 == 2){
							DailyDayLabels[i].GetComponent<I2.Loc.Localize>().SetTerm("Menu/DailyPuzzle/Daily Day2");
						}
						else if (i + 1 == 3){
							DailyDayLabels[i].GetComponent<I2.Loc.Localize>().SetTerm("Menu/DailyPuzzle/Daily Day3");
						}
						else if (i + 1 == 4){
							DailyDayLabels[i].GetComponent<I2.Loc.Localize>().SetTerm("Menu/DailyPuzzle/Daily Day4");
						}
						else if (i + 1 == 5){
							DailyDayLabels[i].GetComponent<I2.Loc.Localize>().SetTerm("Menu/DailyPuzzle/Daily Day5");
						}
						
						
						DailyDaySprites[i].color = ColorWon;
						
					}
					else if (i > DailyDaysWon){
						
						DailyFlywing[i].SetActive(false);
						DailyDaySprites[i].color = ColorNextDay;
						
						if (i + 1 == 1){
							DailyDayLabels[i].GetComponent<I2.Loc.Localize>().SetTerm("Menu/DailyPuzzle/Daily Day1");
						}
						else if (i + 1 == 2){
							DailyDayLabels[i].GetComponent<I2.Loc.Localize>().SetTerm("Menu/DailyPuzzle/Daily Day2");
						}
						else if (i + 1 == 3){
							DailyDayLabels[i].GetComponent<I2.Loc.Localize>().SetTerm("Menu/DailyPuzzle/Daily Day3");
						}
						else if (i + 1 == 4){
							DailyDayLabels[i].GetComponent<I2.Loc.Localize>().SetTerm("Menu/DailyPuzzle/Daily Day4");
						}
						else if (i + 1 == 5){
							DailyDayLabels[i].GetComponent<I2.Loc.Localize>().SetTerm("Menu/DailyPuzzle/Daily Day5");
						}
					}
					
				}
			}
			
			// The panel is activated again after the loop; it was already activated at the top of
			// the branch.
			DailyPanel.SetActive(true);
			
			CloseBackGroundMenu();
			MovementToUse.MainCam.enabled = false;
		}
		else if (MenuToOpen == Menus.Adventure){
			
			if (GameMemory.CurrentLeague == 2){
				AdventureLeague.spriteName = "League 2";
			}
			if (GameMemory.CurrentLeague == 3){
				AdventureLeague.spriteName = "League 3";
			}
			if (GameMemory.CurrentLeague == 4){
				AdventureLeague.spriteName = "League 4";
			}
			
			if (GameMemory.CurrentStars == 0){
				AdventureStar1.SetActive(false);
				AdventureStar2.SetActive(false);
				AdventureStar3.SetActive(false);
				AdventureStar4.SetActive(false);
				AdventureStar5.SetActive(false);
			}
			else if (GameMemory.CurrentStars == 1){
				AdventureStar1.SetActive(true);
				AdventureStar2.SetActive(false);
				AdventureStar3.SetActive(false);
				AdventureStar4.SetActive(false);
				AdventureStar5.SetActive(false);
			}
			else if (GameMemory.CurrentStars == 2){
				AdventureStar1.SetActive(true);
				AdventureStar2.SetActive(true);
				AdventureStar3.SetActive(false);
				AdventureStar4.SetActive(false);
				AdventureStar5.SetActive(false);
			}
			else if (GameMemory.CurrentStars == 3){
				AdventureStar1.SetActive(true);
				AdventureStar2.SetActive(true);
				AdventureStar3.SetActive(true);
				AdventureStar4.SetActive(false);
				AdventureStar5.SetActive(false);
			}
			else if (GameMemory.CurrentStars == 4){
				AdventureStar1.SetActive(true);
				AdventureStar2.SetActive(true);
				AdventureStar3.SetActive(true);
				AdventureStar4.SetActive(true);
				AdventureStar5.SetActive(false);
			}
			else if (GameMemory.CurrentStars == 5){
				AdventureStar1.SetActive(true);
				AdventureStar2.SetActive(true);
				AdventureStar3.SetActive(true);
				AdventureStar4.SetActive(true);
				AdventureStar5.SetActive(true);
			}
			
			AdventureRankNumber.text = GameMemory.CurrentMissionLvl.ToString();
			
			// The connect button is hidden only when the session is valid and the player has
			// allowed Facebook; either condition failing shows it.
			if (FacebookAndroid.isSessionValid() && GameMemory.HasFaceBookAllowed == 1){
				FacebookLureButton.SetActive(false);
			}
			else{
				FacebookLureButton.SetActive(true);
			}
			
			
			// Requests the friends list with install status, name and picture; the result goes to
			// completionHandler.
			if (GameMemory.HasFaceBookAllowed == 1 && FacebookAndroid.isSessionValid()){
				Prime31.Facebook.instance.graphRequest( "v2.0/me/friends?fields=installed,name,picture", Prime31.HTTPVerb.GET, completionHandler );
			}
			
			AdventurePanel.SetActive(true);

			// The map x moves 17.5 left per level from 207: level 1 gives 207, level 48 gives
			// -615.5. From level 49 on the computed value would be -633 or less, so it is held at
			// -618.59.
			if (207f + (GameMemory.CurrentMissionLvl - 1) * -17.5f > -620f){
				AdventureSpring.target = new Vector3 (207f + (GameMemory.CurrentMissionLvl - 1) * -17.5f,31f,0f);
			}
			else{
				AdventureSpring.target = new Vector3 (-618.59f,31f,0f);
			}
			
			// Starts the spring toward the target just chosen, so it must run after the target is
			// set.
			SpringPanel.Begin (AdventureSpring.gameObject, AdventureSpring.target, 15);
			
			CloseBackGroundMenu();
			MovementToUse.MainCam.enabled = false;
		}
		else if (MenuToOpen == Menus.Sheep){
			SheepPanel.SetActive(true);
			CloseBackGroundMenu();
			MovementToUse.MainCam.enabled = false;
		}
		else if (MenuToOpen == Menus.Wagon){
			WagonPanel.SetActive (true);	
			CloseBackGroundMenu();
			MovementToUse.MainCam.enabled = false;
		}
		else if (MenuToOpen == Menus.RankUp){
			GameRankUp.SetActive (true);
		}
		else if (MenuToOpen == Menus.Friends){
			
			
			FriendsLoadingToFB.SetActive(false);
			
			// Offline and not already testing: shows the no-connection state and starts a
			// connection test, so repeated opens do not stack tests.
			if (!Loads.HasInternet && !CurrentlyTestingConnection){
				WeWantYouFB.SetActive(false);
				NoFBConnection.SetActive(true);
				PostSignedOnFB.SetActive(false);
				PreSignedOnFB.SetActive (true);

				BaconBeforeFB.SetActive(true);
				BaconCollected.SetActive(false);
				BaconNoYetCollected.SetActive(false);
				
				TestIfConnection("JustCheck");
			}
			else if (!FacebookAndroid.isSessionValid()){
				
				WeWantYouFB.SetActive(true);
				NoFBConnection.SetActive(false);
				PostSignedOnFB.SetActive(false);
				PreSignedOnFB.SetActive (true);

				BaconBeforeFB.SetActive(true);
				BaconCollected.SetActive(false);
				BaconNoYetCollected.SetActive(false);
				
				GameMemory.HasFaceBookAllowed = 0;
				PlayerPrefs.SetInt("HasFaceBookAllowed",0);
			}
			else if (GameMemory.HasFaceBookAllowed == 1 && FacebookAndroid.isSessionValid() || FacebookAndroid.isSessionValid() && Loads.HasInternet && GameMemory.HasFaceBookAllowed == 1){
				
				// Makes sure the player appears in the friends list; an ID of 5 characters or
				// fewer is treated as not loaded yet and the player's info is requested again
				// instead of being added.
				if (!FriendsScript.IDlist.Contains(GameMemory.MEID)){
					if (GameMemory.MEID.Length > 5){
						FriendsScript.AddFriend (GameMemory.MENAME, GameMemory.MEID, GameMemory.BestScore,GameMemory.MePICLink ,null,null);
					}
					else {
						FacebookListner.GetMyInfoAgain();
					}
					 
					
				}
				
				
				// DailyBaconPig 0 means today's bacon is not collected: it shows the count out of
				// 3 and calls ClaimPiggyBank; otherwise the collected state is shown.
				if (GameMemory.DailyBaconPig == 0){
					BaconBeforeFB.SetActive(false);
					BaconCounter.text = GameMemory.AmountOfBacon.ToString() + " / 3";
					BaconNoYetCollected.SetActive(true);
					BaconCollected.SetActive(false);
					
					ClaimPiggyBank();
				}
				else{
					BaconBeforeFB.SetActive(false);
					BaconNoYetCollected.SetActive(false);
					BaconCollected.SetActive(true);
				}
				
				// Fetches the friends list with install status, name and picture;
				// completionHandler handles the response.
				Prime31.Facebook.instance.graphRequest( "v2.0/me/friends?fields=installed,name,picture", Prime31.HTTPVerb.GET, completionHandler );

				NoFBConnection.SetActive(false);
				PreSignedOnFB.SetActive (false);
			}
			else if (GameMemory.HasFaceBookAllowed != 1){
				
				WeWantYouFB.SetActive(true);
				BaconBeforeFB.SetActive(true);
				BaconCollected.SetActive(false);
				BaconNoYetCollected.SetActive(false);
				ScoreIfAlone.text = GameMemory.BestScore.ToString();
				PostSignedOnFB.SetActive(false);
				NoFBConnection.SetActive(false);
				PreSignedOnFB.SetActive (true);
			}
			
			// Reports the menu opening to analytics, then shows the panel.
			Playscape.Analytics.Report.Instance.ReportEvent ("Friends GUI Opened Menu");
			FriendsPanel.SetActive(true);
			CloseBackGroundMenu();
		}
		else if (MenuToOpen == Menus.Options){
			MovementToUse.MainCam.enabled = true;
			
			// The slider is offset by 0.5 from the saved sensitivity, so the default 1.0 places it
			// at 0.5; the unshifted value is kept in CurrentSensitivity.
			GameSlider.value = PlayerPrefs.GetFloat("SavedSensitivity",1f) - 0.5f;
			CurrentSensitivity = PlayerPrefs.GetFloat("SavedSensitivity",1f);
			
			// SOUNDSTATE 1 shows the music check mark and makes the toggle start on; any other
			// value shows it off.
			if (GameMemory.SOUNDSTATE == 1){
				FlyWingMusic.enabled = true;
				FlyWingMusic.alpha = 1f;
				MusicOnOff.startsActive = true;
			}
			else{
				FlyWingMusic.enabled = false;
				FlyWingMusic.alpha = 0f;
				MusicOnOff.startsActive = false;
			}
			
			if (GameMemory.PUSHNOTIFICATION == 1){
				FlyWingPush.enabled = true;
				DailyPushOnOff.startsActive = true;
			}
			else{
				FlyWingPush.enabled = false;
				DailyPushOnOff.startsActive = false;
			}

			// On devices where recording is not supported, the recording options are replaced by a
			// not-available notice and the saved setting is not shown.
			if (Everyplay.IsRecordingSupported() == true)
			{
				if (GameMemory.EVERYPLAYSETTING == 1){
					FlyWingEveryplay.enabled = true;
					EveryplayOnOff.startsActive = true;
				}
				else{
					FlyWingEveryplay.enabled = false;
					EveryplayOnOff.startsActive = false;
				}
			}
			else{
				EveryplayNotAvailable.SetActive (true);
				EveryplayOptions.SetActive (false);
			}
			
			OptionsPanel.SetActive(true);
			CloseBackGroundMenu();
		}
		else if (MenuToOpen == Menus.OptionsInGame){
			
			// If the tutorial object SG10 is showing, opening this menu counts as that tutorial
			// step's successful click.
			if (Tutorial.SG10.activeSelf){
				Tutorial.SucceedClick();
			}
			
			if (TalkingSheep.SheepOut || TalkingSheep.SheepOn){
				TalkingSheep.SendSheepAwayInstantly();
			}
			MovementToUse.MainCam.enabled = true;
			InGameHUD.SetActive(false);
			GameOptions.SetActive(true);
			
			RankNumberInGameOptions.text = GameMemory.CurrentMissionLvl.ToString();
			// The label text is read back after its term is set and the placeholder is replaced,
			// so CurrentRound 0 displays as stage 1.
			StageNumberInGameOptions.GetComponent<I2.Loc.Localize>().SetTerm("Menu/Paused/Stage Number");
			StageNumberInGameOptions.text = StageNumberInGameOptions.text.Replace ("{STAGE_NUMBER}",(GameMemory.CurrentRound + 1).ToString ());
			
			if (GameMemory.CurrentLeague == 2){
				OptionsLeague.spriteName = "League 2";
			}
			if (GameMemory.CurrentLeague == 3){
				OptionsLeague.spriteName = "League 3";
			}
			if (GameMemory.CurrentLeague == 4){
				OptionsLeague.spriteName = "League 4";
			}
			
			// In-game stars are all hidden first, so any count outside 1 to 5 shows none.
			InGameStar1.SetActive(false);
			InGameStar2.SetActive(false);
			InGameStar3.SetActive(false);
			InGameStar4.SetActive(false);
			InGameStar5.SetActive(false);
			
			if (GameMemory.CurrentStars == 1){
				InGameStar1.SetActive (true);
			}
			else if (GameMemory.CurrentStars == 2){
				InGameStar1.SetActive (true);
				InGameStar2.SetActive (true);
			}
			else if (GameMemory.CurrentStars == 3){
				InGameStar1.SetActive (true);
				InGameStar2.SetActive (true);
				InGameStar3.SetActive (true);
			}
			else if (GameMemory.CurrentStars == 4){
				InGameStar1.SetActive (true);
				InGameStar2.SetActive (true);
				InGameStar3.SetActive (true);
				InGameStar4.SetActive (true);
			}
			else if (GameMemory.CurrentStars == 5){
				InGameStar1.SetActive (true);
				InGameStar2.SetActive (true);
				InGameStar3.SetActive (true);
				InGameStar4.SetActive (true);
				InGameStar5.SetActive (true);
			}
			
			// Same mission display as the briefing, on the in-game copies of the widgets, with the
			// same 104-wide bar.
			MissionParameters Mission1OptionsInGame = UpdateMissions(0);
			
			if (Mission1OptionsInGame.ProgressProcent <= 0.05f){
				MissionProgressBar1InGame.gameObject.SetActive(false);
			}
			else{
				MissionProgressBar1InGame.gameObject.SetActive(true);
				MissionProgressBar1InGame.width = (int)(104f * Mission1OptionsInGame.ProgressProcent);
			}
			
			MissionProgressHeader1InGame.GetComponent<I2.Loc.Localize>().SetTerm(Mission1OptionsInGame.MissionHeader);
			MissionProgressDescription1InGame.GetComponent<I2.Loc.Localize>().SetTerm(Mission1OptionsInGame.MissionDescription);
			
			MissionProgressCounter1InGame.text = Mission1OptionsInGame.ProgressAmout + "/" + Mission1OptionsInGame.AmountNeeded;
			
			if (Mission1OptionsInGame.Completed){
				Mission1IncompletePanelInGame.SetActive(false);
				Mission1CompletePanelInGame.SetActive(true);
			}
			else{
				Mission1CompletePanelInGame.SetActive(false);
				Mission1IncompletePanelInGame.SetActive(true);
			}
			
			if (Mission1OptionsInGame.StarsGiven == 2){
				Mission1Star2InGame.SetActive(true);
			}
			else{
				Mission1Star2InGame.SetActive(false);
			}
			
			MissionParameters Mission2OptionsInGame = UpdateMissions(1);
			
			if (Mission2OptionsInGame.ProgressProcent <= 0.05f){
				MissionProgressBar2InGame.gameObject.SetActive(false);
			}
			else{
				MissionProgressBar2InGame.gameObject.SetActive(true);
				MissionProgressBar2InGame.width = (int)(104f * Mission2OptionsInGame.ProgressProcent);
			}
			
			MissionProgressHeader2InGame.GetComponent<I2.Loc.Localize>().SetTerm(Mission2OptionsInGame.MissionHeader);
			MissionProgressDescription2InGame.GetComponent<I2.Loc.Localize>().SetTerm(Mission2OptionsInGame.MissionDescription);
			
			MissionProgressCounter2InGame.text = Mission2OptionsInGame.ProgressAmout + "/" + Mission2OptionsInGame.AmountNeeded;
			
			if (Mission2OptionsInGame.Completed){
				Mission2IncompletePanelInGame.SetActive (false);
				Mission2CompletePanelInGame.SetActive(true);
			}
			else{
				Mission2CompletePanelInGame.SetActive(false);
				Mission2IncompletePanelInGame.SetActive (true);
			}
			
			if (Mission2OptionsInGame.StarsGiven == 2){
				Mission2Star2InGame.SetActive(true);
			}
			else{
				Mission2Star2InGame.SetActive(false);
			}
			
			MissionParameters Mission3OptionsInGame = UpdateMissions(2);
			
			if (Mission3OptionsInGame.ProgressProcent <= 0.05f){
				MissionProgressBar3InGame.gameObject.SetActive(false);
			}
			else{
				MissionProgressBar3InGame.gameObject.SetActive(true);
				MissionProgressBar3InGame.width = (int)(104f * Mission3OptionsInGame.ProgressProcent);
			}
			
			MissionProgressHeader3InGame.GetComponent<I2.Loc.Localize>().SetTerm(Mission3OptionsInGame.MissionHeader);
			MissionProgressDescription3InGame.GetComponent<I2.Loc.Localize>().SetTerm(Mission3OptionsInGame.MissionDescription);
			
			MissionProgressCounter3InGame.text = Mission3OptionsInGame.ProgressAmout + "/" + Mission3OptionsInGame.AmountNeeded;
			
			if (Mission3OptionsInGame.Completed){
				Mission3IncompletePanelInGame.SetActive (false);
				Mission3CompletePanelInGame.SetActive(true);
			}
			else{
				Mission3CompletePanelInGame.SetActive(false);
				Mission3IncompletePanelInGame.SetActive (true);
			}
			
			if (Mission3OptionsInGame.StarsGiven == 2){
				Mission3Star2InGame.SetActive(true);
			}
			else{
				Mission3Star2InGame.SetActive(false);
			}
			
			// Music toggle state mirrors SOUNDSTATE, as in the main options branch.
			if (GameMemory.SOUNDSTATE == 1){
				FlyWingMusicInGame.alpha = 1f;
				FlyWingMusicInGame.enabled = true;
				MusicOnOffInGame.startsActive = true;
			}
			else{
				FlyWingMusicInGame.alpha = 0f;
				FlyWingMusicInGame.enabled = false;
				MusicOnOffInGame.startsActive = false;
			}
			
			GameOptions.SetActive(true);
			// Freezes game time while paused; the code that resumes must set timeScale back.
			Time.timeScale = 0f;
			
		}
		
		else if (MenuToOpen == Menus.FreeGold){
			
			if (GameMemory.ACFBLiked == 1 || GameMemory.GottenACLGold == 1){
				PreOBDARIXFBLike.SetActive(false);
				PostOBDARIXFBLike.SetActive(true);
			}
			else {
				PostOBDARIXFBLike.SetActive(false);
				PreOBDARIXFBLike.SetActive(true);
			}
			
			if (GameMemory.BAFBLiked == 1 || GameMemory.GottenBALGold == 1){
				PreBlockAmokFBLike.SetActive(false);
				PostBlockAmokFBLike.SetActive(true);
			}
			else{
				PreBlockAmokFBLike.SetActive(true);
				PostBlockAmokFBLike.SetActive (false);
			}
			
			FreeGoldPanel.SetActive(true);
			CloseBackGroundMenu();
			MovementToUse.MainCam.enabled = true;
		}
		else if (MenuToOpen == Menus.Rating){
			
			RatePanel.SetActive(true);
			
			// Marks the prompt as shown only once and saves that to PlayerPrefs so it survives
			// restarts.
			if (GameMemory.HasShownRate == 0){
				
				GameMemory.HasShownRate = 1;
				PlayerPrefs.SetInt("HasShownRate",GameMemory.HasShownRate);
			}
			
			
			MovementToUse.MainCam.enabled = true;
		}
		
		else if (MenuToOpen == Menus.EndGame){
			
			GameStageClear.SetActive(false);
			GameStageClearPerfect.SetActive(false);
			// Stops the level from counting as being played before any of the result screens
			// appear.
			Placement.LevelPlaying = false;
			
			// Swaps the connect button for share when signed in and allowed, and refreshes the
			// player's own friend entry and the friends list.
			if (GameMemory.HasFaceBookAllowed == 1 && FacebookAndroid.isSessionValid() || FacebookAndroid.isSessionValid() && Loads.HasInternet && GameMemory.HasFaceBookAllowed == 1){
				EndGameConnect.SetActive(false);
				EndGameShare.SetActive(true);

				if (!FriendsScript.IDlist.Contains(GameMemory.MEID)){
					if (GameMemory.MEID.Length > 5){
						FriendsScript.AddFriend (GameMemory.MENAME, GameMemory.MEID, GameMemory.BestScore,GameMemory.MePICLink ,null,null);
					}
					else {
						FacebookListner.GetMyInfoAgain();
					}
					 
					
				}
				
			
				Prime31.Facebook.instance.graphRequest( "v2.0/me/friends?fields=installed,name,picture", Prime31.HTTPVerb.GET, completionHandler );
			}
			
			// Only a bought coin doubler (value 2) changes the end-game indicator; otherwise it
			// keeps its current state.
			if (GameMemory.GoldDoubleBought == 2){
				CoinDoublerNotActivated.SetActive(false);
				CoinDoublerActivated.SetActive(true);
			}
			
			
			if (Tutorial.SG10.activeSelf){
				Tutorial.SucceedClick();
			}
			
			
			if (TalkingSheep.SheepOut || TalkingSheep.SheepOn){
				TalkingSheep.SendSheepAwayInstantly();
			}
			
			// With piggy shots left, time is resumed and the piggy bank is opened in place of the
			// game-over screen; the rest of the run's bookkeeping is not done on this path.
			if (Placement.PiggyShot > 0){
				
				InGameHUD.SetActive(false);
				Time.timeScale = 1f;
				CheckingBlocks.PigOn = true;
				OpenPiggyBank(false);
			}
			else{
				
				InGameHUD.SetActive(false);
				
				// All character and vehicle models are hidden, then the one at the LastCharUsed or
				// LastWagonUsed index is shown; those indexes must lie inside the arrays.
				for (int i = 0; i < SheepsToShowEndGame.Length; i++){
					SheepsToShowEndGame[i].SetActive(false);
				}
				
				if (SheepsToShowEndGame.Length > 0){
					SheepsToShowEndGame[GameMemory.LastCharUsed].SetActive(true);
				}
				
				for (int i = 0; i < WagonsToShowEndGame.Length; i++){
					WagonsToShowEndGame[i].SetActive(false);
				}
				
				if (WagonsToShowEndGame.Length > 0){
					WagonsToShowEndGame[GameMemory.LastWagonUsed].SetActive(true);
				}
				
				// These flags mark the end-game screen as current; the Store branch reads
				// CurrentlyEndGameMenu to keep this screen open behind it.
				CurrentlyIngame = false;
				CurrentlyEndGameMenu = true;
				
				Everyplay.SetMetadata("score", GameMemory.CurrentScore);
				
				// Scores of 0 or below are written to the recording's metadata as 0 before
				// recording stops.
				if (GameMemory.CurrentScore > 0){
					Everyplay.SetMetadata("score", GameMemory.CurrentScore);
				}
				else{
					Everyplay.SetMetadata("score", 0);
				}
				
				Everyplay.StopRecording();
				
				MissionCheckEndGame();

				// Sets Placement.blockbangstatic to 0.015 before ExplodeBlocks runs.
				Placement.blockbangstatic = 0.015f;
				
				GameMemoryController.gameObject.GetComponent<Placement>().ExplodeBlocks();
				GameOver.SetActive(true);
				
				InGameHUD.SetActive(false);
				
				ScoreCountUP.StartScoreCount();
				
				RankNumberGameOver.text = GameMemory.CurrentMissionLvl.ToString();
				
				StageNumberEndGame.GetComponent<I2.Loc.Localize>().SetTerm("Menu/Endgame/You reached stage");
				StageNumberEndGame.text = StageNumberEndGame.text.Replace ("{STAGE_NUMBER}",(GameMemory.CurrentRound + 1).ToString ());
				
				ScoreMultiplierEndGame.GetComponent<I2.Loc.Localize>().SetTerm("Menu/Endgame/Score Multiplier");
				ScoreMultiplierEndGame.text = ScoreMultiplierEndGame.text.Replace ("{SCORE_MULTIPLIER}",GameMemory.CurrentMissionLvl.ToString ());
				
				GameOverStar1.SetActive(false);
				GameOverStar2.SetActive(false);
				GameOverStar3.SetActive(false);
				GameOverStar4.SetActive(false);
				GameOverStar5.SetActive (false);
				
				// Lets the game-over buttons respond again.
				ReadyToClickAgain = true;
				
				if (GameMemory.CurrentLeague == 2){
					LeagueSpriteEndGame.spriteName = "League 2";
				}
				if (GameMemory.CurrentLeague == 3){
					LeagueSpriteEndGame.spriteName = "League 3";
				}
				if (GameMemory.CurrentLeague == 4){
					LeagueSpriteEndGame.spriteName = "League 4";
				}
				
				if (GameMemory.CurrentStars == 1){
					GameOverStar1.SetActive(true);
				}
				else if (GameMemory.CurrentStars == 2){
					GameOverStar1.SetActive(true);
					GameOverStar2.SetActive(true);
				}
				else if (GameMemory.CurrentStars == 3){
					GameOverStar1.SetActive(true);
					GameOverStar2.SetActive(true);
					GameOverStar3.SetActive(true);
				}
				else if (GameMemory.CurrentStars == 4){
					GameOverStar1.SetActive(true);
					GameOverStar2.SetActive(true);
					GameOverStar3.SetActive(true);
					GameOverStar4.SetActive (true);
				}
				else if (GameMemory.CurrentStars == 5){
					GameOverStar1.SetActive(true);
					GameOverStar2.SetActive(true);
					GameOverStar3.SetActive(true);
					GameOverStar4.SetActive (true);
					GameOverStar5.SetActive (true);
				}
				
				// Game-over mission rows use a 73-wide bar, so progress 0.5 gives 36 after
				// truncation.
				MissionParameters Mission1EndGame = UpdateMissions(0);
				
				if (Mission1EndGame.ProgressProcent <= 0.05f){
					MissionProgressBar1GameOver.gameObject.SetActive(false);
				}
				else{
					MissionProgressBar1GameOver.gameObject.SetActive(true);
					MissionProgressBar1GameOver.width = (int)(73f * Mission1EndGame.ProgressProcent);
				}
				
				MissionProgressHeader1GameOver.GetComponent<I2.Loc.Localize>().SetTerm(Mission1EndGame.MissionHeader);
				MissionProgressDescription1GameOver.GetComponent<I2.Loc.Localize>().SetTerm(Mission1EndGame.MissionDescription);
				
				MissionProgressCounter1GameOver.text = Mission1EndGame.ProgressAmout + "/" + Mission1EndGame.AmountNeeded;
				
				// A completed mission shows a claim button for 2 stars when it gives 2, otherwise
				// for 1 star.
				if (Mission1EndGame.Completed){
					
					if (Mission1EndGame.StarsGiven == 2){
						Claim1StarMission1.SetActive(false);
						Claim2StarMission1.SetActive (true);
					}
					else {
						Claim2StarMission1.SetActive(false);
						Claim1StarMission1.SetActive (true);
					}
					
					Mission1IncompletePanelGameOver.SetActive(false);
					Mission1CompletePanelGameOver.SetActive(true);
					
				}
				else{
					
					if (Mission1EndGame.StarsGiven == 2){
						Mission1Star1GameOver.SetActive(true);
						Mission1Star2GameOver.SetActive(true);
					}
					else{
						Mission1Star1GameOver.SetActive(true);
						Mission1Star2GameOver.SetActive(false);
					}
					
					Mission1CompletePanelGameOver.SetActive(false);
					Mission1IncompletePanelGameOver.SetActive(true);
				}
				
				// Skip price is 500 times CurrentMissionBonus times the mission's stars; a bonus
				// of 2 on a 2-star mission gives 2000.
				PriceMissionSkip1.text = (500 * GameMemory.CurrentMissionBonus * Mission1EndGame.StarsGiven).ToString ();
				
				// Same display, claim and skip-price steps for mission slot 1.
				MissionParameters Mission2EndGame = UpdateMissions(1);
				
				if (Mission2EndGame.ProgressProcent <= 0.05f){
					MissionProgressBar2GameOver.gameObject.SetActive(false);
				}
				else{
					MissionProgressBar2GameOver.gameObject.SetActive(true);
					MissionProgressBar2GameOver.width = (int)(73f * Mission2EndGame.ProgressProcent);
				}
				
				MissionProgressHeader2GameOver.GetComponent<I2.Loc.Localize>().SetTerm(Mission2EndGame.MissionHeader);
				MissionProgressDescription2GameOver.GetComponent<I2.Loc.Localize>().SetTerm(Mission2EndGame.MissionDescription);
				
				MissionProgressCounter2GameOver.text = Mission2EndGame.ProgressAmout + "/" + Mission2EndGame.AmountNeeded;
				
				if (Mission2EndGame.Completed){
					if (Mission2EndGame.StarsGiven == 2){
						Claim1StarMission2.SetActive(false);
						Claim2StarMission2.SetActive (true);
					}
					else {
						Claim1StarMission2.SetActive(true);
						Claim2StarMission2.SetActive (false);
					}
					
					Mission2IncompletePanelGameOver.SetActive(false);
					Mission2CompletePanelGameOver.SetActive(true);
				}
				else{
					
					if (Mission2EndGame.StarsGiven == 2){
						Mission2Star2GameOver.SetActive(true);
						Mission2Star1GameOver.SetActive(true);
						
					}
					else {
						Mission2Star2GameOver.SetActive(false);
						Mission2Star1GameOver.SetActive(true);
					}
					
					
					Mission2CompletePanelGameOver.SetActive(false);
					Mission2IncompletePanelGameOver.SetActive(true);
				}
				
				PriceMissionSkip2.text = (500 * GameMemory.CurrentMissionBonus * Mission2EndGame.StarsGiven).ToString ();
				
				// Same display, claim and skip-price steps for mission slot 2.
				MissionParameters Mission3EndGame = UpdateMissions(2);
				
				if (Mission3EndGame.ProgressProcent <= 0.05f){
					MissionProgressBar3GameOver.gameObject.SetActive(false);
				}
				else{
					MissionProgressBar3GameOver.gameObject.SetActive(true);
					MissionProgressBar3GameOver.width = (int)(73f * Mission3EndGame.ProgressProcent);
				}
				
				MissionProgressHeader3GameOver.GetComponent<I2.Loc.Localize>().SetTerm(Mission3EndGame.MissionHeader);
				MissionProgressDescription3GameOver.GetComponent<I2.Loc.Localize>().SetTerm(Mission3EndGame.MissionDescription);
				
				MissionProgressCounter3GameOver.text = Mission3EndGame.ProgressAmout + "/" + Mission3EndGame.AmountNeeded;
				
				if (Mission3EndGame.Completed){
					if (Mission3EndGame.StarsGiven == 2){
						Claim1StarMission3.SetActive(false);
						Claim2StarMission3.SetActive (true);
					}
					else {
						Claim2StarMission3.SetActive(false);
						Claim1StarMission3.SetActive(true);
					}
					
					Mission3IncompletePanelGameOver.SetActive(false);
					Mission3CompletePanelGameOver.SetActive(true);
				}
				else{
					if (Mission3EndGame.StarsGiven == 2){
						Mission3Star2GameOver.SetActive(true);
						Mission3Star1GameOver.SetActive(true);
					}
					else{
						Mission3Star1GameOver.SetActive(true);
						Mission3Star2GameOver.SetActive (false);
					}
					
					
					Mission3CompletePanelGameOver.SetActive(false);
					Mission3IncompletePanelGameOver.SetActive(true);
				}
				
				PriceMissionSkip3.text = (500 * GameMemory.CurrentMissionBonus * Mission3EndGame.StarsGiven).ToString ();
				
				// The claimed state shows only when none of the three missions is completed, so
				// any claimable mission hides it.
				if (!Mission1EndGame.Completed && !Mission2EndGame.Completed && !Mission3EndGame.Completed){
					PostMissionClaimed.SetActive(true);
				}
				else{
					PostMissionClaimed.SetActive (false);
				}
				
				// Per-run counters are cleared after MissionCheckEndGame and the three
				// UpdateMissions calls, so anything those calls read still holds this run's
				// values.
				GameMemory.CurrentScore = 0;
				GameMemory.CurrentRound = 0;
	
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
				
				GameOver.SetActive(true);
				
				// Saves the cleared run counters together with the rest of the state.
				GameMemory.SaveTheGame();
			}
		}
		else if (MenuToOpen == Menus.EndGameDaily){
			
			
			
			CameraFor3D.enabled = true;
			CameraFor3D.gameObject.SetActive(true);
			
			CurrentlyIngame = false;
			CurrentlyEndGameMenu = true;
			
			// Mission progress is checked before the result screen is chosen.
			MissionCheckEndGame();
			
			if (TalkingSheep.SheepOut || TalkingSheep.SheepOn){
				TalkingSheep.SendSheepAwayInstantly();
			}
			
			// A win needs both the saved completion and the DailyWon flag; the flag is cleared at
			// once so the reward path cannot run twice for one win.
			if (GameMemory.DailyCompleted == 1 && CheckingBlocks .DailyWon){
				
				CheckingBlocks.DailyWon = false;
				
				BreakPig.DailyRewardActivate = true;
				
				Placement.blockbangstatic = 0.015f;
				
				GameMemoryController.gameObject.GetComponent<Placement>().ExplodeBlocks();
				GameDailyWon.SetActive(true);
			}
			else{
				// On failure the camera is turned back on and time is frozen under the failed
				// panel.
				MovementToUse.MainCam.enabled = true;
				Time.timeScale = 0f;
				GameDailyFailed.SetActive (true);
			}
			
			InGameHUD.SetActive (false);
			
			GameMemory.SaveTheGame();
		}
		else if (MenuToOpen == Menus.OpenStockZapper){
			
			if (TalkingSheep.SheepOut || TalkingSheep.SheepOn){
				TalkingSheep.SendSheepAwayInstantly();
			}
			
			MovementToUse.MainCam.enabled = true;
			
			// Prices are copied when any are loaded, otherwise requested again, matching the shop
			// branch's empty-list rule.
			if(AndroidBuy.Value.Count > 0){
				BuyTier1MetalZapper.text = AndroidBuy.IGZ;
				BuyTier2MetalZapper.text = AndroidBuy.IGZ2T;
				BuyTier3MetalZapper.text = AndroidBuy.IGZ3T;
			}
			
			if (AndroidBuy.Value.Count <= 0){
				SetPriceAgain ();
			}
			
			InGameHUD.SetActive(false);
			PanelStockZapper.SetActive (true);
		}
		else if (MenuToOpen == Menus.OpenStockPower){
			if (TalkingSheep.SheepOut || TalkingSheep.SheepOn){
				TalkingSheep.SendSheepAwayInstantly();
			}
			
			MovementToUse.MainCam.enabled = true;
			
			if (AndroidBuy.Value.Count > 0){
				BuyTier1PowerShot.text = AndroidBuy.IGPS;
				BuyTier2PowerShot.text = AndroidBuy.IGPS2T;
				BuyTier3PowerShot.text = AndroidBuy.IGPS3T;
			}
			
			if (AndroidBuy.Value.Count <= 0){
				SetPriceAgain ();
			}
			
			
			InGameHUD.SetActive(false);
			PanelStockPower.SetActive (true);
		}
	}

	/// <summary>
	/// Scheduled 3 seconds after Daily opens without time data. If time has arrived and the daily
	/// panel is still open, the panel is rebuilt. If not, nothing happens and no further retry is
	/// scheduled here.
	/// </summary>
	void CHecktry(){
		if (GameMemory.IsConnectedTime && DailyPanel.activeSelf){
			// Removes the earlier entry first, because MenuOpen appends Daily to the list again
			// and the menu would otherwise be recorded twice.
			ListOfMenusOpened.Remove (Menus.Daily);
			MenuOpen (Menus.Daily);
		}
	}
}

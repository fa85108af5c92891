/*
 * Holds GUIMaster's shared state and the main-menu background handling that the shop partial
 * builds on. Inspector-wired GameObjects, labels and sprites cover the main menu, shop, store,
 * options, missions, HUD and end-game screens, while public static flags carry cross-script state
 * such as pending video rewards, the last menu opened and one-shot ad suppression.
 * ListOfMenusOpened is the menu stack, its last entry the top. OpenBackGroundMenu, called as
 * main-menu panels close, refreshes reward and daily indicators from PlayerPrefs, restores the
 * menu, and cycles between a 60-second save timer, an actual save and a delayed ad attempt.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Runtime;


public partial class GUIMaster : MonoBehaviour {
/// <summary>
/// True while a 60-second save timer is pending, so OpenBackGroundMenu does not schedule a second
/// one; savemenow clears it.
/// </summary>
private	bool SaveGameCoolDown = false;
/// <summary>
/// Set by savemenow when the timer fires; the next OpenBackGroundMenu saves instead of trying an
/// ad, then clears it.
/// </summary>
private	bool SaveGameNow = false;
private bool AdsCanBeShown = false;

private bool dontShowAdReturn = false;

private AndroidBuy AndroidBuyHolder;
private StoreKitEL iOSBuyHolder;

public static bool IsShopPiggy = false;

	public GameObject NoAdventureCon;
	public static bool ReadyToClickAgain;
	
	public GameMemory GameMemoryController;
	/// <summary>
	/// Its MainCam is re-enabled as main-menu panels close and whenever the menu stack empties.
	/// </summary>
	public Movement MovementToUse;
	
	public Camera CameraPart;
	/// <summary>
	/// Disabled while the coin doubler offer is shown; closing Store reactivates its GameObject and
	/// closing RankUp re-enables the component.
	/// </summary>
	public Camera CameraFor3D;
	
	public static bool CurrentlyIngame = false;
	public static bool CurrentlyEndGameMenu = false;
	public FBListener FacebookListner;
	
	public GameObject WagonToMoveMenu;
	
	public static bool CurrentlyTestingConnection = false;
	public static bool AdWatchedForCoins = false;
	/// <summary>
	/// The Watch*Video methods set one of these just before requesting a video, so which one is
	/// true tells which button started it.
	/// </summary>
	public static bool AdWatchedForAmmoCrates = false;
	public static bool AdWatchedForExtraAmmo = false;
	public static bool AdWatchedForExtraAmmoDaily = false;
	public static float Speed = 0;
	
	public static bool WagonMenuSetFirstTime;
	public static Camera WagonCam;
	
	/// <summary>
	/// Static wheel animations; any may be null, and both wheel helpers skip null ones.
	/// </summary>
	public static Animation Wheel1;
	public static Animation Wheel2;
	public static Animation Wheel3;
	public static Animation Wheel4;
	
	public static Vector3 PositionCamMainMenu = new Vector3(0,0,0);
	public static Vector3 RotationCamMainMenu = new Vector3(0,0,0);
	
	/// <summary>
	/// Written to the "SavedSensitivity" preference when Options closes fully.
	/// </summary>
	public static float CurrentSensitivity = 1;
	
	
	/// <summary>
	/// Starts the four wheel animations at TrainAnim.animSpeed, skipping null ones; each non-null
	/// wheel needs a clip, since its state is looked up by the clip's name. With wagon 1 selected,
	/// Wheel1 plays in PingPong mode at speed -1; the other branch sets only the speed, not the
	/// wrap mode.
	/// </summary>
	public static void PlayWheelAnimations()
	{
		if(Wheel1 != null)
		{
			if(WagonChosen.CurWagonSelected == 1)
			{
				Wheel1.wrapMode = WrapMode.PingPong;
				Wheel1[Wheel1.clip.name].speed = -1;
			}
			else
			{
				Wheel1[Wheel1.clip.name].speed = TrainAnim.animSpeed;
			}
			
			Wheel1.Play();
		}
		
		if(Wheel2 != null)
		{
			Wheel2[Wheel2.clip.name].speed = TrainAnim.animSpeed;
			Wheel2.Play();
		}
		
		
		if(Wheel3 != null)
		{
			Wheel3[Wheel3.clip.name].speed = TrainAnim.animSpeed;
			Wheel3.Play();
		}
		
		if(Wheel4 != null)
		{
			Wheel4[Wheel4.clip.name].speed = TrainAnim.animSpeed;
			Wheel4.Play();
		}
	
	}
	
	/// <summary>
	/// Stops each wheel that is assigned; null entries are skipped.
	/// </summary>
	public static void StopWheelAnimation()
	{
		if(Wheel1 != null)
		{
			Wheel1.Stop();
		}

		if(Wheel2 != null)
		{
			Wheel2.Stop();
		}
		
		if(Wheel3 != null)
		{
			Wheel3.Stop();
		}
		
		if(Wheel4 != null)
		{
			Wheel4.Stop();
		}
	}
	
	
	//Menus
	public GameObject MainMenuHolder;
	/// <summary>
	/// Hidden when an end-game menu closes; MainMenuHolder is shown in its place unless a daily
	/// resume is pending.
	/// </summary>
	public GameObject InGameHolder;
	/// <summary>
	/// MenuClose, DisableMenu and EnableMenu switch these panels by the Menus value they map to.
	/// </summary>
	public GameObject ShopPanel;
		public GameObject StorePanel;
			public GameObject SheepPanel;
			public GameObject WagonPanel;
		public GameObject FriendsPanel;
		public GameObject OptionsPanel;
		public GameObject RatePanel;
		
public GameObject AdventurePanel;
		public GameObject DailyPanel;
		public GameObject FreeGoldPanel;
		public GameObject BreifingPanel;
			
		public GameObject EyeBlasterNewVersion;
		public GameObject EyeBlasterFaceboo;
		public GameObject EyeBlasterGameCenter;
		public GameObject EyeBlasterOffer;
		public GameObject EyeBlasterGooglePlaySignIn;
			
			// Start UI Holder
			public GameObject NewDailyIcon;

			public GameObject GameCenerIconAndroid;
			public GameObject GameCenterIconIos;
			public GameObject AndroidHighScore;
			public GameObject AndroidAchievements;
		
			
			public GameObject LeftShopMenu;
			public GameObject RightShopMenu;
			public GameObject ButtomShopMenu;
			public GameObject Logo;
			public GameObject LetsPlay;
			public GameObject FreeAmmoCrate;
			public GameObject PiggyBankOn;
			public GameObject PiggyBankWait;
		
		public GameObject StartGameCollider;
		
		
		// BEGIN IN GAME
		public GameObject GameOver;
		public GameObject GameOptions;
		public GameObject GameTimer;
		public GameObject GameTimerDaily;
		public GameObject GameDailyWon;
		public GameObject GameDailyFailed;
		
		/// <summary>
		/// Hidden when the RankUp menu closes, after the end-game models are reset.
		/// </summary>
		public GameObject GameRankUp;
		public GameObject GameStageClear;
		public GameObject GameStageClearPerfect;
		
		
		public int AmountDrivenMountainAchievmentCheck = 0;
		
		public GameObject GameOverTimer;
		public GameObject GameOverTimerNoReSupply;
		public static GameObject GlobalGameOverTimer;
		public static GameObject GlobalGameOverTimerNoReSupply;
		
		public GameObject InGameHUD;
		public static bool CanPauseInGame;
		
		
		public GameObject UseZapperIcon;
		public GameObject BuyZapperIcon;
		public GameObject UsePowerShotIcon;
		public GameObject BuyPowerShotIcon;
		
		public GameObject ZapperIconHolder;
		public GameObject PowerIconHolder;
		
		public UILabel ZapperIconCounter;
		public UILabel PowerShotIconCounter;
		
		
		public GameObject TrainAmmoIcon;
		public GameObject WagonAmmoIcon;
		public GameObject CarAmmoIcon;
		public GameObject TankAmmoIcon;
		public GameObject JuggaAmmoIcon;
		
		/// <summary>
		/// Overlays over gameplay; closing either brings InGameHUD back.
		/// </summary>
		public GameObject PanelStockZapper;
		public GameObject PanelStockPower;
		
		public UILabel tier1Zapper;
		public UILabel tier2Zapper;
		public UILabel tier3Zapper;
		
		public UILabel tier1Power;
		public UILabel tier2Power;
		public UILabel tier3Power;
		
		public GameObject PurchaseTimer;
		
		
		
		public GameObject NoConnection;
		
		
		//Panels
		
		public GameObject PiggyBankPanel;
		public SpringPanel ShopSpring;
		
		public UILabel ShopCoinDoublerPrice;
		public UILabel ShopAdRemovePrice;
		public GameObject ShopCoinDPrePurchase;
		public GameObject ShopCoinDPostPurchase;
		public GameObject ShopAdRemovePrePurchase;
		public GameObject ShopAdRemovePostPurchase;
		/// <summary>
		/// Set to the owned count plus one just before the coin purchase adds the item.
		/// </summary>
		public UILabel MetalZappersOwned;
		public UILabel PowerShotsOwned;
		
		/// <summary>
		/// Each upgrade track has a next-price label, a progress sprite widened by 0.163 per level,
		/// and an unmaxed and maxed pair swapped when the level reaches 6.
		/// </summary>
		public UILabel ULCashCow;
		public UISprite CCProgress;
		public GameObject CCUnmaxed;
		public GameObject CCMaxed;
		
		public UILabel ULBombCow;
		public UISprite BCProgress;
		public GameObject BCUnmaxed;
		public GameObject BCMaxed;		
		
		public UILabel ULRocketCow;
		public UISprite RCProgress;
		public GameObject RCUnmaxed;
		public GameObject RCMaxed;		
		
		public UILabel UISpeedLabel;
		public UISprite SpeedCProgress;
		public GameObject SCUnmaxed;
		public GameObject SCMaxed;		
		
		public UILabel UIPiggyLabel;		
		public UISprite PiggyCProgress;		
		public GameObject PCUnmaxed;		
		public GameObject PCMaxed;
		
		
		
		
		public SpringPanel StoreSpring;
		public GameObject StoreAdRemovePrePurchase;
		public GameObject StoreAdRemovePostPurchase;
		public GameObject StoreCoinDoublerPrePurchase;
		public GameObject StoreCoinDoublerPostPurchase;
		public GameObject StoreStarterBundlePrePurchase;
		public GameObject StoreStarterBundlePostPurchase;
		
		
			public UILabel StoreAdRemoverLabel;
			public UILabel StoreBuyCoinDoublerLabel;
			
			public UILabel StoreBuyStarterBundle;
			
			public UILabel BuyTier1Coins;
			public UILabel BuyTier2Coins;
			public UILabel BuyTier3Coins;
			public UILabel BuyTier4Coins;
			public UILabel BuyTier5Coins;
			
			public UILabel BuyTier1AmmoCrate;
			public UILabel BuyTier2AmmoCrate;
			public UILabel BuyTier3AmmoCrate;
			
			public UILabel BuyTier1PowerShot;
			public UILabel BuyTier2PowerShot;
			public UILabel BuyTier3PowerShot;
			
			public UILabel BuyTier1MetalZapper;
			public UILabel BuyTier2MetalZapper;
			public UILabel BuyTier3MetalZapper;
			
			
		
		//Panels
		
		public GameObject PreSignedOnFB;
		public GameObject PostSignedOnFB;
		
			
			public UILabel ScoreIfAlone;
			
			public GameObject NoFBConnection;
			
			public GameObject WeWantYouFB;
			
			public UILabel BaconCounter;
			public GameObject BaconProgressPanel;
			public GameObject BaconNoYetCollected;
			public GameObject BaconCollected;
			public GameObject BaconBeforeFB;
		
		//Panels
	
		public UISlider GameSlider;
	
			public UIToggle MusicOnOff;
			public UIToggle DailyPushOnOff;
			public UIToggle MusicOnOffInGame;
			public UIToggle EveryplayOnOff;
			
		/// <summary>
		/// Sub-pages of Options; while either is active, closing Options returns to
		/// StandardOptionsPanel instead of leaving.
		/// </summary>
		public GameObject AboutUsPanel;
		public GameObject StandardOptionsPanel;
		public GameObject LanguagesPanel;
		
		public UISprite FlyWingMusic;
		public UISprite FlyWingPush;
		public UISprite FlyWingMusicInGame;
		public UISprite FlyWingEveryplay;
		
		
		
		
		private bool AudioWorkAround = false;
	private bool PushWorkAround = false;
	private bool AudioWorkAroundInGame = false;
		
		
		private bool EveryplayWorkAround = false;
		
		public UISprite OptionsLeague;
		
		
		public GameObject PreOBDARIXFBLike;
		public GameObject PostOBDARIXFBLike;
		
		public GameObject PreBlockAmokFBLike;
		public GameObject PostBlockAmokFBLike;
		
		
		
		public GameObject FreeSupplyVideoButton;
		
		
		public GameObject QuitGamePanel;
		
		
		public GameObject BreifingStar1;
		public GameObject BreifingStar2;
		public GameObject BreifingStar3;
		public GameObject BreifingStar4;
		public GameObject BreifingStar5;
		public UISprite BreifingLeague;
		
		
		//Bottom Menu
		
		public GameObject GameStarterHitBox;
		
		
		
		public GameObject VideoForExtraAmmoPanel;
		public GameObject VideoAmmoWagon;
		public GameObject VideoAmmoCar;
		public GameObject VideoAmmoTank;
		public GameObject VideoAmmoTrain;
		public GameObject VideoAmmoJugga;
		
		//Tasks Mission 1
		
		public UISprite MissionProgressBar1;	
		public UISprite MissionProgressBar2;	
		public UISprite MissionProgressBar3;
		
		
		public UILabel MissionProgressHeader1;		
		public UILabel MissionProgressHeader2;		
		public UILabel MissionProgressHeader3;
		
		
		public UILabel MissionProgressDescription1;		
		public UILabel MissionProgressDescription2;		
		public UILabel MissionProgressDescription3;
		
		public UILabel MissionProgressCounter1;		
		public UILabel MissionProgressCounter2;		
		public UILabel MissionProgressCounter3;
		
		public UILabel RankNumberBreifing;
		
		//Completed
		public GameObject Mission1IncompletePanel;
		public GameObject Mission1CompletePanel;
		
		public GameObject Mission2IncompletePanel;
		public GameObject Mission2CompletePanel;
		
		public GameObject Mission3IncompletePanel;
		public GameObject Mission3CompletePanel;
		
		public GameObject Mission1Star2;
		public GameObject Mission2Star2;
		public GameObject Mission3Star2;		
		//Completed
		
	
		//Tasks Mission 1	
		//Star rating
		
		public GameObject AdventureStar1;
		public GameObject AdventureStar2;
		public GameObject AdventureStar3;
		public GameObject AdventureStar4;
		public GameObject AdventureStar5;
		
		public UILabel AdventureRankNumber;
		public UISprite AdventureLeague;
	
		
		//Star rating
		

		public SpringPanel AdventureSpring;
		
		public GameObject FacebookLureButton;
		
		public GameObject SheepCongratzObj;
		public GameObject GarageCongratzObj;
		
		

		
		public GameObject DailyCompleted;
		public GameObject DailyNotCompleted;
		public GameObject DailyNoConnection;

		
		public UILabel[] DailyDayLabels;
		public UISprite[] DailyDaySprites;
		public GameObject[] DailyFlywing;
		
		public Color32 ColorWon = new Color32(32, 218, 2, 255);
		public Color32 ColorThisDay = new Color32(255, 216, 0, 255);
		public Color32 ColorNextDay = new Color32(0, 0, 0, 255);
		
		private int DailyDaysWon;
		
	


		public UILabel AmountOfDailyShots;
		/// <summary>
		/// One-shot flag read when the daily end-game menu closes: if set, the main menu stays
		/// hidden and the flag is cleared.
		/// </summary>
		private bool DailyResume;
		
		
		//Tasks Mission 1	
		
		public UISprite MissionProgressBar1InGame;	
		public UISprite MissionProgressBar2InGame;	
		public UISprite MissionProgressBar3InGame;
		
		
		public UILabel MissionProgressHeader1InGame;		
		public UILabel MissionProgressHeader2InGame;		
		public UILabel MissionProgressHeader3InGame;
		
		
		public UILabel MissionProgressDescription1InGame;		
		public UILabel MissionProgressDescription2InGame;		
		public UILabel MissionProgressDescription3InGame;
		
		public UILabel MissionProgressCounter1InGame;		
		public UILabel MissionProgressCounter2InGame;		
		public UILabel MissionProgressCounter3InGame;
		
	
		
		public UILabel RankNumberInGameOptions;
		
		public UILabel StageNumberInGameOptions;
		
		
		//Completed
		public GameObject Mission1IncompletePanelInGame;
		public GameObject Mission1CompletePanelInGame;
		
		public GameObject Mission2IncompletePanelInGame;
		public GameObject Mission2CompletePanelInGame;
		
		public GameObject Mission3IncompletePanelInGame;
		public GameObject Mission3CompletePanelInGame;
		
		public GameObject Mission1Star2InGame;
		public GameObject Mission2Star2InGame;
		public GameObject Mission3Star2InGame;		
		//Completed
		
	
		//Tasks Mission 1	
		//Star rating
		
		public GameObject InGameStar1;
		public GameObject InGameStar2;
		public GameObject InGameStar3;
		public GameObject InGameStar4;
		public GameObject InGameStar5;
		
		
		
		
		
		
		
		
		//Tasks GameOver
		
		
		
		public UISprite MissionProgressBar1GameOver;	
		public UISprite MissionProgressBar2GameOver;	
		public UISprite MissionProgressBar3GameOver;
		
		
		public UILabel MissionProgressHeader1GameOver;		
		public UILabel MissionProgressHeader2GameOver;		
		public UILabel MissionProgressHeader3GameOver;
		
		
		public UILabel MissionProgressDescription1GameOver;		
		public UILabel MissionProgressDescription2GameOver;		
		public UILabel MissionProgressDescription3GameOver;
		
		public UILabel MissionProgressCounter1GameOver;		
		public UILabel MissionProgressCounter2GameOver;		
		public UILabel MissionProgressCounter3GameOver;
		
		public UILabel RankNumberGameOver;
		
		
		
		//Completed
		public GameObject Mission1IncompletePanelGameOver;
		public GameObject Mission1CompletePanelGameOver;
		
		public GameObject Mission2IncompletePanelGameOver;
		public GameObject Mission2CompletePanelGameOver;
		
		public GameObject Mission3IncompletePanelGameOver;
		public GameObject Mission3CompletePanelGameOver;
		
		public GameObject Mission1Star2GameOver;
		public GameObject Mission2Star2GameOver;
		public GameObject Mission3Star2GameOver;	
		
		
		public GameObject Mission1Star1GameOver;
		public GameObject Mission2Star1GameOver;
		public GameObject Mission3Star1GameOver;	
		//Completed
		
		public GameObject Claim2StarMission1;
		public GameObject Claim1StarMission1;
		public GameObject Claim2StarMission2;
		public GameObject Claim1StarMission2;
		public GameObject Claim2StarMission3;
		public GameObject Claim1StarMission3;
	
		//Tasks Mission 1	
		//Star rating
		
		public GameObject GameOverStar1;
		public GameObject GameOverStar2;
		public GameObject GameOverStar3;
		public GameObject GameOverStar4;
		public GameObject GameOverStar5;
		
		public GameObject GainStarEnd1;
		public GameObject GainStarEnd2;
		public GameObject GainStarEnd3;
		public GameObject GainStarEnd4;
		public GameObject GainStarEnd5;
		
		public GameObject FaceBookConnectedIngame;
		
		public GameObject FaceBookNotConnectedIngame;
		
		public GameObject PostMissionClaimed;
		
		
		public GameObject CoinDoublerInGameBought;
		public GameObject CoinDoublerInGameNotBought;
		
		
		public GameObject EveryplayButtonGUI;
		public GameObject EveryplayOptions;
		public GameObject EveryplayNotAvailable;
		
		
		
		//In Game HUD
		
	
		
		public UILabel ScoreMultiplierGame;
		
		public UILabel ScoreLabelInGame;
		public UILabel GoldLabelInGame;
		public UILabel ShotsLeftLabel;
		public TweenColor AmmoColorTween;
		
		public TweenScaleDif Mission1PopInOut;
		public TweenScaleDif Mission2PopInOut;
		public TweenScaleDif Mission3PopInOut;
		
		
		public GameObject SkipStar1Mission1;
		public GameObject SkipStar2Mission1;
		
		public GameObject SkipStar1Mission2;
		public GameObject SkipStar2Mission2;
		
		public GameObject SkipStar1Mission3;
		public GameObject SkipStar2Mission3;
		
		
		public GameObject ClaimStar1Mission1;
		public GameObject ClaimStar2Mission1;
		
		public GameObject ClaimStar1Mission2;
		public GameObject ClaimStar2Mission2;
		
		
		public GameObject ClaimStar1Mission3;
		public GameObject ClaimStar2Mission3;
		
		
		public UILabel PriceMissionSkip1;
		public UILabel PriceMissionSkip2;
		public UILabel PriceMissionSkip3;
		
		//End Game Stats
		
		public UISprite LeagueSpriteEndGame;
		
		public CountEndScore ScoreCountUP;
		
		
		/// <summary>
		/// Indexed by GameMemory.LastCharUsed and LastWagonUsed; on RankUp close all entries are
		/// hidden and only that index shown, so the indices must fit the arrays.
		/// </summary>
		public GameObject[] SheepsToShowEndGame;
		public GameObject[] WagonsToShowEndGame;
		
		public UILabel StageNumberEndGame;
		public UILabel ScoreMultiplierEndGame;
		
		//End Game Stats
		
		
			
		//Gameover Menu
		
		public GameObject BreifingCloseButton;
		
		
		
		
		/// <summary>
		/// Filled from AndroidBuy.GDD, or "-" when that text is empty.
		/// </summary>
		public UILabel CoinDoublerPriceLabel;
		
		
		/// <summary>
		/// Swapped for CoinDoublerActivated when the offer closes with GoldDoubleBought at 2.
		/// </summary>
		public GameObject CoinDoublerNotActivated;
		public GameObject CoinDoublerActivated;
		
		
		//Gameover Menu
		
		
		
		
		public UILabel FBTrans;
		
		public GameObject EndGameConnect;
		public GameObject EndGameShare;
		
		
		public GameObject FriendsLoadingToFB;
			// END IN GAME
		
		
	
		
		//Last Menu
		public static Menus LastMenuOpened;
	
		/// <summary>
		/// LastMenuOpened above tags StoreFeedback's analytics events; LastMenuDisabled is
		/// overwritten by every DisableMenu call.
		/// </summary>
		public static Menus LastMenuDisabled;
	
		//Last Menu
	
		public List<Menus> ListOfMenusOpened = new List<Menus>();
	
	
		/// <summary>
		/// One-shot ad suppression: menu closes set it before OpenBackGroundMenu, which skips its
		/// delayed ad and clears the flag on any call that is not a save.
		/// </summary>
		public static bool DontShowAdsThisOnce = false;
	
		/// <summary>
		/// Must be true for OpenBackGroundMenu to schedule an ad at all.
		/// </summary>
		public static bool AdsTimerDone = false;	
		
	
	
	//New Stuff
		//Language Settings
		
		public UISprite EnglishLangButton;
		public UISprite DanishLangButton;
		public UISprite DeutchLangButton;
		public UISprite SpanishLangButton;
		public UISprite FrenchLangButton;
		public UISprite GreekLangButton;
		public UISprite ItaliLangButton;
		public UISprite PortuLangButton;
		public UISprite ChineseLangButton;
		public UISprite HebrewLangButton;
		public UISprite RussianLangButton;
		
		//Language Settings
		
		
		public static bool LoadSaveGoogleOnce;
		
		
		bool CanShowRateOnce = true;
		
		
	
		/// <summary>
		/// Hides the start collider, shop menus, logo and play button; unlike OpenBackGroundMenu it
		/// leaves the free supply button, daily icon and save timer untouched.
		/// </summary>
		void CloseBackGroundMenu()
		{	
			StartGameCollider.SetActive(false);
			
		
			
			LeftShopMenu.SetActive(false);
			RightShopMenu.SetActive(false);
			ButtomShopMenu.SetActive(false);
			Logo.SetActive(false);
			LetsPlay.SetActive(false);
		
		}
	
		/// <summary>
		/// Restores the main-menu background after a panel closes, then handles saving and ads. The
		/// preferences are read again on every call, so the indicators follow the stored values.
		/// </summary>
		void OpenBackGroundMenu()
		{

			// ShowRewardVid defaults to 1, so the free supply button shows until the preference is
			// set to another value.
			GameMemory.ShowRewardVid = PlayerPrefs.GetInt("ShowRewardVid", 1);
			
			if (GameMemory.ShowRewardVid == 1)
			{
				ShowFreeSupplyButton();
			}
			else
			{
				RemoveFreeSupplyButton();
			}
			
			// DailyCompleted defaults to 0, so the new-daily icon shows until a nonzero value is
			// stored.
			GameMemory.DailyCompleted = PlayerPrefs.GetInt("DailyCompleted", 0);
			
			if (GameMemory.DailyCompleted == 0)
			{
				NewDailyIcon.SetActive(true);
			}
			else
			{
				NewDailyIcon.SetActive(false);
			} 

			
			
			 
			
			StartGameCollider.SetActive(true);
			
	
			
			
			
			LeftShopMenu.SetActive(true);
			RightShopMenu.SetActive(true);
			ButtomShopMenu.SetActive(true);
			Logo.SetActive(true);
			LetsPlay.SetActive(true);
			
				// Three save states: with no timer and no pending save, savemenow is scheduled for
				// 60 seconds and the cooldown set; once it has fired, this call saves; while it
				// runs, nothing happens. Trace: a close at 0 s schedules, closes before 60 s do
				// nothing, the first close after 60 s saves, and the next close schedules again.
				if (SaveGameCoolDown == false && SaveGameNow == false)
				{
					Invoke ("savemenow", 60f);
					SaveGameCoolDown = true;
				}
				else if (SaveGameNow == true)
				{
					GameMemory.SaveTheGame ();
				}
			
			// A saving call never tries an ad: TryShow runs after 0.25 seconds only with no
			// suppression, AdsTimerDone true and SaveGameNow false.
			if (DontShowAdsThisOnce == false && AdsTimerDone == true && SaveGameNow == false)
			{
				Invoke ("TryShow", .25f);
			}
			

			// Suppression is cleared only on non-save calls, so a flag set just before a saving
			// call still blocks the ad on the next call.
			if (SaveGameNow == false)
			{
				DontShowAdsThisOnce = false;
			}
		
			

			
			// Cleared last, after both checks above have read it.
			SaveGameNow = false;
			
		}

		/// <summary>
		/// Invoked by the 60-second timer: it marks a save as due and ends the cooldown, so the
		/// next OpenBackGroundMenu saves and the one after starts a new timer.
		/// </summary>
		private void savemenow()
		{
			SaveGameNow = true;
			SaveGameCoolDown = false;
		}


}

/*
 * Runs the main menu: it opens and closes the menu's panels (daily challenge, character and
 * vehicle pickers, shop, coin store, missions, friends, options, rate prompt), fills them from
 * GameMemory and PlayerPrefs, and hands control to gameplay when play is pressed. Each panel
 * opener hides the menu anchors, plays its TweenScale and sets a matching bool flag, and
 * CloseClicked reads those flags in a fixed priority order so that one call closes one panel,
 * falling back to the quit prompt. FixedUpdate polls static flags that other scripts raise
 * (StartGame, RestartCheck, completedDaily, ShowRatePOP, StartScreenAd) and clears or latches each
 * one so it acts once, including the switch from the menu camera to the gameplay camera after the
 * intro camera animation ends. In-app purchases go through GoogleIAB, with AndroidBuy.Await as a
 * one-at-a-time lock that EndConBuy releases. Interstitial ads are gated by SetCB, which is
 * cleared when an ad is tried and restored five seconds later by ResetCB.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Playscape.Ads;
using Playscape.Analytics;
using Playscape.Purchase;
using Prime31;
using UnityEngine;

public class GUINGUIMENU : MonoBehaviour
{
	/// <summary>
	/// Coin price of the next upgrade step, indexed by the current upgrade level (0 to 5); level 6
	/// is the maximum, so every lookup is guarded by level &lt; 6. For example, an upgrade at level
	/// 2 costs 5000 and moves it to level 3.
	/// </summary>
	private int[] CowUP = new int[]
	{
		500,
		2000,
		5000,
		10000,
		25000,
		50000
	};

	public GameObject GameHolder;

	public static Camera Cam;

	public GUINGUIGAME GNGLink;

	public GameObject WagonToMoveMenu;

	public GameObject ConBuyPanel;

	public GameObject DealObject;

	public GameObject DealObjectNot;

	/// <summary>
	/// Daily calendar cell tint for days already completed.
	/// </summary>
	public Color32 ColorWon = new Color32(32, 218, 2, byte.MaxValue);

	/// <summary>
	/// Daily calendar cell tint for the day the player can play now.
	/// </summary>
	public Color32 ColorThisDay = new Color32(byte.MaxValue, 156, 0, byte.MaxValue);

	/// <summary>
	/// Daily calendar cell tint for days not yet reached.
	/// </summary>
	public Color32 ColorNextDay = new Color32(196, 196, 196, byte.MaxValue);

	/// <summary>
	/// True until the first start-screen ad check in FixedUpdate; the two branches there differ
	/// only in whether they clear it.
	/// </summary>
	private bool startAd = true;

	private WWW www;

	public GameObject FBLoad;

	/// <summary>
	/// Set by PlayClicked when a run begins; most panel openers skip their work while it is set,
	/// and FixedUpdate turns it into GameStarted on the next fixed step.
	/// </summary>
	public static bool StartGame = false;

	/// <summary>
	/// Set once per run by FixedUpdate; it stops the menu vehicle rotation and, after the camera
	/// animation ends, triggers the handoff to gameplay.
	/// </summary>
	public static bool GameStarted = false;

	public GameObject GameMapHolder;

	public static bool WagonMenuSetFirstTime = false;

	/// <summary>
	/// The four wheel animations are stopped when a run starts and replayed on RestartCheck, only
	/// while AnimWheels is true; any of them may be null and is then skipped.
	/// </summary>
	public static Animation Wheel1;

	public static Animation Wheel2;

	public static Animation Wheel3;

	public static Animation Wheel4;

	public static bool AnimWheels = false;

	public Camera GUICAM;

	public GameObject Friends;

	public GameObject FB1;

	public GameObject FB1NoCon;

	public GameObject FB1NoAllow;

	public GameObject FB2;

	public GameObject Daily;

	public GameObject Gear;

	public GameObject Train;

	public GameObject FreeCoins;

	public GameObject Store;

	public GameObject Missions;

	public GameObject Shop;

	public GameObject Options;

	public GameObject PiggyP;

	public GameObject RateP;

	public GameObject ViewMission;

	public TweenScale GearSheepScale;

	public TweenScale DailyScale;

	public TweenScale TrainScale;

	public TweenScale FreeCoinsScale;

	public TweenScale StoreScale;

	public TweenScale MissionScale;

	public TweenScale OptionsScale;

	public TweenScale ShopScale;

	public TweenScale BriefingScale;

	public TweenScale FriendScale;

	public TweenScale RateScale;

	public TweenScale ViesMissionScale;

	/// <summary>
	/// Each of these flags is true while its panel is open; CloseClicked tests them in a fixed
	/// order, and StoreFeedback uses them to tag where a purchase began.
	/// </summary>
	private bool DailyB;

	private bool GearB;

	private bool TrainB;

	private bool FreeCoinsB;

	private bool StoreB;

	private bool MissionsB;

	private bool OptionsB;

	private bool FB1B;

	private bool FB2B;

	public bool ShopB;

	/// <summary>
	/// Static, unlike the other panel flags, so other scripts can read it directly.
	/// </summary>
	public static bool FriendsB;

	public UILabel MissionMultiplier;

	public UILabel NoFriendsScore;

	public UILabel ULCashCow;

	public UISlicedSprite CCProgress;

	public GameObject CCUnmaxed;

	public GameObject CCMaxed;

	public UILabel ULBombCow;

	public UISlicedSprite BCProgress;

	public GameObject BCUnmaxed;

	public GameObject BCMaxed;

	public UILabel ULRocketCow;

	public UISlicedSprite RCProgress;

	public GameObject RCUnmaxed;

	public GameObject RCMaxed;

	public UILabel UISpeedLabel;

	public UISlicedSprite SpeedCProgress;

	public GameObject SCUnmaxed;

	public GameObject SCMaxed;

	public UILabel UIPiggyLabel;

	public UISlicedSprite PiggyCProgress;

	public GameObject PCUnmaxed;

	public GameObject PCMaxed;

	public GameObject CoinDoubleBought1;

	public GameObject CoinDoubleBought2;

	public GameObject CoinDoubleNot1;

	public GameObject CoinDoubleNot2;

	public GameObject StartBundl;

	public GameObject StartBundlNot;

	public GameObject AdRemoveBought;

	public GameObject AdRemoveBoughtNot;

	public GameObject AdRemoveBoughtS;

	public GameObject AdRemoveBoughtNotS;

	public UILabel CDUL1;

	public UILabel CDUL0;

	public UILabel CDUL2;

	public UILabel CDUL3;

	public UILabel CDUL4;

	public UILabel CDUL5;

	public UILabel CDUL6;

	public UILabel CDULC;

	public UILabel CDULAR;

	public UILabel CDULARS;

	public UILabel CDULSC1;

	public UILabel CDULSC2;

	public UILabel CDULSC3;

	public UILabel MAUL;

	public UILabel PAUL;

	public GameObject FBBaconOverlay;

	public UISprite[] Days;

	public GameObject[] DaysOkay;

	public UIAtlas UIAtlasGUI;

	/// <summary>
	/// Zero-based index of the last daily cell counted as done: DailyLvl - 1, clamped to at most 4
	/// before the calendar is painted.
	/// </summary>
	private int DailyLvlRem;

	public UILabel AmountOfBallsGiven;

	public GameObject DailyInc;

	public GameObject DailyCom;

	public GameObject DailyDC;

	public UISprite[] MissionProgess;

	public UILabel[] MissionTypeText;

	public UILabel[] MissionDescription;

	public UILabel[] MissionCounter;

	public UISprite[] MissionProgessB;

	public UILabel[] MissionTypeTextB;

	public UILabel[] MissionDescriptionB;

	public UILabel[] MissionCounterB;

	public GameObject Star21B;

	public GameObject Star22B;

	public GameObject Star23B;

	public GameObject Mish1Inc;

	public GameObject Mish1Com;

	public GameObject Mish2Inc;

	public GameObject Mish2Com;

	public GameObject Mish3Inc;

	public GameObject Mish3Com;

	public GameObject StarShown1;

	public GameObject StarShown2;

	public GameObject StarShown3;

	public GameObject StarShown4;

	public GameObject StarShown5;

	public GameObject StarShown1I;

	public GameObject StarShown2I;

	public GameObject StarShown3I;

	public GameObject StarShown4I;

	public GameObject StarShown5I;

	public UILabel RankNumB;

	public GameObject[] CostToDisable;

	public UISprite[] MissionBuyButtons;

	public GameObject AboutUsPanel;

	/// <summary>
	/// True while the about panel is shown; it also blocks interstitial ads and takes its own
	/// branch in CloseClicked.
	/// </summary>
	private bool AboutOn = false;

	/// <summary>
	/// The first SOUNDTOGGLE call only sets this and leaves the sound unchanged; every later call
	/// toggles.
	/// </summary>
	private bool audioWork = false;

	public UISprite audioSprite;

	public UICheckbox UICB;

	public UISprite pushSprite;

	public UICheckbox UIPB;

	/// <summary>
	/// Same pattern as audioWork, for the push-notification toggle.
	/// </summary>
	private bool noticeWork = false;

	/// <summary>
	/// Raised elsewhere when a daily challenge is finished; FixedUpdate consumes it once and clears
	/// it.
	/// </summary>
	public static bool completedDaily = false;

	/// <summary>
	/// Menu camera pose saved by PlayClicked just before the intro camera animation plays.
	/// </summary>
	public static Vector3 GCamVec = new Vector3(0f, 0f, 0f);

	public static Vector3 GCamRot = new Vector3(0f, 0f, 0f);

	/// <summary>
	/// Raised elsewhere to restart the wheel animations and the spring pop; FixedUpdate clears it
	/// after acting.
	/// </summary>
	public static bool RestartCheck = false;

	/// <summary>
	/// Latches the gameplay handoff in FixedUpdate so it runs only once per run even though the
	/// camera stays idle afterwards.
	/// </summary>
	public static bool StartGameAfterCam = false;

	public TweenPosition TWP1;

	public TweenPosition TWP2;

	public TweenPosition TWP3;

	public TweenScale TS1;

	/// <summary>
	/// Latches that keep FixedUpdate from repeating the owned-state swap of the coin doubler and ad
	/// remover widgets every step.
	/// </summary>
	private bool SetCoinDOwn = false;

	private bool SetAdOwn = false;

	/// <summary>
	/// False for the first half second after Start; PlayClicked and the briefing star and mission
	/// view do nothing until CanPlayTrue sets it.
	/// </summary>
	private bool CanPlay = false;

	public GameObject TapToPlay;

	/// <summary>
	/// Coin prices set elsewhere; the Buy methods compare them with GameMemory.ReadCoin and pass
	/// any shortfall to CoinDifference.
	/// </summary>
	public static int PigCost;

	public static int SkipmissionCost;

	public static int UpgradeCowCost;

	public static int ZapperCost;

	public static int AmmoCrateCost;

	public GameObject MissionsPanelProgress;

	public GameObject MissionsPanelDone;

	public SpringPanel ShopSpring;

	public SpringPanel StoreSpring;

	public UILabel BaconCountLabel;

	public GameObject BaconCOn;

	public GameObject BaconCOff;

	public GameObject NotifierFriends;

	public GameObject NotifierCar;

	public GameObject NotifierChar;

	/// <summary>
	/// Each remembers that its notifier was raised for one coin threshold, so opening the matching
	/// panel later marks that threshold as seen.
	/// </summary>
	private bool disableC1 = false;

	private bool disableC2 = false;

	private bool disableC3 = false;

	private bool disableC4 = false;

	private bool disableW1 = false;

	private bool disableW2 = false;

	private bool disableW3 = false;

	/// <summary>
	/// Gate for interstitial ads: cleared whenever an ad is tried, and set again by OnEnable, by
	/// the first non-tutorial play and by ResetCB five seconds after an attempt.
	/// </summary>
	public static bool SetCB = false;

	public bool hideMouse = false;

	/// <summary>
	/// Turn rate of the menu vehicle; FixedUpdate rotates it by Speed * -0.02 degrees per fixed
	/// step, so Speed 50 gives -1 degree per step.
	/// </summary>
	public static float Speed = 0f;

	/// <summary>
	/// Set when FixedUpdate starts the start-screen ad check, so it runs once per menu visit;
	/// MenuHasIn clears it again.
	/// </summary>
	public static bool onIn;

	public GameMemory GMM;

	public GameObject AFBLiked;

	public GameObject BFBLiked;

	public GameObject AFBLikedF;

	public GameObject BFBLikedF;

	public GameObject AFBunLiked;

	public GameObject BFBunLiked;

	public GameObject AFBunLikedF;

	public GameObject BFBunLikedF;

	/// <summary>
	/// When set, the next FixedUpdate adds 1,000,000 coins once and clears it.
	/// </summary>
	public bool getGoldOnce = false;

	/// <summary>
	/// Raised elsewhere to ask for the rate prompt; it also suppresses the start-screen ad in
	/// OnEnable and MenuHasIn.
	/// </summary>
	public static bool ShowRatePOP = false;

	/// <summary>
	/// Armed by OnEnable and consumed by FixedUpdate to try one interstitial when the menu appears.
	/// </summary>
	public static bool StartScreenAd = false;

	private int CurDailyLvl = 0;

	/// <summary>
	/// Static, so the menu registers itself with the AndroidBuy on the "PreItemLoad" object only
	/// once per app session, however often this scene loads.
	/// </summary>
	private static bool SetStoreOnce = false;

	public GameObject BriefingShow;

	public GameObject MenuAnchOptions;

	public GameObject MenuAnchButtom;

	public GameObject MenuAnchClouds;

	public GameObject MechAnchLogo;

	public GameObject MechTapPlay;

	public CritterSystem CS;

	public PanelSelecedTest PSTscript;

	public PanelSelecedChar PSCscript;

	public UISprite MissionRankBG;

	public UISprite BriefRankBG;

	public GameObject RankSheep;

	public GameObject TapToCon;

	public GameObject HitBoxB;

	public GameObject CloseMishB;

	public GameObject MishStar1;

	public GameObject MishStar2;

	public GameObject MishStar3;

	public GameObject MishStar4;

	public GameObject MishStar5;

	public TweenPosition TWADP;

	public GameObject WatchAdShot;

	public GameObject AdWag;

	public GameObject AdCar;

	public GameObject AdTrain;

	public GameObject AdTank;

	public SpringPanel MissionSpring;

	/// <summary>
	/// Set by FreeVid before the rewarded video plays; read elsewhere.
	/// </summary>
	public static bool VungleMoney = false;

	public bool Quitting = false;

	public GameObject QuitMenu;

	public GameObject Cam3D;

	public GameObject NoTokensOBJ;

	public GameObject BaconGetOL;

	/// <summary>
	/// True while the mission view opened by ViewMish is shown; it blocks ads and makes
	/// CloseClicked route to CloseMish.
	/// </summary>
	public bool ViewMishBool;

	/// <summary>
	/// True while the pre-run briefing is up; cleared when play starts, on enable and in the
	/// view-only mission mode.
	/// </summary>
	public bool ShowBreif = false;

	public FBListener FBLS;

	public GameObject GoogleSignIn;

	public GameObject AchievementIcon;

	public GameObject LeaderboardIcon;

	public GameObject GameCenterIcon;

	public GameObject NewDailyIcon;

	/// <summary>
	/// Set when the app is paused; the next TryShow clears it instead of showing an ad, so coming
	/// back from the background skips one interstitial.
	/// </summary>
	private bool dontShowAdReturn;

	public GameObject Cam1D;

	public GameObject Cam2D;

	public GameObject CamSD;

	public Movement MVMT;

	public GameObject ShowRewardVidObj;

	public AndroidBuy ABY;

	private AssetBundle GuiMenuAB;

	private GameObject GOMainAsset;

	/// <summary>
	/// Set in Start so the first MenuHasIn call after loading shows no ad; every MenuHasIn call
	/// clears it at its end.
	/// </summary>
	private bool dontShowAdOnStart;

	private string TmpDealSku;

	private bool isPaused;

	/// <summary>
	/// Last tag handed to TryCache (or "MenuIn" from MenuHasIn); tryPingCache restores HasInternet
	/// only while it is non-empty.
	/// </summary>
	private string CacheString;

	/// <summary>
	/// BLFB and ACFB record which like action was requested, so tryPingShow can repeat it once a
	/// ping has finished.
	/// </summary>
	private bool BLFB = false;

	private bool ACFB = false;

	/// <summary>
	/// Shows the pre-run briefing: hides the ad images and menu anchors, picks the vehicle image
	/// and league background, and, when CanPlay is set and no run has started, fills the star row
	/// and the three mission bars. In tutorial mode it skips all of this and starts the run at once
	/// through PlayClicked.
	/// </summary>
	private void Breafing()
	{
		ShowBreif = true;
		AdWag.SetActive(false);
		AdCar.SetActive(false);
		AdTank.SetActive(false);
		AdTrain.SetActive(false);
		CloseMishB.SetActive(false);
		TapToCon.SetActive(true);
		HitBoxB.SetActive(true);
		if (GameMemory.TUTORIALENABLED == 1)
		{
			PlayClicked();
			return;
		}
		WatchAdShot.SetActive(true);
		TWADP.Reset();
		TWADP.enabled = true;
		TWADP.Play(true);
		// LastWagonUsed 0 to 3 selects one of the four vehicle images; any other value leaves all
		// four hidden.
		if (GameMemory.LastWagonUsed == 0)
		{
			AdWag.SetActive(true);
		}
		else if (GameMemory.LastWagonUsed == 1)
		{
			AdTank.SetActive(true);
		}
		if (GameMemory.LastWagonUsed == 2)
		{
			AdTrain.SetActive(true);
		}
		if (GameMemory.LastWagonUsed == 3)
		{
			AdCar.SetActive(true);
		}
		// League 1 and other values keep whatever sprite the briefing background already has.
		if (GameMemory.CurrentLeague == 2)
		{
			BriefRankBG.spriteName = "League 2";
		}
		if (GameMemory.CurrentLeague == 3)
		{
			BriefRankBG.spriteName = "League 3";
		}
		if (GameMemory.CurrentLeague == 4)
		{
			BriefRankBG.spriteName = "League 4";
		}
		BriefingScale.Reset();
		BriefingScale.enabled = true;
		MenuAnchOptions.SetActive(false);
		MenuAnchButtom.SetActive(false);
		MenuAnchClouds.SetActive(false);
		MechAnchLogo.SetActive(false);
		MechTapPlay.SetActive(false);
		// Filled star objects stand for earned stars and the "I" objects for the rest; for
		// CurrentStars 3 that is StarShown1 to 3 plus StarShown4I and 5I. A value outside 0 to 5
		// leaves all ten hidden.
		if (CanPlay && !StartGame)
		{
			StarShown1.SetActive(false);
			StarShown2.SetActive(false);
			StarShown3.SetActive(false);
			StarShown4.SetActive(false);
			StarShown5.SetActive(false);
			StarShown1I.SetActive(false);
			StarShown2I.SetActive(false);
			StarShown3I.SetActive(false);
			StarShown4I.SetActive(false);
			StarShown5I.SetActive(false);
			if (GameMemory.CurrentStars == 1)
			{
				StarShown1.SetActive(true);
				StarShown2I.SetActive(true);
				StarShown3I.SetActive(true);
				StarShown4I.SetActive(true);
				StarShown5I.SetActive(true);
			}
			else if (GameMemory.CurrentStars == 2)
			{
				StarShown1.SetActive(true);
				StarShown2.SetActive(true);
				StarShown3I.SetActive(true);
				StarShown4I.SetActive(true);
				StarShown5I.SetActive(true);
			}
			else if (GameMemory.CurrentStars == 3)
			{
				StarShown1.SetActive(true);
				StarShown2.SetActive(true);
				StarShown3.SetActive(true);
				StarShown4I.SetActive(true);
				StarShown5I.SetActive(true);
			}
			else if (GameMemory.CurrentStars == 4)
			{
				StarShown1.SetActive(true);
				StarShown2.SetActive(true);
				StarShown3.SetActive(true);
				StarShown4.SetActive(true);
				StarShown5I.SetActive(true);
			}
			else if (GameMemory.CurrentStars == 5)
			{
				StarShown1.SetActive(true);
				StarShown2.SetActive(true);
				StarShown3.SetActive(true);
				StarShown4.SetActive(true);
				StarShown5.SetActive(true);
			}
			else if (GameMemory.CurrentStars == 0)
			{
				StarShown1I.SetActive(true);
				StarShown2I.SetActive(true);
				StarShown3I.SetActive(true);
				StarShown4I.SetActive(true);
				StarShown5I.SetActive(true);
			}
			RankNumB.text = GameMemory.CurrentMissionBonus.ToString();
			int[] progress = Missionsets.GetProgress();
			int[] startPoints = Missionsets.GetStartPoints();
			int[] amountNeeded = Missionsets.AmountNeeded;
			List<Missionsets.MissionTypes> missions = Missionsets.GetMissions();
			for (int index = 0; index < 3; index++)
			{
				// Progress counts from the mission's start point and is clamped to 0..needed for
				// the label; for example, progress 130, start 100 and needed 50 shows "30/50".
				int done = progress[index] - startPoints[index];
				if (done < 0)
				{
					done = 0;
				}
				if (done > amountNeeded[index])
				{
					done = amountNeeded[index];
				}
				string counterText = done + "/" + amountNeeded[index];
				MissionDescriptionB[index].text = Missionsets.MissionDescripText[index];
				MissionTypeTextB[index].text = Missionsets.MissionTexts[index];
				// The fill ratio is taken from the unclamped difference and is only clamped to
				// 0..1 further down; with the numbers above it is 30 / 50 = 0.6.
				float fill = (float)(progress[index] - startPoints[index]) / (float)amountNeeded[index];
				// Points-scored missions ignore the start point: the label shows raw progress,
				// capped at "needed/needed", and the fill is progress / needed.
				if (missions[index] == Missionsets.MissionTypes.PointsScored)
				{
					counterText = progress[index] + "/" + amountNeeded[index];
					if (progress[index] > amountNeeded[index])
					{
						counterText = amountNeeded[index] + "/" + amountNeeded[index];
					}
					fill = (float)progress[index] / (float)amountNeeded[index];
				}
				MissionCounterB[index].text = counterText;
				if (fill >= 1f)
				{
					fill = 1f;
				}
				// At zero fill the bar sprite is disabled so no sliver of it is drawn.
				if (fill <= 0f)
				{
					fill = 0f;
					MissionProgessB[index].enabled = false;
				}
				else
				{
					MissionProgessB[index].enabled = true;
				}
				// A full bar turns green and shows the completed marker; in both cases the extra
				// star for each mission appears only when its StarsByMis value is 2.
				if (fill == 1f)
				{
					MissionProgessB[index].spriteName = "IG_Panel_ProgressFillGreen";
					if (index == 0)
					{
						Mish1Inc.SetActive(false);
						Star21B.SetActive(false);
						if (GameMemory.StarsByMis1 == 2)
						{
							Star21B.SetActive(true);
						}
						Mish1Com.SetActive(true);
					}
					if (index == 1)
					{
						Mish2Inc.SetActive(false);
						Star22B.SetActive(false);
						if (GameMemory.StarsByMis2 == 2)
						{
							Star22B.SetActive(true);
						}
						Mish2Com.SetActive(true);
					}
					if (index == 2)
					{
						Mish3Inc.SetActive(false);
						Star23B.SetActive(false);
						if (GameMemory.StarsByMis3 == 2)
						{
							Star23B.SetActive(true);
						}
						Mish3Com.SetActive(true);
					}
				}
				else
				{
					MissionProgessB[index].spriteName = "img_ProgressBarFill";
					if (index == 0)
					{
						Mish1Inc.SetActive(false);
						Mish1Com.SetActive(false);
						Star21B.SetActive(false);
						if (GameMemory.StarsByMis1 == 2)
						{
							Star21B.SetActive(true);
						}
						Mish1Inc.SetActive(true);
					}
					if (index == 1)
					{
						Mish2Inc.SetActive(false);
						Mish2Com.SetActive(false);
						Star22B.SetActive(false);
						if (GameMemory.StarsByMis2 == 2)
						{
							Star22B.SetActive(true);
						}
						Mish2Inc.SetActive(true);
					}
					if (index == 2)
					{
						Mish3Inc.SetActive(false);
						Mish3Com.SetActive(false);
						Star23B.SetActive(false);
						if (GameMemory.StarsByMis3 == 2)
						{
							Star23B.SetActive(true);
						}
						Mish3Inc.SetActive(true);
					}
				}
				// The bar's full width is 104 units, so a fill of 0.6 gives a width of 62.4.
				MissionProgessB[index].transform.localScale = new Vector3(104f * fill, 10f, 0f);
			}
			BriefingScale.Play(true);
			BriefingShow.SetActive(true);
		}
	}

	/// <summary>
	/// Shows the about panel; CloseClicked hides it again through AboutOn.
	/// </summary>
	private void AboutUs()
	{
		AboutUsPanel.SetActive(true);
		AboutOn = true;
	}

	/// <summary>
	/// Opens the shop first and hides the missions panel 0.02 seconds later through FMTSInvoke.
	/// </summary>
	private void FromMissionToShop()
	{
		ShopClicked();
		Invoke("FMTSInvoke", 0.02f);
	}

	private void FMTSInvoke()
	{
		Missions.SetActive(false);
		MissionsB = false;
	}

	private void AboutURL()
	{
		Application.OpenURL("http://www.studio.example/BlockAmok/Sources/");
	}

	private void PrivacyURL()
	{
		Application.OpenURL("http://www.studio.example/BlockAmok/Privacy/");
	}

	/// <summary>
	/// Also hides the mouse cursor when hideMouse is set, and arms the half-second CanPlay delay.
	/// </summary>
	private void Start()
	{
		dontShowAdOnStart = true;
		if (hideMouse)
		{
			Screen.showCursor = false;
		}
		if (!SetStoreOnce)
		{
			SetStoreOnce = true;
			if (GameObject.Find("PreItemLoad") != null)
			{
				// Gives the persistent AndroidBuy a reference to this menu, guarded by the null
				// check because the object may be absent.
				GameObject.Find("PreItemLoad").GetComponent<AndroidBuy>().GNM = base.GetComponent<GUINGUIMENU>();
			}
		}
		Invoke("CanPlayTrue", 0.5f);
	}

	private void CanPlayTrue()
	{
		CanPlay = true;
	}

	/// <summary>
	/// Raises or clears the character, vehicle and friends notifiers from coin thresholds. For each
	/// threshold not yet marked seen in PlayerPrefs, coins above it with the matching panel closed
	/// show the notifier; once that panel is open, the threshold is stored as seen and the notifier
	/// is hidden. The 2000 and 20000 character checks share one else-if chain, so with 25000 coins
	/// and nothing seen only the 2000 check acts until it is marked seen; the next call then
	/// reaches the 20000 check.
	/// </summary>
	private void CheckNotes()
	{
		if (GameMemory.ReadCoin() > 2000 && PlayerPrefs.GetInt("ShownOffS1") == 0 && !GearB)
		{
			NotifierChar.SetActive(true);
			disableC1 = true;
		}
		else if (PlayerPrefs.GetInt("ShownOffS1") == 0 && disableC1 && GearB)
		{
			GameMemory.ShownOffS1 = 0;
			PlayerPrefs.SetInt("ShownOffS1", 1);
			NotifierChar.SetActive(false);
		}
		else if (GameMemory.ReadCoin() > 20000 && PlayerPrefs.GetInt("ShownOffS2") == 0 && !GearB)
		{
			NotifierChar.SetActive(true);
			disableC2 = true;
		}
		else if (PlayerPrefs.GetInt("ShownOffS2") == 0 && disableC2 && GearB)
		{
			GameMemory.ShownOffS2 = 0;
			PlayerPrefs.SetInt("ShownOffS2", 1);
			NotifierChar.SetActive(false);
		}
		if (GameMemory.ReadCoin() > 250000 && PlayerPrefs.GetInt("ShownOffS3") == 0 && !GearB)
		{
			NotifierChar.SetActive(true);
			disableC3 = true;
		}
		else if (PlayerPrefs.GetInt("ShownOffS3") == 0 && disableC3 && GearB)
		{
			GameMemory.ShownOffS3 = 0;
			PlayerPrefs.SetInt("ShownOffS3", 1);
			NotifierChar.SetActive(false);
		}
		if (GameMemory.ReadCoin() > 40000 && PlayerPrefs.GetInt("ShownOffC1") == 0 && !TrainB)
		{
			NotifierCar.SetActive(true);
			disableW1 = true;
		}
		else if (PlayerPrefs.GetInt("ShownOffC1") == 0 && disableW1 && TrainB)
		{
			GameMemory.ShownOffC1 = 1;
			PlayerPrefs.SetInt("ShownOffC1", 1);
			NotifierCar.SetActive(false);
		}
		if (GameMemory.ReadCoin() > 100000 && PlayerPrefs.GetInt("ShownOffC2") == 0 && !TrainB)
		{
			NotifierCar.SetActive(true);
			disableW2 = true;
		}
		else if (PlayerPrefs.GetInt("ShownOffC2") == 0 && disableW2 && TrainB)
		{
			GameMemory.ShownOffC2 = 1;
			PlayerPrefs.SetInt("ShownOffC2", 1);
			NotifierCar.SetActive(false);
		}
		if (GameMemory.ReadCoin() > 500000 && PlayerPrefs.GetInt("ShownOffC3") == 0 && !TrainB)
		{
			NotifierCar.SetActive(true);
			disableW3 = true;
		}
		else if (PlayerPrefs.GetInt("ShownOffC3") == 0 && disableW3 && TrainB)
		{
			GameMemory.ShownOffC3 = 1;
			PlayerPrefs.SetInt("ShownOffC3", 1);
			NotifierCar.SetActive(false);
		}
		// The friends notifier appears when FriendsScript knows more IDs than FriendList; this
		// method never hides it.
		if (FriendsScript.IDlist.Count > FriendList.ListOfIDs.Count)
		{
			NotifierFriends.SetActive(true);
		}
	}

	/// <summary>
	/// Tries one interstitial when the menu first appears. All the listed conditions must hold, and
	/// dontShowAdOnStart blocks the first call after Start. When the outer check passes, onIn and
	/// SetCB are cleared and ResetCB is scheduled in five seconds whether or not an ad was shown;
	/// the inner check also keeps the ad off while the daily run, store, options, about, no-tokens
	/// or mission view is active.
	/// </summary>
	private void MenuHasIn()
	{
		if (!ShowRatePOP && !StartGame && !GameStarted && SetCB && GameMemory.CanShowAds == 1 && onIn && Loads.HasInternet && !dontShowAdOnStart)
		{
			onIn = false;
			SetCB = false;
			CacheString = "MenuIn";
			if (!dontShowAdReturn && !Placement.PlayDaily && !StoreB && !OptionsB && !AboutOn && !NoTokensOBJ.activeSelf && !ViewMishBool)
			{
				TryShow();
			}
			Invoke("ResetCB", 5f);
		}
		dontShowAdOnStart = false;
	}

	/// <summary>
	/// On pause it sets dontShowAdReturn so the next ad attempt is skipped; on resume it refreshes
	/// the sign-in icons after five seconds.
	/// </summary>
	private void OnApplicationPause(bool pauseStatus)
	{
		isPaused = pauseStatus;
		if (!isPaused)
		{
			Invoke("Recheck", 5f);
		}
		else
		{
			dontShowAdReturn = true;
		}
	}

	/// <summary>
	/// Syncs the sign-in button and the achievement and leaderboard icons with AndroidIsSignedIn;
	/// values other than 0 or 1 leave them as they are.
	/// </summary>
	private void Recheck()
	{
		if (GameMemory.AndroidIsSignedIn == 1)
		{
			GoogleSignIn.SetActive(false);
			AchievementIcon.SetActive(true);
			LeaderboardIcon.SetActive(true);
		}
		else if (GameMemory.AndroidIsSignedIn == 0)
		{
			GoogleSignIn.SetActive(true);
			AchievementIcon.SetActive(false);
			LeaderboardIcon.SetActive(false);
		}
	}

	/// <summary>
	/// Opens the leaderboard when signed in; otherwise it starts Play Games sign-in instead.
	/// </summary>
	private void ShowLeaderBoard()
	{
		if (GameMemory.AndroidIsSignedIn == 1)
		{
			PlayGameServices.showLeaderboard("LEADERBOARD_ID_PLACEHOLDER");
		}
		else
		{
			PlayGameServices.authenticate();
		}
	}

	/// <summary>
	/// Shows the signed-in icons immediately after asking Play Games to authenticate; Recheck ten
	/// seconds later resets them from AndroidIsSignedIn.
	/// </summary>
	private void GoogleOn()
	{
		PlayGameServices.authenticate();
		GoogleSignIn.SetActive(false);
		AchievementIcon.SetActive(true);
		LeaderboardIcon.SetActive(true);
		Invoke("Recheck", 10f);
	}

	/// <summary>
	/// Runs each time the menu object is activated, including after the handoff in FixedUpdate has
	/// deactivated it. It reloads the reward-video and tutorial flags from PlayerPrefs, refreshes
	/// notifiers, arms SetCB and StartScreenAd (unless a rate prompt is pending), unmutes the music
	/// and restores the menu layout.
	/// </summary>
	private void OnEnable()
	{
		GameMemory.ShowRewardVid = PlayerPrefs.GetInt("ShowRewardVid", 1);
		GameMemory.TUTORIALENABLED = PlayerPrefs.GetInt("TUTORIALENABLED", 1);
		if (GameMemory.ShowRewardVid == 1 && GameMemory.TUTORIALENABLED == 0)
		{
			ShowRewardVidObj.SetActive(true);
		}
		else
		{
			ShowRewardVidObj.SetActive(false);
		}
		ShowBreif = false;
		Report.Instance.CustomVariables["Time played so far"] = Time.timeSinceLevelLoad.ToString();
		CheckNotes();
		SetCB = true;
		StartScreenAd = true;
		if (ShowRatePOP)
		{
			StartScreenAd = false;
		}
		Music.UNMuffleMusic();
		Music.UnMuteMusic();
		Input.multiTouchEnabled = false;
		// During the tutorial the menu anchors and sign-in controls are left as they are.
		if (GameMemory.TUTORIALENABLED == 0)
		{
			if (GameMemory.AndroidIsSignedIn == 1)
			{
				GoogleSignIn.SetActive(false);
				AchievementIcon.SetActive(true);
				LeaderboardIcon.SetActive(true);
			}
			else
			{
				AchievementIcon.SetActive(false);
				LeaderboardIcon.SetActive(false);
				GoogleSignIn.SetActive(true);
			}
			MenuAnchOptions.SetActive(true);
			MenuAnchButtom.SetActive(true);
			MenuAnchClouds.SetActive(true);
			MechAnchLogo.SetActive(true);
			MechTapPlay.SetActive(true);
		}
		GameMemory.DailyCompleted = PlayerPrefs.GetInt("DailyCompleted", 0);
		// The new-daily icon shows while today's daily is not completed; values other than 0 or 1
		// leave it unchanged.
		if (GameMemory.DailyCompleted == 0)
		{
			NewDailyIcon.SetActive(true);
		}
		else if (GameMemory.DailyCompleted == 1)
		{
			NewDailyIcon.SetActive(false);
		}
		Invoke("checkSignIn", 0.5f);
	}

	/// <summary>
	/// Only ever downgrades the stored sign-in flag: if the Play Games plugin reports no session,
	/// it stores 0; it never stores 1 here.
	/// </summary>
	private void checkSignIn()
	{
		if (!PlayGameServices.isSignedIn())
		{
			GameMemory.AndroidIsSignedIn = 0;
			PlayerPrefs.SetInt("AndroidIsSignedIn", 0);
		}
		if (GameMemory.AndroidIsSignedIn == 1)
		{
			GoogleSignIn.SetActive(false);
			AchievementIcon.SetActive(true);
			LeaderboardIcon.SetActive(true);
		}
		else
		{
			AchievementIcon.SetActive(false);
			LeaderboardIcon.SetActive(false);
			GoogleSignIn.SetActive(true);
		}
	}

	/// <summary>
	/// Polls the static flags set by this class and by other scripts, acting on each one once; the
	/// order matters because the StartGame step sets GameStarted, which the handoff step below
	/// needs.
	/// </summary>
	private void FixedUpdate()
	{
		if (getGoldOnce)
		{
			getGoldOnce = false;
			GameMemory.GetCoin(1000000);
		}
		// GoldDoubleBought 2 swaps the coin-doubler widgets to their second state, once.
		if (!SetCoinDOwn && GameMemory.GoldDoubleBought == 2)
		{
			SetCoinDOwn = true;
			CoinDoubleNot1.SetActive(false);
			CoinDoubleNot2.SetActive(true);
			CoinDoubleBought1.SetActive(false);
			CoinDoubleBought2.SetActive(true);
		}
		if (!SetAdOwn && GameMemory.AdBoughtAway == 1)
		{
			SetAdOwn = true;
			AdRemoveBoughtNot.SetActive(false);
			AdRemoveBoughtNotS.SetActive(false);
			AdRemoveBought.SetActive(true);
			AdRemoveBoughtS.SetActive(true);
		}
		// The daily reward is granted once: DailyRewardGiven latches it, and only a streak above 4
		// grants the golden piggy, with the start-screen ad suppressed for that visit.
		if (completedDaily)
		{
			if (!GameMemory.DailyRewardGiven)
			{
				GameMemory.DailyRewardGiven = true;
				if (GameMemory.DailyLvl > 4)
				{
					StartScreenAd = false;
					GetSuperPiggy();
				}
			}
			completedDaily = false;
		}
		// Rotates the menu vehicle around the world origin until a run starts.
		if (!GameStarted)
		{
			WagonToMoveMenu.transform.RotateAround(Vector3.zero, Vector3.up, Speed * -0.02f);
		}
		// One-time switch from "start requested" to "started", which also freezes the wheel
		// animations.
		if (StartGame && !GameStarted && !GameStarted)
		{
			GameStarted = true;
			if (AnimWheels)
			{
				if (Wheel1 != null)
				{
					Wheel1.Stop();
				}
				if (Wheel2 != null)
				{
					Wheel2.Stop();
				}
				if (Wheel3 != null)
				{
					Wheel3.Stop();
				}
				if (Wheel4 != null)
				{
					Wheel4.Stop();
				}
			}
		}
		// Hands over to gameplay once the intro camera animation has finished: resets the per-run
		// counters, swaps this camera for the GUI camera, enables Movement and finally deactivates
		// the menu object, so this must be the last step of the block.
		if (GameStarted && !GUINGUIMENU.Cam.gameObject.GetComponent<Animation>().isPlaying && !StartGameAfterCam)
		{
			if (GameMemory.TUTORIALENABLED == 1)
			{
				Tutorial.StartTut();
			}
			WagonChosen.CurCharHold.SetActive(false);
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
			base.camera.enabled = false;
			StartGameAfterCam = true;
			GUICAM.gameObject.SetActive(true);
			GameMemory.CurrentRound = 0;
			WagonToMoveMenu.GetComponent<Movement>().enabled = true;
			if (GameMemory.TUTORIALENABLED == 0)
			{
				TalkingSheep.SendSheepIn(TalkingSheep.TalkCases.Intro);
			}
			Input.multiTouchEnabled = true;
			base.gameObject.SetActive(false);
		}
		// Restarts the wheel animations: for a train they play backwards at speed -1, otherwise at
		// TrainAnim.animSpeed.
		if (RestartCheck)
		{
			RestartCheck = false;
			if (AnimWheels)
			{
				if (Wheel1 != null)
				{
					if (WagonChosen.TrainSelected)
					{
						Wheel1[Wheel1.clip.name].speed = -1f;
					}
					else
					{
						Wheel1[Wheel1.clip.name].speed = TrainAnim.animSpeed;
					}
					Wheel1.Play();
				}
				if (Wheel2 != null)
				{
					if (WagonChosen.TrainSelected)
					{
						Wheel2[Wheel2.clip.name].speed = -1f;
					}
					else
					{
						Wheel2[Wheel2.clip.name].speed = TrainAnim.animSpeed;
					}
					Wheel2.Play();
				}
				if (Wheel3 != null)
				{
					if (WagonChosen.TrainSelected)
					{
						Wheel3[Wheel3.clip.name].speed = -1f;
					}
					else
					{
						Wheel3[Wheel3.clip.name].speed = TrainAnim.animSpeed;
					}
					Wheel3.Play();
				}
				if (Wheel4 != null)
				{
					if (WagonChosen.TrainSelected)
					{
						Wheel4[Wheel4.clip.name].speed = -1f;
					}
					else
					{
						Wheel4[Wheel4.clip.name].speed = TrainAnim.animSpeed;
					}
					Wheel4.Play();
				}
			}
			ResetSpring.ScalePop();
		}
		// Start-screen ad check, once per menu visit; both branches need internet and differ only
		// in clearing startAd.
		if (!onIn && !StartGame && !GameStarted && StartScreenAd && !startAd && Loads.HasInternet)
		{
			StartScreenAd = false;
			onIn = true;
			MenuHasIn();
		}
		else if (!onIn && !StartGame && !GameStarted && StartScreenAd && startAd && Loads.HasInternet)
		{
			StartScreenAd = false;
			startAd = false;
			onIn = true;
			MenuHasIn();
		}
		// Shows the rate panel once per ShowRatePOP request unless the player has already chosen
		// to rate (ShowNoRate).
		if (!StartGame && !GameStarted && ShowRatePOP && PlayerPrefs.GetInt("ShowNoRate") == 0)
		{
			ShowRatePOP = false;
			ShowRatePanel();
		}
	}

	/// <summary>
	/// Hides the view-only mission panel and restores the tap-to-continue controls.
	/// </summary>
	private void CloseMish()
	{
		ViewMishBool = false;
		TapToCon.SetActive(true);
		HitBoxB.SetActive(true);
		BriefingShow.SetActive(false);
	}

	/// <summary>
	/// Reuses Breafing to fill the mission panel, then turns it into a view-only screen: no ad
	/// button, a close button instead of tap-to-continue, and ShowBreif cleared so it does not
	/// count as a pre-run briefing.
	/// </summary>
	private void ViewMish()
	{
		ViewMishBool = true;
		Breafing();
		ShowBreif = false;
		WatchAdShot.SetActive(false);
		CloseMishB.SetActive(true);
		TapToCon.SetActive(false);
		HitBoxB.SetActive(false);
	}

	/// <summary>
	/// Starts the daily challenge only when server time is known: saves the current vehicle, forces
	/// vehicle 0, sets daily mode and takes the shot count from the module that DailyClicked
	/// loaded, so DailyClicked must run first.
	/// </summary>
	private void PlayDaily()
	{
		if (GameMemory.IsConnectedTime)
		{
			Report.Instance.ReportEvent("Daily Started: " + GameMemory.CurrentDailyDay + " Combo " + GameMemory.DailyLvl);
			GameMemory.SaveDailyWagon(GameMemory.LastWagonUsed);
			WagonChosen.SetWagon(0);
			Placement.SavedDaily = null;
			Placement.PlayDaily = true;
			Movement.ShotsAvailable = Placement.DailySingleModule.GetComponent<DailyModuleInfo>().BallAmount;
			DailyB = false;
			Daily.SetActive(false);
			PlayClicked();
		}
	}

	/// <summary>
	/// Flips the sound setting and mirrors the new state in the checkbox sprite and its
	/// startsChecked value.
	/// </summary>
	private void SOUNDTOGGLE()
	{
		if (audioWork)
		{
			GameMemory.SOUNDTOGGLE();
			if (GameMemory.SOUNDSTATE != 1)
			{
				Report.Instance.ReportEvent("Audio Clicked OFF Menu");
				audioSprite.alpha = 0f;
				UICB.startsChecked = false;
			}
			else
			{
				audioSprite.alpha = 1f;
				Report.Instance.ReportEvent("Audio Clicked ON Menu");
				UICB.startsChecked = true;
			}
		}
		audioWork = true;
	}

	/// <summary>
	/// Logs the reset and hands it to GameMemory.RESETTUT.
	/// </summary>
	private void RESETTUTORIAL()
	{
		Report.Instance.ReportEvent("Tutorial Reset");
		GameMemory.RESETTUT();
	}

	/// <summary>
	/// Same pattern as SOUNDTOGGLE for push notifications, routed through the GameMemory instance.
	/// </summary>
	private void PUSHNOT()
	{
		if (noticeWork)
		{
			GMM.PUSHNOTICE();
			if (GameMemory.PUSHNOTIFICATION != 1)
			{
				pushSprite.alpha = 0f;
				UIPB.startsChecked = false;
			}
			else
			{
				pushSprite.alpha = 1f;
				UIPB.startsChecked = true;
			}
		}
		noticeWork = true;
	}

	/// <summary>
	/// Plays the menu elements out by swapping each tween's from and to in place and replaying it;
	/// because the swap is in place, every call flips the direction again. Outside the tutorial, or
	/// on a reset tutorial, all four tweens play; a first tutorial run (BestScore 0) moves only
	/// TS1.
	/// </summary>
	private void MoveOut()
	{
		if (GameMemory.TUTORIALENABLED == 0 || (GameMemory.TUTORIALENABLED == 1 && GameMemory.TuTReset == 1))
		{
			if (GameMemory.TuTReset == 1)
			{
				// The reset flag is used once and persisted as 0 so later runs take the normal
				// path.
				GameMemory.TuTReset = 0;
				PlayerPrefs.SetInt("TuTReset", GameMemory.TuTReset);
			}
			Vector3 from = TWP1.from;
			TWP1.from = TWP1.to;
			TWP1.to = from;
			from = TWP2.from;
			TWP2.from = TWP2.to;
			TWP2.to = from;
			from = TWP3.from;
			TWP3.from = TWP3.to;
			TWP3.to = from;
			from = TS1.from;
			TS1.from = TS1.to;
			TS1.to = from;
			TWP1.delay = 0f;
			TWP2.delay = 0f;
			TWP3.delay = 0f;
			TS1.delay = 0f;
			TWP1.method = UITweener.Method.BounceIn;
			TWP2.method = UITweener.Method.BounceIn;
			TWP3.method = UITweener.Method.BounceIn;
			TS1.method = UITweener.Method.EaseIn;
			TS1.duration = 0.5f;
			TWP1.Reset();
			TWP2.Reset();
			TWP3.Reset();
			TS1.Reset();
			TWP1.Play(true);
			TWP2.Play(true);
			TWP3.Play(true);
			TS1.Play(true);
		}
		else if (GameMemory.TUTORIALENABLED == 1 && GameMemory.BestScore == 0)
		{
			Vector3 from = TS1.from;
			TS1.from = TS1.to;
			TS1.to = from;
			TS1.delay = 0f;
			TS1.method = UITweener.Method.EaseIn;
			TS1.duration = 0.5f;
			TS1.Reset();
			TS1.Play(true);
		}
	}

	/// <summary>
	/// Starts a run. The per-run values at the top are reset on every call, even when the gate
	/// below refuses to start. The first non-tutorial play turns ads on and persists that choice.
	/// </summary>
	public void PlayClicked()
	{
		CheckingBlocks.PerfectStageCounter = 0;
		GameMemory.PowerShotDelay = 0;
		GameMemory.MetalZapDelay = 0;
		ProjActivation.PowerShotON = false;
		Loads.AdCounter = 5;
		if (CanPlay && !StartGame && !Placement.ExplodingNow)
		{
			Placement.CanShowAdAgain = false;
			PopUpNumberSystem.PopCam = Cam;
			BriefingShow.SetActive(false);
			ShowBreif = false;
			if (GameMemory.TUTORIALENABLED == 0 && GameMemory.CanShowAds == 0)
			{
				GameMemory.CanShowAds = 1;
				PlayerPrefs.SetInt("CanShowAds", 1);
				SetCB = true;
			}
			Music.MuteMusic();
			Music.UnMuteMusic();
			Music.PlayJingleStart();
			TalkingSheep.AlterSheepTalking(CharacterSelect.CCSNUM);
			TapToPlay.SetActive(false);
			Wagon.CamSetBack();
			if (GameMemory.TUTORIALENABLED == 1)
			{
				Report.Instance.ReportEvent("Game Started Tutorial");
			}
			MoveOut();
			Movement.ShotsUsed = 0;
			GameMemory.CurrentRound = 0;
			// Saves the camera pose before the intro animation starts moving the camera.
			GCamVec = Cam.transform.localPosition;
			GCamRot = Cam.transform.localRotation.eulerAngles;
			// StartGame is set before CloseClicked, so the ad attempt there (which needs
			// !StartGame) is skipped and the quit prompt cannot open; CloseClicked only closes
			// whatever panel is still up.
			StartGame = true;
			CloseClicked();
			GameMemory.CoinsSinceGameStarted = 0;
			GameMemory.DistanceDrivenStart = 0;
			GameMemory.BlocksSinceRunStart = 0;
			GameMemory.CowsSinceRunStart = 0;
			GameMemory.SuppliesNeeded = 0;
			CloseClicked();
			GameHolder.GetComponent<Placement>().InitiateNewRound();
			Cam.gameObject.GetComponent<Animation>().Play();
		}
	}

	/// <summary>
	/// Repaints the daily calendar while the daily panel is open. For DailyLvl 3 (DailyLvlRem 2):
	/// completed, cells 0 to 2 are won and 3 to 4 are next days; not completed, cells 0 to 2 are
	/// won and cell 3 is today.
	/// </summary>
	public void DailyReset()
	{
		if (DailyB)
		{
			if (GameMemory.IsConnectedTime)
			{
				AmountOfBallsGiven.text = GameHolder.GetComponent<Placement>().ReadDaily().ToString();
				DailyCom.SetActive(false);
				DailyInc.SetActive(true);
				DailyLvlRem = GameMemory.DailyLvl - 1;
				if (DailyLvlRem > 4)
				{
					DailyLvlRem = 4;
				}
				// A DailyLvl below 0 gives an index below -1 and skips painting; DailyLvl 0 paints
				// cell 0 as today when it is not completed.
				if (DailyLvlRem >= -1)
				{
					for (int i = 0; i < 5; i++)
					{
						if (i == DailyLvlRem && GameMemory.DailyCompleted == 1)
						{
							DaysOkay[i].SetActive(true);
							Days[i].color = ColorWon;
						}
						else if ((i == DailyLvlRem + 1 && GameMemory.DailyCompleted == 0) || (i == 4 && DailyLvlRem == 4 && GameMemory.DailyCompleted == 0))
						{
							DaysOkay[i].SetActive(false);
							Days[i].color = ColorThisDay;
						}
						else if (i == DailyLvlRem + 1 && GameMemory.DailyCompleted == 1)
						{
							DaysOkay[i].SetActive(false);
							Days[i].color = ColorNextDay;
						}
						else if (i <= DailyLvlRem)
						{
							DaysOkay[i].SetActive(true);
							Days[i].color = ColorWon;
						}
						else if (i > DailyLvlRem)
						{
							DaysOkay[i].SetActive(false);
							Days[i].color = ColorNextDay;
						}
					}
				}
			}
			else
			{
				// Without server time only the disconnected marker is shown and the calendar is
				// left as it was.
				DailyDC.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Opens the daily panel: loads the day's module from Resources by CurrentDailyDay, so
	/// PlayDaily can read its ball count, and shows the incomplete, completed or disconnected
	/// state. The setup before the StartGame check runs even during a run.
	/// </summary>
	private void DailyClicked()
	{
		DailyScale.Reset();
		DailyScale.enabled = true;
		MenuAnchOptions.SetActive(false);
		MenuAnchButtom.SetActive(false);
		MenuAnchClouds.SetActive(false);
		MechAnchLogo.SetActive(false);
		MechTapPlay.SetActive(false);
		Placement.DailySingleModule = Resources.Load("Special/[Special]" + GameMemory.CurrentDailyDay) as GameObject;
		TryCache("DailyAd");
		DailyInc.SetActive(false);
		DailyCom.SetActive(false);
		DailyDC.SetActive(false);
		if (StartGame)
		{
			return;
		}
		Report.Instance.ReportEvent("Daily GUI Opened Menu");
		DailyLvlRem = GameMemory.DailyLvl - 1;
		if (GameMemory.IsConnectedTime)
		{
			if (GameMemory.DailyCompleted == 0)
			{
				AmountOfBallsGiven.text = GameHolder.GetComponent<Placement>().ReadDaily().ToString();
				DailyInc.SetActive(true);
			}
			else
			{
				DailyCom.SetActive(true);
			}
			if (DailyLvlRem > 4)
			{
				DailyLvlRem = 4;
			}
			if (DailyLvlRem >= -1)
			{
				for (int i = 0; i < 5; i++)
				{
					if (i == DailyLvlRem && GameMemory.DailyCompleted == 1)
					{
						DaysOkay[i].SetActive(true);
						Days[i].color = ColorWon;
					}
					else if ((i == DailyLvlRem + 1 && GameMemory.DailyCompleted == 0) || (i == 4 && DailyLvlRem == 4 && GameMemory.DailyCompleted == 0))
					{
						DaysOkay[i].SetActive(false);
						Days[i].color = ColorThisDay;
					}
					else if (i == DailyLvlRem + 1 && GameMemory.DailyCompleted == 1)
					{
						DaysOkay[i].SetActive(false);
						Days[i].color = ColorNextDay;
					}
					else if (i <= DailyLvlRem)
					{
						DaysOkay[i].SetActive(true);
						Days[i].color = ColorWon;
					}
					else if (i > DailyLvlRem)
					{
						DaysOkay[i].SetActive(false);
						Days[i].color = ColorNextDay;
					}
				}
			}
		}
		else
		{
			// Offline path: paints the calendar from stored values, asks GameMemory for the time
			// again and reopens the panel through CHecktry three seconds later if the time has
			// arrived.
			if (DailyLvlRem > 4)
			{
				DailyLvlRem = 4;
			}
			if (DailyLvlRem >= -1)
			{
				for (int j = 0; j < 5; j++)
				{
					if (j == DailyLvlRem && GameMemory.DailyCompleted == 1)
					{
						DaysOkay[j].SetActive(true);
						Days[j].color = ColorWon;
					}
					else if ((j == DailyLvlRem + 1 && GameMemory.DailyCompleted == 0) || (j == 4 && DailyLvlRem == 4 && GameMemory.DailyCompleted == 0))
					{
						DaysOkay[j].SetActive(false);
						Days[j].color = ColorThisDay;
					}
					else if (j == DailyLvlRem + 1 && GameMemory.DailyCompleted == 1)
					{
						DaysOkay[j].SetActive(false);
						Days[j].color = ColorNextDay;
					}
					else if (j <= DailyLvlRem)
					{
						DaysOkay[j].SetActive(true);
						Days[j].color = ColorWon;
					}
					else if (j > DailyLvlRem)
					{
						DaysOkay[j].SetActive(false);
						Days[j].color = ColorNextDay;
					}
				}
			}
			GMM.retryGetTime();
			DailyDC.SetActive(true);
			Invoke("CHecktry", 3f);
		}
		Daily.SetActive(true);
		DailyScale.Play(true);
		MVMT.MainCam.enabled = false;
		DailyB = true;
	}

	/// <summary>
	/// Reopens the daily panel once server time is known; otherwise it does nothing and the
	/// disconnected marker stays.
	/// </summary>
	private void CHecktry()
	{
		if (GameMemory.IsConnectedTime)
		{
			DailyClicked();
		}
	}

	/// <summary>
	/// Opens the vehicle panel like TrainClicked but leaves the character panel as it is.
	/// </summary>
	private void MeClicked()
	{
		TrainScale.Reset();
		TrainScale.enabled = true;
		MenuAnchOptions.SetActive(false);
		MenuAnchButtom.SetActive(false);
		MenuAnchClouds.SetActive(false);
		MechAnchLogo.SetActive(false);
		MechTapPlay.SetActive(false);
		CheckNotes();
		TryCache("TrainAd");
		if (!StartGame)
		{
			Report.Instance.ReportEvent("Train GUI Opened Menu");
			Train.SetActive(true);
			TrainScale.Play(true);
			TrainB = true;
			MVMT.MainCam.enabled = false;
		}
	}

	/// <summary>
	/// Opening the character panel also closes the vehicle panel, so only one of GearB and TrainB
	/// is true for CloseClicked.
	/// </summary>
	private void GearClicked()
	{
		GearSheepScale.Reset();
		GearSheepScale.enabled = true;
		MenuAnchOptions.SetActive(false);
		MenuAnchButtom.SetActive(false);
		MenuAnchClouds.SetActive(false);
		MechAnchLogo.SetActive(false);
		MechTapPlay.SetActive(false);
		TryCache("CharAd");
		if (!StartGame)
		{
			CheckNotes();
			Report.Instance.ReportEvent("Character GUI Opened Menu");
			Gear.SetActive(true);
			GearSheepScale.Play(true);
			GearB = true;
			MVMT.MainCam.enabled = false;
			Train.SetActive(false);
			TrainB = false;
		}
	}

	/// <summary>
	/// Mirror of GearClicked: opening the vehicle panel closes the character panel.
	/// </summary>
	private void TrainClicked()
	{
		TrainScale.Reset();
		TrainScale.enabled = true;
		MenuAnchOptions.SetActive(false);
		MenuAnchButtom.SetActive(false);
		MenuAnchClouds.SetActive(false);
		MechAnchLogo.SetActive(false);
		MechTapPlay.SetActive(false);
		CheckNotes();
		TryCache("TrainAd");
		if (!StartGame)
		{
			Report.Instance.ReportEvent("Train GUI Opened Menu");
			Train.SetActive(true);
			TrainScale.Play(true);
			TrainB = true;
			MVMT.MainCam.enabled = false;
			Gear.SetActive(false);
			GearB = false;
		}
	}

	/// <summary>
	/// Syncs both checkbox sprites with the stored sound and push states before the panel shows.
	/// </summary>
	private void OptionsClicked()
	{
		OptionsScale.Reset();
		OptionsScale.enabled = true;
		MenuAnchOptions.SetActive(false);
		MenuAnchButtom.SetActive(false);
		MenuAnchClouds.SetActive(false);
		MechAnchLogo.SetActive(false);
		MechTapPlay.SetActive(false);
		if (!StartGame)
		{
			Report.Instance.ReportEvent("Options GUI Opened Menu");
			if (GameMemory.SOUNDSTATE != 1)
			{
				audioSprite.alpha = 0f;
				UICB.startsChecked = false;
			}
			else
			{
				audioSprite.alpha = 1f;
				UICB.startsChecked = true;
			}
			if (GameMemory.PUSHNOTIFICATION != 1)
			{
				pushSprite.alpha = 0f;
				UIPB.startsChecked = false;
			}
			else
			{
				pushSprite.alpha = 1f;
				UIPB.startsChecked = true;
			}
			Options.SetActive(true);
			OptionsScale.Play(true);
			OptionsB = true;
		}
	}

	/// <summary>
	/// Opens the upgrade shop: fills the coin-doubler and ad-remover price labels from the price
	/// set chosen by PriceTestToGmaux (1 for the first set, otherwise the "B" set), then the
	/// upgrade costs and item counts.
	/// </summary>
	private void ShopClicked()
	{
		ShopScale.Reset();
		ShopScale.enabled = true;
		MenuAnchOptions.SetActive(false);
		MenuAnchButtom.SetActive(false);
		MenuAnchClouds.SetActive(false);
		MechAnchLogo.SetActive(false);
		MechTapPlay.SetActive(false);
		TryCache("ShopAd");
		if (!StartGame)
		{
			// Springs the shop's scroll view back to its target position with strength 15.
			SpringPanel.Begin(ShopSpring.gameObject, ShopSpring.target, 15f);
			if (GameMemory.GoldDoubleBought == 1)
			{
				CoinDoubleBought1.SetActive(true);
				CoinDoubleNot1.SetActive(true);
				if (AndroidBuy.Value.Count > 0)
				{
					if (GameMemory.PriceTestToGmaux == 1)
					{
						CDULC.text = AndroidBuy.GDD;
					}
					else
					{
						CDULC.text = AndroidBuy.GDDB;
					}
				}
			}
			else if (GameMemory.GoldDoubleBought == 2)
			{
				CoinDoubleBought1.SetActive(false);
				CoinDoubleNot1.SetActive(false);
				CoinDoubleNot2.SetActive(true);
				CoinDoubleBought2.SetActive(true);
			}
			if (GameMemory.AdBoughtAway == 0)
			{
				if (AndroidBuy.Value.Count > 0)
				{
					if (GameMemory.PriceTestToGmaux == 1)
					{
						CDULARS.text = AndroidBuy.AR;
					}
					else
					{
						CDULARS.text = AndroidBuy.ARB;
					}
				}
				AdRemoveBoughtNot.SetActive(true);
				AdRemoveBoughtNotS.SetActive(true);
				AdRemoveBought.SetActive(false);
				AdRemoveBoughtS.SetActive(false);
			}
			else if (GameMemory.AdBoughtAway == 1)
			{
				AdRemoveBoughtNot.SetActive(false);
				AdRemoveBoughtNotS.SetActive(false);
				AdRemoveBought.SetActive(true);
				AdRemoveBoughtS.SetActive(true);
			}
			// Labels shorter than three characters mean the prices are not loaded yet; the
			// inventory is queried again and SetPriceAgain refreshes the labels one second later.
			if (CDULC.text.Length < 3 || CDULARS.text.Length < 3)
			{
				string[] skus = new string[34]
				{
					"gdd2014", "gdd2014b", "adremove2014", "adremove2014b", "bgpp2014", "bgpp2014b", "mgpp2014", "mgpp2014b", "oggp2014", "oggp2014b",
					"pgpp2014", "pgpp2014b", "sgpp2014", "sgpp2014b", "sb12014", "sb12014b", "igac2014", "igac2014b", "igac2t2014", "igac2t2014b",
					"igac3t2014", "igac3t2014b", "igz2014", "igz2014b", "igz2014t2", "igz2014t2b", "igz2014t3", "igz2014t3b", "igps", "igpsb",
					"igps2t", "igps2tb", "igps3t", "igps3tb"
				};
				GoogleIAB.queryInventory(skus);
				Invoke("SetPriceAgain", 1f);
			}
			Report.Instance.ReportEvent("Shop GUI Opened Menu");
			MAUL.text = GameMemory.MetalAway.ToString();
			PAUL.text = GameMemory.PowerAmmo.ToString();
			SetCostsShop();
			Shop.SetActive(true);
			MVMT.MainCam.enabled = false;
			ShopScale.Play(true);
			ShopB = true;
		}
	}

	/// <summary>
	/// Callback for the Facebook friends request. On error it shows the no-connection state with
	/// the player's best score. Otherwise it walks every list in the response, reads each entry's
	/// name and id, skips entries without an "installed" key, takes the picture URL (the last one
	/// if several) and adds friends not yet in FriendsScript with score 0.
	/// </summary>
	private void completionHandler(string error, object result)
	{
		if (error != null)
		{
			FBLoad.SetActive(false);
			NoFriendsScore.text = GameMemory.BestScore.ToString();
			FB2.SetActive(false);
			FB1NoAllow.SetActive(false);
			FB1NoCon.SetActive(true);
			FB1.SetActive(true);
			return;
		}
		Dictionary<string, object> response = result as Dictionary<string, object>;
		foreach (KeyValuePair<string, object> pair in response)
		{
			List<object> entries = pair.Value as List<object>;
			if (entries == null || entries.Count <= 0)
			{
				continue;
			}
			foreach (object entry in entries)
			{
				string sFBName = string.Empty;
				string sFBID = string.Empty;
				string pictureUrl = string.Empty;
				int sFBScore = 0;
				Dictionary<string, object> friendData = entry as Dictionary<string, object>;
				foreach (KeyValuePair<string, object> field in friendData)
				{
					if (field.Key.ToString().Equals("name"))
					{
						sFBName = field.Value.ToString();
					}
					if (field.Key.ToString().Equals("id"))
					{
						sFBID = field.Value.ToString();
					}
				}
				if (!friendData.ContainsKey("installed"))
				{
					continue;
				}
				Dictionary<string, object> pictureData = friendData["picture"] as Dictionary<string, object>;
				foreach (KeyValuePair<string, object> pictureField in pictureData)
				{
					Dictionary<string, object> pictureInfo = pictureField.Value as Dictionary<string, object>;
					pictureUrl = pictureInfo["url"].ToString();
				}
				if (!FriendsScript.IDlist.Contains(sFBID))
				{
					FriendsScript.AddFriend(sFBName, sFBID, sFBScore, pictureUrl, null, null);
				}
			}
		}
		FB2.SetActive(true);
	}

	/// <summary>
	/// Closes the missions panel and opens the friends panel in its place.
	/// </summary>
	private void MishToFriend()
	{
		MissionsB = false;
		Missions.SetActive(false);
		FriendsClicked();
	}

	/// <summary>
	/// Posts the player's ID to the server; registera handles the reply.
	/// </summary>
	private void ClaimBacon()
	{
		WWWForm form = new WWWForm();
		form.AddField("user", GameMemory.MEID);
		WWW wa = new WWW("https://games.example/BaconFetch.php", form);
		StartCoroutine(registera(wa));
	}

	/// <summary>
	/// The reply is expected as one leading character followed by comma-separated IDs. For ",12,34"
	/// the first character is dropped, giving "12,34", and checkS becomes {"12","34","",""}. IDs
	/// are stored only when one of the first three is non-empty and its stored slot holds fewer
	/// than two characters; failures and empty replies change nothing.
	/// </summary>
	private IEnumerator registera(WWW wa)
	{
		yield return wa;
		if (wa.error != null || wa.text == null || wa.text.Equals(string.Empty))
		{
			yield break;
		}
		string fIDS = wa.text.ToString();
		fIDS = fIDS.Substring(1);
		string[] Fidss = fIDS.Split(',');
		string[] checkS = new string[4]
		{
			string.Empty,
			string.Empty,
			string.Empty,
			string.Empty
		};
		int i = 0;
		while (i < Fidss.Length)
		{
			if (Fidss[i].Length > 0 && i < 4)
			{
				checkS[i] = Fidss[i];
			}
			i++;
		}
		if ((checkS[0].Length > 0 && GameMemory.BaconID1.Length < 2) || (checkS[1].Length > 0 && GameMemory.BaconID2.Length < 2) || (checkS[2].Length > 0 && GameMemory.BaconID3.Length < 2))
		{
			GameMemory.SetFBBid(checkS[0], checkS[1], checkS[2]);
		}
	}

	/// <summary>
	/// Waits for the ping to finish, marks internet as available, then either starts Facebook
	/// sign-in (when the player has not allowed Facebook or the session is gone) or opens a share
	/// dialog with the best score.
	/// </summary>
	private IEnumerator tryPing2(Ping RPing)
	{
		while (!RPing.isDone)
		{
			yield return null;
		}
		if (RPing.isDone)
		{
			Loads.HasInternet = true;
			if (GameMemory.HasFaceBookAllowed == 0 || !FacebookAndroid.isSessionValid())
			{
				FBGuiManage.InitFB();
			}
			else if (FacebookAndroid.isSessionValid())
			{
				Dictionary<string, string> parameters = new Dictionary<string, string>
				{
					{ "link", "http://facebook.com/BlockAmok" },
					{ "name", "Block Amok" },
					{ "picture", "http://games.example/FBBA.png" },
					{ "description", "I got this great score: " + GameMemory.BestScore + "  Can you beat it?" }
				};
				FacebookAndroid.showDialog("stream.publish", parameters);
			}
			else
			{
				FBCON();
			}
			Report.Instance.ReportEvent("Brag Friendsmenu");
		}
	}

	/// <summary>
	/// Opens the share dialog directly when the Facebook session is valid; otherwise it starts a
	/// connection attempt through FBCON.
	/// </summary>
	private void SpecialFBTrial()
	{
		if (FacebookAndroid.isSessionValid())
		{
			Dictionary<string, string> parameters = new Dictionary<string, string>
			{
				{ "link", "http://facebook.com/BlockAmok" },
				{ "name", "Block Amok" },
				{ "picture", "http://games.example/FBBA.png" },
				{ "description", "I got this great score: " + GameMemory.BestScore + "  Can you beat it?" }
			};
			FacebookAndroid.showDialog("stream.publish", parameters);
		}
		else
		{
			FBCON();
		}
	}

	/// <summary>
	/// Clears HasInternet and pings; tryPing2 sets it back once the ping finishes.
	/// </summary>
	private void ShareFB()
	{
		Loads.HasInternet = false;
		Ping rPing = new Ping(Loads.AlterPingMain);
		StartCoroutine(tryPing2(rPing));
	}

	/// <summary>
	/// Opens the friends panel. An invalid Facebook session resets the stored permission to 0
	/// first. With permission, it adds the player's own entry if missing (or refetches their info
	/// when MEID has five characters or fewer), shows the bacon counter and claims bacon while the
	/// daily bacon pig is still open, and requests the friends list for completionHandler. Without
	/// permission it shows the not-allowed state with the player's best score.
	/// </summary>
	public void FriendsClicked()
	{
		FriendScale.Reset();
		FriendScale.enabled = true;
		MenuAnchOptions.SetActive(false);
		MenuAnchButtom.SetActive(false);
		MenuAnchClouds.SetActive(false);
		MechAnchLogo.SetActive(false);
		MechTapPlay.SetActive(false);
		CheckNotes();
		TryCache("FriendsAd");
		if (!StartGame)
		{
			Friends.SetActive(true);
			FriendsB = true;
			Report.Instance.ReportEvent("Friends GUI Opened Menu");
			if (!FacebookAndroid.isSessionValid())
			{
				GameMemory.HasFaceBookAllowed = 0;
				PlayerPrefs.SetInt("HasFaceBookAllowed", 0);
			}
			if (GameMemory.HasFaceBookAllowed == 1 || (FacebookAndroid.isSessionValid() && Loads.HasInternet && GameMemory.HasFaceBookAllowed == 1))
			{
				if (!FriendsScript.IDlist.Contains(GameMemory.MEID))
				{
					if (GameMemory.MEID.Length > 5)
					{
						FriendsScript.AddFriend(GameMemory.MENAME, GameMemory.MEID, GameMemory.BestScore, GameMemory.MePICLink, null, null);
					}
					else
					{
						FBLS.GetMyInfoAgain();
					}
				}
				if (GameMemory.DailyBaconPig == 0)
				{
					BaconCountLabel.text = GameMemory.AmountOfBacon + " / 3";
					BaconCOff.SetActive(false);
					BaconCOn.SetActive(true);
					ClaimBacon();
				}
				else
				{
					BaconCOn.SetActive(false);
					BaconCOff.SetActive(true);
				}
				Facebook.instance.graphRequest("/v2.0/me/friends?fields=installed,name,picture", HTTPVerb.GET, completionHandler);
				FB1NoAllow.SetActive(false);
				FB1NoCon.SetActive(false);
				FB1.SetActive(false);
			}
			if (GameMemory.HasFaceBookAllowed != 1)
			{
				NoFriendsScore.text = GameMemory.BestScore.ToString();
				FB2.SetActive(false);
				FB1NoAllow.SetActive(true);
				FB1NoCon.SetActive(false);
				FB1.SetActive(true);
			}
			FriendScale.Play(true);
			MVMT.MainCam.enabled = false;
		}
	}

	/// <summary>
	/// Marks internet as available once the ping finishes and starts Facebook sign-in.
	/// </summary>
	private IEnumerator tryPing(Ping RPing)
	{
		while (!RPing.isDone)
		{
			yield return null;
		}
		if (RPing.isDone)
		{
			Loads.HasInternet = true;
			FBGuiManage.InitFB();
		}
	}

	/// <summary>
	/// Clears the login-failed flag and HasInternet, then starts the ping that leads to Facebook
	/// sign-in.
	/// </summary>
	private void FBCON()
	{
		FBListener.loginFailed = false;
		Loads.HasInternet = false;
		Ping rPing = new Ping(Loads.AlterPingMain);
		StartCoroutine(tryPing(rPing));
	}

	/// <summary>
	/// Each of the three bacon slots adds one bacon and marks its slot as taken; the third bacon
	/// converts to a piggy shot while the daily bacon pig is unclaimed.
	/// </summary>
	private void TakenBacon1()
	{
		GameMemory.AddBacon(1);
		BaconCountLabel.text = GameMemory.AmountOfBacon + " / 3";
		GameMemory.Bacon1Taken = 1;
		PlayerPrefs.SetInt("Bacon1Taken", 1);
		Report.Instance.ReportEvent("Bacon Taken");
		if (GameMemory.AmountOfBacon >= 3 && GameMemory.DailyBaconPig == 0)
		{
			BaconToPig();
		}
	}

	private void TakenBacon2()
	{
		GameMemory.AddBacon(1);
		BaconCountLabel.text = GameMemory.AmountOfBacon + " / 3";
		GameMemory.Bacon2Taken = 1;
		PlayerPrefs.SetInt("Bacon2Taken", 1);
		Report.Instance.ReportEvent("Bacon Taken");
		if (GameMemory.AmountOfBacon >= 3 && GameMemory.DailyBaconPig == 0)
		{
			BaconToPig();
		}
	}

	private void TakenBacon3()
	{
		GameMemory.AddBacon(1);
		BaconCountLabel.text = GameMemory.AmountOfBacon + " / 3";
		GameMemory.Bacon3Taken = 1;
		PlayerPrefs.SetInt("Bacon3Taken", 1);
		Report.Instance.ReportEvent("Bacon Taken");
		if (GameMemory.AmountOfBacon >= 3 && GameMemory.DailyBaconPig == 0)
		{
			BaconToPig();
		}
	}

	/// <summary>
	/// Converts three bacon into a piggy shot: resets the counter and stored bacon IDs and taken
	/// flags, tells the server, and counts conversions. From the tenth conversion on, the
	/// achievement is unlocked when signed in and appended to the local achievement list either
	/// way.
	/// </summary>
	private void BaconToPig()
	{
		BaconCountLabel.text = "0 / 3";
		BaconCOn.SetActive(false);
		BaconCOff.SetActive(true);
		GameMemory.UseBacon();
		GameMemory.GMPig++;
		FBBaconOverlay.SetActive(false);
		Placement.PiggyShot = 1;
		PiggyP.SetActive(true);
		GameMemory.SetFBBid(string.Empty, string.Empty, string.Empty);
		GameMemory.Bacon1Taken = 0;
		PlayerPrefs.SetInt("Bacon1Taken", 0);
		GameMemory.Bacon2Taken = 0;
		PlayerPrefs.SetInt("Bacon2Taken", 0);
		GameMemory.Bacon3Taken = 0;
		PlayerPrefs.SetInt("Bacon3Taken", 0);
		WWWForm form = new WWWForm();
		form.AddField("user", GameMemory.MEID);
		WWW wa = new WWW("http://games.example/BaconEat.php", form);
		GameMemory.GMBaconPig++;
		PlayerPrefs.SetInt("GMBaconPig", GameMemory.GMBaconPig);
		Report.Instance.ReportEvent("Bacon Converted to PiggyBank");
		if (GameMemory.GMBaconPig >= 10)
		{
			if (GameMemory.AndroidIsSignedIn == 1)
			{
				PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_PLACEHOLDER_1", true);
			}
			PlayerPrefs.SetString("AndAchiementList", PlayerPrefs.GetString("AndAchiementList") + "ACHIEVEMENT_ID_PLACEHOLDER_1,");
		}
		StartCoroutine(registerb(wa));
	}

	/// <summary>
	/// Only waits for the request to finish; the reply is not read.
	/// </summary>
	private IEnumerator registerb(WWW wa)
	{
		yield return wa;
	}

	/// <summary>
	/// Opens the missions panel, positioning the rank strip from CurrentMissionBonus. The spring
	/// target x is 207 - 17.5 * (bonus - 1), floored at -620: bonus 5 gives 137, and bonus 49 or
	/// more hits the floor. The rank marker x is -156 + 81.05 * (bonus - 1), so bonus 5 puts it at
	/// 168.2.
	/// </summary>
	private void MissionsClicked()
	{
		MissionScale.Reset();
		MissionScale.enabled = true;
		MenuAnchOptions.SetActive(false);
		MenuAnchButtom.SetActive(false);
		MenuAnchClouds.SetActive(false);
		MechAnchLogo.SetActive(false);
		MechTapPlay.SetActive(false);
		if (!StartGame)
		{
			MissionMultiplier.text = GameMemory.CurrentMissionLvl.ToString();
			if (207f + (float)(GameMemory.CurrentMissionBonus - 1) * -17.5f > -620f)
			{
				MissionSpring.target = new Vector3(207f + (float)(GameMemory.CurrentMissionBonus - 1) * -17.5f, 31f, 0f);
			}
			else
			{
				MissionSpring.target = new Vector3(-620f, 31f, 0f);
			}
			MissionSpring.enabled = true;
			RankSheep.transform.localPosition = new Vector3(-156f + (float)(GameMemory.CurrentMissionBonus - 1) * 81.05f, RankSheep.transform.localPosition.y, RankSheep.transform.localPosition.z);
			// Shows one star object per earned star; values outside 0 to 5 leave the previous
			// stars as they were.
			if (GameMemory.CurrentStars == 0)
			{
				MishStar1.SetActive(false);
				MishStar2.SetActive(false);
				MishStar3.SetActive(false);
				MishStar4.SetActive(false);
				MishStar5.SetActive(false);
			}
			else if (GameMemory.CurrentStars == 1)
			{
				MishStar1.SetActive(true);
				MishStar2.SetActive(false);
				MishStar3.SetActive(false);
				MishStar4.SetActive(false);
				MishStar5.SetActive(false);
			}
			else if (GameMemory.CurrentStars == 2)
			{
				MishStar1.SetActive(true);
				MishStar2.SetActive(true);
				MishStar3.SetActive(false);
				MishStar4.SetActive(false);
				MishStar5.SetActive(false);
			}
			else if (GameMemory.CurrentStars == 3)
			{
				MishStar1.SetActive(true);
				MishStar2.SetActive(true);
				MishStar3.SetActive(true);
				MishStar4.SetActive(false);
				MishStar5.SetActive(false);
			}
			else if (GameMemory.CurrentStars == 4)
			{
				MishStar1.SetActive(true);
				MishStar2.SetActive(true);
				MishStar3.SetActive(true);
				MishStar4.SetActive(true);
				MishStar5.SetActive(false);
			}
			else if (GameMemory.CurrentStars == 5)
			{
				MishStar1.SetActive(true);
				MishStar2.SetActive(true);
				MishStar3.SetActive(true);
				MishStar4.SetActive(true);
				MishStar5.SetActive(true);
			}
			if (GameMemory.CurrentLeague == 2)
			{
				MissionRankBG.spriteName = "League 2";
			}
			if (GameMemory.CurrentLeague == 3)
			{
				MissionRankBG.spriteName = "League 3";
			}
			if (GameMemory.CurrentLeague == 4)
			{
				MissionRankBG.spriteName = "League 4";
			}
			Missions.SetActive(true);
			MissionScale.Play(true);
			MVMT.MainCam.enabled = false;
			MissionsB = true;
		}
		Report.Instance.ReportEvent("Missions GUI Opened Menu");
	}

	/// <summary>
	/// Opens the free-coins panel, swapping the like buttons to their liked state for pages already
	/// liked.
	/// </summary>
	private void FreeCoinClicked()
	{
		FreeCoinsScale.Reset();
		FreeCoinsScale.enabled = true;
		MenuAnchOptions.SetActive(false);
		MenuAnchButtom.SetActive(false);
		MenuAnchClouds.SetActive(false);
		MechAnchLogo.SetActive(false);
		MechTapPlay.SetActive(false);
		if (!StartGame)
		{
			if (GameMemory.BAFBLiked == 1)
			{
				BFBunLiked.SetActive(false);
				BFBunLikedF.SetActive(false);
				BFBLiked.SetActive(true);
				BFBLikedF.SetActive(true);
			}
			if (GameMemory.ACFBLiked == 1)
			{
				AFBunLiked.SetActive(false);
				AFBunLikedF.SetActive(false);
				AFBLiked.SetActive(true);
				AFBLikedF.SetActive(true);
			}
			FreeCoins.SetActive(true);
			FreeCoinsScale.Play(true);
			FreeCoinsB = true;
		}
		Report.Instance.ReportEvent("Free GUI Opened Menu");
	}

	/// <summary>
	/// Opens the coin store: sets the liked state, starter bundle, coin doubler and ad remover
	/// widgets, then fills every price label from the chosen price set once any prices are loaded.
	/// </summary>
	private void AddCoinClicked()
	{
		StoreScale.Reset();
		StoreScale.enabled = true;
		if (!StartGame)
		{
			if (GameMemory.BAFBLiked == 1)
			{
				BFBunLiked.SetActive(false);
				BFBunLikedF.SetActive(false);
				BFBLiked.SetActive(true);
				BFBLikedF.SetActive(true);
			}
			if (GameMemory.ACFBLiked == 1)
			{
				AFBunLiked.SetActive(false);
				AFBunLikedF.SetActive(false);
				AFBLiked.SetActive(true);
				AFBLikedF.SetActive(true);
			}
			SpringPanel.Begin(StoreSpring.gameObject, StoreSpring.target, 15f);
			Report.Instance.ReportEvent("CoinStore GUI Opened Menu");
			if (GameMemory.StartPack1Boubht == 1)
			{
				StartBundl.SetActive(false);
				StartBundlNot.SetActive(true);
				if (GameMemory.PriceTestToGmaux == 1)
				{
					CDUL0.text = AndroidBuy.SB1;
				}
				else
				{
					CDUL0.text = AndroidBuy.SB1B;
				}
			}
			else if (GameMemory.StartPack1Boubht == 0)
			{
				StartBundlNot.SetActive(false);
				StartBundl.SetActive(true);
				if (AndroidBuy.Value.Count > 0)
				{
					if (GameMemory.PriceTestToGmaux == 1)
					{
						CDUL0.text = AndroidBuy.SB1;
					}
					else
					{
						CDUL0.text = AndroidBuy.SB1B;
					}
				}
			}
			if (GameMemory.GoldDoubleBought == 1)
			{
				CoinDoubleBought1.SetActive(true);
				CoinDoubleNot1.SetActive(true);
				CoinDoubleBought2.SetActive(false);
				CoinDoubleNot2.SetActive(false);
				if (AndroidBuy.Value.Count > 0)
				{
					if (GameMemory.PriceTestToGmaux == 1)
					{
						CDUL1.text = AndroidBuy.GDD;
					}
					else
					{
						CDUL1.text = AndroidBuy.GDDB;
					}
				}
			}
			else if (GameMemory.GoldDoubleBought == 2)
			{
				CoinDoubleBought1.SetActive(false);
				CoinDoubleNot1.SetActive(false);
				CoinDoubleNot2.SetActive(true);
				CoinDoubleBought2.SetActive(true);
			}
			if (GameMemory.AdBoughtAway == 0)
			{
				if (AndroidBuy.Value.Count > 0)
				{
					if (GameMemory.PriceTestToGmaux == 1)
					{
						CDULAR.text = AndroidBuy.AR;
					}
					else
					{
						CDULAR.text = AndroidBuy.ARB;
					}
				}
				AdRemoveBoughtNot.SetActive(true);
				AdRemoveBoughtNotS.SetActive(true);
				AdRemoveBought.SetActive(false);
				AdRemoveBoughtS.SetActive(false);
			}
			else if (GameMemory.AdBoughtAway == 1)
			{
				AdRemoveBoughtNot.SetActive(false);
				AdRemoveBoughtNotS.SetActive(false);
				AdRemoveBought.SetActive(true);
				AdRemoveBoughtS.SetActive(true);
			}
			// When prices are loaded, this overwrites every label from the chosen set, superseding
			// the per-item assignments above.
			if (AndroidBuy.Value.Count > 0)
			{
				if (GameMemory.PriceTestToGmaux == 1)
				{
					CDUL0.text = AndroidBuy.SB1;
					CDULAR.text = AndroidBuy.AR;
					CDUL1.text = AndroidBuy.GDD;
					CDUL2.text = AndroidBuy.SGGP;
					CDUL3.text = AndroidBuy.BGGP;
					CDUL4.text = AndroidBuy.PGPP;
					CDUL5.text = AndroidBuy.MGPP;
					CDUL6.text = AndroidBuy.OGGP;
					CDULAR.text = AndroidBuy.AR;
					CDULARS.text = AndroidBuy.AR;
					CDULSC1.text = AndroidBuy.IGAC;
					CDULSC2.text = AndroidBuy.IGAC2T;
					CDULSC3.text = AndroidBuy.IGAC3T;
				}
				else
				{
					CDUL0.text = AndroidBuy.SB1B;
					CDULAR.text = AndroidBuy.ARB;
					CDUL1.text = AndroidBuy.GDDB;
					CDUL2.text = AndroidBuy.SGGPB;
					CDUL3.text = AndroidBuy.BGGPB;
					CDUL4.text = AndroidBuy.PGPPB;
					CDUL5.text = AndroidBuy.MGPPB;
					CDUL6.text = AndroidBuy.OGGPB;
					CDULAR.text = AndroidBuy.ARB;
					CDULARS.text = AndroidBuy.ARB;
					CDULSC1.text = AndroidBuy.IGACB;
					CDULSC2.text = AndroidBuy.IGAC2TB;
					CDULSC3.text = AndroidBuy.IGAC3TB;
				}
			}
			// Any of the seven pack labels shorter than two characters triggers a new inventory
			// query and a refresh one second later.
			if (CDUL0.text.Length < 2 || CDUL1.text.Length < 2 || CDUL2.text.Length < 2 || CDUL3.text.Length < 2 || CDUL4.text.Length < 2 || CDUL5.text.Length < 2 || CDUL6.text.Length < 2)
			{
				string[] skus = new string[34]
				{
					"gdd2014", "gdd2014b", "adremove2014", "adremove2014b", "bgpp2014", "bgpp2014b", "mgpp2014", "mgpp2014b", "oggp2014", "oggp2014b",
					"pgpp2014", "pgpp2014b", "sgpp2014", "sgpp2014b", "sb12014", "sb12014b", "igac2014", "igac2014b", "igac2t2014", "igac2t2014b",
					"igac3t2014", "igac3t2014b", "igz2014", "igz2014b", "igz2014t2", "igz2014t2b", "igz2014t3", "igz2014t3b", "igps", "igpsb",
					"igps2t", "igps2tb", "igps3t", "igps3tb"
				};
				GoogleIAB.queryInventory(skus);
				Invoke("SetPriceAgain", 1f);
			}
			Store.SetActive(true);
			StoreScale.Play(true);
			StoreB = true;
		}
	}

	/// <summary>
	/// Runs one second after a new inventory query: fills every price label from the chosen set, or
	/// with "N/A" when the query did not succeed.
	/// </summary>
	private void SetPriceAgain()
	{
		if (AndroidBuy.QuerySucceeded)
		{
			if (GameMemory.PriceTestToGmaux == 1)
			{
				CDULC.text = AndroidBuy.GDD;
				CDUL0.text = AndroidBuy.SB1;
				CDUL1.text = AndroidBuy.GDD;
				CDUL2.text = AndroidBuy.SGGP;
				CDUL3.text = AndroidBuy.BGGP;
				CDUL4.text = AndroidBuy.PGPP;
				CDUL5.text = AndroidBuy.MGPP;
				CDUL6.text = AndroidBuy.OGGP;
				CDULAR.text = AndroidBuy.AR;
				CDULARS.text = AndroidBuy.AR;
				CDULSC1.text = AndroidBuy.IGAC;
				CDULSC2.text = AndroidBuy.IGAC2T;
				CDULSC3.text = AndroidBuy.IGAC3T;
			}
			else
			{
				CDULC.text = AndroidBuy.GDDB;
				CDUL0.text = AndroidBuy.SB1B;
				CDUL1.text = AndroidBuy.GDDB;
				CDUL2.text = AndroidBuy.SGGPB;
				CDUL3.text = AndroidBuy.BGGPB;
				CDUL4.text = AndroidBuy.PGPPB;
				CDUL5.text = AndroidBuy.MGPPB;
				CDUL6.text = AndroidBuy.OGGPB;
				CDULAR.text = AndroidBuy.ARB;
				CDULARS.text = AndroidBuy.ARB;
				CDULSC1.text = AndroidBuy.IGACB;
				CDULSC2.text = AndroidBuy.IGAC2TB;
				CDULSC3.text = AndroidBuy.IGAC3TB;
			}
		}
		else
		{
			CDULC.text = "N/A";
			CDUL0.text = "N/A";
			CDUL1.text = "N/A";
			CDUL2.text = "N/A";
			CDUL3.text = "N/A";
			CDUL4.text = "N/A";
			CDUL5.text = "N/A";
			CDUL6.text = "N/A";
			CDULAR.text = "N/A";
			CDULARS.text = "N/A";
			CDULSC1.text = "N/A";
			CDULSC2.text = "N/A";
			CDULSC3.text = "N/A";
		}
	}

	/// <summary>
	/// Re-arms the ad gate five seconds after an ad attempt, only while no run has started.
	/// </summary>
	private void ResetCB()
	{
		if (!StartGame)
		{
			SetCB = true;
		}
	}

	/// <summary>
	/// Once the ping finishes, marks internet as available and repeats whichever like actions were
	/// requested before.
	/// </summary>
	private IEnumerator tryPingShow(Ping RPing)
	{
		while (!RPing.isDone)
		{
			yield return null;
		}
		if (RPing.isDone)
		{
			Loads.HasInternet = true;
			if (BLFB)
			{
				BLOCKAMOKLIKEFB();
			}
			if (ACFB)
			{
				OBDARIXLIKEFB();
			}
		}
	}

	/// <summary>
	/// Marks internet as available once the ping finishes, provided a cache tag has been recorded.
	/// </summary>
	private IEnumerator tryPingCache(Ping RPing)
	{
		while (!RPing.isDone)
		{
			yield return null;
		}
		if (RPing.isDone && !string.IsNullOrEmpty(CacheString))
		{
			Loads.HasInternet = true;
		}
	}

	/// <summary>
	/// Records the tag and refreshes the internet flag: HasInternet stays false until the ping
	/// finishes, so checks that need it fail in the meantime.
	/// </summary>
	private void TryCache(string TryCacheThis)
	{
		CacheString = TryCacheThis;
		Loads.HasInternet = false;
		Ping rPing = new Ping(Loads.AlterPingMain);
		StartCoroutine(tryPingCache(rPing));
	}

	/// <summary>
	/// Shows an interstitial unless ads were bought away, rereading that flag from PlayerPrefs
	/// first. A pending dontShowAdReturn is consumed instead of showing, and an ad is shown only if
	/// one is already cached; GUI input, Movement and the menu cameras are disabled before it
	/// displays.
	/// </summary>
	private void TryShow()
	{
		GameMemory.AdBoughtAway = PlayerPrefs.GetInt("AdBoughtAway", 0);
		if (GameMemory.AdBoughtAway == 0)
		{
			if (!dontShowAdReturn)
			{
				if (Interstitials.Instance.HasInterstitialInCache(Interstitials.Kind.PREROLL))
				{
					GUI.enabled = false;
					MVMT.enabled = false;
					CamSD.SetActive(false);
					Cam1D.GetComponent<Camera>().enabled = false;
					Cam1D.GetComponent<UICamera>().enabled = false;
					AdShowNow();
				}
			}
			else
			{
				dontShowAdReturn = false;
			}
		}
	}

	private void AdShowNow()
	{
		Interstitials.Instance.Display(Interstitials.Kind.PREROLL, "Default");
	}

	/// <summary>
	/// Back or close handler. It first tries an interstitial when every gate allows, then closes
	/// the first open panel in a fixed priority order (store, no-tokens, mission view, about, free
	/// coins, rate, options, daily, shop, friends, missions, character, vehicle). With nothing open
	/// and no run, it opens the quit prompt.
	/// </summary>
	public void CloseClicked()
	{
		if (Loads.AdCounter > 0 && !StartGame && SetCB && GameMemory.CanShowAds == 1 && !Placement.PlayDaily && !StoreB && !OptionsB && !AboutOn && !NoTokensOBJ.activeSelf && !ViewMishBool && Loads.HasInternet)
		{
			TryShow();
			SetCB = false;
			Invoke("ResetCB", 5f);
		}
		if (StoreB)
		{
			CheckNotes();
			Store.SetActive(false);
			StoreB = false;
			Cam3D.SetActive(true);
		}
		else if (NoTokensOBJ.activeSelf)
		{
			NoTokensOBJ.SetActive(false);
			Cam3D.SetActive(true);
		}
		else if (ViewMishBool)
		{
			CloseMish();
			ViewMishBool = false;
		}
		else if (AboutOn)
		{
			AboutUsPanel.SetActive(false);
			AboutOn = false;
		}
		else if (FreeCoinsB)
		{
			MenuAnchOptions.SetActive(true);
			MenuAnchButtom.SetActive(true);
			MenuAnchClouds.SetActive(true);
			MechAnchLogo.SetActive(true);
			MechTapPlay.SetActive(true);
			CheckNotes();
			FreeCoins.SetActive(false);
			FreeCoinsB = false;
		}
		else if (RateP.activeSelf)
		{
			CloseRate();
		}
		else if (OptionsB)
		{
			MenuAnchOptions.SetActive(true);
			MenuAnchButtom.SetActive(true);
			MenuAnchClouds.SetActive(true);
			MechAnchLogo.SetActive(true);
			MechTapPlay.SetActive(true);
			Options.SetActive(false);
			OptionsB = false;
		}
		else if (DailyB)
		{
			MenuAnchOptions.SetActive(true);
			MenuAnchButtom.SetActive(true);
			MenuAnchClouds.SetActive(true);
			MechAnchLogo.SetActive(true);
			MechTapPlay.SetActive(true);
			CheckNotes();
			MVMT.MainCam.enabled = true;
			Daily.SetActive(false);
			DailyB = false;
		}
		else if (ShopB)
		{
			MenuAnchOptions.SetActive(true);
			MenuAnchButtom.SetActive(true);
			MenuAnchClouds.SetActive(true);
			MechAnchLogo.SetActive(true);
			MechTapPlay.SetActive(true);
			CheckNotes();
			MVMT.MainCam.enabled = true;
			Shop.SetActive(false);
			ShopB = false;
		}
		else if (FriendsB)
		{
			MenuAnchOptions.SetActive(true);
			MenuAnchButtom.SetActive(true);
			MenuAnchClouds.SetActive(true);
			MechAnchLogo.SetActive(true);
			MechTapPlay.SetActive(true);
			CheckNotes();
			MVMT.MainCam.enabled = true;
			Friends.SetActive(false);
			FriendsB = false;
		}
		else if (MissionsB)
		{
			MenuAnchOptions.SetActive(true);
			MenuAnchButtom.SetActive(true);
			MenuAnchClouds.SetActive(true);
			MechAnchLogo.SetActive(true);
			MechTapPlay.SetActive(true);
			MVMT.MainCam.enabled = true;
			Missions.SetActive(false);
			MissionsB = false;
		}
		else if (StoreB)
		{
			CheckNotes();
			Store.SetActive(false);
			StoreB = false;
		}
		else if (GearB)
		{
			MenuAnchOptions.SetActive(true);
			MenuAnchButtom.SetActive(true);
			MenuAnchClouds.SetActive(true);
			MechAnchLogo.SetActive(true);
			MechTapPlay.SetActive(true);
			CheckNotes();
			PSCscript.DisableALL();
			MVMT.MainCam.enabled = true;
			Gear.SetActive(false);
			GearB = false;
		}
		else if (TrainB)
		{
			MenuAnchOptions.SetActive(true);
			MenuAnchButtom.SetActive(true);
			MenuAnchClouds.SetActive(true);
			MechAnchLogo.SetActive(true);
			MechTapPlay.SetActive(true);
			CheckNotes();
			PSTscript.DisableALL();
			MVMT.MainCam.enabled = true;
			Train.SetActive(false);
			TrainB = false;
		}
		else if (!Quitting && !GameStarted && !StartGame)
		{
			Quitting = true;
			QuitMenu.SetActive(true);
		}
	}

	/// <summary>
	/// Hides the quit prompt and clears Quitting so the next back press can open it again.
	/// </summary>
	public void CloseQuit()
	{
		QuitMenu.SetActive(false);
		Quitting = false;
	}

	private void QuitGame()
	{
		Application.Quit();
	}

	/// <summary>
	/// Sets each upgrade row from its stored level: the bar width is 16.3 units per level (level 3
	/// gives 48.9), level 0 leaves the bar as it is, and the label shows the next cost from CowUP
	/// until level 6 swaps in the maxed widgets.
	/// </summary>
	private void SetCostsShop()
	{
		if (GameMemory.CashCowUpgradeLevel > 0)
		{
			CCProgress.transform.localScale = new Vector3(16.3f * (float)GameMemory.CashCowUpgradeLevel, 6f, 0f);
		}
		if (GameMemory.CashCowUpgradeLevel < 6)
		{
			ULCashCow.text = CowUP[GameMemory.CashCowUpgradeLevel].ToString();
		}
		else
		{
			CCUnmaxed.SetActive(false);
			CCMaxed.SetActive(true);
		}
		if (GameMemory.ExplosionCowUpgradeLevel > 0)
		{
			BCProgress.transform.localScale = new Vector3(16.3f * (float)GameMemory.ExplosionCowUpgradeLevel, 6f, 0f);
		}
		if (GameMemory.ExplosionCowUpgradeLevel < 6)
		{
			ULBombCow.text = CowUP[GameMemory.ExplosionCowUpgradeLevel].ToString();
		}
		else
		{
			BCUnmaxed.SetActive(false);
			BCMaxed.SetActive(true);
		}
		if (GameMemory.RocketCowUpgradeLevel > 0)
		{
			RCProgress.transform.localScale = new Vector3(16.3f * (float)GameMemory.RocketCowUpgradeLevel, 6f, 0f);
		}
		if (GameMemory.RocketCowUpgradeLevel < 6)
		{
			ULRocketCow.text = CowUP[GameMemory.RocketCowUpgradeLevel].ToString();
		}
		else
		{
			RCUnmaxed.SetActive(false);
			RCMaxed.SetActive(true);
		}
		if (GameMemory.SpeedUpgradeLevel > 0)
		{
			SpeedCProgress.transform.localScale = new Vector3(16.3f * (float)GameMemory.SpeedUpgradeLevel, 6f, 0f);
		}
		if (GameMemory.SpeedUpgradeLevel < 6)
		{
			UISpeedLabel.text = CowUP[GameMemory.SpeedUpgradeLevel].ToString();
		}
		else
		{
			SCUnmaxed.SetActive(false);
			SCMaxed.SetActive(true);
		}
		if (GameMemory.PiggyBankUpgradeLevel > 0)
		{
			PiggyCProgress.transform.localScale = new Vector3(16.3f * (float)GameMemory.PiggyBankUpgradeLevel, 6f, 0f);
		}
		if (GameMemory.PiggyBankUpgradeLevel < 6)
		{
			UIPiggyLabel.text = CowUP[GameMemory.PiggyBankUpgradeLevel].ToString();
		}
		else
		{
			PCUnmaxed.SetActive(false);
			PCMaxed.SetActive(true);
		}
	}

	/// <summary>
	/// Buys one cash cow upgrade when it is below the maximum and affordable. The cost is charged
	/// and reported at the old level because GameMemory.CashCowLevel is only called afterwards; the
	/// label moves to the next cost and the bar grows by one 16.3 step. Too few coins sends the
	/// cost to CoinDifference, and at the maximum nothing happens.
	/// </summary>
	private void UpgradeCashCow()
	{
		if (GameMemory.CashCowUpgradeLevel < 6 && GameMemory.ReadCoin() >= CowUP[GameMemory.CashCowUpgradeLevel])
		{
			int level = GameMemory.CashCowUpgradeLevel;
			GameMemory.UseCoin(CowUP[GameMemory.CashCowUpgradeLevel]);
			Report.Instance.ReportWalletOperation(Report.WalletOperation.SPEND, "Upgrade", "none", CowUP[GameMemory.CashCowUpgradeLevel], "Gold Coins", "Shop", "none", "0", "Cash Cow upgrade", Report.WalletResult.SUCCESS);
			level++;
			if (level < 6)
			{
				ULCashCow.text = CowUP[level].ToString();
			}
			else
			{
				CCUnmaxed.SetActive(false);
				CCMaxed.SetActive(true);
			}
			GameMemory.CashCowLevel(level);
			CCProgress.transform.localScale += new Vector3(16.3f, 0f, 0f);
		}
		else if (GameMemory.CashCowUpgradeLevel < 6)
		{
			CoinDifference(CowUP[GameMemory.CashCowUpgradeLevel]);
		}
	}

	/// <summary>
	/// Same flow as UpgradeCashCow for the explosion cow.
	/// </summary>
	private void UpgradeExplosionCow()
	{
		if (GameMemory.ExplosionCowUpgradeLevel < 6 && GameMemory.ReadCoin() >= CowUP[GameMemory.ExplosionCowUpgradeLevel])
		{
			int level = GameMemory.ExplosionCowUpgradeLevel;
			GameMemory.UseCoin(CowUP[GameMemory.ExplosionCowUpgradeLevel]);
			Report.Instance.ReportWalletOperation(Report.WalletOperation.SPEND, "Upgrade", "none", CowUP[GameMemory.ExplosionCowUpgradeLevel], "Gold Coins", "Shop", "none", "0", "Explosion Cow upgrade", Report.WalletResult.SUCCESS);
			level++;
			if (level < 6)
			{
				ULBombCow.text = CowUP[level].ToString();
			}
			else
			{
				BCUnmaxed.SetActive(false);
				BCMaxed.SetActive(true);
			}
			GameMemory.BombCowLevel(level);
			BCProgress.transform.localScale += new Vector3(16.3f, 0f, 0f);
		}
		else if (GameMemory.ExplosionCowUpgradeLevel < 6)
		{
			CoinDifference(CowUP[GameMemory.ExplosionCowUpgradeLevel]);
		}
	}

	/// <summary>
	/// Same flow for the rocket cow, with the spend reported before the coins are taken.
	/// </summary>
	private void UpgradeRocketCow()
	{
		if (GameMemory.RocketCowUpgradeLevel < 6 && GameMemory.ReadCoin() >= CowUP[GameMemory.RocketCowUpgradeLevel])
		{
			Report.Instance.ReportWalletOperation(Report.WalletOperation.SPEND, "Upgrade", "none", CowUP[GameMemory.RocketCowUpgradeLevel], "Gold Coins", "Shop", "none", "0", "Rocket Cow upgrade", Report.WalletResult.SUCCESS);
			int level = GameMemory.RocketCowUpgradeLevel;
			GameMemory.UseCoin(CowUP[GameMemory.RocketCowUpgradeLevel]);
			level++;
			if (level < 6)
			{
				ULRocketCow.text = CowUP[level].ToString();
			}
			else
			{
				RCUnmaxed.SetActive(false);
				RCMaxed.SetActive(true);
			}
			GameMemory.RocketCowLevel(level);
			RCProgress.transform.localScale += new Vector3(16.3f, 0f, 0f);
		}
		else if (GameMemory.RocketCowUpgradeLevel < 6)
		{
			CoinDifference(CowUP[GameMemory.RocketCowUpgradeLevel]);
		}
	}

	/// <summary>
	/// Same flow for vehicle speed; reaching level 6 also unlocks an achievement when signed in and
	/// appends it to the local list either way.
	/// </summary>
	private void UpgradeSpeed()
	{
		if (GameMemory.SpeedUpgradeLevel < 6 && GameMemory.ReadCoin() >= CowUP[GameMemory.SpeedUpgradeLevel])
		{
			Report.Instance.ReportWalletOperation(Report.WalletOperation.SPEND, "Upgrade", "none", CowUP[GameMemory.SpeedUpgradeLevel], "Gold Coins", "Shop", "none", "0", "Vehicle speed upgrade", Report.WalletResult.SUCCESS);
			int level = GameMemory.SpeedUpgradeLevel;
			GameMemory.UseCoin(CowUP[GameMemory.SpeedUpgradeLevel]);
			level++;
			if (level < 6)
			{
				UISpeedLabel.text = CowUP[level].ToString();
			}
			else
			{
				SCUnmaxed.SetActive(false);
				SCMaxed.SetActive(true);
			}
			GameMemory.SpeedLevel(level);
			if (GameMemory.SpeedUpgradeLevel == 6)
			{
				if (GameMemory.AndroidIsSignedIn == 1)
				{
					PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_PLACEHOLDER_2", true);
				}
				PlayerPrefs.SetString("AndAchiementList", PlayerPrefs.GetString("AndAchiementList") + "ACHIEVEMENT_ID_PLACEHOLDER_2,");
			}
			SpeedCProgress.transform.localScale += new Vector3(16.3f, 0f, 0f);
		}
		else if (GameMemory.SpeedUpgradeLevel < 6)
		{
			CoinDifference(CowUP[GameMemory.SpeedUpgradeLevel]);
		}
	}

	/// <summary>
	/// Same flow for the piggy bank spawn upgrade.
	/// </summary>
	private void UpgradePiggy()
	{
		if (GameMemory.PiggyBankUpgradeLevel < 6 && GameMemory.ReadCoin() >= CowUP[GameMemory.PiggyBankUpgradeLevel])
		{
			Report.Instance.ReportWalletOperation(Report.WalletOperation.SPEND, "Upgrade", "none", CowUP[GameMemory.PiggyBankUpgradeLevel], "Gold Coins", "Shop", "none", "0", "Piggy bank spawn upgrade", Report.WalletResult.SUCCESS);
			int level = GameMemory.PiggyBankUpgradeLevel;
			GameMemory.UseCoin(CowUP[GameMemory.PiggyBankUpgradeLevel]);
			level++;
			if (level < 6)
			{
				UIPiggyLabel.text = CowUP[level].ToString();
			}
			else
			{
				PCUnmaxed.SetActive(false);
				PCMaxed.SetActive(true);
			}
			GameMemory.PiggyLevel(level);
			PiggyCProgress.transform.localScale += new Vector3(16.5f, 0f, 0f);
		}
		else if (GameMemory.PiggyBankUpgradeLevel < 6)
		{
			CoinDifference(CowUP[GameMemory.PiggyBankUpgradeLevel]);
		}
	}

	/// <summary>
	/// Buys one metal zapper for ZapperCost coins; the label is set to the count plus one before
	/// GameMemory adds it, so both agree afterwards.
	/// </summary>
	private void BuyMetalAway()
	{
		if (GameMemory.ReadCoin() >= ZapperCost)
		{
			GameMemory.UseCoin(ZapperCost);
			Report.Instance.ReportWalletOperation(Report.WalletOperation.SPEND, "Purchase", "none", ZapperCost, "Gold Coins", "Shop", "none", "0", "Metal Zapper", Report.WalletResult.SUCCESS);
			Report.Instance.ReportWalletOperation(Report.WalletOperation.EARN, "Item Gain", "none", 1.0, "Metal Zapper", "Shop", "none", "0", "Metal Zapper", Report.WalletResult.SUCCESS);
			MAUL.text = (GameMemory.MetalAway + 1).ToString();
			GameMemory.BuyMetalAway(1);
		}
		else
		{
			CoinDifference(ZapperCost);
		}
	}

	/// <summary>
	/// Same flow as BuyMetalAway for a power-ammo crate.
	/// </summary>
	private void BuyPowerAmmo()
	{
		if (GameMemory.ReadCoin() >= AmmoCrateCost)
		{
			GameMemory.UseCoin(AmmoCrateCost);
			Report.Instance.ReportWalletOperation(Report.WalletOperation.SPEND, "Purchase", "none", AmmoCrateCost, "Gold Coins", "Shop", "none", "0", "PowerShot", Report.WalletResult.SUCCESS);
			Report.Instance.ReportWalletOperation(Report.WalletOperation.EARN, "Item Gain", "none", 1.0, "PowerShot", "Shop", "none", "0", "PowerShot", Report.WalletResult.SUCCESS);
			PAUL.text = (GameMemory.PowerAmmo + 1).ToString();
			GameMemory.BuyPowerAmmo(1);
		}
		else
		{
			CoinDifference(AmmoCrateCost);
		}
	}

	/// <summary>
	/// Grants 500 coins once; FacebookLiked latches it.
	/// </summary>
	private void GetMoneyFaceBook()
	{
		if (GameMemory.FacebookLiked == 0)
		{
			GameMemory.FacebookLiked = 1;
			GameMemory.FreeCoin(500);
			Report.Instance.ReportWalletOperation(Report.WalletOperation.EARN, "Incentivized", "none", 500.0, "Gold Coins", "Shop", "none", "0", "Facebook", Report.WalletResult.SUCCESS);
		}
	}

	/// <summary>
	/// Buys a piggy shot for PigCost coins and closes the shop; too few coins goes to
	/// CoinDifference.
	/// </summary>
	private void BuyPiggy()
	{
		if (GameMemory.ReadCoin() >= PigCost)
		{
			Report.Instance.ReportEvent("Item: PiggyBank ");
			GameMemory.GMPig++;
			GameMemory.UseCoin(PigCost);
			Report.Instance.ReportWalletOperation(Report.WalletOperation.SPEND, "Purchase", "none", 500.0, "Gold Coins", "Shop", "none", "0", "Buy Piggy Bank", Report.WalletResult.SUCCESS);
			Placement.PiggyShot = 1;
			PiggyP.SetActive(true);
			Shop.SetActive(false);
		}
		else
		{
			CoinDifference(PigCost);
		}
	}

	/// <summary>
	/// Grants a golden piggy shot without charging coins; FixedUpdate calls it for a finished daily
	/// streak.
	/// </summary>
	private void GetSuperPiggy()
	{
		GameMemory.GMPig++;
		BreakPig.IsGolden = true;
		Placement.PiggyShot = 1;
		PiggyP.SetActive(true);
	}

	/// <summary>
	/// Offers the coin pack that fits the shortfall, read from PlayerPrefs "Coins": up to 5000,
	/// 25000, 60000, 350000, or more. A 10000 cost with 3000 coins is 7000 short and opens the
	/// second pack. When the character or vehicle panel is open, the 3D camera is turned off first;
	/// EndConBuy turns it back on.
	/// </summary>
	public void CoinDifference(int GoldCheck)
	{
		int coins = PlayerPrefs.GetInt("Coins");
		int difference = GoldCheck - coins;
		if (difference <= 5000)
		{
			if (TrainB || GearB)
			{
				Cam3D.GetComponent<Camera>().enabled = false;
			}
			BoughtCoinSEVEN();
		}
		else if (difference <= 25000)
		{
			if (TrainB || GearB)
			{
				Cam3D.GetComponent<Camera>().enabled = false;
			}
			BoughtCoinTHIRTYTWO();
		}
		else if (difference <= 60000)
		{
			if (TrainB || GearB)
			{
				Cam3D.GetComponent<Camera>().enabled = false;
			}
			BoughtCoinSIXTYFOUR();
		}
		else if (difference <= 350000)
		{
			if (TrainB || GearB)
			{
				Cam3D.GetComponent<Camera>().enabled = false;
			}
			BoughtCoinHOUNDREDTWENTYEIGHT();
		}
		else if (difference > 350000)
		{
			if (TrainB || GearB)
			{
				Cam3D.GetComponent<Camera>().enabled = false;
			}
			BoughtCoinTHREETWENTYNINE();
		}
	}

	/// <summary>
	/// Flags Movement.AdWatched, then shows a rewarded video with placement "Menu".
	/// </summary>
	private void FreeShot()
	{
		Movement.AdWatched = true;
		Report.Instance.ReportEvent("See Video for extra shot");
		Videos.Instance.Display(Videos.Kind.REWARDED, "Menu");
	}

	/// <summary>
	/// Shows achievements when signed in; otherwise it starts Play Games sign-in.
	/// </summary>
	private void ShowAchievements()
	{
		if (GameMemory.AndroidIsSignedIn == 1)
		{
			PlayGameServices.showAchievements();
		}
		else
		{
			PlayGameServices.authenticate();
		}
	}

	/// <summary>
	/// Shows the rate panel; HasShownRate is recorded only when CurrentMissionBonus is exactly 3.
	/// </summary>
	private void ShowRatePanel()
	{
		RateScale.Reset();
		RateScale.enabled = true;
		if (!StartGame)
		{
			Report.Instance.ReportRatingDialogShow();
			if (GameMemory.HasShownRate == 0 && GameMemory.CurrentMissionBonus == 3)
			{
				GameMemory.HasShownRate = 1;
				PlayerPrefs.SetInt("HasShownRate", GameMemory.HasShownRate);
			}
			RateP.SetActive(true);
			RateScale.Play(true);
		}
	}

	private void CloseRate()
	{
		Report.Instance.ReportRatingDialogNo();
		RateP.SetActive(false);
	}

	/// <summary>
	/// Opens the store page and sets ShowNoRate, so FixedUpdate never shows the rate panel again.
	/// </summary>
	private void WantToRate()
	{
		Report.Instance.ReportRatingDialogYes();
		RateP.SetActive(false);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.OBDARIX.Block_Amok");
		if (GameMemory.AndroidIsSignedIn == 1)
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_PLACEHOLDER_3", true);
		}
		PlayerPrefs.SetString("AndAchiementList", PlayerPrefs.GetString("AndAchiementList") + "ACHIEVEMENT_ID_PLACEHOLDER_3,");
		PlayerPrefs.SetInt("ShowNoRate", 1);
	}

	/// <summary>
	/// Online and not yet liked: reports the 400-coin reward, marks the page as liked, opens it and
	/// unlocks the achievement. Offline: starts a ping, and tryPingShow calls this again once it
	/// finishes, which BLFB allows.
	/// </summary>
	private void BLOCKAMOKLIKEFB()
	{
		BLFB = true;
		if (GameMemory.BAFBLiked == 0 && Loads.HasInternet)
		{
			Report.Instance.ReportWalletOperation(Report.WalletOperation.EARN, "Incentivized", "none", 400.0, "Gold Coins", "Free Coins", "none", "0", "Facebook like Block Amok", Report.WalletResult.SUCCESS);
			Report.Instance.ReportEvent("Block Amok Facebook liked Menu");
			BFBunLiked.SetActive(false);
			BFBunLikedF.SetActive(false);
			BFBLiked.SetActive(true);
			BFBLikedF.SetActive(true);
			GameMemory.BAFBLiked = 1;
			PlayerPrefs.SetInt("BAFBLiked", 1);
			Application.OpenURL("http://www.facebook.com/PAGE_ID_PLACEHOLDER_1");
			if (GameMemory.AndroidIsSignedIn == 1)
			{
				PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_PLACEHOLDER_4", true);
			}
			PlayerPrefs.SetString("AndAchiementList", PlayerPrefs.GetString("AndAchiementList") + "ACHIEVEMENT_ID_PLACEHOLDER_4,");
		}
		else if (!Loads.HasInternet)
		{
			Loads.HasInternet = false;
			Ping rPing = new Ping(Loads.AlterPingMain);
			StartCoroutine(tryPingShow(rPing));
		}
	}

	/// <summary>
	/// Same flow as BLOCKAMOKLIKEFB for the second page, without an achievement.
	/// </summary>
	private void OBDARIXLIKEFB()
	{
		ACFB = true;
		if (GameMemory.ACFBLiked == 0 && Loads.HasInternet)
		{
			Report.Instance.ReportWalletOperation(Report.WalletOperation.EARN, "Incentivized", "none", 400.0, "Gold Coins", "Free Coins", "none", "0", "Facebook like Northbeam", Report.WalletResult.SUCCESS);
			Report.Instance.ReportEvent("Northbeam Facebook liked Menu");
			AFBunLiked.SetActive(false);
			AFBunLikedF.SetActive(false);
			AFBLiked.SetActive(true);
			AFBLikedF.SetActive(true);
			GameMemory.ACFBLiked = 1;
			PlayerPrefs.SetInt("ACFBLiked", 1);
			Application.OpenURL("http://www.facebook.com/PAGE_ID_PLACEHOLDER_2");
		}
		else if (!Loads.HasInternet)
		{
			Loads.HasInternet = false;
			Ping rPing = new Ping(Loads.AlterPingMain);
			StartCoroutine(tryPingShow(rPing));
		}
	}

	/// <summary>
	/// Sets VungleMoney, then shows a rewarded video with placement "Game".
	/// </summary>
	private void FreeVid()
	{
		VungleMoney = true;
		Report.Instance.ReportEvent("Free Coins Video clicked Menu");
		Videos.Instance.Display(Videos.Kind.REWARDED, "Game");
	}

	/// <summary>
	/// Logs a purchase tagged with the first open panel in this order; with none open, nothing is
	/// logged.
	/// </summary>
	private void StoreFeedback(string Num)
	{
		if (DailyB)
		{
			Report.Instance.ReportEvent("Money used for: " + Num + "\\Where: Menu Daily");
		}
		else if (ShopB)
		{
			Report.Instance.ReportEvent("Money used for: " + Num + "\\Where: Menu Shop");
		}
		else if (FriendsB)
		{
			Report.Instance.ReportEvent("Money used for: " + Num + "\\Where: Menu Friends");
		}
		else if (MissionsB)
		{
			Report.Instance.ReportEvent("Money used for: " + Num + "\\Where: Menu Missions");
		}
		else if (GearB)
		{
			Report.Instance.ReportEvent("Money used for: " + Num + "\\Where: Menu Character");
		}
		else if (TrainB)
		{
			Report.Instance.ReportEvent("Money used for: " + Num + "\\Where: Menu Trains");
		}
	}

	/// <summary>
	/// Queries ownership for the coin doubler and ad remover in both price sets.
	/// </summary>
	private void RestoreBought()
	{
		string[] skus = new string[4] { "gdd2014", "gdd2014b", "adremove2014", "adremove2014b" };
		GoogleIAB.queryInventory(skus);
	}

	/// <summary>
	/// Purchase pattern shared by the Bought and Buy methods: nothing happens while
	/// AndroidBuy.Await is set; otherwise it takes the lock, shows the waiting panel, requests the
	/// SKU from the price set chosen by PriceTestToGmaux and reports the start. The lock stays
	/// until EndConBuy.
	/// </summary>
	private void BoughtStarterBundle()
	{
		if (!AndroidBuy.Await)
		{
			ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("sb12014");
				StoreFeedback("Starter Pack");
				PurchaseItem item = new PurchaseItem("com.OBDARIX.Block_Amok.sb12014");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("sb12014b");
				StoreFeedback("Starter Pack B");
				PurchaseItem item = new PurchaseItem("com.OBDARIX.Block_Amok.sb12014b");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	/// <summary>
	/// Takes the purchase lock and shows the waiting panel like the other buy methods, then logs
	/// the bundle; the lock stays until EndConBuy.
	/// </summary>
	private void BoughtDeal()
	{
		if (!AndroidBuy.Await)
		{
			ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			StoreFeedback("Item Bundle");
		}
	}

	private void BoughtAdRemover()
	{
		if (!AndroidBuy.Await)
		{
			ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("adremove2014");
				StoreFeedback("Ad Remover");
				PurchaseItem item = new PurchaseItem("com.OBDARIX.Block_Amok.adremove2014");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("adremove2014b");
				StoreFeedback("Ad Remover B");
				PurchaseItem item = new PurchaseItem("com.OBDARIX.Block_Amok.adremove2014b");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	private void BoughtCoinDoubler()
	{
		if (!AndroidBuy.Await)
		{
			ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("gdd2014");
				StoreFeedback("Coin Doubler");
				PurchaseItem item = new PurchaseItem("com.OBDARIX.Block_Amok.gdd2014");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("gdd2014b");
				StoreFeedback("Coin Doubler B");
				PurchaseItem item = new PurchaseItem("com.OBDARIX.Block_Amok.gdd2014b");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	/// <summary>
	/// The five coin-pack methods are also reached from CoinDifference, ordered by pack size.
	/// </summary>
	private void BoughtCoinSEVEN()
	{
		if (!AndroidBuy.Await)
		{
			ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("sgpp2014");
				StoreFeedback("7 kr");
				PurchaseItem item = new PurchaseItem("com.OBDARIX.Block_Amok.sgpp2014");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("sgpp2014b");
				StoreFeedback("7 kr B");
				PurchaseItem item = new PurchaseItem("com.OBDARIX.Block_Amok.sgpp2014b");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	private void BoughtCoinTHIRTYTWO()
	{
		if (!AndroidBuy.Await)
		{
			ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("bgpp2014");
				StoreFeedback("32 kr");
				PurchaseItem item = new PurchaseItem("com.OBDARIX.Block_Amok.bgpp2014");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("bgpp2014b");
				StoreFeedback("32 kr B");
				PurchaseItem item = new PurchaseItem("com.OBDARIX.Block_Amok.bgpp2014b");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	private void BoughtCoinSIXTYFOUR()
	{
		if (!AndroidBuy.Await)
		{
			ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("pgpp2014");
				StoreFeedback("65 kr");
				PurchaseItem item = new PurchaseItem("com.OBDARIX.Block_Amok.pgpp2014");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("pgpp2014b");
				StoreFeedback("65 kr B");
				PurchaseItem item = new PurchaseItem("com.OBDARIX.Block_Amok.pgpp2014b");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	private void BoughtCoinHOUNDREDTWENTYEIGHT()
	{
		if (!AndroidBuy.Await)
		{
			ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("mgpp2014");
				StoreFeedback("128 kr");
				PurchaseItem item = new PurchaseItem("com.OBDARIX.Block_Amok.mgpp2014");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("mgpp2014b");
				StoreFeedback("128 kr B");
				PurchaseItem item = new PurchaseItem("com.OBDARIX.Block_Amok.mgpp2014b");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	private void BoughtCoinTHREETWENTYNINE()
	{
		if (!AndroidBuy.Await)
		{
			ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("oggp2014");
				StoreFeedback("329 kr");
				PurchaseItem item = new PurchaseItem("com.OBDARIX.Block_Amok.oggp2014");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("oggp2014b");
				StoreFeedback("329 kr B");
				PurchaseItem item = new PurchaseItem("com.OBDARIX.Block_Amok.oggp2014b");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	/// <summary>
	/// The three ball-pouch tiers follow the same purchase pattern.
	/// </summary>
	private void BuyBallPouch()
	{
		if (!AndroidBuy.Await)
		{
			ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("igac2014");
				StoreFeedback("AC1");
				PurchaseItem item = new PurchaseItem("com.OBDARIX.Block_Amok.igac2014");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("igac2014b");
				StoreFeedback("AC1B");
				PurchaseItem item = new PurchaseItem("com.OBDARIX.Block_Amok.igac2014b");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	private void BuyBallPouchT2()
	{
		if (!AndroidBuy.Await)
		{
			ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("igac2t2014");
				StoreFeedback("AC2");
				PurchaseItem item = new PurchaseItem("com.OBDARIX.Block_Amok.igac2t2014");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("igac2t2014b");
				StoreFeedback("AC2B");
				PurchaseItem item = new PurchaseItem("com.OBDARIX.Block_Amok.igac2t2014b");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	private void BuyBallPouchT3()
	{
		if (!AndroidBuy.Await)
		{
			ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("igac3t2014");
				StoreFeedback("AC3");
				PurchaseItem item = new PurchaseItem("com.OBDARIX.Block_Amok.igac3t2014");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("igac3t2014b");
				StoreFeedback("AC3B");
				PurchaseItem item = new PurchaseItem("com.OBDARIX.Block_Amok.igac3t2014b");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	/// <summary>
	/// Ends a purchase: lets the end timer count down again, releases the purchase lock, restores
	/// the 3D camera that CoinDifference hid for the character and vehicle panels, and hides the
	/// waiting panel.
	/// </summary>
	public void EndConBuy()
	{
		if (!EndTimerNormal.CanCountDown)
		{
			EndTimerNormal.CanCountDown = true;
		}
		AndroidBuy.Await = false;
		if (TrainB || GearB)
		{
			Cam3D.GetComponent<Camera>().enabled = true;
		}
		ConBuyPanel.SetActive(false);
	}
}

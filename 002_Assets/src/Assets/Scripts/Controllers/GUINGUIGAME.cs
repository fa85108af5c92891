using System;
using System.Collections;
using System.Collections.Generic;
using Playscape.Ads;
using Playscape.Analytics;
using Prime31;
using UnityEngine;

public class GUINGUIGAME : MonoBehaviour
{
	public GameObject ConBuyPanel;

	public GameObject EndSelected;

	public GameObject PauseMis;

	public GameObject PauseMisDone;

	public UILabel GoldLabel;

	public UILabel ScoreLabel;

	public UILabel StageLabel;

	public UILabel ShotsLeft;

	public UILabel MultiplierLabel;

	public UILabel MultiplierEndLabel;

	public UILabel EndScore;

	public UILabel EndGold;

	public UILabel EndStage;

	/// <summary>
	/// Static mirror of MultiplierEndLabel. Start fills each S-prefixed static from its instance
	/// twin so that the static methods can use it.
	/// </summary>
	private static UILabel SMultiplierEndLabel;

	public StageClearReset SCR;

	public StageClearReset SCPR;

	public ParticleSystem EndDailyParticle;

	private static ParticleSystem SEndDailyParticle;

	public GameObject PigUI;

	private static GameObject SPigUI;

	public GameObject TapToPlay;

	public UISprite CheckAudioMark;

	public UICheckbox acb;

	public UILabel BestScoreUL;

	private static UILabel SBestScoreUL;

	/// <summary>
	/// Stays false until the first call to sndtlg, which only sets it and does not toggle the
	/// sound.
	/// </summary>
	private bool audioWork;

	/// <summary>
	/// Holds the latest positive CoinsSinceGameStarted value that CountAgain has seen.
	/// </summary>
	private int LastGold;

	public GameObject PausePanel;

	public GameObject EndGamePanel;

	public GameObject EndTimer;

	public GameObject EndTimerDaily;

	private static UILabel SEndScore;

	private static UILabel SEndGold;

	private static UILabel SEndStage;

	private static GameObject SPausePanel;

	public GameObject PlayDaily;

	public GameObject PlayDailyWin;

	public GameObject PlayDailyLoose;

	private static GameObject SPlayDaily;

	private static GameObject SPlayDailyWin;

	private static GameObject SPlayDailyLoose;

	public GameObject NormalEnd;

	public GameObject NormalOkay;

	public GameObject DailyOkay;

	private static GameObject SNormalEnd;

	private static GameObject SNormalOkay;

	private static GameObject SDailyOkay;

	private Vector3 XSpos;

	private Vector3 YSpos;

	private bool SetMissionPricing;

	public Movement MV;

	public static Movement SMV;

	public Camera MenuCam;

	private static Camera SMenuCam;

	public Placement PLC;

	private static Placement SPLC;

	public Camera MenuCam2;

	private static Camera SMenuCam2;

	/// <summary>
	/// End-screen sheep models indexed by LastCharUsed. The end screens touch indices 0 to 6, so at
	/// least seven entries are needed.
	/// </summary>
	public GameObject[] Sheeps;

	/// <summary>
	/// End-screen wagons indexed by LastWagonUsed. The end screens touch indices 0 to 3.
	/// </summary>
	public GameObject[] Wags;

	private static GameObject[] SWags;

	private static GameObject[] SSheeps;

	public static GameObject StaticEndGame;

	public static GameObject StaticEndTimer;

	public static GameObject StaticEndTimerDaily;

	/// <summary>
	/// Pause-menu mission widgets, one per mission, indexed 0 to 2 by the loop in Options.
	/// </summary>
	public UISprite[] MissionProgess;

	public UILabel[] MissionTypeText;

	public UILabel[] MissionDescription;

	public UILabel[] MissionCounter;

	/// <summary>
	/// End-screen copies of the mission widgets. Code reaches them through their static mirrors,
	/// which the end screens, CheckEndMishAgain and UpdateEndMissions write.
	/// </summary>
	public UISprite[] MissionProgessEnd;

	public UILabel[] MissionTypeTextEnd;

	public UILabel[] MissionDescriptionEnd;

	public UILabel[] MissionCounterEnd;

	private static UISprite[] SMissionProgessEnd;

	private static UILabel[] SMissionTypeTextEnd;

	private static UILabel[] SMissionDescriptionEnd;

	private static UILabel[] SMissionCounterEnd;

	/// <summary>
	/// This component's GameObject. The static ToMenu deactivates it as its last step, which runs
	/// OnDisable; the next activation runs OnEnable.
	/// </summary>
	private static GameObject Self;

	/// <summary>
	/// True while an end screen is up. OpenStockup refuses to open while it is true, and ToMenuSend
	/// reports a quit only when it is false.
	/// </summary>
	public static bool ShowingEndGame;

	/// <summary>
	/// One ammo object per wagon, and four are used. OnEnable leaves only the one at LastWagonUsed
	/// active.
	/// </summary>
	public GameObject[] AmmoTypes;

	public GameObject AmmoPouchIcon;

	public GameObject MetalZapperIcon;

	public GameObject AmmoPouchIconBG;

	public GameObject MetalZapperIconBG;

	public GameObject MetaalZapperBuyI;

	public GameObject PowerShotBuyI;

	public UILabel MetalLCount;

	public UILabel PowerLCount;

	public GameObject PowerShotFlash;

	public GameObject MetalZapFlash;

	public GameObject StoreUI;

	/// <summary>
	/// PlayAgain sets it to true, and Options clears it once a level is playing. Until then Options
	/// will not pause.
	/// </summary>
	public bool PlayAgainWait;

	/// <summary>
	/// OnEnable sets it to true. Options also needs it before it will pause.
	/// </summary>
	public static bool CanPause;

	public GameObject CoinDoubleBought2;

	public GameObject CoinDoubleNot2;

	public GameObject StartBundl;

	public GameObject StartBundlNot;

	public GameObject AdRemoveBought;

	public GameObject AdRemoveNot;

	public UILabel CDUL1;

	public UILabel CDUL0;

	public UILabel CDUL2;

	public UILabel CDUL3;

	public UILabel CDUL4;

	public UILabel CDUL5;

	public UILabel CDUL6;

	public UILabel CDULAR;

	public UILabel SUMAC;

	public UILabel SUMAC2;

	public UILabel SUMAC3;

	public UILabel SUMZ;

	public UILabel SUMZ2;

	public UILabel SUMZ3;

	public UILabel SUMPS;

	public UILabel SUMPS2;

	public UILabel SUMPS3;

	public GameObject StarSkip1Gain;

	public GameObject StarSkip12Gain;

	public GameObject StarSkip2Gain;

	public GameObject StarSkip22Gain;

	public GameObject StarSkip3Gain;

	public GameObject StarSkip32Gain;

	/// <summary>
	/// Raised when a power shot is spent. PowerGrey consumes it once, and OnEnable, PlayAgain and
	/// ToMenu clear it.
	/// </summary>
	private static bool PowerShouldGrey;

	/// <summary>
	/// Zapper version of the grey flag. UseMetalAway raises it and MetalGrey consumes it.
	/// </summary>
	private static bool MetalShouldGreY;

	/// <summary>
	/// Low-ammo warning request. CountAgain turns it into the colour tween, and UsePowershot,
	/// UseBallPouch, PlayAgain and ToMenuSend clear it.
	/// </summary>
	public static bool AmmoDanger;

	/// <summary>
	/// Records whether CountAgain has already handled the current AmmoDanger state, so the tween
	/// starts or stops only on a change.
	/// </summary>
	private bool AmmoDangerOn;

	public TweenColor TCAmmo;

	public GameObject BestScore;

	/// <summary>
	/// While true, the end screens submit the best score and show the best-score badge. PlayAgain
	/// and ToMenu clear it and hide the badge.
	/// </summary>
	public static bool BestScoreOn;

	private static GameObject SbestScore;

	/// <summary>
	/// Six daily result panels. ShowEndGameDaily shows index 0 when the reward was already given;
	/// otherwise it shows DailyLvl capped at 5. ToMenu hides all six.
	/// </summary>
	public GameObject[] DailyCompletedPanels;

	private static GameObject[] SDailyCompletedPanels;

	private AudioSource[] allAudioSources;

	/// <summary>
	/// AudioSources that Options paused, shared by every instance. ResumeGame and Resume replay
	/// them, PlayAgain and ToMenu stop them, and Options clears the list before it collects new
	/// ones.
	/// </summary>
	private static List<AudioSource> CurAudioSource = new List<AudioSource>();

	public GameObject GameAFLiked;

	public GameObject GameAFunLiked;

	public GameObject GameBFLiked;

	public GameObject GameBFunliked;

	public GameObject GoldEON;

	public GameObject GoldEOFF;

	public GameObject GoldEG1;

	public GameObject GoldEG2;

	public GameObject GoldEONCoin1;

	public GameObject ColdEOnCoin2;

	/// <summary>
	/// Static, so the AndroidBuy hookup in Start runs once per process even when later instances
	/// start.
	/// </summary>
	private static bool SetStoreOnce;

	private WWW www;

	public GameObject End3DObj;

	public GameObject EndStar1;

	public GameObject EndStar2;

	public GameObject EndStar3;

	public GameObject EndStar4;

	public GameObject EndStar5;

	private static GameObject SEndStar1;

	private static GameObject SEndStar2;

	private static GameObject SEndStar3;

	private static GameObject SEndStar4;

	private static GameObject SEndStar5;

	public GameObject StarEndGain1;

	public GameObject StarEndGain2;

	public GameObject StarEndGain3;

	public GameObject StarEndGain4;

	public GameObject StarEndGain5;

	private static GameObject SStarEndGain1;

	private static GameObject SStarEndGain2;

	private static GameObject SStarEndGain3;

	private static GameObject SStarEndGain4;

	private static GameObject SStarEndGain5;

	public GameObject Mis1Comp;

	public GameObject Mis1InComp;

	public GameObject Mis2Comp;

	public GameObject Mis2InComp;

	public GameObject Mis3Comp;

	public GameObject Mis3InComp;

	public static GameObject SMis1Comp;

	public static GameObject SMis1InComp;

	public static GameObject SMis2Comp;

	public static GameObject SMis2InComp;

	public static GameObject SMis3Comp;

	public static GameObject SMis3InComp;

	public GameObject Star1OnEnd;

	public GameObject Star2OnEnd;

	public GameObject Star3OnEnd;

	public GameObject Star11OnEnd;

	public GameObject Star21OnEnd;

	public GameObject Star31OnEnd;

	public GameObject Star1OnCompEnd;

	public GameObject Star2OnCompEnd;

	public GameObject Star3OnCompEnd;

	public GameObject Star12OnCompEnd;

	public GameObject Star22OnCompEnd;

	public GameObject Star32OnCompEnd;

	public GameObject StarGain1;

	public GameObject StarGain2;

	public GameObject StarGain3;

	public GameObject StarGain12;

	public GameObject StarGain22;

	public GameObject StarGain32;

	/// <summary>
	/// Per-mission tween holders. Scales[0] plays on a claim or skip, and CheckEndMishAgain skips
	/// its redraw while it is enabled; Scales[1] plays in RefreshMis1, RefreshMis2 and RefreshMis3.
	/// </summary>
	public TweenScaleDif Mis1SDif;

	public TweenScaleDif Mis2SDif;

	public TweenScaleDif Mis3SDif;

	private static GameObject SStar1OnCompEnd;

	private static GameObject SStar2OnCompEnd;

	private static GameObject SStar3OnCompEnd;

	private static GameObject SStar12OnCompEnd;

	private static GameObject SStar22OnCompEnd;

	private static GameObject SStar32OnCompEnd;

	private static GameObject SStar1OnEnd;

	private static GameObject SStar2OnEnd;

	private static GameObject SStar3OnEnd;

	private static GameObject SStar11OnEnd;

	private static GameObject SStar21OnEnd;

	private static GameObject SStar31OnEnd;

	public CountEndScore CES;

	private static CountEndScore SCES;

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

	public GameObject Star21B;

	public GameObject Star22B;

	public GameObject Star23B;

	public UILabel RankNumB;

	public UILabel SCORMUTEND;

	private static UILabel SSCORMUTEND;

	public GameObject EndPlayAgain;

	public GameObject EndQuit;

	private static GameObject SEndPlayAgain;

	public CritterSystem CS;

	private List<Friend> ThisFriendListIG = new List<Friend>();

	/// <summary>
	/// Click lock for mission claims and skips. While it is false, SkipM1 to SkipM3, starEndSend1
	/// to starEndSend3, PlayAgain and ToMenuSend do nothing; the CanUseMish1Again to
	/// CanUseMish3Again methods set it back to true.
	/// </summary>
	public static bool ReadyToClickAgain;

	/// <summary>
	/// True when mission 1 has no reward waiting on the end screen. The end-screen redraws show
	/// Play Again only when all three of these flags are true.
	/// </summary>
	private static bool Mish1Claimed;

	private static bool Mish2Claimed;

	private static bool Mish3Claimed;

	public GameObject MishNote1;

	public GameObject MishNote2;

	public GameObject MishNote3;

	/// <summary>
	/// Remembers that Options hid MishNote1, so that Resume can show it again. MishNote2B and
	/// MishNote3B do the same for the other two notes.
	/// </summary>
	private bool MishNote1B;

	private bool MishNote2B;

	private bool MishNote3B;

	public GameObject RankUpScene;

	public UILabel Skip1mUI;

	public UILabel Skip2mUI;

	public UILabel Skip3mUI;

	private static UILabel SSkip1mUI;

	private static UILabel SSkip2mUI;

	private static UILabel SSkip3mUI;

	public UISprite OptionRankBG;

	public UISprite EndGameRankBG;

	private static UISprite SOptionRankBG;

	private static UISprite SEndGameRankBG;

	public TweenScale DLTS;

	public TweenScale DWTS;

	private static TweenScale SDLTS;

	private static TweenScale SDWTS;

	public Missionsets MishSetScript;

	public Material FaceMatIG;

	public GameObject SelfSheepIG;

	/// <summary>
	/// The latest friend record parsed by registerIG. LoadUPIG reads the rank and sheep values
	/// right after each fetch.
	/// </summary>
	public int ScoreToReceiveIG;

	public int RankToReceiveIG;

	public int SheepToReceiveIG;

	/// <summary>
	/// Friend slots in the first row of the rank board. OtherSheep2IG and OtherSheep3IG are the
	/// second and third rows, and all three arrays share one index.
	/// </summary>
	public GameObject[] OtherSheepIG;

	public GameObject[] OtherSheep2IG;

	public GameObject[] OtherSheep3IG;

	/// <summary>
	/// Zero-based rank column of each friend placed so far. LoadUPIG uses it to stack at most three
	/// friends per column.
	/// </summary>
	public List<int> PlacementListIG = new List<int>();

	private string user;

	/// <summary>
	/// GameMemory lamp-hit and distance totals, recorded in OnEnable as they stand when a run
	/// starts.
	/// </summary>
	public static int LampHitThisRound;

	public static int MovedThisRound;

	public GameObject StockUpMenu;

	public GameObject StockUpMenuZAP;

	/// <summary>
	/// Request flags for OpenStockup. Only stockPS picks the menu, and OpenStockup clears both
	/// flags afterwards.
	/// </summary>
	private bool stockZap;

	private bool stockPS;

	public GameObject StockUpMenuPS;

	/// <summary>
	/// Raised by FreeVid when it credits its 100 coins.
	/// </summary>
	public static bool VungleMoneyIG;

	/// <summary>
	/// True from Options until ResumeGame, ToMenu or an end screen clears it. While it is true,
	/// OpenStockup stays closed.
	/// </summary>
	public static bool OptionsIG;

	public GameObject FBConEnd;

	public GameObject FBNConEnd;

	private static GameObject SFBConEnd;

	private static GameObject SFBNConEnd;

	public AndroidBuy ABY;

	private void ShareRec()
	{
	}

	/// <summary>
	/// Fills the static mirrors. The static methods dereference them directly, so they fail with a
	/// NullReferenceException if called before this Start has run. OnEnable runs before Start on
	/// the first activation, which is why its code null-checks the two Facebook mirrors.
	/// </summary>
	private void Start()
	{
		SStarEndGain1 = StarEndGain1;
		SStarEndGain2 = StarEndGain2;
		SStarEndGain3 = StarEndGain3;
		SStarEndGain4 = StarEndGain4;
		SStarEndGain5 = StarEndGain5;
		SFBConEnd = FBConEnd;
		SFBNConEnd = FBNConEnd;
		SMissionProgessEnd = MissionProgessEnd;
		SMissionTypeTextEnd = MissionTypeTextEnd;
		SMissionDescriptionEnd = MissionDescriptionEnd;
		SMissionCounterEnd = MissionCounterEnd;
		SEndDailyParticle = EndDailyParticle;
		SDailyCompletedPanels = DailyCompletedPanels;
		SbestScore = BestScore;
		SBestScoreUL = BestScoreUL;
		SPlayDaily = PlayDaily;
		SPlayDailyLoose = PlayDailyLoose;
		SPlayDailyWin = PlayDailyWin;
		Self = base.gameObject;
		SPausePanel = PausePanel;
		SMenuCam = MenuCam;
		SMenuCam2 = MenuCam2;
		SPLC = PLC;
		SMV = MV;
		SPigUI = PigUI;
		SSheeps = Sheeps;
		SEndStage = EndStage;
		SEndScore = EndScore;
		SEndGold = EndGold;
		StaticEndTimer = EndTimer;
		StaticEndTimerDaily = EndTimerDaily;
		StaticEndGame = EndGamePanel;
		SWags = Wags;
		SMis1Comp = Mis1Comp;
		SMis1InComp = Mis1InComp;
		SMis2Comp = Mis2Comp;
		SMis2InComp = Mis2InComp;
		SMis3Comp = Mis3Comp;
		SMis3InComp = Mis3InComp;
		SMultiplierEndLabel = MultiplierEndLabel;
		SStar1OnCompEnd = Star1OnCompEnd;
		SStar2OnCompEnd = Star2OnCompEnd;
		SStar3OnCompEnd = Star3OnCompEnd;
		SStar12OnCompEnd = Star12OnCompEnd;
		SStar22OnCompEnd = Star22OnCompEnd;
		SStar32OnCompEnd = Star32OnCompEnd;
		SStar1OnEnd = Star1OnEnd;
		SStar2OnEnd = Star2OnEnd;
		SStar3OnEnd = Star3OnEnd;
		SStar11OnEnd = Star11OnEnd;
		SStar21OnEnd = Star21OnEnd;
		SStar31OnEnd = Star31OnEnd;
		SCES = CES;
		SEndStar1 = EndStar1;
		SEndStar2 = EndStar2;
		SEndStar3 = EndStar3;
		SEndStar4 = EndStar4;
		SEndStar5 = EndStar5;
		SSCORMUTEND = SCORMUTEND;
		SEndPlayAgain = EndPlayAgain;
		SNormalEnd = NormalEnd;
		SNormalOkay = NormalOkay;
		SDailyOkay = DailyOkay;
		SSkip1mUI = Skip1mUI;
		SSkip2mUI = Skip2mUI;
		SSkip3mUI = Skip3mUI;
		SOptionRankBG = OptionRankBG;
		SEndGameRankBG = EndGameRankBG;
		SDLTS = DLTS;
		SDWTS = DWTS;
		// Only the first Start in the process gives this component to the AndroidBuy found on the
		// object named PreItemLoad. If that object is absent at that moment, the hookup is never
		// retried.
		if (!GUINGUIGAME.SetStoreOnce)
		{
			GUINGUIGAME.SetStoreOnce = true;
			if (GameObject.Find("PreItemLoad") != null)
			{
				GameObject.Find("PreItemLoad").GetComponent<AndroidBuy>().GNG = base.GetComponent<GUINGUIGAME>();
			}
		}
		// CountAgain starts at once and repeats every 0.1 seconds. Nothing in this class cancels
		// it.
		base.InvokeRepeating("CountAgain", 0f, 0.1f);
	}

	/// <summary>
	/// Shows exactly one of the two end-screen Facebook objects: the connected one when
	/// HasFaceBookAllowed is 1, the other for any other value. It uses the static mirrors, so Start
	/// must have run first.
	/// </summary>
	public void ChangeEndFB()
	{
		if (GameMemory.HasFaceBookAllowed == 1)
		{
			GUINGUIGAME.SFBNConEnd.SetActive(false);
			GUINGUIGAME.SFBConEnd.SetActive(true);
		}
		else
		{
			GUINGUIGAME.SFBConEnd.SetActive(false);
			GUINGUIGAME.SFBNConEnd.SetActive(true);
		}
	}

	/// <summary>
	/// Credits 100 coins through GameMemory.FreeCoin and raises the video-money flag before the
	/// rewarded video is displayed, so this method grants the coins whatever the video's outcome.
	/// The analytics event is sent between these two steps.
	/// </summary>
	private void FreeVid()
	{
		GameMemory.FreeCoin(100);
		GUINGUIGAME.VungleMoneyIG = true;
		Report.Instance.ReportEvent("Free Coins Video clicked Ingame");
		Videos.Instance.Display(Videos.Kind.REWARDED, "Game");
	}

	/// <summary>
	/// Runs on every activation of the in-game UI, which means at the start of each run after
	/// ToMenu deactivated it. It reports the level start, snapshots counters, clears cooldowns and
	/// grey flags, counts and persists games played, and sets the power-up icons for normal or
	/// daily play.
	/// </summary>
	private void OnEnable()
	{
		GUINGUIMENU.onIn = false;
		GUINGUIGAME.OptionsIG = false;
		GameMemory.DistanceDrivenStart = 0;
		Placement.CanShowAdAgain = false;
		// Analytics payload. CurrentRound is zero-based, so the level sent is CurrentRound + 1,
		// the same number CountAgain shows as "Stage N". The wagon name is folded into a key whose
		// value is always 0.
		Dictionary<string, double> dictionary = new Dictionary<string, double>();
		dictionary.Add("Level Reached ", (double)(GameMemory.CurrentRound + 1));
		dictionary.Add("Shots Left", (double)Movement.ShotsAvailable);
		dictionary.Add("Score", (double)GameMemory.CurrentScore);
		dictionary.Add("Rank", (double)GameMemory.CurrentMissionBonus);
		dictionary.Add("Wagon Used " + WagonChosen.WagonChosenName, 0.0);
		dictionary.Add("Total Gold ", (double)GameMemory.Coins);
		Report.Instance.ReportLevelStarted(GameMemory.CurrentMissionBonus.ToString(), dictionary);
		GUINGUIGAME.LampHitThisRound = GameMemory.GMLampHit;
		GUINGUIGAME.MovedThisRound = GameMemory.GMAmoutDriven;
		CheckingBlocks.ThreeRoundTimer = 0f;
		CheckingBlocks.PerfectStageCounter = 0;
		SoundMusic.StopPlayNow = false;
		ProjActivation.PowerShotON = false;
		GUINGUIGAME.MetalShouldGreY = false;
		GUINGUIGAME.PowerShouldGrey = false;
		// Zero delays make both power-ups usable at once. UsePowershot and UseMetalAway set their
		// delay to 4 when fired.
		GameMemory.PowerShotDelay = 0;
		GameMemory.MetalZapDelay = 0;
		GUINGUIGAME.CanPause = true;
		ProjActivation.DeleteBalls();
		GUINGUIGAME.ReadyToClickAgain = true;
		MetalLCount.text = GameMemory.MetalAway.ToString();
		PowerLCount.text = GameMemory.PowerAmmo.ToString();
		GameMemory.GamesPlayedCount++;
		PlayerPrefs.SetInt("GamesPlayedCount", GameMemory.GamesPlayedCount);
		Input.multiTouchEnabled = true;
		Placement.PouchUsed = false;
		// Each power-up has three states. With stock above 0 outside a daily puzzle, the icon
		// shows with its scale tween rewound. In a daily puzzle, the icon, background, count and
		// buy buttons are all hidden. With zero stock outside a daily puzzle, the buy button shows
		// instead of the icon.
		if (GameMemory.PowerAmmo > 0 && !Placement.PlayDaily)
		{
			PowerLCount.enabled = true;
			AmmoPouchIconBG.SetActive(true);
			PowerShotBuyI.SetActive(false);
			AmmoPouchIcon.GetComponent<TweenScale>().Reset();
			AmmoPouchIcon.SetActive(true);
		}
		else if (Placement.PlayDaily)
		{
			PowerLCount.enabled = false;
			AmmoPouchIconBG.SetActive(false);
			PowerShotBuyI.SetActive(false);
			MetaalZapperBuyI.SetActive(false);
			AmmoPouchIcon.SetActive(false);
			AmmoPouchIcon.SetActive(false);
		}
		else
		{
			AmmoPouchIconBG.SetActive(true);
			PowerShotBuyI.SetActive(true);
			PowerLCount.enabled = true;
			AmmoPouchIcon.SetActive(false);
		}
		if (GameMemory.MetalAway > 0 && !Placement.PlayDaily)
		{
			MetalLCount.enabled = true;
			MetalZapperIconBG.SetActive(true);
			MetaalZapperBuyI.SetActive(false);
			MetalZapperIcon.GetComponent<TweenScale>().Reset();
			MetalZapperIcon.SetActive(true);
		}
		else if (Placement.PlayDaily)
		{
			MetalZapperIconBG.SetActive(false);
			MetalZapperIcon.SetActive(false);
			MetalLCount.enabled = false;
			MetalZapperIcon.SetActive(false);
		}
		else
		{
			MetaalZapperBuyI.SetActive(true);
			MetalZapperIconBG.SetActive(true);
			MetalLCount.enabled = true;
			MetalZapperIcon.SetActive(false);
		}
		// Exactly one of the four ammo objects stays active, the one at LastWagonUsed. A
		// LastWagonUsed outside 0 to 3 leaves all four inactive.
		for (int i = 0; i < 4; i++)
		{
			if (i != GameMemory.LastWagonUsed)
			{
				AmmoTypes[i].SetActive(false);
			}
			else
			{
				AmmoTypes[i].SetActive(true);
			}
		}
		// Daily puzzles skip this call, because CoolDownResetNoFlash would reactivate the icons or
		// buy buttons that were just hidden.
		if (!Placement.PlayDaily)
		{
			CoolDownResetNoFlash();
		}
		CheckingBlocks.celebration = false;
		Movement.CanShoot = true;
		// Two fixed pairs of character and wagon (5 with 1, 6 with 3) unlock one achievement each.
		// The Play Games call runs only when the player is signed in, but the ID is appended to
		// the AndAchiementList preference on every start with that pair.
		if (GameMemory.LastCharUsed == 5 && GameMemory.LastWagonUsed == 1)
		{
			if (GameMemory.AndroidIsSignedIn == 1)
			{
				PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_1", true);
			}
			PlayerPrefs.SetString("AndAchiementList", PlayerPrefs.GetString("AndAchiementList") + "ACHIEVEMENT_ID_1,");
		}
		else if (GameMemory.LastCharUsed == 6 && GameMemory.LastWagonUsed == 3)
		{
			if (GameMemory.AndroidIsSignedIn == 1)
			{
				PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_2", true);
			}
			PlayerPrefs.SetString("AndAchiementList", PlayerPrefs.GetString("AndAchiementList") + "ACHIEVEMENT_ID_2,");
		}
		// Covers the first activation, when OnEnable runs before Start has filled the two static
		// mirrors.
		if (GameMemory.HasFaceBookAllowed == 1 && GUINGUIGAME.SFBNConEnd != null && GUINGUIGAME.SFBConEnd != null)
		{
			GUINGUIGAME.SFBNConEnd.SetActive(false);
			GUINGUIGAME.SFBConEnd.SetActive(true);
		}
		else if (GUINGUIGAME.SFBNConEnd != null && GUINGUIGAME.SFBConEnd != null)
		{
			GUINGUIGAME.SFBConEnd.SetActive(false);
			GUINGUIGAME.SFBNConEnd.SetActive(true);
		}
	}

	/// <summary>
	/// Hides both power-up icons whenever the in-game UI is deactivated. OnEnable decides again
	/// which icons to show.
	/// </summary>
	private void OnDisable()
	{
		AmmoPouchIcon.SetActive(false);
		MetalZapperIcon.SetActive(false);
	}

	/// <summary>
	/// Undoes Options. It reopens the end timer if the end check was counting, restores normal
	/// time, replays the paused AudioSources, unmuffles the music and closes the pause panel.
	/// Multi-touch is enabled now and again by MuOn half a second later.
	/// </summary>
	public void ResumeGame()
	{
		GUINGUIGAME.OptionsIG = false;
		if (CheckingBlocks.EndGameCheck)
		{
			// The normal timer is used only in non-daily play with the tutorial off; every other
			// case uses the daily timer object. ToggleEndTimer wraps the same rule.
			if (!Placement.PlayDaily && GameMemory.TUTORIALENABLED == 0)
			{
				GUINGUIGAME.StaticEndTimer.SetActive(true);
			}
			else
			{
				GUINGUIGAME.StaticEndTimerDaily.SetActive(true);
			}
		}
		Time.timeScale = 1f;
		// Entries may have been destroyed while the game was paused, so each one is null-checked
		// before Play. The list is kept here and cleared only when Options next collects sources.
		foreach (AudioSource source in GUINGUIGAME.CurAudioSource)
		{
			if (source != null)
			{
				source.Play();
			}
		}
		Music.UNMuffleMusic();
		PausePanel.SetActive(false);
		Input.multiTouchEnabled = true;
		base.Invoke("MuOn", 0.5f);
	}

	/// <summary>
	/// Writes the same flag a second time, 0.5 seconds after ResumeGame's first write, so anything
	/// that turned multi-touch off in between is overridden.
	/// </summary>
	private void MuOn()
	{
		Input.multiTouchEnabled = true;
	}

	/// <summary>
	/// Waits for the score upload that PostOwnScore started and reads the reply as an integer best
	/// score. A value above the local best replaces it and is saved to PlayerPrefs, and RankEndIG
	/// then rebuilds the friends board. A reply that is not a plain integer makes int.Parse throw
	/// before RankEndIG runs; a network error is only logged.
	/// </summary>
	private IEnumerator register(WWW w)
	{
		yield return w;

		if (w.error == null)
		{
			string textIt = w.text.ToString();
			int CheckScoreBetter = int.Parse(textIt);
			if (CheckScoreBetter > GameMemory.BestScore)
			{
				GameMemory.BestScore = CheckScoreBetter;
				PlayerPrefs.SetInt("BestScore", GameMemory.BestScore);
			}
			this.RankEndIG();
		}
		else
		{
			Debug.Log("err " + w.error);
		}
	}

	/// <summary>
	/// Runs only for a player ID longer than two characters. It clears SaveScoreToFB in memory and
	/// in PlayerPrefs before sending, so the flag is cleared even if the upload fails, and then
	/// waits for register to finish.
	/// </summary>
	private IEnumerator PostOwnScore()
	{
		if (GameMemory.MEID.Length > 2)
		{
			GameMemory.SaveScoreToFB = 0;
			PlayerPrefs.SetInt("SaveScoreToFB", 0);
			WWWForm myForm = new WWWForm();
			myForm.AddField("user", GameMemory.MEID);
			myForm.AddField("score", GameMemory.BestScore);
			// The push device token is read again from the push listener before every upload.
			GameMemory.MEDEVICE = GoogleCloudMessagingEventListener.PushAnd;
			myForm.AddField("device", GameMemory.MEDEVICE);
			myForm.AddField("sheep", GameMemory.LastCharUsed);
			myForm.AddField("rank", GameMemory.CurrentMissionBonus);
			myForm.AddField("Android", 1);
			WWW w = new WWW("http://obdarixgames.example/redirect.php", myForm);
			yield return StartCoroutine(register(w));
		}
	}

	/// <summary>
	/// Polls the ping once per frame until it completes; completion alone, not the ping time, sets
	/// Loads.HasInternet. Without Facebook permission or a valid session it starts Facebook setup
	/// through FBGuiManage. Otherwise it reports the best score to analytics and opens a feed
	/// dialog whose text depends on whether the run was a daily puzzle.
	/// </summary>
	private IEnumerator tryPingFB(Ping RPing)
	{
		while (!RPing.isDone)
		{
			yield return null;
		}
		if (RPing.isDone)
		{
			Loads.HasInternet = true;
			if (Loads.HasInternet)
			{
				if (GameMemory.HasFaceBookAllowed == 0 || !FacebookAndroid.isSessionValid())
				{
					FBGuiManage.InitFB();
				}
				else
				{
					string ChosenBrag = string.Empty;
					if (Placement.PlayDaily)
					{
						ChosenBrag = "I just aced the Daily Puzzle in Block Amok! How about you?";
					}
					else
					{
						ChosenBrag = "My high score in Block Amok is " + GameMemory.BestScore + "! Can you beat it?";
					}
					string ChosenUrl = "http://facebook.com/BlockAmok";
					Report.Instance.ReportSocialSubmitScore((long)GameMemory.BestScore);
					Dictionary<string, string> parameters = new Dictionary<string, string>();
					parameters.Add("link", ChosenUrl);
					parameters.Add("name", "Block Amok");
					parameters.Add("picture", "http://obdarixgames.example/FBBA.png");
					parameters.Add("description", ChosenBrag);
					FacebookAndroid.showDialog("stream.publish", parameters);
				}
			}
		}
	}

	/// <summary>
	/// Clears HasInternet first, so it is true again only once the ping started here has completed.
	/// The ping target comes from Loads.AlterPingMain.
	/// </summary>
	private void PostBrag()
	{
		Loads.HasInternet = false;
		Ping RPing = new Ping(Loads.AlterPingMain);
		StartCoroutine(tryPingFB(RPing));
	}

	/// <summary>
	/// Resets the friends-by-rank board. It clears the recorded placements and hides every slot in
	/// all three rows, then LoadUPIG refills them. The second and third row arrays are indexed up
	/// to the first row's length, so they must be at least as long.
	/// </summary>
	public void RankEndIG()
	{
		this.PlacementListIG.Clear();
		for (int i = 0; i < this.OtherSheepIG.Length; i++)
		{
			this.OtherSheepIG[i].SetActive(false);
			this.OtherSheep2IG[i].SetActive(false);
			this.OtherSheep3IG[i].SetActive(false);
		}
		base.StartCoroutine("LoadUPIG");
	}

	/// <summary>
	/// Fetches one friend's server record. The defaults of score 0, rank 1 and sheep 0 are set only
	/// when the request succeeds, so after an error the previous friend's values remain. A
	/// non-empty reply is read as "score:sheep:rank"; for example, "1200:3:4" gives score 1200,
	/// sheep 3 and rank 4. A reply with fewer than three parts, or with non-numeric parts, throws.
	/// </summary>
	private IEnumerator registerIG(WWW w)
	{
		yield return w;

		if (w.error == null)
		{
			this.ScoreToReceiveIG = 0;
			this.RankToReceiveIG = 1;
			this.SheepToReceiveIG = 0;
			if (w.text != null && !w.text.Equals(string.Empty))
			{
				string textIt = w.text.ToString();
				string[] splitIt = textIt.Split(new char[]
				{
					':'
				});
				this.ScoreToReceiveIG = int.Parse(splitIt[0]);
				this.SheepToReceiveIG = int.Parse(splitIt[1]);
				this.RankToReceiveIG = int.Parse(splitIt[2]);
			}
		}
	}

	/// <summary>
	/// Places friends on a board whose columns are ranks. It goes through friends in descending
	/// score order until the first-row slots run out, fetching each friend's record and face
	/// picture in turn. The player's own entry is skipped, and a fourth or later friend in the same
	/// rank column is dropped.
	/// </summary>
	private IEnumerator LoadUPIG()
	{
		int pos = 0;
		this.SelfSheepIG.GetComponent<FriendMissionFriend>().SheepSelect(GameMemory.LastCharUsed);
		// This is the shared FriendsScript list itself, not a copy, so the sort below also
		// reorders FriendsScript.FriendList.
		this.ThisFriendListIG = FriendsScript.FriendList;
		if (this.ThisFriendListIG.Count > 0)
		{
			this.ThisFriendListIG.Sort((Friend x, Friend y) => y.Score.CompareTo(x.Score));
		}
		foreach (Friend Fd in this.ThisFriendListIG)
		{
			if (pos >= this.OtherSheepIG.Length)
			{
				break;
			}
			WWWForm myForm = new WWWForm();
			myForm.AddField("user", Fd.ID);
			WWW w = new WWW("http://obdarixgames.example/fetch.php", myForm);
			// Waiting for registerIG before the picture download means the shared fields
			// ScoreToReceiveIG, SheepToReceiveIG and RankToReceiveIG hold this friend's values
			// when they are used below.
			yield return StartCoroutine(this.registerIG(w));
			// The picture is downloaded before the self check, so the player's own picture is
			// fetched but never placed.
			WWW www = new WWW(Fd.FaceIMG);
			yield return www;
			if (!GameMemory.MEID.Equals(Fd.ID))
			{
				// Counts the friends already placed in this friend's column, which is rank minus
				// 1. A count of 0 uses the first row, 1 the second row and 2 the third row.
				int NumberStand = 0;
				for (int i = 0; i < this.PlacementListIG.Count; i++)
				{
					if (this.PlacementListIG[i] == this.RankToReceiveIG - 1)
					{
						NumberStand++;
					}
				}
				if (NumberStand <= 2)
				{
					if (NumberStand == 0)
					{
						this.OtherSheepIG[pos].SetActive(true);
						this.OtherSheepIG[pos].GetComponent<MeshRenderer>().material.mainTexture = www.texture;
						this.OtherSheepIG[pos].GetComponent<FriendMissionFriend>().OwnTex.material = this.OtherSheepIG[pos].GetComponent<MeshRenderer>().material;
						this.OtherSheepIG[pos].GetComponent<FriendMissionFriend>().SheepSelect(this.SheepToReceiveIG);
						// The column x position starts at -223 and grows by 81.05 per rank, so
						// rank 1 sits at -223 and rank 3 at -223 + 2 × 81.05 = -60.9. The second
						// and third rows start 20 and 45 units further along x and sit lower on y.
						this.OtherSheepIG[pos].transform.localPosition = new Vector3(-223f + (float)(this.RankToReceiveIG - 1) * 81.05f, 141f, -66.44f);
					}
					else if (NumberStand == 1)
					{
						this.OtherSheep2IG[pos].SetActive(true);
						this.OtherSheep2IG[pos].GetComponent<MeshRenderer>().material.mainTexture = www.texture;
						this.OtherSheep2IG[pos].GetComponent<FriendMissionFriend>().OwnTex.material = this.OtherSheep2IG[pos].GetComponent<MeshRenderer>().material;
						this.OtherSheep2IG[pos].GetComponent<FriendMissionFriend>().SheepSelect(this.SheepToReceiveIG);
						this.OtherSheep2IG[pos].transform.localPosition = new Vector3(-203f + (float)(this.RankToReceiveIG - 1) * 81.05f, 98f, -75f);
					}
					else if (NumberStand == 2)
					{
						this.OtherSheep3IG[pos].SetActive(true);
						this.OtherSheep3IG[pos].GetComponent<MeshRenderer>().material.mainTexture = www.texture;
						this.OtherSheep3IG[pos].GetComponent<FriendMissionFriend>().OwnTex.material = this.OtherSheep3IG[pos].GetComponent<MeshRenderer>().material;
						this.OtherSheep3IG[pos].GetComponent<FriendMissionFriend>().SheepSelect(this.SheepToReceiveIG);
						this.OtherSheep3IG[pos].transform.localPosition = new Vector3(-178f + (float)(this.RankToReceiveIG - 1) * 81.05f, 47f, -83.5f);
					}
					// The column is recorded and pos advances only for a friend who was placed, so
					// a dropped friend does not use up a slot.
					this.PlacementListIG.Add(this.RankToReceiveIG - 1);
					pos++;
				}
			}
		}
		yield break;
	}

	/// <summary>
	/// With Facebook permission and a valid session, it adds the player to the friend list once by
	/// ID, with the best score and a profile-picture URL, and requests friends whose reply arrives
	/// in completionHandler. The end-screen missions are refreshed whether or not Facebook is
	/// connected.
	/// </summary>
	public void FBCONNED()
	{
		if (GameMemory.HasFaceBookAllowed == 1 && FacebookAndroid.isSessionValid())
		{
			if (!FriendsScript.IDlist.Contains(GameMemory.MEID))
			{
				string faceIMG = "http://graph.facebook.com/" + GameMemory.MEID + "/picture";
				FriendsScript.AddFriend(GameMemory.MENAME, GameMemory.MEID, GameMemory.BestScore, faceIMG, null, null);
			}
			Facebook.instance.graphRequest("me/friends?fields=installed,name,picture", Prime31.HTTPVerb.GET, this.completionHandler);
		}
		this.UpdateEndMissions();
	}

	/// <summary>
	/// Parses the friends reply. Any top-level value that is a list is treated as friend entries,
	/// and each entry is read for its name and id. Only entries that carry an "installed" key are
	/// added, with score 0 and the last picture URL found, and IDs already in FriendsScript.IDlist
	/// are skipped. An error adds nothing and posts nothing.
	/// </summary>
	private void completionHandler(string error, object result)
	{
		Dictionary<string, object> response;
		if (error != null)
		{
		}
		else
		{
			response = result as Dictionary<string, object>;
			foreach (KeyValuePair<string, object> responseEntry in response)
			{
				List<object> friends = responseEntry.Value as List<object>;
				if (friends != null && friends.Count > 0)
				{
					foreach (object friendEntry in friends)
					{
						string name = string.Empty;
						string id = string.Empty;
						string FaceUrl = string.Empty;
						int score = 0;
						Dictionary<string, object> friendData = friendEntry as Dictionary<string, object>;
						foreach (KeyValuePair<string, object> field in friendData)
						{
							if (field.Key.ToString().Equals("name"))
							{
								name = field.Value.ToString();
							}
							if (field.Key.ToString().Equals("id"))
							{
								id = field.Value.ToString();
							}
						}
						// An installed entry without a "picture" key throws a KeyNotFoundException
						// at the lookup below.
						if (friendData.ContainsKey("installed"))
						{
							Dictionary<string, object> picture = friendData["picture"] as Dictionary<string, object>;
							foreach (KeyValuePair<string, object> pictureEntry in picture)
							{
								Dictionary<string, object> pictureData = pictureEntry.Value as Dictionary<string, object>;
								FaceUrl = pictureData["url"].ToString();
							}
							if (!FriendsScript.IDlist.Contains(id))
							{
								FriendsScript.AddFriend(name, id, score, FaceUrl, null, null);
							}
						}
					}
				}
			}
			// The score upload runs only while this object is active, because a coroutine cannot
			// start on an inactive object. That upload leads on to register and RankEndIG.
			if (base.gameObject.activeSelf)
			{
				base.StartCoroutine("PostOwnScore");
			}
		}
	}

	/// <summary>
	/// Restarts a run in place. Paused sounds are stopped and the grey flags cleared before the
	/// ReadyToClickAgain guard, so these steps happen even when the click is otherwise ignored. The
	/// rest resets score, round, per-run counters and shots, hides the end and daily panels,
	/// cancels the mission refresh, and lastly asks PLC.InitiateNewRound to start a round.
	/// </summary>
	public void PlayAgain()
	{
		CheckingBlocks.PerfectStageCounter = 0;
		SoundMusic.StopPlayNow = false;
		foreach (AudioSource source in GUINGUIGAME.CurAudioSource)
		{
			if (source != null)
			{
				source.Stop();
			}
		}
		GUINGUIGAME.MetalShouldGreY = false;
		GUINGUIGAME.PowerShouldGrey = false;
		// ReadyToClickAgain is false while a mission claim or skip animation runs, so a restart
		// during that animation is ignored.
		if (!GUINGUIGAME.ReadyToClickAgain)
		{
			return;
		}
		CheckingBlocks.oneShotWin = false;
		ProjActivation.DeleteBalls();
		GUINGUIGAME.ReadyToClickAgain = true;
		CS.RemoveALL();
		CS.AddStart();
		// Pausing stays blocked until Options sees a level playing and clears this flag.
		this.PlayAgainWait = true;
		GameMemory.PowerShotDelay = 0;
		GameMemory.MetalZapDelay = 0;
		if (!Placement.PlayDaily)
		{
			CoolDownResetNoFlash();
		}
		Music.UNMuffleMusic();
		ProjActivation.PowerShotON = false;
		Movement.CurrentPowerUpEffect.SetActive(false);
		Input.multiTouchEnabled = true;
		if (Music.IsFaded || Music.IsMuted || Music.IsMuffled)
		{
			Music.UnMuteMusic();
		}
		if (GUINGUIGAME.BestScoreOn)
		{
			GUINGUIGAME.BestScoreOn = false;
			GUINGUIGAME.SbestScore.SetActive(false);
		}
		// With the tutorial enabled, the end check is stopped and its timer reset to 4.
		if (GameMemory.TUTORIALENABLED == 1)
		{
			if (!Placement.PlayDaily && GameMemory.TUTORIALENABLED == 0)
			{
				GUINGUIGAME.StaticEndTimer.SetActive(false);
			}
			else
			{
				GUINGUIGAME.StaticEndTimerDaily.SetActive(false);
			}
			CheckingBlocks.EndGameCheck = false;
			CheckingBlocks.EndGameTimer = 4f;
		}
		CheckingBlocks.DailyWon = false;
		Movement.ShotsUsed = 0;
		this.TCAmmo.Reset();
		this.TCAmmo.enabled = false;
		this.TCAmmo.GetComponent<UILabel>().color = new Color(255f, 255f, 255f, 255f);
		GUINGUIGAME.AmmoDanger = false;
		Placement.PigToSpawnChance = 0;
		GUINGUIGAME.ShowingEndGame = false;
		Placement.PouchUsed = false;
		if (GameMemory.PowerAmmo > 0 && !Placement.PlayDaily)
		{
			AmmoPouchIcon.GetComponent<TweenScale>().Reset();
			AmmoPouchIcon.SetActive(true);
		}
		if (GameMemory.MetalAway > 0 && !Placement.PlayDaily)
		{
			MetalZapperIcon.GetComponent<TweenScale>().Reset();
			MetalZapperIcon.SetActive(true);
		}
		CheckingBlocks.PigOn = false;
		StaticEndGame.SetActive(false);
		GUINGUIGAME.SPlayDaily.SetActive(false);
		GUINGUIGAME.SPlayDailyWin.SetActive(false);
		GUINGUIGAME.SPlayDailyLoose.SetActive(false);
		// With the tutorial enabled, the score carries over between restarts.
		if (GameMemory.TUTORIALENABLED == 0)
		{
			CheckingBlocks.CurrentScore = 0;
			GameMemory.CurrentScore = 0;
		}
		GameMemory.CurrentRound = 0;
		GameMemory.LatestRound = 0;
		GameMemory.CoinsSinceGameStarted = 0;
		GameMemory.BlocksSinceRunStart = 0;
		GameMemory.DistanceDrivenStart = 0;
		CheckingBlocks.CurrentRound = 1;
		GameMemory.CowsSinceRunStart = 0;
		CheckingBlocks.NumOfBlocks = 0;
		CheckingBlocks.NumOfBlocksToppled = 0;
		Placement.CowsSpawned = 0;
		Placement.CowPosList.Clear();
		ToppleBar.ResetQuickLabel();
		if (!Placement.PlayDaily)
		{
			GameMemory.CurrentNumOfBalls = Movement.ShotsLeft;
			Movement.ShotsAvailable = Movement.ShotsLeft;
		}
		else
		{
			GameMemory.CurrentNumOfBalls = Placement.DailySingleModule.GetComponent<DailyModuleInfo>().BallAmount;
			Movement.ShotsAvailable = Placement.DailySingleModule.GetComponent<DailyModuleInfo>().BallAmount;
		}
		CheckingBlocks.celebration = false;
		Movement.CanShoot = true;
		Time.timeScale = 1f;
		GameMemory.GamesPlayedCount++;
		PlayerPrefs.SetInt("GamesPlayedCount", GameMemory.GamesPlayedCount);
		// Stops the 0.25-second end-screen mission refresh that QuickBarEnd started.
		base.CancelInvoke("CheckEndMishAgain");
		this.PLC.InitiateNewRound();
	}

	/// <summary>
	/// Button handler for leaving a run. It is ignored while a claim or skip animation holds
	/// ReadyToClickAgain false. It resets power-up state, reports a quit mid-run, rewinds tweens
	/// and icons, clears the saved daily puzzle and any talking sheep, cancels the mission refresh
	/// and hands over to the static ToMenu.
	/// </summary>
	public void ToMenuSend()
	{
		if (!GUINGUIGAME.ReadyToClickAgain)
		{
			return;
		}
		GUINGUIGAME.ReadyToClickAgain = true;
		this.CS.RemoveALL();
		this.CS.AddStart();
		ProjActivation.PowerShotON = false;
		Movement.CurrentPowerUpEffect.SetActive(false);
		SoundMusic.StopEffect(SoundMusic.EffectType.TicToc);
		if (!Placement.PlayDaily)
		{
			CoolDownResetNoFlash();
		}
		Tutorial.SucceedClick();
		// ShowEndGame and ShowEndGameDaily already reported runs that reached the end screen, so
		// only a quit before then is reported here.
		if (!GUINGUIGAME.ShowingEndGame)
		{
			Report.Instance.ReportEvent("StageFailed/StageID=" + Placement.SceneID + "/StageSessionIndex=" + (GameMemory.CurrentRound + 1));
			Dictionary<string, double> dictionary = new Dictionary<string, double>();
			dictionary.Add("Reason: Quit ", 0.0);
			dictionary.Add("Level Reached ", (double)(GameMemory.CurrentRound + 1));
			dictionary.Add("Shots Left", (double)Movement.ShotsAvailable);
			dictionary.Add("Score", (double)GameMemory.CurrentScore);
			dictionary.Add("Rank", (double)GameMemory.CurrentMissionBonus);
			dictionary.Add("Wagon Used " + WagonChosen.WagonChosenName, 0.0);
			dictionary.Add("Total Gold ", (double)GameMemory.Coins);
			// Stars from missions flagged complete are added to the current stars, and a total of
			// 5 or more is reported as completed at the next rank. For example, 3 current stars
			// plus mission 1 complete with 2 stars gives 5 and is reported as completed at rank +
			// 1; 3 plus 1 gives 4 and is reported as failed.
			int missionStars = 0;
			if (GameMemory.MissionComplete1 == 1)
			{
				missionStars += GameMemory.StarsByMis1;
			}
			if (GameMemory.MissionComplete2 == 1)
			{
				missionStars += GameMemory.StarsByMis2;
			}
			if (GameMemory.MissionComplete3 == 1)
			{
				missionStars += GameMemory.StarsByMis3;
			}
			if (GameMemory.CurrentStars + missionStars >= 5)
			{
				Report.Instance.ReportLevelCompleted((GameMemory.CurrentMissionBonus + 1).ToString(), dictionary);
			}
			else
			{
				Report.Instance.ReportLevelFailed(GameMemory.CurrentMissionBonus.ToString(), dictionary);
			}
		}
		this.SCR.ResetTweens();
		this.SCPR.ResetTweens();
		Placement.PouchUsed = false;
		if (GameMemory.PowerAmmo > 0 && !Placement.PlayDaily)
		{
			AmmoPouchIcon.GetComponent<TweenScale>().Reset();
			AmmoPouchIcon.SetActive(true);
		}
		if (GameMemory.MetalAway > 0 && !Placement.PlayDaily)
		{
			MetalZapperIcon.GetComponent<TweenScale>().Reset();
			MetalZapperIcon.SetActive(true);
		}
		this.TapToPlay.SetActive(true);
		this.TCAmmo.Reset();
		this.TCAmmo.enabled = false;
		this.TCAmmo.GetComponent<UILabel>().color = new Color(255f, 255f, 255f, 255f);
		GUINGUIGAME.AmmoDanger = false;
		GUINGUIGAME.AmmoDanger = false;
		Placement.SavedDaily = null;
		DailyTimer.PlayingWhileReset = false;
		if (TalkingSheep.SheepOut || TalkingSheep.SheepOn)
		{
			TalkingSheep.SendSheepAwayInstantly();
		}
		base.CancelInvoke("CheckEndMishAgain");
		GUINGUIGAME.ToMenu();
	}

	/// <summary>
	/// Static teardown back to the menu, usable without an instance. It stops paused sounds, clears
	/// power-up state, may raise the rating popup, saves stats, resets end-check, camera and round
	/// state, and finally deactivates this UI through Self.
	/// </summary>
	public static void ToMenu()
	{
		foreach (AudioSource source in GUINGUIGAME.CurAudioSource)
		{
			if (source != null)
			{
				source.Stop();
			}
		}
		GUINGUIGAME.OptionsIG = false;
		ProjActivation.PowerShotON = false;
		GUINGUIGAME.MetalShouldGreY = false;
		GUINGUIGAME.PowerShouldGrey = false;
		CheckingBlocks.oneShotWin = false;
		GameMemory.PowerShotDelay = 0;
		GameMemory.MetalZapDelay = 0;
		// The rating popup is considered only while ShowNoRate is 0. It is raised on exactly the
		// 3rd, 20th or 40th game played, or at rank 3 if it has not been shown yet.
		int showNoRate = PlayerPrefs.GetInt("ShowNoRate", 0);
		if (showNoRate == 0)
		{
			if (GameMemory.GamesPlayedCount == 3 || GameMemory.GamesPlayedCount == 20 || GameMemory.GamesPlayedCount == 40 || (GameMemory.CurrentMissionBonus == 3 && GameMemory.HasShownRate == 0))
			{
				GUINGUIMENU.ShowRatePOP = true;
			}
		}
		Loads.AdCounter = 5;
		GameMemory.SaveStats();
		if (GUINGUIGAME.BestScoreOn)
		{
			GUINGUIGAME.BestScoreOn = false;
			GUINGUIGAME.SbestScore.SetActive(false);
		}
		if (GameMemory.TutorialLevels == 1)
		{
			GameMemory.TutorialLevels = 0;
			PlayerPrefs.SetInt("TutorialLevels", 0);
		}
		CheckingBlocks.LastShotFired = false;
		CheckingBlocks.LastShotFiredCheck = false;
		CheckingBlocks.celebration = false;
		Placement.PigToSpawnChance = 0;
		GUINGUIGAME.SPlayDaily.SetActive(false);
		GUINGUIGAME.SPlayDailyWin.SetActive(false);
		GUINGUIGAME.SPlayDailyLoose.SetActive(false);
		Placement.ExplodingNow = true;
		GUINGUIGAME.ShowingEndGame = false;
		// A pending pig reward (PiggyShot above 0) unpauses the game, shows the pig UI and
		// returns. Cameras, daily state and this UI are left as they are.
		if (Placement.PiggyShot > 0)
		{
			Time.timeScale = 1f;
			GUINGUIGAME.SPausePanel.SetActive(false);
			CheckingBlocks.PigOn = true;
			if (!Placement.PlayDaily && GameMemory.TUTORIALENABLED == 0)
			{
				GUINGUIGAME.StaticEndTimer.SetActive(false);
			}
			else
			{
				GUINGUIGAME.StaticEndTimerDaily.SetActive(false);
			}
			GUINGUIGAME.SPigUI.SetActive(true);
			return;
		}
		// Leaving a daily puzzle drops the module references, unloads unused assets and hides all
		// six result panels. It then restores the wagon saved for the daily puzzle and stores -1
		// as the saved daily wagon.
		if (Placement.PlayDaily)
		{
			Placement.DailySingleModule = null;
			Placement.DailyStringModule = null;
			Resources.UnloadUnusedAssets();
			CheckingBlocks.DailyWon = false;
			GUINGUIGAME.SDailyCompletedPanels[0].SetActive(false);
			GUINGUIGAME.SDailyCompletedPanels[1].SetActive(false);
			GUINGUIGAME.SDailyCompletedPanels[2].SetActive(false);
			GUINGUIGAME.SDailyCompletedPanels[3].SetActive(false);
			GUINGUIGAME.SDailyCompletedPanels[4].SetActive(false);
			GUINGUIGAME.SDailyCompletedPanels[5].SetActive(false);
			WagonChosen.SetWagon(GameMemory.DailyWagonSaved);
			GameMemory.SaveDailyWagon(-1);
		}
		GUINGUIGAME.SMV.enabled = false;
		CheckingBlocks.EndGameCheck = false;
		CheckingBlocks.EndGameTimer = 4f;
		GUINGUIMENU.StartGameAfterCam = false;
		GUINGUIMENU.RestartCheck = true;
		Time.timeScale = 1f;
		GUINGUIGAME.SPLC.FloorToStart();
		Movement.ShotsAvailable = Movement.ShotsLeft;
		// The gameplay camera rig returns to its start angles and the menu camera pose only for
		// normal runs. This check runs before PlayDaily is cleared below.
		if (!Placement.PlayDaily)
		{
			GUINGUIGAME.SMV.CamX.transform.localEulerAngles = Movement.VecStartX;
			GUINGUIGAME.SMV.CamY.transform.localEulerAngles = Movement.VecStartY;
			GUINGUIGAME.SMV.MainCam.gameObject.transform.localPosition = GUINGUIMENU.GCamVec;
			GUINGUIGAME.SMV.MainCam.gameObject.transform.localEulerAngles = GUINGUIMENU.GCamRot;
		}
		Placement.PlayDaily = false;
		GUINGUIGAME.StaticEndGame.SetActive(false);
		GUINGUIMENU.StartGame = false;
		WagonChosen.CurCharHold.SetActive(true);
		GUINGUIGAME.SMenuCam.enabled = true;
		GUINGUIGAME.SMenuCam.gameObject.SetActive(true);
		GUINGUIGAME.SMenuCam2.enabled = false;
		GUINGUIGAME.SMenuCam2.enabled = true;
		GUINGUIGAME.SPausePanel.SetActive(false);
		GameMemory.CurrentRound = 0;
		Movement.ResetStatics();
		// Deactivating Self runs OnDisable. Reactivating it later runs OnEnable, which sets up the
		// next run.
		GUINGUIGAME.Self.SetActive(false);
	}

	/// <summary>
	/// Refreshes the HUD ten times a second and drives the low-ammo colour tween. The tween starts
	/// once when AmmoDanger turns on and resets to white once when it turns off, and AmmoDangerOn
	/// records which change has already been handled.
	/// </summary>
	private void CountAgain()
	{
		if (this.LastGold != GameMemory.CoinsSinceGameStarted && GameMemory.CoinsSinceGameStarted > 0)
		{
			this.LastGold = GameMemory.CoinsSinceGameStarted;
		}
		if (GUINGUIGAME.AmmoDanger && !this.AmmoDangerOn)
		{
			this.TCAmmo.enabled = true;
			this.AmmoDangerOn = true;
			this.TCAmmo.Reset();
			this.TCAmmo.Play(true);
		}
		else if (!GUINGUIGAME.AmmoDanger && this.AmmoDangerOn)
		{
			this.AmmoDangerOn = false;
			this.TCAmmo.Reset();
			this.TCAmmo.enabled = false;
			this.TCAmmo.GetComponent<UILabel>().color = new Color(255f, 255f, 255f, 255f);
		}
		this.GoldLabel.text = GameMemory.CoinsSinceGameStarted.ToString();
		this.ScoreLabel.text = GameMemory.CurrentScore.ToString();
		this.StageLabel.text = "Stage " + (GameMemory.CurrentRound + 1);
		// The previous shot count is read back from the label itself, so the label must hold an
		// integer before the first tick. A rise, such as 2 to 7 after an ammo crate, triggers the
		// ammo bounce; a fall does not.
		int shownShots = int.Parse(this.ShotsLeft.text);
		this.ShotsLeft.text = Movement.ShotsAvailable.ToString();
		if (shownShots < Movement.ShotsAvailable)
		{
			AmmoBounce.BounceAmmoNow();
		}
		this.MultiplierLabel.text = GameMemory.CurrentMissionBonus.ToString();
	}

	/// <summary>
	/// Raises the power-shot icon fill to two thirds while stock remains. PowerGrey, PPR2, this
	/// method and PlayPowerReset set the fill to 0, 0.33, 0.66 and 1.
	/// </summary>
	public void PPR1()
	{
		if (GameMemory.PowerAmmo > 0)
		{
			this.PowerShotBuyI.SetActive(false);
			this.AmmoPouchIcon.GetComponent<UISprite>().fillAmount = 0.66f;
		}
	}

	/// <summary>
	/// One-third step of the power-shot fill. With no stock left, the fill is not changed.
	/// </summary>
	public void PPR2()
	{
		if (GameMemory.PowerAmmo > 0)
		{
			this.PowerShotBuyI.SetActive(false);
			this.AmmoPouchIcon.GetComponent<UISprite>().fillAmount = 0.33f;
		}
	}

	/// <summary>
	/// Final step of the power-shot fill. It refreshes the count, fills the icon, re-enables the
	/// collider that UsePowershot turned off, and plays the flash tween from its start. Nothing
	/// changes when the stock is 0.
	/// </summary>
	public void PlayPowerReset()
	{
		if (GameMemory.PowerAmmo > 0)
		{
			this.PowerLCount.text = GameMemory.PowerAmmo.ToString();
			this.PowerShotBuyI.SetActive(false);
			this.AmmoPouchIcon.GetComponent<UISprite>().fillAmount = 1f;
			this.AmmoPouchIcon.GetComponent<BoxCollider>().enabled = true;
			if (GameMemory.PowerAmmo > 0)
			{
				this.AmmoPouchIcon.SetActive(true);
				this.PowerShotFlash.SetActive(true);
				this.PowerShotFlash.GetComponent<TweenScale>().Reset();
				this.PowerShotFlash.GetComponent<TweenScale>().enabled = true;
				this.PowerShotFlash.GetComponent<TweenScale>().Play(true);
			}
			else
			{
				this.AmmoPouchIcon.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Sets both power-up icons to full fill with their colliders enabled, without the flash. For
	/// each power-up it shows either the icon (stock above 0) or its buy button. OnEnable,
	/// PlayAgain and ToMenuSend call it outside daily puzzles.
	/// </summary>
	public void CoolDownResetNoFlash()
	{
		this.AmmoPouchIcon.GetComponent<UISprite>().fillAmount = 1f;
		this.AmmoPouchIcon.GetComponent<BoxCollider>().enabled = true;
		if (GameMemory.PowerAmmo > 0)
		{
			this.PowerShotBuyI.SetActive(false);
			this.AmmoPouchIcon.SetActive(true);
		}
		else
		{
			this.PowerShotBuyI.SetActive(true);
			this.AmmoPouchIcon.SetActive(false);
		}
		this.MetalZapperIcon.GetComponent<UISprite>().fillAmount = 1f;
		this.MetalZapperIcon.GetComponent<BoxCollider>().enabled = true;
		if (GameMemory.MetalAway > 0)
		{
			this.MetaalZapperBuyI.SetActive(false);
			this.MetalZapperIcon.SetActive(true);
		}
		else
		{
			this.MetaalZapperBuyI.SetActive(true);
			this.MetalZapperIcon.SetActive(false);
		}
	}

	/// <summary>
	/// Two-thirds step of the zapper fill. MetalGrey, PMR2, this method and PlayMetalReset set the
	/// fill to 0, 0.33, 0.66 and 1.
	/// </summary>
	public void PMR1()
	{
		if (GameMemory.MetalAway > 0)
		{
			this.MetaalZapperBuyI.SetActive(false);
			this.MetalZapperIcon.GetComponent<UISprite>().fillAmount = 0.66f;
		}
	}

	/// <summary>
	/// One-third step of the zapper fill. It is ignored when no zappers are left.
	/// </summary>
	public void PMR2()
	{
		if (GameMemory.MetalAway > 0)
		{
			this.MetaalZapperBuyI.SetActive(false);
			this.MetalZapperIcon.GetComponent<UISprite>().fillAmount = 0.33f;
		}
	}

	/// <summary>
	/// Final step of the zapper fill. It refreshes the count, fills the icon, re-enables its
	/// collider and plays the flash tween. Nothing changes at zero stock.
	/// </summary>
	public void PlayMetalReset()
	{
		if (GameMemory.MetalAway > 0)
		{
			this.MetalLCount.text = GameMemory.MetalAway.ToString();
			this.MetaalZapperBuyI.SetActive(false);
			this.MetalZapperIcon.GetComponent<UISprite>().fillAmount = 1f;
			this.MetalZapperIcon.GetComponent<BoxCollider>().enabled = true;
			if (GameMemory.MetalAway > 0)
			{
				this.MetalZapFlash.SetActive(true);
				this.MetalZapperIcon.SetActive(true);
				this.MetalZapFlash.GetComponent<TweenScale>().Reset();
				this.MetalZapFlash.GetComponent<TweenScale>().enabled = true;
				this.MetalZapFlash.GetComponent<TweenScale>().Play(true);
			}
			else
			{
				this.MetalZapperIcon.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Acts only after UseMetalAway has raised MetalShouldGreY, and clears the flag, so each zap
	/// empties the icon once. With no zappers left, it also shows the buy button.
	/// </summary>
	private void MetalGrey()
	{
		if (GUINGUIGAME.MetalShouldGreY)
		{
			if (GameMemory.MetalAway == 0)
			{
				this.MetaalZapperBuyI.SetActive(true);
			}
			GUINGUIGAME.MetalShouldGreY = false;
			this.MetalZapperIcon.GetComponent<UISprite>().fillAmount = 0f;
		}
	}

	/// <summary>
	/// Fires a zapper when the delay has run out, stock is above 0, the level has metal, a level is
	/// playing and no celebration is running. It resets the per-shot topple count, sets the delay
	/// to 4, disables the icon's collider until a reset, spends one zapper and sets
	/// CheckingBlocks.MetalAwayOn.
	/// </summary>
	private void UseMetalAway()
	{
		if (GameMemory.MetalZapDelay <= 0 && GameMemory.MetalAway > 0 && Placement.ThisMuchMetal > 0 && Placement.LevelPlaying && !CheckingBlocks.celebration)
		{
			CheckingBlocks.ToppleCountThisShot = 0;
			GUINGUIGAME.MetalShouldGreY = true;
			MetalZapperIcon.GetComponent<BoxCollider>().enabled = false;
			GameMemory.MetalZapDelay = 4;
			TalkingSheep.SendSheepIn(TalkingSheep.TalkCases.Zapper);
			SoundMusic.PlayEffect(SoundMusic.EffectType.Zapper);
			GameMemory.GMMetalAwayUsed++;
			this.MetalZapperIcon.GetComponent<TweenScale>().Play(true);
			GameMemory.UseMetalAway();
			this.MetalLCount.text = GameMemory.MetalAway.ToString();
			CheckingBlocks.MetalAwayOn = true;
			Report.Instance.ReportWalletOperation(Report.WalletOperation.Spent, "Use Powerup", "none", 1.0, "Metal Zapper", "In Game", "none", "0", "Metal Zapper", Report.WalletResult.Succesful, string.Empty);
			if (GameMemory.MetalAway == 0)
			{
				this.MetaalZapperBuyI.SetActive(true);
			}
		}
		else if (GameMemory.MetalAway > 0 && Placement.ThisMuchMetal == 0 && Placement.LevelPlaying && !CheckingBlocks.celebration)
		{
			// With zappers in stock but no metal in the level, nothing is spent and only a
			// talking-sheep hint appears. Any other refusal, such as the delay still running or no
			// stock, does nothing at all.
			TalkingSheep.SendSheepIn(TalkingSheep.TalkCases.ZapNoMetal);
		}
	}

	/// <summary>
	/// Spends ammo crates for extra shots, or opens a purchase when there are too few. The cost,
	/// SuppliesNeeded, is reset to 0 by both end screens. The first use treats a cost of 0 as 1,
	/// and the cost doubles after each use up to 128: 1, 2, 4 … 64, 128, 128.
	/// </summary>
	public void UseBallPouch()
	{
		if (GameMemory.BallPouch >= GameMemory.SuppliesNeeded && GameMemory.BallPouch > 0 && Placement.LevelPlaying && !CheckingBlocks.celebration && CheckingBlocks.EndGameTimer > 0.25f)
		{
			// Pauses the end countdown of the current mode.
			if (!Placement.PlayDaily)
			{
				EndTimerNormal.CanCountDown = false;
			}
			else
			{
				EndTimerBar.CanCountDown = false;
			}
			if (GameMemory.AndroidIsSignedIn == 1)
			{
				PlayGameServices.incrementAchievement("ACHIEVEMENT_ID_4", 1);
			}
			TalkingSheep.SendSheepIn(TalkingSheep.TalkCases.AmmoCrate);
			SoundMusic.PlayEffect(SoundMusic.EffectType.AmmoCrate);
			GUINGUIGAME.AmmoDanger = false;
			GameMemory.GMBallPouchUsed++;
			Placement.PouchUsed = true;
			if (GameMemory.SuppliesNeeded == 0)
			{
				GameMemory.SuppliesNeeded = 1;
				GameMemory.UseBallPouch(GameMemory.SuppliesNeeded);
			}
			else
			{
				GameMemory.UseBallPouch(GameMemory.SuppliesNeeded);
			}
			// Doubling and capping happen after the spend, so the next use costs twice this one.
			// For example, after paying 64 the cost becomes 128 and stays there.
			GameMemory.SuppliesNeeded *= 2;
			if (GameMemory.SuppliesNeeded > 128)
			{
				GameMemory.SuppliesNeeded = 128;
			}
			Report.Instance.ReportWalletOperation(Report.WalletOperation.Spent, "Use Powerup", "none", 1.0, "Ammo Crate", "In Game", "none", "0", "Ammo Crate", Report.WalletResult.Succesful, string.Empty);
			// The shots are added to those remaining rather than replacing them.
			Movement.ShotsAvailable += Movement.ShotsLeft;
		}
		else if (GameMemory.BallPouch < GameMemory.SuppliesNeeded && Placement.LevelPlaying && !CheckingBlocks.celebration || (GameMemory.BallPouch == 0 && Placement.LevelPlaying && !CheckingBlocks.celebration))
		{
			if (!Placement.PlayDaily)
			{
				EndTimerNormal.CanCountDown = false;
			}
			else
			{
				EndTimerBar.CanCountDown = false;
			}
			// The purchase tier follows the shortfall: up to 10 opens the first ammo-crate
			// product, up to 40 the second, and more than 40 the third. For example, a cost of 32
			// with 5 crates gives 27, the second tier, and a cost of 0 with 0 crates gives 0, the
			// first tier. With enough crates but EndGameTimer at or below 0.25, neither branch
			// runs.
			int shortfall = GameMemory.SuppliesNeeded - GameMemory.BallPouch;
			if (shortfall <= 10)
			{
				Debug.Log("buy 10");
				this.BuyBallPouch();
			}
			else if (shortfall <= 40)
			{
				Debug.Log("buy 40");
				this.BuyBallPouchT2();
			}
			else
			{
				Debug.Log("buy 130");
				this.BuyBallPouchT3();
			}
		}
	}

	/// <summary>
	/// Consumes the flag that UsePowershot raises and empties the power-shot fill once. Unlike
	/// MetalGrey, it does not show the buy button.
	/// </summary>
	private void PowerGrey()
	{
		if (GUINGUIGAME.PowerShouldGrey)
		{
			GUINGUIGAME.PowerShouldGrey = false;
			this.AmmoPouchIcon.GetComponent<UISprite>().fillAmount = 0f;
		}
	}

	/// <summary>
	/// Closes all three stock-up menus, unmuffles the music and lets the current mode's end
	/// countdown run again.
	/// </summary>
	public void CloseStockup()
	{
		Music.UNMuffleMusic();
		this.StockUpMenuPS.SetActive(false);
		this.StockUpMenuZAP.SetActive(false);
		this.StockUpMenu.SetActive(false);
		if (!Placement.PlayDaily)
		{
			EndTimerNormal.CanCountDown = true;
		}
		else
		{
			EndTimerBar.CanCountDown = true;
		}
	}

	/// <summary>
	/// Opens the zapper stock-up only when the player has no zappers left.
	/// </summary>
	private void OpenStockupZ()
	{
		if (GameMemory.MetalAway <= 0)
		{
			this.stockPS = false;
			this.stockZap = true;
			this.OpenStockup();
		}
	}

	/// <summary>
	/// Opens the power-shot stock-up only when the player has no power shots left. stockPS is what
	/// makes OpenStockup pick that menu.
	/// </summary>
	private void OpenStockupP()
	{
		if (GameMemory.PowerAmmo <= 0)
		{
			this.stockPS = false;
			this.stockZap = false;
			this.stockPS = true;
			this.OpenStockup();
		}
	}

	/// <summary>
	/// Shows one stock-up menu with prices, unless an end screen or the pause menu is up.
	/// PriceTestToGmaux 1 selects AndroidBuy's plain price fields; any other value selects the B
	/// fields. Only stockPS picks the menu, so any request other than a power shot opens the zapper
	/// menu. The end countdown stays paused until CloseStockup.
	/// </summary>
	private void OpenStockup()
	{
		if (!GUINGUIGAME.ShowingEndGame && !GUINGUIGAME.OptionsIG)
		{
			if (GameMemory.PriceTestToGmaux == 1)
			{
				this.SUMAC.text = AndroidBuy.IGAC;
				this.SUMZ.text = AndroidBuy.IGZ;
				this.SUMPS.text = AndroidBuy.IGPS;
				this.SUMAC2.text = AndroidBuy.IGAC2T;
				this.SUMZ2.text = AndroidBuy.IGZ2T;
				this.SUMPS2.text = AndroidBuy.IGPS2T;
				this.SUMAC3.text = AndroidBuy.IGAC3T;
				this.SUMZ3.text = AndroidBuy.IGZ3T;
				this.SUMPS3.text = AndroidBuy.IGPS3T;
			}
			else
			{
				this.SUMAC.text = AndroidBuy.IGACB;
				this.SUMZ.text = AndroidBuy.IGZB;
				this.SUMPS.text = AndroidBuy.IGPSB;
				this.SUMAC2.text = AndroidBuy.IGAC2TB;
				this.SUMZ2.text = AndroidBuy.IGZ2TB;
				this.SUMPS2.text = AndroidBuy.IGPS2TB;
				this.SUMAC3.text = AndroidBuy.IGAC3TB;
				this.SUMZ3.text = AndroidBuy.IGZ3TB;
				this.SUMPS3.text = AndroidBuy.IGPS3TB;
			}
			// A label shorter than two characters counts as an unknown price. The check includes
			// the store labels CDUL0 to CDUL6, which only OpenGameStore and SetPriceAgain fill. In
			// that case the stock-up prices read N/A, the whole product list is queried again, and
			// SetPriceAgain updates the labels one second later.
			if (this.CDUL0.text.Length < 2 || this.CDUL1.text.Length < 2 || this.CDUL2.text.Length < 2 || this.CDUL3.text.Length < 2 || this.CDUL4.text.Length < 2 || this.CDUL5.text.Length < 2 || this.CDUL6.text.Length < 2 || this.SUMAC.text.Length < 2 || this.SUMZ.text.Length < 2 || this.SUMPS.text.Length < 2)
			{
				this.SUMZ.text = "N/A";
				this.SUMAC.text = "N/A";
				this.SUMPS.text = "N/A";
				this.SUMZ2.text = "N/A";
				this.SUMAC2.text = "N/A";
				this.SUMPS2.text = "N/A";
				this.SUMZ3.text = "N/A";
				this.SUMAC3.text = "N/A";
				this.SUMPS3.text = "N/A";
				string[] skus = new string[]
				{
					"gdd2014",
					"gdd2014b",
					"adremove2014",
					"adremove2014b",
					"bgpp2014",
					"bgpp2014b",
					"mgpp2014",
					"mgpp2014b",
					"oggp2014",
					"oggp2014b",
					"pgpp2014",
					"pgpp2014b",
					"sgpp2014",
					"sgpp2014b",
					"sb12014",
					"sb12014b",
					"igac2014",
					"igac2014b",
					"igac2t2014",
					"igac2t2014b",
					"igac3t2014",
					"igac3t2014b",
					"igz2014",
					"igz2014b",
					"igz2014t2",
					"igz2014t2b",
					"igz2014t3",
					"igz2014t3b",
					"igps",
					"igpsb",
					"igps2t",
					"igps2tb",
					"igps3t",
					"igps3tb"
				};
				GoogleIAB.queryInventory(skus);
				base.Invoke("SetPriceAgain", 1f);
			}
			Music.MuffleMusic();
			if (this.stockPS)
			{
				this.StockUpMenuPS.SetActive(true);
			}
			else
			{
				this.StockUpMenuZAP.SetActive(true);
			}
			this.stockPS = false;
			this.stockZap = false;
			if (!Placement.PlayDaily)
			{
				EndTimerNormal.CanCountDown = false;
			}
			else
			{
				EndTimerBar.CanCountDown = false;
			}
		}
	}

	/// <summary>
	/// Arms a power shot when the delay is 0 or less, stock and shots remain, none is already
	/// armed, a level is playing and no celebration is running. It spends one shot, sets the delay
	/// to 4, disables the icon's collider until a reset, clears the low-ammo warning and turns on
	/// PowerShotON and the effect object.
	/// </summary>
	private void UsePowershot()
	{
		if (GameMemory.PowerShotDelay <= 0 && GameMemory.PowerAmmo > 0 && Movement.ShotsAvailable > 0 && !ProjActivation.PowerShotON && Placement.LevelPlaying && !CheckingBlocks.celebration)
		{
			GUINGUIGAME.PowerShouldGrey = true;
			GameMemory.PowerShotDelay = 4;
			AmmoPouchIcon.GetComponent<BoxCollider>().enabled = false;
			TalkingSheep.SendSheepIn(TalkingSheep.TalkCases.Intro);
			SoundMusic.PlayEffect(SoundMusic.EffectType.PickUpPower);
			GUINGUIGAME.AmmoDanger = false;
			GameMemory.GMPowerAmmoUsed++;
			this.AmmoPouchIcon.GetComponent<TweenScale>().Play(true);
			GameMemory.UsePowerAmmo();
			Report.Instance.ReportWalletOperation(Report.WalletOperation.Spent, "Use Powerup", "none", 1.0, "PowerShot", "In Game", "none", "0", "PowerShot", Report.WalletResult.Succesful, string.Empty);
			this.PowerLCount.text = GameMemory.PowerAmmo.ToString();
			ProjActivation.PowerShotON = true;
			Movement.CurrentPowerUpEffect.SetActive(true);
			if (GameMemory.PowerAmmo == 0)
			{
				this.PowerShotBuyI.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Pause-menu handler, ignored while any stock-up menu is open. It hides the mission notes and
	/// records which ones were showing. The pause itself needs PlayAgainWait false and CanPause
	/// true. With the tutorial enabled, only touch input and the talking sheep are affected, and no
	/// panel opens.
	/// </summary>
	public void Options()
	{
		if (!this.StockUpMenu.activeSelf && !this.StockUpMenuPS.activeSelf && !this.StockUpMenuZAP.activeSelf)
		{
			GUINGUIGAME.OptionsIG = true;
			if (this.MishNote1.activeSelf)
			{
				this.MishNote1B = true;
				this.MishNote1.SetActive(false);
			}
			if (this.MishNote2.activeSelf)
			{
				this.MishNote2B = true;
				this.MishNote2.SetActive(false);
			}
			if (this.MishNote3.activeSelf)
			{
				this.MishNote3B = true;
				this.MishNote3.SetActive(false);
			}
			// Once a level is playing, a PlayAgainWait left set by PlayAgain no longer blocks the
			// pause.
			if (Placement.LevelPlaying)
			{
				this.PlayAgainWait = false;
			}
			if (!this.PlayAgainWait && GUINGUIGAME.CanPause)
			{
				// League values other than 2, 3 or 4 leave the background sprite as it was.
				if (GameMemory.CurrentLeague == 2)
				{
					GUINGUIGAME.SOptionRankBG.spriteName = "League 2";
				}
				if (GameMemory.CurrentLeague == 3)
				{
					GUINGUIGAME.SOptionRankBG.spriteName = "League 3";
				}
				if (GameMemory.CurrentLeague == 4)
				{
					GUINGUIGAME.SOptionRankBG.spriteName = "League 4";
				}
				if (Tutorial.SG10.activeSelf)
				{
					Tutorial.SucceedClick();
				}
				Input.multiTouchEnabled = false;
				if (TalkingSheep.SheepOut || TalkingSheep.SheepOn)
				{
					TalkingSheep.SendSheepAwayInstantly();
				}
				if (GameMemory.TUTORIALENABLED == 0)
				{
					GUINGUIGAME.CurAudioSource.Clear();
					Music.MuffleMusic();
					// Every playing AudioSource except those on objects named Music is paused and
					// recorded in the list, which was cleared first. The music is only muffled.
					this.allAudioSources = (UnityEngine.Object.FindObjectsOfType(typeof(AudioSource)) as AudioSource[]);
					AudioSource[] sources = this.allAudioSources;
					for (int i = 0; i < sources.Length; i++)
					{
						AudioSource audioSource = sources[i];
						if (!audioSource.transform.name.Equals("Music") && audioSource.isPlaying)
						{
							GUINGUIGAME.CurAudioSource.Add(audioSource);
							audioSource.Pause();
						}
					}
					Report.Instance.ReportEvent("Options Clicked Ingame");
					// In the star row, the first CurrentStars slots show filled stars and the rest
					// show the empty variants. For example, 3 gives filled stars 1 to 3 and empty
					// stars 4 and 5; a value outside 0 to 5 leaves all ten objects hidden.
					if (GameMemory.CurrentMissionLvl > -1)
					{
						this.StarShown1.SetActive(false);
						this.StarShown2.SetActive(false);
						this.StarShown3.SetActive(false);
						this.StarShown4.SetActive(false);
						this.StarShown5.SetActive(false);
						this.StarShown1I.SetActive(false);
						this.StarShown2I.SetActive(false);
						this.StarShown3I.SetActive(false);
						this.StarShown4I.SetActive(false);
						this.StarShown5I.SetActive(false);
						if (GameMemory.CurrentStars == 1)
						{
							this.StarShown1.SetActive(true);
							this.StarShown2I.SetActive(true);
							this.StarShown3I.SetActive(true);
							this.StarShown4I.SetActive(true);
							this.StarShown5I.SetActive(true);
						}
						else if (GameMemory.CurrentStars == 2)
						{
							this.StarShown1.SetActive(true);
							this.StarShown2.SetActive(true);
							this.StarShown3I.SetActive(true);
							this.StarShown4I.SetActive(true);
							this.StarShown5I.SetActive(true);
						}
						else if (GameMemory.CurrentStars == 3)
						{
							this.StarShown1.SetActive(true);
							this.StarShown2.SetActive(true);
							this.StarShown3.SetActive(true);
							this.StarShown4I.SetActive(true);
							this.StarShown5I.SetActive(true);
						}
						else if (GameMemory.CurrentStars == 4)
						{
							this.StarShown1.SetActive(true);
							this.StarShown2.SetActive(true);
							this.StarShown3.SetActive(true);
							this.StarShown4.SetActive(true);
							this.StarShown5I.SetActive(true);
						}
						else if (GameMemory.CurrentStars == 5)
						{
							this.StarShown1.SetActive(true);
							this.StarShown2.SetActive(true);
							this.StarShown3.SetActive(true);
							this.StarShown4.SetActive(true);
							this.StarShown5.SetActive(true);
						}
						else if (GameMemory.CurrentStars == 0)
						{
							this.StarShown1I.SetActive(true);
							this.StarShown2I.SetActive(true);
							this.StarShown3I.SetActive(true);
							this.StarShown4I.SetActive(true);
							this.StarShown5I.SetActive(true);
						}
						this.RankNumB.text = GameMemory.CurrentMissionBonus.ToString();
						int[] progress = Missionsets.GetProgress();
						int[] startPoints = Missionsets.GetStartPoints();
						int[] amountNeeded = Missionsets.AmountNeeded;
						List<Missionsets.MissionTypes> missions = Missionsets.GetMissions();
						// For each mission the counter shows progress minus the start point,
						// clamped to 0 through the amount needed. For example, progress 130, start
						// 100 and need 50 show 30/50 with a fill of 0.6. PointsScored missions use
						// raw progress instead, so 800 of 500 shows 500/500 with a fill of 1.6
						// capped to 1.
						for (int j = 0; j < 3; j++)
						{
							int done = progress[j] - startPoints[j];
							if (done < 0)
							{
								done = 0;
							}
							if (done > amountNeeded[j])
							{
								done = amountNeeded[j];
							}
							string counterText = done.ToString() + "/" + amountNeeded[j];
							this.MissionDescription[j].text = Missionsets.MissionDescripText[j];
							this.MissionTypeText[j].text = Missionsets.MissionTexts[j];
							float fill = (float)(progress[j] - startPoints[j]) / (float)amountNeeded[j];
							if (missions[j] == Missionsets.MissionTypes.PointsScored)
							{
								counterText = progress[j].ToString() + "/" + amountNeeded[j];
								if (progress[j] > amountNeeded[j])
								{
									counterText = amountNeeded[j] + "/" + amountNeeded[j];
								}
								fill = (float)progress[j] / (float)amountNeeded[j];
							}
							this.MissionCounter[j].text = counterText;
							if (fill >= 1f)
							{
								fill = 1f;
							}
							// A fill of 0 or less hides the bar sprite.
							if (fill <= 0f)
							{
								fill = 0f;
								this.MissionProgess[j].enabled = false;
							}
							else
							{
								this.MissionProgess[j].enabled = true;
							}
							// A full bar turns green and swaps the mission's incomplete object for
							// its complete one. In both branches the extra star object shows only
							// when that mission is worth 2 stars.
							if (fill == 1f)
							{
								this.MissionProgess[j].spriteName = "IG_Panel_ProgressFillGreen";
								if (j == 0)
								{
									this.Mish1Inc.SetActive(false);
									this.Mish1Com.SetActive(true);
									this.Star21B.SetActive(false);
									if (GameMemory.StarsByMis1 == 2)
									{
										this.Star21B.SetActive(true);
									}
								}
								if (j == 1)
								{
									this.Mish2Inc.SetActive(false);
									this.Mish2Com.SetActive(true);
									this.Star22B.SetActive(false);
									if (GameMemory.StarsByMis2 == 2)
									{
										this.Star22B.SetActive(true);
									}
								}
								if (j == 2)
								{
									this.Mish3Inc.SetActive(false);
									this.Mish3Com.SetActive(true);
									this.Star23B.SetActive(false);
									if (GameMemory.StarsByMis3 == 2)
									{
										this.Star23B.SetActive(true);
									}
								}
							}
							else
							{
								this.MissionProgess[j].spriteName = "img_ProgressBarFill";
								if (j == 0)
								{
									this.Mish1Com.SetActive(false);
									this.Mish1Inc.SetActive(true);
									this.Star21B.SetActive(false);
									if (GameMemory.StarsByMis1 == 2)
									{
										this.Star21B.SetActive(true);
									}
								}
								if (j == 1)
								{
									this.Mish2Com.SetActive(false);
									this.Mish2Inc.SetActive(true);
									this.Star22B.SetActive(false);
									if (GameMemory.StarsByMis2 == 2)
									{
										this.Star22B.SetActive(true);
									}
								}
								if (j == 2)
								{
									this.Mish3Com.SetActive(false);
									this.Mish3Inc.SetActive(true);
									this.Star23B.SetActive(false);
									if (GameMemory.StarsByMis3 == 2)
									{
										this.Star23B.SetActive(true);
									}
								}
							}
							// A full bar is 126 units wide, so a fill of 0.6 gives 75.6.
							this.MissionProgess[j].transform.localScale = new Vector3(126f * fill, 10f, 1f);
						}
					}
					// An end countdown in progress is hidden while paused, and ResumeGame shows it
					// again.
					if (CheckingBlocks.EndGameCheck)
					{
						if (!Placement.PlayDaily && GameMemory.TUTORIALENABLED == 0)
						{
							GUINGUIGAME.StaticEndTimer.SetActive(false);
						}
						else
						{
							GUINGUIGAME.StaticEndTimerDaily.SetActive(false);
						}
					}
					// Freezes gameplay time. ResumeGame and PauseToEnd set it back to 1.
					Time.timeScale = 0f;
					// The audio checkbox mirrors SOUNDSTATE, where 1 means checked.
					if (GameMemory.SOUNDSTATE != 1)
					{
						this.CheckAudioMark.alpha = 0f;
						this.acb.startsChecked = false;
					}
					else
					{
						this.CheckAudioMark.alpha = 1f;
						this.acb.startsChecked = true;
					}
					this.PausePanel.SetActive(true);
				}
			}
		}
	}

	/// <summary>
	/// Resets Movement's statics, then reloads the scene at build index 0.
	/// </summary>
	private void MainMenu()
	{
		Movement.ResetStatics();
		Application.LoadLevel(0);
	}

	/// <summary>
	/// The first call after this component is created only sets audioWork and changes nothing.
	/// Every later call toggles the sound, reports the new state and updates the checkbox.
	/// </summary>
	private void sndtlg()
	{
		if (this.audioWork)
		{
			GameMemory.SOUNDTOGGLE();
			if (GameMemory.SOUNDSTATE != 1)
			{
				Report.Instance.ReportEvent("Audio Clicked OFF Ingame");
				this.CheckAudioMark.alpha = 0f;
				this.acb.startsChecked = false;
			}
			else
			{
				Report.Instance.ReportEvent("Audio Clicked ON Ingame");
				this.CheckAudioMark.alpha = 1f;
				this.acb.startsChecked = true;
			}
		}
		this.audioWork = true;
	}

	/// <summary>
	/// Resumes from pause without touching time. It replays the paused sounds, resets Movement's
	/// finger tracking (newFinger true, TouchID -1), restores the mission notes Options hid and
	/// closes the panel. Unlike ResumeGame, it leaves Time.timeScale, the music muffle and the end
	/// timer as they are.
	/// </summary>
	public void Resume()
	{
		Input.multiTouchEnabled = true;
		foreach (AudioSource source in GUINGUIGAME.CurAudioSource)
		{
			if (source != null)
			{
				source.Play();
			}
		}
		Movement.newFinger = true;
		Movement.TouchID = -1;
		if (this.MishNote1B)
		{
			this.MishNote1B = false;
			this.MishNote1.SetActive(true);
		}
		if (this.MishNote2B)
		{
			this.MishNote2B = false;
			this.MishNote2.SetActive(true);
		}
		if (this.MishNote3B)
		{
			this.MishNote3B = false;
			this.MishNote3.SetActive(true);
		}
		this.PausePanel.SetActive(false);
	}

	/// <summary>
	/// Shows or hides the end timer for the current mode: the normal timer only outside daily
	/// puzzles with the tutorial off, and the daily timer otherwise. It uses the statics that Start
	/// fills.
	/// </summary>
	public static void ToggleEndTimer(bool B)
	{
		if (!Placement.PlayDaily && GameMemory.TUTORIALENABLED == 0)
		{
			GUINGUIGAME.StaticEndTimer.SetActive(B);
		}
		else
		{
			GUINGUIGAME.StaticEndTimerDaily.SetActive(B);
		}
	}

	/// <summary>
	/// Ends the run from the pause menu. Options left time frozen, so time is restored and the
	/// panel closed before QuickBarEnd runs.
	/// </summary>
	private void PauseToEnd()
	{
		Time.timeScale = 1f;
		this.PausePanel.SetActive(false);
		this.QuickBarEnd();
	}

	/// <summary>
	/// Starts the end of a run. It closes any stock-up menu, schedules CheckEndMishAgain every 0.25
	/// seconds after 0.5 seconds, and runs FBCONNED when Facebook is connected. A tutorial run is
	/// failed and restarted at once through PlayAgain, which also cancels the refresh just
	/// scheduled; a normal run goes to ShowEndGame and a daily puzzle to ShowEndGameDaily.
	/// </summary>
	public void QuickBarEnd()
	{
		if (this.StockUpMenu.activeSelf || this.StockUpMenuPS.activeSelf || this.StockUpMenuZAP.activeSelf)
		{
			this.CloseStockup();
		}
		base.InvokeRepeating("CheckEndMishAgain", 0.5f, 0.25f);
		if (GameMemory.HasFaceBookAllowed == 1 && FacebookAndroid.isSessionValid())
		{
			this.FBCONNED();
		}
		SoundMusic.StopEffect(SoundMusic.EffectType.TicToc);
		if (GameMemory.TUTORIALENABLED == 1)
		{
			if (Tutorial.SG9k5.activeSelf)
			{
				Tutorial.LOClickAway();
			}
			Tutorial.FailLevel();
			this.PlayAgain();
		}
		else if (!Placement.PlayDaily)
		{
			SoundMusic.PlayEffect(SoundMusic.EffectType.GuiUp);
			if (GameMemory.TUTORIALENABLED == 1)
			{
				Tutorial.SucceedClick();
			}
			// A GoldDoubleBought value of 2 shows the doubled-gold objects with the first gold
			// group. Any other value shows the plain set with the second group.
			if (GameMemory.GoldDoubleBought == 2)
			{
				this.GoldEOFF.SetActive(false);
				this.GoldEONCoin1.SetActive(true);
				this.ColdEOnCoin2.SetActive(true);
				this.GoldEON.SetActive(true);
				this.GoldEG1.SetActive(true);
				this.GoldEG2.SetActive(false);
			}
			else
			{
				this.GoldEONCoin1.SetActive(false);
				this.ColdEOnCoin2.SetActive(false);
				this.GoldEON.SetActive(false);
				this.GoldEG1.SetActive(false);
				this.GoldEG2.SetActive(true);
				this.GoldEOFF.SetActive(true);
			}
			GUINGUIGAME.ShowEndGame();
		}
		else
		{
			SoundMusic.PlayEffect(SoundMusic.EffectType.GuiUp);
			GUINGUIGAME.ShowEndGameDaily();
		}
		if (this.StockUpMenu.activeSelf || this.StockUpMenuPS.activeSelf || this.StockUpMenuZAP.activeSelf)
		{
			this.CloseStockup();
		}
	}

	/// <summary>
	/// Static end screen for a daily puzzle. It reports the run totals, then shows the win panel
	/// when DailyCompleted is 1 and DailyWon is true, or the loss panel otherwise. A pending pig
	/// reward shows the pig UI and returns. Otherwise it zeroes per-run counters, explodes the
	/// blocks, draws the stars and missions, reports the level and opens the end panel.
	/// </summary>
	public static void ShowEndGameDaily()
	{
		GUINGUIGAME.OptionsIG = false;
		GameMemory.SuppliesNeeded = 0;
		GUINGUIGAME.SStarEndGain1.SetActive(false);
		GUINGUIGAME.SStarEndGain2.SetActive(false);
		GUINGUIGAME.SStarEndGain3.SetActive(false);
		GUINGUIGAME.SStarEndGain4.SetActive(false);
		GUINGUIGAME.SStarEndGain5.SetActive(false);
		GUINGUIGAME.SNormalEnd.SetActive(false);
		GUINGUIGAME.SEndDailyParticle.Clear();
		GUINGUIGAME.SPlayDaily.SetActive(true);
		if (GameMemory.CoinsSinceGameStarted > 0)
		{
			Report.Instance.ReportEvent("Gold Gained in run " + GameMemory.CoinsSinceGameStarted);
		}
		if (GameMemory.CowsSinceRunStart > 0)
		{
			Report.Instance.ReportEvent("Cows Puffed in run " + GameMemory.CowsSinceRunStart);
		}
		if (GameMemory.BlocksSinceRunStart > 0)
		{
			Report.Instance.ReportEvent("Block Toppled in run " + GameMemory.BlocksSinceRunStart);
		}
		if (GameMemory.DistanceDrivenStart > 0)
		{
			Report.Instance.ReportEvent("Distance Driven in run " + GameMemory.DistanceDrivenStart);
		}
		if (GameMemory.DailyCompleted == 1 && CheckingBlocks.DailyWon)
		{
			GUINGUIGAME.SDWTS.enabled = true;
			GUINGUIGAME.SDWTS.Reset();
			GUINGUIGAME.SDWTS.Play(true);
			GUINGUIGAME.SNormalOkay.SetActive(false);
			GUINGUIGAME.SDailyOkay.SetActive(true);
			GUINGUIGAME.SPlayDailyWin.SetActive(true);
			if (GameMemory.DailyRewardGiven)
			{
				GUINGUIGAME.SDailyCompletedPanels[0].SetActive(true);
			}
			else
			{
				Report.Instance.ReportEvent("Daily Completed: " + GameMemory.CurrentDailyDay + " Combo " + GameMemory.DailyLvl);
				// The panel index is DailyLvl capped at 5, so a DailyLvl of 7 shows panel 5. A
				// negative DailyLvl would be out of range.
				int panelIndex = GameMemory.DailyLvl;
				if (panelIndex > 5)
				{
					panelIndex = 5;
				}
				GUINGUIGAME.SDailyCompletedPanels[panelIndex].SetActive(true);
			}
		}
		else
		{
			Report.Instance.ReportEvent("Daily Failed " + GameMemory.CurrentDailyDay);
			GUINGUIGAME.SNormalOkay.SetActive(true);
			GUINGUIGAME.SDailyOkay.SetActive(false);
			GUINGUIGAME.SPlayDailyLoose.SetActive(true);
			GUINGUIGAME.SDLTS.enabled = true;
			GUINGUIGAME.SDLTS.Reset();
			GUINGUIGAME.SDLTS.Play(true);
		}
		CheckingBlocks.PerfectStageCounter = 0;
		Music.StopMusicFade();
		Music.MuffleMusic();
		// With a pig pending, the end panel, counters and ShowingEndGame are left as they are.
		if (Placement.PiggyShot > 0)
		{
			BreakPig.OnWayQuit = false;
			CheckingBlocks.PigOn = true;
			if (!Placement.PlayDaily && GameMemory.TUTORIALENABLED == 0)
			{
				GUINGUIGAME.StaticEndTimer.SetActive(false);
			}
			else
			{
				GUINGUIGAME.StaticEndTimerDaily.SetActive(false);
			}
			GUINGUIGAME.SPigUI.SetActive(true);
			return;
		}
		// The stage text is built before CurrentRound is zeroed on the next line.
		GUINGUIGAME.SEndStage.text = "You Reached Stage " + (GameMemory.CurrentRound + 1);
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
		ProjActivation.DeleteBalls();
		// Both multiplier labels show the current rank value.
		GUINGUIGAME.SSCORMUTEND.text = "x" + GameMemory.CurrentMissionBonus + " Multiplier";
		GUINGUIGAME.SMultiplierEndLabel.text = GameMemory.CurrentMissionBonus.ToString();
		Input.multiTouchEnabled = false;
		Placement.blockbangstatic = 0.015f;
		GUINGUIGAME.SPLC.ExplodeBlocks();
		SoundMusic.StopEffect(SoundMusic.EffectType.DriveIdleS);
		if (GameMemory.CurrentLeague == 2)
		{
			GUINGUIGAME.SEndGameRankBG.spriteName = "League 2";
		}
		if (GameMemory.CurrentLeague == 3)
		{
			GUINGUIGAME.SEndGameRankBG.spriteName = "League 3";
		}
		if (GameMemory.CurrentLeague == 4)
		{
			GUINGUIGAME.SEndGameRankBG.spriteName = "League 4";
		}
		int[] progress = Missionsets.GetProgress();
		int[] startPoints = Missionsets.GetStartPoints();
		int[] amountNeeded = Missionsets.AmountNeeded;
		List<Missionsets.MissionTypes> missions = Missionsets.GetMissions();
		// Turns on the first CurrentStars end stars. Nothing in this method turns them off; ClaimM
		// clears them when the stars roll over.
		if (GameMemory.CurrentStars == 1)
		{
			GUINGUIGAME.SEndStar1.SetActive(true);
		}
		else if (GameMemory.CurrentStars == 2)
		{
			GUINGUIGAME.SEndStar1.SetActive(true);
			GUINGUIGAME.SEndStar2.SetActive(true);
		}
		else if (GameMemory.CurrentStars == 3)
		{
			GUINGUIGAME.SEndStar1.SetActive(true);
			GUINGUIGAME.SEndStar2.SetActive(true);
			GUINGUIGAME.SEndStar3.SetActive(true);
		}
		else if (GameMemory.CurrentStars == 4)
		{
			GUINGUIGAME.SEndStar1.SetActive(true);
			GUINGUIGAME.SEndStar2.SetActive(true);
			GUINGUIGAME.SEndStar3.SetActive(true);
			GUINGUIGAME.SEndStar4.SetActive(true);
		}
		else if (GameMemory.CurrentStars == 5)
		{
			GUINGUIGAME.SEndStar1.SetActive(true);
			GUINGUIGAME.SEndStar2.SetActive(true);
			GUINGUIGAME.SEndStar3.SetActive(true);
			GUINGUIGAME.SEndStar4.SetActive(true);
			GUINGUIGAME.SEndStar5.SetActive(true);
		}
		// Uses the same counter and fill rules as Options, with a full bar 73.5 units wide. A
		// complete mission sets its Mish1Claimed to Mish3Claimed flag to false, meaning a reward
		// is waiting, and hides Play Again. An incomplete mission sets its flag to true and shows
		// its remaining-star objects.
		for (int i = 0; i < 3; i++)
		{
			int done = progress[i] - startPoints[i];
			if (done < 0)
			{
				done = 0;
			}
			if (done > amountNeeded[i])
			{
				done = amountNeeded[i];
			}
			string counterText = done.ToString() + "/" + amountNeeded[i];
			GUINGUIGAME.SMissionDescriptionEnd[i].text = Missionsets.MissionDescripText[i];
			GUINGUIGAME.SMissionTypeTextEnd[i].text = Missionsets.MissionTexts[i];
			float fill = (float)(progress[i] - startPoints[i]) / (float)amountNeeded[i];
			if (missions[i] == Missionsets.MissionTypes.PointsScored)
			{
				counterText = progress[i].ToString() + "/" + amountNeeded[i];
				if (progress[i] > amountNeeded[i])
				{
					counterText = amountNeeded[i] + "/" + amountNeeded[i];
				}
				fill = (float)progress[i] / (float)amountNeeded[i];
			}
			GUINGUIGAME.SMissionCounterEnd[i].text = counterText;
			if (fill >= 1f)
			{
				fill = 1f;
			}
			if (fill <= 0f)
			{
				fill = 0f;
				GUINGUIGAME.SMissionProgessEnd[i].enabled = false;
			}
			else
			{
				GUINGUIGAME.SMissionProgessEnd[i].enabled = true;
			}
			if (fill == 1f)
			{
				GUINGUIGAME.SMissionProgessEnd[i].spriteName = "IG_Panel_ProgressFillGreen";
				if (i == 0)
				{
					GUINGUIGAME.Mish1Claimed = false;
					GUINGUIGAME.SStar1OnCompEnd.SetActive(false);
					GUINGUIGAME.SStar12OnCompEnd.SetActive(false);
					GUINGUIGAME.SMis1InComp.SetActive(false);
					if (GameMemory.StarsByMis1 == 1)
					{
						GUINGUIGAME.SStar1OnCompEnd.SetActive(true);
					}
					if (GameMemory.StarsByMis1 == 2)
					{
						GUINGUIGAME.SStar12OnCompEnd.SetActive(true);
					}
					GUINGUIGAME.SMis1InComp.SetActive(false);
					GUINGUIGAME.SMis1Comp.SetActive(true);
					GUINGUIGAME.SEndPlayAgain.SetActive(false);
				}
				if (i == 1)
				{
					GUINGUIGAME.Mish2Claimed = false;
					GUINGUIGAME.SStar2OnCompEnd.SetActive(false);
					GUINGUIGAME.SStar22OnCompEnd.SetActive(false);
					GUINGUIGAME.SMis2InComp.SetActive(false);
					if (GameMemory.StarsByMis2 == 1)
					{
						GUINGUIGAME.SStar2OnCompEnd.SetActive(true);
					}
					if (GameMemory.StarsByMis2 == 2)
					{
						GUINGUIGAME.SStar22OnCompEnd.SetActive(true);
					}
					GUINGUIGAME.SMis2InComp.SetActive(false);
					GUINGUIGAME.SMis2Comp.SetActive(true);
					GUINGUIGAME.SEndPlayAgain.SetActive(false);
				}
				if (i == 2)
				{
					GUINGUIGAME.Mish3Claimed = false;
					GUINGUIGAME.SStar3OnCompEnd.SetActive(false);
					GUINGUIGAME.SStar32OnCompEnd.SetActive(false);
					if (GameMemory.StarsByMis3 == 1)
					{
						GUINGUIGAME.SStar3OnCompEnd.SetActive(true);
					}
					if (GameMemory.StarsByMis3 == 2)
					{
						GUINGUIGAME.SStar32OnCompEnd.SetActive(true);
					}
					GUINGUIGAME.SMis3InComp.SetActive(false);
					GUINGUIGAME.SMis3Comp.SetActive(true);
					GUINGUIGAME.SEndPlayAgain.SetActive(false);
				}
			}
			else
			{
				GUINGUIGAME.SMissionProgessEnd[i].spriteName = "img_ProgressBarFill";
				if (i == 0)
				{
					GUINGUIGAME.Mish1Claimed = true;
					if (GameMemory.StarsByMis1 == 1)
					{
						GUINGUIGAME.SStar11OnEnd.SetActive(true);
						GUINGUIGAME.SStar1OnEnd.SetActive(false);
					}
					if (GameMemory.StarsByMis1 == 2)
					{
						GUINGUIGAME.SStar11OnEnd.SetActive(true);
						GUINGUIGAME.SStar1OnEnd.SetActive(true);
					}
					GUINGUIGAME.SMis1Comp.SetActive(false);
					GUINGUIGAME.SMis1InComp.SetActive(true);
				}
				if (i == 1)
				{
					GUINGUIGAME.Mish2Claimed = true;
					if (GameMemory.StarsByMis2 == 1)
					{
						GUINGUIGAME.SStar21OnEnd.SetActive(true);
						GUINGUIGAME.SStar2OnEnd.SetActive(false);
					}
					if (GameMemory.StarsByMis2 == 2)
					{
						GUINGUIGAME.SStar21OnEnd.SetActive(true);
						GUINGUIGAME.SStar2OnEnd.SetActive(true);
					}
					GUINGUIGAME.SMis2Comp.SetActive(false);
					GUINGUIGAME.SMis2InComp.SetActive(true);
				}
				if (i == 2)
				{
					GUINGUIGAME.Mish3Claimed = true;
					if (GameMemory.StarsByMis3 == 1)
					{
						GUINGUIGAME.SStar31OnEnd.SetActive(true);
						GUINGUIGAME.SStar3OnEnd.SetActive(false);
					}
					if (GameMemory.StarsByMis3 == 2)
					{
						GUINGUIGAME.SStar31OnEnd.SetActive(true);
						GUINGUIGAME.SStar3OnEnd.SetActive(true);
					}
					GUINGUIGAME.SMis3Comp.SetActive(false);
					GUINGUIGAME.SMis3InComp.SetActive(true);
				}
			}
			GUINGUIGAME.SMissionProgessEnd[i].transform.localScale = new Vector3(73.5f * fill, 10f, 0f);
		}
		// The skip price for each mission is 500 × rank × that mission's stars, so rank 4 with 2
		// stars gives 4000.
		GUINGUIGAME.SSkip1mUI.text = (500 * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis1).ToString();
		GUINGUIGAME.SSkip2mUI.text = (500 * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis2).ToString();
		GUINGUIGAME.SSkip3mUI.text = (500 * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis3).ToString();
		// Play Again, with its pop tween and the matching Facebook object, appears only when no
		// mission has a reward waiting and it is not already showing.
		if (GUINGUIGAME.Mish1Claimed && GUINGUIGAME.Mish2Claimed && GUINGUIGAME.Mish3Claimed && !GUINGUIGAME.SEndPlayAgain.activeSelf)
		{
			if (GameMemory.HasFaceBookAllowed == 1)
			{
				GUINGUIGAME.SFBNConEnd.SetActive(false);
				GUINGUIGAME.SFBConEnd.SetActive(true);
			}
			else
			{
				GUINGUIGAME.SFBConEnd.SetActive(false);
				GUINGUIGAME.SFBNConEnd.SetActive(true);
			}
			GUINGUIGAME.SEndPlayAgain.SetActive(true);
			GUINGUIGAME.SEndPlayAgain.GetComponent<TweenScale>().Reset();
			GUINGUIGAME.SEndPlayAgain.GetComponent<TweenScale>().enabled = true;
			GUINGUIGAME.SEndPlayAgain.GetComponent<TweenScale>().Play(true);
		}
		if (GameMemory.TutorialLevels == 1)
		{
			GameMemory.TutorialLevels = 0;
			PlayerPrefs.SetInt("TutorialLevels", 0);
		}
		// Submits the best score to the Play Games leaderboard when the player is signed in, and
		// shows the best-score badge.
		if (GUINGUIGAME.BestScoreOn)
		{
			if (GameMemory.AndroidIsSignedIn == 1)
			{
				PlayGameServices.submitScore("LEADERBOARD_ID", (long)GameMemory.BestScore);
			}
			GUINGUIGAME.SbestScore.SetActive(true);
		}
		Dictionary<string, double> dictionary = new Dictionary<string, double>();
		dictionary.Add("Lost ", 0.0);
		dictionary.Add("Level Reached ", (double)(GameMemory.CurrentRound + 1));
		dictionary.Add("Shots Left", (double)Movement.ShotsAvailable);
		dictionary.Add("Score", (double)GameMemory.CurrentScore);
		dictionary.Add("Rank", (double)GameMemory.CurrentMissionBonus);
		dictionary.Add("Wagon Used " + WagonChosen.WagonChosenName, 0.0);
		dictionary.Add("Total Gold ", (double)GameMemory.Coins);
		int missionStars = 0;
		if (GameMemory.MissionComplete1 == 1)
		{
			missionStars += GameMemory.StarsByMis1;
		}
		if (GameMemory.MissionComplete2 == 1)
		{
			missionStars += GameMemory.StarsByMis2;
		}
		if (GameMemory.MissionComplete3 == 1)
		{
			missionStars += GameMemory.StarsByMis3;
		}
		if (GameMemory.CurrentStars + missionStars >= 5)
		{
			Report.Instance.ReportLevelCompleted((GameMemory.CurrentMissionBonus + 1).ToString(), dictionary);
		}
		else
		{
			Report.Instance.ReportLevelFailed(GameMemory.CurrentMissionBonus.ToString(), dictionary);
		}
		CheckingBlocks.LastShotFired = false;
		CheckingBlocks.LastShotFiredCheck = false;
		GUINGUIGAME.ShowingEndGame = true;
		Time.timeScale = 1f;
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
		// Hides all four wagons and seven sheep, then shows only the last one used of each.
		// LastCharUsed must be 0 to 6 and LastWagonUsed 0 to 3.
		GUINGUIGAME.SWags[0].SetActive(false);
		GUINGUIGAME.SWags[1].SetActive(false);
		GUINGUIGAME.SWags[2].SetActive(false);
		GUINGUIGAME.SWags[3].SetActive(false);
		GUINGUIGAME.SSheeps[0].SetActive(false);
		GUINGUIGAME.SSheeps[1].SetActive(false);
		GUINGUIGAME.SSheeps[2].SetActive(false);
		GUINGUIGAME.SSheeps[3].SetActive(false);
		GUINGUIGAME.SSheeps[4].SetActive(false);
		GUINGUIGAME.SSheeps[5].SetActive(false);
		GUINGUIGAME.SSheeps[6].SetActive(false);
		GUINGUIGAME.SBestScoreUL.text = GameMemory.BestScore.ToString();
		GUINGUIGAME.SSheeps[GameMemory.LastCharUsed].SetActive(true);
		GUINGUIGAME.SWags[GameMemory.LastWagonUsed].SetActive(true);
		GUINGUIGAME.SEndScore.text = "0";
		GUINGUIGAME.SEndGold.text = "0";
		// The achievement needs exactly 500 coins in the run; 499 or 501 do not unlock it.
		if (GameMemory.CoinsSinceGameStarted == 500)
		{
			if (GameMemory.AndroidIsSignedIn == 1)
			{
				PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_3", true);
			}
			PlayerPrefs.SetString("AndAchiementList", PlayerPrefs.GetString("AndAchiementList") + "ACHIEVEMENT_ID_3,");
		}
		if (!Placement.PlayDaily && GameMemory.TUTORIALENABLED == 0)
		{
			GUINGUIGAME.StaticEndTimer.SetActive(false);
		}
		else
		{
			GUINGUIGAME.StaticEndTimerDaily.SetActive(false);
		}
		CheckingBlocks.EndGameCheck = false;
		CheckingBlocks.EndGameTimer = 4f;
		GUINGUIGAME.StaticEndGame.SetActive(true);
		// The score is zeroed last, after the analytics payload above has read it.
		GameMemory.CurrentScore = 0;
	}

	/// <summary>
	/// Skips mission 1 when Missionsets.Mish1SSed is set and no claim animation is running. It
	/// clears that flag, locks clicks until CanUseMish1Again, plays Mis1SDif's first tween,
	/// replaces the remaining-star objects with the gain animation for Missionsets.StarsByLastMish
	/// (1 or 2) and runs ClaimM.
	/// </summary>
	private void SkipM1()
	{
		if (Missionsets.Mish1SSed && GUINGUIGAME.ReadyToClickAgain)
		{
			Report.Instance.ReportEvent("Mission skipped " + Missionsets.MissionTexts[0] + " " + Missionsets.MissionDescripText[0] + " " + GameMemory.MissionANeeded1);
			Missionsets.Mish1SSed = false;
			GUINGUIGAME.ReadyToClickAgain = false;
			this.Mis1SDif.Scales[0].Reset();
			this.Mis1SDif.Scales[0].enabled = true;
			this.Mis1SDif.Scales[0].Play(true);
			if (Missionsets.StarsByLastMish == 1)
			{
				GUINGUIGAME.SStar11OnEnd.SetActive(false);
				this.StarSkip1Gain.SetActive(true);
			}
			else if (Missionsets.StarsByLastMish == 2)
			{
				GUINGUIGAME.SStar1OnEnd.SetActive(false);
				GUINGUIGAME.SStar11OnEnd.SetActive(false);
				this.StarSkip12Gain.SetActive(true);
			}
			this.ClaimM();
		}
	}

	/// <summary>
	/// Mission 2 version of SkipM1, using Mish2SSed, Mis2SDif and the second set of star objects.
	/// </summary>
	private void SkipM2()
	{
		if (Missionsets.Mish2SSed && GUINGUIGAME.ReadyToClickAgain)
		{
			Report.Instance.ReportEvent("Mission skipped " + Missionsets.MissionTexts[1] + " " + Missionsets.MissionDescripText[1] + " " + GameMemory.MissionANeeded2);
			Missionsets.Mish2SSed = false;
			GUINGUIGAME.ReadyToClickAgain = false;
			this.Mis2SDif.Scales[0].Reset();
			this.Mis2SDif.Scales[0].enabled = true;
			this.Mis2SDif.Scales[0].Play(true);
			if (Missionsets.StarsByLastMish == 1)
			{
				GUINGUIGAME.SStar21OnEnd.SetActive(false);
				this.StarSkip2Gain.SetActive(true);
			}
			else if (Missionsets.StarsByLastMish == 2)
			{
				GUINGUIGAME.SStar21OnEnd.SetActive(false);
				GUINGUIGAME.SStar2OnEnd.SetActive(false);
				this.StarSkip22Gain.SetActive(true);
			}
			this.ClaimM();
		}
	}

	/// <summary>
	/// Mission 3 version of SkipM1, using Mish3SSed, Mis3SDif and the third set of star objects.
	/// </summary>
	private void SkipM3()
	{
		if (Missionsets.Mish3SSed && GUINGUIGAME.ReadyToClickAgain)
		{
			Report.Instance.ReportEvent("Mission skipped " + Missionsets.MissionTexts[2] + " " + Missionsets.MissionDescripText[2] + " " + GameMemory.MissionANeeded3);
			Missionsets.Mish3SSed = false;
			GUINGUIGAME.ReadyToClickAgain = false;
			this.Mis3SDif.Scales[0].Reset();
			this.Mis3SDif.Scales[0].enabled = true;
			this.Mis3SDif.Scales[0].Play(true);
			if (Missionsets.StarsByLastMish == 1)
			{
				GUINGUIGAME.SStar31OnEnd.SetActive(false);
				this.StarSkip3Gain.SetActive(true);
			}
			else if (Missionsets.StarsByLastMish == 2)
			{
				GUINGUIGAME.SStar31OnEnd.SetActive(false);
				GUINGUIGAME.SStar3OnEnd.SetActive(false);
				this.StarSkip32Gain.SetActive(true);
			}
			this.ClaimM();
		}
	}

	/// <summary>
	/// Claims mission 1's reward. The claim sound plays only while CurrentStars plus the mission's
	/// stars is below 6, so 3 + 2 plays it and 4 + 2 does not. It then locks clicks, plays the
	/// claim tween, shows the matching gain star, runs ClaimM and sets Mish1Claimed so that Play
	/// Again can return.
	/// </summary>
	private void starEndSend1()
	{
		if (GUINGUIGAME.ReadyToClickAgain)
		{
			Report.Instance.ReportEvent("Mission Completed " + Missionsets.MissionTexts[0] + " " + Missionsets.MissionDescripText[0] + " " + GameMemory.MissionANeeded1);
			if (GameMemory.CurrentStars + GameMemory.StarsByMis1 < 6)
			{
				SoundMusic.PlayEffect(SoundMusic.EffectType.ClaimStar);
			}
			GUINGUIGAME.ReadyToClickAgain = false;
			this.Mis1SDif.Scales[0].Reset();
			this.Mis1SDif.Scales[0].enabled = true;
			this.Mis1SDif.Scales[0].Play(true);
			if (Missionsets.StarsByLastMish == 1)
			{
				this.StarGain1.SetActive(true);
				this.Star1OnCompEnd.SetActive(false);
			}
			else if (Missionsets.StarsByLastMish == 2)
			{
				this.StarGain12.SetActive(true);
				this.Star12OnCompEnd.SetActive(false);
			}
			this.ClaimM();
			GUINGUIGAME.Mish1Claimed = true;
		}
	}

	/// <summary>
	/// Mission 2 version of starEndSend1. It uses StarsByMis2, Mis2SDif and the second star
	/// objects, and sets Mish2Claimed.
	/// </summary>
	private void starEndSend2()
	{
		if (GUINGUIGAME.ReadyToClickAgain)
		{
			Report.Instance.ReportEvent("Mission Completed " + Missionsets.MissionTexts[1] + " " + Missionsets.MissionDescripText[1] + " " + GameMemory.MissionANeeded2);
			if (GameMemory.CurrentStars + GameMemory.StarsByMis2 < 6)
			{
				SoundMusic.PlayEffect(SoundMusic.EffectType.ClaimStar);
			}
			GUINGUIGAME.ReadyToClickAgain = false;
			this.Mis2SDif.Scales[0].Reset();
			this.Mis2SDif.Scales[0].enabled = true;
			this.Mis2SDif.Scales[0].Play(true);
			if (Missionsets.StarsByLastMish == 1)
			{
				this.StarGain2.SetActive(true);
				this.Star2OnCompEnd.SetActive(false);
			}
			else if (Missionsets.StarsByLastMish == 2)
			{
				this.StarGain22.SetActive(true);
				this.Star22OnCompEnd.SetActive(false);
			}
			this.ClaimM();
			GUINGUIGAME.Mish2Claimed = true;
		}
	}

	/// <summary>
	/// Mission 3 version of starEndSend1. It uses StarsByMis3, Mis3SDif and the third star objects,
	/// and sets Mish3Claimed.
	/// </summary>
	private void starEndSend3()
	{
		if (GUINGUIGAME.ReadyToClickAgain)
		{
			Report.Instance.ReportEvent("Mission Completed " + Missionsets.MissionTexts[2] + " " + Missionsets.MissionDescripText[2] + " " + GameMemory.MissionANeeded3);
			if (GameMemory.CurrentStars + GameMemory.StarsByMis3 < 6)
			{
				SoundMusic.PlayEffect(SoundMusic.EffectType.ClaimStar);
			}
			GUINGUIGAME.ReadyToClickAgain = false;
			this.Mis3SDif.Scales[0].Reset();
			this.Mis3SDif.Scales[0].enabled = true;
			this.Mis3SDif.Scales[0].Play(true);
			if (Missionsets.StarsByLastMish == 1)
			{
				this.StarGain3.SetActive(true);
				this.Star3OnCompEnd.SetActive(false);
			}
			else if (Missionsets.StarsByLastMish == 2)
			{
				this.StarGain32.SetActive(true);
				this.Star32OnCompEnd.SetActive(false);
			}
			this.ClaimM();
			GUINGUIGAME.Mish3Claimed = true;
		}
	}

	/// <summary>
	/// Shows star gains and converts five stars into a rank. For CurrentStars 1 to 5, each slot up
	/// to that count whose end star is not yet shown gets its gain animation. At 5 or more, 5 is
	/// subtracted, so 6 leaves 1, and then a golden pig is given or the rank advances. CurrentStars
	/// is saved to PlayerPrefs on every call.
	/// </summary>
	private void ClaimM()
	{
		if (GameMemory.CurrentStars == 1)
		{
			if (!this.EndStar1.activeSelf)
			{
				this.StarEndGain1.SetActive(true);
			}
		}
		else if (GameMemory.CurrentStars == 2)
		{
			if (!this.EndStar1.activeSelf)
			{
				this.StarEndGain1.SetActive(true);
			}
			if (!this.EndStar2.activeSelf)
			{
				this.StarEndGain2.SetActive(true);
			}
		}
		else if (GameMemory.CurrentStars == 3)
		{
			if (!this.EndStar1.activeSelf)
			{
				this.StarEndGain1.SetActive(true);
			}
			if (!this.EndStar2.activeSelf)
			{
				this.StarEndGain2.SetActive(true);
			}
			if (!this.EndStar3.activeSelf)
			{
				this.StarEndGain3.SetActive(true);
			}
		}
		else if (GameMemory.CurrentStars == 4)
		{
			if (!this.EndStar1.activeSelf)
			{
				this.StarEndGain1.SetActive(true);
			}
			if (!this.EndStar2.activeSelf)
			{
				this.StarEndGain2.SetActive(true);
			}
			if (!this.EndStar3.activeSelf)
			{
				this.StarEndGain3.SetActive(true);
			}
			if (!this.EndStar4.activeSelf)
			{
				this.StarEndGain4.SetActive(true);
			}
		}
		else if (GameMemory.CurrentStars == 5)
		{
			if (!this.EndStar1.activeSelf)
			{
				this.StarEndGain1.SetActive(true);
			}
			if (!this.EndStar2.activeSelf)
			{
				this.StarEndGain2.SetActive(true);
			}
			if (!this.EndStar3.activeSelf)
			{
				this.StarEndGain3.SetActive(true);
			}
			if (!this.EndStar4.activeSelf)
			{
				this.StarEndGain4.SetActive(true);
			}
			if (!this.EndStar5.activeSelf)
			{
				this.StarEndGain5.SetActive(true);
			}
		}
		if (GameMemory.CurrentStars >= 5)
		{
			GameMemory.CurrentStars -= 5;
			// The rank-50 check runs before MissionAdvance, so a rank raised to 50 by this call
			// does not also give the pig. The pig path stops the end timer, hides EndSelected,
			// shows MenuCam2's object and shows the pig UI.
			if (GameMemory.CurrentMissionBonus >= 50)
			{
				BreakPig.OnWayQuit = false;
				CheckingBlocks.PigOn = true;
				if (!Placement.PlayDaily && GameMemory.TUTORIALENABLED == 0)
				{
					GUINGUIGAME.StaticEndTimer.SetActive(false);
				}
				else
				{
					GUINGUIGAME.StaticEndTimerDaily.SetActive(false);
				}
				this.EndSelected.SetActive(false);
				this.MenuCam2.gameObject.SetActive(true);
				GameMemory.GMPig++;
				BreakPig.IsGolden = true;
				GUINGUIGAME.SPigUI.SetActive(true);
				Report.Instance.ReportEvent("Rank is maxed, Piggy Reward");
			}
			if (GameMemory.CurrentMissionBonus < 50)
			{
				GameMemory.MissionAdvance();
				GUINGUIGAME.SMenuCam2.gameObject.SetActive(false);
				GUINGUIGAME.SSCORMUTEND.text = "x" + GameMemory.CurrentMissionBonus + " Multiplier";
				GUINGUIGAME.SMultiplierEndLabel.text = GameMemory.CurrentMissionBonus.ToString();
				this.RankUpScene.SetActive(true);
				// The new rank is sent to the server only for a player ID longer than one
				// character.
				if (GameMemory.MEID.Length > 1)
				{
					this.RankToServer();
				}
				Report.Instance.ReportEvent("Ranked up " + GameMemory.CurrentMissionBonus);
			}
			// The skip prices are recomputed with the new rank.
			GUINGUIGAME.SSkip1mUI.text = (500 * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis1).ToString();
			GUINGUIGAME.SSkip2mUI.text = (500 * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis2).ToString();
			GUINGUIGAME.SSkip3mUI.text = (500 * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis3).ToString();
			this.StarEndGain1.SetActive(false);
			this.EndStar1.SetActive(false);
			this.StarEndGain2.SetActive(false);
			this.EndStar2.SetActive(false);
			this.StarEndGain3.SetActive(false);
			this.EndStar3.SetActive(false);
			this.StarEndGain4.SetActive(false);
			this.EndStar4.SetActive(false);
			this.StarEndGain5.SetActive(false);
			this.EndStar5.SetActive(false);
			// After the slots are cleared, a leftover of exactly one star is shown again. A
			// leftover of 2 or more shows no end stars here.
			if (GameMemory.CurrentStars == 1)
			{
				this.EndStar1.SetActive(true);
			}
			SoundMusic.PlayEffect(SoundMusic.EffectType.LvlUp);
		}
		if (GameMemory.CurrentLeague == 2)
		{
			GUINGUIGAME.SEndGameRankBG.spriteName = "League 2";
		}
		if (GameMemory.CurrentLeague == 3)
		{
			GUINGUIGAME.SEndGameRankBG.spriteName = "League 3";
		}
		if (GameMemory.CurrentLeague == 4)
		{
			GUINGUIGAME.SEndGameRankBG.spriteName = "League 4";
		}
		PlayerPrefs.SetInt("CurrentStars", GameMemory.CurrentStars);
	}

	/// <summary>
	/// Waits for the rank upload. Its reply and any error are ignored.
	/// </summary>
	private IEnumerator tryPingRank(WWW w)
	{
		yield return w;

		if (w.error == null)
		{
		}
		yield break;
	}

	/// <summary>
	/// Posts the player ID and the new rank as a form, and lets tryPingRank wait for it.
	/// </summary>
	private void RankToServer()
	{
		WWWForm myForm = new WWWForm();
		myForm.AddField("user", GameMemory.MEID);
		myForm.AddField("rank", GameMemory.CurrentMissionBonus);
		WWW www = new WWW("http://obdarixgames.example/RankUp.php", myForm);
		base.StartCoroutine(tryPingRank(www));
	}

	/// <summary>
	/// Releases the click lock that claims and skips set. CanUseMish2Again and CanUseMish3Again do
	/// the same.
	/// </summary>
	private void CanUseMish1Again()
	{
		GUINGUIGAME.ReadyToClickAgain = true;
	}

	private void CanUseMish2Again()
	{
		GUINGUIGAME.ReadyToClickAgain = true;
	}

	private void CanUseMish3Again()
	{
		GUINGUIGAME.ReadyToClickAgain = true;
	}

	/// <summary>
	/// Plays Mis1SDif's second tween from its start, then redraws the end-screen missions.
	/// </summary>
	private void RefreshMis1()
	{
		this.Mis1SDif.Scales[1].Reset();
		this.Mis1SDif.Scales[1].enabled = true;
		this.Mis1SDif.Scales[1].Play(true);
		this.UpdateEndMissions();
	}

	/// <summary>
	/// Mission 2 version of RefreshMis1.
	/// </summary>
	private void RefreshMis2()
	{
		this.Mis2SDif.Scales[1].Reset();
		this.Mis2SDif.Scales[1].enabled = true;
		this.Mis2SDif.Scales[1].Play(true);
		this.UpdateEndMissions();
	}

	/// <summary>
	/// Mission 3 version of RefreshMis1.
	/// </summary>
	private void RefreshMis3()
	{
		this.Mis3SDif.Scales[1].Reset();
		this.Mis3SDif.Scales[1].enabled = true;
		this.Mis3SDif.Scales[1].Play(true);
		this.UpdateEndMissions();
	}

	/// <summary>
	/// Repeating end-screen refresh that QuickBarEnd starts. It asks MishSetScript to recheck the
	/// missions, then redraws the counters and bars. Unlike UpdateEndMissions, it leaves the
	/// description and type texts alone.
	/// </summary>
	private void CheckEndMishAgain()
	{
		this.MishSetScript.MissionCheck();
		int[] progress = Missionsets.GetProgress();
		int[] startPoints = Missionsets.GetStartPoints();
		int[] amountNeeded = Missionsets.AmountNeeded;
		List<Missionsets.MissionTypes> missions = Missionsets.GetMissions();
		// All three claim tweens are tested on the first pass, so while any Scales[0] is enabled
		// the whole refresh is skipped for that tick.
		for (int i = 0; i < 3; i++)
		{
			if (Mis1SDif.Scales[0].enabled && i == 0)
			{
				return;
			}
			if (Mis2SDif.Scales[0].enabled && i == 0)
			{
				return;
			}
			if (Mis3SDif.Scales[0].enabled && i == 0)
			{
				return;
			}
			int done = progress[i] - startPoints[i];
			if (done < 0)
			{
				done = 0;
			}
			if (done > amountNeeded[i])
			{
				done = amountNeeded[i];
			}
			string counterText = done.ToString() + "/" + amountNeeded[i];
			float fill = (float)(progress[i] - startPoints[i]) / (float)amountNeeded[i];
			if (missions[i] == Missionsets.MissionTypes.PointsScored)
			{
				counterText = progress[i].ToString() + "/" + amountNeeded[i];
				if (progress[i] > amountNeeded[i])
				{
					counterText = amountNeeded[i] + "/" + amountNeeded[i];
				}
				fill = (float)progress[i] / (float)amountNeeded[i];
			}
			GUINGUIGAME.SMissionCounterEnd[i].text = counterText;
			if (fill >= 1f)
			{
				fill = 1f;
			}
			if (fill <= 0f)
			{
				fill = 0f;
				GUINGUIGAME.SMissionProgessEnd[i].enabled = false;
			}
			else
			{
				GUINGUIGAME.SMissionProgessEnd[i].enabled = true;
			}
			// The complete state is applied only when the bar is not already green. Each flag from
			// Mish1Claimed to Mish3Claimed is therefore reset once per completion, and a claim
			// made since then is not undone on the next tick.
			if (fill >= 1f)
			{
				if (!GUINGUIGAME.SMissionProgessEnd[i].spriteName.Equals("IG_Panel_ProgressFillGreen"))
				{
					GUINGUIGAME.SMissionProgessEnd[i].spriteName = "IG_Panel_ProgressFillGreen";
					if (i == 0)
					{
						GUINGUIGAME.Mish1Claimed = false;
						GUINGUIGAME.SStar1OnCompEnd.SetActive(false);
						GUINGUIGAME.SStar12OnCompEnd.SetActive(false);
						if (GameMemory.StarsByMis1 == 1)
						{
							GUINGUIGAME.SStar1OnCompEnd.SetActive(true);
						}
						if (GameMemory.StarsByMis1 == 2)
						{
							GUINGUIGAME.SStar12OnCompEnd.SetActive(true);
						}
						GUINGUIGAME.SMis1InComp.SetActive(false);
						GUINGUIGAME.SMis1Comp.SetActive(true);
						GUINGUIGAME.SEndPlayAgain.SetActive(false);
					}
					if (i == 1)
					{
						GUINGUIGAME.Mish2Claimed = false;
						GUINGUIGAME.SStar2OnCompEnd.SetActive(false);
						GUINGUIGAME.SStar22OnCompEnd.SetActive(false);
						if (GameMemory.StarsByMis2 == 1)
						{
							GUINGUIGAME.SStar2OnCompEnd.SetActive(true);
						}
						if (GameMemory.StarsByMis2 == 2)
						{
							GUINGUIGAME.SStar22OnCompEnd.SetActive(true);
						}
						GUINGUIGAME.SMis2InComp.SetActive(false);
						GUINGUIGAME.SMis2Comp.SetActive(true);
						GUINGUIGAME.SEndPlayAgain.SetActive(false);
					}
					if (i == 2)
					{
						GUINGUIGAME.Mish3Claimed = false;
						GUINGUIGAME.SStar3OnCompEnd.SetActive(false);
						GUINGUIGAME.SStar32OnCompEnd.SetActive(false);
						if (GameMemory.StarsByMis3 == 1)
						{
							GUINGUIGAME.SStar3OnCompEnd.SetActive(true);
						}
						if (GameMemory.StarsByMis3 == 2)
						{
							GUINGUIGAME.SStar32OnCompEnd.SetActive(true);
						}
						GUINGUIGAME.SMis3InComp.SetActive(false);
						GUINGUIGAME.SMis3Comp.SetActive(true);
						GUINGUIGAME.SEndPlayAgain.SetActive(false);
					}
				}
			}
			else
			{
				// Incomplete missions are redrawn on every tick, including their remaining-star
				// objects.
				GUINGUIGAME.SMissionProgessEnd[i].spriteName = "img_ProgressBarFill";
				if (i == 0)
				{
					GUINGUIGAME.Mish1Claimed = true;
					GUINGUIGAME.SMis1Comp.SetActive(false);
					GUINGUIGAME.SMis1InComp.SetActive(true);
					if (GameMemory.StarsByMis1 == 1)
					{
						GUINGUIGAME.SStar11OnEnd.SetActive(true);
						GUINGUIGAME.SStar1OnEnd.SetActive(false);
					}
					if (GameMemory.StarsByMis1 == 2)
					{
						GUINGUIGAME.SStar11OnEnd.SetActive(true);
						GUINGUIGAME.SStar1OnEnd.SetActive(true);
					}
				}
				if (i == 1)
				{
					GUINGUIGAME.Mish2Claimed = true;
					GUINGUIGAME.SMis2Comp.SetActive(false);
					GUINGUIGAME.SMis2InComp.SetActive(true);
					if (GameMemory.StarsByMis2 == 1)
					{
						GUINGUIGAME.SStar21OnEnd.SetActive(true);
						GUINGUIGAME.SStar2OnEnd.SetActive(false);
					}
					if (GameMemory.StarsByMis2 == 2)
					{
						GUINGUIGAME.SStar21OnEnd.SetActive(true);
						GUINGUIGAME.SStar2OnEnd.SetActive(true);
					}
				}
				if (i == 2)
				{
					GUINGUIGAME.Mish3Claimed = true;
					GUINGUIGAME.SMis3Comp.SetActive(false);
					GUINGUIGAME.SMis3InComp.SetActive(true);
					if (GameMemory.StarsByMis3 == 1)
					{
						GUINGUIGAME.SStar31OnEnd.SetActive(true);
						GUINGUIGAME.SStar3OnEnd.SetActive(false);
					}
					if (GameMemory.StarsByMis3 == 2)
					{
						GUINGUIGAME.SStar31OnEnd.SetActive(true);
						GUINGUIGAME.SStar3OnEnd.SetActive(true);
					}
				}
			}
			GUINGUIGAME.SMissionProgessEnd[i].transform.localScale = new Vector3(73.5f * fill, 10f, 0f);
		}
		GUINGUIGAME.SSkip1mUI.text = (500 * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis1).ToString();
		GUINGUIGAME.SSkip2mUI.text = (500 * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis2).ToString();
		GUINGUIGAME.SSkip3mUI.text = (500 * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis3).ToString();
		if (GUINGUIGAME.Mish1Claimed && GUINGUIGAME.Mish2Claimed && GUINGUIGAME.Mish3Claimed && !GUINGUIGAME.SEndPlayAgain.activeSelf)
		{
			if (GameMemory.HasFaceBookAllowed == 1)
			{
				GUINGUIGAME.SFBNConEnd.SetActive(false);
				GUINGUIGAME.SFBConEnd.SetActive(true);
			}
			else
			{
				GUINGUIGAME.SFBConEnd.SetActive(false);
				GUINGUIGAME.SFBNConEnd.SetActive(true);
			}
			GUINGUIGAME.SEndPlayAgain.SetActive(true);
			GUINGUIGAME.SEndPlayAgain.GetComponent<TweenScale>().Reset();
			GUINGUIGAME.SEndPlayAgain.GetComponent<TweenScale>().enabled = true;
			GUINGUIGAME.SEndPlayAgain.GetComponent<TweenScale>().Play(true);
		}
	}

	/// <summary>
	/// One-off version of CheckEndMishAgain, called from FBCONNED and the RefreshMis methods. It
	/// rechecks the missions, also rewrites the description and type texts, and does not wait for
	/// the claim tweens.
	/// </summary>
	public void UpdateEndMissions()
	{
		this.MishSetScript.MissionCheck();
		int[] progress = Missionsets.GetProgress();
		int[] startPoints = Missionsets.GetStartPoints();
		int[] amountNeeded = Missionsets.AmountNeeded;
		List<Missionsets.MissionTypes> missions = Missionsets.GetMissions();
		for (int i = 0; i < 3; i++)
		{
			int done = progress[i] - startPoints[i];
			if (done < 0)
			{
				done = 0;
			}
			if (done > amountNeeded[i])
			{
				done = amountNeeded[i];
			}
			string counterText = done.ToString() + "/" + amountNeeded[i];
			GUINGUIGAME.SMissionDescriptionEnd[i].text = Missionsets.MissionDescripText[i];
			GUINGUIGAME.SMissionTypeTextEnd[i].text = Missionsets.MissionTexts[i];
			float fill = (float)(progress[i] - startPoints[i]) / (float)amountNeeded[i];
			if (missions[i] == Missionsets.MissionTypes.PointsScored)
			{
				counterText = progress[i].ToString() + "/" + amountNeeded[i];
				if (progress[i] > amountNeeded[i])
				{
					counterText = amountNeeded[i] + "/" + amountNeeded[i];
				}
				fill = (float)progress[i] / (float)amountNeeded[i];
			}
			GUINGUIGAME.SMissionCounterEnd[i].text = counterText;
			if (fill >= 1f)
			{
				fill = 1f;
			}
			if (fill <= 0f)
			{
				fill = 0f;
				GUINGUIGAME.SMissionProgessEnd[i].enabled = false;
			}
			else
			{
				GUINGUIGAME.SMissionProgessEnd[i].enabled = true;
			}
			if (fill >= 1f)
			{
				if (!GUINGUIGAME.SMissionProgessEnd[i].spriteName.Equals("IG_Panel_ProgressFillGreen"))
				{
					GUINGUIGAME.SMissionProgessEnd[i].spriteName = "IG_Panel_ProgressFillGreen";
					if (i == 0)
					{
						GUINGUIGAME.Mish1Claimed = false;
						GUINGUIGAME.SStar1OnCompEnd.SetActive(false);
						GUINGUIGAME.SStar12OnCompEnd.SetActive(false);
						if (GameMemory.StarsByMis1 == 1)
						{
							GUINGUIGAME.SStar1OnCompEnd.SetActive(true);
						}
						if (GameMemory.StarsByMis1 == 2)
						{
							GUINGUIGAME.SStar12OnCompEnd.SetActive(true);
						}
						GUINGUIGAME.SMis1InComp.SetActive(false);
						GUINGUIGAME.SMis1Comp.SetActive(true);
						GUINGUIGAME.SEndPlayAgain.SetActive(false);
					}
					if (i == 1)
					{
						GUINGUIGAME.Mish2Claimed = false;
						GUINGUIGAME.SStar2OnCompEnd.SetActive(false);
						GUINGUIGAME.SStar22OnCompEnd.SetActive(false);
						if (GameMemory.StarsByMis2 == 1)
						{
							GUINGUIGAME.SStar2OnCompEnd.SetActive(true);
						}
						if (GameMemory.StarsByMis2 == 2)
						{
							GUINGUIGAME.SStar22OnCompEnd.SetActive(true);
						}
						GUINGUIGAME.SMis2InComp.SetActive(false);
						GUINGUIGAME.SMis2Comp.SetActive(true);
						GUINGUIGAME.SEndPlayAgain.SetActive(false);
					}
					if (i == 2)
					{
						GUINGUIGAME.Mish3Claimed = false;
						GUINGUIGAME.SStar3OnCompEnd.SetActive(false);
						GUINGUIGAME.SStar32OnCompEnd.SetActive(false);
						if (GameMemory.StarsByMis3 == 1)
						{
							GUINGUIGAME.SStar3OnCompEnd.SetActive(true);
						}
						if (GameMemory.StarsByMis3 == 2)
						{
							GUINGUIGAME.SStar32OnCompEnd.SetActive(true);
						}
						GUINGUIGAME.SMis3InComp.SetActive(false);
						GUINGUIGAME.SMis3Comp.SetActive(true);
						GUINGUIGAME.SEndPlayAgain.SetActive(false);
					}
				}
			}
			else
			{
				GUINGUIGAME.SMissionProgessEnd[i].spriteName = "img_ProgressBarFill";
				if (i == 0)
				{
					GUINGUIGAME.Mish1Claimed = true;
					GUINGUIGAME.SMis1Comp.SetActive(false);
					GUINGUIGAME.SMis1InComp.SetActive(true);
					if (GameMemory.StarsByMis1 == 1)
					{
						GUINGUIGAME.SStar11OnEnd.SetActive(true);
						GUINGUIGAME.SStar1OnEnd.SetActive(false);
					}
					if (GameMemory.StarsByMis1 == 2)
					{
						GUINGUIGAME.SStar11OnEnd.SetActive(true);
						GUINGUIGAME.SStar1OnEnd.SetActive(true);
					}
				}
				if (i == 1)
				{
					GUINGUIGAME.Mish2Claimed = true;
					GUINGUIGAME.SMis2Comp.SetActive(false);
					GUINGUIGAME.SMis2InComp.SetActive(true);
					if (GameMemory.StarsByMis2 == 1)
					{
						GUINGUIGAME.SStar21OnEnd.SetActive(true);
						GUINGUIGAME.SStar2OnEnd.SetActive(false);
					}
					if (GameMemory.StarsByMis2 == 2)
					{
						GUINGUIGAME.SStar21OnEnd.SetActive(true);
						GUINGUIGAME.SStar2OnEnd.SetActive(true);
					}
				}
				if (i == 2)
				{
					GUINGUIGAME.Mish3Claimed = true;
					GUINGUIGAME.SMis3Comp.SetActive(false);
					GUINGUIGAME.SMis3InComp.SetActive(true);
					if (GameMemory.StarsByMis3 == 1)
					{
						GUINGUIGAME.SStar31OnEnd.SetActive(true);
						GUINGUIGAME.SStar3OnEnd.SetActive(false);
					}
					if (GameMemory.StarsByMis3 == 2)
					{
						GUINGUIGAME.SStar31OnEnd.SetActive(true);
						GUINGUIGAME.SStar3OnEnd.SetActive(true);
					}
				}
			}
			GUINGUIGAME.SMissionProgessEnd[i].transform.localScale = new Vector3(73.5f * fill, 10f, 0f);
		}
		GUINGUIGAME.SSkip1mUI.text = (500 * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis1).ToString();
		GUINGUIGAME.SSkip2mUI.text = (500 * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis2).ToString();
		GUINGUIGAME.SSkip3mUI.text = (500 * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis3).ToString();
		if (GUINGUIGAME.Mish1Claimed && GUINGUIGAME.Mish2Claimed && GUINGUIGAME.Mish3Claimed && !GUINGUIGAME.SEndPlayAgain.activeSelf)
		{
			if (GameMemory.HasFaceBookAllowed == 1)
			{
				GUINGUIGAME.SFBNConEnd.SetActive(false);
				GUINGUIGAME.SFBConEnd.SetActive(true);
			}
			else
			{
				GUINGUIGAME.SFBConEnd.SetActive(false);
				GUINGUIGAME.SFBNConEnd.SetActive(true);
			}
			GUINGUIGAME.SEndPlayAgain.SetActive(true);
			GUINGUIGAME.SEndPlayAgain.GetComponent<TweenScale>().Reset();
			GUINGUIGAME.SEndPlayAgain.GetComponent<TweenScale>().enabled = true;
			GUINGUIGAME.SEndPlayAgain.GetComponent<TweenScale>().Play(true);
		}
	}

	/// <summary>
	/// Static end screen for a normal run. ShowingEndGame is set before the pig check, so it is
	/// true even when a pending pig reward diverts to the pig UI. Otherwise the analytics payload
	/// and the stage text are built while CurrentRound still holds the run's value, so 4 gives "You
	/// Reached Stage 5"; then counters are zeroed, stars and missions drawn, and the normal panel
	/// opened.
	/// </summary>
	public static void ShowEndGame()
	{
		GUINGUIGAME.OptionsIG = false;
		GameMemory.SuppliesNeeded = 0;
		GUINGUIGAME.SStarEndGain1.SetActive(false);
		GUINGUIGAME.SStarEndGain2.SetActive(false);
		GUINGUIGAME.SStarEndGain3.SetActive(false);
		GUINGUIGAME.SStarEndGain4.SetActive(false);
		GUINGUIGAME.SStarEndGain5.SetActive(false);
		CheckingBlocks.PerfectStageCounter = 0;
		GUINGUIGAME.ShowingEndGame = true;
		Music.StopMusicFade();
		Music.MuffleMusic();
		ProjActivation.DeleteBalls();
		Placement.blockbangstatic = 0.015f;
		GUINGUIGAME.SPLC.ExplodeBlocks();
		if (GameMemory.CoinsSinceGameStarted > 0)
		{
			Report.Instance.ReportEvent("Gold Gained in run " + GameMemory.CoinsSinceGameStarted);
		}
		if (GameMemory.CowsSinceRunStart > 0)
		{
			Report.Instance.ReportEvent("Cows Puffed in run " + GameMemory.CowsSinceRunStart);
		}
		if (GameMemory.BlocksSinceRunStart > 0)
		{
			Report.Instance.ReportEvent("Block Toppled in run " + GameMemory.BlocksSinceRunStart);
		}
		// The stages-completed event is sent only when at least one stage was cleared.
		if (GameMemory.CurrentRound > 0)
		{
			Report.Instance.ReportEvent("Stages Completed in run " + GameMemory.CurrentRound);
		}
		if (GameMemory.DistanceDrivenStart > 0)
		{
			Report.Instance.ReportEvent("Distance Driven in run " + GameMemory.DistanceDrivenStart);
		}
		if (Placement.PiggyShot > 0)
		{
			BreakPig.OnWayQuit = false;
			CheckingBlocks.PigOn = true;
			if (!Placement.PlayDaily && GameMemory.TUTORIALENABLED == 0)
			{
				GUINGUIGAME.StaticEndTimer.SetActive(false);
			}
			else
			{
				GUINGUIGAME.StaticEndTimerDaily.SetActive(false);
			}
			GUINGUIGAME.SPigUI.SetActive(true);
			return;
		}
		Report.Instance.ReportEvent("StageFailed/StageID=" + Placement.SceneID + "/StageSessionIndex=" + (GameMemory.CurrentRound + 1));
		Dictionary<string, double> dictionary = new Dictionary<string, double>();
		dictionary.Add("Lost ", 0.0);
		dictionary.Add("Level Reached ", (double)(GameMemory.CurrentRound + 1));
		dictionary.Add("Shots Left", (double)Movement.ShotsAvailable);
		dictionary.Add("Score", (double)GameMemory.CurrentScore);
		dictionary.Add("Rank", (double)GameMemory.CurrentMissionBonus);
		dictionary.Add("Wagon Used " + WagonChosen.WagonChosenName, 0.0);
		dictionary.Add("Total Gold ", (double)GameMemory.Coins);
		GUINGUIGAME.SEndStage.text = "You Reached Stage " + (GameMemory.CurrentRound + 1);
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
		GUINGUIGAME.SSCORMUTEND.text = "x" + GameMemory.CurrentMissionBonus + " Multiplier";
		GUINGUIGAME.SMultiplierEndLabel.text = GameMemory.CurrentMissionBonus.ToString();
		Input.multiTouchEnabled = false;
		SoundMusic.StopEffect(SoundMusic.EffectType.DriveIdleS);
		if (GameMemory.CurrentLeague == 2)
		{
			GUINGUIGAME.SEndGameRankBG.spriteName = "League 2";
		}
		if (GameMemory.CurrentLeague == 3)
		{
			GUINGUIGAME.SEndGameRankBG.spriteName = "League 3";
		}
		if (GameMemory.CurrentLeague == 4)
		{
			GUINGUIGAME.SEndGameRankBG.spriteName = "League 4";
		}
		int[] progress = Missionsets.GetProgress();
		int[] startPoints = Missionsets.GetStartPoints();
		int[] amountNeeded = Missionsets.AmountNeeded;
		List<Missionsets.MissionTypes> missions = Missionsets.GetMissions();
		if (GameMemory.CurrentStars == 1)
		{
			GUINGUIGAME.SEndStar1.SetActive(true);
		}
		else if (GameMemory.CurrentStars == 2)
		{
			GUINGUIGAME.SEndStar1.SetActive(true);
			GUINGUIGAME.SEndStar2.SetActive(true);
		}
		else if (GameMemory.CurrentStars == 3)
		{
			GUINGUIGAME.SEndStar1.SetActive(true);
			GUINGUIGAME.SEndStar2.SetActive(true);
			GUINGUIGAME.SEndStar3.SetActive(true);
		}
		else if (GameMemory.CurrentStars == 4)
		{
			GUINGUIGAME.SEndStar1.SetActive(true);
			GUINGUIGAME.SEndStar2.SetActive(true);
			GUINGUIGAME.SEndStar3.SetActive(true);
			GUINGUIGAME.SEndStar4.SetActive(true);
		}
		else if (GameMemory.CurrentStars == 5)
		{
			GUINGUIGAME.SEndStar1.SetActive(true);
			GUINGUIGAME.SEndStar2.SetActive(true);
			GUINGUIGAME.SEndStar3.SetActive(true);
			GUINGUIGAME.SEndStar4.SetActive(true);
			GUINGUIGAME.SEndStar5.SetActive(true);
		}
		// Draws the mission panel with the same rules as ShowEndGameDaily.
		for (int i = 0; i < 3; i++)
		{
			int done = progress[i] - startPoints[i];
			if (done < 0)
			{
				done = 0;
			}
			if (done > amountNeeded[i])
			{
				done = amountNeeded[i];
			}
			string counterText = done.ToString() + "/" + amountNeeded[i];
			GUINGUIGAME.SMissionDescriptionEnd[i].text = Missionsets.MissionDescripText[i];
			GUINGUIGAME.SMissionTypeTextEnd[i].text = Missionsets.MissionTexts[i];
			float fill = (float)(progress[i] - startPoints[i]) / (float)amountNeeded[i];
			if (missions[i] == Missionsets.MissionTypes.PointsScored)
			{
				counterText = progress[i].ToString() + "/" + amountNeeded[i];
				if (progress[i] > amountNeeded[i])
				{
					counterText = amountNeeded[i] + "/" + amountNeeded[i];
				}
				fill = (float)progress[i] / (float)amountNeeded[i];
			}
			GUINGUIGAME.SMissionCounterEnd[i].text = counterText;
			if (fill >= 1f)
			{
				fill = 1f;
			}
			if (fill <= 0f)
			{
				fill = 0f;
				GUINGUIGAME.SMissionProgessEnd[i].enabled = false;
			}
			else
			{
				GUINGUIGAME.SMissionProgessEnd[i].enabled = true;
			}
			if (fill == 1f)
			{
				GUINGUIGAME.SMissionProgessEnd[i].spriteName = "IG_Panel_ProgressFillGreen";
				if (i == 0)
				{
					GUINGUIGAME.Mish1Claimed = false;
					GUINGUIGAME.SStar1OnCompEnd.SetActive(false);
					GUINGUIGAME.SStar12OnCompEnd.SetActive(false);
					GUINGUIGAME.SMis1InComp.SetActive(false);
					if (GameMemory.StarsByMis1 == 1)
					{
						GUINGUIGAME.SStar1OnCompEnd.SetActive(true);
					}
					if (GameMemory.StarsByMis1 == 2)
					{
						GUINGUIGAME.SStar12OnCompEnd.SetActive(true);
					}
					GUINGUIGAME.SMis1InComp.SetActive(false);
					GUINGUIGAME.SMis1Comp.SetActive(true);
					GUINGUIGAME.SEndPlayAgain.SetActive(false);
				}
				if (i == 1)
				{
					GUINGUIGAME.Mish2Claimed = false;
					GUINGUIGAME.SStar2OnCompEnd.SetActive(false);
					GUINGUIGAME.SStar22OnCompEnd.SetActive(false);
					GUINGUIGAME.SMis2InComp.SetActive(false);
					if (GameMemory.StarsByMis2 == 1)
					{
						GUINGUIGAME.SStar2OnCompEnd.SetActive(true);
					}
					if (GameMemory.StarsByMis2 == 2)
					{
						GUINGUIGAME.SStar22OnCompEnd.SetActive(true);
					}
					GUINGUIGAME.SMis2InComp.SetActive(false);
					GUINGUIGAME.SMis2Comp.SetActive(true);
					GUINGUIGAME.SEndPlayAgain.SetActive(false);
				}
				if (i == 2)
				{
					GUINGUIGAME.Mish3Claimed = false;
					GUINGUIGAME.SStar3OnCompEnd.SetActive(false);
					GUINGUIGAME.SStar32OnCompEnd.SetActive(false);
					if (GameMemory.StarsByMis3 == 1)
					{
						GUINGUIGAME.SStar3OnCompEnd.SetActive(true);
					}
					if (GameMemory.StarsByMis3 == 2)
					{
						GUINGUIGAME.SStar32OnCompEnd.SetActive(true);
					}
					GUINGUIGAME.SMis3InComp.SetActive(false);
					GUINGUIGAME.SMis3Comp.SetActive(true);
					GUINGUIGAME.SEndPlayAgain.SetActive(false);
				}
			}
			else
			{
				GUINGUIGAME.SMissionProgessEnd[i].spriteName = "img_ProgressBarFill";
				if (i == 0)
				{
					GUINGUIGAME.Mish1Claimed = true;
					if (GameMemory.StarsByMis1 == 1)
					{
						GUINGUIGAME.SStar11OnEnd.SetActive(true);
						GUINGUIGAME.SStar1OnEnd.SetActive(false);
					}
					if (GameMemory.StarsByMis1 == 2)
					{
						GUINGUIGAME.SStar11OnEnd.SetActive(true);
						GUINGUIGAME.SStar1OnEnd.SetActive(true);
					}
					GUINGUIGAME.SMis1Comp.SetActive(false);
					GUINGUIGAME.SMis1InComp.SetActive(true);
				}
				if (i == 1)
				{
					GUINGUIGAME.Mish2Claimed = true;
					if (GameMemory.StarsByMis2 == 1)
					{
						GUINGUIGAME.SStar21OnEnd.SetActive(true);
						GUINGUIGAME.SStar2OnEnd.SetActive(false);
					}
					if (GameMemory.StarsByMis2 == 2)
					{
						GUINGUIGAME.SStar21OnEnd.SetActive(true);
						GUINGUIGAME.SStar2OnEnd.SetActive(true);
					}
					GUINGUIGAME.SMis2Comp.SetActive(false);
					GUINGUIGAME.SMis2InComp.SetActive(true);
				}
				if (i == 2)
				{
					GUINGUIGAME.Mish3Claimed = true;
					if (GameMemory.StarsByMis3 == 1)
					{
						GUINGUIGAME.SStar31OnEnd.SetActive(true);
						GUINGUIGAME.SStar3OnEnd.SetActive(false);
					}
					if (GameMemory.StarsByMis3 == 2)
					{
						GUINGUIGAME.SStar31OnEnd.SetActive(true);
						GUINGUIGAME.SStar3OnEnd.SetActive(true);
					}
					GUINGUIGAME.SMis3Comp.SetActive(false);
					GUINGUIGAME.SMis3InComp.SetActive(true);
				}
			}
			GUINGUIGAME.SMissionProgessEnd[i].transform.localScale = new Vector3(73.5f * fill, 10f, 0f);
		}
		GUINGUIGAME.SSkip1mUI.text = (500 * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis1).ToString();
		GUINGUIGAME.SSkip2mUI.text = (500 * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis2).ToString();
		GUINGUIGAME.SSkip3mUI.text = (500 * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis3).ToString();
		if (GUINGUIGAME.Mish1Claimed && GUINGUIGAME.Mish2Claimed && GUINGUIGAME.Mish3Claimed && !GUINGUIGAME.SEndPlayAgain.activeSelf)
		{
			if (GameMemory.HasFaceBookAllowed == 1)
			{
				GUINGUIGAME.SFBNConEnd.SetActive(false);
				GUINGUIGAME.SFBConEnd.SetActive(true);
			}
			else
			{
				GUINGUIGAME.SFBConEnd.SetActive(false);
				GUINGUIGAME.SFBNConEnd.SetActive(true);
			}
			GUINGUIGAME.SEndPlayAgain.SetActive(true);
			GUINGUIGAME.SEndPlayAgain.GetComponent<TweenScale>().Reset();
			GUINGUIGAME.SEndPlayAgain.GetComponent<TweenScale>().enabled = true;
			GUINGUIGAME.SEndPlayAgain.GetComponent<TweenScale>().Play(true);
		}
		if (GameMemory.TutorialLevels == 1)
		{
			GameMemory.TutorialLevels = 0;
			PlayerPrefs.SetInt("TutorialLevels", 0);
		}
		if (GUINGUIGAME.BestScoreOn)
		{
			if (GameMemory.AndroidIsSignedIn == 1)
			{
				PlayGameServices.submitScore("LEADERBOARD_ID", (long)GameMemory.BestScore);
			}
			GUINGUIGAME.SbestScore.SetActive(true);
		}
		int missionStars = 0;
		if (GameMemory.MissionComplete1 == 1)
		{
			missionStars += GameMemory.StarsByMis1;
		}
		if (GameMemory.MissionComplete2 == 1)
		{
			missionStars += GameMemory.StarsByMis2;
		}
		if (GameMemory.MissionComplete3 == 1)
		{
			missionStars += GameMemory.StarsByMis3;
		}
		if (GameMemory.CurrentStars + missionStars >= 5)
		{
			Report.Instance.ReportLevelCompleted((GameMemory.CurrentMissionBonus + 1).ToString(), dictionary);
		}
		else
		{
			Report.Instance.ReportLevelFailed(GameMemory.CurrentMissionBonus.ToString(), dictionary);
		}
		CheckingBlocks.LastShotFired = false;
		CheckingBlocks.LastShotFiredCheck = false;
		GUINGUIGAME.ShowingEndGame = true;
		Time.timeScale = 1f;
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
		GUINGUIGAME.SWags[0].SetActive(false);
		GUINGUIGAME.SWags[1].SetActive(false);
		GUINGUIGAME.SWags[2].SetActive(false);
		GUINGUIGAME.SWags[3].SetActive(false);
		GUINGUIGAME.SSheeps[0].SetActive(false);
		GUINGUIGAME.SSheeps[1].SetActive(false);
		GUINGUIGAME.SSheeps[2].SetActive(false);
		GUINGUIGAME.SSheeps[3].SetActive(false);
		GUINGUIGAME.SSheeps[4].SetActive(false);
		GUINGUIGAME.SSheeps[5].SetActive(false);
		GUINGUIGAME.SSheeps[6].SetActive(false);
		GUINGUIGAME.SBestScoreUL.text = GameMemory.BestScore.ToString();
		GUINGUIGAME.SSheeps[GameMemory.LastCharUsed].SetActive(true);
		GUINGUIGAME.SWags[GameMemory.LastWagonUsed].SetActive(true);
		GUINGUIGAME.SEndScore.text = "0";
		GUINGUIGAME.SEndGold.text = "0";
		if (GameMemory.CoinsSinceGameStarted == 500)
		{
			if (GameMemory.AndroidIsSignedIn == 1)
			{
				PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_3", true);
			}
			PlayerPrefs.SetString("AndAchiementList", PlayerPrefs.GetString("AndAchiementList") + "ACHIEVEMENT_ID_3,");
		}
		// The animated score count-up runs only on the normal end screen.
		GUINGUIGAME.SCES.StartScoreCount();
		if (!Placement.PlayDaily && GameMemory.TUTORIALENABLED == 0)
		{
			GUINGUIGAME.StaticEndTimer.SetActive(false);
		}
		else
		{
			GUINGUIGAME.StaticEndTimerDaily.SetActive(false);
		}
		CheckingBlocks.EndGameCheck = false;
		CheckingBlocks.EndGameTimer = 4f;
		// Switches the shared end panel to its normal-run layout and hides the daily objects.
		GUINGUIGAME.SPlayDailyLoose.SetActive(false);
		GUINGUIGAME.SPlayDailyLoose.SetActive(false);
		GUINGUIGAME.SNormalOkay.SetActive(true);
		GUINGUIGAME.SDailyOkay.SetActive(false);
		GUINGUIGAME.SNormalEnd.SetActive(true);
		GUINGUIGAME.StaticEndGame.SetActive(true);
		GameMemory.CurrentScore = 0;
	}

	/// <summary>
	/// One-time Facebook page like, allowed only when the page is not yet liked and
	/// Loads.HasInternet is true. It logs a 400-coin earning to analytics, swaps the liked-state
	/// objects, saves BAFBLiked as 1 and opens the page; this method does not change coins.
	/// </summary>
	private void BLOCKAMOKLIKEFB()
	{
		if (GameMemory.BAFBLiked == 0 && Loads.HasInternet)
		{
			Report.Instance.ReportWalletOperation(Report.WalletOperation.Earned, "Incentivized", "none", 400.0, "Gold Coins", "Free Coins", "none", "0", "Facebook like Block Amok", Report.WalletResult.Succesful, string.Empty);
			Report.Instance.ReportEvent("Block Amok Facebook liked Ingame");
			this.GameBFunliked.SetActive(false);
			this.GameBFLiked.SetActive(true);
			GameMemory.BAFBLiked = 1;
			PlayerPrefs.SetInt("BAFBLiked", 1);
			Application.OpenURL("http://www.facebook.com/172221626249182");
		}
	}

	/// <summary>
	/// Same flow for the second page, using ACFBLiked, plus an achievement unlocked when signed in
	/// and appended to AndAchiementList.
	/// </summary>
	private void OBDARIXLIKEFB()
	{
		if (GameMemory.ACFBLiked == 0 && Loads.HasInternet)
		{
			Report.Instance.ReportWalletOperation(Report.WalletOperation.Earned, "Incentivized", "none", 400.0, "Gold Coins", "Free Coins", "none", "0", "Facebook like Maplefield", Report.WalletResult.Succesful, string.Empty);
			Report.Instance.ReportEvent("Maplefield Facebook liked Ingame");
			this.GameAFunLiked.SetActive(false);
			this.GameAFLiked.SetActive(true);
			GameMemory.ACFBLiked = 1;
			PlayerPrefs.SetInt("ACFBLiked", 1);
			Application.OpenURL("http://www.facebook.com/000000000000000");
			if (GameMemory.AndroidIsSignedIn == 1)
			{
				PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_5", true);
			}
			PlayerPrefs.SetString("AndAchiementList", PlayerPrefs.GetString("AndAchiementList") + "ACHIEVEMENT_ID_5,");
		}
	}

	/// <summary>
	/// Opens the coin store over the end screen after hiding End3DObj. The owned-state objects
	/// follow the two like flags, GoldDoubleBought (values 1 and 2 show opposite object pairs),
	/// StartPack1Boubht and AdBoughtAway. Prices are copied from AndroidBuy only when
	/// AndroidBuy.Value holds entries, using the plain or B set chosen by PriceTestToGmaux.
	/// </summary>
	private void OpenGameStore()
	{
		this.End3DObj.SetActive(false);
		if (GameMemory.ACFBLiked == 1)
		{
			this.GameAFunLiked.SetActive(false);
			this.GameAFLiked.SetActive(true);
		}
		if (GameMemory.BAFBLiked == 1)
		{
			this.GameBFunliked.SetActive(false);
			this.GameBFLiked.SetActive(true);
		}
		if (GameMemory.GoldDoubleBought == 1)
		{
			this.CoinDoubleBought2.SetActive(false);
			this.CoinDoubleNot2.SetActive(true);
		}
		else if (GameMemory.GoldDoubleBought == 2)
		{
			this.CoinDoubleNot2.SetActive(false);
			this.CoinDoubleBought2.SetActive(true);
		}
		if (GameMemory.StartPack1Boubht == 1)
		{
			this.StartBundlNot.SetActive(false);
			this.StartBundl.SetActive(true);
		}
		else if (GameMemory.StartPack1Boubht == 0)
		{
			this.StartBundl.SetActive(false);
			this.StartBundlNot.SetActive(true);
		}
		if (GameMemory.AdBoughtAway == 1)
		{
			this.AdRemoveNot.SetActive(false);
			this.AdRemoveBought.SetActive(true);
		}
		else if (GameMemory.AdBoughtAway == 0)
		{
			this.AdRemoveNot.SetActive(true);
			this.AdRemoveBought.SetActive(false);
		}
		if (AndroidBuy.Value.Count > 0)
		{
			if (GameMemory.StartPack1Boubht == 1)
			{
				this.StartBundlNot.SetActive(false);
				this.StartBundl.SetActive(true);
			}
			else if (GameMemory.StartPack1Boubht == 0)
			{
				this.StartBundl.SetActive(false);
				this.StartBundlNot.SetActive(true);
			}
			if (GameMemory.GoldDoubleBought == 1)
			{
				this.CoinDoubleBought2.SetActive(false);
				this.CoinDoubleNot2.SetActive(true);
			}
			else if (GameMemory.GoldDoubleBought == 2)
			{
				this.CoinDoubleNot2.SetActive(false);
				this.CoinDoubleBought2.SetActive(true);
			}
			if (GameMemory.PriceTestToGmaux == 1)
			{
				this.CDUL0.text = AndroidBuy.SB1;
				this.CDUL1.text = AndroidBuy.GDD;
				this.CDUL2.text = AndroidBuy.SGGP;
				this.CDUL3.text = AndroidBuy.BGGP;
				this.CDUL4.text = AndroidBuy.PGPP;
				this.CDUL5.text = AndroidBuy.MGPP;
				this.CDUL6.text = AndroidBuy.OGGP;
				this.SUMZ.text = AndroidBuy.IGZ;
				this.SUMAC.text = AndroidBuy.IGAC;
				this.SUMPS.text = AndroidBuy.IGPS;
				this.SUMAC2.text = AndroidBuy.IGAC2T;
				this.SUMZ2.text = AndroidBuy.IGZ2T;
				this.SUMPS2.text = AndroidBuy.IGPS2T;
				this.SUMAC3.text = AndroidBuy.IGAC3T;
				this.SUMZ3.text = AndroidBuy.IGZ3T;
				this.SUMPS3.text = AndroidBuy.IGPS3T;
				this.CDULAR.text = AndroidBuy.AR;
			}
			else
			{
				this.CDUL0.text = AndroidBuy.SB1B;
				this.CDUL1.text = AndroidBuy.GDDB;
				this.CDUL2.text = AndroidBuy.SGGPB;
				this.CDUL3.text = AndroidBuy.BGGPB;
				this.CDUL4.text = AndroidBuy.PGPPB;
				this.CDUL5.text = AndroidBuy.MGPPB;
				this.CDUL6.text = AndroidBuy.OGGPB;
				this.SUMZ.text = AndroidBuy.IGZB;
				this.SUMAC.text = AndroidBuy.IGACB;
				this.SUMPS.text = AndroidBuy.IGPSB;
				this.SUMAC2.text = AndroidBuy.IGAC2TB;
				this.SUMZ2.text = AndroidBuy.IGZ2TB;
				this.SUMPS2.text = AndroidBuy.IGPS2TB;
				this.SUMAC3.text = AndroidBuy.IGAC3TB;
				this.SUMZ3.text = AndroidBuy.IGZ3TB;
				this.SUMPS3.text = AndroidBuy.IGPS3TB;
				this.CDULAR.text = AndroidBuy.ARB;
			}
		}
		Report.Instance.ReportEvent("Coin Store Opened Endgame");
		// Any label shorter than two characters makes the store prices read N/A, starts a fresh
		// query of every product, and runs SetPriceAgain one second later. The first-tier stock-up
		// labels SUMZ, SUMAC and SUMPS keep their text here.
		if (this.CDUL0.text.Length < 2 || this.CDUL1.text.Length < 2 || this.CDUL2.text.Length < 2 || this.CDUL3.text.Length < 2 || this.CDUL4.text.Length < 2 || this.CDUL5.text.Length < 2 || this.CDUL6.text.Length < 2 || this.SUMAC.text.Length < 2 || this.SUMZ.text.Length < 2 || this.SUMPS.text.Length < 2)
		{
			this.CDUL0.text = "N/A";
			this.CDUL1.text = "N/A";
			this.CDUL2.text = "N/A";
			this.CDUL3.text = "N/A";
			this.CDUL4.text = "N/A";
			this.CDUL5.text = "N/A";
			this.CDUL6.text = "N/A";
			this.SUMZ2.text = "N/A";
			this.SUMAC2.text = "N/A";
			this.SUMPS2.text = "N/A";
			this.SUMZ3.text = "N/A";
			this.SUMAC3.text = "N/A";
			this.SUMPS3.text = "N/A";
			this.CDULAR.text = "N/A";
			string[] skus = new string[]
			{
				"gdd2014",
				"gdd2014b",
				"adremove2014",
				"adremove2014b",
				"bgpp2014",
				"bgpp2014b",
				"mgpp2014",
				"mgpp2014b",
				"oggp2014",
				"oggp2014b",
				"pgpp2014",
				"pgpp2014b",
				"sgpp2014",
				"sgpp2014b",
				"sb12014",
				"sb12014b",
				"igac2014",
				"igac2014b",
				"igac2t2014",
				"igac2t2014b",
				"igac3t2014",
				"igac3t2014b",
				"igz2014",
				"igz2014b",
				"igz2014t2",
				"igz2014t2b",
				"igz2014t3",
				"igz2014t3b",
				"igps",
				"igpsb",
				"igps2t",
				"igps2tb",
				"igps3t",
				"igps3tb"
			};
			GoogleIAB.queryInventory(skus);
			base.Invoke("SetPriceAgain", 1f);
		}
		this.StoreUI.SetActive(true);
	}

	/// <summary>
	/// Runs one second after a query. If AndroidBuy.QuerySucceeded is true, every store and
	/// stock-up label is filled again from the plain or B set; otherwise every label reads N/A.
	/// </summary>
	private void SetPriceAgain()
	{
		if (AndroidBuy.QuerySucceeded)
		{
			if (GameMemory.PriceTestToGmaux == 1)
			{
				this.CDUL0.text = AndroidBuy.SB1;
				this.CDUL1.text = AndroidBuy.GDD;
				this.CDUL2.text = AndroidBuy.SGGP;
				this.CDUL3.text = AndroidBuy.BGGP;
				this.CDUL4.text = AndroidBuy.PGPP;
				this.CDUL5.text = AndroidBuy.MGPP;
				this.CDUL6.text = AndroidBuy.OGGP;
				this.SUMZ.text = AndroidBuy.IGZ;
				this.SUMAC.text = AndroidBuy.IGAC;
				this.SUMPS.text = AndroidBuy.IGPS;
				this.SUMAC2.text = AndroidBuy.IGAC2T;
				this.SUMZ2.text = AndroidBuy.IGZ2T;
				this.SUMPS2.text = AndroidBuy.IGPS2T;
				this.SUMAC3.text = AndroidBuy.IGAC3T;
				this.SUMZ3.text = AndroidBuy.IGZ3T;
				this.SUMPS3.text = AndroidBuy.IGPS3T;
				this.CDULAR.text = AndroidBuy.AR;
			}
			else
			{
				this.CDUL0.text = AndroidBuy.SB1B;
				this.CDUL1.text = AndroidBuy.GDDB;
				this.CDUL2.text = AndroidBuy.SGGPB;
				this.CDUL3.text = AndroidBuy.BGGPB;
				this.CDUL4.text = AndroidBuy.PGPPB;
				this.CDUL5.text = AndroidBuy.MGPPB;
				this.CDUL6.text = AndroidBuy.OGGPB;
				this.SUMZ.text = AndroidBuy.IGZB;
				this.SUMAC.text = AndroidBuy.IGACB;
				this.SUMPS.text = AndroidBuy.IGPSB;
				this.SUMAC2.text = AndroidBuy.IGAC2TB;
				this.SUMZ2.text = AndroidBuy.IGZ2TB;
				this.SUMPS2.text = AndroidBuy.IGPS2TB;
				this.SUMAC3.text = AndroidBuy.IGAC3TB;
				this.SUMZ3.text = AndroidBuy.IGZ3TB;
				this.SUMPS3.text = AndroidBuy.IGPS3TB;
				this.CDULAR.text = AndroidBuy.ARB;
			}
		}
		else
		{
			this.CDUL0.text = "N/A";
			this.CDUL1.text = "N/A";
			this.CDUL2.text = "N/A";
			this.CDUL3.text = "N/A";
			this.CDUL4.text = "N/A";
			this.CDUL5.text = "N/A";
			this.CDUL6.text = "N/A";
			this.SUMZ.text = "N/A";
			this.SUMAC.text = "N/A";
			this.SUMPS.text = "N/A";
			this.SUMZ2.text = "N/A";
			this.SUMAC2.text = "N/A";
			this.SUMPS2.text = "N/A";
			this.SUMZ3.text = "N/A";
			this.SUMAC3.text = "N/A";
			this.SUMPS3.text = "N/A";
			this.CDULAR.text = "N/A";
		}
	}

	/// <summary>
	/// Restores the end-screen gold objects from GoldDoubleBought, where 2 selects the doubled set.
	/// It then shows End3DObj again and hides the store.
	/// </summary>
	public void CloseStore()
	{
		if (GameMemory.GoldDoubleBought == 2)
		{
			this.GoldEOFF.SetActive(false);
			this.GoldEONCoin1.SetActive(true);
			this.ColdEOnCoin2.SetActive(true);
			this.GoldEON.SetActive(true);
			this.GoldEG1.SetActive(true);
			this.GoldEG2.SetActive(false);
		}
		else
		{
			this.GoldEONCoin1.SetActive(false);
			this.ColdEOnCoin2.SetActive(false);
			this.GoldEON.SetActive(false);
			this.GoldEG1.SetActive(false);
			this.GoldEG2.SetActive(true);
			this.GoldEOFF.SetActive(true);
		}
		this.End3DObj.SetActive(true);
		this.StoreUI.SetActive(false);
	}

	/// <summary>
	/// Queries only the coin doubler and ad remover products, in both price sets.
	/// </summary>
	private void RestoreBought()
	{
		string[] skus = new string[]
		{
			"gdd2014",
			"gdd2014b",
			"adremove2014",
			"adremove2014b"
		};
		GoogleIAB.queryInventory(skus);
	}

	/// <summary>
	/// Starts a starter-pack purchase unless one is already awaited. Every Bought and Buy method
	/// follows the same steps: it shows the confirm panel, sets AndroidBuy.Await, disables
	/// SMenuCam2, buys the plain SKU when PriceTestToGmaux is 1 or the b SKU otherwise, and reports
	/// the start with the package-qualified ID. EndConBuy undoes the panel, the flag and the
	/// camera.
	/// </summary>
	private void BoughtStarterBundle()
	{
		if (!AndroidBuy.Await)
		{
			this.ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			GUINGUIGAME.SMenuCam2.enabled = false;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("sb12014");
				Report.Instance.ReportEvent("Starter Pack ingame");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.sb12014");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("sb12014b");
				Report.Instance.ReportEvent("Starter Pack ingame B");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.sb12014b");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	/// <summary>
	/// Ad-remover purchase, using the same flow as BoughtStarterBundle.
	/// </summary>
	private void BoughtAdRemover()
	{
		if (!AndroidBuy.Await)
		{
			this.ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			GUINGUIGAME.SMenuCam2.enabled = false;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("adremove2014");
				Report.Instance.ReportEvent("Ad Remover");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.adremove2014");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("adremove2014b");
				Report.Instance.ReportEvent("Ad Remover B");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.adremove2014b");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	/// <summary>
	/// Coin-doubler purchase, using the same flow as BoughtStarterBundle.
	/// </summary>
	private void BoughtCoinDoubler()
	{
		if (!AndroidBuy.Await)
		{
			this.ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			GUINGUIGAME.SMenuCam2.enabled = false;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("gdd2014");
				Report.Instance.ReportEvent("Coin Doubler");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.gdd2014");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("gdd2014b");
				Report.Instance.ReportEvent("Coin Doubler B");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.gdd2014b");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	/// <summary>
	/// First coin-pack purchase. CoinDifference picks it for a difference up to 5000.
	/// </summary>
	private void BoughtCoinSEVEN()
	{
		if (!AndroidBuy.Await)
		{
			this.ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			GUINGUIGAME.SMenuCam2.enabled = false;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("sgpp2014");
				Report.Instance.ReportEvent("7 kr ingame");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.sgpp2014");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("sgpp2014b");
				Report.Instance.ReportEvent("7 kr ingame B");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.sgpp2014b");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	/// <summary>
	/// Second coin-pack purchase. CoinDifference picks it for a difference up to 25000.
	/// </summary>
	private void BoughtCoinTHIRTYTWO()
	{
		if (!AndroidBuy.Await)
		{
			this.ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			GUINGUIGAME.SMenuCam2.enabled = false;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("bgpp2014");
				Report.Instance.ReportEvent("32 kr ingame");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.bgpp2014");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("bgpp2014b");
				Report.Instance.ReportEvent("32 kr ingame B");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.bgpp2014b");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	/// <summary>
	/// Third coin-pack purchase. CoinDifference picks it for a difference up to 60000.
	/// </summary>
	private void BoughtCoinSIXTYFOUR()
	{
		if (!AndroidBuy.Await)
		{
			this.ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			GUINGUIGAME.SMenuCam2.enabled = false;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("pgpp2014");
				Report.Instance.ReportEvent("65 kr ingame");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.pgpp2014");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("pgpp2014b");
				Report.Instance.ReportEvent("65 kr ingame B");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.pgpp2014b");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	/// <summary>
	/// Fourth coin-pack purchase. CoinDifference picks it for a difference up to 350000.
	/// </summary>
	private void BoughtCoinHOUNDREDTWENTYEIGHT()
	{
		if (!AndroidBuy.Await)
		{
			this.ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			GUINGUIGAME.SMenuCam2.enabled = false;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("mgpp2014");
				Report.Instance.ReportEvent("128 kr ingame");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.mgpp2014");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("mgpp2014b");
				Report.Instance.ReportEvent("128 kr ingame B");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.mgpp2014b");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	/// <summary>
	/// Fifth coin-pack purchase. CoinDifference picks it for a difference above 350000.
	/// </summary>
	private void BoughtCoinTHREETWENTYNINE()
	{
		if (!AndroidBuy.Await)
		{
			this.ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			GUINGUIGAME.SMenuCam2.enabled = false;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("oggp2014");
				Report.Instance.ReportEvent("329 kr ingame");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.oggp2014");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("oggp2014b");
				Report.Instance.ReportEvent("329 kr ingame B");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.oggp2014b");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	/// <summary>
	/// First ammo-crate purchase. UseBallPouch picks it for a shortfall of 10 or less.
	/// </summary>
	private void BuyBallPouch()
	{
		if (!AndroidBuy.Await)
		{
			this.ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			GUINGUIGAME.SMenuCam2.enabled = false;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("igac2014");
				Report.Instance.ReportEvent("AC1 ingame");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.igac2014");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("igac2014b");
				Report.Instance.ReportEvent("AC1B ingame");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.igac2014b");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	/// <summary>
	/// Second ammo-crate purchase. UseBallPouch picks it for a shortfall from 11 to 40.
	/// </summary>
	private void BuyBallPouchT2()
	{
		if (!AndroidBuy.Await)
		{
			this.ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			GUINGUIGAME.SMenuCam2.enabled = false;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("igac2t2014");
				Report.Instance.ReportEvent("AC2 ingame");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.igac2t2014");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("igac2t2014b");
				Report.Instance.ReportEvent("AC2B ingame");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.igac2t2014b");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	/// <summary>
	/// Third ammo-crate purchase. UseBallPouch picks it for a shortfall above 40.
	/// </summary>
	private void BuyBallPouchT3()
	{
		if (!AndroidBuy.Await)
		{
			this.ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			GUINGUIGAME.SMenuCam2.enabled = false;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("igac3t2014");
				Report.Instance.ReportEvent("AC3 ingame");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.igac3t2014");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("igac3t2014b");
				Report.Instance.ReportEvent("AC3B ingame");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.igac3t2014b");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	/// <summary>
	/// First zapper purchase, using the same flow as BoughtStarterBundle.
	/// </summary>
	private void BoughtMetalZapper()
	{
		if (!AndroidBuy.Await)
		{
			this.ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			GUINGUIGAME.SMenuCam2.enabled = false;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("igz2014");
				Report.Instance.ReportEvent("MZ1 ingame");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.igz2014");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("igz2014b");
				Report.Instance.ReportEvent("MZ1B ingame");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.igz2014b");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	/// <summary>
	/// Second zapper purchase, using the same flow as BoughtStarterBundle.
	/// </summary>
	private void BoughtMetalZapperT2()
	{
		if (!AndroidBuy.Await)
		{
			this.ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			GUINGUIGAME.SMenuCam2.enabled = false;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("igz2014t2");
				Report.Instance.ReportEvent("MZ2 ingame");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.igz2014t2");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("igz2014t2b");
				Report.Instance.ReportEvent("MZ2B ingame");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.igz2014t2b");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	/// <summary>
	/// Third zapper purchase, using the same flow as BoughtStarterBundle.
	/// </summary>
	private void BoughtMetalZapperT3()
	{
		if (!AndroidBuy.Await)
		{
			this.ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			GUINGUIGAME.SMenuCam2.enabled = false;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("igz2014t3");
				Report.Instance.ReportEvent("MZ3 ingame");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.igz2014t3");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("igz2014t3b");
				Report.Instance.ReportEvent("MZ3B ingame");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.igz2014t3b");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	/// <summary>
	/// First power-shot purchase. It uses the same steps, with the camera disabled before the panel
	/// is shown.
	/// </summary>
	private void BoughtCoinPowerShot()
	{
		if (!AndroidBuy.Await)
		{
			GUINGUIGAME.SMenuCam2.enabled = false;
			this.ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("igps");
				Report.Instance.ReportEvent("PS1 ingame");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.igps");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("igpsb");
				Report.Instance.ReportEvent("PS1B ingame");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.igpsb");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	/// <summary>
	/// Second power-shot purchase. It uses the same steps, with the camera disabled first.
	/// </summary>
	private void BoughtCoinPowerShotT2()
	{
		if (!AndroidBuy.Await)
		{
			GUINGUIGAME.SMenuCam2.enabled = false;
			this.ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("igps2t");
				Report.Instance.ReportEvent("PS2 ingame");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.igps2t");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("igps2tb");
				Report.Instance.ReportEvent("PS2B ingame");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.igps2tb");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	/// <summary>
	/// Third power-shot purchase. It uses the same steps, with the camera disabled first.
	/// </summary>
	private void BoughtCoinPowerShotT3()
	{
		if (!AndroidBuy.Await)
		{
			GUINGUIGAME.SMenuCam2.enabled = false;
			this.ConBuyPanel.SetActive(true);
			AndroidBuy.Await = true;
			if (GameMemory.PriceTestToGmaux == 1)
			{
				GoogleIAB.purchaseProduct("igps3t");
				Report.Instance.ReportEvent("PS3 ingame");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.igps3t");
				Report.Instance.ReportPurchaseStarted(item);
			}
			else
			{
				GoogleIAB.purchaseProduct("igps3tb");
				Report.Instance.ReportEvent("PS3B ingame");
				Playscape.Purchase.PurchaseItem item = new Playscape.Purchase.PurchaseItem("com.OBDARIX.Block_Amok.igps3tb");
				Report.Instance.ReportPurchaseStarted(item);
			}
		}
	}

	/// <summary>
	/// Finishes a purchase flow. It lets the normal end countdown run if it was paused, clears
	/// AndroidBuy.Await so another purchase can start, re-enables SMenuCam2 and hides the confirm
	/// panel. If Start has not yet filled SMenuCam2, the value is taken from this instance first.
	/// </summary>
	public void EndConBuy()
	{
		if (!EndTimerNormal.CanCountDown)
		{
			EndTimerNormal.CanCountDown = true;
		}
		AndroidBuy.Await = false;
		if (GUINGUIGAME.SMenuCam2 == null)
		{
			GUINGUIGAME.SMenuCam2 = this.MenuCam2;
		}
		GUINGUIGAME.SMenuCam2.enabled = true;
		this.ConBuyPanel.SetActive(false);
	}

	/// <summary>
	/// Chooses one of five coin purchases by how far GoldCheck exceeds the Coins value saved in
	/// PlayerPrefs. Up to 5000 picks the first, up to 25000 the second, up to 60000 the third, up
	/// to 350000 the fourth and anything more the fifth. For example, GoldCheck 30000 with 2000
	/// saved gives 28000, the third; a zero or negative difference picks the first.
	/// </summary>
	public void CoinDifference(int GoldCheck)
	{
		int coins = PlayerPrefs.GetInt("Coins");
		int difference = GoldCheck - coins;
		if (difference <= 5000)
		{
			this.BoughtCoinSEVEN();
		}
		else if (difference <= 25000)
		{
			this.BoughtCoinTHIRTYTWO();
		}
		else if (difference <= 60000)
		{
			this.BoughtCoinSIXTYFOUR();
		}
		else if (difference <= 350000)
		{
			this.BoughtCoinHOUNDREDTWENTYEIGHT();
		}
		else if (difference > 350000)
		{
			this.BoughtCoinTHREETWENTYNINE();
		}
	}

}

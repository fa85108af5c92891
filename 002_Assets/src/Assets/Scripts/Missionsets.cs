/*
 * Runs three mission slots: it picks missions from per-league tables, tracks progress against
 * persistent game counters and reports completions. Awake copies Inspector texts, league tables
 * and the notifier into statics, which the static populate, SetMissions and CurrentMissionSet
 * read. Start reloads saved state, builds or restores the slots, then runs MissionCheck every
 * second. MissionCheck clears a slot once progress reaches its start point plus amount needed.
 * Claiming or paying to skip grants stars and calls populate, which picks the next eligible entry,
 * computes its target and calls SetMissions. The slot arrays, MissionSet, the per-type flags and
 * SettingNewMission are shared static state.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Most runtime state here is static and is filled from this component's Inspector fields in Awake,
/// so static members such as populate, SetMissions and NoticePig only work after an instance has
/// run Awake. If several instances exist, each Awake overwrites the statics with its own fields.
/// </summary>
[System.Serializable]
public class Missionsets : MonoBehaviour {
	
	/// <summary>
	/// Mission kinds. Saved slots store these by name (ToString into MST1 to MST6, Enum.Parse back
	/// in Start), so renaming a member makes existing saves fail to parse, while reordering members
	/// leaves those saved strings readable.
	/// </summary>
	public enum MissionTypes {
		MetalToppled, 			//0 Metal targets knocked over in total
		WoodToppled,			//1 Wood targets knocked over in total
		BlocksToppled,			//2 Block targets knocked over in total
		WoodTopple1Run, 		//3 Wood targets knocked over (1 run)
		MetalTopple1Run,		//4 Metal targets knocked over (1 run)
		BlocksTopple1Run,		//5 Block targets knocked over (1 run)
		RoundsCompleted,		//6 # of rounds completed
		GoldCollected, 			//7 # of gold pots collected
		PointsScored, 			//8 #of points earned this run
		AmountDriven,			//9 # of m driven (1 run)
		
		ShotsFired,				//10 Bullets fired
		CowsShot, 				//11 Cows shot in total
		CowsShot1Run,			//12 Cows shot in 1 run
		
		GoldUsed, 				//13 Amount of gold used for pouch purchases
		MetalAwayUsed, 			//14 amount of away from zapper used
		BallPouchUsed,			//15 amount of ball pouch used
		
		PowerShotUsed,			//16 Amount of power shots used during run
		
		CashCowShot, 			//17 Cash Cow shot in total
		CashCow1Run, 			//18 Cash Cow shot in total 1 run
		RockCowShot, 			//19 Rock Cow shot in total
		RockCow1Run, 			//20 Rock Cow shot in total 1 run
		BombCowShot, 			//21 Bomb Cow shot in total
		BombCow1Run, 			//22 Bomb Cow shot in total 1 run
		PigShot,				//23 Pig shot in total
		
		SheepShot,				//24 Sheep hit in total
		DrivenOver,				//25 # of chars driven over in total
		
		CharacterBuy,			//26 Number of Characters bought in total(max 7, no need to do 128)
		
		LampShot,				//27 Lamps shot in total
		SkipMission,			//28 Skip mission 1-3 times
		CashCowUpgrade,			//29 Cash cow upgrade to Level 2 or higher
		RockCowUpgrade,			//30 Rock cow upgrade to Level 2 or higher
		BombCowUpgrade,			//31 Bomb cow upgrade to Level 2 or higher
		
		OneShotWin,				//32 Complete a round with 1 shot left over (always +5000bp)
		DriveOver1Run, 			//33 Drive over 5/10/15 Guests in 1 run
		
		PickUpALL, 				//34 Pick up all round items in total
		PickUpPowerShot,		//35 Pick up powershot in total
		PickUpGoldPile,			//36 Pick up Gold piles in total
		PickUpALL1Run, 			//37  1 Run Picks up all items
		PickUpPowerShot1Run,	//38 Pick up powershot in a run
		PickUpGoldPile1Run,		//39 Pick up Gold piles in a run
		
		CompleteDaily,			//40 Complete 1 to 5 dailies a day
		
		FacebookUsed,			//41 Connect with Facebook
		
		RockCowPlayer,			//42 Amount of times a rocket cow has hit a player per run. (+3 / hit)
		
		RockCowSheep,			//43 Amount of times a rocket cow has hit sheep per run. (+1 / hit)
		
		TractorHit,				//44 amount of times a tractor has been hit total
		
		BuyWagon,				//45 amount of times a carriage has been bought
		
		Null					//46 null
	};
	
	/// <summary>
	/// Header text per slot, indexed like MissionSet; SetMissions and CurrentMissionSet add an
	/// empty entry when a slot is first created and then overwrite it with the static header for
	/// the slot's mission type.
	/// </summary>
	public static List<string>MissionTexts	=	new List <string> ();
	/// <summary>
	/// Description text per slot. The code here always adds to MissionSet, MissionTexts and this
	/// list together, so the three stay the same length and share slot indices.
	/// </summary>
	public static List<string>MissionDescripText	=	new List <string> ();
	
	static int CounterMission1;
	static int CounterMission2;
	static int CounterMission3;
	
	/// <summary>
	/// One Inspector entry holding three mission types, each with an amount; Awake publishes the
	/// list of these as MissionListStatic.
	/// </summary>
	[System.Serializable]
	public class MissionCC {
		public MissionTypes Mis1;
		public int AmountMis1;
		public MissionTypes Mis2;
		public int AmountMis2;
		public MissionTypes Mis3;
		public int AmountMis3;
	};
	
	
	/// <summary>
	/// One row of a league table. populate reaches a row through MishL and uses it to choose the
	/// new mission's type, target and star reward.
	/// </summary>
	[System.Serializable]
	public class MissionStat {
		public MissionTypes Mis;
		/// <summary>
		/// Base target. For most types populate adds Increment once per earlier issue of that type;
		/// PointsScored ignores this value and FacebookUsed uses it unchanged.
		/// </summary>
		public int AmountNeeded;
		/// <summary>
		/// Stored in StarsByMisN for the slot and granted through StarAdvance when the slot is
		/// claimed; it also multiplies the skip price.
		/// </summary>
		public int StarsGiven;
		/// <summary>
		/// Added to the base target once for each earlier issue of the type, counted by the
		/// GameMemory issue counters that SetMissions increments.
		/// </summary>
		public int Increment;
		/// <summary>
		/// Upper bound on how many earlier issues count toward Increment, so a type's target stops
		/// growing after MaxLevel issues.
		/// </summary>
		public int MaxLevel;
	};
	
	public List<MissionCC> MissionList = new List<MissionCC>();
	
	
	/// <summary>
	/// Inspector-set table that Awake publishes as SCurrentMissionLeague; populate replaces that
	/// static reference with one of the four league lists before reading it.
	/// </summary>
	public List<MissionStat> CurrentMissionLeague = new List<MissionStat>();
	/// <summary>
	/// League tables edited in the Inspector. Awake hands each list object to its static S
	/// counterpart, so both names refer to the same entries.
	/// </summary>
	public List<MissionStat> MissionsLeague1 = new List<MissionStat>();
	public List<MissionStat> MissionsLeague2 = new List<MissionStat>();
	public List<MissionStat> MissionsLeague3 = new List<MissionStat>();
	public List<MissionStat> MissionsLeague4 = new List<MissionStat>();
	
	/// <summary>
	/// Table populate picks from. It is only a reference to the league list matching
	/// GameMemory.CurrentLeague and keeps the Inspector CurrentMissionLeague until populate runs
	/// with a league from 1 to 4.
	/// </summary>
	public static List<MissionStat> SCurrentMissionLeague = new List<MissionStat>();
	public static List<MissionStat> SMissionsLeague1 = new List<MissionStat>();
	public static List<MissionStat> SMissionsLeague2 = new List<MissionStat>();
	public static List<MissionStat> SMissionsLeague3 = new List<MissionStat>();
	public static List<MissionStat> SMissionsLeague4 = new List<MissionStat>();
	
	public static List<MissionCC> MissionListStatic = new List<MissionCC>();
	
	/// <summary>
	/// Per-type activity flags. SetMissions and CurrentMissionSet switch a flag on when a slot gets
	/// that type. MissionCheck evaluates a slot only while its type's flag is on and switches the
	/// flag off just before MissionCleared. Flags are keyed by type, not by slot, which works
	/// because populate rejects any type already held by a slot.
	/// </summary>
	static bool MetalCountOn;
	static bool WoodCountOn;
	static bool BlocksTOn;
	static bool RoundsCompletedOn;
	static bool GoldCollectedOn;
	static bool PointsScoredOn;
	static bool ShotsFiredOn;
	static bool CowsShotOn;
	static bool GoldUsedOn;
	static bool MetalAwayUsedOn;
	static bool AmoutDrivenOn;
	static bool BallPouchOn;
	static bool CowDefShotOn;
	static bool CowRockShotOn;
	static bool CowBombShotOn;
	static bool PigShotOn;
	static bool SheepShotOn;
	static bool LampShotOn;
	static bool CharBoughtOn;
	static bool DrivenOverOn;
	static bool SkipMissionOn;
	static bool UpgradeCashCowOn;
	static bool UpgradeRockCowOn;
	static bool UpgradeBomBCowOn;
	static bool WoodTopple1RunOn;
	static bool MetalTopple1RunOn;
	static bool BlocksTopple1RunOn;
	static bool PowerShotUsedOn;
	static bool OneShotWinOn;
	static bool CowDef1RunOn;
	static bool CowRock1RunOn;
	static bool CowBomb1RunOn;
	static bool Cow1RunOn;
	static bool DrivenOver1RunOn;
	static bool PickUpAllOn;
	static bool PickUpPSOn;
	static bool PickUpGPOn;
	static bool PickUp1RunOn;
	static bool PickUpPS1RunOn;
	static bool PickUpGP1RunOn;
	static bool DailyCompOn;
	static bool FaceBOn;
	static bool RocketCowPlayerOn;
	static bool RocketCowSheepOn;
	static bool TractorShotOn;
	static bool WagonBuyOn;
	
	/// <summary>
	/// Menu used by the skip methods to show the not-enough-coins prompt. Because it is an instance
	/// field, those methods must run on the scene instance that has it assigned.
	/// </summary>
	public GUIMaster MasterMenu;
	
	/// <summary>
	/// Inspector header and description pairs, one per mission type. Awake copies each into a
	/// private static field, and the slot setup code copies the matching pair into MissionTexts and
	/// MissionDescripText.
	/// </summary>
	public string WoodToppleHeader;
	public string WoodToppleDescription;
	
	public string MetalToppledHeader;
	public string MetalToppleDescription;
	
	public string BlocksToppledHeader;
	public string BlocksToppledDescription;
	
	public string RoundsCompletedHeader;
	public string RoundsCompleteDescription;
	
	public string GoldCollectedHeader;
	public string GoldCollecterDescription;
	
	public string PointsScoreHeader;
	public string PointsScoreDescription;
	
	public string ShotsFiredHeader;
	public string ShotsFiredDescription;
	
	public string CowsShotHeader;
	public string CowsShotDescription;
	
	public string CashCowShotHeader;
	public string CashCowShotDescription;
	
	public string RockCowShotHeader;
	public string RockCowDescription;
	
	public string BombCowShotHeader;
	public string BombCowShotDescription;
	
	public string PigShotHeader;
	public string PigShotDescription;
	
	public string GoldUsedHeader;
	public string GoldUsedDescription;
	
	public string ZapperHeader;
	public string ZapperDescription;
	
	public string AmmoCrateHeader;
	public string AmmoCrateDescription;
	
	public string DistanceDrivenHeader;
	public string DistanceDrivenDescription;
	
	public string SheepShotHeader;
	public string SheepShotDescription;
	
	public string LampShotHeader;
	public string LampShotDescription;
	
	public string CharBoughtHeader;
	public string CharBoughtDescription;
	
	public string DrivenOverHeader;
	public string DrivenOverDescription;
	
	public string SkipMissionHeader;
	public string SkipMissionDescription;
	
	public string cashcowUpgradeHeader;
	public string cashcowUpgradeDescription;
	
	public string rockcowUpgradeHeader;
	public string rockcowUpgradeDescription;
	
	public string bombcowUpgradeHeader;
	public string bombcowUpgradeDescription;
	
	public string WoodTopple1RunOnHeader;
	public string WoodTopple1RunOnDescription;
	
	public string MetalTopple1RunOnHeader;
	public string MetalTopple1RunOnDescription;
	
	public string BlocksTopple1RunOnHeader;
	public string BlocksTopple1RunOnDescription;

	public string PowerShotUsedOnHeader;
	public string PowerShotUsedOnDescription;

	public string OneShotWinOnHeader;
	public string OneShotWinOnDescription;

	public string Cow1RunHeader;
	public string CashCow1RunHeader;
	public string BombCow1RunHeader;
	public string RockCow1RunHeader;
	
	public string Cow1RunDescription;
	public string CashCow1RunDescription;
	public string BombCow1RunDescription;
	public string RockCow1RunDescription;
	public string Driven1RunHeader;
	
	public string Driven1RunDescription;

	public string PickUpAllHeader;
	public string PickUpAllDescription;

	public string PickUpGoldHeader;
	public string PickUpGoldDescription;

	public string PickUpPowerHeader;
	public string PickUpPowerDescription;

	public string PickUp1RunHeader;
	public string PickUp1RunDescription;

	public string PickUpPS1RunHeader;
	public string PickUpPS1RunDescription;

	public string PickUpGP1RunHeader;
	public string PickUpGP1RunDescription;
	
	public string DailyCompHeader;
	public string DailyCompDescription;

	public string FacebookHeader;
	public string FacebookDescription;

	public string RockCPHeader;
	public string RockCPDescription;
	
	public string RockCSHeader;
	public string RockCSDescription;
	
	public string TractorShotHead;
	public string TractorShotDescription;
	
	public string WagonBuyHead;
	public string WagonBuyDescription;
	
	/// <summary>
	/// Static copies of the Inspector strings, readable from the static slot setup methods; each
	/// stays null until Awake assigns it.
	/// </summary>
	private static string SWoodToppleHeader;
	private static string SWoodToppleDescription;
	
	private static string SMetalToppledHeader;
	private static string SMetalToppleDescription;
	
	private static string SBlocksToppledHeader;
	private static string SBlocksToppledDescription;
	
	private static string SRoundsCompletedHeader;
	private static string SRoundsCompleteDescription;
	
	private static string SGoldCollectedHeader;
	private static string SGoldCollecterDescription;
	
	private static string SPointsScoreHeader;
	private static string SPointsScoreDescription;
	
	private static string SShotsFiredHeader;
	private static string SShotsFiredDescription;
	
	private static string SCowsShotHeader;
	private static string SCowsShotDescription;
	
	private static string SCashCowShotHeader;
	private static string SCashCowShotDescription;
	
	private static string SRockCowShotHeader;
	private static string SRockCowDescription;
	
	private static string SBombCowShotHeader;
	private static string SBombCowShotDescription;
	
	private static string SPigShotHeader;
	private static string SPigShotDescription;
	
	private static string SGoldUsedHeader;
	private static string SGoldUsedDescription;
	
	private static string SZapperHeader;
	private static string SZapperDescription;
	
	private static string SAmmoCrateHeader;
	private static string SAmmoCrateDescription;
	
	private static string SDistanceDrivenHeader;
	private static string SDistanceDrivenDescription;
	
	private static string SSheepShotHeader;
	private static string SSheepShotDescription;
	
	private static string SLampShotHeader;
	private static string SLampShotDescription;
	
	private static string SCharBoughtHeader;
	private static string SCharBoughtDescription;
	
	private static string SDrivenOverHeader;
	private static string SDrivenOverDescription;
	
	private static string SSkipMissionHeader;
	private static string SSkipMissionDescription;
	
	private static string ScashcowUpgradeHeader;
	private static string ScashcowUpgradeDescription;
	
	private static string SrockcowUpgradeHeader;
	private static string SrockcowUpgradeDescription;
	
	private static string SbombcowUpgradeHeader;
	private static string SbombcowUpgradeDescription;
	
	private static string SWoodTopple1RunOnHeader;
	private static string SWoodTopple1RunOnDescription;
	
	private static string SMetalTopple1RunOnHeader;
	private static string SMetalTopple1RunOnDescription;
	
	private static string SBlocksTopple1RunOnHeader;
	private static string SBlocksTopple1RunOnDescription;

	private static string SPowerShotUsedOnHeader;
	private static string SPowerShotUsedOnDescription;

	private static string SOneShotWinOnHeader;
	private static string SOneShotWinOnDescription;

	private static string SCow1RunHeader;
	private static string SCashCow1RunHeader;
	private static string SBombCow1RunHeader;
	private static string SRockCow1RunHeader;
	private static string SCow1RunDescription;
	private static string SCashCow1RunDescription;
	private static string SBombCow1RunDescription;
	private static string SRockCow1RunDescription;
	private static string SDriven1RunHeader;
	private static string SDriven1RunDescription;

	private static string SPickUpAllHeader;
	private static string SPickUpAllDescription;

	private static string SPickUpGoldHeader;
	private static string SPickUpGoldDescription;

	private static string SPickUpPowerHeader;
	private static string SPickUpPowerDescription;

	private static string SPickUp1RunHeader;
	private static string SPickUp1RunDescription;

	private static string SPickUpPS1RunHeader;
	private static string SPickUpPS1RunDescription;

	private static string SPickUpGP1RunHeader;
	private static string SPickUpGP1RunDescription;
	
	private static string SDailyCompHeader;
	private static string SDailyCompDescription;
	
	private static string SFacebookHeader;
	private static string SFacebookDescription;
	
	private static string SRockCPHeader;
	private static string SRockCPDescription;
	
	private static string SRockCSHeader;
	private static string SRockCSDescription;
	
	private static string STractorShotHead;
	private static string STractorShotDescription;
	
	private static string SWagonBuyHead;
	private static string SWagonBuyDescription;
	
	/// <summary>
	/// Notification component from the Inspector; Awake stores it in SNot for NoticePig and
	/// MissionCleared.
	/// </summary>
	public Notifications Not;
	private static Notifications SNot;
	
	public static bool MissionSetWaitBuy;
	/// <summary>
	/// Stars of the slot claimed most recently, written by the ClaimMission methods just before
	/// StarAdvance.
	/// </summary>
	public static int StarsByLastMish;
	/// <summary>
	/// True when populate last picked a GoldCollected mission and false for any other type, so it
	/// describes only the most recent pick.
	/// </summary>
	public static bool NewMishIsGold;
	
	public static MissionTypes MissionType;
	/// <summary>
	/// Set when a slot is claimed through its paid skip path; nothing in this class sets them back
	/// to false.
	/// </summary>
	public static bool Mish1SSed;
	public static bool Mish2SSed;
	public static bool Mish3SSed;
	
	/// <summary>
	/// Unity calls Awake before Start, so the static copies exist before Start calls SetMissions or
	/// CurrentMissionSet, which read them to fill the slot texts.
	/// </summary>
	private void Awake()
	{
		
		SWoodTopple1RunOnHeader = WoodTopple1RunOnHeader;
		SWoodTopple1RunOnDescription = WoodTopple1RunOnDescription;
		
		SMetalTopple1RunOnHeader = MetalTopple1RunOnHeader;
		SMetalTopple1RunOnDescription = MetalTopple1RunOnDescription;
		
		SBlocksTopple1RunOnHeader = BlocksTopple1RunOnHeader;
		SBlocksTopple1RunOnDescription = BlocksTopple1RunOnDescription;
		
		SPowerShotUsedOnHeader = PowerShotUsedOnHeader;
		SPowerShotUsedOnDescription = PowerShotUsedOnDescription;
		
		SOneShotWinOnHeader = OneShotWinOnHeader;
		SOneShotWinOnDescription = OneShotWinOnDescription;
		
		SWoodToppleHeader = WoodToppleHeader;
		SMetalTopple1RunOnDescription = MetalTopple1RunOnDescription;
		SWoodToppleDescription = WoodToppleDescription;
		
		SMetalToppledHeader = MetalToppledHeader;
		SMetalToppleDescription = MetalToppleDescription;
		
		SBlocksToppledHeader = BlocksToppledHeader;
		SBlocksToppledDescription = BlocksToppledDescription;
		
		SRoundsCompletedHeader = RoundsCompletedHeader;
		SRoundsCompleteDescription = RoundsCompleteDescription;
		
		SGoldCollectedHeader = GoldCollectedHeader;
		SGoldCollecterDescription = GoldCollecterDescription;
		
		SPointsScoreHeader = PointsScoreHeader;
		SPointsScoreDescription = PointsScoreDescription;
		
		SShotsFiredHeader = ShotsFiredHeader;
		SShotsFiredDescription = ShotsFiredDescription;
		
		SCowsShotHeader = CowsShotHeader;
		SCowsShotDescription = CowsShotDescription;
		
		SCashCowShotHeader = CashCowShotHeader;
		SCashCowShotDescription = CashCowShotDescription;
		
		SRockCowShotHeader = RockCowShotHeader;
		SRockCowDescription = RockCowDescription;
		
		SBombCowShotHeader = BombCowShotHeader;
		SBombCowShotDescription = BombCowShotDescription;
		
		SPigShotHeader = PigShotHeader;
		SPigShotDescription = PigShotDescription;
		
		SGoldUsedHeader = GoldUsedHeader;
		SGoldUsedDescription = GoldUsedDescription;
		
		SZapperHeader = ZapperHeader;
		SZapperDescription = ZapperDescription;
		
		SAmmoCrateHeader = AmmoCrateHeader;
		SAmmoCrateDescription = AmmoCrateDescription;
		
		SDistanceDrivenHeader = DistanceDrivenHeader;
		SDistanceDrivenDescription = DistanceDrivenDescription;
		
		SSheepShotHeader = SheepShotHeader;
		SSheepShotDescription = SheepShotDescription;
		
		SLampShotHeader = LampShotHeader;
		SLampShotDescription = LampShotDescription;
		
		SCharBoughtHeader = CharBoughtHeader;
		SCharBoughtDescription = CharBoughtDescription;
		
		SDrivenOverHeader = DrivenOverHeader;
		SDrivenOverDescription = DrivenOverDescription;
		
		SSkipMissionHeader = SkipMissionHeader;
		SSkipMissionDescription = SkipMissionDescription;

		ScashcowUpgradeHeader = cashcowUpgradeHeader;
		ScashcowUpgradeDescription = cashcowUpgradeDescription;
		
		SbombcowUpgradeHeader = bombcowUpgradeHeader;
		SbombcowUpgradeDescription = bombcowUpgradeDescription;
		
		SrockcowUpgradeHeader = rockcowUpgradeHeader;
		SrockcowUpgradeDescription = rockcowUpgradeDescription;

		SCow1RunHeader = Cow1RunHeader;
		SCashCow1RunHeader = CashCow1RunHeader;
		SRockCow1RunDescription = RockCow1RunDescription;
		SRockCow1RunHeader = RockCow1RunHeader;
		SCow1RunDescription = Cow1RunDescription;
		SCashCow1RunDescription = CashCow1RunDescription;
		SBombCow1RunDescription = BombCow1RunDescription;
		SBombCow1RunHeader = BombCow1RunHeader;
		SDriven1RunHeader = Driven1RunHeader;
		SDriven1RunDescription = Driven1RunDescription;
		
		SPickUpAllHeader = PickUpAllHeader;
		SPickUpAllDescription = PickUpAllDescription;
		
		SPickUpGoldHeader = PickUpGoldHeader;
		SPickUpGoldDescription = PickUpGoldDescription;
		
		SPickUpPowerHeader = PickUpPowerHeader;
		SPickUpPowerDescription = PickUpPowerDescription;
		
		SPickUp1RunHeader = PickUp1RunHeader;
		SPickUp1RunDescription = PickUp1RunDescription;
		
		SPickUpPS1RunHeader = PickUpPS1RunHeader;
		SPickUpPS1RunDescription = PickUpPS1RunDescription;
		
		SPickUpGP1RunHeader = PickUpGP1RunHeader;
		SPickUpGP1RunDescription = PickUpGP1RunDescription;
		
		SDailyCompHeader = DailyCompHeader;
		SDailyCompDescription = DailyCompDescription;
		
		SFacebookHeader = FacebookHeader;
		SFacebookDescription = FacebookDescription;

		SRockCPHeader = RockCPHeader;
		SRockCPDescription = RockCPDescription;
		
		SRockCSHeader = RockCSHeader;
		SRockCSDescription = RockCSDescription;
		
		STractorShotHead = TractorShotHead;
		STractorShotDescription = TractorShotDescription;
		
		SWagonBuyHead = WagonBuyHead;
		SWagonBuyDescription = WagonBuyDescription;
		
		// NoticePig and MissionCleared use this static reference; calling either before Awake
		// dereferences null.
		SNot = Not;
		// These assign references, not copies: the static and Inspector names point at the same
		// List objects, so Inspector edits made at runtime are visible to populate.
		SMissionsLeague1 = MissionsLeague1;
		SMissionsLeague2 = MissionsLeague2;
		SMissionsLeague3 = MissionsLeague3;
		SMissionsLeague4 = MissionsLeague4;
		
		SCurrentMissionLeague = CurrentMissionLeague;
		
		MissionListStatic = MissionList;
	}
	
	/// <summary>
	/// Seven basic mission types, in the order listed.
	/// </summary>
	public static MissionTypes[] MissionSetHolder = new MissionTypes[]{
		MissionTypes.MetalToppled,
		MissionTypes.WoodToppled,
		MissionTypes.RoundsCompleted,
		MissionTypes.GoldCollected,
		MissionTypes.PointsScored,
		MissionTypes.ShotsFired,
		MissionTypes.BlocksToppled
	};
	
	/// <summary>
	/// Mission type per slot, index 0 to 2. It grows one element at a time in SetMissions and
	/// CurrentMissionSet, and its indices match MissionTexts, MissionDescripText and the three int
	/// arrays below.
	/// </summary>
	public static List<MissionTypes> MissionSet	=	new List <MissionTypes> ();
	/// <summary>
	/// Last observed progress per slot. It holds the raw counter value (lifetime, per-run, round,
	/// score or upgrade level, by type), not the gain since the mission began, so completion
	/// compares it with start point plus AmountNeeded. The length of 3 fixes the slot count.
	/// </summary>
	static int[]	CurrenMissionSetProgress	=	new int[3];
	/// <summary>
	/// Counter value at the moment the slot's mission was set up; 0 for mission types that count
	/// from nothing.
	/// </summary>
	static int[]	CurrentMissionSetStartPoint	=	new int[3];
	/// <summary>
	/// Target per slot, copied from GameMemory.MissionANeeded1 to 3 by SetMissions and
	/// CurrentMissionSet.
	/// </summary>
	public static int[]		AmountNeeded	=	new int[3];
	
	/// <summary>
	/// Reloads every persistent counter before building slots, because SetMissions takes each new
	/// start point from these values; building slots first would use values not yet read from
	/// PlayerPrefs.
	/// </summary>
	void Start () 
	{
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install every lifetime
		// counter starts at 0.
		GameMemory.GMWoodToppled = PlayerPrefs.GetInt("GMWoodToppled");
		GameMemory.GMMetalToppled = PlayerPrefs.GetInt("GMMetalToppled");
		GameMemory.GMBlocksToppled = PlayerPrefs.GetInt("GMBlocksToppled");
		
		GameMemory.GMRoundsCompleted = PlayerPrefs.GetInt("GMRoundsCompleted");
		GameMemory.GMPointsScore = PlayerPrefs.GetInt("GMPointsScore");
		GameMemory.GMGoldCollected = PlayerPrefs.GetInt("GMGoldCollected");
		GameMemory.GMGoldUsed = PlayerPrefs.GetInt("GMGoldUsed");
		GameMemory.GMBallPouchUsed = PlayerPrefs.GetInt("GMBallPouchUsed");
		GameMemory.GMOneShot = PlayerPrefs.GetInt("GMOneShot");
		GameMemory.GMPowerAmmoUsed = PlayerPrefs.GetInt("GMPowerAmmoUsed");
		
		GameMemory.GMMetalAwayUsed = PlayerPrefs.GetInt("GMMetalAwayUsed");
		GameMemory.GMAmoutDriven = PlayerPrefs.GetInt("GMAmoutDriven");
		GameMemory.GMShotsFired = PlayerPrefs.GetInt("GMShotsFired");
		GameMemory.GMCowsShot = PlayerPrefs.GetInt("GMCowsShot");
		GameMemory.GMDefCow = PlayerPrefs.GetInt("GMDefCow");
		GameMemory.GMRockCow = PlayerPrefs.GetInt("GMRockCow");
		GameMemory.GMBombCow = PlayerPrefs.GetInt("GMBombCow");
		GameMemory.GMPig = PlayerPrefs.GetInt("GMPig");
		GameMemory.GMBuyWagon = PlayerPrefs.GetInt("GMBuyWagon");
		GameMemory.GMCharBought = PlayerPrefs.GetInt("GMCharBought");
		GameMemory.GMDrivenOver = PlayerPrefs.GetInt("GMDrivenOver");
		GameMemory.GMLampHit = PlayerPrefs.GetInt("GMLampHit");
		GameMemory.GMSheepHit = PlayerPrefs.GetInt("GMSheepHit");
		GameMemory.GMTractor = PlayerPrefs.GetInt("GMTractor");
		GameMemory.GMDrivenOver1Run = PlayerPrefs.GetInt("GMDrivenOver1Run");
		GameMemory.GMPickupAll = PlayerPrefs.GetInt("GMPickupAll");
		GameMemory.GMRockCowSheep = PlayerPrefs.GetInt("GMRockCowSheep");
		GameMemory.GMRockCowPlayer = PlayerPrefs.GetInt("GMRockCowPlayer");
		GameMemory.GMPickupPS = PlayerPrefs.GetInt("GMPickupPS");
		GameMemory.GMPickupGP = PlayerPrefs.GetInt("GMPickupGP");
		GameMemory.GMPickup1Run = PlayerPrefs.GetInt("GMPickup1Run");
		GameMemory.GMPickupPS1Run = PlayerPrefs.GetInt("GMPickupPS1Run");
		GameMemory.GMPickupGP1Run = PlayerPrefs.GetInt("GMPickupGP1Run"); 
		
		
		GameMemory.GMDailyComp = PlayerPrefs.GetInt("GMDailyComp");
	

		// Per-slot target, start point, progress, star reward and completion state, read back into
		// GameMemory; CurrentMissionSet copies the first three into the static arrays.
		GameMemory.MissionANeeded1 = PlayerPrefs.GetInt("MissionANeeded1");
		GameMemory.MissionANeeded2 = PlayerPrefs.GetInt("MissionANeeded2");
		GameMemory.MissionANeeded3 = PlayerPrefs.GetInt("MissionANeeded3");
		
		GameMemory.MissionStartPoint1 = PlayerPrefs.GetInt("MissionStartPoint1");
		GameMemory.MissionStartPoint2 = PlayerPrefs.GetInt("MissionStartPoint2");
		GameMemory.MissionStartPoint3 = PlayerPrefs.GetInt("MissionStartPoint3");
		
		GameMemory.MissionProgress1 = PlayerPrefs.GetInt("MissionProgress1");
		GameMemory.MissionProgress2 = PlayerPrefs.GetInt("MissionProgress2");
		GameMemory.MissionProgress3 = PlayerPrefs.GetInt("MissionProgress3");
		
		GameMemory.StarsByMis1 = PlayerPrefs.GetInt("StarsByMis1");
		GameMemory.StarsByMis2 = PlayerPrefs.GetInt("StarsByMis2");
		GameMemory.StarsByMis3 = PlayerPrefs.GetInt("StarsByMis3");

		GameMemory.MissionComplete1 = PlayerPrefs.GetInt("MissionComplete1");
		GameMemory.MissionComplete2 = PlayerPrefs.GetInt("MissionComplete2");
		GameMemory.MissionComplete3 = PlayerPrefs.GetInt("MissionComplete3");


		GameMemory.MST1=	PlayerPrefs.GetString ("MST1");
		GameMemory.MST2=	PlayerPrefs.GetString ("MST2");
		GameMemory.MST3=	PlayerPrefs.GetString ("MST3");
		GameMemory.MST4=	PlayerPrefs.GetString ("MST4");
		GameMemory.MST5=	PlayerPrefs.GetString ("MST5");
		GameMemory.MST6=	PlayerPrefs.GetString ("MST6");
					
		// Enum.Parse throws if a stored string is not a MissionTypes member name, so all six MST
		// keys must hold valid names when Start runs.
		GameMemory.Mission1Type	=	(MissionTypes)System.Enum.Parse(typeof(MissionTypes), GameMemory.MST1);
		GameMemory.Mission2Type	=	(MissionTypes)System.Enum.Parse(typeof(MissionTypes), GameMemory.MST2);
		GameMemory.Mission3Type	=	(MissionTypes)System.Enum.Parse(typeof(MissionTypes), GameMemory.MST3);
		// Types 4 to 6 never enter MissionSet; populate shifts them so they keep the three most
		// recently replaced types, newest in Mission4Type.
		GameMemory.Mission4Type	=	(MissionTypes)System.Enum.Parse(typeof(MissionTypes), GameMemory.MST4);
		GameMemory.Mission5Type	=	(MissionTypes)System.Enum.Parse(typeof(MissionTypes), GameMemory.MST5);
		GameMemory.Mission6Type	=	(MissionTypes)System.Enum.Parse(typeof(MissionTypes), GameMemory.MST6);
		
		// A missing FirstStartUp key reads as the default 1 and counts as a first launch; the key
		// is written as 0 straight away, so later launches take the restore branch.
		if (PlayerPrefs.GetInt("FirstStartUp", 1) == 1){
			PlayerPrefs.SetInt("FirstStartUp", 0);
			
			// Order matters: SetMissions adds one element to MissionSet only when the list is no
			// longer than the slot number, so slots must be created 0, 1, 2.
			SetMissions(0);
			SetMissions(1);
			SetMissions(2);
		}
		
		else {
			// Restores saved slots without resetting their start points or counting them as newly
			// issued, both of which SetMissions would do.
			CurrentMissionSet (0);
			CurrentMissionSet (1);
			CurrentMissionSet (2);
		}
		
		// Calls MissionCheck by name after 2 seconds and then every second; renaming the method
		// breaks this without a compile error.
		InvokeRepeating("MissionCheck", 2f, 1f);
	}
	/// <summary>
	/// Queues notice 2 on the shared notifier; requires Awake to have set SNot.
	/// </summary>
	public static void NoticePig(){
		SNot.AddNoticeToQueue (2);
	}
	
	/// <summary>
	/// Picks the next mission for slot MissionNum (0 to 2) from the current league's table and
	/// stores it. MishL lists table row indices in play order, and GameMemory.MissionCount is the
	/// position within it. Candidates are skipped until one is eligible, the target is computed,
	/// the slot's GameMemory fields are written and persisted, and SetMissions records the start
	/// point. MissionCount is then moved past the chosen entry and saved.
	/// </summary>
	public static void populate (int MissionNum)
	{
		GameMemory.ResetMissions(MissionNum);
		
		// Each league points SCurrentMissionLeague at its own table and rebuilds MishL with a
		// different number of GameMemory.L4M entries: 14 for league 1, 28 for league 2, 35 for
		// league 3 and 37 for league 4. Each MishL value is a row index, so every table needs more
		// rows than the largest value placed in MishL.
		if (GameMemory.CurrentLeague == 1){
			SCurrentMissionLeague = SMissionsLeague1;
			// MishL is cleared and refilled on each call, so it reflects the L4M values as they
			// stand when populate runs.
			MishL.Clear();
			
			MishL.Add(GameMemory.L4M0);
			MishL.Add(GameMemory.L4M1);
			MishL.Add(GameMemory.L4M2);
			MishL.Add(GameMemory.L4M3);
			MishL.Add(GameMemory.L4M4);
			MishL.Add(GameMemory.L4M5);
			MishL.Add(GameMemory.L4M6);
			MishL.Add(GameMemory.L4M7);
			MishL.Add(GameMemory.L4M8);
			MishL.Add(GameMemory.L4M9);
			MishL.Add(GameMemory.L4M10);
			MishL.Add(GameMemory.L4M11);
			MishL.Add(GameMemory.L4M12);
			MishL.Add(GameMemory.L4M13);
		}
		else if (GameMemory.CurrentLeague == 2){
			SCurrentMissionLeague = SMissionsLeague2;
			MishL.Clear();
			
			MishL.Add(GameMemory.L4M0);
			MishL.Add(GameMemory.L4M1);
			MishL.Add(GameMemory.L4M2);
			MishL.Add(GameMemory.L4M3);
			MishL.Add(GameMemory.L4M4);
			MishL.Add(GameMemory.L4M5);
			MishL.Add(GameMemory.L4M6);
			MishL.Add(GameMemory.L4M7);
			MishL.Add(GameMemory.L4M8);
			MishL.Add(GameMemory.L4M9);
			MishL.Add(GameMemory.L4M10);
			MishL.Add(GameMemory.L4M11);
			MishL.Add(GameMemory.L4M12);
			MishL.Add(GameMemory.L4M13);
			MishL.Add(GameMemory.L4M14);
			MishL.Add(GameMemory.L4M15);
			MishL.Add(GameMemory.L4M16);
			MishL.Add(GameMemory.L4M17);
			MishL.Add(GameMemory.L4M18);
			MishL.Add(GameMemory.L4M19);
			MishL.Add(GameMemory.L4M20);
			MishL.Add(GameMemory.L4M21);
			MishL.Add(GameMemory.L4M22);
			MishL.Add(GameMemory.L4M23);
			MishL.Add(GameMemory.L4M24);
			MishL.Add(GameMemory.L4M25);
			MishL.Add(GameMemory.L4M26);
			MishL.Add(GameMemory.L4M27);
		}
		else if (GameMemory.CurrentLeague == 3){
			SCurrentMissionLeague = SMissionsLeague3;
			MishL.Clear();
			
			MishL.Add(GameMemory.L4M0);
			MishL.Add(GameMemory.L4M1);
			MishL.Add(GameMemory.L4M2);
			MishL.Add(GameMemory.L4M3);
			MishL.Add(GameMemory.L4M4);
			MishL.Add(GameMemory.L4M5);
			MishL.Add(GameMemory.L4M6);
			MishL.Add(GameMemory.L4M7);
			MishL.Add(GameMemory.L4M8);
			MishL.Add(GameMemory.L4M9);
			MishL.Add(GameMemory.L4M10);
			MishL.Add(GameMemory.L4M11);
			MishL.Add(GameMemory.L4M12);
			MishL.Add(GameMemory.L4M13);
			MishL.Add(GameMemory.L4M14);
			MishL.Add(GameMemory.L4M15);
			MishL.Add(GameMemory.L4M16);
			MishL.Add(GameMemory.L4M17);
			MishL.Add(GameMemory.L4M18);
			MishL.Add(GameMemory.L4M19);
			MishL.Add(GameMemory.L4M20);
			MishL.Add(GameMemory.L4M21);
			MishL.Add(GameMemory.L4M22);
			MishL.Add(GameMemory.L4M23);
			MishL.Add(GameMemory.L4M24);
			MishL.Add(GameMemory.L4M25);
			MishL.Add(GameMemory.L4M26);
			MishL.Add(GameMemory.L4M27);
			MishL.Add(GameMemory.L4M28);
			MishL.Add(GameMemory.L4M29);
			MishL.Add(GameMemory.L4M30);
			MishL.Add(GameMemory.L4M31);
			MishL.Add(GameMemory.L4M32);
			MishL.Add(GameMemory.L4M33);
			MishL.Add(GameMemory.L4M34);
		}
		else if (GameMemory.CurrentLeague == 4){
			SCurrentMissionLeague = SMissionsLeague4;
			MishL.Clear();
			
			MishL.Add(GameMemory.L4M0);
			MishL.Add(GameMemory.L4M1);
			MishL.Add(GameMemory.L4M2);
			MishL.Add(GameMemory.L4M3);
			MishL.Add(GameMemory.L4M4);
			MishL.Add(GameMemory.L4M5);
			MishL.Add(GameMemory.L4M6);
			MishL.Add(GameMemory.L4M7);
			MishL.Add(GameMemory.L4M8);
			MishL.Add(GameMemory.L4M9);
			MishL.Add(GameMemory.L4M10);
			MishL.Add(GameMemory.L4M11);
			MishL.Add(GameMemory.L4M12);
			MishL.Add(GameMemory.L4M13);
			MishL.Add(GameMemory.L4M14);
			MishL.Add(GameMemory.L4M15);
			MishL.Add(GameMemory.L4M16);
			MishL.Add(GameMemory.L4M17);
			MishL.Add(GameMemory.L4M18);
			MishL.Add(GameMemory.L4M19);
			MishL.Add(GameMemory.L4M20);
			MishL.Add(GameMemory.L4M21);
			MishL.Add(GameMemory.L4M22);
			MishL.Add(GameMemory.L4M23);
			MishL.Add(GameMemory.L4M24);
			MishL.Add(GameMemory.L4M25);
			MishL.Add(GameMemory.L4M26);
			MishL.Add(GameMemory.L4M27);
			MishL.Add(GameMemory.L4M28);
			MishL.Add(GameMemory.L4M29);
			MishL.Add(GameMemory.L4M30);
			MishL.Add(GameMemory.L4M31);
			MishL.Add(GameMemory.L4M32);
			MishL.Add(GameMemory.L4M33);
			MishL.Add(GameMemory.L4M34);
			MishL.Add(GameMemory.L4M35);
			MishL.Add(GameMemory.L4M36);
		}
		
		// If CurrentLeague is outside 1 to 4, none of the branches above ran, so MishL and
		// SCurrentMissionLeague keep whatever they held before. The first candidate is the table
		// row at MishL[MissionCount].
		int MissionNumAsk = MishL [GameMemory.MissionCount];
		MissionTypes TemptType = SCurrentMissionLeague[MissionNumAsk].Mis;
		// A candidate is rejected when it equals any active slot type (including the one being
		// replaced, so a slot never gets the same type twice in a row), when it is a one-time
		// mission already issued or achieved, or when its upgrade level is already reached in
		// leagues 2 to 4; league 1 has no upgrade rule. In the last clause && binds tighter than
		// ||, so each type pairs only with its own counter. Example: league 3 with
		// RocketCowUpgradeLevel 3 rejects RockCowUpgrade; level 2 keeps it.
		while (	TemptType == GameMemory.Mission1Type	||	TemptType == GameMemory.Mission2Type	||	TemptType == GameMemory.Mission3Type	||
			  (TemptType == MissionTypes.FacebookUsed && GameMemory.HasFaceBookAllowed == 1)||
		      (TemptType == MissionTypes.FacebookUsed && GameMemory.SFU >= 1)	||				          //bypass if we only get it once (changable number)
			  (TemptType == MissionTypes.RockCowUpgrade && GameMemory.CurrentLeague == 2 && GameMemory.RocketCowUpgradeLevel > 0)	||			//if we already have rock cow upgrade (1)
			  (TemptType == MissionTypes.RockCowUpgrade && GameMemory.CurrentLeague == 3 && GameMemory.RocketCowUpgradeLevel > 2)	||			//if we already have rock cow upgrade (3)
			  (TemptType == MissionTypes.RockCowUpgrade && GameMemory.CurrentLeague == 4 && GameMemory.RocketCowUpgradeLevel > 3)	||			//if we already have rock cow upgrade (4)
			  (TemptType == MissionTypes.CashCowUpgrade && GameMemory.CurrentLeague == 2 && GameMemory.CashCowUpgradeLevel > 0)	||			//if we already have cash cow upgrade (1)
			  (TemptType == MissionTypes.CashCowUpgrade && GameMemory.CurrentLeague == 3 && GameMemory.CashCowUpgradeLevel > 2)	||			//if we already have cash cow upgrade (3)
			  (TemptType == MissionTypes.CashCowUpgrade && GameMemory.CurrentLeague == 4 && GameMemory.CashCowUpgradeLevel > 3)	||			//if we already have cash cow upgrade (4)
			  (TemptType == MissionTypes.BombCowUpgrade && GameMemory.CurrentLeague == 2 && GameMemory.ExplosionCowUpgradeLevel > 0)	||		//if we already have explosive cow upgrade (1)
			  (TemptType == MissionTypes.BombCowUpgrade && GameMemory.CurrentLeague == 3 && GameMemory.ExplosionCowUpgradeLevel > 2)	||		//if we already have explosive cow upgrade (3)
			  (TemptType == MissionTypes.BombCowUpgrade && GameMemory.CurrentLeague == 4 && GameMemory.ExplosionCowUpgradeLevel > 3)	||		//if we already have explosive cow upgrade (4)
			  (TemptType == MissionTypes.CharacterBuy && GameMemory.GMCharBought > 0)			||				          //bypass this if we already have charcter
			  (TemptType == MissionTypes.LampShot && GameMemory.SLS > 0 || TemptType == MissionTypes.TractorHit && GameMemory.STSO > 0 || TemptType == MissionTypes.SheepShot && GameMemory.SSS > 0 || TemptType == MissionTypes.SkipMission && GameMemory.SSM > 0 || TemptType == MissionTypes.BuyWagon && GameMemory.GMBuyWagon > 0)				          //bypass this if we already lamps
			  ) {
			// Each rejected candidate consumes a MishL position; the loop ends only when an
			// eligible row turns up.
			GameMemory.MissionCount += 1;
			// The wrap test uses the table's Count, not MishL's, so MishL needs at least as many
			// entries as the table. MissionCount is not reset here; the league's shuffle call is
			// what has to bring it back into range before MishL is read again.
			if (GameMemory.MissionCount >= SCurrentMissionLeague.Count){
				
				if (GameMemory.CurrentLeague == 1){
					GameMemory.shuffleLeague1();
				}
				else if (GameMemory.CurrentLeague == 2){
					GameMemory.shuffleLeague2();
				}
				else if (GameMemory.CurrentLeague == 3){
					GameMemory.shuffleLeague3();
				}
				else if (GameMemory.CurrentLeague == 4){
					GameMemory.shuffleLeague4();
				}
			}
			// Reads the next candidate using the advanced MissionCount.
			MissionNumAsk = MishL [GameMemory.MissionCount];
			TemptType = SCurrentMissionLeague[MissionNumAsk].Mis;
		}
		
		// The history shift happens before the slot blocks write Mission4Type, so 6 gets the old
		// 5, 5 gets the old 4, and 4 then receives the type being replaced.
		GameMemory.Mission6Type = GameMemory.Mission5Type;
		GameMemory.Mission5Type = GameMemory.Mission4Type;
		
		
		int amountMissionLeague = SCurrentMissionLeague[MissionNumAsk].AmountNeeded; //Get the needed amount for a new mission in the selected mission
		// Stays 0 for any type without a counter branch below, such as BuyWagon, which therefore
		// gets just the table base.
		int HowManyAlready = 0;
		// PointsScored targets ignore the table and scale with CurrentMissionBonus: 1000 per bonus
		// point in league 1, then 1200, 1400 and 1600 in leagues 2 to 4. Example: bonus 3 in
		// league 2 gives 3 × 1200 = 3600. In any other league the table's AmountNeeded stays.
		if (TemptType == MissionTypes.PointsScored){
			if (GameMemory.CurrentLeague == 1){
				amountMissionLeague = GameMemory.CurrentMissionBonus * 1000;
			}
			else if (GameMemory.CurrentLeague == 2){
				amountMissionLeague = GameMemory.CurrentMissionBonus * 1200;
			}
			else if (GameMemory.CurrentLeague == 3){
				amountMissionLeague = GameMemory.CurrentMissionBonus * 1400;
			}
			else if (GameMemory.CurrentLeague == 4){
				amountMissionLeague = GameMemory.CurrentMissionBonus * 1600;
			}
		}
		else if (TemptType == MissionTypes.FacebookUsed){
			// FacebookUsed takes the table base with no growth, since no issue count is applied to
			// it.
			amountMissionLeague = SCurrentMissionLeague[MissionNumAsk].AmountNeeded;
		}
		else {
			
			if (TemptType == MissionTypes.WoodToppled) {                              //	Get how many times we have gotten this mission before
				HowManyAlready	=	GameMemory.SWT;
			}
			else if (TemptType == MissionTypes.MetalToppled) {
				HowManyAlready	=	GameMemory.SMT;
			}
			else if (TemptType == MissionTypes.BlocksToppled) {
				HowManyAlready	=	GameMemory.SBT;
			}
			else if (TemptType == MissionTypes.ShotsFired) {
				HowManyAlready	=	GameMemory.SSF;
			}
			else if (TemptType == MissionTypes.RoundsCompleted) {
				HowManyAlready	=	GameMemory.SRC;
			}
			else if (TemptType == MissionTypes.GoldCollected) {
				HowManyAlready	=	GameMemory.SGC;
			}
			else if (TemptType == MissionTypes.GoldUsed) {
				HowManyAlready	=	GameMemory.SGU;
			}
			else if (TemptType == MissionTypes.MetalAwayUsed) {
				HowManyAlready	=	GameMemory.SMAU;
			}
			else if (TemptType == MissionTypes.BallPouchUsed) {
				HowManyAlready	=	GameMemory.SBPU;
			}
			else if (TemptType == MissionTypes.AmountDriven) {
				HowManyAlready	=	GameMemory.SAD;
			}
			else if (TemptType == MissionTypes.CowsShot) {
				HowManyAlready	=	GameMemory.SCS;
			}
			else if (TemptType == MissionTypes.CashCowShot) {
				HowManyAlready	=	GameMemory.SCDT;
			}
			else if (TemptType == MissionTypes.RockCowShot) {
				HowManyAlready	=	GameMemory.SCRT;
			}
			else if (TemptType == MissionTypes.BombCowShot) {
				HowManyAlready	=	GameMemory.SCBT;
			}
			else if (TemptType == MissionTypes.PigShot) {
				HowManyAlready	=	GameMemory.SPT;
			}
			else if (TemptType == MissionTypes.SheepShot) {
				// SheepShot, LampShot, SkipMission and TractorHit read the same counters the skip
				// loop uses to reject them once above 0, so whenever one of them is chosen its
				// count here is 0 and the target is the table base.
				HowManyAlready	=	GameMemory.SSS;
			}
			else if (TemptType == MissionTypes.LampShot) {
				HowManyAlready	=	GameMemory.SLS;
			}
			else if (TemptType == MissionTypes.DrivenOver) {
				HowManyAlready	=	GameMemory.SDO;
			}
			else if (TemptType == MissionTypes.SkipMission) {
				HowManyAlready	=	GameMemory.SSM;
			}
			else if (TemptType == MissionTypes.CharacterBuy) {
				HowManyAlready	=	GameMemory.SCB;
			}
			else if (TemptType == MissionTypes.CashCowUpgrade) {
				HowManyAlready	=	GameMemory.SCCU;
			}
			else if (TemptType == MissionTypes.RockCowUpgrade) {
				HowManyAlready	=	GameMemory.SRCU;
			}
			else if (TemptType == MissionTypes.BombCowUpgrade) {
				HowManyAlready	=	GameMemory.SBCU;
			}
			else if (TemptType == MissionTypes.BlocksTopple1Run) {
				HowManyAlready	=	GameMemory.SB1T;
			}
			else if (TemptType == MissionTypes.WoodTopple1Run) {
				HowManyAlready	=	GameMemory.SW1T;
			}
			else if (TemptType == MissionTypes.MetalTopple1Run) {
				HowManyAlready	=	GameMemory.SM1T;
			}
			else if (TemptType == MissionTypes.OneShotWin) {
				HowManyAlready	=	GameMemory.SOSW;
			}
			else if (TemptType == MissionTypes.PowerShotUsed) {
				HowManyAlready	=	GameMemory.SPSU;
			}
			else if (TemptType == MissionTypes.CowsShot1Run) {
				HowManyAlready	=	GameMemory.SC1S;
			}
			else if (TemptType == MissionTypes.CashCow1Run) {
				HowManyAlready	=	GameMemory.SCD1T;
			}
			else if (TemptType == MissionTypes.BombCow1Run) {
				HowManyAlready	=	GameMemory.SCB1T;
			}
			else if (TemptType == MissionTypes.RockCow1Run) {
				HowManyAlready	=	GameMemory.SCR1T;
			}
			else if (TemptType == MissionTypes.DriveOver1Run) {
				HowManyAlready	=	GameMemory.SDO1R;
			}
			else if (TemptType == MissionTypes.PickUpALL) {
				HowManyAlready	=	GameMemory.SPUA;
			}
			else if (TemptType == MissionTypes.PickUpGoldPile) {
				HowManyAlready	=	GameMemory.SPUGP;
			}
			else if (TemptType == MissionTypes.PickUpPowerShot) {
				HowManyAlready	=	GameMemory.SPUPS;
			}
			else if (TemptType == MissionTypes.PickUpALL1Run) {
				HowManyAlready	=	GameMemory.SPU1A;
			}
			else if (TemptType == MissionTypes.PickUpGoldPile1Run) {
				HowManyAlready	=	GameMemory.SPUG1P;
			}
			else if (TemptType == MissionTypes.PickUpPowerShot1Run) {
				HowManyAlready	=	GameMemory.SPUP1S;
			}
			else if (TemptType == MissionTypes.CompleteDaily) {
				HowManyAlready	=	GameMemory.SCD;
			}
			else if (TemptType == MissionTypes.TractorHit) {
				HowManyAlready	=	GameMemory.STSO;
			}	
			else if (TemptType == MissionTypes.RockCowPlayer) {
				HowManyAlready	=	GameMemory.SRCP;
			}	
			else if (TemptType == MissionTypes.RockCowSheep) {
				HowManyAlready	=	GameMemory.SCRS;
			}				
			
			// Example: base 50, Increment 10, MaxLevel 5. After 3 earlier issues the target is 50
			// + 3 × 10 = 80; after 9 the count is capped at 5, giving 50 + 5 × 10 = 100.
			if (HowManyAlready > SCurrentMissionLeague[MissionNumAsk].MaxLevel){								//Make sure that the amount never goes over the max allowed level
				HowManyAlready = SCurrentMissionLeague[MissionNumAsk].MaxLevel;
			}
			
			amountMissionLeague = SCurrentMissionLeague[MissionNumAsk].AmountNeeded +							//Set the amount needed to the base amount
				                           (HowManyAlready * SCurrentMissionLeague[MissionNumAsk].Increment);	//Add the amount of increments the player has gotten before
		}
		
		// Rewritten on every populate call.
		if (TemptType == MissionTypes.GoldCollected) {
			NewMishIsGold = true;
		}
		else {
			NewMishIsGold = false;
		}
		
		// The three slot blocks are alike: remember the outgoing type in Mission4Type, then write
		// type, target and stars to GameMemory and PlayerPrefs. SetMissions must come last, since
		// it reads the slot's type and MissionANeeded value back from GameMemory to set the slot's
		// text, flag and start point.
		if (MissionNum == 0) {																					//Save in mission 1

			GameMemory.Mission4Type = GameMemory.Mission1Type;													//Save the last mission, because we don't know what order missions are done in.
			
			GameMemory.Mission1Type = TemptType;
			GameMemory.MST1 = GameMemory.Mission1Type.ToString();
			PlayerPrefs.SetString ("MST1", GameMemory.MST1);
			
			GameMemory.MissionANeeded1 = amountMissionLeague;
			PlayerPrefs.SetInt("MissionANeeded1", GameMemory.MissionANeeded1);
			
			GameMemory.StarsByMis1 = SCurrentMissionLeague[MissionNumAsk].StarsGiven;
			PlayerPrefs.SetInt("StarsByMis1", GameMemory.StarsByMis1);
			
				SetMissions(0);
		}
		// Same steps for MissionNum 1, ending with SetMissions(1).
		if (MissionNum == 1) {																					//Save in mission 2
			GameMemory.Mission4Type = GameMemory.Mission2Type; 

			GameMemory.Mission2Type = TemptType;
			GameMemory.MST2 = GameMemory.Mission2Type.ToString();

			PlayerPrefs.SetString ("MST2", GameMemory.MST2);	

			GameMemory.MissionANeeded2 = amountMissionLeague;
			PlayerPrefs.SetInt("MissionANeeded2", GameMemory.MissionANeeded2);

			GameMemory.StarsByMis2 = SCurrentMissionLeague[MissionNumAsk].StarsGiven;
			PlayerPrefs.SetInt("StarsByMis2", GameMemory.StarsByMis2);

				SetMissions(1);
		}
		// Same steps for MissionNum 2. A MissionNum outside 0 to 2 matches no block, so no slot
		// changes, but the history and MissionCount below are still updated.
		if (MissionNum == 2) {																					//Save in mission 3
			GameMemory.Mission4Type = GameMemory.Mission3Type;
			
			GameMemory.Mission3Type =  TemptType;
			GameMemory.MST3 = GameMemory.Mission3Type.ToString();
			
			PlayerPrefs.SetString ("MST3", GameMemory.MST3);
			
			GameMemory.MissionANeeded3 = amountMissionLeague;
			PlayerPrefs.SetInt("MissionANeeded3", GameMemory.MissionANeeded3);
			
			GameMemory.StarsByMis3 = SCurrentMissionLeague[MissionNumAsk].StarsGiven;
			PlayerPrefs.SetInt("StarsByMis3", GameMemory.StarsByMis3);
			
				SetMissions(2);
		}
		
		// History is saved after the slot block because Mission4Type was just overwritten there.
		GameMemory.MST4 = GameMemory.Mission4Type.ToString();
		GameMemory.MST5 = GameMemory.Mission5Type.ToString();
		GameMemory.MST6 = GameMemory.Mission6Type.ToString();
		
		PlayerPrefs.SetString ("MST4", GameMemory.MST4);
		PlayerPrefs.SetString ("MST5", GameMemory.MST5);
		PlayerPrefs.SetString ("MST6", GameMemory.MST6);
		
		// Consumes the chosen entry so the next populate starts at the following MishL position.
		GameMemory.MissionCount += 1;
		if (GameMemory.MissionCount >= SCurrentMissionLeague.Count){								//if the MissionCounter is higher than the amount of missions in the league, shuffle the league
			
			if (GameMemory.CurrentLeague == 1){														//and start back at mission 0 again
				GameMemory.shuffleLeague1();
			}
			else if (GameMemory.CurrentLeague == 2){
				GameMemory.shuffleLeague2();
			}
			else if (GameMemory.CurrentLeague == 3){
				GameMemory.shuffleLeague3();
			}
			else if (GameMemory.CurrentLeague == 4){
				GameMemory.shuffleLeague4();
			}
		}
		
		PlayerPrefs.SetInt("MissionCount", GameMemory.MissionCount);				//save the MissionCount for when the game gets turned off/on again
		
	}

	/// <summary>
	/// Polled once a second by InvokeRepeating and also called directly from the ClaimMission
	/// methods and MissionCleared. For each slot whose type flag is on, it first tests the progress
	/// stored on the previous pass and only otherwise refreshes progress from the live counter, so
	/// completion is noticed one pass after the counter reaches the target. Example: start 120,
	/// target 30; GMMetalToppled hits 155, this pass stores 155, and the next pass sees 150 ≤ 155,
	/// pins progress at 150 and clears the slot.
	/// </summary>
	public void MissionCheck(){
		
		if (SettingNewMission){				//if we're in the process of of setting a new mission, wait until it's done
			return;
		}

		// Runs over every slot already created by SetMissions or CurrentMissionSet.
		for (int i=0;(i<MissionSet.Count);i++){	//check all missions
			// Scratch value for the refreshed progress; each branch that does not clear the slot
			// writes it into that slot.
			int RepeatCount	=	0;
				// Checked only while the type's flag is on. Once a slot is cleared its flag is
				// off, no branch matches it, and its stored progress is simply saved again
				// unchanged at the end of the pass.
				if (MetalCountOn && MissionSet[i] == MissionTypes.MetalToppled){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){				//if the set amount is reached
						MetalCountOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMMetalToppled;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (WoodCountOn && MissionSet[i] == MissionTypes.WoodToppled){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){				//if the set amount is reached
						WoodCountOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMWoodToppled;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (BlocksTOn && MissionSet[i] == MissionTypes.BlocksToppled){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){				//if the set amount is reached
						BlocksTOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMBlocksToppled;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (RoundsCompletedOn && MissionSet[i] == MissionTypes.RoundsCompleted){
					if (AmountNeeded[i] <= CurrenMissionSetProgress[i]){	//as rounds always start at 0, no need for startpoint in equasion
						RoundsCompletedOn = false;																			//to make sure we don't unlock the next mission while being in the process
						// Progress here is CurrentRound + 1, so with a target of 5 the slot clears
						// on the pass after CurrentRound has been seen at 4 or more.
						CurrenMissionSetProgress[i] = GameMemory.CurrentRound + 1;					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.CurrentRound + 1;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (GoldCollectedOn && MissionSet[i] == MissionTypes.GoldCollected){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){
						GoldCollectedOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMGoldCollected;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (PointsScoredOn && MissionSet[i] == MissionTypes.PointsScored){
					if (AmountNeeded[i] <= CurrenMissionSetProgress[i]){							//as score always start at 0, no need for startpoint in equasion
						PointsScoredOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						// Uses the live CurrentScore rather than a lifetime counter, so this
						// progress falls whenever the score does.
						RepeatCount	=	GameMemory.CurrentScore;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (ShotsFiredOn && MissionSet[i] == MissionTypes.ShotsFired){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){
						ShotsFiredOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMShotsFired;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (AmoutDrivenOn && MissionSet[i] == MissionTypes.AmountDriven){							//as the score goes really high, divide it with 8
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i]	<=	CurrenMissionSetProgress[i]){
						AmoutDrivenOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						if (GameMemory.GMAmoutDriven > 0){
							// Distance counts at one eighth of its growth since the mission began,
							// with the fraction cut off by the int cast. Example: start 400 and
							// GMAmoutDriven 1200 give 400 + 800 / 8 = 500; with a target of 100
							// that reaches 500, and the slot clears on the next pass.
							RepeatCount	=	CurrentMissionSetStartPoint[i] + 
											(int)(((GameMemory.GMAmoutDriven - CurrentMissionSetStartPoint[i])
										/ 8f));																				//otherwise, alter the progression
						}
						else{
							// A counter of 0 or less leaves progress at 0.
							RepeatCount = 0;
						}
						
						CurrenMissionSetProgress[i]	=	RepeatCount;															
					}
				}
				else if (MetalAwayUsedOn && MissionSet[i] == MissionTypes.MetalAwayUsed){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){
						MetalAwayUsedOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMMetalAwayUsed;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (BallPouchOn && MissionSet[i] == MissionTypes.BallPouchUsed){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){
						BallPouchOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMBallPouchUsed;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (CowsShotOn && MissionSet[i] == MissionTypes.CowsShot){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){
						CowsShotOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMCowsShot;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (CowDefShotOn && MissionSet[i] == MissionTypes.CashCowShot){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){
						CowDefShotOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMDefCow;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (CowRockShotOn && MissionSet[i] == MissionTypes.RockCowShot){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){
						CowRockShotOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMRockCow;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (CowBombShotOn && MissionSet[i] == MissionTypes.BombCowShot){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){
						CowBombShotOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMBombCow;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (PigShotOn && MissionSet[i] == MissionTypes.PigShot){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){
						PigShotOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMPig;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (SheepShotOn && MissionSet[i] == MissionTypes.SheepShot){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){
						SheepShotOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMSheepHit;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (LampShotOn && MissionSet[i] == MissionTypes.LampShot){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){
						LampShotOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMLampHit;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (DrivenOverOn && MissionSet[i] == MissionTypes.DrivenOver){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){
						DrivenOverOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMDrivenOver;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (SkipMissionOn && MissionSet[i] == MissionTypes.SkipMission){
						RepeatCount	=	0;																				//Skip mission bypasses the other questions
						CurrenMissionSetProgress[i] = RepeatCount;
				}
				else if (CharBoughtOn && MissionSet[i] == MissionTypes.CharacterBuy){
					// CharacterBuy also clears once GMCharBought reaches 7, whatever the start
					// point and target are.
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i] || GameMemory.GMCharBought >= 7){
						CharBoughtOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMCharBought;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (WagonBuyOn && MissionSet[i] == MissionTypes.BuyWagon){
					// BuyWagon likewise clears once GMBuyWagon reaches 3.
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i] || GameMemory.GMBuyWagon >= 3){
						WagonBuyOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMBuyWagon;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (UpgradeCashCowOn && MissionSet[i] == MissionTypes.CashCowUpgrade){
					if (AmountNeeded[i] <= CurrenMissionSetProgress[i]){													//As cashcowupgrade always begins at 0, we don't need start point here
						UpgradeCashCowOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.CashCowUpgradeLevel;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (UpgradeRockCowOn && MissionSet[i] == MissionTypes.RockCowUpgrade){
					if (AmountNeeded[i] <= CurrenMissionSetProgress[i]){													//As cashcowupgrade always begins at 0, we don't need start point here
						UpgradeRockCowOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.RocketCowUpgradeLevel;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (UpgradeBomBCowOn && MissionSet[i] == MissionTypes.BombCowUpgrade){
					if (AmountNeeded[i] <= CurrenMissionSetProgress[i]){													//As cashcowupgrade always begins at 0, we don't need start point here
						UpgradeBomBCowOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.ExplosionCowUpgradeLevel;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (MetalTopple1RunOn && MissionSet[i] == MissionTypes.MetalTopple1Run){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){					//if the set amount is reached
						MetalTopple1RunOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMMTop1Run;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (WoodTopple1RunOn && MissionSet[i] == MissionTypes.WoodTopple1Run){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){					//if the set amount is reached
						WoodTopple1RunOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMWTop1Run;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (BlocksTopple1RunOn && MissionSet[i] == MissionTypes.BlocksTopple1Run){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){					//if the set amount is reached
						BlocksTopple1RunOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMBTop1Run;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (OneShotWinOn && MissionSet[i] == MissionTypes.OneShotWin){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){					//if the set amount is reached
						OneShotWinOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMOneShot;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (PowerShotUsedOn && MissionSet[i] == MissionTypes.PowerShotUsed){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){					//if the set amount is reached
						PowerShotUsedOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMPowerAmmoUsed;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (Cow1RunOn && MissionSet[i] == MissionTypes.CowsShot1Run){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){					//if the set amount is reached
						Cow1RunOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMCow1Run;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (CowBomb1RunOn && MissionSet[i] == MissionTypes.BombCow1Run){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){					//if the set amount is reached
						CowBomb1RunOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMBombCow1Run;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (CowDef1RunOn && MissionSet[i] == MissionTypes.CashCow1Run){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){					//if the set amount is reached
						CowDef1RunOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMDefCow1Run;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (CowRock1RunOn && MissionSet[i] == MissionTypes.RockCow1Run){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){					//if the set amount is reached
						CowRock1RunOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMRockCow1Run;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (DrivenOver1RunOn && MissionSet[i] == MissionTypes.DriveOver1Run){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){					//if the set amount is reached
						DrivenOver1RunOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMDrivenOver1Run;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (PickUpAllOn && MissionSet[i] == MissionTypes.PickUpALL){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){					//if the set amount is reached
						PickUpAllOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMPickupAll;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (PickUpGPOn && MissionSet[i] == MissionTypes.PickUpGoldPile){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){					//if the set amount is reached
						PickUpGPOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMPickupGP;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (PickUpPSOn && MissionSet[i] == MissionTypes.PickUpPowerShot){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){					//if the set amount is reached
						PickUpPSOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMPickupPS;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (PickUp1RunOn && MissionSet[i] == MissionTypes.PickUpALL1Run){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){					//if the set amount is reached
						PickUp1RunOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMPickup1Run;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (PickUpGP1RunOn && MissionSet[i] == MissionTypes.PickUpGoldPile1Run){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){					//if the set amount is reached
						PickUpGP1RunOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMPickupGP1Run;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (PickUpPS1RunOn && MissionSet[i] == MissionTypes.PickUpPowerShot1Run){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){					//if the set amount is reached
						PickUpPS1RunOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMPickupPS1Run;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (GoldUsedOn && MissionSet[i] == MissionTypes.GoldUsed){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){					//if the set amount is reached
						GoldUsedOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMGoldUsed;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (DailyCompOn && MissionSet[i] == MissionTypes.CompleteDaily){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){					//if the set amount is reached
						DailyCompOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMDailyComp;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (TractorShotOn && MissionSet[i] == MissionTypes.TractorHit){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){					//if the set amount is reached
						TractorShotOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMTractor;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (FaceBOn && MissionSet[i] == MissionTypes.FacebookUsed){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){					//if the set amount is reached
						FaceBOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						// Progress becomes 1 when FacebookAndroid reports a valid session or
						// HasFaceBookAllowed is 1, and 0 otherwise; with a start of 0, any target
						// of 1 or less is met on the next pass.
						if (FacebookAndroid.isSessionValid() || GameMemory.HasFaceBookAllowed == 1){
							RepeatCount	=	1;															//otherwise, alter the progression
						}
						else{
							RepeatCount = 0;
						}
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (RocketCowPlayerOn && MissionSet[i] == MissionTypes.RockCowPlayer){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){					//if the set amount is reached
						RocketCowPlayerOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMRockCowPlayer;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				else if (RocketCowSheepOn && MissionSet[i] == MissionTypes.RockCowSheep){
					if (CurrentMissionSetStartPoint[i] + AmountNeeded[i] <= CurrenMissionSetProgress[i]){					//if the set amount is reached
						RocketCowSheepOn = false;																			//to make sure we don't unlock the next mission while being in the process
						CurrenMissionSetProgress[i] = CurrentMissionSetStartPoint[i] + AmountNeeded[i];					//make the score 100%, not 101% for instance.
						MissionCleared (i);
					}
					else{
						RepeatCount	=	GameMemory.GMRockCowSheep;															//otherwise, alter the progression
						CurrenMissionSetProgress[i] = RepeatCount;
					}
				}
				
				// Runs for every slot on every pass, whichever branch ran, so GameMemory receives
				// the latest stored progress, including the pinned value after a clear.
				GameMemory.SaveMissionProgress(i, CurrenMissionSetProgress[i]);

		}
	}
	
	/// <summary>
	/// Paid completion of slot 0: charges coins, then claims the slot as if it were done. Price =
	/// Prices.Sskipmissioncost × CurrentMissionBonus × StarsByMis1; for example bonus 2 and 3 stars
	/// cost six times the base skip price. Nothing happens while GUIMaster.ReadyToClickAgain is
	/// false.
	/// </summary>
	void SkipClaimMission1(){
		if (GameMemory.ReadCoin() >= Prices.Sskipmissioncost * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis1 && GUIMaster.ReadyToClickAgain){
			// The skip-star sound plays only when the claim leaves CurrentStars below 5; for
			// example 2 current stars plus 3 gives 5, so no sound plays.
			if (GameMemory.CurrentStars + GameMemory.StarsByMis1 < 5){
				SoundMusic.PlayEffect(SoundMusic.EffectType.SkipStar);
			}
			GameMemory.UseCoinSilent(Prices.Sskipmissioncost * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis1);
			
			// Reports the purchase to analytics as a successful gold-coin spend.
			Playscape.Analytics.Report.Instance.ReportWalletOperation( Playscape.Analytics.Report.WalletOperation.Spend , "Purchase", "none", 500 * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis1, "Gold Coins", "End Game Menu", "none", "0", "Skip mission", Playscape.Analytics.Report.WalletResult.Success, string.Empty);

			// Marks slot 0 as skipped with coins; it is set before ClaimMission1, so the flag is
			// already up while the slot is refilled.
			Mish1SSed = true;
			ClaimMission1();
		}
		
		else if (GameMemory.ReadCoin() < Prices.Sskipmissioncost * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis1 && GUIMaster.ReadyToClickAgain){ 
			// With too few coins, the shortfall prompt gets the same price and nothing is charged.
			MasterMenu.HasTooFewCoins(Prices.Sskipmissioncost * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis1);
		}
	}
	
	/// <summary>
	/// Same as SkipClaimMission1 for slot 1, priced with StarsByMis2 and ending in ClaimMission2.
	/// </summary>
	void SkipClaimMission2(){
		if (GameMemory.ReadCoin() >= Prices.Sskipmissioncost * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis2 && GUIMaster.ReadyToClickAgain){
			if (GameMemory.CurrentStars + GameMemory.StarsByMis2 < 5){
				SoundMusic.PlayEffect(SoundMusic.EffectType.SkipStar);
			}
			GameMemory.UseCoinSilent(Prices.Sskipmissioncost * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis2);
			
			Playscape.Analytics.Report.Instance.ReportWalletOperation( Playscape.Analytics.Report.WalletOperation.Spend , "Purchase", "none", 500 * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis2, "Gold Coins", "End Game Menu", "none", "0", "Skip mission", Playscape.Analytics.Report.WalletResult.Success, string.Empty);

			Mish2SSed = true;
			ClaimMission2();
		}
		
		else if (GameMemory.ReadCoin() < Prices.Sskipmissioncost * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis2 && GUIMaster.ReadyToClickAgain){ 
			MasterMenu.HasTooFewCoins(Prices.Sskipmissioncost * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis2);
		}
	}
	
	/// <summary>
	/// Same as SkipClaimMission1 for slot 2, priced with StarsByMis3 and ending in ClaimMission3.
	/// </summary>
	void SkipClaimMission3(){
		if (GameMemory.ReadCoin() >= Prices.Sskipmissioncost * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis3 && GUIMaster.ReadyToClickAgain){
			if (GameMemory.CurrentStars + GameMemory.StarsByMis3 < 5){
				SoundMusic.PlayEffect(SoundMusic.EffectType.SkipStar);
			}
			GameMemory.UseCoinSilent(Prices.Sskipmissioncost * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis3);
			
			Playscape.Analytics.Report.Instance.ReportWalletOperation( Playscape.Analytics.Report.WalletOperation.Spend , "Purchase", "none", 500 * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis3, "Gold Coins", "End Game Menu", "none", "0", "Skip mission", Playscape.Analytics.Report.WalletResult.Success, string.Empty);

			Mish3SSed = true;
			ClaimMission3();
		}
		
		else if (GameMemory.ReadCoin() < Prices.Sskipmissioncost * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis3 && GUIMaster.ReadyToClickAgain){ 
			MasterMenu.HasTooFewCoins(Prices.Sskipmissioncost * GameMemory.CurrentMissionBonus * GameMemory.StarsByMis3);
		}
	}
	
	/// <summary>
	/// Claims slot 0: refreshes all slots, grants StarsByMis1 and refills the slot through
	/// populate. It makes no completion test of its own; any path that calls it grants the stars,
	/// which is how the paid skip works.
	/// </summary>
	void ClaimMission1(){
		if (GUIMaster.ReadyToClickAgain){
			// Running MissionCheck first stores current progress for all slots before this slot is
			// replaced.
			MissionCheck();
			StarsByLastMish = GameMemory.StarsByMis1;
			// StarsByMis1 is read before populate overwrites it with the new mission's stars, so
			// the reward is the old mission's.
			GameMemory.StarAdvance(GameMemory.StarsByMis1);

			populate(0);
		}
	}
	
	/// <summary>
	/// Same steps as ClaimMission1 for slot 1.
	/// </summary>
	void ClaimMission2(){
		
		if (GUIMaster.ReadyToClickAgain){
			MissionCheck();
			StarsByLastMish = GameMemory.StarsByMis2;
			GameMemory.StarAdvance(GameMemory.StarsByMis2);

			populate(1);
		}
	}
	
	/// <summary>
	/// Same steps as ClaimMission1 for slot 2.
	/// </summary>
	void ClaimMission3(){
		if (GUIMaster.ReadyToClickAgain){
			MissionCheck();

			StarsByLastMish = GameMemory.StarsByMis3;
			GameMemory.StarAdvance(GameMemory.StarsByMis3);

			populate(2);
		}
	}
	
	/// <summary>
	/// Handles a slot whose target was met: records it in GameMemory, queues the mission notice
	/// unless the tutorial is on, then runs MissionCheck again. The nested check can clear another
	/// slot at once; the recursion stays bounded because each branch turns its flag off before
	/// calling here.
	/// </summary>
	void MissionCleared(int num){
		
		
		GameMemory.CompletedMission(num);
		
		// Notices are queued only when TUTORIALENABLED is 0; AddMission(num) is called before
		// notice 5 is queued.
		if (GameMemory.TUTORIALENABLED == 0){
			SNot.AddMission(num);
			SNot.AddNoticeToQueue(5);

		}
		MissionCheck();
 	}
	
	/// <summary>
	/// Returns the live array, not a copy, so writes by a caller change the tracked progress and
	/// what the next save stores.
	/// </summary>
	public static int[] GetProgress(){	
		
		return CurrenMissionSetProgress;
	}
	
	/// <summary>
	/// Live start-point array, shared the same way as GetProgress.
	/// </summary>
	public static int[] GetStartPoints(){
		return CurrentMissionSetStartPoint;
	}
	
	/// <summary>
	/// Live slot list shared with MissionCheck and the setup methods.
	/// </summary>
	public static List <MissionTypes> GetMissions(){
		return MissionSet;
	}
	
	/// <summary>
	/// Restores slot num (0 to 2) from saved GameMemory values: creates the slot if needed, sets
	/// its type, reloads all three slots' progress, start points and targets, and sets texts and
	/// flag for this slot only. Unlike SetMissions it keeps the saved start point and increments no
	/// issue counter, so reloading a game does not make later targets larger.
	/// </summary>
	public static void CurrentMissionSet(int num){
		if (num == 0){
			MissionTypes MissionTypT = GameMemory.Mission1Type;
			
			// Adds exactly one element when the list is no longer than num, so slots must be
			// restored in order 0, 1, 2; out of order, the index below is past the end of the
			// list.
			if (MissionSet.Count <= 0){
				MissionSet.Add(MissionTypT);
				MissionTexts.Add(string.Empty);
				MissionDescripText.Add(string.Empty);
			}
			
			MissionSet [num] = MissionTypT;
		}
		else if (num == 1){
			MissionTypes MissionTypT = GameMemory.Mission2Type;
			if (MissionSet.Count <= 1){
				MissionSet.Add(MissionTypT);
				MissionTexts.Add(string.Empty);
				MissionDescripText.Add(string.Empty);
			}

			MissionSet [num] = MissionTypT;
		}
		// Tested with a separate if, but num 0 or 1 never equals 2, so only one block runs per
		// call.
		if (num == 2){
			MissionTypes MissionTypT = GameMemory.Mission3Type;
			
			if (MissionSet.Count <= 2){
				MissionSet.Add(MissionTypT);
				MissionTexts.Add(string.Empty);
				MissionDescripText.Add(string.Empty);
			}

			MissionSet [num] = MissionTypT;

		}
		
		// All three slots are reloaded on each call, so after slot 2 is restored every array
		// matches GameMemory even though slots 0 and 1 were restored earlier.
		CurrenMissionSetProgress[0]  = GameMemory.MissionProgress1;
		CurrenMissionSetProgress[1]  = GameMemory.MissionProgress2;
		CurrenMissionSetProgress[2]  = GameMemory.MissionProgress3;
		
		CurrentMissionSetStartPoint[0]  = GameMemory.MissionStartPoint1;
		CurrentMissionSetStartPoint[1]  = GameMemory.MissionStartPoint2;
		CurrentMissionSetStartPoint[2]  = GameMemory.MissionStartPoint3;
		
		AmountNeeded[0]    = GameMemory.MissionANeeded1;
		AmountNeeded[1]    = GameMemory.MissionANeeded2;
		AmountNeeded[2]    = GameMemory.MissionANeeded3;

		// Single-iteration loop over slot num only.
		for (int i= num; i<num +1; i++){
			if (MissionSet[i] == MissionTypes.WoodToppled) {
				MissionTexts[i]  =  SWoodToppleHeader;
				MissionDescripText[i]  =  SWoodToppleDescription;
				// Flags are switched on only for slots whose MSComp entry is 0; a slot saved as
				// completed gets its texts but not its flag here.
				if (GameMemory.MSComp[i] == 0){	
					WoodCountOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.MetalToppled) {
				MissionTexts[i]  =  SMetalToppledHeader;
				MissionDescripText[i]  =  SMetalToppleDescription;
				if (GameMemory.MSComp[i] == 0){	
					MetalCountOn = true;
				}
			}
			else if (MissionSet[i] == MissionTypes.BlocksToppled) {
				MissionTexts[i]  =  SBlocksToppledHeader;
				MissionDescripText[i]  =  SBlocksToppledDescription;
				if (GameMemory.MSComp[i] == 0){
					BlocksTOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.ShotsFired) {
				MissionTexts[i]  =  SShotsFiredHeader;
				MissionDescripText[i] = SShotsFiredDescription;
				if (GameMemory.MSComp[i] == 0){
					ShotsFiredOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.RoundsCompleted) {
				MissionTexts[i]  =  SRoundsCompletedHeader;
				MissionDescripText[i] = SRoundsCompleteDescription;
				if (GameMemory.MSComp[i] == 0){
					RoundsCompletedOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.GoldCollected) {
				MissionTexts[i]  =  SGoldCollectedHeader;
				MissionDescripText[i]  =  SGoldCollecterDescription;
				if (GameMemory.MSComp[i] == 0){
					GoldCollectedOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.PointsScored) {
				MissionTexts[i]  =  SPointsScoreHeader;
				MissionDescripText[i]  =  SPointsScoreDescription;
				if (GameMemory.MSComp[i] == 0){
					PointsScoredOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.GoldUsed) {
				MissionTexts[i]  =  SGoldUsedHeader;
				MissionDescripText[i] = SGoldUsedDescription;
				if (GameMemory.MSComp[i] == 0){
					GoldUsedOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.MetalAwayUsed) {
				MissionTexts[i]  =  SZapperHeader;
				MissionDescripText[i] = SZapperDescription;
				if (GameMemory.MSComp[i] == 0){
					MetalAwayUsedOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.BallPouchUsed) {
				MissionTexts[i]  =  SAmmoCrateHeader;
				MissionDescripText[i] = SAmmoCrateDescription;
				if (GameMemory.MSComp[i] == 0){
					BallPouchOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.AmountDriven) {
				MissionTexts[i]  =  SDistanceDrivenHeader;
				MissionDescripText[i] = SDistanceDrivenDescription;
				if (GameMemory.MSComp[i] == 0){
					AmoutDrivenOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.CowsShot) {
				MissionTexts[i]  =  SCowsShotHeader;
				MissionDescripText[i] = SCowsShotDescription;
				if (GameMemory.MSComp[i] == 0){
					CowsShotOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.CashCowShot) {
				MissionTexts[i]  =  SCashCowShotHeader;
				MissionDescripText[i] = SCashCowShotDescription;
				if (GameMemory.MSComp[i] == 0){
					CowDefShotOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.RockCowShot) {
				MissionTexts[i]  =  SRockCowShotHeader;
				MissionDescripText[i] = SRockCowDescription;
				if (GameMemory.MSComp[i] == 0){
					CowRockShotOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.BombCowShot) {
				MissionTexts[i]  =  SBombCowShotHeader;
				MissionDescripText[i] = SBombCowShotDescription;
				if (GameMemory.MSComp[i] == 0){
					CowBombShotOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.PigShot) {
				MissionTexts[i]  =  SPigShotHeader;
				MissionDescripText[i] = SPigShotDescription;
				if (GameMemory.MSComp[i] == 0){
					PigShotOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.SheepShot) {
				MissionTexts[i]  =  SSheepShotHeader;
				MissionDescripText[i] = SSheepShotDescription;
				if (GameMemory.MSComp[i] == 0){
					SheepShotOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.LampShot) {
				MissionTexts[i]  =  SLampShotHeader;
				MissionDescripText[i] = SLampShotDescription;
				if (GameMemory.MSComp[i] == 0){
					LampShotOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.DrivenOver) {
				MissionTexts[i]  =  SDrivenOverHeader;
				MissionDescripText[i]  =  SDrivenOverDescription;
				if (GameMemory.MSComp[i] == 0){
					DrivenOverOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.SkipMission) {
				MissionTexts[i]  =  SSkipMissionHeader;
				MissionDescripText[i] = SSkipMissionDescription;
				if (GameMemory.MSComp[i] == 0){
					SkipMissionOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.CharacterBuy) {
				MissionTexts[i]  =  SCharBoughtHeader;
				MissionDescripText[i] = SCharBoughtDescription;
				if (GameMemory.MSComp[i] == 0){
					CharBoughtOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.BuyWagon) {
				MissionTexts[i]  =  SWagonBuyHead;
				MissionDescripText[i] = SWagonBuyDescription;
				if (GameMemory.MSComp[i] == 0){
					WagonBuyOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.CashCowUpgrade) {
				MissionTexts[i]  =  ScashcowUpgradeHeader;
				MissionDescripText[i] = ScashcowUpgradeDescription;
				if (GameMemory.MSComp[i] == 0){
					UpgradeCashCowOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.RockCowUpgrade) {
				MissionTexts[i]  =  SrockcowUpgradeHeader;
				MissionDescripText[i] = SrockcowUpgradeDescription;
				if (GameMemory.MSComp[i] == 0){
					UpgradeRockCowOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.BombCowUpgrade) {
				MissionTexts[i]  =  SbombcowUpgradeHeader;
				MissionDescripText[i] = SbombcowUpgradeDescription;
				if (GameMemory.MSComp[i] == 0){
					UpgradeBomBCowOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.BlocksTopple1Run) {
				MissionTexts[i]  =  SBlocksTopple1RunOnHeader;
				MissionDescripText[i] = SBlocksTopple1RunOnDescription;
				if (GameMemory.MSComp[i] == 0){
					BlocksTopple1RunOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.WoodTopple1Run) {
				MissionTexts[i]  =  SWoodTopple1RunOnHeader;
				MissionDescripText[i] = SWoodTopple1RunOnDescription;
				if (GameMemory.MSComp[i] == 0){
					WoodTopple1RunOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.MetalTopple1Run) {
				MissionTexts[i]  =  SMetalTopple1RunOnHeader;
				MissionDescripText[i] = SMetalTopple1RunOnDescription;
				if (GameMemory.MSComp[i] == 0){
					MetalTopple1RunOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.OneShotWin) {
				MissionTexts[i]  =  SOneShotWinOnHeader;
				MissionDescripText[i] = SOneShotWinOnDescription;
				if (GameMemory.MSComp[i] == 0){
					OneShotWinOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.PowerShotUsed) {
				MissionTexts[i]  =  SPowerShotUsedOnHeader;
				MissionDescripText[i] = SPowerShotUsedOnDescription;
				if (GameMemory.MSComp[i] == 0){
					PowerShotUsedOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.CowsShot1Run) {
				MissionTexts[i]  =  SCow1RunHeader;
				MissionDescripText[i] = SCow1RunDescription;
				if (GameMemory.MSComp[i] == 0){
					Cow1RunOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.CashCow1Run) {
				MissionTexts[i]  =  SCashCow1RunHeader;
				MissionDescripText[i] = SCashCow1RunDescription;
				if (GameMemory.MSComp[i] == 0){
					CowDef1RunOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.BombCow1Run) {
				MissionTexts[i]  =  SBombCow1RunHeader;
				MissionDescripText[i] = SBombCow1RunDescription;
				if (GameMemory.MSComp[i] == 0){
					CowBomb1RunOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.RockCow1Run) {
				MissionTexts[i]  =  SRockCow1RunHeader;
				MissionDescripText[i] = SRockCow1RunDescription;
				if (GameMemory.MSComp[i] == 0){
					CowRock1RunOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.DriveOver1Run) {
				MissionTexts[i]  =  SDriven1RunHeader;
				MissionDescripText[i] = SDriven1RunDescription;
				if (GameMemory.MSComp[i] == 0){
					DrivenOver1RunOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.PickUpALL) {
				MissionTexts[i]  =  SPickUpAllHeader;
				MissionDescripText[i] = SPickUpAllDescription;
				if (GameMemory.MSComp[i] == 0){
					PickUpAllOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.PickUpGoldPile) {
				MissionTexts[i]  =  SPickUpGoldHeader;
				MissionDescripText[i] = SPickUpGoldDescription;
				if (GameMemory.MSComp[i] == 0){
					PickUpGPOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.PickUpPowerShot) {
				MissionTexts[i]  =  SPickUpPowerHeader;
				MissionDescripText[i] = SPickUpPowerDescription;
				if (GameMemory.MSComp[i] == 0){
					PickUpPSOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.PickUpALL1Run) {
				MissionTexts[i]  =  SPickUp1RunHeader;
				MissionDescripText[i] = SPickUp1RunDescription;
				if (GameMemory.MSComp[i] == 0){
					PickUp1RunOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.PickUpGoldPile1Run) {
				MissionTexts[i]  =  SPickUpGP1RunHeader;
				MissionDescripText[i] = SPickUpGP1RunDescription;
				if (GameMemory.MSComp[i] == 0){
					PickUpGP1RunOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.PickUpPowerShot1Run) {
				MissionTexts[i]  =  SPickUpPS1RunHeader;
				MissionDescripText[i] = SPickUpPS1RunDescription;
				if (GameMemory.MSComp[i] == 0){
					PickUpPS1RunOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.CompleteDaily) {
				MissionTexts[i]  =  SDailyCompHeader;
				MissionDescripText[i] = SDailyCompDescription;
				if (GameMemory.MSComp[i] == 0){
					DailyCompOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.TractorHit) {
				MissionTexts[i]  =  STractorShotHead;
				MissionDescripText[i] = STractorShotDescription;
				if (GameMemory.MSComp[i] == 0){
					TractorShotOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.FacebookUsed) {
				MissionTexts[i]  =  SFacebookHeader;
				MissionDescripText[i] = SFacebookDescription;
				if (GameMemory.MSComp[i] == 0){
					FaceBOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.RockCowPlayer) {
				MissionTexts[i]  =  SRockCPHeader;
				MissionDescripText[i] = SRockCPDescription;
				if (GameMemory.MSComp[i] == 0){
					RocketCowPlayerOn = true;
				}
			}
			
			else if (MissionSet[i] == MissionTypes.RockCowSheep) {
				MissionTexts[i]  =  SRockCSHeader;
				MissionDescripText[i] = SRockCSDescription;
				if (GameMemory.MSComp[i] == 0){
					RocketCowSheepOn = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Play order for the current league: each value is a row index into SCurrentMissionLeague,
	/// rebuilt by populate from GameMemory's L4M fields and read at GameMemory.MissionCount.
	/// </summary>
	public static List<int> MishL = new List<int>();
	
	/// <summary>
	/// True while SetMissions runs; MissionCheck returns at once while it is set.
	/// </summary>
	static bool SettingNewMission;
	
	/// <summary>
	/// Sets up slot num (0 to 2) as a freshly issued mission: creates the slot if needed, takes its
	/// type and target from GameMemory, sets texts and flag, records the current counter as start
	/// point and progress, and increments that type's issue counter. It then pushes start point,
	/// stars and progress to GameMemory and saves the counters.
	/// </summary>
	public static void SetMissions (int num)
	{
		
		// Raised before any slot state changes and lowered only at the end, so a MissionCheck
		// entered meanwhile skips its pass.
		SettingNewMission = true;
		
		GameMemory.ResetMissions(num);
		
		if (num == 0){
			MissionTypes MissionTypT = GameMemory.Mission1Type;
			
			// Same growth rule as CurrentMissionSet: slots must be created in order 0, 1, 2.
			if (MissionSet.Count <= 0){
				MissionSet.Add(MissionTypT);
				MissionTexts.Add(string.Empty);
				MissionDescripText.Add(string.Empty);
			}
			
			MissionSet [num] = MissionTypT;
			
		}
		else if (num == 1){
			MissionTypes MissionTypT = GameMemory.Mission2Type;
			if (MissionSet.Count <= 1){
				MissionSet.Add(MissionTypT);
				MissionTexts.Add(string.Empty);
				MissionDescripText.Add(string.Empty);
			}

			MissionSet [num] = MissionTypT;
		
		}
		if (num == 2){
			MissionTypes MissionTypT = GameMemory.Mission3Type;
			
			if (MissionSet.Count <= 2){
				MissionSet.Add(MissionTypT);
				MissionTexts.Add(string.Empty);
				MissionDescripText.Add(string.Empty);
			}

			MissionSet [num] = MissionTypT;
			
		}
		
		// All three targets are refreshed, which picks up the value populate just stored for this
		// slot.
		AmountNeeded[0]    = GameMemory.MissionANeeded1;
		AmountNeeded[1]    = GameMemory.MissionANeeded2;
		AmountNeeded[2]    = GameMemory.MissionANeeded3;
		
		// Single iteration for slot num. Each branch sets progress equal to the start point, so
		// the slot opens with zero gain.
		for (int i= (0 + num); i<(num +1); i++){
			if (MissionSet[i] == MissionTypes.WoodToppled) {
				MissionTexts[i]  =  SWoodToppleHeader;
				MissionDescripText[i]  =  SWoodToppleDescription;
				WoodCountOn = true;
				
				// Lifetime missions measure from the counter's present value. Example:
				// GMWoodToppled 340 and a target of 25 give start 340, and MissionCheck clears the
				// slot once progress reaches 365.
				CurrentMissionSetStartPoint[i] = GameMemory.GMWoodToppled ;
				CurrenMissionSetProgress[i] = GameMemory.GMWoodToppled ;
				
				// Counts issues of this type; populate multiplies it by the row's Increment,
				// capped at MaxLevel, for the next target of this type.
				GameMemory.SWT +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.MetalToppled) {
				MissionTexts[i]  =  SMetalToppledHeader;
				MissionDescripText[i]  =  SMetalToppleDescription;
				MetalCountOn = true;
				
				CurrentMissionSetStartPoint[i] = GameMemory.GMMetalToppled ;
				CurrenMissionSetProgress[i] = GameMemory.GMMetalToppled ;
				
				GameMemory.SMT +=1;
			}
			else if (MissionSet[i] == MissionTypes.BlocksToppled) {
				MissionTexts[i]  =  SBlocksToppledHeader;
				MissionDescripText[i]  =  SBlocksToppledDescription;
				BlocksTOn = true;
				
				CurrentMissionSetStartPoint[i] = GameMemory.GMBlocksToppled ;
				CurrenMissionSetProgress[i] = GameMemory.GMBlocksToppled ;
				
				GameMemory.SBT +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.ShotsFired) {
				MissionTexts[i]  =  SShotsFiredHeader;
				MissionDescripText[i] = SShotsFiredDescription;
				ShotsFiredOn = true;
				
				CurrentMissionSetStartPoint[i] = GameMemory.GMShotsFired;
				CurrenMissionSetProgress[i] = GameMemory.GMShotsFired;
				
				GameMemory.SSF +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.RoundsCompleted) {
				MissionTexts[i] = SRoundsCompletedHeader;
				MissionDescripText[i]  =  SRoundsCompleteDescription;
				RoundsCompletedOn = true;
				
				// Rounds are read from the current run, so start and progress begin at 0.
				CurrentMissionSetStartPoint[i] = 0;
				CurrenMissionSetProgress[i] = 0;
				
				GameMemory.SRC +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.GoldCollected) {
				MissionTexts[i]  =  SGoldCollectedHeader;
				MissionDescripText[i]  =  SGoldCollecterDescription;
				GoldCollectedOn = true;
				CurrentMissionSetStartPoint[i] = GameMemory.GMGoldCollected;
				CurrenMissionSetProgress[i] = GameMemory.GMGoldCollected;
				GameMemory.SGC +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.PointsScored) {
				MissionTexts[i]  =  SPointsScoreHeader;
				MissionDescripText[i]  =  SPointsScoreDescription;
				PointsScoredOn = true;
				GameMemory.GMPointsScore = GameMemory.CurrentScore;
				
				// PointsScored progress is the live CurrentScore, so the start stays 0 and the
				// target from populate is an absolute score.
				CurrentMissionSetStartPoint[i] = 0;
				CurrenMissionSetProgress[i] = 0;
				GameMemory.SPS +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.GoldUsed) {
				MissionTexts[i]  =  SGoldUsedHeader;
				MissionDescripText[i] = SGoldUsedDescription;
				GoldUsedOn = true;
				
				CurrentMissionSetStartPoint[i] = GameMemory.GMGoldUsed;
				CurrenMissionSetProgress[i] = GameMemory.GMGoldUsed;
				GameMemory.SGU +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.MetalAwayUsed) {
				MissionTexts[i]  =  SZapperHeader;
				MissionDescripText[i] = SZapperDescription;
				MetalAwayUsedOn = true;
				
				CurrentMissionSetStartPoint[i] = GameMemory.GMMetalAwayUsed ;
				CurrenMissionSetProgress[i] = GameMemory.GMMetalAwayUsed ;
				GameMemory.SMAU +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.BallPouchUsed) {
				MissionTexts[i]  =  SAmmoCrateHeader;
				MissionDescripText[i] = SAmmoCrateDescription;
				BallPouchOn = true;
				
				CurrentMissionSetStartPoint[i] = GameMemory.GMBallPouchUsed ;
				CurrenMissionSetProgress[i] = GameMemory.GMBallPouchUsed ;
				GameMemory.SBPU +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.AmountDriven) {
				MissionTexts[i]  =  SDistanceDrivenHeader;
				MissionDescripText[i] = SDistanceDrivenDescription;
				AmoutDrivenOn = true;
				// A counter of 0 or less starts at 0, matching MissionCheck, which also reports 0
				// until the counter is positive.
				if (GameMemory.GMAmoutDriven > 0){
					CurrentMissionSetStartPoint[i] = GameMemory.GMAmoutDriven;
					CurrenMissionSetProgress[i] = GameMemory.GMAmoutDriven;
				}
				else{
					CurrentMissionSetStartPoint[i] = 0;
					CurrenMissionSetProgress[i] = 0;
				}
				
				GameMemory.SAD +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.CowsShot) {
				MissionTexts[i]  =  SCowsShotHeader;
				MissionDescripText[i] = SCowsShotDescription;
				CowsShotOn = true;
				
				CurrentMissionSetStartPoint[i] = GameMemory.GMCowsShot ;
				CurrenMissionSetProgress[i] = GameMemory.GMCowsShot ;
				GameMemory.SCS +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.CashCowShot && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SCashCowShotHeader;
				MissionDescripText[i] = SCashCowShotDescription;
				CowDefShotOn = true;
				
				CurrentMissionSetStartPoint[i] = GameMemory.GMDefCow ;
				CurrenMissionSetProgress[i] = GameMemory.GMDefCow ;
				
				GameMemory.SCDT +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.RockCowShot && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SRockCowShotHeader;
				MissionDescripText[i] = SRockCowDescription;
				CowRockShotOn = true;
				
				CurrentMissionSetStartPoint[i] = GameMemory.GMRockCow;
				CurrenMissionSetProgress[i] = GameMemory.GMRockCow;
				
				GameMemory.SCRT +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.BombCowShot && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SBombCowShotHeader;
				MissionDescripText[i] = SBombCowShotDescription;
				CowBombShotOn = true;
				
				CurrentMissionSetStartPoint[i] = GameMemory.GMBombCow ;
				CurrenMissionSetProgress[i] = GameMemory.GMBombCow ;
				GameMemory.SCBT +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.PigShot && GameMemory.MSComp[i] == 0) {
				MissionTexts[i]  =  SPigShotHeader;
				MissionDescripText[i] = SPigShotDescription;
				PigShotOn = true;
				
				CurrentMissionSetStartPoint[i] = GameMemory.GMPig ;
				CurrenMissionSetProgress[i] = GameMemory.GMPig ;
				GameMemory.SPT +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.SheepShot && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SSheepShotHeader;
				MissionDescripText[i] = SSheepShotDescription;
				SheepShotOn = true;
				
				CurrentMissionSetStartPoint[i] =  GameMemory.GMSheepHit;
				CurrenMissionSetProgress[i] =  GameMemory.GMSheepHit;
				
				GameMemory.SSS +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.LampShot && GameMemory.MSComp[i] == 0) {
				MissionTexts[i]  =  SLampShotHeader;
				MissionDescripText[i] = SLampShotDescription;
				LampShotOn = true;
				
				CurrentMissionSetStartPoint[i] = GameMemory.GMLampHit ;
				CurrenMissionSetProgress[i] = GameMemory.GMLampHit ;
				// Once SLS is above 0, populate rejects LampShot rows; SheepShot, SkipMission and
				// TractorHit work the same way with their own counters.
				GameMemory.SLS +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.DrivenOver && GameMemory.MSComp[i] == 0) {				
				MissionTexts[i]  =  SDrivenOverHeader;
				MissionDescripText[i] = SDrivenOverDescription;
				DrivenOverOn = true;
				
				CurrentMissionSetStartPoint[i] = GameMemory.GMDrivenOver ;
				CurrenMissionSetProgress[i] = GameMemory.GMDrivenOver ;
				GameMemory.SDO +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.SkipMission && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SSkipMissionHeader;
				MissionDescripText[i] = SSkipMissionDescription;
				SkipMissionOn = true;
				
				// SkipMission starts at 0, and MissionCheck keeps it there.
				CurrentMissionSetStartPoint[i] = 0;
				CurrenMissionSetProgress[i] = 0;
				GameMemory.SSM +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.CharacterBuy && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SCharBoughtHeader;
				MissionDescripText[i] = SCharBoughtDescription;
				CharBoughtOn = true;
				
				CurrentMissionSetStartPoint[i] = GameMemory.GMCharBought ;
				CurrenMissionSetProgress[i] = GameMemory.GMCharBought ;
				GameMemory.SCB +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.BuyWagon && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SWagonBuyHead;
				MissionDescripText[i] = SWagonBuyDescription;
				WagonBuyOn = true;
				
				CurrentMissionSetStartPoint[i] = GameMemory.GMBuyWagon ;
				CurrenMissionSetProgress[i] = GameMemory.GMBuyWagon ;
				// Issue count for wagon missions; populate does not read it, so BuyWagon targets
				// stay at the table base.
				GameMemory.SBW +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.CashCowUpgrade && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  ScashcowUpgradeHeader;
				MissionDescripText[i] = ScashcowUpgradeDescription;
				UpgradeCashCowOn = true;
				
				// Upgrade missions start at 0 because MissionCheck compares the raw upgrade level
				// with the target.
				CurrentMissionSetStartPoint[i] = 0;
				CurrenMissionSetProgress[i] = 0;
				
				GameMemory.SCCU +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.RockCowUpgrade && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SrockcowUpgradeHeader;
				MissionDescripText[i] = SrockcowUpgradeDescription;
				UpgradeRockCowOn = true;
				
				CurrentMissionSetStartPoint[i] = 0;
				CurrenMissionSetProgress[i] = 0;
				
				GameMemory.SRCU +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.BombCowUpgrade && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SbombcowUpgradeHeader;
				MissionDescripText[i] = SbombcowUpgradeDescription;
				UpgradeBomBCowOn = true;
				
				CurrentMissionSetStartPoint[i] = 0;
				CurrenMissionSetProgress[i] = 0;
				
				GameMemory.SBCU +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.BlocksTopple1Run && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SBlocksTopple1RunOnHeader;
				MissionDescripText[i] = SBlocksTopple1RunOnDescription;
				BlocksTopple1RunOn = true;
				
				// Per-run missions start at 0; MissionCheck reads their run counters directly.
				CurrentMissionSetStartPoint[i] = 0;
				CurrenMissionSetProgress[i] = 0;
				
				GameMemory.SB1T +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.WoodTopple1Run && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SWoodTopple1RunOnHeader;
				MissionDescripText[i] = SWoodTopple1RunOnDescription;
				WoodTopple1RunOn = true;
				
				CurrentMissionSetStartPoint[i] = 0;
				CurrenMissionSetProgress[i] = 0;
				
				GameMemory.SW1T +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.MetalTopple1Run && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SMetalTopple1RunOnHeader;
				MissionDescripText[i] = SMetalTopple1RunOnDescription;
				MetalTopple1RunOn = true;
				
				CurrentMissionSetStartPoint[i] = 0;
				CurrenMissionSetProgress[i] = 0;
				
				GameMemory.SM1T +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.OneShotWin && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SOneShotWinOnHeader;
				MissionDescripText[i] = SOneShotWinOnDescription;
				OneShotWinOn = true;
				
				// OneShotWin measures lifetime GMOneShot from its present value, unlike the
				// per-run types around it.
				CurrentMissionSetStartPoint[i] = GameMemory.GMOneShot ;
				CurrenMissionSetProgress[i] = GameMemory.GMOneShot ;
				GameMemory.SOSW +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.PowerShotUsed && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SPowerShotUsedOnHeader;
				MissionDescripText[i] = SPowerShotUsedOnDescription;
				PowerShotUsedOn = true;
				
				CurrentMissionSetStartPoint[i] = GameMemory.GMPowerAmmoUsed ;
				CurrenMissionSetProgress[i] = GameMemory.GMPowerAmmoUsed ;
				GameMemory.SPSU +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.CowsShot1Run && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SCow1RunHeader;
				MissionDescripText[i] = SCow1RunDescription;
				Cow1RunOn = true;
				
				CurrentMissionSetStartPoint[i] = 0;
				CurrenMissionSetProgress[i] = 0;
				
				GameMemory.SC1S +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.CashCow1Run && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SCashCow1RunHeader;
				MissionDescripText[i] = SCashCow1RunDescription;
				CowDef1RunOn = true;
				
				CurrentMissionSetStartPoint[i] = 0;
				CurrenMissionSetProgress[i] = 0;
				
				GameMemory.SCD1T +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.BombCow1Run && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SBombCow1RunHeader;
				MissionDescripText[i] = SBombCow1RunDescription;
				CowBomb1RunOn = true;
				
				CurrentMissionSetStartPoint[i] = 0;
				CurrenMissionSetProgress[i] = 0;
				
				GameMemory.SCB1T +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.RockCow1Run && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SRockCow1RunHeader;
				MissionDescripText[i] = SRockCow1RunDescription;
				CowRock1RunOn = true;
				
				CurrentMissionSetStartPoint[i] = 0;
				CurrenMissionSetProgress[i] = 0;
				
				GameMemory.SCR1T +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.DriveOver1Run && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SDriven1RunHeader;
				MissionDescripText[i] = SDriven1RunDescription;
				DrivenOver1RunOn = true;
				
				CurrentMissionSetStartPoint[i] = 0;
				CurrenMissionSetProgress[i] = 0;
				
				GameMemory.SDO1R +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.PickUpALL && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SPickUpAllHeader;
				MissionDescripText[i] = SPickUpAllDescription;
				PickUpAllOn = true;
				
				CurrentMissionSetStartPoint[i] = GameMemory.GMPickupAll;
				CurrenMissionSetProgress[i] = GameMemory.GMPickupAll;
				
				GameMemory.SPUA +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.PickUpGoldPile && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SPickUpGoldHeader;
				MissionDescripText[i] = SPickUpGoldDescription;
				PickUpGPOn = true;
				
				CurrentMissionSetStartPoint[i] = GameMemory.GMPickupGP ;
				CurrenMissionSetProgress[i] = GameMemory.GMPickupGP ;
				
				GameMemory.SPUGP +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.PickUpPowerShot && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SPickUpPowerHeader;
				MissionDescripText[i] = SPickUpPowerDescription;
				PickUpPSOn = true;
				
				CurrentMissionSetStartPoint[i] = GameMemory.GMPickupPS ;
				CurrenMissionSetProgress[i] = GameMemory.GMPickupPS ;
				
				GameMemory.SPUPS +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.PickUpALL1Run && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SPickUp1RunHeader;
				MissionDescripText[i] = SPickUp1RunDescription;
				PickUp1RunOn = true;
				
				CurrentMissionSetStartPoint[i] = 0;
				CurrenMissionSetProgress[i] = 0;
				
				GameMemory.SPU1A +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.PickUpGoldPile1Run && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SPickUpGP1RunHeader;
				MissionDescripText[i] = SPickUpGP1RunDescription;
				PickUpGP1RunOn = true;
				
				CurrentMissionSetStartPoint[i] = 0;
				CurrenMissionSetProgress[i] = 0;
				
				GameMemory.SPUG1P +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.PickUpPowerShot1Run && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SPickUpPS1RunHeader;
				MissionDescripText[i] = SPickUpPS1RunDescription;
				PickUpPS1RunOn = true;
				
				CurrentMissionSetStartPoint[i] = 0;
				CurrenMissionSetProgress[i] = 0;
				
				GameMemory.SPUP1S +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.CompleteDaily && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SDailyCompHeader;
				MissionDescripText[i] = SDailyCompDescription;
				DailyCompOn = true;
				
				CurrentMissionSetStartPoint[i] =  GameMemory.GMDailyComp;
				CurrenMissionSetProgress[i] = GameMemory.GMDailyComp ;
				
				GameMemory.SCD +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.TractorHit && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  STractorShotHead;
				MissionDescripText[i] = STractorShotDescription;
				TractorShotOn = true;
				
				CurrentMissionSetStartPoint[i] = GameMemory.GMTractor ;
				CurrenMissionSetProgress[i] = GameMemory.GMTractor ;
				GameMemory.STSO +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.FacebookUsed && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SFacebookHeader;
				MissionDescripText[i] = SFacebookDescription;
				FaceBOn = true;
				
				CurrentMissionSetStartPoint[i] = 0;
				CurrenMissionSetProgress[i] = 0;
				
				// populate's skip loop also reads this counter, so after it rises FacebookUsed
				// rows are rejected in later picks.
				GameMemory.SFU +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.RockCowPlayer && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SRockCPHeader;
				MissionDescripText[i] = SRockCPDescription;
				if (GameMemory.MSComp[i] == 0){
					RocketCowPlayerOn = true;
				}
				
				CurrentMissionSetStartPoint[i] = GameMemory.GMRockCowPlayer ;
				CurrenMissionSetProgress[i] = GameMemory.GMRockCowPlayer ;
				
				GameMemory.SRCP +=1;
			}
			
			else if (MissionSet[i] == MissionTypes.RockCowSheep && GameMemory.MSComp[i] == 0) { 
				MissionTexts[i]  =  SRockCSHeader;
				MissionDescripText[i] = SRockCSDescription;
				if (GameMemory.MSComp[i] == 0){
					RocketCowSheepOn = true;
				}
				
				CurrentMissionSetStartPoint[i] = GameMemory.GMRockCowSheep ;
				CurrenMissionSetProgress[i] = GameMemory.GMRockCowSheep ;
				
				GameMemory.SCRS +=1;
			}
		}
		// Star reward for the slot; it stays 1 if num is outside 0 to 2.
		int CurrenMissionSetTempBonus = 1;
		
		if (num == 0){
			CurrenMissionSetTempBonus = GameMemory.StarsByMis1;
		}
		else if (num == 1){
			CurrenMissionSetTempBonus = GameMemory.StarsByMis2;
		}
		else if (num == 2){
			CurrenMissionSetTempBonus = GameMemory.StarsByMis3;
		}

		// Hands GameMemory the slot's start point and star reward; the start point comes from the
		// branch above, or stays at its previous value when no branch ran.
		GameMemory.UpdateCurrentMissions(num, CurrentMissionSetStartPoint[num], CurrenMissionSetTempBonus);
		
		// Saves the opening progress so a reload restores the same starting state.
		GameMemory.SaveMissionProgress(num, CurrenMissionSetProgress[num]);
		
		GameMemory.SaveCounting();
		
		// Lowered last, after all GameMemory updates, so the next MissionCheck sees a fully set-up
		// slot.
		SettingNewMission = false;
	}
}

/*
 * Holds the whole saved game as public static int and string fields and stores each one in
 * PlayerPrefs under the field's own name, found by reflection. The static constructor collects
 * those fields with their declared values; Awake loads each field using that value as the default,
 * then writes everything back. Changes go through Put (set one field by name and save it) or Keep
 * (save the chosen fields), so any new public static int or string is saved with no further code,
 * and renaming a field loses its saved value. It also runs the coin ledger, the league mission
 * shuffles, the daily puzzle day against a fetched clock, and the queue of Play Games
 * achievements.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Reflection;
using System.Linq;

public class GameMemory : MonoBehaviour {
	
	//Money and stock
	public static int Coins, CoinsSinceGameStarted, GoldDoubleBought = 1, PowerAmmo, MetalAway, BallPouch, SuppliesNeeded, PowerShotDelay, MetalZapDelay;
	public static int CashCowUpgradeLevel, ExplosionCowUpgradeLevel, RocketCowUpgradeLevel, SpeedUpgradeLevel, PiggyBankUpgradeLevel;
	
	//Purchases and unlocks
	public static int AdBoughtAway, StartPack1Boubht, PriceTestToGmaux = 1, CanShowAds, FarmerBPaid, NinjaBPaid, JugganautPaid;
	public static int DaisyB, CupCakeB, LambtonB, WoolskyB, ThorB, LadyB, SgtB, BlackB, FarmerB, NinjaB;
	public static int TrainBought, CarBought, TankBought, JugganautBought, LastCharUsed, LastWagonUsed;
	public static int LadyHatCollected, PirateHatCollected, SoldierHatCollected, AllTokensCollected, SLadyTokenMax = 10, SPirateTokenMax = 10, SSoldierTokenMax = 10;
	public static string WhichSheep = "Fluffy";
	
	//Run
	public static int CurrentScore, BestScore, CurrentRound, LatestRound, CurrentNumOfBalls, GamesPlayedCount, BlocksSinceRunStart, CowsSinceRunStart, DistanceDrivenStart;
	
	//Rank and missions
	public static int CurrentMissionLvl = 1, CurrentMissionBonus = 1, CurrentLeague = 1, CurrentStars, MissionCount;
	public static int MissionANeeded1 = 10, MissionANeeded2 = 10, MissionANeeded3 = 3, StarsByMis1 = 1, StarsByMis2 = 1, StarsByMis3 = 1;
	public static int MissionStartPoint1, MissionStartPoint2, MissionStartPoint3, MissionProgress1, MissionProgress2, MissionProgress3, MissionComplete1, MissionComplete2, MissionComplete3;
	public static string MST1 = "MetalToppled", MST2 = "WoodToppled", MST3 = "RoundsCompleted", MST4 = "Null", MST5 = "Null", MST6 = "Null";
	public static Missionsets.MissionTypes Mission1Type, Mission2Type, Mission3Type, Mission4Type, Mission5Type, Mission6Type;
	/// <summary>
	/// Mirrors MissionComplete1..3 for access by index. Awake rebuilds it from those fields, and
	/// ResetMissions and CompletedMission update both.
	/// </summary>
	public static int[] MSComp = new int[3];
	/// <summary>
	/// A shuffled order of mission indexes that Shuffle writes by name. There must be as many
	/// fields as the largest league has missions (37).
	/// </summary>
	public static int L4M0, L4M1, L4M2, L4M3, L4M4, L4M5, L4M6, L4M7, L4M8, L4M9, L4M10, L4M11, L4M12, L4M13, L4M14, L4M15, L4M16, L4M17, L4M18;
	public static int L4M19, L4M20, L4M21, L4M22, L4M23, L4M24, L4M25, L4M26, L4M27, L4M28, L4M29, L4M30, L4M31, L4M32, L4M33, L4M34, L4M35, L4M36;
	
	//How many times each mission type has been given
	public static int SWT, SMT, SBT, SSF, SRC, SGC, SPS, SGU, SMAU, SBPU, SAD, SCS, SCDT, SCRT, SCBT, SPT, SSS, SLS, SDO, SSM, SCB, SBW, SCCU;
	public static int SRCU, SBCU, SB1T, SW1T, SM1T, SOSW, SPSU, SC1S, SCD1T, SCB1T, SCR1T, SDO1R, SPUA, SPUGP, SPUPS, SPU1A, SPUG1P, SPUP1S, SCD, STSO, SFU, SRCP, SCRS;
	
	//Stats
	public static int GMWoodToppled, GMMetalToppled, GMBlocksToppled, GMWTop1Run, GMMTop1Run, GMBTop1Run, GMRoundsCompleted, GMPointsScore, GMGoldCollected, GMGoldUsed;
	public static int GMBallPouchUsed, GMOneShot, GMPowerAmmoUsed, GMMetalAwayUsed, GMAmoutDriven, GMShotsFired, GMCowsShot, GMCow1Run, GMDefCow, GMDefCow1Run;
	public static int GMRockCow, GMRockCow1Run, GMBombCow, GMBombCow1Run, GMPig, GMBuyWagon, GMCharBought, GMDrivenOver, GMDrivenOver1Run, GMLampHit, GMSheepHit;
	public static int GMTractor, GMPickupAll, GMPickupPS, GMPickupGP, GMPickup1Run, GMPickupPS1Run, GMPickupGP1Run, GMRockCowSheep, GMRockCowPlayer, GMDailyComp, GMBaconPig, GMBaconTaken;
	
	//Daily
	public static int DailyLvl, DailyCompleted, CurrentDailyDay, DailyDayCounterDecimal, DailyWagonSaved, ShowRewardVid = 1;
	/// <summary>
	/// Not saved, because Kept takes only int and string fields.
	/// </summary>
	public static bool IsConnectedTime, PlayDailyAgain, DailyRewardGiven;
	public static DateTime CurrentDay;
	
	//Tutorial, settings, rating
	public static int TUTORIALENABLED = 1, TutorialLevels = 1, TuTReset, SOUNDSTATE = 1, PUSHNOTIFICATION = 1, EVERYPLAYSETTING = 1, ContentPatch2 = 1;
	public static int HasShownRate, ShownOffS1, ShownOffS2, ShownOffS3, ShownOffC1, ShownOffC2, ShownOffC3;
	
	//Social
	public static int AndroidIsSignedIn, HasFaceBookAllowed, FacebookLiked, BAFBLiked, ACFBLiked, GottenBALGold, GottenACLGold, SaveScoreToFB;
	public static int AmountOfBacon, Bacon1Taken, Bacon2Taken, Bacon3Taken, DailyBaconPig;
	public static string MEID = "", MENAME = "", MePICLink = "", Firstname = "", MEDEVICE = "", BaconID1 = "", BaconID2 = "", BaconID3 = "";
	
	const string TimeURL = "https://syvavan.example/Time.php";
	/// <summary>
	/// Number of missions in leagues 1 to 4, indexed by league minus 1.
	/// </summary>
	static readonly int[] LeagueSize = {14, 28, 35, 37};
	/// <summary>
	/// The fields that SaveCounting writes. A name with no matching field is simply never matched.
	/// </summary>
	static readonly string[] Counting = "SWT SMT SBT SSF SRC SGC SPS SGU SMAU SBPU SAD SCS SCDT SCRT SCBT SPT SSS SLS SDO SSM SCB SBW SCCU SRCU SBCU SB1T SW1T SM1T SOSW SPSU SC1S SCD1T SCB1T SCR1T SDO1R SPUA SPUGP SPUPS SPU1A SPUG1P SPUP1S SCD STSO SFU SRCP SCRS".Split(' ');
	/// <summary>
	/// Indexed by character number. BuyChar ignores 0, so entry 0 is never used; Wagons works the
	/// same way.
	/// </summary>
	static readonly string[] Chars = {"", "DaisyB", "CupCakeB", "LambtonB", "WoolskyB", "ThorB", "LadyB", "SgtB", "BlackB", "FarmerB", "NinjaB"};
	static readonly string[] Wagons = {"", "TrainBought", "CarBought", "TankBought", "JugganautBought"};
	static FieldInfo[] Kept;		//every int and string above, kept in PlayerPrefs under its own name
	static object[] Firsts;		//their first-start values
	
	/// <summary>
	/// Runs after the field initializers, so Firsts holds the declared defaults, such as 1 for
	/// TUTORIALENABLED and "Fluffy" for WhichSheep.
	/// </summary>
	static GameMemory () {
		Kept = Array.FindAll(typeof(GameMemory).GetFields(BindingFlags.Public | BindingFlags.Static), f => f.FieldType == typeof(int) || f.FieldType == typeof(string));
		Firsts = Array.ConvertAll(Kept, f => f.GetValue(null));
	}
	
	void Awake () {
		// The runtime type of the default chooses GetInt or GetString, and a key not yet saved
		// yields the declared default.
		for (int i = 0; i < Kept.Length; i++){
			Kept[i].SetValue(null, Firsts[i] is int ? (object)PlayerPrefs.GetInt(Kept[i].Name, (int)Firsts[i]) : PlayerPrefs.GetString(Kept[i].Name, (string)Firsts[i]));
		}
		// Rebuilt after loading, because the initializer gave MSComp zeros.
		MSComp = new int[]{MissionComplete1, MissionComplete2, MissionComplete3};
		// A missing FirstStartUp key reads as 1, and in that case league 1's mission order is
		// shuffled.
		if (PlayerPrefs.GetInt("FirstStartUp", 1) == 1){
			shuffleLeague1();
		}
		// Writes everything back, so every kept key exists from then on.
		SaveTheGame();
	}
	
	void Update () {		//a Facebook like (BAFBLiked, ACFBLiked) gets its gold once
		// Setting the received flag to 1 makes the comparison false from then on, so each like
		// pays 400 only once.
		if (BAFBLiked > GottenBALGold){ Put("GottenBALGold", 1); FreeCoin(400); }
		if (ACFBLiked > GottenACLGold){ Put("GottenACLGold", 1); FreeCoin(400); }
		if (AndroidIsSignedIn == 0 && Prime31.PlayGameServices.isSignedIn()) Put("AndroidIsSignedIn", 1);		//a Play Games sign-in is kept
		// ReadAchievementsOnce, set by SendQueuedAchievements, keeps the queue from being sent
		// again on later frames.
		if (AndroidIsSignedIn == 1 && Prime31.PlayGameServices.isSignedIn() && PlayerPrefs.GetInt("ReadAchievementsOnce") == 0) SendQueuedAchievements();
	}
	
	static void SendQueuedAchievements () {		//the achievements queued before the sign-in are unlocked once each
		// A comma-separated list with empty entries dropped and duplicates sent once: "a,,b,a"
		// unlocks a and b.
		foreach (string Id in PlayerPrefs.GetString("AndAchiementList").Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries).Distinct()){
			Prime31.PlayGameServices.unlockAchievement(Id, true);
		}
		PlayerPrefs.SetString("AndAchiementList", "");
		PlayerPrefs.SetInt("ReadAchievementsOnce", 1);
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Writes the kept fields whose names pass the filter, then saves PlayerPrefs. Names that
	/// belong to no kept field are ignored.
	/// </summary>
	static void Keep (Func<string, bool> which) {
		foreach (FieldInfo f in Kept){
			if (!which(f.Name)) continue;
			if (f.FieldType == typeof(int)) PlayerPrefs.SetInt(f.Name, (int)f.GetValue(null));
			else PlayerPrefs.SetString(f.Name, (string)f.GetValue(null));
		}
		PlayerPrefs.Save();
	}
	
	static void Keep (params string[] names) {
		Keep(n => Array.IndexOf(names, n) >= 0);
	}
	
	/// <summary>
	/// The name must be a public int field; GetField returns null for any other name, and the call
	/// then throws.
	/// </summary>
	static void Put (string name, int value) {
		typeof(GameMemory).GetField(name).SetValue(null, value);
		Keep(name);
	}
	
	public static void SaveTheGame () { Keep(n => true); }
	public static void SaveStats () { Keep(n => n.StartsWith("GM")); }
	public static void SaveCounting () { Keep(Counting); }
	public static void SaveDailyWagon (int wagon) { Put("DailyWagonSaved", wagon); }
	/// <summary>
	/// num is 0-based and the field names are 1-based: num 0 writes MissionProgress1.
	/// </summary>
	public static void SaveMissionProgress (int num, int progress) { Put("MissionProgress" + (num + 1), progress); }
	
	//Coins
	public static int ReadCoin () { return Coins; }
	
	public static void GetCoin (int amount) {
		SoundMusic.PlayEffect(SoundMusic.EffectType.GoldGain);
		GetCoinNoSound(amount);
	}
	
	/// <summary>
	/// For example, 150 with GoldDoubleBought at 2 adds 300 to coins and stats. FreeCoin adds its
	/// amount with no multiplier and no stats.
	/// </summary>
	public static void GetCoinNoSound (int amount) {
		amount *= GoldDoubleBought;
		CoinsSinceGameStarted += amount;
		GMGoldCollected += amount;
		FreeCoin(amount);
	}
	
	public static void FreeCoin (int amount) { Put("Coins", Coins + amount); }
	
	/// <summary>
	/// The sound plays only when the amount is affordable. UseCoinSilent then ignores an
	/// unaffordable request completely, with no partial spend.
	/// </summary>
	public static void UseCoin (int amount) {
		if (amount <= Coins) SoundMusic.PlayEffect(SoundMusic.EffectType.UseGold);
		UseCoinSilent(amount);
	}
	
	public static void UseCoinSilent (int amount) {
		if (amount > Coins) return;
		GMGoldUsed += amount;
		Put("Coins", Coins - amount);
	}
	
	//Stock, upgrades, characters and wagons
	public static void BuyPowerAmmo (int amount) { Put("PowerAmmo", PowerAmmo + amount); }
	public static void BuyMetalAway (int amount) { Put("MetalAway", MetalAway + amount); }
	public static void BuyBallPouch (int amount) { Put("BallPouch", BallPouch + amount); }
	public static void UsePowerAmmo () { Put("PowerAmmo", PowerAmmo - 1); }
	public static void UseMetalAway () { Put("MetalAway", MetalAway - 1); }
	public static void UseBallPouch (int amount) { Put("BallPouch", BallPouch - amount); }
	
	public static void CashCowLevel (int level) { Put("CashCowUpgradeLevel", level); }
	public static void BombCowLevel (int level) { Put("ExplosionCowUpgradeLevel", level); }
	public static void RocketCowLevel (int level) { Put("RocketCowUpgradeLevel", level); }
	public static void SpeedLevel (int level) { Put("SpeedUpgradeLevel", level); }
	public static void PiggyLevel (int level) { Put("PiggyBankUpgradeLevel", level); }
	
	/// <summary>
	/// num 0 is ignored, and a num past the table's end throws.
	/// </summary>
	public static void BuyChar (int num) { if (num > 0) Put(Chars[num], 1); }
	public static void BuyWagon (int num) { if (num > 0) Put(Wagons[num], 1); }
	public static void SelectWagon (int num) { Put("LastWagonUsed", num); }
	
	public static void GetToken (int token) {		//1 pirate, 2 lady, 3 soldier
		// Each count stops at its maximum (10 by default). AllTokensCollected is recomputed on
		// every call and is 1 only when all three counts are full.
		if (token == 1 && PirateHatCollected < SPirateTokenMax) PirateHatCollected++;
		if (token == 2 && LadyHatCollected < SLadyTokenMax) LadyHatCollected++;
		if (token == 3 && SoldierHatCollected < SSoldierTokenMax) SoldierHatCollected++;
		AllTokensCollected = (PirateHatCollected >= SPirateTokenMax && LadyHatCollected >= SLadyTokenMax && SoldierHatCollected >= SSoldierTokenMax) ? 1 : 0;
		Keep("PirateHatCollected", "LadyHatCollected", "SoldierHatCollected", "AllTokensCollected");
	}
	
	//Missions and rank
	public static void StarAdvance (int stars) { Put("CurrentStars", CurrentStars + stars); }
	
	public static void MissionAdvance () {
		CurrentMissionLvl++;
		CurrentMissionBonus++;
		// Level 10 gives league 1, 11 gives 2, and 31 or higher gives 4.
		int league = Math.Min(4, 1 + (CurrentMissionLvl - 1) / 10);		//a new league every 10 ranks
		if (league != CurrentLeague){
			CurrentLeague = league;
			// The missions are reshuffled only when the league changes; SaveTheGame afterwards
			// stores the level, the bonus and the league.
			Shuffle(LeagueSize[league - 1]);
		}
		SaveTheGame();
	}
	
	public static void ResetMissions (int num) {
		MSComp[num] = 0;
		Put("MissionComplete" + (num + 1), 0);
	}
	
	public static void CompletedMission (int num) {
		MSComp[num] = 1;
		Put("MissionComplete" + (num + 1), 1);
	}
	
	/// <summary>
	/// num is 0-based like MissionProgress, so num 2 writes MissionStartPoint3 and StarsByMis3.
	/// </summary>
	public static void UpdateCurrentMissions (int num, int startPoint, int stars) {
		Put("MissionStartPoint" + (num + 1), startPoint);
		Put("StarsByMis" + (num + 1), stars);
	}
	
	public static void shuffleLeague1 () { Shuffle(LeagueSize[0]); }
	public static void shuffleLeague2 () { Shuffle(LeagueSize[1]); }
	public static void shuffleLeague3 () { Shuffle(LeagueSize[2]); }
	public static void shuffleLeague4 () { Shuffle(LeagueSize[3]); }
	
	/// <summary>
	/// A Fisher–Yates shuffle. The integer Random.Range excludes its maximum, so j falls in 0..i.
	/// Only L4M0 to L4M(count-1) are rewritten, the rest keep their old values, and MissionCount
	/// restarts at 0.
	/// </summary>
	static void Shuffle (int count) {		//a new order of the league's missions in L4M0..
		int[] order = new int[count];
		for (int i = 0; i < count; i++) order[i] = i;
		for (int i = count - 1; i > 0; i--){
			int j = UnityEngine.Random.Range(0, i + 1);
			int t = order[i]; order[i] = order[j]; order[j] = t;
		}
		for (int i = 0; i < count; i++) typeof(GameMemory).GetField("L4M" + i).SetValue(null, order[i]);
		MissionCount = 0;
		Keep(n => n.StartsWith("L4M") || n == "MissionCount");
	}
	
	//Daily
	static TimeSpan ClockOffset;		//the fetched time's lead over the device clock
	/// <summary>
	/// Whole days since the code's fixed start date, measured by the device clock plus ClockOffset.
	/// </summary>
	static int Today () { return (int)(DateTime.Now + ClockOffset - new DateTime(2000, 1, 1)).TotalDays; }
	
	public static void DailyReset () {
		DailyLvl = 0;
		NextDailyDay();
	}
	
	public static void NextDailyDay () {
		DailyCompleted = 0;
		CurrentDailyDay++;
		// For example, if the last puzzle is 31, day 32 loads nothing and wraps back to 1. The day
		// stamp is set to today, so GetTime changes nothing until the date moves on.
		if (Resources.Load("Special/[Special]" + CurrentDailyDay) == null) CurrentDailyDay = 1;	// after the last puzzle, the first again
		DailyDayCounterDecimal = Today();
		PlayDailyAgain = false;
		DailyRewardGiven = false;
		SaveTheGame();
	}
	
	public void retryGetTime () {
		StartCoroutine(GetTime(new WWW(TimeURL)));
	}
	
	/// <summary>
	/// On an error or unparseable text, the device time is used and the offset becomes zero. A new
	/// date moves to the next puzzle while keeping DailyLvl only when yesterday's puzzle was
	/// completed; any other gap resets DailyLvl to 0. With stamp 100, today 101 after a completion
	/// advances, and today 102 resets. IsConnectedTime turns true even after the fallback.
	/// </summary>
	IEnumerator GetTime (WWW w) {
		yield return w;
		DateTime now;
		if (w.error != null || !DateTime.TryParse(w.text, out now)) now = DateTime.Now;
		ClockOffset = now - DateTime.Now;
		CurrentDay = now;
		if (DailyDayCounterDecimal != Today()){
			if (DailyCompleted == 1 && DailyDayCounterDecimal + 1 == Today()) NextDailyDay();
			else DailyReset();
		}
		IsConnectedTime = true;
	}
	
	//Tutorial and settings
	public static void CompleteTUT () { Put("TUTORIALENABLED", 0); }
	
	/// <summary>
	/// Saves only these three fields.
	/// </summary>
	public static void RESETTUT () {
		TUTORIALENABLED = 1;
		TuTReset = 1;
		TutorialLevels = 1;
		Keep("TUTORIALENABLED", "TuTReset", "TutorialLevels");
	}
	
	public static void SOUNDTOGGLE () {
		// 1 minus the value flips between 0 and 1. The music follows the new value, since Put sets
		// the field first.
		Put("SOUNDSTATE", 1 - SOUNDSTATE);
		if (SOUNDSTATE == 0) Music.MuteMusic(); else Music.UnMuteMusic();
	}
	
	public static void EVERYPLAYTOGGLE () { Put("EVERYPLAYSETTING", 1 - EVERYPLAYSETTING); }
	
	public void PUSHNOTICE () {
		Put("PUSHNOTIFICATION", 1 - PUSHNOTIFICATION);
		if (PUSHNOTIFICATION == 1) GoogleCloudMessaging.register("YOUR_GCM_SENDER_ID");
	}
	
	public static void EnableANDBilling () { GoogleIAB.init("YOUR_GOOGLE_PLAY_PUBLIC_KEY"); }
	
	//Facebook and bacon
	public static void SetFBBid (string id1, string id2, string id3) {
		BaconID1 = id1;
		BaconID2 = id2;
		BaconID3 = id3;
		Keep("BaconID1", "BaconID2", "BaconID3");
	}
	
	public static void AddBacon (int amount) { Put("AmountOfBacon", AmountOfBacon + amount); }
	
	public static void UseBacon () {		//the bacon becomes the day's piggy bank
		AmountOfBacon = 0;
		DailyBaconPig = 1;
		Keep("AmountOfBacon", "DailyBaconPig");
	}
	
	public static void ResetBaconPig () { Put("DailyBaconPig", 0); }
	
	/// <summary>
	/// Appends the id and a comma to a PlayerPrefs key that belongs to no field, so the list keeps
	/// growing until ClearBaconSent empties it.
	/// </summary>
	public static void SentBacon (string id) {
		PlayerPrefs.SetString("BaconSent", PlayerPrefs.GetString("BaconSent") + id + ",");
		PlayerPrefs.Save();
	}
	
	public static void ClearBaconSent () {
		PlayerPrefs.SetString("BaconSent", "");
		PlayerPrefs.Save();
	}
}

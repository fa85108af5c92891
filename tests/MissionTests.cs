using System.Linq;
using UnityEngine;
using Xunit;
using static Play.Program;
using static Game;

// Job 8: missions, stars and rank on the briefing and the end screen; job 16: Google Play services.
public class MissionTests
{
	// The shot ball knocks over every block of the stage, which clears it.
	static void ClearStage()
	{
		Shoot();
		Topple();
		// Gives the stage time to clear and to stand the next.
		Run("wait 10");
	}

	// Shoots the rest of the shots: the round ends on the end screen with its missions.
	static void EndRound()
	{
		ShootDownTo(0);
		Run("wait 10");
		Assert.True(GUIMaster.CurrentlyEndGameMenu);
	}

	// A skip button: the mission is paid (Missionsets), then the end screen shows it (GUIMaster).
	static void Skip(int n)
	{
		// Both handlers are sent, as the button sends both; the one alone would pay without
		// showing, or show without paying.
		Run("Missionsets SkipClaimMission" + n);
		Run("Camera SkipMission" + n);
		Run("wait 1");
	}

	// Job 8: the briefing's three missions, their progress from a round, and the claims on the end screen.
	[Fact]
	public void BriefingShowsThreeMissionsARoundCompletesTwoAndClaimsGiveTheirStarsAndNewMissions()
	{
		Game.Fresh();
		GameMemory.CompleteTUT();
		Run("Camera OpenBreifing");
		string screen = Run("show");
		// The labels carry localization keys; each line of the dump ends with \n.
		Assert.Contains("MissionProgressHeader1: Missions/MetalToppledHeader\n", screen);
		Assert.Contains("MissionProgressDescription2: Missions/WoodToppleDescription\n", screen);
		Assert.Contains("MissionProgressHeader3: Missions/RoundsCompletedHeader\n", screen);
		Assert.Equal(new[] { "0/10", "0/10", "1/3" }, new[] { 1, 2, 3 }.Select(i => Game.Label("MissionProgressCounter" + i)));

		Run("Camera StartGame");
		Run("wait 8");
		ClearStage();
		ClearStage();		// twelve wooden blocks, stage 3 reached
		EndRound();
		// Twelve wooden blocks show as 10/10, capped at what the mission needs. No metal stood, so
		// the first mission stays at 0.
		Assert.Equal(new[] { "0/10", "10/10", "3/3" }, new[] { 1, 2, 3 }.Select(i => Game.Label("MissionProgressCounter" + i + "GameOver")));
		Assert.True(Find("Mission2CompletePanelGameOver").activeSelf);
		Assert.False(Find("Mission1CompletePanelGameOver").activeSelf);

		Run("Missionsets ClaimMission2");
		Run("Camera ClaimMission2");
		// Panel 2 is closed before mission 3 is claimed.
		Run("Camera MissionPanel2Back");
		Run("Missionsets ClaimMission3");
		Run("Camera ClaimMission3");
		Run("wait 1");
		// Each claim gave its star: two claims, two stars.
		Assert.Equal(2, GameMemory.CurrentStars);
		Assert.NotEqual(Missionsets.MissionTypes.WoodToppled, GameMemory.Mission2Type);
		Assert.NotEqual(Missionsets.MissionTypes.RoundsCompleted, GameMemory.Mission3Type);
		Assert.Equal("Missions/MetalToppledHeader", Game.Label("MissionProgressHeader1GameOver"));
		Assert.NotEqual("Missions/WoodToppleHeader", Game.Label("MissionProgressHeader2GameOver"));
		// The new mission counts towards its own goal.
		Assert.EndsWith("/" + GameMemory.MissionANeeded2, Game.Label("MissionProgressCounter2GameOver"));
	}

	// A skip takes the price it shows and gives the mission's stars and a new mission; too few coins skip nothing.
	[Fact]
	public void SkipTakesItsShownPriceAndCompletesTheMissionWithTooFewCoinsNothing()
	{
		StartRound();
		EndRound();
		// The price is shown with no coins to pay it.
		Assert.Equal("500", Game.Label("PriceMissionSkip1"));
		Skip(1);
		// With too few coins nothing changes: coins, stars and the mission stay.
		Assert.Equal((0, 0, Missionsets.MissionTypes.MetalToppled), (GameMemory.Coins, GameMemory.CurrentStars, GameMemory.Mission1Type));

		GameMemory.FreeCoin(1000);		// the gold of earlier rounds
		// 1000 pays two skips of 500, leaving 0.
		Skip(1);
		// Panel 1 is closed before mission 2 is skipped.
		Run("Camera MissionPanel1Back");
		Skip(2);
		Assert.Equal((0, 2), (GameMemory.Coins, GameMemory.CurrentStars));
		Assert.NotEqual(Missionsets.MissionTypes.MetalToppled, GameMemory.Mission1Type);
		Assert.NotEqual(Missionsets.MissionTypes.WoodToppled, GameMemory.Mission2Type);
		// The new mission starts at 0.
		Assert.Equal("0/" + GameMemory.MissionANeeded1, Game.Label("MissionProgressCounter1GameOver"));
	}

	// The fifth star raises the rank: the rank panel, the rank's reward (a piggy at rank 4) and a new mission.
	[Fact]
	public void FiveStarsRankUpWithTheRanksRewardAndANewMission()
	{
		StartRound();
		(GameMemory.CurrentMissionLvl, GameMemory.CurrentMissionBonus, GameMemory.CurrentStars) = (3, 3, 4);	// earned in earlier rounds
		GameMemory.FreeCoin(1500);
		EndRound();
		// The skip price rises with the mission level: 1500 here against 500 on a new save.
		Assert.Equal("1500", Game.Label("PriceMissionSkip1"));
		Skip(1);
		// The fifth star raises level and bonus to 4 and sets the stars back to 0; the 1500 coins
		// are spent.
		Assert.Equal((4, 4, 0, 0), (GameMemory.CurrentMissionLvl, GameMemory.CurrentMissionBonus, GameMemory.CurrentStars, GameMemory.Coins));
		Assert.True(Game.Gui.GameRankUp.activeSelf);
		Assert.Equal("4", Game.Label("RLevel"));
		Assert.NotEqual(Missionsets.MissionTypes.MetalToppled, GameMemory.Mission1Type);

		Run("RankUpMenu PlayAnims");		// sent when the rank panel's pop-in ends
		Run("wait 2");
		// Rank 4's reward is a piggy, and it opens the piggy panel.
		Assert.True(BreakPig.RankTrackReward);
		Assert.True(Game.Gui.PiggyBankPanel.activeSelf);
		Run("RankUpMenu Disabling");
		Assert.False(Game.Gui.GameRankUp.activeSelf);
	}

	/// <summary>
	/// Counts the unlocks in the log of this process.
	/// </summary>
	static int Unlocked(string achievement) => Engine.Log.Count(l => l == "Play Games: unlock " + achievement);

	// Job 16, issue 15: the sign-in icon signs in and stays so; an achievement queued before the sign-in is then sent once,
	// and later ones are sent, not queued.
	[Fact]
	public void PlayGamesSignInIsKeptAndSendsTheQueuedAchievementsOnce()
	{
		string prefs = Game.Fresh();
		Run("wait 1");
		Assert.True(Find("GameCenerIconAndroid").activeSelf);
		Assert.False(Find("AndroidAchievements").activeSelf);
		Run("Camera WantToRate");		// a milestone before the sign-in waits in the list
		// Queued achievement ids, each one followed by a comma.
		Assert.Equal("YOUR_RATE_ACHIEVEMENT_ID,", PlayerPrefs.GetString("AndAchiementList"));
		Assert.Equal(0, Unlocked("YOUR_RATE_ACHIEVEMENT_ID"));

		Run("Camera ConnectGameCenterAndroid");
		// Gives the sign-in time to finish and to send what is queued.
		Run("wait 11");
		Assert.Equal(1, GameMemory.AndroidIsSignedIn);
		Assert.False(Find("GameCenerIconAndroid").activeSelf);
		Assert.True(Find("AndroidAchievements").activeSelf && Find("AndroidHighScore").activeSelf);
		Assert.Equal(1, Unlocked("YOUR_RATE_ACHIEVEMENT_ID"));
		// Once sent, the list is emptied, so nothing is sent twice.
		Assert.Equal("", PlayerPrefs.GetString("AndAchiementList"));
		Run("Camera WantToRate");
		// Signed in, the unlock is sent at once and the list stays empty.
		Assert.Equal(2, Unlocked("YOUR_RATE_ACHIEVEMENT_ID"));
		Assert.Equal("", PlayerPrefs.GetString("AndAchiementList"));

		Game.Restart(prefs);
		Run("wait 1");
		Assert.False(Find("GameCenerIconAndroid").activeSelf);
		Assert.True(Prime31.PlayGameServices.isSignedIn());
		// The new process signs in again from the save without sending the emptied list once more.
		Assert.Equal(0, Unlocked("YOUR_RATE_ACHIEVEMENT_ID"));
		Assert.Equal("", PlayerPrefs.GetString("AndAchiementList"));
	}
}

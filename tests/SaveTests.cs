using UnityEngine;
using Xunit;
using static Play.Program;
using static Game;

// Job 14: the tutorial, its steps in order, and the finished tutorial kept in the save.
public class TutorialTests
{
	// A stage of the tutorial cleared: the shot knocks its six blocks over.
	static void ClearStage()
	{
		Shoot();
		// Blocks are hit by name, Block 0 to Block 5, one for each block of the stage.
		for (int b = 0; b < 6; b++)
			Run("hit CurWag Block " + b);
		Run("wait 2");
	}

	// The steps show one after another; a shot before the stage stands is refused; two stages finish the tutorial,
	// which stays finished after a restart, where the talking sheep greets the player instead.
	[Fact]
	public void StepsRunInOrderAndTheFinishedTutorialIsKept()
	{
		string prefs = Game.Fresh();
		Run("Camera StartGame");
		// This shot comes before the stage stands, so it is refused and all four shots stay
		// available.
		Shoot();
		Assert.Equal(4, Movement.ShotsAvailable);
		Run("wait 6");
		Assert.True(Tutorial.TutorialOn);
		Assert.True(Find("G1").activeSelf);
		// Tap i shows panel G(i+2): ClickStart shows G2 and Panel6Click shows G7, and each panel
		// is checked hidden before its tap.
		string[] taps = { "ClickStart", "Panel2Click", "Panel3Click", "Panel4Click", "Panel5Click", "Panel6Click" };
		for (int i = 0; i < taps.Length; i++)
		{
			Assert.False(Find("G" + (i + 2)).activeSelf);
			Run("Tutorial " + taps[i]);
			Assert.True(Find("G" + (i + 2)).activeSelf);
		}
		Assert.Equal("Ingame/Tutorials/Step", Game.Label("Steps"));
		Run("Tutorial Panel7Click");
		Run("Tutorial Panel7End");
		Assert.False(Find("G7").activeSelf);

		ClearStage();
		Assert.True(Find("G9k5").activeSelf);
		// After one stage the tutorial is still on; only the second stage clears the saved flag.
		Assert.Equal(1, GameMemory.TUTORIALENABLED);
		Run("wait 8");
		ClearStage();
		Assert.True(Find("G10").activeSelf);
		Assert.False(Tutorial.TutorialOn);
		Assert.Equal(0, GameMemory.TUTORIALENABLED);

		// Restart reloads the same prefs file, so the cleared flag has to come from the save.
		Game.Restart(prefs);
		Assert.Equal(0, GameMemory.TUTORIALENABLED);
		Run("Camera StartGame");
		Run("wait 1");
		Assert.False(Find("G1").activeSelf);
		Assert.True(Find("SheepHolder").activeSelf);
		Assert.Equal("Ingame/TalkingSheep/Intro", Game.Label("SheepText"));
	}

	// ResetTutorial in the options is saved: the next start plays the tutorial again, and a stage
	// missed with every shot shows its try-again pop-up and is played again.
	[Fact]
	public void ResetTutorialBringsTheTutorialBack()
	{
		string prefs = Game.Fresh();
		// The tutorial starts completed, so ResetTutorial has a flag to set back to 1.
		GameMemory.CompleteTUT();
		Run("Camera OpenOptions");
		Run("Camera ResetTutorial");
		Game.Restart(prefs);
		Assert.Equal(1, GameMemory.TUTORIALENABLED);
		Run("Camera StartGame");
		Run("wait 6");
		Assert.True(Tutorial.TutorialOn);
		Assert.True(Find("G1").activeSelf);
		Assert.False(Find("G9").activeSelf);
		// Four shots with no block hit miss the stage: G9 shows, the shots go back to four, and no
		// end screen opens.
		for (int i = 0; i < 4; i++)
			Shoot();
		Run("wait 12");
		Assert.True(Find("G9").activeSelf);
		Assert.Equal(4, Movement.ShotsAvailable);
		Assert.False(GUIMaster.CurrentlyEndGameMenu);
	}
}

// Job 15: what the player bought, used and earned is as it was after quitting and starting again.
public class SaveTests
{
	// The main menu, opened again a minute after it began its save timer, saves the game.
	[Fact]
	public void MenuSavesTheGameAMinuteLater()
	{
		Game.Fresh();
		Run("Camera OpenShop");
		Run("Camera CloseLastOpenMenu");
		// This is set after the first opening started the timer; the 61-second wait then passes
		// the minute.
		GameMemory.GMPig = 2;		// a count that the game saves with the rest
		Run("wait 61");
		Run("Camera OpenShop");
		Run("Camera CloseLastOpenMenu");
		Assert.Equal(2, PlayerPrefs.GetInt("GMPig"));
	}

	// Stock bought in the shop and used in a round, a mission skipped for its star on the end screen,
	// and the new mission in its place: all kept after a restart.
	[Fact]
	public void StockMissionsAndStarsAreKeptAfterRestart()
	{
		string prefs = Game.Fresh();
		GameMemory.CompleteTUT();
		// These are exactly enough coins for one zapper, two power shots and one skip, so zero
		// coins later shows each was charged once.
		GameMemory.FreeCoin(Prices.Szappercost + 2 * Prices.SPowercost + Prices.Sskipmissioncost);
		Run("Camera OpenShop");
		Run("Camera BuyMetalZapper");
		Run("Camera BuyPowerShot");
		Run("Camera BuyPowerShot");
		Run("Camera CloseLastOpenMenu");
		Run("Camera StartGame");
		Run("wait 6");
		Run("Camera UsePowerShot");
		for (int i = 0; i < 5; i++)
			Shoot();
		Run("wait 12");
		Assert.True(GUIMaster.CurrentlyEndGameMenu);
		Run("Missionsets SkipClaimMission1");
		Assert.Equal(1, GameMemory.CurrentStars);
		Assert.Equal(0, GameMemory.Coins);
		Run("Camera GoBackToMainMenu");
		Run("Camera OpenBreifing");
		// Headers go to indices 0 to 2 and counters to 3 to 5, so mission 1 uses 0 and 3.
		string[] missions = new string[6];
		for (int m = 1; m <= 3; m++)
		{
			missions[m - 1] = Game.Label("MissionProgressHeader" + m);
			missions[m + 2] = Game.Label("MissionProgressCounter" + m);
		}
		string first = GameMemory.MST1;

		Game.Restart(prefs);
		Assert.Equal(0, GameMemory.Coins);
		Assert.Equal(1, GameMemory.MetalAway);
		Assert.Equal(1, GameMemory.PowerAmmo);
		Assert.Equal(1, GameMemory.CurrentStars);
		Assert.Equal(first, GameMemory.MST1);
		Run("Camera OpenBreifing");
		for (int m = 1; m <= 3; m++)
		{
			Assert.Equal(missions[m - 1], Game.Label("MissionProgressHeader" + m));
			Assert.Equal(missions[m + 2], Game.Label("MissionProgressCounter" + m));
		}
		Run("Camera CloseLastOpenMenu");
		Run("Camera StartGame");
		Assert.Equal("1", Game.Label("ZapperIconCounter"));
		Assert.Equal("1", Game.Label("PowerShotIconCounter"));
	}
}

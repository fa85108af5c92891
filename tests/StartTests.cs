using System.IO;
using UnityEngine;
using Xunit;
using static Play.Program;
[assembly: CollectionBehavior(DisableTestParallelization = true)]


// Job 1: the start loads the loading screen, then scene 1 with the saved game.
public class StartTests
{
	// The example session: wait 5, show, Camera OpenShop, show.
	[Fact]
	public void LoadingScreenShowsATipThenTheMenuThenTheShopWithItsPrices()
	{
		Game.NewProcess();
		string screen = Start(Path.GetTempFileName(), "127.0.0.1");
		// The loading screen already shows a tip before any wait.
		Assert.Contains("RandomTip: ", screen);
		Run("wait 5");
		Assert.Equal(1, Application.loadedLevel);
		screen = Run("show");
		Assert.True(Game.Gui.MainMenuHolder.activeInHierarchy);
		// The newline makes the match end at the value, so a fresh save has to show exactly 0
		// coins.
		Assert.Contains("pubownLabel: 0\n", screen);
		Run("Camera OpenShop");
		screen = Run("show");
		foreach (string label in new[] { "ULCashCow", "ULBombCow", "ULRocketCow", "UISpeedLabel", "UIPiggyLabel" })
			Assert.Contains(label + ": " + Prices.SCowUP[0] + "\n", screen);
		Assert.Contains("ShopCoinDoublerPrice: 2.99 EUR\n", screen);
	}

	[Fact]
	public void ConnectionCheckPingsTheGivenAddress()
	{
		Game.NewProcess();
		Start(Path.GetTempFileName(), "127.0.0.2");
		Assert.Equal("127.0.0.2", Loads.AlterPing);
		Assert.Equal("127.0.0.2", Loads.AlterPingMain);
		Run("wait 1");
		Assert.True(Loads.HasInternet);
	}

	// A command that can't be read (a wait with no time, an unknown key, an argument of the wrong type) answers unknown,
	// and the session goes on.
	[Fact]
	public void UnreadableCommandsAnswerUnknown()
	{
		Game.Fresh();
		foreach (string line in new[] { "wait", "wait soon", "key Back", "Camera OpenPiggyBank yes" })
			Assert.StartsWith("unknown: " + line + "\n", Run(line));
		Run("Camera OpenShop");
		Assert.True(Game.Gui.ShopPanel.activeSelf);
	}

	// GameMemory loads the save: the menu shows its coins, and the adventure panel its rank, stars and league.
	[Fact]
	public void SavedGameShowsItsCoinsStarsAndLeague()
	{
		string prefs = Path.GetTempFileName();
		// There is one key per line: name, type tag and value, separated by tabs. The 1234 coins
		// show as 1.234.
		File.WriteAllText(prefs, "TUTORIALENABLED\ti\t0\nCoins\ti\t1234\nCurrentStars\ti\t2\nCurrentMissionLvl\ti\t12\nCurrentLeague\ti\t2\n");
		Game.Open(prefs);
		Assert.Equal("1.234", Game.Label("pubownLabel"));
		Run("Camera OpenAdventure");
		Assert.Equal("12", Game.Label("AdventureRankNumber"));
		Assert.True(Find("AdventureStar2").activeSelf);
		Assert.False(Find("AdventureStar3").activeSelf);
		Assert.Equal("League 2", Find("AdventureLeague").GetComponent<UISprite>().spriteName);
	}
}

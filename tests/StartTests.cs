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
		Assert.Contains("RandomTip: ", screen);
		Run("wait 5");
		Assert.Equal(1, Application.loadedLevel);
		screen = Run("show");
		Assert.True(Game.Gui.MainMenuHolder.activeInHierarchy);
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
}

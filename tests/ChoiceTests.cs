using UnityEngine;
using Xunit;
using static Play.Program;

// Jobs 5 and 6: the sheep panel and the garage: browse, buy, choose.
public class ChoiceTests
{
	// The vehicle that the WagonHolder holds and Movement shoots with.
	static void AssertVehicleInUse(string prefab)
	{
		Assert.Equal(prefab + "(Clone)", WagonChosen.CWS.name);
		Assert.Equal(Find("WagonHolder").transform, WagonChosen.CWS.transform.parent);
		Assert.Same(WagonChosen.CWS.GetComponent<Wagon>().MYCAM, Find("WagonHolder").GetComponent<Movement>().MainCam);
	}

	// Job 6: the five vehicles are browsed; the one bought with coins is chosen, used in the next round and kept.
	[Fact]
	public void BoughtVehicleIsUsedInTheNextRoundAndKept()
	{
		// The save file is kept so that Restart below reopens the same save.
		string prefs = Game.Fresh();
		// Exactly the vehicle's price, so buying it must leave 0 coins.
		GameMemory.FreeCoin(PanelSelecedTest.TrainCost);
		Run("Camera OpenWagon");
		string[] taps = { "One", "Two", "Three", "Four", "Five" };
		string[] names = { "Old Lucky", "Farmland Express", "Red Bandit", "Blockhunter", "Juggernaut" };
		for (int i = 0; i < 5; i++)
		{
			Run("PanelSelecedTest OnClickW" + taps[i] + "D");
			Assert.Equal("Items/Vehicles/" + names[i], Game.Label("WagonDescription"));
		}
		// The second vehicle: its price shows with a dot between the thousands.
		Run("PanelSelecedTest OnClickWTwoD");
		Assert.Equal("5.000", Game.Label("WagonCost"));
		Run("PanelSelecedTest Selector");
		Assert.Equal(0, GameMemory.Coins);
		Assert.Equal(1, GameMemory.TrainBought);
		Run("Camera CloseLastOpenMenu");
		Run("Camera StartGame");
		// The second vehicle is built from the prefab Wagon2.
		AssertVehicleInUse("Wagon2");
		Assert.True(Game.Gui.TrainAmmoIcon.activeSelf);

		// A new process on the same save: choice and purchase must come from the save alone.
		Game.Restart(prefs);
		// Index 1 is the second vehicle, the one tapped as Two.
		Assert.Equal(1, GameMemory.LastWagonUsed);
		AssertVehicleInUse("Wagon2");
		Run("Camera OpenWagon");
		Assert.Equal("Menu/SheepGarage/Selected", Game.Label("Selected"));
	}

	// Job 5: two sheep are browsed (the first by the arrow), with their prices; a token sheep is bought with its tokens, no coins.
	[Fact]
	public void SheepIsBoughtWithTokens()
	{
		Game.Fresh();
		GameMemory.FreeCoin(1000);
		// The full token count that the token sheep asks for.
		for (int i = 0; i < GameMemory.SLadyTokenMax; i++)
			GameMemory.GetToken(2);
		Run("Camera OpenSheep");
		Run("DragSelection ClickArrowRight");		// the list springs to the next sheep
		// Lets the list spring over before the label is read.
		Run("wait 0.1");
		Assert.Equal("Items/Characters/Sheep Daisy", Game.Label("CharName"));
		Assert.Equal("2.500", Game.Label("CoinCostTxt"));
		Run("PanelSelecedChar OnClickWSevenD");
		Assert.Equal("Items/Characters/Sheep Lady Dufflewool", Game.Label("CharName"));
		Assert.True(Find("TokenUnlockTxt").activeSelf);
		Run("PanelSelecedChar Selector");
		Assert.Equal(1, GameMemory.LadyB);
		// CCSNUM follows the sheep just bought.
		Assert.Equal(6, CharacterSelect.CCSNUM);
		// The sheep was paid in tokens alone.
		Assert.Equal(1000, GameMemory.Coins);
	}

	// The mistake: too few coins buy no vehicle and no sheep (the coin offer answers unpaid), too few tokens
	// or a rank too low leave a sheep locked: nothing is bought, taken or chosen.
	[Fact]
	public void TooFewCoinsOrTokensBuyAndChooseNothing()
	{
		Game.Fresh();
		// One coin short of GirlCost.
		GameMemory.FreeCoin(PanelSelecedChar.GirlCost - 1);
		GameMemory.GetToken(2);
		Run("Camera OpenWagon");
		Run("PanelSelecedTest OnClickWThreeD");
		Run("PanelSelecedTest Selector");
		Assert.Equal(0, GameMemory.CarBought);
		Assert.Equal(0, GameMemory.LastWagonUsed);
		Assert.Equal(0, WagonChosen.CurWagonSelected);
		Run("Camera CloseLastOpenMenu");
		Run("Camera OpenSheep");
		foreach (string sheep in new[] { "Two", "Seven", "Ten" })	// Daisy (coins), Lady Dufflewool (tokens), Abralamb (rank 10)
		{
			Run("PanelSelecedChar OnClickW" + sheep + "D");
			Run("PanelSelecedChar Selector");
		}
		Assert.Equal(0, GameMemory.DaisyB + GameMemory.LadyB + GameMemory.FarmerB);
		Assert.Equal(0, CharacterSelect.CCSNUM);
		// Neither the vehicle nor the sheep took a coin.
		Assert.Equal(PanelSelecedChar.GirlCost - 1, GameMemory.Coins);
		// The unpaid coin offer leaves no purchase waiting.
		Assert.False(AndroidBuy.Await);
	}
}

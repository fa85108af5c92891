/*
 * Drives the store, sheep and friends menus with Run commands on a fresh game from Game.Fresh,
 * then checks GameMemory values, labels and panel states. A purchase sent through Run goes unpaid,
 * while Game.RunPaid lets it complete. Restart with the prefs path returned by Fresh checks what
 * the save keeps.
 */
using UnityEngine;
using Xunit;
using static Play.Program;

// Issue 6: the in-app store, the sheep panel and Facebook, through their menus.
public class StoreTests
{
	[Fact]
	public void StoreShowsThePricesOfTheBillingQuery()
	{
		Game.Fresh();
		Run("Camera OpenStore");
		Assert.True(Game.Gui.StorePanel.activeSelf);
		// Each label carries its product's price string, from the cheapest coin tier at 0.99 EUR
		// to the fifth at 19.99 EUR.
		Assert.Equal("0.99 EUR", Game.Label("BuyTier1Coins"));
		Assert.Equal("19.99 EUR", Game.Label("BuyTier5Coins"));
		Assert.Equal("0.99 EUR", Game.Label("StoreBuyStarterBundle"));
		Assert.Equal("2.99 EUR", Game.Label("StoreBuyCoinDoublerLabel"));
	}

	[Fact]
	public void UnpaidPurchaseGrantsNothingAndEndsTheWait()
	{
		Game.Fresh();
		GameMemory.FreeCoin(100);
		Run("Camera OpenStore");
		// Through plain Run the purchase goes unpaid, so the wait flag and purchase timer must be
		// cleared, the coins stay at the 100 given above, and the store stays open.
		Run("Camera BoughtCoinSEVEN");
		Assert.False(AndroidBuy.Await);
		Assert.False(Game.Gui.PurchaseTimer.activeSelf);
		Assert.Equal(100, GameMemory.Coins);
		Assert.True(Game.Gui.StorePanel.activeSelf);
		// A restore with nothing paid must end its wait and grant no ad removal.
		Run("Camera RestoreBought");
		Assert.False(AndroidBuy.Await);
		Assert.Equal(0, GameMemory.AdBoughtAway);
	}

	[Fact]
	public void PaidPurchaseGrantsWhatTheProductGives()
	{
		Game.Fresh();
		Run("Camera OpenStore");
		// RunPaid lets the purchase complete, so the bundle's flag, 10000 coins and three each of
		// pouch, zapper and power shot are granted.
		Game.RunPaid("Camera BoughtStarterBundle");
		Assert.Equal(1, GameMemory.StartPack1Boubht);
		Assert.Equal(10000, GameMemory.Coins);
		Assert.Equal(3, GameMemory.BallPouch);
		Assert.Equal(3, GameMemory.MetalAway);
		Assert.Equal(3, GameMemory.PowerAmmo);
		Assert.False(AndroidBuy.Await);
	}

	// Issue 15: a restore gives back a kept purchase whose flag the save lost, and not again what the player holds.
	[Fact]
	public void RestoreGivesBackWhatTheSaveLost()
	{
		Game.Fresh();
		Run("Camera OpenStore");
		Game.RunPaid("Camera BoughtStarterBundle");
		Game.RunPaid("Camera BoughtAdRemover");
		// Zeroing the flag stands for a save that lost it; the restore must set it back to 1 while
		// coins stay at 10000, so the bundle isn't granted twice.
		GameMemory.AdBoughtAway = 0;
		Run("Camera RestoreBought");
		Assert.Equal(1, GameMemory.AdBoughtAway);
		Assert.Equal(10000, GameMemory.Coins);
		Assert.False(AndroidBuy.Await);
		Run("Camera CloseLastOpenMenu");
		Run("Camera OpenShop");
		// The shop shows its after-purchase view from the restored flag.
		Assert.True(Game.Gui.ShopAdRemovePostPurchase.activeSelf);
	}

	[Fact]
	public void ChosenSheepIsUsedInTheNextRoundAndSaved()
	{
		string prefs = Game.Fresh();
		// Exactly the cupcake's cost, so buying it leaves the coins at 0.
		GameMemory.FreeCoin(PanelSelecedChar.CupCakeCost);
		Run("Camera OpenSheep");
		Run("PanelSelecedChar OnClickWThreeD");
		Run("PanelSelecedChar Selector");
		Assert.Equal(0, GameMemory.Coins);
		Assert.Equal(2, CharacterSelect.CCSNUM);
		Run("Camera CloseLastOpenMenu");

		// Restart reloads the prefs, and sheep 2 must come back as the last used and selected one.
		Game.Restart(prefs);
		Assert.Equal(2, GameMemory.LastCharUsed);
		Assert.Equal(2, CharacterSelect.CCSNUM);
		Run("Camera StartGame");
		Assert.Equal(Movement.ShotsLeft + 1, Movement.ShotsAvailable);	// Cupcake's extra shot
	}

	[Fact]
	public void FacebookSignInShowsThePlayerWithoutFriends()
	{
		Game.Fresh();
		Run("Camera OpenFriends");
		Run("Camera ConnectToFacebook");
		Run("wait 1");
		Assert.True(FacebookAndroid.isSessionValid());
		Assert.Equal(1, GameMemory.HasFaceBookAllowed);
		Assert.True(Game.Gui.FriendsPanel.activeSelf);
		Assert.NotEqual("", GameMemory.MEID);
		// With no friends, the player's own ID is the only entry in the list.
		Assert.Equal(new[] { GameMemory.MEID }, FriendsScript.IDlist);
	}

	// Three bacons from friends make the day's golden piggy bank, once a day; its server call fails and the game goes on.
	[Fact]
	public void ThreeBaconsMakeAPiggyBankOnceADay()
	{
		Game.Fresh();
		Run("Camera OpenFriends");
		Run("Camera TakenBacon1");
		Run("Camera TakenBacon2");
		Assert.Equal("2 / 3", Game.Label("BaconCounter"));
		Assert.False(Game.Gui.PiggyBankPanel.activeSelf);
		Run("Camera TakenBacon3");
		Run("wait 1");
		Assert.True(Game.Gui.PiggyBankPanel.activeSelf);
		Assert.True(BreakPig.IsGolden);
		Assert.Equal(1, GameMemory.GMBaconPig);
		// The piggy bank's server call fails, but that failure must not show up as an exception in
		// the log.
		Assert.DoesNotContain(Engine.Log, line => line.Contains("Exception"));

		// Closing the panel by hand lets the next check see whether a second set of bacons reopens
		// it on the same day.
		Game.Gui.PiggyBankPanel.SetActive(false);
		foreach (string bacon in new[] { "1", "2", "3" })
			Run("Camera TakenBacon" + bacon);
		Assert.False(Game.Gui.PiggyBankPanel.activeSelf);
		Assert.Equal(1, GameMemory.GMBaconPig);
	}
}

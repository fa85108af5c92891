/*
 * Each test starts on a fresh save from Game.Fresh and drives the cash cow upgrade through Camera
 * taps, then checks coins, upgrade level and shop labels; the first test also restarts on the same
 * save to check that the purchase persisted.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play.Program;

// Issue 4: coins, upgrades and the save (GameMemory) through the shop.
public class EconomyTests
{
	[Fact]
	public void UpgradeTakesItsPriceOnceAndIsKeptAfterRestart()
	{
		string prefs = Game.Fresh();
		// Fifty coins more than the first price, so exactly 50 remain after one upgrade.
		GameMemory.FreeCoin(Prices.SCowUP[0] + 50);
		Run("Camera OpenShop");
		Run("Camera UpgradeCashCow");
		Assert.Equal(50, GameMemory.Coins);
		Assert.Equal(1, GameMemory.CashCowUpgradeLevel);
		// After buying level 1, the label shows the next level's price, SCowUP[1].
		Assert.Equal(Prices.SCowUP[1].ToString(), Game.Label("ULCashCow"));

		Game.Restart(prefs);
		Run("Camera OpenShop");
		Assert.Equal(50, GameMemory.Coins);
		Assert.Equal(1, GameMemory.CashCowUpgradeLevel);
		Assert.Equal(Prices.SCowUP[1].ToString(), Game.Label("ULCashCow"));
		Assert.Equal(0.163f, Find("CCProgress").transform.localScale.x, 3);
	}

	[Fact]
	public void TooFewCoinsTakeNothingAndOfferCoins()
	{
		Game.Fresh();
		Run("Camera OpenShop");
		Game.RunPaid("Camera UpgradeCashCow");
		Assert.Equal(0, GameMemory.CashCowUpgradeLevel);
		Assert.Equal(5000, GameMemory.Coins);	// the offer sold the smallest coin pack; the upgrade took nothing
		Assert.False(AndroidBuy.Await);
	}

	[Fact]
	public void MaxedUpgradeCannotBeBought()
	{
		Game.Fresh();
		int left = Prices.SCowUP[5];
		// The coins pay for six levels with SCowUP[5] to spare, so a seventh tap that took
		// anything would change the coin count.
		GameMemory.FreeCoin(Prices.SCowUP.Take(6).Sum() + left);
		Run("Camera OpenShop");
		for (int i = 0; i < 7; i++)
			Run("Camera UpgradeCashCow");
		Assert.Equal(6, GameMemory.CashCowUpgradeLevel);
		Assert.Equal(left, GameMemory.Coins);
		Assert.True(Find("CCMaxed").activeSelf);
	}
}

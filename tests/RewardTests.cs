using System.Linq;
using UnityEngine;
using Xunit;
using static Play.Program;
using static Game;

// Jobs 10-12: the daily puzzle, the piggy bank and free gold.
public class RewardTests
{
	// The shot ball knocks over every block of the stage.
	static void ToppleAll()
	{
		Topple();
		// Gives the stage time to count as cleared.
		Run("wait 3");
	}

	// From the daily panel into the day's puzzle, its stage standing.
	static void StartDaily()
	{
		Run("Camera OpenDaily");
		// Gives the daily panel time to load the day's puzzle.
		Run("wait 4");
		Run("Camera StartGameDaily");
		Run("wait 8");
	}

	// Wins the day's puzzle, opens its reward as the win screen's button does, and goes back to the menu.
	static void WinDaily()
	{
		StartDaily();
		Shoot();
		ToppleAll();
		Run("Camera OpenPiggyBank False");
		Run("wait 3");
		// Closes the panel and pays the reward.
		Run("PiggyBankPanel CheckIfPig");
	}

	// Breaks a piggy bought in the shop and closes it.
	static void BuyAndBreakPiggy()
	{
		Run("Camera BuyPiggybank");
		Run("PiggyBankPanel HitPig");
		// Lets the piggy's break play out before the panel is closed.
		Run("wait 3");
		Run("PiggyBankPanel CheckIfPig");
	}

	// Job 10: no balls left ends the puzzle with the offer to resume; a video gives a ball, the win pays the day's gold.
	[Fact]
	public void DailyPuzzleLostOffersToResumeAndWonPaysTheDayReward()
	{
		Game.Fresh();
		GameMemory.CompleteTUT();
		StartDaily();
		ShootDownTo(0);
		Run("wait 8");
		Assert.True(GUIMaster.CurrentlyEndGameMenu);
		// The daily end screen, not the round's.
		Assert.Equal(GUIMaster.Menus.EndGameDaily, GUIMaster.LastMenuOpened);
		// A lost puzzle is not completed.
		Assert.Equal(0, GameMemory.DailyCompleted);

		Run("Camera WatchFreeShotVideoDaily");
		Assert.True(GUIMaster.CurrentlyIngame);
		// The video resumes the puzzle with exactly one ball.
		Assert.Equal(1, Movement.ShotsAvailable);
		Shoot();
		ToppleAll();
		Assert.Equal(1, GameMemory.DailyCompleted);
		Run("Camera OpenPiggyBank False");
		Run("wait 3");
		// 250 is the first day's reward.
		Assert.Equal(250, GameMemory.Coins);
	}

	// The day's reward is paid once: the same puzzle won again pays nothing; a new day brings the next puzzle and its reward.
	[Fact]
	public void DailyRewardIsPaidOnceADayAndANewDayBringsTheNextPuzzle()
	{
		string prefs = Game.Fresh();
		GameMemory.CompleteTUT();
		WinDaily();
		Assert.Equal(250, GameMemory.Coins);
		WinDaily();
		// Winning the same day's puzzle again pays nothing more and says so.
		Assert.Equal(250, GameMemory.Coins);
		Assert.Equal("Ingame/DailyWin/Already Completed", Game.Label("DailyTextLabel"));

		PlayerPrefs.SetInt("DailyDayCounterDecimal", GameMemory.DailyDayCounterDecimal - 1);	// the save was last played yesterday
		Game.Restart(prefs);
		Run("Camera OpenDaily");
		Run("wait 4");
		// The save counts as a day old, so the next puzzle is loaded.
		Assert.Equal("[Special]2", Placement.DailySingleModule.name);
		Assert.Equal("Menu/DailyPuzzle/Today", Game.Label("DailyDayLabels1"));
		WinDaily();
		// The second day pays 500 on top of the first day's 250.
		Assert.Equal(250 + 500, GameMemory.Coins);
	}

	// Issue 14: the day after the last puzzle was won brings the first again; the daily panel, once closed, stays closed.
	[Fact]
	public void AfterTheLastPuzzleTheFirstComesAgainAndAClosedDailyPanelStaysClosed()
	{
		string prefs = Game.Fresh();
		GameMemory.CompleteTUT();
		// Day 31, won yesterday: today must bring the first puzzle again.
		PlayerPrefs.SetInt("CurrentDailyDay", 31);
		PlayerPrefs.SetInt("DailyCompleted", 1);
		PlayerPrefs.SetInt("DailyDayCounterDecimal", GameMemory.DailyDayCounterDecimal - 1);	// won yesterday
		Game.Restart(prefs);
		Run("Camera OpenDaily");
		Run("Camera CloseLastOpenMenu");
		// The wait after closing shows that the panel does not reopen as it loads.
		Run("wait 4");
		Assert.False(Find("DailyPanel").activeSelf);

		WinDaily();
		Assert.Equal("[Special]1", Placement.DailySingleModule.name);
		Assert.Equal(1, GameMemory.DailyCompleted);
		Assert.True(GameMemory.Coins > 0);
	}

	// Job 11: piggies bought in the shop break into their rewards, a broken one gives nothing more, and the stock is kept.
	[Fact]
	public void ShopPiggiesBreakIntoTheirRewardsWhichAreKept()
	{
		string prefs = Game.Fresh();
		// The price of two piggies.
		GameMemory.FreeCoin(2 * Prices.Spigcost);
		Run("Camera OpenShop");
		Run("Camera BuyPiggybank");
		Assert.True(Find("PiggyBankPanel").activeSelf);
		// The purchase took one price.
		Assert.Equal(Prices.Spigcost, GameMemory.Coins);
		Run("PiggyBankPanel HitPig");
		Assert.Equal(1, GameMemory.BallPouch);		// the first piggy holds a supply crate
		// Hitting the broken piggy again gives nothing.
		Run("PiggyBankPanel HitPig");
		Assert.Equal(1, GameMemory.BallPouch);
		Run("wait 1");
		Run("PiggyBankPanel CheckIfPig");
		Assert.False(Find("PiggyBankPanel").activeSelf);
		Assert.True(Game.Gui.ShopPanel.activeSelf);

		BuyAndBreakPiggy();
		Assert.Equal(1, GameMemory.MetalAway);		// the second a metal zapper
		// The shop shows the new stock.
		Assert.Equal("1", Game.Label("MetalZappersOwned"));

		// The stock must come back from the save.
		Game.Restart(prefs);
		Assert.Equal(1, GameMemory.BallPouch);
		Assert.Equal(1, GameMemory.MetalAway);
	}

	// A piggy's token and gold are paid and saved.
	[Fact]
	public void PiggyTokenAndGoldArePaidAndSaved()
	{
		string prefs = Game.Fresh();
		GameMemory.GMPig = 3;		// the fourth piggy holds a token, the fifth gold
		GameMemory.FreeCoin(2 * Prices.Spigcost);
		Run("Camera OpenShop");
		BuyAndBreakPiggy();
		// The token is one of the three hats, only one of them.
		Assert.Equal(1, GameMemory.PirateHatCollected + GameMemory.LadyHatCollected + GameMemory.SoldierHatCollected);
		BuyAndBreakPiggy();
		Run("wait 3");		// the gold counts up on the panel, then is paid
		int gold = GameMemory.Coins;
		// Only the range of the gold is checked.
		Assert.InRange(gold, 50, 2000);

		Game.Restart(prefs);
		Assert.Equal(gold, GameMemory.Coins);
		Assert.Equal(1, GameMemory.PirateHatCollected + GameMemory.LadyHatCollected + GameMemory.SoldierHatCollected);
	}

	// Gold still counting up on the panel when the next piggy breaks is paid first.
	[Fact]
	public void PiggyGoldStillCountingIsPaidWhenTheNextPiggyBreaks()
	{
		Game.Fresh();
		GameMemory.GMPig = 4;		// the fifth piggy holds gold
		GameMemory.FreeCoin(2 * Prices.Spigcost);
		Run("Camera OpenShop");
		Run("Camera BuyPiggybank");
		Run("PiggyBankPanel HitPig");
		Run("wait 1");		// the gold counts up, to be paid when the count ends
		Run("PiggyBankPanel CheckIfPig");
		// The gold is still counting, so nothing is paid yet.
		Assert.Equal(Prices.Spigcost, GameMemory.Coins);
		Run("Camera BuyPiggybank");
		Run("PiggyBankPanel HitPig");
		// Two prices spent every coin, so what is left is the first piggy's gold, paid before the
		// second broke.
		Assert.InRange(GameMemory.Coins, 50, 2000);
	}

	// Job 12: the free gold video pays its gold; five stars open the store page, fewer ask for feedback.
	[Fact]
	public void FreeGoldVideoPaysAndRatingOpensTheStorePage()
	{
		Game.Fresh();
		Run("Camera OpenFreeGold");
		Run("Camera WatchFreeGoldVideo");
		// The video pays 200, and the label shows it.
		Assert.Equal(200, GameMemory.Coins);
		Assert.Equal("200", Game.Label("pubownLabel"));

		Run("Camera OpenRating");
		Run("RateScript StarTwo");
		Run("RateScript SelectRating");
		// Fewer than five stars offer feedback instead of the store.
		Assert.True(Find("FeedbackInstead").activeSelf);
		Run("RateScript SelectedFeedback");
		Assert.Contains(Engine.Log, l => l.StartsWith("OpenURL mailto:"));
		Run("Camera OpenRating");
		Run("RateScript StarFive");
		Run("RateScript SelectRating");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.OBDARIX.Block_Amok", Engine.Log);
		// Five stars close the rate panel after opening the store page.
		Assert.False(Game.Gui.RatePanel.activeSelf);
	}

	// The reward videos pay: the day's supply video a piggy of two crates, the shot video a round with one more shot.
	[Fact]
	public void RewardVideosPayTheirRewards()
	{
		Game.Fresh();
		GameMemory.CompleteTUT();
		Run("Camera WatchFreeSupplyVideo");
		Assert.True(Find("PiggyBankPanel").activeSelf);
		// The supply video's piggy holds two crates.
		Assert.Equal(2, GameMemory.BallPouch);
		Run("wait 1");
		Run("PiggyBankPanel CheckIfPig");

		Run("Camera WatchFreeShotVideo");
		Assert.True(GUIMaster.CurrentlyIngame);
		// One shot above the usual count.
		Assert.Equal(Movement.ShotsLeft + 1, Movement.ShotsAvailable);
	}

	// A like opens the page and pays its gold once, also after a restart.
	[Fact]
	public void LikeOpensThePageAndPaysOnce()
	{
		string prefs = Game.Fresh();
		Run("Camera OpenFreeGold");
		Run("Camera LikeBlockAmokOnFB");
		Assert.Contains("OpenURL http://www.facebook.com/100000000000001", Engine.Log);
		// The first like pays 400.
		Assert.Equal(400, GameMemory.Coins);
		Run("Camera LikeBlockAmokOnFB");
		// A second like of the same page pays nothing.
		Assert.Equal(400, GameMemory.Coins);

		Game.Restart(prefs);
		Run("Camera OpenFreeGold");
		// After a restart the like still shows as done.
		Assert.True(Game.Gui.PostBlockAmokFBLike.activeSelf);
		Run("Camera LikeBlockAmokOnFB");
		Run("Camera LikeOBDARIXOnFB");
		// The like already paid pays nothing, and the other page pays its own 400.
		Assert.Equal(800, GameMemory.Coins);
	}
}

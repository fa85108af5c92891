using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play.Program;
using static Game;

// Issue 5: the adventure round and the daily puzzle, shot by shot.
public class RoundTests
{
	[Fact]
	public void RoundCountsShotsAndToppledBlocksClearsAStageAndEndsOnTheEndScreen()
	{
		StartRound();
		int shots = Movement.ShotsAvailable, blocks = CheckingBlocks.NumOfBlocks;
		Assert.True(shots > 1, "shots: " + shots);
		Assert.True(blocks > 0, "blocks: " + blocks);
		Shoot();
		Assert.Equal(shots - 1, Movement.ShotsAvailable);
		Assert.Equal((shots - 1).ToString(), Game.Label("ShotsLeftLabel"));

		// One block toppled, not enough to clear the stage.
		Topple(1);
		Assert.Equal(1, CheckingBlocks.NumOfBlocksToppled);
		// The topple bar grows with the first block.
		Assert.True(Find("ToppleBar").GetComponent<UISprite>().width > 0);
		Topple(blocks - 1);
		Run("wait 2");
		Assert.Equal(1, GameMemory.CurrentRound);
		// One cleared stage has earned exactly one round's gold.
		Assert.Equal(Prices.SGoldPerRound, GameMemory.CoinsSinceGameStarted);
		int score = GameMemory.CurrentScore;
		Assert.True(score > 0);

		// Gives the next stage time to stand before its shots are spent.
		Run("wait 8");
		ShootDownTo(0);
		Run("wait 12");
		Assert.True(GUIMaster.CurrentlyEndGameMenu);
		Assert.True(Game.Gui.GameOver.activeInHierarchy);
		// The score label groups thousands with dots, which are removed before comparing.
		Assert.Equal(score.ToString(), Game.Label("ScoreCountTween").Replace(".", ""));
		Assert.Equal(Prices.SGoldPerRound.ToString(), Game.Label("GoldCountTween"));
		Assert.Equal(Prices.SGoldPerRound, GameMemory.Coins);
		Run("Camera GoBackToMainMenu");
		Assert.False(GUIMaster.CurrentlyIngame);
		Assert.Equal(score, GameMemory.BestScore);
		// The best score is saved as well as held in memory.
		Assert.Equal(score, PlayerPrefs.GetInt("BestScore"));
	}

	// Consumables bought in the shop are used from stock; one that has nothing to act on, or is out of stock, is not used,
	// and the out-of-stock offer goes unpaid.
	[Fact]
	public void ConsumablesAreUsedFromStock()
	{
		Game.Fresh();
		GameMemory.CompleteTUT();
		// The exact price of two power shots and one zapper.
		GameMemory.FreeCoin(2 * Prices.SPowercost + Prices.Szappercost);
		Run("Camera OpenShop");
		Run("Camera BuyPowerShot");
		Run("Camera BuyPowerShot");
		Run("Camera BuyMetalZapper");
		Run("Camera CloseLastOpenMenu");
		Run("Camera StartGame");
		Run("wait 8");
		Run("Camera UsePowerShot");
		Assert.Equal(1, GameMemory.PowerAmmo);
		Assert.Equal("1", Game.Label("PowerShotIconCounter"));
		Assert.True(ProjActivation.PowerShotON);
		Run("Camera UsePowerShot");
		// A second use while a power shot is active takes no more stock.
		Assert.Equal(1, GameMemory.PowerAmmo);
		Shoot();
		// The power shot lasts for one shot.
		Assert.False(ProjActivation.PowerShotON);
		Run("Camera UseMetalZapper");		// the first stages are all wood
		// The zapper had no metal to act on, so it is kept.
		Assert.Equal(1, GameMemory.MetalAway);

		int shots = Movement.ShotsAvailable;
		Run("Camera UseAmmoCrate");
		// No crate in stock: the shots stay and the offer goes unpaid.
		Assert.Equal(shots, Movement.ShotsAvailable);
		Assert.Equal(0, GameMemory.BallPouch);
		// The unpaid offer leaves no purchase waiting.
		Assert.False(AndroidBuy.Await);

		// Two more clears bring the stage with one metal block.
		for (int stage = 0; stage < 2; stage++)
		{
			Shoot();
			Topple();
			Run("wait 8");
		}
		Assert.Equal(1, Placement.ThisMuchMetal);
		Run("Camera UseMetalZapper");
		Run("wait 1");
		Assert.Equal(0, GameMemory.MetalAway);
		// The zapped metal block counts as toppled and is hidden.
		Assert.Equal(1, CheckingBlocks.NumOfBlocksToppled);
		Assert.False(CheckingBlocks.BlocksToCheck.Single(b => b.GetComponent<goalCubeD>().isMetal).activeSelf);
	}

	[Fact]
	public void StageClearsOnlyWhenTheRequiredShareIsToppled()
	{
		StartRound();
		Shoot();
		// For example, 6 blocks at 75 percent need ceil(4.5) = 5.
		int needed = (int)Math.Ceiling(CheckingBlocks.NumOfBlocks * CheckingBlocks.ProcentageRequired / 100f);
		// One block short of the share.
		Topple(needed - 1);
		Run("wait 2");
		Assert.Equal(0, GameMemory.CurrentRound);
		Assert.Equal(0, GameMemory.Coins);
		Topple(1);
		Run("wait 2");
		Assert.Equal(1, GameMemory.CurrentRound);
		Assert.Equal(Prices.SGoldPerRound, GameMemory.Coins);
	}

	[Fact]
	public void RoundEndsOnlyWhenNoShotIsLeft()
	{
		StartRound();
		ShootDownTo(1);
		Assert.Equal(1, Movement.ShotsAvailable);
		Run("wait 8");
		// One shot left, and the round goes on after the wait.
		Assert.True(GUIMaster.CurrentlyIngame);
		Assert.False(GUIMaster.CurrentlyEndGameMenu);
		Shoot();
		Run("wait 8");
		Assert.True(GUIMaster.CurrentlyEndGameMenu);
		Assert.True(Game.Gui.GameOver.activeInHierarchy);
	}

	[Fact]
	public void DailyPuzzleStartsWithItsBallAmount()
	{
		Game.Fresh();
		Run("Camera OpenDaily");
		Run("wait 4");
		int balls = Placement.DailySingleModule.GetComponent<DailyModuleInfo>().BallAmount;
		Assert.True(balls > 0);
		Assert.Equal(balls.ToString(), Game.Label("AmountOfDailyShots"));
		Run("Camera StartGameDaily");
		// The daily puzzle starts with its own ball count, not a round's shots.
		Assert.True(Placement.PlayDaily);
		Assert.Equal(balls, Movement.ShotsAvailable);
		Assert.Equal(balls.ToString(), Game.Label("ShotsLeftLabel"));
	}

	// Issue 13: the vehicle's plow collects the pickups that TrackPlacement drops beside the track, and drives over a block.
	[Fact]
	public void PlowCollectsPickupsAndDrivesOverBlocks()
	{
		StartRound();
		TrackPlacement track = Find("TrackPlacement").GetComponent<TrackPlacement>();
		TrackPlacement.MaxPSSpawn = 1;		// a power shot was dropped lately: the next drop is a gold pile
		track.Spawn();
		Run("hit Plow goldpile(Clone)");
		// A gold pile pays 100 and counts as a pickup.
		Assert.Equal(100, GameMemory.Coins);
		Assert.Equal(1, GameMemory.GMPickupAll);
		// A collected pickup is removed.
		Assert.Null(Find("goldpile(Clone)"));

		track.TrySpawnF(true);		// the power shot that the scripted fifth stage drops
		Run("hit Plow powershot(Clone)");
		Assert.Equal(1, GameMemory.GMPickupPS);
		Shoot();
		// A picked-up power shot makes the next ball a PowerBall.
		Assert.NotNull(Find("PowerBall(Clone)"));

		Run("hit Plow " + CheckingBlocks.BlocksToCheck[0].name);
		// Driving over a block pays 1 coin and counts the block as toppled.
		Assert.Equal(101, GameMemory.Coins);
		Assert.Equal(1, CheckingBlocks.NumOfBlocksToppled);
	}

	// Issue 13: a power shot used in a stage can be used again after the third stage clear, not before.
	[Fact]
	public void PowerShotCoolsDownOverThreeStageClears()
	{
		StartRound();
		GameMemory.BuyPowerAmmo(2);
		// Uses one of the two power shots, leaving 1.
		Run("Camera UsePowerShot");
		for (int clear = 1; clear <= 3; clear++)
		{
			Assert.Equal(1, GameMemory.PowerAmmo);
			Shoot();
			Topple();
			Run("wait 8");
			// After the first and second clears this use is refused; after the third it takes the
			// last power shot.
			Run("Camera UsePowerShot");
		}
		Assert.Equal(0, GameMemory.PowerAmmo);
	}

	// Issue 15: a round that beats the best score submits it to the leaderboard once at its end, when signed in to Play Games.
	[Fact]
	public void NewBestScoreIsSubmittedOnceWhenSignedIn()
	{
		// Each case runs on a new save, so the log holds only that run.
		foreach (bool signedIn in new[] { false, true })
		{
			Game.Fresh();
			GameMemory.CompleteTUT();
			if (signedIn)
				Run("Camera ConnectGameCenterAndroid");
			Run("Camera StartGame");
			Run("wait 8");
			Shoot();
			Topple();
			Run("wait 8");
			ShootDownTo(0);
			// Gives the end screen time to open, and the submission time to be sent.
			Run("wait 17");
			Assert.True(GUIMaster.CurrentlyEndGameMenu);
			// Signed in, the score is submitted exactly once; otherwise it is never submitted.
			Assert.Equal(signedIn ? new[] { "Play Games: submit " + GameMemory.BestScore + " to LEADERBOARD_ID" } : new string[0],
				Engine.Log.Where(l => l.StartsWith("Play Games: submit")));
		}
	}
}

using UnityEngine;
using Xunit;
using static Play.Program;
using static Game;

// Jobs 9 and 11: the cows and the piggy bank that a round's stage holds, shot by the ball.
public class CowTests
{
	// A cow shot by the ball gives its gold and a cow shot once, however often it is hit; the stage clears by its blocks alone.
	[Fact]
	public void ACowShotGivesItsGoldOnceAndTheStageClearsByItsBlocks()
	{
		StartRound();
		Shoot();
		Run("hit Ball(Clone) Cow");
		int gold = 2 + Prices.SCowGoldStart;		// Fluffy's 2 more, no cash cow upgrade
		Assert.Equal(gold, GameMemory.Coins);
		Assert.Equal(gold.ToString(), Game.Label("GoldLabelInGame"));
		Assert.Equal(1, GameMemory.GMCowsShot);
		// A second hit on the same cow pays nothing and counts nothing.
		Run("hit Ball(Clone) Cow");
		Assert.Equal(gold, GameMemory.Coins);
		Assert.Equal(1, GameMemory.GMCowsShot);

		// The cow is not one of the stage's six blocks.
		Assert.Equal(6, CheckingBlocks.NumOfBlocks);
		Topple();
		// Gives the stage time to clear and count the round.
		Run("wait 2");
		Assert.Equal(1, GameMemory.CurrentRound);
	}

	// The fourth stage's piggy, shot, opens the piggy panel when the round ends; broken, it pays its reward and the end screen follows.
	[Fact]
	public void APiggyShotInARoundOpensThePiggyPanelAtTheEndAndPays()
	{
		StartRound();
		// Clears three stages, so the fourth, which holds the piggy, stands.
		for (int stage = 0; stage < 3; stage++)
		{
			Shoot();
			Topple();
			Run("wait 8");
		}
		Shoot();
		Run("hit Ball(Clone) PiggyBank(Clone)");
		Assert.Equal(1, Placement.PiggyShot);
		Assert.Equal(1, GameMemory.GMPig);
		// After the first hit the piggy no longer exists, so the hit finds no object.
		Assert.StartsWith("unknown", Run("hit Ball(Clone) PiggyBank(Clone)"));
		Assert.Equal(1, Placement.PiggyShot);

		// The round ends only on its last shot; the piggy panel comes with the end.
		ShootDownTo(0);
		Run("wait 12");
		Assert.True(Game.Gui.PiggyBankPanel.activeSelf);
		Run("PiggyBankPanel HitPig");
		Assert.Equal(1, GameMemory.BallPouch);		// the first piggy holds a supply crate
		Run("wait 3");
		Run("PiggyBankPanel CheckIfPig");
		Assert.False(Game.Gui.PiggyBankPanel.activeSelf);
		Assert.True(Game.Gui.GameOver.activeInHierarchy);
		Assert.Equal(0, Placement.PiggyShot);
	}
}

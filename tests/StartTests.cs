using System.IO;
using UnityEngine;
using Xunit;
[assembly: CollectionBehavior(DisableTestParallelization = true)]


// Job 1: the start loads the loading screen, then scene 1 with the saved game.
public class StartTests
{
	[Fact]
	public void LoadingScreenShowsATipThenLoadsTheMenu()
	{
		string screen = Play.Program.Start(Path.GetTempFileName(), "127.0.0.1");
		Assert.Contains("RandomTip: ", screen);
		Play.Program.Run("wait 1");
		Assert.Equal(1, Application.loadedLevel);
	}
}

// Stand-in for the Playscape ads SDK: each requested ad is shown and ends at once.
using System;

namespace Playscape.Ads
{
	public class Interstitials
	{
		// The kind and state names that the game's files use.
		public enum Kind { SHUFFLE, SPLASH, SCOREBOARD, PREROLL, Super, Fullscreen, Android, Facebook, Startup }
		public enum State { Closed, Completed, NoInternetConnection }

		public static Interstitials Instance { get; } = new Interstitials();

		public event Action<Kind> OnShown;
		public event Action<State, Kind> OnDisplayEnded;

		public bool HasInterstitialInCache(Kind kind) { return true; }
		public bool OnBackPressed() { return false; }

		public void Display(Kind kind, string placement)
		{
			OnShown?.Invoke(kind);
			OnDisplayEnded?.Invoke(State.Closed, kind);
		}
	}

	public class Videos
	{
		// Open, Reward and REWARDED are the game's names for the SDK's incentivised video.
		public enum Kind { Incentivised, Open = Incentivised, Reward = Incentivised, REWARDED = Incentivised }
		public enum State { Completed, Closed, NoInternetConnection }

		public static Videos Instance { get; } = new Videos();

		public event Action<State, Kind> OnDisplayEnded;

		public void Display(Kind kind, string placement)
		{
			OnDisplayEnded?.Invoke(State.Completed, kind);
		}
	}
}

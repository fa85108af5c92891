// Stand-in for the Chartboost ads plugin: no interstitial is ever cached.
namespace Chartboost
{
	public static class CBAndroid
	{
		public static bool hasCachedInterstitial(string location) { return false; }
		public static void showInterstitial(string location) { }
	}

	public static class CBBinding
	{
		public static bool hasCachedInterstitial(string location) { return false; }
		public static void showInterstitial(string location) { }
	}
}

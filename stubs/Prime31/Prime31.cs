// Stand-in for Prime31's shared classes and its Play Game Services plugin: a local player signs in; achievements and scores
// are logged and kept nowhere.
using UnityEngine;

namespace Prime31
{
	public class AbstractManager : MonoBehaviour
	{
	}

	public class MonoBehaviourGUI : MonoBehaviour
	{
	}

	public static class Utils
	{
		public static void logObject(object obj) { Debug.Log(obj); }
	}

	public static class PlayGameServices
	{
		static bool signedIn;

		public static void authenticate() { signedIn = true; }
		public static void attemptSilentAuthentication() { signedIn = true; }
		public static bool isSignedIn() { return signedIn; }
		public static void unlockAchievement(string achievementId, bool showsCompletionNotification = true) { Debug.Log("Play Games: unlock " + achievementId); }
		public static void incrementAchievement(string achievementId, int numSteps) { }
		public static void submitScore(string leaderboardId, long score, string scoreTag = "") { Debug.Log("Play Games: submit " + score + " to " + leaderboardId); }
		public static void showAchievements() { }
		public static void showLeaderboard(string leaderboardId) { }
	}
}

// Stand-in for Prime31's Facebook Android plugin and Graph helper: a login signs in a local player with no friends.
using System;
using System.Collections.Generic;

public static class FacebookAndroid
{
	internal static bool session;

	public static void init() { }
	/// <summary>
	/// The permissions are ignored and the session opens at once, unlike Prime31's plugin, which
	/// asks the player and answers asynchronously.
	/// </summary>
	public static void loginWithReadPermissions(string[] permissions)
	{
		session = true;
		FacebookManager.sessionOpened();
	}
	public static bool isSessionValid() { return session; }
	public static void showDialog(string dialogType, Dictionary<string, string> parameters) { }
}

public class FacebookManager : Prime31.AbstractManager
{
	public static event Action sessionOpenedEvent;
	public static event Action<string> loginFailedEvent;

	internal static void sessionOpened() { sessionOpenedEvent?.Invoke(); }
}

namespace Prime31
{
	public enum HTTPVerb { GET }

	public class Facebook
	{
		public static Facebook instance { get; } = new Facebook();

		// Signed in, "me" is the local player and a friends list is empty; otherwise the request fails.
		public void graphRequest(string path, HTTPVerb verb, Action<string, object> completionHandler)
		{
			if (!FacebookAndroid.session) completionHandler("not signed in", null);
			else if (path.Contains("friends")) completionHandler(null, new Dictionary<string, object> { { "data", new List<object>() } });
			else completionHandler(null, new Dictionary<string, object> { { "id", "local" }, { "name", Environment.UserName }, { "first_name", Environment.UserName } });
		}
	}
}

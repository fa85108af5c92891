// Stand-in for Prime31's Facebook Android plugin and Graph helper: a login opens a local session; there is no server.
using System;
using System.Collections.Generic;

public static class FacebookAndroid
{
	static bool session;

	public static void init() { }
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

		public void graphRequest(string path, HTTPVerb verb, Action<string, object> completionHandler)
		{
			completionHandler("no connection to the Graph server", null);
		}
	}
}

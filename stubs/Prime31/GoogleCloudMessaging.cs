// Stand-in for Prime31's Google Cloud Messaging plugin: registration is accepted and nothing arrives.
using System;
using System.Collections.Generic;

public static class GoogleCloudMessaging
{
	public static void register(string gcmSenderId) { }
}

public class GoogleCloudMessagingManager : Prime31.AbstractManager
{
	public static event Action<Dictionary<string, object>> notificationReceivedEvent;
	public static event Action<string> registrationSucceededEvent;
	public static event Action<string> registrationFailedEvent;
	public static event Action unregistrationSucceededEvent;
	public static event Action<string> unregistrationFailedEvent;
}

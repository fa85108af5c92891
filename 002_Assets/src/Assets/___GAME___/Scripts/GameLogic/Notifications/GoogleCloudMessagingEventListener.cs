/*
 * Handles Google Cloud Messaging events while the component is enabled: it subscribes in OnEnable
 * and unsubscribes in OnDisable. A successful registration stores the ID in PushAnd, in
 * GameMemory.MEDEVICE and in the MEDEVICE PlayerPref, then posts it with an Android flag to a
 * server. A failed registration is retried with a growing delay, and received notifications are
 * only logged.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Prime31;

public class GoogleCloudMessagingEventListener : MonoBehaviour
{
	public static string PushAnd;
	/// <summary>
	/// Registration retry counter; it starts at 1 and belongs to this component instance.
	/// </summary>
	int tries = 1; 
	
	
	void OnEnable()
	{
		// Listen to all push notification events
		GoogleCloudMessagingManager.notificationReceivedEvent += notificationReceivedEvent;
		GoogleCloudMessagingManager.registrationSucceededEvent += registrationSucceededEvent;
		GoogleCloudMessagingManager.unregistrationFailedEvent += unregistrationFailedEvent;
		GoogleCloudMessagingManager.registrationFailedEvent += registrationFailedEvent;
		GoogleCloudMessagingManager.unregistrationSucceededEvent += unregistrationSucceededEvent;
	}


	void OnDisable()
	{
		// Remove all the event handlers
		GoogleCloudMessagingManager.notificationReceivedEvent -= notificationReceivedEvent;
		GoogleCloudMessagingManager.registrationSucceededEvent -= registrationSucceededEvent;
		GoogleCloudMessagingManager.unregistrationFailedEvent -= unregistrationFailedEvent;
		GoogleCloudMessagingManager.registrationFailedEvent -= registrationFailedEvent;
		GoogleCloudMessagingManager.unregistrationSucceededEvent -= unregistrationSucceededEvent;
	}
	
	
	void notificationReceivedEvent( Dictionary<string,object> dict )
	{
		Utils.logObject( dict );
	}

	void registrationSucceededEvent( string registrationId )
	{
		PushAnd = registrationId;
		if(PushAnd != null){
			GameMemory.MEDEVICE = PushAnd;
			PlayerPrefs.SetString("MEDEVICE", PushAnd);
			
			WWWForm form = new WWWForm();
			form.AddField("device", PushAnd);
			form.AddField("Android", 1);
			WWW w = new WWW("http://games.example/PushNote.php", form);
			StartCoroutine(register(w));	
		}
	}
	
	/// <summary>
	/// Only waits for the request to finish; the response is never read.
	/// </summary>
	IEnumerator register(WWW w){
		yield return w;
	}	
	
	void unregistrationFailedEvent( string error )
	{
	}
	void registrationFailedEvent( string error )
	{
		// Retries after tries squared seconds (1, 4, 9 and so on, up to 196 s), so there are at
		// most 14 retries before later failures are ignored.
		if(tries < 15){
			float wait = tries * tries;
			Invoke("TryAgain", wait);
			tries = tries + 1;
		}
	}
	
	void TryAgain(){
		GoogleCloudMessaging.register("YOUR_GCM_SENDER_ID");
	}

	void unregistrationSucceededEvent()
	{
	}
}

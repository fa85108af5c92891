/*
 * Subscribes to the cloud-messaging registration event in Awake and stores the returned id. It
 * starts registration two seconds later and unsubscribes on destroy.
 */
using UnityEngine;

public class InitCloudMSG : MonoBehaviour
{

    private void Awake()
    {
		GoogleCloudMessagingManager.registrationSucceededEvent += _registrationSucceeded = regId => 
		{ 
         	_registrationId = regId; 
    	};
        Invoke("startReg", 2);
    }

    private void OnDestroy()
    {
        GoogleCloudMessagingManager.registrationSucceededEvent -= _registrationSucceeded;
    }

    private void startReg()
    {
        GoogleCloudMessaging.register("YOUR_GCM_SENDER_ID");
    }
private string _registrationId;
/// <summary>
/// Kept so that OnDestroy removes the same delegate instance.
/// </summary>
private System.Action<string> _registrationSucceeded;
}

using UnityEngine;

public class InitCloudMSG : MonoBehaviour
{

    private void Awake()
    {
		GoogleCloudMessagingManager.registrationSucceededEvent += regId => 
		{ 
         	_registrationId = regId; 
    	};
        Invoke("startReg", 2);
    }

    private void startReg()
    {
        GoogleCloudMessaging.register("YOUR_GCM_SENDER_ID");
    }
private string _registrationId;
}

using UnityEngine;

//Starts the Facebook sign-in; FBListener takes the answer.

public class FBGuiManage : MonoBehaviour {

	public static void InitFB() {
		FacebookAndroid.init();
		FacebookAndroid.loginWithReadPermissions(new string[] {"public_profile", "user_friends"});
	}
}

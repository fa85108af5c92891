/*
 * Initializes Google Play billing with the public key on Awake.
 */
using UnityEngine;

public class InitAndBuy : MonoBehaviour {

	void Awake() {
		string key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		GoogleIAB.init(key);
	}
	
}

/*
 * Two methods ask the Playscape plugin to display ads: a Startup interstitial tagged "Default" and
 * an Open video tagged "Menu".
 */
using UnityEngine;

public class PlayScapeTest : MonoBehaviour {
	
	void ShowAd() {
			Playscape.Ads.Interstitials.Instance.Display(Playscape.Ads.Interstitials.Kind.Startup, "Default");
	}
	
	void ShowVideo() {
			Playscape.Ads.Videos.Instance.Display(Playscape.Ads.Videos.Kind.Open, "Menu");
	}
}

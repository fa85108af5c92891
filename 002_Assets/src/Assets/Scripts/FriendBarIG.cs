/*
 * In-game row variant. Brag acts only when Loads.HasInternet is already true: it reports the best
 * score to analytics and opens a feed dialog captioned with that score.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FriendBarIG : MonoBehaviour {
	public UILabel UScore;
	public UILabel UName;
	public UILabel UPositionNr;
	public string UID;
	public GameObject PictureObj;
	
	public GameObject SelfObj;
	
	public GameObject BragScoreObj;
	
	
	void Brag(){
		// No ping happens here. The flag depends on an earlier check, such as the ones in
		// FriendBar or FriendMission.
		if(Loads.HasInternet == true){
			
			string ChosenBrag = "I just got " + GameMemory.BestScore + " points in Block Amok! Can you beat it?";
			string ChosenUrl = "http://facebook.com/BlockAmok";
			
			Playscape.Analytics.Report.Instance.ReportSocialSubmitScore((long)GameMemory.BestScore);
			
			var parameters = new Dictionary<string, string>() {
				{ "link", ChosenUrl },
				{ "name", "Block Amok" },
				{ "picture", "http://sheep-server.example/FBBA.png" },
				{ "caption", ChosenBrag }
			};
			FacebookAndroid.showDialog( "stream.publish", parameters );
		}
	}
	
	private IEnumerator register(WWW w){
		yield return w;
		if (w.error == null){
			
			Debug.Log(w.text) ;
			
			
			
		} else {
			
			Debug.Log("err " + w.error) ;
		}
	}
}

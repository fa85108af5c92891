/*
 * One leaderboard row whose two actions share a single connection check. SendBacon and Brag set
 * sendB and start tryPing against two hosts. On a reply, tryPing either opens a feed dialog with
 * the localized score text, or records the send, posts it to the server and counts it toward an
 * achievement. On failure it shows the send control again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FriendBar : MonoBehaviour {
	public UILabel UScore;
	public UILabel UName;
	public UILabel UPositionNr;
	public string UID;
	public GameObject PictureObj;
	
	public GameObject SelfObj;
	public GameObject BaconButton;
	public GameObject SendBaconObj;
	
	public GameObject BragScoreObj;
	/// <summary>
	/// Read by tryPing only after its pings end, so a later press made before then decides the path
	/// for any pending coroutine.
	/// </summary>
	bool sendB = false;
	public UILabel FBTrans;
	
	public void CanSendAgain(){
		BaconButton.SetActive(false);
		SendBaconObj.SetActive(true);
	}
	
	void SendBacon(){
		sendB = true;
		SendBaconObj.SetActive(false);
		BaconButton.SetActive(true);
		Loads.HasInternet = false;
		Ping RPing = new Ping(Loads.AlterPing);
		Ping TPing = new Ping(Loads.AlterPingMain);
		StartCoroutine(tryPing(RPing,TPing));
	}
	
	IEnumerator tryPing(Ping RPing, Ping TPing){
		float MaxWait = 10.0f;
		bool loadtrial = false;
		// Loops while neither ping is done, for up to about ten seconds of frame time. After a
		// timeout both pings may still be unfinished, and the failure branch runs.
		while(!loadtrial && (!RPing.isDone && !TPing.isDone)){
			if(RPing.isDone){
				loadtrial = RPing.isDone;
			}
			
			if(TPing.isDone){
				loadtrial = TPing.isDone;
			}
			
			if(MaxWait <= 0.0f){
				loadtrial = true;
			}
			MaxWait -= Time.deltaTime;
			yield return null;
		}
		
		// A finished ping whose time is above -1 counts as a reply from that host.
		if((RPing.isDone && RPing.time > -1) || (TPing.isDone && TPing.time > -1)){
			
			Loads.HasInternet = true;
			
			string ChosenBrag = "My high score in Block Amok is " + GameMemory.BestScore + "! Can you beat it?";
			string ChosenUrl = "http://facebook.com/BlockAmok";
			// The label text replaces the fixed sentence, with {HIGH_SCORE} filled from
			// GameMemory.BestScore.
			ChosenBrag = FBTrans.text;
			ChosenBrag = ChosenBrag.Replace("{HIGH_SCORE}", GameMemory.BestScore.ToString());
			if(!sendB){
				Playscape.Analytics.Report.Instance.ReportEvent("Brag Friendsmenu");
				var parameters = new Dictionary<string, string>() {
					{ "link", ChosenUrl },
					{ "name", "Block Amok" },
					{ "picture", "http://sheep-server.example/FBBA.png" },
					{ "description", ChosenBrag }
				};
				FacebookAndroid.showDialog( "stream.publish", parameters );
			}else{
				
				Playscape.Analytics.Report.Instance.ReportEvent("Sent Bacon");
				
				GameMemory.SentBacon(UID);
				SendBaconObj.SetActive(false);
				BaconButton.SetActive(true);
				
				WWWForm form3 = new WWWForm();
				form3.AddField("user",UID);
				form3.AddField("fname",GameMemory.Firstname);
				form3.AddField("sendid",GameMemory.MEID);
				
				WWW w3 = new WWW("http://sheep-server.example/Bacon.php",form3);
				StartCoroutine(register(w3));
				
				
				
			}
			
			if(sendB){
				GameMemory.GMBaconTaken++;
			}
			
			// Saved on both paths, though only a send raises the count. From 50 up, every
			// successful send or brag unlocks the achievement and appends its ID plus a comma to
			// the stored list.
			PlayerPrefs.SetInt("GMBaconTaken",GameMemory.GMBaconTaken);
			
			
			if(GameMemory.GMBaconTaken >= 50){
				Prime31.PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_PLACEHOLDER",true);
				PlayerPrefs.SetString("AndAchiementList",PlayerPrefs.GetString("AndAchiementList") + "ACHIEVEMENT_ID_PLACEHOLDER,");
			}
			
			
			
		}else{
			// Same control state as CanSendAgain, so the send can be tried again.
			SendBaconObj.SetActive(true);
			BaconButton.SetActive(false);
		}
	}
	
	
	void Brag(){
		sendB = false;
		Loads.HasInternet = false;
		Ping RPing = new Ping(Loads.AlterPing);
		Ping TPing = new Ping(Loads.AlterPingMain);
		StartCoroutine(tryPing(RPing,TPing));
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

/*
 * Pings two addresses at startup, waits until either answers or about five seconds pass, and
 * retries after 5.1 seconds while nothing has succeeded. A reply sets the static HasInternet flag
 * and, once, runs SetInits, which asks GameCentral's GameMemory to retry getting the time. The
 * object survives scene loads.
 */
using UnityEngine;
using System.Collections;

public class Loads : MonoBehaviour {

	private WWW www;
	public static bool LowEnd;
	public AssetBundle DownloadedDeal;
	public static bool DealFound;
	public static bool DealGotten;
	WWW dealRequest;
	public static bool HasInternet;
	public static bool WasSet;
	public StoreKitGM SKGM;
	public static StoreKitGM SSKGM;
	bool loadtrial;
	string _registrationId;
	
	public static string AlterPing = "4.2.2.2";
	public static string AlterPingMain = "8.8.8.8";

	public static int AdCounter=5;
	IEnumerator Loader(){
		dealRequest = new WWW ("https://syvavan.example/TrialBundle.unity3d");
		yield return dealRequest;
		if(dealRequest.error==null){
			DealFound=true;
			DownloadedDeal=dealRequest.assetBundle;
		}
		if (DownloadedDeal != null) {
			DealGotten=true;
		}
	}
	

	IEnumerator tryPing(Ping RPing,Ping TPing){
		float MaxWait = 5f;
		bool loadtrial=false;
		while (!loadtrial&&(!RPing.isDone && !TPing.isDone))
		{
			if(RPing.isDone){
				loadtrial=RPing.isDone;
			}
			if(TPing.isDone){
				loadtrial=TPing.isDone;
			}
			if(MaxWait<=0){
				loadtrial=true;
			}

			// Counting down by frame time ends the wait after about five seconds even if neither
			// ping finishes.
			MaxWait -= Time.deltaTime;
			yield return null;
		}
		// Unity reports time -1 for a ping with no reply, so only a finished ping with a real time
		// counts.
		if((RPing.isDone&&RPing.time>-1)||(TPing.isDone&&TPing.time>-1)){
			HasInternet=true;
			if(!WasSet){
				SetInits();
			}
		}else if(!HasInternet&&WasSet==false){
			Invoke("TrySetAgain",5.1f);
		}
	}
	void TrySetAgain(){
		HasInternet=false;
		Ping R = new Ping(AlterPing);
		Ping T = new Ping(AlterPingMain);
		StartCoroutine (tryPing (R,T));

	}
	public static void SetInits(){
		// Offline calls change nothing; WasSet flips only once connectivity is known.
		if (HasInternet) {
			WasSet=true;
			
			if(GameObject.Find ("GameCentral")!=null){
				GameObject.Find ("GameCentral").GetComponent<GameMemory> ().retryGetTime ();
				}
		}
	}
	void Awake () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		AdCounter = 5;
		HasInternet = false;
		Ping R = new Ping(AlterPing);
		Ping T = new Ping(AlterPingMain);
		StartCoroutine (tryPing (R,T));
		Everyplay.IsRecordingSupported();

		DontDestroyOnLoad (this.gameObject);
	}

}

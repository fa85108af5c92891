/*
 * On enable, hides reward markers already earned or bought and places the player's sheep by
 * GameMemory.CurrentMissionLvl. With a valid Facebook session it starts LoadUP. LoadUP checks the
 * connection by ping and sorts the friend list by score. For each friend it waits for register to
 * fetch sheep and rank from the server, then downloads the picture, and stacks up to three friends
 * per rank in three rows.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class FriendMission : MonoBehaviour {
	
	
	/// <summary>
	/// When true, OnEnable skips the reward markers and the connection UI, and only places the
	/// player's sheep and loads friends.
	/// </summary>
	public bool IsInGame = false;
	
	public Material MatToUse;
	public GameObject Connecting;	
	public GameObject NotConnected;	
	public GameObject TrackEnabled;
	
	public GameObject SelfSheep;
	public GameObject[] OtherSheep;
	public GameObject[] OtherSheep2;
	public GameObject[] OtherSheep3;
	
	public GameObject NOConnection;
	
	string user;
	
	public int ScoreToReceive;
	public int RankToReceive;
	public int SheepToReceive;
	
	bool loadtrial = false;
	
	public GameObject[] Rewards;
	
	
	
	List<Friend> ThisFriendList = new List<Friend>();
	
	/// <summary>
	/// Zero-based ranks already filled, one entry per placed friend. Counting matches decides which
	/// row the next friend at that rank takes.
	/// </summary>
	public List<int> PlacementList = new List<int>();
	
	void OnEnable(){
		
		
		
		if(!IsInGame){
			// Bought items hide markers that the level loop also hides: 3, 12 and 22 at i = 9, 29
			// and 49.
			if(GameMemory.FarmerBPaid == 1){
				Rewards[3].SetActive(false);
			}
			if(GameMemory.NinjaBPaid == 1){
				Rewards[12].SetActive(false);
			}
			if(GameMemory.JugganautPaid == 1){
				Rewards[22].SetActive(false);
			}
			
			
			// i runs from 0 to CurrentMissionLvl - 1. With a level of 10 the loop reaches 9 and
			// hides Rewards[0] to Rewards[3]. Indices go up to 22, so Rewards needs at least 23
			// entries.
			for(int i = 0; i < GameMemory.CurrentMissionLvl;i++){
				if(i == 3){
					Rewards[0].SetActive(false);
				}else if(i == 5){
					Rewards[1].SetActive(false);
				}else if(i == 7){
					Rewards[2].SetActive(false);
				}else if(i == 9){
					Rewards[3].SetActive(false);
				}else if(i == 11){
					Rewards[4].SetActive(false);
				}else if(i == 13){
					Rewards[5].SetActive(false);
				}else if(i == 15){
					Rewards[6].SetActive(false);
				}else if(i == 17){
					Rewards[7].SetActive(false);
				}else if(i == 19){
					Rewards[8].SetActive(false);
				}else if(i == 21){
					Rewards[9].SetActive(false);
				}else if(i == 23){
					Rewards[10].SetActive(false);
				}else if(i == 26){
					Rewards[11].SetActive(false);
				}else if(i == 29){
					Rewards[12].SetActive(false);
				}else if(i == 32){
					Rewards[13].SetActive(false);
				}else if(i == 34){
					Rewards[14].SetActive(false);
				}else if(i == 35){
					Rewards[15].SetActive(false);
				}else if(i == 36){
					Rewards[16].SetActive(false);
				}else if(i == 38){
					Rewards[17].SetActive(false);
				}else if(i == 40){
					Rewards[18].SetActive(false);
				}else if(i == 42){
					Rewards[19].SetActive(false);
				}else if(i == 44){
					Rewards[20].SetActive(false);
				}else if(i == 46){
					Rewards[21].SetActive(false);
				}else if(i == 49){
					Rewards[22].SetActive(false);
				}
				
			}
			
			
			
			SelfSheep.GetComponent<FriendMissionFriend>().SheepSelect(GameMemory.LastCharUsed);
			
			// Each level sits 81.05 units along from -155, so level 3 is at -155 + 2 × 81.05 =
			// 7.1.
			SelfSheep.transform.localPosition = new Vector3(-155.0f + ((GameMemory.CurrentMissionLvl-1) * 81.05f),0.0f,0.0f);
			
			if(GameMemory.HasFaceBookAllowed == 1 && FacebookAndroid.isSessionValid()){
				TrackEnabled.SetActive(false);
				NotConnected.SetActive(false);
				StartCoroutine("LoadUP");
			}else{
				TrackEnabled.SetActive(true);
				NotConnected.SetActive(true);
			}
			
		}else{
			
			SelfSheep.GetComponent<FriendMissionFriend>().SheepSelect(GameMemory.LastCharUsed);
			
			SelfSheep.transform.localPosition = new Vector3(-155.0f + ((GameMemory.CurrentMissionLvl-1) * 81.05f),0.0f,0.0f);
			
			if(GameMemory.HasFaceBookAllowed == 1 && FacebookAndroid.isSessionValid()){
				StartCoroutine("LoadUP");
			}
			
		}
		
		
		
	}
	
	private IEnumerator registers(WWW w){
		yield return w;
		if (w.error == null){
			
			
		}
	}

	/// <summary>
	/// Defaults of score 0, rank 1 and sheep 0 are set first, so a failed or empty reply places the
	/// friend at the first rank. A reply of 1200:3:5 gives score 1200, sheep 3 and rank 5. Fewer
	/// than three fields, or a field that is not a number, throws.
	/// </summary>
	private IEnumerator register(WWW w){
		yield return w;
		ScoreToReceive = 0;
		RankToReceive = 1;
		SheepToReceive = 0;
		if (w.error == null){
			
			if(w.text != null && !w.text.Equals(string.Empty)){
				string textIt = w.text.ToString();
				string[] splitIt = textIt.Split(':');
				ScoreToReceive = int.Parse(splitIt[0]);
				SheepToReceive = int.Parse(splitIt[1]);
				RankToReceive = int.Parse(splitIt[2]);
			}
			
		}
	}
	
	private IEnumerator LoadUP()
	{	
		int pos = 0;
		Loads.HasInternet = false;
		Ping RPing = new Ping(Loads.AlterPing);
		Ping TPing = new Ping(Loads.AlterPingMain);
		float MaxWait = 10.0f;
		loadtrial = false;
		Connecting.SetActive(true);
		
		while(!loadtrial && (!TPing.isDone && !RPing.isDone)){
			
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
		
		
		
		if(RPing.isDone && RPing.time > -1 || TPing.isDone && TPing.time > -1){
			Loads.HasInternet = true;
		}
		
		
		
		if(Loads.HasInternet == true){
			
			PlacementList.Clear();
			for(int n = 0; n < OtherSheep.Length;n++){
				OtherSheep[n].SetActive(false);
				OtherSheep2[n].SetActive(false);
				OtherSheep3[n].SetActive(false);
			}
			
			
			
			// Same list object as FriendsScript.FriendList, so sorting here reorders that list
			// too. Higher scores come first.
			ThisFriendList = FriendsScript.FriendList;
			
			if(ThisFriendList.Count > 0){
				ThisFriendList.Sort(delegate(Friend x, Friend y) {
					return y.Score.CompareTo(x.Score);
				});
			}
			
			
			foreach(Friend Fd in ThisFriendList){
				
				// pos grows only when a friend is placed, so at most OtherSheep.Length friends
				// show. OtherSheep2 and OtherSheep3 are indexed by the same pos and need at least
				// that length.
				if(pos >= OtherSheep.Length){
					break;
				}
				
				WWWForm forms = new WWWForm();
				forms.AddField("user",Fd.ID);
				WWW wss = new WWW("http://sheep-server.example/fetch.php",forms);
				// Waiting on register before reading the rank and sheep keeps each friend from
				// using the previous friend's values.
				yield return StartCoroutine(register(wss));
				
				
				WWW www = new WWW(Fd.FaceIMG);
    			yield return www;
				
				// The fetch and the picture download above still run for the player's own entry,
				// which is skipped here.
				if(!GameMemory.MEID.Equals(Fd.ID)){
					int NumberStand = 0;
					for(int i = 0; i < PlacementList.Count;i++){
						if(PlacementList[i] == (RankToReceive-1)){
							NumberStand++;
						}
					}
					// A rank holds at most three friends. A fourth friend at the same rank is
					// skipped and takes no slot.
					if(NumberStand <= 2){
					
						if(NumberStand == 0){
							OtherSheep[pos].SetActive(true);
							OtherSheep[pos].GetComponent<Renderer>().material.mainTexture = www.texture;
							OtherSheep[pos].GetComponent<FriendMissionFriend>().OwnTex.material = OtherSheep[pos].GetComponent<Renderer>().material;
							OtherSheep[pos].GetComponent<FriendMissionFriend>().SheepSelect(SheepToReceive);
							// For rank 2, the first friend goes to x = -223 + 81.05 = -141.95, y
							// 141. The second goes to -121.95, y 98, z -10, and the third to
							// -96.95, y 47, z -20.
							OtherSheep[pos].transform.localPosition = new Vector3(-223.0f + ((RankToReceive-1) * 81.05f),141.0f,0.0f);
						}else if(NumberStand == 1){
							OtherSheep2[pos].SetActive(true);
							OtherSheep2[pos].GetComponent<Renderer>().material.mainTexture = www.texture;
							OtherSheep2[pos].GetComponent<FriendMissionFriend>().OwnTex.material = OtherSheep2[pos].GetComponent<Renderer>().material;
							OtherSheep2[pos].GetComponent<FriendMissionFriend>().SheepSelect(SheepToReceive);
							OtherSheep2[pos].transform.localPosition = new Vector3(-203.0f + ((RankToReceive-1) * 81.05f),98.0f,-10.0f);
						}else if(NumberStand == 2){
							OtherSheep3[pos].SetActive(true);
							OtherSheep3[pos].GetComponent<Renderer>().material.mainTexture = www.texture;
							OtherSheep3[pos].GetComponent<FriendMissionFriend>().OwnTex.material = OtherSheep3[pos].GetComponent<Renderer>().material;
							OtherSheep3[pos].GetComponent<FriendMissionFriend>().SheepSelect(SheepToReceive);
							OtherSheep3[pos].transform.localPosition = new Vector3(-178.0f + ((RankToReceive-1) * 81.05f),47.0f,-20.0f);
						}
						
						PlacementList.Add(RankToReceive-1);
						pos++;
					}
				}
			}
		}else{
			PlacementList.Clear();
			for(int n = 0; n < OtherSheep.Length;n++){
				OtherSheep[n].SetActive(false);
				OtherSheep2[n].SetActive(false);
				OtherSheep3[n].SetActive(false);
			}
			
			NOConnection.SetActive(true);
		}
		
		// Reached after either outcome, so the spinner is cleared and the track is shown again.
		Connecting.SetActive(false);
		TrackEnabled.SetActive(true);
	}
}

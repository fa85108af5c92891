/*
 * Shows exactly one sheep object by index, hiding all the others.
 */
using UnityEngine;

public class FriendMissionFriend : MonoBehaviour {
	
	public GameObject[] Sheeps;
	public UITexture OwnTex;

	public int RankSet;

	public void SheepSelect(int SheepInt){
		// An index past the end falls back to the first sheep.
		if (SheepInt >= Sheeps.Length) {
			SheepInt = 0;
		}
		for(int a = 0; a < Sheeps.Length; a++){
			Sheeps[a].SetActive(false);
		}
		Sheeps[SheepInt].SetActive(true);
	}
}

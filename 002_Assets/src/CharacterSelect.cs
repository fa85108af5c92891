using UnityEngine;

//The sheep the player plays with: its prefab, the sheep shown in the wagon, and the saved choice.

public class CharacterSelect : MonoBehaviour {

	public GameObject[] Characters;

	public static GameObject CCS;
	public static int CCSNUM;

	private static GameObject[] SCharacters;
	private static GameObject CharInWagon;
	private static string[] SheepNames = {"Fluffy", "Daisy", "CupCake", "Lambton", "Woolsky", "Thor", "Lady", "Sgt", "Black", "Abralamb", "Shadowhoof"};

	void Awake() {
		SCharacters = Characters;
	}

	void Start() {
		SetChar(GameMemory.LastCharUsed);
		if (GameMemory.LastWagonUsed != 0) WagonChosen.SetWagon(GameMemory.LastWagonUsed);	//the saved vehicle; the WagonHolder starts with the first
	}

	public static void SetChar(int character) {
		CCSNUM = character;
		CCS = SCharacters[character];

		GameMemory.LastCharUsed = character;
		GameMemory.WhichSheep = SheepNames[character];

		if (CharInWagon != null) {
			Destroy(CharInWagon);
		}
		if (WagonChosen.CurCharHold != null) {
			CharInWagon = Instantiate(CCS) as GameObject;
			CharInWagon.transform.parent = WagonChosen.CurCharHold.transform;
			CharInWagon.transform.localPosition = Vector3.zero;
		}

		GameMemory.SaveTheGame();
	}
}

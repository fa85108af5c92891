/*
 * Spawns a pickup on a 15.7-unit circle around the world origin, at least 25 units from TrainPOS,
 * after a percentage roll or when forced. While the static MaxPSSpawn, shared by all instances, is
 * above zero, only the first prefab spawns; rolling index 1 sets it to 3.
 */
using UnityEngine;

public class TrackPlacement : MonoBehaviour {

	public GameObject[] itemsToSpawn;
	public float ChanceToSpawn;
	public GameObject TrainPOS;
	public bool TrySpawn;
	bool SpawnPS;
	public static int MaxPSSpawn;

	void FixedUpdate () {

		if (TrySpawn) {
			TrySpawn = false;
			// Range(0,101) yields 0 to 100, so a ChanceToSpawn of 30 passes for 31 of the 101
			// values.
			int R = Random.Range (0,101);
			if (R <= ChanceToSpawn) {
				Spawn ();
			}
		}
	}


	public void Cancelled(){
		CancelInvoke ("Spawn");
	}

	public void TrySpawnF(bool Forced){
		if (!IsInvoking ("Spawn")) {
			int R = Random.Range (0, 101);
		if (R <= ChanceToSpawn && !Forced) {
			Spawn ();
		}
		else if(Forced){
				SpawnPS = true;
				Spawn ();
		
			}
		}
	}

	public void Spawn(){
		Vector3 circlepos = Random.insideUnitCircle .normalized*15.7f;
		GameObject temp;
		if (SpawnPS) {
			SpawnPS = false;
			temp = Instantiate (itemsToSpawn [1]) as GameObject;
			temp.GetComponent<PickUp> ().SurvivalLength = 60.0f;
		
			temp.GetComponent<PickUp> ().Round.Play ("TutorialPowerShot");

		} else if (MaxPSSpawn <= 0){
			int R = Random.Range (0, itemsToSpawn.Length);
			temp = Instantiate (itemsToSpawn [R]) as GameObject;
			if (R == 1) {
				MaxPSSpawn = 3;
			}


		}else{
			temp = Instantiate (itemsToSpawn [0]) as GameObject;
		}
		
		Vector3 FinalPos = new Vector3 (circlepos.x, 1,circlepos.y);
		// Re-rolls the point on the circle until it is 25 units or more from the train.
		while(Vector3.Distance(FinalPos,TrainPOS.transform.position) < 25f){
			 circlepos = Random.insideUnitCircle .normalized*15.7f;
			 FinalPos = new Vector3 (circlepos.x, 1,circlepos.y);
		}
		temp.transform.position =FinalPos;
}


}

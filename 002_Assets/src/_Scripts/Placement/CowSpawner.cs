/*
 * Replaces a placeholder Cow object with one of the prefabs in CowMasterList.SCows, chosen from
 * ThisCow, and records its pose so ResetTheCow can put it back. All spawners share the static
 * counters in Placement, so CowsSpawned and MaxCowSpwn cap the total across every spawner.
 * CowCollCheck activates the spawner and destroys it if its cow overlaps something from another
 * group. SetCow then turns random types into concrete ones and hands them to CowChoose, or spawns
 * directly after a chance roll and the cap check. Any rejected spawner destroys itself and returns
 * false.
 */
using UnityEngine;

public class CowSpawner : MonoBehaviour {

	public static CowType[] CowTypeHolder = new CowType[]{CowType.DefaultCow, CowType.RocketCow, CowType.DefaultCow, CowType.BombCow, CowType.DefaultCow, CowType.DefaultCow};
	/// <summary>
	/// Pool for RandomSpecialCow; with two entries, each is picked half the time.
	/// </summary>
	public static CowType[] CowSpecialTypes = new CowType[]{CowType.RocketCow, CowType.BombCow};
	/// <summary>
	/// Pool for RandomCow, RandomADDCows and the piggy-bank fallback; four of the six entries are
	/// DefaultCow, so a default cow is drawn 4 times in 6. It holds no PiggyBank, so a redraw from
	/// it never loops back into the PiggyBank case.
	/// </summary>
	public static CowType[] CowAFTERADD = new CowType[]{CowType.DefaultCow, CowType.RocketCow, CowType.DefaultCow, CowType.BombCow, CowType.DefaultCow, CowType.DefaultCow};
	/// <summary>
	/// BalloonCow has no case in SetCow or CowChoose, so it reaches the default branch and destroys
	/// the spawner.
	/// </summary>
	public enum CowType {DefaultCow, RocketCow, BalloonCow, BombCow, RandomCow, RandomSpecialCow, RandomADDCows, PiggyBank};

	/// <summary>
	/// A roll above this value removes the spawner; with 85, SetCow's rolls 86 to 99 (14 of 100)
	/// and CowChoose's rolls 86 to 100 (15 of 101) reject the cow.
	/// </summary>
	float ChanceToSpawnRocket = 85;
	float ChanceToSpawnBomb = 85;
	float ChanceToSpawnNormal = 85;
	/// <summary>
	/// The first OnEnable immediately deactivates the spawner, so it stays hidden until
	/// CowCollCheck turns it back on; later enables leave it active.
	/// </summary>
	bool FirstOff = true;

	void OnEnable(){

		if(FirstOff)
			{
				FirstOff = false;
				gameObject.SetActive(false);
			}

	}

	public GameObject Cow;
	/// <summary>
	/// RCSP keeps the rocket child's local position so ResetTheCow can restore it.
	/// </summary>
	public Vector3 CowPos, Position, Rotation; Quaternion rotCowSpawn, CowSpawnRot; Vector3 RCSP;
	public bool CanRotate;

	public Vector3 CowSPos, CowSRot;
	/// <summary>
	/// Overwritten by SetCow; the code uses index 3 for the default cow, 0 for the rocket cow, 2
	/// for the bomb cow and 1 for the piggy bank.
	/// </summary>
	public GameObject[] CowObjTypesSet =  new GameObject[4];
	public bool CheckedColl;
	/// <summary>
	/// When true, the overlap test in CowCollCheck and the per-round chance rolls are skipped.
	/// </summary>
	public bool CheckedSpawn;
	public CowType ThisCow;
	/// <summary>
	/// When nonzero, this value is copied into the spawned rocket's or bomb's DUL, which overrides
	/// their upgrade level.
	/// </summary>
	public int UpgradeLvlDaily;

	/// <summary>
	/// Returns true when the spot is usable. Destroy only takes effect after the current frame, so
	/// the false return is what tells the caller to stop using this spawner.
	/// </summary>
	public bool CowCollCheck(){
		gameObject.SetActive(true);
		// The sphere of radius 2.3 is centred on the placeholder cow, not on the spawner itself.
		Collider[] hitColliders = Physics.OverlapSphere(Cow.transform.position, 2.3f);
		CheckedColl = true;
		if(!CheckedSpawn){
		foreach(Collider coll in hitColliders){
			bool goodhit = false;
			// A collider is examined if it has a different parent and is not named "Gengon001", or
			// if it is tagged SBD or Cow whatever its parent.
			if((coll.transform.parent != gameObject.transform.parent && !coll.transform.name.Equals("Gengon001")) || (coll.tag.Equals("SBD") || coll.tag.Equals("Cow"))){

				// A piece of a cow model, whose parent is named "Cow", is accepted unless its
				// fourth ancestor exists and differs from this spawner's parent.
				if(coll.transform.parent != null && coll.transform.parent.name.Equals("Cow")){
					if(coll.transform.parent.parent != null && coll.transform.parent.parent.parent != null && coll.transform.parent.parent.parent.parent != null && coll.transform.parent.parent.parent.parent != gameObject.transform.parent){
						
						Destroy(gameObject);
						return false;
					}
					goodhit = true;
				}
				// A collider named "Cow" itself is compared three levels up instead.
				if(coll.name.Equals("Cow"))
				{

					if(coll.transform.parent.parent.parent != gameObject.transform.parent){
						Destroy(gameObject);
						return false;
					}
					goodhit = true;

				}
				// Any other examined collider blocks the spot.
				if(!goodhit){
					Destroy(gameObject);
					return false;
				}
			}
		}
		}

		return true;
	}

	public bool SetCow(){ //Settings method for every cow

		CowObjTypesSet = CowMasterList.SCows;

		// With CanRotate, the placeholder gets a random yaw between 0 and 360; otherwise the
		// spawner's own rotation is used. The result becomes the rotation each prefab is
		// instantiated with.
		if(CanRotate){
			rotCowSpawn = Quaternion.identity;
			float RandomRot = UnityEngine.Random.Range(0f,360f);
			rotCowSpawn.eulerAngles = new Vector3(0, RandomRot, 0);
			Cow.transform.rotation = rotCowSpawn;
		}
		else rotCowSpawn = transform.rotation;

		// The integer overload yields 0 to 99.
		float RandomSpawnPlacement = UnityEngine.Random.Range(0,100);
		CowSpawnRot = rotCowSpawn;

		switch (ThisCow){

			case CowType.DefaultCow :
				// Rejected when, outside daily play, the chance roll fails after round 1 or the
				// cap is reached. For example, with CowsSpawned 10 and MaxCowSpwn 10, the spawner
				// is destroyed. Daily play bypasses both checks here.
				if((!CheckedSpawn && GameMemory.CurrentRound > 1 && RandomSpawnPlacement > ChanceToSpawnNormal && !Placement.PlayDaily) || (Placement.CowsSpawned >= Placement.MaxCowSpwn && !Placement.PlayDaily))
				{
					Destroy(gameObject);
					return false;
				}
				// In rounds 0 and 1, the very first cow is always placed; every later one still
				// faces the roll and the cap.
				if(!CheckedSpawn && GameMemory.CurrentRound <= 1  && !Placement.PlayDaily){
					if(Placement.CowsSpawned == 0){
						//nothing
					}
					else if(RandomSpawnPlacement > ChanceToSpawnNormal || Placement.CowsSpawned >= Placement.MaxCowSpwn)
					{
						Destroy(gameObject);
						return false;
					}
				}
				// The placeholder is removed and the counter incremented before the prefab is
				// created. The prefab is created far away at (-200,-200,-200) and only then
				// parented and given its local offset.
				Destroy (Cow.gameObject);
				Placement.CowsSpawned++;
				Cow = (GameObject)Instantiate (CowObjTypesSet[3],new Vector3 (-200, -200, -200), rotCowSpawn);
				Cow.transform.parent = transform;
				Cow.transform.localPosition = new Vector3(0,1.5f,0.5f);
				// Position and Rotation are the values ResetTheCow restores.
				CowSPos = transform.localPosition;
				CowSRot = transform.localEulerAngles;
				Position = Cow.transform.localPosition;
				Rotation = Cow.transform.localEulerAngles;
				CowPos = Cow.transform.localPosition;
				return true;
 
			case CowType.RocketCow :
				if((!CheckedSpawn && GameMemory.CurrentRound > 1 && RandomSpawnPlacement > ChanceToSpawnRocket && !Placement.PlayDaily) || (Placement.CowsSpawned >= Placement.MaxCowSpwn && !Placement.PlayDaily))
				{
					Destroy(gameObject);
					return false;
				}
				if(!CheckedSpawn && GameMemory.CurrentRound <= 1 && !Placement.PlayDaily){
					if(Placement.CowsSpawned == 0){
						//nothing
					}
					else if(RandomSpawnPlacement > ChanceToSpawnRocket || Placement.CowsSpawned >= Placement.MaxCowSpwn)
					{
						Destroy(gameObject);
						return false;
					}
				}
				Destroy (Cow.gameObject);
				Placement.CowsSpawned++;
				Cow = (GameObject)Instantiate (CowObjTypesSet[0],new Vector3 (-200, -200, -200), rotCowSpawn);
				Cow.transform.parent = transform;
				Cow.transform.localPosition = new Vector3(-0.41f,0,0.43f);
				if(CanRotate){
					// Turns the rocket to face the vertical axis through the world origin, at the
					// rocket's own height.
					Cow.transform.LookAt(new Vector3(0,Cow.transform.position.y,0));
				}
				else Cow.transform.localEulerAngles = new Vector3(0,270,0);
				// RCSP must be captured now, while the rocket child is still at its prefab
				// position.
				RCSP = Cow.GetComponent<RocketCowHolder>().RC.transform.localPosition;
				CowSPos = transform.localPosition;
				CowSRot = transform.localEulerAngles;
				Position = Cow.transform.localPosition;
				Rotation = Cow.transform.localEulerAngles;
				CowPos = Cow.transform.localPosition;
				// Sets the rocket's DUL, which Rocket.Fly uses to stretch the flight to 3 + 0.5 ×
				// DUL seconds.
				if(UpgradeLvlDaily != 0){
					Cow.GetComponent<RocketCowHolder>().RCS.DUL = UpgradeLvlDaily;
				}


				return true;

			case CowType.BombCow : 
				if((!CheckedSpawn && GameMemory.CurrentRound > 1 && RandomSpawnPlacement > ChanceToSpawnBomb && !Placement.PlayDaily) || (Placement.CowsSpawned >= Placement.MaxCowSpwn && !Placement.PlayDaily))
				{
					Destroy(gameObject);
					return false;
				}
				if(!CheckedSpawn && GameMemory.CurrentRound <= 1 && !Placement.PlayDaily){
					if(Placement.CowsSpawned == 0){
						//nothing
					}
					else if(RandomSpawnPlacement > ChanceToSpawnBomb || Placement.CowsSpawned >= Placement.MaxCowSpwn)
					{
						Destroy(gameObject);
						return false;
					}
				}
				Destroy (Cow.gameObject);
				// Unlike the other cases, the counter is incremented only after the bomb is
				// created. The spawn rotation is then reapplied as its local rotation.
				Cow = (GameObject)Instantiate (CowObjTypesSet[2],new Vector3 (-200, -200, -200), rotCowSpawn);
				Cow.transform.parent = transform;
				Cow.transform.localPosition = new Vector3(0,-0.03f,0);
				Cow.transform.localRotation = CowSpawnRot;
				Placement.CowsSpawned++;
				CowSPos = transform.localPosition;
				CowSRot = transform.localEulerAngles;
				Position = Cow.transform.localPosition;
				Rotation = Cow.transform.localEulerAngles;
				CowPos = Cow.transform.localPosition;
				if(UpgradeLvlDaily != 0){
					Cow.GetComponent<Bomb>().DUL = UpgradeLvlDaily;
				}
				return true;
				
			case CowType.PiggyBank :
				// Before round 3, or once a pig exists (unless pre-checked), the spawner falls
				// through to CowChoose. There, the PiggyBank case redraws a regular cow.
				if((!CheckedSpawn && Placement.PiggySpawned == 1) || GameMemory.CurrentRound < 3){
					return CowChoose();
				}
				else {
					// The pig does not increment CowsSpawned and ignores the cap; PiggySpawned = 1
					// blocks further pigs in later calls.
					Placement.PigSpawnedNow = true;
					Placement.PiggySpawned = 1;
				Destroy (Cow.gameObject);
				Cow = (GameObject)Instantiate (CowObjTypesSet[1],new Vector3 (-200, -200, -200), rotCowSpawn);
				Cow.transform.parent = transform;
				Cow.transform.localPosition = new Vector3(0,1.5f,0);
				CowSPos = transform.localPosition;
				CowSRot = transform.localEulerAngles;
				Position = Cow.transform.localPosition;
				Rotation = Cow.transform.localEulerAngles;
				CowPos = Cow.transform.localPosition;
				return true;
			}
			
			case CowType.RandomCow : 
				ThisCow = CowAFTERADD[UnityEngine.Random.Range(0, CowAFTERADD.Length)];
				return CowChoose();
			
			case CowType.RandomSpecialCow :
                ThisCow = CowSpecialTypes[UnityEngine.Random.Range(0, CowSpecialTypes.Length)];
				return CowChoose();

			case CowType.RandomADDCows :


				// When Placement asks for a pig this round, the request goes to CowChoose's
				// PiggyBank case, which clears that flag.
				if(Placement.SetPigThisRound){
					ThisCow = CowType.PiggyBank;
				}
				else ThisCow = CowAFTERADD[UnityEngine.Random.Range(0, CowAFTERADD.Length)];
				return CowChoose();
			
			default :
				Destroy(gameObject);
				return false;
		}

	}

	/// <summary>
	/// Second stage of the choice. It checks the cap first, even in daily play, and applies the
	/// chance roll without the daily exemption that SetCow has.
	/// </summary>
	private bool CowChoose(){

		if(Placement.CowsSpawned >= Placement.MaxCowSpwn)
			{
				Destroy(gameObject);
				return false;
			}
		// The integer overload yields 0 to 100, one more value than SetCow's roll.
		float RandomSpawnPlacement = UnityEngine.Random.Range(0,101);
		switch (ThisCow){
			
			case CowType.DefaultCow  : 
				// Unlike SetCow, this check has no daily-play exemption, so the roll and the cap
				// also apply in daily play after round 1.
				if((!CheckedSpawn && GameMemory.CurrentRound > 1 && RandomSpawnPlacement > ChanceToSpawnNormal) || Placement.CowsSpawned >= Placement.MaxCowSpwn)
				{
					Destroy(gameObject);
					return false;
				}
				if(!CheckedSpawn && GameMemory.CurrentRound <= 1 && !Placement.PlayDaily){
					if(Placement.CowsSpawned == 0){
						//nothing
					}
					else if(RandomSpawnPlacement > ChanceToSpawnNormal || Placement.CowsSpawned >= Placement.MaxCowSpwn)
					{
						Destroy(gameObject);
						return false;
					}
				}
				Placement.CowsSpawned++;
				Destroy (Cow.gameObject);
				Cow = (GameObject)Instantiate (CowObjTypesSet[3],new Vector3 (-200, -200, -200), rotCowSpawn);
				Cow.transform.parent = transform;
				Cow.transform.localPosition = new Vector3(0,1.5f,0.5f);
				CowSPos = transform.localPosition;
				CowSRot = transform.localEulerAngles;
				Position = Cow.transform.localPosition;
				Rotation = Cow.transform.localEulerAngles;
				CowPos = Cow.transform.localPosition;
				return true;

			case CowType.RocketCow : 
				if((!CheckedSpawn && GameMemory.CurrentRound > 1 && RandomSpawnPlacement > ChanceToSpawnRocket) || Placement.CowsSpawned >= Placement.MaxCowSpwn)
				{
					Destroy(gameObject);
					return false;
				}
				if(!CheckedSpawn && GameMemory.CurrentRound <= 1 && !Placement.PlayDaily){
					if(Placement.CowsSpawned == 0){
						//nothing
					}
					else if(RandomSpawnPlacement > ChanceToSpawnRocket || Placement.CowsSpawned >= Placement.MaxCowSpwn)
					{
						Destroy(gameObject);
						return false;
					}
				}
				// Same placement as SetCow's rocket case, but UpgradeLvlDaily is not copied here.
				Destroy (Cow.gameObject);
				Cow = (GameObject)Instantiate (CowObjTypesSet[0],new Vector3 (-200, -200, -200), rotCowSpawn);
				Cow.transform.parent = transform;
				Cow.transform.localPosition = new Vector3(-0.41f,0,0.43f);
				if(CanRotate){
					Cow.transform.LookAt(new Vector3(0,Cow.transform.position.y,0));
				}
				else Cow.transform.localEulerAngles = new Vector3(0,270,0);
				RCSP = Cow.GetComponent<RocketCowHolder>().RC.transform.localPosition;
				Placement.CowsSpawned++;
				CowSPos = transform.localPosition;
				CowSRot = transform.localEulerAngles;
				Position = Cow.transform.localPosition;
				Rotation = Cow.transform.localEulerAngles;
				CowPos = Cow.transform.localPosition;
				return true;

			case CowType.BombCow : 
				if((!CheckedSpawn && GameMemory.CurrentRound > 1 && RandomSpawnPlacement > ChanceToSpawnBomb) || Placement.CowsSpawned >= Placement.MaxCowSpwn)
				{
					Destroy(gameObject);
					return false;
				}
				if(!CheckedSpawn && GameMemory.CurrentRound <= 1 && !Placement.PlayDaily){
					if(Placement.CowsSpawned == 0){
						//nothing
					}
					else if(RandomSpawnPlacement > ChanceToSpawnBomb || Placement.CowsSpawned >= Placement.MaxCowSpwn)
					{
						Destroy(gameObject);
						return false;
					}
				}
				Destroy (Cow.gameObject);
				Cow = (GameObject)Instantiate (CowObjTypesSet[2],new Vector3 (-200, -200, -200), rotCowSpawn);
				Cow.transform.parent = transform;
				Cow.transform.localPosition = new Vector3(0,-0.03f,0);
				Cow.transform.localRotation = CowSpawnRot;
				Placement.CowsSpawned++;
				CowSPos = transform.localPosition;
				CowSRot = transform.localEulerAngles;
				Position = Cow.transform.localPosition;
				Rotation = Cow.transform.localEulerAngles;
				CowPos = Cow.transform.localPosition;
				return true;
				
				
			case CowType.PiggyBank :
				// When no pig is due, one already exists, or the round is before 3, a regular cow
				// is redrawn and checked again. The recursion is at most one level deep.
				if(!Placement.SetPigThisRound || Placement.PiggySpawned == 1 || GameMemory.CurrentRound < 3){
					ThisCow = CowAFTERADD[UnityEngine.Random.Range(0, CowAFTERADD.Length)];
					return CowChoose();
				}
				else {
					// Clearing the flag limits the request to one pig.
					Placement.SetPigThisRound = false;
					Placement.PigSpawnedNow = true;
					Placement.PiggySpawned = 1;
					Destroy (Cow.gameObject);
					Cow = (GameObject)Instantiate (CowObjTypesSet[1],new Vector3 (-200, -200, -200), rotCowSpawn);
					Cow.transform.parent = transform;
					Cow.transform.localPosition = new Vector3(0,1.5f,0);
					CowSPos = transform.localPosition;
					CowSRot = transform.localEulerAngles;
					Position = Cow.transform.localPosition;
					Rotation = Cow.transform.localEulerAngles;
					CowPos = Cow.transform.localPosition;
					return true;
				}

			default :
				Destroy(gameObject);
				return false;
		}


	}

	/// <summary>
	/// Puts the spawned cow back to its recorded pose by type; a piggy bank or any other type is
	/// left untouched.
	/// </summary>
	public void ResetTheCow(){
		
		if(ThisCow == CowType.BombCow){
			Cow.GetComponent<Bomb>().ResetTheBomb();
			// The bomb goes to the local origin rather than to its recorded offset of (0,-0.03,0).
			Cow.transform.localPosition = Vector3.zero;
			Cow.transform.localEulerAngles = Rotation;
		}
		else if(ThisCow == CowType.RocketCow){
			Cow.GetComponent<RocketCowHolder>().RCS.ResetRocket();
			Cow.transform.localPosition =Position;
			Cow.GetComponent<RocketCowHolder>().RC.transform.localPosition = RCSP;
		}
		else if(ThisCow == CowType.DefaultCow){
			Cow.GetComponent<CowDHolder>().ChildCow.transform.localPosition = Position;
			Cow.GetComponent<CowDHolder>().ChildCow.transform.localEulerAngles = Rotation;
			// Making the child kinematic stops physics from moving it until something switches it
			// back.
			Cow.GetComponent<CowDHolder>().ChildCow.rigidbody.isKinematic = true;

		}



	}


}

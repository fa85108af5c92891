/*
 * Drives a launched rocket cow. The first qualifying collision, or a call to BombFly, pays gold
 * once and starts Fly every 0.02 s, which pushes the body forward with growing force while gravity
 * is off. After BlastOffTimer, Fly schedules EndSound and TimeOut; TimeOut's delay grows with DUL
 * or the rocket upgrade level. TimeOut ends thrust. ResetRocket restores the pose captured in
 * Start and cancels every pending invoke, so the rocket can launch again.
 */
using UnityEngine;

public class Rocket : MonoBehaviour {

	public bool flying;

	public float FlightSpeed = 1, BlastOffTimer = 1, EndSoundTimer = 0.5f;
	public AudioClip BlastOff, Flight, FlightEnd;
	public AudioSource OwnEffect, OwnFlight;
	public GameObject ExplosionParticles;
	public ParticleSystem Plume1, Plume2, GoldParticles;
	public TrailRenderer MooLine;
	public GameObject Shadow;

	Vector3 CollDir, CowPos, CowRot, PCowPos, GoldPos;
	Transform GoldParent;
	public GameObject Board;
	public Quaternion ThisCowRot;
	/// <summary>
	/// When nonzero, DUL replaces GameMemory.RocketCowUpgradeLevel in the flight timing.
	/// </summary>
	public int DUL;
	/// <summary>
	/// Counts every collision since the last reset, including those before launch.
	/// </summary>
	int hitCount;
	bool FlightSoundOn;
	/// <summary>
	/// Set by the first collision during level play; after that, any hard enough impact launches
	/// the rocket.
	/// </summary>
	bool firsthit;
	float flightPower;
	bool detatch;

	public bool HasBeenPlayed;
	public ExplodeScript ThisRocketBomb;

	/// <summary>
	/// Captures the starting poses and the gold particles' parent, which ResetRocket needs to undo
	/// a flight.
	/// </summary>
	void Start(){
		CowPos = Board.transform.localPosition;
		CowRot = Board.transform.localEulerAngles;
		PCowPos = transform.localPosition;
		GoldParent = GoldParticles.transform.parent;
		GoldPos = GoldParticles.transform.localPosition;

	}

	/// <summary>
	/// Stops only the thrust; any TimeOut or EndSound already scheduled still fires.
	/// </summary>
	public void StopInvoke(){
		CancelInvoke("Fly");
	}

	public void BombFly(){
		
		// The flying flag keeps gold and statistics from being credited twice.
		if(!flying)
		{
			flying = true;
			GameMemory.GMRockCow++;
			GameMemory.GMCowsShot++;
			GameMemory.CowsSinceRunStart++;
			GameMemory.GMCow1Run++;
			GameMemory.GMRockCow1Run++;
			MooLine.enabled = true;
			
			// The "Fluffy" sheep adds 2 gold. For example, at CashCowUpgradeLevel 3 the base
			// amount is 2 + SCowGoldStart + 3 × SCowGoldPerLevel; the report and the pop-up show
			// it multiplied by GoldDoubleBought.
			if(GameMemory.WhichSheep.Equals("Fluffy")){
				GameMemory.GetCoin(2 + Prices.SCowGoldStart + Prices.SCowGoldPerLevel * GameMemory.CashCowUpgradeLevel);
				Playscape.Analytics.Report.Instance.ReportWalletOperation(Playscape.Analytics.Report.WalletOperation.gain,"Gold Gain","none",((2 + Prices.SCowGoldStart + Prices.SCowGoldPerLevel * GameMemory.CashCowUpgradeLevel) * GameMemory.GoldDoubleBought),"Gold Coins","Cow","none","0","Gold Coins",Playscape.Analytics.Report.WalletResult.success, string.Empty);
				PopUpNumberSystem.GoldNumber(transform.position + new Vector3(0,1.5f,0), (2 + Prices.SCowGoldStart + Prices.SCowGoldPerLevel * GameMemory.CashCowUpgradeLevel) * GameMemory.GoldDoubleBought);
			}
			else {
				GameMemory.GetCoin(Prices.SCowGoldStart + Prices.SCowGoldPerLevel * GameMemory.CashCowUpgradeLevel);
				Playscape.Analytics.Report.Instance.ReportWalletOperation(Playscape.Analytics.Report.WalletOperation.gain,"Gold Gain","none",((Prices.SCowGoldStart + Prices.SCowGoldPerLevel * GameMemory.CashCowUpgradeLevel) * GameMemory.GoldDoubleBought),"Gold Coins","Cow","none","0","Gold Coins",Playscape.Analytics.Report.WalletResult.success, string.Empty);
				PopUpNumberSystem.GoldNumber(transform.position + new Vector3(0,1.5f,0), (Prices.SCowGoldStart + Prices.SCowGoldPerLevel * GameMemory.CashCowUpgradeLevel) * GameMemory.GoldDoubleBought);
			}
			
			GoldParticles.gameObject.SetActive(true);
			// Unparenting leaves the gold burst where the launch happened; ResetRocket reattaches
			// it.
			GoldParticles.transform.parent = null;
			GoldParticles.transform.eulerAngles = new Vector3(270,0,0);
			GoldParticles.Play(true);
			Plume1.gameObject.SetActive(true);
			Plume2.gameObject.SetActive(true);
			OwnEffect.clip = BlastOff;
			if(gameObject.activeSelf) OwnEffect.Play();
			// Gravity stays off so the thrust carries the body; TimeOut turns it back on.
			GetComponent<Rigidbody>().useGravity = false;
			// Fly runs immediately and then 50 times per second.
			InvokeRepeating("Fly",0, 0.02f);
			Invoke("FlightSoundStart", BlastOffTimer);
		}
		
	}

	void EndSound(){
		OwnEffect.clip = FlightEnd;
		if(gameObject.activeSelf) OwnEffect.Play();
	}

	void OnCollisionEnter(Collision coll){
		hitCount++;
		// After 15 contacts in flight, the board gets its own Rigidbody, moves under the hierarchy
		// root and is listed in Placement.RocketCowAlone. The detatch flag makes this happen only
		// once.
		if(flying && hitCount >= 15 && !detatch){
			detatch = true;
			Shadow.SetActive(true);
			Board.AddComponent("Rigidbody");
			Board.GetComponent<Rigidbody>().WakeUp();
			Board.transform.parent = Board.transform.root;
			Placement.RocketCowAlone.Add(Board);
			Board.transform.localScale += new Vector3(0.01f,0.01f,0.01f);

		}
		else if ((firsthit && (coll.relativeVelocity.sqrMagnitude > 4 && Placement.LevelPlaying && !Placement.FloorMoving)) || (Placement.LevelPlaying && coll.transform.tag.Equals("Cow") && coll.transform.parent != transform.parent && !Placement.FloorMoving) || (!Placement.FloorMoving && coll.transform.tag.Equals("Proj"))){
			if(!flying)
			{
				flying = true;
				GameMemory.GMRockCow++;
				GameMemory.GMCowsShot++;
				GameMemory.CowsSinceRunStart++;
				GameMemory.GMCow1Run++;
				GameMemory.GMRockCow1Run++;
				MooLine.enabled = true;
				
				if(GameMemory.WhichSheep.Equals("Fluffy")){
                    GameMemory.GetCoin(2 + Prices.SCowGoldStart + Prices.SCowGoldPerLevel * GameMemory.CashCowUpgradeLevel);
                    Playscape.Analytics.Report.Instance.ReportWalletOperation(Playscape.Analytics.Report.WalletOperation.gain, "Gold Gain", "none", ((2 + Prices.SCowGoldStart + Prices.SCowGoldPerLevel * GameMemory.CashCowUpgradeLevel) * GameMemory.GoldDoubleBought), "Gold Coins", "Cow", "none", "0", "Gold Coins", Playscape.Analytics.Report.WalletResult.success, string.Empty);
					PopUpNumberSystem.GoldNumber(transform.position + new Vector3(0, 1.5f, 0), (2 + Prices.SCowGoldStart + Prices.SCowGoldPerLevel * GameMemory.CashCowUpgradeLevel) * GameMemory.GoldDoubleBought);
                }
                else
                {
                    GameMemory.GetCoin(Prices.SCowGoldStart + Prices.SCowGoldPerLevel * GameMemory.CashCowUpgradeLevel);
                    Playscape.Analytics.Report.Instance.ReportWalletOperation(Playscape.Analytics.Report.WalletOperation.gain, "Gold Gain", "none", ((Prices.SCowGoldStart + Prices.SCowGoldPerLevel * GameMemory.CashCowUpgradeLevel) * GameMemory.GoldDoubleBought), "Gold Coins", "Cow", "none", "0", "Gold Coins", Playscape.Analytics.Report.WalletResult.success, string.Empty);
					PopUpNumberSystem.GoldNumber(transform.position + new Vector3(0, 1.5f, 0), (Prices.SCowGoldStart + Prices.SCowGoldPerLevel * GameMemory.CashCowUpgradeLevel) * GameMemory.GoldDoubleBought);
                }
				
				GoldParticles.gameObject.SetActive(true);
				GoldParticles.transform.parent = null;
				GoldParticles.transform.eulerAngles = new Vector3(270,0,0);
				GoldParticles.Play(true);
				Plume1.gameObject.SetActive(true);
				Plume2.gameObject.SetActive(true);
				OwnEffect.clip = BlastOff;
				if(gameObject.activeSelf) OwnEffect.Play();
				GetComponent<Rigidbody>().useGravity = false;
				InvokeRepeating("Fly",0, 0.02f);
				Invoke("FlightSoundStart", BlastOffTimer);
			}

		}
		else if(Placement.LevelPlaying && !firsthit){
			firsthit = true;
		}
	}

	void Fly(){
		if(FlightSoundOn)
		{
			if(DUL != 0){
				// Example: with DUL 2 and EndSoundTimer 0.5, TimeOut fires 4 s after this call and
				// EndSound at 3.5 s.
				Invoke("TimeOut",3 + 0.5f * DUL);
				Invoke("EndSound",3 + 0.5f * DUL - EndSoundTimer);
			}
			else {
				Invoke("EndSound",3 + (0.5f * GameMemory.RocketCowUpgradeLevel) - EndSoundTimer);
				Invoke("TimeOut",3 + 0.5f * GameMemory.RocketCowUpgradeLevel);
			}
			// Clearing the flag means the timers are scheduled only once per flight.
			FlightSoundOn = false;
			if(gameObject.activeSelf) {
				OwnFlight.clip = Flight;
				OwnFlight.Play();
			}
		}
		// Force rises 0.5 per call and hits the cap of 90 after 180 calls, about 3.6 s.
		// Acceleration mode ignores the body's mass.
		flightPower += 0.5f;
		if(flightPower > 90) flightPower = 90; //max speed
		GetComponent<Rigidbody>().AddForce(transform.forward * flightPower, ForceMode.Acceleration);
	}

	void TimeOut(){
		if(MooLine != null){
		MooLine.enabled = false;
		}
		flightPower = 0;
		Plume1.gameObject.SetActive(false);
		Plume2.gameObject.SetActive(false);
		FlightSoundOn = false;
		GetComponent<Rigidbody>().useGravity = true;
		CancelInvoke("FlightSoundStart");
		CancelInvoke("Fly");
		OwnEffect.Stop();
		OwnFlight.Stop();

		// With the "Sgt" sheep, the rocket also explodes when its flight ends.
		if(GameMemory.WhichSheep.Equals("Sgt"))
		{
			ThisRocketBomb.EXPLODE();
		}
	}

	public void ResetTheBlock(){
		
	}

	void FlightSoundStart(){

		FlightSoundOn = true;
	}

	/// <summary>
	/// Undoes a flight. The board's Rigidbody is destroyed before the board is reparented, and the
	/// rocket is made kinematic before its pose is restored. The final CancelInvoke calls stop any
	/// timers left over from the flight, and clearing flying allows a new launch.
	/// </summary>
	public void ResetRocket(){

		detatch = false;
		Shadow.SetActive(false);
		MooLine.enabled = false;
		flightPower = 0;
		Plume1.gameObject.SetActive(false);
		Plume2.gameObject.SetActive(false);
		GoldParticles.transform.parent = GoldParent;
		GoldParticles.transform.localPosition = GoldPos;
		hitCount = 0;
		Destroy(Board.GetComponent<Rigidbody>());
		GetComponent<Rigidbody>().isKinematic = true;
		Board.transform.parent = transform;
		transform.localPosition = PCowPos;
		Board.transform.localPosition = CowPos;
		Board.transform.localEulerAngles = CowRot;
		transform.localEulerAngles = new Vector3(270,0,0);
		gameObject.SetActive(true);
		Board.SetActive(true);
		GetComponent<Rigidbody>().useGravity = true;
		OwnEffect.Stop();
		OwnFlight.Stop();
		CancelInvoke("TimeOut");
		CancelInvoke("EndSound");
		CancelInvoke("FlightSoundStart");
		CancelInvoke("Fly");
		flying = false;
		FlightSoundOn = false;
	}

}

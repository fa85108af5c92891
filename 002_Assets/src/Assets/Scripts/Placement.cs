/*
 * Builds and runs each round's layout of blocks and cows. NewRound picks difficulty weights and a
 * module count, then schedules SpawnNewCubes to repeat every 0.02 s. Each tick can drop in a
 * hidden candidate module with live physics, and CubeRecall keeps it 0.1 s later only if none of
 * its blocks reports a hit. Kept modules are frozen and given materials by SETBLOCK. When no
 * modules are left to place, cows and fill objects are added, an interstitial may be shown, and
 * MoveFloorUp raises the floor so Activate can release physics. Between rounds ExplodeBlocks
 * removes objects one at a time, and ResetPos restores blocks to their recorded start state; much
 * of this is signalled through static flags read elsewhere.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Playscape.Ads;
using UnityEngine;
using Random = UnityEngine.Random;

public class Placement : MonoBehaviour
{
	public NinjaStarPerk StarThrower;
	private GameObject RandomChosenItem;

    public List<GameObject> ItemsToSpawnEasy = new List<GameObject>();
    public List<GameObject> ItemsToSpawnMed = new List<GameObject>();
    public List<GameObject> ItemsToSpawnHard = new List<GameObject>();
    public List<GameObject> ItemsToSpawnImm = new List<GameObject>();

    /// <summary>
    /// Every block, fill object and placed cow of the current round. ExplodeBlocks, ResetPos and
    /// Activate walk it by index or in order, and NewRound clears it only after destroying what it
    /// holds.
    /// </summary>
    private List<GameObject> ObjectsSpawned = new List<GameObject>();
    /// <summary>
    /// Child objects carrying a CowSpawner from accepted modules. They are collected in CubeRecall
    /// and turned into real cows, or destroyed, once all modules are placed.
    /// </summary>
    public static List<GameObject> CowPosList = new List<GameObject>();
    public static List<GameObject> RocketCowAlone = new List<GameObject>();

    private List<GameObject> ItemsSpawned = new List<GameObject>();
    /// <summary>
    /// Never filled in this class, only cleared in InitiateNewRound.
    /// </summary>
    private List<Vector3> ListOfPlaces = new List<Vector3>();
    private List<Quaternion> ListOfRotations = new List<Quaternion>();

	public bool DailyDebugMode = false;

    public static bool LevelPlaying = false;
    public static bool Resetting = false;
    
    public Material[] MaterialChoices;
    public UnityEngine.Object[] TempListHolder;
	public GameObject SpawnHolder;
    public GameObject Floor;

	public GameObject[] FillObjects;
    public GameObject[] ScriptedLevels;

    public float ChanceOfEasy = 100;
    private GameObject CurrentSpawn;

    public int MinimumSpawnCount = 2;
    public int MaximumSpawnCount = 2;

    public static Vector3 Cow1Pos = new Vector3();

    private Vector3 RandRot = new Vector3();
    private Vector3 testlocation = new Vector3();

    /// <summary>
    /// Unused in this class, like testlocation's earlier value, which is overwritten before each
    /// use.
    /// </summary>
    private int Round = 0;
    /// <summary>
    /// Shot count saved in NewRound from Movement.ShotsAvailable, so that Reset can give the player
    /// the same number of shots when the round is replayed.
    /// </summary>
    private int BallNumber = 0;
    /// <summary>
    /// Delay in seconds between successive removals in ExplodeBlocks. Callers set it to 0.3 /
    /// object count, so a full clear takes about 0.3 s; for example, 6 objects give 0.05 s per
    /// step.
    /// </summary>
    private float timeforbangs = 0.3f;

    /// <summary>
    /// One-shot override for timeforbangs: ExplodeBlocks uses it when it is positive and then
    /// resets it to zero.
    /// </summary>
    public static float blockbangstatic = 0.0f;
	/// <summary>
	/// True until the first NewRound completes. It makes the first round skip the explosion and the
	/// floor-down animation and snap the floor to its lowered position instead.
	/// </summary>
	public static bool FirstRoundException = true;
	
	public static bool FloorMoving = false;

    /// <summary>
    /// FMUP and FMDOWN mark the floor as rising or lowered. Reset, MoveFloorUp, FloorIsDown and
    /// Activate keep at most one of them true, and Activate clears both once play starts.
    /// </summary>
    public static bool FMUP = false;
    public static bool FMDOWN = false;

    public int AmountOfMetal = 0;
    private int CurrentDifficulty;

    private bool hitObject = false;

    /// <summary>
    /// Percent chance, compared against a 0–99 roll, that NewRound flags a piggy bank for this
    /// round. NewRound rebuilds it every round from the upgrade level and PigToSpawnChance.
    /// </summary>
    public static int PigChance = 0;
    public static GameObject SavedDaily = null;
	public static bool PouchUsed = false;

    public static bool FlaggedAsHit = false;

    private int ModulesSpawned = 0;
    public CritterSystem CS;

    private int AdLastRound = 0;

    /// <summary>
    /// Fallback positions on the XZ plane that SpawnNewCubes tries in order after the first second
    /// of placement: the four ±4.5 corners, then the centre. NewRound refills it each round.
    /// </summary>
    private List<Vector3> PlacesToTry = new List<Vector3>();
    /// <summary>
    /// Approximate placement time, advanced by 0.02 per SpawnNewCubes tick. It drives the switch
    /// from quadrant to fallback positions after 1 s and ends placement at 4 s.
    /// </summary>
    private float TimeSincePlacementBegan = 0;
    /// <summary>
    /// True while a candidate module is in the scene awaiting CubeRecall's verdict. It stops
    /// SpawnNewCubes from creating another candidate in the meantime.
    /// </summary>
    private bool RememberStuffUntilFalse = false;
    private int ChildrenCounter = 0;
    private List<GameObject> ChildrenOfModule = new List<GameObject>();
    /// <summary>
    /// False between scheduling CubeRecall and that call finishing, so only one check is pending at
    /// a time.
    /// </summary>
    private bool isInvokeOver = true;

	/// <summary>
	/// Not used by the placement code here. The cow cap applied is the static MaxCowSpwn.
	/// </summary>
	public int MinimumCowsSpawned;
    public int MaxCowsSpawned;
    public static int MaxCowSpwn = 3;
    public static int CowsSpawned;
    public static int PiggySpawned;
    public static int PiggyShot;
    public static bool PigSpawnedNow = false;

    public int AmountToSpawn = 0;
    /// <summary>
    /// Copied from GameMemory.CurrentRound in NewRound, and used for difficulty, metal budget and
    /// the sheep perks in Activate.
    /// </summary>
    public int CurRound = 1;

    /// <summary>
    /// Set by CubeRecall when a candidate is accepted. SpawnNewCubes then commits CurrentSpawn
    /// through SETBLOCK and clears it.
    /// </summary>
    public bool blockPlaced = false;

    private GameObject PotentialModule;

    public GameObject VanishPuff;

    /// <summary>
    /// Set when placement times out with nothing placed. The next candidate then gets spawn size 0
    /// and no rotation, so it is dropped at the centre unrotated.
    /// </summary>
    private bool zeroBlockScenario = false;

    private bool startedExplosion = false;
    private bool ExplosionDone = false;

    public float ChanceOfMedium = 0;
    public float ChanceOfHard = 0;
    public float ChanceOfImm = 0;

    private bool StartBang = false;
    private bool BangBegun = false;
    private int BangCount = 0;
    public static bool ExplodingNow = false;

    private int CowSpawnedATM = 0;
    public GameObject CowSpawnerToSpawn;

    public static bool SetPigThisRound = false;
    public static int PigToSpawnChance = 0;
    public static GameObject DailySingleModule;
    /// <summary>
    /// ChooseModule appends one digit per chosen module (1 easy, 2 medium, 3 hard) to
    /// TempStringIDforScene. Committed modules copy it into StringIDforScene, which becomes
    /// SceneID: modules easy, medium, medium give "122" and SceneID 122, and no modules give 999.
    /// </summary>
    public static string DailyStringModule;

    public static bool PlayDaily = false;
    
    /// <summary>
    /// When non-empty, ChooseModule always takes SpecificModulesToSpawn[CountingLevels] instead of
    /// a random pick from the difficulty list.
    /// </summary>
    public GameObject[] SpecificModulesToSpawn;
    public GameObject[] TutorialModules;
	public bool TuTPlaceOff = false;

	public static int ThisMuchMetal = 0;

    public TrackPlacement TrackP;
    public bool spawnPigNext = false;
    public static int SceneID = 0;
    string StringIDforScene = "";

    string TempStringIDforScene = "";

    /// <summary>
    /// Gate for interstitials between rounds. It is cleared when an ad is shown and set again by
    /// ResetGameAds 75 s later.
    /// </summary>
    public static bool CanShowAdAgain = false;
    
    private void Awake()
    {
        // The floor is treated as lowered from the start, before any round has run.
        FMDOWN = true;
    }

    private IEnumerator porepu()
    {
        yield return null;
    }

    /// <summary>
    /// Replays the current layout. The floor goes down at once, ResetPos restores the blocks 1.4 s
    /// later, and then MoveFloorUp and Activate follow on their own timers. Shots are restored to
    /// the count saved when the round was built.
    /// </summary>
    public void Reset()
    {
        LevelPlaying = false;
		Resetting = true;
        FloorMoving = true;
        FMDOWN = true;
        FMUP = false;
        Floor.GetComponent<Animation>().Play("FloorMoveDown");
        SoundMusic.PlayEffect(SoundMusic.EffectType.FloorDown);
        Invoke("ResetPos", 1.4f);
		Movement.ShotsAvailable = BallNumber;
    }
	
	/// <summary>
	/// Puts every object back to the state captured when it was first placed. Cows are re-parented
	/// to SpawnHolder if Activate detached them and moved to their saved spawn pose. Non-wall
	/// blocks are frozen and get back their material, scale, rotation, position and parent offset
	/// from their goalCubeD fields.
	/// </summary>
	private void ResetPos()
    {
        foreach (GameObject i in ObjectsSpawned)
        {
            if (i != null)
			{
				if (i.GetComponent<CowSpawner>() != null)
				{
					if (i.transform.parent == null)
					{
						i.transform.parent = SpawnHolder.transform;
						i.transform.position = i.GetComponent<CowSpawner>().CowSPos;
						i.transform.eulerAngles = i.GetComponent<CowSpawner>().CowSRot;
					}

					// Rocket cows keep their body in a separate RocketCowHolder object, so that
					// body is frozen instead of the cow root.
					if (i.GetComponent<CowSpawner>().ThisCow == CowSpawner.CowType.RocketCow)
					{
                        i.GetComponent<CowSpawner>().Cow.GetComponent<RocketCowHolder>().RC.rigidbody.isKinematic = true;
						i.GetComponent<CowSpawner>().ResetTheCow();
						i.SetActive(true);
					}
					else if (i.GetComponent<CowSpawner>().Cow.rigidbody != null)
					{
						i.GetComponent<CowSpawner>().Cow.rigidbody.isKinematic = true;
						i.GetComponent<CowSpawner>().ResetTheCow();
						i.SetActive(true);
					}
					else
					{
						i.GetComponent<CowSpawner>().ResetTheCow();
					}
				}
				
				i.SetActive(true);
				// This reads goalCubeD through the rigidbody, so every object with a rigidbody
				// reaching here is expected to carry a goalCubeD.
				if (i.rigidbody != null && !i.rigidbody.GetComponent<goalCubeD>().isWall)
                {
					i.rigidbody.isKinematic = true;
					if (i.transform.parent != null)
					{
						// Blocks that still sit in their module have the whole module moved under
						// SpawnHolder. Loose blocks are attached directly.
						i.transform.parent.transform.parent = SpawnHolder.transform;
					}
					else if (i.transform.parent == null)
					{
						i.transform.parent = SpawnHolder.transform;
					}
					
                    goalCubeD inScriptCubeD = i.GetComponent<goalCubeD>();
                    
                    // MatChosen 0 restores wood and 1 restores metal, matching the values SETBLOCK
                    // stored. Any other value leaves the material logic untouched.
                    if (inScriptCubeD.MatChosen == 0)
                    {
                        inScriptCubeD.SetWood();
                    }
                    else if (inScriptCubeD.MatChosen == 1)
                    {
                        inScriptCubeD.SetMetal();
                    }
                    
                    i.transform.localScale = inScriptCubeD.StartSize;
                    i.transform.localEulerAngles = inScriptCubeD.startRot;
                    i.transform.localPosition = inScriptCubeD.startPos;
                    // The parent's local position is restored after the child's, because ParentPos
                    // was recorded for the module root.
                    i.transform.parent.transform.localPosition = inScriptCubeD.ParentPos;
                    inScriptCubeD.BlockSet = true;
                    inScriptCubeD.countDestroyed = false;
                    inScriptCubeD.counted = false;
                    i.renderer.material = inScriptCubeD.StartMat;

                }

            }
        }

        // Topple counting restarts at zero, and the floor rises 1 s after the blocks are restored.
        CheckingBlocks.NumOfBlocksToppled = 0;
        Invoke("MoveFloorUp", 1.0f);
    }

    /// <summary>
    /// Clears per-round bookkeeping and starts the next round. On the very first round NewRound
    /// runs immediately. Later rounds first run the staggered explosion over the old objects and
    /// start NewRound 0.5 s later.
    /// </summary>
    public void InitiateNewRound()
    {
		CowPosList.Clear();
		CowsSpawned = 0;

        LevelPlaying = false;
        FloorMoving = true;
        RememberStuffUntilFalse = false;
        isInvokeOver = true;
        blockPlaced = false;

        ItemsSpawned.Clear();
        ListOfPlaces.Clear();
        ListOfRotations.Clear();

        CheckingBlocks.BlocksToCheck.Clear();
        CheckingBlocks.NumOfBlocksToppled = 0;
        CheckingBlocks.NumOfBlocks = 0;
        
		if (FirstRoundException)
		{
            PigToSpawnChance = 0;
            Invoke("NewRound", 0.0f);
		}
		else
		{
            // Spreads the explosion over about 0.3 s in total. An empty list never reaches the
            // scheduled delay, because ExplodeBlocks returns before scheduling anything.
            timeforbangs = 0.3f/ObjectsSpawned.Count;
            ExplodeBlocks();
            Invoke("NewRound", 0.5f);
		}
    }
    
    /// <summary>
    /// Raises the floor and schedules Activate 1 s later, when the rise animation is expected to be
    /// done.
    /// </summary>
    public void MoveFloorUp()
    {
        FMUP = true;
        FMDOWN = false;
        FloorMoving = true;
        SoundMusic.PlayEffect(SoundMusic.EffectType.FloorUp);
        Floor.GetComponent<Animation>().Play("FloorMoveUp");
        Invoke("Activate", 1.0f);
    }

    /// <summary>
    /// Clears the layout and lowers the floor without building a new round. FMDOWN is set 1 s later
    /// by FloorIsDown, while FMUP and FloorMoving are cleared at once.
    /// </summary>
    public void FloorToStart()
    {
        BangCount = 0;
        timeforbangs = 0.3f / ObjectsSpawned.Count;
        ExplodeBlocks();
        
        Floor.GetComponent<Animation>().Play("FloorMoveDown");
        
        LevelPlaying = false;
        FMUP = false;
        FloorMoving = false;

        Invoke("FloorIsDown", 1.0f);
    }

    private void FloorIsDown()
    {
        FMDOWN = true;
    }

    /// <summary>
    /// Starts play on a placed layout. Each cow type has its physics body released, and cows are
    /// detached from SpawnHolder. Fill colliders stop being triggers, and non-wall blocks become
    /// dynamic and are woken so they settle under gravity. The method then reports the stage start
    /// and applies the chosen sheep's round perks.
    /// </summary>
    public void Activate()
    {
        ToppleBar.Counter();

        foreach (GameObject i in ObjectsSpawned)
        {
            if (i != null)
			{
				if (i.GetComponent<CowSpawner>() != null)
				{
					// Balloon cows are deliberately left untouched here. Bomb cows get a Rigidbody
					// added on demand if they lack one.
					if ( i.GetComponent<CowSpawner>().ThisCow == CowSpawner.CowType.BalloonCow)
					{
						
					}
					else if ( i.GetComponent<CowSpawner>().ThisCow == CowSpawner.CowType.BombCow)
					{
						if (i.GetComponent<CowSpawner>().Cow.rigidbody == null)
						{
							i.GetComponent<CowSpawner>().Cow.AddComponent<Rigidbody>();
						}
						i.GetComponent<CowSpawner>().Cow.rigidbody.isKinematic = false;
						i.GetComponent<CowSpawner>().Cow.rigidbody.WakeUp();
					}
					else if (i.GetComponent<CowSpawner>().ThisCow == CowSpawner.CowType.RocketCow)
					{
                        i.GetComponent<CowSpawner>().Cow.GetComponent<RocketCowHolder>().RC.rigidbody.isKinematic = false;
					}
					else if (i.GetComponent<CowSpawner>().ThisCow == CowSpawner.CowType.DefaultCow)
					{
						i.GetComponent<CowSpawner>().Cow.GetComponent<CowDHolder>().ChildCow.rigidbody.isKinematic = false;
					}
					else if (i.GetComponent<CowSpawner>().ThisCow == CowSpawner.CowType.PiggyBank)
					{
						i.GetComponent<CowSpawner>().Cow.rigidbody.isKinematic = false;
					}

					if (i.transform.parent == SpawnHolder.transform)
					{
						i.transform.parent = null;
					}
				}
				else if (i.GetComponent<BoxCollider>() != null)
				{
                    i.GetComponent<BoxCollider>().isTrigger = false;
				}

				if (i.rigidbody != null && i.GetComponent<goalCubeD>() != null && !i.GetComponent<goalCubeD>().isWall)
				{
					i.rigidbody.isKinematic = false;
					i.rigidbody.WakeUp();
				}
				
			}
        }

        if (GameMemory.TUTORIALENABLED == 0)
        {
            GUIMaster.CanPauseInGame = true;

            // With the tutorial off, the track spawn is attempted only once MaxPSSpawn has counted
            // down to zero. While MaxPSSpawn is positive, each activation uses up one round of it
            // instead.
            if(GameMemory.TutorialLevels == 0 && CurRound > 0 && TrackPlacement.MaxPSSpawn <= 0)
            {
				TrackP.TrySpawnF(false);
            }
			else if( TrackPlacement.MaxPSSpawn > 0 )
			{
				TrackPlacement.MaxPSSpawn--;
			}
		}

        // The reported session index is one-based: CurrentRound 0 is reported as 1.
        Playscape.Analytics.Report.Instance.ReportEvent("StageStarted/StageID=" + SceneID + "/StageSessionIndex=" + (GameMemory.CurrentRound + 1));
			
        CheckingBlocks.celebration = false;
        LevelPlaying = true;
        Resetting = false;
        FloorMoving = false;
        FMUP = false;
        FMDOWN = false;
        
        // The "Daisy" perk fires only in round 14 and counts one extra piggy bank shot.
        if(CurRound == 14 && GameMemory.WhichSheep.Equals("Daisy"))
        {
            GameMemory.GMPig++;
            PiggyShot++;
            TalkingSheep.SendSheepAwayInstantly();
            TalkingSheep.SendSheepIn(TalkingSheep.TalkCases.Perk);
        }

        // The "Lady" perk in round 4 grants a power shot. If a shot is already armed, it is queued
        // with NextPowerShotON instead of replacing the current one.
        if (CurRound == 4 && GameMemory.WhichSheep.Equals("Lady"))
        {
            SoundMusic.PlayEffect(SoundMusic.EffectType.PickUpPower);
            Movement.CurrentPowerUpEffect.SetActive(true);
            if(!ProjActivation.PowerShotON && !ProjActivation.ShotON)
            {
                ProjActivation.PowerShotON = true;
                GameMemory.GMPowerAmmoUsed++;
            }
            else
            {
                ProjActivation.NextPowerShotON = true;
                GameMemory.GMPowerAmmoUsed++;
            }

            TalkingSheep.SendSheepAwayInstantly();
            TalkingSheep.SendSheepIn(TalkingSheep.TalkCases.Perk);
        }

        // The "Shadowhoof" perk fires when CurRound + 1 is a multiple of 3, that is in rounds 2,
        // 5, 8 and so on.
        if (GameMemory.WhichSheep.Equals("Shadowhoof") && (CurRound + 1) % 3 == 0)
        {
            GameObject ChooseRandomCube = ObjectsSpawned.Count > 0 ? ObjectsSpawned[UnityEngine.Random.Range(0, ObjectsSpawned.Count)] : null;
            // The Exists check guarantees at least one non-null, non-Fill object, so the retry
            // loop below that redraws random picks until it finds one will end.
            if (ChooseRandomCube != null && ObjectsSpawned.Exists(o => o != null && !o.tag.Equals("Fill")))
            {
                TalkingSheep.SendSheepIn(TalkingSheep.TalkCases.Perk);
                while(ChooseRandomCube == null || ChooseRandomCube.tag.Equals("Fill"))
                {
                    ChooseRandomCube = ObjectsSpawned[UnityEngine.Random.Range(0, ObjectsSpawned.Count)];
                }
                StarThrower.ThrowNinjaStar(ChooseRandomCube);
                TalkingSheep.SendSheepAwayInstantly();
                TalkingSheep.SendSheepIn(TalkingSheep.TalkCases.Perk);
            }
        }

        
    }

    /// <summary>
    /// Removes one object, ObjectsSpawned[BangCount], then schedules WaitForNextBang after
    /// timeforbangs, which advances BangCount and calls back here until the list is done. Callers
    /// must start with BangCount at 0. With an empty list, only the cow position parents are
    /// destroyed and the chain ends at once.
    /// </summary>
    public void ExplodeBlocks()
    {
        GameObject SaveParent = null;
        if (Placement.blockbangstatic > 0)
        {
            timeforbangs = Placement.blockbangstatic;
            Placement.blockbangstatic = 0;
        }

        if (ObjectsSpawned.Count == 0)
        {
            for (int i = 0; i < CowPosList.Count; i++)
            {
                if (CowPosList[i] != null)
                {
                    if ( CowPosList[i].transform.parent != null )
                    {
                        Destroy(CowPosList[i].transform.parent.gameObject);
                    }
                }
            }
            
            ExplodingNow = false;
            return;
        }

        // Entries already destroyed are skipped, but the timer is still scheduled so the index
        // keeps advancing.
        if (ObjectsSpawned[BangCount] != null)
        {
            if (ObjectsSpawned[BangCount].transform.parent != null)
            {
                SaveParent = ObjectsSpawned[BangCount].transform.parent.gameObject;
            }

            if (ObjectsSpawned[BangCount].GetComponent<CowSpawner>() == null)
            {
                if (GameObject.Find("GoldParticleSystem") != null)
                {
                    Destroy(GameObject.Find("GoldParticleSystem"));
                }

                // A puff appears only on even steps, so with 6 objects steps 0, 2 and 4 show one.
                if (BangCount % 2 == 0)
                {
                    Instantiate(VanishPuff, ObjectsSpawned[BangCount].transform.position, Quaternion.identity);
                }

                Destroy(ObjectsSpawned[BangCount]);
            }
            else
            {
                if (BangCount % 2 == 0)
                {
                    Instantiate(VanishPuff, ObjectsSpawned[BangCount].transform.position, Quaternion.identity);
                }


                bool Rocketcow = false;
                if (ObjectsSpawned[BangCount].GetComponent<CowSpawner>().ThisCow == CowSpawner.CowType.RocketCow)
                {
                    // A rocket cow's board is a separate object and must be destroyed explicitly
                    // along with the spawner.
                    if (ObjectsSpawned[BangCount].GetComponent<CowSpawner>().Cow.GetComponent<RocketCowHolder>().RCS.Board != null)
                    {
                        Destroy(ObjectsSpawned[BangCount].GetComponent<CowSpawner>().Cow.GetComponent<RocketCowHolder>().RCS.Board);
                    }
                    Rocketcow = true;
                }

                Destroy(ObjectsSpawned[BangCount]);

                if (SaveParent != null && Rocketcow && SaveParent.transform.childCount <= 2)
                {
                    if(ObjectsSpawned[BangCount].tag.Equals("Fill"))
                    {
                        Destroy(ObjectsSpawned[BangCount]);
                    }
                    else
                    {
                        Destroy(SaveParent);
                    }
                }
            }

            // Destroy takes effect at the end of the frame, so a child count of 1 means the object
            // removed this step was the module's last child. The now-empty module root is then
            // destroyed too.
            if (SaveParent != null && SaveParent.transform.childCount <= 1)
            {
                if (ObjectsSpawned[BangCount].tag.Equals("Fill"))
                {
                    Destroy(ObjectsSpawned[BangCount]);
                }
                else
                {
                    Destroy(SaveParent);
                }
            }

            // Stray rocket cows tracked in the static RocketCowAlone list are removed on every
            // step, and the list is emptied.
            for (int i = 0; i < RocketCowAlone.Count; i++)
            {
                if (RocketCowAlone[i] != null)
                {
                    Destroy(RocketCowAlone[i]);
                }
            }
            RocketCowAlone.Clear();
        }

        Invoke("WaitForNextBang", timeforbangs);
    }

    /// <summary>
    /// Advances the explosion chain by one. After the last index, the parents of cow positions are
    /// destroyed, ExplodingNow is cleared and BangCount is reset to 0 for the next run.
    /// </summary>
    private void WaitForNextBang()
    {
        BangCount++;
        if (BangCount < ObjectsSpawned.Count)
        {
            ExplodeBlocks();
        }
        else
        {
            for (int i = 0; i < CowPosList.Count; i++)
            {
                if (CowPosList[i] != null)
                {
                    if (CowPosList[i].transform.parent != null)
                    {
                        Destroy(CowPosList[i].transform.parent.gameObject);
                    }
                }
            }
            
            ExplodingNow = false;
            BangCount = 0;
        }
    }

    /// <summary>
    /// Tears down the old layout, then sets up the new round. It rolls the piggy bank chance, moves
    /// the floor, derives metal budget, module count and difficulty weights from the round number,
    /// and seeds the fallback positions. Finally it starts the repeating SpawnNewCubes loop, which
    /// does the actual placement.
    /// </summary>
    public void NewRound()
    {
        CheckingBlocks.oneShotWin = false;

        foreach (GameObject i in ObjectsSpawned)
        {
            if (i != null)
            {
                // Module roots other than SpawnHolder are destroyed along with their children.
                // SpawnHolder itself is kept.
                if (i.transform.parent != null && i.transform.parent.gameObject != SpawnHolder)
                {
                    Destroy(i.transform.parent.gameObject);
                }

                if (i != null)
                {
                    Destroy(i);
                }
                
            }
        }
        
        ThisMuchMetal = 0;
        ModulesSpawned = 0;

        // While an explosion is still running, the new round stops here after the cleanup and
        // placement is not started.
        if (ExplodingNow)
        {
            return;
        }

        // After a round that spawned a pig, the chance drops to a base of 5 (or 3 if pigs have
        // been shot) plus the upgrade level. The streak counter resets.
        if (PigSpawnedNow)
        {
            PigSpawnedNow = false;

            if (PiggyShot == 0)
            {
                PigChance = 5 + GameMemory.PiggyBankUpgradeLevel;
                PigToSpawnChance = 0;
            }
            else
            {
                PigChance = 3 + GameMemory.PiggyBankUpgradeLevel;
                PigToSpawnChance = 0;
            }
        }
        else if (PiggyShot == 0 && GameMemory.CurrentRound >= 3)
        {
            if (GameMemory.WhichSheep.Equals("Black"))
            {
                PigChance = GameMemory.PiggyBankUpgradeLevel + (PigToSpawnChance * 2);
            }
            else
            {
                PigChance = GameMemory.PiggyBankUpgradeLevel + (PigToSpawnChance * 2);
            }
            PigToSpawnChance++;
        }
        else
        {
            PigChance = 1 + GameMemory.PiggyBankUpgradeLevel;
            PigToSpawnChance++;
        }

        // The roll is 0–99. PigChance 200 from spawnPigNext therefore always succeeds, and a
        // chance of 0 never does.
        int rand = Random.Range(0,100);

        if (spawnPigNext)
        {
            spawnPigNext = false;
            PigChance = 200;
        }

        if(rand < PigChance)
        {
            SetPigThisRound = true;
        }

        PiggySpawned = 0;

        LevelPlaying = false;
        if (!FirstRoundException)
        {
            FMDOWN = true;
            FMUP = false;
            Floor.GetComponent<Animation>().Play("FloorMoveDown");
            SoundMusic.PlayEffect(SoundMusic.EffectType.FloorDown);
            
        }
        else
        {
            // On the first round the floor is placed directly at its lowered position without
            // animation.
            Floor.GetComponent<Animation>().Stop();
            Floor.transform.localPosition = new Vector3(0, -40, 0);
        }
        FirstRoundException = false;
        BallNumber = Movement.ShotsAvailable;

        zeroBlockScenario = false;
        TimeSincePlacementBegan = 0f;


        ObjectsSpawned.Clear();

        CurRound = GameMemory.CurrentRound;
        // CurRound / 2 is integer division, so round 5 gives a budget of 2 metal blocks and round
        // 1 gives 0.
        AmountOfMetal = Mathf.RoundToInt(CurRound / 2);

        // Rounds above 7 keep whatever Minimum and MaximumSpawnCount were last set to.
        if(CurRound <= 1)
        {
            AdLastRound = 0;
            ChanceOfEasy = 100;
            ChanceOfMedium = 0;
            ChanceOfHard = 0;
            MinimumSpawnCount = 2;
            MaximumSpawnCount = 2;
        }
        else if (CurRound <= 2)
        {
            MinimumSpawnCount = 3;
            MaximumSpawnCount = 3;
        }
        else if (CurRound <= 4)
        {
            MinimumSpawnCount = 4;
            MaximumSpawnCount = 4;
        }
        else if (CurRound <= 7)
        {
            MinimumSpawnCount = 5;
            MaximumSpawnCount = 5;
        }

        // Min and max are equal in every branch, and Unity's integer Range returns min when the
        // bounds are equal. Round 3, for example, places 4 modules.
        AmountToSpawn = Random.Range(MinimumSpawnCount, MaximumSpawnCount);

        if(GameMemory.TUTORIALENABLED == 1)
        {
            AmountToSpawn = 1;
        }

        // The weights are cumulative thresholds for ChooseModule's 0–100 roll. In round 3, a roll
        // up to 25 picks easy and up to 100 picks medium.
        if (CurRound <= 1)
        {
            ChanceOfEasy = 100;
            ChanceOfMedium = 0;
            ChanceOfHard = 0;
        }
        else if ( CurRound == 2)
        {
            ChanceOfEasy = 50;
            ChanceOfMedium = 50;
            ChanceOfHard = 0;
        }
        else if (CurRound <= 3)
        {
            ChanceOfEasy = 25;
            ChanceOfMedium = 75;
            ChanceOfHard = 0;
        }
        else if (CurRound <= 5)
        {
            ChanceOfEasy = 0;
            ChanceOfMedium = 100;
            ChanceOfHard = 0;
        }
        else if (CurRound <= 7)
        {
            ChanceOfEasy = 0;
            ChanceOfMedium = 75;
            ChanceOfHard = 25;
        }
        else if (CurRound <= 8)
        {
            ChanceOfEasy = 0;
            ChanceOfMedium = 50;
            ChanceOfHard = 50;
        }
        else if (CurRound <= 9)
        {
            ChanceOfEasy = 0;
            ChanceOfMedium = 0;
            ChanceOfHard = 100;
        }
        else
        {
            ChanceOfEasy = 0;
            ChanceOfMedium = 0;
            ChanceOfHard = 100;
        }
        CS.AddRandom();
        PlacesToTry.Clear();
        ProjActivation.DeleteBalls();
        // Fallback spots used after the first second of placement, in this order.
        PlacesToTry.Add(new Vector3(4.5f, 0, 4.5f));
        PlacesToTry.Add(new Vector3(-4.5f, 0, 4.5f));
        PlacesToTry.Add(new Vector3(4.5f, 0, -4.5f));
        PlacesToTry.Add(new Vector3(-4.5f, 0, -4.5f));
        PlacesToTry.Add(new Vector3(0f, 0, 0f));
        
        StringIDforScene = "";
        TempStringIDforScene = "";

        // Each round gets 30 placement attempts, and the loop starts after 1 s, ticking every 0.02
        // s.
        OnceOnlyCheck = false;
        TriesPerRound = 30;
        InvokeRepeating("SpawnNewCubes", 1f, 0.02f);
    }

    public static void SetFlagged()
    {
        FlaggedAsHit = true;
    }

    /// <summary>
    /// Judges the pending candidate module. If any of its blocks has a goalCubeD with Hit set, or a
    /// floor rise is already scheduled, the module is destroyed. Otherwise its children are sorted
    /// into ObjectsSpawned (blocks) and CowPosList (cows), and it becomes CurrentSpawn with
    /// blockPlaced set. Either way isInvokeOver is set again so SpawnNewCubes can continue.
    /// </summary>
    private void CubeRecall()
    {
        if (PotentialModule == null)
        {
            RememberStuffUntilFalse = false;
            FlaggedAsHit = false;
        }

        else
        {
            foreach (Transform i in PotentialModule.transform)
            {
                if (i.GetComponent<goalCubeD>() != null && i.GetComponent<goalCubeD>().Hit)
                {
                    FlaggedAsHit = true;
                }
            }
        }

        if (FlaggedAsHit || IsInvoking("MoveFloorUp"))
        {
            FlaggedAsHit = false;
            Destroy(PotentialModule);
            RememberStuffUntilFalse = false;
        }

        // ChildrenCounter only acts as an accept signal here: it is raised when a candidate
        // survives and reset straight away in the next block.
        if (PotentialModule != null && RememberStuffUntilFalse)
        {
            ChildrenCounter++;
        }

        if (ChildrenCounter > 0)
        {
            FlaggedAsHit = false;
            ChildrenCounter = 0;
            RememberStuffUntilFalse = false;
            blockPlaced = true;
            
            foreach (Transform i in PotentialModule.transform)
            {
                if (i.gameObject.GetComponent<CowSpawner>() == null)
                {
                    ObjectsSpawned.Add(i.gameObject);
                }
                else
                {
                    CowPosList.Add(i.gameObject);
                }
            }
            
            CurrentSpawn = PotentialModule;
            PotentialModule = null;
        }

        // Anything still held in PotentialModule at this point was rejected.
        if (PotentialModule != null)
        {
            Destroy(PotentialModule);
        }

        isInvokeOver = true;
    }

	
    private bool OnceOnlyCheck = false;

    public int CountingLevels = 0;

    public GameObject Cam1D;
    public GameObject CamSD;
    public Movement MVMT;

    private int TriesPerRound = 30;

    public GUIMaster MasterMenu;

    /// <summary>
    /// One tick of placement, run every 0.02 s. A tick commits an accepted module, schedules a
    /// check of the pending candidate, or spawns a new candidate. When no modules remain, it
    /// finishes the round once. Leaving the game mid-placement destroys everything built so far and
    /// stops the loop.
    /// </summary>
    public void SpawnNewCubes()
    {
        if (GUIMaster.CurrentlyIngame == false)
        {
            foreach (GameObject i in ObjectsSpawned)
            {
                if (i != null)
                {
                    if (i.transform.parent != null && i.transform.parent.gameObject != SpawnHolder)
                    {
                        Destroy(i.transform.parent.gameObject);
                    }

                    if (i != null)
                    {
                        Destroy(i);
                    }
                    
                }
            }

            foreach (GameObject i in CowPosList)
            {
                Destroy(i);
            }

            if (PotentialModule != null)
            {
                Destroy(PotentialModule);
            }

            if (CurrentSpawn != null)
            {
                Destroy(CurrentSpawn);
            }

            CancelInvoke("SpawnNewCubes");
            return;
        }

        TimeSincePlacementBegan += 0.02f;
		// Placement ends after 4 s or 30 attempts. If nothing has been placed by then, one more
		// module is requested with zeroBlockScenario, so a round always ends up with at least one
		// module.
		if (TimeSincePlacementBegan >= 4 || TriesPerRound <= 0)
		{
			TimeSincePlacementBegan = 0;
			AmountToSpawn = 0;
            
            if (ObjectsSpawned.Count <= 0)
            {
                AmountToSpawn = 1;
                zeroBlockScenario = true;
            }
        }

        // A candidate is in the scene and no check is pending, so it is judged after 0.1 s of
        // physics.
        if (isInvokeOver && AmountToSpawn > 0 && RememberStuffUntilFalse && !IsInvoking("CubeRecall"))
        {
            isInvokeOver = false;
            Invoke("CubeRecall", 0.1f);
        }

        if (AmountToSpawn > 0 && ItemsSpawned.Count <= 0)
        {
            // Commits the module CubeRecall accepted. It becomes a fixed child of SpawnHolder with
            // frozen, visible, textured blocks, and its difficulty digit joins the scene ID. The
            // daily mode needs only one module.
            if(isInvokeOver && blockPlaced)
            {
                CurrentSpawn.transform.parent = SpawnHolder.transform;
                SETBLOCK(CurrentSpawn);
                CurrentSpawn = null;
                AmountToSpawn--;
                ModulesSpawned++;
                if(PlayDaily)
                {
                    AmountToSpawn = 0;
                }
                blockPlaced = false;
                StringIDforScene += TempStringIDforScene;
            }

            // Spawns a new candidate only when none is pending or being checked, and each
            // candidate uses up one attempt.
            if (RememberStuffUntilFalse == false && AmountToSpawn > 0 && ItemsSpawned.Count <= 0 && isInvokeOver)
            {
                TriesPerRound--;
                RememberStuffUntilFalse = true;
                ChildrenOfModule.Clear();
                FlaggedAsHit = false;
                ChildrenCounter = 0;
                RandomChosenItem = ChooseModule();

                float spawnsize = 0;
                RandRot = Random.rotation.eulerAngles;
                float randomRotY = 0;
                // Ordinary rounds search a 5-unit square (first rounds, or a lone first module) or
                // an 8-unit square, with random yaw. Daily and fallback candidates keep spawn size
                // 0 and no yaw.
                if (!zeroBlockScenario && !PlayDaily)
                {
                    if (GameMemory.CurrentRound <= 1 || (AmountToSpawn == 1 && ObjectsSpawned.Count == 0))
                    {
                        spawnsize = 5;
                    }
                    else
                    {
                        spawnsize = 8;
                    }

                    RandRot = Random.rotation.eulerAngles;
                    randomRotY = RandRot.y;
                }
                
                testlocation = new Vector3(Random.Range(-1.0f, 1.0f) * spawnsize, 0, Random.Range(-1.0f, 1.0f) * spawnsize);

                // During the first second of rounds after round 1, both axes share one sign, so
                // the candidate lands in the +X+Z or −X−Z quadrant at 0.5–1.0 times spawn size.
                // With size 8 and sign −1, x and z fall in [−8, −4].
                if (TimeSincePlacementBegan <= 1 && GameMemory.CurrentRound > 1)
                {
                    int PosOrNegX = 1;
                    if (Random.Range(0, 2) == 1)
                    {
                        PosOrNegX = -1;
                    }
                    testlocation = new Vector3(Random.Range(0.5f, 1.0f) * spawnsize * PosOrNegX, 0, Random.Range(0.5f, 1.0f) * spawnsize * PosOrNegX);
                }
				else if (TimeSincePlacementBegan > 1 ) 
				{
					if (PlacesToTry.Count > 0)
					{
						testlocation = new Vector3(PlacesToTry [0].x, 0, PlacesToTry [0].z);
						PlacesToTry.RemoveAt (0);
					}
					else
					{
						testlocation = new Vector3(Random.Range(-1.0f, 1.0f) * spawnsize, 0, Random.Range(-1.0f, 1.0f) * spawnsize);
					}

				}
               
				// Tutorial levels always place at the origin.
				if (GameMemory.TutorialLevels == 1)
				{
					testlocation = new Vector3(0, 0, 0);
				}
				
                // The same vertical offset is added to every try. Only X and Z are chosen above.
                testlocation = (testlocation + (Vector3.up * -39.12155f));

                if (RandomChosenItem != null)
                {
                    PotentialModule = (GameObject)Instantiate(RandomChosenItem, testlocation, Quaternion.identity);
                    PotentialModule.transform.rotation = Quaternion.Euler(0, randomRotY, 0);
                }

                // Candidate blocks are hidden and made dynamic, so an overlap shows up as a hit
                // for CubeRecall without the player seeing it.
                foreach (Transform i in PotentialModule.transform)
                {
                    if (i.GetComponent<Rigidbody>() != null)
                    {
                        ChildrenOfModule.Add(i.gameObject);

                        i.GetComponent<MeshRenderer>().enabled = false;

                        if (i.GetComponent<Rigidbody>() != null)
                        {
                            i.GetComponent<Rigidbody>().isKinematic = false;
                        }
                    }
                    else if (i.GetComponent<CowSpawner>() != null)
                    {
                        ChildrenOfModule.Add(i.gameObject);
                    }
                }
            }
        }

        // Runs once per round when no modules remain. It drops an accepted but uncommitted module,
        // then turns cow positions into cows up to MaxCowSpwn, scatters fill objects, sets SceneID
        // and raises the floor, with or without an ad first. The repeating loop is stopped at the
        // end.
        if (AmountToSpawn == 0 && !OnceOnlyCheck)
        {
            OnceOnlyCheck = true;

            zeroBlockScenario = false;
            // A module accepted after placement ended is never committed, so its blocks are taken
            // back out of ObjectsSpawned before it is destroyed.
            if (CurrentSpawn != null)
            {
                foreach (Transform i in CurrentSpawn.transform)
                {
                    ObjectsSpawned.Remove(i.gameObject);
                }
                Destroy(CurrentSpawn);
            }

            for (int i = 0; i < CowPosList.Count; i++)
            {
                if (CowPosList[i] != null)
                {
                    CowSpawner w = CowPosList[i].GetComponent<CowSpawner>();
                    // A cow is kept only if its spot passes CowCollCheck, the count is within
                    // MaxCowSpwn and SetCow succeeds. Every other cow position object is
                    // destroyed.
                    if (w.CowCollCheck() && CowsSpawned <= MaxCowSpwn )
                    {
                        bool okaytortol = w.SetCow();
                        if (okaytortol)
                        {
                            ObjectsSpawned.Add(CowPosList[i]);
                        }
                        else
                        {
                            Destroy(CowPosList[i]);
                        }
                    }
                    else
                    {
                        Destroy(CowPosList[i]);
                    }
                }
            }

            if(!PlayDaily)
            {
                int CubesLeftToPutIn = 6;
                // Tries 3–7 fill objects plus 3 / ModulesSpawned in integer division. One module
                // adds 3, two add 1 and three or more add 0. No more than 6 are placed in total.
                int fillAmounts = UnityEngine.Random.Range(3, 8);
                if(ModulesSpawned > 0)
                {
                    fillAmounts = fillAmounts + (3 / ModulesSpawned);
                }
                
                for (int i = 0; i < fillAmounts; i++)
                {
                    if(CubesLeftToPutIn == 0)
                    {
                        i = fillAmounts;
                        break;
                    }

                    bool ImInTheWay = false;

                    Vector3 SpawnAt = new Vector3(UnityEngine.Random.Range(-1f, 1f) * 8, -38.5f, UnityEngine.Random.Range(-1f, 1f) * 8);
                    int Choose = UnityEngine.Random.Range(0, FillObjects.Length);

                    // Only the first four entries of FillObjects can be placed. Picks of higher
                    // indices are skipped without retry.
                    if( Choose < 4)
                    {
                        // A spot is used only if nothing but the floor lies within 3 units of it.
                        Collider[] colliders = Physics.OverlapSphere(SpawnAt, 3);
	                    foreach(Collider hit in colliders)
                        {
                            if(!ImInTheWay && !hit.transform.tag.Equals("Floor"))
		                    {
			                    ImInTheWay = true;
		                    }
	                    }

                        if (!ImInTheWay)
                        {
                            Quaternion SpawnRotation = Quaternion.Euler(0, Random.Range(0, 360), 0);
                            GameObject CreatedModule = (GameObject)Instantiate(FillObjects[Choose], SpawnAt, Quaternion.identity);
                            CreatedModule.transform.rotation = SpawnRotation;
                            CreatedModule.transform.parent = SpawnHolder.transform;
                            CubesLeftToPutIn--;
                            ObjectsSpawned.Add(CreatedModule);
                        }
                    }
                }
            }
            if (IsInvoking("CubeRecall"))
			{
				CancelInvoke("CubeRecall");
			}
					
            if (PotentialModule != null)
			{
                Destroy(PotentialModule);
			}

            
            // The digits from committed modules are read as a number for the analytics stage ID,
            // and 999 means no modules were committed.
            if (StringIDforScene.Length > 0)
            {
                SceneID = int.Parse(StringIDforScene);
            }
            else
            {
                SceneID = 999;
            }
            
			CheckingBlocks.checks = false;
            if (GameMemory.AdBoughtAway == 0)
            {
                // An interstitial is offered only if ads were not bought away, the ad gate is
                // open, at least 2 rounds have passed since the last ad, tutorials are off and the
                // round is past 2. A Super ad is preferred, and Fullscreen is tried next.
                if (CanShowAdAgain && GameMemory.CurrentRound >= AdLastRound + 2 && GameMemory.TutorialLevels == 0 && GameMemory.TUTORIALENABLED == 0 && GameMemory.CurrentRound > 2)
                {

                    if (Interstitials.Instance.HasInterstitialInCache(Interstitials.Kind.Super))
                    {
                        AdLastRound = GameMemory.CurrentRound;
                        CanShowAdAgain = false;
                        Invoke("ResetGameAds", 75f);
                        // When an ad is shown, the floor rises 2 s later instead of at once, and
                        // input and GUI are turned off for the ad.
                        Invoke("MoveFloorUp", 2.0f);

                        MVMT.enabled = false;
                        MasterMenu.CameraPart.enabled = false;
                        MasterMenu.GetComponent<UICamera>().enabled = false;
                        GUI.enabled = false;
                        Interstitials.Instance.Display(Interstitials.Kind.Super, "GameAds");
                    }
                    else if (Interstitials.Instance.HasInterstitialInCache(Interstitials.Kind.Fullscreen))
                    {
                        AdLastRound = GameMemory.CurrentRound;
                        CanShowAdAgain = false;
                        Invoke("ResetGameAds", 75f);
                        Invoke("MoveFloorUp", 2.0f);

                        MasterMenu.GetComponent<UICamera>().enabled = false;
                        GUI.enabled = false;
                        Interstitials.Instance.Display(Interstitials.Kind.Fullscreen, "GameAds");
                    }
                    else
                    {
                        Invoke("MoveFloorUp", 0.0f);
                    }
                }
                else
                {
                    Invoke("MoveFloorUp", 0.0f);
                }
            }
            else
            {
                Invoke("MoveFloorUp", 0.0f);
            }


            // Starts the ad gate timer in round 0, so ads can become available 75 s into a
            // session.
            if(!CanShowAdAgain && CurRound == 0)
            {
                Invoke("ResetGameAds", 75f);
            }

			CancelInvoke ("SpawnNewCubes");
        }
    }
    
    /// <summary>
    /// Reopens the ad gate after the 75 s delay, but only once the tutorial is off and the player
    /// is past round 2.
    /// </summary>
    private void ResetGameAds()
    {
        if (GameMemory.TUTORIALENABLED == 0 && GameMemory.CurrentRound > 2)
        {
            CanShowAdAgain = true;
        }
    }

    /// <summary>
    /// Returns the prefab for the next candidate. It first rolls 0–100 against the cumulative
    /// weights to pick the easy, medium or hard list and its ID digit. The tutorial, scripted
    /// tutorial levels, daily play or a fixed module list then override that pick in that order,
    /// while the digit stays as rolled.
    /// </summary>
    private GameObject ChooseModule()
    {
        float sometemp = Random.Range(0f, 100f);
        List<GameObject> temp;
        // In round 2 (50/50), a roll of 40 picks easy and a roll of 70 picks medium.
        if (sometemp <= ChanceOfEasy)
        {
            temp = ItemsToSpawnEasy;
            TempStringIDforScene = "1";
        }
        else if (sometemp <= ChanceOfMedium + ChanceOfEasy)
        {
            temp = ItemsToSpawnMed;
            TempStringIDforScene = "2";
        }
        else
        {
            temp = ItemsToSpawnHard;
            TempStringIDforScene = "3";
        }

        GameObject somethingTosend;
        if (GameMemory.TUTORIALENABLED == 1 && !TuTPlaceOff)
        {
            somethingTosend = TutorialModules[Tutorial.TutorialLevel];
        }
        else if (GameMemory.TutorialLevels == 1)
        {
            // Scripted tutorial rounds index ScriptedLevels by round, and also try the track spawn
            // in round 4.
            int CurrTutRound = GameMemory.CurrentRound;
            if (CurrTutRound == 4)
            {
				TrackP.TrySpawnF(true);
            }

            // Round 15 reuses entry 14 and ends scripted levels for good, persisting the change in
            // PlayerPrefs. Earlier rounds place exactly one module.
            if (CurrTutRound == 15)
            {
                somethingTosend = ScriptedLevels[CurrTutRound - 1];
                GameMemory.TutorialLevels = 0;
                PlayerPrefs.SetInt("TutorialLevels", 0);
            }
            else
            {
                somethingTosend = ScriptedLevels[CurrTutRound];
                AmountToSpawn = 1;
            }
            
        }
        else if (PlayDaily)
        {
            somethingTosend = DailySingleModule;
            // The first daily module chosen is cached in SavedDaily, and later calls return the
            // cached one.
            if (SavedDaily == null)
            {
                SavedDaily = somethingTosend;
            }
            else
            {
                somethingTosend = SavedDaily;
            }
        }
        else if (SpecificModulesToSpawn.Length > 0)
		{
            somethingTosend = SpecificModulesToSpawn[CountingLevels];
		}
		else
        {
            int placeChosen = Random.Range(0, temp.Count);
            somethingTosend = temp[placeChosen];
        }

        return somethingTosend;
    }

    /// <summary>
    /// Shot count for the daily module, read from its DailyModuleInfo component.
    /// </summary>
    public int ReadDaily()
    {
        return DailySingleModule.GetComponent<DailyModuleInfo>().BallAmount;
    }

    /// <summary>
    /// Finalises a committed module's children. Each one is frozen and made visible, and blocks
    /// with goalCubeD get their material. Wood blocks can turn metal while the round's metal budget
    /// lasts, Metal blocks are always metal without using the budget, and the rest become wood.
    /// Every block, wall or not, is then registered with CheckingBlocks.
    /// </summary>
    private void SETBLOCK(GameObject objToSet)
    {
        foreach (Transform i in objToSet.transform)
        {
            if (i.GetComponent<Rigidbody>() != null)
            {
                i.GetComponent<Rigidbody>().isKinematic = true;
            }

            if (i.GetComponent<MeshRenderer>() != null)
            {
                i.GetComponent<MeshRenderer>().enabled = true;
            }

			if (i.GetComponent<goalCubeD>() == null)
            {
            }
            else
            {
                goalCubeD inScriptCubeD = i.GetComponent<goalCubeD>();
                if (inScriptCubeD.isWall == false)
                {
                    
                    // With two materials, each wood block has an even chance of becoming metal
                    // until the budget runs out. MaterialChoices[0] is wood and [1] is metal
                    // throughout.
                    if (inScriptCubeD.ChooseMaterial == goalCubeD.MaterialChoices.Wood && AmountOfMetal > 0)
                    {
                        int randNum = Random.Range(0, MaterialChoices.Length);
                        if (randNum == 0)
                        {
                            i.renderer.material = MaterialChoices[0];
                            inScriptCubeD.StartMat = MaterialChoices[0];
                            inScriptCubeD.MatChosen = 0;
                            inScriptCubeD.SetWood();
                        }
                        else
                        {
                            // Blocks named "Grow" are renamed "Bomb" whenever they become metal.
                            if (i.name.Equals("Grow"))
                            {
                                i.name = "Bomb";
                            }
                            i.renderer.material = MaterialChoices[1];
                            inScriptCubeD.StartMat = MaterialChoices[1];
                            inScriptCubeD.MatChosen = 1;
                            AmountOfMetal--;
                            ThisMuchMetal++;
                            inScriptCubeD.SetMetal();
                        }

                    }
                    else if (inScriptCubeD.ChooseMaterial == goalCubeD.MaterialChoices.Metal)
                    {
                        // Blocks marked Metal count toward ThisMuchMetal but do not reduce
                        // AmountOfMetal.
                        i.renderer.material = MaterialChoices[1];
                        inScriptCubeD.StartMat = MaterialChoices[1];
                        inScriptCubeD.MatChosen = 1;
                        if (i.name.Equals("Grow"))
                        {
                            i.name = "Bomb";
                        }
                        ThisMuchMetal++;
                        inScriptCubeD.SetMetal();
                    }
                    else
                    {
                        i.renderer.material = MaterialChoices[0];
                        inScriptCubeD.StartMat = MaterialChoices[0];
                        inScriptCubeD.MatChosen = 0;
                        inScriptCubeD.SetWood();
                    }

                    // Registered blocks are counted in NumOfBlocks and listed in BlocksToCheck for
                    // CheckingBlocks. Both were zeroed in InitiateNewRound.
                    CheckingBlocks.BlocksToCheck.Add(i.gameObject);

                    CheckingBlocks.NumOfBlocks++;
                }
                else
                {
                    if (inScriptCubeD.ChooseMaterial == goalCubeD.MaterialChoices.Wood && AmountOfMetal > 0)
                    {
                        int randNum = Random.Range(0, MaterialChoices.Length);
                        if (randNum == 0)
                        {
                            i.renderer.material = MaterialChoices[0];
                            inScriptCubeD.StartMat = MaterialChoices[0];
                            inScriptCubeD.MatChosen = 0;
                            inScriptCubeD.SetWood();
                        }
                        else
                        {
                            if (i.name.Equals("Grow"))
                            {
                                i.name = "Bomb";
                            }
                            i.renderer.material = MaterialChoices[1];
                            inScriptCubeD.StartMat = MaterialChoices[1];
                            inScriptCubeD.MatChosen = 1;
                            AmountOfMetal--;
                            ThisMuchMetal++;
                            inScriptCubeD.SetMetal();
                        }
                    }
                    else if (inScriptCubeD.ChooseMaterial == goalCubeD.MaterialChoices.Metal)
                    {
                        i.renderer.material = MaterialChoices[1];
                        inScriptCubeD.StartMat = MaterialChoices[1];
                        inScriptCubeD.MatChosen = 1;
                        if (i.name.Equals("Grow"))
                        {
                            i.name = "Bomb";
                        }
                        inScriptCubeD.SetMetal();
                        ThisMuchMetal++;
                    }
                    else
                    {
                        i.renderer.material = MaterialChoices[0];
                        inScriptCubeD.StartMat = MaterialChoices[0];
                        inScriptCubeD.MatChosen = 0;
                        inScriptCubeD.SetWood();
                    }

                    CheckingBlocks.BlocksToCheck.Add(i.gameObject);

                    CheckingBlocks.NumOfBlocks++;
                }
            }
        }
    }

}

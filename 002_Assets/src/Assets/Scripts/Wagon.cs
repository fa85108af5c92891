using UnityEngine;

/// <summary>
/// Holds per-wagon settings and copies them into static fields on Movement, GUIMaster,
/// CheckingBlocks and WagonChosen.
/// </summary>
public class Wagon : MonoBehaviour
{
    public int StartingShots; //Shots per round you start with.
    public string WagonName; //Wagon Name that shows in the menus.

    public float MenuSpeed = 10f; //Speed of the item between menu items
    public float IngameSpeed = 40f; //Speed of the item when in game.

    public GameObject SpawnLock; //Place in the scene that the items spawn on.

    public GameObject X; //Main Game object of the weapon that moves in the x direction
    public GameObject Y; //Child game object of X that moves in the Y

    public GameObject turret; //Turret object

    public Camera MYCAM; //Camera to look through

    public Animation Wheel1; //Main Wheel if the wagon is animated.
    public Animation Wheel2; //Optional Wheel if there are more than 4.
    public Animation Wheel3; //Optional Wheel if there are more than 4.
    public Animation Wheel4; //Optional Wheel if there are more than 4.
    
    public bool animWheels = false; //If the wheels of this unit are animation based.
    public bool ScrollWheels = false; //If the wheels of this unit are UV based.
    public Material ScrollWheel1; //Wheel to scroll from up to down.
    public Material ScrollWheel2; //Wheel to scroll from up to down.
    public Material ScrollWheel3; //Wheel to scroll from up to down.
    public Material ScrollWheel4; //Wheel to scroll from up to down.

    public bool HoldDownFire = false;

    public float YControlValue; //Value that overrides the Y+1 If the turret is like the stationary train's, around 34.
    public float YControlZValue; //Value that overrides the Z+1 If the turret is like the stationary train's, around 118.

    public float YMIN; //Minimum lower Y value standard is at -16
    public float YMAX; //Maximum upper Y value standard is at 0

    public float ShotDelayTimer;

    public bool AlterCrossHair; //If this weapon is able to alter the default crosshair.

    public GameObject CharHold; //Character to show in train.

    public int WagonCrossHair; //Wagon Crosshair choice

    public GameObject WagonPowerShotParticles; //Particles the wagon uses with the power shot.

    /// <summary>
    /// These statics are shared by all wagons, so the most recent Awake or SetInfo overwrites them.
    /// </summary>
    private static Vector3 MenuPosition; //Used to reset the camera to the same place before menu start
    private static Vector3 MenuRotation; //Used to reset the camera to the same place before menu start
    private static GameObject TrainCamParent; //Game object that starts on the train
    private static GameObject MenuCamParent; //Used to return the camera back to this wagon for proper pivot when starting a game.
    private static Camera MYCAMStatic; //Used to set the camera position and rotation after it is reparented to this pivot.
    public static int ThisAmountShots; //Can be used to allow the wagon to pick up more shots on top of the per round shots set in the Movement.
    private void Awake() //When the wagon spawns in
    { 
        // Resets the static shot count each time any wagon awakens.
        ThisAmountShots = StartingShots; //Used as an add to.
        
        MYCAMStatic = MYCAM; //Sets static camera after it is spawned in, these values carry through the whole game.
        // Read before the camera is reparented below. Assigning transform.parent keeps the world
        // pose, so the local values would change afterwards.
        MenuPosition = MYCAM.transform.localPosition; //Sets the menu position static variable based off the inital camera. Set it to 0,0,0 with the camera and set these values to zero. If you need aditional offset
            // Do that from the GUIMaster and AmbientCamera scripts. Do not alter how the camera forms as far as markers or glassview.
        MenuRotation = MYCAM.transform.localRotation.eulerAngles; //Sets the menu rot static variable based off default camera rot.
       
        MenuCamParent = gameObject; //Sets this as the return location for the camera when going back to the wagons from a level invisible offset is a good idea here if you want a different menu camera.
        // Also read before reparenting. MYCAM must have a parent here.
        TrainCamParent = MYCAM.gameObject.transform.parent.gameObject; // Sets the original spawn place for the camera when you first come into the motel, can be off this ect ect.

        MYCAMStatic.gameObject.transform.parent = gameObject.transform; //Start off by setting the camera to base parent as this unit.

        WagonChosen.CurCharHold = CharHold;

        // Only the first wagon to awaken while the flag is false pushes these settings. Later
        // wagons rely on SetInfo and OnEnable.
        if (GUIMaster.WagonMenuSetFirstTime == false) //If the camera and the GUI STILL HAVENT BEEN CHANGED MASTER ONE SETTING BOOL THAT MAKES SURE THEY DONT GET SET MULTIPLE TIMES.
        {
            //Wanders around in the wagon menu the whole time the player is idle.
            GUIMaster.Speed = MenuSpeed; //Sets the wagon menu speed based off this wagons prefab.
            GUIMaster.WagonCam = MYCAM; //Sets the GUIMasters wagon cam as this wagons camera.
            // The else branches clear wheels left by a previously selected wagon.
            if (Wheel1 != null) //If the wagons wheels are not null, do as the name says.
                GUIMaster.Wheel1 = Wheel1; //Sets the GUI master to the same wheel group as this wagons.
            else
                GUIMaster.Wheel1 = null; //if this one has none, sets to nothing to sent the attached animations to stop.

            if (Wheel2 != null)
                GUIMaster.Wheel2 = Wheel2;
            else
                GUIMaster.Wheel2 = null;

            if (Wheel3 != null)
                GUIMaster.Wheel3 = Wheel3;
            else
                GUIMaster.Wheel3 = null;

            if (Wheel4 != null) //Currently unused, however, you can put more than 4 wheels on the train.
                GUIMaster.Wheel4 = Wheel4;
            else
                GUIMaster.Wheel4 = null;

            // Only Awake sets playAnims. SetInfo leaves it unchanged.
            if (animWheels) //Starts off anim wheels for the menu, same goes for in game.
                TrainAnim.playAnims = true;
            else
                TrainAnim.playAnims = false;

            //Setting up the wagon in game.
            Movement.CrossHairRepostion = true; //This variable is used in movement to alert the CrossHair to reposition itself and change certain aspects before any of the gameplay is visible.
            Movement.CurCrossHair = WagonCrossHair; //Sets the current crosshair variable to the wagons variable.

            Movement.WaitBeforeShotDelay = ShotDelayTimer; //How long to wait before you can shoot every shot but the fist one when you hold down.

            Movement.Speed = IngameSpeed;

            Movement.MinY = YMIN; //In-game min and max of the wagons turret.
            Movement.MaxY = YMAX;

            Movement.ControlYValue = YControlValue; //Turret Y movement value
            Movement.ControlZValue = YControlZValue; //Turret Z movement value

            Movement.CurrentPowerUpEffect = WagonPowerShotParticles; //Sets the particles that the wagon uses with the power shot.
            // Read from X and Y as they are now, so they must be in their rest pose at spawn.
            Movement.VecStartX = X.transform.localEulerAngles; //Sets stating x and y values to the Movement script, used to reset control turret values.
            Movement.VecStartY = Y.transform.localEulerAngles;

            Movement.FireWhileHoldingDown = HoldDownFire; //Holding down to shoot bool

            // Shots available, shots left and shots added per round all start from the same
            // StartingShots value.
            Movement.ShotsAvailable = StartingShots; //Sets the shots available in the movement script so you can start off with double guns.
            Movement.ShotsLeft = StartingShots;
            CheckingBlocks.ShotsAddedPerRound = StartingShots; //Total shots to add per round so you can get more than that amount without going over your startings shots

            GUIMaster.WagonMenuSetFirstTime = true; //Setting this true means this script will not set any of the above code even if this script awakens again during the program, However, leave this false
            // If you need to sector off certain code that can only run once.
        }
    }

    /// <summary>
    /// Unity runs this after Awake on spawn and on every re-enable. It overwrites wheel references
    /// left by the previous wagon.
    /// </summary>
    private void OnEnable() //When this wagon turns on
    {
        if (Wheel1 != null) //This is in case the last wagon did not have more than 4 wheeels since these variables did not ever get reset.
            GUIMaster.Wheel1 = Wheel1; //Again sets wagon menu until that menu has been set this way it also readjusts when reselecting this wagon since each wheel on the carwagon is the same
            // no matter what wagon you select.
        else
            GUIMaster.Wheel1 = null; //sets null to stop animations.

        if (Wheel2 != null)
            GUIMaster.Wheel2 = Wheel2;
        else
            GUIMaster.Wheel2 = null;

        if (Wheel3 != null)
            GUIMaster.Wheel3 = Wheel3;
        else
            GUIMaster.Wheel3 = null;

        if (Wheel4 != null)
            GUIMaster.Wheel4 = Wheel4;
        else
            GUIMaster.Wheel4 = null;

        // Stops the wheels when a wagon is switched mid-round, so it does not animate in game.
        if (GUIMaster.CurrentlyIngame) //Makes sure all wheels are stopped when changing wagons in a round.
        {
            if (Wheel1 != null)
                Wheel1.Stop();
            if (Wheel2 != null)
                Wheel2.Stop();
            if (Wheel3 != null)
                Wheel3.Stop();
            if (Wheel4 != null)
                Wheel4.Stop();
        }

    }


    /// <summary>
    /// Requires a wagon Awake to have run so the statics are set. Restores the local pose captured
    /// in Awake, relative to the latest MenuCamParent.
    /// </summary>
    public static void CamToMenu() // Used by the GUI master to set the camera back to the menu default after gameplay.
    {
        MYCAMStatic.gameObject.transform.parent = MenuCamParent.transform; //sets the parent of this camera to the current menu wagon
        MYCAMStatic.gameObject.transform.localEulerAngles = MenuRotation; //set again to make sure though i dont think its necessary in this case. The start also gets called. Not neccisary but nice to know.
        MYCAMStatic.gameObject.transform.localPosition = MenuPosition; // ^
    }
    /// <summary>
    /// Only reparents. The camera keeps its world pose until something else moves it.
    /// </summary>
    public static void CamSetBack() // Used when starting a game to re adjust the camera back to the startup models placement to use the glassview markers to change the camera for gameplay and also for aesthetics.
    {
        MYCAMStatic.gameObject.transform.parent = TrainCamParent.transform; //back to start.
    }

    /// <summary>
    /// Changes only this field. Values already pushed to Movement and CheckingBlocks stay until the
    /// next SetInfo.
    /// </summary>
    public void SetShots(int S)
    {
        StartingShots = S;
    }
    public void SetName(string N)
    {
        WagonName = N;
    }

    /// <summary>
    /// WagonChosen.SetWagon calls this after Instantiate, so it overrides anything this wagon's
    /// Awake pushed. It applies the settings regardless of WagonMenuSetFirstTime and also hands the
    /// Movement instance its scene references.
    /// </summary>
    public void SetInfo(Movement M) //Spawn of a new weapon based off prefab
    {
        Movement.CrossHairRepostion = true;
        Movement.CurCrossHair = WagonCrossHair;
        WagonChosen.CurCharHold = CharHold;
        ThisAmountShots = StartingShots;

        // The camera returns to the most recently set-up wagon when CamToMenu runs.
        MenuCamParent = gameObject;

        GUIMaster.Speed = MenuSpeed;
        if (Wheel1 != null) //wheel one set but currently not used.
            GUIMaster.Wheel1 = Wheel1;
        else
            GUIMaster.Wheel1 = null;

        if (Wheel2 != null)
            GUIMaster.Wheel2 = Wheel2;
        else
            GUIMaster.Wheel2 = null;

        if (Wheel3 != null)
            GUIMaster.Wheel3 = Wheel3;
        else
            GUIMaster.Wheel3 = null;

        if (Wheel4 != null)
            GUIMaster.Wheel4 = Wheel4;
        else
            GUIMaster.Wheel4 = null;

        // Wheels are stopped whenever the daily feature is active or a round is in progress.
        if (Placement.PlayDaily || GUIMaster.CurrentlyIngame) //If you are using the daily login feature and set the daily wagon in that. it messes this up when selecting wagons. basically it makes
        {
            //sure the wheels are turned off during the daily bonus if that is using an animation based wagon, and also makes sure not to show the wheels if you select a wagon that the player gets back up in round.
            //basically this class sets the wagon in misc code like backbutton gui, and daily login gui, this param just makes sure those are off.
            if (Wheel1 != null)
                Wheel1.Stop();
            if (Wheel2 != null)
                Wheel2.Stop();
            if (Wheel3 != null)
                Wheel3.Stop();
            if (Wheel4 != null)
                Wheel4.Stop();
        }


        GUIMaster.WagonCam = MYCAM; //sets this wagons camera as the camera to use when going back to the menu.


        Movement.WaitBeforeShotDelay = ShotDelayTimer;

        Movement.Speed = IngameSpeed;
        Movement.ShotsAvailable = StartingShots;
        Movement.CurrentPowerUpEffect = WagonPowerShotParticles;
        Movement.ShotsLeft = StartingShots;

        Movement.MinY = YMIN;
        Movement.MaxY = YMAX;
        Movement.ControlYValue = YControlValue;
        Movement.ControlZValue = YControlZValue;
        Movement.FireWhileHoldingDown = HoldDownFire;

        CheckingBlocks.ShotsAddedPerRound = StartingShots;
        
        // Instance references on M, unlike the static Movement fields above.
        M.SpawnLock = SpawnLock;


        M.MainCam = MYCAM;
        M.CamX = X;
        M.CamY = Y;

        // Captured again for the new wagon, with the same rest-pose requirement as in Awake.
        Movement.VecStartX = X.transform.localEulerAngles;
        Movement.VecStartY = Y.transform.localEulerAngles;

        M.Turret = turret;

    }
}

using UnityEngine;

public class WagonChosen : MonoBehaviour
{

	//Wagon Gameobjects to combine with the wagon holder when the camera is at that particular spot in the wagon menu.
	public GameObject Wagon1; //default wagon
	public GameObject Wagon2; //train
	public GameObject Wagon3; //extra default remade wagon
	public GameObject Wagon4; //another one
	public GameObject Wagon5; //another one
	
	public GameObject WagonHolder; //Holder attached to movement

	/// <summary>
	/// Each Awake replaces these, so SetWagon uses the references from the most recent WagonChosen
	/// instance.
	/// </summary>
	private static GameObject WH; //Same Holder game object but made static so this class can be used through out the whole program.
	private static GameObject W1; //statics of the wagons so once prefabs are taken from the camera marker they dont have to be set back up again.
	private static GameObject W2;
	private static GameObject W3;
	private static GameObject W4;
	private static GameObject W5;
	

	public GameObject CurWag; //Currently Selected wagon gameobject for the prefab camera marker to take

	public static GameObject CWS; //^ Same but static
	public static Wagons WChosen; //Enumerator of the Wagons Currently Playable.
	/// <summary>
	/// Only two members exist, Default = 0 and DefAlt = 1. Indices 2 to 4 are reached only by
	/// passing ints to SetWagon.
	/// </summary>
	public enum Wagons //Enumerator of Wagons
	{
		Default,
		DefAlt,
	}
	public static GameObject CurCharHold; //Static game object of the character to hold.
	public static int CurWagonSelected; //Current index of the selected wagon.
	public static bool TrainSelected; //If the train is selected, true, else false.
	public static string WagonChosenName; //Actual static name of the wagon selected, nice for other scripts to reference.
    private void Awake() //Called when the wagons are awake in the entire program
    {
		WH = WagonHolder; //Sets statics ect ect.
		W1 = Wagon1;
		W2 = Wagon2;
		W3 = Wagon3;
		W4 = Wagon4;
		W5 = Wagon5;
		CWS = CurWag;
    }

    /// <summary>
    /// Passes 0, which selects Wagon1.
    /// </summary>
    private void SetWagonToOne() //References in the GUI Master specific instance of 1, which is for the DefaultWagon.
    {
        WChosen = Wagons.Default; //Sets the enumerator to the default wagon.
        SetWagon((int)WChosen); //Sets the wagon based off on the enumerator type. Look in the set wagon for info on wagon markers and the name of the wagon.
    }
    private void SetWagonToTwo() //References in the GUI Master specific instance of 2, which is for the train.
    {
        WChosen = Wagons.DefAlt; //Sets the enumerator to the train.
        SetWagon((int)WChosen); //Sets the wagon based off on the enumerator type. Look in the set wagon for info on wagon markers and the name of the wagon.
    }

	
    /// <summary>
    /// Static, so it can be called without a WagonChosen instance.
    /// </summary>
    public static void ActivateMenuChar() //Sets the menu characters invisible upon round start.
    {
        MenuChar.AlterMenuChar(0); //0 = value that turns all the characters off.
    }
	
	/// <summary>
	/// W from 0 to 4 selects Wagon1 to Wagon5. Any other value only changes CurWagonSelected and
	/// leaves the current wagon in place. Requires a prior Awake so WH and W1 to W5 are set.
	/// </summary>
	public static void SetWagon(int W) //Class that is used to set the wagon based off the wagon marker and change certain aspects within the wagon, name, game object in scene, character, ect ect. Look at the else ifs to change wagon progression in the 
		// beginning, all that stuff.
    {
		CurWagonSelected = W; //Sets the current wagon selected based off the wagon passed
		if (W == 0) //Default wagon
		{
            // Destroy is deferred to the end of the frame, so the old and new wagons briefly
            // coexist.
            if (CWS != null) //When switching wagons, if the last wagon is not null, destroy it.
                GameObject.Destroy(CWS);

            TrainSelected = false; //No train

            GameObject TmpWag = (GameObject)GameObject.Instantiate(W1, WH.transform.position, WH.transform.rotation);
			TmpWag.transform.parent = WH.transform;

            // Runs after Instantiate but before SetInfo, so MainCam is still the previous
            // selection's camera. Its listener is disabled before SetInfo switches MainCam to the
            // new wagon's camera.
            WH.GetComponent<Movement>().MainCam.gameObject.GetComponent<AudioListener>().enabled = false;

            // Parenting comes first, and SetInfo then overrides the statics set by the new wagon's
            // own Awake and OnEnable.
            TmpWag.GetComponent<Wagon>().SetInfo(WH.GetComponent<Movement>());
			CWS = TmpWag;
            
            WagonChosenName = "Old Lucky"; //Name of wagon.

            GameMemory.SelectWagon(W); //References game memory to make this wagon permanent.
            // Only this branch makes the menu character update depend on TUTORIALENABLED being 0.
            // The others always update it.
            CharacterSelect.SetChar(GameMemory.LastCharUsed); //Sets wagon to the last character to be used
            //if you set the player in the tutorial.
            if (GameMemory.TUTORIALENABLED == 0) //Sets the character if no tutorial, this is for replaying the game and selecting different characters the first time around, normally on a game restart the character defaults to Original Outlaw.
                MenuChar.AlterMenuChar(GameMemory.LastCharUsed); // Alters the menu char to the passed character.
        }
        else if (W == 1) //train
        {
            // The only branch that sets TrainSelected to true.
            TrainSelected = true; //sets trainselected bool

            if (CWS != null) //When switching wagons, if the last wagon is not null, destroy it.
                GameObject.Destroy(CWS);

            GameObject TmpWag = (GameObject)GameObject.Instantiate(W2, WH.transform.position, WH.transform.rotation);
            TmpWag.transform.parent = WH.transform;

            WH.GetComponent<Movement>().MainCam.gameObject.GetComponent<AudioListener>().enabled = false;

            TmpWag.GetComponent<Wagon>().SetInfo(WH.GetComponent<Movement>());
            CWS = TmpWag;

            WagonChosenName = "Blockhunter Mk1";

            GameMemory.SelectWagon(W);
            CharacterSelect.SetChar(GameMemory.LastCharUsed);
            MenuChar.AlterMenuChar(GameMemory.LastCharUsed);

        }

        else if (W == 2)
        {
            TrainSelected = false;
            if (CWS != null) //When switching wagons, if the last wagon is not null, destroy it.
                GameObject.Destroy(CWS);

            GameObject TmpWag = (GameObject)GameObject.Instantiate(W3, WH.transform.position, WH.transform.rotation);
            TmpWag.transform.parent = WH.transform;

            WH.GetComponent<Movement>().MainCam.gameObject.GetComponent<AudioListener>().enabled = false;

            TmpWag.GetComponent<Wagon>().SetInfo(WH.GetComponent<Movement>());
            CWS = TmpWag;

            WagonChosenName = "Farmland Express";

            GameMemory.SelectWagon(W);
            CharacterSelect.SetChar(GameMemory.LastCharUsed);
            MenuChar.AlterMenuChar(GameMemory.LastCharUsed);
        }
        else if (W == 3)
        {
            TrainSelected = false;
            if (CWS != null) //When switching wagons, if the last wagon is not null, destroy it.
                GameObject.Destroy(CWS);

            GameObject TmpWag = (GameObject)GameObject.Instantiate(W4, WH.transform.position, WH.transform.rotation);
            TmpWag.transform.parent = WH.transform;

            WH.GetComponent<Movement>().MainCam.gameObject.GetComponent<AudioListener>().enabled = false;

            TmpWag.GetComponent<Wagon>().SetInfo(WH.GetComponent<Movement>());
            CWS = TmpWag;

            WagonChosenName = "Red Bandit";

            GameMemory.SelectWagon(W);
            CharacterSelect.SetChar(GameMemory.LastCharUsed);
            MenuChar.AlterMenuChar(GameMemory.LastCharUsed);
        }
        else if (W == 4)
        {
            TrainSelected = false;
            if (CWS != null) //When switching wagons, if the last wagon is not null, destroy it.
                GameObject.Destroy(CWS);

            GameObject TmpWag = (GameObject)GameObject.Instantiate(W5, WH.transform.position, WH.transform.rotation);
            TmpWag.transform.parent = WH.transform;

            WH.GetComponent<Movement>().MainCam.gameObject.GetComponent<AudioListener>().enabled = false;

            TmpWag.GetComponent<Wagon>().SetInfo(WH.GetComponent<Movement>());
            CWS = TmpWag;

            WagonChosenName = "Jugganaut";

            GameMemory.SelectWagon(W);
            CharacterSelect.SetChar(GameMemory.LastCharUsed);
            MenuChar.AlterMenuChar(GameMemory.LastCharUsed);
        }
	}
}

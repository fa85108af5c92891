using UnityEngine;
using System.Collections;
using I2.Loc;

public class LoadGame : MonoBehaviour {
	public GameObject CanLoadP;
	public GameObject CantLoadP;
	public	GameObject InitObj;
	public	UISprite BarFill;
	public	string _Language;
	private	AsyncOperation async;
	public	UILabel RandomTip;
	public	string[] TipsToChoseFrom;
	private string[] TipsText =
	{
		"INCREASE THE POWER OF THE COWS BY UPGRADING THEM IN THE SHOP!",
		"OPEN PIGGY BANKS FOR A SURPRISE!",
		"THE TANK IS VERY POWERFUL!",
		"BLOCKS ON THE TRACK? DRIVE INTO THEM FOR BONUS GOLD!",
		"SHOOT OR TOPPLE COWS FOR EXTRA GOLD!",
		"CONNECT TO FACEBOOK AND COMPARE SCORES WITH YOUR FRIENDS!",
		"YOU CAN UNLOCK NEW SHEEP IN THE SHEEP MENU!",
		"METAL BLOCKS ARE HEAVIER THAN WOOD BLOCKS!",
		"THE METAL ZAPPER INSTANTLY REMOVES ALL METAL BLOCKS.",
		"THE SUPPLY CRATES GIVES YOU EXTRA AMMO FOR YOUR VEHICLE.",
		"COMPLETE THE DAILY PUZZLE FOR A NICE REWARD!",
		"COMPLETE MISSIONS TO IMPROVE YOUR SCORE MULTIPLIER!",
		"FIND AND HIT THE WEAKEST POINT IN A STRUCTURE TO MAKE IT COLLAPSE FASTER!",
		"THE FARMLAND EXPRESS HAS A GATLING GUN THAT FIRES PROJECTILES IN BURSTS!",
		"FOR EACH STAGE YOU CLEAR IN A ROW, THE AMOUNT OF BONUS GOLD INCREASES!",
		"HAVE YOU TRIED ALL THE VEHICLES IN THE GARAGE? THEY ARE ALL DIFFERENT!",
		"DAILY PUZZLES REQUIRE THINKING AND GOOD TACTICS!",
		"HAVE YOU TRIED THE DAILY PUZZLES? THERE IS A NEW PUZZLE TO COMPLETE EVERY DAY!",
		"DID YOU KNOW YOU CAN READ TIPS IN THIS LOADING SCREEN?",
		"THE SHOT OF THE RED BANDIT BOUNCES A LOT!",
		"LIKE THE GAME? LIKE US ON FACEBOOK AND HELP US SPREAD THE WORD!",
		"DID YOU KNOW THAT THE GRASS IS GREENER ON THE OTHER SIDE OF THE FENCE?",
		"BREAK THE PIGGY BANK AND RECEIVE GOODIES!",
		"COMPLETE A DAILY PUZZLE 5 DAYS IN A ROW TO GET A SUPER PIGGY BANK!",
		"THE TANK HAS A POWERFUL SHOT THAT EXPLODES ON IMPACT!",
		"UNLOCK RARE CHARACTERS BY COLLECTING TOKENS FROM PIGGY BANKS!",
		"YOU LEVEL UP BY EARNING 5 STARS FROM COMPLETED MISSIONS!",
		"IN ADVENTURE MODE YOU CAN SEE WHO IS BEST AMONGST YOU AND YOUR FRIENDS!",
		"IF A MISSION IS GIVING YOU TROUBLES, YOU CAN SKIP IT FOR A SMALL FEE",
		"EACH SHEEP HAS A UNIQUE ABILITY!",
		"HAVE YOU TRIED A POWER SHOT? THEY CAN DESTROY EVERYTHING!",
		"POWER SHOTS ARE DIFFERENT FOR EACH VEHICLE!",
		"USE SUPPLY CRATES TO GAIN A SECOND CHANCE!",
		"ZAPPERS ARE GREAT FOR STAGES WITH LOTS OF METAL!",
		"YOU CAN GET 2 FREE AMMO CRATES EVERY DAY FOR WATCHING A SHORT VIDEO!",
		"YOU CAN GET FREE GOLD FOR WATHCING A SHORT VIDEO!",
		"EVERY PIGGY BANK BLACKHAT BILLY FINDS IS SUPER SIZE!",
		"LADY DUFFLEWOOL GETS A FREE POWER SHOT AT STAGE 5!"
	};

	bool CanLoad=true;
	public bool DontLad;

	public	Texture LowRes;
	public	Material WorldMat;
	void Awake () {
		string TipToShow =  TipsToChoseFrom[Random.Range(0,TipsToChoseFrom.Length)];
		PlayerPrefs.SetString("CurrentLanguage",LocalizationManager.CurrentLanguage);
		RandomTip.GetComponent<Localize>().SetTerm(TipToShow, null);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
#if UNITY_ANDROID
		int currentMaxTextureSize = GetMaxTextureSize();
		if(currentMaxTextureSize<3000){
			Loads.LowEnd=true;
			Application.targetFrameRate=30;
			WorldMat.mainTexture=LowRes;
			Resources.UnloadUnusedAssets();

		}
#endif
		Application.targetFrameRate=30;
	}
	public static int GetMaxTextureSize()
	{
		using (AndroidJavaClass tmpClass = new AndroidJavaClass("android.opengl.GLES20"))
		{
			using (AndroidJavaClass tmpBuffer = new AndroidJavaClass("java.nio.IntBuffer"))
			{
				AndroidJavaObject tmpBufferRef = tmpBuffer.CallStatic<AndroidJavaObject>("allocate", 1);
				int tmpEnumValue = tmpClass.GetStatic<int>("GL_MAX_TEXTURE_SIZE");
				tmpClass.CallStatic("glGetIntegerv", tmpEnumValue, tmpBufferRef); 
				return tmpBufferRef.Call<int>("get", 0);
			}
		}
	}
	IEnumerator Start() {
		CanLoad=true;
		CanLoadP.SetActive(true);
		if (CanLoad) {
			async = Application.LoadLevelAsync (1);
			while (async.isDone==false) { 
				BarFill.width = (int)(2750 * (async.progress));
				yield return 0;
			
			}
			yield return async;


		} else {
			CanLoadP.SetActive(false);
			CantLoadP.SetActive(true);
		}


	}
	void CloseNoGo(){
		Application.Quit();
	}

}

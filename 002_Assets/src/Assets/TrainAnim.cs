/*
 * Drives up to four wheel Animation components through static state, so other code can call Left,
 * Right and Stop without an instance. Start must run first: it copies the inspector references,
 * speeds and audio source into the static fields those methods read, so when several instances
 * exist the last one started wins. Left and Right set each wheel's clip speed to
 * ±animSpeed×SAnimSpeedGame and play it, start the WheelDrive effect once until Stop clears the
 * flag, and for wagon 1 count down a random timer that plays the extra audio source. Stop zeroes
 * every speed.
 */
using UnityEngine;

public class TrainAnim : MonoBehaviour {
	public Animation Wheel1;
	public Animation Wheel2;
	public Animation Wheel3;
	public Animation Wheel4;
	public static bool LeftB=false;
	public static bool RightB=false;
	public static bool Running=false;
	public static Animation W1;
	public static Animation W2;
	public static Animation W3;
	public static Animation W4;
	public float AnimSpeedPublic=5f;
	public static float animSpeed;
	private static float SAnimSpeedGame;
	public float AnimSpeedGame;
	public bool isTrain=false;
	public static AudioClip TrainMove;
	public static string Aname;
	public string AnimName;
	private static bool playSound=false;
	public bool SoundPlayed=false;
	public static bool playAnims=false;
	public AudioSource ChooSource;
	private static AudioSource SChooSource;
	private static float ChooRandom;
	// Use this for initialization
	private void Start () {
		// The integer overload gives a whole number from 60 to 179; the resets in Left and Right
		// use the float overload instead.
		ChooRandom=UnityEngine.Random.Range(60,180);
		SChooSource=ChooSource;
		SAnimSpeedGame=AnimSpeedGame;
		animSpeed=AnimSpeedPublic;
		if(Wheel1 != null){
			W1=Wheel1;
			// Wagon 1 runs its first wheel looped at a fixed speed of -1 on start, ignoring
			// animSpeed.
			if(WagonChosen.CurWagonSelected == 1){
				W1.wrapMode=WrapMode.Loop;
				W1[W1.clip.name].speed=-1;
			}
			else{
			W1[W1.clip.name].speed=animSpeed;
			}
			W1.Play();
		}
		if(Wheel2 != null){
			W2=Wheel2;
			W2[W2.clip.name].speed=animSpeed;
			W2.Play();
		}
		if(Wheel3 != null){
			W3=Wheel3;
			W3[W3.clip.name].speed=animSpeed;
			W3.Play();
		}
		if(Wheel4 != null){
			W4=Wheel4;
			W4[W4.clip.name].speed=animSpeed;
			W4.Play();
		}
	}
	
	/// <summary>
	/// Example with animSpeed 5 and SAnimSpeedGame 2: wagon 1 gets W1 at +10 and W2–W4 at -10, so
	/// its first wheel turns opposite to the rest; other wagons get all four at -10.
	/// </summary>
	public static void Left(){
		Running=true;
		if(W1 != null){
			if(WagonChosen.CurWagonSelected == 1){
				// The timer only counts down while wagon 1 is selected, so the extra sound never
				// plays for other wagons.
				ChooRandom-=Time.deltaTime;
				W1.wrapMode=WrapMode.Loop;
				W1[W1.clip.name].speed=(animSpeed)*SAnimSpeedGame;
			}
			else{
			W1[W1.clip.name].speed=(-animSpeed)*SAnimSpeedGame;
			}

		W1.Play();
		}
		if(W2 != null){
			W2[W2.clip.name].speed=(-animSpeed)*SAnimSpeedGame;
			W2.Play();
		}
		if(W3 != null){
			W3[W3.clip.name].speed=(-animSpeed)*SAnimSpeedGame;
			W3.Play();
		}
		if(W4 != null){
			W4[W4.clip.name].speed=(-animSpeed)*SAnimSpeedGame;
			W4.Play();
		}
		// The flag keeps the effect from restarting on every call; only Stop clears it.
		if(playSound==false){
			SoundMusic.PlayEffect(SoundMusic.EffectType.WheelDrive);
			playSound=true;
		}
		LeftB=true;
		// If the audio source is null the timer stays at or below zero and is checked again on
		// each call.
		if(ChooRandom<=0){
			if(SChooSource!=null){
			SChooSource.Play();
			ChooRandom=UnityEngine.Random.Range(60.0f,180.0f);
			}
		}
	}
	
	/// <summary>
	/// Mirror of Left: every sign is flipped, so with animSpeed 5 and multiplier 2 wagon 1 gets W1
	/// at -10 and the others at +10.
	/// </summary>
	public static void Right(){
		Running=true;
		if(W1 != null){
			if(WagonChosen.CurWagonSelected == 1){
				ChooRandom-=Time.deltaTime;
				W1.wrapMode=WrapMode.Loop;
				W1[W1.clip.name].speed=(-animSpeed)*SAnimSpeedGame;
			}
			else{
			W1[W1.clip.name].speed=(animSpeed)*SAnimSpeedGame;
			}

		W1.Play();
		}
		if(W2 != null){
			W2[W2.clip.name].speed=(animSpeed)*SAnimSpeedGame;
			W2.Play();
		}
		if(W3 != null){
			W3[W3.clip.name].speed=(animSpeed)*SAnimSpeedGame;
			W3.Play();
		}
		if(W4 != null){
			W4[W4.clip.name].speed=(animSpeed)*SAnimSpeedGame;
			W4.Play();
		}
		if(playSound==false){
			playSound=true;
			SoundMusic.PlayEffect(SoundMusic.EffectType.WheelDrive);
		}
		if(ChooRandom<=0){
			if(SChooSource!=null){
			SChooSource.Play();
			ChooRandom=UnityEngine.Random.Range(60.0f,180.0f);
			}
		}
		RightB=true;
	}
	
	/// <summary>
	/// Setting speed to 0 freezes each clip where it is rather than rewinding it, and wrap modes
	/// are left as they were; the WheelDrive effect is stopped only when wagon 0 is selected.
	/// </summary>
	public static void Stop(){
		playSound=false;
		if(WagonChosen.CurWagonSelected == 0)
		SoundMusic.StopEffect(SoundMusic.EffectType.WheelDrive);
		Running=false;
		if(W1 != null){
			W1[W1.clip.name].speed=0;
		}
		if(W2 != null){
			W2[W2.clip.name].speed=0;
		}
		if(W3 != null){
			W3[W3.clip.name].speed=0;
		}
		if(W4 != null){
			W4[W4.clip.name].speed=0;
		}
		LeftB=false;
		RightB=false;
	}
}

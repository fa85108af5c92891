/*
 * Runs a tutorial as a chain of overlay panels: StartTut shows panel one, and each click handler
 * plays the current panel's hide tween, deactivates the previous panel and calls the next Panel
 * method. That method shows its panel, updates the step label and reports an analytics flow step.
 * Awake copies inspector references into static fields so that static entry points such as
 * StartTut, FailLevel and Succeed work without an instance, so Awake must run first. Static
 * once-flags stop each show and each click from running twice in a run, and StartTut clears them
 * all for a restart.
 */
using UnityEngine;
using System.Collections.Generic;

public class Tutorial : MonoBehaviour {

	/// <summary>
	/// Chooses between the level 1 and level 2 report in FailLevel; StartTut and Succeed set it to
	/// 0.
	/// </summary>
	public static int TutorialLevel;
	public string[] TutorialsTexts;
	/// <summary>
	/// Set by StartTut, cleared by Succeed.
	/// </summary>
	public static bool TutorialOn;

	public GameObject G1;
	public GameObject G2;
	public GameObject G3;
	public GameObject G4;
	public GameObject G5;
	public GameObject G6;
	public GameObject G7;
	public GameObject G9;
	public GameObject G9k5;
	public GameObject G10;

	public GameObject BG;

	/// <summary>
	/// Show and hide tweens: in each, index 0 plays when the panel appears and index 1 when it is
	/// dismissed.
	/// </summary>
	public TweenScaleDif TG1;
	public TweenScaleDif TG2;
	public TweenScaleDif TG3;
	public TweenScaleDif TG4;
	public TweenScaleDif TG5;
	public TweenScaleDif TG6;
	public TweenScaleDif TG7;
	public TweenScaleDif TG8;
	public TweenScaleDif TG9;
	public TweenScaleDif TG9k5;
	public TweenScaleDif TG10;
	
	public TweenPositionDif PG1;
	public TweenPositionDif PG2;
	public TweenPositionDif PG3;
	public TweenPositionDif PG3k5;
	public TweenPositionDif PG4;

	public TweenAlphaDif AG1;
	public TweenAlphaDif AGB;


	/// <summary>
	/// Click colliders of the panels; ClickStart through Panel8Click each disable their own, so the
	/// panel takes no more clicks.
	/// </summary>
	public BoxCollider B1;
	public BoxCollider B2;
	public BoxCollider B3;
	public BoxCollider B4;
	public BoxCollider B5;
	public BoxCollider B6;
	public BoxCollider B7;
	public BoxCollider B8;
	public BoxCollider B9;
	 /// <summary>
	 /// Static copies of inspector fields, assigned in Awake for the static methods; with several
	 /// instances the last Awake wins.
	 /// </summary>
	 static BoxCollider SB1;
	 static BoxCollider SB2;
	 static BoxCollider SB3;
	 static BoxCollider SB4;
	 static BoxCollider SB5;
	 static BoxCollider SB6;
	 static BoxCollider SB7;
	 static BoxCollider SB8;
	 static BoxCollider SB9;


	public GameObject MeterToSwitch;
	public GameObject MeterToSwitchBack;
	public GameObject ActionBar;
	public GameObject AmmoBar;
	public GameObject Button1ToSwitch;
	public GameObject Button2ToSwitch;
	public GameObject ShootToSwitch;

	 static TweenScaleDif STG1;
	 static TweenScaleDif STG9;
	 static TweenScaleDif STG9k5;
	 static TweenScaleDif STG10;

	 static TweenPositionDif SPG1;
	 static TweenPositionDif SPG3;
	 static TweenPositionDif SPG4;
	 static TweenPositionDif SPG3k5;

	 static TweenAlphaDif SAGB;

	public MenuChar MCS;

	 /// <summary>
	 /// Once-guards for the click handlers: 1 for ClickStart, 2 to 8 for the matching PanelNClick,
	 /// 9 for LOClickAway.
	 /// </summary>
	 static bool Clicked1Once;
	 static bool Clicked2Once;
	 static bool Clicked3Once;
	 static bool Clicked4Once;
	 static bool Clicked5Once;
	 static bool Clicked6Once;
	 static bool Clicked7Once;
	 static bool Clicked8Once;
	 static bool Clicked9Once;

	 /// <summary>
	 /// Once-guards for the show methods: CO2 to CO7 for Panel2 to Panel7, CO8 for Panel7End, CO9
	 /// for Panel8, CO10 for Panel9.
	 /// </summary>
	 static bool CO2;
	 static bool CO3;
	 static bool CO4;
	 static bool CO5;
	 static bool CO6;
	 static bool CO7;
	 static bool CO8;
	 static bool CO9;
	 static bool CO10;

	public GameObject StepsObj;
	public static GameObject SG1;
	public static GameObject SBG;
	public static GameObject SG9;
	public static GameObject SG9k5;
	public static GameObject SG10;

	public UILabel Steps;

	/// <summary>
	/// Analytics flow for this run, started in Awake and passed to every step report.
	/// </summary>
	public static Playscape.Analytics.FlowInstance TutFlow;

	void Awake(){

		// Registers the nine step names with their order, so that reports on TutFlow can refer to
		// them by name.
		Dictionary<string, int> TFL = new Dictionary<string, int>();
		TFL.Add("Topple Meter", 1);
		TFL.Add("Movement", 2);
		TFL.Add("Aiming", 3);
		TFL.Add("Shooting", 4);
		TFL.Add("Ammo", 5);
		TFL.Add("Ready", 6);
		TFL.Add("Play Level 1", 7);
		TFL.Add("Play Level 2", 8);
		TFL.Add("Tutorial Completed", 9);

		Playscape.Analytics.Report.Instance.RegisterFlow("Tutorial", TFL);
		TutFlow = Playscape.Analytics.Report.Instance.StartNewFlow("Tutorial");

		MCS.EnableChar ();
		SBG = BG;
		SG1 = G1;
		SG9 = G9;
		SG10 = G10;
		SG9k5 = G9k5;

		SAGB = AGB;
		SPG3 = PG3;
		SPG3k5 = PG3k5;
		SPG4 = PG4;

		STG9 = TG9;
		STG9k5 = TG9k5;
		STG10 = TG10;
		STG1 = TG1;
		SPG1 = PG1;

		SB1 = B1;
		SB2 = B2;
		SB3 = B3;
		SB4 = B4;
		SB5 = B5;
		SB6 = B6;
		SB7 = B7;
		SB8 = B8;
		SB9 = B9;
	}


	public void ClickStart(){
		// Re-applying the term restores the localized template so that Replace still finds
		// {TUTORIAL_STEP}; after one Replace the placeholder is gone.
		Steps.GetComponent<I2.Loc.Localize> ().SetTerm ("Ingame/Tutorials/Step");
		Steps.text = Steps.text.Replace ("{TUTORIAL_STEP}", "1/5");
		// The guard and the disabled collider make a second click do nothing except reset the
		// label above.
		if (!Clicked1Once) {

			SoundMusic.PlayEffect(SoundMusic.EffectType.GuiUp);

			SB1.enabled = false;
			Clicked1Once = true;

			// Stops the intro scale tween so that only the exit scale and position tweens drive
			// panel one.
			TG1.Scales[0].enabled = false;
			TG1.Scales[1].ResetToBeginning();
			PG1.positions[1].ResetToBeginning();

			TG1.Scales[1].enabled = true;
			PG1.positions[1].enabled = true;

			TG1.Scales[1].Play();
			PG1.positions[1].Play ();

			Panel2();
		}

	}

	public void Panel2(){

		// Shows panel two once per run, reports step 1 as completed and swaps MeterToSwitchBack
		// out for MeterToSwitch.
		if (!CO2) {
			CO2 = true;
		StepsObj.SetActive (true);
		Steps.GetComponent<I2.Loc.Localize> ().SetTerm ("Ingame/Tutorials/Step");
		Steps.text = Steps.text.Replace ("{TUTORIAL_STEP}", "1/5");
		Dictionary<string, double> TFL = new Dictionary<string,double> ();
		TFL.Add("Step",1.0);

		Playscape.Analytics.Report.Instance.ReportFlowStep(TutFlow, "Topple Meter", "Completed",TFL);
		MeterToSwitchBack.SetActive (false);
		MeterToSwitch.SetActive (true);
		G2.SetActive (true);
		// Resetting before enabling and playing restarts the tween from its first frame on a
		// rerun.
		TG2.Scales [0].ResetToBeginning ();
		TG2.Scales [0].enabled = true;
		TG2.Scales [0].Play ();
	}
	}



	public void Panel2Click(){

		if (!Clicked2Once) {

			SoundMusic.PlayEffect(SoundMusic.EffectType.GuiUp);
			SB2.enabled = false;
			Clicked2Once = true;
			TG2.Scales[0].enabled = false;
			// Each PanelNClick deactivates the panel before its own, so the current panel stays
			// active while its hide tween runs.
			SG1 .SetActive (false);
			
			TG2.Scales[1].ResetToBeginning();
			
			TG2.Scales[1].enabled = true;
			
			TG2.Scales[1].Play();
			
			Panel3();
		}
	}

	public void Panel3(){

		// Step 2 undoes the meter swap and turns on ActionBar and both buttons for panel three.
		if (!CO3) {
			CO3 = true;
			Steps.GetComponent<I2.Loc.Localize> ().SetTerm ("Ingame/Tutorials/Step");
			Steps.text = Steps.text.Replace ("{TUTORIAL_STEP}", "2/5");

		Dictionary<string, double> TFL = new Dictionary<string,double> ();
		TFL.Add("Step",2.0);
		Playscape.Analytics.Report.Instance.ReportFlowStep(TutFlow, "Movement", "Completed",TFL);
		
		MeterToSwitch.SetActive (false);
		MeterToSwitchBack.SetActive (true);
		ActionBar.SetActive (true);
		Button1ToSwitch.SetActive (true);
		Button2ToSwitch.SetActive (true);
		G3.SetActive (true);
		TG3.Scales [0].ResetToBeginning ();
		TG3.Scales [0].enabled = true;
		TG3.Scales [0].Play ();
	}
}

	public void Panel3Click(){

		if (!Clicked3Once) {

			SoundMusic.PlayEffect(SoundMusic.EffectType.GuiUp);

			SB3.enabled = false;
			Clicked3Once = true;
			G2.SetActive (false);
			TG3.Scales[0].enabled = false;
			
			TG3.Scales[1].ResetToBeginning();
			
			TG3.Scales[1].enabled = true;
			
			TG3.Scales[1].Play();
			
			Panel4();
		}
	}

	public void Panel4(){

		// Step 3 hides the action bar and the buttons again, and it fades in AG1 alongside panel
		// four's scale tween.
		if (!CO4) {
			CO4 = true;
			Steps.GetComponent<I2.Loc.Localize> ().SetTerm ("Ingame/Tutorials/Step");
			Steps.text = Steps.text.Replace ("{TUTORIAL_STEP}", "3/5");
		
		Dictionary<string, double> TFL = new Dictionary<string,double> ();
		TFL.Add("Step",3.0);

		Playscape.Analytics.Report.Instance.ReportFlowStep(TutFlow, "Aiming", "Completed",TFL);
		ActionBar.SetActive (false);
		Button1ToSwitch.SetActive (false);
		Button2ToSwitch.SetActive (false);
		G4.SetActive (true);
		TG4.Scales [0].ResetToBeginning ();
		TG4.Scales [0].enabled = true;
		TG4.Scales [0].Play ();

		AG1.Alphas [0].ResetToBeginning ();
		AG1.Alphas [0].enabled = true;
		AG1.Alphas [0].Play ();
	}
}


	public void Panel4Click(){
		
		if (!Clicked4Once) {

			SoundMusic.PlayEffect(SoundMusic.EffectType.GuiUp);

			SB4.enabled = false;
			Clicked4Once = true;
			G3.SetActive (false);
			TG4.Scales[0].enabled = false;
			TG4.Scales[1].ResetToBeginning();
			TG4.Scales[1].enabled = true;
			TG4.Scales[1].Play();

			// Stops AG1's first alpha tween before its second starts, mirroring the scale pair
			// above.
			AG1.Alphas [0].enabled = false;
			AG1.Alphas [1].ResetToBeginning ();
			AG1.Alphas [1].enabled = true;
			AG1.Alphas [1].Play ();
			
			Panel5();
		}
	}

	public void Panel5(){

		// Step 4 brings the action bar back, this time with only ShootToSwitch added.
		if (!CO5) {
			CO5 = true;
			Steps.GetComponent<I2.Loc.Localize> ().SetTerm ("Ingame/Tutorials/Step");
			Steps.text = Steps.text.Replace ("{TUTORIAL_STEP}", "4/5");
		Dictionary<string, double> TFL = new Dictionary<string,double> ();
		TFL.Add("Step",4.0);

		Playscape.Analytics.Report.Instance.ReportFlowStep(TutFlow, "Shooting", "Completed",TFL);
		G5.SetActive (true);
			ActionBar.SetActive (true);
			ShootToSwitch.SetActive (true);
		TG5.Scales [0].ResetToBeginning ();
		TG5.Scales [0].enabled = true;
		TG5.Scales [0].Play ();
	}
}

	public void Panel5Click(){
		
		if (!Clicked5Once) {

			SoundMusic.PlayEffect(SoundMusic.EffectType.GuiUp);
			SB5.enabled = false;
			Clicked5Once = true;
			G4.SetActive (false);
			TG5.Scales[0].enabled = false;
			
			TG5.Scales[1].ResetToBeginning();
			
			TG5.Scales[1].enabled = true;
			
			TG5.Scales[1].Play();
			
			Panel6();
		}
	}

	public void Panel6(){

		// Step 5, the last counted step, swaps the action bar and the shoot control for the ammo
		// bar.
		if (!CO6) {
			CO6 = true;
			Steps.GetComponent<I2.Loc.Localize> ().SetTerm ("Ingame/Tutorials/Step");
			Steps.text = Steps.text.Replace ("{TUTORIAL_STEP}", "5/5");
			Dictionary<string, double> TFL = new Dictionary<string,double> ();
			TFL.Add("Step",5.0);

			Playscape.Analytics.Report.Instance.ReportFlowStep(TutFlow, "Ammo", "Completed",TFL);
		G6.SetActive (true);
		AmmoBar.SetActive (true);
			ActionBar.SetActive (false);
			ShootToSwitch.SetActive (false);
		TG6.Scales [0].ResetToBeginning ();
		TG6.Scales [0].enabled = true;
		TG6.Scales [0].Play ();
	}
}


	public void Panel6Click(){
		
		if (!Clicked6Once) {

			SoundMusic.PlayEffect(SoundMusic.EffectType.GuiUp);

			SB6.enabled = false;
			Clicked6Once = true;
			G5.SetActive (false);
			TG6.Scales[0].enabled = false;
			
			TG6.Scales[1].ResetToBeginning();
			
			TG6.Scales[1].enabled = true;
			
			TG6.Scales[1].Play();
			
			Panel7();
		}
	}

	public void Panel7(){

		// Step 6 hides the step counter and the ammo bar, and it plays PG2's first position tween
		// with panel seven's scale tween.
		if (!CO7) {
			CO7 = true;
			StepsObj.SetActive (false);
		Dictionary<string, double> TFL = new Dictionary<string,double> ();
		TFL.Add("Step",6.0);

		Playscape.Analytics.Report.Instance.ReportFlowStep(TutFlow, "Ready", "Completed",TFL);
		AmmoBar.SetActive (false);
		G7.SetActive (true);
		PG2.positions [0].ResetToBeginning ();
		PG2.positions [0].enabled = true;
		PG2.positions [0].Play ();

		TG7.Scales [0].ResetToBeginning ();
		TG7.Scales [0].enabled = true;
		TG7.Scales [0].Play ();
	}
}

	public void Panel7Click(){
		
		if (!Clicked7Once) {

			SoundMusic.PlayEffect(SoundMusic.EffectType.GuiUp);

			SB7.enabled = false;
			Clicked7Once = true;
			G6.SetActive (false);
			// Unlike the earlier handlers, this one calls no next panel; Panel7End is the method
			// that moves on to Panel9.
			TG7.Scales[0].enabled = false;
			PG2.positions[0].enabled = false;


			TG7.Scales[1].ResetToBeginning();

			TG7.Scales[1].enabled = true;
			TG7.Scales[1].Play();
			
			PG2.positions[1].ResetToBeginning();
			
			PG2.positions[1].enabled = true;
			
			PG2.positions[1].Play();
		}
	}

	/// <summary>
	/// Guarded by CO8, it calls Panel9 directly, not Panel8.
	/// </summary>
	public void Panel7End(){

		if (!CO8) {
			CO8 = true;
			Panel9 ();		
		}
	}



	/// <summary>
	/// Shows TG8's own object rather than a G field; Panel9 deactivates it again.
	/// </summary>
	public void Panel8(){
		
		if (!CO9) {
			CO9 = true;
			TG8.gameObject.SetActive (true);
			TG8.Scales [0].ResetToBeginning ();
			TG8.Scales [0].enabled = true;
			TG8.Scales [0].Play ();
		}
	}


	public void Panel8Click(){
		
		if (!Clicked8Once) {

			SoundMusic.PlayEffect(SoundMusic.EffectType.GuiUp);

			SB8.enabled = false;
			Clicked8Once = true;

			// Replays PG2's second position tween, the same one Panel7Click plays.
			PG2.positions[1].ResetToBeginning();

			PG2.positions[1].enabled = true;
			PG2.positions[1].Play();



			TG8.Scales[1].ResetToBeginning();
			
			TG8.Scales[1].enabled = true;
			
			TG8.Scales[1].Play();
			
		}
	}

	/// <summary>
	/// Reports level 1 as started, hides panel seven and TG8's object, and plays SAGB's second
	/// alpha tween, the pair to the one StartTut starts.
	/// </summary>
	public void Panel9(){

		if (!CO10) {
			CO10 = true;
			Dictionary<string, double> TFL = new Dictionary<string,double> ();
			TFL.Add("Step",7.0);

			Playscape.Analytics.Report.Instance.ReportFlowStep(TutFlow, "Play Level 1", "Started",TFL);
		G7.SetActive (false);
		TG8.gameObject.SetActive (false);
	
		SAGB.Alphas [1].ResetToBeginning ();
		SAGB .Alphas[1].enabled = true;
		SAGB.Alphas [1].Play ();
	}
}


	/// <summary>
	/// Deactivates panels two to seven only; the flags, the colliders, panel one and the background
	/// stay as they are.
	/// </summary>
	public void ResetTut(){
		G2.SetActive (false);
		G3.SetActive (false);
		G4.SetActive (false);
		G5.SetActive (false);
		G6.SetActive (false);
		G7.SetActive (false);
	}

	public void RemoveBG(){
			SBG.SetActive (false);
	}

	/// <summary>
	/// Static, so callers without an instance reference can show the level-one panel from the
	/// static copies.
	/// </summary>
	public static void LevelOneCompleted () {
		SG9k5.SetActive (true);
		STG9k5.Scales [0].ResetToBeginning ();
		STG9k5.Scales [0].enabled = true;
		STG9k5.Scales [0].Play ();
		
		SPG3k5.positions [0].ResetToBeginning ();
		SPG3k5.positions [0].enabled = true;
		SPG3k5.positions [0].Play ();
	}

	/// <summary>
	/// Instance wrapper around the static LOClickAway, for callers that need an instance method.
	/// </summary>
	public void LOClickAwaySend(){
		LOClickAway ();
		
	}

	public static void LOClickAway(){

		// The sound plays on every call because it is outside the guard; the tweens play only on
		// the first call.
		SoundMusic.PlayEffect(SoundMusic.EffectType.GuiUp);

		if (!Clicked9Once) {
			Clicked9Once = true;
			STG9k5.Scales [1].ResetToBeginning ();
			
			STG9k5.Scales [1].enabled = true;
			STG9k5.Scales [1].Play ();
			
			SPG3k5.positions [1].ResetToBeginning ();
			
			SPG3k5.positions [1].enabled = true;
			SPG3k5.positions [1].Play ();
		}
	}
	
	public void LOCompleted(){
		
		SG9k5.SetActive (false);
		
	}

	/// <summary>
	/// A TutorialLevel of 0 reports a retry of level 1 as step 7, and any other value reports a
	/// retry of level 2 as step 8; the fail panel is shown after either report.
	/// </summary>
	public static void FailLevel(){
		if (TutorialLevel == 0) {
			Dictionary<string, double> TFL = new Dictionary<string,double> ();
			TFL.Add("Step",7.0);
			Playscape.Analytics.Report.Instance.ReportFlowStep(TutFlow, "Play Level 1", "Try Again",TFL);
		} else {
			Dictionary<string, double> TFL = new Dictionary<string,double> ();
			TFL.Add("Step",8.0);
			Playscape.Analytics.Report.Instance.ReportFlowStep(TutFlow, "Play Level 2", "Try Again",TFL);
		}

		SG9.SetActive (true);
		STG9.Scales [0].ResetToBeginning ();
		STG9.Scales [0].enabled = true;
		STG9.Scales [0].Play ();
		
		SPG3.positions [0].ResetToBeginning ();
		
		SPG3.positions [0].enabled = true;
		SPG3.positions [0].Play ();
	}

	/// <summary>
	/// Has no once-guard, so each call replays the hide tweens; the panel stays active until
	/// FailEnd.
	/// </summary>
	public static void FailLevelClick(){

		SoundMusic.PlayEffect(SoundMusic.EffectType.GuiUp);

		STG9.Scales [1].ResetToBeginning ();
		
		STG9.Scales [1].enabled = true;
		STG9.Scales [1].Play ();
		
		SPG3.positions [1].ResetToBeginning ();
		
		SPG3.positions [1].enabled = true;
		SPG3.positions [1].Play ();
		
	}

	public void FailLevelClickSend(){
		FailLevelClick ();
		
	}

	/// <summary>
	/// Deactivates the fail panel that FailLevel activated.
	/// </summary>
	public void FailEnd(){
		
		SG9.SetActive (false);
		
	}

	/// <summary>
	/// Ends the tutorial: it resets TutorialLevel and TutorialOn, sets
	/// GUIMaster.DontShowAdsThisOnce, shows the success panel and records completion through
	/// GameMemory.
	/// </summary>
	public static void Succeed(){

		GUIMaster.DontShowAdsThisOnce = true;
		TutorialLevel = 0;
		TutorialOn = false;
		SG10.SetActive (true);
		STG10.Scales [0].ResetToBeginning ();
		STG10.Scales [0].enabled = true;
		STG10.Scales [0].Play ();
		
		SPG4.positions [0].ResetToBeginning ();
		
		SPG4.positions [0].enabled = true;
		SPG4.positions [0].Play ();
	
		GameMemory.CompleteTUT ();

	}

	public void SucceedClickSend(){
		SucceedClick ();
	}

	/// <summary>
	/// Unguarded like FailLevelClick; SucceedEnd later deactivates SG10.
	/// </summary>
	public static void SucceedClick(){

		SoundMusic.PlayEffect(SoundMusic.EffectType.GuiUp);

		STG10.Scales [1].ResetToBeginning ();
		
		STG10.Scales [1].enabled = true;
		STG10.Scales [1].Play ();
		
		SPG4.positions [1].ResetToBeginning ();
		
		SPG4.positions [1].enabled = true;
		SPG4.positions [1].Play ();



	}

	public void SucceedEnd(){
		
		SG10.SetActive (false);
		
	}


	/// <summary>
	/// Must run after Awake, since it touches only the static copies; it re-enables every collider
	/// and clears every once-flag so the tutorial can replay, then fades in the background and
	/// shows panel one.
	/// </summary>
	public static void StartTut(){

		SB1.enabled = true;
		SB2.enabled = true;
		SB3.enabled = true;
		SB4.enabled = true;
		SB5.enabled = true;
		SB6.enabled = true;
		SB7.enabled = true;
		SB8.enabled = true;
		SB9.enabled = true;
		CO2 = false;
		CO3 = false;
		CO4 = false;
		CO5 = false;
		CO6 = false;
		CO7 = false;
		CO8 = false;
		CO9 = false;
		CO10 = false;
		Clicked1Once = false;
		Clicked2Once = false;
		Clicked3Once = false;
		Clicked4Once = false;
		Clicked5Once = false;
		Clicked6Once = false;
		Clicked7Once = false;
		Clicked8Once = false;
		Clicked9Once = false;
		TutorialLevel = 0;
		SBG.SetActive (true);
		SAGB.Alphas [0].ResetToBeginning ();
		SAGB .Alphas[0].enabled = true;
		SAGB.Alphas [0].Play ();

		TutorialOn = true;		
		SG1.SetActive (true);

		STG1.Scales[0].ResetToBeginning ();
		SPG1.positions[0].ResetToBeginning ();

		STG1 .Scales[0].enabled = true;
		SPG1.positions[0].enabled = true;
		
		
		STG1.Scales[0].Play ();
		SPG1.positions [0].Play ();

	}


}

/*
 * Shows pooled floating score labels in two fixed sets, plain and gold, whose objects and
 * FloatingText parts are assigned in the inspector and copied to static fields in Start so other
 * code can call the static NewNumber and GoldNumber without an instance. Each call takes the first
 * inactive object in its set, or a random one if every object is active, then sets its target and
 * text, activates it and restarts its tween from the beginning. The ParNOff and GParNOFF methods
 * each hide one fixed slot and rewind its tween. RemoveNumbers and OnDisable hide whole sets. The
 * static methods depend on Start having run first, since only Start assigns the arrays they read.
 */
using UnityEngine;

public class PopUpNumberSystem : MonoBehaviour
	{
	public GameObject[] FloatingNumberObjs;
	public GameObject[] FloatingGNumberObjs;
	public FloatingText[] FloatGNumbers;
	public FloatingText[] FloatNumbers;
	public static Camera PopCam;
	bool NumberAvailable;
	int numberToTake;
	
	/// <summary>
	/// Static copies of the inspector arrays, shared by every instance; each instance's Start
	/// overwrites them with its own arrays.
	/// </summary>
	static GameObject[] SFloatingNumberObjs;
	static GameObject[] SFloatingGNumberObjs;
	static FloatingText[] SFloatNumbers;
	static FloatingText[] SFloatGNumbers;
	static bool SNumberAvailable;
	static int SnumberToTake;
	static int GNumberToTake;
	
	void Start()
		{
		SFloatingNumberObjs = FloatingNumberObjs;
		SFloatNumbers = FloatNumbers;
		SFloatingGNumberObjs = FloatingGNumberObjs;
		SFloatGNumbers = FloatGNumbers;
		}
	public static void GoldNumber(Vector3 Target,int Score)
		{
		// Cleared before the search so that a result left over from an earlier call cannot count
		// as a free slot.
		SNumberAvailable = false;
		for(int i =0; i<SFloatingGNumberObjs.Length; i++)
			{
			if(!SFloatingGNumberObjs[i].activeSelf)
				{
				SNumberAvailable = true;
				GNumberToTake = i;
				break;
				}
	
			}

		// A free slot was found, and GNumberToTake holds the lowest inactive index.
		if(SNumberAvailable)
			{
			SFloatGNumbers[GNumberToTake].target = Target;
			// Gold labels show the score unchanged with a plus sign, so a Score of 25 reads "+25".
			SFloatGNumbers[GNumberToTake].ScoreForBlock.text = "+" + Score.ToString();
			SFloatingGNumberObjs[GNumberToTake].SetActive(true);
			// Rewinding before playing makes a label that is reused start its motion from the
			// first frame rather than from where it stopped.
			SFloatGNumbers[GNumberToTake].ScoreTween.ResetToBeginning();
			SFloatGNumbers[GNumberToTake].ScoreTween.enabled = true;
			SFloatGNumbers[GNumberToTake].ScoreTween.Play(true);
			SNumberAvailable = false;
			}
			else if(!SNumberAvailable)
				{
				// Every gold label is active, so one is picked at random; Random.Range with int
				// bounds excludes the upper bound, giving an index from 0 to Length-1, and that
				// label is restarted at the new target.
				int RandomNumber = Random.Range(0,SFloatingGNumberObjs.Length);
				SFloatGNumbers[RandomNumber].target = Target;
				SFloatGNumbers[RandomNumber].ScoreForBlock.text = "+" + Score.ToString();
				SFloatingGNumberObjs[RandomNumber].SetActive(true);
				SFloatGNumbers[RandomNumber].ScoreTween.ResetToBeginning();
				SFloatGNumbers[RandomNumber].ScoreTween.enabled = true;
				SFloatGNumbers[RandomNumber].ScoreTween.Play(true);
				SNumberAvailable = false;
				}
		}
		
	public static void NewNumber(Vector3 Target, bool isMetal, int Score)
	{
		SNumberAvailable = false;
		// Same first-free-slot search as GoldNumber, but over the plain label set.
		for(int i =0; i<SFloatingNumberObjs.Length; i++)
			{
			if(!SFloatingNumberObjs[i].activeSelf)
				{
				SNumberAvailable = true;
				SnumberToTake = i;
				break;
				 }
			}
		if(SNumberAvailable)
			{
			SFloatNumbers[SnumberToTake].target = Target;
			if (isMetal)
				{
				// Shows the score multiplied by GameMemory.CurrentMissionLvl with no plus sign, so
				// a Score of 10 at level 3 reads "30".
				SFloatNumbers[SnumberToTake].ScoreForBlock.text = (Score * GameMemory.CurrentMissionLvl).ToString();
				} else
				{
				SFloatNumbers[SnumberToTake].ScoreForBlock.text = (Score * GameMemory.CurrentMissionLvl).ToString();
				}
			SFloatingNumberObjs[SnumberToTake].SetActive(true);
			SFloatNumbers[SnumberToTake].ScoreTween.ResetToBeginning();
			SFloatNumbers[SnumberToTake].ScoreTween.enabled = true;
			SFloatNumbers[SnumberToTake].ScoreTween.Play(true);
			SNumberAvailable = false;
			}
			else if(!SNumberAvailable)
				{
				// With no free plain label, a random one is taken over and restarted, as in
				// GoldNumber.
				int RandomNumber = Random.Range(0, SFloatingNumberObjs.Length);
				SFloatNumbers[RandomNumber].target = Target;
				if (isMetal)
					{
					SFloatNumbers[RandomNumber].ScoreForBlock.text = (Score * GameMemory.CurrentMissionLvl).ToString();
					} else
					{
					SFloatNumbers[RandomNumber].ScoreForBlock.text = (Score * GameMemory.CurrentMissionLvl).ToString();
					}
				SFloatingNumberObjs[RandomNumber].SetActive(true);
				SFloatNumbers[RandomNumber].ScoreTween.ResetToBeginning();
				SFloatNumbers[RandomNumber].ScoreTween.enabled = true;
				SFloatNumbers[RandomNumber].ScoreTween.Play(true);
				SNumberAvailable = false;
				}
			}
	/// <summary>
	/// Hides plain slot 0 and rewinds its tween; each ParNOff method works the same way on index
	/// N-1, and Par10Off uses index 9.
	/// </summary>
	public void Par1Off()
		{
		SFloatingNumberObjs[0].SetActive(false);
		SFloatNumbers[0].ScoreTween.ResetToBeginning();
		}
	
	public void Par2Off()
		{
		SFloatingNumberObjs[1].SetActive(false);
		SFloatNumbers[1].ScoreTween.ResetToBeginning();
		}
	
	public void Par3Off()
		{
		SFloatingNumberObjs[2].SetActive(false);
		SFloatNumbers[2].ScoreTween.ResetToBeginning();
		}
	
	public void Par4Off()
		{
		SFloatingNumberObjs[3].SetActive(false);
		SFloatNumbers[3].ScoreTween.ResetToBeginning();
		}

	public void Par5Off()
		{
		SFloatingNumberObjs[4].SetActive(false);
		SFloatNumbers[4].ScoreTween.ResetToBeginning();
		}

	public void Par6Off()
		{
		SFloatingNumberObjs[5].SetActive(false);
		SFloatNumbers[5].ScoreTween.ResetToBeginning();
		}

	public void Par7Off()
		{
		SFloatingNumberObjs[6].SetActive(false);
		SFloatNumbers[6].ScoreTween.ResetToBeginning();
		}

	public void Par8Off()
		{
		SFloatingNumberObjs[7].SetActive(false);
		SFloatNumbers[7].ScoreTween.ResetToBeginning();
		}

	public void Par9Off()
		{
		SFloatingNumberObjs[8].SetActive(false);
		SFloatNumbers[8].ScoreTween.ResetToBeginning();
		}

	public void Par10Off()
		{
		SFloatingNumberObjs[9].SetActive(false);
		SFloatNumbers[9].ScoreTween.ResetToBeginning();
		}
		
		//Gold
		
	public void GPar1OFF()
		{
		// Gold counterpart of the ParNOff methods: GParNOFF hides gold slot N-1, and the five
		// methods cover indices 0 to 4.
		SFloatingGNumberObjs[0].SetActive(false);
		SFloatGNumbers[0].ScoreTween.ResetToBeginning();
		}

	public void GPar2OFF()
		{
		SFloatingGNumberObjs[1].SetActive(false);
		SFloatGNumbers[1].ScoreTween.ResetToBeginning();
		}

	public void GPar3OFF()
		{
		SFloatingGNumberObjs[2].SetActive(false);
		SFloatGNumbers[2].ScoreTween.ResetToBeginning();
		}

	public void GPar4OFF()
		{
		SFloatingGNumberObjs[3].SetActive(false);
		SFloatGNumbers[3].ScoreTween.ResetToBeginning();
		}

	public void GPar5OFF()
		{
		SFloatingGNumberObjs[4].SetActive(false);
		SFloatGNumbers[4].ScoreTween.ResetToBeginning();
		}
		
	public void RemoveNumbers()
		{
		// Works on this instance's own arrays rather than the static copies, and hides only the
		// plain labels, leaving gold labels as they are.
		for(int i = 0;i < FloatingNumberObjs.Length;i++)
			{
			FloatingNumberObjs[i].SetActive(false);
			}
		for(int i = 0;i < FloatNumbers.Length; i++)
			{
			FloatNumbers[i].ScoreTween.ResetToBeginning();
			}
		}
	
	void OnDisable()
		{
		for(int i = 0;i < FloatingNumberObjs.Length;i++)
			{
			FloatingNumberObjs[i].SetActive(false);
			}
		for(int i = 0;i < FloatNumbers.Length; i++)
			{
			FloatNumbers[i].ScoreTween.ResetToBeginning();
			}
		// The plain labels are cleared through the instance arrays above, while the gold labels
		// are cleared through the static copies.
		for(int i = 0;i < SFloatingGNumberObjs.Length;i++)
			{
			SFloatingGNumberObjs[i].SetActive(false);
			}
		for(int i = 0;i < SFloatGNumbers.Length; i++)
			{
			SFloatGNumbers[i].ScoreTween.ResetToBeginning();
			}
		}
	}

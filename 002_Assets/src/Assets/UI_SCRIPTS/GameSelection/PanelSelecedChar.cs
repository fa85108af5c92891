/*
 * Runs a character-picker panel. It scrolls a strip to the chosen sheep and shows that sheep's
 * model, name and perk. It then works out whether the sheep is the equipped one, an owned one that
 * can be selected, or one that can be unlocked with coins, hat tokens, a level threshold or an
 * in-app purchase. OnEnable replays the last used character through CaseSelect, and each pair of
 * OnClickW methods scrolls the strip and then fills the details. SetInfoChar sets canSelect,
 * canBuy and priceChar, AlterButton turns them into visible widgets, and Selector acts on the same
 * state to equip or unlock, then shows a popup and saves.
 */
using System;
using System.Collections;
using UnityEngine;

public class PanelSelecedChar : MonoBehaviour
{
	/// <summary>
	/// Spring tween whose target the scroll methods set; enabling it makes the strip glide to that
	/// position.
	/// </summary>
	public SpringPanel SPtween;
	public GameObject UPanelDrag;
	public UIPanel MuPanel;
	public UILabel CharName;
	/// <summary>
	/// Sheep models indexed by character number 0–10. Only SheepToShow[Num] is meant to be active,
	/// so every switch hides the old index before Num changes.
	/// </summary>
	public GameObject[] SheepToShow;
	/// <summary>
	/// Index of the character whose details are on display. It is static, so PriceToLabelSheep
	/// reads whatever is current when its delayed call fires.
	/// </summary>
	public static int CurCharSelected;
	/// <summary>
	/// Perk graphics, one per character. Each detail method hides them all, then shows the one at
	/// its own index.
	/// </summary>
	public GameObject[] PerkToShow;
	public UILabel CharDescription;
	/// <summary>
	/// One object per character. The one for CharacterSelect.CCSNUM is switched on, and Selector
	/// switches all off before turning on the one for the newly equipped character.
	/// </summary>
	public GameObject[] flysets;
	public string[] CharDescriptions;
	/// <summary>
	/// Character names indexed by Num, used in the share text and in analytics events.
	/// </summary>
	public string[] CharNames;
	public UISprite Button;
	/// <summary>
	/// Coin price set by SetInfoChar: a static cost for characters 1–5, 500 for characters 6–10,
	/// and untouched for 0. AlterButton formats it, and Selector compares it with the coin balance.
	/// </summary>
	int priceChar;
	/// <summary>
	/// Set by SetInfoChar: canSelect is true when the shown character is owned but not equipped,
	/// and canBuy is true when it is not owned. Both false means the character is equipped.
	/// Selector reads both to decide what a tap does.
	/// </summary>
	bool canSelect;
	bool canBuy;
	public UISprite CoinToShow;
	public UISprite PiggyToShow;
	/// <summary>
	/// Overlays C1B..C11B are toggled after an unlock. C2B..C11B line up with characters 1..10, at
	/// most one is turned on at a time, and UnBrag hides all of them.
	/// </summary>
	public GameObject C1B;
	public GameObject C2B;
	public GameObject C3B;
	public GameObject C4B;
	public GameObject C5B;
	public GameObject C6B;
	public GameObject C7B;
	public GameObject C8B;
	public GameObject C9B;
	public GameObject C10B;
	public GameObject C11B;
	/// <summary>
	/// Hidden while the unlock popup shows and restored by UnBrag.
	/// </summary>
	public GameObject Cam3D;
	public TweenScale NewCharBounce;
	public GameObject NewCharBought;
	/// <summary>
	/// Coin prices read by SetInfoChar: ConstructCost for character 3, GirlCost for 1, VikingCost
	/// for 5, CupCakeCost for 2 and WoolskyCost for 4.
	/// </summary>
	public static int ConstructCost;
	public static int GirlCost;
	public static int VikingCost;
	public static int CupCakeCost;
	public static int WoolskyCost;
	public GUIMaster MasterMenu;
	/// <summary>
	/// Set in OnEnable so the first detail call delays showing the model by 0.1 s through
	/// EnableOne. Each later call shows the model at once.
	/// </summary>
	bool firstWait;

	//text labels
	public UILabel SelectLabel;
	public GameObject CoinCost;
	public GameObject SelectButton;
	public GameObject PriceUnlock;
	public GameObject PrickUnlockText;
	public GameObject UnlockBut;
	public GameObject FreeAtLvl;
	public GameObject TokenCost;
	public UILabel CoinCostTxt;
	public UILabel TokenCostTxt;
	public UILabel TokenTxt1;
	public UILabel TokenTxt2;
	public UILabel TokenUnlockTxt;
	/// <summary>
	/// Set true in CaseSelect just before each pair of selection calls, and reset to false inside
	/// the detail call of that pair.
	/// </summary>
	public static bool CaseSelected;
	public UILabel FBTrans;

	/// <summary>
	/// Character on display. It starts at 4 and is replaced by GameMemory.LastCharUsed in OnEnable.
	/// </summary>
	public int Num = 4;

	/// <summary>
	/// Replays a selection for Num as if it were tapped: the first call of each pair scrolls the
	/// strip and the second fills the details. Num values 0–10 map to One..Eleven. Any other value
	/// matches no case, so only the coin icon is switched on.
	/// </summary>
	public void CaseSelect()
	{
		// Switched on again here because AlterButton and Selector hide it whenever the shown
		// character is equipped.
		CoinToShow.gameObject.SetActive(true);

		switch (Num)
		{
			case 0:
				CaseSelected = true;
				OnClickWOne();
				OnClickWOneD();
				break;
			case 1:
				CaseSelected = true;
				OnClickWTwo();
				OnClickWTwoD();
				break;
			case 2:
				CaseSelected = true;
				OnClickWThree();
				OnClickWThreeD();
				break;
			case 3:
				CaseSelected = true;
				OnClickWFour();
				OnClickWFourD();
				break;
			case 4:
				CaseSelected = true;
				OnClickWFive();
				OnClickWFiveD();
				break;
			case 5:
				CaseSelected = true;
				OnClickWSix();
				OnClickWSixD();
				break;
			case 6:
				CaseSelected = true;
				OnClickWSeven();
				OnClickWSevenD();
				break;
			case 7:
				CaseSelected = true;
				OnClickWEight();
				OnClickWEightD();
				break;
			case 8:
				CaseSelected = true;
				OnClickWNine();
				OnClickWNineD();
				break;
			case 9:
				CaseSelected = true;
				OnClickWTen();
				OnClickWTenD();
				break;
			case 10:
				CaseSelected = true;
				OnClickWEleven();
				OnClickWElevenD();
				break;
		}
	}

	/// <summary>
	/// Closes the unlock popup: hides every overlay and the popup root and turns the 3D camera back
	/// on. This undoes what Selector switches after an unlock.
	/// </summary>
	void UnBrag()
	{
		C10B.SetActive(false);
		C11B.SetActive(false);
		C9B.SetActive(false);
		C8B.SetActive(false);
		C7B.SetActive(false);
		C6B.SetActive(false);
		C5B.SetActive(false);
		C4B.SetActive(false);
		C3B.SetActive(false);
		C2B.SetActive(false);
		C1B.SetActive(false);
		NewCharBought.SetActive(false);
		Cam3D.SetActive(true);
	}

	/// <summary>
	/// Starts the share flow for the character at Num. It clears Loads.HasInternet, pings two
	/// addresses held by Loads, and leaves the rest to tryPing once a reply or a timeout arrives.
	/// </summary>
	void Brag()
	{
		//check network

		Loads.HasInternet = false;
		var RequestPing = new Ping(Loads.AlterPing);
		var TryPing = new Ping(Loads.AlterPingMain);
		StartCoroutine(tryPing(RequestPing, TryPing));
	}

	/// <summary>
	/// Polls both pings once per frame. The loop ends as soon as either ping is done, or after
	/// about ten seconds of frame time, when MaxWait reaches zero and sets loadtrial. A done ping
	/// reports time -1 on failure, so only a done ping with a time above -1 counts as a connection.
	/// </summary>
	IEnumerator tryPing(Ping RPing, Ping TPing)
	{
		// Seconds left before giving up, reduced by Time.deltaTime each frame; at 60 fps this is
		// about 600 frames.
		var MaxWait = 10.0f;
		bool loadtrial = false;
		//wait until good time
		while (!loadtrial && (!RPing.isDone && !TPing.isDone))
		{
			if (RPing.isDone)
			{
				loadtrial = RPing.isDone;
			}
			if (TPing.isDone)
			{
				loadtrial = TPing.isDone;
			}
			if (MaxWait <= 0)
			{
				loadtrial = true;
			}
			MaxWait -= Time.deltaTime;

			yield return null;
		}

		//internet connection
		if ((RPing.isDone && RPing.time > -1) || (TPing.isDone && TPing.time > -1))
		{
			// Reached only when at least one ping succeeded. Otherwise no dialog opens and
			// HasInternet stays false.
			Loads.HasInternet = true;
			var ChosenBrag = string.Empty;
			var ChosenUrl = string.Empty;

			// Loads the localized share template into the FBTrans label, reads it back, and puts
			// the character name in place of {ITEM}; for Num 3, CharNames[3] is substituted.
			FBTrans.GetComponent<I2.Loc.Localize>().SetTerm("Other/Facebook/FBunlockBrag");
			ChosenBrag = FBTrans.text;
			ChosenBrag = ChosenBrag.Replace("{ITEM}", CharNames[Num]);

			// Chooses a picture for characters 1–10. For character 0 the picture stays an empty
			// string.
			if (Num == 1)
			{
				ChosenUrl = "http://images.example/BlockAmok/FB/Brag/FB_Brag_Sheep_Daisy.png";
			}
			else if (Num == 2)
			{
				ChosenUrl = "http://images.example/BlockAmok/FB/Brag/FB_Brag_Sheep_ClaraCupcake.png";
			}
			else if (Num == 3)
			{
				ChosenUrl = "http://images.example/BlockAmok/FB/Brag/FB_Brag_Sheep_Lambton.png";
			}
			else if (Num == 4)
			{
				ChosenUrl = "http://images.example/BlockAmok/FB/Brag/FB_Brag_Sheep_WoolGreatzky.png";
			}
			else if (Num == 5)
			{
				ChosenUrl = "http://images.example/BlockAmok/FB/Brag/FB_Brag_Sheep_ThorTunderfluff.png";
			}
			else if (Num == 6)
			{
				ChosenUrl = "http://images.example/BlockAmok/FB/Brag/FB_Brag_Sheep_LadyDufflewool.png";
			}
			else if (Num == 7)
			{
				ChosenUrl = "http://images.example/BlockAmok/FB/Brag/FB_Brag_Sheep_SgtMcFluff.png";
			}
			else if (Num == 8)
			{
				ChosenUrl = "http://images.example/BlockAmok/FB/Brag/FB_Brag_Sheep_BlackhatBilly.png";
			}
			else if (Num == 9)
			{
				ChosenUrl = "http://images.example/BlockAmok/FB/Brag/FB_Brag_Abralamb.png";
			}
			else if (Num == 10)
			{
				ChosenUrl = "http://images.example/BlockAmok/FB/Brag/FB_Brag_Shadowhoof.png";
			}

			//send unlock message
			var MyPar = new System.Collections.Generic.Dictionary<string, string>();
			// Dialog parameters (link, name, picture and the description built above) are handed
			// to the FacebookAndroid plugin's showDialog.
			MyPar.Add("link", "http://fanpage.example/BlockAmok");
			MyPar.Add("name", "Block Amok");
			MyPar.Add("picture", ChosenUrl);
			MyPar.Add("description", ChosenBrag);

			FacebookAndroid.showDialog("stream.publish", MyPar);
		}
	}

	/// <summary>
	/// Runs each time the panel opens. It hides the model left from last time while Num still holds
	/// the old index, loads the last used character, clears all flysets, sets firstWait, and
	/// replays the selection through CaseSelect.
	/// </summary>
	void  OnEnable()
	{
		// Must run before Num is overwritten, or the previous model would stay active.
		SheepToShow[Num].SetActive(false);
		Num = GameMemory.LastCharUsed;
		for (int i = 0; i < flysets.Length; i++)
		{
			flysets[i].SetActive(false);
		}
		firstWait = true;

		CaseSelect();
	}

	/// <summary>
	/// Detail handler for character 0; each other handler ending in D follows the same steps with
	/// its own index, name term and perk. The order matters: the old model is hidden using the old
	/// Num before Num is reassigned. SetInfoChar runs last so it sees the new CurCharSelected.
	/// </summary>
	public void OnClickWOneD()
	{
		CaseSelected = false;
		CurCharSelected = 0;
		// Switches on the flyset of the equipped character, not the one being viewed.
		flysets[CharacterSelect.CCSNUM].SetActive(true);
		CharName.GetComponent<I2.Loc.Localize>().SetTerm("Items/Characters/Sheep Fluffy");
		for (int i = 0; i < PerkToShow.Length; i++)
		{
			PerkToShow[i].SetActive(false);
		}
		PerkToShow[0].SetActive(true);
		SheepToShow[Num].SetActive(false);
		Num = 0;

		// On the first call after OnEnable, the model appears through EnableOne after 0.1 s, and
		// EnableOne also hides every other model. Later calls play the idle animation and activate
		// the model at once.
		if (firstWait)
		{
			firstWait = false;
			Invoke("EnableOne", 0.1f);
		}
		else
		{
			SheepToShow[Num].GetComponent<SheepAliveAnim>().PlayAnim();
			SheepToShow[Num].SetActive(true);
		}
		SetInfoChar(CurCharSelected);
	}

	/// <summary>
	/// Scroll half of the pair for character 0: it sets the spring target and enables the tween.
	/// Each character has its own fixed x target, with y always 31.
	/// </summary>
	public void OnClickWOne()
	{
		SPtween.target = new Vector3(437, 31, 0);
		SPtween.enabled = true;
	}

	public void OnClickWTwoD()
	{
		CaseSelected = false;
		CurCharSelected = 1;
		flysets[CharacterSelect.CCSNUM].SetActive(true);
		CharName.GetComponent<I2.Loc.Localize>().SetTerm("Items/Characters/Sheep Daisy");
		for (int i = 0; i < PerkToShow.Length; i++)
		{
			PerkToShow[i].SetActive(false);
		}
		PerkToShow[1].SetActive(true);
		SheepToShow[Num].SetActive(false);
		Num = 1;

		if (firstWait)
		{
			firstWait = false;
			Invoke("EnableOne", 0.1f);
		}
		else
		{
			SheepToShow[Num].GetComponent<SheepAliveAnim>().PlayAnim();
			SheepToShow[Num].SetActive(true);
		}
		SetInfoChar(CurCharSelected);
	}

	public void OnClickWTwo()
	{
		SPtween.target = new Vector3(399, 31, 0);
		SPtween.enabled = true;
	}

	public void OnClickWThreeD()
	{
		CaseSelected = false;
		CurCharSelected = 2;
		flysets[CharacterSelect.CCSNUM].SetActive(true);
		CharName.GetComponent<I2.Loc.Localize>().SetTerm("Items/Characters/Sheep Cupcake");
		for (int i = 0; i < PerkToShow.Length; i++)
		{
			PerkToShow[i].SetActive(false);
		}
		PerkToShow[2].SetActive(true);
		SheepToShow[Num].SetActive(false);
		Num = 2;

		if (firstWait)
		{
			firstWait = false;
			Invoke("EnableOne", 0.1f);
		}
		else
		{
			SheepToShow[Num].GetComponent<SheepAliveAnim>().PlayAnim();
			SheepToShow[Num].SetActive(true);
		}
		SetInfoChar(CurCharSelected);
	}

	public void OnClickWThree()
	{
		SPtween.target = new Vector3(356.5f, 31, 0);
		SPtween.enabled = true;
	}

	public void OnClickWFourD()
	{
		CaseSelected = false;
		CurCharSelected = 3;
		flysets[CharacterSelect.CCSNUM].SetActive(true);
		CharName.GetComponent<I2.Loc.Localize>().SetTerm("Items/Characters/Sheep Lampton");
		for (int i = 0; i < PerkToShow.Length; i++)
		{
			PerkToShow[i].SetActive(false);
		}
		PerkToShow[3].SetActive(true);
		SheepToShow[Num].SetActive(false);
		Num = 3;

		if (firstWait)
		{
			firstWait = false;
			Invoke("EnableOne", 0.1f);
		}
		else
		{
			SheepToShow[Num].GetComponent<SheepAliveAnim>().PlayAnim();
			SheepToShow[Num].SetActive(true);
		}
		SetInfoChar(CurCharSelected);
	}

	public void OnClickWFour()
	{
		SPtween.target = new Vector3(317, 31, 0);
		SPtween.enabled = true;
	}

	public void OnClickWFiveD()
	{
		CaseSelected = false;
		CurCharSelected = 4;
		flysets[CharacterSelect.CCSNUM].SetActive(true);
		CharName.GetComponent<I2.Loc.Localize>().SetTerm("Items/Characters/Sheep Woolzky");
		for (int i = 0; i < PerkToShow.Length; i++)
		{
			PerkToShow[i].SetActive(false);
		}
		PerkToShow[4].SetActive(true);
		SheepToShow[Num].SetActive(false);
		Num = 4;

		if (firstWait)
		{
			firstWait = false;
			Invoke("EnableOne", 0.1f);
		}
		else
		{
			SheepToShow[Num].GetComponent<SheepAliveAnim>().PlayAnim();
			SheepToShow[Num].SetActive(true);
		}
		SetInfoChar(CurCharSelected);
	}

	public void OnClickWFive()
	{
		SPtween.target = new Vector3(275.5f, 31, 0);
		SPtween.enabled = true;
	}

	public void OnClickWSixD()
	{
		CaseSelected = false;
		CurCharSelected = 5;
		flysets[CharacterSelect.CCSNUM].SetActive(true);
		CharName.GetComponent<I2.Loc.Localize>().SetTerm("Items/Characters/Sheep Thunderfluff");
		for (int i = 0; i < PerkToShow.Length; i++)
		{
			PerkToShow[i].SetActive(false);
		}
		PerkToShow[5].SetActive(true);
		SheepToShow[Num].SetActive(false);
		Num = 5;

		if (firstWait)
		{
			firstWait = false;
			Invoke("EnableOne", 0.1f);
		}
		else
		{
			SheepToShow[Num].GetComponent<SheepAliveAnim>().PlayAnim();
			SheepToShow[Num].SetActive(true);
		}
		SetInfoChar(CurCharSelected);
	}

	public void OnClickWSix()
	{
		SPtween.target = new Vector3(237.5f, 31, 0);
		SPtween.enabled = true;
	}

	public void OnClickWSevenD()
	{
		CaseSelected = false;
		// For characters 6, 7 and 8, the token cost icon is switched to the matching hat sprite
		// before AlterButton may show it.
		TokenCost.GetComponent<UISprite>().spriteName = "LadyHat_icon";
		CurCharSelected = 6;
		flysets[CharacterSelect.CCSNUM].SetActive(true);
		CharName.GetComponent<I2.Loc.Localize>().SetTerm("Items/Characters/Sheep Lady Dufflewool");
		for (int i = 0; i < PerkToShow.Length; i++)
		{
			PerkToShow[i].SetActive(false);
		}
		PerkToShow[6].SetActive(true);
		SheepToShow[Num].SetActive(false);
		Num = 6;

		if (firstWait)
		{
			firstWait = false;
			Invoke("EnableOne", 0.1f);
		}
		else
		{
			SheepToShow[Num].GetComponent<SheepAliveAnim>().PlayAnim();
			SheepToShow[Num].SetActive(true);
		}
		SetInfoChar(CurCharSelected);
	}

	public void OnClickWSeven()
	{
		SPtween.target = new Vector3(199, 31, 0);
		SPtween.enabled = true;
	}

	public void OnClickWEightD()
	{
		CaseSelected = false;
		TokenCost.GetComponent<UISprite>().spriteName = "SoldierHat_icon";
		CurCharSelected = 7;
		flysets[CharacterSelect.CCSNUM].SetActive(true);
		CharName.GetComponent<I2.Loc.Localize>().SetTerm("Items/Characters/Sheep Mcfluff");
		for (int i = 0; i < PerkToShow.Length; i++)
		{
			PerkToShow[i].SetActive(false);
		}
		PerkToShow[7].SetActive(true);
		SheepToShow[Num].SetActive(false);
		Num = 7;

		if (firstWait)
		{
			firstWait = false;
			Invoke("EnableOne", 0.1f);
		}
		else
		{
			// For characters 7–10 the model is only activated; PlayAnim is not called.
			SheepToShow[Num].SetActive(true);
		}
		SetInfoChar(CurCharSelected);
	}

	public void OnClickWEight()
	{
		SPtween.target = new Vector3(157, 31, 0);
		SPtween.enabled = true;
	}

	public void OnClickWNineD()
	{
		CaseSelected = false;
		TokenCost.GetComponent<UISprite>().spriteName = "PirateHat_icon";
		CurCharSelected = 8;
		flysets[CharacterSelect.CCSNUM].SetActive(true);
		CharName.GetComponent<I2.Loc.Localize>().SetTerm("Items/Characters/Sheep Blackhat Billy");
		for (int i = 0; i < PerkToShow.Length; i++)
		{
			PerkToShow[i].SetActive(false);
		}
		PerkToShow[8].SetActive(true);
		SheepToShow[Num].SetActive(false);
		Num = 8;

		if (firstWait)
		{
			firstWait = false;
			Invoke("EnableOne", 0.1f);
		}
		else
		{
			SheepToShow[Num].SetActive(true);
		}
		SetInfoChar(CurCharSelected);
	}

	public void OnClickWNine()
	{
		SPtween.target = new Vector3(120.5f, 31, 0);
		SPtween.enabled = true;
	}

	public void OnClickWTenD()
	{
		CaseSelected = false;
		CurCharSelected = 9;
		flysets[CharacterSelect.CCSNUM].SetActive(true);
		CharName.GetComponent<I2.Loc.Localize>().SetTerm("Items/Characters/Sheep Abralamb");
		for (int i = 0; i < PerkToShow.Length; i++)
		{
			PerkToShow[i].SetActive(false);
		}
		PerkToShow[9].SetActive(true);
		SheepToShow[Num].SetActive(false);
		Num = 9;

		if (firstWait)
		{
			firstWait = false;
			Invoke("EnableOne", 0.1f);
		}
		else
		{
			SheepToShow[Num].SetActive(true);
		}
		SetInfoChar(CurCharSelected);
	}

	public void OnClickWTen()
	{
		SPtween.target = new Vector3(485, 31, 0);
		SPtween.enabled = true;
	}

	public void OnClickWElevenD()
	{
		CaseSelected = false;
		CurCharSelected = 10;
		flysets[CharacterSelect.CCSNUM].SetActive(true);
		CharName.GetComponent<I2.Loc.Localize>().SetTerm("Items/Characters/Sheep Shadowhoof");
		for (int i = 0; i < PerkToShow.Length; i++)
		{
			PerkToShow[i].SetActive(false);
		}
		PerkToShow[10].SetActive(true);
		SheepToShow[Num].SetActive(false);
		Num = 10;

		if (firstWait)
		{
			firstWait = false;
			Invoke("EnableOne", 0.1f);
		}
		else
		{
			SheepToShow[Num].SetActive(true);
		}
		SetInfoChar(CurCharSelected);
	}

	public void OnClickWEleven()
	{
		SPtween.target = new Vector3(523.5f, 31, 0);
		SPtween.enabled = true;
	}

	/// <summary>
	/// Hides every cost and unlock widget first, then sorts character C into one of three states.
	/// Equipped means CharacterSelect.CCSNUM equals C, with both flags false. Owned means its
	/// GameMemory flag is 1, which sets canSelect. Not owned sets canBuy and priceChar. Every
	/// branch ends in AlterButton(C). Character 0 has no ownership flag, so it is only equipped or
	/// selectable. A C outside 0–10 leaves everything hidden and keeps the flags of the previous
	/// character.
	/// </summary>
	void  SetInfoChar(int C)
	{
		//hide tok
		UnlockBut.SetActive(false);
		PriceUnlock.SetActive(false);
		PrickUnlockText.SetActive(false);
		FreeAtLvl.SetActive(false);
		TokenCost.SetActive(false);
		CoinCost.SetActive(false);
		CoinCostTxt.gameObject.SetActive(false);
		TokenCostTxt.gameObject.SetActive(false);
		TokenTxt1.gameObject.SetActive(false);
		TokenTxt2.gameObject.SetActive(false);
		TokenUnlockTxt.gameObject.SetActive(false);
		PiggyToShow.gameObject.SetActive(false);

		if (C == 0)
		{
			if (CharacterSelect.CCSNUM == C)
			{
				TokenCost.SetActive(false);
				CoinCost.SetActive(false);
				canSelect = false;
				canBuy = false;
				AlterButton(C);
			}
			else
			{
				TokenCost.SetActive(false);
				CoinCost.SetActive(false);
				canSelect = true;
				canBuy = false;
				AlterButton(C);
			}
		}
		else if (C == 1)
		{
			if (CharacterSelect.CCSNUM == C)
			{
				TokenCost.SetActive(false);
				CoinCost.SetActive(false);
				canSelect = false;
				canBuy = false;
				AlterButton(C);
			}
			else
			{
				// Counts as owned only when the stored flag equals exactly 1; any other value
				// falls through to the buy state at GirlCost.
				if (GameMemory.DaisyB == 1)
				{
					TokenCost.SetActive(false);
					CoinCost.SetActive(false);
					canSelect = true;
					canBuy = false;
					AlterButton(C);
				}
				else
				{
					TokenCost.SetActive(false);
					CoinCost.SetActive(true);
					canSelect = false;
					canBuy = true;
					priceChar = GirlCost;
					AlterButton(C);
				}
			}
		}
		else if (C == 2)
		{
			if (CharacterSelect.CCSNUM == C)
			{
				TokenCost.SetActive(false);
				CoinCost.SetActive(false);
				canSelect = false;
				canBuy = false;
				AlterButton(C);
			}
			else
			{
				if (GameMemory.CupCakeB == 1)
				{
					TokenCost.SetActive(false);
					CoinCost.SetActive(false);
					canSelect = true;
					canBuy = false;
					AlterButton(C);
				}
				else
				{
					TokenCost.SetActive(false);
					CoinCost.SetActive(true);
					canSelect = false;
					canBuy = true;
					priceChar = CupCakeCost;
					AlterButton(C);
				}
			}
		}
		else if (C == 3)
		{
			if (CharacterSelect.CCSNUM == C)
			{
				TokenCost.SetActive(false);
				CoinCost.SetActive(false);
				canSelect = false;
				canBuy = false;
				AlterButton(C);
			}
			else
			{
				if (GameMemory.LambtonB == 1)
				{
					TokenCost.SetActive(false);
					CoinCost.SetActive(false);
					canSelect = true;
					canBuy = false;
					AlterButton(C);
				}
				else
				{
					TokenCost.SetActive(false);
					CoinCost.SetActive(true);
					canSelect = false;
					canBuy = true;
					priceChar = ConstructCost;
					AlterButton(C);
				}
			}
		}
		else if (C == 4)
		{
			if (CharacterSelect.CCSNUM == C)
			{
				TokenCost.SetActive(false);
				CoinCost.SetActive(false);
				canSelect = false;
				canBuy = false;
				AlterButton(C);
			}
			else
			{
				if (GameMemory.WoolskyB == 1)
				{
					TokenCost.SetActive(false);
					CoinCost.SetActive(false);
					canSelect = true;
					canBuy = false;
					AlterButton(C);
				}
				else
				{
					TokenCost.SetActive(false);
					CoinCost.SetActive(true);
					canSelect = false;
					canBuy = true;
					priceChar = WoolskyCost;
					AlterButton(C);
				}
			}
		}
		else if (C == 5)
		{
			if (CharacterSelect.CCSNUM == C)
			{
				TokenCost.SetActive(false);
				CoinCost.SetActive(false);
				canSelect = false;
				canBuy = false;
				AlterButton(C);
			}
			else
			{
				if (GameMemory.ThorB == 1)
				{
					TokenCost.SetActive(false);
					CoinCost.SetActive(false);
					canSelect = true;
					canBuy = false;
					AlterButton(C);
				}
				else
				{
					TokenCost.SetActive(false);
					CoinCost.SetActive(true);
					canSelect = false;
					canBuy = true;
					priceChar = VikingCost;
					AlterButton(C);
				}
			}
		}
		else if (C == 6)
		{
			if (CharacterSelect.CCSNUM == C)
			{
				TokenCost.SetActive(false);
				CoinCost.SetActive(false);
				canSelect = false;
				canBuy = false;
				AlterButton(C);
			}
			else
			{
				if (GameMemory.LadyB == 1)
				{
					TokenCost.SetActive(false);
					CoinCost.SetActive(false);
					canBuy = false;
					canSelect = true;
					AlterButton(C);
				}
				else
				{
					TokenCost.SetActive(false);
					CoinCost.SetActive(true);
					canSelect = false;
					canBuy = true;
					// Characters 6–10 get a coin price of 500, but AlterButton shows hat tokens or
					// a store price for them instead of this figure.
					priceChar = 500;
					AlterButton(C);
				}
			}
		}
		else if (C == 7)
		{
			if (CharacterSelect.CCSNUM == C)
			{
				TokenCost.SetActive(false);
				CoinCost.SetActive(false);
				canSelect = false;
				canBuy = false;
				AlterButton(C);
			}
			else
			{
				if (GameMemory.SgtB == 1)
				{
					TokenCost.SetActive(false);
					CoinCost.SetActive(false);
					canBuy = false;
					canSelect = true;
					AlterButton(C);
				}
				else
				{
					TokenCost.SetActive(false);
					CoinCost.SetActive(true);
					canSelect = false;
					canBuy = true;
					priceChar = 500;
					AlterButton(C);
				}
			}
		}
		else if (C == 8)
		{
			if (CharacterSelect.CCSNUM == C)
			{
				TokenCost.SetActive(false);
				CoinCost.SetActive(false);
				canSelect = false;
				canBuy = false;
				AlterButton(C);
			}
			else
			{
				if (GameMemory.BlackB == 1)
				{
					TokenCost.SetActive(false);
					CoinCost.SetActive(false);
					canBuy = false;
					canSelect = true;
					AlterButton(C);
				}
				else
				{
					TokenCost.SetActive(false);
					CoinCost.SetActive(true);
					canSelect = false;
					canBuy = true;
					priceChar = 500;
					AlterButton(C);
				}
			}
		}
		else if(C == 9)
		{
			// The "free at level" note appears whenever the flag is 0, even while the character is
			// equipped. It shows level 10 here and level 30 for character 10.
			if(GameMemory.FarmerB == 0)
			{
				FreeAtLvl.SetActive(true);
				FreeAtLvl.GetComponent<I2.Loc.Localize>().SetTerm("Menu/SheepGarage/FREE at level X!");
				// Localizes the term into the label, then replaces {LEVEL_NUMBERS} in the
				// resulting text with the level.
				FreeAtLvl.GetComponent<UILabel>().text = FreeAtLvl.GetComponent<UILabel>().text.Replace("{LEVEL_NUMBERS}", "10");
			}

			if (CharacterSelect.CCSNUM == C)
			{
				TokenCost.SetActive(false);
				CoinCost.SetActive(false);
				canSelect = false;
				canBuy = false;
				AlterButton(C);
			}
			else
			{
				if (GameMemory.FarmerB == 1)
				{
					TokenCost.SetActive(false);
					CoinCost.SetActive(false);
					canBuy = false;
					canSelect = true;
					AlterButton(C);
				}
				else
				{
					TokenCost.SetActive(false);
					CoinCost.SetActive(true);
					canSelect = false;
					canBuy = true;
					priceChar = 500;
					AlterButton(C);
				}
			}
		}
		else if(C == 10)
		{
			if(GameMemory.NinjaB == 0)
			{
				FreeAtLvl.SetActive(true);
				FreeAtLvl.GetComponent<I2.Loc.Localize>().SetTerm("Menu/SheepGarage/FREE at level X!");
				FreeAtLvl.GetComponent<UILabel>().text = FreeAtLvl.GetComponent<UILabel>().text.Replace("{LEVEL_NUMBERS}", "30");
			}

			if (CharacterSelect.CCSNUM == C)
			{
				TokenCost.SetActive(false);
				CoinCost.SetActive(false);
				canSelect = false;
				canBuy = false;
				AlterButton(C);
			}
			else
			{
				if (GameMemory.NinjaB == 1)
				{
					TokenCost.SetActive(false);
					CoinCost.SetActive(false);
					canBuy = false;
					canSelect = true;
					AlterButton(C);
				}
				else
				{
					TokenCost.SetActive(false);
					CoinCost.SetActive(true);
					canSelect = false;
					canBuy = true;
					priceChar = 500;
					AlterButton(C);
				}
			}
		}
	}

	/// <summary>
	/// Turns canSelect, canBuy and priceChar into visible controls for character CharInt. Owned but
	/// not equipped gives a "Select" label with the button enabled. The buy state gives a cost
	/// display for that character. Otherwise the "Selected" label shows, the button is disabled and
	/// the coin icon is hidden. canSelect is checked first, so it wins if both flags were set.
	/// </summary>
	void  AlterButton(int CharInt)
	{
		UnlockBut.SetActive(false);
		PriceUnlock.SetActive(false);
		PrickUnlockText.SetActive(false);

		if (canSelect)
		{
			PiggyToShow.gameObject.SetActive(false);
			TokenCost.SetActive(false);
			CoinCost.SetActive(false);
			TokenTxt1.gameObject.SetActive(false);
			TokenTxt2.gameObject.SetActive(false);

			Button.enabled = true;
			SelectLabel.GetComponent<I2.Loc.Localize>().SetTerm("Menu/SheepGarage/Select");
			SelectLabel.gameObject.SetActive(true);
			SelectButton.SetActive(false);
		}
		else if (canBuy)
		{
			TokenCost.SetActive(false);
			CoinCost.SetActive(false);
			PiggyToShow.gameObject.SetActive(false);
			SelectLabel.gameObject.SetActive(false);
			SelectButton.SetActive(false);
			PriceUnlock.SetActive(false);
			PrickUnlockText.SetActive(false);
			UnlockBut.SetActive(false);

			// Characters 6, 7 and 8 cost hat tokens, shown as collected / max, for example "3 /
			// 5". With enough tokens only the unlock text shows. With fewer, the piggy, the
			// counter, two token labels and the token icon show.
			if (CharInt == 6)
			{
				CoinCostTxt.gameObject.SetActive(false);
				if (GameMemory.LadyHatCollected >= GameMemory.SLadyTokenMax)
				{
					// The counter text is set in both branches, so it is current whenever it
					// becomes visible.
					TokenCostTxt.text = GameMemory.LadyHatCollected + " / " + GameMemory.SLadyTokenMax;
					TokenCost.SetActive(false);
					PiggyToShow.gameObject.SetActive(false);
					TokenCostTxt.gameObject.SetActive(false);
					TokenTxt1.gameObject.SetActive(false);
					TokenTxt2.gameObject.SetActive(false);
					TokenUnlockTxt.gameObject.SetActive(true);
				}
				else
				{
					TokenCostTxt.text = GameMemory.LadyHatCollected + " / " + GameMemory.SLadyTokenMax;
					PiggyToShow.gameObject.SetActive(true);
					TokenCostTxt.gameObject.SetActive(true);
					TokenTxt1.gameObject.SetActive(true);
					TokenTxt2.gameObject.SetActive(true);
					TokenUnlockTxt.gameObject.SetActive(false);
					TokenCost.SetActive(true);
				}
				CoinCost.SetActive(false);
			}
			else if (CharInt == 8)
			{
				CoinCostTxt.gameObject.SetActive(false);
				if (GameMemory.PirateHatCollected >= GameMemory.SPirateTokenMax)
				{
					TokenCost.SetActive(false);
					TokenCostTxt.text = GameMemory.PirateHatCollected + " / " + GameMemory.SPirateTokenMax;
					PiggyToShow.gameObject.SetActive(false);
					TokenCostTxt.gameObject.SetActive(false);
					TokenTxt1.gameObject.SetActive(false);
					TokenTxt2.gameObject.SetActive(false);
					TokenUnlockTxt.gameObject.SetActive(true);
				}
				else
				{
					TokenCostTxt.text = GameMemory.PirateHatCollected + " / " + GameMemory.SPirateTokenMax;
					PiggyToShow.gameObject.SetActive(true);
					TokenCostTxt.gameObject.SetActive(true);
					TokenTxt1.gameObject.SetActive(true);
					TokenTxt2.gameObject.SetActive(true);
					TokenUnlockTxt.gameObject.SetActive(false);
					TokenCost.SetActive(true);
				}
				CoinCost.SetActive(false);
			}
			else if (CharInt == 7)
			{
				CoinCostTxt.gameObject.SetActive(false);
				if (GameMemory.SoldierHatCollected >= GameMemory.SSoldierTokenMax)
				{
					TokenCost.SetActive(false);
					TokenCostTxt.text = GameMemory.SoldierHatCollected + " / " + GameMemory.SSoldierTokenMax;
					PiggyToShow.gameObject.SetActive(false);
					TokenCostTxt.gameObject.SetActive(false);
					TokenTxt1.gameObject.SetActive(false);
					TokenTxt2.gameObject.SetActive(false);
					TokenUnlockTxt.gameObject.SetActive(true);
				}
				else
				{
					TokenCostTxt.text = GameMemory.SoldierHatCollected + " / " + GameMemory.SSoldierTokenMax;
					PiggyToShow.gameObject.SetActive(true);
					TokenCostTxt.gameObject.SetActive(true);
					TokenTxt1.gameObject.SetActive(true);
					TokenTxt2.gameObject.SetActive(true);
					TokenUnlockTxt.gameObject.SetActive(false);
					TokenCost.SetActive(true);
				}
				CoinCost.SetActive(false);
			} 
			else if (CharInt == 9)
			{
				CoinCostTxt.gameObject.SetActive(false);
				TokenCostTxt.gameObject.SetActive(false);
				TokenTxt1.gameObject.SetActive(false);
				TokenTxt2.gameObject.SetActive(false);
				PiggyToShow.gameObject.SetActive(false);
				TokenUnlockTxt.gameObject.SetActive(false);
				TokenCost.SetActive(false);
				CoinCost.SetActive(false);
				CoinCostTxt.gameObject.SetActive(false);

				// Character 9 unlocks for free from mission level 10, or once FarmerBPaid is 1;
				// then only the unlock button shows. Otherwise the store price held by AndroidBuy
				// is shown.
				if (GameMemory.CurrentMissionLvl >= 10 || GameMemory.FarmerBPaid == 1)
				{
					UnlockBut.SetActive(true);
					PriceUnlock.SetActive(false);
					PrickUnlockText.SetActive(false);
				}
				else
				{
					UnlockBut.SetActive(false);
					PriceUnlock.SetActive(true);
					PrickUnlockText.SetActive(true);
					PrickUnlockText.GetComponent<UILabel>().text = AndroidBuy.ULABRA2015;
					// A label shorter than two characters is treated as having no price yet. If
					// billing is supported, inventory for a fixed list of product identifiers is
					// requested, and PriceToLabelSheep refills the label one second later.
					if(PrickUnlockText.GetComponent<UILabel>().text.Length < 2 && AndroidBuy.BillingIsSupported)
					{
						string[] productIdes =  {
							"gdd2014","gdd2014b",
							"adremove2014","adremove2014b",
							"bgpp2014","bgpp2014b",
							"mgpp2014","mgpp2014b",
							"oggp2014","oggp2014b",
							"pgpp2014","pgpp2014b",
							"sgpp2014","sgpp2014b",
							"sb12014","sb12014b",
							"igac2014","igac2014b",
							"igac2t2014","igac2t2014b",
							"igac3t2014","igac3t2014b",
							"igz2014","igz2014b",
							"igz2014t2","igz2014t2b",
							"igz2014t3","igz2014t3b",
							"igps","igpsb",
							"igps2t","igps2tb",
							"igps3t","igps3tb",
							"ulabra2015","ulshad2015","uljugg2015"  };
						GoogleIAB.queryInventory(productIdes);

						Invoke("PriceToLabelSheep", 1.0f);
					}
				}
			}
			else if (CharInt == 10)
			{
				CoinCostTxt.gameObject.SetActive(false);
				TokenCostTxt.gameObject.SetActive(false);
				TokenTxt1.gameObject.SetActive(false);
				TokenTxt2.gameObject.SetActive(false);
				PiggyToShow.gameObject.SetActive(false);
				TokenUnlockTxt.gameObject.SetActive(false);
				TokenCost.SetActive(false);
				CoinCost.SetActive(false);
				CoinCostTxt.gameObject.SetActive(false);
				// Same as character 9, but with level 30 and the paid flag NinjaBPaid.
				if (GameMemory.CurrentMissionLvl >= 30 || GameMemory.NinjaBPaid == 1)
				{
					UnlockBut.SetActive(true);
					PriceUnlock.SetActive(false);
					PrickUnlockText.SetActive(false);
				}
				else
				{
					UnlockBut.SetActive(false);
					PriceUnlock.SetActive(true);
					PrickUnlockText.SetActive(true);
					PrickUnlockText.GetComponent<UILabel>().text = AndroidBuy.ULSHAD2015;
					if(PrickUnlockText.GetComponent<UILabel>().text.Length < 2 && AndroidBuy.BillingIsSupported)
					{
						string[] productIdes =  {
							"gdd2014","gdd2014b",
							"adremove2014","adremove2014b",
							"bgpp2014","bgpp2014b",
							"mgpp2014","mgpp2014b",
							"oggp2014","oggp2014b",
							"pgpp2014","pgpp2014b",
							"sgpp2014","sgpp2014b",
							"sb12014","sb12014b",
							"igac2014","igac2014b",
							"igac2t2014","igac2t2014b",
							"igac3t2014","igac3t2014b",
							"igz2014","igz2014b",
							"igz2014t2","igz2014t2b",
							"igz2014t3","igz2014t3b",
							"igps","igpsb",
							"igps2t","igps2tb",
							"igps3t","igps3tb",
							"ulabra2015","ulshad2015","uljugg2015"  };
						GoogleIAB.queryInventory(productIdes);
						
						Invoke("PriceToLabelSheep", 1.0f);
					}
				}
			}
			else
			{
				PiggyToShow.gameObject.SetActive(false);
				// The coin price uses invariant culture with "." as the thousands separator and no
				// decimals: 12500 becomes "12.500" and 500 becomes "500".
				System.Globalization.NumberFormatInfo nfi = (System.Globalization.NumberFormatInfo)
				System.Globalization.CultureInfo.InvariantCulture.NumberFormat.Clone();
				nfi.NumberGroupSeparator = ".";
				nfi.NumberDecimalDigits = 0;
				CoinCostTxt.text = priceChar.ToString("n", nfi);
				CoinCostTxt.gameObject.SetActive(true);
				TokenCostTxt.gameObject.SetActive(false);
				TokenTxt1.gameObject.SetActive(false);
				TokenTxt2.gameObject.SetActive(false);
				TokenCost.SetActive(false);
				CoinCost.SetActive(true);
			}
			// The button stays enabled in every buy state, so a tap always reaches Selector to
			// unlock, start a store purchase or report missing coins.
			Button.enabled = true;
		}
		else
		{
			// CoinToShow is hidden here and is switched on again only by CaseSelect.
			CoinToShow.gameObject.SetActive(false);
			Button.enabled = false;
			SelectLabel.GetComponent<I2.Loc.Localize>().SetTerm("Menu/SheepGarage/Selected");
			SelectLabel.gameObject.SetActive(true);
			SelectButton.SetActive(true);
		}
	}

	/// <summary>
	/// Runs one second after an inventory query and reads CurCharSelected at that moment. If the
	/// query succeeded but the player has moved away from 9 and 10, the label is left alone. If the
	/// query failed, the label shows "-" whatever is selected.
	/// </summary>
	void PriceToLabelSheep()
	{
		//update sheep
		if(AndroidBuy.QuerySucceeded && PanelSelecedChar.CurCharSelected == 10)
		{
			PrickUnlockText.GetComponent<UILabel>().text = AndroidBuy.ULSHAD2015;
		}
		else if(!AndroidBuy.QuerySucceeded)
		{
			PrickUnlockText.GetComponent<UILabel>().text = "-";
		}
		if(AndroidBuy.QuerySucceeded && PanelSelecedChar.CurCharSelected == 9)
		{
			PrickUnlockText.GetComponent<UILabel>().text = AndroidBuy.ULABRA2015;
		}
		else if(!AndroidBuy.QuerySucceeded)
		{
			PrickUnlockText.GetComponent<UILabel>().text = "-";
		}
	}

	/// <summary>
	/// Handles the action button using the state SetInfoChar left. If the character is already
	/// equipped, it keeps the disabled "Selected" look. If it is owned, it equips it by updating
	/// the flysets, the menu character and CharacterSelect. If it is not owned, it unlocks it when
	/// affordable, starts a store purchase for 9 or 10, or reports too few coins.
	/// </summary>
	void  Selector()
	{
		if (CharacterSelect.CCSNUM == CurCharSelected)
		{
			Button.enabled = false;
			Button.enabled = false;
			CoinToShow.gameObject.SetActive(false);
			SelectLabel.GetComponent<I2.Loc.Localize>().SetTerm("Menu/SheepGarage/Selected");
			SelectLabel.gameObject.SetActive(true);
			SelectButton.SetActive(true);
		}
		else
		{
			if (canSelect)
			{
				for (int i = 0; i < flysets.Length; i++)
				{
					flysets[i].SetActive(false);
				}
				PiggyToShow.gameObject.SetActive(false);
				// Only the newly equipped character's flyset stays on.
				flysets[CurCharSelected].SetActive(true);
				MenuChar.AlterMenuChar(CurCharSelected);
				CharacterSelect.SetChar(CurCharSelected);
				CoinToShow.gameObject.SetActive(false);
				Button.enabled = false;
				SelectLabel.GetComponent<I2.Loc.Localize>().SetTerm("Menu/SheepGarage/Selected");
				SelectLabel.gameObject.SetActive(true);
				SelectButton.SetActive(true);
			}
			else if (canBuy)
			{
				// Affordable means one of two things. Either the character is 0–5 and the coin
				// balance is at least priceChar, or it is 6, 7 or 8 and its hat count is at or
				// above its maximum. With priceChar 2000 and 1999 coins the check fails and flow
				// reaches HasTooFewCoins below.
				if ((GameMemory.ReadCoin() >= priceChar && Num != 6 && Num != 7 && Num != 8 && Num!= 9 && Num!= 10) || (Num == 6 && GameMemory.LadyHatCollected >= GameMemory.SLadyTokenMax) || (Num == 8 && GameMemory.PirateHatCollected >= GameMemory.SPirateTokenMax) || (Num == 7 && GameMemory.SoldierHatCollected >= GameMemory.SSoldierTokenMax))
				{
					TokenCost.SetActive(false);
					TokenCostTxt.gameObject.SetActive(false);
					PiggyToShow.gameObject.SetActive(false);
					SelectLabel.GetComponent<I2.Loc.Localize>().SetTerm("Menu/SheepGarage/Selected");
					SelectLabel.gameObject.SetActive(true);
					SelectButton.SetActive(true);
					Button.enabled = true;
					Playscape.Analytics.Report.Instance.ReportEvent("Character Bought: " + CharNames[Num]);
					GameMemory.GMCharBought++;
					CoinToShow.gameObject.SetActive(false);
					// Records ownership, then equips the character in the same way as the select
					// branch.
					GameMemory.BuyChar(CurCharSelected);
					canSelect = false;
					canBuy = false;
					for (int i = 0; i < flysets.Length; i++)
					{
						flysets[i].SetActive(false);
					}
					Button.enabled = false;
					CoinCostTxt.gameObject.SetActive(false);
					CoinCost.SetActive(false);
					flysets[CurCharSelected].SetActive(true);
					MenuChar.AlterMenuChar(CurCharSelected);
					CharacterSelect.SetChar(CurCharSelected);
					// Hides overlays C2B..C11B so that only the one for this character is turned
					// on below.
					C2B.SetActive(false);
					C3B.SetActive(false);
					C4B.SetActive(false);
					C5B.SetActive(false);
					C6B.SetActive(false);
					C7B.SetActive(false);
					C8B.SetActive(false);
					C9B.SetActive(false);
					C10B.SetActive(false);
					C11B.SetActive(false);
					if (Num == 0)
					{
						// UseCoin is called in each of these branches except the one for character
						// 6, whose cost was hat tokens.
						GameMemory.UseCoin(priceChar);
						SoundMusic.PlayEffect(SoundMusic.EffectType.ClaimStar);
						Playscape.Analytics.Report.Instance.ReportWalletOperation(Playscape.Analytics.Report.WalletOperation.Purchase, "Unlock", "none", (double)priceChar, "Gold Coins", "Sheep Menu", "none", "0", CharNames[Num], Playscape.Analytics.Report.WalletResult.Successful);
						Playscape.Analytics.Report.Instance.ReportEvent("Gold Left after " + CharNames[Num] + " " +  GameMemory.Coins);	
					}
					if (Num == 1)
					{
						GameMemory.UseCoin(priceChar);
						SoundMusic.PlayEffect(SoundMusic.EffectType.ClaimStar);
						Playscape.Analytics.Report.Instance.ReportWalletOperation(Playscape.Analytics.Report.WalletOperation.Purchase, "Unlock", "none", (double)priceChar, "Gold Coins", "Sheep Menu", "none", "0", CharNames[Num], Playscape.Analytics.Report.WalletResult.Successful);
						Playscape.Analytics.Report.Instance.ReportEvent("Gold Left after " + CharNames[Num] + " " +  GameMemory.Coins);
						C2B.SetActive(true);
					}
					else if (Num == 2)
					{
						GameMemory.UseCoin(priceChar);
						SoundMusic.PlayEffect(SoundMusic.EffectType.ClaimStar);
						Playscape.Analytics.Report.Instance.ReportWalletOperation(Playscape.Analytics.Report.WalletOperation.Purchase, "Unlock", "none", (double)priceChar, "Gold Coins", "Sheep Menu", "none", "0", CharNames[Num], Playscape.Analytics.Report.WalletResult.Successful);
						Playscape.Analytics.Report.Instance.ReportEvent("Gold Left after " + CharNames[Num] + " " +  GameMemory.Coins);
						C3B.SetActive(true);
					}
					else if (Num == 3)
					{
						GameMemory.UseCoin(priceChar);
						SoundMusic.PlayEffect(SoundMusic.EffectType.ClaimStar);
						Playscape.Analytics.Report.Instance.ReportWalletOperation(Playscape.Analytics.Report.WalletOperation.Purchase, "Unlock", "none", 0, "Gold Coins", "Sheep Menu", "none", "0", CharNames[Num], Playscape.Analytics.Report.WalletResult.Successful);
						Playscape.Analytics.Report.Instance.ReportEvent("Gold Left after " + CharNames[Num] + " " +  GameMemory.Coins);
						C4B.SetActive(true);
					}
					else if (Num == 4)
					{
						GameMemory.UseCoin(priceChar);
						SoundMusic.PlayEffect(SoundMusic.EffectType.ClaimStar);
						Playscape.Analytics.Report.Instance.ReportWalletOperation(Playscape.Analytics.Report.WalletOperation.Purchase, "Unlock", "none", 0, "Gold Coins", "Sheep Menu", "none", "0", CharNames[Num], Playscape.Analytics.Report.WalletResult.Successful);
						Playscape.Analytics.Report.Instance.ReportEvent("Gold Left after " + CharNames[Num] + " " +  GameMemory.Coins);
						C5B.SetActive(true);
					}
					else if (Num == 5)
					{
						GameMemory.UseCoin(priceChar);
						SoundMusic.PlayEffect(SoundMusic.EffectType.ClaimStar);
						Playscape.Analytics.Report.Instance.ReportWalletOperation(Playscape.Analytics.Report.WalletOperation.Purchase, "Unlock", "none", 0, "Gold Coins", "Sheep Menu", "none", "0", CharNames[Num], Playscape.Analytics.Report.WalletResult.Successful);
						Playscape.Analytics.Report.Instance.ReportEvent("Gold Left after " + CharNames[Num] + " " +  GameMemory.Coins);
						C6B.SetActive(true);
					}
					else if (Num == 6)
					{
						SoundMusic.PlayEffect(SoundMusic.EffectType.ClaimStar);
						Playscape.Analytics.Report.Instance.ReportWalletOperation(Playscape.Analytics.Report.WalletOperation.Purchase, "Unlock", "none", (double)priceChar, "Lady Tokens", "Sheep Menu", "none", "0", CharNames[Num], Playscape.Analytics.Report.WalletResult.Successful);
						Playscape.Analytics.Report.Instance.ReportEvent("Gold Left after " + CharNames[Num] + " " +  GameMemory.Coins);
						C7B.SetActive(true);
					}
					else if (Num == 7)
					{
						GameMemory.UseCoin(priceChar);
						SoundMusic.PlayEffect(SoundMusic.EffectType.ClaimStar);
						Playscape.Analytics.Report.Instance.ReportWalletOperation(Playscape.Analytics.Report.WalletOperation.Purchase, "Unlock", "none", (double)priceChar, "Sgt Tokens", "Sheep Menu", "none", "0", CharNames[Num], Playscape.Analytics.Report.WalletResult.Successful);
						Playscape.Analytics.Report.Instance.ReportEvent("Gold Left after " + CharNames[Num] + " " +  GameMemory.Coins);
						C8B.SetActive(true);
					}
					else if (Num == 8)
					{
						GameMemory.UseCoin(priceChar);
						SoundMusic.PlayEffect(SoundMusic.EffectType.ClaimStar);
						Playscape.Analytics.Report.Instance.ReportWalletOperation(Playscape.Analytics.Report.WalletOperation.Purchase, "Unlock", "none", (double)priceChar, "Pirate Tokens", "Sheep Menu", "none", "0", CharNames[Num], Playscape.Analytics.Report.WalletResult.Successful);
						Playscape.Analytics.Report.Instance.ReportEvent("Gold Left after " + CharNames[Num] + " " +  GameMemory.Coins);
						C9B.SetActive(true);
					}
					// Shows the unlock popup: turns off the 3D camera, rewinds the bounce tween
					// and plays it forward, then saves so the unlock persists.
					Cam3D.SetActive(false);
					NewCharBounce.ResetToBeginning();
					NewCharBought.SetActive(true);
					NewCharBounce.Play(true);
					SoundMusic.PlayEffect(SoundMusic.EffectType.UseGold);
					GameMemory.SaveTheGame();
				}
				else if(Num == 9)
				{
					// Free unlock for character 9. It repeats the unlock steps above without
					// spending coins and shows overlay C10B.
					if(GameMemory.CurrentMissionLvl >= 10 || GameMemory.FarmerBPaid == 1)
					{
						FreeAtLvl.SetActive(false);
						UnlockBut.SetActive(false);
						PriceUnlock.SetActive(false);
						PrickUnlockText.SetActive(false);
						TokenCost.SetActive(false);
						TokenCostTxt.gameObject.SetActive(false);
						PiggyToShow.gameObject.SetActive(false);
						SelectLabel.GetComponent<I2.Loc.Localize>().SetTerm("Menu/SheepGarage/Selected");
						SelectLabel.gameObject.SetActive(true);
						SelectButton.SetActive(true);
						Button.enabled = true;
						Playscape.Analytics.Report.Instance.ReportEvent("Character Bought: " + CharNames[Num]);
						GameMemory.GMCharBought++;
						CoinToShow.gameObject.SetActive(false);
						GameMemory.BuyChar(CurCharSelected);
						canSelect = false;
						canBuy = false;
						for (int i = 0; i < flysets.Length; i++)
						{
							flysets[i].SetActive(false);
						}
						Button.enabled = false;
						CoinCostTxt.gameObject.SetActive(false);
						CoinCost.SetActive(false);
						flysets[CurCharSelected].SetActive(true);
						MenuChar.AlterMenuChar(CurCharSelected);
						CharacterSelect.SetChar(CurCharSelected);
						C2B.SetActive(false);
						C3B.SetActive(false);
						C4B.SetActive(false);
						C5B.SetActive(false);
						C6B.SetActive(false);
						C7B.SetActive(false);
						C8B.SetActive(false);
						C9B.SetActive(false);
						C10B.SetActive(false);
						C11B.SetActive(false);
						//bought
						SoundMusic.PlayEffect(SoundMusic.EffectType.ClaimStar);
						C10B.SetActive(true);
						
						Cam3D.SetActive(false);
						NewCharBounce.ResetToBeginning();
						NewCharBought.SetActive(true);
						NewCharBounce.Play(true);
						GameMemory.SaveTheGame();
					} else 
					{
						//buy him
						if(!AndroidBuy.Await){
							MasterMenu.StartPurchaseTimer();
							AndroidBuy.Await = true;
							GoogleIAB.purchaseProduct("ulabra2015");
						}
						Playscape.Analytics.Report.Instance.ReportEvent("Farmer purchase");
					}
				}
				else if(Num == 10)
				{
					// Same as character 9, but with level 30, NinjaBPaid, overlay C11B and its own
					// product.
					if(GameMemory.CurrentMissionLvl >= 30 || GameMemory.NinjaBPaid == 1)
					{
						FreeAtLvl.SetActive(false);
						UnlockBut.SetActive(false);
						PriceUnlock.SetActive(false);
						PrickUnlockText.SetActive(false);
						TokenCost.SetActive(false);
						TokenCostTxt.gameObject.SetActive(false);
						PiggyToShow.gameObject.SetActive(false);
						SelectLabel.GetComponent<I2.Loc.Localize>().SetTerm("Menu/SheepGarage/Selected");
						SelectLabel.gameObject.SetActive(true);
						SelectButton.SetActive(true);
						Button.enabled = true;
						Playscape.Analytics.Report.Instance.ReportEvent("Character Bought: " + CharNames[Num]);
						GameMemory.GMCharBought++;
						CoinToShow.gameObject.SetActive(false);
						GameMemory.BuyChar(CurCharSelected);
						canSelect = false;
						canBuy = false;
						for (int i = 0; i < flysets.Length; i++)
						{
							flysets[i].SetActive(false);
						}
						Button.enabled = false;
						CoinCostTxt.gameObject.SetActive(false);
						CoinCost.SetActive(false);
						flysets[CurCharSelected].SetActive(true);
						MenuChar.AlterMenuChar(CurCharSelected);
						CharacterSelect.SetChar(CurCharSelected);
						C2B.SetActive(false);
						C3B.SetActive(false);
						C4B.SetActive(false);
						C5B.SetActive(false);
						C6B.SetActive(false);
						C7B.SetActive(false);
						C8B.SetActive(false);
						C9B.SetActive(false);
						C10B.SetActive(false);
						C11B.SetActive(false);
						//bought
						SoundMusic.PlayEffect(SoundMusic.EffectType.ClaimStar);
						C11B.SetActive(true);
						
						Cam3D.SetActive(false);
						NewCharBounce.ResetToBeginning();
						NewCharBought.SetActive(true);
						NewCharBounce.Play(true);
						GameMemory.SaveTheGame();
					} else 
					{
						//buy him
						if(!AndroidBuy.Await){
							MasterMenu.StartPurchaseTimer();
							AndroidBuy.Await = true;
							GoogleIAB.purchaseProduct("ulshad2015");
						}
						Playscape.Analytics.Report.Instance.ReportEvent("Ninja purchase");
					}
				}
				else if (Num != 6 && Num != 7 && Num != 8) 
				{
					// Reached for characters 0–5 without enough coins. For 6–8 without enough
					// tokens, the tap does nothing.
					MasterMenu.HasTooFewCoins(priceChar);
				}
			}	
		}
	}

	/// <summary>
	/// Delayed show used for the first selection after OnEnable: hides every model, then activates
	/// SheepToShow[Num]. Num is read when the call fires, so the latest selection wins.
	/// </summary>
	public void EnableOne()
	{
		for (int i = 0; i < SheepToShow.Length; i++)
		{
			SheepToShow[i].SetActive(false);
		}
		SheepToShow[Num].SetActive(true);
	}

	/// <summary>
	/// Hides only the current model, since the selection methods keep all the others inactive.
	/// </summary>
	public void DisableALL()
	{
		SheepToShow[Num].SetActive(false);
	}

	void RemoveNET() {}
}

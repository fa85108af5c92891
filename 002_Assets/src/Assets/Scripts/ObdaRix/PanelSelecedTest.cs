/*
 * Drives a vehicle selection screen. When enabled it reads the last used wagon index from
 * GameMemory and runs the matching pair of handlers. The plain handler scrolls a SpringPanel to
 * the wagon. The D handler rebuilds a copy of the chosen character inside that wagon's holder and
 * calls SelectWagon, which sets the canSelect, canBuy and priceChar state that AlterButton turns
 * into visible labels and buttons. When Selector runs it acts on that same state: it switches the
 * selected wagon, spends coins, unlocks the last wagon by level or payment, or starts a store
 * purchase. Brag pings two hosts and, if either answers, opens a Facebook feed dialog about the
 * wagon on screen.
 */
using UnityEngine;
using System.Collections;
using System.Globalization;
using I2.Loc;
using Playscape.Analytics;

public class PanelSelecedTest : MonoBehaviour {
	
	public GUIMaster MasterMenu;
	public SpringPanel SPtween;
	public GameObject UPanelDrag;
	
	/// <summary>
	/// WagonToShow, WagonToShowCharHolder, WagonPanels and flysets are indexed by wagon number in
	/// this class, with indices 0 to 4 used, so each needs at least five entries in that order.
	/// </summary>
	public GameObject[] WagonToShow;
	public GameObject[] WagonToShowCharHolder;
	
	/// <summary>
	/// Index of the wagon on screen. OnEnable and each D handler set it, and EnableOne,
	/// SelectWagon, AlterButton, Selector and tryPing read it.
	/// </summary>
	public int Num;
	/// <summary>
	/// Static copy of Num, updated in each D handler so it can be read without an instance.
	/// </summary>
	public static int CurNum;
	
	public UILabel WagonDescription;
	public string[] WagonNames;
	
	/// <summary>
	/// The character copy placed in the current wagon's holder. The previous copy is destroyed
	/// before a new one is made, so only one exists at a time.
	/// </summary>
	private GameObject P;
	public GameObject[] flysets;
	
	public GameObject[] WagonPanels;
	
	public UILabel WagonCost;
	
	public UISprite CoinToShow;
	/// <summary>
	/// Coin price of the wagon on screen. Only the buy branches of SelectWagon set it, so after any
	/// other branch it keeps the last value set.
	/// </summary>
	private int priceChar;
	
	private int CurWagonSelected;
	/// <summary>
	/// After SelectWagon, canSelect and canBuy are never both true. Both false means the wagon on
	/// screen is already the selected one.
	/// </summary>
	private bool canSelect;
	private bool canBuy;
	
	public UISprite Button;
	public UILabel Selected;
	public GameObject SelectBut;
	
	public GameObject PriceUnlock;
	public GameObject PrickUnlockText;
	public GameObject UnlockBut;
	public GameObject FreeAtLvl;
	
	/// <summary>
	/// Prices for wagons 3, 2 and 1. They are static and are not assigned in this class.
	/// SelectWagon also stores TankCost as the price for wagon 4.
	/// </summary>
	public static int TankCost;
	public static int CarCost;
	public static int TrainCost;
	
	public string BragWagon;
	public string BragTrain;
	public string BragCar;
	public string BragTank;
	public string BragJugga;
	
	private string UrlTrain;
	private string UrlCar;
	private string UrlTank;
	
	public GameObject Cam3D;
	
	public GameObject NewCarBought;
	public TweenScale NewCarBounce;
	
	/// <summary>
	/// Celebration objects shown after an unlock. Selector maps wagon 1 to C2B, 2 to C3B, 3 to C1B
	/// and 4 to C4B, and UnBrag hides all four.
	/// </summary>
	public GameObject C1B;
	public GameObject C2B;
	public GameObject C3B;
	public GameObject C4B;
	
	public UILabel FBTrans;
	
	/// <summary>
	/// Set true by OnEnable and cleared by the first D handler that runs, which then defers showing
	/// the wagon by 0.1 s instead of switching it at once.
	/// </summary>
	bool firstWait;
	
	/// <summary>
	/// Runs the scroll handler and then the detail handler for Num. A value outside 0 to 4 does
	/// nothing.
	/// </summary>
	public void CaseSelect()
	{
		switch (Num)
		{
		case 0:
			OnClickWOne();
			OnClickWOneD();
			break;
		case 1:
			OnClickWTwo();
			OnClickWTwoD();
			break;
		case 2:
			OnClickWThree();
			OnClickWThreeD();
			break;
		case 3:
			OnClickWFour();
			OnClickWFourD();
			break;
		case 4:
			OnClickWFive();
			OnClickWFiveD();
			break;
		}
	}

	/// <summary>
	/// Restores the last used wagon, hides every flyset, then CaseSelect shows the wagon. Its D
	/// handler reactivates the flyset of the selected wagon.
	/// </summary>
	void OnEnable()
	{
		Num = GameMemory.LastWagonUsed;
		
		for (int i = 0; i < flysets.Length; i++)
		{
			flysets[i].SetActive(false);
		}
		
		firstWait = true;
		
		CaseSelect();
	}
	
	/// <summary>
	/// Hides the wagon shown and cancels a pending EnableOne, so the 0.1 s invoke from the first
	/// selection cannot show a wagon again afterwards.
	/// </summary>
	public void DisableALL()
	{
		WagonToShow[Num].SetActive(false);
		CancelInvoke("EnableOne");
	}
	
	/// <summary>
	/// Leaves only the wagon at Num active. As an Invoke target it reads Num when it runs, not when
	/// it was scheduled.
	/// </summary>
	public void EnableOne()
	{
		for (int i = 0; i < WagonToShow.Length; i++)
		{
			WagonToShow[i].SetActive(false);
		}
		WagonToShow[Num].SetActive(true);
	}
	
	/// <summary>
	/// Detail handler for wagon 0. The other four D handlers repeat these steps with their own
	/// index, localization term and holder.
	/// </summary>
	public void OnClickWOneD()
	{
		WagonDescription.GetComponent<Localize>().SetTerm("Items/Vehicles/Old Lucky");
		
		// Activates the flyset of the wagon currently selected in WagonChosen, which need not be
		// the one on screen.
		flysets[WagonChosen.CurWagonSelected].SetActive(true);
		
		if (P != null)
		{
			Destroy(P);
		}
		
		// Clones the object held in CharacterSelect.CCS, puts it on layer 29 and parents it to
		// this wagon's holder at the origin, rotated 180 degrees about X.
		P = Instantiate(CharacterSelect.CCS) as GameObject;
		P.layer = 29;
		P.transform.parent = WagonToShowCharHolder[0].transform;
		P.transform.localPosition = Vector3.zero;
		P.transform.localEulerAngles = new Vector3(180, 0, 0);
		// Scale depends on CharacterSelect.CCSNUM: 0 gives 1, 2 gives 0.275 by 0.275 by 1.5, 4
		// gives 1.1, and any other value gives 0.5.
		if (CharacterSelect.CCSNUM == 0)
		{
			P.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		}
		else if (CharacterSelect.CCSNUM == 2)
		{
			P.transform.localScale = new Vector3(0.275f, 0.275f, 1.5f);
		}
		else if (CharacterSelect.CCSNUM == 4)
		{
			P.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
		}
		else
		{
			P.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		}
		
		// Num must be set before SelectWagon, because AlterButton and Selector read Num rather
		// than SelectWagon's argument.
		Num = 0;
		CurNum = Num;
		SelectWagon(Num);
		
		// On the first call after enable, the wagon is shown 0.1 s later by EnableOne and
		// WagonPanels keep their state. Later calls switch both the wagon and its panel at once.
		if (firstWait)
		{
			firstWait = false;
			Invoke("EnableOne", 0.1f);
		}
		else
		{
			for (int i = 0; i < WagonToShow.Length; i++)
			{
				WagonToShow[i].SetActive(false);
			}
			WagonToShow[0].SetActive(true);
			
			for (int i = 0; i < WagonPanels.Length; i++)
			{
				WagonPanels[i].SetActive(false);
			}
			WagonPanels[0].SetActive(true);
		}
	}
	
	/// <summary>
	/// Points the SpringPanel at a fixed position for this wagon and enables it so it animates
	/// there. Here x is 439.5.
	/// </summary>
	public void OnClickWOne()
	{
		SPtween.target = new Vector3(439f + 0.5f, 30f, 0f);
		SPtween.enabled = true;
	}
	
	public void OnClickWTwoD()
	{
		WagonDescription.GetComponent<Localize>().SetTerm("Items/Vehicles/Farmland Express");
		
		flysets[WagonChosen.CurWagonSelected].SetActive(true);
		
		if (P != null)
		{
			Destroy(P);
		}
		
		P = Instantiate(CharacterSelect.CCS) as GameObject;
		P.layer = 29;
		P.transform.parent = WagonToShowCharHolder[1].transform;
		P.transform.localPosition = Vector3.zero;
		P.transform.localEulerAngles = new Vector3(180, 0, 0);
		if (CharacterSelect.CCSNUM == 0)
		{
			P.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		}
		else if (CharacterSelect.CCSNUM == 2)
		{
			P.transform.localScale = new Vector3(0.275f, 0.275f, 1.5f);
		}
		else if (CharacterSelect.CCSNUM == 4)
		{
			P.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
		}
		else
		{
			P.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		}
		
		Num = 1;
		CurNum = Num;
		SelectWagon(Num);
		
		if (firstWait)
		{
			firstWait = false;
			Invoke("EnableOne", 0.1f);
		}
		else
		{
			for (int i = 0; i < WagonToShow.Length; i++)
			{
				WagonToShow[i].SetActive(false);
			}
			WagonToShow[1].SetActive(true);
			
			for (int i = 0; i < WagonPanels.Length; i++)
			{
				WagonPanels[i].SetActive(false);
			}
			WagonPanels[1].SetActive(true);
		}
	}
	
	public void OnClickWTwo()
	{
		SPtween.target = new Vector3(407f + 0.5f, 30f, 0f);
		SPtween.enabled = true;
	}
	
	public void OnClickWThreeD()
	{
		WagonDescription.GetComponent<Localize>().SetTerm("Items/Vehicles/Red Bandit");
		
		flysets[WagonChosen.CurWagonSelected].SetActive(true);
		
		if (P != null)
		{
			Destroy(P);
		}
		
		P = Instantiate(CharacterSelect.CCS) as GameObject;
		P.layer = 29;
		P.transform.parent = WagonToShowCharHolder[2].transform;
		P.transform.localPosition = Vector3.zero;
		P.transform.localEulerAngles = new Vector3(180, 0, 0);
		if (CharacterSelect.CCSNUM == 0)
		{
			P.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		}
		else if (CharacterSelect.CCSNUM == 2)
		{
			P.transform.localScale = new Vector3(0.275f, 0.275f, 1.5f);
		}
		else if (CharacterSelect.CCSNUM == 4)
		{
			P.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
		}
		else
		{
			P.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		}
		
		Num = 2;
		CurNum = Num;
		SelectWagon(Num);
		
		if (firstWait)
		{
			firstWait = false;
			Invoke("EnableOne", 0.1f);
		}
		else
		{
			for (int i = 0; i < WagonToShow.Length; i++)
			{
				WagonToShow[i].SetActive(false);
			}
			WagonToShow[2].SetActive(true);
			
			for (int i = 0; i < WagonPanels.Length; i++)
			{
				WagonPanels[i].SetActive(false);
			}
			WagonPanels[2].SetActive(true);
		}
	}
	
	public void OnClickWThree()
	{
		SPtween.target = new Vector3(354f + 0.5f, 30f, 0f);
		SPtween.enabled = true;
	}
	
	public void OnClickWFourD()
	{
		WagonDescription.GetComponent<Localize>().SetTerm("Items/Vehicles/Blockhunter");
		
		flysets[WagonChosen.CurWagonSelected].SetActive(true);
		
		if (P != null)
		{
			Destroy(P);
		}
		
		P = Instantiate(CharacterSelect.CCS) as GameObject;
		P.layer = 29;
		P.transform.parent = WagonToShowCharHolder[3].transform;
		P.transform.localPosition = Vector3.zero;
		P.transform.localEulerAngles = new Vector3(180, 0, 0);
		if (CharacterSelect.CCSNUM == 0)
		{
			P.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		}
		else if (CharacterSelect.CCSNUM == 2)
		{
			P.transform.localScale = new Vector3(0.275f, 0.275f, 1.5f);
		}
		else if (CharacterSelect.CCSNUM == 4)
		{
			P.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
		}
		else
		{
			P.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		}
		
		Num = 3;
		CurNum = Num;
		SelectWagon(Num);
		
		if (firstWait)
		{
			firstWait = false;
			Invoke("EnableOne", 0.1f);
		}
		else
		{
			for (int i = 0; i < WagonToShow.Length; i++)
			{
				WagonToShow[i].SetActive(false);
			}
			WagonToShow[3].SetActive(true);
			
			for (int i = 0; i < WagonPanels.Length; i++)
			{
				WagonPanels[i].SetActive(false);
			}
			WagonPanels[3].SetActive(true);
		}
	}
	
	public void OnClickWFour()
	{
		SPtween.target = new Vector3(313f + 0.5f, 30f, 0f);
		SPtween.enabled = true;
	}

	public void OnClickWFiveD()
	{
		WagonDescription.GetComponent<Localize>().SetTerm("Items/Vehicles/Juggernaut");
		
		flysets[WagonChosen.CurWagonSelected].SetActive(true);
		
		if (P != null)
		{
			Destroy(P);
		}
		
		P = Instantiate(CharacterSelect.CCS) as GameObject;
		P.layer = 29;
		P.transform.parent = WagonToShowCharHolder[4].transform;
		P.transform.localPosition = Vector3.zero;
		P.transform.localEulerAngles = new Vector3(180, 0, 0);
		if (CharacterSelect.CCSNUM == 0)
		{
			P.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		}
		else if (CharacterSelect.CCSNUM == 2)
		{
			P.transform.localScale = new Vector3(0.275f, 0.275f, 1.5f);
		}
		else if (CharacterSelect.CCSNUM == 4)
		{
			P.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
		}
		else
		{
			P.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		}
		
		Num = 4;
		CurNum = Num;
		SelectWagon(Num);
		
		if (firstWait)
		{
			firstWait = false;
			Invoke("EnableOne", 0.1f);
		}
		else
		{
			for (int i = 0; i < WagonToShow.Length; i++)
			{
				WagonToShow[i].SetActive(false);
			}
			WagonToShow[Num].SetActive(true);
			
			for (int i = 0; i < WagonPanels.Length; i++)
			{
				WagonPanels[i].SetActive(false);
			}
			WagonPanels[Num].SetActive(true);
		}
	}
	
	public void OnClickWFive()
	{
		// Same pattern as the other scroll handlers, with the x value 477.5 written as a single
		// literal.
		SPtween.target = new Vector3(477.5f, 30f, 0f);
		SPtween.enabled = true;
	}
	
	/// <summary>
	/// Sets canSelect, canBuy and priceChar for wagon C, then calls AlterButton. The selected wagon
	/// gets neither flag, a bought wagon gets canSelect, and any other wagon gets canBuy with its
	/// price. Wagon 0 has no bought check, so whenever it is not the selected wagon it is
	/// selectable.
	/// </summary>
	void SelectWagon(int C)
	{
		// Hidden first, so only the wagon 4 branch can show the free-at-level label.
		FreeAtLvl.SetActive(false);
		
		if (C == 0)
		{
			if (WagonChosen.CurWagonSelected == C)
			{
				CoinToShow.gameObject.SetActive(false);
				canSelect = false;
				canBuy = false;
				AlterButton();
			}
			else
			{
				CoinToShow.gameObject.SetActive(false);
				canSelect = true;
				canBuy = false;
				AlterButton();
			}
		}
		if (C == 1)
		{
			if (WagonChosen.CurWagonSelected == C)
			{
				CoinToShow.gameObject.SetActive(false);
				canSelect = false;
				canBuy = false;
				AlterButton();
			}
			else if (GameMemory.TrainBought == 1)
			{
				CoinToShow.gameObject.SetActive(false);
				canSelect = true;
				canBuy = false;
				AlterButton();
			} else
			{
				CoinToShow.gameObject.SetActive(true);
				canSelect = false;
				canBuy = true;
				priceChar = TrainCost;
				AlterButton();
			}
		}
		if (C == 2)
		{
			if (WagonChosen.CurWagonSelected == C)
			{
				CoinToShow.gameObject.SetActive(false);
				canSelect = false;
				canBuy = false;
				AlterButton();
			}
			else if (GameMemory.CarBought == 1)
			{
				CoinToShow.gameObject.SetActive(false);
				canSelect = true;
				canBuy = false;
				AlterButton();
			} else
			{
				CoinToShow.gameObject.SetActive(true);
				canSelect = false;
				canBuy = true;
				priceChar = CarCost;
				AlterButton();
			}
		}
		if (C == 3)
		{
			if (WagonChosen.CurWagonSelected == C)
			{
				CoinToShow.gameObject.SetActive(false);
				canSelect = false;
				canBuy = false;
				AlterButton();
			}
			else if (GameMemory.TankBought == 1)
			{
				CoinToShow.gameObject.SetActive(false);
				canSelect = true;
				canBuy = false;
				AlterButton();
			} else
			{
				CoinToShow.gameObject.SetActive(true);
				canSelect = false;
				canBuy = true;
				priceChar = TankCost;
				AlterButton();
			}
		}
		if (C == 4)
		{
			// While wagon 4 is not bought, the label shows its localized text with {LEVEL_NUMBERS}
			// replaced by 50. This matches the level check in Selector and AlterButton.
			if (GameMemory.JugganautBought == 0)
			{
				FreeAtLvl.SetActive(true);
				FreeAtLvl.GetComponent<Localize>().SetTerm("Menu/SheepGarage/FREE at level X!");
				FreeAtLvl.GetComponent<UILabel>().text = FreeAtLvl.GetComponent<UILabel>().text.Replace("{LEVEL_NUMBERS}", "50");
			}
			
			if (WagonChosen.CurWagonSelected == C)
			{
				CoinToShow.gameObject.SetActive(false);
				canSelect = false;
				canBuy = false;
				AlterButton();
			}
			else if (GameMemory.JugganautBought == 1)
			{
				CoinToShow.gameObject.SetActive(false);
				canSelect = true;
				canBuy = false;
				AlterButton();
			} else
			{
				CoinToShow.gameObject.SetActive(true);
				canSelect = false;
				canBuy = true;
				priceChar = TankCost;
				AlterButton();
			}
		}
	}

	
	/// <summary>
	/// Acts on the wagon on screen, checking three cases in order. If it is already selected, it
	/// just shows the Selected state. If canSelect is set, it becomes the selected wagon. If canBuy
	/// is set, wagons 1 to 3 are paid in coins, wagon 4 is unlocked or bought in the store, or the
	/// too-few-coins path runs.
	/// </summary>
	void Selector()
	{
		if (WagonChosen.CurWagonSelected == Num)
		{
			Button.enabled = false;
			WagonCost.gameObject.SetActive(false);
			Selected.gameObject.SetActive(true);
			Selected.GetComponent<Localize>().SetTerm("Menu/SheepGarage/Selected");
			SelectBut.gameObject.SetActive(true);
			
			CoinToShow.gameObject.SetActive(false);
		}
		else if (canSelect)
		{
			Button.enabled = false;
			
			CoinToShow.gameObject.SetActive(false);
			
			// WagonChosen.SetWagon changes the selected wagon. All flysets are then hidden so only
			// the new one is active.
			WagonChosen.SetWagon(Num);
			
			foreach (GameObject t in flysets)
			{
				t.SetActive(false);
			}
			
			flysets[Num].SetActive(true);
			
			WagonCost.gameObject.SetActive(false);
			Selected.gameObject.SetActive(true);
			Selected.GetComponent<Localize>().SetTerm("Menu/SheepGarage/Selected");
			SelectBut.gameObject.SetActive(true);
			
			SoundMusic.PlayEffect(SoundMusic.EffectType.BuyVehicle);
		} else if (canBuy)
		{
			// Wagon 4 is excluded here, so it never costs coins. With priceChar 500 and ReadCoin
			// returning 499 for wagon 1, the check fails and HasTooFewCoins(500) runs.
			if (GameMemory.ReadCoin() >= priceChar && Num != 4)
			{
				SelectBut.gameObject.SetActive(true);
				// The steps run in this order: count the purchase, take the coins, mark the wagon
				// bought, select it. SaveTheGame at the end stores all of it.
				GameMemory.GMBuyWagon++;
				GameMemory.UseCoin(priceChar);
				GameMemory.BuyWagon(Num);
				WagonChosen.SetWagon(Num);
				
				// Wagons 1 to 3 each report an unlock wallet operation with their item name and
				// price. Each then reports an event with the name from WagonNames and
				// GameMemory.Coins read after UseCoin.
				if (Num == 1)
				{
					Report.Instance.ReportWalletOperation(Playscape.Analytics.Report.WalletOperation.Unlock,
					                                      "Unlock",
					                                      "none",
					                                      priceChar, 
					                                      "Gold Coins", //Currency name
					                                      "Train Menu", //Event origin
					                                      "none", //Event subtype
					                                      "0", //transaction ID
					                                      "Farmland Express",
					                                      Playscape.Analytics.Report.WalletResult.Success, 
					                                      string.Empty);
					Report.Instance.ReportEvent("Vehicle Bought: " + WagonNames[Num] + ". " + GameMemory.Coins + " Coins left");
				}
				else if (Num == 2)
				{
					Report.Instance.ReportWalletOperation(Playscape.Analytics.Report.WalletOperation.Unlock,
					                                      "Unlock",
					                                      "none",
					                                      priceChar, 
					                                      "Gold Coins", //Currency name
					                                      "Train Menu", //Event origin
					                                      "none", //Event subtype
					                                      "0", //transaction ID
					                                      "Red Bandit",
					                                      Playscape.Analytics.Report.WalletResult.Success, 
					                                      string.Empty);
					Report.Instance.ReportEvent("Vehicle Bought: " + WagonNames[Num] + ". " + GameMemory.Coins + " Coins left");
				}
				else if (Num == 3)
				{
					Report.Instance.ReportWalletOperation(Playscape.Analytics.Report.WalletOperation.Unlock,
					                                      "Unlock",
					                                      "none",
					                                      priceChar, 
					                                      "Gold Coins", //Currency name
					                                      "Train Menu", //Event origin
					                                      "none", //Event subtype
					                                      "0", //transaction ID
					                                      "Tank Hunter Mrk1",
					                                      Playscape.Analytics.Report.WalletResult.Success, 
					                                      string.Empty);
					Report.Instance.ReportEvent("Vehicle Bought: " + WagonNames[Num] + ". " + GameMemory.Coins + " Coins left");
				}
				
				foreach (GameObject T in flysets)
				{
					T.SetActive(false);
				}
				
				flysets[Num].SetActive(true);
				
				CoinToShow.gameObject.SetActive(false);
				
				WagonCost.gameObject.SetActive(false);
				Button.enabled = false;
				Selected.gameObject.SetActive(true);
				Selected.GetComponent<Localize>().SetTerm("Menu/SheepGarage/Selected");
				SelectBut.gameObject.SetActive(true);
				
				canSelect = false;
				canBuy = false;
				
				C1B.SetActive(false);
				C2B.SetActive(false);
				C3B.SetActive(false);
				C4B.SetActive(false);
				
				
				// Shows the celebration object for the new wagon. The 3D camera is turned off
				// while the NewCarBought popup replays its scale tween from the start, and UnBrag
				// reverses this.
				if (Num == 1)
				{
					C2B.SetActive(true);
				}
				else if (Num == 2)
				{
					C3B.SetActive(true);
				}
				else if (Num == 3)
				{
					C1B.SetActive(true);
				}
				
				Cam3D.SetActive(false);
				NewCarBounce.ResetToBeginning();
				NewCarBought.SetActive(true);
				NewCarBounce.Play(true);
				SoundMusic.PlayEffect(SoundMusic.EffectType.UseGold);
				SoundMusic.PlayEffect(SoundMusic.EffectType.ClaimStar);
				
				GameMemory.SaveTheGame();
			}
			else if (Num == 4)
			{
				// Wagon 4 unlocks without coins once CurrentMissionLvl reaches 50 or JugganautPaid
				// is 1. It then follows the same steps as a coin purchase and also hides the store
				// price widgets.
				if (GameMemory.CurrentMissionLvl >= 50 || GameMemory.JugganautPaid == 1)
				{
					FreeAtLvl.SetActive(false);
					
					SelectBut.gameObject.SetActive(true);
					GameMemory.GMBuyWagon++;
					GameMemory.BuyWagon(Num);
					WagonChosen.SetWagon(Num);
					
					foreach (GameObject T in flysets)
					{
						T.SetActive(false);
					}
					
					flysets[Num].SetActive(true);
					
					CoinToShow.gameObject.SetActive(false);
					
					WagonCost.gameObject.SetActive(false);
					PriceUnlock.SetActive(false);
					PrickUnlockText.SetActive(false);
					UnlockBut.SetActive(false);
					Button.enabled = false;
					Selected.gameObject.SetActive(true);
					Selected.GetComponent<Localize>().SetTerm("Menu/SheepGarage/Selected");
					SelectBut.gameObject.SetActive(true);
					
					canSelect = false;
					canBuy = false;
					
					C1B.SetActive(false);
					C2B.SetActive(false);
					C3B.SetActive(false);
					C4B.SetActive(true);
					
					Cam3D.SetActive(false);
					NewCarBounce.ResetToBeginning();
					NewCarBought.SetActive(true);
					NewCarBounce.Play(true);
					SoundMusic.PlayEffect(SoundMusic.EffectType.UseGold);
					SoundMusic.PlayEffect(SoundMusic.EffectType.ClaimStar);
					
					GameMemory.SaveTheGame();
				} else
				{
					// AndroidBuy.Await stops a second tap from starting another store purchase
					// while one is pending. The purchase timer and the purchase start together,
					// but the event below is reported on every tap.
					if (!AndroidBuy.Await)
					{
						MasterMenu.StartPurchaseTimer();
					
						AndroidBuy.Await = true;
						GoogleIAB.purchaseProduct("uljugg2015");
					}
					
					Report.Instance.ReportEvent("Jugganaut purchase");
				}
			}
			else
			{
				// Reached when a coin-priced wagon costs more than ReadCoin returns.
				MasterMenu.HasTooFewCoins(priceChar);
			}
		}
	}
	
	/// <summary>
	/// Hides all four celebration objects and the popup and turns the 3D camera back on.
	/// </summary>
	void UnBrag()
	{
		C3B.SetActive(false);
		C4B.SetActive(false);
		C2B.SetActive(false);
		C1B.SetActive(false);
		
		NewCarBought.SetActive(false);	
		Cam3D.SetActive(true);
	}
	
	/// <summary>
	/// Polls both pings once per frame until either one finishes or MaxWait, reduced by each
	/// frame's deltaTime, falls to zero or below from 10. Only then are the results checked.
	/// </summary>
	IEnumerator tryPing(Ping RPing, Ping TPing)
	{
		float MaxWait = 10f;
		bool loadtrial = false;
		
		while (!loadtrial && !RPing.isDone && !TPing.isDone)
		{
			if (RPing.isDone)
			{
				loadtrial = RPing.isDone;
			}
			if (TPing.isDone)
			{
				loadtrial = TPing.isDone;
			}
			if (MaxWait <= 0f)
			{
				loadtrial = true;
			}
			MaxWait -= Time.deltaTime;
			yield return null;
		}
		
		
		// A finished ping whose time is -1 counts as no answer. If neither answered, nothing is
		// posted and HasInternet stays false as Brag left it.
		if (RPing.isDone && RPing.time > -1 || TPing.isDone && TPing.time > -1)
		{
			Loads.HasInternet = true;
			
			string ChosenBrag = string.Empty;
			string ChosenUrl = string.Empty;
			
			// Setting the term refreshes FBTrans. Its text is then used as the brag template, with
			// {ITEM} replaced by WagonNames[Num].
			FBTrans.GetComponent<Localize>().SetTerm("Other/Facebook/FBunlockBrag");
			ChosenBrag = FBTrans.text;
			ChosenBrag = ChosenBrag.Replace("{ITEM}", WagonNames[Num]);
			
			
			// Picks a picture link by wagon index. An index outside 0 to 4 leaves it empty.
			if (Num == 0)
			{
				ChosenUrl = "http://cdn.studio.example/BlockAmok/FB/Brag/FB_Brag_Vehicle_BlockhunterMk1.png";
			}
			else if (Num == 1)
			{
				ChosenUrl = "http://cdn.studio.example/BlockAmok/FB/Brag/FB_Brag_Vehicle_FarmlandExpress.png";
			}
			else if (Num == 2)
			{
				ChosenUrl = "http://cdn.studio.example/BlockAmok/FB/Brag/FB_Brag_Vehicle_RedBandit.png";
			}
			else if (Num == 3)
			{
				ChosenUrl = "http://cdn.studio.example/BlockAmok/FB/Brag/FB_Brag_Vehicle_BlockhunterMk1.png";
			}
			else if (Num == 4)
			{
				ChosenUrl = "http://cdn.studio.example/BlockAmok/FB/Brag/FB_Brag_Juggernaut.png";
			}
			
			// Parameters for the "stream.publish" dialog: page link, title, picture and the
			// localized text.
			var data = new System.Collections.Generic.Dictionary<string, string>();
		    data.Add("link", "http://facebook.com/BlockAmok");
		    data.Add("name", "Block Amok");
		    data.Add("picture", ChosenUrl);
		    data.Add("description", ChosenBrag);
			FacebookAndroid.showDialog("stream.publish", data);
		}
	}
	
	/// <summary>
	/// Clears HasInternet, then starts pings to the two hosts held in Loads. tryPing sets the flag
	/// back to true only when a ping answers.
	/// </summary>
	void Brag()
	{
		Loads.HasInternet = false;
		Ping RPing = new Ping(Loads.AlterPing);
		Ping TPing = new Ping(Loads.AlterPingMain);
		StartCoroutine(tryPing(RPing, TPing));
	}
	
	/// <summary>
	/// Invoked 1 s after AlterButton queries the store inventory. Shows "-" until the query has
	/// succeeded, then the store price string.
	/// </summary>
	void PriceToLabelCar()
	{
		if (!AndroidBuy.QuerySucceeded)
		{
			PriceUnlock.GetComponent<UILabel>().text = "-";
		} else
		{
			PriceUnlock.GetComponent<UILabel>().text = AndroidBuy.ULJUGG2015;
		}
	}
	
	/// <summary>
	/// Turns canSelect and canBuy into visible widgets. The store price widgets are hidden first
	/// and shown again only for wagon 4 when it still needs a purchase.
	/// </summary>
	void AlterButton()
	{
		PriceUnlock.SetActive(false);
		PrickUnlockText.SetActive(false);
		
		if (canSelect)
		{
			Selected.gameObject.SetActive(true);
			Selected.GetComponent<Localize>().SetTerm("Menu/SheepGarage/Select");
			WagonCost.gameObject.SetActive(false);
			UnlockBut.SetActive(false);
			Button.enabled = true;
			SelectBut.gameObject.SetActive(false);
		} else if (canBuy)
		{
			// Wagon 4 never shows a coin price. It shows either an unlock button, when the level
			// or payment condition holds, or the store price.
			if (Num == 4) // Jugganaut
			{
				WagonCost.gameObject.SetActive(false);
				CoinToShow.gameObject.SetActive(false);
				if (GameMemory.CurrentMissionLvl >= 50 || GameMemory.JugganautPaid == 1)
				{
					CoinToShow.gameObject.SetActive(false);
					Button.enabled = true;
					UnlockBut.SetActive(true);
					
					Selected.gameObject.SetActive(false);
					SelectBut.gameObject.SetActive(false);
				} else
				{
					Selected.gameObject.SetActive(false);
					SelectBut.gameObject.SetActive(false);
					PriceUnlock.SetActive(true);
					PrickUnlockText.SetActive(true);
					PriceUnlock.GetComponent<UILabel>().text = AndroidBuy.ULJUGG2015;
					// A price string shorter than 2 characters is treated as not loaded. The
					// inventory query then runs for the full product list, and PriceToLabelCar
					// refills the label 1 s later.
					if (PriceUnlock.GetComponent<UILabel>().text.Length < 2)
					{
						string[] skuList = new string[] { "gdd2014", "gdd2014b", "adremove2014", "adremove2014b", "bgpp2014", "bgpp2014b", "mgpp2014", "mgpp2014b", "oggp2014",
							"oggp2014b", "pgpp2014", "pgpp2014b", "sgpp2014", "sgpp2014b", "sb12014", "sb12014b", "igac2014", "igac2014b", "igac2t2014", "igac2t2014b", "igac3t2014", "igac3t2014b",
								"igz2014", "igz2014b", "igz2014t2", "igz2014t2b", "igz2014t3", "igz2014t3b", "igps", "igpsb", "igps2t", "igps2tb", "igps3t", "igps3tb", "ulabra2015", "ulshad2015", "uljugg2015"};
						GoogleIAB.queryInventory(skuList);
						Invoke("PriceToLabelCar", 1f);
					}
					Button.enabled = true;
				}
			} else
			{
				UnlockBut.SetActive(false);
				CoinToShow.gameObject.SetActive(true);
				
				// Clones the invariant-culture format with "." as group separator and no decimals,
				// so a priceChar of 12500 shows as "12.500".
				NumberFormatInfo enDK = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
				enDK.NumberGroupSeparator = ".";
				enDK.NumberDecimalDigits = 0;
				
				Selected.gameObject.SetActive(false);
				Selected.GetComponent<Localize>().SetTerm("Menu/SheepGarage/Select");
				SelectBut.gameObject.SetActive(false);
				WagonCost.text = priceChar.ToString("n",enDK);
				WagonCost.gameObject.SetActive(true);
				Button.enabled = true;
			}
		} else
		{
			PriceUnlock.SetActive(false);
			PrickUnlockText.SetActive(false);
			UnlockBut.SetActive(false);
			Button.enabled = false;
			WagonCost.gameObject.SetActive(false);
			Selected.gameObject.SetActive(true);
			Selected.GetComponent<Localize>().SetTerm("Menu/SheepGarage/Selected");
			SelectBut.gameObject.SetActive(true);
		}
	}
}

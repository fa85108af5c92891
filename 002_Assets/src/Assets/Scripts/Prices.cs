/*
 * Copies price and reward values set on this component into static fields, so other code can read
 * them without a reference to this object. Start fills this class's statics and writes the rest
 * straight into static fields on the shop, stage and train classes. Code reading these values must
 * run after this Start.
 */
using UnityEngine;

public class Prices : MonoBehaviour {
	
	public int GoldPerRound;
	public int zappercost;
	public int powercost;
	public int ammocost;
	public int skipmissioncost;
	public int pigcost;
	public int CarCost;
	public int TankCost;
	public int TrainCost;
	public int ConstructSheepCost;
	public int GirlSheepCost;
	public int VikingSheep;
	public int CupCakeSheep;
	public int WoolskySheep;
	public int DriveOverGold;
	public int CowGoldStart;
	public int CowGoldPerLevel;
	public int[] CowUP;
	
	
	/// <summary>
	/// Filled by Start; until then each int reads 0 and SCowUP reads null.
	/// </summary>
	public static int SGoldPerRound;
	public static int Szappercost;
	public static int Sammocost;
	public static int Sskipmissioncost;
	public static int Spigcost;
	public static int SCowGoldStart;
	public static int SCowGoldPerLevel;
	public static int SPowercost;
	public static int[] SCowUP;
	
	void Start () {
		// Copies the array reference, so SCowUP and CowUP share one array and edits through either
		// show in both.
		SCowUP = CowUP;
		SCowGoldPerLevel = CowGoldPerLevel;
		SCowGoldStart = CowGoldStart;
		
		SGoldPerRound = GoldPerRound;
		Szappercost = zappercost;
		Sammocost = ammocost;
		SPowercost = powercost;
		Sskipmissioncost = skipmissioncost;
		Spigcost = pigcost;
		
		
		// GoldPerRound is handed to three places: this class's static and two other classes.
		StageClearReset.GoldPerRound = GoldPerRound;
		CheckingBlocks.GoldPerRound = GoldPerRound;
		TrainPlow.GoldGained = DriveOverGold;
		
		PanelSelecedChar.ConstructCost  = ConstructSheepCost;
		PanelSelecedChar.GirlCost = GirlSheepCost;
		
		PanelSelecedChar.VikingCost = VikingSheep;
		PanelSelecedChar.CupCakeCost= CupCakeSheep;
		PanelSelecedChar.WoolskyCost = WoolskySheep;
		
		PanelSelecedTest.CarCost = CarCost;
		PanelSelecedTest.TrainCost = TrainCost;
		PanelSelecedTest.TankCost = TankCost;
		
	}
	
}

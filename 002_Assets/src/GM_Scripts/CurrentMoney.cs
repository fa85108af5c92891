/*
 * Every 0.25 s from Awake, writes the coin balance from GameMemory.ReadCoin into pubownLabel, with
 * '.' grouping and no decimals.
 */
using UnityEngine;

public class CurrentMoney : MonoBehaviour 
{
	public UILabel pubownLabel;
	static UILabel ownLabel;
	
	
	void Awake()
	{
		InvokeRepeating("UpdateLabel",0,0.25f);
	}

	
	void UpdateLabel()
	{
		
		System.Globalization.NumberFormatInfo nfi = 
			(System.Globalization.NumberFormatInfo)System.Globalization.CultureInfo.InvariantCulture.NumberFormat.Clone();
		nfi.NumberGroupSeparator = ".";
		nfi.NumberDecimalDigits=0;
		
		// The static field is reassigned from this instance's label on every tick.
		ownLabel=pubownLabel;

		ownLabel.text=GameMemory.ReadCoin().ToString("n", nfi);
			
	}
}

/*
 * Runs a 15-minute piggy cooldown that lasts across restarts by storing its end time in
 * PlayerPrefs. OnEnable loads the saved deadline or, when none is stored, saves a new one 15
 * minutes ahead. FixedUpdate then shows the remaining time in NumberDown. When the deadline
 * passes, it turns PiggyOn on and PiggyOff off and clears the stored date, so the next enable
 * starts a fresh cooldown.
 */
using UnityEngine;
using System;

public class CoolDownPiggy : MonoBehaviour 
{
	DateTime    NewDateForPiggy;
	public GameObject PiggyOn;
	public GameObject PiggyOff;
	
	static bool IsCounting;
	public static string SaveDatePiggy=string.Empty;
	
	public UILabel NumberDown;

	DateTime CalcDate;
	float timered=900.0f;
	
	void OnEnable()
	{
		string temp;
				temp=PlayerPrefs.GetString("SaveDatePiggy",string.Empty);	
			
			// A string of length 2 or less counts as no saved deadline.
			if(temp.Length > 2)
			{
				NewDateForPiggy=DateTime.Parse(temp);
				
				if(DateTime.Compare(System.DateTime.Now, NewDateForPiggy)>=0)
				{
				PlayerPrefs.SetString("SaveDatePiggy",string.Empty);
				IsCounting=false;
				PiggyOn.SetActive(true);
				PiggyOff.SetActive(false);
				}
				// Also set after an expired deadline, so FixedUpdate sees the passed time and runs
				// the same switch again.
				IsCounting=true;
			}
			else
			{
				IsCounting=false;    
				NewDateForPiggy=System.DateTime.Now;
				NewDateForPiggy=NewDateForPiggy.AddMinutes(15);	
				
       			SaveDatePiggy=NewDateForPiggy.ToString();
				PlayerPrefs.SetString("SaveDatePiggy",SaveDatePiggy);
				IsCounting=true;
			}
	}
	
	void FixedUpdate()
	{
		if(IsCounting)
		{
			if(DateTime.Compare(System.DateTime.Now, NewDateForPiggy)<0)
			{
			TimeSpan ts=NewDateForPiggy.Subtract(System.DateTime.Now);	
       		string timeUsed=string.Format("{0:00}:{1:00}:{2:00}", ts.Hours, ts.Minutes, ts.Seconds);
			// Drops the hours field: "00:14:05" becomes "14:05".
			string adjust=timeUsed.Substring(3,5);
			NumberDown.text=adjust;
			}
			else if(DateTime.Compare(System.DateTime.Now, NewDateForPiggy)>=0)
			{
				IsCounting=false;
				PiggyOn.SetActive(true);
				PiggyOff.SetActive(false);
    			PlayerPrefs.SetString("SaveDatePiggy",string.Empty);
			}
		}
	}
}

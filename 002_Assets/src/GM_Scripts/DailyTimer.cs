/*
 * Keeps a one-second local clock toward the next daily reset and performs the reset when it
 * arrives. Once GameMemory reports a connected time, the clock starts from GameMemory.CurrentDay.
 * The reset lies the remaining fraction of the day counter ahead, and each TimeDown tick adds one
 * second and recomputes TS. A separate countdown derived from TS raises LoadScoresAgain.
 */
using UnityEngine;
using System;

public class DailyTimer : MonoBehaviour 
{	
	public static bool LoadScoresAgain=true;
	
	
	private DateTime	Date;
	private DateTime	Now;
	
	private DateTime 	NextDay;
	private DateTime	CalcDay;
	
	public TimeSpan	TS;
	private	bool		loadtime;
	public GUIMaster MasterMenu;
	
	public static bool	PlayingWhileReset=false;
	public static bool	SetTime=false;
	public static bool	ResetBaconSends=false;
	
	private	float	resetScoreLoad=0.0f;
	private float	TimerToGo=0.0f;
	
	public GameObject NewIcon;
	
	void Start()
	{
		InvokeRepeating("TimeDown",0,1.0f);
		LoadScoresAgain=true;
	}
	
	void TimeDown()
	{	
		
		resetScoreLoad-=1.0f;
		if(!LoadScoresAgain && TimerToGo<=0.0f)
		{
			resetScoreLoad=0.0f;
			// With under an hour left it waits the full remainder; otherwise it waits the
			// remainder minus one hour. For example, TS of 5400 s gives a TimerToGo of 1800 s.
			if(TS.TotalSeconds<3600)
			{
				TimerToGo=(float)TS.TotalSeconds;
			}
			else
			{
				TimerToGo=(float)TS.TotalSeconds-3600;
			}
		}
		// resetScoreLoad falls by 1 each tick from 0, so this fires about TimerToGo seconds after
		// the countdown was set.
		if(resetScoreLoad<=-TimerToGo)
		{
			TimerToGo=-1.0f;
			LoadScoresAgain=true;
		}
		
		
		
		
		if(GameMemory.IsConnectedTime && SetTime==false)
		{
		Now=GameMemory.CurrentDay;
		CalcDay=Now;
		// A counter of 12.25 leaves 0.75 days, so the reset is 18 hours after Now.
		NextDay=Now.AddDays (1-(GameMemory.DailyDayCounterDecimal%1));
		SetTime=true;
		}
		
		if(SetTime)
		{
		// The clock advances by the tick period instead of rereading the system time.
		CalcDay=CalcDay.AddSeconds (1);
		TS=NextDay.Subtract(CalcDay);
		if(TS.TotalSeconds<=0 && PlayingWhileReset==false)
		{
			
			// A reset that arrives while a saved daily is still unfinished sets PlayingWhileReset,
			// and further resets wait while that flag stays true.
			if(Placement.SavedDaily!=null && GameMemory.DailyCompleted==0)
			{				
			PlayingWhileReset=true;
			}
			else
			{
			PlayingWhileReset=false;
				
			}
			
			// An uncompleted daily is reset; a completed one moves on to the next daily day.
			if(GameMemory.DailyCompleted==0)
			{
			GameMemory.DailyReset();
			}
			else
			{
			GameMemory.NextDailyDay();
			}
			ResetBaconSends=true;
			LoadScoresAgain=true;
            NextDay=NextDay.AddDays(1);
			
			GameMemory.ShowRewardVid=1;
			PlayerPrefs.SetInt("ShowRewardVid",GameMemory.ShowRewardVid);
			GameMemory.ResetBaconPig();
			GameMemory.ClearBaconSent();
			MasterMenu.FreeSupplyVideoButton.SetActive(true);
			GameMemory.ShowRewardVid=1;
			NewIcon.SetActive(true);
		}
		}
	}
}

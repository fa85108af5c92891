/*
 * Counts a gold label up from zero to GameMemory.CoinsSinceGameStarted, ticking every 0.02 s
 * through InvokeRepeating until the rounded value reaches the target.
 */
using UnityEngine;

public class CountEndGold : MonoBehaviour 
{
	public float GoldToCount=0;
	float GoldCur=0;
	
	public UILabel GoldCountTween;
	
	float CountToNext=0;
	
	private float CountStep=0.02f;
	private float Delay=2f;
	
	void OnDisable()
	{
		GoldCur=0;	
		CountToNext=0;
		CancelInvoke("CountToG");
	}
	
	public void CountGold()
	{
		CountToNext=0;
		GoldToCount=GameMemory.CoinsSinceGameStarted;
		GoldCur=0;
		
		if(GoldToCount<100)
		{
			Delay=1.25f;
		}
		else
		{
			Delay=2f;
		}
		
		InvokeRepeating("CountToG",0,CountStep);
	}
	
	void CountToG()
	{	
		System.Globalization.NumberFormatInfo nfi = 
			(System.Globalization.NumberFormatInfo)System.Globalization.CultureInfo.InvariantCulture.NumberFormat.Clone();
		// Invariant format with '.' grouping and no decimals, so 12345 shows as "12.345".
		nfi.NumberGroupSeparator = ".";
		nfi.NumberDecimalDigits=0;
		
		
		GoldCur=Mathf.Lerp(0,GoldToCount,CountToNext);
		
		int	tempInt= (int)(GoldCur+0.5f);
		
		GoldCountTween.text=tempInt.ToString("n", nfi);
		
		// Each step is 0.01/(Delay - t), so the count speeds up. With Delay 2 the step grows from
		// 0.005 to 0.01 by t=1. Mathf.Lerp clamps t at 1, so the target is reached.
		CountToNext+=0.01f/(Delay-1f*CountToNext);
		if(tempInt==GoldToCount)
		{
			Delay=2f;
			CountToNext=0;
		    CancelInvoke("CountToG");
			GoldCur=0;
		}
	}
}

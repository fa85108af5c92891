/*
 * Counts the final score up in ScoreCountTween with the same accelerating interpolation and also
 * starts CountEndGold, so both totals animate together.
 */
using UnityEngine;
public class CountEndScore : MonoBehaviour 
{
	public float Score=0f;
	float ScoreCur=0f;
	
	public CountEndGold CEG;
	
	public UILabel ScoreCountTween;
	
	float CountToNext=0;
	
	private float CountStep=0.02f;
	private float Delay=2f;
	
	/// <summary>
	/// Stops a running count when hidden, so the next StartScoreCount begins from zero.
	/// </summary>
	void OnDisable()
	{
		ScoreCur=0;	
		CountToNext=0;
		CancelInvoke("CountTo");
	}
	
	public void StartScoreCount()
	{
		CountToNext=0;
		Score=GameMemory.CurrentScore;
		ScoreCur=0;	
		// Scores under 100 use Delay 1.25, giving a first step of 0.01/1.25 = 0.008 instead of
		// 0.005, so the count finishes sooner.
		if(Score<100)
		{
			Delay=1.25f;
		}
		else
		{
			Delay=2f;
		}
		
		InvokeRepeating("CountTo",0,CountStep);
		// One StartScoreCount call drives both labels.
		CEG.CountGold();
	}
	
	void CountTo()
	{
		System.Globalization.NumberFormatInfo nfi = 
			(System.Globalization.NumberFormatInfo)System.Globalization.CultureInfo.InvariantCulture.NumberFormat.Clone();
		nfi.NumberGroupSeparator = ".";
		nfi.NumberDecimalDigits=0;
		
		
		ScoreCur=Mathf.Lerp(0,Score,CountToNext);
		
		int	tempInt= (int)(ScoreCur+0.5f);
		
		ScoreCountTween.text=tempInt.ToString("n", nfi);
		
		CountToNext+=0.01f/(Delay-1f*CountToNext);
		if(tempInt==Score)
		{
			Delay=2f;
			CountToNext=0;
		    CancelInvoke("CountTo");
			ScoreCur=0;
		}
	}
}

/*
 * Each physics step shows DT.TS as zero-padded hours:minutes:seconds, e.g. 05:07:09. It shows a
 * connection failure text when no time connection exists.
 */
using UnityEngine;

public class TimeDisplay : MonoBehaviour
{
	public DailyTimer DT;
	public UILabel ShowTimer;

	private void FixedUpdate()
	{
		if (GameMemory.IsConnectedTime)
		{
			string time = string.Format("{0:00}:{1:00}:{2:00}", DT.TS.Hours, DT.TS.Minutes, DT.TS.Seconds);
			if (GameMemory.DailyCompleted == 0)
			{
				ShowTimer.text = time;
			}
			else
			{
				ShowTimer.text = time;
			}
		}
		else
		{
			ShowTimer.text = "Connection \n failed";
		}
	}
}

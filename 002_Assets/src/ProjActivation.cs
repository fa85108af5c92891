/*
 * Marks shot objects so DeleteBalls can destroy them all and clear ShotON; the statics track the
 * power-shot state that Movement reads.
 */
using UnityEngine;

public class ProjActivation : MonoBehaviour
{
	public static bool PowerShotON;
	public static bool NextPowerShotON;
	public static bool ShotON;

	public static void DeleteBalls()
	{
		foreach (ProjActivation ball in FindObjectsOfType(typeof(ProjActivation)))
		{
			Destroy(ball.gameObject);
		}
		ShotON = false;
	}
}

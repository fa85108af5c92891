/*
 * Holds one number, BallAmount, for its object; it has no behaviour.
 */
using UnityEngine;

public class DailyModuleInfo : MonoBehaviour
{
	public int BallAmount;
}

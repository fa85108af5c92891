/*
 * Copies the inspector's cow array into a static array in Awake, so scripts can read it without a
 * reference.
 */
using UnityEngine;

public class CowMasterList : MonoBehaviour
{
	public GameObject[] Cows;
	public static GameObject[] SCows;

	private void Awake()
	{
		SCows = Cows;
	}
}

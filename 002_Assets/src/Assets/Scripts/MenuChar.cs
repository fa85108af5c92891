/*
 * Shows one menu character from Chars by index, using GameMemory.LastCharUsed on enable; a static
 * copy of the array lets AlterMenuChar run without an instance.
 */
using UnityEngine;

public class MenuChar : MonoBehaviour
{
	public GameObject[] Chars;

	private static GameObject[] CharSta;

	private void Awake()
	{
		CharSta = Chars;
	}

	private void OnEnable()
	{
		AlterMenuChar(GameMemory.LastCharUsed);
	}

	public void EnableChar()
	{
		CharSta = Chars;
	}

	public static void AlterMenuChar(int CH)
	{
		Disable();
		CharSta[CH].SetActive(true);
	}

	private static void Disable()
	{
		for (int i = 0; i < CharSta.Length; i++)
		{
			CharSta[i].SetActive(false);
		}
	}
}

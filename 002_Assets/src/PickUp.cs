/*
 * A track pickup that records its item kind and destroys itself SurvivalLength seconds after it
 * starts (20 by default).
 */
using UnityEngine;

public class PickUp : MonoBehaviour
{
	public enum ItemsToPickup
	{
		goldpile,
		timebobble,
		powershot
	}

	public ItemsToPickup ItemPickedUp;
	public float SurvivalLength = 20f;
	public Animation Round;

	private void Start()
	{
		Invoke("Disappear", SurvivalLength);
	}

	private void Disappear()
	{
		Destroy(gameObject);
	}
}

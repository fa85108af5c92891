/*
 * Links a cow collider to its CowAnimation, so bomb blasts can call BomB.
 */
using UnityEngine;

public class CashCowHolder : MonoBehaviour
{

	public CowAnimation CCH;

}

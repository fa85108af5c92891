/*
 * Exposes a GameObject RC and a Rocket RCS so CowSpawner can save and reset them.
 */
using UnityEngine;

public class RocketCowHolder : MonoBehaviour {
	public GameObject RC;
	public Rocket RCS;

}

/*
 * Destroys its whole GameObject when Vanish is called.
 */
using UnityEngine;

public class BallExplode : MonoBehaviour
{
	public void Vanish()
	{
		Destroy(gameObject);
	}
}

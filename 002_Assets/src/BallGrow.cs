/*
 * Destroys its whole GameObject when Vanish is called.
 */
using UnityEngine;

public class BallGrow : MonoBehaviour
{
	public void Vanish()
	{
		Destroy(gameObject);
	}
}

/*
 * Destroys its whole GameObject when Vanish is called.
 */
using UnityEngine;

public class BallDisappear : MonoBehaviour
{
	public void Vanish()
	{
		Destroy(gameObject);
	}
}

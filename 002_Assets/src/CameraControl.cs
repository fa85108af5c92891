/*
 * Jitters the camera's local x and y for ShakeTime seconds whenever any code sets the static Shake
 * flag, then restores its position.
 */
using UnityEngine;

public class CameraControl : MonoBehaviour
{
	public static bool Shake;
	public float ShakeTime = 0.3f;
	public float ShakeAmount = 0.2f;
	private float shakeTimer;
	private Vector3 startPos;

	private void LateUpdate()
	{
		if (Shake)
		{
			Shake = false;
			// Only a shake that starts from rest records the rest position; a request made during
			// a shake restarts the timer but keeps the first position.
			if (shakeTimer <= 0f)
			{
				startPos = transform.localPosition;
			}
			shakeTimer = ShakeTime;
		}
		if (shakeTimer > 0f)
		{
			shakeTimer -= Time.deltaTime;
			if (shakeTimer > 0f)
			{
				transform.localPosition = startPos + new Vector3(Random.Range(-ShakeAmount, ShakeAmount), Random.Range(-ShakeAmount, ShakeAmount), 0f);
			}
			else
			{
				transform.localPosition = startPos;
			}
		}
	}
}

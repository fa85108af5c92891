/*
 * Hides the renderer and rewinds the default clip; once playback stops, restores normal speed,
 * shows the renderer and deactivates the object.
 */
using UnityEngine;

public class ResetAnim : MonoBehaviour
{
	private bool taged;

	public void animR()
	{
		print(transform.name);
		renderer.enabled = false;
		taged = true;
		// Speed -100 plays the clip backwards almost instantly, and FixedUpdate waits for it to
		// finish.
		animation[animation.clip.name].speed = -100f;
		animation[animation.clip.name].time = 0.1f;
	}

	private void FixedUpdate()
	{
		if (taged && !animation.isPlaying)
		{
			taged = false;
			animation[animation.clip.name].speed = 1f;
			transform.renderer.enabled = true;
			gameObject.SetActive(false);
		}
	}
}

/*
 * Plays random idle clips. The countdown starts at zero, so the first FixedUpdate picks a clip at
 * once.
 */
using UnityEngine;

public class SheepAliveAnim : MonoBehaviour
{
	public Animation OwnAnim;
	private float RandomTimer;
	public AnimationClip[] AnimList;
	private AnimationClip CurAnimClip;
	private Vector3 rot;

	private void Start()
	{
		RandomTimer = 0f;
	}

	private void OnEnable()
	{
		OwnAnim.Play();
	}

	public void PlayAnim()
	{
		// AnimList needs at least one clip; the integer Range excludes its upper bound, so the
		// index stays valid.
		CurAnimClip = AnimList[Random.Range(0, AnimList.Length)];
		OwnAnim[CurAnimClip.name].time = 0f;
		// E.g. a 2-second clip plus a 1.2-second pause waits 3.2 seconds; pauses fall between 0.5
		// and 3.
		RandomTimer = Random.Range(0.5f, 3f) + CurAnimClip.length;
		OwnAnim.clip = CurAnimClip;
		OwnAnim.Play();
	}

	private void FixedUpdate()
	{
		RandomTimer -= Time.deltaTime;
		if (RandomTimer <= 0f)
		{
			PlayAnim();
		}
	}
}

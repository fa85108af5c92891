/*
 * Drives an idle level sheep. On enable it resets its animation, may put on a random hat, and
 * starts a self-rescheduling loop of random idle clips. PlaySheep interrupts that loop with one
 * fixed clip and then resumes it. Projectile and rocket-cow collisions play an angry particle
 * effect and raise hit counters in GameMemory.
 */
using UnityEngine;

public class LevelSheepAliveAnim : MonoBehaviour
{
	public Animation OwnAnim;

	private float RandomTimer;

	public AnimationClip[] AnimList;

	public AnimationClip WinAnim;

	private AnimationClip CurAnimClip;

	private Vector3 rot;

	public ParticleSystem PAngryS;

	public GameObject[] Hats;

	private void OnEnable()
	{
		OwnAnim = GetComponent<Animation>();
		// Cancelled before rescheduling so re-enabling does not stack a second PlayAnim loop.
		CancelInvoke("PlayAnim");
		OwnAnim[OwnAnim.clip.name].time = 0f;
		OwnAnim.Stop();
		RandomTimer = 0f;
		Invoke("PlayAnim", 2f);
		// Indexes 0 to 3 are hidden directly, so Hats needs at least four entries.
		Hats[0].SetActive(false);
		Hats[1].SetActive(false);
		Hats[2].SetActive(false);
		Hats[3].SetActive(false);
		// About one enable in four shows a single hat picked from the whole array.
		if (Random.Range(0, 100) < 25)
		{
			Hats[Random.Range(0, Hats.Length)].SetActive(true);
		}
	}

	public void PlayAnim()
	{
		CurAnimClip = AnimList[Random.Range(0, AnimList.Length)];
		OwnAnim[CurAnimClip.name].time = 0f;
		// The next clip starts 2 to 5 seconds after this one ends; a 1.5 s clip waits 3.5 to 6.5 s
		// in total.
		RandomTimer = Random.Range(2f, 5f) + CurAnimClip.length;
		OwnAnim.clip = CurAnimClip;
		OwnAnim.Play();
		Invoke("PlayAnim", RandomTimer);
	}

	public void PlaySheep()
	{
		CancelInvoke("PlayAnim");
		// A random delay of 0.05 to 0.2 s makes several sheep called at once start at slightly
		// different times.
		Invoke("PlaySheepAnim", Random.Range(0.05f, 0.2f));
	}

	private void PlaySheepAnim()
	{
		CurAnimClip = OwnAnim["IdleLevelSheepAnimation3"].clip;
		OwnAnim.clip = CurAnimClip;
		OwnAnim.Play();
		RandomTimer = Random.Range(2f, 5f) + CurAnimClip.length;
		Invoke("PlayAnim", RandomTimer);
	}

	public void PlayAngry()
	{
		if (!PAngryS.isPlaying)
		{
			PAngryS.Play();
		}
	}

	private void OnCollisionEnter(Collision coll)
	{
		// A projectile counts every hit; a rocket counts only once, guarded by its HasBeenPlayed
		// flag.
		if (coll.collider.tag.Equals("Proj"))
		{
			PlayAngry();
			GameMemory.GMSheepHit++;
		}
		else if (coll.transform.root.GetComponent<CowSpawner>() != null)
		{
			// For a rocket cow, the rocket is looked for on the collider's parent first and then
			// on the spawner's cow holder.
			if (coll.transform.root.GetComponent<CowSpawner>().ThisCow == CowSpawner.CowType.RocketCow)
			{
				if (coll.transform.parent.GetComponent<Rocket>() != null && !coll.transform.parent.GetComponent<Rocket>().HasBeenPlayed)
				{
					coll.transform.parent.GetComponent<Rocket>().HasBeenPlayed = true;
					GameMemory.GMRockCowSheep++;
					PlayAngry();
				}
				else if (coll.transform.root.GetComponent<CowSpawner>().Cow.GetComponent<RocketCowHolder>() != null && !coll.transform.root.GetComponent<CowSpawner>().Cow.GetComponent<RocketCowHolder>().RCS.HasBeenPlayed)
				{
					coll.transform.root.GetComponent<CowSpawner>().Cow.GetComponent<RocketCowHolder>().RCS.HasBeenPlayed = true;
					GameMemory.GMRockCowSheep++;
					PlayAngry();
				}
			}
		}
		else if (coll.transform.GetComponent<Rocket>() != null)
		{
			if (!coll.transform.GetComponent<Rocket>().HasBeenPlayed)
			{
				coll.transform.GetComponent<Rocket>().HasBeenPlayed = true;
				GameMemory.GMRockCowSheep++;
				PlayAngry();
			}
		}
		else if (coll.transform.GetComponent<RocketCowHolder>() != null && !coll.transform.GetComponent<RocketCowHolder>().RCS.HasBeenPlayed)
		{
			coll.transform.GetComponent<RocketCowHolder>().RCS.HasBeenPlayed = true;
			GameMemory.GMRockCowSheep++;
			PlayAngry();
		}
	}
}

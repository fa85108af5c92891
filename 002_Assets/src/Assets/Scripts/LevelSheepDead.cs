/*
 * Gives a dead level sheep the same collision reactions as the living one, without any animation.
 * Projectile hits play the angry particles and count in GMSheepHit. Each rocket or rocket cow
 * counts once in GMRockCowSheep, guarded by its HasBeenPlayed flag.
 */
using UnityEngine;

public class LevelSheepDead : MonoBehaviour
{
	public ParticleSystem PAngryS;

	public void PlayAngry()
	{
		// Skipping Play while the effect runs keeps repeated hits from restarting it.
		if (!PAngryS.isPlaying)
		{
			PAngryS.Play();
		}
	}

	private void OnCollisionEnter(Collision coll)
	{
		if (coll.collider.tag.Equals("Proj"))
		{
			PlayAngry();
			GameMemory.GMSheepHit++;
		}
		else if (coll.transform.root.GetComponent<CowSpawner>() != null)
		{
			if (coll.transform.root.GetComponent<CowSpawner>().ThisCow == CowSpawner.CowType.RocketCow)
			{
				// Setting HasBeenPlayed makes later contacts with the same rocket skip the count.
				if (coll.transform.parent.GetComponent<Rocket>() != null && !coll.transform.parent.GetComponent<Rocket>().HasBeenPlayed)
				{
					PlayAngry();
					coll.transform.parent.GetComponent<Rocket>().HasBeenPlayed = true;
					GameMemory.GMRockCowSheep++;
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

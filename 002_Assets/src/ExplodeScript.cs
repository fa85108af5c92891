/*
 * Produces an explosion: it shakes the camera, spawns particles, makes cows within Radius react,
 * and pushes every rigidbody in range.
 */
using UnityEngine;

public class ExplodeScript : MonoBehaviour
{
	public GameObject ExplosionParticles;
	public float Radius = 6f;
	public float Force = 30f;
	public float UpwardsForce = 1f;

	public void EXPLODE()
	{
		CameraControl.Shake = true;
		Instantiate(ExplosionParticles, transform.position, Quaternion.identity);
		foreach (Collider coll in Physics.OverlapSphere(transform.position, Radius))
		{
			// Colliders under the same root as this object are skipped, so the explosion does not
			// hit its own source.
			if (coll.transform.root == transform.root)
			{
				continue;
			}
			if (coll.tag.Equals("Cow"))
			{
				// Only the first script found, checked in this order, reacts for each cow-tagged
				// collider.
				if (coll.GetComponent<Bomb>() != null)
				{
					coll.GetComponent<Bomb>().BomBBomb();
				}
				else if (coll.GetComponent<Rocket>() != null)
				{
					coll.GetComponent<Rocket>().BombFly();
				}
				else if (coll.GetComponent<RocketCowHolder>() != null)
				{
					coll.GetComponent<RocketCowHolder>().RCS.BombFly();
				}
				else if (coll.GetComponent<CowAnimation>() != null)
				{
					coll.GetComponent<CowAnimation>().BomB();
				}
				else if (coll.GetComponent<CashCowHolder>() != null)
				{
					coll.GetComponent<CashCowHolder>().CCH.BomB();
				}
			}
			// The push applies to any body in range, cow or not, as an impulse that lifts by
			// UpwardsForce.
			if (coll.rigidbody != null)
			{
				coll.rigidbody.AddExplosionForce(Force, transform.position, Radius, UpwardsForce, ForceMode.Impulse);
			}
		}
	}
}

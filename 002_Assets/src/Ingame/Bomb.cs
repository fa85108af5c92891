/*
 * Explodes a cow held in a crate. A triggering collision, or a call from a neighbouring blast,
 * updates the shared GameMemory counters, removes the crate's own collider and rigidbody, frees
 * the child cow with an upward pop, and pushes every body in a sphere. Cows caught in the sphere
 * are set off through whichever handler they carry, so bombs chain into each other. The blown flag
 * limits each bomb to one explosion until ResetTheBomb re-arms it and restores the cow's local
 * pose saved in Start. Blast strength grows with DUL when it is nonzero, otherwise with the global
 * explosion upgrade level.
 */
using System;
using UnityEngine;

public class Bomb : MonoBehaviour
{

	/// <summary>
	/// Local pose of Cow, captured in Start and restored by ResetTheBomb after the blast has moved
	/// it.
	/// </summary>
	private Vector3 CowPos;
	private Vector3 CowRot;
	private Vector3 GPVEC3;
	public GameObject BoomSmoke;

	public GameObject Cow;
	public GameObject Crate;
	/// <summary>
	/// Base blast radius; the search adds 0.3 per upgrade level, e.g. level 5 gives 6 + 1.5 = 7.5.
	/// </summary>
	public float Radius = 6F;
	public float Force = 30F;
	public float UpwardsForce = 1F;
	/// <summary>
	/// Set when the bomb explodes, so neither entry point fires again until ResetTheBomb clears it.
	/// </summary>
	private bool blown;
	/// <summary>
	/// Becomes true after the first collision during play, so the speed-based trigger ignores that
	/// first contact.
	/// </summary>
	private bool firsthit;
	public GameObject OwnShadow;
	public GameObject ChildShadow;
	public AudioSource CowBang;
	/// <summary>
	/// When nonzero, replaces the global explosion upgrade level in the force and radius of the
	/// push on other bodies.
	/// </summary>
	public int DUL;



	void Start()
	{
		this.CowPos = this.Cow.transform.localPosition;
		this.CowRot = this.Cow.transform.localEulerAngles;
	}

	/// <summary>
	/// Explodes in response to another blast, without the collision checks, and adds a Rigidbody to
	/// Cow only if it has none.
	/// </summary>
	public void BomBBomb()
	{
		if (!this.blown)
		{
			CameraControl.Shake = true;
			this.OwnShadow.SetActive(false);
			GameMemory.GMBombCow++;
			GameMemory.GMCowsShot++;
			GameMemory.CowsSinceRunStart++;
      GameMemory.GMCow1Run++;
      GameMemory.GMBombCow1Run++;
      this.ChildShadow.SetActive(true);
			this.CowBang.Play();
			this.blown = true;
			// Disabling the crate collider and removing its rigidbody lets Cow's collider and body
			// take over the physics.
			base.GetComponent<BoxCollider>().enabled = false;
			UnityEngine.Object.Destroy(base.gameObject.rigidbody);
			UnityEngine.Object.Instantiate(this.BoomSmoke, base.transform.position + Vector3.up * 1.5F, Quaternion.identity);
			this.Cow.GetComponent<BoxCollider>().enabled = true;
			if (this.Cow.rigidbody == null)
			{
				this.Cow.AddComponent<Rigidbody>();
			}
			// Enlarged by 1.2; ResetTheBomb divides this back out only when blown is set.
			this.Cow.transform.localScale = this.Cow.transform.localScale * 1.2F;
			// The search radius always uses the global upgrade level, even when DUL is set; e.g.
			// Radius 6 at level 4 searches 7.2.
			Collider[] hitColliders = Physics.OverlapSphere(base.transform.position, this.Radius + 0.3F * GameMemory.ExplosionCowUpgradeLevel);
			for (int i = 0; i < hitColliders.Length; i++)
			{
				Collider collider = hitColliders[i];
				// Each Cow-tagged collider is set off through the first handler it has; because
				// blown is set before this search, a bomb reached again does nothing.
				if (collider.tag.Equals("Cow"))
				{
					if (collider.GetComponent<RocketCowHolder>() != null)
					{
						collider.GetComponent<RocketCowHolder>().RCS.BombFly();
					}
					else if (collider.GetComponent<Bomb>() != null)
					{
						collider.GetComponent<Bomb>().BomBBomb();
					}
					else if (collider.GetComponent<CowAnimation>() != null)
					{
						collider.GetComponent<CowAnimation>().BomB();
					}
					else if (collider.GetComponent<CashCowHolder>() != null)
					{
						collider.GetComponent<CashCowHolder>().CCH.BomB();
					}
					else if (collider.GetComponent<CowBallDetect>() != null)
					{
						collider.GetComponent<CowBallDetect>().HitByBall = true;
					}
					else if (collider.GetComponent<PiggyBank>() != null)
					{
						collider.GetComponent<PiggyBank>().BomB();
					}
				}
				if (collider.rigidbody != null)
				{
					// The freed cow gets a random tilt of up to 20 degrees on two axes and an
					// upward velocity change of 20, instead of the explosion push.
					if (collider.gameObject == this.Cow)
					{
						collider.gameObject.transform.localEulerAngles = new Vector3(UnityEngine.Random.Range(-20F, 20F), 0F, UnityEngine.Random.Range(-20F, 20F));
						collider.rigidbody.AddForce(collider.transform.up * 20F, ForceMode.VelocityChange);
					}
					else if (this.DUL == 0)
					{
						// The blast origin sits half the box depth ahead of the bomb along its
						// forward axis; the force is 30 + 2 per level, e.g. 40 at level 5.
						collider.rigidbody.AddExplosionForce(this.Force + 2F * GameMemory.ExplosionCowUpgradeLevel, base.transform.position + base.transform.forward * (base.GetComponent<BoxCollider>().size.z / 2F), this.Radius + 0.3F * GameMemory.ExplosionCowUpgradeLevel, this.UpwardsForce, ForceMode.Impulse);
					}
					else
					{
						collider.rigidbody.AddExplosionForce(this.Force + 2F * this.DUL, base.transform.position + base.transform.forward * (base.GetComponent<BoxCollider>().size.z / 2F), this.Radius + 0.3F * this.DUL, this.UpwardsForce, ForceMode.Impulse);
					}
				}
				// Crate is hidden unless this object is named Cube.
				if (!base.name.Equals("Cube"))
				{
                    this.Crate.SetActive(false);
                }
            }
		}
	}

	/// <summary>
	/// Explodes in three cases: a hit with a relative speed above 2 (squared above 4) after the
	/// first contact during play; a Cow contact during play; or a Proj contact whenever the floor
	/// is not moving.
	/// </summary>
	private void OnCollisionEnter(Collision coll)
	{
		if (this.firsthit && Placement.LevelPlaying && !Placement.FloorMoving && !this.blown && coll.relativeVelocity.sqrMagnitude > 4F || (Placement.LevelPlaying && !Placement.FloorMoving && !this.blown && coll.transform.tag.Equals("Cow")) || (!Placement.FloorMoving && !this.blown && coll.transform.tag.Equals("Proj")))
		{
			CameraControl.Shake = true;
			this.CowBang.Play();
			this.OwnShadow.SetActive(false);
			GameMemory.GMBombCow++;
			GameMemory.CowsSinceRunStart++;
			GameMemory.GMCowsShot++;
      GameMemory.GMCow1Run++;
      GameMemory.GMBombCow1Run++;
      this.ChildShadow.SetActive(true);
			this.blown = true;
			base.GetComponent<BoxCollider>().enabled = false;
			UnityEngine.Object.Destroy(base.gameObject.rigidbody);
			this.Cow.GetComponent<BoxCollider>().enabled = true;
			this.Cow.AddComponent<Rigidbody>();
			this.Cow.transform.localScale = this.Cow.transform.localScale * 1.2F;
			UnityEngine.Object.Instantiate(this.BoomSmoke, base.transform.position + Vector3.up * 1.5F, Quaternion.identity);
			Collider[] hitColliders = Physics.OverlapSphere(base.transform.position, this.Radius + 0.3F * GameMemory.ExplosionCowUpgradeLevel);
			for (int i = 0; i < hitColliders.Length; i++)
			{
				Collider collider = hitColliders[i];
				if (collider.tag.Equals("Cow"))
				{
					if (collider.GetComponent<Rocket>() != null)
					{
						collider.GetComponent<Rocket>().BombFly();
					}
					else if (collider.GetComponent<Bomb>() != null)
					{
						collider.GetComponent<Bomb>().BomBBomb();
					}
					else if (collider.GetComponent<CowBallDetect>() != null)
					{
						collider.GetComponent<CowBallDetect>().HitByBall = true;
					}
					else if (collider.GetComponent<CowAnimation>() != null)
					{
						collider.GetComponent<CowAnimation>().BomB();
					}
					else if (collider.GetComponent<CashCowHolder>() != null)
					{
						collider.GetComponent<CashCowHolder>().CCH.BomB();
					}
					// This check stands outside the else-if chain, so a RocketCowHolder collider
					// gets BombFly even if an earlier handler matched.
					if (collider.GetComponent<RocketCowHolder>() != null)
					{
						collider.GetComponent<RocketCowHolder>().RCS.BombFly();
					}
				}
				if (collider.rigidbody != null)
				{
					if (collider.gameObject == this.Cow)
					{
						collider.gameObject.transform.localEulerAngles = new Vector3(UnityEngine.Random.Range(-20F, 20F), 0F, UnityEngine.Random.Range(-20F, 20F));
						collider.rigidbody.AddForce(collider.transform.up * 20F, ForceMode.VelocityChange);
					}
					else if (this.DUL == 0)
					{
						collider.rigidbody.AddExplosionForce(this.Force + 2F * GameMemory.ExplosionCowUpgradeLevel, base.transform.position + base.transform.forward * (base.GetComponent<BoxCollider>().size.z / 2F), this.Radius + 0.3F * GameMemory.ExplosionCowUpgradeLevel, this.UpwardsForce, ForceMode.Impulse);
					}
					else
					{
						collider.rigidbody.AddExplosionForce(this.Force + 2F * this.DUL, base.transform.position + base.transform.forward * (base.GetComponent<BoxCollider>().size.z / 2F), this.Radius + 0.3F * this.DUL, this.UpwardsForce, ForceMode.Impulse);
					}
				}
			}
            // On this path Crate is hidden once, whatever the object's name.
            this.Crate.SetActive(false);
        }
		// Arming happens after the checks above, so the first collision during play can never
		// detonate by speed alone.
		if (Placement.LevelPlaying && !this.firsthit)
		{
			this.firsthit = true;
		}
	}
	/// <summary>
	/// Restores the unexploded state: the crate is active with a kinematic body, the shadows are
	/// swapped back, Cow's collider is off with its body removed, and its saved pose is reapplied.
	/// </summary>
	public void ResetTheBomb()
	{
		this.ChildShadow.SetActive(false);
		this.OwnShadow.SetActive(true);
		base.gameObject.SetActive(true);
		base.GetComponent<BoxCollider>().enabled = true;
		if (base.gameObject.rigidbody == null)
		{
			base.gameObject.AddComponent<Rigidbody>();
		}
		base.rigidbody.isKinematic = true;
		// Undoing the 1.2 enlargement only when it was applied keeps repeated resets from
		// shrinking the cow.
		if (this.blown)
		{
			this.Cow.transform.localScale = this.Cow.transform.localScale / 1.2F;
		}
		this.Cow.GetComponent<BoxCollider>().enabled = false;
		UnityEngine.Object.Destroy(this.Cow.rigidbody);
		this.Cow.transform.localPosition = this.CowPos;
		this.Cow.transform.localEulerAngles = this.CowRot;
		this.Crate.SetActive(true);
		this.blown = false;
	}
}

/*
 * Spawns the star prefab at this object's position and launches it at a target: either a spawner's
 * cow, or a goalCubeD's box collider center, which takes priority. The cow aim point is a field,
 * so it persists between calls.
 */
using UnityEngine;

public class NinjaStarPerk : MonoBehaviour 
{
	public GameObject NinjaStarToThrow;
	public NinjaStar SentNinjaStar;
	Vector3 FlyThisWay;
	Vector3 FlyToThisPoint;

	public void ThrowNinjaStar(GameObject TargetToHit)
	{
		if (TargetToHit.GetComponent<CowSpawner>() != null)
		{
			if (TargetToHit.GetComponent<CowSpawner>().ThisCow == CowSpawner.CowType.RocketCow || TargetToHit.GetComponent<CowSpawner>().ThisCow == CowSpawner.CowType.BombCow)
			{
				// Rocket and bomb cows are aimed one unit higher.
				FlyToThisPoint = TargetToHit.GetComponent<CowSpawner>().Cow.transform.position + new Vector3(0,1,0);
			}
			else
			{
				FlyToThisPoint = TargetToHit.GetComponent<CowSpawner>().Cow.transform.position;
			}
		}

		GameObject StarThrown = (GameObject)Instantiate(NinjaStarToThrow, transform.position, Quaternion.identity);

		if (TargetToHit.GetComponent<goalCubeD>() != null)
		{
			FlyThisWay = TargetToHit.GetComponent<BoxCollider>().bounds.center - StarThrown.transform.position;
		}
		else
		{
			FlyThisWay = FlyToThisPoint - StarThrown.transform.position;
		}

		FlyThisWay.Normalize();

		if (TargetToHit.GetComponent<goalCubeD>() != null)
		{
			StarThrown.transform.LookAt(TargetToHit.GetComponent<BoxCollider>().bounds.center);
		}
		else
		{
			StarThrown.transform.LookAt(FlyToThisPoint);
		}
		
		// VelocityChange ignores mass, so the unit direction times 15 gives the star a speed of
		// 15.
		StarThrown.rigidbody.AddForce(FlyThisWay * 15, ForceMode.VelocityChange);
	}
}

/*
 * Handles a gold-paying cow being hit. A hard enough collision, a Cow or Proj contact, or a BomB
 * call from a blast awards gold, updates the GameMemory counters, reports the gain to analytics,
 * shows a floating number and spawns a particle effect. It then hides the parent object, sets
 * ImHit so that later hits pay nothing, and makes the body non-kinematic so an impulse can knock
 * it loose.
 */
using System;
using UnityEngine;
public class CowAnimation : MonoBehaviour
{
	public GameObject ParticleToSpawn;
	public float timerWait = 0.5F;
	public float TimeWaitMin = 1f;
	public float TimeWaitMax = 5f;
	/// <summary>
	/// Set after the first payout; every trigger path checks it, so each cow pays once.
	/// </summary>
	public bool ImHit;
	public bool hitted;
	public bool ressed;
	public bool isDead;
	/// <summary>
	/// Becomes true after the first collision during play, which keeps the first contact from
	/// counting as a speed hit.
	/// </summary>
	private bool firsthit;

	private void OnCollisionEnter(Collision coll)
	{
		// The impulse is captured before any checks: 75% of the relative velocity, applied at the
		// first contact point once the cow is knocked loose.
		Vector3 impulse = coll.relativeVelocity * 0.75F;
		// The speed test (sqrMagnitude above 4, so a speed above 2) applies only during play after
		// the first collision; Cow and Proj contacts pass at any speed.
		if (Placement.LevelPlaying && this.firsthit && (coll.relativeVelocity.sqrMagnitude > 4F && !this.ImHit) || (coll.transform.tag.Equals("Cow") && !this.ImHit || (!this.ImHit && coll.transform.tag.Equals("Proj"))))
		{
			// Second gate: play is running with no reset and a still floor, or the hit comes from
			// Proj while the floor is still.
			if ((Placement.LevelPlaying && !Placement.Resetting && !Placement.FloorMoving) || (coll.transform.tag.Equals("Proj") && !Placement.FloorMoving))
			{
				GameMemory.CowsSinceRunStart++;
				GameMemory.GMCowsShot++;
				GameMemory.GMDefCow++;
        GameMemory.GMDefCow1Run++;
        GameMemory.GMCow1Run++;
        Vector3 contactPoint = coll.contacts[0].point;
				// The Fluffy choice adds 2 to the payout. With, e.g., SCowGoldStart 5,
				// SCowGoldPerLevel 3 and level 2, GetCoin receives 13, while the report and the
				// popup show 13 times GoldDoubleBought.
				if (GameMemory.WhichSheep.Equals("Fluffy"))
				{
					GameMemory.GetCoin(2 + Prices.SCowGoldStart + Prices.SCowGoldPerLevel * GameMemory.CashCowUpgradeLevel);
          // Playscape Report
          Playscape.Analytics.Report.Instance.ReportWalletOperation(Playscape.Analytics.Report.WalletOperation.Gain
            , "Gold Gain"
            , "none"
            , (2f + Prices.SCowGoldStart + Prices.SCowGoldPerLevel * (float)GameMemory.CashCowUpgradeLevel) * (float)GameMemory.GoldDoubleBought
            , "Gold Coins"
            , "Cow"
            , "none"
            , "0"
            , "Gold Coins"
            , Playscape.Analytics.Report.WalletResult.Success
            , string.Empty);
					PopUpNumberSystem.GoldNumber(base.transform.position + new Vector3(0f, 1.5f, 0f), (2 + Prices.SCowGoldStart + Prices.SCowGoldPerLevel * GameMemory.CashCowUpgradeLevel) * GameMemory.GoldDoubleBought);
				}
				else
				{
          GameMemory.GetCoin(Prices.SCowGoldStart + Prices.SCowGoldPerLevel * GameMemory.CashCowUpgradeLevel);
          // Playscape Report
          Playscape.Analytics.Report.Instance.ReportWalletOperation(Playscape.Analytics.Report.WalletOperation.Gain
            , "Gold Gain"
            , "none"
            , (Prices.SCowGoldStart + Prices.SCowGoldPerLevel * (float)GameMemory.CashCowUpgradeLevel) * (float)GameMemory.GoldDoubleBought
            , "Gold Coins"
            , "Cow"
            , "none"
            , "0"
            , "Gold Coins"
            , Playscape.Analytics.Report.WalletResult.Success
            , string.Empty);
					PopUpNumberSystem.GoldNumber(base.transform.position + new Vector3(0f, 1.5f, 0f), (Prices.SCowGoldStart + Prices.SCowGoldPerLevel * GameMemory.CashCowUpgradeLevel) * GameMemory.GoldDoubleBought);
				}
				UnityEngine.Object.Instantiate(this.ParticleToSpawn, base.transform.position, Quaternion.Euler(new Vector3(270F, 0F, 0F)));
				base.transform.parent.gameObject.SetActive(false);
				this.ImHit = true;
				// Turning kinematic off lets the impulse move the cow.
				base.rigidbody.isKinematic = false;
				base.rigidbody.AddForceAtPosition(impulse, contactPoint, ForceMode.Impulse);
			}
		}
		if (Placement.LevelPlaying && !this.firsthit)
		{
			this.firsthit = true;
		}
	}

	/// <summary>
	/// Blast entry point, called from Bomb directly or through CashCowHolder. It pays out like a
	/// collision but skips every level-state check, and it pushes 5 units along the cow's forward
	/// axis rather than at a contact point.
	/// </summary>
	public void BomB()
	{
		if (!this.ImHit)
		{
			GameMemory.CowsSinceRunStart++;
			GameMemory.GMCowsShot++;
      GameMemory.GMDefCow++;
      GameMemory.GMDefCow1Run++;
      GameMemory.GMCow1Run++;
      if (GameMemory.WhichSheep.Equals("Fluffy"))
			{
				GameMemory.GetCoin(2 + Prices.SCowGoldStart + Prices.SCowGoldPerLevel * GameMemory.CashCowUpgradeLevel);
        // Playscape Report
        Playscape.Analytics.Report.Instance.ReportWalletOperation(Playscape.Analytics.Report.WalletOperation.Gain
          , "Gold Gain"
          , "none"
          , (2f + Prices.SCowGoldStart + Prices.SCowGoldPerLevel * (float)GameMemory.CashCowUpgradeLevel) * (float)GameMemory.GoldDoubleBought
          , "Gold Coins"
          , "Cow"
          , "none"
          , "0"
          , "Gold Coins"
          , Playscape.Analytics.Report.WalletResult.Success
          , string.Empty);
				PopUpNumberSystem.GoldNumber(base.transform.position + new Vector3(0f, 1.5f, 0f), (2 + Prices.SCowGoldStart + Prices.SCowGoldPerLevel * GameMemory.CashCowUpgradeLevel) * GameMemory.GoldDoubleBought);
			}
			else
			{
				GameMemory.GetCoin(Prices.SCowGoldStart + Prices.SCowGoldPerLevel * GameMemory.CashCowUpgradeLevel);
        // Playscape Report
        Playscape.Analytics.Report.Instance.ReportWalletOperation(Playscape.Analytics.Report.WalletOperation.Gain
          , "Gold Gain"
          , "none"
          , (Prices.SCowGoldStart + Prices.SCowGoldPerLevel * (float)GameMemory.CashCowUpgradeLevel) * (float)GameMemory.GoldDoubleBought
          , "Gold Coins"
          , "Cow"
          , "none"
          , "0"
          , "Gold Coins"
          , Playscape.Analytics.Report.WalletResult.Success
          , string.Empty);
        PopUpNumberSystem.GoldNumber(base.transform.position + new Vector3(0f, 1.5f, 0f), (Prices.SCowGoldStart + Prices.SCowGoldPerLevel * GameMemory.CashCowUpgradeLevel) * GameMemory.GoldDoubleBought);
			}
			UnityEngine.Object.Instantiate(this.ParticleToSpawn, base.transform.position, Quaternion.Euler(new Vector3(270F, 0F, 0F)));
			base.transform.parent.gameObject.SetActive(false);
			this.ImHit = true;
			base.rigidbody.isKinematic = false;
			base.rigidbody.AddForce(base.transform.forward * 5F, ForceMode.Impulse);
		}
	}
}

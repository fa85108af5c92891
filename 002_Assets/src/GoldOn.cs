/*
 * Pays out a cash cow's gold once GoldBlown is set. The amount is the start value plus the
 * per-level value times the upgrade level; for example, 10 + 5 × 2 = 20. The popup shows that
 * amount times GoldDoubleBought.
 */
using UnityEngine;

public class GoldOn : MonoBehaviour
{
	public bool GoldBlown;

	public void blowG()
	{
		GoldBlown = true;
		int gold = Prices.SCowGoldStart + Prices.SCowGoldPerLevel * GameMemory.CashCowUpgradeLevel;
		GameMemory.GetCoin(gold);
		PopUpNumberSystem.GoldNumber(transform.position + new Vector3(0f, 1.5f, 0f), gold * GameMemory.GoldDoubleBought);
	}
}

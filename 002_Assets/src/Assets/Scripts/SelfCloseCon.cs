/*
 * CloseSelf clears the purchase wait flag, re-enables the end-timer countdown and stops the menu's
 * purchase timer.
 */
using UnityEngine;

public class SelfCloseCon : MonoBehaviour
{
	public GUIMaster MasterMenu;

	private void OnEnable()
	{
	}

	private void CloseSelf()
	{
		AndroidBuy.Await = false;
		if (!EndTimerNormal.CanCountDown)
		{
			EndTimerNormal.CanCountDown = true;
		}
		MasterMenu.StopPurchaseTimer();
	}
}

/*
 * Data-only component exposing a currency-formatted string, several integer amounts, a
 * ButtonDownMessage reference and a method-name string; Awake does nothing.
 */
using UnityEngine;

public class DownLoadBuyable : MonoBehaviour {
	public string SkuAdd;
	public string SkuTemp = "7.00kr";
	public int GCAmount = 0;
	public int amount = 5;
	public int PSAmount = 5;
	public int ZMAmount = 5;
	public int ACAmount = 5;
	public ButtonDownMessage BDM;
	public string FuncName = "BoughtDeal";
	// Use this for initialization
	void Awake(){
		
	}
}

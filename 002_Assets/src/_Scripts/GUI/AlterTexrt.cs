/*
 * Declares a UILabel reference ULC and a private integer CalcCost that starts at zero.
 */
using UnityEngine;

public class AlterTexrt : MonoBehaviour {
	
	
	int CalcCost=0;
	
	public UILabel ULC;
	
	
	void CalcCostL()
	{
	}

}

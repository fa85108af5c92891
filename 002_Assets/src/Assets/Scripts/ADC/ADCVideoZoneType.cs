/*
 * Three zone kinds as plain enum values carrying no data.
 */
using UnityEngine;

public enum ADCVideoZoneType
{
	/// <summary>
	/// None comes first, so it is the default for unassigned fields of this type.
	/// </summary>
	None,Interstitial,V4VC
}

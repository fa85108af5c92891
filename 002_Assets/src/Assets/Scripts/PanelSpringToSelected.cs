/*
 * Springs the panel to SpringToThisPos by setting the SpringPanel target and enabling it.
 */
using UnityEngine;

public class PanelSpringToSelected : MonoBehaviour
{
	public Vector3 SpringToThisPos;

	private void ClickedItem()
	{
		Debug.Log("H");
		GetComponent<SpringPanel>().target = SpringToThisPos;
		GetComponent<SpringPanel>().enabled = true;
	}
}

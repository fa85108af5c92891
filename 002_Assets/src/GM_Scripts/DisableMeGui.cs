/*
 * DisableMe activates SomethingElseToActivate, if one is assigned, and then deactivates this
 * GameObject.
 */
using UnityEngine;

public class DisableMeGui : MonoBehaviour 
{
	
	
	public GameObject SomethingElseToActivate;
	
	public void DisableMe()
	{ 
		if(SomethingElseToActivate!=null)
		{
			SomethingElseToActivate.SetActive(true);
		}
		
		transform.gameObject.SetActive(false);
	}
}

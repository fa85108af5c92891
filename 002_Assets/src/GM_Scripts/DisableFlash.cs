/*
 * Provides a public method that deactivates this component's GameObject.
 */
using UnityEngine;

public class DisableFlash : MonoBehaviour 
{
	

    public void DisableSelf()
	{ 
		transform.gameObject.SetActive(false);	
	}
}

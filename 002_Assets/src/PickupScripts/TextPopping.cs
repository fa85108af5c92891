/*
 * Deactivates itself three seconds after StartTimer, first moving to (-100,-100,-100).
 */
using UnityEngine;

public class TextPopping : MonoBehaviour {

	public void StartTimer(){
		Invoke("SelfDes",3.0f);
	}

	public void SelfDes(){
		this.transform.position = new Vector3(-100,-100,-100);
		this.gameObject.SetActive(false);
	}
}

/*
 * Holds only an empty Awake, so this component has no runtime effect.
 */
using UnityEngine;

public class InitFacebook : MonoBehaviour {

	void Awake()
	{
	}
	
}

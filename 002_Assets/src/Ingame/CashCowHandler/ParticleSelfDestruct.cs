/*
 * Plays its particle system and audio on creation, then destroys its object 1.36 seconds later.
 */
using UnityEngine;

public class ParticleSelfDestruct : MonoBehaviour {
	public float volume;
	// Use this for initialization
	void Awake () {
        
		particleSystem.Play ();
		GetComponent<AudioSource> ().Play ();
		Invoke ("Pew", 1.36F);
	}
	void Pew(){
		Destroy(this.gameObject);
	}
}

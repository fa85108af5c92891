/*
 * Plays three particle systems 1–4 seconds after being enabled, then again every 60–119 seconds;
 * integer Random.Range excludes its maximum.
 */
using UnityEngine;

public class CannonConfetti : MonoBehaviour {
    public ParticleSystem PS;
    public ParticleSystem PS2;
    public ParticleSystem PS3;
	// Use this for initialization
	void OnEnable () {
        Invoke("Shoot", UnityEngine.Random.Range(1, 5));
	}

    void Shoot()
    {
        PS.Play();
        PS2.Play();
        PS3.Play();
        Invoke("Shoot", UnityEngine.Random.Range(60, 120));
    }
}

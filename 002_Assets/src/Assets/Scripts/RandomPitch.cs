/*
 * Plays the assigned AudioSource each time the object is enabled, at a pitch chosen at random
 * within 0.05 of 1.
 */
using UnityEngine;

public class RandomPitch : MonoBehaviour
	{
	public AudioSource ADS;
	float t = 1.0f;
	
	void OnEnable ()
		{
		ADS.pitch = t + Random.Range(-0.05f,0.05f);
		ADS.Play();
		}
	}

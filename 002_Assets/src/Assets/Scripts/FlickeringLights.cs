/*
 * Flickers the attached light by sampling Perlin noise along time each frame.
 */
using System;
using UnityEngine;

public class FlickeringLights : MonoBehaviour {
	
	private float random;
	public float minIntensity = 0.25f;
	public float maxIntensity = 0.5f;
	
	void Start(){
		// Gives each instance its own noise row, so separate lights flicker out of sync.
		random = UnityEngine.Random.Range(0.0f, 0.5f);
	}
	
	void Update() {
		float noise = Mathf.PerlinNoise(random, Time.time);
		light.intensity = Mathf.Lerp(minIntensity, maxIntensity, noise);
	}
}

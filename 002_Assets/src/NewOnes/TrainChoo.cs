/*
 * Plays ChooSource at random delays between RandomStart and RandomEnd seconds, only while ingame;
 * each PlayChoo schedules the next.
 */
using UnityEngine;

public class TrainChoo : MonoBehaviour {

	public AudioClip Choo;
	public AudioSource ChooSource;

	public float RandomStart;
	public float RandomEnd;


	// Use this for initialization
	void Start () {
		Invoke ("PlayChoo",Random.Range(RandomStart,RandomEnd));
	}
	
	void PlayChoo () {
		if(GUIMaster.CurrentlyIngame)
		ChooSource.Play();
		Invoke ("PlayChoo",Random.Range(RandomStart,RandomEnd));
	}
}

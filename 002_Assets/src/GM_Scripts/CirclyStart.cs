/*
 * Awake starts a loop that turns RotObj by -30 degrees around Z about every 0.06 seconds, making a
 * ticking spinner, and activates InitObj.
 */
using UnityEngine;
using System.Collections;

public class CirclyStart : MonoBehaviour 
{
	
	float	RotRot;
	
	public GameObject RotObj;
	public GameObject InitObj;
	
	void Awake()
	{
		StartCoroutine("Circly");
		InitObj.SetActive(true);
	}
	
	IEnumerator Circly()
	{
		// RotRot is reset after each step, so it never reaches 1 and the loop keeps running.
		while(RotRot<1.0f)
		{
			if(RotRot>=0.06f)
			{
				
				RotObj.transform.Rotate(new Vector3(0,0,-30));
				
				
				
				RotRot=0.0f;
			}
			else
			RotRot+=Time.deltaTime;
			
			
			yield return RotRot;
		}
	}
}

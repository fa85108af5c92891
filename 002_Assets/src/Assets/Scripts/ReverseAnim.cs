/*
 * At Start, sets the default clip of each of the first four Animation components to a speed of -1,
 * so that each clip plays backwards.
 */
using UnityEngine;

public class ReverseAnim : MonoBehaviour
	{
	public Animation[] Anims;
	
	void Start ()
		{
		Anims[0][Anims[0].clip.name].speed = -1.0f;
		Anims[1][Anims[1].clip.name].speed = -1.0f;
		Anims[2][Anims[2].clip.name].speed = -1.0f;
		Anims[3][Anims[3].clip.name].speed = -1.0f;
		}
	
	
	void Update ()
		{	
		}
	}

/*
 * Steps a 2×2 texture atlas on each hit from a "Proj"-tagged object: three lives give offsets
 * (0.5,0), then (0,0.5), then (0.5,0.5), and later hits stay there.
 */
using UnityEngine;

public class CowTile : MonoBehaviour {

	int life = 3;
	Vector2[] CowVector2 = new Vector2[]{new Vector2(0.5f,0.5f),new Vector2(0,0.5f),new Vector2(0.5f,0),new Vector2(0,0)}; //easy way of controlling texture
	void OnCollisionEnter (Collision coll){

		if(coll.collider.tag.Equals("Proj"))
		{
			if(life > 0) life--;
			renderer.material.mainTextureOffset = CowVector2[life];
		}


	}
}

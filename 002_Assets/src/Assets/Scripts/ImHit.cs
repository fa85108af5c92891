/*
 * Sets Placement.FlaggedAsHit when a non-Floor collider from another parent enters.
 */
using UnityEngine;

public class ImHit : MonoBehaviour {

	void OnTriggerEnter(Collider coll){
		if(coll.transform.parent!=transform.parent){
						if(!coll.tag.Equals("Floor")){
								Placement.FlaggedAsHit=true;
						}
				}
	}
}

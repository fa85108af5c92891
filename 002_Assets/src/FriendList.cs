using UnityEngine;
using System.Collections.Generic;

//Facebook ids of the friends the player has already seen in the friends menu.

public class FriendList : MonoBehaviour {

	public static List<string> ListOfIDs = new List<string>();
}

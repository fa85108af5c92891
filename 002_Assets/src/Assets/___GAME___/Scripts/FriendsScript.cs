/*
 * Keeps a static friend roster shared by the whole program. AddFriend builds a Friend record,
 * including its two UI bar references, appends it to FriendList and puts its ID into IDlist in the
 * same order.
 */
using System.Collections.Generic;
using UnityEngine;

public class Friend 
{
public string Name;
public string ID;
public int Score = 0;
public string FaceIMG;
	
public FriendBar FbarObj;
public FriendBarIG FbarObjIG;
}

public class FriendsScript : MonoBehaviour {
	public static List<Friend> FriendList = new List<Friend>();
	public static List<string> IDlist = new List<string>();
	
	public static void AddFriend(string namestring, string idstring, int scoreint, string FIMG, FriendBar FbarOwn, FriendBarIG FbarIGOwn)
	{
		Friend Fend = new Friend();
		Fend.Name = namestring;
		Fend.ID = idstring;
		Fend.Score = scoreint;
		Fend.FaceIMG = FIMG;
		Fend.FbarObj = FbarOwn;
		Fend.FbarObjIG = FbarIGOwn;
		
		FriendList.Add(Fend);
		IDlist.Add(Fend.ID);
	}
	
	public static string[] CheckFriendsList()
	{
		string[] friendStrings = new string[5] {"n","n","n","n","n"};
		foreach(Friend fds in FriendList)
		{
			// Each pass overwrites the same slots, so the array holds the last friend's fields.
			// Slot 2 is never set and stays "n", and all slots stay "n" when the list is empty.
			friendStrings[0] = fds.Name;
			friendStrings[1] = fds.ID;
			friendStrings[3] = fds.Score.ToString();
			friendStrings[4] = fds.FaceIMG;
		}
		
		return friendStrings;
	}
}

/*
 * Handles Facebook sign-in results. An opened session saves permission as 1 in GameMemory and
 * PlayerPrefs, requests the player's own profile and refreshes the friends menu if it is showing.
 * A failed sign-in saves 0 and also refreshes that menu. The profile answer fills GameMemory with
 * the id, name, optional first name and picture address, saves, and adds the player to
 * FriendsScript's list once.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;

//Facebook answers: the sign-in and the player's own id, name and picture.

public class FBListener : MonoBehaviour {

	public GUIMaster MasterMenu;

	public static bool loginFailed;

	void OnEnable() {
		FacebookManager.sessionOpenedEvent += sessionOpened;
		FacebookManager.loginFailedEvent += loginFailedEvent;
	}

	void OnDisable() {
		FacebookManager.sessionOpenedEvent -= sessionOpened;
		FacebookManager.loginFailedEvent -= loginFailedEvent;
	}

	void sessionOpened() {
		loginFailed = false;
		GameMemory.HasFaceBookAllowed = 1;
		PlayerPrefs.SetInt("HasFaceBookAllowed", 1);
		GetMyInfoAgain();
		FriendsMenuAgain();
	}

	void loginFailedEvent(string error) {
		loginFailed = true;
		GameMemory.HasFaceBookAllowed = 0;
		PlayerPrefs.SetInt("HasFaceBookAllowed", 0);
		FriendsMenuAgain();
	}

	public void GetMyInfoAgain() {
		Facebook.instance.graphRequest("me", HTTPVerb.GET, MyInfo);
	}

	void MyInfo(string error, object result) {
		// On error nothing is stored, and the earlier values remain.
		if (error != null) {
			return;
		}
		Dictionary<string, object> Me = result as Dictionary<string, object>;
		GameMemory.MEID = Me["id"].ToString();
		GameMemory.MENAME = Me["name"].ToString();
		// Only first_name is optional; id and name are read directly.
		if (Me.ContainsKey("first_name")) {
			GameMemory.Firstname = Me["first_name"].ToString();
		}
		GameMemory.MePICLink = "http://graph.facebook.com/" + GameMemory.MEID + "/picture";
		GameMemory.SaveTheGame();

		// The IDlist check stops repeated sign-ins from adding the player more than once.
		if (!FriendsScript.IDlist.Contains(GameMemory.MEID)) {
			FriendsScript.AddFriend(GameMemory.MENAME, GameMemory.MEID, GameMemory.BestScore, GameMemory.MePICLink, null, null);
		}
	}

	void FriendsMenuAgain() {
		// Acts only while the friends panel is active: its entry is removed from ListOfMenusOpened
		// and the menu is opened again, so it shows the new sign-in state.
		if (MasterMenu != null && MasterMenu.FriendsPanel.activeSelf) {
			MasterMenu.ListOfMenusOpened.Remove(GUIMaster.Menus.Friends);
			MasterMenu.MenuOpen(GUIMaster.Menus.Friends);
		}
	}
}

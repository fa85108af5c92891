/*
 * A Proj hit unlocks the squirrel achievement through Play Game Services when the player is signed
 * in. Otherwise it appends the ID once to a comma-separated PlayerPrefs list and sets
 * ReadAchievementsOnce to 0.
 */
using UnityEngine;
using Prime31;

public class SquirrelHunt : MonoBehaviour 
{

	void OnCollisionEnter(Collision coll)
	{
		if(coll.collider.tag.Equals("Proj"))
		{
			if(GameMemory.AndroidIsSignedIn==1)
			{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_SQUIRREL_ID", true);
			}
			else if(!PlayerPrefs.GetString("AndAchiementList").Contains("ACHIEVEMENT_SQUIRREL_ID,"))
			{
				PlayerPrefs.SetInt("ReadAchievementsOnce", 0);
				PlayerPrefs.SetString("AndAchiementList", PlayerPrefs.GetString("AndAchiementList")+"ACHIEVEMENT_SQUIRREL_ID,");
			}
		}
	}
}

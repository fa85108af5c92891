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
			
				PlayerPrefs.SetString("AndAchiementList", PlayerPrefs.GetString("AndAchiementList")+"ACHIEVEMENT_SQUIRREL_ID,");
		}
	}
}

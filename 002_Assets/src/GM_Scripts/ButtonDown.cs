/*
 * Swaps the UISprite's sprite name while pressed: SpriteToChangeWith on press down, OrigSprite on
 * release.
 */
using UnityEngine;

public class ButtonDown : MonoBehaviour 
{
public UISprite OwnSprite;
public string OrigSprite;
public string SpriteToChangeWith;

	void OnPress(bool isDown)
	{
        if (isDown)
		{
			OwnSprite.spriteName=SpriteToChangeWith;
		}
		else
		{
			OwnSprite.spriteName=OrigSprite;	
		}
		
	}

}

/*
 * A press fires once through Mov and shows the pressed sprite. The static SafetyOn flag then
 * blocks further shots from any instance until a release clears it.
 */
using UnityEngine;

public class ShootRelease : MonoBehaviour
{
	public static bool SafetyOn;
	public UISprite OwnSprite;
	public string OrigSprite;
	public string SpriteToChangeWith;
	public Movement Mov;

	private void OnPress(bool isDown)
	{
		if (isDown && !SafetyOn)
		{
			SafetyOn = true;
			Mov.Shoot();
			OwnSprite.spriteName = SpriteToChangeWith;
		}
		else if (!isDown)
		{
			SafetyOn = false;
			OwnSprite.spriteName = OrigSprite;
		}
	}
}

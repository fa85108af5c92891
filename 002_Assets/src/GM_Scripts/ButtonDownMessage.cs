/*
 * Gives a UI button press feedback and sends messages. On press and release it plays the first or
 * second tween in TSD.Scales and swaps the sprite name, or tints the color when NoSpriteShifting
 * and ColorShift are set. Unless VisualPressOnly is set, it sends functionName to target when the
 * matching SendMessageWhenOn or SendMessageWhenOff flag is set. With IsOnClick, the click sends
 * the message and optionally a second one, toggles ObjToAD and plays the GUI sound.
 */
using UnityEngine;

public class ButtonDownMessage : MonoBehaviour 
{
	public UISprite OwnSprite;
	public TweenScaleDif	TSD; 
	public string OrigSprite;
	public string SpriteToChangeWith;
	
	public bool	SendMessageWhenOff;
	public bool SendMessageWhenOn;
	
	public bool	IsSliced;
	public bool VisualPressOnly;
	public bool IsOnClick;
	
	public bool NoSpriteShifting;
	public bool	ColorShift;
	public Color32	FromColor;
	public Color32	ToColor;
	
	public bool	 activateObj;
	public bool DeactivateObj;
	public GameObject ObjToAD;
	
	public GameObject target;
	public string functionName;
	
	public bool NoSound;
	
	//additional second function use to activate object and call the parent
	//stuff in right order.
	public bool	TwoFunctions;
	
	public	GameObject	target2;
	public	string		functionName2;
	
	
	/// <summary>
	/// These flags keep repeated down or up events from replaying the same tween; each press event
	/// sets one flag and clears the other, so the down and up tweens alternate.
	/// </summary>
	bool	TSDDown=false;
	bool	TSDUP=false;
	
	
	/// <summary>
	/// Restores the unpressed look on disable, so a button hidden mid-press doesn't come back
	/// showing its pressed sprite or color.
	/// </summary>
	void OnDisable()
	{
		if(!NoSpriteShifting)
		{
			OwnSprite.spriteName=OrigSprite;
		}
		else
		{
			if(ColorShift)
			{
			OwnSprite.color=FromColor;
			}
		}
	}
	
    void OnPress(bool isDown)
	{
        if (isDown)
		{
			if(TSD!=null && !TSDDown)
			{
			TSDDown=true;
			TSDUP=false;
			TSD.Scales[0].ResetToBeginning();
			TSD.Scales[0].enabled=true;
			TSD.Scales[0].Play (true);				
			}
			
			if(!NoSpriteShifting)
			{
			OwnSprite.spriteName=SpriteToChangeWith;
			}
			else
			{
				if(ColorShift)
				{
				OwnSprite.color=ToColor;
				}
			}
			
			if(SendMessageWhenOn && !VisualPressOnly)
			{
				// The target itself is passed as the argument; DontRequireReceiver makes a missing
				// method a silent no-op.
				target.SendMessage(functionName, target, SendMessageOptions.DontRequireReceiver);	
			}
		}
		else
		{
			if(TSD!=null && !TSDUP)
			{
			TSDUP=true;
			TSDDown=false;
			TSD.Scales[1].ResetToBeginning();
			TSD.Scales[1].enabled=true;
			TSD.Scales[1].Play (true);				
			}
			
			if(!NoSpriteShifting)
			{
			OwnSprite.spriteName=OrigSprite;
			}
			else
			{
				if(ColorShift)
				{
				OwnSprite.color=FromColor;
				}
			}
			
			if(SendMessageWhenOff && !VisualPressOnly)
			{
				target.SendMessage(functionName, target, SendMessageOptions.DontRequireReceiver);	
			}
			// Click buttons play their sound in OnClick, so release plays it only for non-click
			// buttons.
			if(!IsOnClick && !NoSound)
			{
				SoundMusic.PlayEffect(SoundMusic.EffectType.GuiUp);
			}
		}
	}
	
	void OnClick()
	{
		if(IsOnClick)
		{
				target.SendMessage(functionName, target, SendMessageOptions.DontRequireReceiver);	
				if(TwoFunctions)
				{
				// Sent after the first message, giving the call order described for TwoFunctions.
				target2.SendMessage(functionName2, target2, SendMessageOptions.DontRequireReceiver);	
				}
			
			// activateObj takes precedence when both flags are set.
			if(activateObj)
			{
				ObjToAD.SetActive(true);
			}
			else if (DeactivateObj)
			{
				ObjToAD.SetActive (false);
			}
			if(!NoSound)
			{
				SoundMusic.PlayEffect(SoundMusic.EffectType.GuiUp);
			}
		}
	}
}

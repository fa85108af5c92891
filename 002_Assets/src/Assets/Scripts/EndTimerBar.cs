/*
 * Drives the end-of-round countdown bar. Once no shots remain, the shared
 * CheckingBlocks.EndGameTimer drains and the sprite width follows it. At zero, if the required
 * percentage was not reached, the tick sound stops and the menu is told the round was lost; in
 * tutorial mode the stage is retried instead.
 */
using UnityEngine;

public class EndTimerBar : MonoBehaviour 
{
	/// <summary>
	/// Static, so other code can pause the drain. Enabling this object again turns the drain back
	/// on.
	/// </summary>
	public static bool CanCountDown = true;
	public GUIMaster MasterMenu;
	
	void OnEnable(){
		CanCountDown = true;
	}
	
	void FixedUpdate()
	{	
		// SetActive(false) does not end this call, so the rest of the step still runs once.
		if(CheckingBlocks.procentage >= CheckingBlocks.ProcentageRequired){
			this.gameObject.SetActive(false);
		}
		if(CheckingBlocks.EndGameTimer <= 0.0f && CheckingBlocks.procentage < CheckingBlocks.ProcentageRequired){
			if(GameMemory.TUTORIALENABLED == 1){
				
				if(Tutorial.SG9k5.activeSelf){
					Tutorial.LOClickAway();
				}
				
				if(!Tutorial.SG9.activeSelf){
					Tutorial.FailLevel();
				}
				
				SoundMusic.StopEffect(SoundMusic.EffectType.TicToc);
				MasterMenu.RetryStage();
			}else if(!Placement.PlayDaily){
				
				if(GameMemory.TUTORIALENABLED == 1){
					Tutorial.SucceedClick();
				}
				TalkingSheep.SendSheepAwayInstantly();
				SoundMusic.StopEffect(SoundMusic.EffectType.TicToc);
				MasterMenu.PlayerLostTheGame();
				
			}else{
				Tutorial.SucceedClick();
				TalkingSheep.SendSheepAwayInstantly();
				SoundMusic.StopEffect(SoundMusic.EffectType.TicToc);
				MasterMenu.PlayerLostTheGameDaily();
			}
		}
		if(!CheckingBlocks.ComboStarted && CanCountDown && Movement.ShotsAvailable <= 0){
			CheckingBlocks.EndGameTimer -= Time.deltaTime;
		}
		if(CheckingBlocks.EndGameTimer > 0){
			// Width is 25.5 per remaining second, truncated: 3.9 gives 99.45, which is drawn as
			// 99.
			this.gameObject.GetComponent<UISprite>().width = (int)(25.5f * CheckingBlocks.EndGameTimer);
		}else{
			this.gameObject.GetComponent<UISprite>().width = 0;
		}
	}
}

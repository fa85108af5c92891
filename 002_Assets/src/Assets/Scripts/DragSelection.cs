/*
 * Maps a dragged selector's horizontal position to one of eleven slots on a PanelSelecedChar
 * panel. Each fixed step, FixedUpdate compares local x with the slot centres in indexes and calls
 * that slot's OnClickW…D method when the drag enters a slot other than the current one. After
 * ReleaseDrag, it also calls the method for the slot the selector rests in. Awake seeds the
 * current slot from GameMemory.LastCharUsed, and the arrow handlers step the selection using
 * PanelSelecedChar.CurCharSelected.
 */
using UnityEngine;

public class DragSelection : MonoBehaviour {
	
	/// <summary>
	/// Local x centres of the slots. FixedUpdate reads entries 0 through 10, so every check needs
	/// at least eleven entries to run without an index error.
	/// </summary>
	public float[] indexes;
	/// <summary>
	/// Slot last chosen by dragging. In the first pass a slot fires only when the drag reaches a
	/// slot different from this one.
	/// </summary>
	int currentChar = 0;
	public PanelSelecedChar PST;
	
	/// <summary>
	/// Set by ReleaseDrag and cleared by the next FixedUpdate, so one release triggers the second
	/// pass at most once.
	/// </summary>
	bool PressedTrek = false;
	
	void Awake(){
		// Starting from the stored slot keeps the first step from firing again for the slot that
		// is already selected.
		currentChar = GameMemory.LastCharUsed;
	}
	
	public void ReleaseDrag(){
		PressedTrek = true;
	}
	
	void FixedUpdate () {

		// A slot matches when x lies strictly within 15 units of its centre. With indexes[2] =
		// 100, x = 110 passes 85 < 110 < 115 and selects slot 2, while x = 115 matches nothing. No
		// slot is checked while PanelSelecedChar.CaseSelected is true.
		if(!PanelSelecedChar.CaseSelected && currentChar != 0){
			if(this.transform.localPosition.x > (indexes[0]-15.0f)){
				if(this.transform.localPosition.x < (indexes[0]+15.0f)){
					currentChar = 0;
					PST.OnClickWOneD();
					// Jumping past the remaining checks allows one slot change per step, and the
					// lowest matching index wins if windows overlap.
					goto Inked;
				}
			}
		}
		
		if(!PanelSelecedChar.CaseSelected && currentChar != 1){
			if(this.transform.localPosition.x > indexes[1]-15.0f){
				if(this.transform.localPosition.x < indexes[1]+15.0f){
					currentChar = 1;
					PST.OnClickWTwoD();
					goto Inked;
				}
			}
		}
		
		if(!PanelSelecedChar.CaseSelected && currentChar != 2){
			if(this.transform.localPosition.x > indexes[2]-15.0f){
				if(this.transform.localPosition.x < indexes[2]+15.0f){
					currentChar = 2;
					PST.OnClickWThreeD();
					goto Inked;
				}
			}
		}
		
		
		if(!PanelSelecedChar.CaseSelected && currentChar != 3){
			if(this.transform.localPosition.x > indexes[3]-15.0f){
				if(this.transform.localPosition.x < indexes[3]+15.0f){
					currentChar = 3;
					PST.OnClickWFourD();
					goto Inked;
				}
			}
		}
		
		if(!PanelSelecedChar.CaseSelected && currentChar != 4){
			if(this.transform.localPosition.x > indexes[4]-15.0f){
				if(this.transform.localPosition.x < indexes[4]+15.0f){
					currentChar = 4;
					PST.OnClickWFiveD();
					goto Inked;
				}
			}
		}
		
		if(!PanelSelecedChar.CaseSelected && currentChar != 5){
			if(this.transform.localPosition.x > indexes[5]-15.0f){
				if(this.transform.localPosition.x < indexes[5]+15.0f){
					currentChar = 5;
					PST.OnClickWSixD();
					goto Inked;
				}
			}
		}
		
		if(!PanelSelecedChar.CaseSelected && currentChar != 6){
			if(this.transform.localPosition.x > indexes[6]-15.0f){
				if(this.transform.localPosition.x < indexes[6]+15.0f){
					currentChar = 6;
					PST.OnClickWSevenD();
					goto Inked;
				}
			}
		}	
		
		if(!PanelSelecedChar.CaseSelected && currentChar != 7){
			if(this.transform.localPosition.x > indexes[7]-15.0f){
				if(this.transform.localPosition.x < indexes[7]+15.0f){
					currentChar = 7;
					PST.OnClickWEightD();
					goto Inked;
				}
			}
		}	
		
		if(!PanelSelecedChar.CaseSelected && currentChar != 8){
			if(this.transform.localPosition.x > indexes[8]-15.0f){
				if(this.transform.localPosition.x < indexes[8]+15.0f){
					currentChar = 8;
					PST.OnClickWNineD();
					goto Inked;
				}
			}
		}
		
		if(!PanelSelecedChar.CaseSelected && currentChar != 9){
			if(this.transform.localPosition.x > indexes[9]-15.0f){
				if(this.transform.localPosition.x < indexes[9]+15.0f){
					currentChar = 9;
					PST.OnClickWTenD();
					goto Inked;
				}
			}
		}
		
		
		if(!PanelSelecedChar.CaseSelected && currentChar != 10){
			if(this.transform.localPosition.x > indexes[10]-15.0f){
				if(this.transform.localPosition.x < indexes[10]+15.0f){
					currentChar = 10;
					PST.OnClickWElevenD();
				}
			}
		}
		// Both passes can run in the same step, so a release inside a slot can call the panel
		// method again right after the first pass did.
		Inked:
			;
		
			
		
		
		
		// The release pass ignores currentChar and CaseSelected and leaves currentChar unchanged.
		// It calls the method of the first slot whose window holds x, or nothing if x falls
		// between windows.
		if(PressedTrek){
			PressedTrek = false;
			if(this.transform.localPosition.x < indexes[0]+15.0f){
				if(this.transform.localPosition.x > indexes[0]-15.0f){
					PST.OnClickWOneD();
					goto SonOfAMammy;
				}
			}
			
			if(this.transform.localPosition.x < indexes[1]+15.0f){
				if(this.transform.localPosition.x > indexes[1]-15.0f){
					PST.OnClickWTwoD();
					goto SonOfAMammy;
				}
			}
			
			if(this.transform.localPosition.x < indexes[2]+15.0f){
				if(this.transform.localPosition.x > indexes[2]-15.0f){
					PST.OnClickWThreeD();
					goto SonOfAMammy;
				}
			}
			
			if(this.transform.localPosition.x < indexes[3]+15.0f){
				if(this.transform.localPosition.x > indexes[3]-15.0f){
					PST.OnClickWFourD();
					goto SonOfAMammy;
				}
			}
			
			if(this.transform.localPosition.x < indexes[4]+15.0f){
				if(this.transform.localPosition.x > indexes[4]-15.0f){
					PST.OnClickWFiveD();
					goto SonOfAMammy;
				}
			}
			
			if(this.transform.localPosition.x < indexes[5]+15.0f){
				if(this.transform.localPosition.x > indexes[5]-15.0f){
					PST.OnClickWSixD();
					goto SonOfAMammy;
				}
			}
			
			if(this.transform.localPosition.x < indexes[6]+15.0f){
				if(this.transform.localPosition.x > indexes[6]-15.0f){
					PST.OnClickWSevenD();
					goto SonOfAMammy;
				}
			}
			
			if(this.transform.localPosition.x < indexes[7]+15.0f){
				if(this.transform.localPosition.x > indexes[7]-15.0f){
					PST.OnClickWEightD();
					goto SonOfAMammy;
				}
			}
			
			if(this.transform.localPosition.x < indexes[8]+15.0f){
				if(this.transform.localPosition.x > indexes[8]-15.0f){
					PST.OnClickWNineD();
					goto SonOfAMammy;
				}
			}
			
			if(this.transform.localPosition.x < indexes[9]+15.0f){
				if(this.transform.localPosition.x > indexes[9]-15.0f){
					PST.OnClickWTenD();
					goto SonOfAMammy;
				}
			}
			
			if(this.transform.localPosition.x < indexes[10]+15.0f){
				if(this.transform.localPosition.x > indexes[10]-15.0f){
					PST.OnClickWElevenD();
				}
			}
		}
		
		SonOfAMammy:
			;
		
		
			
	}
	
	/// <summary>
	/// Maps CurCharSelected to a non-D panel method. A value of 3 calls OnClickWThree, 0 calls
	/// OnClickWTen, 9 calls OnClickWEleven, and 10 calls nothing.
	/// </summary>
	void ClickArrowLeft()
	{	
		
		if(PanelSelecedChar.CurCharSelected == 9){
			PST.OnClickWEleven();
		}
		
		if(PanelSelecedChar.CurCharSelected == 0){
			PST.OnClickWTen();
		}else if(PanelSelecedChar.CurCharSelected == 1){
			PST.OnClickWOne();
		}else if(PanelSelecedChar.CurCharSelected == 2){
			PST.OnClickWTwo();
		}else if(PanelSelecedChar.CurCharSelected == 3){
			PST.OnClickWThree();
		}else if(PanelSelecedChar.CurCharSelected == 4){
			PST.OnClickWFour();
		}else if(PanelSelecedChar.CurCharSelected == 5){
			PST.OnClickWFive();
		}else if(PanelSelecedChar.CurCharSelected == 6){
			PST.OnClickWSix();
		}else if(PanelSelecedChar.CurCharSelected == 7){
			PST.OnClickWSeven();
		}else if(PanelSelecedChar.CurCharSelected == 8){
			PST.OnClickWEight();
		}
	}
	
	/// <summary>
	/// Steps the other way. 3 calls OnClickWFive, 10 calls OnClickWTen, 9 calls OnClickWOne, 0
	/// calls OnClickWTwo, and 8 calls nothing. The first three checks are separate ifs, so each one
	/// reads the value again after any earlier call.
	/// </summary>
	void ClickArrowRight()
	{
		
		if(PanelSelecedChar.CurCharSelected == 10){
			PST.OnClickWTen();
		}
		
		if(PanelSelecedChar.CurCharSelected == 9){
			PST.OnClickWOne();
		}
		
		if(PanelSelecedChar.CurCharSelected == 0){
			PST.OnClickWTwo();
		}
		
		if(PanelSelecedChar.CurCharSelected == 1){
			PST.OnClickWThree();
		}else if(PanelSelecedChar.CurCharSelected == 2){
			PST.OnClickWFour();
		}else if(PanelSelecedChar.CurCharSelected == 3){
			PST.OnClickWFive();
		}else if(PanelSelecedChar.CurCharSelected == 4){
			PST.OnClickWSix();
		}else if(PanelSelecedChar.CurCharSelected == 5){
			PST.OnClickWSeven();
		}else if(PanelSelecedChar.CurCharSelected == 6){
			PST.OnClickWEight();
		}else if(PanelSelecedChar.CurCharSelected == 7){
			PST.OnClickWNine();
		}else if(PanelSelecedChar.CurCharSelected == 8){
		}
	}
}

/*
 * Mirrors DragSelection over five slots on a PanelSelecedTest panel, without the CaseSelected
 * gate. The starting slot comes from GameMemory.LastWagonUsed, and the arrow handlers are keyed on
 * PanelSelecedTest.CurNum.
 */
using UnityEngine;

public class DragSelectionTrain : MonoBehaviour {
	
	/// <summary>
	/// Slot centres. Entries 0 through 4 are read, and x matches a slot when it lies strictly
	/// within 15 units of that slot's centre.
	/// </summary>
	public float[] indexes;
	int currentWag = 0;
	public PanelSelecedTest PST;
	
	bool PressedTrek = false;
	
	void Awake(){
		currentWag = GameMemory.LastWagonUsed;
	}
	
	public void ReleaseDrag(){
		PressedTrek = true;
	}
	
	/// <summary>
	/// With no panel-state gate, the first pass can change the slot on any step the drag enters a
	/// new window.
	/// </summary>
	void FixedUpdate () {

		if(currentWag != 0){
			if(this.transform.localPosition.x > (indexes[0]-15.0f)){
				if(this.transform.localPosition.x < (indexes[0]+15.0f)){
					PST.OnClickWOneD();
					currentWag = 0;
					goto Inked;
				}
			}
		}
		
		if(currentWag != 1){
			if(this.transform.localPosition.x > indexes[1]-15.0f){
				if(this.transform.localPosition.x < indexes[1]+15.0f){
					currentWag = 1;
					PST.OnClickWTwoD();
					goto Inked;
				}
			}
		}
		
		if(currentWag != 2){
			if(this.transform.localPosition.x > indexes[2]-15.0f){
				if(this.transform.localPosition.x < indexes[2]+15.0f){
					currentWag = 2;
					PST.OnClickWThreeD();
					goto Inked;
				}
			}
		}
		
		
		if(currentWag != 3){
			if(this.transform.localPosition.x > indexes[3]-15.0f){
				if(this.transform.localPosition.x < indexes[3]+15.0f){
					currentWag = 3;
					PST.OnClickWFourD();
					goto Inked;
				}
			}
		}
		
		if(currentWag != 4){
			if(this.transform.localPosition.x > indexes[4]-15.0f){
				if(this.transform.localPosition.x < indexes[4]+15.0f){
					currentWag = 4;
					PST.OnClickWFiveD();
				}
			}
		}
		
		
		
		Inked:
			;
		
			
		
		
		
		// Release pass: calls the method for the first slot whose window holds x, without updating
		// currentWag.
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
				}
			}
		}
		
		SonOfAMammy:
			;
		
		
			
	}
	
	/// <summary>
	/// CurNum 0 calls OnClickWFive, and 1 to 3 call the same-numbered method (1 calls OnClickWOne).
	/// 4 calls nothing. The first if stands apart, so the chain below reads CurNum again after it.
	/// </summary>
	void ClickArrowLeft()
	{	
		if(PanelSelecedTest.CurNum == 0){
			PST.OnClickWFive();
		}
		
		if(PanelSelecedTest.CurNum == 1){
			PST.OnClickWOne();
		}else if(PanelSelecedTest.CurNum == 2){
			PST.OnClickWTwo();
		}else if(PanelSelecedTest.CurNum == 3){
			PST.OnClickWThree();
		}else if(PanelSelecedTest.CurNum == 4){
		}
	}
	
	/// <summary>
	/// Steps forward with wrap: 4 calls OnClickWOne, 0 calls OnClickWTwo, 1 calls OnClickWThree and
	/// 2 calls OnClickWFour. 3 calls nothing.
	/// </summary>
	void ClickArrowRight()
	{
		if(PanelSelecedTest.CurNum == 4){
			PST.OnClickWOne();
		}else if(PanelSelecedTest.CurNum == 0){
			PST.OnClickWTwo();
		}else if(PanelSelecedTest.CurNum == 1){
			PST.OnClickWThree();
		}else if(PanelSelecedTest.CurNum == 2){
			PST.OnClickWFour();
		}
	}
}

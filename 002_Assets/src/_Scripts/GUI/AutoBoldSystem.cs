/*
 * On Start, sets this label's letter spacing and font style. It uses the Chinese pair when the I2
 * Localization language is "Chinese (Chinese)" and the normal pair otherwise.
 */
using UnityEngine;

public class AutoBoldSystem : MonoBehaviour 
{
	private UILabel OwnLabel;
	public	FontStyle	ChinaFontStyle;
	public	FontStyle	NormalFontStyle;
	
	public	int			SpacingUsedNormal;
	public	int			SpacingUsedChinese;
	
	void Start () 
	{
		OwnLabel=this.GetComponent<UILabel>();
		
		if(I2.Loc.LocalizationManager.CurrentLanguage.Equals("Chinese (Chinese)"))
		{
		OwnLabel.spacingX=SpacingUsedChinese;
		OwnLabel.fontStyle=ChinaFontStyle;
		}
		else
		{
		OwnLabel.spacingX=SpacingUsedNormal;
		OwnLabel.fontStyle=NormalFontStyle;
		}
		
	}
	
}

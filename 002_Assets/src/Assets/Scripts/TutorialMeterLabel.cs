/*
 * On enable, fills the tutorial label's block-count placeholder with a fixed 6.
 */
using UnityEngine;

public class TutorialMeterLabel : MonoBehaviour
{
	public UILabel TutLabel;

	private void OnEnable()
	{
		TutLabel.text = TutLabel.text.Replace("{BLOCKS_STAGE}", "6");
	}
}

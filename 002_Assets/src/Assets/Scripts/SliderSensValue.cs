/*
 * Stores the slider value plus 0.5 as the current sensitivity and in PlayerPrefs; e.g. 0.3 gives
 * 0.8.
 */
using UnityEngine;

public class SliderSensValue : MonoBehaviour
{
	public UISlider SensSlider;

	public void OnValueChanged()
	{
		GUIMaster.CurrentSensitivity = SensSlider.value + 0.5f;
		PlayerPrefs.SetFloat("SavedSensitivity", SensSlider.value + 0.5f);
	}
}

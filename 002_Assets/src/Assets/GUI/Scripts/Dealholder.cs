/*
 * Data-only component holding two string/GameObject pairs, a ButtonDownMessage reference and a
 * name.
 */
using UnityEngine;

public class Dealholder : MonoBehaviour {
	public string item1PreString;
	public string item1PostString;
	public GameObject item1Pre;
	public GameObject item1Post;
	public ButtonDownMessage item1BDM;
	public string SkuName;
}

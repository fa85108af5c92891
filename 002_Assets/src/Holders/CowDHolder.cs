/*
 * Holds a reference to a child cow object, assigned in the Inspector.
 */
using UnityEngine;

public class CowDHolder : MonoBehaviour
{

	public GameObject ChildCow;

}

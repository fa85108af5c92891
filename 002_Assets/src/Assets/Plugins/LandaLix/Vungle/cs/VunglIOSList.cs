/*
 * An empty Unity component with no fields or methods, so attaching it adds no behaviour.
 */
using UnityEngine;

public class VunglIOSList : MonoBehaviour {
}

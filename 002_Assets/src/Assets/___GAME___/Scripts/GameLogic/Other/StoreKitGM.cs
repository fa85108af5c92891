/*
 * An empty subclass of MonoBehaviourGUI that declares no members.
 */
using UnityEngine;
using Prime31;


public class StoreKitGM : MonoBehaviourGUI
{
}

/*
 * A component holding only a GUIMaster reference, with no behavior.
 */
using UnityEngine;

public class StoreKitEL : MonoBehaviour {
public GUIMaster MasterMenu;
}

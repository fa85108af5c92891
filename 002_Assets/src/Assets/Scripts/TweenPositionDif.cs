/*
 * Holds position tweens for other components to drive; it has no behaviour of its own.
 */
using UnityEngine;

public class TweenPositionDif : MonoBehaviour
{
	public TweenPosition[] positions;
}

/*
 * Holds alpha tweens for others to drive; StageClearReset uses the first two.
 */
using UnityEngine;

public class TweenAlphaDif : MonoBehaviour
{
	public TweenAlpha[] Alphas;
}

// Stand-in for NGUI's tweens and springs: they hold their settings and enabled state; a spring panel ends at its target at once, nothing else moves.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }

	public Method method;
	public float delay;
	public float duration = 1f;

	public void Play(bool forward) { enabled = true; }
	public void Play() { Play(true); }
	public void PlayForward() { Play(true); }
	public void ResetToBeginning() { enabled = true; }
	// NGUI 2 name of ResetToBeginning, used by the older files.
	public void Reset() { ResetToBeginning(); }
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;
}

public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;
}

public class SpringPanel : MonoBehaviour
{
	public Vector3 target;
	public float strength = 10f;

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.enabled = true;
		return sp;
	}

	// The spring's end: its object stands at the target.
	void Update()
	{
		transform.localPosition = target;
		enabled = false;
	}
}

public class SpringPosition : MonoBehaviour
{
}

/*
 * Slides the object back and forth between a fixed start x and -700, at the same y and z, taking
 * TimeToEnd seconds each way.
 */
using I2.Loc;
using UnityEngine;

public class PRRankScroll : MonoBehaviour
{
	private bool AtEnd;

	private bool AtStart = true;

	public float TimeToEnd = 5f;

	private Vector3 StartPos;

	private Vector3 EndPos;

	private float TimerToRun;

	private void Start()
	{
		StartPos = new Vector3(53f, -7.390346f, -0.3434649f);
		EndPos = StartPos;
		EndPos = new Vector3(-700f, EndPos.y, EndPos.z);
	}

	private void Update()
	{
		if (TimerToRun >= 1f && AtStart)
		{
			AtStart = false;
			AtEnd = true;
			Vector3 previousStart = StartPos;
			StartPos = EndPos;
			EndPos = previousStart;
			TimerToRun = 0f;
		}
		else if (TimerToRun >= 1f && AtEnd)
		{
			AtStart = true;
			AtEnd = false;
			TimerToRun = 0f;
			Vector3 previousStart = StartPos;
			StartPos = EndPos;
			EndPos = previousStart;
		}
		base.transform.localPosition = Vector3.Lerp(StartPos, EndPos, TimerToRun);
		// TimerToRun is a 0 to 1 fraction; with TimeToEnd 5 each frame adds deltaTime/5, and at 1
		// the endpoints swap and it restarts at 0.
		TimerToRun += Time.deltaTime / TimeToEnd;
	}
}

/*
 * On enable, records the camera's local pose and parent in static fields and starts both
 * animations. PlayAnims restores that pose before restarting them, and StopAnims halts both and
 * snaps back to it.
 */
using UnityEngine;

public class WagonMenuCam : MonoBehaviour
{
	private int AnimToPlay;
	public Animation Xcam;
	public Animation Ycam;
	/// <summary>
	/// Static, so every instance shares the pose stored by the most recent OnEnable.
	/// </summary>
	public static Vector3 SPos;
	public static Quaternion SQuar;
	public GameObject ParCam;
	public static GameObject SParCam;

	private void OnEnable()
	{
		SParCam = ParCam;
		SPos = transform.localPosition;
		SQuar = transform.localRotation;
		Xcam.Play();
		Ycam.Play();
	}

	public void PlayAnims()
	{
		SParCam = ParCam;
		transform.localPosition = SPos;
		transform.localRotation = SQuar;
		Xcam.Play();
		Ycam.Play();
	}

	public void StopAnims()
	{
		Xcam.Stop();
		Ycam.Stop();
		transform.localPosition = SPos;
		transform.localRotation = SQuar;
	}
}

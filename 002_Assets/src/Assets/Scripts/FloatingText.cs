using UnityEngine;

public class FloatingText : MonoBehaviour
{
	public GameObject LayerTarget;
	public Vector3 target; //World position of the level the score is supposed to float on
	
	public Camera worldCam; //World camera to check the vector position of the level
	public Camera guiCam; //The GUI camera to send the float to.

	public UILabel ScoreForBlock; //Actual label that has text inside.
	public TweenScale ScoreTween; //Tween to pop in the label.

	public Movement MyMovement; //Used if the wagon is aware that this label should check , Use awake to find the LayerTarget.

	private bool Set;

	private float scale; //How much this label should scale based off the distance.
	public float MaxSize = 2.5f; 
	/// <summary>
	/// Set becomes true only if LayerTarget is assigned when the object is enabled. Otherwise
	/// FixedUpdate does nothing. MyMovement must be assigned whenever LayerTarget is.
	/// </summary>
	void OnEnable() //Used to set the camera and allow the update loop to use the second half of its code
	{
		if (LayerTarget != null) //Sets the world camera from the game memory movement, the game memory movement is constantly checking where the levels position are and broadcasting that
		{ // information to the score text label.
			worldCam = MyMovement.MainCam;
			Set = true;
		}
	}

	void FixedUpdate() //Constantly checks the position of the layer
	{
		if (Set) //Makes sure the level is set and the proper placement is specified in the script.
		{
			Vector3 screenPos = worldCam.WorldToViewportPoint(target); //Basic Camera pass fail
			// Maps the world camera's viewport point into GUI camera world space, so the label
			// sits over the target on screen.
			screenPos = guiCam.ViewportToWorldPoint(screenPos);
			transform.position = new Vector3(screenPos.x, screenPos.y, -96);
			// A distance of 4 gives 2.5, which is capped at MaxSize. A distance of 20 gives 0.5,
			// raised to 1.25. A distance of zero gives float infinity and is capped at MaxSize.
			scale = 10f / (Vector3.Distance(target, LayerTarget.transform.position)); //Used to check the scaling this thing should go through.
			// The upper bound is checked first, so MaxSize wins if it is ever set below 1.25.
			if (scale > MaxSize) //Upper bound
			{
				scale = MaxSize;
			}
				
			else if (scale < 1.25f) //Used for lower bound
			{
				scale = 1.25f;
			}
				
			transform.localScale = new Vector3(1 * scale, 1 * scale, 1 * scale);
		}
	}
}

/*
 * Enlarges touch colliders and some objects on physically short screens. Awake records the
 * original sizes, and Start computes a factor from the screen height in inches, clamps it, and
 * scales every item from those stored originals. Start also passes a movement factor derived from
 * the same value to Movement.
 */
using UnityEngine;

public class ScreenAdjustment : MonoBehaviour
	{
	public GameObject[] ItemsToAdjust;
	public GameObject[] ItemsToAdjustBigger;
	public GameObject[] IABO;//In Apps Buttons Only
	
	public float AdjustByAmount;
	public float AdjustByAmountBigger;
	public float ScreenSize;
	public float ManualDpi;

	public static float MovementAdjust;
	
	Vector3[] OrigSizes;
	Vector3[] OrigSizesBigger;
	Vector3[] OIABO;
	
	void Awake ()
		{
		
		OrigSizes = new Vector3[ItemsToAdjust.Length];
		OrigSizesBigger = new Vector3[ItemsToAdjustBigger.Length];
		OIABO = new Vector3[IABO.Length];
		
		for(int i = 0; i<ItemsToAdjust.Length; i++)
			{
			// The colliders are read here, before Start changes them, so that the scaling works
			// from the originals and is applied only once.
			OrigSizes[i] = ItemsToAdjust[i].GetComponent<BoxCollider>().size;
			}
		
		for(int i = 0; i<ItemsToAdjustBigger.Length; i++)
			{
			OrigSizesBigger[i] = ItemsToAdjustBigger[i].transform.localScale;
			}
		
		for(int i = 0; i<IABO.Length; i++)
			{
			OIABO[i] = IABO[i].transform.localScale;
			}
		}
	
	void Start ()
		{
		// Screen height in inches; for example, 1920 px at 400 dpi gives 4.8. A dpi of 0 makes the
		// quotient infinite, so the next line yields 0, which the clamp then raises to 1.
		ScreenSize = Screen.height / Screen.dpi;
		
		// Shorter screens give larger factors: 4.8 in gives about 0.98, which is clamped to 1,
		// while 3.5 in gives about 1.34. The result is kept between 1 and 1.5.
		AdjustByAmount = 4.7f / ScreenSize;
		
		if(AdjustByAmount<1.0f)
			{
			AdjustByAmount = 1.0f;	
			}
		
		if(AdjustByAmount>1.5f)
			{
			AdjustByAmount = 1.5f;
			}

		// Maps the factor to a range of 1 to 2; for example, 1.34 gives 1.36, and any factor up to
		// 1.25 gives 1.
		MovementAdjust = (AdjustByAmount -1.0f) * 4.0f;
		
		if(MovementAdjust <= 1.0f)
			{
			MovementAdjust = 1.0f;	
			}
		
		Movement.MovementAdjust = MovementAdjust;
		
		
		// Objects in the bigger list use the same factor, but it is capped at 1.3.
		AdjustByAmountBigger = AdjustByAmount;
		
		if(AdjustByAmountBigger>1.3f)
			{
			AdjustByAmountBigger = 1.3f;
			}
			
		for(int i = 0; i<ItemsToAdjust.Length; i++)
			{
			// Only the collider's x and y are scaled, and z keeps its original size.
			ItemsToAdjust[i].GetComponent<BoxCollider>().size = new Vector3(OrigSizes[i].x * AdjustByAmount, OrigSizes[i].y * AdjustByAmount, OrigSizes[i].z);
			}
		
		for(int i = 0; i<ItemsToAdjustBigger.Length; i++)
			{
			ItemsToAdjustBigger[i].transform.localScale = new Vector3(OrigSizesBigger[i].x * AdjustByAmountBigger, OrigSizesBigger[i].y * AdjustByAmountBigger, OrigSizesBigger[i].z);
			}
		
		for(int i = 0; i<IABO.Length; i++)
			{
			// In-app buttons are capped at 1.1 and, unlike the other items, are scaled on all
			// three axes.
			float x = AdjustByAmount;
			
			if(x>1.1f)
				{
				x = 1.1f;
				}
			
			IABO[i].transform.localScale = OIABO[i] * x;
			}
		}
	}

/*
 * Breaks the piggy bank when it is struck hard enough, counts the break and releases its particle
 * effect. Hits count only after a 2-second grace period or the first collision in play, unless the
 * hitter is tagged Cow or Proj or the pig is at rest. BomB breaks it directly. A break increments
 * GameMemory.GMPig and Placement.PiggyShot, triggers the piggy talk case, frees and shows Particl,
 * and destroys the parent or the pig itself.
 */
using UnityEngine;

public class PiggyBank : MonoBehaviour 
{
	/// <summary>
	/// ImHit makes breaking a one-time event: every path checks it, so later collisions or BomB
	/// calls do nothing.
	/// </summary>
	private bool	ImHit=false;
	private bool	firsthit;
	
	public GameObject Particl;
	
	public float ChanceOfGold;
	public float ChanceOfItem;
	public float ChanceOfToken;
	public float ChanceOfOther;
	
	public float	CTinyGoldPile;
	public float	CSmallGoldPile;
	public float	CMediumGoldPile;
	public float	CLargeGoldPile;
	public float	CVLargeGoldPile;
	
	public float	CPirateHat;
	public float	CLadyHat;
	public float	CSoldierHat;
	
	public float 	CZapper;
	public float	CAmmoCrate;
	public float	CPowerShot;
	
	
	public int[] TinyGoldAmount=new int[2];
	public int[] SmallGoldAmount=new int[2];
	public int[] MediumGoldAmount=new int[2];
	public int[] LargeGoldAmount=new int[2];
	public int[] VLargeGoldAmount=new int[2];
	
	public int PirateTokens;
	public int LadyTokens;
	public int SoldierTokens;
	
	
	
	public Color	GoldColor;
	public Color	TokenColor;
	public Color	ItemColor;
	
	public string StringTingG;
	public string StringSmallG;
	public string StringMediumG;
	public string StringLargeG;
	public string StringVLargeG;
	
	public string StringZapper;
	public string StringAmmoCrate;
	public string StringPowerAmmo;
	
	public string StringLadyHat;
	public string StringSoldierHat;
	public string StringPirateHat;
	
	public Material	GoldMat;
	public GameObject	GoldPigO;
	public ExplodeScript PiggyBomb;
	
	void Start()
	{
		Invoke ("hitWait",2.0f);
		// The selected sheep is checked once here; Black gives the pig the gold material.
		if(GameMemory.WhichSheep.Equals("Black"))
		{
		GoldPigO.GetComponent<MeshRenderer>().material=GoldMat;	
		}
	}
	
	void hitWait(){
			firsthit=true;
	}
	
	void OnCollisionEnter(Collision coll)
	{
		// sqrMagnitude > 4 means a relative speed above 2 without taking a square root.
		if((firsthit && (coll.relativeVelocity.sqrMagnitude>4f && !ImHit)) || (coll.transform.tag.Equals("Cow") && !ImHit) || (coll.transform.tag.Equals("Proj") && !ImHit) || (rigidbody.velocity.magnitude==0f && !ImHit))
		{
				// With Abralamb selected, any qualifying hit also sets off PiggyBomb, even when
				// the counting gate below rejects it.
				if(GameMemory.WhichSheep.Equals("Abralamb"))
			{
					PiggyBomb.EXPLODE();
			}
			// A counted break needs a running level that isn't resetting, with the floor still; a
			// Proj hit only needs the floor still.
			if((Placement.LevelPlaying && !Placement.Resetting  && !Placement.FloorMoving  && !ImHit) || (coll.transform.tag.Equals("Proj") && !ImHit && !Placement.FloorMoving))
			{
				GameMemory.GMPig+=1;
				Placement.PiggyShot+=1;
		
	
				TalkingSheep.SendSheepIn(TalkingSheep.TalkCases.Piggy);
				ImHit=true;
					
    			Particl.SetActive(true);
				// Unparented first so the effect survives the Destroy below.
				Particl.transform.parent=null;
			if(transform.parent != null)
			{
			Destroy(transform.parent.gameObject);
				}
				else
				{
				Destroy(gameObject);
				}
			}	
		}
		
		// Any collision during play, even a soft one, ends the grace period early.
		if(Placement.LevelPlaying && !firsthit)
		{
			firsthit=true;
		}
	}
	
	/// <summary>
	/// Breaks the pig without a collision; ImHit still prevents a second count.
	/// </summary>
	public void BomB()
	{
		if(!ImHit)
		{	
				if(GameMemory.WhichSheep.Equals("Abralamb"))
			{
					PiggyBomb.EXPLODE();
			}
		GameMemory.GMPig+=1;
		Placement.PiggyShot+=1;

		
		TalkingSheep.SendSheepIn(TalkingSheep.TalkCases.Piggy);
			ImHit=true;
			
		Particl.SetActive(true);
		Particl.transform.parent=null;
		
		Destroy (transform.parent.gameObject);
		}
	}

}

/*
 * Activates scenery critters from pooled arrays of sheep, birds and squirrels. ShL, BL and SqL
 * count the inactive members of each pool. Each Add method picks random members, activates an
 * inactive one and decrements that count. On enable, AddStart adds three sheep and two random
 * critters. RemoveALL deactivates every pooled object and restores the counts.
 */
using UnityEngine;

public class CritterSystem : MonoBehaviour 
{

	public GameObject[] Birds;
	public GameObject[] Squirrel;
	public GameObject[] Sheep;
	public GameObject[] SheepNonAnim;
	
	private int BL;
	private int SqL;
	private int ShL;
	
	void OnEnable()
	{
		ShL=Sheep.Length;
		BL=Birds.Length;
		SqL=Squirrel.Length;
		AddStart();

	}
	
	public void AddStart()
	{
		AddSheep ();
		AddSheep ();
		AddSheep ();
		AddRandom ();
		AddRandom ();
	}
	
	public void AddRandom()
	{
		// Integer Random.Range(1,4) yields 1 to 3, one per kind; a kind whose pool is used up adds
		// nothing.
		int randomest=Random.Range(1,4);
		if(randomest==1 && ShL>0)
		{
			AddSheep ();
		}
		else if(randomest==2 && BL>0)
		{
			AddBird();
		}
		else if (randomest==3 && SqL>0)
		{
			AddSquirrel();
		}
	}
	
	public void AddSheep()
	{
		GameObject TempGo;
		TempGo=Sheep[Random.Range(0,Sheep.Length)];
		// The ShL>1 guard stops this loop from spinning forever when every sheep is active. With
		// one or none left, the first pick is final and adds nothing if that sheep is already
		// active.
		while(TempGo.activeSelf && ShL>1)
		{
			TempGo=Sheep[Random.Range(0,Sheep.Length)];
		}
		
		if(!TempGo.activeSelf)
		{
			ShL--;
				TempGo.SetActive (true);
		}
		
	}
	
	public void AddNotSheep()
	{
		// A 25% chance of any critter, then a coin flip between bird and squirrel.
		if(Random.Range(0,100)<25)
		{
			if(Random.Range(0,2)==0)
			{
				AddBird();
			}
			else
			{
				AddSquirrel();
			}
		}
	}
	
	public void AddBird()
	{		
		GameObject TempGo;
		TempGo=Birds[Random.Range(0,Birds.Length)];
		while(TempGo.activeSelf && BL>1)
		{
			TempGo=Birds[Random.Range(0,Birds.Length)];
		}
		
		if(!TempGo.activeSelf)
		{

			BL--;
			TempGo.SetActive (true);
		}
		
	}
	
	public void AddSquirrel()
	{
		GameObject TempGo;
		TempGo=Squirrel[Random.Range(0,Squirrel.Length)];
		while(TempGo.activeSelf && SqL>1)
		{
			TempGo=Squirrel[Random.Range(0,Squirrel.Length)];
		}
		
		if(!TempGo.activeSelf)
		{

			SqL--;
			TempGo.SetActive (true);
		}
		
	}
	
	public void RemoveALL()
	{
		for(int i=0; i<Sheep.Length; i++)
		{
			Sheep[i].SetActive (false);
		}
		for(int i=0; i<Birds.Length; i++)
		{
			Birds[i].SetActive (false);
		}
		for(int i=0; i<Squirrel.Length; i++)
		{
			Squirrel[i].SetActive (false);
		}
		
		// The counts return to full pool sizes because every member is now inactive.
		ShL=Sheep.Length;
		BL=Birds.Length;
		SqL=Squirrel.Length;
	}
	
	
	
}

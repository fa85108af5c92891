/*
 * Spawns gift packages at random unused spots and tallies the collections its Gift objects report.
 * Each SpawnGift call clears the previous gifts first. The tally is the static SGC, shared across
 * instances and never reset here, and each tier flag flips once SGC reaches that tier's threshold.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GiftCollection : MonoBehaviour
{
	List<GameObject> GiftList = new List<GameObject>();
	public GameObject[] Packages;
	
	public int GiftsCollected;
	public static int SGC;
	
	public float GiftTier1;
	public float GiftTier2;
	public float GiftTier3;
	
	public bool GiftTier1Collected;
	public bool GiftTier2Collected;
	public bool GiftTier3Collected;
	
	public int SpawnGiftCount;
	public bool TestSpawn;

    public void SpawnGift(List<Vector3> PlacesToSpawn)
    {
        // Spots refers to the caller's list, so chosen positions are removed from the caller's
        // list as well.
        List<Vector3> Spots = PlacesToSpawn;
       
        for (int i = 0; i < GiftList.Count; i++)
        {
            if (GiftList[i] != null)
                Destroy(GiftList[i]);
        }

        GiftList.Clear();
        SpawnGiftCount = 10;

        // Ten attempts always run; with fewer than ten spots, only that many gifts appear.
        while (SpawnGiftCount > 0)
        {
            int RandomSpot = UnityEngine.Random.Range(0, Spots.Count);

            if (Spots.Count > 0)
            {
                Vector3 Spot = Spots[RandomSpot];
                Spots.RemoveAt(RandomSpot);
                GameObject Tmp = (GameObject)Instantiate(Packages[UnityEngine.Random.Range(0, Packages.Length)], Spot, Quaternion.identity);
                Tmp.GetComponent<Gift>().ThisCollection = this;
                GiftList.Add(Tmp);
            }
            SpawnGiftCount--;



        }
    }

    public void CollectGift()
    {
        SGC++;
        GiftsCollected = SGC;



        // Thresholds are floats compared with the int count; for example, a tier of 2.5 flips on
        // the third gift.
        if (SGC >= GiftTier1 && GiftTier1Collected == false)
        {
            GiftTier1Collected = true;
        }

        if (SGC >= GiftTier2 && GiftTier2Collected == false)
        {
            GiftTier2Collected = true;
        }

        if (SGC >= GiftTier3 && GiftTier3Collected == false)
        {
            GiftTier3Collected = true;
        }
    }
}

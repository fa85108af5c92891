/*
 * Reads the HasLoggedInAND preference at start; the branches for 0 and 1 are both empty.
 */
using UnityEngine;

public class InitGCM : MonoBehaviour
{

    void Start()
    {
        int GoneThrough = PlayerPrefs.GetInt("HasLoggedInAND", 0);
        if (GoneThrough == 0)
        {
        }
        if (GoneThrough == 1)
        {

        }
    }
}

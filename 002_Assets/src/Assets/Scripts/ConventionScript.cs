using UnityEngine;

public class ConventionScript : MonoBehaviour
{
    public Placement PLC;
    private void SkipLevel() //used when doing probation shows.
    {
        // Counts the round as played before starting the next one, so the next round begins one
        // past the current.
        GameMemory.CurrentRound++;
        PLC.InitiateNewRound();
    }
    private void NewLevel() //used when doing leg two of a probation show.
    {
        PLC.InitiateNewRound();
    }
    private void Gold() //10,000 coins
    {
        GameMemory.FreeCoin(10000);
    }
    private void ResetBuy() //Used to test if the daily wagon is showing or not.
    {
        GameMemory.CarBought = 0;
        PlayerPrefs.SetInt("CarBought", 0);
    }
}

/*
 * Assigns a chosen clip to an AudioSource on Awake, playing it immediately when flagged, or later
 * on request.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlaySound : MonoBehaviour
{

    public AudioSource OwnSource;
    public AudioClip OwnAudio;
    public bool PlayOnAwake;


    void Awake()
    {
        OwnSource.clip = OwnAudio;

        if (PlayOnAwake)
        {
            OwnSource.Play();
        }
    }

    public void PlaySoundNow()
    {
        // Relies on Awake having already assigned the clip.
        OwnSource.Play();
    }
}

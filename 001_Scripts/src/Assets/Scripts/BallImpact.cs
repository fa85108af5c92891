/*
 * Plays the assigned particles each time this object begins touching a Block-tagged object.
 */
using System;
using UnityEngine;

[Serializable]
public class BallImpact : MonoBehaviour
{
    public ParticleSystem myParticles;
    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Block") myParticles.Play();
    }
}

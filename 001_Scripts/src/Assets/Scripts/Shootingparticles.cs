using System;
using UnityEngine;

[Serializable]
public class Shootingparticles : MonoBehaviour
{
    public ParticleSystem smokeParticles;
    /// <summary>
    /// smokeParticles must be assigned in the Inspector before this runs.
    /// </summary>
    public virtual void ShootingParticles() => smokeParticles.Play();
}

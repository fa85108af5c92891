/*
 * Starts the assigned particle system when EmitSmoke is invoked.
 */
using System;
using UnityEngine;

[Serializable]
public class PlatformSmoke : MonoBehaviour
{
    public ParticleSystem myParticles;
    public virtual void EmitSmoke() => myParticles.Play();
}

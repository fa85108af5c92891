/*
 * Whenever the object is enabled, restarts up to three particle systems from empty. PS1 is
 * required, while PS2 and PS3 may be left unset.
 */
using UnityEngine;

public class ResetParticles : MonoBehaviour
	{
	public ParticleSystem PS1;
	public ParticleSystem PS2;
	public ParticleSystem PS3;
		
	void OnEnable ()
		{
		// Stop and Clear come before Play so that particles left from an earlier enable are
		// removed and the effect starts fresh.
		PS1.Stop();
		PS1.Clear();
		PS1.Play();
		if(PS2!=null)
			{
			PS2.Stop();
			PS2.Clear();
			PS2.Play();
			}
		if(PS3!=null)
			{
			PS3.Stop();
			PS3.Clear();
			PS3.Play();
			}
		}
	}

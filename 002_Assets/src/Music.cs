/*
 * Plays menu music and a start jingle, and keeps the music volume in line with the saved sound
 * setting and the mute and muffle flags. Awake stores the instance that every static method uses
 * and copies the fade settings into statics. Update reapplies the volume whenever
 * GameMemory.SOUNDSTATE changes. Fades run through SoundMusic.
 */
using UnityEngine;

public class Music : MonoBehaviour
{
	public AudioSource MusicSource;
	public AudioSource JingleSource;
	public AudioClip MenuMusic;
	public AudioClip JingleStart;
	public float MusicVolume = 0.75f;
	public float MuffledVolume = 0.3f;
	public float FadeDownTimer = 0.5f;
	public float FadeDownDelay = 0f;
	public float FadeUpTimer = 1f;
	public float FadeUpDelay = 2f;

	public static float SFadeDownTimer;
	public static float SFadeDownDelay;
	public static float SFadeUpTimer;
	public static float SFadeUpDelay;
	public static bool IsMuted;
	public static bool IsMuffled;
	public static bool IsFaded;
	/// <summary>
	/// Static methods use this instance, so they must not be called before Awake runs.
	/// </summary>
	private static Music instance;
	private int soundState;

	private void Awake()
	{
		instance = this;
		SFadeDownTimer = FadeDownTimer;
		SFadeDownDelay = FadeDownDelay;
		SFadeUpTimer = FadeUpTimer;
		SFadeUpDelay = FadeUpDelay;
	}

	private void Start()
	{
		PlayMenuMusic();
	}

	private void Update()
	{
		if (soundState != GameMemory.SOUNDSTATE)
		{
			SetVolume();
		}
	}

	private static void SetVolume()
	{
		// Records the applied state, so Update calls this again only when the setting changes.
		instance.soundState = GameMemory.SOUNDSTATE;
		// Sound off or mute wins over muffle; otherwise the volume is MuffledVolume (0.3) or
		// MusicVolume (0.75).
		if (GameMemory.SOUNDSTATE == 0 || IsMuted)
		{
			instance.MusicSource.volume = 0f;
		}
		else if (IsMuffled)
		{
			instance.MusicSource.volume = instance.MuffledVolume;
		}
		else
		{
			instance.MusicSource.volume = instance.MusicVolume;
		}
	}

	public static void PlayMenuMusic()
	{
		IsFaded = false;
		instance.MusicSource.clip = instance.MenuMusic;
		instance.MusicSource.Play();
		SetVolume();
	}

	public static void PlayJingleStart()
	{
		if (GameMemory.SOUNDSTATE == 1)
		{
			instance.JingleSource.clip = instance.JingleStart;
			instance.JingleSource.Play();
		}
	}

	public static void MuteMusic()
	{
		IsMuted = true;
		SetVolume();
	}

	public static void UnMuteMusic()
	{
		IsMuted = false;
		IsFaded = false;
		SetVolume();
		// Restarts the music if it had stopped while muted.
		if (!instance.MusicSource.isPlaying)
		{
			instance.MusicSource.Play();
		}
	}

	public static void MuffleMusic()
	{
		IsMuffled = true;
		SetVolume();
	}

	public static void UNMuffleMusic()
	{
		IsMuffled = false;
		SetVolume();
	}

	public static void FadeMusicAbs(float timer, float targetVolume, float delay)
	{
		// No fade runs while silent, so the volume stays at 0.
		if (GameMemory.SOUNDSTATE == 0 || IsMuted)
		{
			return;
		}
		// For example, a target of 0.3 below MusicVolume 0.75 marks the music as faded.
		IsFaded = targetVolume < instance.MusicVolume;
		SoundMusic.OutsideFadeAbs(instance.MusicSource, timer, targetVolume, delay);
	}

	public static void StopMusicFade()
	{
		SoundMusic.StopFadeABS();
		IsFaded = false;
	}
}

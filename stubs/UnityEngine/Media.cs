// Stand-in for the Unity engine's rendering, audio, animation and particle components: they hold their state and draw or sound nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture
	{
		internal Texture2D() { }
		public Texture2D(int width, int height) { }
	}
	public class Shader : Object { }

	public class Material : Object
	{
		internal Material() { }
		public Material(Shader shader) { this.shader = shader; }
		public Shader shader { get; set; }
		public Color color { get; set; } = Color.white;
		public Texture mainTexture { get; set; }
		public Vector2 mainTextureOffset { get; set; }
	}

	public class Renderer : Component
	{
		Material mat;
		public bool enabled { get; set; } = true;
		public Material material { get => mat ??= new Material { name = "Default-Diffuse" }; set => mat = value; }
	}
	public class MeshRenderer : Renderer { }
	public class TrailRenderer : Renderer { }

	public class Camera : Behaviour
	{
		const float size = 1, aspect = 1280f / 720f;
		/// <summary>
		/// Treats the camera as orthographic with half-height 1 and a fixed 1280:720 aspect, unlike
		/// Unity, which uses the camera's own projection and screen.
		/// </summary>
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 r = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3(r.x / (2 * size * aspect) + 0.5f, r.y / (2 * size) + 0.5f, r.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 position) =>
			transform.position + transform.rotation * new Vector3((position.x - 0.5f) * 2 * size * aspect, (position.y - 0.5f) * 2 * size, position.z);
	}

	public class Light : Behaviour
	{
		public float intensity { get; set; } = 1;
	}

	public class AudioClip : Object
	{
		public float length { get; internal set; }
	}
	public class AudioListener : Behaviour { }

	public class AudioSource : Behaviour
	{
		bool playing;
		float since;
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1;
		public float pitch { get; set; } = 1;
		public bool isPlaying => playing && clip != null && Time.time - since < clip.length;
		public void Play() { playing = true; since = Time.time; }
		public void Pause() => playing = false;
		public void Stop() => playing = false;
	}

	public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }

	public class AnimationClip : Object
	{
		public float length { get; internal set; }
	}

	public class AnimationState
	{
		public AnimationClip clip { get; internal set; }
		public string name => clip.name;
		public float speed { get; set; } = 1;
		public float time { get; set; }
	}

	public class Animation : Behaviour
	{
		[NonSerialized] Dictionary<string, AnimationState> states;
		[NonSerialized] AnimationState playing;
		[NonSerialized] float since;
		public AnimationClip clip { get; set; }
		public WrapMode wrapMode { get; set; }
		public bool isPlaying => playing != null && Time.time - since < playing.clip.length;

		public AnimationState this[string name] {
			get {
				states ??= new Dictionary<string, AnimationState>();
				if (!states.TryGetValue(name, out var s))
					states[name] = s = new AnimationState { clip = clip != null && clip.name == name ? clip : new AnimationClip { name = name } };
				return s;
			}
		}
		public bool Play() => clip != null && Play(clip.name);
		/// <summary>
		/// Any name plays and returns true, while Unity returns false for an animation the
		/// component lacks.
		/// </summary>
		public bool Play(string animation)
		{
			playing = this[animation];
			since = Time.time;
			return true;
		}
		public void Stop() => playing = null;
	}

	public class ParticleSystem : Component
	{
		bool playing;
		public bool isPlaying => playing;
		public void Play() => Play(true);
		public void Play(bool withChildren) { foreach (var p in Tree(withChildren)) p.playing = true; }
		public void Stop() { foreach (var p in Tree(true)) p.playing = false; }
		public void Clear() => Clear(true);
		/// <summary>
		/// Also marks the systems as not playing, whereas Unity's Clear only removes particles and
		/// leaves the system playing.
		/// </summary>
		public void Clear(bool withChildren) { foreach (var p in Tree(withChildren)) p.playing = false; }
		ParticleSystem[] Tree(bool withChildren) => withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this };
	}
}

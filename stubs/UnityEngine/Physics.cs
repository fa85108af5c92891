// Stand-in for the Unity engine's physics (rigidbodies and colliders hold their state; collisions come only from Engine.Collide).
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public bool isKinematic { get; set; }
		public bool useGravity { get; set; } = true;
		public float mass { get; set; } = 1;
		/// <summary>
		/// Forces are ignored here, so velocity changes only when set directly, while Unity's
		/// physics step would accelerate the body.
		/// </summary>
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) { }
		public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode = ForceMode.Force) { }
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier = 0, ForceMode mode = ForceMode.Force) { }
		public void WakeUp() { }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		public Bounds bounds => new Bounds(transform.position, Vector3.Scale(LocalSize, transform.lossyScale));
		internal virtual Vector3 LocalSize => Vector3.zero;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size { get; set; } = Vector3.one;
		internal override Vector3 LocalSize => size;
	}

	public struct ContactPoint
	{
		public Vector3 point { get; internal set; }
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody { get; internal set; }
		public Vector3 relativeVelocity { get; internal set; }
		public ContactPoint[] contacts { get; internal set; }
	}

	public struct Ray
	{
		Vector3 dir;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; dir = direction.normalized; }
		public Vector3 origin { get; set; }
		public Vector3 direction { get => dir; set => dir = value.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; set; }
		public float distance { get; set; }
	}

	public static class Physics
	{
		public static Collider[] OverlapSphere(Vector3 position, float radius) =>
			Engine.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>())
				.Where(c => c.enabled && Distance(c.bounds, position) <= radius).ToArray();

		static float Distance(Bounds b, Vector3 p)
		{
			Vector3 lo = b.min, hi = b.max;
			var q = new Vector3(Mathf.Clamp(p.x, lo.x, hi.x), Mathf.Clamp(p.y, lo.y, hi.y), Mathf.Clamp(p.z, lo.z, hi.z));
			return (q - p).magnitude;
		}

		/// <summary>
		/// Never hits anything and leaves hitInfo empty, whereas Unity tests the ray against
		/// colliders in the layer mask.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = default;
			return false;
		}
	}
}

// Stand-in for Unity's physics: colliders are spheres around their objects, rays find the nearest
// one they enter, and rigidbodies keep a velocity that Engine moves them by.
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		/// <summary>
		/// Every collider is a sphere of radius 0.5 here, and a capsule is a sphere of its radius
		/// with no height, unlike Unity, which uses each collider's true shape.
		/// </summary>
		internal virtual float Radius => 0.5f;
	}

	public class CapsuleCollider : Collider
	{
		public float radius = 0.5f;

		internal override float Radius => radius;
	}

	public class Collision
	{
		public Collision (Collider other)
		{
			collider = other;
		}

		public Collider collider { get; }

		public GameObject gameObject => collider.gameObject;
	}

	public enum ForceMode
	{
		Force,
		Acceleration,
		Impulse,
		VelocityChange
	}

	/// <summary>
	/// No gravity acts here, unlike Unity, where a rigidbody falls by default; velocity changes
	/// only through AddForce or a direct set.
	/// </summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public float mass = 1f;

		public void AddForce (Vector3 force, ForceMode mode = ForceMode.Force)
		{
			if (mode == ForceMode.Force)
				velocity += force * (Time.fixedDeltaTime / mass);
			else if (mode == ForceMode.Acceleration)
				velocity += force * Time.fixedDeltaTime;
			else if (mode == ForceMode.Impulse)
				velocity += force / mass;
			else
				velocity += force;
		}

		public void AddForceAtPosition (Vector3 force, Vector3 position)
		{
			// The position is ignored, so no spin results, unlike Unity, which also applies the
			// torque that the offset gives.
			AddForce (force);
		}
	}

	public struct Ray
	{
		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}

		public Vector3 origin { get; }

		public Vector3 direction { get; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }

		public Vector3 point { get; internal set; }

		public Vector3 normal { get; internal set; }

		public float distance { get; internal set; }

		public Transform transform => collider == null ? null : collider.transform;

		public Rigidbody rigidbody => collider == null ? null : collider.GetComponent<Rigidbody> ();
	}

	public struct LayerMask
	{
		public int value;

		public static implicit operator int (LayerMask mask)
		{
			return mask.value;
		}

		public static implicit operator LayerMask (int value)
		{
			return new LayerMask { value = value };
		}
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~(1 << 2);

		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			return Raycast (ray, out hitInfo, maxDistance, DefaultRaycastLayers);
		}

		// The nearest enabled collider of an active object in the mask that the ray enters within
		// maxDistance; a ray starting inside a sphere does not hit it.
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit ();
			bool found = false;
			foreach (Collider collider in Engine.Colliders ()) {
				if ((layerMask & (1 << collider.gameObject.layer)) == 0)
					continue;
				Vector3 toOrigin = ray.origin - collider.transform.position;
				float b = Vector3.Dot (toOrigin, ray.direction);
				float c = Vector3.Dot (toOrigin, toOrigin) - collider.Radius * collider.Radius;
				if (c <= 0 || b * b - c < 0)
					continue;
				float distance = -b - (float)System.Math.Sqrt (b * b - c);
				if (distance < 0 || distance > maxDistance || (found && distance >= hitInfo.distance))
					continue;
				Vector3 point = ray.origin + ray.direction * distance;
				hitInfo = new RaycastHit { collider = collider, point = point, normal = (point - collider.transform.position).normalized, distance = distance };
				found = true;
			}
			return found;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		public static Camera main => Engine.Live<Camera> ().FirstOrDefault (c => c.enabled && c.tag == "MainCamera");

		// From the camera's position through the view at that point (0..1 across the screen).
		public Ray ViewportPointToRay (Vector3 position)
		{
			float height = (float)System.Math.Tan (fieldOfView * 0.5f * System.Math.PI / 180);
			float width = height * Screen.width / Screen.height;
			return new Ray (transform.position, transform.rotation * new Vector3 ((position.x * 2 - 1) * width, (position.y * 2 - 1) * height, 1));
		}
	}
}

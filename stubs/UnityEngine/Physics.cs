// Stand-in for the Unity engine's physics: sphere colliders with trigger enter/stay/exit,
// rigidbodies moved by their velocity with the four force modes, OverlapSphere, Raycast and the camera's rays.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public sealed class PhysicMaterial : Object
	{
	}

	/// <summary>A sphere around its object's position.</summary>
	public class Collider : Component
	{
		public float radius = 0.5f;
		public bool isTrigger;
	}

	public sealed class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1f;

		public void AddForce (Vector3 force, ForceMode mode = ForceMode.Force)
		{
			if (mode == ForceMode.Force || mode == ForceMode.Impulse)
				force = force / mass;
			if (mode == ForceMode.Force || mode == ForceMode.Acceleration)
				force = force * Engine.FrameTime;
			velocity = velocity + force;
		}

		public void AddRelativeForce (Vector3 force, ForceMode mode = ForceMode.Force) => AddForce (transform.rotation * force, mode);

		/// <summary>Falls off linearly to nothing at the radius, from a centre lowered by upwardsModifier.</summary>
		public void AddExplosionForce (float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			float distance = Vector3.Distance (transform.position, explosionPosition);
			if (distance > explosionRadius)
				return;
			Vector3 direction = (transform.position - (explosionPosition - Vector3.up * upwardsModifier)).normalized;
			AddForce (direction * explosionForce * (1f - distance / explosionRadius));
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Transform transform { get; internal set; }
	}

	public static class Physics
	{
		internal static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		static List<Collider> Colliders () => Engine.Objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<Collider> ()).ToList ();

		public static Collider[] OverlapSphere (Vector3 position, float radius) =>
			Colliders ().Where (c => Vector3.Distance (c.transform.position, position) <= radius + c.radius).ToArray ();

		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit ();
			float nearest = float.MaxValue;
			foreach (Collider c in Colliders ()) {
				Vector3 oc = c.transform.position - ray.origin;
				float along = oc.x * ray.direction.x + oc.y * ray.direction.y + oc.z * ray.direction.z;
				float apart = oc.magnitude * oc.magnitude - along * along, r = c.radius * c.radius;
				if (apart > r)
					continue;
				// A ray starting inside a sphere still hits it here, at its far side, unlike
				// Unity, whose raycasts miss colliders containing the origin.
				float half = MathF.Sqrt (r - apart), distance = along - half >= 0 ? along - half : along + half;
				if (distance >= 0 && distance < nearest) {
					nearest = distance;
					hitInfo.transform = c.transform;
				}
			}
			return hitInfo.transform != null;
		}

		/// <summary>One physics step: bodies move, then pairs of overlapping colliders, one a trigger, get their messages.</summary>
		internal static void Step ()
		{
			// Bodies move only by their velocity here: no gravity or drag is applied, unlike a
			// Unity rigidbody, which by default falls under gravity.
			foreach (Rigidbody body in Engine.Objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<Rigidbody> ()).ToList ())
				body.transform.position = body.transform.position + body.velocity * Engine.FrameTime;
			List<Collider> colliders = Colliders ();
			var now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders [i], b = colliders [j];
					// Trigger messages are sent here without either object having a Rigidbody,
					// unlike Unity, which needs one on at least one side.
					if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject
						&& Vector3.Distance (a.transform.position, b.transform.position) <= a.radius + b.radius)
						now.Add ((a, b));
				}
			foreach (var pair in now)
				Send (pair, touching.Contains (pair) ? "OnTriggerStay" : "OnTriggerEnter");
			foreach (var pair in touching)
				if (!now.Contains (pair))
					Send (pair, "OnTriggerExit");
			touching.Clear ();
			touching.UnionWith (now);
		}

		static void Send ((Collider a, Collider b) pair, string message)
		{
			foreach (var (self, other) in new [] { (pair.a, pair.b), (pair.b, pair.a) })
				foreach (Component c in self.gameObject.components.ToList ())
					if (self.gameObject.activeInHierarchy && other.gameObject.activeInHierarchy)
						Engine.Call (c, message, other);
		}
	}

	public sealed class Camera : Behaviour
	{
		const float width = 800f, height = 480f, fieldOfView = 60f;

		public static Camera main => GameObject.FindWithTag ("MainCamera")?.GetComponent<Camera> ();

		/// <summary>A perspective ray through a point of an 800 x 480 screen.</summary>
		public Ray ScreenPointToRay (Vector3 position)
		{
			float tan = MathF.Tan (fieldOfView * MathF.PI / 360f);
			Quaternion r = transform.rotation;
			Vector3 direction = r * new Vector3 ((2f * position.x / width - 1f) * tan * width / height, (2f * position.y / height - 1f) * tan, 1f);
			return new Ray (transform.position, direction);
		}
	}
}

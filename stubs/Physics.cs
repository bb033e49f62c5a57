// Stand-in for the game engine's physics (not the engine itself): axis-aligned boxes at the
// object's position (rotation and scale ignored) that send the trigger and collision messages and
// answer raycasts. Bodies are not simulated: Rigidbody only holds its fields.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1f, 1f, 1f);
		internal Vector3 min { get { return transform.position + center - size / 2f; } }
		internal Vector3 max { get { return transform.position + center + size / 2f; } }
	}

	public class Collision
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		/// <summary>
		/// Only the collider is filled in, where Unity's RaycastHit also gives the point, normal
		/// and distance.
		/// </summary>
		public Collider collider;
	}

	public enum RigidbodyInterpolation { None, Interpolate }
	public enum CollisionDetectionMode { Discrete, Continuous }

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public bool isKinematic;
		public bool useGravity = true;
		public RigidbodyInterpolation interpolation;
		public CollisionDetectionMode collisionDetectionMode;
	}

	/// <summary>A flat terrain at height 0.</summary>
	public class Terrain : Object
	{
		public static Terrain activeTerrain = new Terrain();
		public float SampleHeight(Vector3 worldPosition) { return 0f; }
	}

	public static class Physics
	{
		internal static readonly HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

		static List<BoxCollider> Boxes()
		{
			return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<BoxCollider>()).Where(b => b.enabled).ToList();
		}

		static bool Overlap(BoxCollider a, BoxCollider b)
		{
			Vector3 a0 = a.min, a1 = a.max, b0 = b.min, b1 = b.max;
			return a0.x <= b1.x && b0.x <= a1.x && a0.y <= b1.y && b0.y <= a1.y && a0.z <= b1.z && b0.z <= a1.z;
		}

		/// <summary>Sends OnTriggerEnter/Stay/Exit, or OnCollisionEnter where neither is a trigger, to both sides.</summary>
		internal static void Simulate()
		{
			List<BoxCollider> boxes = Boxes();
			var now = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if (boxes[i].gameObject != boxes[j].gameObject && Overlap(boxes[i], boxes[j])) now.Add((boxes[i], boxes[j]));
			foreach (var (a, b) in now)
			{
				// Messages go out here with no Rigidbody on either side, where Unity sends them
				// only when one side has one. A collision gets only OnCollisionEnter, never the
				// OnCollisionStay and OnCollisionExit that Unity also sends.
				bool trigger = a.isTrigger || b.isTrigger, first = !touching.Contains((a, b));
				if (trigger) Tell(a, b, first ? "OnTriggerEnter" : "OnTriggerStay");
				else if (first) Tell(a, b, "OnCollisionEnter");
			}
			foreach (var (a, b) in touching.Where(p => !now.Contains(p) && (p.Item1.isTrigger || p.Item2.isTrigger)).ToList())
				Tell(a, b, "OnTriggerExit");
			touching.Clear();
			touching.UnionWith(now);
		}

		static void Tell(BoxCollider a, BoxCollider b, string message)
		{
			foreach (var (self, other) in new[] { (a, b), (b, a) })
				foreach (MonoBehaviour m in self.gameObject.GetComponents<MonoBehaviour>())
					if (m.awoken && Engine.Live(m))
						Engine.Send(m, message, message == "OnCollisionEnter" ? new Collision { gameObject = other.gameObject } : (object)other);
		}

		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			// Mask ~0 takes every layer, where Unity's default mask leaves out the Ignore Raycast
			// layer.
			return Raycast(ray.origin, ray.direction, out hit, maxDistance, ~0);
		}

		/// <summary>The nearest box along the ray within maxDistance, leaving out a box that the ray starts in.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask)
		{
			hit = new RaycastHit();
			Vector3 d = direction / direction.magnitude;
			float best = maxDistance;
			foreach (BoxCollider box in Boxes().Where(b => (layerMask & (1 << b.gameObject.layer)) != 0))
			{
				float[] o = { origin.x, origin.y, origin.z }, v = { d.x, d.y, d.z };
				float[] lo = { box.min.x, box.min.y, box.min.z }, hi = { box.max.x, box.max.y, box.max.z };
				float near = 0f, far = float.MaxValue;
				bool inside = true;
				for (int k = 0; k < 3; k++)
				{
					inside &= o[k] >= lo[k] && o[k] <= hi[k];
					if (v[k] == 0f) { if (o[k] < lo[k] || o[k] > hi[k]) far = -1f; continue; }
					float t0 = (lo[k] - o[k]) / v[k], t1 = (hi[k] - o[k]) / v[k];
					near = Math.Max(near, Math.Min(t0, t1));
					far = Math.Min(far, Math.Max(t0, t1));
				}
				if (!inside && near <= far && near <= best) { best = near; hit.collider = box; }
			}
			return hit.collider != null;
		}
	}
}

// Stand-in for the Unity engine's physics: every collider is a sphere around its object's
// position; rigidbodies move by their velocity; touching bodies get OnTriggerEnter or
// OnCollisionEnter once, when they start to touch.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public float radius = 1;
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;
		public float mass = 1;

		public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode)
		{
			// The position is ignored here, so no spin results, unlike Unity, where a force off
			// the centre of mass adds torque; any mode acts as ForceMode.Impulse.
			velocity = velocity + force / mass;
		}
	}

	public enum ForceMode { Impulse = 1 }

	public struct ContactPoint
	{
		public Collider thisCollider;
	}

	public class Collision
	{
		public Collider collider;
		public ContactPoint[] contacts;
	}

	internal static class Physics
	{
		internal static HashSet<string> touching = new HashSet<string>();

		/// <summary>A collider's body is its object, or the nearest parent that holds a Rigidbody.</summary>
		static GameObject Body(Collider c)
		{
			for (Transform t = c.transform; t != null; t = t.parent)
				if (t.GetComponent<Rigidbody>() != null)
					return t.gameObject;
			return c.gameObject;
		}

		internal static void Step()
		{
			var colliders = Object.FindObjectsOfType(typeof(Collider)).Cast<Collider>().Where(c => c.enabled).ToList();
			var bodies = colliders.Select(Body).ToList();
			var positions = colliders.Select(c => c.transform.position).ToList();
			var deepest = new Dictionary<string, int[]>();
			var depths = new Dictionary<string, float>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					if (bodies[i] == bodies[j])
						continue;
					float depth = colliders[i].radius + colliders[j].radius - Vector3.Distance(positions[i], positions[j]);
					if (depth <= 0)
						continue;
					bool ordered = bodies[i].id < bodies[j].id;
					string key = ordered ? bodies[i].id + "-" + bodies[j].id : bodies[j].id + "-" + bodies[i].id;
					float known;
					if (!depths.TryGetValue(key, out known) || depth > known)
					{
						depths[key] = depth;
						deepest[key] = new[] { i, j };
					}
				}
			foreach (var pair in deepest)
				if (!touching.Contains(pair.Key))
				{
					int i = pair.Value[0], j = pair.Value[1];
					Touch(colliders[i], bodies[i], colliders[j]);
					Touch(colliders[j], bodies[j], colliders[i]);
				}
			touching = new HashSet<string>(deepest.Keys);
		}

		static void Touch(Collider own, GameObject body, Collider other)
		{
			object message = other;
			string name = "OnTriggerEnter";
			if (!own.isTrigger && !other.isTrigger)
			{
				message = new Collision { collider = other, contacts = new[] { new ContactPoint { thisCollider = own } } };
				name = "OnCollisionEnter";
			}
			own.gameObject.SendMessage(name, message);
			if (body != own.gameObject)
				body.SendMessage(name, message);
		}
	}
}

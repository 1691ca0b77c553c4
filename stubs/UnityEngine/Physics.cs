// Stand-in for Unity's colliders and Physics.OverlapSphere; not Unity's code. Every collider is
// a sphere of its radius around its object's position.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public float radius = 0.5f;

		internal bool Live { get { return !destroyed && enabled && gameObject.activeInHierarchy; } }

		internal bool Touches(Collider other)
		{
			return Live && other.Live && Vector3.Distance(transform.position, other.transform.position) < radius + other.radius;
		}
	}

	public class BoxCollider : Collider
	{
	}

	public static class Physics
	{
		/// <summary>The live colliders on the masked layers that reach into the sphere.</summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = -1)
		{
			List<Collider> hits = new List<Collider>();
			foreach (Collider c in Host.colliders)
			{
				if (c.Live && (layerMask & (1 << c.gameObject.layer)) != 0 && Vector3.Distance(position, c.transform.position) <= radius + c.radius)
				{
					hits.Add(c);
				}
			}
			return hits.ToArray();
		}
	}
}

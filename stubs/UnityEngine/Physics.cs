// Stand-in for Unity 4's physics parts (Rigidbody, Collider, BoxCollider, CapsuleCollider,
// Collision, PhysicMaterial, ForceMode): no solver; the host delivers contacts as messages.
using System;

namespace UnityEngine
{
	public enum ForceMode { Impulse = 1, VelocityChange = 2 }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;

		/// With mass 1, an impulse and a velocity change both add the force to the velocity.
		public void AddForce(Vector3 force, ForceMode mode) { velocity += force; }

		public void MovePosition(Vector3 position) { transform.position = position; }
	}

	public class PhysicMaterial : Object
	{
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public PhysicMaterial material;
		internal Vector3 size = new Vector3(1, 1, 1);

		/// The collider's box, from the object's position and scale.
		public Bounds bounds
		{
			get
			{
				Vector3 s = transform.localScale;
				return new Bounds(transform.position, new Vector3(s.x * size.x, s.y * size.y, s.z * size.z));
			}
		}

		/// Where the ray enters the bounds, within maxDistance.
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Bounds b = bounds;
			float near = 0, far = maxDistance;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ray.direction[i]) < 1e-6f)
				{
					if (ray.origin[i] < b.min[i] || ray.origin[i] > b.max[i])
						return false;
					continue;
				}
				float t1 = (b.min[i] - ray.origin[i]) / ray.direction[i];
				float t2 = (b.max[i] - ray.origin[i]) / ray.direction[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
				if (near > far)
					return false;
			}
			hitInfo.distance = near;
			hitInfo.point = ray.origin + ray.direction * near;
			return true;
		}
	}

	public class BoxCollider : Collider
	{
	}

	/// Height 2 and radius 0.5.
	public class CapsuleCollider : Collider
	{
		public CapsuleCollider() { size = new Vector3(1, 2, 1); }
	}

	public class Collision
	{
		public Collider collider;

		public Collision(Collider other) { collider = other; }

		public GameObject gameObject { get { return collider.gameObject; } }

		public Transform transform { get { return collider.transform; } }
	}
}

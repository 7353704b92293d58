// Part of the stand-in for the game engine: bodies that move by their velocity, box colliders and
// the contacts the host sends. There is no gravity, no collision response and no contact detection.
using System;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1;
		public bool fixedAngle;

		/// <summary>
		/// One physics step of the force on a body of mass 1.
		/// </summary>
		public void AddForce(Vector2 force)
		{
			velocity = velocity + force * Engine.step;
		}

		/// <summary>
		/// Rotation is not simulated.
		/// </summary>
		public void AddTorque(float torque)
		{
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	/// <summary>
	/// A box of this size centred on the object's position.
	/// </summary>
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public struct ContactPoint2D
	{
		public Vector2 point { get; internal set; }
	}

	public class Collision2D
	{
		/// <summary>
		/// For the host: a contact with the other collider at one point.
		/// </summary>
		public Collision2D(Collider2D collider, Vector2 point)
		{
			this.collider = collider;
			contacts = new[] { new ContactPoint2D { point = point } };
		}

		public Collider2D collider { get; }
		public ContactPoint2D[] contacts { get; }

		public GameObject gameObject
		{
			get { return collider.gameObject; }
		}
	}

	public static class Physics2D
	{
		/// <summary>
		/// The first active box collider on a layer of the mask whose box meets the circle.
		/// </summary>
		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
		{
			foreach (GameObject go in Engine.scene)
			{
				if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0)
					continue;
				foreach (Component c in go.components)
				{
					if (c is BoxCollider2D box)
					{
						Vector3 centre = go.transform.position;
						float dx = Math.Max(Math.Abs(point.x - centre.x) - box.size.x / 2, 0);
						float dy = Math.Max(Math.Abs(point.y - centre.y) - box.size.y / 2, 0);
						if (dx * dx + dy * dy <= radius * radius)
							return box;
					}
				}
			}
			return null;
		}
	}
}

// Stand-in for the engine's 2D physics: a plain body with no gravity, and flat ground for rays.
// Mass and inertia are 1; contacts are reported by the host through Engine.Touch.
namespace UnityEngine {

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float angularVelocity;
		Vector2 force;
		float torque;

		public void AddForce (Vector2 force) {
			this.force += force;
		}

		public void AddTorque (float torque) {
			this.torque += torque;
		}

		internal void Step (float dt) {
			velocity += force * dt;
			angularVelocity += torque * dt;
			force = new Vector2();
			torque = 0;
			transform.position += (Vector3)(velocity * dt);
			transform.eulerAngles += new Vector3(0, 0, angularVelocity * dt);
		}
	}

	public class Collider2D : Component {
		public bool isTrigger;
	}

	public class Collision2D {
		public GameObject gameObject { get; internal set; }
	}

	public struct RaycastHit2D {
		public Vector2 point;
		public Collider2D collider;
	}

	public static class Physics2D {
		// A static collider (one with no body) is flat ground through its position. A ray, cast
		// straight down as the scripts do, hits the highest within its distance; a miss has no
		// collider and its point at zero.
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction, float distance) {
			RaycastHit2D hit = new RaycastHit2D();
			foreach (GameObject go in Engine.objects) {
				Collider2D c = go.GetComponent<Collider2D>();
				float y = go.transform.position.y;
				if (!go.active || !c || c.isTrigger || go.GetComponent<Rigidbody2D>() || y > origin.y || y < origin.y - distance) continue;
				if (!hit.collider || y > hit.point.y) {
					hit.point = new Vector2(origin.x, y);
					hit.collider = c;
				}
			}
			return hit;
		}

		public static void IgnoreCollision (Collider2D collider1, Collider2D collider2) {
			Engine.ignored.Add((collider1, collider2));
			Engine.ignored.Add((collider2, collider1));
		}
	}
}

// Stand-in for the engine's 2D physics: a plain body with no gravity and no ground shapes.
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
	}

	public static class Physics2D {
		// There are no ground shapes to hit: every ray misses, and a miss has its point at zero.
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction, float distance) {
			return new RaycastHit2D();
		}

		public static void IgnoreCollision (Collider2D collider1, Collider2D collider2) {
			Engine.ignored.Add((collider1, collider2));
			Engine.ignored.Add((collider2, collider1));
		}
	}
}

// Stand-in for Unity's 2D physics, only as much as the stage needs: box colliders, solid or trigger, bodies
// with velocity, gravity and forces, the contact messages, and solid contacts pushing the moving body out.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	/// <summary>
	/// Unity's Collider2D has no size; here each collider is an axis-aligned box of this size, and
	/// the transform's scale and rotation, which Unity applies, are ignored.
	/// </summary>
	public class Collider2D : Component {
		public Vector2 size = new Vector2(1f, 1f);
		public bool isTrigger;
	}

	public class Collision2D {
		public readonly GameObject gameObject;
		internal Collision2D(GameObject other) { gameObject = other; }
	}

	public static class Physics2D {
		public static Vector2 gravity = new Vector2(0f, -9.81f);

		public static Collider2D OverlapPoint(Vector2 point) =>
			Live<Collider2D>().FirstOrDefault(c => System.Math.Abs(point.x - c.transform.position.x) <= c.size.x / 2
				&& System.Math.Abs(point.y - c.transform.position.y) <= c.size.y / 2);

		internal static List<T> Live<T>() where T : Component =>
			GameObject.live.Where(g => !g.dying).Select(g => g.GetComponent<T>()).Where(c => c).ToList();

		internal static void Step() {
			foreach (Rigidbody2D body in Live<Rigidbody2D>()) body.Step();
		}
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float mass = 1f, gravityScale = 1f;
		Vector2 force;
		HashSet<Collider2D> contacts = new HashSet<Collider2D>();

		// A force acts over the next physics step.
		public void AddForce(Vector2 force) { this.force += force; }

		internal void Step() {
			velocity += (force / mass + Physics2D.gravity * gravityScale) * Time.deltaTime;
			force = new Vector2();
			transform.position += (Vector3)(velocity * Time.deltaTime);
			Collider2D self = GetComponent<Collider2D>();
			HashSet<Collider2D> touching = new HashSet<Collider2D>();
			foreach (Collider2D other in Physics2D.Live<Collider2D>()) {
				if (other.gameObject == gameObject || !Touches(self, other)) continue;
				touching.Add(other);
				bool entered = !contacts.Contains(other);
				// Triggers get only OnTriggerEnter2D here; Unity also sends OnTriggerStay2D and
				// OnTriggerExit2D.
				if (self.isTrigger || other.isTrigger) {
					if (entered) {
						Engine.Send(gameObject, "OnTriggerEnter2D", other);
						Engine.Send(other.gameObject, "OnTriggerEnter2D", self);
					}
					continue;
				}
				PushOut(self, other);
				Tell(other.gameObject, entered ? "OnCollisionEnter2D" : "OnCollisionStay2D");
			}
			foreach (Collider2D left in contacts.Where(c => c && !touching.Contains(c) && !c.isTrigger && !self.isTrigger))
				Tell(left.gameObject, "OnCollisionExit2D");
			contacts = touching;
		}

		void Tell(GameObject other, string message) {
			Engine.Send(gameObject, message, new Collision2D(other));
			Engine.Send(other, message, new Collision2D(gameObject));
		}

		static bool Touches(Collider2D a, Collider2D b) => Overlap(a, b, 0) > 0 && Overlap(a, b, 1) > 0;

		static float Overlap(Collider2D a, Collider2D b, int axis) {
			Vector3 p = a.transform.position, q = b.transform.position;
			float distance = axis == 0 ? p.x - q.x : p.y - q.y;
			float sizes = axis == 0 ? a.size.x + b.size.x : a.size.y + b.size.y;
			return sizes / 2 - System.Math.Abs(distance);
		}

		// Out along the axis of least overlap, and the velocity into the other collider is stopped.
		void PushOut(Collider2D self, Collider2D other) {
			Vector3 p = transform.position, q = other.transform.position;
			float overlapX = Overlap(self, other, 0), overlapY = Overlap(self, other, 1);
			if (overlapX < overlapY) {
				float side = p.x < q.x ? -1f : 1f;
				p.x += side * overlapX;
				if (velocity.x * side < 0) velocity.x = 0f;
			} else {
				float side = p.y < q.y ? -1f : 1f;
				p.y += side * overlapY;
				if (velocity.y * side < 0) velocity.y = 0f;
			}
			transform.position = p;
		}
	}
}

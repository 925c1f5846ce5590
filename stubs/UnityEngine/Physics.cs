// Stand-in for the Unity engine: plain physics (rigidbodies, box and sphere colliders as bounding
// boxes, contacts, raycasts), renderers seen from Camera.main, meshes, lights and particle counts.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Rigidbody : Component {
		public Vector3 velocity, angularVelocity;
		public float mass = 1, drag, angularDrag = 0.05f, maxAngularVelocity = 7;
		public bool isKinematic, useGravity;
		[NonSerialized] internal Vector3 force, torque;

		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }

		public void AddForce (Vector3 f) { AddForce(f, ForceMode.Force); }

		public void AddForce (Vector3 f, ForceMode mode) {
			switch (mode) {
			case ForceMode.Force: force += f; break;
			case ForceMode.Acceleration: force += f * mass; break;
			case ForceMode.Impulse: velocity += f / mass; break;
			default: velocity += f; break;
			}
		}

		public void AddRelativeForce (Vector3 f) { AddForce(transform.TransformDirection(f)); }
		public void AddRelativeForce (Vector3 f, ForceMode mode) { AddForce(transform.TransformDirection(f), mode); }
		public void AddTorque (Vector3 t) { torque += t; }
		public void AddRelativeTorque (Vector3 t) { torque += transform.TransformDirection(t); }

		/// <summary>
		/// Gravity is never applied here, whatever useGravity says; Unity pulls a non-kinematic
		/// body that has useGravity set.
		/// </summary>
		internal void Step (float dt) {
			if (isKinematic) { force = torque = Vector3.zero; return; }
			velocity += force / mass * dt;
			velocity *= Mathf.Max(0, 1 - drag * dt);
			// Torque is divided by mass in this stub; Unity uses the body's inertia tensor.
			angularVelocity += torque / mass * dt;
			angularVelocity *= Mathf.Max(0, 1 - angularDrag * dt);
			angularVelocity = Vector3.ClampMagnitude(angularVelocity, maxAngularVelocity);
			force = torque = Vector3.zero;
			transform.position += velocity * dt;
			float w = angularVelocity.magnitude;
			if (w > 0) transform.rotation = Quaternion.AngleAxis(w * dt * Mathf.Rad2Deg, angularVelocity / w) * transform.rotation;
		}
	}

	public abstract class Collider : Component {
		public bool enabled = true, isTrigger;
		public Vector3 center;

		public Rigidbody attachedRigidbody {
			get {
				for (Transform t = transform; t != null; t = t.parent) {
					Rigidbody r = t.GetComponent<Rigidbody>();
					if (r != null) return r;
				}
				return null;
			}
		}

		public Bounds bounds { get { return new Bounds(transform.TransformPoint(center), Vector3.Scale(Abs(transform.lossyScale), LocalSize())); } }

		internal abstract Vector3 LocalSize ();

		static Vector3 Abs (Vector3 v) { return new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z)); }

		internal bool Raycast (Ray ray, out float distance) {
			Bounds b = bounds;
			Vector3 lo = b.min, hi = b.max;
			float near = 0, far = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] l = { lo.x, lo.y, lo.z }, h = { hi.x, hi.y, hi.z };
			distance = 0;
			for (int i = 0; i < 3; i++) {
				if (Math.Abs(d[i]) < 1e-9f) {
					if (o[i] < l[i] || o[i] > h[i]) return false;
					continue;
				}
				float t1 = (l[i] - o[i]) / d[i], t2 = (h[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
				if (near > far) return false;
			}
			distance = near;
			return near > 0;
		}
	}

	public class BoxCollider : Collider {
		public Vector3 size = Vector3.one;
		internal override Vector3 LocalSize () { return size; }
	}

	public class SphereCollider : Collider {
		public float radius = 0.5f;
		/// <summary>
		/// A sphere is sized as a cube of its diameter in this stub, so the cube's corners can be
		/// hit; Unity tests the true sphere.
		/// </summary>
		internal override Vector3 LocalSize () { return Vector3.one * radius * 2; }
	}

	public class Collision {
		public Collider collider;
		public Vector3 relativeVelocity;

		public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
		public Transform transform { get { return gameObject.transform; } }
		public GameObject gameObject { get { Rigidbody r = rigidbody; return r != null ? r.gameObject : collider.gameObject; } }
	}

	public struct RaycastHit {
		public Vector3 point, normal;
		public float distance;
		public Collider collider { get; set; }

		public Rigidbody rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }
		public Transform transform { get { Rigidbody r = rigidbody; return r != null ? r.transform : collider == null ? null : collider.transform; } }
	}

	public static class Physics {
		public const int DefaultRaycastLayers = ~(1 << 2);

		public static bool Raycast (Vector3 origin, Vector3 direction, float distance) {
			RaycastHit hit;
			return Raycast(new Ray(origin, direction), out hit, distance, DefaultRaycastLayers);
		}

		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) {
			return Raycast(new Ray(origin, direction), out hitInfo, distance, DefaultRaycastLayers);
		}

		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask) {
			return Raycast(new Ray(origin, direction), out hitInfo, distance, layerMask);
		}

		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float distance) {
			return Raycast(ray, out hitInfo, distance, DefaultRaycastLayers);
		}

		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float distance, int layerMask) {
			hitInfo = new RaycastHit();
			float best = distance;
			bool found = false;
			foreach (Collider c in Host.ActiveColliders()) {
				float d;
				// Trigger colliders are always skipped here; Unity hits them by default.
				if (c.isTrigger || (layerMask & (1 << c.gameObject.layer)) == 0 || !c.Raycast(ray, out d) || d > best) continue;
				best = d;
				found = true;
				// The normal is the reversed ray direction in this stub, unlike Unity, which gives
				// the surface normal at the hit.
				hitInfo = new RaycastHit { collider = c, distance = d, point = ray.GetPoint(d), normal = -ray.direction };
			}
			return found;
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
		[NonSerialized] internal bool visible;

		public bool isVisible { get { return visible; } }
		/// <summary>
		/// Renderer bounds come from position and lossyScale here, not from the mesh as in Unity.
		/// </summary>
		public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
	}

	public class MeshRenderer : Renderer {}

	public class Mesh : Object {
		public Vector2[] uv = new Vector2[0];
		public Vector3[] vertices = new Vector3[0];
	}

	public class MeshFilter : Component {
		public Mesh sharedMesh;
		[NonSerialized] Mesh instance;

		public Mesh mesh {
			get {
				if (instance == null) {
					instance = new Mesh();
					if (sharedMesh != null) {
						instance.uv = (Vector2[])sharedMesh.uv.Clone();
						instance.vertices = (Vector3[])sharedMesh.vertices.Clone();
					}
				}
				return instance;
			}
			set { instance = value; }
		}
	}

	public class Light : Component {
		public float intensity = 1, range = 10;
	}

	public class ParticleEmitter : Component {
		public bool emit = true;
		public int particleCount;
	}

	public class Camera : Component {
		public bool enabled = true;
		public float fieldOfView = 60, nearClipPlane = 0.3f, farClipPlane = 1000;

		public static Camera main {
			get {
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera")) {
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}

		internal bool Sees (Vector3 point) {
			Vector3 d = point - transform.position;
			float m = d.magnitude;
			if (m < nearClipPlane || m > farClipPlane) return false;
			return Vector3.Angle(transform.forward, d) <= fieldOfView * 0.75f;
		}
	}
}

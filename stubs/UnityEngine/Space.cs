// Stand-in for Unity's space (UnityEngine): vectors, rotations, transforms, cameras and raycasts
// against sphere colliders. Plain code written for this game's scripts, not Unity's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public struct Vector3 {

		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3 (0, 0, 0);
		public static Vector3 up => new Vector3 (0, 1, 0);
		public static Vector3 down => new Vector3 (0, -1, 0);
		public static Vector3 right => new Vector3 (1, 0, 0);
		public static Vector3 forward => new Vector3 (0, 0, 1);

		public float magnitude => (float)Math.Sqrt (Dot (this, this));
		/// <summary>
		/// Only an exactly zero vector gives zero here, unlike Unity, which also returns zero for a
		/// magnitude below a small epsilon.
		/// </summary>
		public Vector3 normalized => magnitude > 0 ? this / magnitude : zero;

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static Vector3 operator * (float d, Vector3 a) => a * d;
		public static Vector3 operator / (Vector3 a, float d) => a * (1 / d);

		public static float Dot (Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public static Vector3 Cross (Vector3 a, Vector3 b) => new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	}

	public struct Quaternion {

		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion (0, 0, 0, 1);

		static Quaternion Axis (Vector3 axis, float degrees) {
			double half = degrees * Math.PI / 360;
			Vector3 v = axis * (float)Math.Sin (half);
			return new Quaternion (v.x, v.y, v.z, (float)Math.Cos (half));
		}

		// As in Unity: about z, then x, then y.
		public static Quaternion Euler (float x, float y, float z) => Axis (Vector3.up, y) * Axis (Vector3.right, x) * Axis (Vector3.forward, z);

		public static Quaternion Inverse (Quaternion q) => new Quaternion (-q.x, -q.y, -q.z, q.w);

		public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion (
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = 2 * Vector3.Cross (u, v);
			return v + q.w * t + Vector3.Cross (u, t);
		}
	}

	public class Transform : Component, IEnumerable {

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform> ();

		// Setting the parent keeps the world position and rotation, as in Unity.
		public Transform parent {
			get => parentTransform;
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position {
			get => parent ? parent.position + parent.rotation * localPosition : localPosition;
			set => localPosition = parent ? Quaternion.Inverse (parent.rotation) * (value - parent.position) : value;
		}

		public Quaternion rotation {
			get => parent ? parent.rotation * localRotation : localRotation;
			set => localRotation = parent ? Quaternion.Inverse (parent.rotation) * value : value;
		}

		public Vector3 forward => rotation * Vector3.forward;

		public void Rotate (Vector3 eulers) {
			localRotation = localRotation * Quaternion.Euler (eulers.x, eulers.y, eulers.z);
		}

		public void Translate (Vector3 translation) {
			position += rotation * translation;
		}

		public void LookAt (Transform target) {
			Vector3 d = (target.position - position).normalized;
			rotation = Quaternion.Euler ((float)(-Math.Asin (d.y) * 180 / Math.PI), (float)(Math.Atan2 (d.x, d.z) * 180 / Math.PI), 0);
		}

		public IEnumerator GetEnumerator () => children.Where (c => !c.gameObject.gone).ToList ().GetEnumerator ();
	}

	public struct Ray {

		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit {

		public Vector3 point;
		public float distance;
		public Collider collider;
	}

	public class Collider : Component {
	}

	public class SphereCollider : Collider {

		public float radius = 0.5f;
	}

	public static class Physics {

		// Hits the nearest active sphere collider in front of the ray's origin.
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = default;
			// Only sphere colliders are tested, unlike Unity's Physics.Raycast, which tests
			// colliders of every type.
			foreach (SphereCollider s in Object.FindObjectsOfType<SphereCollider> ()) {
				Vector3 m = ray.origin - s.transform.position;
				float b = Vector3.Dot (m, ray.direction);
				float disc = b * b - Vector3.Dot (m, m) + s.radius * s.radius;
				float t = -b - (float)Math.Sqrt (disc);
				if (disc >= 0 && t >= 0 && t <= maxDistance && (hitInfo.collider == null || t < hitInfo.distance))
					hitInfo = new RaycastHit { point = ray.origin + ray.direction * t, distance = t, collider = s };
			}
			return hitInfo.collider != null;
		}
	}

	/// <summary>A pinhole camera of Screen.width x Screen.height pixels.</summary>
	public class Camera : Component {

		public float fieldOfView = 60;

		public static Camera main => GameObject.FindWithTag ("MainCamera")?.GetComponent<Camera> ();

		/// <summary>
		/// The ray starts at the camera's position, unlike Unity, where it starts on the near clip
		/// plane.
		/// </summary>
		public Ray ScreenPointToRay (Vector3 position) {
			float k = (float)Math.Tan (fieldOfView * Math.PI / 360) * 2 / Screen.height;
			Vector3 d = new Vector3 ((position.x - Screen.width / 2f) * k, (position.y - Screen.height / 2f) * k, 1);
			return new Ray (transform.position, transform.rotation * d);
		}
	}
}

// Stand-in for Unity's math types: Vector3, Quaternion, Matrix4x4, Mathf and Rect, with the
// members that the game's scripts call.
using System;

namespace UnityEngine {

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero {
			get { return new Vector3 (0, 0, 0); }
		}

		public float magnitude {
			get { return (float)Math.Sqrt (x * x + y * y + z * z); }
		}

		public static float Distance (Vector3 a, Vector3 b) {
			return (a - b).magnitude;
		}

		/// <summary>
		/// Moves current toward target by at most maxDistanceDelta, stopping on the target.
		/// </summary>
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 to = target - current;
			float distance = to.magnitude;
			if (distance <= maxDistanceDelta || distance == 0f)
				return target;
			return current + to * (maxDistanceDelta / distance);
		}

		internal static Vector3 Cross (Vector3 a, Vector3 b) {
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public override string ToString () {
			return string.Format ("({0:0.0}, {1:0.0}, {2:0.0})", x, y, z);
		}
	}

	public struct Quaternion {
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity {
			get { return new Quaternion (0, 0, 0, 1); }
		}

		/// <summary>
		/// Yaw about up, then pitch, so that forward points along the direction.
		/// </summary>
		internal static Quaternion LookRotation (Vector3 forward) {
			float yaw = (float)Math.Atan2 (forward.x, forward.z) / 2f;
			float pitch = (float)Math.Atan2 (-forward.y, Math.Sqrt (forward.x * forward.x + forward.z * forward.z)) / 2f;
			float sy = (float)Math.Sin (yaw), cy = (float)Math.Cos (yaw);
			float sp = (float)Math.Sin (pitch), cp = (float)Math.Cos (pitch);
			return new Quaternion (cy * sp, sy * cp, -sy * sp, cy * cp);
		}

		public static Vector3 operator * (Quaternion rotation, Vector3 point) {
			Vector3 axis = new Vector3 (rotation.x, rotation.y, rotation.z);
			Vector3 t = Vector3.Cross (axis, point) * 2f;
			return point + t * rotation.w + Vector3.Cross (axis, t);
		}
	}

	/// <summary>
	/// Kept as its three axis columns and its translation.
	/// </summary>
	public struct Matrix4x4 {
		/// <summary>
		/// Only the three axis columns and the translation are kept, with no bottom row. So
		/// MultiplyPoint never divides by w, as Unity's MultiplyPoint does, and works like Unity's
		/// MultiplyPoint3x4. Every matrix here comes from TRS, and for those both give the same
		/// point.
		/// </summary>
		Vector3 right, up, forward, translation;

		public static Matrix4x4 identity {
			get { return TRS (Vector3.zero, Quaternion.identity, new Vector3 (1, 1, 1)); }
		}

		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s) {
			Matrix4x4 m = new Matrix4x4 ();
			m.right = q * new Vector3 (s.x, 0, 0);
			m.up = q * new Vector3 (0, s.y, 0);
			m.forward = q * new Vector3 (0, 0, s.z);
			m.translation = pos;
			return m;
		}

		public Vector3 MultiplyPoint (Vector3 point) {
			return right * point.x + up * point.y + forward * point.z + translation;
		}
	}

	public struct Mathf {
		public static float Clamp01 (float value) {
			return value < 0f ? 0f : value > 1f ? 1f : value;
		}
	}

	public struct Rect {
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}
}

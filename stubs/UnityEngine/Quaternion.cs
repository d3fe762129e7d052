// Stands in for the Unity engine: Quaternion, in Unity's conventions (degrees; Euler angles applied z, then x, then y).
using System;

namespace UnityEngine {
	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);
		// No turn about a zero axis.
		internal static Quaternion AngleAxis(float degrees, Vector3 axis) {
			if (axis.magnitude < 1e-6f) return identity;
			axis.Normalize();
			float s = MathF.Sin(degrees * Mathf.PI / 360);
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, MathF.Cos(degrees * Mathf.PI / 360));
		}
		internal static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);
		public static Quaternion FromToRotation(Vector3 from, Vector3 to) => AngleAxis(Vector3.Angle(from, to), Vector3.Cross(from, to));
		public static Quaternion Euler(Vector3 euler) => AngleAxis(euler.y, Vector3.up) * AngleAxis(euler.x, Vector3.right) * AngleAxis(euler.z, Vector3.forward);
		// Each from 0 to 360.
		public Vector3 eulerAngles {
			get {
				Vector3 f = this * Vector3.forward;
				float toDegrees = 180 / Mathf.PI;
				return new Vector3(
					Mathf.Repeat(MathF.Asin(Math.Clamp(-f.y, -1f, 1f)) * toDegrees, 360),
					Mathf.Repeat(MathF.Atan2(f.x, f.z) * toDegrees, 360),
					Mathf.Repeat(MathF.Atan2((this * Vector3.right).y, (this * Vector3.up).y) * toDegrees, 360));
			}
		}
		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		public static Vector3 operator *(Quaternion q, Vector3 v) {
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}
	}
}

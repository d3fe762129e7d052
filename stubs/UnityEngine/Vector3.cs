// Stands in for the Unity engine: Vector3.
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public Vector3 normalized {
			get {
				Vector3 v = this;
				v.Normalize();
				return v;
			}
		}
		// A vector too small to normalise becomes zero.
		public void Normalize() {
			float m = magnitude;
			this = m > 1e-5f ? this / m : new Vector3();
		}
		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		// In degrees.
		public static float Angle(Vector3 a, Vector3 b) => MathF.Acos(Math.Clamp(Dot(a.normalized, b.normalized), -1f, 1f)) * 180 / Mathf.PI;
		public static Vector3 ClampMagnitude(Vector3 v, float maxLength) => v.magnitude > maxLength ? v.normalized * maxLength : v;
		// Turns a toward b by the fraction t of the angle between them, and scales its length likewise.
		public static Vector3 Slerp(Vector3 a, Vector3 b, float t) =>
			Quaternion.AngleAxis(Angle(a, b) * t, Cross(a, b)) * a.normalized * (a.magnitude + (b.magnitude - a.magnitude) * t);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
		public static Vector3 operator *(float f, Vector3 a) => a * f;
		public static Vector3 operator /(Vector3 a, float f) => new Vector3(a.x / f, a.y / f, a.z / f);
	}
}

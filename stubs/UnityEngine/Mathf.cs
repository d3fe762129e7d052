// Stands in for the Unity engine: Mathf and Random.
using System;

namespace UnityEngine {
	public static class Mathf {
		public const float PI = MathF.PI;
		public static float Sin(float f) => MathF.Sin(f);
		public static float Abs(float f) => Math.Abs(f);
		public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
		internal static float Repeat(float t, float length) => t - MathF.Floor(t / length) * length;
		// From -180 to 180.
		public static float DeltaAngle(float current, float target) {
			float d = Repeat(target - current, 360);
			return d > 180 ? d - 360 : d;
		}
	}

	public static class Random {
		static System.Random random = new System.Random(1);
		public static float value => (float)random.NextDouble();
		public static float Range(float min, float max) => min + (max - min) * value;
		public static Vector3 onUnitSphere {
			get {
				float z = Range(-1, 1), a = Range(0, 2 * Mathf.PI), r = MathF.Sqrt(1 - z * z);
				return new Vector3(r * MathF.Cos(a), r * MathF.Sin(a), z);
			}
		}
	}
}

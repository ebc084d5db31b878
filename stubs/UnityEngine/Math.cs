// Stand-in for Unity (UnityEngine), which can't run here: the math that the game's scripts use.
using System;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector3 (Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		/// <summary>
		/// Any index other than 0 or 1 returns z here, while Unity throws for an index outside 0 to
		/// 2.
		/// </summary>
		public float this[int index] { get { return index == 0 ? x : index == 1 ? y : z; } }
		public float magnitude { get { return Mathf.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public static Vector3 Cross (Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) { return a + (b - a) * Mathf.Clamp01(t); }

		public override string ToString () { return "(" + x.ToString("F1") + ", " + y.ToString("F1") + ", " + z.ToString("F1") + ")"; }
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		// rotates around z, then x, then y, as Unity does
		public static Quaternion Euler (float x, float y, float z) { return Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z); }
		static Quaternion Axis (float ax, float ay, float az, float degrees) {
			float s = Mathf.Sin(degrees * Mathf.Deg2Rad / 2);
			return new Quaternion(ax * s, ay * s, az * s, Mathf.Cos(degrees * Mathf.Deg2Rad / 2));
		}

		public static Quaternion Inverse (Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		public Vector3 eulerAngles {
			get {
				float sinX = -2 * (y * z - w * x);
				return new Vector3(Degrees(Mathf.Asin(Mathf.Clamp(sinX, -1, 1))),
					Degrees(Mathf.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
					Degrees(Mathf.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));
			}
		}
		static float Degrees (float radians) { return Mathf.Repeat(radians * Mathf.Rad2Deg, 360); }

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public Vector2 center { get { return new Vector2(x + width / 2, y + height / 2); } }

		public bool Contains (Vector3 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}

	public static class Mathf {
		public const float Infinity = float.PositiveInfinity;
		public const float Deg2Rad = (float)Math.PI / 180;
		public const float Rad2Deg = 180 / (float)Math.PI;

		public static float Abs (float f) { return Math.Abs(f); }
		public static float Sqrt (float f) { return (float)Math.Sqrt(f); }
		public static float Sin (float f) { return (float)Math.Sin(f); }
		public static float Cos (float f) { return (float)Math.Cos(f); }
		public static float Asin (float f) { return (float)Math.Asin(f); }
		public static float Atan2 (float y, float x) { return (float)Math.Atan2(y, x); }
		public static float Min (float a, float b) { return Math.Min(a, b); }
		public static float Max (float a, float b) { return Math.Max(a, b); }
		public static int RoundToInt (float f) { return (int)Math.Round(f); }
		public static float Clamp (float value, float min, float max) { return Math.Max(min, Math.Min(max, value)); }
		public static float Clamp01 (float value) { return Clamp(value, 0, 1); }
		public static float Repeat (float t, float length) { return t - (float)Math.Floor(t / length) * length; }
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Clamp01(t); }
		/// <summary>
		/// At exactly 180° apart this gives -180, where Unity's DeltaAngle gives 180.
		/// </summary>
		public static float DeltaAngle (float current, float target) { return Repeat(target - current + 180, 360) - 180; }
		public static float LerpAngle (float a, float b, float t) { return a + DeltaAngle(a, b) * Clamp01(t); }
	}

	public static class Random {
		static System.Random generator = new System.Random();

		/// <summary>
		/// max is never returned here because NextDouble stays below 1. Unity's float Range can
		/// return max.
		/// </summary>
		public static float Range (float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
	}
}

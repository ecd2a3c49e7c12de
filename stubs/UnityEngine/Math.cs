// Stand-in of Unity: the vector, rect, matrix and Mathf members the scripts use.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 up { get { return new Vector2(0, 1); } }
		public static Vector2 zero { get { return new Vector2(0, 0); } }

		/// <summary>
		/// Private here, while Unity's Vector2 makes magnitude public.
		/// </summary>
		float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }

		// Unsigned, 0 to 180 degrees.
		public static float Angle(Vector2 from, Vector2 to)
		{
			float length = from.magnitude * to.magnitude;
			if (length < 1e-15f) return 0;
			return (float)(Math.Acos(Math.Clamp((from.x * to.x + from.y * to.y) / length, -1, 1)) * 180 / Math.PI);
		}

		public static float Distance(Vector2 a, Vector2 b) { return (a - b).magnitude; }

		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

		/// <summary>
		/// Prints each float in full with the current culture, where Unity rounds to a fixed number
		/// of decimals.
		/// </summary>
		public override string ToString() { return string.Format("({0}, {1})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

		public override string ToString() { return string.Format("({0}, {1}, {2})", x, y, z); }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public Vector2 center { get { return new Vector2(x + width / 2, y + height / 2); } }

		public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }

		/// <summary>
		/// Prints bare numbers, where Unity's Rect labels each one (x:, y:, width:, height:) and
		/// rounds it.
		/// </summary>
		public override string ToString() { return string.Format("({0}, {1}, {2}, {3})", x, y, width, height); }
	}

	// Only the part that GUI uses: rotation and translation in the screen plane.
	public struct Matrix4x4
	{
		public float m00, m01, m03, m10, m11, m13;

		public static Matrix4x4 identity { get { return new Matrix4x4 { m00 = 1, m11 = 1 }; } }

		public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
		{
			return new Matrix4x4 {
				m00 = a.m00 * b.m00 + a.m01 * b.m10, m01 = a.m00 * b.m01 + a.m01 * b.m11, m03 = a.m00 * b.m03 + a.m01 * b.m13 + a.m03,
				m10 = a.m10 * b.m00 + a.m11 * b.m10, m11 = a.m10 * b.m01 + a.m11 * b.m11, m13 = a.m10 * b.m03 + a.m11 * b.m13 + a.m13 };
		}
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }

		public static bool Approximately(float a, float b) { return Math.Abs(b - a) < Math.Max(1e-6f * Math.Max(Math.Abs(a), Math.Abs(b)), float.Epsilon * 8); }

		public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }

		public static int FloorToInt(float f) { return (int)Math.Floor(f); }

		public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0, 1); }

		// A negative step moves away from the target.
		public static float MoveTowards(float current, float target, float maxDelta)
		{
			if (Math.Abs(target - current) <= maxDelta) return target;
			return current + (target - current >= 0 ? 1 : -1) * maxDelta;
		}

		public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }

		public static float Round(float f) { return (float)Math.Round(f); }
	}
}

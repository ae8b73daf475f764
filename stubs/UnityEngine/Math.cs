// Stand-in for the Unity engine's maths types (Vector2, Vector3, Vector4, Quaternion, Color, Mathf, Random),
// with Unity's conventions: y up, z forward, Euler angles in degrees applied z, then x, then y.
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x; this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 zero => new Vector3 (0, 0, 0);
		public static Vector3 up => new Vector3 (0, 1, 0);
		public static Vector3 forward => new Vector3 (0, 0, 1);
		public float magnitude => MathF.Sqrt (x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static Vector3 operator * (float d, Vector3 a) => a * d;
		public static Vector3 operator / (Vector3 a, float d) => new Vector3 (a.x / d, a.y / d, a.z / d);

		public static float Distance (Vector3 a, Vector3 b) => (a - b).magnitude;

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float m = d.magnitude;
			return m <= maxDistanceDelta || m == 0f ? target : current + d / m * maxDistanceDelta;
		}

		internal N.Vector3 N => new N.Vector3 (x, y, z);
		internal static Vector3 From (N.Vector3 v) => new Vector3 (v.X, v.Y, v.Z);

		public override string ToString () => string.Format ("({0:0.0}, {1:0.0}, {2:0.0})", x, y, z);
	}

	public struct Vector4
	{
		public static Vector4 zero => new Vector4 ();
	}

	public struct Quaternion
	{
		internal N.Quaternion q;

		public static Quaternion identity => new Quaternion { q = N.Quaternion.Identity };

		public static Quaternion Euler (float x, float y, float z)
		{
			const float rad = MathF.PI / 180f;
			return new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll (y * rad, x * rad, z * rad) };
		}

		public static Quaternion Euler (Vector3 euler) => Euler (euler.x, euler.y, euler.z);

		public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion { q = N.Quaternion.Concatenate (b.q, a.q) };
		public static Vector3 operator * (Quaternion r, Vector3 v) => Vector3.From (N.Vector3.Transform (v.N, r.q));

		public Quaternion inverse => new Quaternion { q = N.Quaternion.Inverse (q) };

		public Vector3 eulerAngles
		{
			get {
				Vector3 f = this * Vector3.forward, r = this * new Vector3 (1, 0, 0), u = this * Vector3.up;
				float x = MathF.Asin (Math.Clamp (-f.y, -1f, 1f));
				if (Math.Abs (f.y) > 0.9999f)
					return new Vector3 (Deg (x), Deg (MathF.Atan2 (-f.y * u.x, -f.y * u.z)), 0f);
				return new Vector3 (Deg (x), Deg (MathF.Atan2 (f.x, f.z)), Deg (MathF.Atan2 (r.y, u.y)));
			}
		}

		static float Deg (float a) => ((a * 180f / MathF.PI) % 360f + 360f) % 360f;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1f)
		{
			this.r = r; this.g = g; this.b = b; this.a = a;
		}

		public static Color red => new Color (1, 0, 0);
		public static Color yellow => new Color (1, 0.92f, 0.016f);
		public static Color white => new Color (1, 1, 1);

		public static Color Lerp (Color a, Color b, float t)
		{
			t = Mathf.Clamp01 (t);
			return new Color (a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}

		public override string ToString () => string.Format ("RGBA({0:0.00}, {1:0.00}, {2:0.00}, {3:0.00})", r, g, b, a);
	}

	public static class Mathf
	{
		public static float Clamp01 (float v) => Math.Clamp (v, 0f, 1f);
		public static float Max (float a, float b) => Math.Max (a, b);

		public static float PingPong (float t, float length)
		{
			// For a negative t this stub can return a negative value, because % keeps the sign.
			// Unity instead first wraps t into [0, 2 × length) and always returns a value between
			// 0 and length.
			float m = t % (length * 2f);
			return length - Math.Abs (m - length);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		public static int Range (int min, int max) => max <= min ? min : random.Next (min, max);
	}
}

// Stand-in for the Unity engine: vectors and quaternions, on System.Numerics (not Unity's code).
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }

		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }

		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		internal N.Vector3 n { get { return new N.Vector3(x, y, z); } }

		internal static Vector3 From(N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return From(a.n + b.n); }

		public static Vector3 operator -(Vector3 a, Vector3 b) { return From(a.n - b.n); }

		public static Vector3 operator -(Vector3 a) { return From(-a.n); }

		/// <summary>
		/// Only vector times number is defined here. Unity also accepts the number first.
		/// </summary>
		public static Vector3 operator *(Vector3 a, float d) { return From(a.n * d); }
	}

	public struct Quaternion
	{
		internal N.Quaternion q;

		Quaternion(N.Quaternion q) { this.q = q; }

		public static Quaternion identity { get { return new Quaternion(N.Quaternion.Identity); } }

		const float Degree = (float)(Math.PI / 180);

		// Unity's order: z first, then x, then y.
		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * Degree, x * Degree, z * Degree));
		}

		public Vector3 eulerAngles
		{
			get
			{
				N.Vector3 right = N.Vector3.Transform(N.Vector3.UnitX, q), up = N.Vector3.Transform(N.Vector3.UnitY, q), forward = N.Vector3.Transform(N.Vector3.UnitZ, q);
				float x = (float)Math.Asin(Math.Clamp(-forward.Y, -1, 1)), y = (float)Math.Atan2(forward.X, forward.Z), z = (float)Math.Atan2(right.Y, up.Y);
				return new Vector3(Angle(x), Angle(y), Angle(z));
			}
		}

		static float Angle(float radians) { return ((radians / Degree) % 360 + 360) % 360; }

		public static Quaternion Lerp(Quaternion a, Quaternion b, float t) { return new Quaternion(N.Quaternion.Lerp(a.q, b.q, Math.Clamp(t, 0, 1))); }

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) { return new Quaternion(N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0, 1))); }

		/// <summary>
		/// Internal in this stub, so game scripts cannot call it, unlike Unity's public
		/// Quaternion.Inverse.
		/// </summary>
		internal static Quaternion Inverse(Quaternion a) { return new Quaternion(N.Quaternion.Inverse(a.q)); }

		public static Quaternion operator *(Quaternion a, Quaternion b) { return new Quaternion(a.q * b.q); }

		public static Vector3 operator *(Quaternion a, Vector3 v) { return Vector3.From(N.Vector3.Transform(v.n, a.q)); }
	}
}

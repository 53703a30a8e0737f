// Stand-in for the Unity engine, written for the scripts in src/: vectors, rotation about z,
// Mathf, Random and Time, with only the members that the scripts and the host call.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static Vector2 operator /(Vector2 a, float d) { return new Vector2(a.x / d, a.y / d); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward {
			get { return new Vector3(0, 0, 1); }
		}

		public void Normalize()
		{
			float length = MathF.Sqrt(x * x + y * y + z * z);
			this = length > 0 ? this / length : new Vector3();
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
	}

	// In 2D only the turn about z matters, so that is all this keeps, in degrees.
	public struct Quaternion
	{
		float z;

		public static Quaternion identity {
			get { return new Quaternion(); }
		}

		public Vector3 eulerAngles {
			get { return new Vector3(0, 0, (z % 360 + 360) % 360); }
		}

		public static Quaternion Euler(float x, float y, float z)
		{
			// Only z is kept and x and y are dropped, unlike Unity, whose Euler builds a full 3D
			// rotation.
			return new Quaternion { z = z };
		}
	}

	public static class Mathf
	{
		public const float Rad2Deg = 180 / MathF.PI;
		public const float Deg2Rad = MathF.PI / 180;

		public static float Atan2(float y, float x) { return MathF.Atan2(y, x); }
		public static float Sin(float f) { return MathF.Sin(f); }
		public static float Cos(float f) { return MathF.Cos(f); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static float Range(float minInclusive, float maxInclusive)
		{
			// NextDouble is below 1, so maxInclusive is never returned here, unlike Unity's float
			// Range, which can return it.
			return minInclusive + (float)random.NextDouble() * (maxInclusive - minInclusive);
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}
}

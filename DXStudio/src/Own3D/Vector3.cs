using System;

namespace DXStudio.Own3D
{
	/// <summary>
	/// A 3D point or direction in the left-handed, row-vector convention of Direct3D: a point is
	/// transformed as v * M.
	/// </summary>
	public struct Vector3
	{
		public float X;
		public float Y;
		public float Z;

		public Vector3(float x, float y, float z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public static Vector3 Empty
		{
			get { return new Vector3(0f, 0f, 0f); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
		}

		public static float Dot(Vector3 a, Vector3 b)
		{
			return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
		}

		public static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
		}

		/// <summary>
		/// Multiplies every component by f.
		/// </summary>
		public static Vector3 Scale(Vector3 v, float f)
		{
			return new Vector3(v.X * f, v.Y * f, v.Z * f);
		}

		public static float GetLength(Vector3 v)
		{
			return (float)Math.Sqrt(v.X * v.X + v.Y * v.Y + v.Z * v.Z);
		}

		/// <summary>
		/// Scales this vector to length 1. A zero vector stays zero.
		/// </summary>
		public void Normalize()
		{
			float len = GetLength(this);
			if (len > 0f)
			{
				X /= len;
				Y /= len;
				Z /= len;
			}
		}

		/// <summary>
		/// Replaces this point with (X, Y, Z, 1) * m, divided by the resulting w.
		/// </summary>
		public void TransformCoordinate(Matrix m)
		{
			float x = X * m.M11 + Y * m.M21 + Z * m.M31 + m.M41;
			float y = X * m.M12 + Y * m.M22 + Z * m.M32 + m.M42;
			float z = X * m.M13 + Y * m.M23 + Z * m.M33 + m.M43;
			float w = X * m.M14 + Y * m.M24 + Z * m.M34 + m.M44;
			if (w != 0f && w != 1f)
			{
				x /= w;
				y /= w;
				z /= w;
			}
			X = x;
			Y = y;
			Z = z;
		}
	}
}

using System;

namespace DXStudio.Own3D
{
	/// <summary>
	/// A rotation (X, Y, Z, W) following the Direct3D conventions: Multiply(a, b) is the rotation
	/// a followed by b, which matches Matrix.Multiply of their rotation matrices.
	/// </summary>
	public struct Quaternion
	{
		public float X;
		public float Y;
		public float Z;
		public float W;

		public Quaternion(float x, float y, float z, float w)
		{
			X = x;
			Y = y;
			Z = z;
			W = w;
		}

		public static Quaternion Identity
		{
			get { return new Quaternion(0f, 0f, 0f, 1f); }
		}

		/// <summary>
		/// Rotation of angle radians about axis; the axis need not be unit length.
		/// </summary>
		public static Quaternion RotationAxis(Vector3 axis, float angle)
		{
			axis.Normalize();
			float s = (float)Math.Sin(angle / 2.0);
			return new Quaternion(axis.X * s, axis.Y * s, axis.Z * s, (float)Math.Cos(angle / 2.0));
		}

		/// <summary>
		/// Roll about Z first, then pitch about X, then yaw about Y; angles in radians.
		/// </summary>
		public static Quaternion RotationYawPitchRoll(float yaw, float pitch, float roll)
		{
			double sy = Math.Sin(yaw / 2.0), cy = Math.Cos(yaw / 2.0);
			double sp = Math.Sin(pitch / 2.0), cp = Math.Cos(pitch / 2.0);
			double sr = Math.Sin(roll / 2.0), cr = Math.Cos(roll / 2.0);
			return new Quaternion(
				(float)(cy * sp * cr + sy * cp * sr),
				(float)(sy * cp * cr - cy * sp * sr),
				(float)(cy * cp * sr - sy * sp * cr),
				(float)(cy * cp * cr + sy * sp * sr));
		}

		/// <summary>
		/// The rotation q1 followed by q2 (the product q2 * q1).
		/// </summary>
		public static Quaternion Multiply(Quaternion q1, Quaternion q2)
		{
			return new Quaternion(
				q2.W * q1.X + q2.X * q1.W + q2.Y * q1.Z - q2.Z * q1.Y,
				q2.W * q1.Y - q2.X * q1.Z + q2.Y * q1.W + q2.Z * q1.X,
				q2.W * q1.Z + q2.X * q1.Y - q2.Y * q1.X + q2.Z * q1.W,
				q2.W * q1.W - q2.X * q1.X - q2.Y * q1.Y - q2.Z * q1.Z);
		}

		/// <summary>
		/// The conjugate divided by the squared length. A zero quaternion is returned unchanged.
		/// </summary>
		public static Quaternion Invert(Quaternion q)
		{
			float n = q.X * q.X + q.Y * q.Y + q.Z * q.Z + q.W * q.W;
			if (n == 0f)
			{
				return q;
			}
			return new Quaternion(-q.X / n, -q.Y / n, -q.Z / n, q.W / n);
		}

		/// <summary>
		/// Scales this quaternion to length 1. A zero quaternion stays zero.
		/// </summary>
		public void Normalize()
		{
			float len = (float)Math.Sqrt(X * X + Y * Y + Z * Z + W * W);
			if (len > 0f)
			{
				X /= len;
				Y /= len;
				Z /= len;
				W /= len;
			}
		}
	}
}

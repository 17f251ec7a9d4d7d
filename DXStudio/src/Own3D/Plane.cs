using System;

namespace DXStudio.Own3D
{
	/// <summary>
	/// The plane A*x + B*y + C*z + D = 0; (A, B, C) is its normal.
	/// </summary>
	public struct Plane
	{
		public float A;
		public float B;
		public float C;
		public float D;

		/// <summary>
		/// The plane through three points, with the unit normal Cross(b - a, c - a).
		/// </summary>
		public static Plane FromPoints(Vector3 a, Vector3 b, Vector3 c)
		{
			Vector3 n = Vector3.Cross(b - a, c - a);
			n.Normalize();
			Plane p = new Plane();
			p.A = n.X;
			p.B = n.Y;
			p.C = n.Z;
			p.D = -Vector3.Dot(n, a);
			return p;
		}

		/// <summary>
		/// Divides A, B, C and D by the length of the normal, so D becomes the signed distance of
		/// the origin.
		/// </summary>
		public void Normalize()
		{
			float len = (float)Math.Sqrt(A * A + B * B + C * C);
			if (len > 0f)
			{
				A /= len;
				B /= len;
				C /= len;
				D /= len;
			}
		}
	}
}

/*
 * Provides 4x4 matrix arithmetic for the Own3D types: composition, inversion, and building a
 * transform from a position, a rotation quaternion and a scale, then splitting it back into those
 * parts. Transformation writes each scaled rotation row into rows 1 to 3 and the position into row
 * 4. Decompose reverses this by reading the row lengths as scale and turning the normalized rows
 * back into a quaternion. The round trip recovers the inputs only for positive scales and a unit
 * quaternion. Invert works on a flat 16-float copy taken row by row.
 */
using System;

namespace DXStudio.Own3D
{
	/// <summary>
	/// A 4x4 matrix for row vectors (v * M), as in Direct3D: the translation is in M41..M43 and
	/// Multiply(a, b) applies a first, then b.
	/// </summary>
	public struct Matrix
	{
		/// <summary>
		/// Mrc is row r, column c; Transformation leaves M14, M24 and M34 at 0 and M44 at 1.
		/// </summary>
		public float M11, M12, M13, M14;
		public float M21, M22, M23, M24;
		public float M31, M32, M33, M34;
		public float M41, M42, M43, M44;

		public static Matrix Identity
		{
			get
			{
				// A new Matrix is all zeros, so only the diagonal needs setting.
				Matrix m = new Matrix();
				m.M11 = m.M22 = m.M33 = m.M44 = 1f;
				return m;
			}
		}

		public static Matrix Multiply(Matrix a, Matrix b)
		{
			// Each r.Mij is row i of a times column j of b, so v * r equals (v * a) * b. Example:
			// a translates by (1,0,0) and b scales by 2, so r.M41 = a.M41 * b.M11 = 2, and the
			// origin maps to (2,0,0).
			Matrix r = new Matrix();
			r.M11 = a.M11 * b.M11 + a.M12 * b.M21 + a.M13 * b.M31 + a.M14 * b.M41;
			r.M12 = a.M11 * b.M12 + a.M12 * b.M22 + a.M13 * b.M32 + a.M14 * b.M42;
			r.M13 = a.M11 * b.M13 + a.M12 * b.M23 + a.M13 * b.M33 + a.M14 * b.M43;
			r.M14 = a.M11 * b.M14 + a.M12 * b.M24 + a.M13 * b.M34 + a.M14 * b.M44;
			r.M21 = a.M21 * b.M11 + a.M22 * b.M21 + a.M23 * b.M31 + a.M24 * b.M41;
			r.M22 = a.M21 * b.M12 + a.M22 * b.M22 + a.M23 * b.M32 + a.M24 * b.M42;
			r.M23 = a.M21 * b.M13 + a.M22 * b.M23 + a.M23 * b.M33 + a.M24 * b.M43;
			r.M24 = a.M21 * b.M14 + a.M22 * b.M24 + a.M23 * b.M34 + a.M24 * b.M44;
			r.M31 = a.M31 * b.M11 + a.M32 * b.M21 + a.M33 * b.M31 + a.M34 * b.M41;
			r.M32 = a.M31 * b.M12 + a.M32 * b.M22 + a.M33 * b.M32 + a.M34 * b.M42;
			r.M33 = a.M31 * b.M13 + a.M32 * b.M23 + a.M33 * b.M33 + a.M34 * b.M43;
			r.M34 = a.M31 * b.M14 + a.M32 * b.M24 + a.M33 * b.M34 + a.M34 * b.M44;
			r.M41 = a.M41 * b.M11 + a.M42 * b.M21 + a.M43 * b.M31 + a.M44 * b.M41;
			r.M42 = a.M41 * b.M12 + a.M42 * b.M22 + a.M43 * b.M32 + a.M44 * b.M42;
			r.M43 = a.M41 * b.M13 + a.M42 * b.M23 + a.M43 * b.M33 + a.M44 * b.M43;
			r.M44 = a.M41 * b.M14 + a.M42 * b.M24 + a.M43 * b.M34 + a.M44 * b.M44;
			return r;
		}

		/// <summary>
		/// The inverse by cofactors. A singular matrix is returned unchanged.
		/// </summary>
		public static Matrix Invert(Matrix m)
		{
			// Index 4 * (row - 1) + (column - 1), so a[12..14] hold the translation.
			float[] a = {
				m.M11, m.M12, m.M13, m.M14, m.M21, m.M22, m.M23, m.M24,
				m.M31, m.M32, m.M33, m.M34, m.M41, m.M42, m.M43, m.M44 };
			float[] inv = new float[16];
			// Each inv entry is a signed 3x3 cofactor stored transposed (the adjugate); for
			// example, inv[1] leaves out row 2 and column 1, so it is the cofactor of a[4].
			inv[0] = a[5] * a[10] * a[15] - a[5] * a[11] * a[14] - a[9] * a[6] * a[15] + a[9] * a[7] * a[14] + a[13] * a[6] * a[11] - a[13] * a[7] * a[10];
			inv[4] = -a[4] * a[10] * a[15] + a[4] * a[11] * a[14] + a[8] * a[6] * a[15] - a[8] * a[7] * a[14] - a[12] * a[6] * a[11] + a[12] * a[7] * a[10];
			inv[8] = a[4] * a[9] * a[15] - a[4] * a[11] * a[13] - a[8] * a[5] * a[15] + a[8] * a[7] * a[13] + a[12] * a[5] * a[11] - a[12] * a[7] * a[9];
			inv[12] = -a[4] * a[9] * a[14] + a[4] * a[10] * a[13] + a[8] * a[5] * a[14] - a[8] * a[6] * a[13] - a[12] * a[5] * a[10] + a[12] * a[6] * a[9];
			inv[1] = -a[1] * a[10] * a[15] + a[1] * a[11] * a[14] + a[9] * a[2] * a[15] - a[9] * a[3] * a[14] - a[13] * a[2] * a[11] + a[13] * a[3] * a[10];
			inv[5] = a[0] * a[10] * a[15] - a[0] * a[11] * a[14] - a[8] * a[2] * a[15] + a[8] * a[3] * a[14] + a[12] * a[2] * a[11] - a[12] * a[3] * a[10];
			inv[9] = -a[0] * a[9] * a[15] + a[0] * a[11] * a[13] + a[8] * a[1] * a[15] - a[8] * a[3] * a[13] - a[12] * a[1] * a[11] + a[12] * a[3] * a[9];
			inv[13] = a[0] * a[9] * a[14] - a[0] * a[10] * a[13] - a[8] * a[1] * a[14] + a[8] * a[2] * a[13] + a[12] * a[1] * a[10] - a[12] * a[2] * a[9];
			inv[2] = a[1] * a[6] * a[15] - a[1] * a[7] * a[14] - a[5] * a[2] * a[15] + a[5] * a[3] * a[14] + a[13] * a[2] * a[7] - a[13] * a[3] * a[6];
			inv[6] = -a[0] * a[6] * a[15] + a[0] * a[7] * a[14] + a[4] * a[2] * a[15] - a[4] * a[3] * a[14] - a[12] * a[2] * a[7] + a[12] * a[3] * a[6];
			inv[10] = a[0] * a[5] * a[15] - a[0] * a[7] * a[13] - a[4] * a[1] * a[15] + a[4] * a[3] * a[13] + a[12] * a[1] * a[7] - a[12] * a[3] * a[5];
			inv[14] = -a[0] * a[5] * a[14] + a[0] * a[6] * a[13] + a[4] * a[1] * a[14] - a[4] * a[2] * a[13] - a[12] * a[1] * a[6] + a[12] * a[2] * a[5];
			inv[3] = -a[1] * a[6] * a[11] + a[1] * a[7] * a[10] + a[5] * a[2] * a[11] - a[5] * a[3] * a[10] - a[9] * a[2] * a[7] + a[9] * a[3] * a[6];
			inv[7] = a[0] * a[6] * a[11] - a[0] * a[7] * a[10] - a[4] * a[2] * a[11] + a[4] * a[3] * a[10] + a[8] * a[2] * a[7] - a[8] * a[3] * a[6];
			inv[11] = -a[0] * a[5] * a[11] + a[0] * a[7] * a[9] + a[4] * a[1] * a[11] - a[4] * a[3] * a[9] - a[8] * a[1] * a[7] + a[8] * a[3] * a[5];
			inv[15] = a[0] * a[5] * a[10] - a[0] * a[6] * a[9] - a[4] * a[1] * a[10] + a[4] * a[2] * a[9] + a[8] * a[1] * a[6] - a[8] * a[2] * a[5];
			// The determinant is expanded along the first row, reusing the cofactors inv[0],
			// inv[4], inv[8] and inv[12].
			float det = a[0] * inv[0] + a[1] * inv[4] + a[2] * inv[8] + a[3] * inv[12];
			// Only an exact zero skips the division; m then comes back exactly as given.
			if (det == 0f)
			{
				return m;
			}
			Matrix r = new Matrix();
			// Adjugate divided by the determinant. Example: a pure translation by (2,3,4) has det
			// 1, and row 4 of the result becomes (-2,-3,-4,1).
			r.M11 = inv[0] / det; r.M12 = inv[1] / det; r.M13 = inv[2] / det; r.M14 = inv[3] / det;
			r.M21 = inv[4] / det; r.M22 = inv[5] / det; r.M23 = inv[6] / det; r.M24 = inv[7] / det;
			r.M31 = inv[8] / det; r.M32 = inv[9] / det; r.M33 = inv[10] / det; r.M34 = inv[11] / det;
			r.M41 = inv[12] / det; r.M42 = inv[13] / det; r.M43 = inv[14] / det; r.M44 = inv[15] / det;
			return r;
		}

		/// <summary>
		/// Scale, then rotate, then translate: v * Transformation(pos, rot, scale) scales v per axis,
		/// turns it by rot and moves it by pos.
		/// </summary>
		public static Matrix Transformation(Vector3 pos, Quaternion rot, Vector3 scale)
		{
			// The products feed the quaternion-to-rotation formula, which gives a pure rotation
			// only when rot has unit length; rot is not normalized here.
			float xx = rot.X * rot.X, yy = rot.Y * rot.Y, zz = rot.Z * rot.Z;
			float xy = rot.X * rot.Y, xz = rot.X * rot.Z, yz = rot.Y * rot.Z;
			float wx = rot.W * rot.X, wy = rot.W * rot.Y, wz = rot.W * rot.Z;
			Matrix m = new Matrix();
			// Row i is the image of axis i under rot, times the scale on that axis, so scaling
			// comes before rotation. Example: identity rot with scale (2,1,1) gives M11 = 2 and
			// M22 = M33 = 1.
			m.M11 = scale.X * (1f - 2f * (yy + zz));
			m.M12 = scale.X * (2f * (xy + wz));
			m.M13 = scale.X * (2f * (xz - wy));
			m.M21 = scale.Y * (2f * (xy - wz));
			m.M22 = scale.Y * (1f - 2f * (xx + zz));
			m.M23 = scale.Y * (2f * (yz + wx));
			m.M31 = scale.Z * (2f * (xz + wy));
			m.M32 = scale.Z * (2f * (yz - wx));
			m.M33 = scale.Z * (1f - 2f * (xx + yy));
			// Row 4 adds pos after scale and rotation; with M44 = 1 and column 4 otherwise 0, w
			// stays 1 for points.
			m.M41 = pos.X;
			m.M42 = pos.Y;
			m.M43 = pos.Z;
			m.M44 = 1f;
			return m;
		}

		/// <summary>
		/// Splits a matrix built as scale, rotate, translate back into its parts: the scale is the
		/// length of each of the first three rows, the rotation comes from the rows divided by it.
		/// When a scale is zero the rotation is identity.
		/// </summary>
		public static void Decompose(Matrix m, out Vector3 translation, out Quaternion rotation, out Vector3 scale)
		{
			translation = new Vector3(m.M41, m.M42, m.M43);
			// Row lengths are never negative, so a mirrored matrix comes back with positive scales
			// and its flip is not recovered.
			scale = new Vector3(
				(float)Math.Sqrt(m.M11 * m.M11 + m.M12 * m.M12 + m.M13 * m.M13),
				(float)Math.Sqrt(m.M21 * m.M21 + m.M22 * m.M22 + m.M23 * m.M23),
				(float)Math.Sqrt(m.M31 * m.M31 + m.M32 * m.M32 + m.M33 * m.M33));
			// Dividing by a zero row length is avoided by returning an identity rotation.
			if (scale.X == 0f || scale.Y == 0f || scale.Z == 0f)
			{
				rotation = Quaternion.Identity;
				return;
			}
			// Dividing each row by its length leaves the rotation matrix r that Transformation
			// built.
			double r11 = m.M11 / scale.X, r12 = m.M12 / scale.X, r13 = m.M13 / scale.X;
			double r21 = m.M21 / scale.Y, r22 = m.M22 / scale.Y, r23 = m.M23 / scale.Y;
			double r31 = m.M31 / scale.Z, r32 = m.M32 / scale.Z, r33 = m.M33 / scale.Z;
			// The branch uses the largest of the trace and the diagonal entries, which keeps s
			// well above zero. Example: for identity the trace is 3, so s = 2 * sqrt(4) = 4, W = 1
			// and X = Y = Z = 0.
			double trace = r11 + r22 + r33;
			double s;
			if (trace > 0)
			{
				s = 2.0 * Math.Sqrt(trace + 1.0);
				rotation = new Quaternion((float)((r23 - r32) / s), (float)((r31 - r13) / s), (float)((r12 - r21) / s), (float)(0.25 * s));
			}
			else if (r11 >= r22 && r11 >= r33)
			{
				// This branch handles a dominant r11. Example: a half turn about X has r11 = 1 and
				// r22 = r33 = -1, so s = 4, X = 1 and Y = Z = W = 0.
				s = 2.0 * Math.Sqrt(1.0 + r11 - r22 - r33);
				rotation = new Quaternion((float)(0.25 * s), (float)((r12 + r21) / s), (float)((r13 + r31) / s), (float)((r23 - r32) / s));
			}
			else if (r22 >= r33)
			{
				// Here r22 is the largest diagonal entry, so Y is computed from it and the other
				// parts are divided by s.
				s = 2.0 * Math.Sqrt(1.0 + r22 - r11 - r33);
				rotation = new Quaternion((float)((r12 + r21) / s), (float)(0.25 * s), (float)((r23 + r32) / s), (float)((r31 - r13) / s));
			}
			else
			{
				// The remaining case has r33 largest, so Z comes from it in the same way.
				s = 2.0 * Math.Sqrt(1.0 + r33 - r11 - r22);
				rotation = new Quaternion((float)((r13 + r31) / s), (float)((r23 + r32) / s), (float)(0.25 * s), (float)((r12 - r21) / s));
			}
		}
	}
}

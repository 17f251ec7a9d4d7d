/*
 * Mutable four-float struct; its constructor simply assigns every field.
 */
namespace DXStudio.Own3D
{
	public struct Vector4
	{
		public float X;
		public float Y;
		public float Z;
		public float W;

		public Vector4(float x, float y, float z, float w)
		{
			X = x;
			Y = y;
			Z = z;
			W = w;
		}
	}
}

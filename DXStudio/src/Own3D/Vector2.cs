namespace DXStudio.Own3D
{
	/// <summary>
	/// A 2D point or size. X and Y are fields, so callers can pass them by reference.
	/// </summary>
	public struct Vector2
	{
		public float X;
		public float Y;

		public Vector2(float x, float y)
		{
			X = x;
			Y = y;
		}
	}
}

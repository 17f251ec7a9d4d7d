namespace DXStudio
{
	/// <summary>
	/// A vertex position as mesh import and export pass it.
	/// </summary>
	public struct IOVert
	{
		public float x;
		public float y;
		public float z;
	}
}

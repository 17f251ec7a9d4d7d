using DXStudio.Own3D;

namespace DXStudio
{
	/// <summary>
	/// A selected triangle; the corners keep the order they were given in.
	/// </summary>
	public sealed class SelFace
	{
		public Vector3 v0;
		public Vector3 v1;
		public Vector3 v2;

		public SelFace(Vector3 v0, Vector3 v1, Vector3 v2)
		{
			this.v0 = v0;
			this.v1 = v1;
			this.v2 = v2;
		}
	}
}

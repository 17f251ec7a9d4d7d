using DXStudio.Own3D;

namespace DXStudio
{
	/// <summary>
	/// A bone drawn from one joint to the next, and whether it is selected.
	/// </summary>
	public sealed class SelBone
	{
		public Vector3 vfrom;
		public Vector3 vto;
		public bool sel;

		public SelBone(Vector3 vfrom, Vector3 vto, bool sel)
		{
			this.vfrom = vfrom;
			this.vto = vto;
			this.sel = sel;
		}
	}
}

/*
 * Collects the parts of a selection in five public lists, one per kind: 3D bounds, 2D bounds,
 * points, faces and bones. The overloaded Add picks the list by the argument's compile-time type.
 */
namespace DXStudio
{
	using System.Windows.Forms;
	using ICSharpCode.SharpZipLib.Zip;

	using System.Collections.Generic;
	using DXStudio.Instruments;
	using DXStudio.Own3D;
	using DXStudio.Gadgets;
	using DXStudio.Properties;

    using DXStudio.Instruments.Properties;

	public sealed class SelInfo
	{
		public List<SelBounds3D> allbounds3d = new List<SelBounds3D>();
		public List<SelBounds2D> allbounds = new List<SelBounds2D>();
		public List<SelPoints> allpoints = new List<SelPoints>();
		public List<SelFaces> allfaces = new List<SelFaces>();
		public List<SelBones> allbones = new List<SelBones>();

		public void Add(SelBounds3D selbounds)
		{
			allbounds3d.Add(selbounds);
		}

		public void Add(SelBounds2D selbounds)
		{
			allbounds.Add(selbounds);
		}

		public void Add(SelPoints selpoints)
		{
			allpoints.Add(selpoints);
		}

		public void Add(SelFaces selfaces)
		{
			allfaces.Add(selfaces);
		}

		public void Add(SelBones selbones)
		{
			allbones.Add(selbones);
		}

		/// <summary>
		/// Empties all five lists together, so no kind of selection part is left behind.
		/// </summary>
		public void Clear()
		{
			allbounds3d.Clear();
			allbounds.Clear();
			allpoints.Clear();
			allfaces.Clear();
			allbones.Clear();
		}


	}
}

using System.Collections.Generic;

namespace DXStudio
{
	/// <summary>
	/// Orders surface detail meshes by the lookup colour they are placed on.
	/// </summary>
	public class SurfaceDetailMeshComparer : IComparer<DXMaterial.SurfaceDetailMesh>
	{
		public int Compare(DXMaterial.SurfaceDetailMesh x, DXMaterial.SurfaceDetailMesh y)
		{
			return x.ColorValue.CompareTo(y.ColorValue);
		}
	}
}

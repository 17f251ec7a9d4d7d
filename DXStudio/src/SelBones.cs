/*
 * A list of SelBone entries, each added from two vectors and a selection flag.
 */
namespace DXStudio
{
	using System.Collections.Generic;

	public sealed class SelBones : List<SelBone>
    {
		public void AddBone(Own3D.Vector3 vfrom, Own3D.Vector3 vto, bool sel)
		{
			Add(new SelBone(vfrom, vto, sel));
		}

	}
}

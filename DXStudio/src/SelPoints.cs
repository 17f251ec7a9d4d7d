/*
 * A list of selection points, with a helper that builds each point from three separate
 * coordinates.
 */
using DXStudio.Own3D;

namespace DXStudio
{
	public sealed class SelPoints : System.Collections.Generic.List<SelPoint>
	{
		public void AddPoint(SelPointType st, float thisx, float thisy, float thisz)
		{
			this.Add(new SelPoint(st, new Vector3(thisx, thisy, thisz)));
		}

	}
}

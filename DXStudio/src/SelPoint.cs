/*
 * A selected point: its kind and position.
 */
using DXStudio.Own3D;

namespace DXStudio
{
	public sealed class SelPoint
	{
		public SelPointType type;
		public Vector3 pos;

		public SelPoint(SelPointType type, Vector3 pos)
		{
			this.type = type;
			this.pos = pos;
		}
	}
}

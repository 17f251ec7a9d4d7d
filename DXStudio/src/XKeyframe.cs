using System;
using DXStudio.Own3D;

namespace DXStudio
{
	/// <summary>
	/// One animation key. Only the member matching type is meaningful.
	/// </summary>
	public class XKeyframe
	{
		public XKeyframeType type;
		public float time;
		public Vector3 pos;
		public Quaternion rot = Quaternion.Identity;
		public Vector3 scale = new Vector3(1f, 1f, 1f);
		public string script = string.Empty;

		/// <summary>
		/// Key times come from float arithmetic on the snap grid, so times closer than a
		/// millisecond count as the same.
		/// </summary>
		public static bool SameTime(float a, float b)
		{
			return Math.Abs(a - b) < 0.001f;
		}
	}
}

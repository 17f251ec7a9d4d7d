//

namespace DXStudio
{
	/// <summary>
	/// One face: three vertex indices plus an attribute index.
	/// </summary>
	public class FaceInfo
	{
		public int[] vertexindex = new int[3];

		public int attributeindex;
	}
}

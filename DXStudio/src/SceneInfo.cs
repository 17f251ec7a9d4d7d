using System.Drawing;

namespace DXStudio
{
	/// <summary>
	/// A scene of the document as the director lists it. ToString gives the id, which the lists
	/// use to find the scene again.
	/// </summary>
	public class SceneInfo : GeneralInfo
	{
		public string description = string.Empty;
		public bool Is2D;
		public Size docsize;
		public bool scale;
		public string align = string.Empty;
		public bool autoaspect;
		public int controlprops;
		public int controlmethods;

		public override string ToString()
		{
			return id;
		}
	}
}

using System;
using System.Drawing;

namespace DXStudio
{
	/// <summary>
	/// What a list of resources shows for one entry: its id, source file, a line of information
	/// and a picture, plus the scene editor it belongs to.
	/// </summary>
	[Serializable]
	public class GeneralInfo
	{
		public string id = string.Empty;
		public string src = string.Empty;
		public string info = string.Empty;
		public Image img;
		[NonSerialized]
		public SceneEditBaseForm se;

		// a list shows the id as the entry's name
		public override string ToString()
		{
			return id;
		}
	}
}

//
using System.Collections.Generic;
using System.Drawing;

namespace DXStudio
{
	/// <summary>
	/// Pairs a column id with colours. The constructor keeps the caller's list itself, not a copy.
	/// </summary>
	public class SeriesInfo
	{
		public string columnid;
		public List<System.Drawing.Color> colours = new List<Color>();
		public SeriesInfo(string thiscolumnid, List<System.Drawing.Color> cols)
		{
			columnid = thiscolumnid;
			colours = cols;
		}
		

	}
}

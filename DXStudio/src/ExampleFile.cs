using System;
using System.Drawing;

namespace DXStudio
{
	/// <summary>
	/// A document file offered in a list (library scenes, recent files).
	/// </summary>
	public class ExampleFile
	{
		public string filename = string.Empty;
		public DateTime lastwrite;
		public long size;
		public string desc = string.Empty;
		public Image thumbnail;
	}
}

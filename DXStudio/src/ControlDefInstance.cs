/*
 * Holds a control's id, size, thumbnail size, property string and creation time, along with its
 * ControlDef.
 */
using System;

namespace DXStudio
{
	public class ControlDefInstance
	{
		public string id = "";
		
		public int width;
		
		public int height;
		public int thumbwidth;
		public int thumbheight;

		public string props = "";

		public ControlDef controldef;

		public System.DateTime DateTime = System.DateTime.Now;

		public void Dispose() {}

		public void Generate()
		{
			if (controldef == null) return;
		}
	}
}

using System;
using System.Drawing;

namespace DXStudio
{
	/// <summary>
	/// Settings shared by flood fills: the fill colour, whether diagonal neighbours join the
	/// region, a per-channel (R, G, B) tolerance, and the pixels already visited.
	/// </summary>
	public abstract class AbstractFloodFill
	{
		protected Color m_fillcolorcolor = Color.Green;
		protected bool m_FillDiagonal = false;
		protected int[] m_Tolerance = new int[3];
		protected Boolean[,] PixelsChecked;

		public abstract void Fill(Bitmap bmp, Bitmap targetbmp, Point pt);
	}
}

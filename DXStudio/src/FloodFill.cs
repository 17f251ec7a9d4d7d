/*
 * Fills a connected region of similar colour. The seed pixel's colour is read from the source
 * bitmap, and every matching pixel is painted with the fill colour into the target bitmap. Fill
 * sets up the shared state, which is the fill colour and a fresh visited grid. It then runs a
 * recursive scanline fill that uses 4-way neighbours, or 8-way neighbours when m_FillDiagonal is
 * set. CheckPixel decides whether a pixel belongs to the region using a per-channel tolerance.
 */
using System;
using System.Drawing;

namespace DXStudio
{
	public class FloodFill : AbstractFloodFill
	{
		/// <summary>
		/// Colour painted by the scanline methods; Fill overwrites it from m_fillcolorcolor at the
		/// start of each call.
		/// </summary>
		protected Color m_fillcolor = Color.Green;

		public FloodFill() : base()
		{
		}

		public override void Fill(
			Bitmap bmp,
			Bitmap targetbmp,
			Point pt)
		{
			m_fillcolor = m_fillcolorcolor;

			Color startcolor = bmp.GetPixel(pt.X, pt.Y);
			// A new grid is made on each fill. Matching always reads from bmp, never from
			// targetbmp, so this grid alone stops already painted pixels from being visited again.
			PixelsChecked = new Boolean[bmp.Width + 1, bmp.Height + 1];

			if (m_FillDiagonal)
				LinearFloodFill8(bmp, targetbmp, pt.X, pt.Y, startcolor, 0);
			else
				LinearFloodFill4(bmp, targetbmp, pt.X, pt.Y, startcolor, 0);
		}

		private void LinearFloodFill4(
			Bitmap bmp,
			Bitmap targetbmp,
			int x,
			int y,
			Color startcolor,
			int lvl)
		{
			// Extends left from x along row y. The do-while paints the start pixel without testing
			// it, then stops at the image edge, at a non-matching pixel or at one already visited.
			int nSearchx = x;
			do
			{
				targetbmp.SetPixel(nSearchx, y, m_fillcolor);
				PixelsChecked[nSearchx, y] = true;
				nSearchx--;
			}
			while (nSearchx >= 0 &&
				CheckPixel(bmp.GetPixel(nSearchx, y),
				startcolor) &&
				!PixelsChecked[nSearchx, y]);

			// Steps back to the leftmost pixel actually painted. Starting at 5 with pixel 2
			// failing, the loop paints 5, 4 and 3 and leaves nSearchx at 2, which becomes 3 here.
			nSearchx++;

			// Extends right from x. The left pass already marked x, but the do-while paints x
			// again before any test, so the scan still moves on to x+1.
			int nRight = x;
			do
			{
				targetbmp.SetPixel(nRight, y, m_fillcolor);
				PixelsChecked[nRight, y] = true;
				nRight++;
			}
			while (nRight < bmp.Width &&
				CheckPixel(bmp.GetPixel(nRight, y),
				startcolor) &&
				!PixelsChecked[nRight, y]);

			nRight--;

			// For each pixel of the span, a new span is seeded in the row above and the row below
			// when that pixel matches and is unvisited. Each recursive call marks its whole span
			// before returning, so later columns skip pixels it has covered.
			for (int nSearch1 = nSearchx; nSearch1 <= nRight; nSearch1++)
			{
				if (y > 0 &&
					CheckPixel(bmp.GetPixel(nSearch1, y - 1),
					startcolor) &&
					!PixelsChecked[nSearch1, y - 1])
				{
					LinearFloodFill4(bmp, targetbmp, nSearch1, y - 1, startcolor, lvl + 1);
				}

				if (y < bmp.Height - 1 &&
					CheckPixel(bmp.GetPixel(nSearch1, y + 1),
					startcolor) &&
					!PixelsChecked[nSearch1, y + 1])
				{
					LinearFloodFill4(bmp, targetbmp, nSearch1, y + 1, startcolor, lvl + 1);
				}
			}
		}


		private void LinearFloodFill8(
			Bitmap bmp,
			Bitmap targetbmp,
			int x,
			int y,
			Color startcolor,
			int lvl)
		{
			int nSearchx = x;
			do
			{
				targetbmp.SetPixel(nSearchx, y, m_fillcolor);
				PixelsChecked[nSearchx, y] = true;
				nSearchx--;
			}
			while (nSearchx >= 0 &&
						CheckPixel(bmp.GetPixel(nSearchx, y),
								startcolor) &&
						!PixelsChecked[nSearchx, y]);

			nSearchx++;

			int nRight = x;
			do
			{
				targetbmp.SetPixel(nRight, y, m_fillcolor);
				PixelsChecked[nRight, y] = true;
				nRight++;
			}
			while (nRight < bmp.Width &&
						CheckPixel(bmp.GetPixel(nRight, y),
								startcolor) &&
						!PixelsChecked[nRight, y]);
			nRight--;

			// Same as the 4-way pass, plus the diagonal pixels to the left and right in the rows
			// above and below, each guarded by the image edges.
			for (int nSearch1 = nSearchx; nSearch1 <= nRight; nSearch1++)
			{
				if (y > 0)
				{
					if (CheckPixel(bmp.GetPixel(nSearch1, y - 1),
						startcolor) &&
						!PixelsChecked[nSearch1, y - 1])
					{
						LinearFloodFill8(bmp, targetbmp, nSearch1, y - 1, startcolor, lvl + 1);
					}

					if (nSearch1 > 0)
					{
						if (CheckPixel(bmp.GetPixel(nSearch1 - 1, y - 1),
							startcolor) &&
							!PixelsChecked[nSearch1 - 1, y - 1])
						{
							LinearFloodFill8(bmp, targetbmp, nSearch1 - 1, y - 1, startcolor, lvl + 1);
						}
					}

					if (nSearch1 < bmp.Width - 1)
					{
						if (CheckPixel(bmp.GetPixel(nSearch1 + 1, y - 1),
							startcolor) &&
							!PixelsChecked[nSearch1 + 1, y - 1])
						{
							LinearFloodFill8(bmp, targetbmp, nSearch1 + 1, y - 1, startcolor, lvl + 1);
						}
					}
				}

				if (y < bmp.Height - 1)
				{
					if (CheckPixel(bmp.GetPixel(nSearch1, y + 1),
							startcolor) &&
							!PixelsChecked[nSearch1, y + 1])
					{
						LinearFloodFill8(bmp, targetbmp, nSearch1, y + 1, startcolor, lvl + 1);
					}

					if (nSearch1 > 0)
					{
						if (CheckPixel(bmp.GetPixel(nSearch1 - 1, y + 1),
							startcolor) &&
							!PixelsChecked[nSearch1 - 1, y + 1])
						{
							LinearFloodFill8(bmp, targetbmp, nSearch1 - 1, y + 1, startcolor, lvl + 1);
						}
					}

					if (nSearch1 < bmp.Width - 1)
					{
						if (CheckPixel(bmp.GetPixel(nSearch1 + 1, y + 1),
							startcolor) &&
							!PixelsChecked[nSearch1 + 1, y + 1])
						{
							LinearFloodFill8(bmp, targetbmp, nSearch1 + 1, y + 1, startcolor, lvl + 1);
						}
					}
				}
			}
		}

		private bool CheckPixel(Color px, Color startcolor)
		{
			// Each of R, G and B must lie within its own tolerance of the start colour; alpha is
			// not compared. With a start R of 100 and m_Tolerance[0] of 10, any R from 90 to 110
			// passes.
			return (
				px.R >= startcolor.R - m_Tolerance[0] &&
				px.R <= startcolor.R + m_Tolerance[0] &&
				px.G >= startcolor.G - m_Tolerance[1] &&
				px.G <= startcolor.G + m_Tolerance[1] &&
				px.B >= startcolor.B - m_Tolerance[2] &&
				px.B <= startcolor.B + m_Tolerance[2]);
		}
	}
}

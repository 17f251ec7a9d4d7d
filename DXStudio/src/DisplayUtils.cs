using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Screen helpers for drags that run on past the edge of the screen.
	/// </summary>
	public static class DisplayUtils
	{
		/// <summary>
		/// When the cursor has reached the top or bottom edge of its screen, moves it to the
		/// opposite edge and returns true, so a vertical drag can go on. Otherwise leaves it and
		/// returns false.
		/// </summary>
		public static bool WarpCursor()
		{
			Point p = Cursor.Position;
			Rectangle screen = Screen.FromPoint(p).Bounds;
			if (p.Y <= screen.Top)
			{
				Cursor.Position = new Point(p.X, screen.Bottom - 2);
				return true;
			}
			if (p.Y >= screen.Bottom - 1)
			{
				Cursor.Position = new Point(p.X, screen.Top + 1);
				return true;
			}
			return false;
		}
	}
}

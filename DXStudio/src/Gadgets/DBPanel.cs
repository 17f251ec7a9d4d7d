using System.Windows.Forms;

namespace DXStudio.Gadgets
{
	/// <summary>
	/// A Panel that paints through a back buffer, so the views drawn in its Paint handler do not
	/// flicker when they are redrawn.
	/// </summary>
	public class DBPanel : Panel
	{
		public DBPanel()
		{
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
		}
	}
}

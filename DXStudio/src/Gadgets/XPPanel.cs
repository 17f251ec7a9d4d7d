using System.Windows.Forms;

namespace DXStudio.Gadgets
{
	/// <summary>
	/// The panel the property pages stack their sections in.
	/// </summary>
	public class XPPanel : Panel
	{
	}
}

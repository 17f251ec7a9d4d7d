using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// A window holding an object tree for choosing a look-at target; the tree reads its scene
	/// editor from se.
	/// </summary>
	public class LookAtForm : Form
	{
		public SceneEditBaseForm se;
	}
}

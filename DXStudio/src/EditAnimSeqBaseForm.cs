using System;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Common base of the animation and sequence editors: the time being edited and the length
	/// of what is edited, both in seconds. The keyframe dialogs take the editor as their owner.
	/// </summary>
	public class EditAnimSeqBaseForm : System.Windows.Forms.Form
	{
		public float edittime;
		/// <summary>
		/// Starts above 0, as the editors divide by it before anything is loaded.
		/// </summary>
		public float duration = 1f;
	}
}

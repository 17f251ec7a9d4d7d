/*
 * Builds a small fixed-size question dialog entirely in code, with a label and OK and Cancel
 * buttons that each close it with their own DialogResult. Enter and Escape map to the two buttons
 * through AcceptButton and CancelButton, and the form centres on its owner without appearing in
 * the taskbar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// The confirmation the animation editor's Split command shows. The editor does nothing
	/// with its answer yet.
	/// </summary>
	public class AnimationSplitForm : System.Windows.Forms.Form
	{
		public AnimationSplitForm()
		{
			Label label1 = new Label();
			DevComponents.DotNetBar.ButtonX buttonOK = new DevComponents.DotNetBar.ButtonX();
			DevComponents.DotNetBar.ButtonX buttonCancel = new DevComponents.DotNetBar.ButtonX();
			label1.Location = new Point(12, 12);
			label1.Size = new Size(296, 32);
			label1.Text = "Split the animation?";
			// Setting DialogResult on a button makes a click close the modal dialog with that
			// result, so neither button needs a Click handler.
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.Location = new Point(152, 52);
			buttonOK.Size = new Size(75, 23);
			buttonOK.Text = "OK";
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(233, 52);
			buttonCancel.Size = new Size(75, 23);
			buttonCancel.Text = "Cancel";
			this.AcceptButton = buttonOK;
			this.CancelButton = buttonCancel;
			this.ClientSize = new Size(320, 87);
			this.Controls.AddRange(new Control[] { label1, buttonOK, buttonCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Split Animation";
		}
	}
}

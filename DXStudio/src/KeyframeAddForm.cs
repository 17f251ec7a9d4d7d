/*
 * A modal dialog that copies four public flags into its check boxes when it loads and copies the
 * boxes back into the flags only on OK. The caller sets the flags before ShowDialog and reads them
 * after an OK result. After Cancel, the flags keep the values the caller set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Picks which kinds of key sit at the editor's current time. The caller ticks the kinds
	/// already there before ShowDialog and reads the four flags back after OK.
	/// </summary>
	public class KeyframeAddForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckBox checkBoxPosition;
		private System.Windows.Forms.CheckBox checkBoxRotation;
		private System.Windows.Forms.CheckBox checkBoxScale;
		private System.Windows.Forms.CheckBox checkBoxScript;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private DevComponents.DotNetBar.ButtonX buttonCancel;

		public bool keypos;
		public bool keyrot;
		public bool keyscale;
		public bool keyscript;

		EditAnimSeqBaseForm ek;

		public KeyframeAddForm(EditAnimSeqBaseForm thisek)
		{
			ek = thisek;
			InitializeComponent();
		}

		private void KeyframeAddForm_Load(object sender, EventArgs e)
		{
			// The load handler reads ek, so the form must be built with a non-null editor.
			this.Text = "Keyframe at " + ek.edittime.ToString() + "s";
			checkBoxPosition.Checked = keypos;
			checkBoxRotation.Checked = keyrot;
			checkBoxScale.Checked = keyscale;
			checkBoxScript.Checked = keyscript;
		}

		/// <summary>
		/// Only the OK button is wired to this handler, so Cancel never overwrites the flags.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			keypos = checkBoxPosition.Checked;
			keyrot = checkBoxRotation.Checked;
			keyscale = checkBoxScale.Checked;
			keyscript = checkBoxScript.Checked;
		}

		private void InitializeComponent()
		{
			this.checkBoxPosition = new System.Windows.Forms.CheckBox();
			this.checkBoxRotation = new System.Windows.Forms.CheckBox();
			this.checkBoxScale = new System.Windows.Forms.CheckBox();
			this.checkBoxScript = new System.Windows.Forms.CheckBox();
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();
			this.checkBoxPosition.AutoSize = true;
			this.checkBoxPosition.Location = new Point(16, 16);
			this.checkBoxPosition.Text = "Position";
			this.checkBoxRotation.AutoSize = true;
			this.checkBoxRotation.Location = new Point(16, 40);
			this.checkBoxRotation.Text = "Rotation";
			this.checkBoxScale.AutoSize = true;
			this.checkBoxScale.Location = new Point(16, 64);
			this.checkBoxScale.Text = "Scale";
			this.checkBoxScript.AutoSize = true;
			this.checkBoxScript.Location = new Point(16, 88);
			this.checkBoxScript.Text = "Script";
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new Point(32, 120);
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(113, 120);
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(200, 155);
			this.Controls.AddRange(new Control[] { this.checkBoxPosition, this.checkBoxRotation, this.checkBoxScale, this.checkBoxScript, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.KeyframeAddForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

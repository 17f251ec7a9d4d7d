/*
 * Dialog for choosing which of position, rotation and scale get burnt into a mesh. All three boxes
 * start ticked, and BurnPos reads the choice after the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Chooses which of position, rotation and scale are burnt into a mesh; BurnPos lists them
	/// ("pos,rot,scale" or part of it).
	/// </summary>
	public class BurnPRSForm : Form
	{
		private CheckBox checkBoxPos;
		private CheckBox checkBoxRot;
		private CheckBox checkBoxScale;
		private Button buttonOK;
		private Button buttonCancel;

		public BurnPRSForm()
		{
			InitializeComponent();
		}

		public string BurnPos
		{
			get
			{
				// Each ticked box adds a comma and its name, and TrimStart removes the leading
				// comma. With Position and Scale ticked this builds ",pos,scale" and returns
				// "pos,scale"; with none ticked it returns an empty string.
				string s = string.Empty;
				if (checkBoxPos.Checked) s += ",pos";
				if (checkBoxRot.Checked) s += ",rot";
				if (checkBoxScale.Checked) s += ",scale";
				return s.TrimStart(',');
			}
		}

		private static CheckBox MakeCheckBox(string text, int y)
		{
			CheckBox c = new CheckBox();
			c.Text = text;
			c.Checked = true;
			c.AutoSize = true;
			c.Location = new System.Drawing.Point(12, y);
			return c;
		}

		private void InitializeComponent()
		{
			this.checkBoxPos = MakeCheckBox("Position", 12);
			this.checkBoxRot = MakeCheckBox("Rotation", 36);
			this.checkBoxScale = MakeCheckBox("Scale", 60);
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.buttonOK.Text = "OK";
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(40, 92);
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(120, 92);
			this.Controls.AddRange(new Control[] { this.checkBoxPos, this.checkBoxRot, this.checkBoxScale, this.buttonOK, this.buttonCancel });
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(210, 126);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Burn PRS into Mesh";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

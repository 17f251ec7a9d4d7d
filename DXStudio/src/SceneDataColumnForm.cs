/*
 * When shown as a dialog, OK and Cancel close it with their DialogResult, and Enter and Escape
 * press them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Asks for the name of a user data column. The caller fills and reads textBoxColumnName.
	/// </summary>
	public class SceneDataColumnForm : Form
	{
		private Label labelColumnName;
		public TextBox textBoxColumnName;
		private Button buttonOK;
		private Button buttonCancel;

		public SceneDataColumnForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelColumnName = new Label();
			this.textBoxColumnName = new TextBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.labelColumnName.AutoSize = true;
			this.labelColumnName.Location = new Point(12, 12);
			this.labelColumnName.Text = "Column Name:";
			this.textBoxColumnName.Name = "textBoxColumnName";
			this.textBoxColumnName.Location = new Point(12, 30);
			this.textBoxColumnName.Size = new Size(260, 20);
			this.textBoxColumnName.TabIndex = 0;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Location = new Point(116, 62);
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Location = new Point(197, 62);
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(284, 97);
			this.Controls.Add(this.labelColumnName);
			this.Controls.Add(this.textBoxColumnName);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SceneDataColumnForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Data Column";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

/*
 * A fixed dialog whose two text boxes are read and written through Id and Help. OK and Cancel set
 * DialogResult, and Enter and Escape press them. The id is not checked here.
 */
using System;
using System.Windows.Forms;

namespace DXStudio.Instruments.Properties
{
	/// <summary>
	/// Edits one method that a scene (or module) offers when used as a control: its id and help text.
	/// </summary>
	public class PropertiesScene2DControlMethodEditForm : Form
	{
		private Label labelId;
		private Label labelHelp;
		private TextBox textBoxId;
		private TextBox textBoxHelp;
		private Button buttonOK;
		private Button buttonCancel;

		public PropertiesScene2DControlMethodEditForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelId = new Label();
			this.labelHelp = new Label();
			this.textBoxId = new TextBox();
			this.textBoxHelp = new TextBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.labelId.Location = new System.Drawing.Point(12, 15);
			this.labelId.Size = new System.Drawing.Size(50, 16);
			this.labelId.Text = "Id";
			this.textBoxId.Location = new System.Drawing.Point(68, 12);
			this.textBoxId.Size = new System.Drawing.Size(284, 20);
			this.labelHelp.Location = new System.Drawing.Point(12, 43);
			this.labelHelp.Size = new System.Drawing.Size(50, 16);
			this.labelHelp.Text = "Help";
			this.textBoxHelp.Location = new System.Drawing.Point(68, 40);
			this.textBoxHelp.Size = new System.Drawing.Size(284, 20);
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(196, 74);
			this.buttonOK.Text = "OK";
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(277, 74);
			this.buttonCancel.Text = "Cancel";
			this.Controls.AddRange(new Control[] { this.labelId, this.textBoxId, this.labelHelp, this.textBoxHelp, this.buttonOK, this.buttonCancel });
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(364, 109);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Control Method";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Passed through as typed, without trimming.
		/// </summary>
		public string Id
		{
			get { return textBoxId.Text; }
			set { textBoxId.Text = value; }
		}

		public string Help
		{
			get { return textBoxHelp.Text; }
			set { textBoxHelp.Text = value; }
		}
	}
}

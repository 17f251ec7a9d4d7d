/*
 * Shows gotoline clamped into 1..maxline in a number box and stores the chosen value back in
 * gotoline only on OK.
 */
using System;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Asks for a line to go to. gotoline (1-based) goes in as the current line and comes out as the
	/// line chosen; maxline is the last line there is.
	/// </summary>
	public class EditGotoLineForm : Form
	{
		public int gotoline = 1;
		public int maxline = 1;
		private Label labelLine;
		private NumericUpDown numericLine;
		private Button buttonOK;
		private Button buttonCancel;

		public EditGotoLineForm()
		{
			InitializeComponent();
		}

		private void EditGotoLineForm_Load(object sender, EventArgs e)
		{
			numericLine.Maximum = Math.Max(1, maxline);
			numericLine.Value = Math.Max(1, Math.Min(gotoline, maxline));
			labelLine.Text = "Line number (1 - " + numericLine.Maximum + "):";
			numericLine.Select(0, numericLine.Text.Length);
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			gotoline = (int)numericLine.Value;
		}

		private void InitializeComponent()
		{
			this.labelLine = new Label();
			this.numericLine = new NumericUpDown();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			((System.ComponentModel.ISupportInitialize)(this.numericLine)).BeginInit();
			this.SuspendLayout();
			this.labelLine.AutoSize = true;
			this.labelLine.Location = new System.Drawing.Point(9, 9);
			this.labelLine.Text = "Line number:";
			this.numericLine.Location = new System.Drawing.Point(12, 27);
			this.numericLine.Minimum = 1;
			this.numericLine.Size = new System.Drawing.Size(210, 20);
			this.numericLine.TabIndex = 0;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(66, 58);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(147, 58);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(234, 92);
			this.Controls.Add(this.labelLine);
			this.Controls.Add(this.numericLine);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditGotoLineForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Go To Line";
			this.Load += new EventHandler(this.EditGotoLineForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericLine)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

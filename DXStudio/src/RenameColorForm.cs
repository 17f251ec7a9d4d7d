/*
 * Small rename dialog. Load shows col in the swatch and preselects oldname. The OK click copies
 * the untrimmed text into newname before the button's DialogResult closes the form; Cancel leaves
 * newname as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Renames a palette colour. The caller sets col and oldname; after OK, newname holds the
	/// name typed.
	/// </summary>
	public class RenameColorForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelColor;
		private System.Windows.Forms.TextBox textBoxName;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private DevComponents.DotNetBar.ButtonX buttonCancel;

		public Color col = Color.Black;
		public string oldname = string.Empty;
		public string newname = string.Empty;

		public RenameColorForm()
		{
			InitializeComponent();
		}

		private void RenameColorForm_Load(object sender, EventArgs e)
		{
			// Alpha is forced to 255, so a translucent colour still shows as a solid swatch.
			panelColor.BackColor = Color.FromArgb(255, col);
			textBoxName.Text = oldname;
			textBoxName.SelectAll();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			newname = textBoxName.Text;
		}

		private void InitializeComponent()
		{
			this.panelColor = new System.Windows.Forms.Panel();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();
			this.panelColor.BorderStyle = BorderStyle.FixedSingle;
			this.panelColor.Location = new Point(12, 12);
			this.panelColor.Size = new Size(32, 20);
			this.textBoxName.Location = new Point(52, 12);
			this.textBoxName.Size = new Size(256, 20);
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new Point(152, 44);
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(233, 44);
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(320, 79);
			this.Controls.AddRange(new Control[] { this.panelColor, this.textBoxName, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Rename Colour";
			this.Load += new System.EventHandler(this.RenameColorForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

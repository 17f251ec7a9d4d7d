/*
 * Lists the names of the installed font families when the form loads and previews the selected
 * family in a sample label at 14 points. SelectedFontName is overwritten only by OK or a
 * double-click, and only while a row is selected.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Picks one installed font family. The caller sets SelectedFontName before ShowDialog and
	/// reads it back after OK.
	/// </summary>
	public class FontSelectionForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox listBoxFonts;
		private System.Windows.Forms.Label labelSample;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private DevComponents.DotNetBar.ButtonX buttonCancel;

		public string SelectedFontName = string.Empty;

		public FontSelectionForm()
		{
			InitializeComponent();
		}

		private void FontSelectionForm_Load(object sender, EventArgs e)
		{
			listBoxFonts.BeginUpdate();
			using (InstalledFontCollection fonts = new InstalledFontCollection())
			{
				foreach (FontFamily ff in fonts.Families)
				{
					listBoxFonts.Items.Add(ff.Name);
				}
			}
			listBoxFonts.EndUpdate();
			// FindStringExact returns -1 when the preset name is empty or not in the list, which
			// leaves no row selected.
			int i = listBoxFonts.FindStringExact(SelectedFontName);
			if (i >= 0)
			{
				listBoxFonts.SelectedIndex = i;
			}
		}

		private void listBoxFonts_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listBoxFonts.SelectedIndex < 0)
				return;
			try
			{
				labelSample.Font = new Font((string)listBoxFonts.SelectedItem, 14f);
			}
			catch (ArgumentException)
			{
				// A family without a regular style keeps the last sample font.
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// With no row selected, SelectedFontName keeps the name it was given before the dialog
			// opened.
			if (listBoxFonts.SelectedIndex >= 0)
			{
				SelectedFontName = (string)listBoxFonts.SelectedItem;
			}
		}

		private void InitializeComponent()
		{
			this.listBoxFonts = new System.Windows.Forms.ListBox();
			this.labelSample = new System.Windows.Forms.Label();
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();
			this.listBoxFonts.Location = new Point(12, 12);
			this.listBoxFonts.Size = new Size(296, 212);
			this.listBoxFonts.DoubleClick += delegate(object s, EventArgs a) { buttonOK_Click(s, a); this.DialogResult = DialogResult.OK; };
			this.listBoxFonts.SelectedIndexChanged += new System.EventHandler(this.listBoxFonts_SelectedIndexChanged);
			this.labelSample.BorderStyle = BorderStyle.FixedSingle;
			this.labelSample.Location = new Point(12, 230);
			this.labelSample.Size = new Size(296, 40);
			this.labelSample.Text = "AaBbCc 123";
			this.labelSample.TextAlign = ContentAlignment.MiddleCenter;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new Point(152, 280);
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(233, 280);
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(320, 315);
			this.Controls.AddRange(new Control[] { this.listBoxFonts, this.labelSample, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Select Font";
			this.Load += new System.EventHandler(this.FontSelectionForm_Load);
			this.ResumeLayout(false);
		}
	}
}

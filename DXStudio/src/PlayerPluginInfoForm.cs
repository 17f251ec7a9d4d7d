/*
 * Read-only info dialog. InitializeComponent lays out the controls and hooks Load. On Load the
 * text box is filled from pp in a fixed order: description, file, shader, categories, then
 * parameters. pp is read only at that moment, so it must be set before the form is shown; while it
 * is null the controls stay empty.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Shows what a player plug-in (.dxeffect) says about itself: its thumbnail, id, description,
	/// categories and parameters.
	/// </summary>
	public class PlayerPluginInfoForm : Form
	{
		/// <summary>
		/// The plug-in shown; set before the form loads.
		/// </summary>
		public PlayerPlugin pp;

		private PictureBox pictureBoxThumbnail;
		private Label labelId;
		private TextBox textBoxInfo;
		private Button buttonClose;

		public PlayerPluginInfoForm()
		{
			InitializeComponent();
		}

		private void PlayerPluginInfoForm_Load(object sender, EventArgs e)
		{
			if (pp == null)
				return;
			pictureBoxThumbnail.Image = pp.thumbnail;
			labelId.Text = pp.id;
			StringBuilder info = new StringBuilder();
			info.Append(pp.desc + Environment.NewLine + Environment.NewLine);
			info.Append("File: " + pp.filename + Environment.NewLine);
			if (pp.isfx)
				info.Append("Effect shader: " + pp.srcfx + Environment.NewLine);
			// Categories are ArrayList items, so each one is turned into text with ToString before
			// joining. Two entries A and B give "Categories: A, B".
			if (pp.categories.Count > 0)
			{
				string[] cats = new string[pp.categories.Count];
				for (int i = 0; i < cats.Length; i++)
					cats[i] = pp.categories[i].ToString();
				info.Append("Categories: " + string.Join(", ", cats) + Environment.NewLine);
			}
			// An entry such as "speed//Move speed" shows as "  speed - Move speed".
			if (pp.helpstrings != null && pp.helpstrings.Length > 0)
			{
				info.Append(Environment.NewLine + "Parameters:" + Environment.NewLine);
				// each entry is "id" or "id//friendly name"
				foreach (string h in pp.helpstrings)
					info.Append("  " + h.Replace("//", " - ") + Environment.NewLine);
			}
			textBoxInfo.Text = info.ToString();
		}

		private void InitializeComponent()
		{
			this.pictureBoxThumbnail = new PictureBox();
			this.labelId = new Label();
			this.textBoxInfo = new TextBox();
			this.buttonClose = new Button();
			this.SuspendLayout();
			this.pictureBoxThumbnail.Location = new Point(12, 12);
			this.pictureBoxThumbnail.Name = "pictureBoxThumbnail";
			this.pictureBoxThumbnail.Size = new Size(64, 64);
			this.pictureBoxThumbnail.SizeMode = PictureBoxSizeMode.Zoom;
			this.labelId.Font = new Font("Tahoma", 10F, FontStyle.Bold);
			this.labelId.Location = new Point(88, 12);
			this.labelId.Name = "labelId";
			this.labelId.Size = new Size(280, 20);
			this.textBoxInfo.Location = new Point(88, 38);
			this.textBoxInfo.Multiline = true;
			this.textBoxInfo.Name = "textBoxInfo";
			this.textBoxInfo.ReadOnly = true;
			this.textBoxInfo.ScrollBars = ScrollBars.Vertical;
			this.textBoxInfo.Size = new Size(280, 180);
			this.buttonClose.DialogResult = DialogResult.OK;
			this.buttonClose.Location = new Point(293, 226);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new Size(75, 23);
			this.buttonClose.Text = "Close";
			this.AcceptButton = this.buttonClose;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new Size(380, 261);
			this.Controls.AddRange(new Control[] { this.pictureBoxThumbnail, this.labelId, this.textBoxInfo, this.buttonClose });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PlayerPluginInfoForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Player Plug-in";
			this.Load += new EventHandler(this.PlayerPluginInfoForm_Load);
			this.ResumeLayout(false);
		}
	}
}

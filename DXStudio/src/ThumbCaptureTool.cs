/*
 * Load points the player at Source and shows any thumbnail the caller set, enabling OK only when
 * there is one. Capture draws the player control into a new bitmap, stores it in thumbnail and
 * enables OK. The caller reads thumbnail after OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Plays a scene file (Source) in the player and takes what it shows as the scene's thumbnail.
	/// thumbnail holds the picture given in or the last one captured; OK needs one.
	/// </summary>
	public class ThumbCaptureTool : Form
	{
		public Bitmap thumbnail;
		private string source = string.Empty;
		private AxDXStudioPlayerDLLLib.AxDXStudioPlayer player;
		private PictureBox pictureBoxThumb;
		private Button buttonCapture;
		private Button buttonOK;
		private Button buttonCancel;

		public ThumbCaptureTool()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.player = new AxDXStudioPlayerDLLLib.AxDXStudioPlayer();
			this.pictureBoxThumb = new PictureBox();
			this.buttonCapture = new Button();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.player.Location = new Point(12, 12);
			this.player.Size = new Size(320, 240);
			this.pictureBoxThumb.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBoxThumb.Location = new Point(344, 12);
			this.pictureBoxThumb.Size = new Size(160, 120);
			this.pictureBoxThumb.SizeMode = PictureBoxSizeMode.Zoom;
			this.buttonCapture.Location = new Point(344, 140);
			this.buttonCapture.Size = new Size(160, 23);
			this.buttonCapture.Text = "Capture";
			this.buttonCapture.Click += new EventHandler(this.buttonCapture_Click);
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new Point(348, 262);
			this.buttonOK.Text = "OK";
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(429, 262);
			this.buttonCancel.Text = "Cancel";
			this.Controls.AddRange(new Control[] { this.player, this.pictureBoxThumb, this.buttonCapture, this.buttonOK, this.buttonCancel });
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(516, 297);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Capture Thumbnail";
			this.Load += new EventHandler(this.ThumbCaptureTool_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The scene file the player shows.
		/// </summary>
		public string Source
		{
			get { return source; }
			set { source = value; }
		}

		private void ThumbCaptureTool_Load(object sender, EventArgs e)
		{
			player.src = source;
			pictureBoxThumb.Image = thumbnail;
			buttonOK.Enabled = (thumbnail != null);
		}

		private void buttonCapture_Click(object sender, EventArgs e)
		{
			// The bitmap matches the player's size, 320 by 240 as laid out, and the 160 by 120 box
			// shows it scaled by Zoom.
			Bitmap b = new Bitmap(player.Width, player.Height);
			player.DrawToBitmap(b, new Rectangle(0, 0, b.Width, b.Height));
			thumbnail = b;
			pictureBoxThumb.Image = thumbnail;
			buttonOK.Enabled = true;
		}
	}
}

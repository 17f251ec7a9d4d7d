using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// The window shown while the main window loads, with a line that tells what is being done.
	/// </summary>
	public class SplashForm : Form
	{
		private Label labelProgress;

		public SplashForm()
		{
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			Size = new Size(360, 140);
			BackColor = Color.FromArgb(59, 97, 156);

			PictureBox icon = new PictureBox();
			icon.Image = global::DXStudio.Properties.Resources.world_48;
			icon.SizeMode = PictureBoxSizeMode.AutoSize;
			icon.Location = new Point(20, 30);
			Controls.Add(icon);

			Label title = new Label();
			title.Text = Application.ProductName;
			title.Font = new Font("Tahoma", 14F, FontStyle.Bold);
			title.ForeColor = Color.White;
			title.AutoSize = true;
			title.Location = new Point(84, 34);
			Controls.Add(title);

			labelProgress = new Label();
			labelProgress.ForeColor = Color.White;
			labelProgress.Font = new Font("Tahoma", 8.25F);
			labelProgress.AutoSize = false;
			labelProgress.Location = new Point(20, 104);
			labelProgress.Size = new Size(320, 20);
			Controls.Add(labelProgress);
		}

		/// <summary>
		/// Shows what is being done now.
		/// </summary>
		public void UpdateProgress(string text)
		{
			labelProgress.Text = text;
			if (Visible)
				Refresh();
		}
	}
}

/*
 * Dialog that reports the result of an update check. The constructor picks the message according
 * to whether a newer version string was given. The Download button passes the stored address to
 * IE's Run and then closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// The result of an update check: the newer version with a way to the download page, or word
	/// that the version in use is the newest.
	/// </summary>
	public class CheckForUpdatesForm : Form
	{
		private readonly string downloadurl;

		private Label labelResult;
		private Button buttonDownload;
		private Button buttonClose;

		/// <summary>
		/// latest is empty when no newer version than current is known.
		/// </summary>
		public CheckForUpdatesForm(string current, string latest, string downloadurl)
		{
			this.downloadurl = downloadurl;
			InitializeComponent();
			// An empty latest means no newer version is known. The Download button is then hidden,
			// leaving Close, which is also the Escape button, as the only action.
			if (latest.Length > 0)
			{
				labelResult.Text = "Version " + latest + " is available.  You have version " + current + ".";
			}
			else
			{
				labelResult.Text = "You have the newest version (" + current + ").";
				buttonDownload.Visible = false;
			}
		}

		private void buttonDownload_Click(object sender, EventArgs e)
		{
			new IE().Run(downloadurl);
			Close();
		}

		private void InitializeComponent()
		{
			this.labelResult = new Label();
			this.buttonDownload = new Button();
			this.buttonClose = new Button();
			this.SuspendLayout();
			this.labelResult.Location = new Point(12, 12);
			this.labelResult.Name = "labelResult";
			this.labelResult.Size = new Size(316, 40);
			this.buttonDownload.Location = new Point(172, 60);
			this.buttonDownload.Name = "buttonDownload";
			this.buttonDownload.Size = new Size(75, 23);
			this.buttonDownload.Text = "Download";
			this.buttonDownload.Click += new EventHandler(this.buttonDownload_Click);
			this.buttonClose.DialogResult = DialogResult.Cancel;
			this.buttonClose.Location = new Point(253, 60);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new Size(75, 23);
			this.buttonClose.Text = "Close";
			this.CancelButton = this.buttonClose;
			this.ClientSize = new Size(340, 95);
			this.Controls.AddRange(new Control[] { this.labelResult, this.buttonDownload, this.buttonClose });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CheckForUpdatesForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Check for Updates";
			this.ResumeLayout(false);
		}
	}
}

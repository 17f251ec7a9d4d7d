/*
 * Shows save progress as a bar scaled from 0 to 1000 plus a byte-count label. A Cancel click only
 * sets a flag that is read back through Cancelled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Progress of a save, with a Cancel button. The saver sets TotalBytes, adds to BytesWritten and
	/// calls Refresh after each file, then checks Cancelled.
	/// </summary>
	public class SaveProgressForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ProgressBar progressBarSave;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelSave;
		private bool cancelled;
		public long TotalBytes;
		public long BytesWritten;

		public SaveProgressForm(bool ascopy)
		{
			InitializeComponent();
			this.Text = ascopy ? "Saving Copy" : "Saving";
		}

		private void InitializeComponent()
		{
			this.labelSave = new System.Windows.Forms.Label();
			this.progressBarSave = new System.Windows.Forms.ProgressBar();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelSave
			// 
			this.labelSave.Location = new System.Drawing.Point(12, 9);
			this.labelSave.Name = "labelSave";
			this.labelSave.Size = new System.Drawing.Size(321, 16);
			this.labelSave.Text = "Saving...";
			// 
			// progressBarSave
			// 
			this.progressBarSave.Location = new System.Drawing.Point(12, 28);
			this.progressBarSave.Maximum = 1000;
			this.progressBarSave.Name = "progressBarSave";
			this.progressBarSave.Size = new System.Drawing.Size(321, 23);
			this.progressBarSave.TabIndex = 0;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(135, 60);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// SaveProgressForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(345, 92);
			this.ControlBox = false;
			this.Controls.Add(this.labelSave);
			this.Controls.Add(this.progressBarSave);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "SaveProgressForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}

		public bool Cancelled
		{
			get { return cancelled; }
		}

		/// <summary>
		/// Shows the bytes written so far and lets a Cancel click through.
		/// </summary>
		public override void Refresh()
		{
			// A TotalBytes of zero leaves the bar unchanged, which avoids a division by zero, but
			// the label is still rewritten.
			if (TotalBytes > 0)
			{
				// The bar uses thousandths and is capped at 1000. For example, 3 MB of 12 MB gives
				// 250, and writing past TotalBytes shows a full bar.
				progressBarSave.Value = (int)Math.Min(1000, BytesWritten * 1000 / TotalBytes);
			}
			labelSave.Text = "Saving... " + Utils.SizeDesc(BytesWritten) + " of " + Utils.SizeDesc(TotalBytes);
			base.Refresh();
			if (Visible)
			{
				// Pending messages are pumped only while the form is shown, and that pumping is
				// what lets a Cancel click run.
				Application.DoEvents();
			}
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			cancelled = true;
		}
	}
}

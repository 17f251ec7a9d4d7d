/*
 * A fixed-size, frameless progress dialog that shows a transfer's progress as a fraction and
 * reports a user's cancel through the CancelDownload event. The title switches between importing
 * and uploading through IsUpload. The window never stops a transfer itself; a subscriber to
 * CancelDownload has to do that.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DXStudio
{
	public class DownloadProgressForm : Form
	{
		private System.ComponentModel.IContainer components = null;
		private DevComponents.DotNetBar.PanelEx uxDownloadPanelEx;
		private DevComponents.DotNetBar.ButtonX uxCancelButton;
		private DevComponents.DotNetBar.Controls.ProgressBarX uxDownloadProgressBar;

		public DownloadProgressForm()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
            this.uxDownloadPanelEx = new DevComponents.DotNetBar.PanelEx();
            this.uxCancelButton = new DevComponents.DotNetBar.ButtonX();
            this.uxDownloadProgressBar = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.uxDownloadPanelEx.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxDownloadPanelEx
            // 
            this.uxDownloadPanelEx.CanvasColor = System.Drawing.SystemColors.Control;
            this.uxDownloadPanelEx.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.uxDownloadPanelEx.Controls.Add(this.uxCancelButton);
            this.uxDownloadPanelEx.Controls.Add(this.uxDownloadProgressBar);
            this.uxDownloadPanelEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxDownloadPanelEx.Location = new System.Drawing.Point(0, 0);
            this.uxDownloadPanelEx.Name = "uxDownloadPanelEx";
            this.uxDownloadPanelEx.Size = new System.Drawing.Size(345, 73);
            this.uxDownloadPanelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.uxDownloadPanelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.uxDownloadPanelEx.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.uxDownloadPanelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.uxDownloadPanelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.uxDownloadPanelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.uxDownloadPanelEx.Style.GradientAngle = 90;
            this.uxDownloadPanelEx.TabIndex = 0;
            // 
            // uxCancelButton
            // 
            this.uxCancelButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.uxCancelButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCancelButton.Location = new System.Drawing.Point(134, 41);
            this.uxCancelButton.Name = "uxCancelButton";
            this.uxCancelButton.Size = new System.Drawing.Size(75, 23);
            this.uxCancelButton.TabIndex = 1;
            this.uxCancelButton.Text = "Cancel";
            this.uxCancelButton.Click += new System.EventHandler(this.uxCancelButton_Click);
            // 
            // uxDownloadProgressBar
            // 
            this.uxDownloadProgressBar.Location = new System.Drawing.Point(12, 12);
            this.uxDownloadProgressBar.Name = "uxDownloadProgressBar";
            this.uxDownloadProgressBar.Size = new System.Drawing.Size(321, 23);
            this.uxDownloadProgressBar.TabIndex = 0;
            this.uxDownloadProgressBar.TabStop = false;
            this.uxDownloadProgressBar.Text = "progressBarX1";
            // 
            // DownloadProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.uxCancelButton;
            this.ClientSize = new System.Drawing.Size(345, 73);
            this.ControlBox = false;
            this.Controls.Add(this.uxDownloadPanelEx);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadProgressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Importing...";
            this.uxDownloadPanelEx.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		public event EventHandler CancelDownload;

		private bool isupload;

		/// <summary>
		/// Setting this only changes the title text; it has no effect on progress or cancelling.
		/// </summary>
		public bool IsUpload
		{
			get { return isupload; }
			set 
			{ 
				isupload = value;

				if (isupload == true)
				{
					this.Text = "Uploading...";
				}
				else
				{
					this.Text = "Importing...";
				}
			}
		}

		/// <summary>
		/// Scales a 0..1 fraction to the bar's integer range and truncates it. For example, with a
		/// Maximum of 100, setting 0.456 gives a Value of 45, and reading it back gives 0.45.
		/// </summary>
		public float Progress
		{
			get
			{
				return (float)uxDownloadProgressBar.Value / (float)uxDownloadProgressBar.Maximum;
			}
			set
			{
				uxDownloadProgressBar.Value = (int)(value * uxDownloadProgressBar.Maximum);
			}
		}

        /// <summary>
        /// Escape also reaches this handler, because the button is the form's CancelButton. Its
        /// DialogResult of Cancel closes the window when it is shown modally.
        /// </summary>
        private void uxCancelButton_Click(object sender, EventArgs e)
        {
            this.OnCancelDownload(EventArgs.Empty);
        }

		private void OnCancelDownload(EventArgs e)
		{
			if (CancelDownload != null)
			{
				CancelDownload(this,e);
			}
		}
	}
}

/*
 * Shows the license text in a read-only, scrollable, top-most tool window. On load, the text is
 * read from res\license.txt under the root form's install path. If that read fails with an IO
 * error, a fallback message is shown instead.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace DXStudio
{
	public class LicenseForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBoxLicense;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.textBoxLicense = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxLicense
            // 
            this.textBoxLicense.BackColor = System.Drawing.Color.White;
            this.textBoxLicense.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxLicense.ForeColor = System.Drawing.Color.Black;
            this.textBoxLicense.Location = new System.Drawing.Point(0, 0);
            this.textBoxLicense.Multiline = true;
            this.textBoxLicense.Name = "textBoxLicense";
            this.textBoxLicense.ReadOnly = true;
            this.textBoxLicense.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLicense.Size = new System.Drawing.Size(592, 526);
            this.textBoxLicense.TabIndex = 0;
            this.textBoxLicense.TabStop = false;
            // 
            // LicenseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 526);
            this.Controls.Add(this.textBoxLicense);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "LicenseForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "License Agreement";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.License_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        /// <summary>
        /// The passed root form is not stored. Load reaches the install path through
        /// DXStudioRootForm.Instance.
        /// </summary>
        public LicenseForm(DXStudioRootForm thisroot)
		{
			InitializeComponent();
		}

		private void License_Load(object sender, System.EventArgs e)
		{
            String licensetext = "License file could not be found!  Please visit http://www.vendor-site.example/ for a full copy of this software.";
            try
            {
                // The using block closes the reader even if ReadToEnd throws.
                using (StreamReader sr = File.OpenText(DXStudioRootForm.Instance.installpath + "res\\license.txt"))
                {
                    licensetext = sr.ReadToEnd();
                }
            }
            catch (System.IO.IOException)
            {
            }
            // If the read failed, the fallback message set before the try is still in place and is
            // shown here.
            textBoxLicense.Text = licensetext;
		}
	}
}

namespace DXStudio.Instruments.Properties
{
    partial class PropertiesScene2DGeneral
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.resourcePickerThumbnail = new ResourcePickerControl();
            this.label30 = new System.Windows.Forms.Label();
            this.textBoxGeneralSummary = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonCapture = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // resourcePickerThumbnail
            // 
            this.resourcePickerThumbnail.AllowNone = false;
            this.resourcePickerThumbnail.Dock = System.Windows.Forms.DockStyle.Top;
            this.resourcePickerThumbnail.Filter = ResourcePickerControl.ResourceFilter.Images;
            this.resourcePickerThumbnail.Location = new System.Drawing.Point(0, 90);
            this.resourcePickerThumbnail.MinimumSize = new System.Drawing.Size(120, 90);
            this.resourcePickerThumbnail.Name = "resourcePickerThumbnail";
            this.resourcePickerThumbnail.Resource = "";
            this.resourcePickerThumbnail.Size = new System.Drawing.Size(384, 90);
            this.resourcePickerThumbnail.TabIndex = 3;
            this.resourcePickerThumbnail.ResourceChanged += new System.EventHandler(this.resourcePickerThumbnail_ResourceChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Dock = System.Windows.Forms.DockStyle.Top;
            this.label30.Location = new System.Drawing.Point(0, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(53, 13);
            this.label30.TabIndex = 0;
            this.label30.Text = "Summary:";
            // 
            // textBoxGeneralSummary
            // 
            this.textBoxGeneralSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxGeneralSummary.Location = new System.Drawing.Point(0, 13);
            this.textBoxGeneralSummary.Multiline = true;
            this.textBoxGeneralSummary.Name = "textBoxGeneralSummary";
            this.textBoxGeneralSummary.Size = new System.Drawing.Size(384, 64);
            this.textBoxGeneralSummary.TabIndex = 1;
            this.textBoxGeneralSummary.TextChanged += new System.EventHandler(this.textBoxGeneralSummary_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(0, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Thumbnail:";
            // 
            // buttonCapture
            // 
            this.buttonCapture.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCapture.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonCapture.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonCapture.Location = new System.Drawing.Point(0, 180);
            this.buttonCapture.Name = "buttonCapture";
            this.buttonCapture.Size = new System.Drawing.Size(384, 23);
            this.buttonCapture.TabIndex = 5;
            this.buttonCapture.Text = "Capture Thumbnail";
            this.buttonCapture.Click += new System.EventHandler(this.buttonCapture_Click);
            // 
            // PropertiesScene2DGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonCapture);
            this.Controls.Add(this.resourcePickerThumbnail);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxGeneralSummary);
            this.Controls.Add(this.label30);
            this.Name = "PropertiesScene2DGeneral";
            this.Size = new System.Drawing.Size(384, 438);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ResourcePickerControl resourcePickerThumbnail;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox textBoxGeneralSummary;
        private System.Windows.Forms.Label label4;
        private DevComponents.DotNetBar.ButtonX buttonCapture;
    }
}

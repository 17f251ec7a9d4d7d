namespace DXStudio.Instruments.Properties
{
    partial class PropertiesPreferencesEditors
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
            this.groupBox5 = new DXStudio.Gadgets.GroupPanel();
            this.fontSelectionControlCodePad = new DXStudio.Gadgets.FontSelectionControl();
            this.groupPanel1 = new DXStudio.Gadgets.GroupPanel();
            this.buttonBitmapEditorBrowse = new DevComponents.DotNetBar.ButtonX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.textBoxBitmapEditorEXE = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel2 = new DXStudio.Gadgets.GroupPanel();
            this.buttonSoundEditorBrowse = new DevComponents.DotNetBar.ButtonX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.textBoxSoundEditorEXE = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.groupBox5.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox5
            // 
            this.groupBox5.AutoSize = true;
            this.groupBox5.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.groupBox5.BorderTextColor = System.Drawing.Color.FromArgb(44, 55, 92);
            this.groupBox5.Controls.Add(this.fontSelectionControlCodePad);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Location = new System.Drawing.Point(0, 224);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(384, 80);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Script Editor";
            // 
            // fontSelectionControlCodePad
            // 
            this.fontSelectionControlCodePad.Dock = System.Windows.Forms.DockStyle.Top;
            this.fontSelectionControlCodePad.Location = new System.Drawing.Point(3, 16);
            this.fontSelectionControlCodePad.Name = "fontSelectionControlCodePad";
            this.fontSelectionControlCodePad.SelectedFont = new System.Drawing.Font("Arial", 10F);
            this.fontSelectionControlCodePad.Size = new System.Drawing.Size(378, 61);
            this.fontSelectionControlCodePad.TabIndex = 0;
            this.fontSelectionControlCodePad.SelectedFontChanged += new System.EventHandler(this.fontSelectionControlCodePad_SelectedFontChanged);
            // 
            // groupPanel1
            // 
            this.groupPanel1.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.groupPanel1.BorderTextColor = System.Drawing.Color.FromArgb(44, 55, 92);
            this.groupPanel1.Controls.Add(this.buttonBitmapEditorBrowse);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.textBoxBitmapEditorEXE);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(384, 109);
            this.groupPanel1.TabIndex = 1;
            this.groupPanel1.TabStop = false;
            this.groupPanel1.Text = "Bitmap Editor";
            // 
            // buttonBitmapEditorBrowse
            // 
            this.buttonBitmapEditorBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonBitmapEditorBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonBitmapEditorBrowse.Location = new System.Drawing.Point(297, 40);
            this.buttonBitmapEditorBrowse.Name = "buttonBitmapEditorBrowse";
            this.buttonBitmapEditorBrowse.Size = new System.Drawing.Size(75, 23);
            this.buttonBitmapEditorBrowse.TabIndex = 3;
            this.buttonBitmapEditorBrowse.Text = "Browse...";
            this.buttonBitmapEditorBrowse.Click += new System.EventHandler(this.buttonBitmapEditorBrowse_Click);
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.Location = new System.Drawing.Point(12, 19);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(70, 15);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "Program EXE";
            // 
            // textBoxBitmapEditorEXE
            // 
            this.textBoxBitmapEditorEXE.Border.Class = "TextBoxBorder";
            this.textBoxBitmapEditorEXE.Location = new System.Drawing.Point(12, 40);
            this.textBoxBitmapEditorEXE.Name = "textBoxBitmapEditorEXE";
            this.textBoxBitmapEditorEXE.Size = new System.Drawing.Size(277, 20);
            this.textBoxBitmapEditorEXE.TabIndex = 1;
            this.textBoxBitmapEditorEXE.TextChanged += new System.EventHandler(this.textBoxBitmapEditorEXE_TextChanged);
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(12, 66);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(360, 36);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "We recommend <a href='http://www.getpaint.net/'>Paint.Net</a> as your bitmap editor.  It's free and supports DDS files.";
            this.labelX1.WordWrap = true;
            this.labelX1.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.labelX1_MarkupLinkClick);
            // 
            // groupPanel2
            // 
            this.groupPanel2.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.groupPanel2.BorderTextColor = System.Drawing.Color.FromArgb(44, 55, 92);
            this.groupPanel2.Controls.Add(this.buttonSoundEditorBrowse);
            this.groupPanel2.Controls.Add(this.labelX3);
            this.groupPanel2.Controls.Add(this.textBoxSoundEditorEXE);
            this.groupPanel2.Controls.Add(this.labelX4);
            this.groupPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel2.Location = new System.Drawing.Point(0, 109);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(384, 115);
            this.groupPanel2.TabIndex = 1;
            this.groupPanel2.TabStop = false;
            this.groupPanel2.Text = "Sound Editor";
            // 
            // buttonSoundEditorBrowse
            // 
            this.buttonSoundEditorBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonSoundEditorBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonSoundEditorBrowse.Location = new System.Drawing.Point(297, 40);
            this.buttonSoundEditorBrowse.Name = "buttonSoundEditorBrowse";
            this.buttonSoundEditorBrowse.Size = new System.Drawing.Size(75, 23);
            this.buttonSoundEditorBrowse.TabIndex = 3;
            this.buttonSoundEditorBrowse.Text = "Browse...";
            this.buttonSoundEditorBrowse.Click += new System.EventHandler(this.buttonSoundEditorBrowse_Click);
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.Location = new System.Drawing.Point(12, 19);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(70, 15);
            this.labelX3.TabIndex = 2;
            this.labelX3.Text = "Program EXE";
            // 
            // textBoxSoundEditorEXE
            // 
            this.textBoxSoundEditorEXE.Border.Class = "TextBoxBorder";
            this.textBoxSoundEditorEXE.Location = new System.Drawing.Point(12, 40);
            this.textBoxSoundEditorEXE.Name = "textBoxSoundEditorEXE";
            this.textBoxSoundEditorEXE.Size = new System.Drawing.Size(277, 20);
            this.textBoxSoundEditorEXE.TabIndex = 1;
            this.textBoxSoundEditorEXE.TextChanged += new System.EventHandler(this.textBoxSoundEditorEXE_TextChanged);
            // 
            // labelX4
            // 
            this.labelX4.Location = new System.Drawing.Point(12, 66);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(360, 36);
            this.labelX4.TabIndex = 0;
            this.labelX4.Text = "We recommend <a href='http://www.sonycreativesoftware.com/soundforge'>Sound Forge</a> as your sound editor.  It's not free but has excellent editing tools and OGG support.";
            this.labelX4.WordWrap = true;
            this.labelX4.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.labelX4_MarkupLinkClick);
            // 
            // PropertiesPreferencesEditors
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.groupPanel1);
            this.Name = "PropertiesPreferencesEditors";
            this.Size = new System.Drawing.Size(384, 438);
            this.groupBox5.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DXStudio.Gadgets.GroupPanel groupBox5;
        private DXStudio.Gadgets.FontSelectionControl fontSelectionControlCodePad;
        private DXStudio.Gadgets.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxBitmapEditorEXE;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ButtonX buttonBitmapEditorBrowse;
        private DXStudio.Gadgets.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.ButtonX buttonSoundEditorBrowse;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxSoundEditorEXE;
        private DevComponents.DotNetBar.LabelX labelX4;
    }
}

namespace DXStudio.Instruments.Properties
{
    partial class PropertiesScene3DBackground
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioButtonBackgroundImage = new System.Windows.Forms.RadioButton();
            this.radioButtonBackgroundEnvironment = new System.Windows.Forms.RadioButton();
            this.radioButtonBackgroundNone = new System.Windows.Forms.RadioButton();
            this.radioButtonBackgroundSolid = new System.Windows.Forms.RadioButton();
            this.panelBackgroundImage = new System.Windows.Forms.Panel();
            this.resourcePickerBackgroundImage = new DXStudio.Instruments.ResourcePickerControl();
            this.panelBackgroundEnvironment = new System.Windows.Forms.Panel();
            this.comboBoxBackgroundEnvironment = new System.Windows.Forms.ComboBox();
            this.panelBackgroundColourGroup = new System.Windows.Forms.Panel();
            this.colorSwatchBackground = new DXStudio.Gadgets.ColorSwatchControl();
            this.panelBackgroundImage.SuspendLayout();
            this.panelBackgroundEnvironment.SuspendLayout();
            this.panelBackgroundColourGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonBackgroundImage
            // 
            this.radioButtonBackgroundImage.AutoSize = true;
            this.radioButtonBackgroundImage.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonBackgroundImage.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioButtonBackgroundImage.Location = new System.Drawing.Point(0, 145);
            this.radioButtonBackgroundImage.Name = "radioButtonBackgroundImage";
            this.radioButtonBackgroundImage.Size = new System.Drawing.Size(384, 17);
            this.radioButtonBackgroundImage.TabIndex = 4;
            this.radioButtonBackgroundImage.TabStop = true;
            this.radioButtonBackgroundImage.Text = "Image Resource";
            this.radioButtonBackgroundImage.UseVisualStyleBackColor = false;
            this.radioButtonBackgroundImage.CheckedChanged += new System.EventHandler(this.radioButtonBackgroundImage_CheckedChanged);
            // 
            // radioButtonBackgroundEnvironment
            // 
            this.radioButtonBackgroundEnvironment.AutoSize = true;
            this.radioButtonBackgroundEnvironment.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonBackgroundEnvironment.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioButtonBackgroundEnvironment.Location = new System.Drawing.Point(0, 68);
            this.radioButtonBackgroundEnvironment.Name = "radioButtonBackgroundEnvironment";
            this.radioButtonBackgroundEnvironment.Size = new System.Drawing.Size(384, 17);
            this.radioButtonBackgroundEnvironment.TabIndex = 3;
            this.radioButtonBackgroundEnvironment.TabStop = true;
            this.radioButtonBackgroundEnvironment.Text = "Environment";
            this.radioButtonBackgroundEnvironment.UseVisualStyleBackColor = false;
            this.radioButtonBackgroundEnvironment.CheckedChanged += new System.EventHandler(this.radioButtonBackgroundEnvironment_CheckedChanged);
            // 
            // radioButtonBackgroundNone
            // 
            this.radioButtonBackgroundNone.AutoSize = true;
            this.radioButtonBackgroundNone.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonBackgroundNone.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioButtonBackgroundNone.Location = new System.Drawing.Point(0, 0);
            this.radioButtonBackgroundNone.Name = "radioButtonBackgroundNone";
            this.radioButtonBackgroundNone.Size = new System.Drawing.Size(384, 17);
            this.radioButtonBackgroundNone.TabIndex = 0;
            this.radioButtonBackgroundNone.TabStop = true;
            this.radioButtonBackgroundNone.Text = "None";
            this.radioButtonBackgroundNone.UseVisualStyleBackColor = false;
            this.radioButtonBackgroundNone.CheckedChanged += new System.EventHandler(this.radioButtonBackgroundNone_CheckedChanged);
            // 
            // radioButtonBackgroundSolid
            // 
            this.radioButtonBackgroundSolid.AutoSize = true;
            this.radioButtonBackgroundSolid.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonBackgroundSolid.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioButtonBackgroundSolid.Location = new System.Drawing.Point(0, 17);
            this.radioButtonBackgroundSolid.Name = "radioButtonBackgroundSolid";
            this.radioButtonBackgroundSolid.Size = new System.Drawing.Size(384, 17);
            this.radioButtonBackgroundSolid.TabIndex = 1;
            this.radioButtonBackgroundSolid.TabStop = true;
            this.radioButtonBackgroundSolid.Text = "Solid Color";
            this.radioButtonBackgroundSolid.UseVisualStyleBackColor = false;
            this.radioButtonBackgroundSolid.CheckedChanged += new System.EventHandler(this.radioButtonBackgroundSolid_CheckedChanged);
            // 
            // panelBackgroundImage
            // 
            this.panelBackgroundImage.BackColor = System.Drawing.Color.Transparent;
            this.panelBackgroundImage.Controls.Add(this.resourcePickerBackgroundImage);
            this.panelBackgroundImage.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBackgroundImage.Location = new System.Drawing.Point(0, 162);
            this.panelBackgroundImage.Name = "panelBackgroundImage";
            this.panelBackgroundImage.Size = new System.Drawing.Size(384, 87);
            this.panelBackgroundImage.TabIndex = 24;
            // 
            // resourcePickerBackgroundImage
            // 
            this.resourcePickerBackgroundImage.AllowNone = false;
            this.resourcePickerBackgroundImage.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.Images;
            this.resourcePickerBackgroundImage.Location = new System.Drawing.Point(0, 0);
            this.resourcePickerBackgroundImage.Name = "resourcePickerBackgroundImage";
            this.resourcePickerBackgroundImage.Resource = "";
            this.resourcePickerBackgroundImage.Size = new System.Drawing.Size(359, 90);
            this.resourcePickerBackgroundImage.TabIndex = 0;
            this.resourcePickerBackgroundImage.ResourceChanged += new System.EventHandler(this.resourcePickerBackgroundImage_ResourceChanged);
            // 
            // panelBackgroundEnvironment
            // 
            this.panelBackgroundEnvironment.BackColor = System.Drawing.Color.Transparent;
            this.panelBackgroundEnvironment.Controls.Add(this.comboBoxBackgroundEnvironment);
            this.panelBackgroundEnvironment.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBackgroundEnvironment.Location = new System.Drawing.Point(0, 85);
            this.panelBackgroundEnvironment.Name = "panelBackgroundEnvironment";
            this.panelBackgroundEnvironment.Size = new System.Drawing.Size(384, 60);
            this.panelBackgroundEnvironment.TabIndex = 26;
            // 
            // comboBoxBackgroundEnvironment
            // 
            this.comboBoxBackgroundEnvironment.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxBackgroundEnvironment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBackgroundEnvironment.IntegralHeight = false;
            this.comboBoxBackgroundEnvironment.ItemHeight = 51;
            this.comboBoxBackgroundEnvironment.Location = new System.Drawing.Point(0, 0);
            this.comboBoxBackgroundEnvironment.Name = "comboBoxBackgroundEnvironment";
            this.comboBoxBackgroundEnvironment.Size = new System.Drawing.Size(359, 57);
            this.comboBoxBackgroundEnvironment.TabIndex = 0;
            this.comboBoxBackgroundEnvironment.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxBackgroundEnvironment_DrawItem);
            this.comboBoxBackgroundEnvironment.SelectedIndexChanged += new System.EventHandler(this.comboBoxBackgroundEnvironment_SelectedIndexChanged);
            // 
            // panelBackgroundColourGroup
            // 
            this.panelBackgroundColourGroup.BackColor = System.Drawing.Color.Transparent;
            this.panelBackgroundColourGroup.Controls.Add(this.colorSwatchBackground);
            this.panelBackgroundColourGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBackgroundColourGroup.Location = new System.Drawing.Point(0, 34);
            this.panelBackgroundColourGroup.Name = "panelBackgroundColourGroup";
            this.panelBackgroundColourGroup.Size = new System.Drawing.Size(384, 34);
            this.panelBackgroundColourGroup.TabIndex = 2;
            // 
            // colorSwatchBackground
            // 
            this.colorSwatchBackground.AllowTransparent = false;
            this.colorSwatchBackground.Color = System.Drawing.Color.Black;
            this.colorSwatchBackground.Dock = System.Windows.Forms.DockStyle.Left;
            this.colorSwatchBackground.Location = new System.Drawing.Point(0, 0);
            this.colorSwatchBackground.Name = "colorSwatchBackground";
            this.colorSwatchBackground.Size = new System.Drawing.Size(120, 34);
            this.colorSwatchBackground.TabIndex = 0;
            this.colorSwatchBackground.ColorChanged += new DXStudio.Gadgets.ColorSwatchControl.ColorChangedEventHandler(this.colorSwatchBackground_ColorChanged);
            // 
            // PropertiesScene3DBackground
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelBackgroundImage);
            this.Controls.Add(this.radioButtonBackgroundImage);
            this.Controls.Add(this.panelBackgroundEnvironment);
            this.Controls.Add(this.radioButtonBackgroundEnvironment);
            this.Controls.Add(this.panelBackgroundColourGroup);
            this.Controls.Add(this.radioButtonBackgroundSolid);
            this.Controls.Add(this.radioButtonBackgroundNone);
            this.Name = "PropertiesScene3DBackground";
            this.Size = new System.Drawing.Size(384, 438);
            this.panelBackgroundImage.ResumeLayout(false);
            this.panelBackgroundEnvironment.ResumeLayout(false);
            this.panelBackgroundColourGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton radioButtonBackgroundImage;
        private System.Windows.Forms.RadioButton radioButtonBackgroundEnvironment;
        private System.Windows.Forms.RadioButton radioButtonBackgroundNone;
        private System.Windows.Forms.RadioButton radioButtonBackgroundSolid;
        private System.Windows.Forms.Panel panelBackgroundImage;
        private ResourcePickerControl resourcePickerBackgroundImage;
        private System.Windows.Forms.Panel panelBackgroundEnvironment;
        private System.Windows.Forms.ComboBox comboBoxBackgroundEnvironment;
        private System.Windows.Forms.Panel panelBackgroundColourGroup;
        private DXStudio.Gadgets.ColorSwatchControl colorSwatchBackground;
    }
}

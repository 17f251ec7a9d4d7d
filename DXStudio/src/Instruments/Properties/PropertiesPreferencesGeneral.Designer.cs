namespace DXStudio.Instruments.Properties
{
    partial class PropertiesPreferencesGeneral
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
            this.groupBox1 = new DXStudio.Gadgets.GroupPanel();
            this.buttonCacheClear = new DevComponents.DotNetBar.ButtonX();
            this.groupBox2 = new DXStudio.Gadgets.GroupPanel();
            this.valueSpinnerUndoBufferSize = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxUndoEnabled = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new DXStudio.Gadgets.GroupPanel();
            this.checkBoxLoadLast = new System.Windows.Forms.CheckBox();
            this.checkBoxShowWelcome = new System.Windows.Forms.CheckBox();
            this.checkBoxShowNewSceneWizard = new System.Windows.Forms.CheckBox();
            this.groupPanel2 = new DXStudio.Gadgets.GroupPanel();
            this.valueSpinnerControlAutoSaveMinutes = new DXStudio.Gadgets.ValueSpinnerControl();
            this.checkBoxAutosave = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupBox1.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.groupBox1.Controls.Add(this.buttonCacheClear);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 151);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(6);
            this.groupBox1.Size = new System.Drawing.Size(350, 48);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Document Cache";
            // 
            // buttonCacheClear
            // 
            this.buttonCacheClear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCacheClear.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonCacheClear.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonCacheClear.Location = new System.Drawing.Point(6, 19);
            this.buttonCacheClear.Name = "buttonCacheClear";
            this.buttonCacheClear.Size = new System.Drawing.Size(338, 23);
            this.buttonCacheClear.TabIndex = 0;
            this.buttonCacheClear.Text = "Delete Temporary Files";
            this.buttonCacheClear.Click += new System.EventHandler(this.buttonCacheClear_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupBox2.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.groupBox2.Controls.Add(this.valueSpinnerUndoBufferSize);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.checkBoxUndoEnabled);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 76);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(6);
            this.groupBox2.Size = new System.Drawing.Size(350, 75);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Undo Buffer";
            // 
            // valueSpinnerUndoBufferSize
            // 
            this.valueSpinnerUndoBufferSize.AutoSize = true;
            this.valueSpinnerUndoBufferSize.DecimalPlaces = 0;
            this.valueSpinnerUndoBufferSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerUndoBufferSize.IgnoreDecimalPlaces = 0;
            this.valueSpinnerUndoBufferSize.Location = new System.Drawing.Point(6, 49);
            this.valueSpinnerUndoBufferSize.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerUndoBufferSize.Max = 512F;
            this.valueSpinnerUndoBufferSize.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerUndoBufferSize.Min = 1F;
            this.valueSpinnerUndoBufferSize.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerUndoBufferSize.Name = "valueSpinnerUndoBufferSize";
            this.valueSpinnerUndoBufferSize.Size = new System.Drawing.Size(338, 20);
            this.valueSpinnerUndoBufferSize.TabIndex = 2;
            this.valueSpinnerUndoBufferSize.UseChanging = false;
            this.valueSpinnerUndoBufferSize.Value = 128F;
            this.valueSpinnerUndoBufferSize.ValueChanged += new System.EventHandler(this.valueSpinnerUndoBufferSize_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(6, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Maximum size (MB):";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxUndoEnabled
            // 
            this.checkBoxUndoEnabled.AutoSize = true;
            this.checkBoxUndoEnabled.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxUndoEnabled.Location = new System.Drawing.Point(6, 19);
            this.checkBoxUndoEnabled.Name = "checkBoxUndoEnabled";
            this.checkBoxUndoEnabled.Size = new System.Drawing.Size(338, 17);
            this.checkBoxUndoEnabled.TabIndex = 0;
            this.checkBoxUndoEnabled.Text = "Undo enabled";
            this.checkBoxUndoEnabled.CheckedChanged += new System.EventHandler(this.checkBoxUndoEnabled_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.AutoSize = true;
            this.groupBox3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupBox3.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.groupBox3.Controls.Add(this.checkBoxLoadLast);
            this.groupBox3.Controls.Add(this.checkBoxShowWelcome);
            this.groupBox3.Controls.Add(this.checkBoxShowNewSceneWizard);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(6);
            this.groupBox3.Size = new System.Drawing.Size(350, 76);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Startup";
            // 
            // checkBoxLoadLast
            // 
            this.checkBoxLoadLast.AutoSize = true;
            this.checkBoxLoadLast.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxLoadLast.Location = new System.Drawing.Point(6, 53);
            this.checkBoxLoadLast.Name = "checkBoxLoadLast";
            this.checkBoxLoadLast.Size = new System.Drawing.Size(338, 17);
            this.checkBoxLoadLast.TabIndex = 2;
            this.checkBoxLoadLast.Text = "Load last document";
            this.checkBoxLoadLast.CheckedChanged += new System.EventHandler(this.checkBoxLoadLast_CheckedChanged);
            // 
            // checkBoxShowWelcome
            // 
            this.checkBoxShowWelcome.AutoSize = true;
            this.checkBoxShowWelcome.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxShowWelcome.Location = new System.Drawing.Point(6, 36);
            this.checkBoxShowWelcome.Name = "checkBoxShowWelcome";
            this.checkBoxShowWelcome.Size = new System.Drawing.Size(338, 17);
            this.checkBoxShowWelcome.TabIndex = 0;
            this.checkBoxShowWelcome.Text = "Show welcome screen";
            this.checkBoxShowWelcome.CheckedChanged += new System.EventHandler(this.checkBoxShowWelcome_CheckedChanged);
            // 
            // checkBoxShowNewSceneWizard
            // 
            this.checkBoxShowNewSceneWizard.AutoSize = true;
            this.checkBoxShowNewSceneWizard.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxShowNewSceneWizard.Location = new System.Drawing.Point(6, 19);
            this.checkBoxShowNewSceneWizard.Name = "checkBoxShowNewSceneWizard";
            this.checkBoxShowNewSceneWizard.Size = new System.Drawing.Size(338, 17);
            this.checkBoxShowNewSceneWizard.TabIndex = 1;
            this.checkBoxShowNewSceneWizard.Text = "Show new scene wizard";
            this.checkBoxShowNewSceneWizard.CheckedChanged += new System.EventHandler(this.checkBoxShowNewSceneWizard_CheckedChanged);
            // 
            // groupPanel2
            // 
            this.groupPanel2.AutoSize = true;
            this.groupPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupPanel2.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.groupPanel2.Controls.Add(this.valueSpinnerControlAutoSaveMinutes);
            this.groupPanel2.Controls.Add(this.checkBoxAutosave);
            this.groupPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel2.Location = new System.Drawing.Point(0, 199);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Padding = new System.Windows.Forms.Padding(6);
            this.groupPanel2.Size = new System.Drawing.Size(350, 62);
            this.groupPanel2.TabIndex = 3;
            this.groupPanel2.TabStop = false;
            this.groupPanel2.Text = "Auto-Save";
            // 
            // valueSpinnerControlAutoSaveMinutes
            // 
            this.valueSpinnerControlAutoSaveMinutes.AutoSize = true;
            this.valueSpinnerControlAutoSaveMinutes.DecimalPlaces = 0;
            this.valueSpinnerControlAutoSaveMinutes.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlAutoSaveMinutes.IgnoreDecimalPlaces = 0;
            this.valueSpinnerControlAutoSaveMinutes.Location = new System.Drawing.Point(6, 36);
            this.valueSpinnerControlAutoSaveMinutes.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlAutoSaveMinutes.Max = 240F;
            this.valueSpinnerControlAutoSaveMinutes.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlAutoSaveMinutes.Min = 5F;
            this.valueSpinnerControlAutoSaveMinutes.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlAutoSaveMinutes.Name = "valueSpinnerControlAutoSaveMinutes";
            this.valueSpinnerControlAutoSaveMinutes.Size = new System.Drawing.Size(338, 20);
            this.valueSpinnerControlAutoSaveMinutes.TabIndex = 3;
            this.valueSpinnerControlAutoSaveMinutes.UseChanging = true;
            this.valueSpinnerControlAutoSaveMinutes.Value = 5F;
            this.valueSpinnerControlAutoSaveMinutes.ValueChanged += new System.EventHandler(this.valueSpinnerControlAutoSaveMinutes_ValueChanged);
            // 
            // checkBoxAutosave
            // 
            this.checkBoxAutosave.AutoSize = true;
            this.checkBoxAutosave.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxAutosave.Location = new System.Drawing.Point(6, 19);
            this.checkBoxAutosave.Name = "checkBoxAutosave";
            this.checkBoxAutosave.Size = new System.Drawing.Size(338, 17);
            this.checkBoxAutosave.TabIndex = 1;
            this.checkBoxAutosave.Text = "Auto-save a backup document (period in minutes)";
            this.checkBoxAutosave.CheckedChanged += new System.EventHandler(this.checkBoxAutosave_CheckedChanged);
            // 
            // PropertiesPreferencesGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Name = "PropertiesPreferencesGeneral";
            this.Size = new System.Drawing.Size(350, 316);
            this.Load += new System.EventHandler(this.PropertiesPreferencesGeneral_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private DXStudio.Gadgets.GroupPanel groupBox1;
        private DevComponents.DotNetBar.ButtonX buttonCacheClear;
        private DXStudio.Gadgets.GroupPanel groupBox2;
        private System.Windows.Forms.CheckBox checkBoxUndoEnabled;
        private System.Windows.Forms.Label label1;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerUndoBufferSize;
        private DXStudio.Gadgets.GroupPanel groupBox3;
        private System.Windows.Forms.CheckBox checkBoxShowWelcome;
        private System.Windows.Forms.CheckBox checkBoxShowNewSceneWizard;
        private System.Windows.Forms.CheckBox checkBoxLoadLast;
        private DXStudio.Gadgets.GroupPanel groupPanel2;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlAutoSaveMinutes;
        private System.Windows.Forms.CheckBox checkBoxAutosave;
    }
}

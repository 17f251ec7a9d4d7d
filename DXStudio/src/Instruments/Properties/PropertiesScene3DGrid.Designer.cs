namespace DXStudio.Instruments.Properties
{
    partial class PropertiesScene3DGrid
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
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertiesScene3DGrid));
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxSnapEdges = new System.Windows.Forms.CheckBox();
            this.checkBoxSnapRotations = new System.Windows.Forms.CheckBox();
            this.vector3EntryGridOrigin = new DXStudio.Gadgets.Vector3EntryControl();
            this.vector3EntryGridSpacing = new DXStudio.Gadgets.Vector3EntryControl();
            this.angleEntrySnapRotation = new DXStudio.Gadgets.AngleEntryControl();
            this.valueSpinnerSnapRange = new DXStudio.Gadgets.ValueSpinnerControl();
            this.valueSpinnerMoveFactor = new DXStudio.Gadgets.ValueSpinnerControl();
            this.buttonGridSaveDefault = new DevComponents.DotNetBar.ButtonX();
            this.buttonGridLoadFactory = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1 = new DXStudio.Gadgets.GroupPanel();
            this.checkBoxSnapGrid = new System.Windows.Forms.CheckBox();
            this.checkBoxGridDrawXZ = new System.Windows.Forms.CheckBox();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(0, 282);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(118, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Movement scale factor:";
            this.label3.Visible = false;
            // 
            // checkBoxSnapEdges
            // 
            this.checkBoxSnapEdges.AutoSize = true;
            this.checkBoxSnapEdges.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxSnapEdges.Location = new System.Drawing.Point(0, 245);
            this.checkBoxSnapEdges.Name = "checkBoxSnapEdges";
            this.checkBoxSnapEdges.Size = new System.Drawing.Size(384, 17);
            this.checkBoxSnapEdges.TabIndex = 3;
            this.checkBoxSnapEdges.Text = "Snap to edges:";
            this.checkBoxSnapEdges.Visible = false;
            this.checkBoxSnapEdges.CheckedChanged += new System.EventHandler(this.checkBoxSnapEdges_CheckedChanged);
            // 
            // checkBoxSnapRotations
            // 
            this.checkBoxSnapRotations.AutoSize = true;
            this.checkBoxSnapRotations.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxSnapRotations.Location = new System.Drawing.Point(0, 315);
            this.checkBoxSnapRotations.Name = "checkBoxSnapRotations";
            this.checkBoxSnapRotations.Size = new System.Drawing.Size(384, 17);
            this.checkBoxSnapRotations.TabIndex = 1;
            this.checkBoxSnapRotations.Text = "Snap rotations:";
            this.checkBoxSnapRotations.CheckedChanged += new System.EventHandler(this.checkBoxSnapRotations_CheckedChanged);
            // 
            // vector3EntryGridOrigin
            // 
            this.vector3EntryGridOrigin.BackColor = System.Drawing.Color.Transparent;
            this.vector3EntryGridOrigin.DecimalPlaces = 3;
            this.vector3EntryGridOrigin.DefaultValueX = 0F;
            this.vector3EntryGridOrigin.DefaultValueY = 0F;
            this.vector3EntryGridOrigin.DefaultValueZ = 0F;
            this.vector3EntryGridOrigin.Dock = System.Windows.Forms.DockStyle.Top;
            this.vector3EntryGridOrigin.IgnoreDecimalPlaces = 3;
            this.vector3EntryGridOrigin.Location = new System.Drawing.Point(0, 53);
            this.vector3EntryGridOrigin.Name = "vector3EntryGridOrigin";
            this.vector3EntryGridOrigin.Padding = new System.Windows.Forms.Padding(1);
            this.vector3EntryGridOrigin.Size = new System.Drawing.Size(384, 96);
            this.vector3EntryGridOrigin.TabIndex = 7;
            this.vector3EntryGridOrigin.Title = "Grid Origin";
            this.vector3EntryGridOrigin.UseChanging = true;
            this.vector3EntryGridOrigin.UseZ = true;
            this.vector3EntryGridOrigin.ValueChanged += new System.EventHandler(this.vector3EntryGridOrigin_ValueChanged);
            // 
            // vector3EntryGridSpacing
            // 
            this.vector3EntryGridSpacing.BackColor = System.Drawing.Color.Transparent;
            this.vector3EntryGridSpacing.DecimalPlaces = 3;
            this.vector3EntryGridSpacing.DefaultValueX = 1F;
            this.vector3EntryGridSpacing.DefaultValueY = 1F;
            this.vector3EntryGridSpacing.DefaultValueZ = 1F;
            this.vector3EntryGridSpacing.Dock = System.Windows.Forms.DockStyle.Top;
            this.vector3EntryGridSpacing.IgnoreDecimalPlaces = 3;
            this.vector3EntryGridSpacing.Location = new System.Drawing.Point(0, 149);
            this.vector3EntryGridSpacing.Name = "vector3EntryGridSpacing";
            this.vector3EntryGridSpacing.Padding = new System.Windows.Forms.Padding(1);
            this.vector3EntryGridSpacing.Size = new System.Drawing.Size(384, 96);
            this.vector3EntryGridSpacing.TabIndex = 8;
            this.vector3EntryGridSpacing.Title = "Grid Spacing";
            this.vector3EntryGridSpacing.UseChanging = true;
            this.vector3EntryGridSpacing.UseZ = true;
            this.vector3EntryGridSpacing.ValueChanged += new System.EventHandler(this.vector3EntryGridSpacing_ValueChanged);
            // 
            // angleEntrySnapRotation
            // 
            this.angleEntrySnapRotation.Angle = 0F;
            this.angleEntrySnapRotation.BackColor = System.Drawing.Color.Transparent;
            this.angleEntrySnapRotation.Dock = System.Windows.Forms.DockStyle.Top;
            this.angleEntrySnapRotation.Location = new System.Drawing.Point(0, 332);
            this.angleEntrySnapRotation.Name = "angleEntrySnapRotation";
            this.angleEntrySnapRotation.Size = new System.Drawing.Size(384, 48);
            this.angleEntrySnapRotation.TabIndex = 2;
            this.angleEntrySnapRotation.UseChanging = true;
            this.angleEntrySnapRotation.AngleChanged += new System.EventHandler(this.angleEntrySnapRotation_AngleChanged);
            // 
            // valueSpinnerSnapRange
            // 
            this.valueSpinnerSnapRange.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerSnapRange.DecimalPlaces = 0;
            this.valueSpinnerSnapRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerSnapRange.IgnoreDecimalPlaces = 0;
            this.valueSpinnerSnapRange.Location = new System.Drawing.Point(0, 262);
            this.valueSpinnerSnapRange.Max = 100F;
            this.valueSpinnerSnapRange.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerSnapRange.Min = 0F;
            this.valueSpinnerSnapRange.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerSnapRange.Name = "valueSpinnerSnapRange";
            this.valueSpinnerSnapRange.Size = new System.Drawing.Size(384, 20);
            this.valueSpinnerSnapRange.TabIndex = 4;
            this.valueSpinnerSnapRange.UseChanging = true;
            this.valueSpinnerSnapRange.Value = 0F;
            this.valueSpinnerSnapRange.Visible = false;
            this.valueSpinnerSnapRange.ValueChanged += new System.EventHandler(this.valueSpinnerSnapRange_ValueChanged);
            // 
            // valueSpinnerMoveFactor
            // 
            this.valueSpinnerMoveFactor.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerMoveFactor.DecimalPlaces = 3;
            this.valueSpinnerMoveFactor.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerMoveFactor.IgnoreDecimalPlaces = 3;
            this.valueSpinnerMoveFactor.Location = new System.Drawing.Point(0, 295);
            this.valueSpinnerMoveFactor.Max = 100F;
            this.valueSpinnerMoveFactor.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerMoveFactor.Min = 0.0001F;
            this.valueSpinnerMoveFactor.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerMoveFactor.Name = "valueSpinnerMoveFactor";
            this.valueSpinnerMoveFactor.Size = new System.Drawing.Size(384, 20);
            this.valueSpinnerMoveFactor.TabIndex = 6;
            this.valueSpinnerMoveFactor.UseChanging = true;
            this.valueSpinnerMoveFactor.Value = 2F;
            this.valueSpinnerMoveFactor.Visible = false;
            this.valueSpinnerMoveFactor.ValueChanged += new System.EventHandler(this.valueSpinnerMoveFactor_ValueChanged);
            // 
            // buttonGridSaveDefault
            // 
            this.buttonGridSaveDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonGridSaveDefault.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonGridSaveDefault.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonGridSaveDefault.Location = new System.Drawing.Point(0, 380);
            this.buttonGridSaveDefault.Name = "buttonGridSaveDefault";
            this.buttonGridSaveDefault.Size = new System.Drawing.Size(384, 23);
            this.buttonGridSaveDefault.TabIndex = 9;
            this.buttonGridSaveDefault.Text = "Save as Default";
            this.buttonGridSaveDefault.Click += new System.EventHandler(this.buttonGridSaveDefault_Click);
            // 
            // buttonGridLoadFactory
            // 
            this.buttonGridLoadFactory.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonGridLoadFactory.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonGridLoadFactory.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonGridLoadFactory.Location = new System.Drawing.Point(0, 403);
            this.buttonGridLoadFactory.Name = "buttonGridLoadFactory";
            this.buttonGridLoadFactory.Size = new System.Drawing.Size(384, 23);
            this.buttonGridLoadFactory.TabIndex = 10;
            this.buttonGridLoadFactory.Text = "Load Factory Default";
            this.buttonGridLoadFactory.Click += new System.EventHandler(this.buttonGridLoadFactory_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.AutoSize = true;
            this.groupPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupPanel1.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.groupPanel1.Controls.Add(this.checkBoxSnapGrid);
            this.groupPanel1.Controls.Add(this.checkBoxGridDrawXZ);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(384, 53);
            this.groupPanel1.TabIndex = 11;
            this.groupPanel1.TabStop = false;
            this.groupPanel1.Text = "Grid";
            // 
            // checkBoxSnapGrid
            // 
            this.checkBoxSnapGrid.AutoSize = true;
            this.checkBoxSnapGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxSnapGrid.Location = new System.Drawing.Point(3, 33);
            this.checkBoxSnapGrid.Name = "checkBoxSnapGrid";
            this.checkBoxSnapGrid.Size = new System.Drawing.Size(378, 17);
            this.checkBoxSnapGrid.TabIndex = 1;
            this.checkBoxSnapGrid.Text = "Snap to grid";
            this.checkBoxSnapGrid.Visible = false;
            this.checkBoxSnapGrid.CheckedChanged += new System.EventHandler(this.checkBoxSnapGrid_CheckedChanged);
            // 
            // checkBoxGridDrawXZ
            // 
            this.checkBoxGridDrawXZ.AutoSize = true;
            this.checkBoxGridDrawXZ.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxGridDrawXZ.Location = new System.Drawing.Point(3, 16);
            this.checkBoxGridDrawXZ.Name = "checkBoxGridDrawXZ";
            this.checkBoxGridDrawXZ.Size = new System.Drawing.Size(378, 17);
            this.checkBoxGridDrawXZ.TabIndex = 0;
            this.checkBoxGridDrawXZ.Text = "Draw XZ grid in viewport";
            this.checkBoxGridDrawXZ.UseVisualStyleBackColor = true;
            this.checkBoxGridDrawXZ.CheckedChanged += new System.EventHandler(this.checkBoxGridDrawXZ_CheckedChanged);
            // 
            // PropertiesScene3DGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonGridLoadFactory);
            this.Controls.Add(this.buttonGridSaveDefault);
            this.Controls.Add(this.angleEntrySnapRotation);
            this.Controls.Add(this.checkBoxSnapRotations);
            this.Controls.Add(this.valueSpinnerMoveFactor);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.valueSpinnerSnapRange);
            this.Controls.Add(this.checkBoxSnapEdges);
            this.Controls.Add(this.vector3EntryGridSpacing);
            this.Controls.Add(this.vector3EntryGridOrigin);
            this.Controls.Add(this.groupPanel1);
            this.Name = "PropertiesScene3DGrid";
            this.Size = new System.Drawing.Size(384, 438);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.CheckBox checkBoxSnapEdges;
        public System.Windows.Forms.CheckBox checkBoxSnapRotations;
        private DXStudio.Gadgets.Vector3EntryControl vector3EntryGridOrigin;
        private DXStudio.Gadgets.Vector3EntryControl vector3EntryGridSpacing;
        private DXStudio.Gadgets.AngleEntryControl angleEntrySnapRotation;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerSnapRange;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerMoveFactor;
        private DevComponents.DotNetBar.ButtonX buttonGridSaveDefault;
        private DevComponents.DotNetBar.ButtonX buttonGridLoadFactory;
        private DXStudio.Gadgets.GroupPanel groupPanel1;
        private System.Windows.Forms.CheckBox checkBoxGridDrawXZ;
        public System.Windows.Forms.CheckBox checkBoxSnapGrid;

    }
}

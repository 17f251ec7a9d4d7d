namespace DXStudio.Instruments.Properties
{
	partial class PropertiesScene2DGrid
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
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		// <summary> 
		// Required method for Designer support - do not modify 
		// the contents of this method with the code editor.
		// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertiesScene2DGrid));
			this.panel1 = new System.Windows.Forms.Panel();
			this.vector2EntryGridOrigin = new DXStudio.Gadgets.Vector2EntryControl();
			this.vector2EntryGridSpacing = new DXStudio.Gadgets.Vector2EntryControl();
			this.checkBoxSnapGrid = new System.Windows.Forms.CheckBox();
			this.checkBoxSnapEdges = new System.Windows.Forms.CheckBox();
			this.checkBoxSnapRotations = new System.Windows.Forms.CheckBox();
			this.valueSpinnerEdgeRange = new DXStudio.Gadgets.ValueSpinnerControl();
			this.angleEntrySnapRotation = new DXStudio.Gadgets.AngleEntryControl();
			this.buttonGridLoadFactory = new DevComponents.DotNetBar.ButtonX();
			this.buttonGridSaveDefault = new DevComponents.DotNetBar.ButtonX();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.AutoSize = true;
			this.panel1.Controls.Add(this.valueSpinnerEdgeRange);
			this.panel1.Controls.Add(this.checkBoxSnapEdges);
			this.panel1.Controls.Add(this.angleEntrySnapRotation);
			this.panel1.Controls.Add(this.checkBoxSnapRotations);
			this.panel1.Controls.Add(this.vector2EntryGridSpacing);
			this.panel1.Controls.Add(this.vector2EntryGridOrigin);
			this.panel1.Controls.Add(this.checkBoxSnapGrid);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(384, 272);
			this.panel1.TabIndex = 0;
			// 
			// vector2EntryGridOrigin
			// 
			this.vector2EntryGridOrigin.BackColor = System.Drawing.Color.Transparent;
			this.vector2EntryGridOrigin.DecimalPlaces = 3;
			this.vector2EntryGridOrigin.DefaultValueX = 0F;
			this.vector2EntryGridOrigin.DefaultValueY = 0F;
			this.vector2EntryGridOrigin.Dock = System.Windows.Forms.DockStyle.Top;
			this.vector2EntryGridOrigin.IgnoreDecimalPlaces = 3;
			this.vector2EntryGridOrigin.Location = new System.Drawing.Point(0, 24);
			this.vector2EntryGridOrigin.Name = "vector2EntryGridOrigin";
			this.vector2EntryGridOrigin.Padding = new System.Windows.Forms.Padding(1);
			this.vector2EntryGridOrigin.Size = new System.Drawing.Size(384, 72);
			this.vector2EntryGridOrigin.TabIndex = 0;
			this.vector2EntryGridOrigin.Title = "Origin";
			this.vector2EntryGridOrigin.UseChanging = true;
			this.vector2EntryGridOrigin.ValueChanged += new System.EventHandler(this.vector2EntryGridOrigin_ValueChanged);
			// 
			// vector2EntryGridSpacing
			// 
			this.vector2EntryGridSpacing.BackColor = System.Drawing.Color.Transparent;
			this.vector2EntryGridSpacing.DecimalPlaces = 3;
			this.vector2EntryGridSpacing.DefaultValueX = 0F;
			this.vector2EntryGridSpacing.DefaultValueY = 0F;
			this.vector2EntryGridSpacing.Dock = System.Windows.Forms.DockStyle.Top;
			this.vector2EntryGridSpacing.IgnoreDecimalPlaces = 3;
			this.vector2EntryGridSpacing.Location = new System.Drawing.Point(0, 96);
			this.vector2EntryGridSpacing.Name = "vector2EntryGridSpacing";
			this.vector2EntryGridSpacing.Padding = new System.Windows.Forms.Padding(1);
			this.vector2EntryGridSpacing.Size = new System.Drawing.Size(384, 72);
			this.vector2EntryGridSpacing.TabIndex = 1;
			this.vector2EntryGridSpacing.Title = "Spacing";
			this.vector2EntryGridSpacing.UseChanging = true;
			this.vector2EntryGridSpacing.ValueChanged += new System.EventHandler(this.vector2EntryGridSpacing_ValueChanged);
			// 
			// checkBoxSnapGrid
			// 
			this.checkBoxSnapGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkBoxSnapGrid.Location = new System.Drawing.Point(0, 0);
			this.checkBoxSnapGrid.Name = "checkBoxSnapGrid";
			this.checkBoxSnapGrid.Size = new System.Drawing.Size(384, 24);
			this.checkBoxSnapGrid.TabIndex = 0;
			this.checkBoxSnapGrid.Text = "Snap to grid";
			this.checkBoxSnapGrid.CheckedChanged += new System.EventHandler(this.checkBoxSnapGrid_CheckedChanged);
			// 
			// checkBoxSnapEdges
			// 
			this.checkBoxSnapEdges.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkBoxSnapEdges.Location = new System.Drawing.Point(0, 234);
			this.checkBoxSnapEdges.Name = "checkBoxSnapEdges";
			this.checkBoxSnapEdges.Size = new System.Drawing.Size(384, 18);
			this.checkBoxSnapEdges.TabIndex = 3;
			this.checkBoxSnapEdges.Text = "Snap edges";
			this.checkBoxSnapEdges.CheckedChanged += new System.EventHandler(this.checkBoxSnapEdges_CheckedChanged);
			// 
			// checkBoxSnapRotations
			// 
			this.checkBoxSnapRotations.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkBoxSnapRotations.Location = new System.Drawing.Point(0, 168);
			this.checkBoxSnapRotations.Name = "checkBoxSnapRotations";
			this.checkBoxSnapRotations.Size = new System.Drawing.Size(384, 18);
			this.checkBoxSnapRotations.TabIndex = 1;
			this.checkBoxSnapRotations.Text = "Snap rotations";
			this.checkBoxSnapRotations.CheckedChanged += new System.EventHandler(this.checkBoxSnapRotations_CheckedChanged);
			// 
			// valueSpinnerEdgeRange
			// 
			this.valueSpinnerEdgeRange.BackColor = System.Drawing.Color.Transparent;
			this.valueSpinnerEdgeRange.DecimalPlaces = 0;
			this.valueSpinnerEdgeRange.Dock = System.Windows.Forms.DockStyle.Top;
			this.valueSpinnerEdgeRange.IgnoreDecimalPlaces = 0;
			this.valueSpinnerEdgeRange.Location = new System.Drawing.Point(0, 252);
			this.valueSpinnerEdgeRange.Max = 10000F;
			this.valueSpinnerEdgeRange.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerEdgeRange.Min = 1F;
			this.valueSpinnerEdgeRange.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerEdgeRange.Name = "valueSpinnerEdgeRange";
			this.valueSpinnerEdgeRange.Size = new System.Drawing.Size(384, 20);
			this.valueSpinnerEdgeRange.TabIndex = 4;
			this.valueSpinnerEdgeRange.UseChanging = true;
			this.valueSpinnerEdgeRange.Value = 15F;
			this.valueSpinnerEdgeRange.ValueChanged += new System.EventHandler(this.valueSpinnerEdgeRange_ValueChanged);
			// 
			// angleEntrySnapRotation
			// 
			this.angleEntrySnapRotation.Angle = 0F;
			this.angleEntrySnapRotation.BackColor = System.Drawing.Color.Transparent;
			this.angleEntrySnapRotation.Dock = System.Windows.Forms.DockStyle.Top;
			this.angleEntrySnapRotation.Location = new System.Drawing.Point(0, 186);
			this.angleEntrySnapRotation.Name = "angleEntrySnapRotation";
			this.angleEntrySnapRotation.Size = new System.Drawing.Size(384, 48);
			this.angleEntrySnapRotation.TabIndex = 2;
			this.angleEntrySnapRotation.UseChanging = true;
			this.angleEntrySnapRotation.AngleChanged += new System.EventHandler(this.angleEntrySnapRotation_AngleChanged);
			// 
			// buttonGridLoadFactory
			// 
			this.buttonGridLoadFactory.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonGridLoadFactory.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonGridLoadFactory.Dock = System.Windows.Forms.DockStyle.Top;
			this.buttonGridLoadFactory.Location = new System.Drawing.Point(0, 295);
			this.buttonGridLoadFactory.Name = "buttonGridLoadFactory";
			this.buttonGridLoadFactory.Size = new System.Drawing.Size(384, 23);
			this.buttonGridLoadFactory.TabIndex = 2;
			this.buttonGridLoadFactory.Text = "Load Factory Default";
			this.buttonGridLoadFactory.Click += new System.EventHandler(this.buttonGridLoadFactory_Click);
			// 
			// buttonGridSaveDefault
			// 
			this.buttonGridSaveDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonGridSaveDefault.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonGridSaveDefault.Dock = System.Windows.Forms.DockStyle.Top;
			this.buttonGridSaveDefault.Location = new System.Drawing.Point(0, 272);
			this.buttonGridSaveDefault.Name = "buttonGridSaveDefault";
			this.buttonGridSaveDefault.Size = new System.Drawing.Size(384, 23);
			this.buttonGridSaveDefault.TabIndex = 1;
			this.buttonGridSaveDefault.Text = "Save as Default";
			this.buttonGridSaveDefault.Click += new System.EventHandler(this.buttonGridSaveDefault_Click);
			// 
			// PropertiesScene2DGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonGridLoadFactory);
			this.Controls.Add(this.buttonGridSaveDefault);
			this.Controls.Add(this.panel1);
			this.Name = "PropertiesScene2DGrid";
			this.Size = new System.Drawing.Size(384, 348);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Panel panel1;
		private DXStudio.Gadgets.Vector2EntryControl vector2EntryGridOrigin;
		private DXStudio.Gadgets.Vector2EntryControl vector2EntryGridSpacing;
		public System.Windows.Forms.CheckBox checkBoxSnapGrid;
		public System.Windows.Forms.CheckBox checkBoxSnapEdges;
		public System.Windows.Forms.CheckBox checkBoxSnapRotations;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerEdgeRange;
		private DXStudio.Gadgets.AngleEntryControl angleEntrySnapRotation;
		private DevComponents.DotNetBar.ButtonX buttonGridLoadFactory;
		private DevComponents.DotNetBar.ButtonX buttonGridSaveDefault;
	}
}

/*
 * Collects the settings for an orbit (start time, duration, axis, rotation count, radius, offset
 * and direction) through a dialog whose limits come from the EditSequencesForm passed in. The
 * constructor builds the controls and stores that form. On Load, its duration, edit time and 3D
 * flag set the spinner limits, the defaults and which axis controls are usable, and each later
 * start-time change re-caps the duration. Callers show the dialog, then read the properties, which
 * query the controls rather than keeping copies.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Dialog that collects orbit settings. Callers read the result through the properties below
	/// after it closes; every property reads its control directly.
	/// </summary>
	public class KeyframeOrbitForm : Form
	{
		private System.ComponentModel.Container components;
		private DevComponents.DotNetBar.ButtonX buttonCancel;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private Label label1;
		private Label label2;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerStartTime;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerDuration;
		private ComboBox comboBoxAxis;
		private Label label4;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerAxisRotations;
		private CheckBox checkBoxRelative;
		private CheckBox checkBoxReverse;
		private Label labelAxis;
		private Label label3;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerRadius;
		private Label labelOffset;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerOffset;
        private DevComponents.DotNetBar.PanelEx panelEx1;

		/// <summary>
		/// Source of the sequence duration, edit time and 3D flag; it is read on Load and on every
		/// start-time change, so it must be non-null before the form loads.
		/// </summary>
		EditSequencesForm ek;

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.label1 = new System.Windows.Forms.Label();
			this.valueSpinnerStartTime = new DXStudio.Gadgets.ValueSpinnerControl();
			this.label2 = new System.Windows.Forms.Label();
			this.valueSpinnerDuration = new DXStudio.Gadgets.ValueSpinnerControl();
			this.comboBoxAxis = new System.Windows.Forms.ComboBox();
			this.labelAxis = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.valueSpinnerAxisRotations = new DXStudio.Gadgets.ValueSpinnerControl();
			this.checkBoxRelative = new System.Windows.Forms.CheckBox();
			this.checkBoxReverse = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.valueSpinnerRadius = new DXStudio.Gadgets.ValueSpinnerControl();
			this.labelOffset = new System.Windows.Forms.Label();
			this.valueSpinnerOffset = new DXStudio.Gadgets.ValueSpinnerControl();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(104, 213);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "Cancel";
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(23, 213);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 14;
            this.buttonOK.Text = "OK";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Start Time:";
            // 
            // valueSpinnerStartTime
            // 
            this.valueSpinnerStartTime.DecimalPlaces = 3;
            this.valueSpinnerStartTime.IgnoreDecimalPlaces = 3;
            this.valueSpinnerStartTime.Location = new System.Drawing.Point(16, 32);
            this.valueSpinnerStartTime.Max = 100;
            this.valueSpinnerStartTime.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerStartTime.Min = 0F;
            this.valueSpinnerStartTime.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerStartTime.Name = "valueSpinnerStartTime";
            this.valueSpinnerStartTime.Size = new System.Drawing.Size(72, 20);
            this.valueSpinnerStartTime.TabIndex = 1;
            this.valueSpinnerStartTime.UseChanging = false;
            this.valueSpinnerStartTime.Value = 0F;
            this.valueSpinnerStartTime.ValueChanged += new System.EventHandler(this.valueSpinnerStartTime_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(109, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Duration:";
            // 
            // valueSpinnerDuration
            // 
            this.valueSpinnerDuration.DecimalPlaces = 3;
            this.valueSpinnerDuration.IgnoreDecimalPlaces = 3;
            this.valueSpinnerDuration.Location = new System.Drawing.Point(112, 32);
            this.valueSpinnerDuration.Max = 100;
            this.valueSpinnerDuration.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerDuration.Min = 0F;
            this.valueSpinnerDuration.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerDuration.Name = "valueSpinnerDuration";
            this.valueSpinnerDuration.Size = new System.Drawing.Size(72, 20);
            this.valueSpinnerDuration.TabIndex = 3;
            this.valueSpinnerDuration.UseChanging = false;
            this.valueSpinnerDuration.Value = 0F;
            // 
            // comboBoxAxis
            // 
            this.comboBoxAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAxis.Items.AddRange(new object[] {
            "X",
            "Y",
            "Z"});
            this.comboBoxAxis.Location = new System.Drawing.Point(16, 88);
            this.comboBoxAxis.Name = "comboBoxAxis";
            this.comboBoxAxis.Size = new System.Drawing.Size(72, 21);
            this.comboBoxAxis.TabIndex = 5;
            // 
            // labelAxis
            // 
            this.labelAxis.AutoSize = true;
            this.labelAxis.Location = new System.Drawing.Point(13, 72);
            this.labelAxis.Name = "labelAxis";
            this.labelAxis.Size = new System.Drawing.Size(54, 13);
            this.labelAxis.TabIndex = 4;
            this.labelAxis.Text = "Orbit Axis:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(109, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Axis Rotations:";
            // 
            // valueSpinnerAxisRotations
            // 
            this.valueSpinnerAxisRotations.DecimalPlaces = 2;
            this.valueSpinnerAxisRotations.IgnoreDecimalPlaces = 2;
            this.valueSpinnerAxisRotations.Location = new System.Drawing.Point(112, 88);
            this.valueSpinnerAxisRotations.Max = 1000;
            this.valueSpinnerAxisRotations.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerAxisRotations.Min = 0F;
            this.valueSpinnerAxisRotations.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerAxisRotations.Name = "valueSpinnerAxisRotations";
            this.valueSpinnerAxisRotations.Size = new System.Drawing.Size(72, 20);
            this.valueSpinnerAxisRotations.TabIndex = 7;
            this.valueSpinnerAxisRotations.UseChanging = false;
            this.valueSpinnerAxisRotations.Value = 1F;
            // 
            // checkBoxRelative
            // 
            this.checkBoxRelative.AutoSize = true;
            this.checkBoxRelative.Enabled = false;
            this.checkBoxRelative.Location = new System.Drawing.Point(16, 184);
            this.checkBoxRelative.Name = "checkBoxRelative";
            this.checkBoxRelative.Size = new System.Drawing.Size(151, 17);
            this.checkBoxRelative.TabIndex = 13;
            this.checkBoxRelative.Text = "Relative to current rotation";
            // 
            // checkBoxReverse
            // 
            this.checkBoxReverse.AutoSize = true;
            this.checkBoxReverse.Location = new System.Drawing.Point(16, 168);
            this.checkBoxReverse.Name = "checkBoxReverse";
            this.checkBoxReverse.Size = new System.Drawing.Size(137, 17);
            this.checkBoxReverse.TabIndex = 12;
            this.checkBoxReverse.Text = "Orbit counter clockwise";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Orbit Radius:";
            // 
            // valueSpinnerRadius
            // 
            this.valueSpinnerRadius.DecimalPlaces = 3;
            this.valueSpinnerRadius.IgnoreDecimalPlaces = 3;
            this.valueSpinnerRadius.Location = new System.Drawing.Point(16, 136);
            this.valueSpinnerRadius.Max = 65535;
            this.valueSpinnerRadius.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerRadius.Min = 0F;
            this.valueSpinnerRadius.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerRadius.Name = "valueSpinnerRadius";
            this.valueSpinnerRadius.Size = new System.Drawing.Size(72, 20);
            this.valueSpinnerRadius.TabIndex = 9;
            this.valueSpinnerRadius.UseChanging = false;
            this.valueSpinnerRadius.Value = 100F;
            // 
            // labelOffset
            // 
            this.labelOffset.AutoSize = true;
            this.labelOffset.Location = new System.Drawing.Point(109, 120);
            this.labelOffset.Name = "labelOffset";
            this.labelOffset.Size = new System.Drawing.Size(60, 13);
            this.labelOffset.TabIndex = 10;
            this.labelOffset.Text = "Axis Offset:";
            // 
            // valueSpinnerOffset
            // 
            this.valueSpinnerOffset.DecimalPlaces = 3;
            this.valueSpinnerOffset.IgnoreDecimalPlaces = 3;
            this.valueSpinnerOffset.Location = new System.Drawing.Point(112, 136);
            this.valueSpinnerOffset.Max = 65535;
            this.valueSpinnerOffset.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerOffset.Min = -65535;
            this.valueSpinnerOffset.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerOffset.Name = "valueSpinnerOffset";
            this.valueSpinnerOffset.Size = new System.Drawing.Size(72, 20);
            this.valueSpinnerOffset.TabIndex = 11;
            this.valueSpinnerOffset.UseChanging = false;
            this.valueSpinnerOffset.Value = 0F;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.panelEx1.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.Black;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.checkBoxReverse);
            this.panelEx1.Controls.Add(this.checkBoxRelative);
            this.panelEx1.Controls.Add(this.comboBoxAxis);
            this.panelEx1.Controls.Add(this.labelAxis);
            this.panelEx1.Controls.Add(this.valueSpinnerStartTime);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.buttonCancel);
            this.panelEx1.Controls.Add(this.buttonOK);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.valueSpinnerDuration);
            this.panelEx1.Controls.Add(this.label4);
            this.panelEx1.Controls.Add(this.valueSpinnerAxisRotations);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Controls.Add(this.valueSpinnerRadius);
            this.panelEx1.Controls.Add(this.labelOffset);
            this.panelEx1.Controls.Add(this.valueSpinnerOffset);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(202, 248);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // KeyframeOrbitForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(202, 248);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KeyframeOrbitForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create Orbit";
            this.Load += new System.EventHandler(this.KeyframeOrbit_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		public float StartTime
		{
			get
			{
				return this.valueSpinnerStartTime.Value;
			}
		}

		public float Duration
		{
			get
			{
				return this.valueSpinnerDuration.Value;
			}
		}

		public Axis Axis
		{
			get
			{
				// No axis is selected in 2D mode (index -1), so this falls back to X.
				switch (this.comboBoxAxis.SelectedIndex)
				{
					case 0:
						return DXStudio.Axis.X;
					case 1:
						return DXStudio.Axis.Y;
					case 2:
						return DXStudio.Axis.Z;
					default:
						return DXStudio.Axis.X;
				}
			}
		}

		public float AxisRotations
		{
			get
			{
				return this.valueSpinnerAxisRotations.Value;
			}
		}

		public bool Reverse
		{
			get
			{
				return this.checkBoxReverse.Checked;
			}
		}

		/// <summary>
		/// The designer disables this box and nothing here enables it, so the user cannot tick it
		/// and this stays at its unchecked default.
		/// </summary>
		public bool Relative
		{
			get
			{
				return this.checkBoxRelative.Checked;
			}
		}

		public float Radius
		{
			get
			{
				return this.valueSpinnerRadius.Value;
			}
		}

		/// <summary>
		/// Ranges from -65535 to 65535; in 2D, Load disables its spinner, so the user cannot change
		/// it from the designer default of 0.
		/// </summary>
		public float Offset
		{
			get
			{
				return this.valueSpinnerOffset.Value;
			}
		}

		/// <summary>
		/// Only stores the editor reference; its values are first read in Load, so they are taken
		/// when the dialog is shown, not when it is constructed.
		/// </summary>
		public KeyframeOrbitForm(EditSequencesForm thisek)
		{
			InitializeComponent();
			this.ek = thisek;
		}

		private void KeyframeOrbit_Load(object sender, EventArgs e)
		{
			// Order matters: the start limit is raised before the start time is set, and the
			// duration limit depends on that start time. For a sequence duration of 10 and an edit
			// time of 4, the start limit becomes 10, and the duration limit and default both
			// become 6.
			this.valueSpinnerStartTime.Max = this.ek.duration;
			this.valueSpinnerStartTime.Value = this.ek.edittime;
			this.valueSpinnerDuration.Max = this.ek.duration - this.valueSpinnerStartTime.Value;
			// Defaults the duration to all the remaining time, so the orbit runs from the start
			// time to the end of the sequence.
			this.valueSpinnerDuration.Value = this.valueSpinnerDuration.Max;

			if (this.ek.is3d == true)
			{
				// Index 1 selects Y.
				this.comboBoxAxis.SelectedIndex = 1;
			}
			else
			{
				// In 2D there is no axis or offset to choose, so both are cleared and disabled.
				this.comboBoxAxis.SelectedIndex = -1;
				this.comboBoxAxis.Enabled = false;
				this.labelAxis.Enabled = false;
				this.valueSpinnerOffset.Enabled = false;
				this.labelOffset.Enabled = false;
			}
		}

		private void valueSpinnerStartTime_ValueChanged(object sender, EventArgs e)
		{
			// Keeps start plus duration within the sequence length: start 7 of 10 caps duration at
			// 3.
			this.valueSpinnerDuration.Max = this.ek.duration - this.valueSpinnerStartTime.Value;
		}
	}
}

/*
 * A modal dialog for choosing a new snap interval in seconds and whether existing keyframes keep
 * their current times. The caller sets the public snap and keep fields before showing it. The Load
 * handler copies them into the controls, and the OK handler copies the user's choices back. Cancel
 * closes the dialog through its DialogResult without running that handler, so both fields keep the
 * values the caller set.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DXStudio
{
	public class EditSequencesSnapForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerSnapNew;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DXStudio.Gadgets.GroupPanel groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DXStudio.Gadgets.GroupPanel groupBox1;
        private System.Windows.Forms.TextBox textBoxSnapCurrent;
        private System.Windows.Forms.RadioButton radioButtonAdjust;
        private System.Windows.Forms.RadioButton radioButtonKeep;

        /// <summary>
        /// Used both as the input shown in the read-only current-snap box and as the result after
        /// OK; the spinner limits it to 0.001 through 65535.
        /// </summary>
        public float snap = 1.0f;
        /// <summary>
        /// True selects the keep-times radio button and false selects adjust, because the two
        /// buttons share a group and checking keep false leaves adjust as the only choice.
        /// </summary>
        public bool keep = true;

        public EditSequencesSnapForm()
		{
			InitializeComponent();
		}

        private void EditKeyframesSnap_Load(object sender, EventArgs e)
        {
            textBoxSnapCurrent.Text = snap.ToString();
            valueSpinnerSnapNew.Value = snap;
            radioButtonKeep.Checked = keep;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Only OK writes results back, so the caller should read snap and keep only when
            // ShowDialog returned OK.
            keep = radioButtonKeep.Checked;
            snap = valueSpinnerSnapNew.Value;
        }


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.groupBox2 = new DXStudio.Gadgets.GroupPanel();
            this.valueSpinnerSnapNew = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxSnapCurrent = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new DXStudio.Gadgets.GroupPanel();
            this.radioButtonAdjust = new System.Windows.Forms.RadioButton();
            this.radioButtonKeep = new System.Windows.Forms.RadioButton();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(233, 203);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(152, 203);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupBox2.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.groupBox2.Controls.Add(this.valueSpinnerSnapNew);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.textBoxSnapCurrent);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(12, 16);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(296, 80);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Setting";
            // 
            // valueSpinnerSnapNew
            // 
            this.valueSpinnerSnapNew.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerSnapNew.DecimalPlaces = 3;
            this.valueSpinnerSnapNew.IgnoreDecimalPlaces = 2;
            this.valueSpinnerSnapNew.Location = new System.Drawing.Point(144, 40);
            this.valueSpinnerSnapNew.Max = 65535F;
            this.valueSpinnerSnapNew.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerSnapNew.Min = 0.001F;
            this.valueSpinnerSnapNew.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerSnapNew.Name = "valueSpinnerSnapNew";
            this.valueSpinnerSnapNew.Size = new System.Drawing.Size(120, 20);
            this.valueSpinnerSnapNew.TabIndex = 3;
            this.valueSpinnerSnapNew.UseChanging = false;
            this.valueSpinnerSnapNew.Value = 0.001F;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(141, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "New Snap (s):";
            // 
            // textBoxSnapCurrent
            // 
            this.textBoxSnapCurrent.Location = new System.Drawing.Point(24, 40);
            this.textBoxSnapCurrent.Name = "textBoxSnapCurrent";
            this.textBoxSnapCurrent.ReadOnly = true;
            this.textBoxSnapCurrent.Size = new System.Drawing.Size(100, 20);
            this.textBoxSnapCurrent.TabIndex = 1;
            this.textBoxSnapCurrent.Text = "1.0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Current Snap (s):";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupBox1.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.groupBox1.Controls.Add(this.radioButtonAdjust);
            this.groupBox1.Controls.Add(this.radioButtonKeep);
            this.groupBox1.Location = new System.Drawing.Point(12, 104);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(296, 88);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Re-snapping";
            // 
            // radioButtonAdjust
            // 
            this.radioButtonAdjust.AutoSize = true;
            this.radioButtonAdjust.Location = new System.Drawing.Point(24, 53);
            this.radioButtonAdjust.Name = "radioButtonAdjust";
            this.radioButtonAdjust.Size = new System.Drawing.Size(213, 17);
            this.radioButtonAdjust.TabIndex = 1;
            this.radioButtonAdjust.Text = "Adjust all times to multiples of new snap.";
            // 
            // radioButtonKeep
            // 
            this.radioButtonKeep.AutoSize = true;
            this.radioButtonKeep.Checked = true;
            this.radioButtonKeep.Location = new System.Drawing.Point(24, 29);
            this.radioButtonKeep.Name = "radioButtonKeep";
            this.radioButtonKeep.Size = new System.Drawing.Size(240, 17);
            this.radioButtonKeep.TabIndex = 0;
            this.radioButtonKeep.TabStop = true;
            this.radioButtonKeep.Text = "Keep existing keyframes at their current times.";
            // 
            // panelEx1
            // 
            this.panelEx1.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.panelEx1.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.Black;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.buttonCancel);
            this.panelEx1.Controls.Add(this.groupBox2);
            this.panelEx1.Controls.Add(this.groupBox1);
            this.panelEx1.Controls.Add(this.buttonOK);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(320, 238);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // EditSequencesSnapForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(320, 238);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditSequencesSnapForm";
            this.ShowInTaskbar = false;
            this.Text = "Set Snap";
            this.Load += new System.EventHandler(this.EditKeyframesSnap_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}

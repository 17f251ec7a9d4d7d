using DXStudio.Gadgets;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio.Instruments
{
    public partial class EmitterPropertiesControl : System.Windows.Forms.UserControl
    {
        private IContainer components;
        private CheckBox checkBoxActive;
        private ParticlePickerControl particlePickerControl1;
        private Label label1;
        private ValueSpinnerControl valueSpinnerControlFrequency;
        private Label label2;
        private ValueSpinnerControl valueSpinnerControlSpeed;
        private Label label3;
        private ValueSpinnerControl valueSpinnerControlSpread;
        private Label label4;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.checkBoxActive = new CheckBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.valueSpinnerControlSpread = new ValueSpinnerControl();
            this.valueSpinnerControlSpeed = new ValueSpinnerControl();
            this.valueSpinnerControlFrequency = new ValueSpinnerControl();
            this.particlePickerControl1 = new ParticlePickerControl();
            base.SuspendLayout();
            this.checkBoxActive.AutoSize = true;
            this.checkBoxActive.Dock = DockStyle.Top;
            this.checkBoxActive.Location = new Point(0, 0);
            this.checkBoxActive.Name = "checkBoxActive";
            this.checkBoxActive.Size = new Size(0xdf, 0x11);
            this.checkBoxActive.TabIndex = 0;
            this.checkBoxActive.Text = "Active";
            this.checkBoxActive.UseVisualStyleBackColor = true;
            this.checkBoxActive.CheckedChanged += new EventHandler(this.checkBoxActive_CheckedChanged);
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Top;
            this.label1.Location = new Point(0, 0x11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x2a, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Particle";
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Top;
            this.label2.Location = new Point(0, 120);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x7f, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Frequency (particles/sec)";
            this.label3.AutoSize = true;
            this.label3.Dock = DockStyle.Top;
            this.label3.Location = new Point(0, 0x99);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x5b, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Speed (units/sec)";
            this.label4.AutoSize = true;
            this.label4.Dock = DockStyle.Top;
            this.label4.Location = new Point(0, 0xba);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x85, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Direction Spread (degrees)";
            this.valueSpinnerControlSpread.DecimalPlaces = 3;
            this.valueSpinnerControlSpread.Dock = DockStyle.Top;
            this.valueSpinnerControlSpread.IgnoreDecimalPlaces = 3;
            this.valueSpinnerControlSpread.Location = new Point(0, 0xc7);
            this.valueSpinnerControlSpread.Max = 360f;
            this.valueSpinnerControlSpread.MaximumSize = new Size(0x500, 20);
            this.valueSpinnerControlSpread.Min = 0f;
            this.valueSpinnerControlSpread.MinimumSize = new Size(0x20, 20);
            this.valueSpinnerControlSpread.Name = "valueSpinnerControlSpread";
            this.valueSpinnerControlSpread.Size = new Size(0xdf, 20);
            this.valueSpinnerControlSpread.TabIndex = 3;
            this.valueSpinnerControlSpread.UseChanging = false;
            this.valueSpinnerControlSpread.Value = 0f;
            this.valueSpinnerControlSpread.ValueChanged += new EventHandler(this.valueSpinnerControlSpread_ValueChanged);
            this.valueSpinnerControlSpeed.DecimalPlaces = 3;
            this.valueSpinnerControlSpeed.Dock = DockStyle.Top;
            this.valueSpinnerControlSpeed.IgnoreDecimalPlaces = 2;
            this.valueSpinnerControlSpeed.Location = new Point(0, 0xa6);
            this.valueSpinnerControlSpeed.Max = 100000f;
            this.valueSpinnerControlSpeed.MaximumSize = new Size(0x500, 20);
            this.valueSpinnerControlSpeed.Min = -100000f;
            this.valueSpinnerControlSpeed.MinimumSize = new Size(0x20, 20);
            this.valueSpinnerControlSpeed.Name = "valueSpinnerControlSpeed";
            this.valueSpinnerControlSpeed.Size = new Size(0xdf, 20);
            this.valueSpinnerControlSpeed.TabIndex = 3;
            this.valueSpinnerControlSpeed.UseChanging = false;
            this.valueSpinnerControlSpeed.Value = 0f;
            this.valueSpinnerControlSpeed.ValueChanged += new EventHandler(this.valueSpinnerControlSpeed_ValueChanged);
            this.valueSpinnerControlFrequency.DecimalPlaces = 3;
            this.valueSpinnerControlFrequency.Dock = DockStyle.Top;
            this.valueSpinnerControlFrequency.IgnoreDecimalPlaces = 3;
            this.valueSpinnerControlFrequency.Location = new Point(0, 0x85);
            this.valueSpinnerControlFrequency.Max = 1000f;
            this.valueSpinnerControlFrequency.MaximumSize = new Size(0x500, 20);
            this.valueSpinnerControlFrequency.Min = 0f;
            this.valueSpinnerControlFrequency.MinimumSize = new Size(0x20, 20);
            this.valueSpinnerControlFrequency.Name = "valueSpinnerControlFrequency";
            this.valueSpinnerControlFrequency.Size = new Size(0xdf, 20);
            this.valueSpinnerControlFrequency.TabIndex = 3;
            this.valueSpinnerControlFrequency.UseChanging = false;
            this.valueSpinnerControlFrequency.Value = 0f;
            this.valueSpinnerControlFrequency.ValueChanged += new EventHandler(this.valueSpinnerControlFrequency_ValueChanged);
            this.particlePickerControl1.AllowNone = true;
            this.particlePickerControl1.Dock = DockStyle.Top;
            this.particlePickerControl1.Location = new Point(0, 30);
            this.particlePickerControl1.Name = "particlePickerControl1";
            this.particlePickerControl1.SelParticle = "";
            this.particlePickerControl1.Size = new Size(0xdf, 90);
            this.particlePickerControl1.TabIndex = 1;
            this.particlePickerControl1.SelParticleChanged += new EventHandler(this.particlePickerControl1_SelParticleChanged);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.AutoSize = true;
            base.Controls.Add(this.valueSpinnerControlSpread);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.valueSpinnerControlSpeed);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.valueSpinnerControlFrequency);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.particlePickerControl1);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.checkBoxActive);
            base.Name = "EmitterPropertiesControl";
            base.Size = new Size(0xdf, 0xe4);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}

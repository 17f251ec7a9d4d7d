using System;
using System.Windows.Forms;

namespace DXStudio.Gadgets
{
	/// <summary>
	/// A slider with a ValueSpinnerControl beside it. Dragging the slider raises ValueChanging
	/// (when UseChanging is set) and ValueChanged once the mouse is released; keys and the wheel
	/// on the slider, or an entry in the box, raise ValueChanged at once. Setting Value raises
	/// nothing. Caption is the tooltip.
	/// </summary>
	public class ValueSliderControl : UserControl
	{
		private TrackBar trackBar1;
		private ValueSpinnerControl valueSpinner1;
		private ToolTip toolTip1;
		private System.ComponentModel.IContainer components;
		private float min = 0;
		private float max = 100;
		private float value = 0;
		private float lastvalue = 0;
		private float tickfrequency = 10;
		private int decimalplaces = 0;
		private int ignoredecimalplaces = 0;
		private bool usechanging = false;
		private bool systemchanging = false;
		private string caption = string.Empty;

		public event EventHandler ValueChanged;
		public event EventHandler ValueChanging;

		public ValueSliderControl()
		{
			this.components = new System.ComponentModel.Container();
			this.trackBar1 = new TrackBar();
			this.valueSpinner1 = new ValueSpinnerControl();
			this.toolTip1 = new ToolTip(this.components);
			this.SuspendLayout();
			this.trackBar1.AutoSize = false;
			this.trackBar1.Dock = DockStyle.Fill;
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.TabIndex = 0;
			this.trackBar1.TickStyle = TickStyle.BottomRight;
			this.trackBar1.Scroll += new EventHandler(this.trackBar1_Scroll);
			this.trackBar1.MouseUp += new MouseEventHandler(this.trackBar1_MouseUp);
			this.valueSpinner1.AutoSize = false;
			this.valueSpinner1.Dock = DockStyle.Right;
			this.valueSpinner1.Name = "valueSpinner1";
			this.valueSpinner1.Width = 52;
			this.valueSpinner1.TabIndex = 1;
			this.valueSpinner1.ValueChanged += new EventHandler(this.valueSpinner1_ValueChanged);
			this.valueSpinner1.ValueChanging += new EventHandler(this.valueSpinner1_ValueChanging);
			this.Controls.Add(this.trackBar1);
			this.Controls.Add(this.valueSpinner1);
			this.MinimumSize = new System.Drawing.Size(0, 30);
			this.Name = "ValueSliderControl";
			this.Size = new System.Drawing.Size(200, 30);
			this.ResumeLayout(false);
			this.SetRange();
		}

		/// <summary>
		/// The value, kept within Min..Max. The stored value is clamped when it is read, so Min,
		/// Max and Value may be set in any order.
		/// </summary>
		public float Value
		{
			get
			{
				return this.Clamp(this.value);
			}
			set
			{
				this.value = this.Round(value);
				this.lastvalue = this.Value;
				this.ShowValue();
			}
		}

		public float Min
		{
			get
			{
				return this.min;
			}
			set
			{
				this.min = value;
				this.SetRange();
			}
		}

		public float Max
		{
			get
			{
				return this.max;
			}
			set
			{
				this.max = value;
				this.SetRange();
			}
		}

		public int DecimalPlaces
		{
			get
			{
				return this.decimalplaces;
			}
			set
			{
				this.decimalplaces = value;
				this.valueSpinner1.DecimalPlaces = value;
				this.SetRange();
			}
		}

		/// <summary>
		/// As on ValueSpinnerControl: the slider moves in steps of 10^IgnoreDecimalPlaces /
		/// 10^DecimalPlaces.
		/// </summary>
		public int IgnoreDecimalPlaces
		{
			get
			{
				return this.ignoredecimalplaces;
			}
			set
			{
				this.ignoredecimalplaces = value;
				this.valueSpinner1.IgnoreDecimalPlaces = value;
				this.SetRange();
			}
		}

		/// <summary>
		/// The distance between tick marks, in value units.
		/// </summary>
		public float TickFrequency
		{
			get
			{
				return this.tickfrequency;
			}
			set
			{
				this.tickfrequency = value;
				this.SetRange();
			}
		}

		/// <summary>
		/// When set, ValueChanging is raised while the value is being dragged.
		/// </summary>
		public bool UseChanging
		{
			get
			{
				return this.usechanging;
			}
			set
			{
				this.usechanging = value;
			}
		}

		public string Caption
		{
			get
			{
				return this.caption;
			}
			set
			{
				this.caption = value;
				this.toolTip1.SetToolTip(this.trackBar1, value);
			}
		}

		private float Step
		{
			get
			{
				return (float)(Math.Pow(10, this.ignoredecimalplaces) / Math.Pow(10, this.decimalplaces));
			}
		}

		private float Clamp(float v)
		{
			if (v < this.min)
			{
				v = this.min;
			}
			if (v > this.max)
			{
				v = this.max;
			}
			return v;
		}

		private float Round(float v)
		{
			return (float)Math.Round((double)v, Math.Max(0, Math.Min(15, this.decimalplaces)));
		}

		/// <summary>
		/// The slider runs from 0 (Min) in steps of Step. For example, Min 0.5, Max 1.5 and 3
		/// decimal places give positions 0..1000.
		/// </summary>
		private void SetRange()
		{
			this.systemchanging = true;
			int positions = Math.Max(0, (int)Math.Round((this.max - this.min) / this.Step));
			this.trackBar1.Minimum = 0;
			this.trackBar1.Maximum = positions;
			this.trackBar1.TickFrequency = Math.Max(1, (int)Math.Round(this.tickfrequency / this.Step));
			this.trackBar1.SmallChange = 1;
			this.trackBar1.LargeChange = Math.Max(1, positions / 10);
			this.valueSpinner1.Min = this.min;
			this.valueSpinner1.Max = this.max;
			this.systemchanging = false;
			this.ShowValue();
		}

		private void ShowValue()
		{
			this.systemchanging = true;
			float v = this.Value;
			int pos = (int)Math.Round((v - this.min) / this.Step);
			this.trackBar1.Value = Math.Max(this.trackBar1.Minimum, Math.Min(this.trackBar1.Maximum, pos));
			this.valueSpinner1.Value = v;
			this.systemchanging = false;
		}

		protected virtual void OnValueChanged(EventArgs e)
		{
			if (this.ValueChanged != null)
			{
				this.ValueChanged(this, e);
			}
		}

		protected virtual void OnValueChanging(EventArgs e)
		{
			if (this.usechanging && this.ValueChanging != null)
			{
				this.ValueChanging(this, e);
			}
		}

		/// <summary>
		/// ValueChanged is raised only when the value differs from the one last reported or set.
		/// </summary>
		private void SendValueIfChanged()
		{
			if (this.Value != this.lastvalue)
			{
				this.lastvalue = this.Value;
				this.OnValueChanged(EventArgs.Empty);
			}
		}

		private void trackBar1_Scroll(object sender, EventArgs e)
		{
			if (this.systemchanging)
			{
				return;
			}
			this.value = this.Round(this.min + this.trackBar1.Value * this.Step);
			this.systemchanging = true;
			this.valueSpinner1.Value = this.Value;
			this.systemchanging = false;
			if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
			{
				// Still dragging: the final value is reported on MouseUp.
				this.OnValueChanging(EventArgs.Empty);
			}
			else
			{
				this.SendValueIfChanged();
			}
		}

		private void trackBar1_MouseUp(object sender, MouseEventArgs e)
		{
			this.SendValueIfChanged();
		}

		private void valueSpinner1_ValueChanging(object sender, EventArgs e)
		{
			if (this.systemchanging)
			{
				return;
			}
			// Reading the spinner's Value would commit its text and raise its ValueChanged, so
			// the number is read from the box itself.
			float v;
			if (float.TryParse(this.valueSpinner1.Controls[0].Text, out v))
			{
				this.value = v;
			}
			this.ShowValue();
			this.OnValueChanging(EventArgs.Empty);
		}

		private void valueSpinner1_ValueChanged(object sender, EventArgs e)
		{
			if (this.systemchanging)
			{
				return;
			}
			this.value = this.valueSpinner1.Value;
			this.ShowValue();
			this.SendValueIfChanged();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

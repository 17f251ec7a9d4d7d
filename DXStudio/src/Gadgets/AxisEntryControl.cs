using System;
using System.Drawing;
using System.Windows.Forms;
using DXStudio.Own3D;

namespace DXStudio.Gadgets
{
	/// <summary>
	/// One ValueSpinnerControl per axis, each with its letter, for Vector3EntryControl and
	/// XYZControl, which place them. An edit in one box raises ValueChanged and records the axis
	/// in lastchangeelementindex (0 = X, 1 = Y, 2 = Z). Setting Value raises nothing and sets
	/// lastchangeelementindex to -1 (all axes).
	/// </summary>
	public abstract class AxisEntryControl : UserControl
	{
		protected Label[] labels = new Label[3];
		protected ValueSpinnerControl[] spinners = new ValueSpinnerControl[3];
		protected float[] values = new float[3];
		private float[] shown = new float[3];
		protected int lastchangeelementindex = -1;
		private bool usez = true;
		protected bool systemchanging = false;

		public event EventHandler ValueChanged;

		protected AxisEntryControl()
		{
			string[] names = new string[] { "X", "Y", "Z" };
			for (int i = 0; i < 3; i++)
			{
				Label label = new Label();
				label.AutoSize = false;
				label.Name = "label" + names[i];
				label.Size = new Size(14, 20);
				label.Text = names[i];
				label.TextAlign = ContentAlignment.MiddleLeft;
				ValueSpinnerControl spinner = new ValueSpinnerControl();
				spinner.AutoSize = false;
				spinner.Name = "valueSpinner" + names[i];
				spinner.TabIndex = i;
				spinner.Tag = i;
				spinner.ValueChanged += new EventHandler(this.spinner_ValueChanged);
				this.labels[i] = label;
				this.spinners[i] = spinner;
			}
		}

		public Vector3 Value
		{
			get
			{
				return new Vector3(this.values[0], this.values[1], this.values[2]);
			}
			set
			{
				this.SetElement(0, value.X);
				this.SetElement(1, value.Y);
				this.SetElement(2, value.Z);
				this.lastchangeelementindex = -1;
			}
		}

		/// <summary>
		/// Shows the Z box. Without it the control edits X and Y only.
		/// </summary>
		public bool UseZ
		{
			get
			{
				return this.usez;
			}
			set
			{
				this.usez = value;
				this.labels[2].Visible = value;
				this.spinners[2].Visible = value;
				// the control the boxes were placed in
				this.spinners[2].Parent.PerformLayout();
			}
		}

		protected virtual void OnValueChanged(EventArgs e)
		{
			if (this.ValueChanged != null)
			{
				this.ValueChanged(this, e);
			}
		}

		protected void SetElement(int i, float v)
		{
			this.values[i] = v;
			this.systemchanging = true;
			this.spinners[i].Value = v;
			this.systemchanging = false;
			this.shown[i] = this.ShownValue(i);
		}

		/// <summary>
		/// The number in a box as its spinner will read it, without reading the spinner's Value,
		/// which would commit the text and raise its ValueChanged.
		/// </summary>
		protected float ShownValue(int i)
		{
			float v;
			if (!float.TryParse(this.spinners[i].Controls[0].Text, out v))
			{
				v = this.shown[i];
			}
			return v;
		}

		private void spinner_ValueChanged(object sender, EventArgs e)
		{
			if (this.systemchanging)
			{
				return;
			}
			int i = (int)((Control)sender).Tag;
			// A "..." entry also fills the hidden Z box; that is no edit of this control.
			if (i == 2 && !this.usez)
			{
				return;
			}
			float v = ((ValueSpinnerControl)sender).Value;
			// Only a number that differs from the one shown is an edit.
			if (v == this.shown[i])
			{
				return;
			}
			this.lastchangeelementindex = i;
			this.values[i] = v;
			this.shown[i] = v;
			this.OnValueChanged(EventArgs.Empty);
		}
	}
}

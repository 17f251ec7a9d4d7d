using System;
using System.Drawing;
using System.Windows.Forms;
using DXStudio.Own3D;

namespace DXStudio.Gadgets
{
	/// <summary>
	/// X, Y and Z boxes (ValueSpinnerControl, 3 decimal places) in one row. An edit in any box
	/// raises ValueChanged; setting X, Y, Z or Value raises nothing.
	/// </summary>
	public class XYZControl : UserControl
	{
		private Label[] labels = new Label[3];
		private ValueSpinnerControl[] spinners = new ValueSpinnerControl[3];
		private float[] values = new float[3];
		private float[] shown = new float[3];
		private bool usez = true;
		private bool systemchanging = false;

		public event EventHandler ValueChanged;

		public XYZControl()
		{
			string[] names = new string[] { "X", "Y", "Z" };
			this.SuspendLayout();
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
				spinner.DecimalPlaces = 3;
				spinner.IgnoreDecimalPlaces = 3;
				spinner.Name = "valueSpinner" + names[i];
				spinner.TabIndex = i;
				spinner.Tag = i;
				spinner.ValueChanged += new EventHandler(this.spinner_ValueChanged);
				this.labels[i] = label;
				this.spinners[i] = spinner;
				this.Controls.Add(label);
				this.Controls.Add(spinner);
			}
			this.Name = "XYZControl";
			this.Size = new Size(194, 26);
			this.ResumeLayout(false);
		}

		public float X
		{
			get
			{
				return this.values[0];
			}
			set
			{
				this.SetElement(0, value);
			}
		}

		public float Y
		{
			get
			{
				return this.values[1];
			}
			set
			{
				this.SetElement(1, value);
			}
		}

		public float Z
		{
			get
			{
				return this.values[2];
			}
			set
			{
				this.SetElement(2, value);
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
			}
		}

		/// <summary>
		/// Shows the Z box. Without it the row holds X and Y only.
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
				this.PerformLayout();
			}
		}

		protected virtual void OnValueChanged(EventArgs e)
		{
			if (this.ValueChanged != null)
			{
				this.ValueChanged(this, e);
			}
		}

		private void SetElement(int i, float v)
		{
			this.values[i] = v;
			this.systemchanging = true;
			this.spinners[i].Value = v;
			this.systemchanging = false;
			float s;
			if (float.TryParse(this.spinners[i].Controls[0].Text, out s))
			{
				this.shown[i] = s;
			}
		}

		private void spinner_ValueChanged(object sender, EventArgs e)
		{
			if (this.systemchanging)
			{
				return;
			}
			int i = (int)((Control)sender).Tag;
			float v = ((ValueSpinnerControl)sender).Value;
			// A spinner also reports text it was given by a set once it loses focus; only a
			// number that differs from the one shown is an edit.
			if (v == this.shown[i])
			{
				return;
			}
			this.values[i] = v;
			this.shown[i] = v;
			this.OnValueChanged(EventArgs.Empty);
		}

		/// <summary>
		/// The row is split into equal cells, one per box shown, each a letter and its box.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			int n = this.usez ? 3 : 2;
			int cell = this.ClientSize.Width / n;
			int y = Math.Max(0, (this.ClientSize.Height - 20) / 2);
			for (int i = 0; i < n; i++)
			{
				this.labels[i].Location = new Point(i * cell, y);
				this.spinners[i].SetBounds(i * cell + 14, y, Math.Max(20, cell - 16), 20);
			}
		}
	}
}

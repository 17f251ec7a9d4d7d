/*
 * Builds a column of labelled number boxes from a list of captions, and gives each derived shape
 * named float properties over those boxes by index. SetValue clamps the value into range and sets
 * systemchanging, so ValueChanged reaches listeners only when the user edits a box. GetValue reads
 * the box back as a float.
 */
using System;
using System.Windows.Forms;

namespace DXStudio.Instruments.ObjectProperties3D
{
	/// <summary>
	/// Rows of labelled numbers for one physics shape's sizes. ValueChanged is raised when the user
	/// changes a number, not when the code sets one.
	/// </summary>
	public class PhysicsShapeControl : UserControl
	{
		private NumericUpDown[] values;
		private bool systemchanging;

		public event EventHandler ValueChanged;

		protected PhysicsShapeControl(params string[] captions)
		{
			values = new NumericUpDown[captions.Length];
			SuspendLayout();
			// Runs from the last caption to the first because the row added last is docked first
			// and ends at the top, so captions[0] is the top row.
			for (int i = captions.Length - 1; i >= 0; i--)
			{
				Panel row = new Panel();
				row.Dock = DockStyle.Top;
				row.Height = 24;
				Label label = new Label();
				label.Text = captions[i];
				label.Dock = DockStyle.Fill;
				label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				NumericUpDown value = new NumericUpDown();
				value.Dock = DockStyle.Right;
				value.Width = 80;
				value.DecimalPlaces = 3;
				value.Increment = 0.1M;
				value.Minimum = 0;
				value.Maximum = 100000;
				value.ValueChanged += new EventHandler(value_ValueChanged);
				row.Controls.Add(label);
				// The number box is added after the label, so it is docked on the right first and
				// the Fill label takes the remaining width.
				row.Controls.Add(value);
				Controls.Add(row);
				values[i] = value;
			}
			// 24 pixels per row plus 4: three captions give 76.
			Height = 24 * captions.Length + 4;
			ResumeLayout(false);
		}

		protected float GetValue(int index)
		{
			return (float)values[index].Value;
		}

		protected void SetValue(int index, float value)
		{
			systemchanging = true;
			// NumericUpDown throws ArgumentOutOfRangeException outside Minimum..Maximum, so the
			// value is clamped first: -2 shows as 0 and 200000 as 100000.
			values[index].Value = Math.Max(values[index].Minimum, Math.Min(values[index].Maximum, (decimal)value));
			systemchanging = false;
		}

		private void value_ValueChanged(object sender, EventArgs e)
		{
			if (systemchanging) return;
			if (ValueChanged != null) ValueChanged(this, e);
		}
	}

	public class PhysicsShapeBoxControl : PhysicsShapeControl
	{
		/// <summary>
		/// Property indexes follow the caption order: Width 0, Height 1, Depth 2.
		/// </summary>
		public PhysicsShapeBoxControl() : base("Width", "Height", "Depth") { }

		public float BoxWidth { get { return GetValue(0); } set { SetValue(0, value); } }
		public float BoxHeight { get { return GetValue(1); } set { SetValue(1, value); } }
		public float BoxDepth { get { return GetValue(2); } set { SetValue(2, value); } }
	}

	public class PhysicsShapeSphereControl : PhysicsShapeControl
	{
		public PhysicsShapeSphereControl() : base("Radius") { }

		public float SphereRadius { get { return GetValue(0); } set { SetValue(0, value); } }
	}

	public class PhysicsShapeCapsuleControl : PhysicsShapeControl
	{
		public PhysicsShapeCapsuleControl() : base("Radius", "Height") { }

		public float CapsuleRadius { get { return GetValue(0); } set { SetValue(0, value); } }
		public float CapsuleHeight { get { return GetValue(1); } set { SetValue(1, value); } }
	}

	public class PhysicsShapeWheelControl : PhysicsShapeControl
	{
		public PhysicsShapeWheelControl() : base("Radius", "Width", "Suspension") { }

		public float WheelRadius { get { return GetValue(0); } set { SetValue(0, value); } }
		public float WheelWidth { get { return GetValue(1); } set { SetValue(1, value); } }
		public float WheelSuspension { get { return GetValue(2); } set { SetValue(2, value); } }
	}
}

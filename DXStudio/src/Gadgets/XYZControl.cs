using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio.Gadgets
{
	/// <summary>
	/// X, Y and Z boxes (ValueSpinnerControl, 3 decimal places) in one row. An edit in any box
	/// raises ValueChanged; setting X, Y, Z or Value raises nothing.
	/// </summary>
	public class XYZControl : AxisEntryControl
	{
		public XYZControl()
		{
			this.SuspendLayout();
			for (int i = 0; i < 3; i++)
			{
				this.spinners[i].DecimalPlaces = 3;
				this.spinners[i].IgnoreDecimalPlaces = 3;
				this.Controls.Add(this.labels[i]);
				this.Controls.Add(this.spinners[i]);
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

		/// <summary>
		/// The row is split into equal cells, one per box shown, each a letter and its box.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			int n = this.UseZ ? 3 : 2;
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

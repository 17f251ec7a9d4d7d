using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio.Gadgets
{
	/// <summary>
	/// A titled group with the axis boxes one below the other. An edit in one box raises
	/// ValueChanged (ValueChanging while a box is dragged, when UseChanging is set) and records
	/// the axis in LastChangeElementIndex (0 = X, 1 = Y, 2 = Z). Setting Value raises nothing and
	/// sets LastChangeElementIndex to -1 (all axes).
	/// </summary>
	public class Vector3EntryControl : AxisEntryControl
	{
		private GroupPanel groupPanel1;
		private float[] defaults = new float[3];
		private int decimalplaces = 0;
		private int ignoredecimalplaces = 0;
		private bool usechanging = false;

		public event EventHandler ValueChanging;

		public Vector3EntryControl()
		{
			this.groupPanel1 = new GroupPanel();
			this.SuspendLayout();
			this.groupPanel1.SuspendLayout();
			this.groupPanel1.BorderColor = Color.FromArgb(127, 157, 185);
			this.groupPanel1.BorderTextColor = Color.FromArgb(44, 55, 92);
			this.groupPanel1.Dock = DockStyle.Fill;
			this.groupPanel1.Name = "groupPanel1";
			this.groupPanel1.TabStop = false;
			this.groupPanel1.Layout += new LayoutEventHandler(this.groupPanel1_Layout);
			for (int i = 0; i < 3; i++)
			{
				this.spinners[i].ValueChanging += new EventHandler(this.spinner_ValueChanging);
				this.groupPanel1.Controls.Add(this.labels[i]);
				this.groupPanel1.Controls.Add(this.spinners[i]);
			}
			this.Controls.Add(this.groupPanel1);
			this.Name = "Vector3EntryControl";
			this.Size = new Size(130, 96);
			this.groupPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		public string Title
		{
			get
			{
				return this.groupPanel1.Text;
			}
			set
			{
				this.groupPanel1.Text = value;
				this.groupPanel1.PerformLayout();
			}
		}

		public float DefaultValueX
		{
			get
			{
				return this.defaults[0];
			}
			set
			{
				this.defaults[0] = value;
			}
		}

		public float DefaultValueY
		{
			get
			{
				return this.defaults[1];
			}
			set
			{
				this.defaults[1] = value;
			}
		}

		public float DefaultValueZ
		{
			get
			{
				return this.defaults[2];
			}
			set
			{
				this.defaults[2] = value;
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
				foreach (ValueSpinnerControl spinner in this.spinners)
				{
					spinner.DecimalPlaces = value;
				}
				this.ShowValues();
			}
		}

		public int IgnoreDecimalPlaces
		{
			get
			{
				return this.ignoredecimalplaces;
			}
			set
			{
				this.ignoredecimalplaces = value;
				foreach (ValueSpinnerControl spinner in this.spinners)
				{
					spinner.IgnoreDecimalPlaces = value;
				}
			}
		}

		/// <summary>
		/// When set, ValueChanging is raised while a box is being dragged.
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

		/// <summary>
		/// The axis of the last edit: 0 = X, 1 = Y, 2 = Z, -1 = all of them.
		/// </summary>
		public int LastChangeElementIndex
		{
			get
			{
				return this.lastchangeelementindex;
			}
		}

		/// <summary>
		/// Reports the current value as a change of all axes.
		/// </summary>
		public void FireChangedEvent()
		{
			this.lastchangeelementindex = -1;
			this.OnValueChanged(EventArgs.Empty);
		}

		protected virtual void OnValueChanging(EventArgs e)
		{
			if (this.usechanging && this.ValueChanging != null)
			{
				this.ValueChanging(this, e);
			}
		}

		private void ShowValues()
		{
			for (int i = 0; i < 3; i++)
			{
				this.SetElement(i, this.values[i]);
			}
		}

		private void spinner_ValueChanging(object sender, EventArgs e)
		{
			if (this.systemchanging)
			{
				return;
			}
			// Reading the spinner's Value would commit its text and raise its ValueChanged, so
			// the number is read from the box itself.
			int i = (int)((Control)sender).Tag;
			this.values[i] = this.ShownValue(i);
			this.lastchangeelementindex = i;
			this.OnValueChanging(EventArgs.Empty);
		}

		/// <summary>
		/// One row of 24 pixels per axis below the title.
		/// </summary>
		private void groupPanel1_Layout(object sender, LayoutEventArgs e)
		{
			int y = string.IsNullOrEmpty(this.groupPanel1.Text) ? 6 : this.groupPanel1.Font.Height + 4;
			int w = this.groupPanel1.ClientSize.Width - 8;
			for (int i = 0; i < 3; i++)
			{
				this.labels[i].Location = new Point(8, y);
				this.spinners[i].SetBounds(24, y, Math.Max(20, w - 24), 20);
				y += 24;
			}
		}
	}
}

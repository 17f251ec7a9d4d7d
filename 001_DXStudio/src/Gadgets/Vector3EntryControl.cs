using System;
using System.Drawing;
using System.Windows.Forms;
using DXStudio.Own3D;

namespace DXStudio.Gadgets
{
	/// <summary>
	/// A titled group with one ValueSpinnerControl per axis. An edit in one box raises
	/// ValueChanged (ValueChanging while a box is dragged, when UseChanging is set) and records
	/// the axis in LastChangeElementIndex (0 = X, 1 = Y, 2 = Z). Setting Value raises nothing and
	/// sets LastChangeElementIndex to -1 (all axes). Clicking an axis letter puts that axis back
	/// to its default value.
	/// </summary>
	public class Vector3EntryControl : UserControl
	{
		private GroupPanel groupPanel1;
		private Label[] labels = new Label[3];
		private ValueSpinnerControl[] spinners = new ValueSpinnerControl[3];
		private float[] values = new float[3];
		private float[] shown = new float[3];
		private float[] defaults = new float[3];
		private int lastchangeelementindex = -1;
		private int decimalplaces = 0;
		private int ignoredecimalplaces = 0;
		private bool usechanging = false;
		private bool usez = true;
		private bool systemchanging = false;

		public event EventHandler ValueChanged;
		public event EventHandler ValueChanging;

		public Vector3EntryControl()
		{
			string[] names = new string[] { "X", "Y", "Z" };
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
				Label label = new Label();
				label.AutoSize = false;
				label.Cursor = Cursors.Hand;
				label.Name = "label" + names[i];
				label.Size = new Size(14, 20);
				label.Tag = i;
				label.Text = names[i];
				label.TextAlign = ContentAlignment.MiddleLeft;
				label.Click += new EventHandler(this.label_Click);
				ValueSpinnerControl spinner = new ValueSpinnerControl();
				spinner.AutoSize = false;
				spinner.Name = "valueSpinner" + names[i];
				spinner.TabIndex = i;
				spinner.Tag = i;
				spinner.ValueChanged += new EventHandler(this.spinner_ValueChanged);
				spinner.ValueChanging += new EventHandler(this.spinner_ValueChanging);
				this.labels[i] = label;
				this.spinners[i] = spinner;
				this.groupPanel1.Controls.Add(label);
				this.groupPanel1.Controls.Add(spinner);
			}
			this.Controls.Add(this.groupPanel1);
			this.Name = "Vector3EntryControl";
			this.Size = new Size(130, 96);
			this.groupPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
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
				this.groupPanel1.PerformLayout();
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

		private void SetElement(int i, float v)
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
		private float ShownValue(int i)
		{
			float v;
			if (!float.TryParse(this.spinners[i].Controls[0].Text, out v))
			{
				v = this.shown[i];
			}
			return v;
		}

		private void ShowValues()
		{
			for (int i = 0; i < 3; i++)
			{
				this.SetElement(i, this.values[i]);
			}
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
			// A spinner also reports text it was given by a Value set once it loses focus;
			// only a number that differs from the one shown is an edit.
			if (v == this.shown[i])
			{
				return;
			}
			this.lastchangeelementindex = i;
			this.values[i] = v;
			this.shown[i] = v;
			this.OnValueChanged(EventArgs.Empty);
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

		private void label_Click(object sender, EventArgs e)
		{
			int i = (int)((Control)sender).Tag;
			this.SetElement(i, this.defaults[i]);
			this.lastchangeelementindex = i;
			this.OnValueChanged(EventArgs.Empty);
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

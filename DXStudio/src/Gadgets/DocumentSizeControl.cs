/*
 * The fields documentwidth and documentheight hold the size, and the two boxes only show it.
 * ShowSize copies the fields into the boxes with systemchanging raised, so the spinners' own
 * ValueChanged events are ignored. An edit in a box writes back into one field only, and only when
 * the number differs from the stored one. Each box has a minimum of 1 and shows no decimal places.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio.Gadgets
{
	/// <summary>
	/// The document's width and height in pixels, as two whole-number boxes in a group. An edit
	/// in either box raises DocumentSizeChanged; setting DocumentWidth or DocumentHeight raises
	/// nothing.
	/// </summary>
	public class DocumentSizeControl : UserControl
	{
		private GroupPanel groupPanel1;
		private Label labelWidth;
		private Label labelHeight;
		private ValueSpinnerControl valueSpinnerWidth;
		private ValueSpinnerControl valueSpinnerHeight;
		/// <summary>
		/// The default is 1024 x 768, which the boxes show from the end of the constructor on.
		/// </summary>
		private int documentwidth = 1024;
		private int documentheight = 768;
		/// <summary>
		/// This is true only while ShowSize writes to the boxes, so that a set is not taken for an
		/// edit.
		/// </summary>
		private bool systemchanging = false;

		public event EventHandler DocumentSizeChanged;

		public DocumentSizeControl()
		{
			this.groupPanel1 = new GroupPanel();
			this.labelWidth = new Label();
			this.labelHeight = new Label();
			this.valueSpinnerWidth = new ValueSpinnerControl();
			this.valueSpinnerHeight = new ValueSpinnerControl();
			this.SuspendLayout();
			this.groupPanel1.SuspendLayout();
			this.groupPanel1.BorderColor = Color.FromArgb(127, 157, 185);
			this.groupPanel1.BorderTextColor = Color.FromArgb(44, 55, 92);
			this.groupPanel1.Controls.Add(this.labelWidth);
			this.groupPanel1.Controls.Add(this.valueSpinnerWidth);
			this.groupPanel1.Controls.Add(this.labelHeight);
			this.groupPanel1.Controls.Add(this.valueSpinnerHeight);
			this.groupPanel1.Dock = DockStyle.Fill;
			this.groupPanel1.Name = "groupPanel1";
			this.groupPanel1.TabStop = false;
			this.groupPanel1.Text = "Document Size";
			this.labelWidth.AutoSize = true;
			this.labelWidth.Location = new Point(12, 30);
			this.labelWidth.Name = "labelWidth";
			this.labelWidth.Text = "Width (pixels):";
			this.valueSpinnerWidth.AutoSize = false;
			this.valueSpinnerWidth.DecimalPlaces = 0;
			this.valueSpinnerWidth.Location = new Point(110, 27);
			this.valueSpinnerWidth.Min = 1;
			this.valueSpinnerWidth.Name = "valueSpinnerWidth";
			this.valueSpinnerWidth.Size = new Size(100, 20);
			this.valueSpinnerWidth.TabIndex = 0;
			this.valueSpinnerWidth.ValueChanged += new EventHandler(this.valueSpinner_ValueChanged);
			this.labelHeight.AutoSize = true;
			this.labelHeight.Location = new Point(12, 60);
			this.labelHeight.Name = "labelHeight";
			this.labelHeight.Text = "Height (pixels):";
			this.valueSpinnerHeight.AutoSize = false;
			this.valueSpinnerHeight.DecimalPlaces = 0;
			this.valueSpinnerHeight.Location = new Point(110, 57);
			this.valueSpinnerHeight.Min = 1;
			this.valueSpinnerHeight.Name = "valueSpinnerHeight";
			this.valueSpinnerHeight.Size = new Size(100, 20);
			this.valueSpinnerHeight.TabIndex = 1;
			this.valueSpinnerHeight.ValueChanged += new EventHandler(this.valueSpinner_ValueChanged);
			this.Controls.Add(this.groupPanel1);
			this.Name = "DocumentSizeControl";
			this.Size = new Size(300, 103);
			this.groupPanel1.ResumeLayout(false);
			this.groupPanel1.PerformLayout();
			this.ResumeLayout(false);
			// This fills the boxes with the default size before any caller sets one.
			this.ShowSize();
		}

		public int DocumentWidth
		{
			get
			{
				return this.documentwidth;
			}
			set
			{
				this.documentwidth = value;
				this.ShowSize();
			}
		}

		public int DocumentHeight
		{
			get
			{
				return this.documentheight;
			}
			set
			{
				this.documentheight = value;
				this.ShowSize();
			}
		}

		/// <summary>
		/// The event does not say which dimension changed, so handlers read both properties.
		/// </summary>
		protected virtual void OnDocumentSizeChanged(EventArgs e)
		{
			if (this.DocumentSizeChanged != null)
			{
				this.DocumentSizeChanged(this, e);
			}
		}

		private void ShowSize()
		{
			// The flag must be raised before both writes, because each write can raise the
			// spinner's ValueChanged at once.
			this.systemchanging = true;
			this.valueSpinnerWidth.Value = this.documentwidth;
			this.valueSpinnerHeight.Value = this.documentheight;
			this.systemchanging = false;
		}

		private void valueSpinner_ValueChanged(object sender, EventArgs e)
		{
			if (this.systemchanging)
			{
				return;
			}
			// Only the box that reports is read: reading the other one would commit its text.
			int v = (int)((ValueSpinnerControl)sender).Value;
			// The cast to int drops any fraction. For example, with the width stored as 1024,
			// typing 800 gives v = 800, which differs from old, so documentwidth becomes 800 and
			// the event is raised.
			int old = sender == this.valueSpinnerWidth ? this.documentwidth : this.documentheight;
			// A box that only got its text from a set reports it when it loses focus; that is no
			// change of size.
			if (v == old)
			{
				return;
			}
			if (sender == this.valueSpinnerWidth)
			{
				this.documentwidth = v;
			}
			else
			{
				this.documentheight = v;
			}
			// The event is raised only after the field is updated, so handlers see the new size.
			this.OnDocumentSizeChanged(EventArgs.Empty);
		}
	}
}

using System;
using System.Windows.Forms;

namespace DXStudio.Gadgets
{
	/// <summary>
	/// A one-line text entry that reports an edit once it is finished (Return, Tab or leaving the
	/// box), like ValueSpinnerControl does for numbers. Setting Value raises nothing.
	/// </summary>
	public class TextInputControl : UserControl
	{
		private TextBox textBox1;
		private string lastvalue = string.Empty;
		private bool usechanging = false;

		public event EventHandler ValueChanged;

		public TextInputControl()
		{
			this.textBox1 = new TextBox();
			this.SuspendLayout();
			this.textBox1.Dock = DockStyle.Fill;
			this.textBox1.Name = "textBox1";
			this.textBox1.TabIndex = 0;
			this.textBox1.Leave += new EventHandler(this.textBox1_Leave);
			this.textBox1.Enter += new EventHandler(this.textBox1_Enter);
			this.textBox1.SizeChanged += new EventHandler(this.textBox1_SizeChanged);
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.textBox1);
			this.Margin = new Padding(0);
			this.MinimumSize = new System.Drawing.Size(20, 20);
			this.Name = "TextInputControl";
			this.Size = new System.Drawing.Size(100, 20);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The text in the box. A set becomes the baseline, so it is not reported as an edit.
		/// </summary>
		public string Value
		{
			get
			{
				return this.textBox1.Text;
			}
			set
			{
				this.textBox1.Text = value;
				this.lastvalue = this.textBox1.Text;
			}
		}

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

		protected virtual void OnValueChanged(EventArgs e)
		{
			if (this.ValueChanged != null)
			{
				this.ValueChanged(this, e);
			}
		}

		private void SendValueIfChanged()
		{
			if (this.textBox1.Text != this.lastvalue)
			{
				this.lastvalue = this.textBox1.Text;
				this.OnValueChanged(EventArgs.Empty);
			}
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Return commits the text and keeps the form from taking it as its accept key.
			if ((keyData & Keys.KeyCode) == Keys.Return)
			{
				this.SendValueIfChanged();
				this.textBox1.SelectAll();
				return true;
			}
			if ((keyData & Keys.KeyCode) == Keys.Tab)
			{
				this.SendValueIfChanged();
			}
			return base.ProcessDialogKey(keyData);
		}

		private void textBox1_Leave(object sender, EventArgs e)
		{
			this.SendValueIfChanged();
		}

		private void textBox1_Enter(object sender, EventArgs e)
		{
			this.textBox1.SelectAll();
		}

		private void textBox1_SizeChanged(object sender, EventArgs e)
		{
			// The control's height follows the text box, so its height is set by the font.
			this.Height = this.textBox1.Height;
		}
	}
}

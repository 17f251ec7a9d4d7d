using System.Globalization;
using System.Windows.Forms;

namespace DXStudio.Gadgets
{
	/// <summary>
	/// A TextBox that accepts only digits as typed, plus the decimal separator, group separator,
	/// negative sign and space of the current culture where they are allowed. Editing keys
	/// (Backspace, Ctrl+C and the like) pass through.
	/// </summary>
	public class NumericTextBox : TextBox
	{
		private bool allowdot = true;
		private bool allowgroupseparator = false;
		private bool allowminus = true;
		private bool allowspace = false;

		public bool AllowDot
		{
			get
			{
				return this.allowdot;
			}
			set
			{
				this.allowdot = value;
			}
		}
		public bool AllowGroupSeparator
		{
			get
			{
				return this.allowgroupseparator;
			}
			set
			{
				this.allowgroupseparator = value;
			}
		}
		public bool AllowMinus
		{
			get
			{
				return this.allowminus;
			}
			set
			{
				this.allowminus = value;
			}
		}
		public bool AllowSpace
		{
			get
			{
				return this.allowspace;
			}
			set
			{
				this.allowspace = value;
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;
			string key = e.KeyChar.ToString();
			if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
			{
				return;
			}
			if (this.allowdot && key == nfi.NumberDecimalSeparator)
			{
				return;
			}
			if (this.allowgroupseparator && key == nfi.NumberGroupSeparator)
			{
				return;
			}
			if (this.allowminus && key == nfi.NegativeSign)
			{
				return;
			}
			if (this.allowspace && e.KeyChar == ' ')
			{
				return;
			}
			// Anything else is swallowed.
			e.Handled = true;
		}
	}
}

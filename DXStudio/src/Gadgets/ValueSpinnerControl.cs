/*
 * A single-line numeric entry control that keeps a float in a text box and clamps it to Min and
 * Max. The value can be changed by typing, by arithmetic prefixes applied to the previous value,
 * or by dragging the mouse vertically. The Value getter is the hub: it parses and clamps the text,
 * then rewrites it through ValueString, and that path runs SendValueIfChanged. SendValueIfChanged
 * raises ValueChanged only when the normalized text differs from a stored baseline, and Leave,
 * Validated, MouseUp and Tab or Return all lead to it, while drag steps raise ValueChanging. The
 * shared systemchanging flag makes the Value setter ignore assignments while the control is
 * updating itself or raising its events, and settingvaluestring stops ValueString from re-entering
 * itself.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DXStudio.Gadgets
{
	public partial class ValueSpinnerControl : UserControl
	{
        /// <summary>
        /// Clamp bounds used by the Value getter, the setter and drag steps; nothing keeps Min
        /// below Max, and because Max is checked last it wins when they cross.
        /// </summary>
        private float max = float.MaxValue;
        private float min = float.MinValue;
        /// <summary>
        /// Digits kept when Value is assigned; together with ignoredecimalplaces it sets the drag
        /// step 10^ignoredecimalplaces / 10^decimalplaces, so 2 and 1 give 0.1.
        /// </summary>
        private int decimalplaces = 0;
        private int ignoredecimalplaces = 0;
        /// <summary>
        /// Vertical pixels the cursor must move during a drag before one step is applied.
        /// </summary>
        private int threshold = 8;
        private int lastmousex = 0, lastmousey = 0;
        private bool mousespin = false;
        /// <summary>
        /// Set when DisplayUtils.WarpCursor reports a warp, so the next move only re-bases the
        /// stored position instead of counting the jump as drag distance.
        /// </summary>
        private bool lastwarped = false;
        /// <summary>
        /// Baseline text that SendValueIfChanged compares against to decide whether ValueChanged is
        /// due.
        /// </summary>
        private string lastvalue = string.Empty;
        private float increment = 1;
        private bool usechanging = false;
        /// <summary>
        /// While true, the Value setter ignores assignments; it is raised around ValueChanged and
        /// ValueChanging so handlers cannot reassign the value mid-event.
        /// </summary>
        private bool systemchanging = false;
        private bool firstkeydown = false;
        /// <summary>
        /// Previous clamped value, used as the left operand for the *, /, ++ and -- text prefixes.
        /// </summary>
        private float lastv = 0f;
        private string displayformat = string.Empty;
        public bool wantmovenext;
        
        /// <summary>
		/// Event to fire off when the value changes.
		/// </summary>
		private EventHandler dc;
		public event EventHandler ValueChanged
		{
			add
			{
				dc += value;
			}
			remove 
			{
				dc -= value;
			}
		}
        /// <summary>
		/// Event to fire off when the value starts changing.
		/// </summary>
		private EventHandler dd;
        public event EventHandler ValueChanging
        {
            add
            {
                dd += value;
            }
            remove
            {
                dd -= value;
            }
        }
        /// <summary>
		/// The current value of this spinner.
		/// </summary>
		public float Value
		{
			get
			{
                bool hasvalue = false;
                float v = 0f;
                string s;
                string a;

                // With empty text parsing is skipped, so v stays 0 and is then clamped, for
                // example up to Min when Min is above 0.
                if(this.textBox1.Text.Length > 0)
                {
                    s = this.textBox1.Text;
                    // A trailing "..." marks the entry for every sibling spinner: it is stripped
                    // from the text here, and the stripped text is later written into each
                    // ValueSpinnerControl that shares this parent.
                    if (s.EndsWith("..."))
                    {
                        hasvalue = true;
                        s = s.Substring(0, s.Length-3);
                        this.textBox1.Text = this.textBox1.Text.Substring(0, this.textBox1.Text.Length - 3);
                    }
                    a = string.Empty;
                    // A leading * or / (one character) or ++ or -- (two characters) turns the rest
                    // into an operand against lastv; with lastv 4, "*3" gives 12 and "--1.5" gives
                    // 2.5.
                    if (s.StartsWith("*") || s.StartsWith("/"))
                    {
                        a = s.Substring(0, 1);
                        s = s.Substring(1);
                    }
                    else if (s.Length > 1)
                    {
                        if (s.Substring(0, 2) == "++" || s.Substring(0, 2) == "--")
                        {
                            a = s.Substring(0, 2);
                            s = s.Substring(2);
                        }
                    }
                    try
                    {
                        // Text that float.Parse rejects leaves v at 0, and any prefix then uses 0
                        // as its operand.
                        v = float.Parse(s);
                    }
                    catch { }
                    try
                    {
                        if (a == "*")
                        {
                            v = lastv * v;
                        }
                        if (a == "/")
                        {
                            v = lastv / v;
                        }
                        if (a == "++")
                        {
                            v = lastv + v;
                        }
                        if (a == "--")
                        {
                            v = lastv - v;
                        }
                       
                    }
                    catch { }
                }
                if (v < this.Min)
                {
                    v = this.Min;
                }
                if (v > this.Max)
                {
                    v = this.Max;
                }
                // The clamped result becomes the base for the next prefixed entry.
                lastv = v;
                // Captured before ValueString overwrites the text, so siblings receive the
                // expression rather than this control's result and apply it against their own
                // lastv.
                string last = this.textBox1.Text;
                // Rewrites the text and runs SendValueIfChanged, so merely reading Value can raise
                // ValueChanged; when already inside ValueString, this call returns at once.
                this.ValueString = v.ToString();
                if(hasvalue && this.Parent != null)
                {
                    foreach (Control c in this.Parent.Controls)
                    {
                        if (c != this && c.GetType() == typeof(ValueSpinnerControl))
                        {
                            (c as ValueSpinnerControl).ValueString = last;
                        }
                    }
                }
                
                return v;
 			}
			set
            {
                if (!this.systemchanging)
                {
                    // SetAmount clears systemchanging when it finishes, so the flag has to be
                    // raised after this call, not before it.
                    this.SetAmount();
                    this.systemchanging = true;
                    double v = value;
                    if (v < this.Min)
                    {
                        v = this.Min;
                    }
                    if (v > this.Max)
                    {
                        v = this.Max;
                    }
                    // Rounds to decimalplaces: with 2 places, 3.14159 becomes 314.159, rounds to
                    // 314 and is stored as 3.14; Math.Round's default sends halves to the even
                    // neighbour, so 0.125 becomes 0.12.
                    double m = Math.Pow(10, this.decimalplaces);
                    double v2 = (double)v * m;

                    v2 = Math.Round(v2);
                    float vs = (float)(v2/m);
                    this.lastv = vs;
                    
                    this.textBox1.Text = vs.ToString();
                    // Except in a mouse drag, which MouseUp reports, the new text becomes the
                    // baseline, so a programmatic set does not later raise ValueChanged.
                    if (!this.mousespin)
                    {
                        this.lastvalue = this.textBox1.Text;
                    }
                    this.systemchanging = false;
                }
			}
		}

        public string ValueString
        {
            set
            {
                // Re-entry guard: SendValueIfChanged reads the Value getter, which sets
                // ValueString again, and that inner call returns here instead of recursing.
                if (this.settingvaluestring)
                {
                    return;
                }
                this.settingvaluestring = true;
                this.textBox1.Text = value;
                this.SendValueIfChanged();
                this.settingvaluestring = false;
            }
        }
        /// <summary>
        /// The decimal places to use when setting the value
        /// </summary>
        public int DecimalPlaces
        {
            get
            {
                return this.decimalplaces;
            }
            set
            {
                this.decimalplaces = value;
                this.SetAmount();
            }
        }
        /// <summary>
        /// How many decimal places to ignore "scrolling" through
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
                this.SetAmount();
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
        /// <summary>
		/// The minimum value of this spinner.
		/// </summary>
		public float Min
		{
			get
			{
				return this.min;
			}
			set
			{
                min = value;
			}
		}
		/// <summary>
		/// The maximum value of this spinner.
		/// </summary>
		public float Max
		{
			get 
			{
                return this.max;
			}
			set 
			{
                max = value;
			}
		}
        /// <summary>
		/// If this control is enabled.
		/// </summary>
		public new bool Enabled 
		{ 
			get 
			{ 
				return base.Enabled; 
			} 
			set 
			{
                if (value != this.Enabled)
                {
                    base.Enabled = value;
                }
			} 
		} 
        /// <summary>
		/// New ValueSpinnerControl constructor.
		/// </summary>
		public ValueSpinnerControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
        /// <summary>
		/// The ValueChanged event.
		/// </summary>
		protected virtual void OnValueChanged(EventArgs e)
		{
            // The e argument is not forwarded; subscribers of either event receive
            // EventArgs.Empty.
            if (this.dc != null)
            {
                this.dc(this, EventArgs.Empty);
            }
		}

		/// <summary>
		/// The ValueChanging event.
		/// </summary>
		protected virtual void OnValueChanging(EventArgs e)
		{
            if (this.dd != null)
            {
                this.dd(this, EventArgs.Empty);
            }
		}
        protected override Boolean IsInputKey(Keys keyData)
        {
            Keys key = (keyData & Keys.KeyCode);
            if (key == Keys.Return)
            {
                return true;
            }
            return base.IsInputKey(keyData);
        }
        /// <summary>
		/// Called when any key-type event occurs (KeyUp, KeyDown, SysKeyUp, SysKeyDown, KeyPress) that were not be processed in a control's
        /// PreProcessMessage method. Overridden to allow 'Return' key to function on forms.
		/// </summary>
		/// <param name="keyData">Used to determine what was the actual key pressed.</param>
        /// <returns>True if processed, false otherwise.</returns>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override Boolean ProcessDialogKey(Keys keyData)
		{			
			// Tab and Return both move focus, with Shift reversing the direction; the search walks
			// the parent's tab order and falls back to the grandparent when the parent has nothing
			// further. A parent is required.
			Keys key = keyData & Keys.KeyCode;
            if (key == Keys.Tab || key == Keys.Return)
            {
                Control next = null;
                Control last = this;
                Boolean found = true;
                // Keeps stepping past hidden controls and labels, each time starting from the one
                // just skipped, until it reaches a usable control or null.
                while (found)
                {
                    found = false;
                    if ((Control.ModifierKeys & Keys.Shift) > 0)
                    {
                        next = this.Parent.GetNextControl(last, false);
                    }
                    else
                    {
                        next = this.Parent.GetNextControl(last, true);
                    }
                    if (next == null && this.Parent.Parent != null)
                    {
                        if ((Control.ModifierKeys & Keys.Shift) > 0)
                        {
                            next = this.Parent.Parent.GetNextControl(last, false);
                        }
                        else
                        {
                            next = this.Parent.Parent.GetNextControl(last, true);
                        }
                    }
                    if (next != null)
                    {
                        if (!next.Visible || next is System.Windows.Forms.Label)
                        {
                            found = true;
                            last = next;
                            next = null;
                        }
                    }
                }
                
                if (next != null)
                {
                    next.Focus();
                }
                else
                {
                    // With no control to move to, focus is given to the parent instead.
                    this.Parent.Focus();
                }
                // Reports any pending edit, then returns true so the key counts as handled.
                this.SendValueIfChanged();
                return (true);
            }
			return base.ProcessDialogKey(keyData);
		}

        private void SpinMouseMove(int x, int y)
        {
			// Acts only between MouseDown and MouseUp.
			if(!this.mousespin) 
				return;

			// After a warp, this event is dropped and the next one only records the new position
			// as the base.
			bool warped = DisplayUtils.WarpCursor();
            if (warped)
            {
                this.lastwarped = true;
                return;
            }
            if (this.lastwarped)
            {
                this.lastwarped = false;
                this.lastmousex = x;
                this.lastmousey = y;
                return;
            }
            // Only vertical movement counts, and moves of up to threshold pixels keep accumulating
            // against the stored position.
            if (Math.Abs(y - this.lastmousey) > threshold)
            {
                // Integer division, with upward motion counting as positive: a 20-pixel downward
                // move gives 20/8 = 2, so dif is -2, and the leftover 4 pixels are lost when the
                // position is re-based below.
                double dif = -((double)((y - this.lastmousey) / threshold));
                // Shift multiplies the step count by ten.
                if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    dif *= 10;
                }
                // With decimalplaces 2 and ignoredecimalplaces 1 each step is 0.1, so dif -2
                // lowers the value by 0.2; reading Value first reparses the current text.
                double v = this.Value + dif * (Math.Pow(10, this.ignoredecimalplaces) / Math.Pow(10, this.decimalplaces));
                if (v < this.Min)
                {
                    v = this.Min;
                }
                if (v > this.Max)
                {
                    v = this.Max;
                }
                // The setter clamps again and rounds to decimalplaces.
                this.Value = (float)v;
                this.lastmousex = x;
                this.lastmousey = y;
                // ValueChanging is raised with systemchanging set, so a handler that assigns Value
                // has no effect.
                this.systemchanging = true;
                this.OnValueChanging(EventArgs.Empty);
                this.systemchanging = false;
            }
        }
        private void SetAmount()
        {
            this.systemchanging = true;

            // Decimalplaces 2 with ignoredecimalplaces 1 gives an increment of 0.1 and the format
            // "0.00"; 0 decimal places gives "0.".
            this.increment = (float)(Math.Pow(10, this.ignoredecimalplaces) / Math.Pow(10, this.decimalplaces));
            string z = string.Empty;
            for(int i = 0; i < this.decimalplaces; i++)
            {
                z += "0";
            }
            this.displayformat = "0." + z;

            this.systemchanging = false;
        }
        private void ValueSpinner_Load(object sender, System.EventArgs e)
        {
            this.SetAmount();
        }

        private bool settingvaluestring = false;
        private void doubleInput1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Starts a drag and records the press point as the base for SpinMouseMove.
            this.mousespin = true;
            this.lastmousex = e.X;
            this.lastmousey = e.Y;
        }

        private void doubleInput1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SpinMouseMove(e.X, e.Y);
        }

        private void doubleInput1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.mousespin = false;
            // Selects the whole text once the drag ends, then reports any change that has not been
            // reported yet.
            this.textBox1.SelectionStart = 0;
            this.textBox1.SelectionLength = this.textBox1.Text.Length;
            this.SendValueIfChanged();
        }

        private void doubleInput1_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.systemchanging)
            {
                return;
            }
        }

        private void doubleInput1_SizeChanged(object sender, System.EventArgs e)
        {
            // Keeps the control exactly as tall as its docked text box.
            this.Height = this.textBox1.Height;
        }

        private void SendValueIfChanged()
        {
            // The getter normalizes the text before it is compared again; with a baseline of "5",
            // a typed "5.0" reads back as "5", matches, and raises nothing.
            if (this.textBox1.Text != this.lastvalue)
            {
                this.textBox1.Text = this.Value.ToString();
                // Called from outside ValueString, the getter above has already reported the
                // value through ValueString's own call; it is not reported twice.
                if (this.textBox1.Text == this.lastvalue)
                {
                    return;
                }
                // Blocks Value assignments made from ValueChanged handlers.
                this.systemchanging = true;
                this.OnValueChanged(EventArgs.Empty);
                this.systemchanging = false;
                this.textBox1.SelectionStart = 0;
                this.textBox1.SelectionLength = this.textBox1.Text.Length;
                // Updating the baseline makes a later call, such as Validated after Leave, find no
                // change.
                this.lastvalue = this.textBox1.Text;
            }
        }

        private void doubleInput1_Enter(object sender, System.EventArgs e)
        {
            this.firstkeydown = true;
            // On entry the whole text is selected, whether or not a drag is in progress.
            if (this.mousespin)
            {
                this.textBox1.SelectionStart = 0;
                this.textBox1.SelectionLength = this.textBox1.Text.Length;
            }
            else
            {
                this.textBox1.SelectionStart = 0;
                this.textBox1.SelectionLength = this.textBox1.Text.Length;
            }
        }

        private void doubleInput1_Leave(object sender, System.EventArgs e)
        {
            this.SendValueIfChanged();
        }

        private void doubleInput1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

        }

        private void doubleInput1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void doubleInput1_Validated(object sender, System.EventArgs e)
        {
            // Validated follows Leave, so this reports only text that changed after Leave's own
            // report.
            this.SendValueIfChanged();
        }
    }
}

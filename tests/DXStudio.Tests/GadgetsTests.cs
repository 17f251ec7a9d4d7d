/*
 * Checks the spinner's text box arithmetic: an entry that starts with an operator is applied to
 * the value already held, and the result is committed and reported once, when focus leaves the
 * box.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DXStudio.Gadgets;
using Xunit;

namespace DXStudio.Tests
{
    public class GadgetsTests
    {
        [Fact]
        public void SpinnerEntryWithOperatorAppliesItToThePreviousValueAndReportsItOnce()
        {
            // Invariant culture makes "2.5" parse with a dot and the result print as "10" on any
            // machine.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            using (Form form = new Form())
            {
                ValueSpinnerControl spinner = new ValueSpinnerControl();
                spinner.DecimalPlaces = 2;
                spinner.Value = 4;
                Button other = new Button();
                other.Top = 40;
                form.Controls.Add(spinner);
                form.Controls.Add(other);
                int changed = 0;
                float reported = 0;
                spinner.ValueChanged += delegate { changed++; reported = spinner.Value; };
                form.Show();
                // Pumping messages lets the shown form create its controls before anything is
                // focused.
                Application.DoEvents();

                // the user types "*2.5" in the box and moves on: 4 * 2.5
                TextBox box = (TextBox)spinner.Controls[0];
                box.Focus();
                Application.DoEvents();
                box.Text = "*2.5";
                other.Focus();
                // The focus move takes effect only once its messages are processed, and this is
                // what commits the typed entry.
                Application.DoEvents();

                // Exactly one ValueChanged is expected, even though both the typing and the commit
                // touch the value.
                Assert.Equal(1, changed);
                Assert.Equal(10f, reported);
                Assert.Equal("10", box.Text);

                // the sharing suffix alone leaves nothing to read
                box.Text = "...";
                // Value is read right after the text is set, with no focus change or message pump,
                // so the text is read on the spot rather than at commit.
                Assert.Equal(0f, spinner.Value);
            }
        }
    }
}

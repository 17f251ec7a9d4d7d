/*
 * Shows a font as a read-only family name plus a size spinner (8 to 48), with a "..." button that
 * opens a family picker dialog. RefreshData pushes the stored font into the widgets, and
 * CommitData builds a new font from them and raises SelectedFontChanged. The systemchanging flag
 * keeps the two from looping.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DXStudio.Gadgets
{
    /// <summary>
    /// A font selection control.
    /// </summary>
    public partial class FontSelectionControl : UserControl
    {
        /// <summary>
        /// Fires when the font has been edited.
        /// </summary>
        [Category("Action")]
        [Description("Fires when the font has been edited.")]
        public event EventHandler SelectedFontChanged;
        
        /// <summary>
        /// Currently selected font.
        /// </summary>
        public Font SelectedFont
        {
            get
            {
                return font;
            }
            set
            {
                // Setting null here is replaced by Arial 10 in RefreshData, so the getter then
                // returns that default.
                font = value;
                RefreshData();
            }
        }

        Font font;
        bool systemchanging;

        public FontSelectionControl()
        {
            InitializeComponent();
        }

        private void buttonFontChange_Click(object sender, EventArgs e)
        {
            FontSelectionForm fsf = new FontSelectionForm();
            fsf.SelectedFontName = textBoxFontFamily.Text;
            // A cancelled dialog leaves the font unchanged and raises no event. The form is
            // disposed on both paths.
            if (fsf.ShowDialog(this) != DialogResult.OK)
            {
                fsf.Dispose();
                return;
            }
            textBoxFontFamily.Text = fsf.SelectedFontName;
            fsf.Dispose();
            CommitData();
        }

        private void valueSpinnerFontSize_ValueChanged(object sender, EventArgs e)
        {
            CommitData();
        }

        private void FontSelectionControl_Load(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void RefreshData()
        {
            // Any ValueChanged raised while the spinner is loaded reaches CommitData, which
            // returns early while this flag is set, so the font isn't rebuilt and no event fires.
            systemchanging = true;            
            if (font == null)
            {
                font=Utils.GetFontDefaultStyle("Arial", 10f);
            }
            textBoxFontFamily.Text = font.FontFamily.Name;
            valueSpinnerFontSize.Value = font.Size;
            systemchanging = false;
        }

        private void CommitData()
        {
			if (systemchanging)
			{
				return;
			}
            // For example, family "Arial" and spinner value 12 replace the stored font with a new
            // one before listeners are told.
            font=Utils.GetFontDefaultStyle(textBoxFontFamily.Text, valueSpinnerFontSize.Value);
            if (SelectedFontChanged != null)
            {
                SelectedFontChanged(this, new EventArgs());
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using System.ComponentModel;

namespace DXStudio.Gadgets
{
    /// <summary>
    /// MyRichTextBox
    /// Adds additional functionality to the RichTextBox class.  Adds the capability
    /// to print to PrintPreview control or PrintDocument, as well as the ability 
    /// to view line numbers, changing their colors.  Also adds the bookmarking
    /// capability.
    /// </summary>
    public sealed class MyRichTextBox : RichTextBox
    {
        #region Constructor
        // default constructor
        public MyRichTextBox()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Add the LineNumber control to the Controls collection
            this.Controls.Add(picLineNumbers);
        }
        #endregion
        #region Private Variables
        // the PictureBox to hold the line numbers
        private System.Windows.Forms.PictureBox picLineNumbers;
        // the Color of the Line Numbers
        private System.Drawing.Color lineNumberColor;
        // the BackColor of the Line Number Margin
        private System.Drawing.Color lineNumberBackColor;

        // Flag to control WndProc processing of the RichTextBox. 
        // Set to false to stop the repainting (to avoid flicker) of the line numbers
        // Set to true to allow redraw.  
        private bool handlePaint = true;
        #endregion

        #region PInvoke External declarations
        // This is the PInvoke declaration for the SendMessage function.
        // This function is used to send the EM_FORMATRANGE message
        [DllImport("USER32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

        // This is the Win32 constant for the EM_FORMATRANGE message
        private const int WM_USER = 0x400;
        /// <summary>
        /// EM_FORMATRANGE is WM_USER + 57, that is 0x400 + 57 = 0x439.
        /// </summary>
        private const int EM_FORMATRANGE = WM_USER + 57;
        #endregion

        #region PInvoke Structure Declarations
        // this structure is required for the EM_FORMATRANGE message.
        [StructLayout(LayoutKind.Sequential)]
        private struct CHARRANGE
        {
            /// <summary>
            /// With cpMin 0 and cpMax -1, the range covers the whole text. Otherwise cpMax is the
            /// index just past the last character.
            /// </summary>
            public int cpMin;
            public int cpMax;
        }

        // this structure is required for the EM_FORMATRANGE message.
        [StructLayout(LayoutKind.Sequential)]
        private struct FORMATRANGE
        {
            /// <summary>
            /// The field order must match the native FORMATRANGE layout, because the struct is
            /// marshalled field by field into unmanaged memory.
            /// </summary>
            public IntPtr hdc;
            public IntPtr hdcTarget;
            public RECT rc;
            public RECT rcPage;
            public CHARRANGE chrg;
        }

        // this structure is required for the EM_FORMATRANGE message.
        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            /// <summary>
            /// Native RECT order is Left, Top, Right, Bottom. Reordering these fields would swap
            /// edges in the marshalled struct.
            /// </summary>
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }
        #endregion

        #region Method for Printing
        // Method to format the Rich Text Box control for printing
        public int Print(int charFrom, int charTo, PrintPageEventArgs e)
        {
            // Mono's rich text box answers no EM_FORMATRANGE, so there the plain text is drawn.
            if (Type.GetType("Mono.Runtime") != null)
                return PrintText(charFrom, charTo, e);

            // The dimensions of the region to render to in twips (1/1440 of an inch)
            RECT rectToPrint;
            // PrintPageEventArgs bounds are in hundredths of an inch, and EM_FORMATRANGE expects
            // twips. A one-inch margin of 100 becomes 100 * 14.4 = 1440 twips.
            rectToPrint.Top = (int)(e.MarginBounds.Top * anInch);
            rectToPrint.Bottom = (int)(e.MarginBounds.Bottom * anInch);
            rectToPrint.Left = (int)(e.MarginBounds.Left * anInch);
            rectToPrint.Right = (int
                     )(e.MarginBounds.Right * anInch);
            // Entire page defined in twips
            RECT rectPage;
            // rcPage takes the full page, while rc above takes only the printable area inside the
            // margins.
            rectPage.Top = (int)(e.PageBounds.Top * anInch);
            rectPage.Bottom = (int)(e.PageBounds.Bottom * anInch);
            rectPage.Left = (int)(e.PageBounds.Left * anInch);
            rectPage.Right = (int)(e.PageBounds.Right * anInch);
            // The HDC must be released with ReleaseHdc before e.Graphics is used again. Every path
            // from here on reaches the ReleaseHdc call below, unless SendMessage or allocation
            // throws.
            IntPtr hdc = e.Graphics.GetHdc();

            // Gets the range of characters in the RichTextBox to render
            FORMATRANGE fmtRange;
            // charFrom and charTo select the slice to render. Callers advance charFrom to the
            // value returned here to continue on the next page.
            fmtRange.chrg.cpMax = charTo;    // Indicate character from to character to 
            fmtRange.chrg.cpMin = charFrom;
            // Measuring and rendering on the same printer DC keeps the line breaks the same as
            // what is actually drawn.
            fmtRange.hdc = hdc;                 // Use the same DC for measuring and rendering
            fmtRange.hdcTarget = hdc;           // Point at printer hDC
            fmtRange.rc = rectToPrint;      // Indicate the area on page to print
            fmtRange.rcPage = rectPage;     // Indicate size of page

            IntPtr res = IntPtr.Zero;
            IntPtr wparam = IntPtr.Zero;
            // A nonzero wParam tells EM_FORMATRANGE to render. Zero would only measure how much
            // text fits.
            wparam = new IntPtr(1);

            // Get the pointer to the FORMATRANGE structure in memory
            IntPtr lparam = IntPtr.Zero;
            // The block is unmanaged and is not freed by the GC, so it must be paired with the
            // FreeCoTaskMem call below.
            lparam = Marshal.AllocCoTaskMem(Marshal.SizeOf(fmtRange));
            // fDeleteOld is false because the freshly allocated block holds no previous structure
            // to release.
            Marshal.StructureToPtr(fmtRange, lparam, false);

            // Send the rendered data for printing 
            res = SendMessage(this.Handle, EM_FORMATRANGE, wparam, lparam);

            //  Free the block of memory allocated
            Marshal.FreeCoTaskMem(lparam);

            //  Release the device context handle obtained by a previous call
            e.Graphics.ReleaseHdc(hdc);

            //  Return last + 1 character printer
            return res.ToInt32();
        }

        // Draws whole lines of the plain text from charFrom while they fit inside the margins, and
        // returns the index of the first character not drawn.
        private int PrintText(int charFrom, int charTo, PrintPageEventArgs e)
        {
            string text = this.Text;
            float y = e.MarginBounds.Top;
            float lineheight = this.Font.GetHeight(e.Graphics);
            int pos = charFrom;
            using (Brush brush = new SolidBrush(this.ForeColor))
            {
                while (pos < charTo && y + lineheight <= e.MarginBounds.Bottom)
                {
                    int end = text.IndexOf('\n', pos);
                    if (end < 0 || end > charTo)
                        end = charTo;
                    e.Graphics.DrawString(text.Substring(pos, end - pos).Replace("\t", "    "), this.Font, brush, e.MarginBounds.Left, y);
                    y += lineheight;
                    pos = end + 1;
                }
            }
            return Math.Min(pos, charTo);
        }
        #endregion

        #region Public Line Number Properties
        // the ForeColor of the LineNumberControl
        public System.Drawing.Color LineNumberColor
        {
            get
            {
                return lineNumberColor;
            }
            set
            {
                lineNumberColor = value;
                // Invalidate leads to WM_PAINT, and the margin is redrawn there only while
                // handlePaint is true.
                this.Invalidate();
            }
        }
        // the BackColor of the LineNumberControl
        public System.Drawing.Color LineNumberBackColor
        {
            get
            {
                return lineNumberBackColor;
            }
            set
            {
                lineNumberBackColor = value;
                this.Invalidate();
            }
        }
        // Very simple list property for bookmarks
        // just holds the line number where the bookmark is
        // bookmarks should be ascending order
        private List<int> breaklines = new List<int>();
        /// <summary>
        /// Entries are one-based line numbers, because DrawLineNumbers tests them against i + 1.
        /// Lookup uses Contains, so duplicates and ordering do not change what is drawn. Changing
        /// the returned list in place does not invalidate; only assigning a new list does.
        /// </summary>
        public List<int> BreakLines
        {
            get
            {
                return breaklines;
            }
            set
            {
                breaklines = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// -1 matches no line, since every line number compared against it is at least 1.
        /// </summary>
        private int currentbreakline = -1;
        public int CurrentBreakLine
        {
            get
            {
                return currentbreakline;
            }
            set
            {
                currentbreakline = value;
                this.Invalidate();
            }
        }

        // set to true to show the line numbers, false to hide them
        public bool ShowLineNumbers
        {
            get
            {
                return picLineNumbers.Visible;
            }
            set
            {
                // When the margin is hidden, the next WM_PAINT moves the formatting rectangle back
                // to a zero left offset.
                picLineNumbers.Visible = value;
                this.Invalidate();
            }
        }

        // HandlePaint property to stop flicker when redrawing
        public bool HandlePaint
        {
            get
            {
                return handlePaint;
            }
            set
            {
                // This setter only sets the flag and does not invalidate, so a redraw waits for
                // the next WM_PAINT.
                handlePaint = value;
            }
        }
        #endregion

        #region Private Helper Properties
        // the LineNumberImage is where the linenumbers are drawn
        private Image LineNumberImage
        {
            get
            {
                // The bitmap is rebuilt whenever the PictureBox has been resized, so drawing
                // always covers the whole margin.
                if ((picLineNumbers.Image == null) || picLineNumbers.Image.Size != picLineNumbers.Size)
                {
                    if (picLineNumbers.Image != null)
                    {
                        // The old image is disposed to release its GDI bitmap before being
                        // replaced.
                        picLineNumbers.Image.Dispose();
                    }
                    picLineNumbers.Image = new Bitmap(picLineNumbers.Width, picLineNumbers.Height);
                }
                return picLineNumbers.Image;
            }
        }

        /// <summary>
        /// Digit widths depend on the font, so the margin is redrawn when the font changes.
        /// </summary>
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                DrawLineNumbers();
            }
        }

        private Point ScrollPosition
        {
            get
            {
                return NativeMethods.GetScrollPos(this);
            }
            set
            {
                NativeMethods.SetScrollPos(this, value);
            }
        }
        #endregion

        #region ProcessCmdKey
        // method to capture keyboard shortcuts
        // Ctrl-C, Ctrl-X and Ctrl-V are swallowed here
        // TabSelection - intercepts Tab and Shift-Tab to add and remove tabs
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // process keyboard shortcuts first
            if (msg.Msg == NativeMethods.WM_KEYDOWN || msg.Msg == NativeMethods.WM_SYSKEYDOWN)
            {
                // Key-up messages never reach the switch.
                switch (keyData)
                {
                    case Keys.Tab | Keys.Shift:
                    case Keys.Tab:
                        // Plain Tab indents and Shift-Tab unindents. A false result from
                        // TabSelection lets the base control handle the key as usual.
                        return TabSelection(!((Control.ModifierKeys & Keys.Shift) == Keys.Shift));
                    case Keys.C | Keys.Control:
                    case Keys.X | Keys.Control:
                    case Keys.V | Keys.Control:
                        // Returning true marks Ctrl-C, Ctrl-X and Ctrl-V as handled, so the base
                        // control never receives them.
                        return true;
                    default:
                        break;
                }
            }
            // let the base control handle all other commands
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region OnPaint
        // listens for WM_PAINT message
        // draws the line numbers after painting if handlePaint is true
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // handle WM_PAINT
            if (m.Msg == NativeMethods.WM_PAINT)
            {
                if (handlePaint)
                {
                    // send the base a paint message
                    ComputeFormattingRectangle();
                    base.WndProc(ref m);
                    // then draw the line numbers in the margin
                    DrawLineNumbers();
                }
                else
                {
                    m.Result = IntPtr.Zero;
                }
                return;
            }
            // let the base control handle the message
            base.WndProc(ref m);
        }
        #endregion

        // conversion factor from hundredths of an inch to twips
        private const double anInch = 14.4;

        #region Private Helper Methods

        // sets the formatting rectangle based on the current setting of ShowLIneNumbers
        private void ComputeFormattingRectangle()
        {
            if (this.ShowLineNumbers)
            {
                using (Graphics g = this.CreateGraphics())
                {
                    // Width fits one more line than exists, plus 12 pixels of padding, with a
                    // floor of 48. If "1000" measures 40 pixels, the margin is 52. If it measures
                    // 30, the margin stays 48.
                    int linenumberswidth = picLineNumbers.Width = (int)Math.Max(48, g.MeasureString((this.Lines.Length + 1).ToString(), this.Font).Width + 12);
                    // The text starts at the margin's width, so the PictureBox docked on the left
                    // does not cover it.
                    SetTextLeft(linenumberswidth);
                }
            }
            else
            {
                SetTextLeft(0);
            }
        }
        // Starts the text at left: by the formatting rectangle, or, as Mono's rich text box takes no
        // EM_SETRECTNP, by the left margin of Mono's text document, which is then laid out again.
        private void SetTextLeft(int left)
        {
            if (Type.GetType("Mono.Runtime") == null)
            {
                NativeMethods.SetFormattingRectangle(this, new Point(left, 0), this.ClientSize);
                return;
            }
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            object document = typeof(TextBoxBase).GetField("document", flags).GetValue(this);
            System.Reflection.FieldInfo margin = document.GetType().GetField("left_margin", flags);
            if ((int)margin.GetValue(document) != left)
            {
                margin.SetValue(document, left);
                typeof(TextBoxBase).GetMethod("CalculateDocument", flags).Invoke(this, null);
                this.Invalidate();
            }
        }
        // draws the line numbers in the line number control
        private void DrawLineNumbers()
        {
            // if the margin control is hidden, no need to draw line numbers
            if (this.ShowLineNumbers)
            {
                // LineNumberImage recreates the bitmap at the current margin size before it is
                // drawn on.
                using (Graphics g = Graphics.FromImage(LineNumberImage))
                {
                    // the width of the control
                    int picLinesWidth = picLineNumbers.Width;

                    // the height of the control
                    int picLinesHeight = picLineNumbers.Height;

                    // Each brush is disposed by its using block once the margin has been drawn.
                    using (Brush regBrush = new SolidBrush(lineNumberColor))
                    {
                        using (Brush redBrush = new SolidBrush(Color.Red))
                        {
                            using (Brush greenBrush = new SolidBrush(Color.Green))
                            {
                                using (Brush whiteBrush = new SolidBrush(Color.White))
                                {
                                    using (Brush backBrush = new SolidBrush(lineNumberBackColor))
                                    {
                                        // use a hatch brush to draw the line across the margin control
                                        using (Brush lineBrush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.NarrowHorizontal, lineNumberColor, lineNumberBackColor))
                                        {
                                            // draw the background of the picturebox
                                            g.FillRectangle(backBrush, new Rectangle(0, 0, picLinesWidth, picLinesHeight));

                                            // draw the hatch line down the side of the margin control, where the line numbers appear
                                            g.FillRectangle(lineBrush, new Rectangle(picLinesWidth - 4, 0, 1, picLinesHeight));

                                            // actually start printing the line numbers
                                            // need to get the first and last displayed characters

                                            // the first visible char index
                                            int fci = GetCharIndexFromPosition(new Point(0, 0));
                                            // the line number of the first visible character
                                            int fline = GetLineFromCharIndex(fci);

                                            // the last visible char index
                                            int lci = GetCharIndexFromPosition(new Point(0, picLinesHeight)) + 1;
                                            // the line number of the last visible character
                                            int lline = GetLineFromCharIndex(lci);

                                            // the point where to begin drawing the linenumber
                                            PointF pnt = new PointF(0, GetPositionFromCharIndex(fci).Y);

                                            // the height of the first displayed line
                                            float sz = (GetPositionFromCharIndex(lci).Y-pnt.Y) / (lline-fline);

                                            // line counter
                                            for (int i = fline; i <= lline; ++i)
                                            {
                                                // Line indexes from GetLineFromCharIndex are
                                                // zero-based, while displayed numbers and BreakLines
                                                // are one-based.
                                                string text = (i + 1).ToString();
                                                // place the line number right aligned in the margin control
                                                float pnt_x = picLinesWidth - g.MeasureString(text, this.Font).Width - 4;
                                                // the color of the line number is based on its bookmark state
                                                if (breaklines.Contains(i + 1))
                                                {
                                                    // A breakpoint line gets a red band across the full
                                                    // margin width, one row high.
                                                    g.FillRectangle(redBrush, 0, pnt.Y, picLinesWidth, sz);

                                                }
                                                if (currentbreakline == i + 1)
                                                {
                                                    // The green fill is inset by one pixel on every
                                                    // side. A line that is both a breakpoint and current
                                                    // therefore keeps a one-pixel red border.
                                                    g.FillRectangle(greenBrush, 1, pnt.Y + 1, picLinesWidth - 2, sz - 2);
                                                }
                                                // Numbers on a red or green band are drawn white to
                                                // stay readable.
                                                if (breaklines.Contains(i + 1) || currentbreakline == i + 1)
                                                {
                                                    g.DrawString(text, this.Font, whiteBrush, pnt_x, pnt.Y);
                                                }
                                                else
                                                {
                                                    g.DrawString(text, this.Font, regBrush, pnt_x, pnt.Y);
                                                }
                                                // Each row advances by the same height sz, averaged
                                                // over the visible lines. For example, if the first
                                                // line is at Y 0, the last at Y 150 and they are 10
                                                // lines apart, each row is 15 pixels.
                                                pnt.Y += sz;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // refresh the picturebox so it paints itself
                picLineNumbers.Refresh();
            }
        }
        // method to tab or untab text in the middle of the text box
        // bool add determines whether to tab (add = true) or untab (add = false)
        private bool TabSelection(bool add)
        {
            // Selection values are read before the text is rebuilt, because replacing Text resets
            // them.
            int selstart = this.SelectionStart;
            int sellength = this.SelectionLength;

            // if we directly double click on a word, selection might pick up the following space
            // then we never see that we selected multiple lines
            // examine the following character
            int adjust = 0;
            // A trailing whitespace character picked up by a double click is dropped from the end.
            // Otherwise the selection could end on the next line and count as multi-line.
            if (selstart + sellength < this.Text.Length && char.IsWhiteSpace(this.Text[selstart + sellength]))
                adjust = 1;

            // Math.Max keeps selend from falling before selstart. With selstart 10, length 0 and
            // adjust 1, selend stays 10 instead of 9.
            int selend = Math.Max(selstart, selstart + sellength - adjust);

            // starting line number
            int sline = GetLineFromCharIndex(selstart);
            // ending line number
            int eline = GetLineFromCharIndex(selend);

            // if they are the same there is nothing to do
            if (sline != eline)
            {
                // whether we last tabbed (1) or untabbed (-1)
                int tabbed = 0;
                // keep track of how many removed
                int removed = 0;
                // this is the stringbuilder that will hold the new text of the control
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // first append all the text before the section we'll be modifying
                sb.Append(this.Text.Substring(0, GetFirstCharIndexFromLine(sline)));

                // modify the selected text
                for (int i = sline; i <= eline; ++i)
                {
                    // if the line is in range of the existing text
                    if (i < Lines.Length)
                    {
                        // if whitespace, don't do anything
                        if (Lines[i].Trim().Length == 0)
                        {
                            // Whitespace-only lines are written back empty, so their spaces or
                            // tabs are dropped in both tab and untab.
                            sb.AppendLine(string.Empty);
                            continue;
                        }
                        // if we're inserting a tab, append it
                        if (add)
                        {
                            // insert the tab at the beginning of the line
                            sb.Append('\t');
                            // append the line
                            sb.AppendLine(Lines[i]);
                            if (tabbed != 0)
                                ++removed;
                            tabbed = 1;
                        }
                        // otherwise if we're removing, remove the tab
                        else if (Lines[i][0] == '\t')
                        {
                            // append the line, with the first charactor removed
                            sb.AppendLine(Lines[i].Substring(1));
                            if (tabbed != 0)
                                --removed;
                            tabbed = -1;
                        }
                        // otherwise keep the line as it is
                        else
                        {
                            // Lines that do not begin with a tab character, including lines
                            // indented with spaces, are left unchanged on untab.
                            sb.AppendLine(Lines[i]);
                        }
                    }
                }
                // now append the last of the string
                if (eline + 1 < Lines.Length)
                    sb.Append(this.Text.Substring(GetFirstCharIndexFromLine(eline + 1)));
                else
                    sb.Length -= Environment.NewLine.Length;
                // disable the painting of the contro
                this.handlePaint = false;

                // Scroll position is saved because assigning Text below moves the view. Restoring
                // it keeps the edited block in place on screen.
                Point pt = this.ScrollPosition;
                this.Text = sb.ToString();
                this.ScrollPosition = pt;
                // next select the new text
                if (sline >= 0 && sline < Lines.Length)
                {
                    // The selection is reset from the start of the first line to the end of the
                    // last edited line, so a repeated Tab acts on the same block.
                    this.SelectionStart = GetFirstCharIndexFromLine(sline);
                    // make sure this is valid
                    if (eline >= 0 && eline < Lines.Length)
                        this.SelectionLength = Math.Max(0, GetFirstCharIndexFromLine(eline) + Lines[eline].Length - this.SelectionStart);
                    // otherwise clear the selection
                    else
                        this.SelectionLength = 0;
                }
                // if not valid, don't select anything
                else
                {
                    // If the first line no longer exists after the rebuild, the caret goes to the
                    // start with nothing selected.
                    this.SelectionStart = 0;
                    this.SelectionLength = 0;
                }
                // enable painting again
                this.handlePaint = true;
                // true tells ProcessCmdKey the key was handled, so no tab character is inserted
                // into the multi-line selection.
                return true;
            }
            // return false if we're not doing anything
            else
            {
                // default implementation of KeyDown should be called when using tab
                // don't want to insert tab anyway, so default event should be called
                return false;
            }
        }
        #endregion

        // required designer variable
        private System.ComponentModel.Container components = null;

        #region Dispose
        // clean up any resource being used
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // picLineNumbers sits in Controls, and the base Dispose disposes child controls along
            // with it.
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.

        private void InitializeComponent()
        {
            this.picLineNumbers = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picLineNumbers)).BeginInit();
            this.SuspendLayout();
            // 
            // picLineNumbers
            // 
            this.picLineNumbers.Dock = DockStyle.Left;
            this.picLineNumbers.Location = new System.Drawing.Point(0, 0);
            this.picLineNumbers.Name = "picLineNumbers";
            this.picLineNumbers.Size = new System.Drawing.Size(100, 50);
            this.picLineNumbers.TabIndex = 0;
            this.picLineNumbers.TabStop = false;
            ((System.ComponentModel.ISupportInitialize)(this.picLineNumbers)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

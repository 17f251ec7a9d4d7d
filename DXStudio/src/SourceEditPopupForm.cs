/*
 * Shows a borderless completion popup for the source editor and inserts the chosen entry into the
 * owner's active editor. The owner feeds it candidates with SetItems and calls SetCurrentWord as
 * the user types. It also calls the Move and Page methods for navigation keys and MovedOwner to
 * keep the popup beside the editor. Return, Tab and Space commit the selection and Escape hides
 * the popup. Each raw item may carry a "//" comment and a "///" help search term, which the
 * selection handler splits off for the help form. UseSel casts Owner to SourceEditForm, so the
 * popup must be owned by one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
    public class SourceEditPopupForm : Form
    {
        /// <summary>
        /// Raw item strings, suffixes included; the list box holds the trimmed copies in the same
        /// order, so an index means the same entry in both.
        /// </summary>
        private List<string> _items;

        private List<string> items
        {
            get
            {
                if (_items == null)
                {
                    _items = new List<string>();
                }
                return _items;
            }
        }

        /// <summary>
        /// Owner location at the last show or move, the baseline MovedOwner measures from.
        /// </summary>
        private Point oldloc;
        /// <summary>
        /// Length of the word typed so far, handed to InsertText along with the chosen entry.
        /// </summary>
        private int trimoff;

        private SourceEditPopupHelpForm seph;

        private IContainer components;
        private ListBox listBoxContext;
        /// <summary>
        /// Started on activation; its first tick hands focus back to the owner.
        /// </summary>
        private Timer timer1;

        public SourceEditPopupForm()
        {
            InitializeComponent();
        }

        public void SetItems(string[] its)
        {
            items.Clear();
            if (its != null)
            {
                foreach (string s in its)
                {
                    items.Add(s);
                }
            }

            // Sorting before RefreshList keeps list box indices aligned with items.
            items.Sort();
            RefreshList();
        }

        public void RefreshList()
        {
            listBoxContext.Items.Clear();
            if (items == null || items.Count == 0)
            {
                return;
            }

            string s2;
            foreach (string s in items)
            {
                s2 = s;
                // Only the text before the first "//" is shown, so "Print//writes text" appears as
                // "Print".
                if (s.IndexOf("//") >= 0)
                {
                    s2 = s.Substring(0, s.IndexOf("//"));
                }
                listBoxContext.Items.Add(s2);
            }
        }

        public void UseSel()
        {
            if (listBoxContext.SelectedIndex >= 0 && Owner != null)
            {
                SourceEditForm ed = (SourceEditForm)Owner;
                // Inserts the displayed, trimmed text, not the raw item.
                ed.ActiveSEW.InsertText(listBoxContext.SelectedItem.ToString(), trimoff);
            }

            // Hides even when nothing was selected or there is no owner.
            this.Hide();
        }

        public void MoveUp()
        {
            if (listBoxContext.SelectedIndex > 0)
            {
                listBoxContext.SelectedIndex--;
            }
        }

        public void MoveDown()
        {
            if (listBoxContext.SelectedIndex < (listBoxContext.Items.Count - 1))
            {
                listBoxContext.SelectedIndex++;
            }
        }

        public void PageUp()
        {
            int i = listBoxContext.SelectedIndex;
            // Page size is the number of visible rows: a height of 192 and an item height of 13
            // give 14, so index 5 becomes -9 and is clamped below.
            i -= listBoxContext.Height / listBoxContext.ItemHeight;
            if (i < 0)
            {
                // Clamps to the first row, or to -1 (no selection) when the list is empty.
                i = listBoxContext.Items.Count > 0 ? 0 : -1;
            }
            listBoxContext.SelectedIndex = i;

        }

        public void PageDown()
        {
            int i = listBoxContext.SelectedIndex;
            i += listBoxContext.Height / listBoxContext.ItemHeight;
            // With 20 items, index 10 plus 14 rows gives 24, clamped to 19; an empty list clamps
            // to -1.
            if (i > (listBoxContext.Items.Count - 1))
            {
                i = listBoxContext.Items.Count - 1;
            }
            listBoxContext.SelectedIndex = i;

        }

        public void MovedOwner()
        {
            if (Owner == null) return;

            Point ownerloc2 = Owner.Location;
            // Owner moving from (100,100) to (130,90) shifts the popup by (30,-10).
            Point diff = new Point(ownerloc2.X - oldloc.X, ownerloc2.Y - oldloc.Y);

            oldloc = ownerloc2;
            this.Location = new Point(this.Location.X + diff.X, this.Location.Y + diff.Y);
        }

        /// <summary>
        /// Selects the first item, in sorted order, whose lowercased text starts with the
        /// lowercased word; the selection is left unchanged when nothing matches.
        /// </summary>
        public void SelectWord(string word)
        {
            bool found = false;
            int n = items.Count;
            word = word.ToLower();

            for (int loop = 0; !found && loop < n; loop++)
            {
                if (items[loop].ToString().ToLower().StartsWith(word))
                {
                    listBoxContext.SelectedIndex = loop;
                    found = true;
                }
            }
        }

        public void SetCurrentWord(string w)
        {
            w = w.ToLower();

            trimoff = w.Length;
            
            // A last character that is not a letter, digit or underscore means the word has ended.
            // The popup then commits if the current selection still starts with the whole
            // lowercased text, otherwise it just hides.
            if (trimoff > 0 && !Char.IsLetterOrDigit(w, trimoff - 1) && w.Substring(trimoff - 1, 1) != "_")
            {
                bool usesel = false;
                if (listBoxContext.SelectedIndex >= 0 && items[listBoxContext.SelectedIndex].ToString().ToLower().StartsWith(w))
                {
                    usesel = true;
                }
                if (usesel)
                {
                    UseSel();
                }
                else
                {
                    this.Hide();
                }
            }
            else
            {
                // Stops at the first item that equals or starts with the word. An exact match with
                // no other item sharing that prefix is inserted at once. With "for" and "foreach",
                // typing "for" only selects "for".
                for (int loop = 0; loop < items.Count; loop++)
                {
                    if (items[loop].ToString().ToLower() == w)
                    {
                        listBoxContext.SelectedIndex = loop;
                        bool hasmore = false;
                        for (int loop2 = 0; loop2 < items.Count; loop2++)
                        {
                            if (loop != loop2)
                            {
                                if (items[loop2].ToString().ToLower().StartsWith(w))
                                {
                                    hasmore = true;
                                }
                            }
                        }

                        if (!hasmore)
                        {
                            UseSel();
                        }
                        break;
                    }
                    else if (items[loop].ToString().ToLower().StartsWith(w))
                    {
                        listBoxContext.SelectedIndex = loop;
                        break;
                    }                    
                }
            }
        }

        /// <summary>
        /// While the popup is visible these keys are consumed so the editor never receives them;
        /// other keys go to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (this.Visible)
            {
                if (keyData == Keys.Return)
                {
                    UseSel();
                    return true;
                }
                else if (keyData == Keys.Tab)
                {
                    UseSel();
                    return true;
                }
                else if (keyData == Keys.Space)
                {
                    UseSel();
                    return true;
                }
                else if (keyData == Keys.Escape)
                {
                    this.Hide();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void SetComment(string s)
        {
            // The help form exists only after Load, so earlier selection changes show nothing.
            if (seph == null) return;

            SetHelpLoc();

            seph.SetInfo(s);
        }

        private void SetHelpLoc()
        {
            if (seph == null) return;

            Point p = this.listBoxContext.PointToScreen(new Point(0, 0));
            // Places the help form 5 pixels past the popup's right edge, level with the list box
            // top.
            p.X += this.Width + 5;
            seph.Location = p;
        }


        private void SourceEditPopup_Load(object sender, EventArgs e)
        {
            seph = new SourceEditPopupHelpForm();
            seph.Owner = this;
            SetHelpLoc();
        }

        private void SourceEditPopup_Activated(object sender, EventArgs e)
        {
            timer1.Enabled = true;
            timer1.Start();
        }

        private void SourceEditPopup_VisibleChanged(object sender, EventArgs e)
        {
            if (Owner == null) return;

            if (this.Visible)
            {
                // Resets the MovedOwner baseline and trimoff, and preselects the first item, each
                // time the popup is shown.
                oldloc = Owner.Location;
                trimoff = 0;
                if (this.listBoxContext.Items.Count > 0)
                {
                    this.listBoxContext.SelectedIndex = 0;
                }
                SetHelpLoc();
                DXStudioRootForm.Instance.helpsearchenable = true;
            }
            else
            {
                // Hiding the popup also hides its help form and turns help search off.
                seph.Hide();
                DXStudioRootForm.Instance.helpsearchenable = false;
            }
        }

        private void listBoxContext_DoubleClick(object sender, EventArgs e)
        {
            UseSel();
        }

        private void listBoxContext_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.listBoxContext.SelectedIndex;
            if (index < 0)
            {
                SetComment("");
                return;
            }
            string wordline = items[index];
            string comment = string.Empty;
            // Text after "///" becomes the help search term and is cut off before "//" is looked
            // for. "Print//writes text///print" sets the search to "print" and the comment to
            // "writes text". Without "///" the previous search term is left as it was.
            if (wordline.IndexOf("///") >= 0)
            {
                string search = wordline.Substring(wordline.IndexOf("///") + 3);
                DXStudioRootForm.Instance.helpsearch = search;

                wordline = wordline.Substring(0, wordline.IndexOf("///"));
            }
            if (wordline.IndexOf("//") >= 0)
            {
                comment = wordline.Substring(wordline.IndexOf("//") + 2);
            }
            SetComment(comment);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopped first so the timer acts only once per activation.
            timer1.Stop();
            Owner.Focus();
        }

        private void SourceEditPopup_LocationChanged(object sender, EventArgs e)
        {
            SetHelpLoc();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list box fills a 152 by 192 borderless, manually placed form. IntegralHeight is off,
        /// so its height stays equal to the form's.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.listBoxContext = new ListBox();
            this.timer1 = new Timer(this.components);
            this.SuspendLayout();
            // 
            // listBoxContext
            // 
            this.listBoxContext.Dock = DockStyle.Fill;
            this.listBoxContext.IntegralHeight = false;
            this.listBoxContext.Location = new Point(0, 0);
            this.listBoxContext.Name = "listBoxContext";
            this.listBoxContext.ScrollAlwaysVisible = true;
            this.listBoxContext.Size = new Size(152, 192);
            this.listBoxContext.TabIndex = 0;
            this.listBoxContext.DoubleClick += new EventHandler(this.listBoxContext_DoubleClick);
            this.listBoxContext.SelectedIndexChanged += new EventHandler(this.listBoxContext_SelectedIndexChanged);
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // SourceEditPopupForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(152, 192);
            this.ControlBox = false;
            this.Controls.Add(this.listBoxContext);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SourceEditPopupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "SourceEditPopup";
            this.Activated += new EventHandler(this.SourceEditPopup_Activated);
            this.VisibleChanged += new EventHandler(this.SourceEditPopup_VisibleChanged);
            this.LocationChanged += new EventHandler(this.SourceEditPopup_LocationChanged);
            this.Load += new EventHandler(this.SourceEditPopup_Load);
            this.ResumeLayout(false);
        }
    }
}

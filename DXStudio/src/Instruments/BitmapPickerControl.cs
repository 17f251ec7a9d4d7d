/*
 * An owner-drawn combo box that lists the ids of objectdef elements found at any depth in the
 * linked scene's memory package. "[none]" can lead the list and "[add...]" can end it. Link stores
 * the scene editor and fills the list through RefreshResources, and the Filter, AllowNone and
 * AllowAdd setters refill it. The systemchanging flag keeps the selection handler and
 * RefreshResources from reacting to changes the control makes itself. Picking "[add...]" or
 * pressing Add Bitmap asks the 2D scene editor's bitmap panel to add a bitmap, refills the list
 * and selects the last object entry. SelBitmapChanged fires on selection changes, and
 * SceneModified fires after the button.
 */
using System;
using System.Xml.XPath;
using System.Windows.Forms;

using DXStudio.Own3D;
using DXStudio;

namespace DXStudio.Instruments
{
    public class BitmapPickerControl : System.Windows.Forms.UserControl
    {
        #region Events
        /// <summary>
        /// Handlers for SelBitmapChanged, raised at the end of the selection handler. Adding and
        /// removing handlers locks on the control.
        /// </summary>
        private System.EventHandler dr;
        [System.ComponentModel.Category("Action")]
        [System.ComponentModel.Description("Fires when the selected Bitmap changes.")]
        public event System.EventHandler SelBitmapChanged
        {
            add
            {
                lock (this)
                {
                    dr += value;
                }
            }
            remove
            {
                lock (this)
                {
                    dr -= value;
                }
            }
        }

        /// <summary>
        /// Handlers for SceneModified, raised only from the Add Bitmap button handler.
        /// </summary>
        private System.EventHandler ds;
        [System.ComponentModel.Category("Action")]
        [System.ComponentModel.Description("Fires when the control has changed the scene's resources.")]
        public event System.EventHandler SceneModified
        {
            add
            {
                lock (this)
                {
                    ds += value;
                }
            }
            remove
            {
                lock (this)
                {
                    ds -= value;
                }
            }
        }
        #endregion
        private bool showbar = true;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Bar bar1;
        private System.Windows.Forms.ComboBox comboBoxBitmap;
        private DevComponents.DotNetBar.ButtonItem buttonItemBitmapAdd;
        private DirectorForm director;
        /// <summary>
        /// Scene editor whose memory package supplies the entries. Until it is set,
        /// RefreshResources returns at once and the list stays empty.
        /// </summary>
        private SceneEditBaseForm se;
        /// <summary>
        /// When true, index 0 holds "[none]", which SelBitmap reports as an empty string.
        /// </summary>
        private bool allownone;
        private bool allowadd = true;
        private BitmapPickerControl.BitmapFilter filter;
        /// <summary>
        /// True while the control rebuilds or restores the list. The selection handler ignores
        /// index changes made then, and RefreshResources does not re-enter.
        /// </summary>
        private bool systemchanging = false;
        /// <summary>
        /// The index chosen before the last change, put back when an add from "[add...]" is
        /// cancelled.
        /// </summary>
        private int lastindex = -1;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.comboBoxBitmap = new System.Windows.Forms.ComboBox();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonItemBitmapAdd = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxBitmap
            // 
            this.comboBoxBitmap.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxBitmap.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxBitmap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBitmap.IntegralHeight = false;
            this.comboBoxBitmap.ItemHeight = 51;
            this.comboBoxBitmap.Location = new System.Drawing.Point(0, 0);
            this.comboBoxBitmap.Name = "comboBoxBitmap";
            this.comboBoxBitmap.Size = new System.Drawing.Size(150, 57);
            this.comboBoxBitmap.TabIndex = 27;
            this.comboBoxBitmap.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxBitmap_DrawItem);
            this.comboBoxBitmap.SelectedIndexChanged += new System.EventHandler(this.comboBoxBitmap_SelectedIndexChanged);
            // 
            // bar1
            // 
            this.bar1.CanCustomize = false;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemBitmapAdd});
            this.bar1.Location = new System.Drawing.Point(0, 57);
            this.bar1.Name = "bar1";
            this.bar1.RoundCorners = false;
            this.bar1.Size = new System.Drawing.Size(150, 33);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabIndex = 29;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // buttonItemBitmapAdd
            // 
            this.buttonItemBitmapAdd.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemBitmapAdd.Image = global::DXStudio.Properties.Resources.add_24;
            this.buttonItemBitmapAdd.ImagePaddingHorizontal = 8;
            this.buttonItemBitmapAdd.Name = "buttonItemBitmapAdd";
            this.buttonItemBitmapAdd.SubItemsExpandWidth = 11;
            this.buttonItemBitmapAdd.Text = "Add Bitmap";
            this.buttonItemBitmapAdd.Click += new System.EventHandler(this.buttonItemResourceAdd_Click);
            // 
            // BitmapPickerControl
            // 
            this.Controls.Add(this.comboBoxBitmap);
            this.Controls.Add(this.bar1);
            this.Name = "BitmapPickerControl";
            this.Size = new System.Drawing.Size(150, 90);
            this.Load += new System.EventHandler(this.BitmapPickerControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);

        }

        #region Public Properties
        public bool ShowBar
        {
            set 
            { 
                showbar = value;
                bar1.Visible = showbar;
            }
            get { return showbar; }
        }
        /// <summary>
        /// The default is All, the enum's first value. Only All lets objectdef ids into the list,
        /// so SingleLevel or MultiLevel leave only the bracketed entries.
        /// </summary>
        public BitmapPickerControl.BitmapFilter Filter
        {
            set { filter = value; RefreshResources(); }
            get { return filter; }
        }

        public string SelBitmap
        {
            // With AllowNone, an empty value selects "[none]". Otherwise every item is compared
            // case-insensitively and the last match wins, e.g. "Tree" selects an item "tree". A
            // value with no match leaves the selection as it was. A real index change fires the
            // selection handler and so SelBitmapChanged.
            set
            {
                if (this.DesignMode) return;

                comboBoxBitmap.BeginUpdate();
                if ((allownone) && (value == string.Empty))
                {
                    if (comboBoxBitmap.Items.Count > 0)
                        comboBoxBitmap.SelectedIndex = 0;
                }
                else
                {
                    for (int c = 0; c < comboBoxBitmap.Items.Count; c++)
                    {
                        // Case insensitive match
                        if (comboBoxBitmap.Items[c].ToString().ToLower() == value.ToLower())
                        {
                            comboBoxBitmap.SelectedIndex = c;
                        }
                    }
                }
                comboBoxBitmap.EndUpdate();
            }
            // Returns "" in design mode, when nothing is selected, or on the "[none]" row.
            // Otherwise it returns the selected id.
            get
            {   
                if (this.DesignMode) return "";

                if (comboBoxBitmap.SelectedItem == null)
                    return "";

                if ((this.allownone) && (comboBoxBitmap.SelectedIndex == 0))
                    return "";

                return comboBoxBitmap.SelectedItem.ToString();
            }
        }
        public bool AllowNone
        {
            set { allownone = value; RefreshResources(); }
            get { return allownone; }
        }
        public bool AllowAdd
        {
            set { allowadd = value; RefreshResources(); }
            get { return allowadd; }
        }
        #endregion

        public BitmapPickerControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only stores the director. The se field stays null, so the RefreshResources call that
        /// follows does nothing.
        /// </summary>
        public void Link(DirectorForm thisdirector)
        {
            director = thisdirector;
            RefreshResources();
        }
        /// <summary>
        /// Takes the director from the scene editor and fills the list from that editor's memory
        /// package.
        /// </summary>
        public void Link(SceneEditBaseForm thisse)
        {
            director = thisse.Director;
            se = thisse;
            RefreshResources();
        }

        public void RefreshResources()
        {
            if (se == null) 
                return;
            
            if (systemchanging)
                return;
            systemchanging = true;

            // The index the previous selection will have in the rebuilt list, or -1 if its id is
            // gone.
            int save = -1;
            string selid = string.Empty;
            if (comboBoxBitmap.SelectedIndex >= 0)
                selid = comboBoxBitmap.SelectedItem.ToString();

            XPathNavigator nav = se.MemPack.Root.CreateNavigator();

            comboBoxBitmap.BeginUpdate();
            comboBoxBitmap.Items.Clear();

            if (allownone)
                comboBoxBitmap.Items.Add("[none]");

            bool stillvalid;
            // descendant:: matches objectdef elements at any depth under the root, in document
            // order.
            XPathNodeIterator it = nav.Select("descendant::objectdef");
            while (it.MoveNext())
            {
                string id = it.Current.GetAttribute("id", "");

                stillvalid = false;
                if (filter == BitmapFilter.All)
                    stillvalid = true;

                // Are still valid? Add it
                if (stillvalid == true)
                {
                    // The save < 0 test keeps the first occurrence of a repeated id. Count already
                    // includes "[none]", e.g. "[none]" then "a" makes a reselected "b" land at
                    // index 2.
                    if ((id == selid) && (save < 0))
                        save = comboBoxBitmap.Items.Count;
                    comboBoxBitmap.Items.Add(id);
                }
            }

            if (allowadd)
                comboBoxBitmap.Items.Add("[add...]");

            // The list is empty only when AllowNone and AllowAdd are both off and no objectdef
            // passes the filter.
            if (comboBoxBitmap.Items.Count == 0)
                comboBoxBitmap.Enabled = false;
            else
                comboBoxBitmap.Enabled = true;

            // If the old id is gone, "[none]" is selected when present. Otherwise no item is
            // selected after the clear. The handler ignores both cases because systemchanging is
            // still set.
            if (save >= 0)
                comboBoxBitmap.SelectedIndex = save;
            else
                if ((allownone) && (comboBoxBitmap.Items.Count > 0))
                    comboBoxBitmap.SelectedIndex = 0;

            // This is the index the handler restores when an add started from "[add...]" is
            // cancelled.
            lastindex = comboBoxBitmap.SelectedIndex;
            comboBoxBitmap.EndUpdate();
            
            systemchanging = false;
        }

        public enum BitmapFilter { All, SingleLevel, MultiLevel };
        
        /// <summary>
        /// Bracketed entries are drawn as plain text. Object rows show the id, the source file
        /// name, the size and, when the memory package entry has one, its thumbnail.
        /// </summary>
        private void comboBoxBitmap_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;

            string id = (string)comboBoxBitmap.Items[e.Index];

            if (id.StartsWith("[") == true)
            {
                UITools.DrawCell(e.Graphics, e.Bounds, e.State, id, "", "", null);
                return;
            }

            // Assumes the scene world is a World2D and that each listed id has a definition there.
            ObjectDef2D od = ((World2D)se.SceneWorld).FindObjectDef(id);
            // Size text, e.g. a 64 by 32 definition gives "64 x 32".
            string d = od.Width + " x " + od.Height;

            MemoryPackEntry mpe = DXStudioRootForm.Instance.FindMemoryPackEntry(se.MemPack, od.FullSrc);
            System.Drawing.Image image = null;
            if ((mpe != null)
            && (mpe.Thumbnail != null))
                image = mpe.Thumbnail;

            UITools.DrawCell(e.Graphics, e.Bounds, e.State, id, Utils.DXPathGetFilename(od.FullSrc), d, image);
        }

        private void comboBoxBitmap_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (systemchanging)
                return;

            // With AllowAdd the last entry is "[add...]". After a successful add, Count-2 selects
            // the last object entry just before it. That assignment fires this handler again, so
            // listeners can be notified twice.
            if ((allowadd) && (comboBoxBitmap.SelectedIndex == (comboBoxBitmap.Items.Count-1)))
            {
                // Requires the scene editor to be a SceneEdit2DForm. A true result means a bitmap
                // was added, so the list is rebuilt before the new selection is made.
                if (((SceneEdit2DForm)se).sceneBitmaps1.BitmapAdd(false) == true)
                {
                    RefreshResources();
                    comboBoxBitmap.SelectedIndex = (comboBoxBitmap.Items.Count - 2);
                }
                else
                {
                    // A cancelled add puts back the previous choice, so "[add...]" is never
                    // reported as a bitmap.
                    systemchanging = true;
                    comboBoxBitmap.SelectedIndex = lastindex;
                    systemchanging = false;
                    return;
                }
            }
            // Reached after a user pick or a successful add. It records the choice for later
            // restores and then notifies listeners.
            lastindex = comboBoxBitmap.SelectedIndex;

            if (dr != null)
                dr(this, e);
        }

        /// <summary>
        /// Refreshes and selects the last object entry whatever BitmapAdd returns. The offset skips
        /// "[add...]", e.g. "[none]", "a", "b", "[add...]" gives 4 - 2 = 2, which is "b". That
        /// index change can raise SelBitmapChanged before SceneModified.
        /// </summary>
        private void buttonItemResourceAdd_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit2DForm)se).sceneBitmaps1.BitmapAdd(false);
            RefreshResources();
            this.comboBoxBitmap.SelectedIndex = comboBoxBitmap.Items.Count - (allowadd ? 2 : 1);
            if (ds != null)
                ds(this, e);
        }
        private void BitmapPickerControl_Load(object sender, System.EventArgs e)
        {
            // Re-applies the ShowBar value once the control has loaded.
            bar1.Visible = ShowBar;
        }
    }
}

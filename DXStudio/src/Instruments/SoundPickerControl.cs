/*
 * Shows a combo box of sounddef ids from the linked scene, optionally only those whose usage is
 * 'positioned'. When allowed, '[none]' is the first item and '[add...]' the last. RefreshResources
 * rebuilds the items and reselects the previous id. The systemchanging flag stops rebuilds and
 * programmatic selection changes from raising SelSoundChanged or starting a nested rebuild.
 * lastindex holds the last settled selection, so an '[add...]' that adds nothing listed can be
 * undone. Link supplies the scene; until it is called, refreshes do nothing.
 */
using System;
using System.Xml.XPath;
using System.Windows.Forms;

namespace DXStudio.Instruments
{
    /// <summary>
    /// Picks one of the scene's sounddef ids. The list holds an optional "[none]" first, the sounds
    /// that pass the filter, then an optional "[add...]" that adds a sound through the scene's
    /// sounds panel.
    /// </summary>
    public class SoundPickerControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Positioned keeps only sounddefs whose usage attribute is 'positioned', compared ignoring
        /// case, while All keeps every one.
        /// </summary>
        public enum SoundFilter { All, Positioned };

        [System.ComponentModel.Category("Action")]
        [System.ComponentModel.Description("Fires when the selected Sound changes.")]
        public event System.EventHandler SelSoundChanged;

        private bool showbar = true;
        private DevComponents.DotNetBar.Bar bar1;
        private System.Windows.Forms.ComboBox comboBoxSound;
        private DevComponents.DotNetBar.ButtonItem buttonItemSoundAdd;
        private SceneEditBaseForm se;
        /// <summary>
        /// allownone and allowadd decide whether index 0 and the last index are placeholders, which
        /// SelSound and the change handler detect by position alone.
        /// </summary>
        private bool allownone;
        private bool allowadd = true;
        private SoundFilter filter;
        /// <summary>
        /// Set during list rebuilds and programmatic selection changes; while it is true, the
        /// change handler ignores events and RefreshResources returns at once.
        /// </summary>
        private bool systemchanging = false;
        /// <summary>
        /// The selection before the latest change, restored when choosing '[add...]' leaves the
        /// list unchanged.
        /// </summary>
        private int lastindex = -1;

        public SoundPickerControl()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.comboBoxSound = new System.Windows.Forms.ComboBox();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonItemSoundAdd = new DevComponents.DotNetBar.ButtonItem();
            this.SuspendLayout();
            this.comboBoxSound.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxSound.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSound.Name = "comboBoxSound";
            this.comboBoxSound.SelectedIndexChanged += new System.EventHandler(this.comboBoxSound_SelectedIndexChanged);
            this.bar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.buttonItemSoundAdd });
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(150, 33);
            this.buttonItemSoundAdd.Name = "buttonItemSoundAdd";
            this.buttonItemSoundAdd.Text = "Add Sound";
            this.buttonItemSoundAdd.Click += new System.EventHandler(this.buttonItemSoundAdd_Click);
            this.Controls.Add(this.comboBoxSound);
            this.Controls.Add(this.bar1);
            this.Name = "SoundPickerControl";
            this.Size = new System.Drawing.Size(150, 57);
            this.ResumeLayout(false);
        }

        public bool ShowBar
        {
            set { showbar = value; bar1.Visible = showbar; }
            get { return showbar; }
        }

        public SoundFilter Filter
        {
            // Each option setter reruns RefreshResources so that the list reflects the new value
            // at once; before Link this does nothing.
            set { filter = value; RefreshResources(); }
            get { return filter; }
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

        /// <summary>
        /// The selected sound id; "" for "[none]" or no selection. Setting an id the list lacks
        /// leaves the selection as it was.
        /// </summary>
        public string SelSound
        {
            set
            {
                // In the designer nothing is selected, and the getter returns empty.
                if (this.DesignMode) return;
                systemchanging = true;
                // An empty value with allownone selects '[none]'. Any other value runs the loop,
                // where the last item whose text equals it ignoring case is selected, so 'Rain'
                // matches 'rain'.
                if (allownone && value == string.Empty)
                {
                    if (comboBoxSound.Items.Count > 0)
                        comboBoxSound.SelectedIndex = 0;
                }
                else
                {
                    for (int c = 0; c < comboBoxSound.Items.Count; c++)
                    {
                        if (comboBoxSound.Items[c].ToString().ToLower() == value.ToLower())
                            comboBoxSound.SelectedIndex = c;
                    }
                }
                // lastindex follows the selection that was set, so a later cancelled add returns
                // here.
                lastindex = comboBoxSound.SelectedIndex;
                systemchanging = false;
            }
            get
            {
                if (this.DesignMode) return "";
                if (comboBoxSound.SelectedItem == null)
                    return "";
                string id = comboBoxSound.SelectedItem.ToString();
                // Placeholder positions read as empty: index 0 when allownone, and the last index
                // when allowadd.
                if ((allownone && comboBoxSound.SelectedIndex == 0) || (allowadd && comboBoxSound.SelectedIndex == comboBoxSound.Items.Count - 1))
                    return "";
                return id;
            }
        }

        public void Link(SceneEditBaseForm thisse)
        {
            se = thisse;
            RefreshResources();
        }

        public void RefreshResources()
        {
            if (se == null || se.MemPack == null)
                return;
            // Prevents a nested rebuild, for example from the selection changes that this method
            // makes below.
            if (systemchanging)
                return;
            systemchanging = true;

            // The current id is read before the items are cleared. It is matched again
            // case-sensitively, unlike in the SelSound setter.
            string selid = SelSound;
            int save = -1;
            comboBoxSound.BeginUpdate();
            comboBoxSound.Items.Clear();
            if (allownone)
                comboBoxSound.Items.Add("[none]");

            XPathNodeIterator it = se.MemPack.Root.CreateNavigator().Select("child::sounddef");
            while (it.MoveNext())
            {
                string id = it.Current.GetAttribute("id", "");
                if (filter == SoundFilter.Positioned && it.Current.GetAttribute("usage", "").ToLower() != "positioned")
                    continue;
                // save becomes the index the id will take, counting the '[none]' item already
                // added; only the first match is used.
                if (id == selid && save < 0)
                    save = comboBoxSound.Items.Count;
                comboBoxSound.Items.Add(id);
            }

            if (allowadd)
                comboBoxSound.Items.Add("[add...]");

            comboBoxSound.Enabled = (comboBoxSound.Items.Count > 0);
            // If the old id is gone, '[none]' is selected when allowed; otherwise the cleared list
            // leaves no selection.
            if (save >= 0)
                comboBoxSound.SelectedIndex = save;
            else if (allownone && comboBoxSound.Items.Count > 0)
                comboBoxSound.SelectedIndex = 0;
            lastindex = comboBoxSound.SelectedIndex;
            comboBoxSound.EndUpdate();

            systemchanging = false;
        }

        /// <summary>
        /// Choosing "[add...]" adds a sound and selects it when it is listed; cancelling the add,
        /// or a new sound that is not listed, puts back the previous selection and reports no change.
        /// </summary>
        private void comboBoxSound_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (systemchanging)
                return;

            if (allowadd && comboBoxSound.SelectedIndex == comboBoxSound.Items.Count - 1)
            {
                // The item count before the add shows whether a new listed sound appeared. last is
                // saved because RefreshResources overwrites lastindex.
                int count = comboBoxSound.Items.Count, last = lastindex;
                if (se != null && se.SceneSounds != null && se.SceneSounds.SoundAdd())
                    RefreshResources();
                // a new sound that the filter leaves out is not listed, as if the add was cancelled
                if (comboBoxSound.Items.Count == count)
                {
                    // Restores the previous selection without re-entering this handler, then
                    // returns without raising SelSoundChanged.
                    systemchanging = true;
                    comboBoxSound.SelectedIndex = lastindex = last;
                    systemchanging = false;
                    return;
                }
                systemchanging = true;
                // The item just before '[add...]' is taken as the new sound and selected, and the
                // handler then goes on to report the change.
                comboBoxSound.SelectedIndex = comboBoxSound.Items.Count - 2;
                systemchanging = false;
            }
            lastindex = comboBoxSound.SelectedIndex;

            if (SelSoundChanged != null)
                SelSoundChanged(this, e);
        }

        private void buttonItemSoundAdd_Click(object sender, System.EventArgs e)
        {
            // Unlike the '[add...]' item, the bar button selects the new entry only when the list
            // grew: the last item, or the one before '[add...]' when allowadd. Setting
            // SelectedIndex runs the change handler, which raises SelSoundChanged.
            int count = comboBoxSound.Items.Count;
            if (se == null || se.SceneSounds == null || !se.SceneSounds.SoundAdd())
                return;
            RefreshResources();
            if (comboBoxSound.Items.Count > count)
                comboBoxSound.SelectedIndex = comboBoxSound.Items.Count - (allowadd ? 2 : 1);
        }
    }
}

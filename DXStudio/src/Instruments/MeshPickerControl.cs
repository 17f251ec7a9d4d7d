/*
 * Lists the mesh object definitions from a linked world's package in an owner-drawn combo box,
 * optionally filtered by type and preceded by a "[none]" row. Nothing is listed until Link
 * supplies the world. After that, RefreshResources rebuilds the items from the package XML
 * whenever the world, Filter or AllowNone changes. Each row is drawn with its source filename,
 * approximate size and thumbnail, all looked up through the world. Selection changes raise
 * SelMeshChanged, and the add button creates a definition through the scene editor, reloads the
 * list, selects the last row and raises SceneModified.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;

namespace DXStudio.Instruments
{
    public partial class MeshPickerControl : UserControl
    {
        /// <summary>
        /// Chooses which objectdef entries RefreshResources lists: all of them, those whose type is
        /// not "multilevel", or only those whose type is "multilevel", compared case-insensitively.
        /// </summary>
        public enum MeshFilter
        {
            All = 0,
            SingleLevel = 1,
            MultiLevel = 2
        }

        private World3D world;
        private bool allownone;
        private MeshFilter filter;

        [Description("Fires when the selected mesh changes."), Category("Action")]
        public event EventHandler SelMeshChanged;

        [Category("Action"), Description("Fires when the control has changed the scene's resources.")]
        public event EventHandler SceneModified;

        public MeshFilter Filter
        {
            get
            {
                return this.filter;
            }
            set
            {
                this.filter = value;
                // Rebuilds the list at once; before Link this returns immediately because world is
                // null.
                RefreshResources();
            }
        }

        /// <summary>
        /// An empty string means no mesh. It is returned in design mode, when nothing is selected,
        /// or when the "[none]" row at index 0 is selected.
        /// </summary>
        public string SelMesh
        {
            get
            {
                if (this.DesignMode)
                {
                    return "";
                }
                if (this.comboBoxMesh.SelectedItem == null)
                {
                    return "";
                }
                if (this.allownone && this.comboBoxMesh.SelectedIndex == 0)
                {
                    return "";
                }
                return this.comboBoxMesh.SelectedItem.ToString();
            }
            set
            {
                if (this.DesignMode)
                {
                    return;
                }
                this.comboBoxMesh.BeginUpdate();
                // With AllowNone on, an empty name selects the "[none]" row instead of searching
                // for a match.
                if (this.allownone && value == string.Empty)
                {
                    if (this.comboBoxMesh.Items.Count > 0)
                    {
                        this.comboBoxMesh.SelectedIndex = 0;
                    }
                }
                else
                {
                    for (int index = 0; index < this.comboBoxMesh.Items.Count; index++)
                    {
                        // Both sides are lower-cased, so "Tree" matches "tree". A name with no
                        // match leaves the selection unchanged, and because the loop does not stop
                        // early, the last of several matching ids wins.
                        if (this.comboBoxMesh.Items[index].ToString().ToLower() == value.ToLower())
                        {
                            this.comboBoxMesh.SelectedIndex = index;
                        }
                    }
                }
                this.comboBoxMesh.EndUpdate();
            }
        }

        public bool AllowNone
        {
            get
            {
                return this.allownone;
            }
            set
            {
                this.allownone = value;
                // Rebuilding adds or removes the leading "[none]" row.
                RefreshResources();
            }
        }

        public MeshPickerControl()
        {
            InitializeComponent();
        }

        public void Link(World3D w)
        {
            this.world = w;
            RefreshResources();
        }

        public void RefreshResources()
        {
            if (this.world == null)
            {
                return;
            }

            XPathNavigator navigator = this.world.pck.Root.CreateNavigator();

            this.comboBoxMesh.BeginUpdate();
            // Clearing drops the current selection; callers that want to keep it must set SelMesh
            // again afterwards.
            this.comboBoxMesh.Items.Clear();
            if (this.allownone)
            {
                this.comboBoxMesh.Items.Add("[none]");
            }

            // Every objectdef element at any depth is a candidate, and its id attribute becomes
            // the row text.
            XPathNodeIterator iterator = navigator.Select("descendant::objectdef");
            while (iterator.MoveNext())
            {
                string id = iterator.Current.GetAttribute("id", "");
                string type = iterator.Current.GetAttribute("type", "");

                bool include = false;
                if (this.filter == MeshFilter.All)
                {
                    include = true;
                }
                else if (this.filter == MeshFilter.SingleLevel)
                {
                    // A type of "" or "static" passes this filter, but "MultiLevel" does not.
                    if (type.ToLower() != "multilevel")
                    {
                        include = true;
                    }
                }
                else if (this.filter == MeshFilter.MultiLevel && type.ToLower() == "multilevel")
                {
                    include = true;
                }

                if (include)
                {
                    this.comboBoxMesh.Items.Add(id);
                }
            }

            // With AllowNone on, the "[none]" row alone keeps the box enabled even when no meshes
            // match.
            if (this.comboBoxMesh.Items.Count == 0)
            {
                this.comboBoxMesh.Enabled = false;
            }
            else
            {
                this.comboBoxMesh.Enabled = true;
            }

            // Only with AllowNone on does a rebuild select a row; otherwise the box is left with
            // nothing selected.
            if (this.allownone && this.comboBoxMesh.Items.Count > 0)
            {
                this.comboBoxMesh.SelectedIndex = 0;
            }
            this.comboBoxMesh.EndUpdate();
        }

        private void comboBoxMesh_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }

            string name = (string)this.comboBoxMesh.Items[e.Index];

            // Rows are looked up by id in the linked world; any result that is not an ObjectDef3D
            // is drawn as having no mesh data.
            ObjectDef3D objectDef = this.world.FindObjectDef(name) as ObjectDef3D;
            if (objectDef == null)
            {
                UITools.DrawCell(e.Graphics, e.Bounds, e.State, name, "No mesh data", "", null);
                return;
            }

            MemoryPackEntry entry = DXStudioRootForm.Instance.FindMemoryPackEntry(this.world.pck, objectDef.FullSrc);
            if (entry == null)
            {
                UITools.DrawCell(e.Graphics, e.Bounds, e.State, name, "Resource not found", "", null);
                return;
            }

            // The size is rounded up by adding one to the integer division: 3000 bytes gives
            // 3000/1024 = 2, shown as "3k", and 0 bytes shows "1k".
            string info = Utils.DXPathGetFilename(objectDef.FullSrc) + ", " + (1 + entry.Data.Length / 1024) + "k";

            Image thumbnail = null;
            if (objectDef.ThumbnailSexy != null)
            {
                thumbnail = objectDef.ThumbnailSexy;
            }

            UITools.DrawCell(e.Graphics, e.Bounds, e.State, name, info, "", thumbnail);
        }

        private void comboBoxMesh_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelMeshChanged != null)
            {
                SelMeshChanged(this, e);
            }
        }

        private void buttonItemResourceAdd_Click(object sender, EventArgs e)
        {
            // A definition is added only when the world has a scene editor, but the reload, the
            // selection and the event below happen either way.
            if (this.world.se != null)
            {
                ((SceneEdit3DForm)this.world.se).sceneMeshes1.ObjectDefAdd();
            }
            RefreshResources();
            // Selects the last row, on the expectation that the new definition comes last in
            // document order.
            this.comboBoxMesh.SelectedIndex = this.comboBoxMesh.Items.Count - 1;

            if (SceneModified != null)
            {
                SceneModified(this, e);
            }
        }
    }
}

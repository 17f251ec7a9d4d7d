/*
 * Lists the module definitions held in a scene's memory pack and lets the user add, edit, rename,
 * remove, reorder, export, copy to the local library and upload them. SetScene must attach the
 * SceneEdit3DForm first: RefreshDefs returns early while no scene is set, and most other methods
 * use it without checking. The list is rebuilt from the moduledef elements of the pack's XML, each
 * wrapped in a ModuleInfo carrying id, source file name, size text and image. Changes are written
 * straight into the XML and the ModuleDef objects, then reported through se.ChangedDoc with a
 * label naming the change. UpdateMenus switches every selection-dependent button and menu item on
 * or off together.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml;
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using DevComponents.DotNetBar;
using DXStudio.Gadgets;

namespace DXStudio.Instruments.Scene {
    /// <summary>
    /// Controls the creation and manipulation of module definitions for a scene
    /// </summary>
    public class SceneModulesControl : UserControl {
        /// <summary>
        /// Scene editor this control works on. It stays null until SetScene is called.
        /// </summary>
        private SceneEdit3DForm se;
        private IContainer components;
        private Gadgets.SuperListBox listBoxDefinitions;
        private DevComponents.DotNetBar.Bar bar1;
        private ButtonItem buttonItemAdd;
        private ButtonItem buttonItemRemove;
        private ButtonItem buttonItemEdit;
        private ContextMenuBar contextMenuBar1;
        private ButtonItem contextMenu1;
        private ButtonItem buttonMenuAdd;
        private ButtonItem buttonMenuEdit;
        private ButtonItem buttonMenuRename;
        private ButtonItem buttonMenuRemove;
        private ButtonItem buttonItemUpload;
        private ButtonItem buttonMenuExport;
        private ButtonItem buttonMenuCopyLocalLibrary;
        private ButtonItem buttonMenuUpload;
        /// <summary>
        /// Default constructor
        /// </summary>
        public SceneModulesControl() {
            InitializeComponent();
        }
        /// <summary>
        /// Attach the control to the scene edit form
        /// </summary>
        /// <param name="thisse"></param>
        public void SetScene(SceneEditBaseForm thisse) {
            // The cast throws if the form is not a SceneEdit3DForm, while null passes through and
            // leaves se null.
            se = (SceneEdit3DForm)thisse;
        }
        /// <summary>
        /// Load the control, the data and display it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SceneControls_Load(object sender, EventArgs e) {
            // RefreshDefs calls UpdateMenus itself, but not when it returns early for a missing
            // scene, so this call still puts the buttons in their no-selection state.
            RefreshDefs();
            UpdateMenus();
        }
        /// <summary>
        /// Refresh the module defs listbox from the data
        /// </summary>
        public void RefreshDefs() {
            if (se == null) {
                return;
            }

            // refresh the list box control
            XPathNavigator xpn = se.MemPack.Root.CreateNavigator();
            listBoxDefinitions.BeginUpdate();
            listBoxDefinitions.Items.Clear();
            // The descendant axis finds moduledef elements at any depth, in document order, so the
            // list order follows the XML order, which listBoxDefinitions_UserArranged writes back
            // after a drag.
            XPathNodeIterator xpni = xpn.Select("descendant::moduledef");
            while (xpni.MoveNext()) {
                string defid = xpni.Current.GetAttribute("id", "");
                ModuleInfo info = new ModuleInfo();
                info.se = se;
                info.id = defid;
                // Generic module icon, kept unless the pack entry supplies its own thumbnail.
                Bitmap bmp = DXStudioRootForm.Instance.bmpmodule;

                // get the file details
                ModuleDef md = se.SceneWorld.FindModuleDef(defid);
                // If the scene world has no ModuleDef with this id, the item is still listed, with
                // the default icon and no source or size text.
                if (md != null) {
                    MemoryPackEntry mpe = DXStudioRootForm.Instance.FindMemoryPackEntry(se.MemPack, md.FullSrc);
                    if (mpe != null) {
                        if (mpe.Thumbnail != null) {
                            bmp = mpe.Thumbnail;
                        }
                        // Integer division truncates, so 2500 bytes gives 2 and shows "2k", and
                        // any file under 1024 bytes shows "0k".
                        info.info = (mpe.DataLength / 1024).ToString() + "k";
                    }
                    // Only the file name part of the full source path is kept, and the export,
                    // copy and upload handlers later use it as the lookup key in the pack.
                    info.src = Utils.DXPathGetFilename(md.FullSrc);
                }
                info.img = bmp;

                listBoxDefinitions.Items.Add(info);
            }
            listBoxDefinitions.EndUpdate();

            UpdateMenus();
        }
        /// <summary>
        /// Add a new control defn to the scene
        /// </summary>
        /// <param name="createinstance">If true then create an instance too</param>
        public bool ControlAdd(bool createinstance) {
            // Returns false when the dialog is cancelled; the add itself is done by DoAdd, and the
            // list is not refreshed here.
            GenericAddForm gaf = new GenericAddForm(se.MemPack, AddMode.AddModule);
            gaf.CreateInstance = createinstance;
            if (gaf.ShowDialog(this) != DialogResult.OK) {
                return false;
            }
            gaf.DoAdd();
            return true;
        }
        /// <summary>
        /// Add a new control based on a filename
        /// </summary>
        /// <param name="createinstance"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        public bool ControlAdd(bool createinstance, String filename) {
            // Skips the dialog and loads the given file directly, so the result is always true.
            GenericAddForm gaf = new GenericAddForm(se.MemPack, AddMode.AddModule);
            gaf.CreateInstance = createinstance;
            gaf.loadfile = true;
            gaf.loadfilename = filename;
            gaf.DoAdd();
            return true;
        }
        /// <summary>
        /// Select in the list, a control, based on its ID
        /// </summary>
        /// <param name="defid"></param>
        public void SelectDef(String defid) {
            // Linear scan with a case-sensitive id match; if no item matches, the current
            // selection is left as it is.
            int cnt = 0;
            foreach (ModuleInfo mi in listBoxDefinitions.Items) {
                if (mi.id == defid) {
                    listBoxDefinitions.SelectedIndex = cnt;
                    break;
                }
                ++cnt;
            }
        }
        /// <summary>
        /// Update the menus for the control def window
        /// </summary>
        public void UpdateMenus() {
            // The Add button and Add menu item are not touched here, so adding stays possible with
            // no selection.
            if (listBoxDefinitions.SelectedItem != null) {
                buttonItemRemove.Enabled = true;
                buttonItemEdit.Enabled = true;
                buttonItemUpload.Enabled = true;
                buttonMenuRename.Enabled = true;
                buttonMenuRemove.Enabled = true;
                buttonMenuEdit.Enabled = true;
                buttonMenuCopyLocalLibrary.Enabled = true;
                buttonMenuExport.Enabled = true;
                buttonMenuUpload.Enabled = true;
            } else {
                buttonItemRemove.Enabled = false;
                buttonItemEdit.Enabled = false;
                buttonItemUpload.Enabled = false;
                buttonMenuRename.Enabled = false;
                buttonMenuRemove.Enabled = false;
                buttonMenuEdit.Enabled = false;
                buttonMenuCopyLocalLibrary.Enabled = false;
                buttonMenuExport.Enabled = false;
                buttonMenuUpload.Enabled = false;
            }
        }
        private void SceneDefs_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            // closed by user - hide it and cancel the close (leaves the window in existence)
            if (!se.IsClosing) {
                se.UpdateMenus();
                Hide();
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Renames the selected definition and repoints every object that uses it, after resolving
        /// name clashes with the user.
        /// </summary>
        private void DoRename() {
            // do we have a selection
            if (listBoxDefinitions.SelectedIndex < 0) {
                return;
            }
            // get the id of the currently selected item
            string defid = ((ModuleInfo)listBoxDefinitions.SelectedItem).id;
            // get the control def
            ModuleDef cd = se.SceneWorld.FindModuleDef(defid);
            if (cd == null) {
                return;
            }
            // present a rename dialog
            RenameForm rf = new RenameForm("Module", defid);
            if (rf.ShowDialog(this) != DialogResult.OK) {
                return;
            }
            // if there's no name change, don't do anything
            if (rf.EntityName == rf.EntityOldName) {
                return;
            }
            string newname = rf.EntityName;
            string newdefid = newname;
            // check for validity
            if (newname.ToLower() == defid.ToLower()) {
                newdefid = newname;
            }
            else {
                // generate a valid name
                Utils.MakeNameUnique(se.MemPack, NameType.ModuleDef, ref newdefid);
            }
            // check for change in name
            if (newdefid != newname) {
                if (Utils.ShowMessageBox("The name '" + newname + "' is already in use or contains invalid characters.  Do you want to set it to '" + newdefid + "' instead?", "Name Duplicate Found", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
                    return;
                }
            }

            // change the name
            XPathNavigator xpn = se.MemPack.Root.CreateNavigator();
            // The first moduledef with the old id gets its id attribute replaced, since
            // SetNamedItem overwrites an attribute of the same name.
            XPathNodeIterator xpni = xpn.Select("descendant::moduledef[attribute::id=\"" + defid + "\"]");
            if (xpni.MoveNext()) {
                XmlNode node = ((IHasXmlNode)xpni.Current).GetNode();
                XmlNode attr = node.OwnerDocument.CreateAttribute("id");
                attr.Value = newdefid;
                node.Attributes.SetNamedItem(attr);
            }
            // now adjust all the module instances
            xpni = xpn.Select("descendant::object[attribute::moduledef=\"" + defid + "\"]");
            while (xpni.MoveNext()) {
                XmlNode node = ((IHasXmlNode)xpni.Current).GetNode();
                XmlRW.SetAString(node, "moduledef", newdefid);
            }

            // Keeps the in-memory ModuleDef in step with the XML before the change is reported.
            cd.Id = newdefid;
            se.ChangedDoc("Rename Module");
        }
        /// <summary>
        /// Process command keys (delete and F2 = rename)
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="thiskey"></param>
        protected override bool ProcessCmdKey(ref Message msg, Keys thiskey) {
            // Delete and F2 act on the selection, and the key is still passed on to the base class
            // rather than consumed.
            if (thiskey == Keys.Delete) {
                ControlRemove();
            }
            if (thiskey == Keys.F2) {
                DoRename();
            }
            return base.ProcessCmdKey(ref msg, thiskey);
        }
        private void barItemAdd_Click(object sender, EventArgs e) {
            ControlAdd(true);
        }
        private void barItemRemove_Click(object sender, EventArgs e) {
            ControlRemove();
        }
        /// <summary>
        /// Remove the currently selected control definition from the scene
        /// </summary>
        public void ControlRemove() {
            // do we have a selection
            if (listBoxDefinitions.SelectedIndex < 0) {
                return;
            }
            string multiple = string.Empty;
            // Builds one confirmation text for the whole selection, e.g. "'door' (door.dxmodule),
            // 'lamp' (lamp.dxmodule)".
            foreach (GeneralInfo info in listBoxDefinitions.SelectedItems) {
                if (multiple.Length > 0) {
                    multiple += ", ";
                }
                multiple += "'" + info.id + "' (" + info.src + ")";
            }
            // confirm the remove
            if (Utils.ShowMessageBox("Are you sure you want to remove " + multiple + "?", "Confirm Module Remove", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
                return;
            }

            bool changed = false;

            // Each selected definition is handled on its own, so declining the in-use prompt skips
            // only that one and the rest are still removed.
            foreach (GeneralInfo info in listBoxDefinitions.SelectedItems) {
                // get the id of the currently selected item
                string defid = info.id;
                // check to see if this control def is used in a scene - if so then warn the user
                int usage = se.SceneWorld.CountModuleUsage(defid);
                if (usage > 0) {
                    if (Utils.ShowMessageBox("The module '" + defid + "' is referred to by " + usage + " object" + (usage != 1 ? "s" : "") + " which will also be deleted.  Are you sure you want to do this?", "Definition In Use", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes) {
                        continue;
                    }
                    // Objects that use the definition are removed before the definition itself.
                    se.SceneWorld.RemoveModuleUsage(defid);
                }

                // remove it from the file
                Cursor.Current = Cursors.WaitCursor;
                XmlNode node = XmlRW.FastGetNode(se.MemPack.Root, "descendant::moduledef[attribute::id=\"" + defid + "\"]");
                if (node != null) {
                    string filename = XmlRW.GetAString(node, "src");
                    // The packed source file is removed only when IsMarkUsed reports it unused,
                    // otherwise it stays in the pack.
                    if (!se.MemPack.IsMarkUsed(filename)) {
                        se.MemPack.Remove(filename);
                    }
                    // remove the node
                    se.MemPack.Root.RemoveChild(node);
                    changed = true;
                }
            }
            // ChangedDoc is raised once for the whole batch, and not at all when nothing was
            // removed.
            if (changed) {
                se.ChangedDoc("Remove Module Definition");
            }
            // The cursor is reset after the loop, including when every item was skipped.
            Cursor.Current = Cursors.Default;
        }
        private void menuItemControlAdd_Click(object sender, EventArgs e) {
            ControlAdd(true);
        }
        private void menuItemControlRename_Click(object sender, EventArgs e) {
            DoRename();
        }
        private void menuItemControlRemove_Click(object sender, EventArgs e) {
            ControlRemove();
        }
        private void listBoxDefinitions_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateMenus();
        }
        private void listBoxDefinitions_DoubleClick(object sender, EventArgs e) {
            EditSel();
        }
        private void buttonItemEdit_Click(object sender, EventArgs e) {
            EditSel();
        }
        /// <summary>
        /// Edit the selected module
        /// </summary>
        public void EditSel() {
            // With no selection the last item is selected; on an empty list Count - 1 is -1, so
            // the next check returns.
            if (listBoxDefinitions.SelectedIndex < 0) {
                listBoxDefinitions.SelectedIndex = listBoxDefinitions.Items.Count - 1;
            }
            if (listBoxDefinitions.SelectedIndex < 0) {
                return;
            }

            // get the id of the currently selected item
            string defid = ((ModuleInfo)listBoxDefinitions.SelectedItem).id;
            // get the control def
            ModuleDef cd = se.SceneWorld.FindModuleDef(defid);
            if (cd == null) {
                return;
            }

            // Hands the module's full source path to the root form's resource editor.
            DXStudioRootForm.Instance.ResourceEditBegin(se.MemPack, cd.FullSrc);
        }
        private void listBoxDefinitions_UserArranged(object sender, EventArgs e) {
            // get the list of ids that need to be rearranged
            List<string> ids = new List<string>();
            // Items are already in the order the user dragged them into, so their ids give the new
            // order.
            foreach (GeneralInfo info in listBoxDefinitions.Items) {
                ids.Add(info.id);
            }
            // re-arrange the items
            Utils.SortItemsByIdList(se.pck.Root, "moduledef", ids);
            // Reported after the moduledef nodes have been reordered to match the list.
            se.ChangedDoc("Organize Modules");
        }
        private void listBoxDefinitions_MenuRequest(object sender, EventArgs e) {
            DXStudioRootForm.Instance.ShowPopup(contextMenu1);
        }
        /// <summary>
        /// Export a module back to a stand-alone module file
        /// </summary>
        private void buttonMenuExport_Click(object sender, EventArgs e) {
            // do we have a selection
            if (listBoxDefinitions.SelectedIndex < 0) {
                return;
            }

            // Writes the selected module's packed file out to a path the user picks.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = "Export Module...";
            sfd.DefaultExt = "dxmodule";
            sfd.Filter = "Module Files (*.dxmodule)|*.dxmodule";

            // The stored file name serves both as the suggested save name and as the key for
            // finding the pack entry.
            string filename = (listBoxDefinitions.SelectedItem as ModuleInfo).src;
            sfd.FileName = filename;
            if (sfd.ShowDialog(this) != DialogResult.OK) {
                return;
            }

            // export it
            MemoryPackEntry mpe = se.SceneWorld.pck.Find(filename);
            // If no pack entry matches, nothing is written and no message is shown.
            if (mpe != null) {
                mpe.MemoryPack.UnpackFile(mpe.Name, sfd.FileName);
            }
        }
        private void buttonMenuCopyLocalLibrary_Click(object sender, EventArgs e) {
            // do we have a selection
            if (listBoxDefinitions.SelectedIndex < 0) {
                return;
            }

            // Copies the module's packed file into the user's library folder under the entry's
            // name.
            string filename = (listBoxDefinitions.SelectedItem as ModuleInfo).src;

            MemoryPackEntry mpe = se.SceneWorld.pck.Find(filename);
            if (mpe == null) { 
                return;
            }

            // Target is the user library folder joined with the entry name, e.g. the library path
            // plus "door.dxmodule".
            string libfilename = System.IO.Path.Combine(DXStudioRootForm.PathToUserDXLibrary, mpe.Name);
            // check to see if the file already exists
            if (System.IO.File.Exists(libfilename)) {
                // check to see if we can overwrite it
                if (Utils.ShowMessageBox("File '" + mpe.Name + "' already exists in the library.  Do you want to overwrite it?", "Confirm Overwrite", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
                    return;
                }
            }

            // export it
            mpe.MemoryPack.UnpackFile(mpe.Name, libfilename);
            // tell the user its arrived
            Utils.ShowMessageBox("File '" + mpe.Name + "' copied to the library.", "Library Updated", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private void buttonMenuUpload_Click(object sender, EventArgs e) {
            // do we have a selection
            if (listBoxDefinitions.SelectedIndex < 0) {
                return;
            }

            // The upload works from a temporary file unpacked from the pack.
            string filename = (listBoxDefinitions.SelectedItem as ModuleInfo).src;

            MemoryPackEntry mpe = se.SceneWorld.pck.Find(filename);
            if (mpe == null) {
                return;
            }

            // Temporary copy keeps the entry name so the uploaded file carries the module's own
            // name.
            string tmppath = Path.Combine(Path.GetTempPath(), mpe.Name);
            // export it
            mpe.MemoryPack.UnpackFile(mpe.Name, tmppath);
            // Upload runs before the temporary copy is deleted.
            Utils.UploadToLibrary(tmppath);

            // A failed delete is ignored, so a leftover temporary file does not raise an error
            // after the upload.
            try {
                File.Delete(tmppath);
            }
            catch { }

        }
        /// <summary>
        /// Designer support
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Frees the designer's component container only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer support
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SceneModulesControl));
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonItemAdd = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemEdit = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRemove = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemUpload = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.contextMenu1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonMenuAdd = new DevComponents.DotNetBar.ButtonItem();
            this.buttonMenuEdit = new DevComponents.DotNetBar.ButtonItem();
            this.buttonMenuRename = new DevComponents.DotNetBar.ButtonItem();
            this.buttonMenuExport = new DevComponents.DotNetBar.ButtonItem();
            this.buttonMenuCopyLocalLibrary = new DevComponents.DotNetBar.ButtonItem();
            this.buttonMenuUpload = new DevComponents.DotNetBar.ButtonItem();
            this.buttonMenuRemove = new DevComponents.DotNetBar.ButtonItem();
            this.listBoxDefinitions = new DXStudio.Gadgets.SuperListBox();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // bar1
            // 
            this.bar1.CanCustomize = false;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemAdd,
            this.buttonItemEdit,
            this.buttonItemRemove,
            this.buttonItemUpload});
            this.bar1.Location = new System.Drawing.Point(0, 237);
            this.bar1.Name = "bar1";
            this.bar1.RoundCorners = false;
            this.bar1.Size = new System.Drawing.Size(155, 33);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabIndex = 43;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // buttonItemAdd
            // 
            this.buttonItemAdd.Image = global::DXStudio.Properties.Resources.add_24;
            this.buttonItemAdd.Name = "buttonItemAdd";
            this.buttonItemAdd.Text = "Add Control";
            this.buttonItemAdd.Click += new System.EventHandler(this.barItemAdd_Click);
            // 
            // buttonItemEdit
            // 
            this.buttonItemEdit.Image = global::DXStudio.Properties.Resources.hand_24;
            this.buttonItemEdit.Name = "buttonItemEdit";
            this.buttonItemEdit.Text = "Edit";
            this.buttonItemEdit.Click += new System.EventHandler(this.buttonItemEdit_Click);
            // 
            // buttonItemRemove
            // 
            this.buttonItemRemove.Image = global::DXStudio.Properties.Resources.close2_24;
            this.buttonItemRemove.Name = "buttonItemRemove";
            this.buttonItemRemove.Text = "Remove Control";
            this.buttonItemRemove.Click += new System.EventHandler(this.barItemRemove_Click);
            // 
            // buttonItemUpload
            // 
            this.buttonItemUpload.Image = global::DXStudio.Properties.Resources.upload_24;
            this.buttonItemUpload.Name = "buttonItemUpload";
            this.buttonItemUpload.Tooltip = "Upload to online library";
            this.buttonItemUpload.Click += new System.EventHandler(this.buttonMenuUpload_Click);
            // 
            // contextMenuBar1
            // 
            this.contextMenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.contextMenu1});
            this.contextMenuBar1.Location = new System.Drawing.Point(0, 0);
            this.contextMenuBar1.Name = "contextMenuBar1";
            this.contextMenuBar1.Size = new System.Drawing.Size(152, 25);
            this.contextMenuBar1.Stretch = true;
            this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.contextMenuBar1.TabIndex = 44;
            this.contextMenuBar1.TabStop = false;
            this.contextMenuBar1.Text = "contextMenuBar1";
            // 
            // contextMenu1
            // 
            this.contextMenu1.AutoExpandOnClick = true;
            this.contextMenu1.Name = "contextMenu1";
            this.contextMenu1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonMenuAdd,
            this.buttonMenuEdit,
            this.buttonMenuRename,
            this.buttonMenuExport,
            this.buttonMenuCopyLocalLibrary,
            this.buttonMenuUpload,
            this.buttonMenuRemove});
            this.contextMenu1.Text = "contextMenu1";
            // 
            // buttonMenuAdd
            // 
            this.buttonMenuAdd.Image = global::DXStudio.Properties.Resources.add_24;
            this.buttonMenuAdd.Name = "buttonMenuAdd";
            this.buttonMenuAdd.Text = "Add Module...";
            this.buttonMenuAdd.Click += new System.EventHandler(this.barItemAdd_Click);
            // 
            // buttonMenuEdit
            // 
            this.buttonMenuEdit.Image = global::DXStudio.Properties.Resources.hand_24;
            this.buttonMenuEdit.Name = "buttonMenuEdit";
            this.buttonMenuEdit.Text = "Edit";
            this.buttonMenuEdit.Click += new System.EventHandler(this.buttonItemEdit_Click);
            // 
            // buttonMenuRename
            // 
            this.buttonMenuRename.BeginGroup = true;
            this.buttonMenuRename.Name = "buttonMenuRename";
            this.buttonMenuRename.Text = "Rename...";
            this.buttonMenuRename.Click += new System.EventHandler(this.menuItemControlRename_Click);
            // 
            // buttonMenuExport
            // 
            this.buttonMenuExport.BeginGroup = true;
            this.buttonMenuExport.Name = "buttonMenuExport";
            this.buttonMenuExport.Text = "Export...";
            this.buttonMenuExport.Click += new System.EventHandler(this.buttonMenuExport_Click);
            // 
            // buttonMenuCopyLocalLibrary
            // 
            this.buttonMenuCopyLocalLibrary.Name = "buttonMenuCopyLocalLibrary";
            this.buttonMenuCopyLocalLibrary.Text = "Copy To Local Library";
            this.buttonMenuCopyLocalLibrary.Click += new System.EventHandler(this.buttonMenuCopyLocalLibrary_Click);
            // 
            // buttonMenuUpload
            // 
            this.buttonMenuUpload.Image = global::DXStudio.Properties.Resources.upload_24;
            this.buttonMenuUpload.Name = "buttonMenuUpload";
            this.buttonMenuUpload.Text = "Upload To Online Library...";
            this.buttonMenuUpload.Click += new System.EventHandler(this.buttonMenuUpload_Click);
            // 
            // buttonMenuRemove
            // 
            this.buttonMenuRemove.BeginGroup = true;
            this.buttonMenuRemove.Image = global::DXStudio.Properties.Resources.close2_24;
            this.buttonMenuRemove.Name = "buttonMenuRemove";
            this.buttonMenuRemove.Text = "Remove";
            this.buttonMenuRemove.Click += new System.EventHandler(this.barItemRemove_Click);
            // 
            // listBoxDefinitions
            // 
            this.listBoxDefinitions.AllowDrop = true;
            this.listBoxDefinitions.Cursor = System.Windows.Forms.Cursors.Default;
            this.listBoxDefinitions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxDefinitions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxDefinitions.EmptyInfoText = "No Modules Defined\nPlease click the \'Add Module\' button.";
            this.listBoxDefinitions.IntegralHeight = false;
            this.listBoxDefinitions.ItemHeight = 51;
            this.listBoxDefinitions.Items = ((System.Collections.ArrayList)(resources.GetObject("listBoxDefinitions.Items")));
            this.listBoxDefinitions.Location = new System.Drawing.Point(0, 0);
            this.listBoxDefinitions.Name = "listBoxDefinitions";
            this.listBoxDefinitions.RebuildOnResize = false;
            this.listBoxDefinitions.SelectedIndex = -1;
            this.listBoxDefinitions.SelectedItem = null;
            this.listBoxDefinitions.SelectedItems = ((System.Collections.Generic.List<object>)(resources.GetObject("listBoxDefinitions.SelectedItems")));
            this.listBoxDefinitions.Size = new System.Drawing.Size(155, 237);
            this.listBoxDefinitions.TabIndex = 41;
            this.listBoxDefinitions.DoubleClick += new System.EventHandler(this.listBoxDefinitions_DoubleClick);
            this.listBoxDefinitions.MenuRequest += new System.EventHandler(this.listBoxDefinitions_MenuRequest);
            this.listBoxDefinitions.UserArranged += new System.EventHandler(this.listBoxDefinitions_UserArranged);
            this.listBoxDefinitions.SelectedIndexChanged += new System.EventHandler(this.listBoxDefinitions_SelectedIndexChanged);
            // 
            // SceneModulesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.contextMenuBar1);
            this.Controls.Add(this.listBoxDefinitions);
            this.Controls.Add(this.bar1);
            this.Name = "SceneModulesControl";
            this.Size = new System.Drawing.Size(155, 270);
            this.Load += new System.EventHandler(this.SceneControls_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

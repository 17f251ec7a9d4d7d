/*
 * Lists every controldef element under the scene pack's root as a thumbnail cell and runs actions
 * on them: adding through GenericAddForm, renaming, reordering by drag, removing, opening for
 * editing, exporting to a file, copying to the user library and uploading. SetScene must supply
 * the scene editor first; it gives the pack XML, the world's ControlDef objects and ChangedDoc,
 * which rename, remove and reorder call after altering the XML. RefreshDefs rebuilds the list and
 * then UpdateMenus enables the selection-dependent items. The toolbar and context menu share the
 * same handlers. The selection-based actions resolve the chosen ControlInfo back to its definition
 * by id or to its pack entry by source file name.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using DXStudio.Gadgets;

namespace DXStudio.Instruments.Scene
{
	/// <summary>
	/// Panel listing the control definitions of the scene set by SetScene, with add, edit, rename,
	/// reorder, remove and export actions.
	/// </summary>
	public class SceneControlsControl : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// The scene editor supplied by SetScene, which gives the pack XML (MemPack.Root), the
        /// world of ControlDef objects and ChangedDoc. Only RefreshDefs checks it for null.
        /// </summary>
        private SceneEditBaseForm se;
		private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem buttonItemAdd;
        private DevComponents.DotNetBar.ButtonItem buttonItemRemove;
        private DevComponents.DotNetBar.ButtonItem buttonItemEdit;
        private SuperListBox listBoxDefinitions;
        private DevComponents.DotNetBar.ButtonItem buttonItemUpload;
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        private DevComponents.DotNetBar.ButtonItem contextMenu1;
        private DevComponents.DotNetBar.ButtonItem buttonMenuAdd;
        private DevComponents.DotNetBar.ButtonItem buttonMenuEdit;
        private DevComponents.DotNetBar.ButtonItem buttonMenuRename;
        private DevComponents.DotNetBar.ButtonItem buttonMenuExport;
        private DevComponents.DotNetBar.ButtonItem buttonMenuCopyLocalLibrary;
        private DevComponents.DotNetBar.ButtonItem buttonMenuUpload;
        private DevComponents.DotNetBar.ButtonItem buttonMenuRemove;

		public SceneControlsControl()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Only stores the editor. The list is filled on Load, so a scene set after the panel has
        /// loaded shows nothing until RefreshDefs is called.
        /// </summary>
        public void SetScene(SceneEditBaseForm thisse)
        {
            se = thisse;
        }

        /// <summary>
        /// Fills the list once, when the panel first loads; later changes need an explicit
        /// RefreshDefs.
        /// </summary>
        private void SceneControls_Load(object sender, System.EventArgs e)
        {
            RefreshDefs();
            UpdateMenus();
        }

        /// <summary>
        /// Rebuilds the list from the pack XML, with one ControlInfo per controldef element.
        /// </summary>
        public void RefreshDefs()
        {
            // Does nothing until SetScene has supplied a scene.
            if (se == null)
                return;

            XPathNavigator nav = se.MemPack.Root.CreateNavigator();
            listBoxDefinitions.BeginUpdate();
            listBoxDefinitions.Items.Clear();
            // Definitions are listed in document order, wherever they sit under the root.
            XPathNodeIterator iter = nav.Select("descendant::controldef");
            while (iter.MoveNext())
            {
                string thisdefid = iter.Current.GetAttribute("id", "");
                // Each list item carries the editor, the definition id, a thumbnail and, when the
                // definition resolves, its source file name and a size label.
                ControlInfo info = new ControlInfo();
                info.se = se;
                info.id = thisdefid;
                // The generic control bitmap is used when the definition or its pack entry is
                // missing or has no thumbnail.
                Bitmap bmp = DXStudioRootForm.Instance.bmpcontrol;
                // The world's ControlDef gives the full source path used to find the pack entry
                // for the thumbnail and size.
                ControlDef cd = se.SceneWorld.FindControlDef(thisdefid);
                if (cd != null)
                {
                    MemoryPackEntry mpe = DXStudioRootForm.Instance.FindMemoryPackEntry(cd.FullSrc);
                    if (mpe != null)
                    {
                        if(mpe.Thumbnail != null)
                            bmp = mpe.Thumbnail;
                        // Integer division in kilobytes, e.g. 1536 bytes shows as "1k" and
                        // anything under 1024 bytes as "0k".
                        info.info = (mpe.DataLength / 1024).ToString() + "k";
                    }
                    // src is the file-name part of the definition's full source path. It stays
                    // unset when the world has no definition for the id, and the export, copy and
                    // upload actions look up the pack entry by it.
                    info.src = Utils.DXPathGetFilename(cd.FullSrc);
                }
                info.img = bmp;
                listBoxDefinitions.Items.Add(info);
            }
            listBoxDefinitions.EndUpdate();
            // Clearing the items drops the selection, so the selection-dependent items are updated
            // again.
            UpdateMenus();
        }

        /// <summary>
        /// Shows the add dialog and passes createinstance on as the form's CreateInstance. The list
        /// is not refreshed here.
        /// </summary>
        public bool ControlAdd(bool createinstance)
        {
            using (GenericAddForm frm = new GenericAddForm(se.MemPack, AddMode.AddControl))
            {
                frm.CreateInstance = createinstance;
                // A cancelled dialog adds nothing and returns false.
                if (frm.ShowDialog(this) != DialogResult.OK)
                    return false;
                frm.DoAdd();
                return true;
            }
        }

        /// <summary>
        /// Adds straight from the given file without showing the dialog, and always reports
        /// success.
        /// </summary>
        public bool ControlAdd(bool createinstance, string filename)
        {
            // The form is given the file through loadfile and loadfilename before DoAdd runs.
            GenericAddForm frm = new GenericAddForm(se.MemPack, AddMode.AddControl);
            frm.CreateInstance = createinstance;
            frm.loadfile = true;
            frm.loadfilename = filename;
            frm.DoAdd();
            return true;
        }

        /// <summary>
        /// Selects the first item whose id matches, counting positions by hand because the items
        /// are walked with foreach. An id not in the list leaves the selection as it was.
        /// </summary>
        public void SelectDef(string defid)
        {
            int idx = 0;
            foreach (ControlInfo gi in listBoxDefinitions.Items)
            {
                if (gi.id == defid)
                {
                    listBoxDefinitions.SelectedIndex = idx;
                    break;
                }
                idx++;
            }
        }

        /// <summary>
        /// Only selection-dependent items change here; Add stays enabled at all times.
        /// </summary>
        public void UpdateMenus()
        {
            // The nine items below are switched together, so the toolbar and context menu always
            // agree.
            if (listBoxDefinitions.SelectedItem != null)
            {
                buttonItemRemove.Enabled = true;
                buttonItemEdit.Enabled = true;
                buttonItemUpload.Enabled = true;
                buttonMenuRename.Enabled = true;
                buttonMenuRemove.Enabled = true;
                buttonMenuEdit.Enabled = true;
                buttonMenuCopyLocalLibrary.Enabled = true;
                buttonMenuExport.Enabled = true;
                buttonMenuUpload.Enabled = true;
            }
            else
            {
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

		private void SceneDefs_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Unless the scene itself is closing, the panel is hidden instead of closed so it can
			// be shown again.
			if(!se.IsClosing)
			{
				((SceneEditBaseForm)se).UpdateMenus();
				this.Hide();
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Draws from the world's live definition rather than the stored ControlInfo, so the cell
		/// shows the current source name and thumbnail. An item whose definition is gone is not
		/// drawn.
		/// </summary>
		private void listBoxDefinitions_DrawItem(object sender, SuperDrawItemEventArgs e)
		{
            // The list can ask to draw with index -1, for example when it holds no items.
            if (e.Index < 0)
                return;
			string defid = ((ControlInfo)listBoxDefinitions.Items[e.Index]).id;
			ControlDef cd = se.SceneWorld.FindControlDef(defid);
			if (cd == null)
				return;
			MemoryPackEntry mpe = DXStudioRootForm.Instance.FindMemoryPackEntry(cd.FullSrc);
			// Unlike RefreshDefs, this substitutes no generic bitmap; the image stays null when
			// the entry or its thumbnail is missing.
			Image img = null;
			if (mpe != null)
			{
				if (mpe.Thumbnail != null)
					img = mpe.Thumbnail;
			}
			// The cell gets an empty third text rather than the size label stored in the item.
			UITools.DrawCell(e.Graphics, e.Bounds, e.State, defid, Utils.DXPathGetFilename(cd.FullSrc), "", img);
		}

        /// <summary>
        /// Renames the selected definition's id in the pack XML, in every object that refers to it
        /// and in the world's ControlDef.
        /// </summary>
        private void DoRename()
        {
            if (listBoxDefinitions.SelectedIndex < 0)
                return;
            string origname = ((ControlInfo)listBoxDefinitions.SelectedItem).id;
            // A list item whose definition the world no longer knows is left alone.
            ControlDef cd = se.SceneWorld.FindControlDef(origname);
            if (cd == null)
                return;

            RenameForm rf = new RenameForm("Control", origname);
            if (rf.ShowDialog(this) != DialogResult.OK)
                return;
            // An unchanged name leaves the document as it is.
            if (rf.EntityName == rf.EntityOldName)
                return;

            string name = rf.EntityName;
            string namecand = name;
            // A rename that only changes letter case keeps the typed name and skips
            // MakeNameUnique, so the duplicate prompt below never appears for it.
            if (name.ToLower() == origname.ToLower())
                namecand = name;
            else
                Utils.MakeNameUnique(se.MemPack, NameType.ControlDef, ref namecand);

            // MakeNameUnique may have altered the candidate; the user must accept the altered name
            // or the rename is abandoned.
            if (namecand != name)
            {
                if (Utils.ShowMessageBox("The name '" + name + "' is already in use or contains invalid "
                    + "characters.  Do you want to set it to '" + namecand + "' instead?", "Name Duplicate Found",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
            }

            XPathNavigator nav = se.MemPack.Root.CreateNavigator();
            // Only the first controldef with the old id is renamed; SetNamedItem replaces its
            // existing id attribute.
            XPathNodeIterator iter = nav.Select("descendant::controldef[attribute::id=\"" + origname + "\"]");
            if (iter.MoveNext())
            {
                // The navigator was made from an XmlNode, so its positions can be turned back into
                // XmlNodes through IHasXmlNode for editing.
                XmlNode node = ((IHasXmlNode)iter.Current).GetNode();
                XmlNode newnode = node.OwnerDocument.CreateAttribute("id");
                newnode.Value = namecand;
                node.Attributes.SetNamedItem(newnode);
            }
            // Every object that refers to the old id is rewritten as well, so objects keep
            // pointing at the renamed definition.
            iter = nav.Select("descendant::object[attribute::controldef=\"" + origname + "\"]");
            while (iter.MoveNext())
            {
                XmlNode node = ((IHasXmlNode)iter.Current).GetNode();
                XmlRW.SetAString(node, "controldef", namecand);
            }
            // The in-memory definition is updated after the XML so both hold the same id before
            // the change is recorded.
            cd.Id = namecand;
            se.ChangedDoc("Rename Control");
            return;
        }

        /// <summary>
        /// Delete removes and F2 renames the selected definitions whenever this panel processes the
        /// key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys thiskey)
        {
            if (thiskey == Keys.Delete)
                ControlRemove();
            if (thiskey == Keys.F2)
                DoRename();
            // Handled keys are still passed on to the base class.
            return base.ProcessCmdKey(ref msg, thiskey);
        }

        private void barItemAdd_Click(object sender, System.EventArgs e)
        {
            ControlAdd(true);
        }

        private void barItemRemove_Click(object sender, System.EventArgs e)
        {
            ControlRemove();
        }

        /// <summary>
        /// Removes every selected definition after one confirmation, along with the objects that
        /// use it and, when unused, its source file in the pack.
        /// </summary>
        public void ControlRemove()
        {
            if (listBoxDefinitions.SelectedIndex < 0)
                return;
            // All selected definitions are named in one confirmation, e.g. "'a' (a.dxcontrol), 'b'
            // (b.dxcontrol)".
            string names = string.Empty;
            foreach (GeneralInfo gi in listBoxDefinitions.SelectedItems)
            {
                if (names.Length > 0)
                    names += ", ";
                names += "'" + gi.id + "' (" + gi.src + ")";
            }
            if (Utils.ShowMessageBox("Are you sure you want to remove " + names + "?", "Confirm Control Remove",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            bool didanydelete = false;
            foreach (GeneralInfo gi in listBoxDefinitions.SelectedItems)
            {
                string defid = gi.id;

                // Objects using the definition are removed before the definition node itself.
                // Declining here stops at once, leaving the remaining selected definitions
                // untouched.
                int usecount = se.SceneWorld.CountControlUsage(defid);
                // The usage count comes from the world, so a definition with no placed objects
                // skips this second prompt. With 3 users the message reads "3 objects", and with 1
                // it reads "1 object".
                if (usecount > 0)
                {
                    if (Utils.ShowMessageBox("The control '" + defid + "' is referred to by " + usecount + " object" + (usecount != 1 ? "s" : "") + " which will also be deleted.  Are you sure you want to do this?", "Definition In Use",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                        break;
                    se.SceneWorld.RemoveControlUsage(defid);
                }

                // The id is looked up again in the XML; a definition already missing there is
                // skipped and does not count as a deletion.
                XmlNode controlnode = XmlRW.FastGetNode(se.MemPack.Root, "descendant::controldef[" + "attribute::id=\"" + defid + "\"]");
                if (controlnode != null)
                {
                    string controlsrc = XmlRW.GetAString(controlnode, "src");
                    // The source entry is dropped from the pack only when IsMarkUsed reports it
                    // unused, so a file still in use elsewhere stays.
                    if (!se.MemPack.IsMarkUsed(controlsrc))
                        se.MemPack.Remove(controlsrc);
                    controlnode.ParentNode.RemoveChild(controlnode);
                    didanydelete = true;
                }
            }
            // The document is marked changed once for the whole batch, and only if at least one
            // definition node was removed.
            if (didanydelete)
                se.ChangedDoc("Remove Control Definition");
        }

        private void menuItemControlAdd_Click(object sender, System.EventArgs e)
        {
            ControlAdd(true);
        }

        private void menuItemControlRename_Click(object sender, System.EventArgs e)
        {
            DoRename();
        }

        private void menuItemControlRemove_Click(object sender, System.EventArgs e)
        {
            ControlRemove();
        }

        private void listBoxDefinitions_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateMenus();
        }

        private void listBoxDefinitions_DoubleClick(object sender, System.EventArgs e)
        {
            EditSel();
        }

        private void buttonItemEdit_Click(object sender, System.EventArgs e)
        {
            EditSel();
        }

        /// <summary>
        /// Double-clicking the list and both Edit items all come here.
        /// </summary>
        public void EditSel()
        {
            // With nothing selected, the last item is edited; on an empty list the index stays -1
            // and the method returns.
            if (listBoxDefinitions.SelectedIndex < 0)
                listBoxDefinitions.SelectedIndex = listBoxDefinitions.Items.Count - 1;
            if (listBoxDefinitions.SelectedIndex < 0)
                return;
            string defid = ((ControlInfo)listBoxDefinitions.SelectedItem).id;
            ControlDef cd = se.SceneWorld.FindControlDef(defid);
			if (cd == null)
				return;
            DXStudioRootForm.Instance.ResourceEditBegin(se.MemPack, cd.FullSrc);
        }

        private void listBoxDefinitions_UserArranged(object sender, System.EventArgs e)
        {
            // Ids are collected in the order now shown after the user's drag, then passed to
            // SortItemsByIdList so the controldef nodes follow that order.
            List<string> oldorder = new List<string>();
            foreach (GeneralInfo gi in listBoxDefinitions.Items)
            {
                oldorder.Add(gi.id);
            }
            Utils.SortItemsByIdList(se.pck.Root, "controldef", oldorder);
            se.ChangedDoc("Organize Controls");
        }

        private void listBoxDefinitions_MenuRequest(object sender, EventArgs e)
        {
            DXStudioRootForm.Instance.ShowPopup(contextMenu1);
        }

        private void buttonMenuExport_Click(object sender, EventArgs e)
        {
            if (listBoxDefinitions.SelectedIndex < 0)
                return;

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Title = "Export Control...";
            dialog.DefaultExt = "dxcontrol";
            dialog.Filter = "Control Files (*.dxcontrol)|*.dxcontrol";
            // The dialog suggests the file name shown in the list, which is also the key used to
            // find the pack entry.
            string exportname = (listBoxDefinitions.SelectedItem as ControlInfo).src;
            dialog.FileName = exportname;
            if (dialog.ShowDialog(this) != DialogResult.OK)
                return;
            // The entry is looked up by the file name shown in the list; if none is found, nothing
            // is written and no message appears.
            MemoryPackEntry mpe = se.SceneWorld.pck.Find(exportname);
            if (mpe != null)
            {
                // The entry is unpacked through its own MemoryPack straight to the chosen path.
                mpe.MemoryPack.UnpackFile(mpe.Name, dialog.FileName);
            }
        }

        private void buttonMenuCopyLocalLibrary_Click(object sender, System.EventArgs e)
        {
            if (listBoxDefinitions.SelectedIndex < 0)
                return;

            string exportname = (listBoxDefinitions.SelectedItem as ControlInfo).src;
            // When the list's file name has no entry in the world's pack, nothing happens and no
            // message is shown.
            MemoryPackEntry mpe = se.SceneWorld.pck.Find(exportname);
            if (mpe == null)
                return;
            // The library copy keeps the entry's name inside the folder given by
            // PathToUserDXLibrary.
            string savename = Path.Combine(DXStudioRootForm.PathToUserDXLibrary, mpe.Name);
            // An existing library file is overwritten only after the user confirms.
            if (File.Exists(savename))
            {
                if (Utils.ShowMessageBox("File '" + mpe.Name + "' already exists in the library.  Do you want to overwrite it?",
                    "Confirm Overwrite", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
            }
            // UnpackFile runs before the confirmation message, so if it throws, no message
            // appears.
            mpe.MemoryPack.UnpackFile(mpe.Name, savename);
            Utils.ShowMessageBox("File '" + mpe.Name + "' copied to the library.", "Library Updated",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void buttonMenuUpload_Click(object sender, System.EventArgs e)
        {
            if (listBoxDefinitions.SelectedIndex < 0)
                return;
            string uploadname = (listBoxDefinitions.SelectedItem as ControlInfo).src;
            MemoryPackEntry mpe = se.SceneWorld.pck.Find(uploadname);
            if (mpe == null)
                return;
            // The control is unpacked to a temp file for the upload, then deleted; a failed delete
            // is ignored so the upload still counts as done.
            string path = Path.Combine(Path.GetTempPath(), mpe.Name);
            mpe.MemoryPack.UnpackFile(mpe.Name, path);
            Utils.UploadToLibrary(path);
            try
            {
                File.Delete(path);
            }
            catch {}
        }

        /// <summary>
        /// Disposes the designer component container, if any, before the base control.
        /// </summary>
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

        /// <summary>
        /// Builds the bottom toolbar (add, edit, remove, upload), the owner-drawn list that fills
        /// the panel with 51-pixel rows, and the context menu. Toolbar and menu items share click
        /// handlers, so both paths run the same methods.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SceneControlsControl));
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonItemAdd = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemEdit = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRemove = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemUpload = new DevComponents.DotNetBar.ButtonItem();
            this.listBoxDefinitions = new DXStudio.Gadgets.SuperListBox();
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.contextMenu1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonMenuAdd = new DevComponents.DotNetBar.ButtonItem();
            this.buttonMenuEdit = new DevComponents.DotNetBar.ButtonItem();
            this.buttonMenuRename = new DevComponents.DotNetBar.ButtonItem();
            this.buttonMenuExport = new DevComponents.DotNetBar.ButtonItem();
            this.buttonMenuCopyLocalLibrary = new DevComponents.DotNetBar.ButtonItem();
            this.buttonMenuUpload = new DevComponents.DotNetBar.ButtonItem();
            this.buttonMenuRemove = new DevComponents.DotNetBar.ButtonItem();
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
            this.bar1.Size = new System.Drawing.Size(150, 33);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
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
            // listBoxDefinitions
            // 
            this.listBoxDefinitions.AllowDrop = true;
            this.listBoxDefinitions.Cursor = System.Windows.Forms.Cursors.Default;
            this.listBoxDefinitions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxDefinitions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxDefinitions.EmptyInfoText = "No Controls Defined\nPlease click the \'Add Control\' button.";
            this.listBoxDefinitions.IntegralHeight = false;
            this.listBoxDefinitions.ItemHeight = 51;
            this.listBoxDefinitions.Items = ((System.Collections.ArrayList)(resources.GetObject("listBoxDefinitions.Items")));
            this.listBoxDefinitions.Location = new System.Drawing.Point(0, 0);
            this.listBoxDefinitions.Name = "listBoxDefinitions";
            this.listBoxDefinitions.RebuildOnResize = false;
            this.listBoxDefinitions.SelectedIndex = -1;
            this.listBoxDefinitions.SelectedItem = null;
            this.listBoxDefinitions.SelectedItems = ((List<object>)(resources.GetObject("listBoxDefinitions.SelectedItems")));
            this.listBoxDefinitions.Size = new System.Drawing.Size(150, 237);
            this.listBoxDefinitions.TabIndex = 41;
            this.listBoxDefinitions.DoubleClick += new System.EventHandler(this.listBoxDefinitions_DoubleClick);
            this.listBoxDefinitions.MenuRequest += new System.EventHandler(this.listBoxDefinitions_MenuRequest);
            this.listBoxDefinitions.UserArranged += new System.EventHandler(this.listBoxDefinitions_UserArranged);
            this.listBoxDefinitions.SelectedIndexChanged += new System.EventHandler(this.listBoxDefinitions_SelectedIndexChanged);
            // 
            // contextMenuBar1
            // 
            this.contextMenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.contextMenu1});
            this.contextMenuBar1.Location = new System.Drawing.Point(-1, 123);
            this.contextMenuBar1.Name = "contextMenuBar1";
            this.contextMenuBar1.Size = new System.Drawing.Size(152, 25);
            this.contextMenuBar1.Stretch = true;
            this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.contextMenuBar1.TabIndex = 45;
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
            this.buttonMenuAdd.Text = "Add Control...";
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
            // SceneControlsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.contextMenuBar1);
            this.Controls.Add(this.listBoxDefinitions);
            this.Controls.Add(this.bar1);
            this.Name = "SceneControlsControl";
            this.Size = new System.Drawing.Size(150, 270);
            this.Load += new System.EventHandler(this.SceneControls_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
            this.ResumeLayout(false);

		}
	}
}

/*
 * A Windows Forms user control that lists the bitmap object definitions of a 2D scene form and
 * lets the user add, rename, edit, remove, reorder, copy and upload them. SetScene attaches the
 * scene form. RefreshDefs then rebuilds the list from the objectdef elements in that form's memory
 * pack XML, joining each one with the matching ObjectDef2D in the scene world to show its size,
 * thumbnail and default-script flag. Actions that change the scene edit the XML and the world
 * definition, then call ChangedDoc on the scene form with a description string. UpdateMenus
 * enables or disables the selection-dependent commands whenever the selection changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace DXStudio.Instruments.Scene
{
	public class SceneBitmapsControl : System.Windows.Forms.UserControl
	{
		private IContainer components;
		private ContextMenu contextMenu1;
		private MenuItem menuItemBitmapAdd;
		private MenuItem menuItemBitmapEdit;
		private MenuItem menuItemBitmapRemove;
		private MenuItem menuItem4;
		private MenuItem menuItemCopyLibrary;
		private MenuItem menuItem2;
		private MenuItem menuItemBitmapRename;

		private Bar bar1;
		private ButtonItem buttonItemAdd;
		private ButtonItem buttonItemEdit;
		private ButtonItem buttonItemRemove;
		private MenuItem menuItemScriptEditDefault;
		private SuperTooltip superTooltip1;
		private DXStudio.Gadgets.SuperListBox listBoxDefinitions;
		private ButtonItem buttonItemUpload;
		private MenuItem menuItem1;
		private MenuItem menuItemUpload;

		/// <summary>
		/// Scene form this control works on, set by SetScene. RefreshDefs returns without doing
		/// anything while it is null.
		/// </summary>
		private SceneEdit2DForm se;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SceneBitmapsControl));
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menuItemBitmapAdd = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItemBitmapRename = new System.Windows.Forms.MenuItem();
			this.menuItemBitmapEdit = new System.Windows.Forms.MenuItem();
			this.menuItemScriptEditDefault = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItemCopyLibrary = new System.Windows.Forms.MenuItem();
			this.menuItemUpload = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItemBitmapRemove = new System.Windows.Forms.MenuItem();
			this.bar1 = new DevComponents.DotNetBar.Bar();
			this.buttonItemAdd = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemEdit = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemRemove = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemUpload = new DevComponents.DotNetBar.ButtonItem();
			this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
			this.listBoxDefinitions = new DXStudio.Gadgets.SuperListBox();
			((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
			this.SuspendLayout();
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemBitmapAdd,
            this.menuItem2,
            this.menuItemBitmapRename,
            this.menuItemBitmapEdit,
            this.menuItemScriptEditDefault,
            this.menuItem1,
            this.menuItemCopyLibrary,
            this.menuItemUpload,
            this.menuItem4,
            this.menuItemBitmapRemove});
			// 
			// menuItemBitmapAdd
			// 
			this.menuItemBitmapAdd.Index = 0;
			this.menuItemBitmapAdd.Text = "Add Bitmap...";
			this.menuItemBitmapAdd.Click += new System.EventHandler(this.menuItemBitmapAdd_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "-";
			// 
			// menuItemBitmapRename
			// 
			this.menuItemBitmapRename.Index = 2;
			this.menuItemBitmapRename.Text = "Rename...";
			this.menuItemBitmapRename.Click += new System.EventHandler(this.menuItemBitmapRename_Click);
			// 
			// menuItemBitmapEdit
			// 
			this.menuItemBitmapEdit.Index = 3;
			this.menuItemBitmapEdit.Text = "Edit";
			this.menuItemBitmapEdit.Click += new System.EventHandler(this.menuItemBitmapEdit_Click);
			// 
			// menuItemScriptEditDefault
			// 
			this.menuItemScriptEditDefault.Index = 4;
			this.menuItemScriptEditDefault.Text = "Edit Default Script...";
			this.menuItemScriptEditDefault.Click += new System.EventHandler(this.menuItemScriptEditDefault_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 5;
			this.menuItem1.Text = "-";
			// 
			// menuItemCopyLibrary
			// 
			this.menuItemCopyLibrary.Index = 6;
			this.menuItemCopyLibrary.Text = "Copy To Local Library";
			this.menuItemCopyLibrary.Click += new System.EventHandler(this.menuItemCopyLibrary_Click);
			// 
			// menuItemUpload
			// 
			this.menuItemUpload.Index = 7;
			this.menuItemUpload.Text = "Upload To Online Library...";
			this.menuItemUpload.Click += new System.EventHandler(this.menuItemUpload_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 8;
			this.menuItem4.Text = "-";
			// 
			// menuItemBitmapRemove
			// 
			this.menuItemBitmapRemove.Index = 9;
			this.menuItemBitmapRemove.Text = "Remove";
			this.menuItemBitmapRemove.Click += new System.EventHandler(this.menuItemBitmapRemove_Click);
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
			this.bar1.Location = new System.Drawing.Point(0, 6);
			this.bar1.Name = "bar1";
			this.bar1.RoundCorners = false;
			this.bar1.Size = new System.Drawing.Size(202, 33);
			this.bar1.Stretch = true;
			this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.bar1.TabIndex = 42;
			this.bar1.TabStop = false;
			this.bar1.Text = "bar1";
			// 
			// buttonItemAdd
			// 
			this.buttonItemAdd.Image = global::DXStudio.Properties.Resources.add_24;
			this.buttonItemAdd.Name = "buttonItemAdd";
			this.superTooltip1.SetSuperTooltip(this.buttonItemAdd, new DevComponents.DotNetBar.SuperTooltipInfo("Add Bitmap", "", "Adds a bitmap to the scene.", global::DXStudio.Properties.Resources.add_24, null, DevComponents.DotNetBar.eTooltipColor.Yellow, true, false, new System.Drawing.Size(0, 0)));
			this.buttonItemAdd.Text = "Add Bitmap";
			this.buttonItemAdd.Click += new System.EventHandler(this.barItemAdd_Click);
			// 
			// buttonItemEdit
			// 
			this.buttonItemEdit.Image = global::DXStudio.Properties.Resources.hand_24;
			this.buttonItemEdit.Name = "buttonItemEdit";
			this.superTooltip1.SetSuperTooltip(this.buttonItemEdit, new DevComponents.DotNetBar.SuperTooltipInfo("Edit Bitmap", "", "Launches the editor for the currently selected bitmap.", global::DXStudio.Properties.Resources.hand_24, null, DevComponents.DotNetBar.eTooltipColor.Yellow, true, false, new System.Drawing.Size(0, 0)));
			this.buttonItemEdit.Text = "Edit";
			this.buttonItemEdit.Click += new System.EventHandler(this.barItemEdit_Click);
			// 
			// buttonItemRemove
			// 
			this.buttonItemRemove.Image = global::DXStudio.Properties.Resources.close2_24;
			this.buttonItemRemove.Name = "buttonItemRemove";
			this.superTooltip1.SetSuperTooltip(this.buttonItemRemove, new DevComponents.DotNetBar.SuperTooltipInfo("Remove Bitmap", "", "Removes the selected bitmap from the scene.", global::DXStudio.Properties.Resources.close2_24, null, DevComponents.DotNetBar.eTooltipColor.Yellow, true, false, new System.Drawing.Size(0, 0)));
			this.buttonItemRemove.Text = "Remove Bitmap";
			this.buttonItemRemove.Click += new System.EventHandler(this.barItemRemove_Click);
			// 
			// buttonItemUpload
			// 
			this.buttonItemUpload.Image = global::DXStudio.Properties.Resources.upload_24;
			this.buttonItemUpload.Name = "buttonItemUpload";
			this.superTooltip1.SetSuperTooltip(this.buttonItemUpload, new DevComponents.DotNetBar.SuperTooltipInfo("Upload To Library", "", "Uploads the bitmap into the DX Studio library for other users to share.", null, null, DevComponents.DotNetBar.eTooltipColor.White));
			this.buttonItemUpload.Click += new System.EventHandler(this.buttonItemUpload_Click);
			// 
			// superTooltip1
			// 
			this.superTooltip1.LicenseKey = "<LICENSE-KEY>";
			// 
			// listBoxDefinitions
			// 
			this.listBoxDefinitions.AllowDrop = true;
			this.listBoxDefinitions.ContextMenu = this.contextMenu1;
			this.listBoxDefinitions.Cursor = System.Windows.Forms.Cursors.Default;
			this.listBoxDefinitions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBoxDefinitions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.listBoxDefinitions.EmptyInfoText = "No Bitmaps Defined\nPlease click the \'Add Bitmap\' button.";
			this.listBoxDefinitions.IntegralHeight = false;
			this.listBoxDefinitions.ItemHeight = 51;
			this.listBoxDefinitions.Items = ((System.Collections.ArrayList)(resources.GetObject("listBoxDefinitions.Items")));
			this.listBoxDefinitions.Location = new System.Drawing.Point(0, 0);
			this.listBoxDefinitions.Name = "listBoxDefinitions";
			this.listBoxDefinitions.RebuildOnResize = false;
			this.listBoxDefinitions.SelectedIndex = -1;
			this.listBoxDefinitions.SelectedItem = null;
			this.listBoxDefinitions.SelectedItems = ((System.Collections.Generic.List<object>)(resources.GetObject("listBoxDefinitions.SelectedItems")));
			this.listBoxDefinitions.Size = new System.Drawing.Size(202, 6);
			this.listBoxDefinitions.TabIndex = 40;
			this.listBoxDefinitions.DoubleClick += new System.EventHandler(this.listBoxDefinitions_DoubleClick);
			this.listBoxDefinitions.UserArranged += new System.EventHandler(this.listBoxDefinitions_UserArranged);
			this.listBoxDefinitions.SelectedIndexChanged += new System.EventHandler(this.listBoxDefinitions_SelectedIndexChanged);
			// 
			// SceneBitmapsControl
			// 
			this.Controls.Add(this.listBoxDefinitions);
			this.Controls.Add(this.bar1);
			this.Name = "SceneBitmapsControl";
			this.Size = new System.Drawing.Size(202, 39);
			this.Load += new System.EventHandler(this.SceneBitmaps_Load);
			((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public SceneBitmapsControl()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
		}

		public void SetScene(SceneEditBaseForm thisse)
		{
			// The cast throws InvalidCastException if the form passed in is not a SceneEdit2DForm.
			se = (SceneEdit2DForm)thisse;
		}


		private void SceneBitmaps_Load(object sender, System.EventArgs e)
		{
			// The list is filled before the menus are updated, so UpdateMenus sees the current
			// selection.
			RefreshDefs();
			UpdateMenus();
		}

		public void RefreshDefs()
		{
			// With no scene attached, the list keeps whatever items it already holds.
			if (se == null) return;

			XPathNavigator nav = se.MemPack.Root.CreateNavigator();

			// BeginUpdate and EndUpdate bracket the rebuild so the list does not repaint once for
			// each added item.
			listBoxDefinitions.BeginUpdate();

			listBoxDefinitions.Items.Clear();

			// The descendant axis finds objectdef elements at any depth under the pack root, not
			// only its direct children.
			XPathNodeIterator it = nav.Select("descendant::objectdef");

			while (it.MoveNext())
			{
				string id = it.Current.GetAttribute("id", "");
				string src = it.Current.GetAttribute("src", "");

				XmlNode node = ((IHasXmlNode)it.Current).GetNode();

				ObjectDefInfo gi = new ObjectDefInfo();
				gi.id = id;
				gi.src = src;
				gi.se = se;
				gi.infotype = MeshInfoType.Definition;

				// Items whose id has no definition in the scene world are still listed, but with
				// no info text and no image.
				ObjectDef2D objectdef = se.sceneworld.FindObjectDef(id);
				if (objectdef != null)
				{
					string dim = string.Empty;
					// The size shows only when both sides are positive. For example, a 64 by 32
					// definition gives "64 x 32", and with a script it becomes "64 x 32 (default
					// script)". A zero width leaves only " (default script)".
					if (objectdef.Width > 0 && objectdef.Height > 0) {
						dim = objectdef.Width + " x " + objectdef.Height;
					}

					MemoryPackEntry mpe = DXStudioRootForm.Instance.FindMemoryPackEntry(se.MemPack, objectdef.FullSrc);
					if (mpe != null)
					{
						if (mpe.Thumbnail != null)
						{
							gi.img = mpe.Thumbnail;
						}
					}

					if (XmlRW.HasScript(node))
					{
						dim += " (default script)";
					}

					gi.info = dim;
				}

				listBoxDefinitions.Items.Add(gi);
			}

			listBoxDefinitions.EndUpdate();
		}

		/// <summary>
		/// Shows the add dialog and returns false if it is not confirmed with OK. The
		/// createinstance flag is passed to the dialog before DoAdd runs.
		/// </summary>
		public bool BitmapAdd(bool createinstance)
		{
			GenericAddForm agmf = new GenericAddForm(se.MemPack, AddMode.AddBitmap);
			agmf.CreateInstance = createinstance;
			if( agmf.ShowDialog(this) != DialogResult.OK )
			{
				return false;
			}
			agmf.DoAdd();
			return true;
		}

		/// <summary>
		/// Adds the given file directly with no dialog and always returns true. Drag and drop uses
		/// this overload for each dropped image.
		/// </summary>
		public bool BitmapAdd(bool createinstance, string filename)
		{
			GenericAddForm agmf = new GenericAddForm(se.MemPack, AddMode.AddBitmap);
			agmf.CreateInstance = createinstance;
			agmf.loadfile = true;
			agmf.loadfilename = filename;
			agmf.DoAdd();
			return true;
		}

		/// <summary>
		/// Resolves the selected item through the scene world to its FullSrc path and opens that
		/// resource in the root form's editor. It does nothing when there is no selection or no
		/// matching definition.
		/// </summary>
		public void BitmapEdit()
		{
			if (listBoxDefinitions.SelectedIndex < 0) return;
			ObjectDefInfo gi = (ObjectDefInfo)(listBoxDefinitions.SelectedItem);

			if (gi == null) return;
			ObjectDef2D objectdef = se.sceneworld.FindObjectDef(gi.id);

			if (objectdef == null) return;

			DXStudioRootForm.Instance.ResourceEditBegin(se.MemPack, objectdef.FullSrc);
		}

		/// <summary>
		/// Scans the items in order and selects the first one whose id matches exactly, including
		/// case. If none matches, the selection is left as it is.
		/// </summary>
		public void SelectDef(string defid)
		{
			int ct = 0;
			foreach(ObjectDefInfo gi in listBoxDefinitions.Items)
			{
				if( gi.id == defid )
				{
					listBoxDefinitions.SelectedIndex = ct;
					break;
				}
				ct++;
			}
		}

		/// <summary>
		/// Only the Remove, Edit, Copy To Library and Upload commands depend on the selection. Add,
		/// Rename and Edit Default Script are left unchanged here.
		/// </summary>
		public void UpdateMenus()
		{
			if( listBoxDefinitions.SelectedItem != null )
			{
				buttonItemRemove.Enabled = true;
				buttonItemEdit.Enabled = true;
				buttonItemUpload.Enabled = true;
				menuItemBitmapRemove.Enabled = true;
				menuItemBitmapEdit.Enabled = true;
				menuItemCopyLibrary.Enabled = true;
				menuItemUpload.Enabled = true;
			}
			else
			{
				buttonItemRemove.Enabled = false;
				buttonItemEdit.Enabled = false;
				buttonItemUpload.Enabled = false;
				menuItemBitmapRemove.Enabled = false;
				menuItemBitmapEdit.Enabled = false;
				menuItemCopyLibrary.Enabled = false;
				menuItemUpload.Enabled = false;
			}
		}

		private void listBoxDefinitions_DoubleClick(object sender, System.EventArgs e)
		{
			BitmapEdit();
		}

		private void SceneDefs_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Unless the scene form itself is closing, the close is cancelled and the control is
			// hidden instead. The scene form's menus are updated first.
			if (!se.IsClosing)
			{
				se.UpdateMenus();
				this.Hide();
				e.Cancel = true;
			}
		}

		private void treeViewDefinitions_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			UpdateMenus();
		}

		private void listBoxDefinitions_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();
		}

		private void menuItemBitmapAdd_Click(object sender, System.EventArgs e)
		{
			BitmapAdd(true);
		}

		private void menuItemBitmapEdit_Click(object sender, System.EventArgs e)
		{
			BitmapEdit();
		}

		private void menuItemBitmapRemove_Click(object sender, System.EventArgs e)
		{
			BitmapRemove();
		}

		private void menuItemCopyLibrary_Click(object sender, System.EventArgs e)
		{
			// Copies the selected bitmap's packed file into the user library folder under its file
			// name, asking before it overwrites an existing file.
			if (listBoxDefinitions.SelectedIndex < 0) return;

			ObjectDefInfo gi = (ObjectDefInfo)(listBoxDefinitions.SelectedItem);

			ObjectDef2D objectdef = se.sceneworld.FindObjectDef(gi.id);
			if (objectdef == null) return;
			string bitmapfilename = Utils.DXPathGetFilename(objectdef.FullSrc);

			string newfilename = Path.Combine(DXStudioRootForm.PathToUserDXLibrary, bitmapfilename);
			if (File.Exists(newfilename))
			{
				if (Utils.ShowMessageBox("File '" + bitmapfilename + "' already exists in the library.  Do you want to overwrite it?", "Confirm Overwrite", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;
			}

			if (SaveBitmap(newfilename))
			{
				Utils.ShowMessageBox("File '" + bitmapfilename + "' copied to the library.", "Library Updated", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Unpacks the selected definition's file to the given path and returns UnpackFile's
		/// result. Only IOException is caught: it shows a message and makes the method return
		/// false.
		/// </summary>
		private bool SaveBitmap(string filename)
		{
			bool saved = false;

			try
			{
				ObjectDefInfo gi = (ObjectDefInfo)(listBoxDefinitions.SelectedItem);

				string bitmapfilename = Utils.DXPathGetFilename(se.sceneworld.FindObjectDef(gi.id).FullSrc);

				saved = se.MemPack.UnpackFile(bitmapfilename, filename);
			}
			catch (IOException)
			{
				Utils.ShowMessageBox("Failed to save bitmap to the specified location!", "Library Update Failed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			return saved;
		}

		private void menuItemBitmapRename_Click(object sender, System.EventArgs e)
		{
			DoRename();
		}

		/// <summary>
		/// Renames the selected definition in four places: the objectdef id attribute, the type
		/// attribute of every object that uses it, the ObjectDef2D id, and the source editor's link
		/// keys.
		/// </summary>
		private void DoRename()
		{
			if (listBoxDefinitions.SelectedIndex < 0) return;
			ObjectDefInfo gi = (ObjectDefInfo)(listBoxDefinitions.SelectedItem);

			string curname = gi.id;

			ObjectDef2D objectdef = se.sceneworld.FindObjectDef(curname);
			if (objectdef == null) return;

			RenameForm rf = new RenameForm("Bitmap", curname);
			if( rf.ShowDialog(this) != DialogResult.OK )
				return;

			// Returns early when the dialog's new name equals the old one, so nothing is marked as
			// changed.
			if (rf.EntityName == rf.EntityOldName) return;

			string newname = rf.EntityName;
			string candidatename = newname;
			// The uniqueness check is skipped when the name differs only in case. For example,
			// "Tree" to "tree" keeps the new name without calling MakeNameUnique.
			if (curname.ToLower() != newname.ToLower())
			{
				Utils.MakeNameUnique(se.MemPack, NameType.ObjectDef, ref candidatename);
			}
			// MakeNameUnique may change the candidate name. If it does, the user must accept the
			// suggested name or the rename is abandoned.
			if (candidatename != newname)
			{
				if (Utils.ShowMessageBox("The name '" + newname + "' is already in use or contains invalid characters.  Do you want to set it to '" + candidatename + "' instead?", "Name Duplicate Found", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;
			}
			newname = candidatename;

			// find the necessary elements
			XPathNavigator nav = se.MemPack.Root.CreateNavigator();

			// change the name of the object def
			XPathNodeIterator it = nav.Select("descendant::objectdef[attribute::id=\"" + curname + "\"]");
			// Only the first objectdef with the old id is renamed. SetNamedItem replaces the
			// existing id attribute.
			if (it.MoveNext())
			{
				XmlNode node = ((IHasXmlNode)it.Current).GetNode();
				XmlNode newAttr = node.OwnerDocument.CreateAttribute("id");
				newAttr.Value = newname;
				node.Attributes.SetNamedItem(newAttr);
			}

			// find all of the objects that are of this type and change them
			it = nav.Select("descendant::object[attribute::type=\"" + curname + "\"]");
			// Every object whose type refers to the old id is repointed, so instances stay linked
			// to the renamed definition.
			while (it.MoveNext())
			{
				XmlNode node = ((IHasXmlNode)it.Current).GetNode();
				XmlNode newAttr = node.OwnerDocument.CreateAttribute("type");
				newAttr.Value = newname;
				node.Attributes.SetNamedItem(newAttr);
			}

			objectdef.Id = newname;

			if (DXStudioRootForm.Instance.sourceedit != null)
			{
				// The source editor identifies definitions by the scene path followed by
				// "?objectdef=" and the id, so both the old and the new key are passed.
				DXStudioRootForm.Instance.sourceedit.NotifyRename(se.SceneWorld.FullSrc + "?objectdef=" + curname, se.SceneWorld.FullSrc + "?objectdef=" + newname);
			}
			se.ChangedDoc("Rename Bitmap");
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys thiskey)
		{
			// Delete and F2 run their actions, but the key is still passed to the base class, and
			// the base class's return value is returned.
			if (thiskey == Keys.Delete) BitmapRemove();
			if (thiskey == Keys.F2) DoRename();
			return base.ProcessCmdKey(ref msg, thiskey);
		}

		private void barItemAdd_Click(object sender, System.EventArgs e)
		{
			BitmapAdd(true);
		}

		private void barItemEdit_Click(object sender, System.EventArgs e)
		{
			BitmapEdit();
		}

		private void barItemRemove_Click(object sender, System.EventArgs e)
		{
			BitmapRemove();
		}

		/// <summary>
		/// Asks one confirmation listing every selected item as 'id' (src). Then, for each item, a
		/// definition used by objects needs a second confirmation, and confirming deletes those
		/// objects.
		/// </summary>
		public void BitmapRemove()
		{
			if (listBoxDefinitions.SelectedIndex < 0) return;

			string temp = string.Empty;
			foreach(GeneralInfo gi in listBoxDefinitions.SelectedItems)
			{
				if (temp.Length > 0) temp += ", ";
				{
					temp += "'" + gi.id + "' (" + gi.src + ")";
				}
			}

			if( Utils.ShowMessageBox( "Are you sure you want to remove " + temp + "?",
				"Confirm Bitmap Remove",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question ) != DialogResult.Yes )
				return;

			bool changed = false;

			foreach(GeneralInfo gi in listBoxDefinitions.SelectedItems)
			{
				string defid = gi.id;

				int usage = se.sceneworld.CountDefUsage(defid);
				if (usage > 0)
				{
					// Declining stops the whole loop. Items already removed stay removed, and
					// ChangedDoc still fires for them.
					if (Utils.ShowMessageBox("The bitmap '" + defid + "' is referred to by " + usage + " object" + ((usage != 1)?"s":"") + " which will also be deleted.  Are you sure you want to do this?",
						"Definition In Use",
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Exclamation) != DialogResult.Yes)
						break;

					se.sceneworld.RemoveDefUsage(defid);
				}

				XmlNode node = XmlRW.FastGetNode(se.MemPack.Root, "descendant::objectdef[attribute::id=\"" + gi.id + "\"]");
				if( node != null )
				{
					string defsrc = XmlRW.GetAString(node, "src");

					// The packed image file is removed only when the pack does not mark it as
					// used. The objectdef node is removed either way.
					if (!se.MemPack.IsMarkUsed(defsrc)) 
						se.MemPack.Remove(defsrc); 

					se.MemPack.Root.RemoveChild(node);

					changed = true;
				}
			}

			if (changed) se.ChangedDoc("Remove Object Definition(s)");
		}

		private void listBoxDefinitions_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Dropped files are added one by one. Paths that are not supported image files are
			// skipped silently.
			if(e.Data.GetDataPresent("FileDrop"))
			{
				string[] paths = (string[])e.Data.GetData("FileDrop");
				foreach(string filepath in paths)
				{
					if (Utils.IsSupportedImageFile(filepath))
					{
						BitmapAdd(true, filepath);
					}
				}
			}
			if (e.Data.GetDataPresent(typeof(ObjectDefInfo)))
			{
				ObjectDefInfo gi = (ObjectDefInfo)(e.Data.GetData(typeof(ObjectDefInfo)));
				// Definitions dragged from another scene form of the same type are copied. Drops
				// from this same form are ignored.
				if (gi.se != se && gi.se.GetType() == se.GetType())
				{
					// The objectdef XML is deep-imported into this pack's document and appended to
					// its root. Its packed file is copied too, if the source pack has it.
					XmlNode nodealias = XmlRW.FastGetNode(gi.se.MemPack.Root, "child::objectdef[attribute::id=\"" + gi.id + "\"]");
					XmlNode importedNode = se.MemPack.Root.OwnerDocument.ImportNode(nodealias, true);
					se.MemPack.Root.AppendChild(importedNode);
					MemoryPackEntry mpe = gi.se.MemPack.Find(gi.src);
					if (mpe != null) se.MemPack.AddFile(gi.src, mpe.Data);

					se.ChangedDoc("Copy Object Definition");
				}
			}
		}

		private void menuItemScriptEditDefault_Click(object sender, System.EventArgs e)
		{
			if (listBoxDefinitions.SelectedIndex < 0) return;

			ObjectDefInfo gi = (ObjectDefInfo)(listBoxDefinitions.SelectedItem);
			if (gi == null) return;
			ObjectDef2D objectdef = se.sceneworld.FindObjectDef(gi.id);

			// Opens the definition's default script in the source editor. It does nothing if that
			// editor does not exist.
			if (objectdef == null || DXStudioRootForm.Instance.sourceedit == null) return;
			DXStudioRootForm.Instance.sourceedit.LinkObjectDef(se.SceneWorld, objectdef.Id);
		}

		private void buttonItemUpload_Click(object sender, System.EventArgs e)
		{
			Upload();
		}

		private void menuItemUpload_Click(object sender, System.EventArgs e)
		{
			Upload();
		}

		/// <summary>
		/// Unpacks the selected bitmap to a file of the same name in the temp folder, uploads it to
		/// the library, and then deletes the temp file. Nothing is uploaded if the entry is not
		/// found or unpacking fails.
		/// </summary>
		private void Upload()
		{
			if (listBoxDefinitions.SelectedIndex < 0) return;

			ObjectDefInfo gi = (ObjectDefInfo)(listBoxDefinitions.SelectedItem);
			if (gi == null) return;

			ObjectDef2D objectdef = se.sceneworld.FindObjectDef(gi.id);
			if (objectdef == null) return;

			string tempfile = Path.Combine(Path.GetTempPath(), Utils.DXPathGetFilename(objectdef.FullSrc));

			MemoryPackEntry mpe = DXStudioRootForm.Instance.FindMemoryPackEntry(objectdef.FullSrc);
			if (mpe != null && mpe.MemoryPack.UnpackFile(mpe.Name, tempfile))
			{
				Utils.UploadToLibrary(tempfile);
				File.Delete(tempfile);
			}
		}

		/// <summary>
		/// After the user drags items into a new order, the objectdef elements are reordered to
		/// match the list's id order, and the change is recorded.
		/// </summary>
		private void listBoxDefinitions_UserArranged(object sender, System.EventArgs e)
		{
			List<string> idList = new List<string>();

			foreach (GeneralInfo gi in listBoxDefinitions.Items)
			{
				idList.Add(gi.id);
			}

			Utils.SortItemsByIdList(se.pck.Root, "objectdef", idList);
			se.ChangedDoc("Organize Bitmaps");
		}
	}
}

/*
 * Shows the director document's scenes in an owner-drawn list and turns list actions into edits of
 * that document's XML under pck.Root. RefreshScenes rebuilds the items from the scene elements,
 * and DrawItem looks each item up again by id at paint time. Remove, move, rearrange and the
 * skip-thumb flag change the XML first and then call ChangedDoc, so the director is told after the
 * document has changed. Each selection change runs UpdateMenus, which enables or disables the
 * buttons and menu items that need a selection. MouseDown, MouseMove and MouseUp share a drag
 * threshold that must be crossed before a scene is dragged out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using DXStudio.Gadgets;

namespace DXStudio.Instruments.Director
{
	/// <summary>
	/// Panel listing the director document's scenes as owner-drawn cells (id, source, size line,
	/// thumbnail). It also handles add/edit/remove, reordering, file drops, export, library copy,
	/// upload and poster refresh. Every action except Add needs SetDirector to have been called.
	/// </summary>
	public class DirectorScenesControl : UserControl
	{
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;

		/// <summary>
		/// Null until SetDirector; RefreshScenes, DrawItem and the mouse handlers return early on
		/// null, and the other handlers use it directly.
		/// </summary>
		private DirectorForm director;

		/// <summary>
		/// Index of the item the pointer was last over; -2 means none has been seen yet.
		/// </summary>
		private int lasttipindex = -2;

		/// <summary>
		/// Drag threshold box set on a press over an item; Rectangle.Empty means no drag is armed.
		/// </summary>
		private Rectangle dragmousepos;

		/// <summary>
		/// Item index hit by the last press, or -1 when the press was over empty space.
		/// </summary>
		private int dragindex;

		private System.ComponentModel.IContainer components;

		public DXStudio.Gadgets.SuperListBox listBoxScenes;

		private System.Windows.Forms.ContextMenu contextMenuScene;

		private System.Windows.Forms.MenuItem menuItemSceneAdd;

		private System.Windows.Forms.MenuItem menuItem3;

		private System.Windows.Forms.MenuItem menuItemSceneRename;

		private System.Windows.Forms.MenuItem menuItemSceneEdit;

		private System.Windows.Forms.MenuItem menuItemSceneCopyLibrary;

		private DevComponents.DotNetBar.Bar bar1;

		private DevComponents.DotNetBar.ButtonItem buttonItemAdd;

		private DevComponents.DotNetBar.ButtonItem buttonItemEdit;

		private DevComponents.DotNetBar.ButtonItem buttonItemRemove;

		private DevComponents.DotNetBar.SuperTooltip superTooltip1;

		private System.Windows.Forms.MenuItem menuItemSceneExport;

		private System.Windows.Forms.MenuItem menuItem2;

		private DevComponents.DotNetBar.ButtonItem buttonItemUpload;

		private System.Windows.Forms.MenuItem menuItemUpload;

		private System.Windows.Forms.MenuItem menuItem4;

		private System.Windows.Forms.MenuItem menuItemSkipThumb;

		private System.Windows.Forms.MenuItem menuItemUpdate;

		public DirectorScenesControl()
		{
			this.InitializeComponent();
		}

		public void SetDirector(DirectorForm thisdirector)
		{
			this.director = thisdirector;
		}

		/// <summary>
		/// Enables the selection-dependent buttons and menu items from SelectedIndex alone; with no
		/// selection it also clears the skip-thumb check mark.
		/// </summary>
		public void UpdateMenus()
		{
			if (this.listBoxScenes.SelectedIndex >= 0)
			{
				this.buttonItemRemove.Enabled = true;
				this.buttonItemEdit.Enabled = true;
				this.buttonItemUpload.Enabled = true;
				this.menuItemSceneExport.Enabled = true;
				this.menuItemSceneCopyLibrary.Enabled = true;
				this.menuItemUpload.Enabled = true;
				this.menuItemSceneRename.Enabled = true;
				this.menuItemSceneEdit.Enabled = true;
				this.menuItemSkipThumb.Enabled = true;
				string text = string.Empty;
				if (this.listBoxScenes.SelectedIndex >= 0 && this.listBoxScenes.SelectedIndex < this.listBoxScenes.Items.Count)
				{
					text = this.listBoxScenes.Items[this.listBoxScenes.SelectedIndex].ToString();
					// The item's ToString is used as the scene id for the lookup; if the lookup
					// fails, the check mark keeps its old value.
					SceneInfo sceneInfoFull = this.director.GetSceneInfoFull(text);
					if (sceneInfoFull != null)
					{
						// The checkbox mirrors the scene element's skipthumbupdate attribute
						// rather than any state kept in the control.
						XmlNode xmlNode = XmlRW.FastGetNode(this.director.pck.Root, "child::scene[attribute::id=\"" + sceneInfoFull.id + "\"]");
						this.menuItemSkipThumb.Checked = XmlRW.GetABool(xmlNode, "skipthumbupdate");
						return;
					}
				}
				return;
			}
			this.buttonItemRemove.Enabled = false;
			this.buttonItemEdit.Enabled = false;
			this.buttonItemUpload.Enabled = false;
			this.menuItemSceneExport.Enabled = false;
			this.menuItemSceneCopyLibrary.Enabled = false;
			this.menuItemUpload.Enabled = false;
			this.menuItemSceneRename.Enabled = false;
			this.menuItemSceneEdit.Enabled = false;
			this.menuItemSkipThumb.Enabled = false;
			this.menuItemSkipThumb.Checked = false;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys thiskey)
		{
			// Delete and F2 are acted on here but still passed to the base, so the key also gets
			// normal processing.
			if (thiskey == Keys.Delete)
			{
				// Goes through the Remove button's click handler, so RemoveScene runs with its
				// confirmation and returns at once when nothing is selected.
				this.buttonItemRemove.RaiseClick();
			}
			if (thiskey == Keys.F2)
			{
				this.DoRename();
			}
			return base.ProcessCmdKey(ref msg, thiskey);
		}

		public void RefreshScenes()
		{
			if (this.director == null)
			{
				return;
			}
			XPathNavigator xPathNavigator = this.director.pck.Root.CreateNavigator();
			// Reset to -2 rather than -1 because IndexFromPoint returns -1 over empty space. The
			// next mouse move then always counts as a new index.
			this.lasttipindex = -2;
			string text = string.Empty;
			// Remembers the selected scene's id so the selection can be restored after the list is
			// rebuilt.
			if (this.listBoxScenes.SelectedIndex >= 0 && this.listBoxScenes.SelectedIndex < this.listBoxScenes.Items.Count)
			{
				text = this.listBoxScenes.Items[this.listBoxScenes.SelectedIndex].ToString();
			}
			this.listBoxScenes.BeginUpdate();
			this.listBoxScenes.Items.Clear();
			XPathNodeIterator xPathNodeIterator = xPathNavigator.Select("descendant::scene");
			int num = 0;
			int num2 = -1;
			while (xPathNodeIterator.MoveNext())
			{
				string attribute = xPathNodeIterator.Current.GetAttribute("id", "");
				SceneInfo sceneInfoFull = this.director.GetSceneInfoFull(attribute);
				// Only scenes whose memory pack is loaded and has a World are listed. List indices
				// can therefore differ from the order of scene elements in the document.
				if (sceneInfoFull != null)
				{
					// Memory packs are found by the scene's src with a leading '#', e.g. src
					// "intro.dxscene" gives "#intro.dxscene".
					MemoryPack memoryPack = DXStudioRootForm.Instance.FindMemoryPack("#" + sceneInfoFull.src);
					if (memoryPack != null && memoryPack.World != null)
					{
						string text2 = string.Empty;
						if (sceneInfoFull.Is2D)
						{
							// Size is 1 plus whole kilobytes, with integer division: 2500 bytes
							// gives 1 + 2 = "3k", and 0 bytes still shows "1k".
							text2 = string.Concat(new object[]
							{
								"2D Scene, ",
								sceneInfoFull.docsize.Width,
								" x ",
								sceneInfoFull.docsize.Height,
								", ",
								1 + memoryPack.parententry.DataLength / 1024,
								"k"
							});
						}
						else
						{
							// The camera word is pluralised for any count but 1: "1 camera", "0
							// cameras", "3 cameras".
							text2 = string.Concat(new object[]
							{
								"3D Scene, ",
								memoryPack.World.CameraInfo.Count,
								" camera",
								(memoryPack.World.CameraInfo.Count != 1) ? "s" : "",
								", ",
								1 + memoryPack.parententry.DataLength / 1024,
								"k"
							});
						}
						Image img = memoryPack.Thumbnail;
						// Without a thumbnail on the pack, the root form's stock 2D or 3D bitmap
						// is used.
						if (img == null)
						{
							if (sceneInfoFull.Is2D)
							{
								img = DXStudioRootForm.Instance.bmpscene2d;
							}
							else
							{
								img = DXStudioRootForm.Instance.bmpscene3d;
							}
						}
						sceneInfoFull.img = img;
						sceneInfoFull.info = text2;
						this.listBoxScenes.Items.Add(sceneInfoFull);
						// num counts only listed items, so num2 is a list index and not a position
						// among the scene elements.
						if (attribute == text)
						{
							num2 = num;
						}
						num++;
					}
				}
			}
			// If the previously selected id is no longer listed, no selection is set.
			if (num2 >= 0)
			{
				this.listBoxScenes.SelectedIndex = num2;
			}
			this.listBoxScenes.EndUpdate();
		}

		public void RemoveScene()
		{
			if (this.listBoxScenes.SelectedItems.Count == 0)
			{
				return;
			}
			string text = string.Empty;
			// Builds one confirmation line for the whole selection, e.g. two scenes give "'a'
			// (a.dxscene), 'b' (b.dxscene)".
			foreach (SceneInfo sceneInfo in this.listBoxScenes.SelectedItems)
			{
				if (text.Length > 0)
				{
					text += ", ";
				}
				string current = text;
				text = string.Concat(new string[]
				{
					current,
					"'",
					sceneInfo.id,
					"' (",
					sceneInfo.src,
					")"
				});
			}
			if (Utils.ShowMessageBox("Are you sure you want to remove " + text + "?", "Confirm Scene Remove", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			// Every selected scene is checked for an open editor before anything is removed. This
			// keeps a multi-selection from being half removed when one of its scenes is still
			// being edited.
			foreach (SceneInfo sceneInfo2 in this.listBoxScenes.SelectedItems)
			{
				// The pack is found through DXPathCombine of "#" and src; a non-null ei marks an
				// open editor.
				MemoryPack memoryPack = DXStudioRootForm.Instance.FindMemoryPack(Utils.DXPathCombine("#", sceneInfo2.src));
				if (memoryPack != null && memoryPack.ei != null)
				{
					Utils.ShowMessageBox("You are editing '" + sceneInfo2.src + "' in another window.  You must close the editor before you can remove it.", "File Open", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					DXStudioRootForm.Instance.ShowEditor(memoryPack.ei);
					return;
				}
			}
			foreach (SceneInfo sceneInfo3 in this.listBoxScenes.SelectedItems)
			{
				MemoryPack memoryPack2 = DXStudioRootForm.Instance.FindMemoryPack(Utils.DXPathCombine("#", sceneInfo3.src));
				XmlNode xmlNode = XmlRW.FastGetNode(this.director.pck.Root, "child::scene[attribute::id=\"" + sceneInfo3.id + "\"]");
				// If no scene element has this id, nothing is removed for it, but its poster is
				// still looked up.
				if (xmlNode != null)
				{
					string aString = XmlRW.GetAString(xmlNode, "src");
					// The scene's source entry is dropped from the package only when nothing else
					// still marks it as used. Another scene element can share the same file.
					if (!this.director.pck.IsMarkUsed(aString))
					{
						this.director.pck.Remove(aString);
					}
					this.director.pck.Root.RemoveChild(xmlNode);
				}
				// The poster and its source are removed without the used-mark check, since they
				// are looked up by this scene's id.
				XmlNode xmlNode2 = XmlRW.FastGetNode(this.director.pck.Root, "child::poster[attribute::sceneid=\"" + sceneInfo3.id + "\"]");
				if (xmlNode2 != null)
				{
					string aString2 = XmlRW.GetAString(xmlNode2, "src");
					this.director.pck.Remove(aString2);
					this.director.pck.Root.RemoveChild(xmlNode2);
				}
			}
			// ChangedDoc runs before PosterBuild, so the poster rebuild works on the document with
			// the scenes already gone.
			this.director.ChangedDoc("Remove Scene(s)");
			this.director.PosterBuild();
		}

		/// <summary>
		/// Moves the selected scene element one scene past its neighbour, stepping over any
		/// non-scene siblings in between. For siblings A (scene), L (other), B (scene, selected),
		/// moving up puts B before L and keeps going because L is not a scene, then puts B before A
		/// and stops, giving B, A, L.
		/// </summary>
		public void SceneMove(bool moveup)
		{
			if (this.listBoxScenes.SelectedIndex < 0)
			{
				return;
			}
			string id = this.listBoxScenes.Items[this.listBoxScenes.SelectedIndex].ToString();
			XmlNode xmlNode = XmlRW.FastGetNode(this.director.pck.Root, "child::scene[attribute::id=\"" + id + "\"]");
			if (xmlNode == null)
			{
				return;
			}
			XmlNode parentNode = xmlNode.ParentNode;
			if (moveup)
			{
				XmlNode xmlNode2;
				do
				{
					xmlNode2 = xmlNode.PreviousSibling;
					// At the first or last child the loop stops; the document is still marked
					// changed.
					if (xmlNode2 == null)
					{
						break;
					}
					parentNode.RemoveChild(xmlNode);
					parentNode.InsertBefore(xmlNode, xmlNode2);
				}
				while (xmlNode2.Name.ToLower() != "scene");
			}
			else
			{
				XmlNode xmlNode3;
				do
				{
					xmlNode3 = xmlNode.NextSibling;
					if (xmlNode3 == null)
					{
						break;
					}
					parentNode.RemoveChild(xmlNode);
					parentNode.InsertAfter(xmlNode, xmlNode3);
				}
				while (xmlNode3.Name.ToLower() != "scene");
			}
			this.director.ChangedDoc("Move Scene");
		}

		private void DirectorScenes_Load(object sender, EventArgs e)
		{
		}

		private void menuItemSceneEdit_Click(object sender, EventArgs e)
		{
			this.buttonItemEdit.RaiseClick();
		}

		private void listBoxScenes_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (this.director == null)
			{
				return;
			}
			if (e.Index < 0)
			{
				return;
			}
			// Recomputes the info line and image the same way as RefreshScenes, so a cell draws
			// current data even if the pack changed since the last refresh. Items that no longer
			// resolve are left blank.
			SceneInfo sceneInfoFull = this.director.GetSceneInfoFull(this.listBoxScenes.Items[e.Index].ToString());
			if (sceneInfoFull == null)
			{
				return;
			}
			MemoryPack memoryPack = DXStudioRootForm.Instance.FindMemoryPack("#" + sceneInfoFull.src);
			if (memoryPack == null || memoryPack.World == null)
			{
				return;
			}
			string text = string.Empty;
			if (sceneInfoFull.Is2D)
			{
				text = string.Concat(new object[]
				{
					"2D Scene, ",
					sceneInfoFull.docsize.Width,
					" x ",
					sceneInfoFull.docsize.Height,
					", ",
					1 + memoryPack.parententry.DataLength / 1024,
					"k"
				});
			}
			else
			{
				text = string.Concat(new object[]
				{
					"3D Scene, ",
					memoryPack.World.CameraInfo.Count,
					" camera",
					(memoryPack.World.CameraInfo.Count != 1) ? "s" : "",
					", ",
					1 + memoryPack.parententry.DataLength / 1024,
					"k"
				});
			}
			Image img = memoryPack.Thumbnail;
			if (img == null)
			{
				if (sceneInfoFull.Is2D)
				{
					img = DXStudioRootForm.Instance.bmpscene2d;
				}
				else
				{
					img = DXStudioRootForm.Instance.bmpscene3d;
				}
			}
			// DrawCell gets the id, the src, the computed info line and the image, and uses
			// e.State for the selected look.
			UITools.DrawCell(e.Graphics, e.Bounds, e.State, sceneInfoFull.id, sceneInfoFull.src, text, img);
		}

		private void listBoxScenes_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.director == null)
			{
				return;
			}
			this.dragindex = this.listBoxScenes.IndexFromPoint(e.X, e.Y);
			if (this.dragindex != -1)
			{
				Size dragSize = SystemInformation.DragSize;
				// Drag threshold box of the system drag size, centred on the press point. A drag
				// starts only once the pointer leaves it. Rectangle.Empty marks that no item was
				// hit, so no drag.
				this.dragmousepos = new Rectangle(new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);
			}
			else
			{
				this.dragmousepos = Rectangle.Empty;
			}
			// Clicking empty space sets the index to -1, which clears the selection.
			if (this.listBoxScenes.SelectedIndex != this.dragindex)
			{
				this.listBoxScenes.SelectedIndex = this.dragindex;
			}
		}

		private void listBoxScenes_MouseUp(object sender, MouseEventArgs e)
		{
			this.dragmousepos = Rectangle.Empty;
		}

		private void listBoxScenes_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.director == null)
			{
				return;
			}
			// The left button must still be down and a press must have hit an item, so dragindex
			// is valid whenever DoDragDrop runs.
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left && this.dragmousepos != Rectangle.Empty && !this.dragmousepos.Contains(e.X, e.Y))
			{
				// The SceneInfo object itself is the drag data, offered only as a copy.
				this.listBoxScenes.DoDragDrop(this.listBoxScenes.Items[this.dragindex], DragDropEffects.Copy);
			}
			// IndexFromPoint gives -1 over empty space, which is stored like any other index.
			int num = this.listBoxScenes.IndexFromPoint(e.X, e.Y);
			// Work is done only when the pointer enters a different item, not on every move.
			if (num != this.lasttipindex)
			{
				if (num >= 0 && num < this.listBoxScenes.Items.Count)
				{
					this.director.GetSceneInfoFull(this.listBoxScenes.Items[num].ToString());
				}
				this.lasttipindex = num;
			}
		}

		private void listBoxScenes_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.UpdateMenus();
		}

		private void listBoxScenes_DoubleClick(object sender, EventArgs e)
		{
			this.director.EditSelectedScene();
		}

		private void menuItemSceneRename_Click(object sender, EventArgs e)
		{
			this.DoRename();
		}

		/// <summary>
		/// F2 and the Rename menu item both end here and pass the selected item's id to
		/// SceneRename.
		/// </summary>
		private void DoRename()
		{
			if (this.listBoxScenes.SelectedIndex < 0)
			{
				return;
			}
			this.director.SceneRename(this.listBoxScenes.SelectedItem.ToString());
		}

		private void menuItemSceneAdd_Click(object sender, EventArgs e)
		{
			this.buttonItemAdd.RaiseClick();
		}

		/// <summary>
		/// Only these three items are toggled when the menu opens; the others keep the state
		/// UpdateMenus last set.
		/// </summary>
		private void contextMenuScene_Popup(object sender, EventArgs e)
		{
			if (this.listBoxScenes.SelectedIndex >= 0)
			{
				this.menuItemSceneCopyLibrary.Enabled = true;
				this.menuItemSceneEdit.Enabled = true;
				this.menuItemSceneRename.Enabled = true;
				return;
			}
			this.menuItemSceneCopyLibrary.Enabled = false;
			this.menuItemSceneEdit.Enabled = false;
			this.menuItemSceneRename.Enabled = false;
		}

		private void menuItemSceneCopyLibrary_Click(object sender, EventArgs e)
		{
			// Freeware check comes first, so the selection is not looked at in that edition.
			if (DXStudioRootForm.Instance.edition == Edition.Freeware)
			{
				if (Utils.ShowMessageBox("You cannot copy to the local library in the freeware version.  Please visit http://www.vendor.example/ to upgrade to the full version.  Do you want to open a browser there?", "Freeware Version", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
				{
					new IE().Run("http://www.vendor.example/");
				}
				return;
			}
			if (this.listBoxScenes.SelectedIndex < 0)
			{
				return;
			}
			string src = this.director.GetSceneInfoFull(this.listBoxScenes.SelectedItem.ToString()).src;
			// The target is the user library folder joined with the scene's src name, so the
			// library copy keeps the src file name.
			string text = Path.Combine(DXStudioRootForm.PathToUserDXLibrary, src);
			// An existing library file is only overwritten after the user answers Yes.
			if (File.Exists(text) && Utils.ShowMessageBox("File '" + src + "' already exists in the library.  Do you want to overwrite it?", "Confirm Overwrite", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			// The confirmation appears only when SaveScene reports success.
			if (this.director.SaveScene(text))
			{
				Utils.ShowMessageBox("File '" + src + "' copied to the library.", "Library Updated", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void DirectorScenes_Resize(object sender, EventArgs e)
		{
		}

		private void listBoxScenes_Resize(object sender, EventArgs e)
		{
			// Redraws every owner-drawn cell when the list is resized.
			this.listBoxScenes.Refresh();
		}

		private void barItemAdd_Click(object sender, EventArgs e)
		{
			this.director.DoWizardNewScene();
		}

		private void barItemEdit_Click(object sender, EventArgs e)
		{
			this.director.EditSelectedScene();
		}

		private void barItemRemove_Click(object sender, EventArgs e)
		{
			this.RemoveScene();
		}

		private void listBoxScenes_DragEnter(object sender, DragEventArgs e)
		{
			// Only file drops are accepted. A scene dragged out of this list carries a SceneInfo
			// object, not a file list, so dropping it back here does nothing.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
				return;
			}
			e.Effect = DragDropEffects.None;
		}

		private void listBoxScenes_DragDrop(object sender, DragEventArgs e)
		{
			if (!e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				return;
			}
			string[] array = (string[])e.Data.GetData(DataFormats.FileDrop);
			string[] array2 = array;
			for (int i = 0; i < array2.Length; i++)
			{
				string text = array2[i];
				// Extension match ignores case. Only the first .dxscene file in a multi-file drop
				// is added, and the rest are ignored.
				if (Path.GetExtension(text).ToLower() == ".dxscene")
				{
					// The dropped file path is handed to the add form, which loads it as a scene
					// into the director's package.
					new GenericAddForm(this.director.pck, AddMode.AddScene)
					{
						loadfile = true,
						loadfilename = text
					}.DoAdd();
					// A layer is added right after the scene so the new scene gets one.
					this.director.directorLayers1.LayerAdd();
					return;
				}
			}
		}

		private void barItemMoveUp_Click(object sender, EventArgs e)
		{
			this.SceneMove(true);
		}

		private void barItemMoveDown_Click(object sender, EventArgs e)
		{
			this.SceneMove(false);
		}

		private void xpToolBar1_Click(object sender, EventArgs e)
		{
		}

		private void menuItemSceneExport_Click(object sender, EventArgs e)
		{
			if (DXStudioRootForm.Instance.edition == Edition.Freeware)
			{
				if (Utils.ShowMessageBox("You cannot export scenes in the freeware version.  Please visit http://www.vendor.example/ to upgrade to the full version.  Do you want to open a browser there?", "Freeware Version", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
				{
					new IE().Run("http://www.vendor.example/");
				}
				return;
			}
			if (this.listBoxScenes.SelectedIndex < 0)
			{
				return;
			}
			SceneInfo sceneInfoFull = this.director.GetSceneInfoFull(this.listBoxScenes.SelectedItem.ToString());
			// The second filter differs by scene kind, control files for 2D and module files for
			// 3D, so FilterIndex 2 means a different type per kind.
			if (sceneInfoFull.Is2D)
			{
				this.saveFileDialog1.Filter = "Scene Files (*.dxscene)|*.dxscene|Control Files (*.dxcontrol)|*.dxcontrol";
			}
			else
			{
				this.saveFileDialog1.Filter = "Scene Files (*.dxscene)|*.dxscene|Module Files (*.dxmodule)|*.dxmodule";
			}
			// A scene that exposes control properties or methods defaults to the second filter.
			// For 2D that is a control file, for 3D a module file.
			if (sceneInfoFull.controlprops > 0 || sceneInfoFull.controlmethods > 0)
			{
				this.saveFileDialog1.FilterIndex = 2;
			}
			else
			{
				this.saveFileDialog1.FilterIndex = 1;
			}
			// The suggested file name is the scene id; the dialog adds the extension of the chosen
			// filter.
			this.saveFileDialog1.FileName = sceneInfoFull.id;
			if (this.saveFileDialog1.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			this.director.SaveScene(this.saveFileDialog1.FileName);
		}

		private void buttonItemUpload_Click(object sender, EventArgs e)
		{
			this.Upload();
		}

		private void menuItemUpload_Click(object sender, EventArgs e)
		{
			this.Upload();
		}

		/// <summary>
		/// The Upload button and the Upload menu item both call this method.
		/// </summary>
		private void Upload()
		{
			if (this.listBoxScenes.SelectedIndex < 0)
			{
				return;
			}
			string src = this.director.GetSceneInfoFull(this.listBoxScenes.SelectedItem.ToString()).src;
			// The scene is saved under its source name in the temp folder and deleted after
			// upload. If the save fails, nothing is uploaded.
			string path = Path.Combine(Path.GetTempPath(), src);
			if (this.director.SaveScene(path))
			{
				Utils.UploadToLibrary(path);
				File.Delete(path);
			}
		}

		private void menuItemSkipThumb_Click(object sender, EventArgs e)
		{
			if (this.listBoxScenes.SelectedIndex < 0)
			{
				return;
			}
			// The check mark is toggled first, and its new state is what gets written to the scene
			// element.
			this.menuItemSkipThumb.Checked = !this.menuItemSkipThumb.Checked;
			string id = this.listBoxScenes.Items[this.listBoxScenes.SelectedIndex].ToString();
			SceneInfo sceneInfoFull = this.director.GetSceneInfoFull(id);
			// The flag is written to the scene element found by id, the same attribute UpdateMenus
			// reads back.
			XmlNode xmlNode = XmlRW.FastGetNode(this.director.pck.Root, "child::scene[attribute::id=\"" + sceneInfoFull.id + "\"]");
			XmlRW.SetABool(xmlNode, "skipthumbupdate", this.menuItemSkipThumb.Checked);
			this.director.ChangedDoc("Set Scene Skip Thumb Update");
		}

		private void menuItemUpdate_Click(object sender, EventArgs e)
		{
			if (this.listBoxScenes.SelectedIndex < 0)
			{
				return;
			}
			// Regenerates the poster for the selected scene's id, then marks the document changed.
			SceneInfo sceneInfoFull = this.director.GetSceneInfoFull(this.listBoxScenes.SelectedItem.ToString());
			this.director.PosterRegenerate(sceneInfoFull.id);
			this.director.ChangedDoc("Build Scene Poster");
		}

		private void listBoxScenes_UserArranged(object sender, EventArgs e)
		{
			// The scene elements in the document are rewritten to match the order the user
			// arranged in the list, using the scene ids.
			List<string> list = new List<string>();
			foreach (GeneralInfo generalInfo in this.listBoxScenes.Items)
			{
				list.Add(generalInfo.id);
			}
			// Scene elements are reordered to match the ids in list order.
			Utils.SortItemsByIdList(this.director.pck.Root, "scene", list);
			this.director.ChangedDoc("Organize Scenes");
		}

		/// <summary>
		/// The designer components are disposed only on an explicit dispose, not when called from a
		/// finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets up the fixed owner-drawn list with 51-pixel rows, file drops and the scene context
		/// menu, with the button bar docked below it. The bar is added after the list, so it docks
		/// first and the list fills the rest. Menu indices 0 to 10 follow the order of AddRange,
		/// with "-" entries as separators.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirectorScenesControl));
			this.listBoxScenes = new DXStudio.Gadgets.SuperListBox();
			this.contextMenuScene = new System.Windows.Forms.ContextMenu();
			this.menuItemSceneAdd = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItemSceneExport = new System.Windows.Forms.MenuItem();
			this.menuItemSceneCopyLibrary = new System.Windows.Forms.MenuItem();
			this.menuItemUpload = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItemSceneRename = new System.Windows.Forms.MenuItem();
			this.menuItemSceneEdit = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItemSkipThumb = new System.Windows.Forms.MenuItem();
			this.menuItemUpdate = new System.Windows.Forms.MenuItem();
			this.bar1 = new DevComponents.DotNetBar.Bar();
			this.buttonItemAdd = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemEdit = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemRemove = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemUpload = new DevComponents.DotNetBar.ButtonItem();
			this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
			base.SuspendLayout();
			this.listBoxScenes.AllowDrop = true;
			this.listBoxScenes.ContextMenu = this.contextMenuScene;
			this.listBoxScenes.Cursor = System.Windows.Forms.Cursors.Default;
			this.listBoxScenes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBoxScenes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.listBoxScenes.EmptyInfoText = "";
			this.listBoxScenes.IntegralHeight = false;
			this.listBoxScenes.ItemHeight = 51;
			this.listBoxScenes.Items = (System.Collections.ArrayList)resources.GetObject("listBoxScenes.Items");
			this.listBoxScenes.Location = new System.Drawing.Point(0, 0);
			this.listBoxScenes.Name = "listBoxScenes";
			this.listBoxScenes.RebuildOnResize = false;
			this.listBoxScenes.SelectedIndex = -1;
			this.listBoxScenes.SelectedItem = null;
			this.listBoxScenes.SelectedItems = (System.Collections.Generic.List<object>)resources.GetObject("listBoxScenes.SelectedItems");
			this.listBoxScenes.Size = new System.Drawing.Size(220, 141);
			this.superTooltip1.SetSuperTooltip(this.listBoxScenes, new DevComponents.DotNetBar.SuperTooltipInfo("Scenes", "", resources.GetString("listBoxScenes.SuperTooltip"), DXStudio.Properties.Resources.textbubble_24, null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
			this.listBoxScenes.TabIndex = 44;
			this.listBoxScenes.DoubleClick += new System.EventHandler(this.listBoxScenes_DoubleClick);
			this.listBoxScenes.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listBoxScenes_MouseUp);
			this.listBoxScenes.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBoxScenes_MouseMove);
			this.listBoxScenes.DragDrop += new System.Windows.Forms.DragEventHandler(this.listBoxScenes_DragDrop);
			this.listBoxScenes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBoxScenes_MouseDown);
			this.listBoxScenes.Resize += new System.EventHandler(this.listBoxScenes_Resize);
			this.listBoxScenes.UserArranged += new System.EventHandler(this.listBoxScenes_UserArranged);
			this.listBoxScenes.DragEnter += new System.Windows.Forms.DragEventHandler(this.listBoxScenes_DragEnter);
			this.listBoxScenes.SelectedIndexChanged += new System.EventHandler(this.listBoxScenes_SelectedIndexChanged);
			this.contextMenuScene.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]
			{
				this.menuItemSceneAdd,
				this.menuItem3,
				this.menuItemSceneExport,
				this.menuItemSceneCopyLibrary,
				this.menuItemUpload,
				this.menuItem2,
				this.menuItemSceneRename,
				this.menuItemSceneEdit,
				this.menuItem4,
				this.menuItemSkipThumb,
				this.menuItemUpdate
			});
			this.contextMenuScene.Popup += new System.EventHandler(this.contextMenuScene_Popup);
			this.menuItemSceneAdd.Index = 0;
			this.menuItemSceneAdd.Text = "Add Scene...";
			this.menuItemSceneAdd.Click += new System.EventHandler(this.menuItemSceneAdd_Click);
			this.menuItem3.Index = 1;
			this.menuItem3.Text = "-";
			this.menuItemSceneExport.Index = 2;
			this.menuItemSceneExport.Text = "Export...";
			this.menuItemSceneExport.Click += new System.EventHandler(this.menuItemSceneExport_Click);
			this.menuItemSceneCopyLibrary.Index = 3;
			this.menuItemSceneCopyLibrary.Text = "Copy To Local Library";
			this.menuItemSceneCopyLibrary.Click += new System.EventHandler(this.menuItemSceneCopyLibrary_Click);
			this.menuItemUpload.Index = 4;
			this.menuItemUpload.Text = "Upload To Online Library...";
			this.menuItemUpload.Click += new System.EventHandler(this.menuItemUpload_Click);
			this.menuItem2.Index = 5;
			this.menuItem2.Text = "-";
			this.menuItemSceneRename.Index = 6;
			this.menuItemSceneRename.Text = "Rename...";
			this.menuItemSceneRename.Click += new System.EventHandler(this.menuItemSceneRename_Click);
			this.menuItemSceneEdit.Index = 7;
			this.menuItemSceneEdit.Text = "Edit...";
			this.menuItemSceneEdit.Click += new System.EventHandler(this.menuItemSceneEdit_Click);
			this.menuItem4.Index = 8;
			this.menuItem4.Text = "-";
			this.menuItemSkipThumb.Index = 9;
			this.menuItemSkipThumb.Text = "Skip Thumbnail/Poster Update";
			this.menuItemSkipThumb.Visible = false;
			this.menuItemSkipThumb.Click += new System.EventHandler(this.menuItemSkipThumb_Click);
			this.menuItemUpdate.Index = 10;
			this.menuItemUpdate.Text = "Update Poster Preview Now";
			this.menuItemUpdate.Click += new System.EventHandler(this.menuItemUpdate_Click);
			this.bar1.CanCustomize = false;
			this.bar1.CanDockBottom = false;
			this.bar1.CanDockLeft = false;
			this.bar1.CanDockRight = false;
			this.bar1.CanDockTab = false;
			this.bar1.CanDockTop = false;
			this.bar1.CanReorderTabs = false;
			this.bar1.CanUndock = false;
			this.bar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[]
			{
				this.buttonItemAdd,
				this.buttonItemEdit,
				this.buttonItemRemove,
				this.buttonItemUpload
			});
			this.bar1.Location = new System.Drawing.Point(0, 141);
			this.bar1.Name = "bar1";
			this.bar1.RoundCorners = false;
			this.bar1.Size = new System.Drawing.Size(220, 33);
			this.bar1.Stretch = true;
			this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.bar1.TabIndex = 46;
			this.bar1.TabStop = false;
			this.bar1.Text = "bar1";
			this.buttonItemAdd.Image = DXStudio.Properties.Resources.add_24;
			this.buttonItemAdd.Name = "buttonItemAdd";
			this.buttonItemAdd.SubItemsExpandWidth = 11;
			this.superTooltip1.SetSuperTooltip(this.buttonItemAdd, new DevComponents.DotNetBar.SuperTooltipInfo("Add Scene", "", "This button allows you to add a new 2D or 3D scene to the current document.", DXStudio.Properties.Resources.add_24, null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
			this.buttonItemAdd.Text = "Add Scene";
			this.buttonItemAdd.Click += new System.EventHandler(this.barItemAdd_Click);
			this.buttonItemEdit.Image = DXStudio.Properties.Resources.hand_24;
			this.buttonItemEdit.Name = "buttonItemEdit";
			this.buttonItemEdit.SubItemsExpandWidth = 11;
			this.superTooltip1.SetSuperTooltip(this.buttonItemEdit, new DevComponents.DotNetBar.SuperTooltipInfo("Edit Scene", "", "This button allows you to edit the selected 2D or 3D scene.", DXStudio.Properties.Resources.hand_24, null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
			this.buttonItemEdit.Text = "Edit Scene";
			this.buttonItemEdit.Click += new System.EventHandler(this.barItemEdit_Click);
			this.buttonItemRemove.Image = DXStudio.Properties.Resources.close2_24;
			this.buttonItemRemove.ImageIndex = 2;
			this.buttonItemRemove.Name = "buttonItemRemove";
			this.buttonItemRemove.SubItemsExpandWidth = 11;
			this.superTooltip1.SetSuperTooltip(this.buttonItemRemove, new DevComponents.DotNetBar.SuperTooltipInfo("Remove Scene", "", "This button removes the selected scene from the document.", DXStudio.Properties.Resources.close2_24, null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
			this.buttonItemRemove.Text = "Remove Scene";
			this.buttonItemRemove.Click += new System.EventHandler(this.barItemRemove_Click);
			this.buttonItemUpload.Image = DXStudio.Properties.Resources.upload_24;
			this.buttonItemUpload.Name = "buttonItemUpload";
			this.buttonItemUpload.Tooltip = "Upload to online library";
			this.buttonItemUpload.Click += new System.EventHandler(this.buttonItemUpload_Click);
			this.superTooltip1.DefaultFont = new System.Drawing.Font("Tahoma", 8.25f);
			this.superTooltip1.LicenseKey = "00000000-0000-0000-0000-000000000000";
			this.superTooltip1.MinimumTooltipSize = new System.Drawing.Size(150, 50);
			this.superTooltip1.PositionBelowControl = false;
			this.saveFileDialog1.Title = "Export Scene";
			base.Controls.Add(this.listBoxScenes);
			base.Controls.Add(this.bar1);
			base.Name = "DirectorScenesControl";
			base.Size = new System.Drawing.Size(220, 174);
			base.Load += new System.EventHandler(this.DirectorScenes_Load);
			base.Resize += new System.EventHandler(this.DirectorScenes_Resize);
			((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
			base.ResumeLayout(false);
		}
	}
}

/*
 * A WinForms user control that lists the entries of one MemoryPack in a five-column list view and
 * lets the user add, link, rename, export, move, remove, mark and convert them. SetPack must be
 * called first: it stores the path that pck resolves through the root form on every access, so
 * each handler checks pck for null before using it. RefreshResources rebuilds the list only when
 * it no longer matches the pack. Most edits then call ChangedDoc so the pack records a named
 * action. Menu items, double-click and the Delete key mostly forward to the toolbar buttons' Click
 * handlers, so those buttons hold the real logic.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

using DevComponents.DotNetBar;

using DXStudio.Gadgets;

namespace DXStudio.Instruments
{
	public class FileResourcesControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Full source path of the displayed pack; pck looks it up by this value on each access, so
		/// assigning it switches which pack the control shows.
		/// </summary>
		public string				fullsrc					= string.Empty;
		private bool				checkusage				= true;
		/// <summary>
		/// Set by SetPack only when the master's exact runtime type is SceneEdit2DForm or
		/// SceneEdit3DForm, because GetType is compared rather than tested with "is"; otherwise it
		/// stays null, and BeforeLabelEdit then checks for open editors before allowing a rename.
		/// </summary>
		private	SceneEditBaseForm	se						= null;
		/// <summary>
		/// True while RefreshResources clears and refills the list, so the SelectedIndexChanged
		/// events raised by that rebuild do not run UpdateResourceProperties once per item.
		/// </summary>
		private bool				systemchanging			= false;
		/// <summary>
		/// When false, the Flags column stays blank and adds, links and drops write no markused
		/// entries.
		/// </summary>
		private bool				allowmarkused			= true;
		private Control				master					= null;
		/// <summary>
		/// When true, AddResourceStream replaces an existing entry of the same name without showing
		/// the update dialog.
		/// </summary>
		private bool				forceResourceUpdate		= false;
		/// <summary>
		/// Refreshed by RefreshResources only when it is non-null and visible.
		/// </summary>
		private UndoManager			undomanager				= null;
		/// <summary>
		/// True from an accepted BeforeLabelEdit until AfterLabelEdit, so ProcessCmdKey lets Delete
		/// act on the label text instead of removing resources.
		/// </summary>
		private bool				labelediting			= false;

		private System.ComponentModel.IContainer			components;
		private System.Windows.Forms.ColumnHeader			columnHeader1;
		private System.Windows.Forms.MenuItem				menuItemResourceAdd;
		private System.Windows.Forms.MenuItem				menuItemResourceEdit;
		private System.Windows.Forms.MenuItem				menuItemResourceRemove;
		private System.Windows.Forms.MenuItem				menuItemResourceExport;
		private System.Windows.Forms.MenuItem				menuItem5;
		private System.Windows.Forms.MenuItem				menuItem6;
		private System.Windows.Forms.MenuItem				menuItemResourceAddLink;
		private System.Windows.Forms.MenuItem				menuItemRename;
		private System.Windows.Forms.MenuItem				menuItem4;
		private System.Windows.Forms.MenuItem				menuItemNew;
		private System.Windows.Forms.MenuItem				menuItemNewBitmap;
		private System.Windows.Forms.Panel					panel1;
		private System.Windows.Forms.ContextMenu			contextMenuResource;
		private System.Windows.Forms.FolderBrowserDialog	folderBrowserDialog1;
		private DevComponents.DotNetBar.Bar					bar1;
		private DevComponents.DotNetBar.ButtonItem			buttonAddResource;
		private DevComponents.DotNetBar.ButtonItem			buttonEdit;
		private DevComponents.DotNetBar.ButtonItem			buttonExport;
		private DevComponents.DotNetBar.ButtonItem			buttonRemove;
		private DevComponents.DotNetBar.LabelItem			labelResourceInfo;
		private System.Windows.Forms.MenuItem				menuItemUnmarkAll;
		private System.Windows.Forms.MenuItem				menuItem2;
		private DevComponents.DotNetBar.SuperTooltip		superTooltip1;
		private DXStudio.Gadgets.SuperListView				listViewResources;
		private System.Windows.Forms.ColumnHeader			columnHeaderResourceLocationId;
		private System.Windows.Forms.ColumnHeader			columnHeaderResourceLocationType;
		private System.Windows.Forms.ColumnHeader			columnHeaderResourceLocationPath;
		private System.Windows.Forms.ColumnHeader			columnHeader22;
		private System.Windows.Forms.ImageList				imageListIcons;
		private System.Windows.Forms.SaveFileDialog			saveFileDialogResource;
		private System.Windows.Forms.MenuItem				menuItemSound;
		private System.Windows.Forms.MenuItem				menuItemSoundConvertToWAV;
		private System.Windows.Forms.MenuItem				menuItemSoundConvertToOGG;
		private System.Windows.Forms.MenuItem				menuItemNewSprite;
		private System.Windows.Forms.MenuItem				menuItemMoveToDocument;
		private System.Windows.Forms.MenuItem				menuItemResourceEditLink;
		private System.Windows.Forms.MenuItem				menuItemNewXYZ;
		private System.Windows.Forms.MenuItem				menuItemNewLibrary;
		private System.Windows.Forms.MenuItem				menuItemMarkSel;
		private System.Windows.Forms.MenuItem				menuItemUnmarkSel;

		public FileResourcesControl()
		{
			InitializeComponent();
		}

		#region properties
		/// <summary>
		/// Resolved on every access and may be null when no pack matches fullsrc, so repeated uses
		/// in one method each perform a fresh lookup.
		/// </summary>
		public MemoryPack pck
		{ get { return DXStudioRootForm.Instance.FindMemoryPack(fullsrc); } }

		public bool AllowMarkUsed
		{ get { return allowmarkused; } set { allowmarkused = value; } }

		public bool ForceResourceUpdate
		{ get { return forceResourceUpdate; } set { forceResourceUpdate = value; } }
		#endregion

		/// <summary>
		/// Besides storing the pack path and owner, this shows the New &gt; Library item only when
		/// the pack is the director's pack; in every other case the item stays hidden.
		/// </summary>
		public void SetPack(string fullsrc, Control thismaster)
		{
			this.fullsrc					= fullsrc;
			master							= thismaster;
			if (master.GetType()				== typeof(SceneEdit2DForm) ||
				master.GetType()				== typeof(SceneEdit3DForm))
			se								= (SceneEditBaseForm)master;

			menuItemNewLibrary.Visible		= false;
			if (DXStudioRootForm.Instance.director != null && pck == DXStudioRootForm.Instance.director.pck)
			menuItemNewLibrary.Visible		= true;
		}


		#region protocol
		/// <summary>
		/// Returns false only when there is no pack. It first compares pack entries with existing
		/// rows position by position, checking name, date text, size text, Flags text and link. If
		/// every value and the row count match, it returns without touching the list. Otherwise it
		/// rebuilds all rows and keeps the selection and scroll position.
		/// </summary>
		public bool RefreshResources()
		{
			if (pck == null)
			return false;
			if (undomanager != null && undomanager.Visible)
			undomanager.RefreshData();

			if (pck != null)
			{
			bool same									= true;
			int cnt										= 0;
			foreach (MemoryPackEntry f					in pck.Contents)
			{
				if (cnt < listViewResources.Items.Count)
				{
					ListViewItem it						= listViewResources.Items[cnt];
					// A row whose text is header.xml counts as matching whatever entry sits at
					// that position, so such a row alone never forces a rebuild.
					if (it.Text							!= "header.xml")
					{
						if (it.Text						!= f.Name)
						same							= false;
						else if (it.SubItems[1].Text	!= f.DateTime.ToString())
						same							= false;
						else if (it.SubItems[2].Text	!= f.DataLength.ToString())
						same							= false;
						else if (it.SubItems[3].Text	!= (AllowMarkUsed && f.MemoryPack.IsMarkUsed(f.Name) ? "Used" : ""))
						same							= false;
						else if (it.SubItems[4].Text	!= f.LinkFile)
						same							= false;
					}
				}
				else
				{
					same						= false;
				}

				cnt					++;
			}
			// This catches rows left over after the pack shrank. For example, 3 entries against 4
			// rows ends the loop with cnt 3, which differs from 4, so the list is rebuilt.
			if (cnt						!= listViewResources.Items.Count)
			same						= false;
			if (same)
			return true;
			}

			systemchanging						= true;

			// Selection is remembered by name, so an entry that was renamed since the last refresh
			// comes back unselected.
			ArrayList selected					= new ArrayList();
			foreach (ListViewItem it				in listViewResources.SelectedItems)
			selected.Add(it.Text);

			// Scroll position is captured before the clear and restored after EndUpdate, so a
			// rebuild does not jump the view back to the top.
			ControlScrollPos pos				= new ControlScrollPos(listViewResources);

			listViewResources.BeginUpdate();
			listViewResources.Items.Clear();
			if (pck != null)
			{
				foreach (MemoryPackEntry f			in pck.Contents)
				{
					ListViewItem it					= listViewResources.Items.Add(f.Name);
					it.SubItems.Add(f.DateTime.ToString());
					it.SubItems.Add(f.DataLength.ToString());
					it.SubItems.Add(AllowMarkUsed && f.MemoryPack.IsMarkUsed(f.Name) ? "Used" : "");
					it.SubItems.Add(f.LinkFile);
					if (selected.Contains(f.Name))
					it.Selected							= true;
				}

				pck.Refresh();
				// The plural depends on the count: 1 entry gives "1 file", while 0 or 2 entries
				// give "0 files" or "2 files", followed by the pack size.
				labelResourceInfo.Text						= pck.Contents.Count + " file" + (pck.Contents.Count != 1 ? "s" : "") + ", uncompressed size: " + pck.Size;
			}
			else
			{
				labelResourceInfo.Text						= "0 files";
			}
			listViewResources.EndUpdate();
			pos.Restore();
			systemchanging						= false;

			// Run once after systemchanging is cleared, because selection events during the
			// rebuild were ignored.
			UpdateResourceProperties();

			return true;
		}

		public bool DoAddResource(bool markused)
		{
			return DoAddResource(markused, "All files|*.*");
		}

		/// <summary>
		/// Returns false if the dialog is cancelled or a duplicate name is open in an editor. In
		/// the editor case nothing from the batch is added. Otherwise it returns true, even when
		/// every file was declined. For each name already in the pack, ResourceUpdateForm asks
		/// whether to replace it; new names are always taken.
		/// </summary>
		public bool DoAddResource(bool markused, string filter)
		{
			if (pck == null)
			return false;

			OpenFileDialog ofd					= new OpenFileDialog();
			ofd.Filter							= filter;
			ofd.Multiselect						= true;
			ofd.Title							= "Select file(s) to add as resources...";
			if (ofd.ShowDialog(this)			!= DialogResult.OK)
			return false;

			ArrayList newfiles					= new ArrayList();
			bool allokay						= false;

			DialogResult res					= DialogResult.OK;

			Cursor.Current						= Cursors.WaitCursor;

			foreach (string file				in ofd.FileNames)
			{
				string fname					= Path.GetFileName(file);
				if (pck.Exists(fname))
				{
					EditorInfo edi				= DXStudioRootForm.Instance.FindEditor(pck, fname);
					if (edi						!= null)
					{
					Utils.ShowMessageBox("You are editing '" + fname + "' in another window.  You must close the editor before you can change it's resource.", "File Open", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					DXStudioRootForm.Instance.ShowEditor(edi);
					Cursor.Current				= Cursors.Default;
					return false;
					}

					// Once SameToAll is ticked, the last answer in res applies to every later
					// duplicate without asking. For example, three duplicates where the first is
					// answered Cancel with SameToAll adds none of the three, while new names are
					// still added.
					if (!allokay)
					{
					ResourceUpdateForm ruf	= new ResourceUpdateForm(fname, true);
					res						= ruf.ShowDialog(this);
					allokay					= ruf.SameToAll;
					}

					if (res					== DialogResult.OK)
					newfiles.Add(file);
				}
				else
				{
					newfiles.Add(file);
				}
			}

			if (newfiles.Count				> 0)
			{
				string[] files					= new string[newfiles.Count];
				int cnt							= 0;
				foreach (string netfile				in newfiles)
				{
					string file						= netfile;
					// A GIF is first converted into a temporary pack, and the resulting entry is
					// unpacked into the cache folder. The cached path then replaces the original,
					// so the converted file, not the GIF, is what gets added.
					if (string.Equals(Path.GetExtension(file), ".gif", StringComparison.InvariantCultureIgnoreCase))
					{
					MemoryPack tmppck				= new MemoryPack();
					GIFImport.ConvertAndAddToPack(file, tmppck, out file);
					tmppck.UnpackFile(file, Path.Combine(DXStudioRootForm.Instance.cachepath, Path.GetFileName(file)));
					file							= Path.Combine(DXStudioRootForm.Instance.cachepath, Path.GetFileName(file));
					}

					files[cnt++]						= file;
				}
				// The pack is updated in one call only after all paths, including converted GIFs,
				// are final.
				pck.RemoveAdd(files, files);

				// Marking uses the bare file name because that is the entry name the pack stores.
				if (markused && AllowMarkUsed)
				foreach (string file				in files)
				Utils.MarkUsed(pck, Path.GetFileName(file));

				listViewResources.SelectedItems.Clear();

				if (se						!= null)
				ChangedDoc("Add Resource");
				else
				ChangedDoc("Add Resource");

				RefreshResources();
				// After the rebuild, the last row of the list is selected.
				listViewResources.Items[listViewResources.Items.Count - 1].Selected	= true;
			}

			// These mark-related menu items take their enabled state from AllowMarkUsed, and the
			// shown code sets them only here, after an accepted add dialog.
			menuItemMarkSel.Enabled				= AllowMarkUsed;
			menuItemUnmarkSel.Enabled			= AllowMarkUsed;
			menuItemUnmarkAll.Enabled			= AllowMarkUsed;

			Cursor.Current						= Cursors.Default;

			return true;
		}
		#endregion

		/// <summary>
		/// Edit needs exactly one selected row; Export and Remove need one or more. For example, a
		/// selection of 2 leaves Edit disabled.
		/// </summary>
		void UpdateResourceProperties()
		{
			if (listViewResources.SelectedItems.Count			> 1)
			{
			buttonExport.Enabled									= true;
			buttonEdit.Enabled										= false;
			}
			else if (listViewResources.SelectedItems.Count			== 1)
			{
			buttonExport.Enabled									= true;
			buttonEdit.Enabled										= true;
			}
			else
			{
			buttonExport.Enabled									= false;
			buttonEdit.Enabled										= false;
			}

			if (listViewResources.SelectedItems.Count			> 0)
			buttonRemove.Enabled									= true;
			else
			buttonRemove.Enabled									= false;
		}


		#region protocols




		/// <summary>
		/// adds a file to the resource list showing as to the main resources
		/// </summary>
		/// <param name="filename">The file to import</param>
		public void AddResource(string filename, bool commit)
		{
			// Starting with both flags true means an existing name always brings up the update
			// dialog.
			bool overwrite								= true;
			bool prompt									= true;
			AddResource(filename, commit, ref overwrite, ref prompt);
		}

		/// <summary>
		/// adds a file to the resource list showing as to the main resources
		/// </summary>
		/// <param name="filename">The file to import</param>
		public void AddResource(string filename, bool commit, ref bool overwrite, ref bool prompt)
		{
			// overwrite and prompt carry the user's choice across calls. When the dialog's
			// SameToAll is ticked, prompt becomes false and later existing names reuse overwrite
			// silently. A new name leaves both flags untouched.
			string fname								= Path.GetFileName(filename);
			DialogResult res							= DialogResult.OK;

			if (pck.Exists(fname))
			{
				ResourceUpdateForm ruf					= new ResourceUpdateForm(fname, true);
				ruf.Owner								= this.ParentForm;

				if (prompt)
				{
					res									= ruf.ShowDialog(this);
					prompt								= !ruf.SameToAll;
					overwrite							= true;
					if (res								!= DialogResult.OK)
					overwrite							= false;
				}

				if (!overwrite)
				return;
			}

			try
			{
				// Any exception while replacing or adding the entry is reported as an unreadable
				// file, and nothing is committed.
				pck.RemoveAdd(filename);
			}
			catch
			{
				Utils.ShowMessageBox(this.ParentForm, "The file '" + filename + "' cannot be read.", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// The undo buffer limit is copied from the root form before each commit. Callers
			// adding a batch pass false and record one change for the whole batch, as DoDragDrop
			// does.
			if (commit)
			{
				pck.MaxUndoSize							= DXStudioRootForm.Instance.maxundobuffersize;
				pck.CommitChanges("Add Resource", DXStudioRootForm.Instance.undoenabled);
			}
		}

		/// <summary>
		/// adds a stream of resource data to the resource list showing as to the main resources
		/// </summary>
		/// <param name="filename">The resource filename</param>
		/// <param name="ms">The stream containing the data</param>
		/// <returns>The final resource name.</returns>
		public string AddResourceStream(string filename, MemoryStream ms, bool commit)
		{
			// Returns null if the user declines the replacement or the add fails; otherwise it
			// returns the name without its directory. ToArray copies the whole stream buffer
			// regardless of its current position.
			string fname								= Path.GetFileName(filename);

			if (!forceResourceUpdate)
			{
				DialogResult res							= DialogResult.OK;
				if (pck.Exists(fname))
				{
					ResourceUpdateForm ruf					= new ResourceUpdateForm(fname, true);
					res										= ruf.ShowDialog(this);
					if (res									!= DialogResult.OK)
					return null;
				}
			}

			try
			{
				// Removing first lets AddFile store the new bytes under a name that may already
				// exist.
				pck.Remove(fname);
				pck.AddFile(fname, ms.ToArray());
			}
			catch
			{
				Utils.ShowMessageBox("The file '" + filename + "' cannot be read.", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			if (commit)
			{
				pck.MaxUndoSize							= DXStudioRootForm.Instance.maxundobuffersize;
				pck.CommitChanges("Add Resource", DXStudioRootForm.Instance.undoenabled);
			}

			return fname;
		}

		public bool CheckResourceUsage
		{ get { return checkusage; } set { checkusage = value; } }

		public bool DoRename(string oldname, string newname)
		{
			return DoRename(oldname, newname, true);
		}

		public bool DoRename(string oldname, string newname, bool warnextension)
		{
			// Both names are turned into full paths by combining them with the pack's FullSrc, and
			// the rename is handed to the root form; this overload returns true in every case.
			DXStudioRootForm.Instance.RenameResource(Utils.DXPathCombine(pck.FullSrc, oldname), Utils.DXPathCombine(pck.FullSrc, newname), warnextension, false);
			return true;
		}

		void ChangedDoc(string action)
		{
			// Without a pack there is nothing to record, so the call does nothing.
			if (pck == null)
			return;
			pck.ChangedDoc(action);
		}

		#endregion

		/// <summary>
		/// Delete acts like the Remove button unless a label is being edited, then still goes to
		/// the base handler.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys thiskey)
		{
			if (thiskey					== Keys.Delete && !labelediting)
			buttonRemove.RaiseClick();
			// The base handler still runs, so Delete is not reported as handled here.
			return base.ProcessCmdKey (ref msg, thiskey);
		}


		private delegate void RefreshDataCallback();

		private void FileResources_Load(object sender, System.EventArgs e)
		{
			RefreshResources();
		}

		private void listViewResources_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Ignores selection events raised while RefreshResources rebuilds the list.
			if (systemchanging)
			return;

			UpdateResourceProperties();
		}

		private void listViewResources_DoubleClick(object sender, System.EventArgs e)
		{
			// Going through the button's Click means a double-click gets the same single-selection
			// checks as Edit.
			buttonEdit.RaiseClick();
		}

		private void menuItemResourceAdd_Click(object sender, System.EventArgs e)
		{
			buttonAddResource.RaiseClick();
		}

		private void menuItemResourceEdit_Click(object sender, System.EventArgs e)
		{
			buttonEdit.RaiseClick();
		}

		private void menuItemResourceExport_Click(object sender, System.EventArgs e)
		{
			buttonExport.RaiseClick();
		}

		private void menuItemResourceRemove_Click(object sender, System.EventArgs e)
		{
			buttonRemove.RaiseClick();
		}

		/// <summary>
		/// Follows the same duplicate prompting as DoAddResource but skips the open-editor check.
		/// For each accepted file, the root form's CreateLinkFile produces the data stored as the
		/// entry instead of the file's contents. When marking is allowed, a markused element naming
		/// the file is appended directly to the pack's root XML.
		/// </summary>
		private void menuItemResourceAddLink_Click(object sender, System.EventArgs e)
		{
			if (pck == null)
			return;

			OpenFileDialog ofd					= new OpenFileDialog();
			ofd.Filter							= "All files|*.*";
			ofd.Multiselect						= true;
			ofd.Title							= "Select file(s) to add as LINKED resources...";
			ofd.InitialDirectory				= DXStudioRootForm.Instance.GetDirectory("resource");
			if (ofd.ShowDialog(this)			!= DialogResult.OK)
			return;
			// The chosen location is saved under the "resource" key so the next link dialog opens
			// there.
			DXStudioRootForm.Instance.SetDirectory("resource", ofd.FileName);

			ArrayList newfiles					= new ArrayList();
			bool allokay						= false;
			DialogResult res					= DialogResult.OK;

			Cursor.Current						= Cursors.WaitCursor;

			foreach (string file				in ofd.FileNames)
			{
				string fname					= Path.GetFileName(file);
				if (pck.Exists(fname))
				{
					if (!allokay)
					{
					ResourceUpdateForm ruf	= new ResourceUpdateForm(fname, true);
					res						= ruf.ShowDialog(this);
					allokay					= ruf.SameToAll;
					}

					if (res					== DialogResult.OK)
					newfiles.Add(file);
				}
				else
				{
					newfiles.Add(file);
				}
			}
			if (newfiles.Count					> 0)
			{
				byte[] tmpdata;
				foreach (string file				in newfiles)
				{
					DXStudioRootForm.Instance.CreateLinkFile(file, out tmpdata);
					DXStudioRootForm.Instance.ChangedResource(master, Path.GetFileName(file));
					if (AllowMarkUsed)
					{
					// The element is named markused, the same name menuItemUnmark_Click later
					// selects and removes.
					XmlNode node						= pck.Root.OwnerDocument.CreateElement("markused");
					XmlRW.SetAString(node, "src", Path.GetFileName(file));
					pck.Root.AppendChild(node);
					}
					pck.AddFile(Path.GetFileName(file), tmpdata);
				}

				listViewResources.SelectedItems.Clear();

				ChangedDoc("Add Linked Resource");
				listViewResources.Items[listViewResources.Items.Count - 1].Selected = true;
			}

			Cursor.Current						= Cursors.Default;
		}

		private void menuItemRename_Click(object sender, System.EventArgs e)
		{
			DoRename();
		}

		/// <summary>
		/// Works only with exactly one selected row. The rename form's old and new names are passed
		/// on, and the change is recorded afterwards.
		/// </summary>
		private void DoRename()
		{
			if (pck == null)
			return;

			if (listViewResources.SelectedItems.Count != 1)
			return;

			string oldname						= listViewResources.SelectedItems[0].Text;

			RenameForm rf						= new RenameForm("Resource", oldname);
			if (rf.ShowDialog(this)				!= DialogResult.OK)
			return;

			DoRename(rf.EntityOldName, rf.EntityName);

			ChangedDoc("Rename Resource");
		}

		private void menuItemNewBitmap_Click(object sender, System.EventArgs e)
		{
			if (pck == null)
			return;

			pck.DoNewBitmap();
		}

		private delegate void DoDragDropDelegate(string[] files);

		private void DoDragDrop(string[] files)
		{
			// Processes dropped files one by one through AddResource without committing, then
			// records a single change if anything was added.
			bool modified						= false;

			int cnt								= 0;

			bool prompt							= true;
			bool overwrite						= true;

			foreach (string file				in files)
			{
				bool isnew						= !pck.Exists(Path.GetFileName(file));
				bool keep						= overwrite;
				if (isnew)
				overwrite						= true;
				AddResource(file, false, ref overwrite, ref prompt);
				if (overwrite)
				{
					if (AllowMarkUsed)
					Utils.MarkUsed(pck, Path.GetFileName(file));
					modified						= true;
				}
				if (isnew)
				overwrite						= keep;
				cnt++;
			}

			if (modified)
			ChangedDoc("Add Resource(s)");
		}

		private void listViewResources_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop) == true)
			{
				string[] files					= (string[])e.Data.GetData(DataFormats.FileDrop);
				DoDragDropDelegate del			= new DoDragDropDelegate(DoDragDrop);
				// BeginInvoke queues the work, so the drop handler returns before the per-file
				// dialogs in AddResource appear.
				BeginInvoke(del, new object[] { files });
			}
		}

		private void listViewResources_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Only file-list drops are accepted, and always as a copy.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect						= DragDropEffects.Copy;
			}
			else
			{
				e.Effect						= DragDropEffects.None;
			}
		}

		private void contextMenuResource_Popup(object sender, System.EventArgs e)
		{
			// Edit and Rename need exactly one selected row; Export, Remove and Move need one or
			// more.
			if (listViewResources.SelectedItems.Count				== 0)
			{
				menuItemResourceEdit.Enabled						= false;
				menuItemRename.Enabled								= false;
				menuItemResourceExport.Enabled						= false;
				menuItemResourceRemove.Enabled						= false;
				menuItemMoveToDocument.Enabled						= false;
			}
			else if (listViewResources.SelectedItems.Count			== 1)
			{
				menuItemResourceEdit.Enabled						= true;
				menuItemRename.Enabled								= true;
				menuItemResourceExport.Enabled						= true;
				menuItemResourceRemove.Enabled						= true;
				menuItemMoveToDocument.Enabled						= true;
			}
			else
			{
				menuItemResourceEdit.Enabled						= false;
				menuItemRename.Enabled								= false;
				menuItemResourceExport.Enabled						= true;
				menuItemResourceRemove.Enabled						= true;
				menuItemMoveToDocument.Enabled						= true;
			}

			int sc									= listViewResources.SelectedItems.Count;
			bool sv									= false;
			string ii;
			// The Sound submenu appears if any selected name is a sound file according to
			// Utils.IsSoundFile.
			foreach (ListViewItem it				in listViewResources.SelectedItems)
			{
				ii									= it.Text;
				if (Utils.IsSoundFile(ii))
				sv									= true;
			}
			menuItemSound.Visible					= sv;
		}

		private void buttonAddResource_Click(object sender, System.EventArgs e)
		{
			DoAddResource(true);
		}

		private void buttonEdit_Click(object sender, System.EventArgs e)
		{
			if (pck == null)
			return;

			if (listViewResources.SelectedItems.Count			!= 1)
			return;

			string fname											= listViewResources.SelectedItems[0].Text;

			// Opening the editor is left to the root form, keyed by pack and resource name.
			DXStudioRootForm.Instance.ResourceEditBegin(pck, fname);
		}

		private void buttonExport_Click(object sender, System.EventArgs e)
		{
			if (pck == null)
			return;

			if (listViewResources.SelectedItems.Count			== 0)
			return;

			// Export exits silently unless the root form reports the feature as available for the
			// Standard edition.
			if (!DXStudioRootForm.Instance.FeatureAvailable("export resources", Edition.Standard))
			return;

			if (listViewResources.SelectedItems.Count			== 1)
			{
			string lname										= listViewResources.SelectedItems[0].Text;

			MemoryPackEntry entry								= pck.Find(lname);
			// A link entry holds only a pointer to an outside file, so it is refused instead of
			// written out.
			if (entry.LinkFile.Length							> 0)
			{
				Utils.ShowMessageBox("This file is only a link - it points to the original at '" + entry.LinkFile + "'.", "Cannot Export Link", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			saveFileDialogResource.FileName						= lname;
			if (saveFileDialogResource.ShowDialog(this)			!= DialogResult.OK)
			return;

			pck.UnpackFile(lname, saveFileDialogResource.FileName);
			}
			else
			{
			folderBrowserDialog1.Description					= "Please select a folder to export the selected resources into...";
			if (folderBrowserDialog1.ShowDialog(this)			!= DialogResult.OK)
			return;

			// Each selected entry is written into the chosen folder under its own name, and link
			// entries are skipped with a message.
			for (int i											= 0; i < listViewResources.SelectedItems.Count; i++)
			{
				string lname									= listViewResources.SelectedItems[i].Text;

				MemoryPackEntry entry							= pck.Find(lname);
				if (entry.LinkFile.Length						> 0)
				{
					Utils.ShowMessageBox("A file you are trying to export is only a link - it points to the original at '" + entry.LinkFile + "'.", "Cannot Export Link", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					continue;
				}

				string exportname								= Path.Combine(folderBrowserDialog1.SelectedPath, lname);

				pck.UnpackFile(lname, exportname);
			}
			}
		}

		private void buttonRemove_Click(object sender, System.EventArgs e)
		{
			if (pck == null)
			return;

			if (listViewResources.SelectedItems.Count			== 0)
			return;

			Cursor.Current										= Cursors.WaitCursor;

			string[] names										= new string[listViewResources.SelectedItems.Count];
			int cnt												= 0;

			// Each selected entry is sorted into one of three cases. With no references at all it
			// is removed. When only its used mark refers to it (ReferenceCountWithoutMarks is 0),
			// the user is asked to confirm. Otherwise removal is refused and the reference count
			// is shown. An entry open in an editor is skipped.
			foreach (ListViewItem it							in listViewResources.SelectedItems)
			{
			if (pck.Find(it.Text)								!= null)
			{
			int refcnt											= pck.Find(it.Text).ReferenceCount;
			int cntm											= pck.Find(it.Text).ReferenceCountWithoutMarks;

			EditorInfo edi										= DXStudioRootForm.Instance.FindEditor(pck, it.Text);
			if (edi												!= null)
			{
				Utils.ShowMessageBox("You are editing '" + it.Text + "' in another window.  You must close the editor before you can remove it.", "File Open", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				DXStudioRootForm.Instance.ShowEditor(edi);
				continue;
			}

			if (refcnt											== 0)
			{
				names[cnt]											= it.Text;
				cnt													++;
			}
			else if (cntm										== 0)
			{
				if (Utils.ShowMessageBox("The resource '" + it.Text + "' has been marked as needed - are you sure you want to remove it?", "Resource Marked As Used", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
				{
				names[cnt]											= it.Text;
				cnt													++;
				}
			}
			else
			{
				Utils.ShowMessageBox("Cannot remove '" + it.Text + "' as it is referred to " + refcnt +" time(s).  Please remove the reference first.", "Cannot Remove Resource", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			}
			}

			if (cnt												> 0)
			{
			// names was sized to the whole selection, but only the first cnt slots were filled.
			// For example, 3 selected with one refused gives cnt 2, so allnames has 2 names.
			string[] allnames									= new string[cnt];
			for (int i											= 0; i < cnt; i++)
			allnames[i]											= names[i];

			// Entries leave the pack and the list is rebuilt before the root form is told about
			// each removal and the change is recorded.
			pck.Remove(allnames);

			RefreshResources();

			listViewResources.SelectedItems.Clear();

			foreach (string name								in allnames)
			DXStudioRootForm.Instance.RemoveResource(pck, name);

			ChangedDoc("Remove Resource");
			}

			Cursor.Current										= Cursors.Default;
		}

		private void menuItemUnmark_Click(object sender, System.EventArgs e)
		{
			// Every markused child of the pack root is collected first and removed afterwards, so
			// the document does not change while the XPath iterator walks it.
			XPathNavigator navigator				= pck.Root.CreateNavigator();
			XPathNodeIterator ii					= navigator.Select("child::markused");

			ArrayList nodes							= new ArrayList();

			while (ii.MoveNext())
			{
				XmlNode node						= ((IHasXmlNode)ii.Current).GetNode();
				nodes.Add(node);
			}

			foreach (XmlNode node	in nodes)
			{
				node.ParentNode.RemoveChild(node);
			}

			ChangedDoc("Unmark All Marked Resources");
			RefreshResources();
		}

		private void menuItemSoundConvertToWAV_Click(object sender, System.EventArgs e)
		{
			if (pck == null)
			return;

			if (listViewResources.SelectedItems.Count			== 0)
			return;

			Cursor.Current										= Cursors.WaitCursor;

			int cnt												= listViewResources.SelectedItems.Count;

			// Each selected name that still exists in the pack is handed to the root form for WAV
			// conversion.
			foreach (ListViewItem it							in listViewResources.SelectedItems)
			{
			if (pck.Find(it.Text)								!= null)
			{
				DXStudioRootForm.Instance.ConvertToWAV(pck, it.Text);
			}
			}
		}

		private void menuItemSoundConvertToOGG_Click(object sender, System.EventArgs e)
		{
			if (pck == null)
			return;

			if (listViewResources.SelectedItems.Count			== 0)
			return;

			Cursor.Current										= Cursors.WaitCursor;

			int cnt												= listViewResources.SelectedItems.Count;

			// Same as the WAV conversion, but to OGG.
			foreach (ListViewItem it							in listViewResources.SelectedItems)
			{
			if (pck.Find(it.Text)								!= null)
			{
				DXStudioRootForm.Instance.ConvertToOGG(pck, it.Text);
			}
			}
		}

		private void listViewResources_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			labelediting											= false;
			if (pck == null)
			return;

			string oldname											= listViewResources.Items[e.Item].Text;
			// CancelEdit starts true, so the list keeps the old text unless the rename actually
			// runs. Label is null when the user cancels the edit, and an unchanged name is
			// ignored.
			e.CancelEdit											= true;
			if (oldname												!= e.Label && e.Label != null && DoRename(oldname, e.Label))
			{
				ChangedDoc("Rename Resource");
				e.CancelEdit										= false;
			}
		}

		private void listViewResources_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			if (pck == null)
			return;

			string oldname											= listViewResources.Items[e.Item].Text;

			// Outside a scene editor form, a resource open in an editor may not be renamed; the
			// editor is brought forward and the edit is cancelled.
			if (se													== null)
			{
				EditorInfo edi										= DXStudioRootForm.Instance.FindEditor(pck, oldname);
				if (edi												!= null)
				{
					Utils.ShowMessageBox("The resource '" + oldname + "' is currently open for editing.  Please close the editor before renaming the file.", "Cannot Rename Open Resource", MessageBoxButtons.OK, MessageBoxIcon.Error);
					DXStudioRootForm.Instance.ShowEditor(edi);
					e.CancelEdit									= true;
				}
			}
			// Marks editing as active only when the edit was not cancelled.
			labelediting											= !e.CancelEdit;
		}

		private void listViewResources_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// F2 uses the rename dialog rather than editing the name inline.
			if (e.KeyCode										== Keys.F2)
			{
				DoRename();
			}
		}

		private void menuItemNewSprite_Click(object sender, System.EventArgs e)
		{
			if (pck												== null)
			return;

			pck.DoNewSprite();
		}

		private void menuItemMoveToDocument_Click(object sender, System.EventArgs e)
		{
			if (pck												== null)
			return;

			// The librarian dialog chooses the target, and AllowKeep is set on it before it is
			// shown.
			LibrarianForm lf									= new LibrarianForm();
			lf.Message											= "Please select the target location for the resource(s)...";
			lf.AllowKeep										= true;
			if (lf.ShowDialog()									!= DialogResult.OK)
			return;

			foreach (ListViewItem it           in listViewResources.SelectedItems)
			{
				MemoryPackEntry ent								= pck.Find(it.Text);
				if (ent											!= null)
				{
					// Resolved again for each entry; the root form then renames the entry's full
					// source to a path inside that pack.
					string pack									= DXStudioRootForm.Instance.GetNewOrExistingLibraryPack(lf.Target);
					string nname								= Utils.DXPathCombine(pack, ent.Name);
					DXStudioRootForm.Instance.RenameResource(ent.FullSrc, nname, false, true);
				}
			}

			ChangedDoc("Move Resource(s) Out");
		}

		private void menuItemResourceEditLink_Click(object sender, System.EventArgs e)
		{
			bool modified										= false;

			// For each selected entry the link dialog opens; a cancel stops the loop and keeps the
			// changes already made.
			foreach (ListViewItem it				in listViewResources.SelectedItems)
			{
				MemoryPackEntry ent								= pck.Find(it.Text);
				if (ent											!= null)
				{
					FileResourcesExternalLinkForm elf			= new FileResourcesExternalLinkForm();

					elf.FileName								= ent.LinkFile;
					if (elf.ShowDialog(this)					!= DialogResult.OK)
					break;

					if (elf.FileName							!= ent.LinkFile)
					{
						if (elf.FileName						.Length > 0)
						{
						string src								= elf.FileName;
						// %DXDOCUMENT% is expanded to the current document's folder only for the
						// disk checks. LinkFile stores the text exactly as typed, placeholder
						// included.
						src										= src.Replace("%DXDOCUMENT%", Path.GetDirectoryName(DXStudioRootForm.Instance.currentfilename) + "\\");
						if (Utils.IsDiskFile(src))
						{
							if (!File.Exists(src))
							{
							// For a missing disk file, Yes first writes the current contents there
							// and then sets the link. No only sets the link. Cancel leaves
							// LinkFile as it was.
							DialogResult dr							= MessageBox.Show("'" + src + "' does not exist.  Would you like it to be created from the current resource?", "Create File", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
							if (dr									== DialogResult.Yes)
							{
								ent.MemoryPack.UnpackFile(ent.Name, src);
								ent.LinkFile							= elf.FileName;
							}
							else if (dr								== DialogResult.No)
							{
								ent.LinkFile							= elf.FileName;
							}
							}
							else
							{
							ent.LinkFile								= elf.FileName;
							}
						}
						else
						{
							ent.LinkFile							= elf.FileName;
						}
						}
						else
						{
						// An empty name removes the link, leaving the entry as ordinary contained
						// data.
						ent.LinkFile								= string.Empty;
						}

						modified									= true;
					}
				}
			}

			if (modified)
			ChangedDoc("Edit File Links");
		}

		private void menuItemNewXYZ_Click(object sender, System.EventArgs e)
		{
			if (pck														== null)
			return;

			pck.DoNewXYZ();
		}

		private void menuItemNewLibrary_Click(object sender, System.EventArgs e)
		{
			if (pck														== null)
			return;

			pck.DoNewLibrary(string.Empty);
		}

		private void menuItemMarkSel_Click(object sender, System.EventArgs e)
		{
			foreach (ListViewItem it           in listViewResources.SelectedItems)
			{
				MemoryPackEntry ent								= pck.Find(it.Text);
				// Marks are written on the entry's own MemoryPack, and the refresh afterwards
				// updates the Flags column.
				if (ent											!= null)
				Utils.MarkUsed(ent.MemoryPack, ent.Name);
			}

			ChangedDoc("Mark Resources Used");
			RefreshResources();
		}

		private void menuItemUnmarkSel_Click(object sender, System.EventArgs e)
		{
			foreach (ListViewItem it           in listViewResources.SelectedItems)
			{
				MemoryPackEntry ent								= pck.Find(it.Text);
				// Clears the used mark on each selected entry that still exists, then records the
				// change and refreshes so the Flags column updates.
				if (ent											!= null)
				Utils.UnmarkUsed(ent.MemoryPack, ent.Name);
			}

			ChangedDoc("Unmark Resources Used");
			RefreshResources();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// The list fills the control above a toolbar docked at the bottom. Its columns are Name,
		/// Date, Original Size, Flags and External Link, in the sub-item order RefreshResources
		/// writes. Label editing and file dropping are switched on for the list, and every menu,
		/// toolbar and list event is wired to the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileResourcesControl));
			this.contextMenuResource = new System.Windows.Forms.ContextMenu();
			this.menuItemResourceAdd = new System.Windows.Forms.MenuItem();
			this.menuItemResourceAddLink = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItemNew = new System.Windows.Forms.MenuItem();
			this.menuItemNewBitmap = new System.Windows.Forms.MenuItem();
			this.menuItemNewSprite = new System.Windows.Forms.MenuItem();
			this.menuItemNewXYZ = new System.Windows.Forms.MenuItem();
			this.menuItemNewLibrary = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItemResourceEdit = new System.Windows.Forms.MenuItem();
			this.menuItemResourceEditLink = new System.Windows.Forms.MenuItem();
			this.menuItemRename = new System.Windows.Forms.MenuItem();
			this.menuItemResourceExport = new System.Windows.Forms.MenuItem();
			this.menuItemMoveToDocument = new System.Windows.Forms.MenuItem();
			this.menuItemSound = new System.Windows.Forms.MenuItem();
			this.menuItemSoundConvertToWAV = new System.Windows.Forms.MenuItem();
			this.menuItemSoundConvertToOGG = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItemUnmarkAll = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItemResourceRemove = new System.Windows.Forms.MenuItem();
			this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
			this.saveFileDialogResource = new System.Windows.Forms.SaveFileDialog();
			this.panel1 = new System.Windows.Forms.Panel();
			this.bar1 = new DevComponents.DotNetBar.Bar();
			this.buttonAddResource = new DevComponents.DotNetBar.ButtonItem();
			this.buttonEdit = new DevComponents.DotNetBar.ButtonItem();
			this.buttonRemove = new DevComponents.DotNetBar.ButtonItem();
			this.buttonExport = new DevComponents.DotNetBar.ButtonItem();
			this.labelResourceInfo = new DevComponents.DotNetBar.LabelItem();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
			this.listViewResources = new DXStudio.Gadgets.SuperListView();
			this.columnHeaderResourceLocationId = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderResourceLocationType = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderResourceLocationPath = new System.Windows.Forms.ColumnHeader();
			this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.menuItemMarkSel = new System.Windows.Forms.MenuItem();
			this.menuItemUnmarkSel = new System.Windows.Forms.MenuItem();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
			this.SuspendLayout();
			// 
			// contextMenuResource
			// 
			this.contextMenuResource.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.menuItemResourceAdd,
			this.menuItemResourceAddLink,
			this.menuItem5,
			this.menuItemNew,
			this.menuItem4,
			this.menuItemResourceEdit,
			this.menuItemResourceEditLink,
			this.menuItemRename,
			this.menuItemResourceExport,
			this.menuItemMoveToDocument,
			this.menuItemSound,
			this.menuItem2,
			this.menuItemMarkSel,
			this.menuItemUnmarkSel,
			this.menuItemUnmarkAll,
			this.menuItem6,
			this.menuItemResourceRemove});
			this.contextMenuResource.Popup += new System.EventHandler(this.contextMenuResource_Popup);
			// 
			// menuItemResourceAdd
			// 
			this.menuItemResourceAdd.Index = 0;
			this.menuItemResourceAdd.Text = "Add Resource...";
			this.menuItemResourceAdd.Click += new System.EventHandler(this.menuItemResourceAdd_Click);
			// 
			// menuItemResourceAddLink
			// 
			this.menuItemResourceAddLink.Index = 1;
			this.menuItemResourceAddLink.Text = "Add Resource Link...";
			this.menuItemResourceAddLink.Click += new System.EventHandler(this.menuItemResourceAddLink_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 2;
			this.menuItem5.Text = "-";
			// 
			// menuItemNew
			// 
			this.menuItemNew.Index = 3;
			this.menuItemNew.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.menuItemNewBitmap,
			this.menuItemNewSprite,
			this.menuItemNewXYZ,
			this.menuItemNewLibrary});
			this.menuItemNew.Text = "New";
			// 
			// menuItemNewBitmap
			// 
			this.menuItemNewBitmap.Index = 0;
			this.menuItemNewBitmap.Text = "Bitmap...";
			this.menuItemNewBitmap.Click += new System.EventHandler(this.menuItemNewBitmap_Click);
			// 
			// menuItemNewSprite
			// 
			this.menuItemNewSprite.Index = 1;
			this.menuItemNewSprite.Text = "Sprite...";
			this.menuItemNewSprite.Click += new System.EventHandler(this.menuItemNewSprite_Click);
			// 
			// menuItemNewXYZ
			// 
			this.menuItemNewXYZ.Index = 2;
			this.menuItemNewXYZ.Text = "XYZ";
			this.menuItemNewXYZ.Click += new System.EventHandler(this.menuItemNewXYZ_Click);
			// 
			// menuItemNewLibrary
			// 
			this.menuItemNewLibrary.Index = 3;
			this.menuItemNewLibrary.Text = "Library...";
			this.menuItemNewLibrary.Click += new System.EventHandler(this.menuItemNewLibrary_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 4;
			this.menuItem4.Text = "-";
			// 
			// menuItemResourceEdit
			// 
			this.menuItemResourceEdit.Index = 5;
			this.menuItemResourceEdit.Text = "Edit...";
			this.menuItemResourceEdit.Click += new System.EventHandler(this.menuItemResourceEdit_Click);
			// 
			// menuItemResourceEditLink
			// 
			this.menuItemResourceEditLink.Index = 6;
			this.menuItemResourceEditLink.Text = "Edit External Link...";
			this.menuItemResourceEditLink.Click += new System.EventHandler(this.menuItemResourceEditLink_Click);
			// 
			// menuItemRename
			// 
			this.menuItemRename.Index = 7;
			this.menuItemRename.Text = "Rename...";
			this.menuItemRename.Click += new System.EventHandler(this.menuItemRename_Click);
			// 
			// menuItemResourceExport
			// 
			this.menuItemResourceExport.Index = 8;
			this.menuItemResourceExport.Text = "Export...";
			this.menuItemResourceExport.Click += new System.EventHandler(this.menuItemResourceExport_Click);
			// 
			// menuItemMoveToDocument
			// 
			this.menuItemMoveToDocument.Index = 9;
			this.menuItemMoveToDocument.Text = "Move...";
			this.menuItemMoveToDocument.Click += new System.EventHandler(this.menuItemMoveToDocument_Click);
			// 
			// menuItemSound
			// 
			this.menuItemSound.Index = 10;
			this.menuItemSound.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.menuItemSoundConvertToWAV,
			this.menuItemSoundConvertToOGG});
			this.menuItemSound.Text = "Sound";
			// 
			// menuItemSoundConvertToWAV
			// 
			this.menuItemSoundConvertToWAV.Index = 0;
			this.menuItemSoundConvertToWAV.Text = "Convert to WAV (uncompressed)";
			this.menuItemSoundConvertToWAV.Click += new System.EventHandler(this.menuItemSoundConvertToWAV_Click);
			// 
			// menuItemSoundConvertToOGG
			// 
			this.menuItemSoundConvertToOGG.Index = 1;
			this.menuItemSoundConvertToOGG.Text = "Convert to OGG (compressed)";
			this.menuItemSoundConvertToOGG.Click += new System.EventHandler(this.menuItemSoundConvertToOGG_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 11;
			this.menuItem2.Text = "-";
			// 
			// menuItemUnmarkAll
			// 
			this.menuItemUnmarkAll.Index = 14;
			this.menuItemUnmarkAll.Text = "Unmark All Resources Marked as Used";
			this.menuItemUnmarkAll.Click += new System.EventHandler(this.menuItemUnmark_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 15;
			this.menuItem6.Text = "-";
			// 
			// menuItemResourceRemove
			// 
			this.menuItemResourceRemove.Index = 16;
			this.menuItemResourceRemove.Text = "Remove";
			this.menuItemResourceRemove.Click += new System.EventHandler(this.menuItemResourceRemove_Click);
			// 
			// imageListIcons
			// 
			this.imageListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcons.ImageStream")));
			this.imageListIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListIcons.Images.SetKeyName(0, "");
			// 
			// saveFileDialogResource
			// 
			this.saveFileDialogResource.Filter = "All files|*.*";
			this.saveFileDialogResource.Title = "Save Resource As File...";
			// 
			// panel1
			// 
			this.panel1.AutoSize = true;
			this.panel1.Controls.Add(this.bar1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 123);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(926, 33);
			this.panel1.TabIndex = 46;
			// 
			// bar1
			// 
			this.bar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Bottom;
			this.bar1.Images = this.imageListIcons;
			this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.buttonAddResource,
			this.buttonEdit,
			this.buttonRemove,
			this.buttonExport,
			this.labelResourceInfo});
			this.bar1.Location = new System.Drawing.Point(0, 0);
			this.bar1.Name = "bar1";
			this.bar1.RoundCorners = false;
			this.bar1.Size = new System.Drawing.Size(926, 33);
			this.bar1.Stretch = true;
			this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.bar1.TabIndex = 46;
			this.bar1.TabStop = false;
			this.bar1.Text = "bar1";
			// 
			// buttonAddResource
			// 
			this.buttonAddResource.Image = DXStudio.Properties.Resources.add_24;
			this.buttonAddResource.Name = "buttonAddResource";
			this.superTooltip1.SetSuperTooltip(this.buttonAddResource, new DevComponents.DotNetBar.SuperTooltipInfo("Add Resource", "", "Adds a new resource to the document.", DXStudio.Properties.Resources.add_24, null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
			this.buttonAddResource.Text = "Add Resource";
			this.buttonAddResource.Click += new System.EventHandler(this.buttonAddResource_Click);
			// 
			// buttonEdit
			// 
			this.buttonEdit.Image = DXStudio.Properties.Resources.hand_24;
			this.buttonEdit.Name = "buttonEdit";
			this.superTooltip1.SetSuperTooltip(this.buttonEdit, new DevComponents.DotNetBar.SuperTooltipInfo("Edit Resource", "", "Launches the editor for the selected resource.", DXStudio.Properties.Resources.hand_24, null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
			this.buttonEdit.Text = "Edit";
			this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			// 
			// buttonRemove
			// 
			this.buttonRemove.Image = DXStudio.Properties.Resources.close2_24;
			this.buttonRemove.ImageIndex = 0;
			this.buttonRemove.Name = "buttonRemove";
			this.superTooltip1.SetSuperTooltip(this.buttonRemove, new DevComponents.DotNetBar.SuperTooltipInfo("Remove Resource", "", "Removes the selected resource from the document.", DXStudio.Properties.Resources.close2_24, null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
			this.buttonRemove.Tooltip = "Remove Resource";
			this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
			// 
			// buttonExport
			// 
			this.buttonExport.Name = "buttonExport";
			this.superTooltip1.SetSuperTooltip(this.buttonExport, new DevComponents.DotNetBar.SuperTooltipInfo("Export", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
			this.buttonExport.Text = "Export";
			this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
			// 
			// labelResourceInfo
			// 
			this.labelResourceInfo.CanCustomize = false;
			this.labelResourceInfo.Image = DXStudio.Properties.Resources.textbubble_24;
			this.labelResourceInfo.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
			this.labelResourceInfo.Name = "labelResourceInfo";
			this.labelResourceInfo.PaddingRight = 5;
			this.labelResourceInfo.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
			this.labelResourceInfo.Text = "New Label";
			// 
			// superTooltip1
			// 
			this.superTooltip1.DefaultFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.superTooltip1.LicenseKey = "00000000-0000-0000-0000-000000000000";
			this.superTooltip1.MinimumTooltipSize = new System.Drawing.Size(150, 50);
			this.superTooltip1.PositionBelowControl = false;
			// 
			// listViewResources
			// 
			this.listViewResources.AllowDrop = true;
			this.listViewResources.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderResourceLocationId,
			this.columnHeaderResourceLocationType,
			this.columnHeaderResourceLocationPath,
			this.columnHeader22,
			this.columnHeader1});
			this.listViewResources.ContextMenu = this.contextMenuResource;
			this.listViewResources.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewResources.FullRowSelect = true;
			this.listViewResources.GridLines = true;
			this.listViewResources.HideSelection = false;
			this.listViewResources.LabelEdit = true;
			this.listViewResources.Location = new System.Drawing.Point(0, 0);
			this.listViewResources.Name = "listViewResources";
			this.listViewResources.Size = new System.Drawing.Size(926, 123);
			this.superTooltip1.SetSuperTooltip(this.listViewResources, new DevComponents.DotNetBar.SuperTooltipInfo("Resources", "", "This window shows all of the actual files contained in this document or scene.  You can add or extract files from here as you wish.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
			this.listViewResources.TabIndex = 40;
			this.listViewResources.UseCompatibleStateImageBehavior = false;
			this.listViewResources.View = System.Windows.Forms.View.Details;
			this.listViewResources.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listViewResources_AfterLabelEdit);
			this.listViewResources.SelectedIndexChanged += new System.EventHandler(this.listViewResources_SelectedIndexChanged);
			this.listViewResources.DoubleClick += new System.EventHandler(this.listViewResources_DoubleClick);
			this.listViewResources.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewResources_DragDrop);
			this.listViewResources.DragEnter += new System.Windows.Forms.DragEventHandler(this.listViewResources_DragEnter);
			this.listViewResources.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listViewResources_BeforeLabelEdit);
			this.listViewResources.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewResources_KeyDown);
			// 
			// columnHeaderResourceLocationId
			// 
			this.columnHeaderResourceLocationId.Text = "Name";
			this.columnHeaderResourceLocationId.Width = 200;
			// 
			// columnHeaderResourceLocationType
			// 
			this.columnHeaderResourceLocationType.Text = "Date";
			this.columnHeaderResourceLocationType.Width = 120;
			// 
			// columnHeaderResourceLocationPath
			// 
			this.columnHeaderResourceLocationPath.Text = "Original Size";
			this.columnHeaderResourceLocationPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeaderResourceLocationPath.Width = 100;
			// 
			// columnHeader22
			// 
			this.columnHeader22.Text = "Flags";
			this.columnHeader22.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader22.Width = 70;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "External Link";
			this.columnHeader1.Width = 300;
			// 
			// menuItemMarkSel
			// 
			this.menuItemMarkSel.Index = 12;
			this.menuItemMarkSel.Text = "Mark Selected as Used";
			this.menuItemMarkSel.Click += new System.EventHandler(this.menuItemMarkSel_Click);
			// 
			// menuItemUnmarkSel
			// 
			this.menuItemUnmarkSel.Index = 13;
			this.menuItemUnmarkSel.Text = "Unmark Selected as Used";
			this.menuItemUnmarkSel.Click += new System.EventHandler(this.menuItemUnmarkSel_Click);
			// 
			// FileResourcesControl
			// 
			this.Controls.Add(this.listViewResources);
			this.Controls.Add(this.panel1);
			this.Name = "FileResourcesControl";
			this.Size = new System.Drawing.Size(926, 156);
			this.Load += new System.EventHandler(this.FileResources_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}

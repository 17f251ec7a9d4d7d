/*
 * Handles editing input and background refresh for the 3D scene editor form: menu item names,
 * shortcut keys and drops on the view panel are turned into calls on the scene world, the
 * selection manager and side panels, and alignment or lock commands are sent as script text to the
 * embedded player. A timer drives the main loop: each tick runs pending commands, commits changes
 * the world has flagged, saves changed object definitions and calls UpdateWorld when the world's
 * change counter has moved. Several pieces of form state are shared: systemchanging marks
 * refreshes and programmatic changes, lastupdated is compared against sceneworld.lastchanged, and
 * livewindowready gates every script sent to the player. Load must run first, because it restores
 * the layout, builds the generator buttons and starts the timer.
 */
using System;
using System.CodeDom;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;

using Microsoft.Win32;


using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Rendering;

using DXStudio.Own3D;

namespace DXStudio
{
	public partial class SceneEdit3DForm : SceneEditBaseForm
	{
		/// <summary>
		/// Refreshes the editor's panels from the scene world and records the world's change
		/// counter, so the timer skips the next refresh unless the world changes again; final is
		/// passed on to the object panel's RefreshData.
		/// </summary>
		internal override void UpdateWorld(bool final)
		{
			// Guards against reentry: if a panel refresh below causes this method to be called
			// again, the nested call returns at once, and the flag is cleared only at the end.
			if (systemchanging == true) return;
			systemchanging = true;

			ObjectInfo oi = sceneworld.SelectionInfo(0);
			// The selected object's XML node is looked up only when exactly one object is
			// selected; with none or several selected, this block is skipped and only the panels
			// are refreshed.
			if ((oi != null) && (Som.Selection.Count == 1))
			{
				// get the object that is being edited
				XmlNode on = XmlRW.FastGetNode(MemPack.Root, "descendant::object[attribute::id=\"" + oi.id + "\"]");
				string oname = string.Empty;
				// The id attribute is read from the empty namespace; if the node or the attribute
				// is missing, oname stays empty.
				XmlNode objid = (on != null) ? on.Attributes.GetNamedItem("id", "") : null;
				if (objid != null) oname = objid.Value;
				string otype = oi.type.ToLower();

				bool isAnimated = sceneworld.IsEditingKeyframe(oi.id);
				
				// The keyframe node is requested only when the object's XML node was found, so k0
				// is null for objects that are not in the pack.
				XmlNode k0 = (on != null) ? sceneworld.EditKeyframeNode(on, false) : null;
				if (k0 != null)
				{
					Vector3 filterpos = new Vector3();
					Vector3 filterscale = new Vector3(1.0f, 1.0f, 1.0f);
					Vector3 filterrot = new Vector3(0.0f, 0.0f, 0.0f);
					Quaternion filterquat = new Quaternion(0.0f, 0.0f, 0.0f, 1.0f);
					XmlRW.GetVectorProperty(k0, "position", ref filterpos);
					XmlRW.GetQuaternionProperty(k0, "rotationquaternion", ref filterquat);
					XmlRW.GetVectorProperty(k0, "scale", ref filterscale);
				}

				sceneworld.FindObjectDefForObject(oi.id);
			}
			
			// Any exception thrown while refreshing the object panel is swallowed, so
			// systemchanging is still cleared below; the panel is refreshed and shown only while
			// this form is visible.
			if (op != null)
			{
			    try
				{
					if (this.Visible == true)
					{
						op.RefreshData(final);
						op.Visible = true;
					}
				}
				catch
				{
				}
            }

			if ((prs != null) && (prs.Visible == true)) prs.RefreshData();

			// Storing the counter here keeps the timer's comparison sceneworld.lastchanged >
			// lastupdated false until something changes again.
			lastupdated = sceneworld.lastchanged;
			systemchanging = false;
		}

		/// <summary>
		/// Only selections of the standard type are renamed through the base form; other selection
		/// types, or an empty selection, are ignored.
		/// </summary>
		internal override void RenameSel()
		{
			SelectedObjectInfo soi = Som.FirstItem;
			if (soi == null) return;
			if (soi.type == SelectedObjectType.Standard)
			{
				base.RenameSel();
			}
		}

		/// <summary>
		/// Same filter as the overload above, but passes a proposed name to the base rename.
		/// </summary>
		internal override void RenameSel(string tryString)
		{
			SelectedObjectInfo soi = Som.FirstItem;
			if (soi == null) return;
			if (soi.type == SelectedObjectType.Standard)
			{
				base.RenameSel(tryString);
			}
		}

		/// <summary>
		/// Returns false and changes nothing if the dialog is cancelled; on OK the owning object
		/// definition renames the subgroup, and the change is recorded on the document as "Rename
		/// Subgroup".
		/// </summary>
		public bool FrameRename(FrameInfo fi)
		{
			RenameForm r = new RenameForm("Subgroup", fi.Name);
			if (r.ShowDialog(this) != DialogResult.OK) return false;
			
			fi.od.FrameRename(fi, r.EntityName);

			ChangedDoc( "Rename Subgroup" );

			return true;
		}

		public void DoMeshOptimizeSingleFrame(FrameInfo fi)
		{
			Utils.ShowMessageBox("Beta - Yet To Implement SceneEdit3DForm.DoMeshOptimizeSingleFrame");
			fi.od.Changed();
			ChangedDoc( "Optimize Subgroup Mesh" );
		}
		
		/// <summary>
		/// Nothing moves if the dialog is cancelled; otherwise the id chosen in the list becomes
		/// the destination of GroupMove.
		/// </summary>
		public void DoGroupMove()
		{
			GroupListForm f = new GroupListForm(this);
			if (f.ShowDialog(this) != DialogResult.OK) return;

			string destination = f.SelectedId;
			GroupMove(destination);
		}

		protected override ButtonItem FlashLockButton
		{
			get { return LockSelection; }
		}

		// The overrideable Undo/Redo operation...
		// This can be overriden to provide your own
		// undo/redo behaviour.

		override protected void UndoSpecial()
		{
		}

		override protected void RedoSpecial()
		{
		}

		/// <summary>
		/// Consumes system key-down messages for the Alt keys, so Alt pressed alone is not
		/// dispatched any further; every other message returns false and is delivered as usual.
		/// </summary>
		public bool PreFilterMessage(ref Message msg)
		{
			// WParam carries the virtual key code; masking with KeyCode removes any modifier bits
			// before the comparisons below.
			Keys thiskey = (Keys)(msg.WParam).ToInt32() & Keys.KeyCode; // mask out control keys
			// The unbraced if is the body of this one, so the Alt check runs only for
			// WM_SYSKEYDOWN.
			if (msg.Msg == SceneEdit3DForm.WM_SYSKEYDOWN)
			if ((thiskey == Keys.LMenu) || (thiskey == Keys.RMenu) || (thiskey == Keys.Menu))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Adds shortcut keys while the player control has focus; the message is always passed on
		/// to the base class afterwards, so this handler never consumes a key itself.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys thiskey)
		{
			bool keydown = (msg.Msg == WM_KEYDOWN) || (msg.Msg == WM_SYSKEYDOWN);

			#region exit on unusable keys
			// Messages other than key down or up, including system keys, go straight to the base
			// class.
			if (
				(msg.Msg != WM_KEYDOWN) && (msg.Msg != WM_SYSKEYDOWN) &&
				(msg.Msg != WM_KEYUP) && (msg.Msg != WM_SYSKEYUP)
				)
				return base.ProcessCmdKey(ref msg, thiskey);
			#endregion

			// Handle the player-specific keypresses while the player has focus...
			if (axDXStudioPlayer1.Focused)
			{
				bool isAlt = (ModifierKeys & Keys.Alt) == Keys.Alt;
				bool isCtrl = (ModifierKeys & Keys.Control) == Keys.Control;
				bool isShift = (ModifierKeys & Keys.Shift) == Keys.Shift;
            
				if (keydown)
				{
					// Single-letter tool keys act only when no modifier is held, so Ctrl+C copies
					// rather than also triggering ViewportToCamera.
					if ((isAlt == false) && (isCtrl == false) && (isShift == false))
					{
						if (thiskey == Keys.Escape) SetAction( DisplayAction.Select );
						if (thiskey == Keys.P) SetAction( DisplayAction.Pan );
						if (thiskey == Keys.Z) SetAction( DisplayAction.Zoom );
						if (thiskey == Keys.O) SetAction( DisplayAction.OrbitSelection );

						if (thiskey == Keys.V) CameraToViewport.RaiseClick();
						if (thiskey == Keys.C) ViewportToCamera.RaiseClick();
						if (thiskey == Keys.Delete) MenuClick("Remove");
					}

					// Modifiers are read again here without excluding Alt or Shift, so Ctrl+Alt+X
					// still cuts; the cut, copy and paste branches are exclusive.
					if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
					{
						if ((thiskey & Keys.KeyCode) == Keys.X) DoCut();
						else
							if ((thiskey & Keys.KeyCode) == Keys.C) DoCopy();
						else
							if ((thiskey & Keys.KeyCode) == Keys.V) DoPaste(0);
					}
				}
			}

			return base.ProcessCmdKey(ref msg, thiskey);
		}

		#region display interface handling
		/// <summary>
		/// Copies the checkbox state into the selection manager and, once the live window is ready,
		/// sends it to the player as a literal, for example setLockSelection(true); ChangedAll runs
		/// in either case.
		/// </summary>
		private void UpdateLockSelection()
		{
			Som.LockSelection = LockSelection.Checked;
			if (livewindowready)
				axDXStudioPlayer1.Send(
					"system.script.setLockSelection(" +
					(LockSelection.Checked ? "true" : "false") +
					");"
					);
			
			ChangedAll();
		}
		#endregion

		#region Optimizer handling
		/// <summary>
		/// Asks for confirmation first; on OK, it gathers image entries from the memory pack while
		/// showing the wait cursor, then marks the document changed as "Scene Optimize".
		/// </summary>
		private void DoOptimize()
		{
			if (Utils.ShowMessageBox("This will convert all your texture maps to DDS (DXT1/3) format for fast loading.  Are you sure?", "Scene Optimizer...",
				 MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
			{
				SceneEdit3DForm me = this;
				me.Cursor = Cursors.WaitCursor;
				MemoryPack mp = me.MemPack;

				ArrayList toreplace = new ArrayList();
				foreach (MemoryPackEntry mpe in mp.Contents)
				{
					string s = mpe.Name;
					// An entry is kept if it is a supported image, does not begin with "thumbnail"
					// (case-sensitive) and does not end in ".dds" (case-insensitive); so
					// "Wall.PNG" and "Thumbnail1.png" are kept, while "sky.DDS" is skipped.
					if (Utils.IsSupportedImageFile(s)) 
						if (s.StartsWith("thumbnail") == false)
							if (s.ToLower().EndsWith(".dds") == false)
								toreplace.Add(s);
				}

				Utils.ShowMessageBox("Beta - Yet To Implement SceneEdit3DForm.DoOptimize()");

				me.ChangedDoc("Scene Optimize");
				me.Cursor = Cursors.Default;
			}
		}
		#endregion
		#region Align handling
		/// <summary>
		/// Each align, space and centre command below does nothing until the live window is ready;
		/// it then sends one align call whose mode string names the axis and the kind of alignment.
		/// </summary>
		void DoAlignXMinimums()
		{
			if (livewindowready == false) return;
			axDXStudioPlayer1.Send("system.script.align('xminimum');");
		}
		void DoAlignXCentres()
		{
			if (livewindowready == false) return;
			axDXStudioPlayer1.Send("system.script.align('xcentre');");
		}
		void DoAlignXMaximums()
		{
			if (livewindowready == false) return;
			axDXStudioPlayer1.Send("system.script.align('xmaximum');");
		}
		void DoAlignYMinimums()
		{
			if (livewindowready == false) return;
			axDXStudioPlayer1.Send("system.script.align('yminimum');");
		}
		void DoAlignYCentres()
		{
			if (livewindowready == false) return;
			axDXStudioPlayer1.Send("system.script.align('ycentre');");
		}
		void DoAlignYMaximums()
		{
			if (livewindowready == false) return;
			axDXStudioPlayer1.Send("system.script.align('ymaximum');");
		}
		void DoAlignZMinimums()
		{
			if (livewindowready == false) return;
			axDXStudioPlayer1.Send("system.script.align('zminimum');");
		}
		void DoAlignZCentres()
		{
			if (livewindowready == false) return;
			axDXStudioPlayer1.Send("system.script.align('zcentre');");
		}
		void DoAlignZMaximums()
		{
			if (livewindowready == false) return;
			axDXStudioPlayer1.Send("system.script.align('zmaximum');");
		}
		void DoSpaceX()
		{
			if (livewindowready == false) return;
			axDXStudioPlayer1.Send("system.script.align('xspace');");
		}
		void DoSpaceY()
		{
			if (livewindowready == false) return;
			axDXStudioPlayer1.Send("system.script.align('yspace');");
		}
		void DoSpaceZ()
		{
			if (livewindowready == false) return;
			axDXStudioPlayer1.Send("system.script.align('zspace');");
		}
		void DoCentreX()
		{
			if (livewindowready == false) return;
			axDXStudioPlayer1.Send("system.script.align('xaxis');");
		}
		void DoCentreY()
		{
			if (livewindowready == false) return;
			axDXStudioPlayer1.Send("system.script.align('yaxis');");
		}
		void DoCentreZ()
		{
			if (livewindowready == false) return;
			axDXStudioPlayer1.Send("system.script.align('zaxis');");
		}
		#endregion

		#region Waypoint handling
		/// <summary>
		/// A document change is recorded only when the world reports that it actually unlinked
		/// something.
		/// </summary>
		public void DoWaypointUnlink()
		{
			if (sceneworld == null) return;
			if (sceneworld.UnlinkSelectedWaypoints())
			{
				ChangedDoc("Unlinking Waypoints");
			}
		}

		/// <summary>
		/// As with unlinking, a document change is recorded only if the world reports that links
		/// were made in the requested direction.
		/// </summary>
		public void DoWaypointLink(WaypointLinkDirection dir)
		{
			if (sceneworld == null) return;
			if (sceneworld.LinkSelectedWaypoints(dir))
			{
				ChangedDoc("Linking Waypoints");
			}
		}
		#endregion

		/// <summary>
		/// The panel's data is refreshed before it is shown, so it opens with current values.
		/// </summary>
		public void ShowPRS()
		{
			if (prs != null)
			{
				prs.RefreshData();
				prs.Show();
			}
		}
		
		/// <summary>
		/// Dispatches on the clicked item's Name; every test is a separate if, so an item can only
		/// match one action when names are distinct, and an unknown name does nothing.
		/// </summary>
		public void ItemClick(object sender, EventArgs e)
		{
			BaseItem itm = (BaseItem)sender;
			if (itm.Name == "Undo") Undo();
			if (itm.Name == "Redo") Redo();

			if (itm.Name == "Cut") DoCut();
			if (itm.Name == "Copy") DoCopy();
			if (itm.Name == "Paste") DoPaste(0);
			if (itm.Name == "EditScript") EditSceneScript();
			if (itm.Name == "Properties") EditSceneProperties();
			if (itm.Name == "EditXMLSource") ViewSource();
			if (itm.Name == "MediaPlaylist") EditMediaPlaylist();

			if (itm.Name == "Optimize") DoOptimize();
			if (itm.Name == "ModuleManager") DoModuleManager();
			// The terrain generator is linked to this form before it opens as a modal dialog.
			if (itm.Name == "TerrainGenerator") { TerrainGeneratorForm tg = new TerrainGeneratorForm(); tg.Link(this); tg.ShowDialog(this); }

			if (itm.Name == "Duplicate") DuplicateSel();
			if (itm.Name == "Remove") SceneWorld.RemoveSelected();
			
			if (itm.Name == "ToolSelect") SetAction( DisplayAction.Select );
			if (itm.Name == "ToolMove") SetAction( DisplayAction.Move );
			if (itm.Name == "ToolScale") SetAction( DisplayAction.Scale );
			if (itm.Name == "Rotate") SetAction( DisplayAction.Rotate );
			if (itm.Name == "Pan") SetAction( DisplayAction.Pan );
			if (itm.Name == "Zoom") SetAction( DisplayAction.Zoom );
			if (itm.Name == "OrbitSelection") SetAction( DisplayAction.OrbitSelection );

			// Paired names such as "Add Camera" and "Camera" let two differently named items
			// trigger the same world add; the true argument is passed unchanged to every WorldAdd
			// call.
			if ((itm.Name == "Create") || (itm.Name == "Create Shape")) ShowCreatePanel(); 
			if ((itm.Name == "Add Camera") || (itm.Name == "Camera")) SceneWorld.WorldAdd("camera", true);
			if ((itm.Name == "Add Light") || (itm.Name == "Light")) SceneWorld.WorldAdd("light", true);
			if ((itm.Name == "Add Text") || (itm.Name == "Text")) SceneWorld.WorldAdd("flattext", true);
			if ((itm.Name == "Add Effect Point") || (itm.Name == "Effect Point")) SceneWorld.WorldAdd("effectpoint", true);
			if ((itm.Name == "Add Effect Plane") || (itm.Name == "Effect Plane")) SceneWorld.WorldAdd("effectplane", true);
			if ((itm.Name == "Add Effect Cube") || (itm.Name == "Effect Cube")) SceneWorld.WorldAdd("effectcube", true);
			if ((itm.Name == "Add Mesh") || (itm.Name == "Mesh")) sceneMeshes1.ObjectDefAdd();
			if (itm.Name == "Waypoint") SceneWorld.WorldAdd("waypoint", true);
			if (itm.Name == "Emitter") SceneWorld.WorldAdd("emitter", true);
			if (itm.Name == "Terrain") SceneWorld.WorldAdd("hbterrain", true);
			if (itm.Name == "Modify") ShowModifyPanel();

			if (itm.Name == "Overview") ViewSceneAll();
			if (itm.Name == "ViewSelectionAll") DoViewSelectionAll();

			if (itm.Name == "SelectAll") { Som.DoSelectAll(); }
			if (itm.Name == "SelectNone") { Som.DoSelectNone(); }

			// The lock item toggles the checkbox itself and then syncs the selection manager and
			// the player.
			if (itm.Name == "LockSelection") { LockSelection.Checked = !(LockSelection.Checked); UpdateLockSelection(); }

			if (itm.Name == "DefaultLayout") ResetLayout();
		}

		/// <summary>
		/// Applies the theme, then (except in design mode) restores the saved window layout, builds
		/// the generator menu and starts the update timer.
		/// </summary>
		private void SceneEdit_Load(object sender, EventArgs e)
		{
			// apply theme colors
			Office2007Renderer renderer = GlobalManager.Renderer as Office2007Renderer;
			if (renderer != null)
			{
				Office2007ColorTable ct = new Office2007ColorTable(eOffice2007ColorScheme.Black);
				renderer.ColorTable = ct;
				RibbonPredefinedColorSchemes.ApplyOffice2007ColorTable(this);
			}

			// if in design mode, get out now...
			if (this.DesignMode == true) return;

			// These two toolbars are removed and excluded from saving before the default layout
			// snapshot is taken, so neither the default layout nor saved layouts include them.
			this.barToolsAction.SaveLayoutChanges = false;
			this.barToolsAction.Parent.Controls.Remove( this.barToolsAction );
			this.barToolsViewport.SaveLayoutChanges = false;
			this.barToolsViewport.Parent.Controls.Remove( this.barToolsViewport );

			// re-read the default layout as we've set some parts of it to never save...
			// capture a snapshot of layout data before changing it...
			this.defaultlayout = dotNetBarManager1.LayoutDefinition;

			// set up the toolbar from its saved state to recover the window layout from last time...
			string layout;
			try
			{
				// The layout is read from the editor's key under the current user; a missing key
				// leaves the designer layout unchanged.
				using (Microsoft.Win32.RegistryKey mykey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
					 @"Software\Zenrerix\DX Studio\Editor\3D\WindowLayout"))
				{
					if (mykey != null)
					{
						// A missing value makes layout null, so the IndexOf call below throws and
						// the catch falls back to the default layout; any other failure here is
						// handled the same way.
						layout = (string)mykey.GetValue("_LastLayout");
						// Cuts each named bar out of the saved XML, from the start of its tag to
						// the next "/>", so the saved layout cannot restore these bars: for
						// example, 'a<bar name="barToolsMain" x="1"/>b' becomes 'ab'.
						if (layout.IndexOf("<bar name=\"barToolsMain\"") >= 0)
						{
							int i1 = layout.IndexOf("<bar name=\"barToolsMain\"");
							layout = layout.Substring(0, i1) + layout.Substring(layout.IndexOf("/>", i1)+2);
						}
						if (layout.IndexOf("<bar name=\"barTools_Global\"") >= 0)
						{
							int i2 = layout.IndexOf("<bar name=\"barTools_Global\"");
							layout = layout.Substring(0, i2) + layout.Substring(layout.IndexOf("/>", i2)+2);
						}
						if (layout != null && layout.Length > 0)
								dotNetBarManager1.LayoutDefinition = layout;
					}
				}
			}
			catch
			{
				dotNetBarManager1.LayoutDefinition = defaultlayout;
			}

			this.dockSite3.Parent.Controls.Remove( this.dockSite3 );
			this.dockSite3.Visible = false;
			this.dockSite3.RecalcLayout();
			
			this.Cursor = Cursors.Default;

			CreateForms();

			// set up a generator button for each file in the "generators" directory
			string dirPath = Path.Combine(DXStudioRootForm.PathToUserDXLibrary, "generators");
			// Creation errors are ignored; each file in the folder becomes a menu button whose Tag
			// holds the full path used by bi_Click.
			try { Directory.CreateDirectory(dirPath); } catch {}
			DirectoryInfo dir = new DirectoryInfo(dirPath);
				FileInfo[] fileNames = dir.GetFiles();
				foreach (FileInfo fi in fileNames) 
				{
					ButtonItem bi = new ButtonItem(Path.GetFileNameWithoutExtension(fi.FullName));
					bi.Click += new EventHandler(bi_Click);
					bi.Tag = fi.FullName;
					bi.Text = Path.GetFileNameWithoutExtension(fi.FullName);
					buttonItemGenerators.SubItems.Add(bi);
				}

			colorSwatchPaintCol.AllowTransparent = true;

			// Setting systemchanging while the combo is selected marks this as a programmatic
			// change; UpdateWorld, for one, returns early while the flag is set.
			this.systemchanging = true;
			if (comboBoxSDMode.Items.Count > 0) comboBoxSDMode.SelectedIndex = 0;
			this.systemchanging = false;

			// Enabling the timer and then stopping and starting it makes the first tick come a
			// full interval from now.
			timerUpdate.Enabled = true;
			timerUpdate.Stop();
			timerUpdate.Start();
		}

		/// <summary>
		/// Called back when a generator has finished: it imports the produced file as an object
		/// definition, then deletes it, ignoring delete failures; de is not read.
		/// </summary>
		public void AutoImport(string filename, DXStudioRootForm.DiskEditEntry de)
		{
			sceneMeshes1.ObjectDefAddFile(filename);
			try
			{
				File.Delete(filename);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Runs the player executable from the player path with the generator file stored in the
		/// button's Tag, and routes its output to AutoImport.
		/// </summary>
		private void bi_Click(object sender, EventArgs e)
		{
			DXStudioRootForm.Instance.LaunchExternalFileGenerator(
					Path.Combine(DXStudioRootForm.Instance.playerpath, "DXStudioPlayer.exe"),
					(string)(((ButtonItem)sender).Tag),
					new DXStudioRootForm.TransferCallback(AutoImport));
		}

		/// <summary>
		/// Both window and viewport layouts are saved first, even if the close is later cancelled.
		/// </summary>
		public void SceneEdit_Closing(out bool cancel)
		{
			cancel = false;

			SaveWindowLayout(); // save windows
			layoutManager1.SaveViewportLayouts(); // and the viewport layout in use, the last one

			// When the form is already closing, it detaches from the world and closes the objects
			// panel without asking the user.
			if (this.IsClosing)
			{
				sceneworld.se = null;
				if (sceneObjects1 != null) sceneObjects1.Closing();
				return;
			}

			// TryClose decides whether the editor may close; if it returns false, cancel stays
			// true and the world stays attached.
			if (TryClose() == false)
			{
				cancel = true;
			}
			else
			{
				sceneworld.se = null;
				sceneObjects1.Closing();
			}

			// Reached whenever IsClosing was false, so from here on the align, lock and timer
			// paths stop sending to the player until livewindowready is set again.
			if (axDXStudioPlayer1 != null) livewindowready = false;
		}

		private void panelViewWorld_SizeChanged(object sender, EventArgs e)
		{
			if (allowpaint == false) return;
		}

		private void SplitterMoved(object sender, SplitterEventArgs e)
		{
		}

		/// <summary>
		/// Double-clicking with anything selected frames the selection and opens its properties;
		/// with nothing selected it does nothing.
		/// </summary>
		private void panelViewWorld_DoubleClick(object sender, EventArgs e)
		{
			SelectedObjectInfo soi = Som.FirstItem;
			if (soi != null)
			{
				DoViewSelectionAll();
				ShowObjectProperties();
			}
		}

		private void parentBarItemEdit_Popup(object sender, EventArgs e)
		{
			UpdateMenus();
		}

		private void menuItemViewSource_Click(object sender, EventArgs e)
		{
			ViewSource();
		}

		/// <summary>
		/// Main loop: skips while hidden, disposing or closing, runs queued commands, then under a
		/// lock on the root form commits pending world changes and refreshes the editor.
		/// </summary>
		private void timerUpdate_Tick(object sender, EventArgs e)
		{
			if (this.Visible == false) return;
			if (this.Disposing == true) return;
			if (this.IsClosing == true) return;

			if (this.Visible == false)
			{
				timerUpdate.Enabled = true;
				timerUpdate.Stop();
				timerUpdate.Start();
				return;
			}

			// Queued commands run before the lock is taken.
			ProcessCommands();

			// Holding the root form's monitor serialises this work with any other code that locks
			// the same instance.
			System.Threading.Monitor.Enter(DXStudioRootForm.Instance);
			try
			{
				// The timer stays disabled while the body runs and is restarted afterwards, so the
				// next interval counts from the end of this tick; if the body throws, the lock is
				// released but the timer stays disabled.
				this.timerUpdate.Enabled = false;
				// Nothing is committed while the root form's saving counter is non-zero; the timer
				// is still restarted so the commit is retried on a later tick.
				if (
					(DXStudioRootForm.Instance.saving == 0) &&
					(this.sceneworld != null)
					)
				{
					// The player receives the scene data once, after it becomes ready and before
					// livewindowupdated is set.
					if (livewindowready && (livewindowupdated == false)) SetLiveWindowData();

					if (sceneworld.commitchanges)
					{
						// For "Adjust Camera", the most recent undo entry is removed before
						// ChangedDoc records this commit.
						if (sceneworld.commitaction == "Adjust Camera")
						{
							MemPack.DeleteLastUndo();
						}

						// Every changed object definition is saved before the document change is
						// recorded.
						foreach (ObjectDef3D od in sceneworld.ObjectDefs)
						{
							if (od.IsChanged)
							{
								od.Save();
							}
						}
						
						ChangedDoc(sceneworld.commitaction);
					}

					// Refreshes only when the world's counter has moved past the last value seen:
					// for example, lastchanged 7 against lastupdated 5 triggers UpdateWorld, and
					// lastupdated then becomes 7, so the next tick skips.
					if ((sceneworld.lastchanged > lastupdated) && (Visible == true) && (Disposing == false))
					{
						UpdateWorld(false);
					}

					sceneworld.commitchanges = false;
					lastupdated = sceneworld.lastchanged;
				}
				timerUpdate.Enabled = true;
				timerUpdate.Stop();
				timerUpdate.Start();

			}
			finally
			{
				System.Threading.Monitor.Exit(DXStudioRootForm.Instance);
			}
		}
		
		private void buttonViewSettings0_Click(object sender, EventArgs e)
		{
			Utils.ShowPanel(dotNetBarManager1, "dcLayoutManager");
		}

		private void buttonViewSettings1_Click(object sender, EventArgs e)
		{
			Utils.ShowPanel(dotNetBarManager1, "dcLayoutManager");
		}

		private void buttonViewSettings2_Click(object sender, EventArgs e)
		{
			Utils.ShowPanel(dotNetBarManager1, "dcLayoutManager");
		}

		private void buttonViewSettings3_Click(object sender, EventArgs e)
		{
			Utils.ShowPanel(dotNetBarManager1, "dcLayoutManager");
		}

		#region dragdrop method handling
		/// <summary>
		/// Converts the drop point into document coordinates, then adds an object according to the
		/// first payload format that matches, in the order written below.
		/// </summary>
		private void panelViewWorld_DragDrop(object sender, DragEventArgs e)
		{
			Control c = (Control)sender;

			// transform co-ordinates - screen to world
			Rectangle r = c.RectangleToScreen(c.ClientRectangle);
			// The screen point becomes relative to the panel and is scaled to the document size: a
			// panel 400 wide at screen x 100 with a drop at x 300 gives 200, and with a document
			// width of 800 that becomes 400.
			PointF spot = new PointF(e.X - r.X, e.Y - r.Y);
			spot.X *= (SceneWorld.docsize.Width/(float)r.Width);
			spot.Y *= (SceneWorld.docsize.Height/(float)r.Height);

			// try special 3D object - object def
			if (e.Data.GetDataPresent(typeof(ObjectDefInfo)))
			{
				ObjectDefInfo odi = (ObjectDefInfo)e.Data.GetData(typeof(ObjectDefInfo));
				SceneWorld.WorldAdd(odi.id, true, spot.X, spot.Y);
				return;
			}
			if (e.Data.GetDataPresent(typeof(FontInfo)))
			{
				FontInfo fi = (FontInfo)e.Data.GetData(typeof(FontInfo));
				SceneWorld.lastFontUsed = fi.id;
				SceneWorld.WorldAdd("flattext", true, spot.X, spot.Y);
                return;
			}

			// A data item is accepted (the drag shows Copy) but adds nothing to the scene.
			if (e.Data.GetDataPresent(typeof(DataItemInfo)))
			{
				DataItemInfo ddi = (DataItemInfo)e.Data.GetData(typeof(DataItemInfo));
				return;
			}
			if (e.Data.GetDataPresent(typeof(ParticleInfo)))
			{
				ParticleInfo pi = (ParticleInfo)e.Data.GetData(typeof(ParticleInfo));
				SceneWorld.WorldAdd("emitter", true, spot.X, spot.Y);
				return;
			}

            System.Collections.Generic.List<ObjectInfo> oil;
			string newo, str;
			Node n;
			string[] strar;

			if (e.Data.GetDataPresent(typeof(System.Collections.Generic.List<ObjectInfo>)))
			{
				// add in a list of previously selected items
				oil = (System.Collections.Generic.List<ObjectInfo>)e.Data.GetData(typeof(System.Collections.Generic.List<ObjectInfo>));

				// Each dropped object is added again by its type at the same drop point.
				foreach (ObjectInfo oi in oil)
				{
					newo = oi.id;
					Utils.MakeNameUnique(MemPack, NameType.Object, ref newo);
					SceneWorld.WorldAdd(oi.type, true, spot.X, spot.Y);
				}
			}
			else
				if (e.Data.GetDataPresent(typeof(Node)))
			{
				// add in a list of children of selected items from tree
				n = (Node)e.Data.GetData(typeof(Node));
				// A tree node adds something only when its Tag is one of the handled info types;
				// other tags are ignored.
				if (n.Tag != null)
				{
					// add font
					if (n.Tag is FontInfo)
					{
						FontInfo fi = (FontInfo)n.Tag;
						SceneWorld.lastFontUsed = fi.id;
						SceneWorld.WorldAdd("flattext", true, spot.X, spot.Y);
						return;
					}

					// add objectdef
					if (n.Tag is ObjectDefInfo)
					{
						ObjectDefInfo odi = (ObjectDefInfo)n.Tag;
						SceneWorld.WorldAdd(odi.id, true, spot.X, spot.Y);
						return;
					}

					// add particle
					if (n.Tag is ParticleInfo)
					{
						ParticleInfo pi = (ParticleInfo)n.Tag;
						SceneWorld.WorldAdd("emitter", true, spot.X, spot.Y);
						return;
					}

					// add module
					if (n.Tag is ModuleInfo)
					{
						ModuleInfo mi = (ModuleInfo)n.Tag;
						SceneWorld.ModuleAdd(mi.id, true, spot.X, spot.Y);
						return;
					}

					// add control
					if (n.Tag is ControlInfo)
					{
						ControlInfo ci = (ControlInfo)n.Tag;
						SceneWorld.ControlAdd(ci.id, true, spot.X, spot.Y);
						return;
					}
				}
			}
			else
				if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				// add from an external source
				strar = (string[])e.Data.GetData(DataFormats.FileDrop);
				// Files are routed by extension, compared case-insensitively; ".x" and ".dxmesh"
				// both become object definitions, and any other extension is skipped.
				foreach (string s in strar)
				{

					if (Path.GetExtension(s).ToLower() == ".dxenv")
					{
						sceneEnvironments1.EnvironmentAddFile(s);
					}
					else
						if (Path.GetExtension(s).ToLower() == ".wav" || Path.GetExtension(s).ToLower() == ".ogg")
					{
						sceneSounds1.SoundAddFile(s);
					}
					else
						if (Path.GetExtension(s).ToLower() == ".dxmesh")
					{
						sceneMeshes1.ObjectDefAddFile(s);
					}
					else
						if (Path.GetExtension(s).ToLower() == ".x")
					{
						sceneMeshes1.ObjectDefAddFile(s);
					}
					else
						if (Path.GetExtension(s).ToLower() == ".dxparticle")
					{
						sceneParticles1.ParticleAddFile(s);
					}
				}
				return;
			}
			else
				if (e.Data.GetDataPresent(typeof(ControlInfo)))
			{
				ControlInfo ci = (ControlInfo)e.Data.GetData(typeof(ControlInfo));
				SceneWorld.ControlAdd(ci.id, true, spot.X, spot.Y);
				return;
			}
			else
				if (e.Data.GetDataPresent(typeof(ModuleInfo)))
			{
				ModuleInfo mi = (ModuleInfo)e.Data.GetData(typeof(ModuleInfo));
				SceneWorld.ModuleAdd(mi.id, true, spot.X, spot.Y);
			}
		}

		/// <summary>
		/// Offers Copy for each payload format that DragDrop handles and None for anything else, so
		/// unsupported drags never reach DragDrop.
		/// </summary>
		private void panelViewWorld_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(ObjectDefInfo)))
			{
				e.Effect = DragDropEffects.Copy;
				return;
			}
			if (e.Data.GetDataPresent(typeof(FontInfo)))
			{
				e.Effect = DragDropEffects.Copy;
				return;
			}

			if (e.Data.GetDataPresent(typeof(DataItemInfo)))
			{
				e.Effect = DragDropEffects.Copy;
				return;
			}
			if (e.Data.GetDataPresent(typeof(ParticleInfo)))
			{
				e.Effect = DragDropEffects.Copy;
				return;
			}

			if (e.Data.GetDataPresent(typeof(ControlInfo)))
			{
				e.Effect = DragDropEffects.Copy;
				return;
			}
			if (e.Data.GetDataPresent(typeof(ModuleInfo)))
			{
				e.Effect = DragDropEffects.Copy;
				return;
			}

			if (e.Data.GetDataPresent(typeof(System.Collections.Generic.List<ObjectInfo>)))
			{
				e.Effect = DragDropEffects.Copy;
				return;
			}
			if (e.Data.GetDataPresent(typeof(Node)))
			{
				e.Effect = DragDropEffects.Copy;
				return;
			}
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
				return;
			}
			e.Effect = DragDropEffects.None;
		}
		#endregion

		private void menuItemHelpContents_Click(object sender, EventArgs e)
		{
			DXStudioRootForm.Instance.HelpTrigger();
		}

		private void propertyGridObject_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
		}

		/// <summary>
		/// Asks the root form to remove this editor; whether the close was cancelled is not used
		/// here.
		/// </summary>
		private void menuItemFileClose_Click(object sender, EventArgs e)
		{
			bool bCancelled;
			DXStudioRootForm.Instance.RemoveEditor(this.EI, out bCancelled);
		}

		/// <summary>
		/// Opens the script of the first selected object; with nothing selected, nothing happens.
		/// </summary>
		private void menuItemContextEditScript_Click(object sender, EventArgs e)
		{
			ObjectInfo oi = SceneWorld.SelectionInfo(0);
			if (oi != null)
			{
				EditScript(oi.id);
			}
		}

		private void menuItemContextGroupAdd_Click(object sender, EventArgs e)
		{
		}

		private void menuItemContextRemove_Click(object sender, EventArgs e)
		{
		}

		private void menuItemContextEditKeyframes_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Opens sequence editing for the first selected object, if there is one; UpdateWorld(true)
		/// runs in either case.
		/// </summary>
		public void DoEditSequences()
		{
			if (sceneworld != null)
				if (sceneworld.SelectionInfo(0) != null)
					sceneworld.EditSequences(this, sceneworld.SelectionInfo(0).id, true);
			UpdateWorld(true);
		}

		private void menuItemContextCreate_Click(object sender, EventArgs e)
		{
			ShowCreatePanel();
		}

		private void barItemFileClose_Click(object sender, EventArgs e)
		{
			bool bCancelled;
			DXStudioRootForm.Instance.RemoveEditor(this.EI, out bCancelled);
		}

		private void menuItemContextStandardModify_Click(object sender, EventArgs e)
		{
			ShowModifyPanel();
		}

		private void menuItemContextStandardEditGroups_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Opens the first selected object's source in the resource editor; a shape still marked
		/// "[create]" (matched case-insensitively) must be committed first, and objects without an
		/// ObjectDef3D are ignored.
		/// </summary>
		public void DoEditMesh()
		{
			if (this.Som.Selection.Count == 0) return;
			
			SelectedObjectInfo soi = (SelectedObjectInfo)Som.Selection[0];
			if (soi.id.ToLower() == "[create]")
			{
				Utils.ShowMessageBox("Please commit the shape by pressing 'Create' first.", "Cannot Edit Yet", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			ObjectDef3D od = sceneworld.FindObjectDefForObject(soi.id) as ObjectDef3D;
			if (od == null) return;

			DXStudioRootForm.Instance.ResourceEditBegin(pck, od.FullSrc);

		}
	}
}

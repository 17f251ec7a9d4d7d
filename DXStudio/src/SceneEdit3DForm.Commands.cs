/*
 * Connects the 3D scene editor's menus, toolbar buttons and keyboard shortcuts to editing actions,
 * and links the editor to an embedded player control, axDXStudioPlayer1, that renders the live
 * scene. The player reports events as text commands through axDXStudioPlayer1_Receive. These are
 * queued in cmds under a lock on DXStudioRootForm.Instance, and ProcessCommands later passes each
 * to ProcessCommand, which updates the selection, object XML in the package, resource files or the
 * editor mode. In the other direction, handlers send script text to the player, and each send here
 * first checks livewindowready, which the player's Load event sets once scene_2 is found. Toolbar
 * toggles are saved to the current user's registry by SaveSettings and restored by LoadSettings.
 */
using System;
using System.Management;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Xml;
using System.Text.RegularExpressions;
using System.ComponentModel;
using Microsoft.Win32;
using DXStudio.Own3D;

namespace DXStudio
{
	/// <summary>
	/// SceneEdit3DForm implements a form containing the 3D render of a scene for editing it.
	/// It solely provides a form with all related controls and menus and such, with mouse and keyboard input.
	/// </summary>
	public partial class SceneEdit3DForm : SceneEditBaseForm 
	{
		#region * main internal functions
		/// <summary>
		/// Acts only on the first selected entry, and returns silently when nothing is selected or
		/// the object's definition is not an ObjectDef3D; otherwise it delegates to the id
		/// overload.
		/// </summary>
		public void DoEditMaterials() 
		{ 
			if (Som.Selection.Count == 0) return;

			SelectedObjectInfo soi = (SelectedObjectInfo)Som.Selection[0];
			if (soi != null) 
			{ 
				ObjectDef3D od = sceneworld.FindObjectDefForObject(soi.id) as ObjectDef3D;
				if (od != null) { DoEditMaterials(od.Id); }
			}
		}

		/// <summary>
		/// Resolves the definition by id and opens the material editor on the definition's FullSrc;
		/// an unknown id or a non-3D definition returns without doing anything.
		/// </summary>
		public void DoEditMaterials(string odid) 
		{ 
			ObjectDef3D od = SceneWorld.FindObjectDef(odid) as ObjectDef3D;
			if (od == null) { return; }
			sceneworld.EditMaterials(od.FullSrc, true);
		}

		/// <summary>
		/// Uses the same first-selection lookup as DoEditMaterials and passes this form as the
		/// owner of the animation editor.
		/// </summary>
		public void DoEditAnimations() 
		{
			if (Som.Selection.Count == 0) return;

			SelectedObjectInfo soi = (SelectedObjectInfo)Som.Selection[0];
			ObjectDef3D od = sceneworld.FindObjectDefForObject(soi.id) as ObjectDef3D;
			if (od == null) { return; }
			sceneworld.EditAnimations(this, od.Id, true);
		}
		#endregion

		#region * menu event handlers

		private void barItemReturnToDirector_Click(object sender, EventArgs e)
		{
			Director.BringToFront();
		}

		/// <summary>
		/// The face and vertex menus send the same verbs to MenuClick, so what Cut, Copy and Paste
		/// do does not depend on which submenu raised them.
		/// </summary>
		private void menuItemFaceCut_Click(object sender, EventArgs e) { MenuClick("Cut"); }

		private void menuItemFaceCopy_Click(object sender, EventArgs e) { MenuClick("Copy"); }

		private void menuItemFacePaste_Click(object sender, EventArgs e) { MenuClick("Paste"); }

		private void menuItemVertexCut_Click(object sender, EventArgs e) { MenuClick("Cut"); }

		private void menuItemVertexCopy_Click(object sender, EventArgs e) { MenuClick("Copy"); }

		private void menuItemVertexPaste_Click(object sender, EventArgs e) { MenuClick("Paste"); }

		private void menuItemStandardGroupMake_Click(object sender, EventArgs e) { GroupMake(); }

		private void menuItemStandardGroupBreak_Click(object sender, EventArgs e) { GroupBreak(); }

		private void barItemInsertMesh_Click(object sender, EventArgs e)
		{
			sceneMeshes1.ObjectDefAdd();
		}

		private void menuItemStandardProperties_Click(object sender, EventArgs e)
		{
				ShowObjectProperties();
		}

		#endregion

		private void menuItemStandardRotate_Click(object sender, EventArgs e)
		{}

		private void menuItemStandardFlip_Click(object sender, EventArgs e)
		{}

		/// <summary>
		/// Cancelling the dialog returns before od.Changed, so nothing is marked changed; only the
		/// OK path records the "Burn PRS into Mesh" change.
		/// </summary>
		private void menuItemStandardBurnPRS_Click(object sender, EventArgs e)
		{
			if (Som.Selection.Count == 0)
				return;
				
			SelectedObjectInfo soi = (SelectedObjectInfo)Som.Selection[0];
			ObjectDef3D od = sceneworld.FindObjectDefForObject(soi.id) as ObjectDef3D;
			if (od == null) return;
			
			FrameInfo dxrf = od.RootFrame;

			using (BurnPRSForm bf = new BurnPRSForm())
			{
				if (bf.ShowDialog(this) != DialogResult.OK)
					return;

				string burnParam = bf.BurnPos;
			}

			// The definition is flagged first, then the document change is recorded under the
			// label passed to ChangedDoc.
			od.Changed();
			ChangedDoc("Burn PRS into Mesh");
		}

		/// <summary>
		/// The context menu and the standard menu both route to DoUnfreezeAll, so the two items
		/// behave the same.
		/// </summary>
		private void menuItemContextUnfreezeAll_Click(object sender, EventArgs e)
		{
			DoUnfreezeAll();
		}

		private void menuItemStandardFreezeSelected_Click(object sender, EventArgs e)
		{
			DoFreezeSelected();
		}

		private void menuItemStandardFreezeUnselected_Click(object sender, EventArgs e)
		{
			DoFreezeUnselected();			
		}

		private void menuItemStandardUnfreezeAll_Click(object sender, EventArgs e)
		{
			DoUnfreezeAll();
		}

		/// <summary>
		/// Item clicks are forwarded to the root form's handler, so commands shared with the main
		/// window are handled there.
		/// </summary>
		private void dotNetBarManager1_ItemClick(object sender, EventArgs e)
		{
			DXStudioRootForm.Instance.dotNetBarManager1_ItemClick(sender, e);
		}

		private void menuItemWaypointUnlink_Click(object sender, EventArgs e)
		{
			DoWaypointUnlink();
		}

		private void menuItemWaypointLinkForward_Click(object sender, EventArgs e)
		{
			// The three link items differ only in the WaypointLinkDirection they pass to
			// DoWaypointLink.
			DoWaypointLink(WaypointLinkDirection.Forward);
		}

		private void menuItemWaypointLinkBackward_Click(object sender, EventArgs e)
		{
			DoWaypointLink(WaypointLinkDirection.Backward);
		}

		private void menuItemWaypointLinkRoundTrip_Click(object sender, EventArgs e)
		{
			DoWaypointLink(WaypointLinkDirection.RoundTrip);
		}

		private void op_Resize(object sender, EventArgs e)
		{
		}

		private void menuItemEditPRS_Click(object sender, EventArgs e)
		{
			ShowPRS();
		}

		private void SceneEdit3DForm_KeyUp(object sender, KeyEventArgs e)
		{
		}

		public bool AnyViewportFocused
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Registers Program's handlers for unhandled and thread exceptions, then asks the player
		/// for scene_2, storing it in the field s; only a successful lookup sets livewindowready,
		/// which gates every send to the player.
		/// </summary>
		private void axDXStudioPlayer1_Load(object sender, AxDXStudioPlayerDLLLib._IDXStudioPlayerEvents_LoadEvent e)
		{
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(Program.MyHandler);
			Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Program.Application_ThreadException);

			if (axDXStudioPlayer1.GetScene("scene_2", out s))
			{
				livewindowready = true;
			}
		}
		
		/// <summary>
		/// Empty scripts are dropped. The append is done under the same lock that ProcessCommands
		/// holds while draining, so adding and draining never interleave.
		/// </summary>
		private void axDXStudioPlayer1_Receive(object sender, AxDXStudioPlayerDLLLib._IDXStudioPlayerEvents_ReceiveEvent e)
		{
			if (e.script.Length == 0)
				return;

			string s = e.script;

			lock (DXStudioRootForm.Instance)
			{
				cmds.Add(s);
			}
		}

		/// <summary>
		/// Dispatches on the command prefix; the prefixes are distinct (for example "movescale:"
		/// does not start with "move:"), so at most one branch runs. Fields are read by position
		/// after a comma split, so a payload with fewer fields than a branch reads throws
		/// IndexOutOfRangeException to the caller.
		/// </summary>
		public void ProcessCommand(string cmd)
		{
			if (cmd.StartsWith("mousedown:"))
			{
				// A press in the live view closes this form's object context menu and all editor
				// context menus; the parsed coordinates are not used beyond parsing.
				string t = cmd.Substring("mousedown:".Length);
				string[] ts = t.Split(new char[]{','});
				int lx = XmlRW.ParseInt(ts[0]);
				int ly = XmlRW.ParseInt(ts[1]);
				int tAlt = XmlRW.ParseInt(ts[2]);

				// dismiss context menu if need be.
				sceneObjectContextControl1.Popdown();

				DXStudioRootForm.Instance.CloseAllEditorContextMenus();
			}
			
			// Payload is x,y,flags. Only bit value 2 of flags opens the context menu:
			// "mouseup:120,45,2" gives 2 & 2 = 2 and pops up at (120,45), while "mouseup:120,45,1"
			// does nothing.
			if (cmd.StartsWith("mouseup:"))
			{
				string t = cmd.Substring("mouseup:".Length);
				string[] ts = t.Split(new char[]{','});
				int x = XmlRW.ParseInt(ts[0]);
				int y = XmlRW.ParseInt(ts[1]);
				int alt = XmlRW.ParseInt(ts[2]);

				if ((alt & 2)>0)
				{
					Point p = new Point();

					p.X = x;
					p.Y = y;

					PopupContextMenu(p);
				}				
			}

			// The payload is a list of ids that replaces the whole selection. An empty payload
			// still splits into one empty id, and that empty id is passed to SelectionAdd.
			if (cmd.StartsWith("selection:"))
			{
				string t = cmd.Substring("selection:".Length);
				string[] ts = t.Split(new char[]{','});

				Som.SelectionClear();

				for (int i = 0; i < ts.Length; i++)
				{
					Som.SelectionAdd(ts[i]);
				}
				// Change notification is raised once after all ids are added, not once per id.
				Som.SelChanged(false);

				// record selection change in object manager for when playback resets
				ps.playersel = t;
			}

			// Fields come in groups of four (id,x,y,z). For "move:a,1,2,3,m,4,5,6" the loop visits
			// i=0 for a and i=4 for m. An id found as an object gets pos written into its editable
			// keyframe node; otherwise a module with that id gets its x, y and z attributes set
			// and doCentre becomes true.
			if (cmd.StartsWith("move:"))
			{
				string t = cmd.Substring("move:".Length);
				string[] ts = t.Split(new char[]{','});

				bool doCentre = false;

				for (int i = 0; i < ts.Length; i+=4)
				{
					bool ki = sceneworld.IsEditingKeyframe(ts[i]);

					// The id is placed unescaped inside a double-quoted XPath literal.
					XmlNode target = XmlRW.FastGetNode(pck.Root, "descendant::object[attribute::id=\"" + ts[i] + "\"]");

					if (target != null)
					{
						XmlNode kfinit = sceneworld.EditKeyframeNode(target, true);
						
						if (kfinit != null)
						{
							XmlRW.SetVectorProperty(kfinit, "pos", new Vector3(XmlRW.ParseFloat(ts[i + 1]), XmlRW.ParseFloat(ts[i + 2]), XmlRW.ParseFloat(ts[i + 3])));
						}
					}
					else
					{
						target = XmlRW.FastGetNode(pck.Root, "descendant::module[attribute::id=\"" + ts[i] + "\"]");
						
						if (target != null)
						{
							XmlRW.SetAFloat(target, "x", XmlRW.ParseFloat(ts[i + 1]));
							XmlRW.SetAFloat(target, "y", XmlRW.ParseFloat(ts[i + 2]));
							XmlRW.SetAFloat(target, "z", XmlRW.ParseFloat(ts[i + 3]));

							doCentre = true;
						}
					}
				}

				// One change is recorded per command under "Move", however many targets it moved;
				// doCentre is true only if at least one module was moved.
				ChangedDoc("Move", doCentre);
			}

			// Groups of seven fields: id, position x,y,z, then scale x,y,z. Only object ids are
			// handled here; ids that match only a module are skipped.
			if (cmd.StartsWith("movescale:"))
			{
				string t = cmd.Substring("movescale:".Length);
				string[] ts = t.Split(new char[]{','});

				for (int i = 0; i < ts.Length; i+=7)
				{
					XmlNode target = XmlRW.FastGetNode(pck.Root, "descendant::object[attribute::id=\"" + ts[i] + "\"]");

					if (target != null)
					{
						XmlNode kfinit = sceneworld.EditKeyframeNode(target, true);

						if (kfinit != null)
						{
							XmlRW.SetVectorProperty(kfinit, "pos", new Vector3(XmlRW.ParseFloat(ts[i + 1]), XmlRW.ParseFloat(ts[i + 2]), XmlRW.ParseFloat(ts[i + 3])));
							XmlRW.SetVectorProperty(kfinit, "scale", new Vector3(XmlRW.ParseFloat(ts[i + 4]), XmlRW.ParseFloat(ts[i + 5]), XmlRW.ParseFloat(ts[i + 6])));
						}
					}
				}

				ChangedDoc("Scale", false);
			}

			// Groups of four (id plus scale x,y,z), written to the keyframe node like the move
			// branch; modules are not handled.
			if (cmd.StartsWith("scale:"))
			{
				string t = cmd.Substring("scale:".Length);
				string[] ts = t.Split(new char[]{','});

				for (int i = 0; i < ts.Length; i+=4)
				{
					XmlNode target = XmlRW.FastGetNode(pck.Root, "descendant::object[attribute::id=\"" + ts[i] + "\"]");

					if (target != null)
					{
						XmlNode kfinit = sceneworld.EditKeyframeNode(target, true);

						if (kfinit != null)
						{
							XmlRW.SetVectorProperty(kfinit, "scale", new Vector3(XmlRW.ParseFloat(ts[i + 1]), XmlRW.ParseFloat(ts[i + 2]), XmlRW.ParseFloat(ts[i + 3])));
						}
					}
				}

				ChangedDoc("Scale", false);
			}

			// Groups of five: id then four rotation components, passed to the Quaternion
			// constructor in the order received.
			if (cmd.StartsWith("rotate:"))
			{
				string t = cmd.Substring("rotate:".Length);
				string[] ts = t.Split(new char[]{','});

				for (int i = 0; i < ts.Length; i+=5)
				{
					XmlNode target = XmlRW.FastGetNode(pck.Root, "descendant::object[attribute::id=\"" + ts[i] + "\"]");

					if (target != null)
					{
						XmlNode kfinit = sceneworld.EditKeyframeNode(target, true);

						if (kfinit != null)
						{
							XmlRW.SetQuaternionProperty(kfinit, "rot", new Quaternion(XmlRW.ParseFloat(ts[i + 1]), XmlRW.ParseFloat(ts[i + 2]), XmlRW.ParseFloat(ts[i + 3]), XmlRW.ParseFloat(ts[i + 4])));
						}
					}
				}

				ChangedDoc("Rotate", false);
			}

			// Seven fields (position x,y,z then rotation as four components). They are written
			// straight to the camera's init node, not a keyframe node, and only when exactly one
			// item is selected and it is a camera. "Set Camera" is recorded in either case.
			if (cmd.StartsWith("viewport:"))
			{
				string t = cmd.Substring("viewport:".Length);
				string[] ts = t.Split(new char[]{','});

				ObjectInfo oi = sceneworld.SelectionInfo(0);

				if (oi != null)
				{
					if ((Som.Selection.Count == 1)&&(oi.type == "camera"))
					{
						XmlNode target = XmlRW.FastGetNode(MemPack.Root, "descendant::object[attribute::id=\"" + oi.id + "\"]");

						if (target != null)
						{
							XmlNode init = XmlRW.FastGetNode(target, "child::init");

							if (init != null)
							{
								XmlRW.SetVectorProperty(init, "pos", new Vector3(XmlRW.ParseFloat(ts[0]), XmlRW.ParseFloat(ts[1]), XmlRW.ParseFloat(ts[2])));
								XmlRW.SetQuaternionProperty(init, "rot", new Quaternion(XmlRW.ParseFloat(ts[3]), XmlRW.ParseFloat(ts[4]), XmlRW.ParseFloat(ts[5]), XmlRW.ParseFloat(ts[6])));
							}
						}
					}
				}

				ChangedDoc("Set Camera");
			}

			// The payload is a resource name in the player. Its bytes replace the memory-pack file
			// found by combining the painted definition's pack source with sdpaintlookupfilename,
			// and the returned object is cast to byte[].
			if (cmd.StartsWith("paint:"))
			{
				string t = cmd.Substring("paint:".Length);

				object d;
				uint sz;

				axDXStudioPlayer1.GetResourceData(t, out d, out sz);

				if (d != null)
				{
					// something like B5.dtef file
					string fn = Utils.DXPathCombine(sdpaintod.DxPack.FullSrc, sdpaintlookupfilename);

					MemoryPackEntry mpe = DXStudioRootForm.Instance.FindMemoryPackEntry(fn);

					if (mpe != null)
					{
						MemoryPack mp = mpe.MemoryPack;

						mp.UpdateFile(mpe.Name, (byte[])d);
						mp.ChangedDoc("Modify Terrain", true);
					}
				}
			}

			// Each listed resource name is mapped to an editor path by replacing
			// "#scene_2.dxscene" with the scene's FullSrc, so "#scene_2.dxscene/t.png" becomes
			// FullSrc + "/t.png". A name with no memory-pack entry is skipped.
			if (cmd.StartsWith("painttexture:"))
			{
				string t = cmd.Substring("painttexture:".Length);
				string[] ts = t.Split(new char[]{','});

				foreach (string t2 in ts)
				{
					object d;
					uint sz;

					axDXStudioPlayer1.GetResourceData(t2, out d, out sz);

					if (d != null)
					{
						string fn = t2.Replace("#scene_2.dxscene", SceneWorld.FullSrc);

						MemoryPackEntry mpe = DXStudioRootForm.Instance.FindMemoryPackEntry(fn);

						if (mpe != null)
						{
							MemoryPack mp = mpe.MemoryPack;

							mp.UpdateFile(mpe.Name, (byte[])d);
							mp.ChangedDoc("Paint Texture", false);
						}
					}
				}
			}

			// The first three fields are the drop position in the scene. What follows is either a
			// file, taken as everything after ",file:" so it may contain commas, or a text
			// payload.
			if (cmd.StartsWith("drop:"))
			{
				string t = cmd.Substring("drop:".Length);
				string[] ts = t.Split(new char[]{','});

				float vx = XmlRW.ParseFloat(ts[0]);
				float vy = XmlRW.ParseFloat(ts[1]);
				float vz = XmlRW.ParseFloat(ts[2]);

				if (cmd.IndexOf(",file:") >= 0)
				{
					string fn = cmd.Substring(cmd.IndexOf(",file:") + ",file:".Length);

					DXStudioRootForm.Instance.DropFile(fn, SceneWorld);
				}
				else if (cmd.IndexOf(",text:") >= 0)
				{
					// The text is taken from the first "text:" to the end. The definition checks
					// below are separate if-statements, so text holding several markers adds one
					// item per marker.
					string tt = cmd.Substring(cmd.IndexOf("text:") + "text:".Length);

					if (tt.IndexOf("objectdef:") >= 0)
					{
						string odfn = tt.Substring(tt.IndexOf("objectdef:") + "objectdef:".Length);
						SceneWorld.WorldAdd(odfn, new Vector3(vx, vy, vz), true);
					}

					if (tt.IndexOf("controldef:") >= 0)
					{
						string cdfn = tt.Substring(tt.IndexOf("controldef:") + "controldef:".Length);

						SceneWorld.ControlAdd(cdfn, new Vector3(vx, vy, vz), true);
					}

					if (tt.IndexOf("moduledef:") >= 0)
					{
						string mdfn = tt.Substring(tt.IndexOf("moduledef:") + "moduledef:".Length);
						SceneWorld.ModuleAdd(mdfn, new Vector3(vx, vy, vz), true);
					}

					// The font name is stored in lastFontUsed before a flattext item is added at
					// the drop point.
					if (tt.IndexOf("fontdef:") >= 0)
					{
						string fdfn = tt.Substring(tt.IndexOf("fontdef:") + "fontdef:".Length);
						SceneWorld.lastFontUsed = fdfn;
						SceneWorld.WorldAdd("flattext", new Vector3(vx, vy, vz), true);
					}

					// A particle definition drop adds an emitter item at the drop point.
					if (tt.IndexOf("particledef:") >= 0)
					{
						string pdfn = tt.Substring(tt.IndexOf("particledef:") + "particledef:".Length);
						SceneWorld.WorldAdd("emitter", new Vector3(vx, vy, vz), true);
					}
				}
			}

			// The payload is key,shift,control,alt, with the flags parsed by bool.Parse, so text
			// other than true or false in any case throws FormatException. The checks run in order
			// and the first match returns: "key:z,true,false,false" runs Undo and
			// "key:z,false,false,false" selects Zoom, while "key:z,false,true,false" matches
			// nothing.
			if (cmd.StartsWith("key:"))
			{
				string t = cmd.Substring("key:".Length);
				string[] ts = t.Split(new char[]{','});

				string keyname = ts[0];
				bool shiftState = bool.Parse(ts[1]);
				bool controlState = bool.Parse(ts[2]);
				bool altState = bool.Parse(ts[3]);

				if (keyname == "f12" && !shiftState && !altState && !controlState)
				{
					DXStudioRootForm.Instance.DoPreview(false);
					return;
				}

				// Delete removes the selection whatever the modifier state.
				if (keyname == "del")
				{
					SceneWorld.RemoveSelected();
					return;
				}

				// Shift alone plus a letter runs document commands (undo, redo, clipboard,
				// duplicate, script, properties, save). The same letters with no modifiers,
				// further down, switch view modes or raise camera buttons.
				if (keyname == "z")
				{
					if ((shiftState) && !altState && !controlState)
					{
						Undo();
						return;
					}
				}

				if (keyname == "y")
				{
					if ((shiftState) && !altState && !controlState)
					{
						Redo();
						return;
					}
				}

				if (keyname == "x")
				{
					if ((shiftState) && !altState && !controlState)
					{
						DoCut();
						return;
					}
				}

				if (keyname == "c")
				{
					if ((shiftState) && !altState && !controlState)
					{
						DoCopy();
						return;
					}
				}

				if (keyname == "v")
				{
					if ((shiftState) && !altState && !controlState)
					{
						DoPaste(0);
						return;
					}
				}

				if (keyname == "d")
				{
					if ((shiftState) && !altState && !controlState)
					{
						DuplicateSel();
						return;
					}
				}

				if (keyname == "e")
				{
					if ((shiftState) && !altState && !controlState)
					{
						EditSceneScript();
						return;
					}
				}

				if (keyname == "p")
				{
					if ((shiftState) && !altState && !controlState)
					{
						EditSceneProperties();
						return;
					}
				}

				if (keyname == "s")
				{
					if ((shiftState) && !altState && !controlState)
					{
						DXStudioRootForm.Instance.SaveAll();
						return;
					}
				}

				if (keyname == "escape")
				{
					if (!shiftState && !altState && !controlState)
					{									
						SetAction(DisplayAction.Select);
						return;
					}
				}

				if (keyname == "p")
				{
					if (!shiftState && !altState && !controlState)
					{									
						SetAction(DisplayAction.Pan);
						return;
					}
				}

				if (keyname == "z")
				{
					if (!shiftState && !altState && !controlState)
					{									
						SetAction(DisplayAction.Zoom);
						return;
					}
				}

				if (keyname == "o")
				{
					if (!shiftState && !altState && !controlState)
					{
						SetAction(DisplayAction.OrbitSelection);
						return;
					}
				}

				// Raising the buttons' clicks runs the same handlers as clicking them, including
				// their livewindowready checks.
				if (keyname == "v")
				{
					if (!shiftState && !altState && !controlState)
					{
						CameraToViewport.RaiseClick();
						return;
					}
				}

				if (keyname == "c")
				{
					if (!shiftState && !altState && !controlState)
					{
						ViewportToCamera.RaiseClick();
						return;
					}
				}
			}
		}

		/// <summary>
		/// Drains the queue built by axDXStudioPlayer1_Receive. The processing flag stops a nested
		/// call on the same thread (the lock is re-entrant) from running the queue twice; commands
		/// run in arrival order and those run are removed from the queue afterwards, even if one throws.
		/// </summary>
		public void ProcessCommands()
		{
			// ProcessCommand runs while the lock is held, so a Receive on another thread waits
			// until the whole batch has been handled.
			lock (DXStudioRootForm.Instance)
			{
				if (processing)
					return;
				processing = true;

				string[] cmdsc = cmds.ToArray();

				try
				{
					foreach (string cmd in cmdsc)
					{
						ProcessCommand(cmd);
					}
				}
				finally
				{
					// Only the snapshot is removed, so a command added after the snapshot was
					// taken is kept for the next call.
					cmds.RemoveRange(0, cmdsc.Length);

					processing = false;
				}
			}
		}

		/// <summary>
		/// Returns silently on null or empty arguments, a null player control, or a player that is
		/// not ready. Otherwise it sends two script assignments, the properties first and the
		/// object id second, each as a single-quoted string.
		/// </summary>
		public void SendPropertiesToObject(string objectid, string properties)
		{
			if ((objectid == null) || (properties == null))
			{
				return;
			}

			if ((axDXStudioPlayer1 == null))
			{
				return;
			}

			if (!livewindowready)
			{
				return;
			}

			if ((objectid.Length == 0) || (properties.Length == 0))
			{
				return;
			}

			// strip all script data first - we don't want it to run/submit nested scripts
			String p = properties;

			// Script tags, in any letter case, are renamed before sending so the player does not run
			// scripts embedded in the properties. Backslashes and single quotes are escaped so the
			// text stays inside the single-quoted string.
			p = Regex.Replace(p, "<script", "<dummyscript", RegexOptions.IgnoreCase);
			p = Regex.Replace(p, "</script>", "</dummyscript>", RegexOptions.IgnoreCase);
			p = p.Replace("\\", "\\\\").Replace("'", "\\'");

			axDXStudioPlayer1.Send("system.script.readObjectProps='" + p + "';");
			axDXStudioPlayer1.Send("system.script.readObjectInfo='" + objectid + "';");
		}

		#region * camera/viewport controls
		/// <summary>
		/// Only a query is sent here. The viewport: branch of ProcessCommand is the code in this
		/// class that writes a viewport pose into the selected camera.
		/// </summary>
		private void ViewportToCamera_Click(object sender, EventArgs e)
		{
			if (!livewindowready)
				return;
				
			// query viewport position/rotation/lookat and send it as we do during intialisation.

			// actually change the camera position via server props.
			axDXStudioPlayer1.Send("system.script.queryViewport();");
		}

		/// <summary>
		/// For a single selected camera, reads pos, rot and camera.fovVertical from its init node,
		/// defaulting to the origin, identity and 45. It builds one script that sets zdxlayercam in
		/// scene_2, with every number formatted by MakeDecimal.
		/// </summary>
		private void CameraToViewport_Click(object sender, EventArgs e)
		{
			ObjectInfo oi = sceneworld.SelectionInfo(0);

			if (oi != null)
			{
				if ((Som.Selection.Count == 1) && (oi.type == "camera"))
				{
					XmlNode target = XmlRW.FastGetNode(MemPack.Root, "descendant::object[attribute::id=\"" + oi.id + "\"]");

					if (target != null)
					{
						XmlNode init = XmlRW.FastGetNode(target, "child::init");

						if (init != null)
						{
							Vector3 pos = XmlRW.GetPropVector(init, "pos", new Vector3(0f, 0f, 0f));
							Quaternion rot = XmlRW.GetPropQuaternion(init, "rot", Quaternion.Identity);
							float fovy = (XmlRW.GetPropFloat(init, "camera.fovVertical", 45.0f));

							string livecmd =
	"scenes.scene_2.objects.zdxlayercam.pos=new Vector(" + XmlRW.MakeDecimal(pos.X) + "," + XmlRW.MakeDecimal(pos.Y) + "," + XmlRW.MakeDecimal(pos.Z) + ");";
							livecmd = livecmd + "scenes.scene_2.objects.zdxlayercam.rot=new Rotation(" + XmlRW.MakeDecimal(rot.X) + "," + XmlRW.MakeDecimal(rot.Y) + "," + XmlRW.MakeDecimal(rot.Z) + "," + XmlRW.MakeDecimal(rot.W) + ");";
							livecmd = livecmd + "scenes.scene_2.objects.zdxlayercam.camera.fovVertical=" + XmlRW.MakeDecimal(fovy) + ";";

							if (livewindowready)
							{
								axDXStudioPlayer1.Send(livecmd);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Flips the check state, tells the player the new state as a true or false literal, then
		/// saves it.
		/// </summary>
		private void ShowEffects_Click(object sender, EventArgs e)
		{
			ShowEffects.Checked = !ShowEffects.Checked;

			if (livewindowready)
			{
				axDXStudioPlayer1.Send("system.script.showEffects(" + (ShowEffects.Checked ? "true" : "false") + ");");
			}

			SaveSettings();
		}

		private void AxisX_Click(object sender, EventArgs e)
		{}

		// get the current poster, so we can grab a viewer-specific poster (incorporating the current player version)
		// from the current 3d view. called from world3d poster capture.
		public override System.Drawing.Bitmap CapturePoster()
		{
			if (!livewindowready)
				return null;

			Bitmap poster = null;

			if (livewindowready)
			{
				// Asks the player to render scene_2 into a PNG resource at the scene's document
				// size.
				axDXStudioPlayer1.Send("scenes.scene_2.renderToResource('#zdxthumb.png'," + sceneworld.docsize.Width.ToString() + "," + sceneworld.docsize.Height.ToString() + ");");
			}

			// give it a moment to render to resource

			object data = null;
			uint sz = 0;
			// Polls up to 1000 times with 10 ms sleeps, which blocks the calling thread for about
			// 10 seconds at most.
			uint cnt = 1000;

			while (!axDXStudioPlayer1.GetResourceData("#zdxthumb.png", out data, out sz))
			{
				// 10 millisecond wait
				System.Threading.Thread.Sleep(10);

				cnt--;
				if (cnt == 0)
					break;
			}

			// sz alone decides success. A nonzero size loads the bytes as a bitmap; a zero size
			// returns null.
			if (sz > 0)
			{
				poster = ImageUtils.LoadBitmap((byte[])data);

				return poster;
			}
			return null;
		}
		#endregion

		#region * miscellaneous controls
		private void buttonItemGrid_Click(object sender, EventArgs e)
		{
			EditGridProperties();
		}

		/// <summary>
		/// The plugin, wireframe, play and sound toggles share one pattern: flip the check, push
		/// the state through SetLiveWindowData, then persist it.
		/// </summary>
		private void ShowPlugins_Click(object sender, EventArgs e)
		{
			ShowPlugins.Checked = !ShowPlugins.Checked;

			SetLiveWindowData();
			SaveSettings();
		}

		private void RenderWireframe_Click(object sender, EventArgs e)
		{
			RenderWireframe.Checked = !RenderWireframe.Checked;
			
			SetLiveWindowData();

			SaveSettings();
		}

		private void RenderNonQuality_Click(object sender, EventArgs e)
		{
		}
		#endregion

		private void op_SizeChanged(object sender, EventArgs e)
		{
		}

		private void op_ClientSizeChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Perspective is sent to the player but is not among the values SaveSettings writes.
		/// </summary>
		private void buttonItemPerspective_Click(object sender, EventArgs e)
		{
			buttonItemPerspective.Checked = !buttonItemPerspective.Checked;

			if (livewindowready)
			{
				axDXStudioPlayer1.Send("system.script.setPerspective(" + (buttonItemPerspective.Checked ? "true" : "false") + ");");
			}
		}

		/// <summary>
		/// Each direction button sends a fixed vector: Top sends (0,-1,0), Bottom (0,1,0), Front
		/// (0,0,1), Back (0,0,-1), Left (1,0,0), Right (-1,0,0) and Iso (-0.5,-0.5,0.5).
		/// </summary>
		private void buttonItemDirTop_Click(object sender, EventArgs e)
		{
			if (livewindowready)
			{
				axDXStudioPlayer1.Send("system.script.setDir(0,-1,0);");
			}
		}

		private void buttonItemDirBottom_Click(object sender, EventArgs e)
		{
			if (livewindowready)
			{
				axDXStudioPlayer1.Send("system.script.setDir(0,1,0);");
			}
		}

		private void buttonItemDirFront_Click(object sender, EventArgs e)
		{
			if (livewindowready)
			{
				axDXStudioPlayer1.Send("system.script.setDir(0,0,1);");
			}
		}

		private void buttonItemDirBack_Click(object sender, EventArgs e)
		{
			if (livewindowready)
			{
				axDXStudioPlayer1.Send("system.script.setDir(0,0,-1);");
			}
		}

		private void buttonItemDirLeft_Click(object sender, EventArgs e)
		{
			if (livewindowready)
			{
				axDXStudioPlayer1.Send("system.script.setDir(1,0,0);");
			}
		}

		private void buttonItemDirRight_Click(object sender, EventArgs e)
		{
			if (livewindowready)
			{
				axDXStudioPlayer1.Send("system.script.setDir(-1,0,0);");
			}
		}

		private void buttonItemDirIso_Click(object sender, EventArgs e)
		{
			if (livewindowready)
			{
				axDXStudioPlayer1.Send("system.script.setDir(-0.5,-0.5,0.5);");
			}
		}

		private void textBoxItemYFOV_InputTextChanged(object sender)
		{
			if (livewindowready)
			{
				// Sent on each text change, with the text passed through MakeDecimal.
				axDXStudioPlayer1.Send("system.script.setYFOV(" + XmlRW.MakeDecimal(textBoxItemYFOV.TextBox.Text) + ");");
			}
		}

		/// <summary>
		/// The object and animation ids go inside double quotes, the position is formatted by
		/// MakeDecimal, and the last argument is fixed at false.
		/// </summary>
		public void SetObjectAnimation(string objid, string animid, float prop)
		{
			if (livewindowready)
			{
				axDXStudioPlayer1.Send("system.script.setTypeAnimPos(\"" + objid + "\",\"" + animid + "\"," + XmlRW.MakeDecimal(prop) + ", false);");
			}
		}

		private void buttonItemOverlaySelectedCamera_Click(object sender, EventArgs e)
		{
			if (!livewindowready)
				return;

			// If effects are on, raising the button's click turns them off through
			// ShowEffects_Click, which also sends and saves the new state, before the overlay is
			// set.
			if (ShowEffects.Checked)
			{
				ShowEffects.RaiseClick();
			}

			// The overlay is set only when exactly one item is selected and it is a camera.
			ObjectInfo oi = sceneworld.SelectionInfo(0);

			if (oi != null)
			{
				if ((Som.Selection.Count == 1) && (oi.type == "camera"))
				{
					axDXStudioPlayer1.Send("system.script.setOverlay(\"" + oi.id + "\");");
				}
			}
		}

		private void buttonItemOverlayRemove_Click(object sender, EventArgs e)
		{
			if (!livewindowready)
				return;

			// An empty id clears the overlay.
			axDXStudioPlayer1.Send("system.script.setOverlay(\"\");");			
		}

		private void buttonItemPlay_Click(object sender, EventArgs e)
		{
			buttonItemPlay.Checked = !buttonItemPlay.Checked;

			SetLiveWindowData();

			SaveSettings();
		}

		private void LoadSettings()
		{
			// CreateSubKey opens the key or creates it. Each toggle is applied only when its value
			// exists; the value is cast to int, and any value above zero means checked.
			using (RegistryKey sk = Registry.CurrentUser.CreateSubKey("Software\\Zenrerix\\DX Studio\\Editor\\3D"))
			{
				if (sk != null)
				{
					if (sk.GetValue("ShowEffects") != null)
						ShowEffects.Checked = ((int)sk.GetValue("ShowEffects")) > 0 ? true : false;

					if (sk.GetValue("ShowPlugins") != null)
						ShowPlugins.Checked = ((int)sk.GetValue("ShowPlugins")) > 0 ? true : false;

					if (sk.GetValue("RenderWireframe") != null)
						RenderWireframe.Checked = ((int)sk.GetValue("RenderWireframe")) > 0 ? true : false;

					if (sk.GetValue("PlayAnimations") != null)
						buttonItemPlay.Checked = ((int)sk.GetValue("PlayAnimations")) > 0 ? true : false;

					if (sk.GetValue("PlaySound") != null)
						buttonItemSound.Checked = ((int)sk.GetValue("PlaySound")) > 0 ? true : false;
				}
			}
		}

		private void SaveSettings()
		{
			using (RegistryKey sk = Registry.CurrentUser.CreateSubKey("Software\\Zenrerix\\DX Studio\\Editor\\3D"))
			{
				if (sk != null)
				{
					// Values are written as 1 or 0 integers, matching the int casts in
					// LoadSettings.
					sk.SetValue("ShowEffects", ((ShowEffects.Checked) ? 1 : 0));
					sk.SetValue("ShowPlugins", ((ShowPlugins.Checked) ? 1 : 0));
					sk.SetValue("RenderWireframe", ((RenderWireframe.Checked) ? 1 : 0));
					sk.SetValue("PlayAnimations", ((buttonItemPlay.Checked) ? 1 : 0));
					sk.SetValue("PlaySound", ((buttonItemSound.Checked) ? 1 : 0));
				}
			}
		}

		private void DoModuleManager()
		{
			using (ModuleManagerForm mmf = new ModuleManagerForm())
			{
				// The dialog is linked to this scene viewed as World3D. Cancelling returns before
				// the player reset below is sent.
				mmf.Link(this.SceneWorld as World3D);

				if (mmf.ShowDialog() != DialogResult.OK)
				{
					return;
				}
			}

			// force a pre-playback refresh
			if (livewindowready)
			{
				axDXStudioPlayer1.Send("scenes.scene_2.moduleManagerReset();");
			}
		}

		private void buttonItemSound_Click(object sender, EventArgs e)
		{
			buttonItemSound.Checked = !buttonItemSound.Checked;

			SetLiveWindowData();

			SaveSettings();
		}

		private void buttonItemSD_Click(object sender, EventArgs e)
		{
			// Switches the display action to PaintSD.
			SetAction(DisplayAction.PaintSD);
		}

		private void textBoxSDBillboardSize_InputTextChanged(object sender)
		{
			// Paint data is refreshed on each text change in the billboard size box.
			SetPaintData();
		}
	}
}

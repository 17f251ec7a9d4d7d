/*
 * Serves as the shared base control for the 2D and 3D scene editors. It reaches the scene's world,
 * memory pack, selection manager and editor record through virtual or derived properties. User
 * actions such as property edits, renames, type changes, grouping, freezing, clipboard work and
 * undo/redo become edits of the pack's XML followed by ChangedDoc, which saves changed object
 * definitions and hands the action label to the world. Subclasses supply the real SceneWorld and
 * fill the empty hooks ChangedAll, UndoSpecial, RedoSpecial, FinalClose and FlashLockButton.
 * Protected helpers create the embedded viewport player, feed it changed resources and the
 * selection, and keep tool window layouts in the current user's registry.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Drawing;
using System.IO;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DXStudio.Own3D;
using Microsoft.Win32;

namespace DXStudio 
{
	public class SceneEditBaseForm : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Path of the document being edited; UpdateTitle shows only its file name, with "*"
		/// appended while the pack has unsaved changes.
		/// </summary>
		protected string	editFile;
		/// <summary>
		/// Read by UpdateMenus: when true the world is asked to hide its keyframe windows,
		/// otherwise to show them.
		/// </summary>
		protected bool		hideFloating;
		protected bool		active;
		/// <summary>
		/// Becomes true only inside TryClose, after the source editor has agreed to let the scene
		/// close.
		/// </summary>
		bool				isClosing;
		/// <summary>
		/// Written through ExcludeHidden, whose setter forces a full refresh.
		/// </summary>
		bool				excludeHidden;
		public string		id = string.Empty;
		public string		src = string.Empty;

		public float lastcommittime;
		public float lastliveupdatetime;
		public float lastdrawtime;

		public string timeinfo;

		#region PCK

		/// <summary>
		/// Yields null whenever no world is attached. The base SceneWorld is always null, so only a
		/// subclass that supplies a world gives this a pack.
		/// </summary>
		public MemoryPack pck
		{ 
			get 
			{ 
				if (SceneWorld != null)
				{
					return SceneWorld.pck;
				}
				return null;
			} 
		}

		#endregion 
		#region FileRes

		/// <summary>
		/// The base has no file resource panel; subclasses override this to return theirs.
		/// </summary>
		public virtual DXStudio.Instruments.FileResourcesControl FileRes
		{
			get
			{
				return null;
			}
		}

		#endregion 
		#region DefaultSourceType

		/// <summary>
		/// This is fixed to JavaScript for every scene editor because the property is not virtual.
		/// </summary>
		public SourceType DefaultSourceType
		{
			get { return SourceType.JavaScript; }
		}

		#endregion 
		#region SceneWorld

		/// <summary>
		/// Many members below use this without a null check (InitDoc, ChangedDoc, Undo, Redo and
		/// the property edits), so a subclass must return a live world before they run.
		/// </summary>
		public virtual WorldBase SceneWorld
		{
			get
			{
				return null;
			}
		}

		#endregion 
		#region SceneSounds

		public virtual DXStudio.Instruments.Scene.SceneSoundsControl SceneSounds
		{
			get
			{
				return null;
			}
		}

		#endregion 
		#region BarLayoutDefinition

		/// <summary>
		/// The base has no stored bar layout; subclasses return their own definition.
		/// </summary>
		public virtual string BarLayoutDefinition
		{
			get
			{
				return string.Empty; 
			}
		}

		#endregion 
		#region IsClosing

		public bool IsClosing
		{
			get { return isClosing; }
		}

		#endregion 
		#region EditFile

		public string EditFile
		{
			get
			{
				return editFile;
			}
			set
			{
				editFile = value;
			}
		}

		#endregion 
		#region Som

		/// <summary>
		/// Gives null when there is no world; UpdateMenus checks for that, but most callers here do
		/// not.
		/// </summary>
		public SelectedObjectManager Som
		{
			get
			{
				if (SceneWorld != null)
				{
					return SceneWorld.Som;
				}
				return null;
			}
		}

		#endregion 
		#region MemPack

		public MemoryPack MemPack
		{
			get { return pck; }
		}

		#endregion 
		#region EI

		/// <summary>
		/// Looked up again on every access from the current pack. UpdateTitle compares its pckcrc
		/// with the pack CRC to tell whether there are unsaved edits.
		/// </summary>
		public EditorInfo EI
		{
			get
			{
				return DXStudioRootForm.Instance.FindEditor(pck);
			}
		}

		#endregion 
		#region Director

		public DirectorForm Director
		{
			get
			{
				return DXStudioRootForm.Instance.director;
			}
		}

		#endregion
		#region ExcludeHidden

		/// <summary>
		/// The setter calls ChangedAll even when the value does not change, so views always
		/// refresh.
		/// </summary>
		public bool ExcludeHidden
		{
			get
			{
				return excludeHidden;
			}
			set
			{
				excludeHidden = value;
				ChangedAll();
			}
		}

		#endregion

		#region Cnstruction

		public SceneEditBaseForm()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Must run after InitializeComponent so the fields start from known defaults.
			InitializeFields();
		}

		private void InitializeFields()
		{
			editFile		= string.Empty;
			hideFloating	= false;
			active			= false;
			isClosing		= false;
			excludeHidden = false;
		}

		#endregion 
		#region Implementation

		/// <summary>
		/// Call this once a document is loaded and its world exists. Title and views refresh first,
		/// then two upgrade passes run. Each pass that reports a change records its own ChangedDoc
		/// step, so a document that needs both gets two separate undo entries.
		/// </summary>
		public void InitDoc()
		{
			UpdateTitle();
			ChangedAll();
			DXStudioRootForm.Instance.RefreshScriptBrowser();
			if (Utils.ConvertToNewProps(pck.Root))
			{
				ChangedDoc("Convert To 2.3 Format");
			}
			if (SceneWorld.AddEffectDefs())
			{
				ChangedDoc("Include Referenced Effects");
			}
		}

		public void ChangedDoc(string action)
		{
			// This overload always asks for the header to be sent.
			ChangedDoc(action, true);
		}

		public void ChangedDoc(string action, bool sendheader)
		{
			// definitions marked changed are written into their packs first, as the update timer does
			foreach (ObjectDefBase od in SceneWorld.ObjectDefs)
				if (od.IsChanged) od.Save();
			// The object definitions are saved above before this call, so the world records the
			// change with their latest state.
			SceneWorld.ChangedDoc(action, sendheader);
		}

		/// <summary>
		/// The order matters here. First the label is captured, then the pack is restored, then the
		/// selection. Next the object definitions are rebuilt from the restored XML and the
		/// subclass hook runs. Last the views and script browser refresh. For example, undoing
		/// "Rename" when "Paste" is next reports "Undone 'Rename' - next undo is 'Paste'".
		/// </summary>
		public void Undo()
		{
			// This is read before MemPack.Undo, because after the undo UndoText already names the
			// following step.
			string undotext = MemPack.UndoText;
			MemPack.Undo();
			Som.Undo();
			// The definitions are rebuilt because they were made from XML that the undo has just
			// replaced.
			SceneWorld.BuildObjectDefs();
			UndoSpecial();
			ChangedAll();
			DXStudioRootForm.Instance.RefreshScriptBrowser();
			string report = MemPack.UndoAvailable ? "Undone '" + undotext + "' - next undo is '" + MemPack.UndoText + "'" : "Undone '" + undotext + "' - no more undos available.";
			DXStudioRootForm.Instance.SetStatusBarText(report);
		}

		/// <summary>
		/// Mirrors Undo step for step, with the redo text read before the redo moves on.
		/// </summary>
		public void Redo()
		{
			string redotext = MemPack.RedoText;
			MemPack.Redo();
			Som.Redo();
			SceneWorld.BuildObjectDefs();
			RedoSpecial();
			ChangedAll(); 
			DXStudioRootForm.Instance.RefreshScriptBrowser();
			string report = MemPack.RedoAvailable ? "Redone '" + redotext + "' - next redo is '" + MemPack.RedoText + "'" : "Redone '" + redotext + "' - no more redos available.";
			DXStudioRootForm.Instance.SetStatusBarText(report);
		}

		/// <summary>
		/// A null node is ignored. Hiding sets hidden="yes", and SetNamedItem replaces any existing
		/// attribute, so hiding twice still leaves one attribute. Unhiding removes the attribute,
		/// and removing one that is absent changes nothing. Pass changedoc false to update several
		/// nodes and then record a single ChangedDoc yourself.
		/// </summary>
		public void SetHidden(XmlNode objnode, bool hidden, bool changedoc)
		{
			if (objnode != null)
			{
				if (hidden)
				{
					XmlNode node = objnode;
					XmlNode newAtt = node.OwnerDocument.CreateNode(XmlNodeType.Attribute,"hidden", "");
					newAtt.Value = "yes"; 
					node.Attributes.SetNamedItem(newAtt);
				}
				else
				{
					XmlNode node = objnode;
					node.Attributes.RemoveNamedItem("hidden", "");
				}
				if (changedoc)
				{
					ChangedDoc("Set Hidden");
				}

			}
		}

		/// <summary>
		/// Works the same way as SetHidden, but with the frozen attribute and the "Set Frozen" undo
		/// label.
		/// </summary>
		public void SetFrozen(XmlNode objnode, bool frozen, bool changedoc)
		{
			if (objnode != null)
			{
				if (frozen)
				{
					XmlNode node = objnode;
					XmlNode newAtt = node.OwnerDocument.CreateNode(XmlNodeType.Attribute,"frozen", "");
					newAtt.Value = "yes";
					node.Attributes.SetNamedItem(newAtt);
				}
				else
				{
					XmlNode node = objnode;
					node.Attributes.RemoveNamedItem("frozen", "");
				}
				if (changedoc)
				{
					ChangedDoc("Set Frozen");
				}
			}
		}


		/// <summary>
		/// Returns false and changes nothing if the source editor refuses the close. Otherwise it
		/// marks the control as closing and closes keyframe editors. It then removes floating bars
		/// and finally lets the subclass clean up through FinalClose.
		/// </summary>
		public bool TryClose()
		{
			if (DXStudioRootForm.Instance.sourceedit.TryCloseScene(this))
			{

				isClosing = true;
				if (SceneWorld != null)
				{
					SceneWorld.CloseKeyframeEditors(this);
				}
				// close and destroy any dock panels 
				DotNetBarManager dm = null; 
				// The dock manager is chosen by concrete type, and any control that is not a
				// SceneEdit2DForm is cast to SceneEdit3DForm.
				if (this is SceneEdit2DForm)
				{
					dm = (this as SceneEdit2DForm).dotNetBarManager1;
				}
				else
				{
					dm = (this as SceneEdit3DForm).dotNetBarManager1;
				}
				// Floating bars are gathered first and removed in a second loop, because removing
				// bars from dm.Bars while enumerating it would break the enumerator.
				List<Bar> destroynow = new List<Bar>();
				foreach (Bar bar in dm.Bars)
				{
					if (bar.BarState == eBarState.Floating)
					{
						destroynow.Add(bar);
					}
				}
				foreach (Bar bar in destroynow)
				{
					dm.RemoveBar(bar);
				}

				// tell scene edit base to cleanup
				FinalClose();

				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the first object element in document order anywhere under the pack root whose id
		/// attribute equals id. It returns null when there is no match.
		/// </summary>
		public XmlNode FindObjectNode(string id)
		{
			XPathNavigator nav = MemPack.Root.CreateNavigator();
			XPathNodeIterator it = nav.Select("descendant::object[attribute::id=\""+id+"\"]");
			if (it.MoveNext())
			{
				return ((IHasXmlNode)it.Current).GetNode();
			}
			return null;
		}

		public void UpdateTitle()
		{
			// For example, EditFile "scenes/room.dxscene" with a pack CRC different from EI.pckcrc
			// gives the title "room.dxscene*". With no pack, the star is never added.
			string editingFile = (MemPack != null && MemPack.CRC != EI.pckcrc) ? EditFile + "*" : EditFile;
			string finalName   = Path.GetFileName(editingFile);

			// The root form is told only when the text really changes, so repeated calls do not
			// refresh the editor list again.
			if (Text != finalName)
			{
				Text = finalName;
				DXStudioRootForm.Instance.ChangedEditors();
			}
		}

		/// <summary>
		/// Does nothing when nothing is selected. Otherwise it opens sequence editing for the first
		/// selected object and redraws with final set to true.
		/// </summary>
		public void DoEditKeyframes()
		{
			if (SceneWorld.SelectionInfo(0) != null)
			{
				SceneWorld.EditSequences(this, SceneWorld.SelectionInfo(0).id, true);
				UpdateWorld(true);
			}
		}

		/// <summary>
		/// Works only with exactly one selected object. The first EditKeyframeNode call (false) is
		/// a check, and when it returns null no dialog is shown.
		/// </summary>
		public void PropertyAdd()
		{
			if (Som.Selection.Count != 1)
			{
				return;
			}
			// first ensure the selected object has a keyframe 
			ObjectInfo info = SceneWorld.SelectionInfo(0);
			XmlNode objectnode = XmlRW.FastGetNode(MemPack.Root, "descendant::object[attribute::id=\""+info.id+"\"]");
			XmlNode keyinit = SceneWorld.EditKeyframeNode(objectnode,false);
			if (keyinit == null)
			{
				return;
			}
			// ask the user to supply a property name 
			PropertyEditForm pf = new PropertyEditForm();
			pf.Link(Director);
			if (pf.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			// user has gone ahead 
			objectnode = XmlRW.FastGetNode(MemPack.Root, "descendant::object[attribute::id=\""+info.id+"\"]");
			keyinit = SceneWorld.EditKeyframeNode(objectnode,true,pf.propertyid);
			// add the new property 
			WriteProperty(keyinit, pf.attname, pf.propertyid, pf.propertyvalue);

			ChangedDoc("Add Object Property");
			
		}

		/// <summary>
		/// The dialog opens filled with the current id and value.
		/// </summary>
		public void PropertyEditSelected(string propertyid, string propertyvalue)
		{
			if (Som.Selection.Count != 1)
			{
				return;
			}
			// work out where to store the new property (transforms go in init) 
			ObjectInfo info = SceneWorld.SelectionInfo(0);
			XmlNode objectnode = XmlRW.FastGetNode(MemPack.Root, "descendant::object[attribute::id=\""+info.id+"\"]");
			XmlNode keyinit = SceneWorld.EditKeyframeNode(objectnode,false);
			if (keyinit == null)
			{
				return;
			}
			PropertyEditForm pf = new PropertyEditForm();
			pf.Link(Director);
			pf.propertyid = propertyid;
			pf.propertyvalue = propertyvalue;
			if (pf.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			// user has gone ahead 
			objectnode = XmlRW.FastGetNode(MemPack.Root, "descendant::object[attribute::id=\""+info.id+"\"]");
			keyinit = SceneWorld.EditKeyframeNode(objectnode,true,pf.propertyid);

			// The child named by the original propertyid is removed from the node chosen for
			// pf.propertyid before the write, so editing a property replaces it instead of adding
			// a second copy.
			XmlNode deletenode = keyinit.SelectSingleNode("child::" + propertyid);
			if (deletenode != null)
			{
				keyinit.RemoveChild(deletenode); 
			}
			// add the new property 
			WriteProperty(keyinit, pf.attname, pf.propertyid, pf.propertyvalue);

			ChangedDoc("Edit Object Property");
		}

		/// <summary>
		/// ChangedDoc runs only if a matching child was actually removed, so removing an absent
		/// property records no undo step.
		/// </summary>
		public void PropertyRemove(string propertyid)
		{
			if (Som.Selection.Count != 1)
			{
				return;
			}
			// work out where to store the new property (transforms go in init) 
			ObjectInfo info = SceneWorld.SelectionInfo(0);
			XmlNode objectnode = XmlRW.FastGetNode(MemPack.Root, "descendant::object[attribute::id=\""+info.id+"\"]");
			XmlNode keyinit = SceneWorld.EditKeyframeNode(objectnode, false);
			if (keyinit == null)
			{
				return;
			}
			// The second call (true, with the id) picks the node that holds this property, which
			// may differ from the first probe's node.
			keyinit = SceneWorld.EditKeyframeNode(objectnode, true, propertyid);
			if (keyinit == null)
			{
				return;
			}
			// remove the property 
			XmlNode thenode = keyinit.SelectSingleNode("child::"+propertyid);
			if (thenode != null)
			{
				keyinit.RemoveChild(thenode);
				ChangedDoc("Remove Object Property");
			}
		}

		public void EditMediaPlaylist()
		{
			// The dialog's result is not used; the form receives this editor in its constructor.
			SceneMediaPlaylistForm frm = new SceneMediaPlaylistForm(this);
			if (frm.ShowDialog(this) != DialogResult.OK)
			{
			}
		}

		public void GroupMake()
		{
			// Each world operation here and below reports whether it changed anything, and only
			// then is an undo step recorded under its label.
			if (SceneWorld.GroupMake())
			{
				ChangedDoc("Make Group");
			}                            
		}

		public void GroupBreak()
		{
			if (SceneWorld.GroupBreak())
			{
				ChangedDoc("Break");
			}                            
		}

		public void FolderMake()
		{
			if (SceneWorld.FolderMake())
			{
				ChangedDoc("Make Folder");
			}                            
		}
		
		public void GroupMove(string targetid)
		{
			if (SceneWorld.GroupMove(targetid))
			{
				ChangedDoc("Change Group");
			}
		}

		/// <summary>
		/// The selection is removed only after the clipboard write succeeds, so a failed copy
		/// leaves the scene untouched. Passing true to SetDataObject keeps the text on the
		/// clipboard after the application exits.
		/// </summary>
		public void DoCut()
		{
			string cj = SceneWorld.Copy();

			try
			{
				Clipboard.SetDataObject(cj, true);
			}
			catch
			{
				Utils.ShowMessageBox("Unable to copy to the Windows clipboard - operation failed.", "Clipboard Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			SceneWorld.RemoveSelected();
		}

		public void DoCopy()
		{
			string cj = SceneWorld.Copy();
			try
			{
				Clipboard.SetDataObject(cj, true);
			}
			catch
			{
				Utils.ShowMessageBox("Unable to copy to the Windows clipboard - operation failed.", "Clipboard Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Only Unicode text on the clipboard is accepted; anything else returns quietly. pos is
		/// handed to the world unchanged, and ChangedDoc runs only when the world reports a
		/// successful paste.
		/// </summary>
		public void DoPaste(int pos)
		{
			string cj = String.Empty;
			IDataObject idataObject = Clipboard.GetDataObject();
			if (idataObject != null && idataObject.GetDataPresent(DataFormats.UnicodeText))
			{
				cj = (string)idataObject.GetData(DataFormats.UnicodeText);
			}
			else
			{
				return;
			}

			if (SceneWorld.Paste(pos, cj))
				ChangedDoc("Paste");
		}

		#region Script Editing

		/// <summary>
		/// Does nothing when the root form has no source editor.
		/// </summary>
		public void ViewSource()
		{
			if (DXStudioRootForm.Instance.sourceedit != null)
			{
				DXStudioRootForm.Instance.sourceedit.LinkSceneXML(SceneWorld);
			}
		}

		public void EditSceneScript()
		{
			SceneWorld.EditSceneScript();
		}

		/// <summary>
		/// If the object is in keyframe editing with a non-empty sequence name, the script editor
		/// opens that keyframe's script at the current edit time. Otherwise it opens the object's
		/// own script.
		/// </summary>
		public void EditScript(string objectid)
		{
			if (SceneWorld != null && DXStudioRootForm.Instance.sourceedit != null)
			{
				if (SceneWorld.IsEditingKeyframe(objectid) && SceneWorld.GetEditKeyframeSequence(objectid).Length > 0)
				{
					DXStudioRootForm.Instance.sourceedit.LinkSeqKeyframe(SceneWorld,objectid,SceneWorld.GetEditKeyframeSequence(objectid),SceneWorld.GetEditKeyframeTime(objectid)); 
					return; 
				}
				DXStudioRootForm.Instance.sourceedit.LinkObject(SceneWorld,objectid);
			}
		}

		/// <summary>
		/// Works like EditScript, but for an object definition: a definition being edited with
		/// animations opens the animation keyframe script, and otherwise the definition's script.
		/// </summary>
		public void EditScriptDef(string defid)
		{
			if (SceneWorld != null && DXStudioRootForm.Instance.sourceedit != null)
			{
				if (SceneWorld.IsEditingAnimations(defid) && SceneWorld.GetEditAnimations(defid) != null)
				{
					DXStudioRootForm.Instance.sourceedit.LinkAnimKeyframe(SceneWorld,defid,SceneWorld.GetEditAnimationId(defid),SceneWorld.GetEditAnimationTime(defid));
					return; 
				}
				DXStudioRootForm.Instance.sourceedit.LinkObjectDef(SceneWorld,defid);
			}
		}

		/// <summary>
		/// Unlike EditScript, this always links the object script, whatever keyframe state the
		/// object is in.
		/// </summary>
		public void EditObjectScript(string objectid)
		{
			if (DXStudioRootForm.Instance.sourceedit != null)
			{
				DXStudioRootForm.Instance.sourceedit.LinkObject(SceneWorld,objectid);
			}
		}

		public void EditKeyframeScript(string objectid, string seq, float time)
		{
			if (DXStudioRootForm.Instance.sourceedit != null)
			{
				DXStudioRootForm.Instance.sourceedit.LinkSeqKeyframe(SceneWorld,objectid,seq,time); 
			}
		}

		#endregion 

		/// <summary>
		/// Menu items are addressed by the item names that AddEditMenu gives them, for example
		/// "Undo" or "Paste".
		/// </summary>
		public void MenuSetText(string item, string text)
		{
			DXStudioRootForm.Instance.MenuSetText(item, text);
		}

		public void MenuSetEnabled(string item, bool state)
		{
			DXStudioRootForm.Instance.MenuSetEnabled(item, state);
		}

		public void MenuClick(string item)
		{
			DXStudioRootForm.Instance.MenuClick(item);
		}

		public void ChangedSel()
		{
			ChangedSel(true);
		}

		/// <summary>
		/// Does nothing while there is no pack. sendchange is passed on to ChangedAll.
		/// </summary>
		public void ChangedSel(bool sendchange)
		{
			if (MemPack != null)
			{
				ChangedAll(sendchange);
				DXStudioRootForm.Instance.RefreshScriptBrowser();
			}
		}

		public void DuplicateSel()
		{
			if (SceneWorld.Duplicate())
			{
				ChangedDoc("Duplicate");
			}
		}

		public void DoFreezeSelected()
		{
			if (SceneWorld != null && SceneWorld.FreezeSelected())
			{
				ChangedDoc("Freeze Selected");
			}

		}

		public void DoFreezeUnselected()
		{
			if (SceneWorld != null && SceneWorld.FreezeUnselected())
			{
				ChangedDoc("Freeze Unselected");
			}
		}

		public void DoUnfreezeAll()
		{
			if (SceneWorld != null && SceneWorld.UnfreezeAll())
			{
				ChangedDoc("Unfreeze All");
			}
		}

		/// <summary>
		/// Shows a balloon anchored to the subclass's lock button that closes itself after 4
		/// seconds. The base FlashLockButton is null, so subclasses must override it for this to
		/// work.
		/// </summary>
		public void FlashLock()
		{
			Balloon balloon = new Balloon();
			balloon.Style = eBallonStyle.Balloon;
			balloon.CaptionText = "Selection Locked";
			balloon.Text = "You currently have the selection locked.  Click the padlock to unlock it.";
			balloon.AlertAnimation = eAlertAnimation.None;
			balloon.AutoResize();
			balloon.AutoClose = true;
			balloon.AutoCloseTimeOut = 4;
			balloon.Owner = DXStudioRootForm.Instance;
			balloon.Show(FlashLockButton, false);
		}

		/// <summary>
		/// Whether the viewport player's console is hidden, from the NoHideConsole setting.
		/// </summary>
		protected static bool HideConsoleSetting()
		{
			// The console stays hidden unless NoHideConsole exists and is positive. For example, a
			// value of 1 shows the console, and 0 or a missing value hides it. CreateSubKey
			// creates the key if it is missing.
			bool hideconsole = true;
			using (RegistryKey rk = Registry.CurrentUser.CreateSubKey("Software\\Zenrerix\\DX Studio\\Editor"))
			{
				if (rk != null)
				{
					if (rk.GetValue("NoHideConsole") != null)
					{
						hideconsole = (((int)rk.GetValue("NoHideConsole")) > 0) ? false : true;
					}
				}
			}
			return hideconsole;
		}

		/// <summary>
		/// Hands the viewport player the library and scene resources that changed since the last
		/// pass, the header with scripts and sequences renamed, and the selection.
		/// </summary>
		protected void SendDocumentToPlayer(AxDXStudioPlayerDLLLib.AxDXStudioPlayer axDXStudioPlayer1, DXStudioPlayerDLLLib.Scene s, PlayerStatus ps, bool livewindowupdated)
		{
			byte[] headerData = null;
			// Library packs are found by a file name ending ".dxlibrary" in any letter case. Their
			// entries are sent unexpanded and keyed by full source path, while scene entries below
			// are sent expanded and keyed by entry name.
			foreach (MemoryPack mpl in DXStudioRootForm.Instance.AllPacks)
			{
				if (mpl.FullSrc.ToLower().EndsWith(".dxlibrary"))
				{
					foreach (MemoryPackEntry mpe in mpl.Contents)
					{
						// ShouldUpdate checks the path, length and CRC against what the player
						// already has, so unchanged entries are not sent again.
						if (ps.ShouldUpdate(mpe.FullSrc, mpe.DataLength, mpe.CRC))
						{
							byte[] data = mpe.DataUnexpanded;
							if (data != null)
							{
								s.SetResourceData(mpe.FullSrc, data, (uint)data.Length);
							}
						}
					}
				}
			}
			// The sub-packs are committed before pck.Contents is read, so the scene entries sent
			// below come after that commit.
			pck.CommitSubPacks(pck);
			foreach (MemoryPackEntry mpe in pck.Contents)
			{
				if (mpe.Name == "header.xml")
				{
					// The header goes out when the pack flags it, or on the first pass after the
					// player became ready, because livewindowupdated stays false until SetLiveWindowData
					// completes once.
					if (pck.SendHeader || !livewindowupdated)
					{
						// The header goes out as text rewritten by plain string replacement. Only
						// these exact spellings of script and sequence tags and of the two engine
						// properties are changed.
						string headerString = pck.Header;
						headerString = headerString.Replace("<script>", "<dummyscript>");
						headerString = headerString.Replace("<script ", "<dummyscript ");
						headerString = headerString.Replace("</script>", "</dummyscript>");
						headerString = headerString.Replace("<sequence ", "<dummysequence ");
						headerString = headerString.Replace("</sequence>", "</dummysequence>");
						headerString = headerString.Replace("<prop id=\"engine\" type=\"string\" value=\"physx\" />", "<prop id=\"engine\" type=\"string\" value=\"none\" />"); // Physics engines are disabled in the viewport.
						headerString = headerString.Replace("<prop id=\"engine\" type=\"string\" value=\"bullet\" />", "<prop id=\"engine\" type=\"string\" value=\"none\" />");

						using (MemoryStream ms = new MemoryStream())
						{
							byte[] headerRawData = System.Text.Encoding.UTF8.GetBytes(headerString);
							// The UTF-8 preamble is written ahead of the header bytes, so the
							// player receives the header with a byte order mark.
							ms.Write(System.Text.Encoding.UTF8.GetPreamble(), 0, System.Text.Encoding.UTF8.GetPreamble().Length);
							ms.Write(headerRawData, 0, headerRawData.Length);
							try
							{
								headerData = ms.ToArray();
							}
							catch
							{
							}
							ms.Close();
						}
						// Clearing the flag means later passes skip the header until the pack sets
						// SendHeader again.
						pck.SendHeader = false;
					}
				}
				else
				{
					if (ps.ShouldUpdate(mpe.FullSrc, mpe.DataLength, mpe.CRC))
					{
						byte[] data = mpe.Data;
						if (data != null)
						{
							s.SetResourceData(mpe.Name, data, (uint)data.Length);
						}
					}
				}
			}

			// The header is sent after every other resource of this pass.
			if (headerData != null)
			{
				ICSharpCode.SharpZipLib.Checksum.Crc32 crc32 = new ICSharpCode.SharpZipLib.Checksum.Crc32();
				crc32.Update(headerData);
				uint new_crc32 = (uint)crc32.Value;

				s.SetResourceData("header.xml", headerData, (uint)headerData.Length);
			}

			// send selection information

			string selectiondata = String.Empty;
			// The selected ids are joined with commas, for example "box1,lamp" becomes
			// system.script.selectionSet('box1,lamp'). An empty selection sends ''.
			foreach (SelectedObjectInfo soi in Som.Selection)
			{
				if (selectiondata.Length == 0)
				{
					selectiondata = soi.id;
				}
				else
				{
					selectiondata = selectiondata + "," + soi.id;
				}
			}

			axDXStudioPlayer1.Send("system.script.selectionSet('" + selectiondata + "')");
		}

		/// <summary>
		/// Creates the embedded player in panelViewWorld and loads the viewport document (a path
		/// under the install path); if that fails the editor is closed.
		/// </summary>
		protected void CreateLivePlayer(ref AxDXStudioPlayerDLLLib.AxDXStudioPlayer axDXStudioPlayer1, Panel panelViewWorld, string viewport, AxDXStudioPlayerDLLLib._IDXStudioPlayerEvents_LoadEventHandler axDXStudioPlayer1_Load, AxDXStudioPlayerDLLLib._IDXStudioPlayerEvents_ReceiveEventHandler axDXStudioPlayer1_Receive)
		{
			// axDXStudioPlayer1 is passed by ref, so the caller's field ends up holding the new
			// control, or null when setup fails.
			try
			{
				// Setup up the Player
				axDXStudioPlayer1 = new AxDXStudioPlayerDLLLib.AxDXStudioPlayer();
				axDXStudioPlayer1.Dock = System.Windows.Forms.DockStyle.Fill;
				panelViewWorld.Controls.Add(axDXStudioPlayer1);

				((System.ComponentModel.ISupportInitialize)(axDXStudioPlayer1)).BeginInit();
				axDXStudioPlayer1.Enabled = true;
				axDXStudioPlayer1.Location = new System.Drawing.Point(0, 0);
				axDXStudioPlayer1.Name = "axDXStudioPlayer1";
				axDXStudioPlayer1.Size = new System.Drawing.Size(580, 683);
				axDXStudioPlayer1.TabIndex = 2;

				axDXStudioPlayer1.Load += new AxDXStudioPlayerDLLLib._IDXStudioPlayerEvents_LoadEventHandler(axDXStudioPlayer1_Load);
				axDXStudioPlayer1.Receive += new AxDXStudioPlayerDLLLib._IDXStudioPlayerEvents_ReceiveEventHandler(axDXStudioPlayer1_Receive);


				// The viewport always runs with a frame, a visible cursor and console, a 30 fps
				// cap and user resizing. It also embeds the root form's current file name.
				axDXStudioPlayer1.DisplaySettings = "<display frame='yes' hidecursor='no' hideconsole='no' hidecontext='yes' maxfps='30' unthrottled='no' priority='normal' syncrefresh='yes' changeresolution='no' userresize='yes' workarea='no' windowmask='no' src='' multisampling='no' only2d='no' embeddeddocument=\"" + DXStudioRootForm.Instance.currentfilename + "\"/>";

				// Hide the Help and Splash for the Player
				axDXStudioPlayer1.CustomStreamBackgroundCol = "#606060";
				axDXStudioPlayer1.HideInactiveInfo = true;

				((System.ComponentModel.ISupportInitialize)(axDXStudioPlayer1)).EndInit();

				// The viewport document is resolved against the install path; for example viewport
				// "viewport.dxstudio" is loaded from that folder.
				axDXStudioPlayer1.src = Path.Combine(DXStudioRootForm.Instance.installpath, viewport);

				// DoVerb(0) activates the control once it is configured and parented.
				axDXStudioPlayer1.DoVerb(0);
			}
			catch
			{
				// Something failed trying to load the player
				if (axDXStudioPlayer1 != null)
				{
					// On failure the partly built control is taken out of the panel and the
					// caller's reference is cleared before the editor itself is removed.
					if (panelViewWorld.Controls.Contains(axDXStudioPlayer1))
					{
						panelViewWorld.Controls.Remove(axDXStudioPlayer1);
					}
					axDXStudioPlayer1 = null;
				}
				Utils.ShowMessageBox("The DX Studio Player is not correctly installed for this editor.  Please reinstall the editor, or reinstall a version of the player to match.");

				bool cancel = false;

				// The cancel result from RemoveEditor is not used.
				DXStudioRootForm.Instance.RemoveEditor(this.EI, out cancel);
			}
		}

		/// <summary>
		/// The Edit menu items both scene editors add to the root menu bar.
		/// </summary>
		protected static void AddEditMenu(Bar bMain)
		{
			// The menu bar must already hold an "Edit" item. The item names given here ("Undo",
			// "Redo", "Cut", "Copy", "Paste", "Duplicate", "Remove", "EditScript") are the keys
			// UpdateMenus uses to set text and enabled state, so renaming one here breaks that.
			ButtonItem biTop = (ButtonItem)bMain.GetItem("Edit");
			ButtonItem biItem = new ButtonItem("Undo", "&Undo");
			biItem.Image = DXStudio.Properties.Resources.Undo;
			biItem.Shortcuts.Add(eShortcut.CtrlZ);
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("Redo", "&Redo");
			biItem.Image = DXStudio.Properties.Resources.Redo;
			biItem.Shortcuts.Add(eShortcut.CtrlY);
			biTop.SubItems.Add(biItem);

			biItem = new ButtonItem("Cut", "Cu&t");
			biItem.BeginGroup = true;
			biItem.Image = DXStudio.Properties.Resources.scissors_24;
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("Copy", "&Copy");
			biItem.Image = DXStudio.Properties.Resources.copy_24;
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("Paste", "&Paste");
			biItem.Image = DXStudio.Properties.Resources.paste_24;
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("Duplicate", "&Duplicate");
			biItem.BeginGroup = true;
			biItem.Shortcuts.Add(eShortcut.CtrlD);
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("Remove", "&Remove");
			biItem.Image = DXStudio.Properties.Resources.close2_24;
			biTop.SubItems.Add(biItem);

			biItem = new ButtonItem("EditScript", "&Edit Scene Script...");
			biItem.BeginGroup = true;
			biItem.Image = DXStudio.Properties.Resources.script_24;
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("Properties", "&Scene Properties...");
			biItem.Image = DXStudio.Properties.Resources.gear_24;
			biTop.SubItems.Add(biItem);
		}

		/// <summary>
		/// Keeps the tool window layout of the "2D" or "3D" editor for its next start.
		/// </summary>
		protected void SaveWindowLayout(DotNetBarManager dotNetBarManager1, string editor)
		{
			// Nothing is saved while the control is being disposed. Registry failures are
			// swallowed, so losing a layout never interrupts closing.
			if (this.Disposing) return;
			try
			{
				using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"Software\Zenrerix\DX Studio\Editor\" + editor + @"\WindowLayout"))
				{
					if (rk != null)
					{
						// The layout is stored per editor as the value _LastLayout under that
						// editor's WindowLayout key.
						rk.SetValue(@"_LastLayout", dotNetBarManager1.LayoutDefinition);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Applies a layout the layout manager saved for the "2D" or "3D" editor.
		/// </summary>
		protected void SetLayout(DotNetBarManager dotNetBarManager1, string defaultlayout, string editor, string layoutkey)
		{
			// A layout key starting with "[" selects the built-in default layout instead of a
			// saved one.
			if (layoutkey.StartsWith("["))
			{
				Utils.ApplyLayout(dotNetBarManager1, defaultlayout, defaultlayout);
				return;
			}
			using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\Zenrerix\DX Studio\Editor\" + editor + @"\WindowLayouts\" + layoutkey))
			{
				// A missing key or an empty Layout value leaves the current layout unchanged.
				// Otherwise the saved layout is applied with defaultlayout as the fallback.
				if (rk != null)
				{
					string output = (string)rk.GetValue("Layout");
					if (output != null && output.Length > 0)
					{
						Utils.ApplyLayout(dotNetBarManager1, output, defaultlayout);
					}
				}
			}
		}

		#endregion
		#region Virtual Methods
		internal virtual void UpdateWorld(bool final)
		{

		}

		internal virtual void UpdateMenus()
		{
			// Only the active editor updates the shared menus, so a background editor cannot
			// overwrite them.
			if (!DXStudioRootForm.Instance.EditorActive(this)) return;

			if (MemPack != null)
			{
				if (MemPack.UndoAvailable)
				{
					// For example, with "Rename" as the next undo the item reads "Undo Rename";
					// with nothing to undo it reads "Undo" and is disabled.
					MenuSetText("Undo", "Undo " + MemPack.UndoText);
					MenuSetEnabled("Undo", true);
				}
				else
				{
					MenuSetText("Undo", "Undo");
					MenuSetEnabled("Undo", false);
				}

				if (MemPack.RedoAvailable)
				{
					MenuSetText("Redo", "Redo " + MemPack.RedoText);
					MenuSetEnabled("Redo", true);
				}
				else
				{
					MenuSetText("Redo", "Redo");
					MenuSetEnabled("Redo", false);
				}
			}

			MenuSetEnabled("EditXMLSource", true);
			MenuSetEnabled("EditScript", true);

			if (SceneWorld != null)
			{
				if (hideFloating)
				{
					SceneWorld.ShowKeyframes(this, false);
				}
				else
				{
					SceneWorld.ShowKeyframes(this, true);
				}
			}

			IDataObject idataObject = Clipboard.GetDataObject();

			// Paste is enabled whenever the clipboard holds Unicode text, matching what DoPaste
			// accepts.
			if (idataObject != null && idataObject.GetDataPresent(DataFormats.UnicodeText))
			{
				MenuSetEnabled("Paste", true);
			}
			else
			{
				MenuSetEnabled("Paste", false);
			}

			// Cut, Copy, Duplicate and Remove are enabled only when at least one object is
			// selected.
			if (this.Som != null && this.Som.Selection.Count > 0)
			{
				MenuSetEnabled("Cut", true);
				MenuSetEnabled("Copy", true);
				MenuSetEnabled("Duplicate", true);
				MenuSetEnabled("Remove", true);
			}
			else
			{

				MenuSetEnabled("Cut", false);
				MenuSetEnabled("Copy", false);
				MenuSetEnabled("Duplicate", false);
				MenuSetEnabled("Remove", false);

			}
		}

		internal virtual void RenameSel()
		{
			RenameSel(string.Empty);
		}

		/// <summary>
		/// An empty tryString opens the rename dialog; a non-empty one is used as the new name
		/// without asking.
		/// </summary>
		internal virtual void RenameSel(string tryString)
		{
			// single selection only 
			ObjectInfo info = SceneWorld.SelectionInfo(0);
			if (info == null)
			{
				return;
			}
			// can't rename a temporary object 
			if (info.id.StartsWith("["))
			{
				Utils.ShowMessageBox("You must click the 'Create' button before naming this object.","Cannot Rename",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				return;
			}
			// query for new id 
			string newname = "";
			RenameForm rf;
			if (string.IsNullOrEmpty(tryString))
			{
				rf = new RenameForm("Selection",info.id);
				if (rf.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				newname = rf.EntityName;
			}
			else
			{
				newname = tryString;
			}
			// check different 
			if (newname == info.id)
			{
				return;
			}
			// make a unique new name 
			string uniquename = newname;
			// A change of case only, such as "Box1" to "box1", skips MakeNameUnique and is applied
			// as typed.
			if (info.id.ToLower() == newname.ToLower())
			{
				// the name has only changed in case, so use it unchanged (primarily to allow case changes because clean id removes 
				// spaces and such but doesn't flip capitalisation 
				WorldRename(info.id,uniquename);
			}
			else
			{
				// MakeNameUnique may change the name when it is taken or has characters it
				// rejects. The user must accept the suggestion, and declining leaves everything
				// unchanged.
				Utils.MakeNameUnique(MemPack,NameType.Object, ref uniquename);
				if (uniquename != newname)
				{
					if (Utils.ShowMessageBox("The name '" + newname + "' is already in use or contains invalid characters.  Do you want to set it to '" + uniquename + "' instead?","Name Duplicate Found",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
					{
						WorldRename(info.id,uniquename);
					}
					else
					{
						return;
					}
				}
				else
				{
					WorldRename(info.id,uniquename);
				}
			}
			// A camera rename also rewrites cameraid references in the director's header. The
			// director records its own change there, separately from the scene's "Rename" step.
			if (info.type.ToLower() == "camera")
			{
				// check the header for a camera reference 
				string header = Director.pck.Header;
				header = header.Replace("cameraid=\"" + info.id + "\"","cameraid=\"" + uniquename + "\"");
				Director.pck.Header = header;
				Director.ChangedDoc("Camera Name Update");
			}
			ChangedDoc("Rename");
		}

		/// <summary>
		/// Asks for a new type for the selected object and writes it to every object element
		/// carrying the selected id. Temporary "[" objects are refused first.
		/// </summary>
		internal virtual void ChangeTypeSel()
		{
			// single selection only 
			ObjectInfo info = SceneWorld.SelectionInfo(0);
			if (info == null)
			{
				return;
			}
			// can't change a temporary object 
			if (info.id.StartsWith("["))
			{
				Utils.ShowMessageBox("You must click the 'Create' button before changing this object.","Cannot Change Type",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				return;
			}
			// query for new type 
			RenameForm rf = new RenameForm("Selection",info.type);
			rf.Title = "Change Type";
			rf.Caption = "Type";
			if (rf.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			string newname = rf.EntityName;
			// check different 
			if (newname == info.type)
			{
				return;
			}
			// find all objects with the given id, and modify the type 
			XPathNavigator nav = MemPack.Root.CreateNavigator();
			XPathNodeIterator it = nav.Select("descendant::object[attribute::id=\""+info.id+"\"]");
			while (it.MoveNext())
			{
				XmlNode node = ((IHasXmlNode)it.Current).GetNode();
				XmlNode namenode = node.Attributes.GetNamedItem("type");
				namenode.Value = newname;
				node.Attributes.SetNamedItem(namenode);
			}
			ChangedDoc("Change Type");
		}

		/// <summary>
		/// Unlike the dialog version, this takes the type from the caller. It asks for confirmation
		/// but does not refuse temporary "[" objects.
		/// </summary>
		public void ChangeTypeSel(string newtype)
		{
			ObjectInfo info = SceneWorld.SelectionInfo(0);
			if (info == null)
			{
				return;
			}
			string newname = newtype;
			// check different 
			if (newname == info.type)
			{
				return;
			}
			if (Utils.ShowMessageBox("Are you sure want to change the type of the selected object(s) to '" + newtype + "'?","Confirm Type Change",MessageBoxButtons.YesNo,MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			XPathNavigator nav = MemPack.Root.CreateNavigator();
			XPathNodeIterator it = nav.Select("descendant::object[attribute::id=\""+info.id+"\"]");
			while (it.MoveNext())
			{
				XmlNode node = ((IHasXmlNode)it.Current).GetNode();
				XmlNode namenode = node.Attributes.GetNamedItem("type");
				namenode.Value = newname;
				node.Attributes.SetNamedItem(namenode);
			}
			ChangedDoc("Change Type");

		}

		public void ChangedAll()
		{
			// This overload always asks for changes to be sent.
			ChangedAll(true);
		}

		/// <summary>
		/// The base does nothing; subclasses refresh their views here.
		/// </summary>
		internal virtual void ChangedAll(bool sendchanged)
		{
		}

		internal virtual void EditSceneProperties()
		{
			// The root form shows the properties of this scene editor.
			DXStudioRootForm.Instance.ShowProperties((SceneEditBaseForm)this);
		}
		internal virtual void EditGridProperties()
		{
		}

		internal virtual void LayoutActiveViews(bool forceNew)
		{
		}

		internal virtual void SuspendWorldPanels()
		{
		}

		internal virtual void ResumeWorldPanels()
		{
		}

		/// <summary>
		/// These hooks are empty in the base. Undo and Redo call their hooks after the object
		/// definitions are rebuilt, and TryClose calls FinalClose after removing floating bars.
		/// </summary>
		protected virtual void ChangedDocSpecial(string action)
		{
		}
		protected virtual void UndoSpecial()
		{
		}
		protected virtual void RedoSpecial()
		{
		}

		protected virtual void FinalClose()
		{
		}

		/// <summary>
		/// Anchor for the FlashLock balloon; subclasses return their padlock button.
		/// </summary>
		protected virtual DevComponents.DotNetBar.ButtonItem FlashLockButton
		{
			get
			{
				return null;
			}
		}

		#endregion 
		#region Implementation

		private void WriteProperty(XmlNode ninit, string attname, string propertyid, string propertyvalue)
		{
			// An empty property id or attribute name writes nothing.
			if (propertyid.Length == 0 || attname.Length == 0)
			{
				return;
			}
			// Colour text is "r,g,b" or "r,g,b,a", and the alpha comes last in the text but first
			// in FromArgb. For example "255,128,0,200" gives alpha 200, red 255, green 128 and
			// blue 0. Any other count writes white. Values outside 0 to 255 make Color.FromArgb
			// throw.
			if (attname == "colour")
			{
				System.Drawing.Color col = System.Drawing.Color.White;
				string[] values = propertyvalue.Split(new char[] {','});
				if (values.Length == 3)
				{
					col = Color.FromArgb((int)XmlRW.ParseFloat(values[0]),(int)XmlRW.ParseFloat(values[1]),(int)XmlRW.ParseFloat(values[2]));
				}
				else if (values.Length == 4)
				{
					col = Color.FromArgb((int)XmlRW.ParseFloat(values[3]),(int)XmlRW.ParseFloat(values[0]),(int)XmlRW.ParseFloat(values[1]),(int)XmlRW.ParseFloat(values[2]));
				}
				XmlRW.SetColourProperty(ninit,attname,col);
			}
			else if (propertyid == "position" || propertyid == "scale")
			{
				string[] values = propertyvalue.Split(new char[] {','});
				if (values.Length == 3)
				{
					XmlRW.SetVectorProperty(ninit, propertyid, new Vector3(XmlRW.ParseFloat(values[0]), XmlRW.ParseFloat(values[1]), XmlRW.ParseFloat(values[2])));
				}
				else if (values.Length == 2)
				{
					XmlRW.SetVector2Property(ninit, propertyid, XmlRW.ParseFloat(values[0]), XmlRW.ParseFloat(values[1]));
				}
			}
			else if (propertyid == "rotationquaternion")
			{
				string[] values = propertyvalue.Split(new char[] {','});
				if (values.Length == 4)
				{
					XmlRW.SetQuaternionProperty(ninit, propertyid, new Quaternion(XmlRW.ParseFloat(values[0]), XmlRW.ParseFloat(values[1]), XmlRW.ParseFloat(values[2]), XmlRW.ParseFloat(values[3])));
				}
			}
			else if (propertyid == "lookat")
			{
				// The look-at text is passed through unparsed.
				XmlRW.SetLookAtProperty(ninit, propertyid, propertyvalue, false);
			}
			else
			{
				// simple properties of the form <property attname="value" /> 
				XmlNode xprop = MemPack.Root.OwnerDocument.CreateElement(propertyid);
				XmlNode nameatt  = MemPack.Root.OwnerDocument.CreateAttribute(attname);
				nameatt.Value = propertyvalue;
				xprop.Attributes.SetNamedItem(nameatt);
				ninit.AppendChild(xprop);
			}
		}

		/// <summary>
		/// Changes the id of every matching object element and every waypoint link that targets the
		/// old id. The selection manager is updated next, and the script editor is told last, with
		/// keys of the form source plus "?object=" plus the id.
		/// </summary>
		private void WorldRename(string oldId, string newId)
		{
			XPathNavigator nav = MemPack.Root.CreateNavigator();
			XPathNodeIterator it = nav.Select("descendant::object[attribute::id=\""+oldId+"\"]");
			while (it.MoveNext())
			{
				XmlNode node = ((IHasXmlNode)it.Current).GetNode();
				XmlNode namenode = node.Attributes.GetNamedItem("id");
				namenode.Value = newId;
				node.Attributes.SetNamedItem(namenode);
			}
			it = nav.Select("descendant::waypointlink[attribute::targetid=\"" + oldId + "\"]");
			while (it.MoveNext())
			{
				XmlNode node = ((IHasXmlNode)it.Current).GetNode();
				XmlNode namenode = node.Attributes.GetNamedItem("targetid");
				namenode.Value = newId;
				node.Attributes.SetNamedItem(namenode);
			}
			Som.ObjectRenamed(oldId,newId);
			// let the script editor know 
			if (DXStudioRootForm.Instance.sourceedit != null)
			{
				DXStudioRootForm.Instance.sourceedit.NotifyRename(SceneWorld.FullSrc + "?object=" + oldId,SceneWorld.FullSrc + "?object=" + newId);
			}
		}

		/// <summary>
		/// Chooses by exact runtime type: only a SceneEdit2DForm uses its own implementation, and
		/// every other type is cast to SceneEdit3DForm.
		/// </summary>
		public virtual Bitmap CapturePoster()
		{
			if (this.GetType() == typeof(SceneEdit2DForm))
			{
				return (this as SceneEdit2DForm).CapturePoster();
			}
			return (this as SceneEdit3DForm).CapturePoster();
		}
		#endregion 

		#region Windows.Forms Designer

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on an explicit Dispose, not during finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

		/// <summary>
		/// Designer container; it stays null unless designer code creates it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion 
	}
}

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

namespace DXStudio 
{
	public class SceneEditBaseForm : System.Windows.Forms.UserControl
	{
		protected string	editFile;
		protected bool		hideFloating;
		protected bool		active;
		bool				isClosing;
		bool				excludeHidden;
		public string		id = string.Empty;
		public string		src = string.Empty;

		public float lastcommittime;
		public float lastliveupdatetime;
		public float lastdrawtime;

		public string timeinfo;

		#region PCK

		public MemoryPack pck
		{ 
			get 
			{ 
				// The base SceneWorld returns null, so pck, Som and MemPack are null unless a
				// subclass supplies a world.
				if (SceneWorld != null)
				{
					return SceneWorld.pck;
				}
				return null;
			} 
		}

		#endregion 
		#region FileRes

		public virtual DXStudio.Instruments.FileResourcesControl FileRes
		{
			get
			{
				return null;
			}
		}

		#endregion 
		#region DefaultSourceType

		public SourceType DefaultSourceType
		{
			get { return SourceType.JavaScript; }
		}

		#endregion 
		#region SceneWorld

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

		public EditorInfo EI
		{
			get
			{
				EditorInfo ei = DXStudioRootForm.Instance.FindEditor(pck);
				return ei;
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

		public bool ExcludeHidden
		{
			get
			{
				return excludeHidden;
			}
			set
			{
				// Changing the filter rebuilds every view.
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

		public void InitDoc()
		{
			UpdateTitle();
			ChangedAll();
			DXStudioRootForm.Instance.RefreshScriptBrowser();
			// The format conversion and effect inclusion run after the first refresh. Each is
			// recorded as its own change only when it reports that it altered the document.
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
			ChangedDoc(action, true);
		}

		public void ChangedDoc(string action, bool sendheader)
		{
			// definitions marked changed are written into their packs first, as the update timer does
			foreach (ObjectDefBase od in SceneWorld.ObjectDefs)
				if (od.IsChanged) od.Save();
			SceneWorld.ChangedDoc(action, sendheader);
		}

		public void Undo()
		{
			// The text is read before undoing, because after MemPack.Undo() UndoText names the
			// next entry, not the one just undone.
			string undotext = MemPack.UndoText;
			MemPack.Undo();
			// Order matters: the document is restored first, then the selection, then object
			// definitions are rebuilt from the restored XML, and only then are the views
			// refreshed.
			Som.Undo();
			SceneWorld.BuildObjectDefs();
			UndoSpecial();
			ChangedAll();
			DXStudioRootForm.Instance.RefreshScriptBrowser();
			string report = MemPack.UndoAvailable ? "Undone '" + undotext + "' - next undo is '" + MemPack.UndoText + "'" : "Undone '" + undotext + "' - no more undos available.";
			DXStudioRootForm.Instance.SetStatusBarText(report);
		}

		public void Redo()
		{
			// The text is read before redoing, because after MemPack.Redo() RedoText names the
			// following entry.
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

		public void SetHidden(XmlNode objnode, bool hidden, bool changedoc)
		{
			if (objnode != null)
			{
				if (hidden)
				{
					XmlNode node = objnode;
					// SetNamedItem replaces an existing attribute of the same name, so hiding
					// twice leaves a single hidden="yes".
					XmlNode newAtt = node.OwnerDocument.CreateNode(XmlNodeType.Attribute,"hidden", "");
					newAtt.Value = "yes"; 
					node.Attributes.SetNamedItem(newAtt);
				}
				else
				{
					XmlNode node = objnode;
					// No hidden attribute means visible. Removing an attribute that is not there
					// is not an error.
					node.Attributes.RemoveNamedItem("hidden", "");
				}
				// Passing false lets a caller apply several changes and record a single one.
				if (changedoc)
				{
					ChangedDoc("Set Hidden");
				}

			}
		}

		public void SetFrozen(XmlNode objnode, bool frozen, bool changedoc)
		{
			if (objnode != null)
			{
				if (frozen)
				{
					XmlNode node = objnode;
					// Same pattern as SetHidden: frozen="yes" when frozen, and no attribute
					// otherwise.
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


		public bool TryClose()
		{
			if (DXStudioRootForm.Instance.sourceedit.TryCloseScene(this))
			{

				// Set before the keyframe editors and bars are torn down, so IsClosing already
				// reads true while they close.
				isClosing = true;
				if (SceneWorld != null)
				{
					SceneWorld.CloseKeyframeEditors(this);
				}
				// close and destroy any dock panels 
				DotNetBarManager dm = null; 
				// Any form that is not a SceneEdit2DForm is taken to be a SceneEdit3DForm.
				if (this is SceneEdit2DForm)
				{
					dm = (this as SceneEdit2DForm).dotNetBarManager1;
				}
				else
				{
					dm = (this as SceneEdit3DForm).dotNetBarManager1;
				}
				// Floating bars are collected first and removed in a second loop, because removing
				// them while enumerating dm.Bars would change the collection under the foreach.
				// Docked bars are left in place.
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
			// The source editor declined to close the scene, so nothing has been torn down and the
			// form stays open.
			return false;
		}

		public XmlNode FindObjectNode(string id)
		{
			XPathNavigator nav = MemPack.Root.CreateNavigator();
			// Returns only the first object in document order with this id, or null if there is
			// none.
			XPathNodeIterator it = nav.Select("descendant::object[attribute::id=\""+id+"\"]");
			if (it.MoveNext())
			{
				return ((IHasXmlNode)it.Current).GetNode();
			}
			return null;
		}

		public void UpdateTitle()
		{
			// An asterisk marks unsaved changes when the package CRC differs from the one held for
			// this editor. For example "scenes\a.xml" becomes the title "a.xml*".
			string editingFile = (MemPack != null && MemPack.CRC != EI.pckcrc) ? EditFile + "*" : EditFile;
			string finalName   = Path.GetFileName(editingFile);

			// The editor list is refreshed only when the title actually changes.
			if (Text != finalName)
			{
				Text = finalName;
				DXStudioRootForm.Instance.ChangedEditors();
			}
		}

		public void DoEditKeyframes()
		{
			if (SceneWorld.SelectionInfo(0) != null)
			{
				SceneWorld.EditSequences(this, SceneWorld.SelectionInfo(0).id, true);
				UpdateWorld(true);
			}
		}

		public void PropertyAdd()
		{
			if (Som.Selection.Count != 1)
			{
				return;
			}
			// first ensure the selected object has a keyframe 
			ObjectInfo info = SceneWorld.SelectionInfo(0);
			XmlNode objectnode = XmlRW.FastGetNode(MemPack.Root, "descendant::object[attribute::id=\""+info.id+"\"]");
			// With create set to false this only checks that a keyframe node exists, so cancelling
			// the dialog leaves the document untouched.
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
			// Only now is the node fetched with create set to true and the chosen property id, so
			// the keyframe node is created after the user confirms.
			keyinit = SceneWorld.EditKeyframeNode(objectnode,true,pf.propertyid);
			// add the new property 
			WriteProperty(keyinit, pf.attname, pf.propertyid, pf.propertyvalue);

			ChangedDoc("Add Object Property");
			
		}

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

			// The child named by the original propertyid is removed, not pf.propertyid, so
			// changing the id in the dialog replaces the old property instead of keeping both.
			XmlNode deletenode = keyinit.SelectSingleNode("child::" + propertyid);
			if (deletenode != null)
			{
				keyinit.RemoveChild(deletenode); 
			}
			// add the new property 
			WriteProperty(keyinit, pf.attname, pf.propertyid, pf.propertyvalue);

			ChangedDoc("Edit Object Property");
		}

		public void PropertyRemove(string propertyid)
		{
			if (Som.Selection.Count != 1)
			{
				return;
			}
			// work out where to store the new property (transforms go in init) 
			ObjectInfo info = SceneWorld.SelectionInfo(0);
			XmlNode objectnode = XmlRW.FastGetNode(MemPack.Root, "descendant::object[attribute::id=\""+info.id+"\"]");
			XmlNode keyinit = SceneWorld.EditKeyframeNode(objectnode, true, propertyid);
			if (keyinit == null)
			{
				return;
			}
			// remove the property 
			XmlNode thenode = keyinit.SelectSingleNode("child::"+propertyid);
			// ChangedDoc is called only when a child was actually removed, so removing an absent
			// property records no change.
			if (thenode != null)
			{
				keyinit.RemoveChild(thenode);
				ChangedDoc("Remove Object Property");
			}
		}

		public void EditMediaPlaylist()
		{
			SceneMediaPlaylistForm frm = new SceneMediaPlaylistForm(this);
			if (frm.ShowDialog(this) != DialogResult.OK)
			{
			}
		}

		public void GroupMake()
		{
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

		#region Script Editing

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

		public void EditScript(string objectid)
		{
			if (SceneWorld != null && DXStudioRootForm.Instance.sourceedit != null)
			{
				// When the object is in keyframe editing with a non-empty sequence, the keyframe
				// script opens instead of the object script.
				if (SceneWorld.IsEditingKeyframe(objectid) && SceneWorld.GetEditKeyframeSequence(objectid).Length > 0)
				{
					DXStudioRootForm.Instance.sourceedit.LinkSeqKeyframe(SceneWorld,objectid,SceneWorld.GetEditKeyframeSequence(objectid),SceneWorld.GetEditKeyframeTime(objectid)); 
					return; 
				}
				DXStudioRootForm.Instance.sourceedit.LinkObject(SceneWorld,objectid);
			}
		}

		public void EditScriptDef(string defid)
		{
			if (SceneWorld != null && DXStudioRootForm.Instance.sourceedit != null)
			{
				// When a definition is in animation editing, the animation keyframe script opens
				// instead of the definition script.
				if (SceneWorld.IsEditingAnimations(defid) && SceneWorld.GetEditAnimations(defid) != null)
				{
					DXStudioRootForm.Instance.sourceedit.LinkAnimKeyframe(SceneWorld,defid,SceneWorld.GetEditAnimationId(defid),SceneWorld.GetEditAnimationTime(defid));
					return; 
				}
				DXStudioRootForm.Instance.sourceedit.LinkObjectDef(SceneWorld,defid);
			}
		}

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

		public void ChangedSel(bool sendchange)
		{
			// Does nothing when no document is loaded.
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

		#endregion
		#region Virtual Methods
		internal virtual void UpdateWorld(bool final)
		{

		}

		internal virtual void UpdateMenus()
		{
		}

		internal virtual void RenameSel()
		{
			RenameSel(string.Empty);
		}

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
			if (info.id.ToLower() == newname.ToLower())
			{
				// the name has only changed in case, so use it unchanged (primarily to allow case changes because clean id removes 
				// spaces and such but doesn't flip capitalisation 
				WorldRename(info.id,uniquename);
			}
			else
			{
				// MakeNameUnique may change the name, either to avoid a clash or to drop invalid
				// characters. The user must accept the result or the rename is abandoned.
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
			// Cameras are also referenced by id in the director header, so that text is updated as
			// well and recorded as a separate change on the director.
			if (info.type.ToLower() == "camera")
			{
				// check the header for a camera reference 
				string header = Director.pck.Header;
				// This is a plain text replace, so it only matches the exact form cameraid="id"
				// with double quotes.
				header = header.Replace("cameraid=\"" + info.id + "\"","cameraid=\"" + uniquename + "\"");
				Director.pck.Header = header;
				Director.ChangedDoc("Camera Name Update");
			}
			ChangedDoc("Rename");
		}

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
			// Every object node with this id is updated, not only the first.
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
			// Unlike the dialog overload, this one asks for confirmation because the type comes
			// from the caller.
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
			ChangedAll(true);
		}

		internal virtual void ChangedAll(bool sendchanged)
		{
		}

		internal virtual void EditSceneProperties()
		{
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
			// The colour branch is chosen by attname, while the others are chosen by propertyid.
			if (attname == "colour")
			{
				System.Drawing.Color col = System.Drawing.Color.White;
				string[] values = propertyvalue.Split(new char[] {','});
				// Three values are read as r,g,b with full alpha, and four as r,g,b,a. For example
				// "255,128,0,64" gives A=64, R=255, G=128, B=0. Any other count leaves white.
				// Values are truncated, so "127.9" becomes 127.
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
				// Three values give a 3D vector and two give a 2D one. Any other count writes
				// nothing.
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
				// Exactly four components are needed, otherwise nothing is written.
				if (values.Length == 4)
				{
					XmlRW.SetQuaternionProperty(ninit, propertyid, new Quaternion(XmlRW.ParseFloat(values[0]), XmlRW.ParseFloat(values[1]), XmlRW.ParseFloat(values[2]), XmlRW.ParseFloat(values[3])));
				}
			}
			else if (propertyid == "lookat")
			{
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
			// Waypoint links point at objects by targetid, so they are retargeted to keep links
			// attached after the rename.
			it = nav.Select("descendant::waypointlink[attribute::targetid=\"" + oldId + "\"]");
			while (it.MoveNext())
			{
				XmlNode node = ((IHasXmlNode)it.Current).GetNode();
				XmlNode namenode = node.Attributes.GetNamedItem("targetid");
				namenode.Value = newId;
				node.Attributes.SetNamedItem(namenode);
			}
			// The selection manager tracks objects by id, so it must learn the new id.
			Som.ObjectRenamed(oldId,newId);
			// let the script editor know 
			if (DXStudioRootForm.Instance.sourceedit != null)
			{
				// The script editor keys object scripts by FullSrc plus "?object=" plus the id, so
				// open scripts follow the rename.
				DXStudioRootForm.Instance.sourceedit.NotifyRename(SceneWorld.FullSrc + "?object=" + oldId,SceneWorld.FullSrc + "?object=" + newId);
			}
		}

		public virtual Bitmap CapturePoster()
		{
			// Only an exact SceneEdit2DForm takes this branch. Any other type, including a
			// subclass of it, goes to the 3D cast.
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

		private System.ComponentModel.IContainer components;
		#endregion 
	}
}

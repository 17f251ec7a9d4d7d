/*
 * Shows a scene's objects as a checkbox tree and keeps it in step with the editor that owns the
 * scene. RefreshWorld reads the object elements of the pack XML into a scratch tree, rebuilds the
 * visible tree only when text or icons differ, then copies the editor's selection onto the nodes
 * through UpdateSel. User actions flow the other way: clicks and a deferred timer push the tree
 * selection to the editor through CommitSel, checkbox and expand changes write hidden and expanded
 * flags into the XML, and a drop moves XML elements to match the new tree. The shared
 * systemchanging flag keeps the refresh, selection, check and expand paths from re-entering each
 * other. Toolbar buttons and menu handlers forward to the editor, mostly by adding objects by type
 * name.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Threading;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.XPath;
using System.Collections.Generic;

namespace DXStudio.Instruments.Scene
{
	/// <summary>
	/// Each node built by RefreshWorldObject carries the scene world's ObjectInfo for its id in
	/// Tag, and the selection, drag, check and expand handlers cast that Tag back to find the
	/// object by id.
	/// </summary>
	public class SceneObjectsControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageListSmall;
		private DevComponents.DotNetBar.Bar bar1;
		private DevComponents.DotNetBar.ButtonItem buttonItemAddObject3D;
		private DevComponents.DotNetBar.ButtonItem buttonItemAddCamera;
		private DevComponents.DotNetBar.ButtonItem buttonItemAddText;
		private DevComponents.DotNetBar.ButtonItem buttonItemAddEffectPoint;
		private DevComponents.DotNetBar.ButtonItem buttonItemAddEffectPlane;
		private DevComponents.DotNetBar.ButtonItem buttonItemAddEffectCube;
		private DevComponents.DotNetBar.ButtonItem buttonItemAddLight;
		private DevComponents.DotNetBar.ButtonItem buttonItemAddMesh;
		private DevComponents.DotNetBar.ButtonItem buttonItemAddObject2D;
		private DevComponents.DotNetBar.ButtonItem buttonItemText2D;
		private DevComponents.DotNetBar.ButtonItem buttonItemEffectPoint2D;
		private DevComponents.DotNetBar.ButtonItem buttonItemEffectPlane2D;
		private DevComponents.DotNetBar.ButtonItem buttonItemRemove;
		/// <summary>
		/// When set, RefreshWorldObject leaves out objects that the editor's selection manager
		/// reports as selected, and their nested objects with them.
		/// </summary>
		public bool hideselected = false;
		private DevComponents.DotNetBar.ButtonItem buttonItemAddBitmap2D;
		/// <summary>
		/// Last scroll positions from user scrolling; the scroll handlers skip updates while
		/// systemchanging is set, so restores made in code are not recorded here.
		/// </summary>
		int scrollx = 0;
		int scrolly = 0;
		private DevComponents.DotNetBar.ButtonItem buttonItemAddWayPoint;
		/// <summary>
		/// While set, the selection, check, expand and scroll handlers return early. This keeps
		/// programmatic tree changes from being treated as user edits.
		/// </summary>
		bool systemchanging = false;
		private DevComponents.DotNetBar.SuperTooltip superTooltip1;
		private DevComponents.DotNetBar.ButtonItem buttonItemAddEmitter;
		private DevComponents.DotNetBar.ButtonItem buttonItemAddBitmapButton;
		private System.Windows.Forms.Timer timer1;
		private DevComponents.DotNetBar.ButtonItem buttonItemAddList;
		private DevComponents.AdvTree.AdvTree treeViewWorld;
		private DevComponents.AdvTree.NodeConnector nodeConnector1;
		private DevComponents.DotNetBar.ElementStyle elementStyleStd;
		private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.ElementStyle elementStyle3;
        private DevComponents.DotNetBar.ElementStyle elementStyle4;
        private DevComponents.DotNetBar.ElementStyle elementStyle5;
        private DevComponents.DotNetBar.ElementStyle elementStyle6;
		private DevComponents.AdvTree.Cell cell1;
		/// <summary>
		/// Set by SetScene from the editor's exact type. It picks the default object icon in
		/// RefreshWorldObject and decides which add-object button is hidden.
		/// </summary>
		private bool is2d;
		private DevComponents.DotNetBar.ButtonItem buttonItemLabel;
		private DevComponents.DotNetBar.ElementStyle elementStyleFolder;
		private DevComponents.DotNetBar.ElementStyle elementStyleFolderSel;
		private DevComponents.DotNetBar.ElementStyle elementStyleStdSel;
		private System.Windows.Forms.Timer timer2;
		/// <summary>
		/// When a host subscribes, a tree selection change raises this event and the deferred
		/// commit to the editor is not scheduled.
		/// </summary>
		public EventHandler SelectionChanged;
        private bool showtoolbar = true;
        /// <summary>
        /// Within this control it only suppresses the right-click context popup in
        /// treeViewWorld_MouseClick.
        /// </summary>
        public bool Basic = false; // basic mode - hide all elements unsuitable for start-level modification
        public bool allowmodification = true;
		private DevComponents.DotNetBar.ButtonItem buttonItemAddFolder;
		/// <summary>
		/// When false, tree clicks don't change the editor's selection, and resyncs leave the tree
		/// unselected.
		/// </summary>
		public bool cancommitsel = true;
        /// <summary>
        /// Set by a left press on a cell and cleared on release, on another press or on a press
        /// over empty space. Both drag checks need it true together with draginternal.
        /// </summary>
        bool anydrag = false;

		public SceneObjectsControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
        /// <summary>
        /// The editor is resolved from the parent form: LookAtForm and SceneObjectsForm expose it,
        /// otherwise the nearest SceneEdit2DForm or SceneEdit3DForm ancestor is used. Types must
        /// match exactly. It is null without a parent form, and any exception also yields null.
        /// </summary>
        public SceneEditBaseForm se
		{
			get
			{
				try
				{
					if ( ParentForm != null )
					{
                        if ( ParentForm.GetType() == typeof(LookAtForm))
                            return (ParentForm as LookAtForm).se;
						if ( ParentForm.GetType() == typeof(SceneObjectsForm))
							return (ParentForm as SceneObjectsForm).se;
						Control ctl;
						// The walk starts at Parent rather than ParentForm, so an editor form
						// nested as a child control below the top-level form is still found.
						for ( ctl = Parent; ctl != null; ctl = ctl.Parent )
						{
							if ( ctl.GetType() == typeof(SceneEdit2DForm))
								return (SceneEdit2DForm)ctl;
							if ( ctl.GetType() == typeof(SceneEdit3DForm))
								return (SceneEdit3DForm)ctl;
						}
					}
				}
				catch
				{
				}
				return null;
			}
		}
        /// <summary>
        /// is2d follows the exact type of se. When se is null it keeps its old value. ShowToolbar
        /// must be set before this call to take effect.
        /// </summary>
        public void SetScene(SceneEditBaseForm thisse)
		{
			// se is a property that walks the parent chain on each access, so it is read fresh
			// here rather than taken from the argument.
			if ( se != null)
			{
				if ( se.GetType() == typeof(SceneEdit2DForm))
					is2d = true;
				else
					is2d = false;
			}
			// Each call hides one of the two add buttons and nothing in this control shows either
			// of them again.
			if ( is2d )
			{
				this.buttonItemAddObject3D.Visible = false;
			}
			else
			{
				this.buttonItemAddObject2D.Visible = false;
			}
			// The toolbar's visibility is copied from showtoolbar only at this point.
			this.bar1.Visible = this.showtoolbar;
		}
		public void RefreshWorld()
		{
			// The overload takes any tree; this form always works on treeViewWorld.
			RefreshWorld(this.treeViewWorld);
		}
        /// <summary>
        /// Order-sensitive comparison, so reordering siblings counts as a change. It compares text,
        /// the first cell's image and the images in columns 1 and 2 when both nodes have them.
        /// Checked state, Expanded and Tag are not compared, so a change to only those does not
        /// cause a rebuild. Both collections must be non-null unless both are null.
        /// </summary>
        bool AreSameNodes(DevComponents.AdvTree.NodeCollection tvnodes, DevComponents.AdvTree.NodeCollection newtvnodes)
        {
            if (tvnodes == null && newtvnodes == null)
                return true;
            // i indexes both collections in step with the foreach over newtvnodes, so nodes are
            // paired by position.
            int i=0;
            bool isame = true;
            foreach (DevComponents.AdvTree.Node tna in newtvnodes)
            {
                // A new node at a position the old collection doesn't have means the new tree is
                // longer, and the trees differ.
                if (i < tvnodes.Count)
                {
                    if (newtvnodes[i].Text != tvnodes[i].Text ||
                        newtvnodes[i].Cells[0].Images.ImageIndex != tvnodes[i].Cells[0].Images.ImageIndex ||
                        newtvnodes[i].Cells.Count > 1 && tvnodes[i].Cells.Count > 1 && newtvnodes[i].Cells[1].Images.ImageIndex != tvnodes[i].Cells[1].Images.ImageIndex ||
                        newtvnodes[i].Cells.Count > 2 && tvnodes[i].Cells.Count > 2 && newtvnodes[i].Cells[2].Images.ImageIndex != tvnodes[i].Cells[2].Images.ImageIndex
                        )
                    {
                        isame = false;
                    }
                    else
                    {
                        // Children are compared only when this row's own text and icons match; the
                        // first mismatch anywhere ends the walk.
                        isame = AreSameNodes(newtvnodes[i].Nodes, tvnodes[i].Nodes);
                    }
                }
                else
                    isame = false;
                if (!isame)
                    return false;
                i++;
            }
            // Catches the old collection having extra nodes. Example: old has 3 roots and new has
            // 2 matching ones, so the loop ends with i at 2 and the trees differ.
            if (i != tvnodes.Count)
                isame = false;
            return isame;
        }
        bool AreSame(DevComponents.AdvTree.AdvTree tv, DevComponents.AdvTree.AdvTree newtv)
        {
            return AreSameNodes(tv.Nodes, newtv.Nodes);
        }
		public void RefreshWorld(DevComponents.AdvTree.AdvTree tv)
		{
			// A refresh requested while another guarded change is running is dropped rather than
			// queued.
			if ( systemchanging )
				return;
			if ( tv == null || tv.Disposing )
				return;
			// Without a loaded pack there is nothing to list, and the tree keeps whatever nodes it
			// already shows.
			if ( se == null || se.MemPack == null || se.MemPack.Root == null )
				return;
            ArrayList items = new ArrayList();
			XmlNode root = se.MemPack.Root;
            DevComponents.AdvTree.AdvTree newtv = new DevComponents.AdvTree.AdvTree();
            // The scratch tree is filled by the same routine as the visible one, so both get
            // identical icons and cells and the comparison is like for like.
            RefreshWorldObject(newtv, null, root);
            // A throwaway tree is built from the XML and compared with the visible one. When they
            // match, only the selection is resynced, so the visible tree is not cleared and
            // rebuilt.
            bool same = AreSame(tv, newtv);
            newtv.Dispose();
            if (same)
            {
                UpdateSel(true);
                return;
            }


			systemchanging = true;
			// Scroll position is captured before Clear so the user's view comes back after the
			// rebuild.
			ControlScrollPos scrollpos = new ControlScrollPos(tv);
			tv.BeginUpdate();
			// Clearing and re-adding nodes can raise select, check and expand events; the raised
			// flag makes their handlers return without writing to the document.
			tv.Nodes.Clear();
			RefreshWorldObject(tv, null, root);
            // The flag is lowered only for UpdateSel, which returns at once while it is set. False
            // is passed because BeginUpdate is already active here. The flag is then raised again
            // so EndUpdate and the scroll restore don't feed events back in.
            systemchanging = false;
            UpdateSel(false);
            systemchanging = true;
			tv.EndUpdate();
			scrollpos.Restore();
			systemchanging = false;
		}
		/// <summary>
		/// Children are handled before their parent. Only nodes whose TagString is "expand" are
		/// expanded.
		/// </summary>
		public void Expand(DevComponents.AdvTree.NodeCollection nodes)
		{
			foreach ( DevComponents.AdvTree.Node tna in nodes )
			{
				DevComponents.AdvTree.Node tnb = tna;
				Expand(tnb.Nodes);
				// Nodes built by RefreshWorldObject get no TagString, so expansion here only
				// affects nodes that something else has tagged.
				if ( tnb.TagString == "expand" )
					tnb.Expand();
			}
		}
        /// <summary>
        /// Adds one tree node per child object element of rootnode, under parent or at top level
        /// when parent is null. Only group and groupfolder elements are recursed into, so nested
        /// objects under any other type are not listed.
        /// </summary>
        public void RefreshWorldObject(DevComponents.AdvTree.AdvTree tv, DevComponents.AdvTree.Node parent, XmlNode rootnode)
		{
			if ( rootnode == null || tv == null || se == null || se.SceneWorld == null )
				return;
			DevComponents.AdvTree.Node newnode = new DevComponents.AdvTree.Node();
			newnode.Text = "thisfixes_1";
			XPathNavigator objects = rootnode.CreateNavigator();
			// Only direct children named object are read; other child elements of rootnode are
			// skipped.
			XPathNodeIterator nodes = objects.Select("child::object");
			bool exclhidden = se.ExcludeHidden;
			while (nodes.MoveNext())
			{
				// The navigator was made from an XmlNode, so the underlying object is the element
				// itself and attribute helpers can use it.
				XmlNode node = nodes.Current.UnderlyingObject as XmlNode;
				string id = nodes.Current.GetAttribute("id", "");
				string type = nodes.Current.GetAttribute("type", "");
				bool hidden = XmlRW.GetABool(node, "hidden");
				bool frozen = XmlRW.GetABool(node, "frozen");
				// An object is listed unless it is hidden and the editor excludes hidden objects.
				if ( !hidden || !exclhidden )
				{
                    bool expanded = XmlRW.GetABool(node, "expanded");
                    bool lookat = false;
                    string ididof = string.Empty;
                    bool exclhiddenx=false;
                    // A non-empty lookat target adds a tracking icon and names the target in the
                    // tooltip.
                    XmlRW.GetLookAtProperty(se.SceneWorld.GetInit(node), "lookat", ref ididof, ref exclhiddenx);
                    if (ididof.Length > 0)
                        lookat = true;

					// Types are matched in lower case, while the tooltip below keeps the type as
					// written.
					string typel = type.ToLower();
                    int imageindex = 0;
					// The default icon depends on 2D or 3D. Types are compared in lower case, and
					// unknown types keep the default.
					if ( is2d )
						imageindex = 8;
					else
						imageindex = 7;
					// group and groupfolder share one icon, and text, flattext and label share
					// another.
					if ( typel == "light" )
						imageindex = 19;
					else if ( typel == "camera" )
						imageindex = 14;
					else if ( typel == "group" )
						imageindex = 4;
					else if ( typel == "groupfolder" )
						imageindex = 4;
					else if ( typel == "emitter" )
						imageindex = 24;
					else if ( typel == "control" )
						imageindex = 26;
					else if ( typel == "module" )
						imageindex = 27;
					else if ( typel == "text" || typel == "flattext" || typel=="label")
						imageindex = 13;
					else if ( typel == "list" )
						imageindex = 25;
					else if ( typel == "effectpoint" )
						imageindex = 15;
					else if ( typel == "effectplane" )
						imageindex = 16;
					else if ( typel == "effectcube" )
						imageindex = 17;
					else if ( typel == "waypoint" )
						imageindex = 3;

					// This skips before the node exists, so the children of a selected group are
					// dropped along with it.
					if ( hideselected && se.Som.IsSelectedAny(id) != null)
						continue;	// don't show selected objects

					// A fresh node is made for each listed object.
					newnode = new DevComponents.AdvTree.Node();
					newnode.Text = id;
					newnode.ImageIndex = imageindex;

					bool hasscript = false;
					bool haskeyframe = false;

					// Only direct children are scanned, so a script or sequence on a nested object
					// does not mark its group's row.
					foreach ( XmlNode n in node.ChildNodes)
					{
						// Element names are compared ignoring case.
						if ( n.Name.ToLower() == "script" )
							hasscript = true;
						if ( n.Name.ToLower() == "sequence" )
							haskeyframe = true;
					}
					newnode.FullRowBackground = true;
					if ( typel == "groupfolder" )
					{
						newnode.Style = elementStyleFolder;
						newnode.StyleSelected = elementStyleFolderSel;
						// Folders draw a resource image in place of an image-list entry.
						newnode.ImageIndex = -1;
						newnode.Image = DXStudio.Properties.Resources.folder_24;
					}

					// Icon order is keyframe, then script, then lookat. NodeClick finds icons by
					// image index, not by position.
					ArrayList cans = new ArrayList();
					if ( haskeyframe )
					{
						cans.Add(10);
					}
					if ( hasscript )
					{
						cans.Add(9);
					}
                    if (lookat)
                    {
                        cans.Add(25);
                    }

					// Example: a light with a script and a lookat target cam1 gets the tooltip
					// "light with script (tracking cam1)".
					string tt = "";
					if ( hasscript && haskeyframe )
					{
						tt = type + " with script and keyframes";
					}
					else if ( hasscript )
					{
						tt = type + " with script";
					}
					else if ( haskeyframe )
					{
						tt = type + " with keyframes";
					}
					else
						tt = type;
                    if (lookat)
                    {
                        tt = tt + " (tracking " + ididof + ")";
                    }
					for ( int i = 0; i < cans.Count; i++ )
					{
						DevComponents.AdvTree.Cell cell = new DevComponents.AdvTree.Cell();
						cell.Text = "";
						cell.Images.ImageIndex = (int)cans[i];
						newnode.Cells.Add(cell);
						// Icon cells get a hand cursor to show they can be clicked; NodeClick acts
						// on clicks inside their bounds.
						cell.Cursor = Cursors.Hand;
					}
					// Pads every node to four cells: cell 0 plus three icon cells. Example: with
					// keyframes, script and lookat all present, the lookat icon lands in cell 3,
					// which AreSameNodes does not compare.
					for ( int i = cans.Count; i < 3; i++ )
					{
						DevComponents.AdvTree.Cell cell = new DevComponents.AdvTree.Cell();
						cell.Text = "";
						newnode.Cells.Add(cell);
					}
					
					superTooltip1.SetSuperTooltip(newnode, new DevComponents.DotNetBar.SuperTooltipInfo(tt,
						"","",null, null,(DevComponents.DotNetBar.eTooltipColor)17));

					newnode.CheckBoxVisible = true;

					// The checkbox shows visibility, so a hidden object starts unchecked.
					if ( hidden )
						newnode.Cells[0].Checked = false;
					else
						newnode.Cells[0].Checked = true;
					// The checkbox cell uses the default cursor, overriding the hand cursor the
					// tree sets for cells.
					newnode.Cells[0].Cursor = Cursors.Default;

					// A frozen object's node is built but never attached. Its children are still
					// added under that detached node, so the whole frozen subtree is absent from
					// the tree.
					if ( !frozen)
					{
						if ( parent != null )
							parent.Nodes.Add(newnode);
						else
							tv.Nodes.Add(newnode);
					}

					// During RefreshWorld the raised flag stops UpdateExpanded from writing this
					// back to the document.
					newnode.Expanded = expanded;

					// The ObjectInfo is fetched by id from the scene world; every later lookup
					// from a tree node goes through its id.
					ObjectInfo oi = se.SceneWorld.ObjectInfo(id);
					newnode.Tag = oi;
					// Only these two types get their nested objects listed, and the new node is
					// their parent even when it was left detached.
					if ( typel == "group" || typel == "groupfolder")
					{
						RefreshWorldObject(tv, newnode, node);
					}
				}
			}
		}
        /// <summary>
        /// When cancommitsel is false nothing is collected, so CommitSelNodes leaves the tree with
        /// no selection.
        /// </summary>
        void UpdateSelNodes(DevComponents.AdvTree.Node parentnode, DevComponents.AdvTree.NodeCollection nodes, ArrayList selnodes)
		{
			// Walks the whole tree depth first, so selnodes lists matches in display order,
			// parents before their children.
			foreach ( DevComponents.AdvTree.Node tna in nodes )
			{
				if ( tna.Tag.GetType() == typeof(ObjectInfo))
				{
					ObjectInfo oi = (ObjectInfo)tna.Tag;
					if ( oi != null && cancommitsel)
					{
						// A non-null result is taken as the object being selected in the editor.
						SelectedObjectInfo soi = se.Som.IsSelectedStandard(oi.id);
						if (soi!=null)
						{
							selnodes.Add(tna);
						}
					}
				}
				if ( tna.Nodes != null )
					UpdateSelNodes(tna, tna.Nodes, selnodes);
			}
		}
        /// <summary>
        /// Replaces the tree selection. A node whose parent differs from the first node kept is
        /// skipped, so a selection spread across several parents shows only the siblings of the
        /// first match. An exception from one node drops just that node.
        /// </summary>
        public void CommitSelNodes(ArrayList selnodes)
        {
            // Clearing first means an empty list leaves the tree with nothing selected.
            treeViewWorld.SelectedNodes.Clear();
            foreach (DevComponents.AdvTree.Node n in selnodes)
            {
                try
                {
                    // Example: A and B under group G and C at top level, listed in that order,
                    // leave A and B selected.
                    if (treeViewWorld.SelectedNodes.Count > 0 && n.Parent != treeViewWorld.SelectedNodes[0].Parent)
                        continue;
                    treeViewWorld.SelectedNodes.Add(n);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// This is a no-op while systemchanging is set. Pass false only when the caller already
        /// holds BeginUpdate and restores scroll itself.
        /// </summary>
        public void UpdateSel(bool needbeginend)
		{
			if ( systemchanging )
				return;
			// The flag stays raised while the selection is rewritten, so AfterNodeSelect does not
			// schedule a commit back to the editor.
			systemchanging = true;
			// Scroll position is taken before any change so it can be put back when this method
			// owns BeginUpdate.
			ControlScrollPos scrollpos = new ControlScrollPos(treeViewWorld);
            if (needbeginend)
    			treeViewWorld.BeginUpdate();
            ArrayList selnodes = new ArrayList();
			UpdateSelNodes(null, treeViewWorld.Nodes, selnodes);
            CommitSelNodes(selnodes);
            if (needbeginend)
            {
                treeViewWorld.EndUpdate();
                scrollpos.Restore();
            }
			systemchanging = false;
		}
        /// <summary>
        /// Ids are matched ignoring case, and every matching node is collected.
        /// </summary>
        void UpdateSelObjectNodes(DevComponents.AdvTree.NodeCollection nodes, string objectid, ArrayList selnodes)
		{
			foreach ( DevComponents.AdvTree.Node tna in nodes )
			{
				if ( tna.Tag!=null && tna.Tag.GetType() == typeof(ObjectInfo))
				{
					ObjectInfo oi = (ObjectInfo)tna.Tag;
					if ( oi != null && oi.id.ToLower() == objectid.ToLower() )
					{
						selnodes.Add(tna);
					}
				}
				if ( tna.Nodes != null )
					UpdateSelObjectNodes(tna.Nodes, objectid, selnodes);
			}
		}
		/// <summary>
		/// Replaces the tree selection with every node whose id matches, ignoring case; with no
		/// match the tree ends with no selection. No CommitSel runs in this method.
		/// </summary>
		public void SelObjectId(string thisid)
		{
            // convert the objectids into nodes
            ArrayList selnodes = new ArrayList();
			UpdateSelObjectNodes(treeViewWorld.Nodes, thisid, selnodes);
            CommitSelNodes(selnodes);
        }
		public string GetIdByFrame(FrameInfo thisframe)
		{
			string parentid = string.Empty;
			return GetIdByFrame(thisframe, treeViewWorld.Nodes, ref parentid);
		}
        public string GetIdByFrame(FrameInfo thisframe, DevComponents.AdvTree.NodeCollection nodes, ref string parentid)
		{
			foreach ( DevComponents.AdvTree.Node tna in nodes )
			{
				if ( tna.Tag.GetType() == typeof(ObjectInfo))
				{
					ObjectInfo oi = (ObjectInfo)tna.Tag;
					if ( oi != null )
						parentid = oi.id;
				}
				if ( tna.Nodes != null )
				{
					string ss = GetIdByFrame(thisframe, tna.Nodes, ref parentid);
					if ( ss != string.Empty )
						return ss;
				}
			}
			return "";
		}
		/// <summary>
		/// Pushes the tree selection into the editor's selection. Under a selection lock, the tree
		/// is reset from the editor instead. The flag keeps the editor's change notifications from
		/// re-entering here. SelChanged fires once after all ids are added.
		/// </summary>
		public void CommitSel()
		{
			if ( systemchanging )
				return;
			if ( this.cancommitsel == false)
				return;
			if ( se == null || se.Som == null )
				return;
			if ( se.Som.LockSelection )
			{
				se.FlashLock();
				UpdateSel(true);
				return;	// gots a lock up on our selection
			}
			systemchanging = true;
			// The editor's selection is cleared first, so it ends up holding exactly the objects
			// of the tree's selected nodes.
			se.Som.SelectionClear();
		
			foreach ( DevComponents.AdvTree.Node tn in treeViewWorld.SelectedNodes )
			{
				if ( tn.Tag.GetType() == typeof(ObjectInfo))
				{
					string newid = ((ObjectInfo)tn.Tag).id;
					se.Som.SelectionAdd(newid,false);
				}
			}
            se.Som.SelChanged();
			systemchanging = false;
		}
		private void menuItemRename_Click(object sender, System.EventArgs e)
		{
			DoRename();
		}
		/// <summary>
		/// The F2 key and the rename menu items share this path, which renames the editor's current
		/// selection.
		/// </summary>
		private void DoRename()
		{
			se.RenameSel();
		}
		private void menuItemEditKeyframes_Click(object sender, System.EventArgs e)
		{
			se.DoEditKeyframes();
		}

		private void buttonNodeRemove_Click(object sender, System.EventArgs e)
		{
			se.SceneWorld.RemoveSelected();
		}
		/// <summary>
		/// Remove is enabled only while something is selected.
		/// </summary>
		public void UpdateMenus()
		{
			if ( se == null )
				return;
			if ( se.SceneWorld == null)
				return;
			if ( se.Som.Selection.Count > 0)
			{
				this.buttonItemRemove.Enabled = true;
			}
			else
			{
				this.buttonItemRemove.Enabled= false;
			}
		}
		private void menuItemGroupRemove_Click(object sender, System.EventArgs e)
		{
			se.SceneWorld.RemoveSelected();
		}
		private void menuItemContextStandardStructureOptimize_Click(object sender, System.EventArgs e)
		{
		}
		private void menuItemContextStandardGenerateNormals_Click(object sender, System.EventArgs e)
		{
		}
		private void menuItemContextStandardMaterialRemoveDuplicate_Click(object sender, System.EventArgs e)
		{
		}
		private void menuItemContextStandardMaterialRemoveUnused_Click(object sender, System.EventArgs e)
		{
		}
		private void menuItemContextStandardShowBones_Click(object sender, System.EventArgs e)
		{
		}
		private void contextMenuStandard_Popup(object sender, System.EventArgs e)
		{
		}
		private void menuItemMeshEdit_Click(object sender, System.EventArgs e)
		{
			(se as SceneEdit3DForm).ShowObjectProperties();
		}
		/// <summary>
		/// Starts from the first selected node and, if its Tag is not an ObjectInfo, climbs to the
		/// nearest ancestor that has one. The as-cast yields null when the found definition isn't
		/// an ObjectDef3D, and null is also returned with no selection.
		/// </summary>
		private ObjectDef3D GetObjectDef()
		{
			if ( this.treeViewWorld.SelectedNodes.Count > 0 )
			{
				DevComponents.AdvTree.Node tn = this.treeViewWorld.SelectedNodes[0];
				if ( tn.Tag.GetType() == typeof(ObjectInfo))
					return se.SceneWorld.FindObjectDefForObject( ((ObjectInfo)tn.Tag).id) as ObjectDef3D ;
				DevComponents.AdvTree.Node tnb;
				for (tnb = tn.Parent; tnb != null; tnb = tnb.Parent )
				{
					if ( tnb.Tag.GetType() == typeof(ObjectInfo))
						return se.SceneWorld.FindObjectDefForObject( ((ObjectInfo)tnb.Tag).id) as ObjectDef3D;
				}
			}
			return null;
		}
		private void menuItemGroupCut_Click(object sender, System.EventArgs e)
		{
			(se as SceneEdit3DForm).DoCut();
		}
		private void menuItemGroupCopy_Click(object sender, System.EventArgs e)
		{
			(se as SceneEdit3DForm).DoCopy();
		}

		private void menuItemContextDefaultObjectPasteToNew_Click(object sender, System.EventArgs e)
		{
			// Dispatch is on the exact editor type; anything other than SceneEdit3DForm takes the
			// 2D path.
			if ( se.GetType() == typeof(SceneEdit3DForm))
				(se as SceneEdit3DForm).DoPaste(0);
			else
				(se as SceneEdit2DForm).DoPaste(0);
		}

		private void menuItemContextStandardPasteToNew_Click(object sender, System.EventArgs e)
		{
			if ( se.GetType() == typeof(SceneEdit3DForm))
				(se as SceneEdit3DForm).DoPaste(0);
			else
				(se as SceneEdit2DForm).DoPaste(0);
		}

		private void menuItemStandard2DGroupMake_Click(object sender, System.EventArgs e)
		{
			se.GroupMake();
		}

		private void menuItemStandard2DGroupBreak_Click(object sender, System.EventArgs e)
		{
			se.GroupBreak();
		}

		private void menuItemStandardGroupMake_Click(object sender, System.EventArgs e)
		{
			se.GroupMake();
		}

		private void menuItemStandardGroupBreak_Click(object sender, System.EventArgs e)
		{
			se.GroupBreak();
		}

		private void menuItemSubgroupOptimizeMesh_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemSubgroupGenerateNormals_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemStandardCut_Click(object sender, System.EventArgs e)
		{
			if ( se.GetType() == typeof(SceneEdit3DForm))
				(se as SceneEdit3DForm).DoCut();
			else
				(se as SceneEdit2DForm).DoCut();
		}

		private void menuItemStandardCopy_Click(object sender, System.EventArgs e)
		{
			if ( se.GetType() == typeof(SceneEdit3DForm))
				(se as SceneEdit3DForm).DoCopy();
			else
				(se as SceneEdit2DForm).DoCopy();
		}
		/// <summary>
		/// Delete goes through RaiseClick so it runs the same handler as the toolbar button. Keys
		/// still reach the base handler.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys thiskey)
		{
			if ( thiskey == Keys.Delete)
			{
				this.buttonItemRemove.RaiseClick();
			}
			else if ( thiskey == Keys.F2 )
			{
				DoRename();
			}
			return base.ProcessCmdKey(ref msg, thiskey);
		}
		/// <summary>
		/// Reports whether the object with this id sits inside a collapsed branch, and which
		/// ancestor to use when it does.
		/// </summary>
		public void GetParentOpen(string id, out string parentid, out bool parentopen)
		{
			GetParentOpenNodes(treeViewWorld.Nodes, id, out parentid, out parentopen);
		}
        /// <summary>
        /// Out defaults are an empty id and true. Each recursive call resets them, so only the call
        /// that finds the id leaves meaningful values. A top-level object reports an open parent
        /// and no id. Example: A expanded, B collapsed, C inside B gives parentopen false and
        /// parentid A.
        /// </summary>
        bool GetParentOpenNodes(DevComponents.AdvTree.NodeCollection nodes, string id, out string parentid, out bool parentopen)
		{
			parentid = string.Empty;
			parentopen = true;
			if ( nodes == null )
				return false;
			foreach ( DevComponents.AdvTree.Node tna in nodes )
			{
				if ( tna.Tag.GetType() == typeof(ObjectInfo))
				{
					ObjectInfo oi = (ObjectInfo)tna.Tag;
					// Ids are compared case-sensitively here, unlike UpdateSelObjectNodes.
					if ( oi.id == id )
					{
						if ( tna.Parent == null )
							return true;
						parentopen = tna.Parent.Expanded;
						if ( !parentopen )
						{
							DevComponents.AdvTree.Node nn = tna.Parent;
							// The climb continues while the current node is collapsed and has a
							// tagged parent. Example: C inside B inside top-level A, with A and B
							// both collapsed, climbs from B to A and stops there because A has no
							// parent, so parentid is A.
							while (nn.Parent!=null && !nn.Expanded && nn.Parent.Tag!=null )
							{
							   nn = nn.Parent;
							}
							if ( nn.Tag.GetType() == typeof(ObjectInfo))
							{
								ObjectInfo ooi = (ObjectInfo)nn.Tag;
								parentid = ooi.id;
							}
						}
						return true;
					}
				}
				if ( tna.Nodes != null && GetParentOpenNodes(tna.Nodes, id, out parentid, out parentopen))
					return true;
			}
			return false;
		}
		private void barItemRemove_Click(object sender, System.EventArgs e)
		{
			se.SceneWorld.RemoveSelected();
		}
		private void barItemMoveUp_Click(object sender, System.EventArgs e)
		{
			se.SceneWorld.WorldMove(MoveDirection.Up);
		}
		private void barItemMoveDown_Click(object sender, System.EventArgs e)
		{
			se.SceneWorld.WorldMove(MoveDirection.Down);
		}
		private void barItemAddObjectCamera_Click(object sender, System.EventArgs e)
		{
			// Objects are added by type name. Names such as camera and light are the strings
			// RefreshWorldObject maps to icons; others, such as webbrowser or bitmapbutton, get
			// the default icon there.
			se.SceneWorld.WorldAdd("camera");
		}
		private void barItemAddObjectCreate_Click(object sender, System.EventArgs e)
		{
			(se as SceneEdit3DForm).ShowCreatePanel();
		}
		private void barItemAddObjectEffectCube_Click(object sender, System.EventArgs e)
		{
			se.SceneWorld.WorldAdd("effectcube");
		}
		private void barItemAddObjectEffectPlane_Click(object sender, System.EventArgs e)
		{
			se.SceneWorld.WorldAdd("effectplane");
		}
		private void barItemAddObjectEffectPoint_Click(object sender, System.EventArgs e)
		{
			se.SceneWorld.WorldAdd("effectpoint");
		}
		private void barItemAddObjectLight_Click(object sender, System.EventArgs e)
		{
			se.SceneWorld.WorldAdd("light");
		}
		private void barItemAddObjectMesh_Click(object sender, System.EventArgs e)
		{
		}
		private void barItemAddObjectText_Click(object sender, System.EventArgs e)
		{
			// The 3D Text entry adds flattext, while the 2D Text entry adds text; both show the
			// same icon in the tree.
			se.SceneWorld.WorldAdd("flattext");
		}
		private void barItemAddObject2DBitmap_Click(object sender, System.EventArgs e)
		{
			(se as SceneEdit2DForm).sceneBitmaps1.BitmapAdd(true);
		}
		private void barItemAddObject2DCamera_Click(object sender, System.EventArgs e)
		{
			se.SceneWorld.WorldAdd("camera");
		}

		private void barItemAddObject2DEffectPlane_Click(object sender, System.EventArgs e)
		{
			se.SceneWorld.WorldAdd("effectplane");
		}

		private void barItemAddObject2DEffectPoint_Click(object sender, System.EventArgs e)
		{
			se.SceneWorld.WorldAdd("effectpoint");
		}

		private void barItemAddObject2DText_Click(object sender, System.EventArgs e)
		{
			se.SceneWorld.WorldAdd("text");
		}
		private void barItemAddObject2DWebBrowser_Click(object sender, System.EventArgs e)
		{
			se.SceneWorld.WorldAdd("webbrowser");
		}
		public bool ShowToolbar
		{
			get
			{
				return this.showtoolbar;
			}
			set
			{
				this.showtoolbar = value;
			}
		}
		public void Closing()
		{
			// Only removes the tree from this control's children; the tree object is not disposed
			// here.
			this.Controls.Remove(this.treeViewWorld);
		}
		private void menuItemShowOriginalPose_Click(object sender, System.EventArgs e)
		{
			// Acts on the object of the first selected node, or its nearest ancestor that carries
			// an ObjectInfo.
			ObjectDef3D def = GetObjectDef();
			if ( def == null )
				return;
			// The pose flag is toggled on the shared definition, then the editor is told
			// everything changed.
			def.ShowOriginalPose = !def.ShowOriginalPose;
			(se as SceneEdit3DForm).ChangedAll();
		}
		private void menuItemSubgroupVisibilityShow_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemSubgroupVisibilityHide_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemSubgroupVisibilityToggle_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemGroupAddBefore_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemGroupAddInside_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemGroupAddAfter_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemGroupPasteBefore_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemGroupPasteInside_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemGroupPasteAfter_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemMeshDestroy_Click(object sender, System.EventArgs e)
		{
		}
		public void SetSelVis(bool state)
		{
			// Sets every selected node's checkbox to the same state; with no selection nothing
			// happens.
			foreach ( DevComponents.AdvTree.Node tn in treeViewWorld.SelectedNodes )
			{
				tn.Checked = state;
			}
		}
		public void SetSelVisToggle()
		{
			// Each node flips on its own, so a mixed selection stays mixed with every state
			// swapped.
			foreach ( DevComponents.AdvTree.Node tn in treeViewWorld.SelectedNodes )
			{
				tn.Checked = !tn.Checked;
			}
		}
		private void menuItemStandardShow_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemStandardHide_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemStandardToggle_Click(object sender, System.EventArgs e)
		{
		}

		private void contextMenuSubgroup_Popup(object sender, System.EventArgs e)
		{
		}

		private void treeViewWorld_VerticalScroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			if ( systemchanging )
				return;
			// Only user scrolling is recorded; restores made in code run with systemchanging
			// raised and are ignored.
			scrolly = e.NewValue;
		}

		private void treeViewWorld_HorizontalScroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			if ( systemchanging )
				return;
			scrollx = e.NewValue;
		}

		private void menuItemStandardGroupMove_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemStandard2DGroupMove_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemStandard2DShow_Click(object sender, System.EventArgs e)
		{
			SetSelVis(true);
		}

		private void menuItemStandard2DHide_Click(object sender, System.EventArgs e)
		{
			SetSelVis(false);
		}

		private void menuItemStandard2DToggle_Click(object sender, System.EventArgs e)
		{
			SetSelVisToggle();
		}

		private void buttonItemAddObject3D_Click(object sender, System.EventArgs e)
		{
			// Clicking the main button opens its submenu rather than adding anything itself.
			this.buttonItemAddObject3D.Expanded = true;
		}

		private void buttonItemAddObject2D_Click(object sender, System.EventArgs e)
		{
			this.buttonItemAddObject2D.Expanded = true;
		}

		/// <summary>
		/// Writes the expanded flag into the object's XML so the next rebuild restores it. Every
		/// toggle marks the document changed.
		/// </summary>
		private void UpdateExpanded(DevComponents.AdvTree.Node tna)
		{
			if ( se == null )
				return;
			if ( systemchanging || se.IsClosing)
				return;
			// Raised while the XML and the document change are written, so tree events they set
			// off return at once.
			systemchanging=true;
			if ( tna !=null && tna.Tag!=null && tna.Tag.GetType() == typeof(ObjectInfo))
			{
				// The element is found by id through the scene world each time, not kept on the
				// node.
				XmlNode objectnode = se.SceneWorld.FindObject( ((ObjectInfo)tna.Tag).id) as XmlNode;
				XmlRW.SetABool(objectnode, "expanded", tna.Expanded);
				// Every expand or collapse by the user is recorded as its own document change.
				se.ChangedDoc("Expand/Collapse");
			}
			systemchanging = false;
		}

		private void menuItemContextStandardBreakIntoObjects_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemContextStandardCentreOrigin_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemMeshBakeTransform_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemContextStandardCollapse_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemMeshAutoSplit_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemMeshWeld_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemDontListHidden_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemStandardScriptEdit_Click(object sender, System.EventArgs e)
		{
			(se as SceneEdit3DForm).op.DoEditScript();	// but needs select node on menu show
		}

		private void menuItemStandard2DScriptEdit_Click(object sender, System.EventArgs e)
		{
			(se as SceneEdit2DForm).DoEditScript();	// but needs select node on menu show
		}

		private void buttonItemAddWayPoint_Click(object sender, System.EventArgs e)
		{
			se.SceneWorld.WorldAdd("waypoint");
		}

		/// <summary>
		/// The Mesh submenu is rebuilt on every open from the objectdef elements at the pack root.
		/// Old handlers are detached first so clicks don't pile up.
		/// </summary>
		private void buttonItemAddObject3D_PopupOpen(object sender, DevComponents.DotNetBar.PopupOpenEventArgs e)
		{
			foreach ( DevComponents.DotNetBar.BaseItem i in buttonItemAddMesh.SubItems )
			{
				i.Click -= new EventHandler(MeshAddDynamicButton_Click);
			}
			buttonItemAddMesh.SubItems.Clear();
			// Only objectdef elements directly under the pack root become menu entries.
			XPathNavigator objects = se.MemPack.Root.CreateNavigator();
			XPathNodeIterator nodes = objects.Select("child::objectdef");
			while ( nodes.MoveNext() )
			{
				XmlNode node = nodes.Current.UnderlyingObject as XmlNode;
				string name = XmlRW.GetAString(node, "id");
				DevComponents.DotNetBar.ButtonItem dbi = new DevComponents.DotNetBar.ButtonItem("uxAddMesh" + name + "ButtonItem",name);
				// Each entry's Tag holds the definition's id, which MeshAddDynamicButton_Click
				// later passes to WorldAdd as the type.
				dbi.Tag = name;
				buttonItemAddMesh.SubItems.Add(dbi);
				dbi.Click += new EventHandler(MeshAddDynamicButton_Click);
			}
			// The fixed Add Mesh entry is added last, starting a new group, even when the pack has
			// no definitions.
			DevComponents.DotNetBar.ButtonItem dbi2 = new DevComponents.DotNetBar.ButtonItem("uxAddMeshButtonItem","Add Mesh");
			dbi2.BeginGroup = true;
			dbi2.Click += new EventHandler(MeshAddDynamicButton_Click);
			buttonItemAddMesh.SubItems.Add(dbi2);
		}

		/// <summary>
		/// The fixed entry is recognised by its Name, and it opens the mesh creator. Any other
		/// entry adds an object of the type stored in its Tag.
		/// </summary>
		private void MeshAddDynamicButton_Click(object sender, EventArgs e)
		{
			if ( sender is DevComponents.DotNetBar.ButtonItem)
			{
				DevComponents.DotNetBar.ButtonItem dbi = (sender as DevComponents.DotNetBar.ButtonItem);
				if ( dbi.Name == "uxAddMeshButtonItem")
				{
					(se as SceneEdit3DForm).sceneMeshes1.ObjectDefAdd();
					return;
				}
				// Example: an entry built from an objectdef with id crate calls WorldAdd with
				// "crate".
				se.SceneWorld.WorldAdd(dbi.Tag.ToString());
			}
		}

		private void menuItemTransferScaleToMPU_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemTransferMPUToScale_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemGroupRename_Click(object sender, System.EventArgs e)
		{
			se.RenameSel();
		}

		private void treeViewWorld_AfterLabelEdit(DevComponents.AdvTree.Node oNode)
		{
			se.RenameSel(oNode.Text);			
		}

		private void buttonItemAddEmitter_Click(object sender, System.EventArgs e)
		{
			se.SceneWorld.WorldAdd("emitter");
		}

		private void buttonItemAddBitmapButton_Click(object sender, System.EventArgs e)
		{
			se.SceneWorld.WorldAdd("bitmapbutton");
		}

		/// <summary>
		/// Commits the deferred tree selection, then stops. While systemchanging is set, the timer
		/// is restarted so the commit is retried on a later tick. While the control is hidden, the
		/// timer keeps running without committing.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			if ( !this.Visible || this.Disposing)
			{
				return;
			}
			if ( se == null)
				return;
			// The commit only runs when no guarded change is in progress and the editor is not
			// closing.
			if ( systemchanging == false && se.IsClosing == false )
			{
				CommitSel();
				timer1.Stop();
			}
			if ( systemchanging )
			{
				// Setting Enabled and then stopping and starting restarts the full 10 ms interval
				// from now, so the retry waits one more tick.
				timer1.Enabled = true;
				timer1.Stop();
				timer1.Start();	// revtrigger it - since something is going wrong - when the sel scene is inbetween selection change
			}
		}

		private void buttonItemAddList_Click(object sender, System.EventArgs e)
		{
			se.SceneWorld.WorldAdd("list");
		}

		/// <summary>
		/// The checkbox shows visibility, so an unchecked cell stores hidden as true.
		/// </summary>
		private void treeViewWorld_AfterCheck(object sender, DevComponents.AdvTree.AdvTreeCellEventArgs e)
		{
			if ( systemchanging || se.IsClosing)
				return;
            // The changed cell's parent is the row whose checkbox was clicked.
            DevComponents.AdvTree.Node tna = e.Cell.Parent;
			systemchanging=true;
			if ( tna.Tag.GetType() == typeof(ObjectInfo))
			{
				XmlNode objectnode = se.SceneWorld.FindObject( ((ObjectInfo)tna.Tag).id) as XmlNode;
				se.SetHidden(objectnode, !e.Cell.Checked, false);
				se.ChangedDoc("Show/Hide");
				// With hidden objects excluded from the list, a newly hidden row has to disappear,
				// so the tree is rebuilt. The flag is lowered first because RefreshWorld returns
				// at once while it is set.
				if ( se.ExcludeHidden )
				{
					systemchanging = false;
					RefreshWorld();
				}
			}
			systemchanging = false;
		}

		private void treeViewWorld_AfterExpand(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
		{
			UpdateExpanded(e.Node);
		}

		private void treeViewWorld_AfterCollapse(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
		{
			UpdateExpanded(e.Node);		
		}

		private void treeViewWorld_BeforeNodeDrop(object sender, DevComponents.AdvTree.TreeDragDropEventArgs e)
		{

		}

		private void buttonItemLabel_Click(object sender, System.EventArgs e)
		{
			se.SceneWorld.WorldAdd("label");
		}

		/// <summary>
		/// A plain left click replaces the selection with the row under the pointer, matched by Y
		/// only. With Ctrl or Shift, the tree's own multi-select is kept. Every button then
		/// commits, so the context menu acts on the committed selection.
		/// </summary>
		private void treeViewWorld_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            // Modifier state is read when the click event runs, not from the event arguments.
            bool ctrl = (Control.ModifierKeys & Keys.Control) == Keys.Control;
            bool shift = (Control.ModifierKeys & Keys.Shift) == Keys.Shift;

            if (!ctrl && !shift && e.Button == MouseButtons.Left)
            {
                treeViewWorld.SelectedNodes.Clear();
                DevComponents.AdvTree.Node tn = treeViewWorld.GetNodeAt(e.Location.Y);
                if ( tn!=null )
                    treeViewWorld.SelectedNodes.Add(tn);
            }
			// CommitSel runs for every button and modifier, so Ctrl and Shift clicks also update
			// the editor once the tree has applied its own multi-select.
			CommitSel();


			// The popup goes to the context control of the exact editor type; other editor types
			// get no menu.
			if ( e.Button == MouseButtons.Right && !this.Basic)
			{
				if ( se.GetType() == typeof(SceneEdit2DForm))
					(se as SceneEdit2DForm).sceneObjectContextControl1.Popup();
				else if ( se.GetType() == typeof(SceneEdit3DForm))
					(se as SceneEdit3DForm).sceneObjectContextControl1.Popup();
			}
		}

		/// <summary>
		/// When a host has subscribed to SelectionChanged, it gets the event instead and no commit
		/// is scheduled here. Otherwise the commit is deferred through timer1. Restarting the timer
		/// merges a burst of select events into one CommitSel.
		/// </summary>
		private void treeViewWorld_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
		{
			if ( systemchanging == false && se.IsClosing == false )
			{
                if (SelectionChanged != null)
                {
                    SelectionChanged(this, System.EventArgs.Empty);
                    return;
                }
				timer1.Enabled = true;
				timer1.Stop();
				timer1.Start();	// revtrigger it - since something is going wrong - when the sel scene is inbetween selection change
			}
		}
		/// <summary>
		/// Reads the primary selected node. It is empty when nothing is selected.
		/// </summary>
		public string SelectedId
		{
			get
			{
				DevComponents.AdvTree.Node tna = treeViewWorld.SelectedNode;
				if ( tna != null && tna.Tag.GetType() == typeof(ObjectInfo) )
				{
					ObjectInfo oi = (ObjectInfo) tna.Tag;
					return oi.id;
				}
				return string.Empty;
			}
		}

		private void treeViewWorld_NodeClick(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
		{
			// Every cell is checked, so an icon is found by its image index wherever it sits in
			// the row.
			foreach ( DevComponents.AdvTree.Cell cell in e.Node.Cells)
			{
				if ( cell.Images.ImageIndex == 9)		// scripting icon
				{
					System.Drawing.Rectangle cx = cell.Bounds;
					// Only a click inside the icon cell's own bounds opens the script editor; a
					// click elsewhere on the row does nothing here.
					if ( cx.Contains(e.X, e.Y) )
					{
						if ( se.GetType() == typeof(SceneEdit3DForm))
							(se as SceneEdit3DForm).op.DoEditScript(); 
						else
							(se as SceneEdit2DForm).DoEditScript();
					}
				}
				if ( cell.Images.ImageIndex == 10 )	// keyframeing icon
				{
					if (cell.Bounds.Contains(e.X, e.Y))
					{
						if ( se.GetType() == typeof(SceneEdit3DForm))
							(se as SceneEdit3DForm).DoEditSequences(); 
						else
							(se as SceneEdit2DForm).DoEditSequences();
					}
				}
			}
		}

		/// <summary>
		/// A left press on a cell arms drag tracking and restarts timer2. Any other press, or a
		/// press on empty space, disarms it.
		/// </summary>
		private void treeViewWorld_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
			// The hit test is by cell, so a press on a row's empty area past its cells counts as
			// empty space.
			DevComponents.AdvTree.Cell cell = this.treeViewWorld.GetCellAt(new Point(e.X, e.Y));
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{

				if (cell!=null)
				{
					anydrag = true;
					// draginternal is armed together with anydrag, so both drag checks start live
					// and timer2 begins polling.
					draginternal = true;
					timer2.Enabled = true;
					timer2.Stop();
					timer2.Start();
				}
				else
				{
					timer2.Stop();
					timer2.Enabled = false;
					anydrag = false;
				}
			}
			else
			{
				timer2.Stop();
				timer2.Enabled = false;
				anydrag = false;
			}

		}

		private void treeViewWorld_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Release ends tracking and stops polling; draginternal is left as it was until the
			// next press sets it.
			if (anydrag)
			{
				timer2.Stop();
				timer2.Enabled = false;
				anydrag = false;
			}
		}
		private void treeViewWorld_MouseMove(object sender, MouseEventArgs e)
		{
		}
		private void treeViewWorld_Click(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// First pass: each tree node's ObjectInfo gets its XML element, found by id anywhere in
		/// the pack. All elements are located before any is moved. Ids must be unique for the
		/// lookup to pick the right element.
		/// </summary>
		void ScanNodes(XmlNode root, DevComponents.AdvTree.NodeCollection nodes, ref List<ObjectInfo> ois)
		{
			foreach (DevComponents.AdvTree.Node node in nodes)
			{
				ObjectInfo oi = node.Tag as ObjectInfo;
				// The XPath is built from the id text and searches the whole pack, so the root
				// argument only passes the new parent down to the next level.
				XmlNode newnode = XmlRW.FastGetNode(se.pck.Root, "descendant::object[attribute::id=\"" + oi.id + "\"]");
				oi.temp = newnode;
				ois.Add(oi);
				// Children are scanned with their own element as root, keeping parents located
				// before their children in ois.
				if ( node.Nodes!=null)
					ScanNodes(newnode, node.Nodes, ref ois);
			}
		}
		/// <summary>
		/// Second pass: each element is detached and appended under its new tree parent, so XML
		/// sibling order follows tree order. ChangeRelativeTransforms is given the old and new
		/// parent while the element is still attached. Objects not shown in the tree stay where
		/// they were.
		/// </summary>
		void AddNodes(XmlNode root, DevComponents.AdvTree.NodeCollection nodes)
		{
			
			foreach (DevComponents.AdvTree.Node node in nodes)
			{
				ObjectInfo oi = node.Tag as ObjectInfo;
				XmlNode newone = oi.temp as XmlNode;
				// A located element is moved rather than copied, so its transform is converted
				// from its old parent to the new one before it is detached.
				if ( newone.ParentNode !=null)
				{
					se.SceneWorld.ChangeRelativeTransforms(newone, newone.ParentNode, root);
					newone.ParentNode.RemoveChild(newone);
				}
					
				// AppendChild puts each element after its current siblings, so walking the nodes
				// in tree order leaves the children in tree order.
				root.AppendChild(newone);
				if ( node.Nodes!=null)
					AddNodes(oi.temp as XmlNode, node.Nodes);
			}
		}
		/// <summary>
		/// temp is cleared afterwards so ObjectInfo entries don't keep XML nodes alive. The whole
		/// reorganisation is recorded as a single document change.
		/// </summary>
		private void treeViewWorld_AfterNodeDrop(object sender, DevComponents.AdvTree.TreeDragDropEventArgs e)
		{
			List<ObjectInfo> nl = new List<ObjectInfo>();
			// Both passes run over the entire tree, not just the dropped node, so every listed
			// object is detached and appended again.
			ScanNodes(se.pck.Root, treeViewWorld.Nodes, ref nl);
			AddNodes(se.pck.Root, treeViewWorld.Nodes);
			foreach(ObjectInfo oi in nl)
			{
				oi.temp = null;
			}
			se.ChangedDoc("Organize Objects");
		}
		/// <summary>
		/// Armed on each left press on a cell. WorldDragBegin clears it once the pointer has left
		/// the area with a node selected, after which QueryContinueDrag no longer cancels.
		/// </summary>
		bool draginternal=false;
		/// <summary>
		/// Cancels an internal drag when the pointer leaves the area. Once timer2 has cleared
		/// draginternal, this no longer cancels.
		/// </summary>
		private void treeViewWorld_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
		{
			if (anydrag && draginternal && MouseOutside())
			{
				e.Action = DragAction.Cancel;
			}
		}
		/// <summary>
		/// Hit area is the tree bounds grown by 10 on each side, then shifted up and left by 5.
		/// Example: bounds (0,0,292,216) become (-15,-15,312,236), so x runs from -15 to 296 and y
		/// from -15 to 220.
		/// </summary>
		bool MouseOutside()
		{
			Rectangle mousepos = treeViewWorld.Bounds;
			mousepos.Inflate(10,10);
			mousepos.Offset(-5, -5);
			return !mousepos.Contains(this.treeViewWorld.PointToClient(MousePosition));
		}
		void WorldDragBegin()
		{
			// Without a selected node the flag is left armed, so leaving the area keeps cancelling
			// the drag.
			if (treeViewWorld.SelectedNode == null)
				return;
			if ( anydrag && draginternal)
			{
				this.draginternal = false;
			}
		}
		/// <summary>
		/// A drop is allowed at top level, or inside a group or groupfolder node. It is refused
		/// onto the node being dragged.
		/// </summary>
		private void treeViewWorld_NodeDragFeedback(object sender, DevComponents.AdvTree.TreeDragFeedbackEventArgs e)
		{
			e.AllowDrop=true;
			// Tags are compared rather than nodes, which refuses a drop into the very node being
			// dragged.
			if ( e.ParentNode != null && e.ParentNode.Tag == e.DragNode.Tag)
				e.AllowDrop = false;
			if ( e.ParentNode !=null)
			{
				ObjectInfo oi = e.ParentNode.Tag as ObjectInfo;
				// Type names compare ignoring case, so a Group or GROUPFOLDER parent also accepts
				// drops.
				if (string.Compare(oi.type, "group",true)==0)
					{ }
				else if (string.Compare(oi.type, "groupfolder",true)==0)
				{}
				else
					e.AllowDrop=false;
			}
		}

		/// <summary>
		/// Polls every 50 ms while a drag is armed. Stopping before the work and starting after
		/// keeps a slow tick from overlapping the next one.
		/// </summary>
		private void timer2_Tick(object sender, System.EventArgs e)
		{
			timer2.Stop();
			if (anydrag && draginternal && MouseOutside()) 
			{ 
				// WorldDragBegin is called on every tick while the pointer stays outside and
				// tracking is armed, but it only has an effect once.
				WorldDragBegin();
			}
			timer2.Start();
		}

		private void buttonItemAddFolder_Click(object sender, EventArgs e)
		{
			// Folder creation goes through the editor rather than WorldAdd.
			se.FolderMake();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Both timers and the image list were created with components, so disposing it
				// disposes them too.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SceneObjectsControl));
			this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
			this.bar1 = new DevComponents.DotNetBar.Bar();
			this.buttonItemAddObject3D = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemAddMesh = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemAddFolder = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemAddCamera = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemAddLight = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemAddText = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemAddWayPoint = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemAddEmitter = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemAddEffectPoint = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemAddEffectPlane = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemAddEffectCube = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemAddObject2D = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemAddBitmap2D = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemLabel = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemText2D = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemAddList = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemAddBitmapButton = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemEffectPoint2D = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemEffectPlane2D = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemRemove = new DevComponents.DotNetBar.ButtonItem();
			this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.treeViewWorld = new DevComponents.AdvTree.AdvTree();
			this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
			this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
			this.elementStyleStd = new DevComponents.DotNetBar.ElementStyle();
			this.elementStyleStdSel = new DevComponents.DotNetBar.ElementStyle();
			this.elementStyle3 = new DevComponents.DotNetBar.ElementStyle();
			this.elementStyle4 = new DevComponents.DotNetBar.ElementStyle();
			this.elementStyle5 = new DevComponents.DotNetBar.ElementStyle();
			this.elementStyle6 = new DevComponents.DotNetBar.ElementStyle();
			this.elementStyleFolder = new DevComponents.DotNetBar.ElementStyle();
			this.elementStyleFolderSel = new DevComponents.DotNetBar.ElementStyle();
			this.cell1 = new DevComponents.AdvTree.Cell();
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.treeViewWorld)).BeginInit();
			this.SuspendLayout();
			// 
			// imageListSmall
			// 
			this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
			this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListSmall.Images.SetKeyName(0, "");
			this.imageListSmall.Images.SetKeyName(1, "");
			this.imageListSmall.Images.SetKeyName(2, "");
			this.imageListSmall.Images.SetKeyName(3, "");
			this.imageListSmall.Images.SetKeyName(4, "crate_group_frame_24.png");
			this.imageListSmall.Images.SetKeyName(5, "");
			this.imageListSmall.Images.SetKeyName(6, "");
			this.imageListSmall.Images.SetKeyName(7, "");
			this.imageListSmall.Images.SetKeyName(8, "");
			this.imageListSmall.Images.SetKeyName(9, "");
			this.imageListSmall.Images.SetKeyName(10, "");
			this.imageListSmall.Images.SetKeyName(11, "");
			this.imageListSmall.Images.SetKeyName(12, "");
			this.imageListSmall.Images.SetKeyName(13, "");
			this.imageListSmall.Images.SetKeyName(14, "");
			this.imageListSmall.Images.SetKeyName(15, "");
			this.imageListSmall.Images.SetKeyName(16, "");
			this.imageListSmall.Images.SetKeyName(17, "");
			this.imageListSmall.Images.SetKeyName(18, "");
			this.imageListSmall.Images.SetKeyName(19, "");
			this.imageListSmall.Images.SetKeyName(20, "");
			this.imageListSmall.Images.SetKeyName(21, "");
			this.imageListSmall.Images.SetKeyName(22, "");
			this.imageListSmall.Images.SetKeyName(23, "crate_group_24.png");
			this.imageListSmall.Images.SetKeyName(24, "emitter.png");
			this.imageListSmall.Images.SetKeyName(25, "table_16.png");
			this.imageListSmall.Images.SetKeyName(26, "square_config_16.png");
			this.imageListSmall.Images.SetKeyName(27, "games_config_16.png");
			// 
			// bar1
			// 
			this.bar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bar1.Images = this.imageListSmall;
			this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemAddObject3D,
            this.buttonItemAddObject2D,
            this.buttonItemRemove});
			this.bar1.Location = new System.Drawing.Point(0, 216);
			this.bar1.Name = "bar1";
			this.bar1.RoundCorners = false;
			this.bar1.Size = new System.Drawing.Size(292, 33);
			this.bar1.Stretch = true;
			this.bar1.Style = ((DevComponents.DotNetBar.eDotNetBarStyle)(4));
			this.bar1.TabIndex = 46;
			this.bar1.TabStop = false;
			this.bar1.Text = "bar1";
			// 
			// buttonItemAddObject3D
			// 
			this.buttonItemAddObject3D.Image = global::DXStudio.Properties.Resources.add_24;
			this.buttonItemAddObject3D.Name = "buttonItemAddObject3D";
			this.buttonItemAddObject3D.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemAddMesh,
            this.buttonItemAddFolder,
            this.buttonItemAddCamera,
            this.buttonItemAddLight,
            this.buttonItemAddText,
            this.buttonItemAddWayPoint,
            this.buttonItemAddEmitter,
            this.buttonItemAddEffectPoint,
            this.buttonItemAddEffectPlane,
            this.buttonItemAddEffectCube});
			this.buttonItemAddObject3D.SubItemsExpandWidth = 11;
			this.superTooltip1.SetSuperTooltip(this.buttonItemAddObject3D, new DevComponents.DotNetBar.SuperTooltipInfo("Add 3D Object", "", "Adds a new 3D object to the scene.", global::DXStudio.Properties.Resources.add_24, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
			this.buttonItemAddObject3D.Text = "Add Object";
			this.buttonItemAddObject3D.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.buttonItemAddObject3D_PopupOpen);
			this.buttonItemAddObject3D.Click += new System.EventHandler(this.buttonItemAddObject3D_Click);
			// 
			// buttonItemAddMesh
			// 
			this.buttonItemAddMesh.Image = global::DXStudio.Properties.Resources.objects_24;
			this.buttonItemAddMesh.Name = "buttonItemAddMesh";
			this.buttonItemAddMesh.SubItemsExpandWidth = 11;
			this.buttonItemAddMesh.Text = "Mesh";
			// 
			// buttonItemAddFolder
			// 
			this.buttonItemAddFolder.Image = global::DXStudio.Properties.Resources.folder_24;
			this.buttonItemAddFolder.Name = "buttonItemAddFolder";
			this.buttonItemAddFolder.Text = "Folder";
			this.buttonItemAddFolder.Click += new System.EventHandler(this.buttonItemAddFolder_Click);
			// 
			// buttonItemAddCamera
			// 
			this.buttonItemAddCamera.BeginGroup = true;
			this.buttonItemAddCamera.Image = global::DXStudio.Properties.Resources.webcam2_24;
			this.buttonItemAddCamera.Name = "buttonItemAddCamera";
			this.buttonItemAddCamera.SubItemsExpandWidth = 11;
			this.buttonItemAddCamera.Text = "Camera";
			this.buttonItemAddCamera.Click += new System.EventHandler(this.barItemAddObjectCamera_Click);
			// 
			// buttonItemAddLight
			// 
			this.buttonItemAddLight.Image = global::DXStudio.Properties.Resources.lamp_24;
			this.buttonItemAddLight.Name = "buttonItemAddLight";
			this.buttonItemAddLight.SubItemsExpandWidth = 11;
			this.buttonItemAddLight.Text = "Light";
			this.buttonItemAddLight.Click += new System.EventHandler(this.barItemAddObjectLight_Click);
			// 
			// buttonItemAddText
			// 
			this.buttonItemAddText.Image = global::DXStudio.Properties.Resources.text_24;
			this.buttonItemAddText.Name = "buttonItemAddText";
			this.buttonItemAddText.SubItemsExpandWidth = 11;
			this.buttonItemAddText.Text = "Text";
			this.buttonItemAddText.Click += new System.EventHandler(this.barItemAddObjectText_Click);
			// 
			// buttonItemAddWayPoint
			// 
			this.buttonItemAddWayPoint.Image = global::DXStudio.Properties.Resources.waypoint_24;
			this.buttonItemAddWayPoint.Name = "buttonItemAddWayPoint";
			this.buttonItemAddWayPoint.SubItemsExpandWidth = 11;
			this.buttonItemAddWayPoint.Text = "Waypoint";
			this.buttonItemAddWayPoint.Click += new System.EventHandler(this.buttonItemAddWayPoint_Click);
			// 
			// buttonItemAddEmitter
			// 
			this.buttonItemAddEmitter.BeginGroup = true;
			this.buttonItemAddEmitter.Image = global::DXStudio.Properties.Resources.emitter;
			this.buttonItemAddEmitter.Name = "buttonItemAddEmitter";
			this.buttonItemAddEmitter.Text = "Emitter";
			this.buttonItemAddEmitter.Click += new System.EventHandler(this.buttonItemAddEmitter_Click);
			// 
			// buttonItemAddEffectPoint
			// 
			this.buttonItemAddEffectPoint.BeginGroup = true;
			this.buttonItemAddEffectPoint.Image = global::DXStudio.Properties.Resources.effect_point;
			this.buttonItemAddEffectPoint.Name = "buttonItemAddEffectPoint";
			this.buttonItemAddEffectPoint.SubItemsExpandWidth = 11;
			this.buttonItemAddEffectPoint.Text = "Effect Point";
			this.buttonItemAddEffectPoint.Click += new System.EventHandler(this.barItemAddObjectEffectPoint_Click);
			// 
			// buttonItemAddEffectPlane
			// 
			this.buttonItemAddEffectPlane.Image = global::DXStudio.Properties.Resources.effect_plane;
			this.buttonItemAddEffectPlane.Name = "buttonItemAddEffectPlane";
			this.buttonItemAddEffectPlane.SubItemsExpandWidth = 11;
			this.buttonItemAddEffectPlane.Text = "Effect Plane";
			this.buttonItemAddEffectPlane.Click += new System.EventHandler(this.barItemAddObjectEffectPlane_Click);
			// 
			// buttonItemAddEffectCube
			// 
			this.buttonItemAddEffectCube.Image = global::DXStudio.Properties.Resources.effect_cube;
			this.buttonItemAddEffectCube.Name = "buttonItemAddEffectCube";
			this.buttonItemAddEffectCube.SubItemsExpandWidth = 11;
			this.buttonItemAddEffectCube.Text = "Effect Cube";
			this.buttonItemAddEffectCube.Click += new System.EventHandler(this.barItemAddObjectEffectCube_Click);
			// 
			// buttonItemAddObject2D
			// 
			this.buttonItemAddObject2D.Image = global::DXStudio.Properties.Resources.add_24;
			this.buttonItemAddObject2D.Name = "buttonItemAddObject2D";
			this.buttonItemAddObject2D.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemAddBitmap2D,
            this.buttonItemLabel,
            this.buttonItemText2D,
            this.buttonItemAddList,
            this.buttonItemAddBitmapButton,
            this.buttonItemEffectPoint2D,
            this.buttonItemEffectPlane2D});
			this.buttonItemAddObject2D.SubItemsExpandWidth = 11;
			this.superTooltip1.SetSuperTooltip(this.buttonItemAddObject2D, new DevComponents.DotNetBar.SuperTooltipInfo("Add 2D Object", "", "Adds a new 2D object to the scene.", global::DXStudio.Properties.Resources.add_24, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
			this.buttonItemAddObject2D.Text = "Add Object";
			this.buttonItemAddObject2D.Click += new System.EventHandler(this.buttonItemAddObject2D_Click);
			// 
			// buttonItemAddBitmap2D
			// 
			this.buttonItemAddBitmap2D.Image = global::DXStudio.Properties.Resources.paint_24;
			this.buttonItemAddBitmap2D.Name = "buttonItemAddBitmap2D";
			this.buttonItemAddBitmap2D.SubItemsExpandWidth = 11;
			this.buttonItemAddBitmap2D.Text = "Add Bitmap...";
			this.buttonItemAddBitmap2D.Click += new System.EventHandler(this.barItemAddObject2DBitmap_Click);
			// 
			// buttonItemLabel
			// 
			this.buttonItemLabel.Image = global::DXStudio.Properties.Resources.text_24;
			this.buttonItemLabel.Name = "buttonItemLabel";
			this.buttonItemLabel.Text = "Label";
			this.buttonItemLabel.Click += new System.EventHandler(this.buttonItemLabel_Click);
			// 
			// buttonItemText2D
			// 
			this.buttonItemText2D.Image = global::DXStudio.Properties.Resources.text_24;
			this.buttonItemText2D.Name = "buttonItemText2D";
			this.buttonItemText2D.SubItemsExpandWidth = 11;
			this.buttonItemText2D.Text = "Text";
			this.buttonItemText2D.Click += new System.EventHandler(this.barItemAddObject2DText_Click);
			// 
			// buttonItemAddList
			// 
			this.buttonItemAddList.Image = global::DXStudio.Properties.Resources.table_16;
			this.buttonItemAddList.Name = "buttonItemAddList";
			this.buttonItemAddList.Text = "List";
			this.buttonItemAddList.Click += new System.EventHandler(this.buttonItemAddList_Click);
			// 
			// buttonItemAddBitmapButton
			// 
			this.buttonItemAddBitmapButton.Image = global::DXStudio.Properties.Resources.bitmapbutton;
			this.buttonItemAddBitmapButton.Name = "buttonItemAddBitmapButton";
			this.buttonItemAddBitmapButton.Text = "Bitmap Button";
			this.buttonItemAddBitmapButton.Click += new System.EventHandler(this.buttonItemAddBitmapButton_Click);
			// 
			// buttonItemEffectPoint2D
			// 
			this.buttonItemEffectPoint2D.BeginGroup = true;
			this.buttonItemEffectPoint2D.Image = global::DXStudio.Properties.Resources.effect_point;
			this.buttonItemEffectPoint2D.Name = "buttonItemEffectPoint2D";
			this.buttonItemEffectPoint2D.SubItemsExpandWidth = 11;
			this.buttonItemEffectPoint2D.Text = "Effect Point";
			this.buttonItemEffectPoint2D.Click += new System.EventHandler(this.barItemAddObject2DEffectPoint_Click);
			// 
			// buttonItemEffectPlane2D
			// 
			this.buttonItemEffectPlane2D.Image = global::DXStudio.Properties.Resources.effect_plane;
			this.buttonItemEffectPlane2D.Name = "buttonItemEffectPlane2D";
			this.buttonItemEffectPlane2D.SubItemsExpandWidth = 11;
			this.buttonItemEffectPlane2D.Text = "Effect Plane";
			this.buttonItemEffectPlane2D.Click += new System.EventHandler(this.barItemAddObject2DEffectPlane_Click);
			// 
			// buttonItemRemove
			// 
			this.buttonItemRemove.Image = global::DXStudio.Properties.Resources.close2_24;
			this.buttonItemRemove.Name = "buttonItemRemove";
			this.buttonItemRemove.SubItemsExpandWidth = 11;
			this.superTooltip1.SetSuperTooltip(this.buttonItemRemove, new DevComponents.DotNetBar.SuperTooltipInfo("Remove Object", "", "Removes the selected object from the scene.", global::DXStudio.Properties.Resources.close2_24, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
			this.buttonItemRemove.Text = "New Button";
			this.buttonItemRemove.Click += new System.EventHandler(this.barItemRemove_Click);
			// 
			// superTooltip1
			// 
			this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			this.superTooltip1.PositionBelowControl = false;
			// 
			// timer1
			// 
			this.timer1.Interval = 10;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// treeViewWorld
			// 
			this.treeViewWorld.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
			this.treeViewWorld.AllowDrop = true;
			this.treeViewWorld.BackColor = System.Drawing.SystemColors.Window;
			this.treeViewWorld.BackgroundStyle.Class = "TreeBorderKey";
			this.treeViewWorld.ColumnStyleNormal = this.elementStyle2;
			this.treeViewWorld.ColumnsVisible = false;
			this.treeViewWorld.DefaultCellCursor = System.Windows.Forms.Cursors.Hand;
			this.treeViewWorld.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeViewWorld.ExpandWidth = 8;
			this.treeViewWorld.GridColumnLines = false;
			this.treeViewWorld.GridLinesColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.treeViewWorld.ImageList = this.imageListSmall;
			this.treeViewWorld.Indent = 8;
			this.treeViewWorld.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			this.treeViewWorld.Location = new System.Drawing.Point(0, 0);
			this.treeViewWorld.Margin = new System.Windows.Forms.Padding(0);
			this.treeViewWorld.MultiSelect = true;
			this.treeViewWorld.Name = "treeViewWorld";
			this.treeViewWorld.NodesConnector = this.nodeConnector1;
			this.treeViewWorld.NodeSpacing = 0;
			this.treeViewWorld.NodeStyle = this.elementStyleStd;
			this.treeViewWorld.NodeStyleSelected = this.elementStyleStdSel;
			this.treeViewWorld.PathSeparator = ";";
			this.treeViewWorld.SelectionBoxStyle = ((DevComponents.AdvTree.eSelectionStyle)(0));
			this.treeViewWorld.Size = new System.Drawing.Size(292, 216);
			this.treeViewWorld.Styles.Add(this.elementStyleStd);
			this.treeViewWorld.Styles.Add(this.elementStyle2);
			this.treeViewWorld.Styles.Add(this.elementStyle3);
			this.treeViewWorld.Styles.Add(this.elementStyle4);
			this.treeViewWorld.Styles.Add(this.elementStyle5);
			this.treeViewWorld.Styles.Add(this.elementStyle6);
			this.treeViewWorld.Styles.Add(this.elementStyleFolder);
			this.treeViewWorld.Styles.Add(this.elementStyleFolderSel);
			this.treeViewWorld.Styles.Add(this.elementStyleStdSel);
			this.treeViewWorld.TabIndex = 49;
			this.treeViewWorld.Text = "advTree1";
			this.treeViewWorld.Click += new System.EventHandler(this.treeViewWorld_Click);
			this.treeViewWorld.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeViewWorld_MouseClick);
			this.treeViewWorld.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeViewWorld_MouseMove);
			this.treeViewWorld.AfterNodeDrop += new DevComponents.AdvTree.TreeDragDropEventHandler(this.treeViewWorld_AfterNodeDrop);
			this.treeViewWorld.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.treeViewWorld_QueryContinueDrag);
			this.treeViewWorld.NodeDragFeedback += new DevComponents.AdvTree.TreeDragFeedbackEventHander(this.treeViewWorld_NodeDragFeedback);
			this.treeViewWorld.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewWorld_MouseDown);
			this.treeViewWorld.BeforeNodeDrop += new DevComponents.AdvTree.TreeDragDropEventHandler(this.treeViewWorld_BeforeNodeDrop);
			this.treeViewWorld.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.treeViewWorld_AfterNodeSelect);
			this.treeViewWorld.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeViewWorld_MouseUp);
			this.treeViewWorld.AfterCollapse += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.treeViewWorld_AfterCollapse);
			this.treeViewWorld.AfterExpand += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.treeViewWorld_AfterExpand);
			this.treeViewWorld.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.treeViewWorld_NodeClick);
			this.treeViewWorld.AfterCheck += new DevComponents.AdvTree.AdvTreeCellEventHandler(this.treeViewWorld_AfterCheck);
			// 
			// elementStyle2
			// 
			this.elementStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.elementStyle2.MarginLeft = 4;
			this.elementStyle2.Name = "elementStyle2";
			this.elementStyle2.PaddingBottom = 1;
			this.elementStyle2.PaddingLeft = 1;
			this.elementStyle2.PaddingRight = 1;
			this.elementStyle2.PaddingTop = 1;
			this.elementStyle2.TextColor = System.Drawing.Color.FromArgb(66, 65, 66);
			this.elementStyle2.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			// 
			// nodeConnector1
			// 
			this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
			// 
			// elementStyleStd
			// 
			this.elementStyleStd.Name = "elementStyleStd";
			this.elementStyleStd.PaddingBottom = 1;
			this.elementStyleStd.PaddingTop = 1;
			this.elementStyleStd.TextColor = System.Drawing.SystemColors.ControlText;
			// 
			// elementStyleStdSel
			// 
			this.elementStyleStdSel.Name = "elementStyleStdSel";
			this.elementStyleStdSel.PaddingBottom = 1;
			this.elementStyleStdSel.PaddingTop = 1;
			this.elementStyleStdSel.TextColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(37));
			// 
			// elementStyle3
			// 
			this.elementStyle3.BackColor = System.Drawing.Color.FromArgb(221, 230, 247);
			this.elementStyle3.BackColor2 = System.Drawing.Color.FromArgb(138, 168, 228);
			this.elementStyle3.BackColorGradientAngle = 90;
			this.elementStyle3.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.elementStyle3.BorderBottomWidth = 1;
			this.elementStyle3.BorderColor = System.Drawing.Color.DarkGray;
			this.elementStyle3.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.elementStyle3.BorderLeftWidth = 1;
			this.elementStyle3.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.elementStyle3.BorderRightWidth = 1;
			this.elementStyle3.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.elementStyle3.BorderTopWidth = 1;
			this.elementStyle3.CornerDiameter = 4;
			this.elementStyle3.Description = "Blue";
			this.elementStyle3.Name = "elementStyle3";
			this.elementStyle3.PaddingBottom = 1;
			this.elementStyle3.PaddingLeft = 1;
			this.elementStyle3.PaddingRight = 1;
			this.elementStyle3.PaddingTop = 1;
			this.elementStyle3.TextColor = System.Drawing.Color.Black;
			// 
			// elementStyle4
			// 
			this.elementStyle4.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.elementStyle4.BackColor2 = System.Drawing.Color.FromArgb(210, 224, 252);
			this.elementStyle4.BackColorGradientAngle = 90;
			this.elementStyle4.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.elementStyle4.BorderBottomWidth = 1;
			this.elementStyle4.BorderColor = System.Drawing.Color.DarkGray;
			this.elementStyle4.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.elementStyle4.BorderLeftWidth = 1;
			this.elementStyle4.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.elementStyle4.BorderRightWidth = 1;
			this.elementStyle4.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.elementStyle4.BorderTopWidth = 1;
			this.elementStyle4.CornerDiameter = 4;
			this.elementStyle4.Description = "BlueLight";
			this.elementStyle4.Name = "elementStyle4";
			this.elementStyle4.PaddingBottom = 1;
			this.elementStyle4.PaddingLeft = 1;
			this.elementStyle4.PaddingRight = 1;
			this.elementStyle4.PaddingTop = 1;
			this.elementStyle4.TextColor = System.Drawing.Color.FromArgb(69, 84, 115);
			// 
			// elementStyle5
			// 
			this.elementStyle5.BackColor = System.Drawing.Color.FromArgb(221, 230, 247);
			this.elementStyle5.BackColor2 = System.Drawing.Color.FromArgb(138, 168, 228);
			this.elementStyle5.BackColorGradientAngle = 90;
			this.elementStyle5.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.elementStyle5.BorderBottomWidth = 1;
			this.elementStyle5.BorderColor = System.Drawing.Color.DarkGray;
			this.elementStyle5.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.elementStyle5.BorderLeftWidth = 1;
			this.elementStyle5.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.elementStyle5.BorderRightWidth = 1;
			this.elementStyle5.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.elementStyle5.BorderTopWidth = 1;
			this.elementStyle5.CornerDiameter = 4;
			this.elementStyle5.Description = "Blue";
			this.elementStyle5.Name = "elementStyle5";
			this.elementStyle5.PaddingBottom = 1;
			this.elementStyle5.PaddingLeft = 1;
			this.elementStyle5.PaddingRight = 1;
			this.elementStyle5.PaddingTop = 1;
			this.elementStyle5.TextColor = System.Drawing.Color.Black;
			// 
			// elementStyle6
			// 
			this.elementStyle6.BackColor = System.Drawing.Color.White;
			this.elementStyle6.BackColor2 = System.Drawing.Color.FromArgb(228, 228, 240);
			this.elementStyle6.BackColorGradientAngle = 90;
			this.elementStyle6.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.elementStyle6.BorderBottomWidth = 1;
			this.elementStyle6.BorderColor = System.Drawing.Color.DarkGray;
			this.elementStyle6.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.elementStyle6.BorderLeftWidth = 1;
			this.elementStyle6.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.elementStyle6.BorderRightWidth = 1;
			this.elementStyle6.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.elementStyle6.BorderTopWidth = 1;
			this.elementStyle6.CornerDiameter = 4;
			this.elementStyle6.Description = "Gray";
			this.elementStyle6.Name = "elementStyle6";
			this.elementStyle6.PaddingBottom = 1;
			this.elementStyle6.PaddingLeft = 1;
			this.elementStyle6.PaddingRight = 1;
			this.elementStyle6.PaddingTop = 1;
			this.elementStyle6.TextColor = System.Drawing.Color.Black;
			// 
			// elementStyleFolder
			// 
			this.elementStyleFolder.BackColor2SchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(3));
			this.elementStyleFolder.BackColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(2));
			this.elementStyleFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.elementStyleFolder.Name = "elementStyleFolder";
			this.elementStyleFolder.PaddingBottom = 1;
			this.elementStyleFolder.PaddingTop = 1;
			this.elementStyleFolder.TextColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(7));
			this.elementStyleFolder.TextShadowColor = System.Drawing.Color.Black;
			// 
			// elementStyleFolderSel
			// 
			this.elementStyleFolderSel.BackColor2SchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(2));
			this.elementStyleFolderSel.BackColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(1));
			this.elementStyleFolderSel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.elementStyleFolderSel.Name = "elementStyleFolderSel";
			this.elementStyleFolderSel.PaddingBottom = 1;
			this.elementStyleFolderSel.PaddingTop = 1;
			this.elementStyleFolderSel.TextColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(7));
			// 
			// cell1
			// 
			this.cell1.Name = "cell1";
			this.cell1.StyleMouseOver = null;
			// 
			// timer2
			// 
			this.timer2.Interval = 50;
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// SceneObjectsControl
			// 
			this.Controls.Add(this.treeViewWorld);
			this.Controls.Add(this.bar1);
			this.Name = "SceneObjectsControl";
			this.Size = new System.Drawing.Size(292, 249);
			((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.treeViewWorld)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}

/*
 * A WinForms user control that shows the document's scripts as a tree and sends edit, rename,
 * remove and add actions to the editor. RefreshScripts rebuilds the tree from the root memory
 * pack: a "document" node, its .js entries, then world nodes built by RefreshScriptsWorld, which
 * recurses into control and module subworlds. Each node carries a ScriptNodeInfo in its Tag.
 * EditScript reads which of its fields are non-empty to pick the target: a pack file, the document
 * script, a scene script, an object definition, an object or a keyframe. The tree is rebuilt on
 * load and whenever it becomes visible, and it cannot be collapsed.
 */
namespace DXStudio.Instruments.CodePad
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Xml;
	using System.Xml.XPath;
	using System.IO;

	public class ScriptBrowserControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Locator stored in each tree node's Tag. An empty string means "not set", and EditScript
		/// tests Length on these fields, so they must never be null; an empty scenefullsrc means
		/// the node belongs to the root document rather than a scene.
		/// </summary>
		public class ScriptNodeInfo
		{
			public string scenefullsrc = string.Empty;
			public string objectid = string.Empty;
			public string keyframesequence = string.Empty;
			public string keyframetime = string.Empty;
			public string objectdefid = string.Empty;
			public string filename = string.Empty;
			public string controldefid = string.Empty;
			public string moduledefid = string.Empty;
			public ScriptNodeInfo()
			{
			}

			/// <summary>
			/// Leaves filename, controldefid and moduledefid as empty strings, so EditScript treats
			/// the node as a scene, object, object-definition or keyframe entry, never as a file.
			/// </summary>
			public ScriptNodeInfo(string thisscenefullsrc, string thisobjectid, string thiskeyframesequence, string thiskeyframetime, string thisobjectdefid)
			{
				scenefullsrc = thisscenefullsrc;
				objectid = thisobjectid;
				keyframesequence = thiskeyframesequence;
				keyframetime = thiskeyframetime;
				objectdefid = thisobjectdefid;
			}

			public ScriptNodeInfo(string thisscenefullsrc, string thisobjectid, string thiskeyframesequence, string thiskeyframetime, string thisobjectdefid, string filename,string controldefid,string moduledefid)
			{
				scenefullsrc = thisscenefullsrc;
				objectid = thisobjectid;
				keyframesequence = thiskeyframesequence;
				keyframetime = thiskeyframetime;
				objectdefid = thisobjectdefid;
				this.filename=filename;
				this.controldefid = controldefid;
				this.moduledefid = moduledefid;
			}
		}
		#region Controls
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.TreeView treeViewScripts;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addScriptFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem browseToolStripMenuItem;
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Image key 0 is the grey icon and key 1 the coloured one; the refresh code uses index 0
		/// for "no script" and 1 for "has script".
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DXStudio.Instruments.CodePad.ScriptBrowserControl));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.treeViewScripts = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addScriptFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.browseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "script_16_grey.png");
            this.imageList1.Images.SetKeyName(1, "script_16.png");
            // 
            // treeViewScripts
            // 
            this.treeViewScripts.ContextMenuStrip = this.contextMenuStrip1;
            this.treeViewScripts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewScripts.FullRowSelect = true;
            this.treeViewScripts.HotTracking = true;
            this.treeViewScripts.ImageIndex = 0;
            this.treeViewScripts.ImageList = this.imageList1;
            this.treeViewScripts.Location = new System.Drawing.Point(0, 0);
            this.treeViewScripts.Name = "treeViewScripts";
            this.treeViewScripts.SelectedImageIndex = 1;
            this.treeViewScripts.ShowRootLines = false;
            this.treeViewScripts.Size = new System.Drawing.Size(150, 150);
            this.treeViewScripts.StateImageList = this.imageList1;
            this.treeViewScripts.TabIndex = 0;
            this.treeViewScripts.DoubleClick += new System.EventHandler(this.treeViewScripts_DoubleClick);
            this.treeViewScripts.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewScripts_BeforeCollapse);
            this.treeViewScripts.VisibleChanged += new System.EventHandler(this.treeViewScripts_VisibleChanged);
            this.treeViewScripts.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewScripts_NodeMouseClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addScriptFileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(168, 146);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // addScriptFileToolStripMenuItem
            // 
            this.addScriptFileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.browseToolStripMenuItem});
            this.addScriptFileToolStripMenuItem.Name = "addScriptFileToolStripMenuItem";
            this.addScriptFileToolStripMenuItem.Size = new System.Drawing.Size(167, 30);
            this.addScriptFileToolStripMenuItem.Text = "Add Include File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.newToolStripMenuItem.Text = "New...";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // browseToolStripMenuItem
            // 
            this.browseToolStripMenuItem.Name = "browseToolStripMenuItem";
            this.browseToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.browseToolStripMenuItem.Text = "Browse...";
            this.browseToolStripMenuItem.Click += new System.EventHandler(this.browseToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.AutoToolTip = true;
            this.editToolStripMenuItem.Image = global::DXStudio.Properties.Resources.notepad_24;
            this.editToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(167, 30);
            this.editToolStripMenuItem.Text = "&Edit";
            this.editToolStripMenuItem.ToolTipText = "Edit the selected script";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(167, 30);
            this.renameToolStripMenuItem.Text = "&Rename";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = global::DXStudio.Properties.Resources.close2_16;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(167, 30);
            this.deleteToolStripMenuItem.Text = "&Remove";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // ScriptBrowserControl
            // 
            this.Controls.Add(this.treeViewScripts);
            this.Name = "ScriptBrowserControl";
            this.Load += new System.EventHandler(this.ScriptBrowser_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		public ScriptBrowserControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Adds the script entries of world w under thisnode. With neednode true it first creates a
		/// child node named after the world's file, with its icon chosen by whether the pack root
		/// has a script, and hangs all entries there. With neednode false the entries go straight
		/// onto thisnode. Returns without change if w or its pack is null.
		/// </summary>
		public void RefreshScriptsWorld(System.Windows.Forms.TreeNode thisnode, WorldBase w,bool neednode)
		{
			if (w == null) return;
			if (w.pck == null) return;

			bool thisesceneOK = XmlRW.HasScript(w.pck.Root);

			System.Windows.Forms.TreeNode newnode = null;
			if (neednode)
			{
				newnode = new System.Windows.Forms.TreeNode();
				newnode.Text = Utils.DXPathGetFilename(w.FullSrc);
				newnode.ImageIndex = (thisesceneOK ? 1 : 0);
				newnode.Tag = new ScriptNodeInfo(w.FullSrc, "", "", "", "");
				thisnode.Nodes.Add(newnode);
			}
			else
				newnode = thisnode;

			// The exact type comparison means a subclass of World3D or World2D matches neither
			// branch. 3D worlds use the definition's DefaultScriptExists flag, while 2D worlds
			// check the matching objectdef element in the XML.
			if (w.GetType() == typeof(World3D))
			{
				foreach (ObjectDefBase od in w.ObjectDefs)
				{
					if (od.DefaultScriptExists)
					{
						System.Windows.Forms.TreeNode childnode = new System.Windows.Forms.TreeNode(od.Id);
						childnode.ImageIndex = 1;
						childnode.Tag = new ScriptNodeInfo(w.FullSrc, "", "", "", od.Id);
						newnode.Nodes.Add(childnode);
					}
				}
			}
			if (w.GetType() == typeof(World2D))
			{
				foreach (ObjectDefBase od in w.ObjectDefs)
				{
					// Finds the objectdef element with this id among the direct children of the
					// pack root; a definition with no such element is skipped.
					System.Xml.XmlNode thisnode3 = XmlRW.FastGetNode(w.pck.Root, "child::objectdef[attribute::id=\"" + od.Id + "\"]");
					if (thisnode3 != null)
					{
						bool shasscript = XmlRW.HasScript(thisnode3);
						if (shasscript)
						{
							System.Windows.Forms.TreeNode childnode = new System.Windows.Forms.TreeNode(od.Id);
							childnode.ImageIndex = 1;
							childnode.Tag = new ScriptNodeInfo(w.FullSrc, "", "", "", od.Id);
							newnode.Nodes.Add(childnode);
						}
					}
				}
			}

			// Subworlds are recursed with neednode true, so each nested world gets its own node
			// under this world's node, as deep as the nesting goes.
			foreach (ControlDef cd in w.ControlDefs)
			{
				if (cd.subworld != null)
				{
					RefreshScriptsWorld(newnode, cd.subworld,true);
				}

			}
			foreach (ModuleDef md in w.ModuleDefs)
			{
				if (md.subworld != null)
				{
					RefreshScriptsWorld(newnode, md.subworld,true);
				}

			}

			XmlNode thisscene = w.pck.Root;
            XPathNavigator mynav = thisscene.CreateNavigator();
			// descendant::object also matches objects nested inside other objects, and each one
			// with its own script gets a node.
			XPathNodeIterator myni = mynav.Select("descendant::object");
			while (myni.MoveNext())
			{
				XmlNode node2 = ((System.Xml.IHasXmlNode)myni.Current).GetNode();

				bool shasscript = XmlRW.HasScript(node2);
				string sobjectid = XmlRW.GetAString(node2, "id");
				if (shasscript)
				{
					System.Windows.Forms.TreeNode childnode = new TreeNode(sobjectid);
					childnode.ImageIndex = (shasscript ? 1 : 0);
					childnode.Tag = new ScriptNodeInfo(w.FullSrc, sobjectid, "", "", ""); ;
					newnode.Nodes.Add(childnode);
				}

                XPathNavigator thisnav = node2.CreateNavigator();
				// descendant::keyframe also reaches keyframes of nested objects, so the loop walks
				// up to the nearest "object" ancestor and keeps only keyframes owned by node2. For
				// object A containing object B with keyframe K: when node2 is A, K's owner is B,
				// so K is skipped; when node2 is B, K is listed once.
				XPathNodeIterator thisni = thisnav.Select("descendant::keyframe");
				while (thisni.MoveNext())
				{
					XmlNode keyframenode = ((System.Xml.IHasXmlNode)thisni.Current).GetNode();
					XmlNode ownerobject = keyframenode.ParentNode;
					while (ownerobject != null && ownerobject.Name != "object")
						ownerobject = ownerobject.ParentNode;
					if (ownerobject != node2) continue;

					bool thishasscript = XmlRW.HasScript(keyframenode);
					if (thishasscript)
					{
						string sframetime = XmlRW.GetAString(keyframenode, "time");
						// The keyframe's parent element is treated as the sequence. For object
						// "ball", sequence "walk" and time "1.5", the label is "ball walk at
						// 1.5s".
						string sframesequenceid = XmlRW.GetAString(keyframenode.ParentNode, "id");
						System.Windows.Forms.TreeNode childnode = new TreeNode(sobjectid + " " + sframesequenceid + " at " + sframetime + "s");
						childnode.ImageIndex = (thishasscript ? 1 : 0);
						childnode.Tag = new ScriptNodeInfo(w.FullSrc, sobjectid, sframesequenceid, sframetime, "");
						newnode.Nodes.Add(childnode);
					}
				}
			}
			// The extension test is case-insensitive. Filling filename makes EditScript handle
			// these nodes as pack files inside the world's pack.
			foreach (MemoryPackEntry mpe in w.pck.Contents)
			{
				if (mpe.Name.ToLower().EndsWith(".js"))
				{
					System.Windows.Forms.TreeNode childnode = new TreeNode(mpe.Name);
					childnode.ImageIndex = 1;
					childnode.Tag = new ScriptNodeInfo(w.FullSrc, "", "", "", "", mpe.Name, "", "");
					newnode.Nodes.Add(childnode);
				}
			}

		}

		/// <summary>
		/// Does nothing while the control is hidden; the VisibleChanged handler calls it again once
		/// the control is shown.
		/// </summary>
		public void RefreshScripts()
		{
			if (!this.Visible)
				return;

			if (DXStudioRootForm.Instance.rooteditorinfo == null) return;
			MemoryPack rootmp = DXStudioRootForm.Instance.rooteditorinfo.MemPack;
			if (rootmp == null) return;

			// The scroll position is captured before the nodes are cleared and restored after
			// EndUpdate, so a rebuild keeps the view in place.
			ControlScrollPos ccp = new ControlScrollPos(treeViewScripts);
			treeViewScripts.BeginUpdate();
			treeViewScripts.Nodes.Clear();
			// The all-empty Tag sends an edit of this node to the document script, and its .js
			// children to the director's pack.
			System.Windows.Forms.TreeNode topnode = new System.Windows.Forms.TreeNode("document");
            string ssceneValue = string.Empty;
            XmlRW.LoadScript(rootmp.Root, ref ssceneValue);
            topnode.ImageIndex = (ssceneValue.Length > 0 ? 1 : 0);
			topnode.Tag = new ScriptBrowserControl.ScriptNodeInfo(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
			treeViewScripts.Nodes.Add(topnode);
			foreach (MemoryPackEntry mpe in rootmp.Contents)
			{
				if (mpe.Name.ToLower().EndsWith(".js"))
				{
					System.Windows.Forms.TreeNode childnode = new TreeNode(mpe.Name);
					childnode.ImageIndex = 1;
					childnode.Tag = new ScriptBrowserControl.ScriptNodeInfo(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, mpe.Name,"","");
					topnode.Nodes.Add(childnode);
				}
			}

			MemoryPack[] mpdocs = DXStudioRootForm.Instance.AllPacks;

			// A pack gets its own world node only if its parent entry lies in the root pack and it
			// has a world whose XML root is loaded.
			foreach (MemoryPack mp in mpdocs)
			{
				if (mp.parententry != null)
					if (mp.parententry.MemoryPack == rootmp)
						if (mp.World != null)
							if (mp.World.pck != null)
								if (mp.World.pck.Root != null)
								{
									RefreshScriptsWorld(topnode, mp.World,true);
								}
			}
			// The root world's entries attach directly to the "document" node (neednode false)
			// instead of to a separate world node.
			if (rootmp.World != null)
			{
				RefreshScriptsWorld(topnode, rootmp.World,false);
			}

			topnode.ExpandAll();
			treeViewScripts.EndUpdate();
			ccp.Restore();
		}

		/// <summary>
		/// EditSel, RenameSel and DeleteSel share one pattern and differ only in the flags passed.
		/// The cast assumes every node carries a ScriptNodeInfo, which the refresh code ensures.
		/// </summary>
		private void EditSel()
		{
			if (treeViewScripts.SelectedNode == null) return;
			ScriptBrowserControl.ScriptNodeInfo sni = (ScriptBrowserControl.ScriptNodeInfo)treeViewScripts.SelectedNode.Tag;

			EditScript(sni,false,false);
		}

		private void RenameSel()
		{
			if (treeViewScripts.SelectedNode == null) return;
			ScriptBrowserControl.ScriptNodeInfo sni = (ScriptBrowserControl.ScriptNodeInfo)treeViewScripts.SelectedNode.Tag;

			EditScript(sni, true, false);
		}

		private void DeleteSel()
		{
			if (treeViewScripts.SelectedNode == null) return;
			ScriptBrowserControl.ScriptNodeInfo sni = (ScriptBrowserControl.ScriptNodeInfo)treeViewScripts.SelectedNode.Tag;

			EditScript(sni, false, true);
		}

		/// <summary>
		/// Works on a scene-level node whose pack is already resolved. It tests in this order: file
		/// name, then no object id (scene script if objectdefid is also empty, otherwise the object
		/// definition), then keyframe time, then plain object. The rename and del flags only act on
		/// file nodes; other nodes just open their script.
		/// </summary>
		private void EditScript(MemoryPack mp, ScriptBrowserControl.ScriptNodeInfo sni,bool rename, bool del)
		{
			if (sni.filename.Length > 0)
			{
				if (rename)
				{
					RenameForm rform = new RenameForm("Script File", sni.filename);
					if (rform.ShowDialog(this) != DialogResult.OK) return;
					// The old and new names are joined with the pack's FullSrc, so the resource is
					// renamed by its full path.
					DXStudioRootForm.Instance.RenameResource(Utils.DXPathCombine(mp.FullSrc, rform.EntityOldName), Utils.DXPathCombine(mp.FullSrc, rform.EntityName), true,false);
					return;
				}
				if (del)
				{
					DXStudioRootForm.Instance.RemoveResource(mp, sni.filename);
					return;
				}


				DXStudioRootForm.Instance.ResourceEditBegin(mp, sni.filename);
				return;
			}
			if (sni.objectid.Length == 0)
			{
				if (sni.objectdefid.Length == 0)
				{
					mp.World.EditSceneScript();
					return;
				}
				DXStudioRootForm.Instance.sourceedit.LinkObjectDef(mp.World, sni.objectdefid);
				return;
			}
			if (sni.keyframetime.Length > 0)
			{
				DXStudioRootForm.Instance.sourceedit.LinkSeqKeyframe(mp.World, sni.objectid, sni.keyframesequence, XmlRW.ParseFloat(sni.keyframetime));
				return;
			}
			DXStudioRootForm.Instance.sourceedit.LinkObject(mp.World, sni.objectid);
		}

        /// <summary>
        /// An empty scenefullsrc means a root-level node. File actions there go through the
        /// director's pack, and any other root node opens the document script. Otherwise the pack
        /// is looked up by scenefullsrc, and nothing happens if it is not found.
        /// </summary>
        public void EditScript(ScriptBrowserControl.ScriptNodeInfo sni, bool rename, bool del)
		{
			if (sni.scenefullsrc.Length == 0)
			{
				if (sni.filename.Length > 0)
				{
					if (rename)
					{
						RenameForm rform = new RenameForm("Script File", sni.filename);
						if (rform.ShowDialog(this) != DialogResult.OK) return;
						DXStudioRootForm.Instance.director.fileResources1.DoRename(rform.EntityOldName, rform.EntityName);
						DXStudioRootForm.Instance.director.ChangedDoc("Rename Script File");
						return;
					}
					if (del)
					{
						DXStudioRootForm.Instance.director.pck.Remove(sni.filename);
						DXStudioRootForm.Instance.director.ChangedDoc("Remove Script File");
						return;
					}


					DXStudioRootForm.Instance.ResourceEditBegin(DXStudioRootForm.Instance.director.pck, sni.filename);
					return;
				}
				DXStudioRootForm.Instance.sourceedit.LinkDocumentScript();
				return;
			}
			MemoryPack mp = DXStudioRootForm.Instance.FindMemoryPack(sni.scenefullsrc);
			if (mp != null)
				EditScript(mp, sni, rename,del);
		}

		private void ScriptBrowser_Load(object sender, EventArgs e)
		{
			RefreshScripts();
		}


		private void treeViewScripts_DoubleClick(object sender, EventArgs e)
		{
			EditSel();
		}

		private void treeViewScripts_VisibleChanged(object sender, EventArgs e)
		{
			if (this.Visible) RefreshScripts();
		}

		private void editToolStripMenuItem_Click(object sender, EventArgs e)
		{
			EditSel();
		}

		private void treeViewScripts_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
		{
			// Cancelling every collapse keeps the tree in the fully expanded state set by
			// RefreshScripts.
			e.Cancel = true;
		}

		private void treeViewScripts_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			// Selecting on any mouse click, right-click included, makes the context menu and its
			// actions apply to the clicked node instead of the earlier selection.
			treeViewScripts.SelectedNode = e.Node;
		}

		private void renameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RenameSel();
		}

		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DeleteSel();
		}

		/// <summary>
		/// Rename and Remove are enabled only for file nodes. With no selection, the items keep
		/// whatever state they had before.
		/// </summary>
		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			if (treeViewScripts.SelectedNode == null) return;
			ScriptBrowserControl.ScriptNodeInfo sni = (ScriptBrowserControl.ScriptNodeInfo)treeViewScripts.SelectedNode.Tag;
			renameToolStripMenuItem.Enabled = sni.filename.Length>0;
			deleteToolStripMenuItem.Enabled = sni.filename.Length>0;
		}

		/// <summary>
		/// Creates a .js file in the pack of the selected node's scene, or in the root pack when
		/// nothing is selected or the node is root-level. ".js" is appended unless the name already
		/// ends with it (case-sensitive, so "a.JS" becomes "a.JS.js"). A name that already exists
		/// is rejected with a message.
		/// </summary>
		private void newToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RenameForm rform = new RenameForm();
			rform.EntityOldName = string.Empty;
			rform.EntityType = string.Empty;
			rform.Title = "Enter a filename for your new script file...";
			if (rform.ShowDialog(this) != DialogResult.OK) return;
			string filename = rform.EntityName;
			if (!filename.EndsWith(".js"))
				filename=filename+".js";

			string scenefullsrc=string.Empty;
			
			if (treeViewScripts.SelectedNode != null)
			{
				ScriptBrowserControl.ScriptNodeInfo seleni = (ScriptBrowserControl.ScriptNodeInfo)treeViewScripts.SelectedNode.Tag;
				scenefullsrc = seleni.scenefullsrc;
			}
			
			MemoryPack mp = null;
			if (scenefullsrc.Length > 0)
			{
				mp = DXStudioRootForm.Instance.FindMemoryPack(scenefullsrc);
			}
			else
			{
				if (DXStudioRootForm.Instance.rooteditorinfo == null) return;
				mp = DXStudioRootForm.Instance.rooteditorinfo.MemPack;
			}
			if (mp == null) return;
			if (mp.Exists(filename))
			{
				Utils.ShowMessageBox("That file already exists in the resources.", "File Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			// The new file starts as a single zero byte.
			byte[] b =new byte[1];
			b[0] = (byte)0;
			mp.AddFile(filename, b);
			// A markused element naming the file is appended to the pack's root XML before the
			// change is recorded on the world, or on the director when the pack has no world.
			XmlNode newnode = mp.Root.OwnerDocument.CreateElement("markused");
			XmlRW.SetAString(newnode, "src", filename);
			mp.Root.AppendChild(newnode);
			if (mp.World != null)
			{
				mp.World.ChangedDoc("Add New Script File");
			}
			else
			{
				DXStudioRootForm.Instance.director.ChangedDoc("Add New Script File");
			}

			DXStudioRootForm.Instance.ResourceEditBegin(mp, filename);

		}

		/// <summary>
		/// Same flow as creating a new file, but copies a chosen file from disk and stores the
		/// chosen folder under the "js" key for the next browse.
		/// </summary>
		private void browseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.InitialDirectory = DXStudioRootForm.Instance.GetDirectory("js");
			ofd.Filter = "Script Files (*.js)|*.js|All Files (*.*)|*.*";
			ofd.FilterIndex = 1;
			ofd.DefaultExt = "js";
			ofd.CheckFileExists = true;
			ofd.CheckPathExists = true;
			ofd.RestoreDirectory = true;
			if (ofd.ShowDialog(this) != DialogResult.OK) return;
			DXStudioRootForm.Instance.SetDirectory("js", ofd.FileName);
			// Only the file name is kept as the entry name, so a file is rejected if an entry with
			// the same name already exists, even when it comes from another folder.
			string filename = System.IO.Path.GetFileName(ofd.FileName);

			string scenefullsrc = string.Empty;

			if (treeViewScripts.SelectedNode != null)
			{
				ScriptBrowserControl.ScriptNodeInfo seleni = (ScriptBrowserControl.ScriptNodeInfo)treeViewScripts.SelectedNode.Tag;
				scenefullsrc = seleni.scenefullsrc;
			}

			MemoryPack mp = null;
			if (scenefullsrc.Length > 0)
			{
				mp = DXStudioRootForm.Instance.FindMemoryPack(scenefullsrc);
			}
			else
			{
				if (DXStudioRootForm.Instance.rooteditorinfo == null) return;
                mp = DXStudioRootForm.Instance.rooteditorinfo.MemPack;
			}
			if (mp == null) return;
			if (mp.Exists(filename))
			{
				Utils.ShowMessageBox("That file already exists in the resources.", "File Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			mp.AddFile(filename, ofd.FileName);
			XmlNode newnode = mp.Root.OwnerDocument.CreateElement("markused");
			XmlRW.SetAString(newnode, "src", filename);
			mp.Root.AppendChild(newnode);
			if (mp.World != null)
			{
				mp.World.ChangedDoc("Add Script File");
			}
			else
			{
				DXStudioRootForm.Instance.director.ChangedDoc("Add Script File");
			}
			DXStudioRootForm.Instance.ResourceEditBegin(mp, filename);

		}
	}
}

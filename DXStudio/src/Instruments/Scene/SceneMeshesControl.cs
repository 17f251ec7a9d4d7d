using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

namespace DXStudio.Instruments.Scene
{
	/// <summary>
	/// The 3D scene's meshes (objectdef entries) with their subgroups. A mesh is added as a
	/// definition, and an object of it by double-click or by dragging it onto the viewport.
	/// </summary>
	public class SceneMeshesControl : UserControl
	{
		private SceneEditBaseForm se;
		private TreeView treeMeshes;
		private Button buttonAdd;
		private Button buttonInsert;
		private Button buttonRemove;

		/// <summary>
		/// Raised when another subgroup (or none) is selected.
		/// </summary>
		public event EventHandler SelFrameChanged;

		public SceneMeshesControl()
		{
			InitializeComponent();
		}

		public void SetScene(SceneEditBaseForm thisse)
		{
			se = thisse;
		}

		public void RefreshDefs()
		{
			if (se == null || se.MemPack == null) return;

			string selid = SelectedDefId;
			FrameInfo selframe = GetSelectedFrame();
			treeMeshes.BeginUpdate();
			treeMeshes.Nodes.Clear();
			XPathNodeIterator it = se.MemPack.Root.CreateNavigator().Select("child::objectdef");
			while (it.MoveNext())
			{
				ObjectDefInfo odi = new ObjectDefInfo();
				odi.id = it.Current.GetAttribute("id", "");
				odi.src = it.Current.GetAttribute("src", "");
				odi.se = se;
				TreeNode tn = new TreeNode(odi.id + " (" + odi.src + ")");
				tn.Tag = odi;
				ObjectDef3D od = se.SceneWorld.FindObjectDef(odi.id) as ObjectDef3D;
				if (od != null && od.RootFrame != null)
				{
					AddFrames(tn.Nodes, od.RootFrame);
				}
				treeMeshes.Nodes.Add(tn);
				// a selected subgroup stays selected
				if (odi.id == selid) treeMeshes.SelectedNode = selframe != null && tn.Nodes.Find(selframe.Name, true).Length > 0 ? tn.Nodes.Find(selframe.Name, true)[0] : tn;
			}
			treeMeshes.EndUpdate();
			UpdateMenus();
		}

		private static void AddFrames(TreeNodeCollection nodes, FrameInfo fi)
		{
			for (; fi != null; fi = fi.MyFrameSibling)
			{
				TreeNode tn = new TreeNode(fi.Name);
				tn.Name = fi.Name;
				tn.Tag = fi;
				nodes.Add(tn);
				if (fi.MyFrameFirstChild != null) AddFrames(tn.Nodes, fi.MyFrameFirstChild);
			}
		}

		/// <summary>
		/// The mesh of the selected entry (or of the selected subgroup).
		/// </summary>
		private string SelectedDefId
		{
			get
			{
				for (TreeNode tn = treeMeshes.SelectedNode; tn != null; tn = tn.Parent)
				{
					if (tn.Tag is ObjectDefInfo) return ((ObjectDefInfo)tn.Tag).id;
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// The selected subgroup, or null when a mesh or nothing is selected.
		/// </summary>
		public FrameInfo GetSelectedFrame()
		{
			if (treeMeshes.SelectedNode == null) return null;
			return treeMeshes.SelectedNode.Tag as FrameInfo;
		}

		/// <summary>
		/// Adds a mesh through the add dialog, and an object of it.
		/// </summary>
		public void ObjectDefAdd()
		{
			GenericAddForm gaf = new GenericAddForm(se.MemPack, AddMode.AddMesh);
			gaf.CreateInstance = true;
			if (gaf.ShowDialog(this) != DialogResult.OK) return;
			gaf.DoAdd();
			RefreshDefs();
		}

		public void ObjectDefAddFile(string filename)
		{
			ObjectDefAddFile(filename, true);
		}

		/// <summary>
		/// Adds the mesh file as a definition, and an object of it when createinstance is set.
		/// </summary>
		public void ObjectDefAddFile(string filename, bool createinstance)
		{
			GenericAddForm gaf = new GenericAddForm(se.MemPack, AddMode.AddMesh);
			gaf.CreateInstance = createinstance;
			gaf.loadfile = true;
			gaf.loadfilename = filename;
			gaf.DoAdd();
			RefreshDefs();
		}

		/// <summary>
		/// Writes the mesh whose id is the file's name (without extension) to that file.
		/// </summary>
		public bool SaveMesh(string filename)
		{
			ObjectDefBase od = se.SceneWorld.FindObjectDef(Path.GetFileNameWithoutExtension(filename));
			if (od == null) return false;
			return se.MemPack.UnpackFile(Utils.DXPathGetFilename(od.FullSrc), filename);
		}

		public void ObjectDefRemove()
		{
			string defid = SelectedDefId;
			if (defid.Length == 0) return;

			int usecount = se.SceneWorld.CountDefUsage(defid);
			string question = "Are you sure you want to remove the mesh '" + defid + "'?";
			if (usecount > 0)
				question = "The mesh '" + defid + "' is used by " + usecount + " object" + (usecount != 1 ? "s" : "") + " which will also be deleted.  Are you sure you want to do this?";
			if (Utils.ShowMessageBox(question, "Confirm Mesh Remove", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			if (usecount > 0) se.SceneWorld.RemoveDefUsage(defid);

			XmlNode node = XmlRW.FastGetNode(se.MemPack.Root, "child::objectdef[attribute::id=\"" + defid + "\"]");
			if (node != null)
			{
				string src = XmlRW.GetAString(node, "src");
				if (!se.MemPack.IsMarkUsed(src)) se.MemPack.Remove(src);
				se.MemPack.Root.RemoveChild(node);
			}
			se.SceneWorld.BuildObjectDefs();
			se.ChangedDoc("Remove Mesh");
		}

		/// <summary>
		/// Adds an object of the selected mesh to the scene.
		/// </summary>
		public void ObjectDefInsert()
		{
			string defid = SelectedDefId;
			if (defid.Length == 0) return;
			se.SceneWorld.WorldAdd(defid, true);
		}

		public void UpdateMenus()
		{
			bool anysel = SelectedDefId.Length > 0;
			buttonAdd.Enabled = se != null;
			buttonInsert.Enabled = anysel;
			buttonRemove.Enabled = anysel;
		}

		private void treeMeshes_AfterSelect(object sender, TreeViewEventArgs e)
		{
			UpdateMenus();
			if (SelFrameChanged != null) SelFrameChanged(this, EventArgs.Empty);
		}

		private void treeMeshes_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (e.Node.Tag is ObjectDefInfo) ObjectDefInsert();
		}

		private void treeMeshes_ItemDrag(object sender, ItemDragEventArgs e)
		{
			TreeNode tn = e.Item as TreeNode;
			if (tn != null && tn.Tag is ObjectDefInfo)
				DoDragDrop((ObjectDefInfo)tn.Tag, DragDropEffects.Copy);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys thiskey)
		{
			if (thiskey == Keys.Delete) ObjectDefRemove();
			return base.ProcessCmdKey(ref msg, thiskey);
		}

		private void InitializeComponent()
		{
			treeMeshes = new TreeView();
			buttonAdd = ButtonRow.MakeButton("Add...", delegate { ObjectDefAdd(); });
			buttonInsert = ButtonRow.MakeButton("Insert", delegate { ObjectDefInsert(); });
			buttonRemove = ButtonRow.MakeButton("Remove", delegate { ObjectDefRemove(); });
			SuspendLayout();
			treeMeshes.HideSelection = false;
			treeMeshes.AfterSelect += new TreeViewEventHandler(treeMeshes_AfterSelect);
			treeMeshes.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(treeMeshes_NodeMouseDoubleClick);
			treeMeshes.ItemDrag += new ItemDragEventHandler(treeMeshes_ItemDrag);
			ButtonRow.Add(this, treeMeshes, buttonAdd, buttonInsert, buttonRemove);
			Name = "SceneMeshesControl";
			Size = new Size(240, 245);
			ResumeLayout(false);
		}
	}
}

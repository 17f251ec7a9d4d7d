/*
 * Lists, adds, edits and removes the environment elements under the scene pack's root. Each
 * element names either one DDS cube map or six face images held in the same pack. SetScene must be
 * called first, because every action reads se.MemPack, and RefreshDefs rebuilds the list from the
 * XML and reselects by index. Adding and editing go through the environment dialog. Importing
 * copies a .dxenv pack's images into the scene pack, and removing drops the element and each of
 * its images that IsMarkUsed reports unused. Each change ends with se.ChangedDoc and a label for
 * the action.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using DXStudio.Gadgets;

namespace DXStudio.Instruments.Scene
{
	/// <summary>
	/// The 3D scene's environments (cube maps in environment elements): added, edited in the
	/// environment dialog, removed, or read from a .dxenv file.
	/// </summary>
	public class SceneEnvironmentsControl : UserControl
	{
		/// <summary>
		/// The scene editor whose MemPack holds the environment XML and images; it is null until
		/// SetScene, and RefreshDefs returns at once while it or its pack is null.
		/// </summary>
		private SceneEditBaseForm se;
		private SuperListBox listBoxEnvironments;
		private Button buttonAdd;
		private Button buttonEdit;
		private Button buttonRemove;

		public SceneEnvironmentsControl()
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
			// The index is kept rather than the item, so after the rebuild the same position is
			// reselected; if the list shrank below it, the cleared list is left with no selection.
			int index = listBoxEnvironments.SelectedIndex;
			listBoxEnvironments.BeginUpdate();
			listBoxEnvironments.Items.Clear();
			foreach (XmlNode node in se.MemPack.Root.SelectNodes("child::environment"))
			{
				XEnvironment xe;
				XmlRW.GetEnvironmentProperty(node, out xe);
				EnvironmentInfo ei = new EnvironmentInfo();
				ei.id = xe.id;
				ei.se = se;
				// For a six-image map the first face stands for the whole map, both as the shown
				// source and for the thumbnail lookup below.
				ei.src = (xe.maptype == XEnvironmentMapType.CubeMapDDS) ? xe.cubemapddssrc : xe.cubemapfacesrc[0];
				ei.info = (xe.maptype == XEnvironmentMapType.CubeMapDDS) ? "DDS Cube Map" : "6 Image Cube Map";
				if (ei.src != null && ei.src.Length > 0)
				{
					// Only a source found in the pack gives a thumbnail; an empty or unmatched
					// source leaves img unset.
					MemoryPackEntry mpe = DXStudioRootForm.Instance.FindMemoryPackEntry(se.MemPack, ei.src);
					if (mpe != null) ei.img = mpe.Thumbnail;
				}
				listBoxEnvironments.Items.Add(ei);
			}
			if (index < listBoxEnvironments.Items.Count) listBoxEnvironments.SelectedIndex = index;
			listBoxEnvironments.EndUpdate();
			UpdateMenus();
		}

		private XmlNode SelectedNode
		{
			get
			{
				EnvironmentInfo ei = listBoxEnvironments.SelectedItem as EnvironmentInfo;
				if (ei == null) return null;
				// The node is looked up again by id in the current XML rather than being held in
				// the list item.
				return XmlRW.FastGetNode(se.MemPack.Root, "child::environment[attribute::id=\"" + ei.id + "\"]");
			}
		}

		/// <summary>
		/// A new environment, set up in the environment dialog.
		/// </summary>
		public void EnvironmentAdd()
		{
			XEnvironment xe = new XEnvironment();
			xe.id = "environment_1";
			Utils.MakeNameUnique(se.MemPack, NameType.Environment, ref xe.id);
			// The cast requires se to be a SceneEdit3DForm; any other SceneEditBaseForm throws
			// InvalidCastException here.
			EnvironmentPropertiesForm epf = new EnvironmentPropertiesForm((SceneEdit3DForm)se, xe);
			if (epf.ShowDialog(this) != DialogResult.OK) return;
			xe = epf.ResultEnvironment;
			// The id is made unique again because the dialog may return a name that is already in
			// use.
			Utils.MakeNameUnique(se.MemPack, NameType.Environment, ref xe.id);
			// The element is appended empty and then filled, so SetEnvironmentProperty writes into
			// a node that is already in the scene document.
			XmlNode node = se.MemPack.Root.OwnerDocument.CreateElement("environment");
			se.MemPack.Root.AppendChild(node);
			XmlRW.SetEnvironmentProperty(node, xe);
			se.ChangedDoc("Add Environment");
		}

		/// <summary>
		/// Reads a .dxenv file: a pack whose header is an environment element and which holds the
		/// images it names. They are added under a unique id and file names.
		/// </summary>
		public void EnvironmentAddFile(string filename)
		{
			MemoryPack mp = new MemoryPack();
			// A pack that fails to load or has no root XML is rejected with a message and nothing
			// is added.
			if (!mp.LoadFromFile(File.ReadAllBytes(filename)) || mp.Root == null)
			{
				Utils.ShowMessageBox("'" + filename + "' is not an environment file.", "Add Environment", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// The environment element may be the pack's root itself or its first environment
			// child; with neither, the import ends without a message.
			XmlNode envnode = (mp.Root.Name == "environment") ? mp.Root : XmlRW.FastGetNode(mp.Root, "child::environment");
			if (envnode == null) return;
			XEnvironment xe;
			XmlRW.GetEnvironmentProperty(envnode, out xe);
			// A header without an id takes the file's base name, so 'sky.dxenv' gives 'sky', which
			// is then made unique among the scene's environments.
			if (xe.id.Length == 0) xe.id = Path.GetFileNameWithoutExtension(filename);
			Utils.MakeNameUnique(se.MemPack, NameType.Environment, ref xe.id);
			// Only the images that the map type uses are copied; names for the other map type are
			// kept as read.
			if (xe.maptype == XEnvironmentMapType.CubeMapDDS)
			{
				xe.cubemapddssrc = CopyFile(mp, xe.cubemapddssrc);
			}
			else
			{
				for (int i = 0; i < 6; i++) xe.cubemapfacesrc[i] = CopyFile(mp, xe.cubemapfacesrc[i]);
			}
			XmlNode node = se.MemPack.Root.OwnerDocument.CreateElement("environment");
			se.MemPack.Root.AppendChild(node);
			XmlRW.SetEnvironmentProperty(node, xe);
			se.ChangedDoc("Add Environment");
		}

		/// <summary>
		/// Copies one image from the imported pack into the scene pack under a name made unique
		/// there and returns that name, which replaces the reference in the environment. An empty
		/// name, or one not found in the source pack, comes back unchanged and nothing is copied.
		/// </summary>
		private string CopyFile(MemoryPack from, string name)
		{
			if (name == null || name.Length == 0) return name;
			MemoryPackEntry mpe = from.Find(name);
			if (mpe == null) return name;
			string newname = name;
			Utils.MakeFileNameUnique(se.MemPack, ref newname);
			se.MemPack.AddFile(newname, mpe.Data);
			return newname;
		}

		public void EnvironmentEdit()
		{
			XmlNode node = SelectedNode;
			if (node == null) return;
			XEnvironment xe;
			XmlRW.GetEnvironmentProperty(node, out xe);
			EnvironmentPropertiesForm epf = new EnvironmentPropertiesForm((SceneEdit3DForm)se, xe);
			if (epf.ShowDialog(this) != DialogResult.OK) return;
			// The old id is read before xe is replaced by the dialog result, so the comparison
			// below can use it.
			string oldid = xe.id;
			xe = epf.ResultEnvironment;
			// a change of case only keeps the typed name
			if (xe.id.ToLower() != oldid.ToLower()) Utils.MakeNameUnique(se.MemPack, NameType.Environment, ref xe.id);
			XmlRW.SetEnvironmentProperty(node, xe);
			se.ChangedDoc("Edit Environment");
		}

		public void EnvironmentRemove()
		{
			XmlNode node = SelectedNode;
			if (node == null) return;
			string id = XmlRW.GetAString(node, "id");
			if (Utils.ShowMessageBox("Are you sure you want to remove the environment '" + id + "'?", "Confirm Environment Remove", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			XEnvironment xe;
			XmlRW.GetEnvironmentProperty(node, out xe);
			se.MemPack.Root.RemoveChild(node);
			// Each image the map type uses is deleted from the pack unless IsMarkUsed reports it
			// as used.
			foreach (string src in (xe.maptype == XEnvironmentMapType.CubeMapDDS) ? new string[] { xe.cubemapddssrc } : xe.cubemapfacesrc)
			{
				if (src != null && src.Length > 0 && !se.MemPack.IsMarkUsed(src)) se.MemPack.Remove(src);
			}
			se.ChangedDoc("Remove Environment");
		}

		public void UpdateMenus()
		{
			bool anysel = listBoxEnvironments.SelectedItem != null;
			// Add needs only a linked scene, while Edit and Remove need a selected entry.
			buttonAdd.Enabled = se != null;
			buttonEdit.Enabled = anysel;
			buttonRemove.Enabled = anysel;
		}

		private void InitializeComponent()
		{
			listBoxEnvironments = new SuperListBox();
			buttonAdd = ButtonRow.MakeButton("Add...", delegate { EnvironmentAdd(); });
			buttonEdit = ButtonRow.MakeButton("Edit...", delegate { EnvironmentEdit(); });
			buttonRemove = ButtonRow.MakeButton("Remove", delegate { EnvironmentRemove(); });
			SuspendLayout();
			listBoxEnvironments.EmptyInfoText = "No environments";
			listBoxEnvironments.SelectedIndexChanged += delegate { UpdateMenus(); };
			ButtonRow.Add(this, listBoxEnvironments, buttonAdd, buttonEdit, buttonRemove);
			Name = "SceneEnvironmentsControl";
			Size = new Size(240, 245);
			ResumeLayout(false);
		}
	}
}

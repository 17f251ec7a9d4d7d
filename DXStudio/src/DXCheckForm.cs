/*
 * Dialog that, on Load, fills a two-column list from the director's pack XML. It shows the minimum
 * player version, the 2D and 3D scene counts, the network setting, the data source count, and one
 * row per linked file across all packs. The list is cleared first and stays empty when no document
 * is open.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace DXStudio
{
	/// <summary>
	/// Lists what the open document needs from the machine it plays on: the player version, 3D
	/// support, network access, data sources, and the files it links to (with whether they are
	/// there).
	/// </summary>
	public class DXCheckForm : Form
	{
		private ListView listViewRequirements;
		private Button buttonClose;

		public DXCheckForm()
		{
			InitializeComponent();
		}

		private void Add(string requirement, string detail)
		{
			ListViewItem it = listViewRequirements.Items.Add(requirement);
			it.SubItems.Add(detail);
		}

		private void DXCheckForm_Load(object sender, EventArgs e)
		{
			listViewRequirements.Items.Clear();
			DirectorForm director = DXStudioRootForm.Instance.director;
			if (director == null || director.pck == null || director.pck.Root == null)
				return;
			XmlNode root = director.pck.Root;

			XmlNode display = XmlRW.FastGetNode(root, "child::display");
			string minversion = display != null ? XmlRW.GetAString(display, "minplayerversion") : string.Empty;
			// A missing display node or an empty minplayerversion shows as "any".
			Add("Player version", minversion.Length > 0 ? minversion + " or later" : "any");

			int scenes2d = 0, scenes3d = 0;
			foreach (XmlNode scene in root.SelectNodes("child::scene"))
			{
				// A scene with no scene info counts as 3D; only info that says Is2D counts as 2D.
				SceneInfo si = director.GetSceneInfoFull(XmlRW.GetAString(scene, "id"));
				if (si != null && si.Is2D)
					scenes2d++;
				else
					scenes3d++;
			}
			Add("2D scenes", scenes2d.ToString());
			Add("3D scenes", scenes3d > 0 ? scenes3d + " (needs 3D graphics hardware)" : "0");

			XmlNode network = XmlRW.FastGetNode(root, "child::network");
			Add("Network", network != null && XmlRW.GetABool(network, "enabled") ? "yes" : "no");
			Add("Data sources", root.SelectNodes("child::datasource").Count.ToString());

			foreach (MemoryPack mp in DXStudioRootForm.Instance.AllPacks)
			{
				foreach (MemoryPackEntry mpe in mp.Contents)
				{
					string linkfile = mpe.LinkFile;
					if (linkfile.Length == 0)
						continue;
					// %DXDOCUMENT% becomes the current document's folder plus a backslash. For
					// example, "%DXDOCUMENT%snd\a.ogg" with the document in C:\docs becomes
					// "C:\docs\snd\a.ogg".
					string path = linkfile.Replace("%DXDOCUMENT%", Path.GetDirectoryName(DXStudioRootForm.Instance.currentfilename) + "\\");
					// Paths that Utils.IsDiskFile does not accept are reported as online with no
					// disk check. All other paths are reported as found or missing according to
					// File.Exists.
					string state = !Utils.IsDiskFile(path) ? "online" : (File.Exists(path) ? "found" : "missing");
					Add("Linked file " + mpe.FullSrc, linkfile + " (" + state + ")");
				}
			}
		}

		private void InitializeComponent()
		{
			this.listViewRequirements = new ListView();
			this.buttonClose = new Button();
			this.SuspendLayout();
			this.listViewRequirements.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listViewRequirements.Columns.Add("Requirement", 180);
			this.listViewRequirements.Columns.Add("Document", 260);
			this.listViewRequirements.FullRowSelect = true;
			this.listViewRequirements.Location = new System.Drawing.Point(12, 12);
			this.listViewRequirements.Name = "listViewRequirements";
			this.listViewRequirements.Size = new System.Drawing.Size(460, 220);
			this.listViewRequirements.View = View.Details;
			this.buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonClose.DialogResult = DialogResult.OK;
			this.buttonClose.Location = new System.Drawing.Point(397, 240);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Text = "Close";
			this.AcceptButton = this.buttonClose;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(484, 274);
			this.Controls.Add(this.listViewRequirements);
			this.Controls.Add(this.buttonClose);
			this.Name = "DXCheckForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Document Requirements";
			this.Load += new EventHandler(this.DXCheckForm_Load);
			this.ResumeLayout(false);
		}
	}
}

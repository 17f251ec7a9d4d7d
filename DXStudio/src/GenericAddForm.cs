using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace DXStudio
{
	/// <summary>
	/// Adds one piece of content (a scene, sound, bitmap, mesh, control, module...) to a pack: made
	/// new, read from a file (or linked to it), taken from the user's library or, for media, from
	/// a URL. The dialog only chooses; DoAdd does the adding, also when the caller sets the fields
	/// itself without showing the dialog.
	/// </summary>
	public class GenericAddForm : Form
	{
		public bool createnew;
		public string newfilename = string.Empty;
		public bool loadfile;
		public string loadfilename = string.Empty;
		public bool link;
		public bool loadlibrary;
		public string libraryfilename = string.Empty;
		private bool loadurl;
		private string url = string.Empty;
		/// <summary>
		/// The name of the file DoAdd put in the pack, empty when nothing was added.
		/// </summary>
		public string addedsrc = string.Empty;
		/// <summary>
		/// The id of the definition DoAdd made.
		/// </summary>
		private string addedid = string.Empty;
		/// <summary>
		/// Also place an object of the new definition in the scene.
		/// </summary>
		public bool CreateInstance;
		/// <summary>
		/// The mesh a material is added to.
		/// </summary>
		public ObjectDef3D od;
		/// <summary>
		/// The material DoAdd made or read (AddMaterial only); the caller adds it to its mesh.
		/// </summary>
		public DXMaterial MaterialResult;

		private MemoryPack pck;
		private AddMode mode;
		private AddModeInfo info;

		private RadioButton radioNew;
		private TextBox textBoxName;
		private RadioButton radioFile;
		private TextBox textBoxFile;
		private Button buttonBrowse;
		private CheckBox checkBoxLink;
		private RadioButton radioLibrary;
		private ListBox listBoxLibrary;
		private RadioButton radioURL;
		private TextBox textBoxURL;
		private Button buttonOK;
		private Button buttonCancel;

		public GenericAddForm(MemoryPack pck, AddMode mode)
		{
			this.pck = pck;
			this.mode = mode;
			info = new AddModeInfo(mode);
			InitializeComponent();
			Text = info.OperationName;
		}

		/// <summary>
		/// The element that defines the added content in its pack, null when only the file is kept
		/// (a material goes to its mesh).
		/// </summary>
		private string DefElement
		{
			get { return mode == AddMode.AddMaterial ? null : Utils.NameElement(info.NameType); }
		}

		/// <summary>
		/// True for the kinds this dialog can make from nothing.
		/// </summary>
		private bool CanCreateNew
		{
			get
			{
				switch (mode)
				{
					case AddMode.AddScene2D:
					case AddMode.AddScene3D:
					case AddMode.AddControl:
					case AddMode.AddModule:
					case AddMode.AddBitmap:
					case AddMode.AddMaterial:
					case AddMode.AddLibrary:
					case AddMode.AddParticle:
						return info.AllowNew;
				}
				return false;
			}
		}

		private void GenericAddForm_Load(object sender, EventArgs e)
		{
			radioNew.Enabled = textBoxName.Enabled = CanCreateNew;
			checkBoxLink.Enabled = info.AllowLink;
			radioURL.Enabled = textBoxURL.Enabled = info.AllowURL;
			string name = info.GenericName.ToLower() + "_1";
			if (DefElement != null)
				Utils.MakeNameUnique(pck, info.NameType, ref name);
			textBoxName.Text = name;

			listBoxLibrary.Items.Clear();
			try
			{
				if (Directory.Exists(DXStudioRootForm.PathToUserDXLibrary))
				{
					List<string> exts = new List<string>(info.Extensions.Split(';'));
					foreach (string file in Directory.GetFiles(DXStudioRootForm.PathToUserDXLibrary, "*", SearchOption.AllDirectories))
					{
						if (exts.Contains(Path.GetExtension(file).TrimStart('.').ToLower()))
							listBoxLibrary.Items.Add(new LibraryFile(file));
					}
				}
			}
			catch
			{
			}
			radioLibrary.Enabled = listBoxLibrary.Enabled = listBoxLibrary.Items.Count > 0;
			if (radioNew.Enabled)
				radioNew.Checked = true;
			else
				radioFile.Checked = true;
		}

		private class LibraryFile
		{
			public string filename;
			public LibraryFile(string filename)
			{
				this.filename = filename;
			}
			public override string ToString()
			{
				return Path.GetFileName(filename);
			}
		}

		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			string file = BrowseFile();
			if (file.Length > 0)
			{
				textBoxFile.Text = file;
				radioFile.Checked = true;
			}
		}

		private string BrowseFile()
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = info.Filter + "|All files|*.*";
			ofd.Title = "Select a " + info.GenericName.ToLower() + " file...";
			ofd.InitialDirectory = DXStudioRootForm.Instance.GetDirectory(info.GenericName.ToLower());
			if (ofd.ShowDialog(this) != DialogResult.OK)
				return string.Empty;
			DXStudioRootForm.Instance.SetDirectory(info.GenericName.ToLower(), ofd.FileName);
			return ofd.FileName;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			createnew = radioNew.Checked;
			loadfile = radioFile.Checked;
			loadlibrary = radioLibrary.Checked;
			loadurl = radioURL.Checked;
			newfilename = textBoxName.Text.Trim();
			loadfilename = textBoxFile.Text.Trim();
			link = loadfile && checkBoxLink.Checked;
			url = textBoxURL.Text.Trim();
			libraryfilename = listBoxLibrary.SelectedItem != null ? ((LibraryFile)listBoxLibrary.SelectedItem).filename : string.Empty;

			string problem = null;
			if (createnew && newfilename.Length == 0)
				problem = "Please enter a name.";
			else if (loadfile && !File.Exists(loadfilename))
				problem = "Please select an existing file.";
			else if (loadlibrary && libraryfilename.Length == 0)
				problem = "Please select a file from your library.";
			else if (loadurl && url.Length == 0)
				problem = "Please enter a URL.";
			if (problem != null)
			{
				Utils.ShowMessageBox(this, problem, info.OperationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Makes or reads the content the fields ask for, puts it in the pack with its definition
		/// and records the change. A load from file with no file name asks for one.
		/// </summary>
		public void DoAdd()
		{
			addedsrc = string.Empty;
			addedid = string.Empty;
			if (pck == null || pck.Root == null)
				return;

			string name;
			byte[] data;
			if (createnew)
			{
				if (!MakeNew(out name, out data))
					return;
			}
			else
			{
				string file = loadlibrary ? libraryfilename : loadfilename;
				if (loadfile && file.Length == 0)
				{
					file = BrowseFile();
					if (file.Length == 0)
						return;
				}
				if (loadurl)
				{
					name = url.Substring(url.LastIndexOf('/') + 1);
					if (name.Length == 0)
						name = info.GenericName.ToLower() + "." + info.DefaultExtension;
					DXStudioRootForm.Instance.CreateLinkFile(url, out data);
				}
				else
				{
					if (!File.Exists(file))
					{
						Utils.ShowMessageBox("The file '" + file + "' could not be found.", info.OperationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					name = Path.GetFileName(file);
					if (link && info.AllowLink)
						DXStudioRootForm.Instance.CreateLinkFile(file, out data);
					else
						data = File.ReadAllBytes(file);
				}
			}

			if (mode == AddMode.AddMaterial)
			{
				AddMaterial(name, data);
				return;
			}

			if (data != null)
			{
				Utils.MakeFileNameUnique(pck, ref name);
				pck.AddFile(name, data);
			}
			addedsrc = name;

			string element = DefElement;
			if (element != null)
			{
				string id = createnew && newfilename.Length > 0 ? newfilename : Path.GetFileNameWithoutExtension(name);
				Utils.MakeNameUnique(pck, info.NameType, ref id);
				XmlNode def = pck.Root.OwnerDocument.CreateElement(element);
				XmlRW.SetAString(def, "id", id);
				XmlRW.SetAString(def, "src", name);
				if (createnew && mode == AddMode.AddParticle)
				{
					// a new particle starts with the particle defaults, as its dialog shows them
					XParticle particle = new XParticle();
					particle.id = id;
					XmlRW.SetParticleProperty(def, particle);
				}
				pck.Root.AppendChild(def);
				addedid = id;
			}
			else
			{
				Utils.MarkUsed(pck, name);
			}

			DirectorForm director = DXStudioRootForm.Instance.director;
			if (director != null && pck == director.pck)
				director.ChangedDoc(info.OperationName);
			else
				pck.ChangedDoc(info.OperationName);

			if (CreateInstance && addedid.Length > 0 && pck.World != null)
			{
				if (element == "controldef")
					pck.World.ControlAdd(addedid, true, 0, 0);
				else if (element == "moduledef")
					pck.World.ModuleAdd(addedid, true, 0, 0);
				else if (element == "objectdef")
					pck.World.WorldAdd(addedid, true, 0, 0);
			}
		}

		/// <summary>
		/// The file of new content called newfilename. A new bitmap is made through the pack's own
		/// dialog, which adds it itself (data comes back null).
		/// </summary>
		private bool MakeNew(out string name, out byte[] data)
		{
			name = newfilename;
			data = null;
			string header = null;
			switch (mode)
			{
				case AddMode.AddScene2D:
					header = DirectorForm.DefaultScene2DString;
					break;
				case AddMode.AddScene3D:
					header = DirectorForm.DefaultScene3DString;
					break;
				case AddMode.AddControl:
					header = DirectorForm.DefaultScene2DString;
					break;
				case AddMode.AddModule:
					header = DirectorForm.DefaultModuleString;
					break;
				case AddMode.AddBitmap:
					string temp = pck.DoNewBitmap();
					if (temp.Length == 0)
						return false;
					name = Path.GetFileName(temp);
					return true;
				case AddMode.AddLibrary:
					name = pck.DoNewLibrary(newfilename.Length > 0 ? newfilename + ".dxlibrary" : string.Empty);
					return name.Length > 0;
				case AddMode.AddMaterial:
					return true;
				case AddMode.AddParticle:
					// a definition only, its properties and frames are set in the particle dialog
					name = string.Empty;
					return true;
				default:
					return false;
			}

			Size size = new Size(800, 600);
			DirectorForm director = DXStudioRootForm.Instance.director;
			if (director != null && director.pck != null && director.pck.Root != null)
			{
				bool scale, autoaspect;
				string align;
				XmlRW.GetDocumentSize(director.pck.Root, out size, out scale, out align, out autoaspect);
			}
			header = header.Replace("%directorwidth%", size.Width.ToString()).Replace("%directorheight%", size.Height.ToString());

			MemoryPack mp = new MemoryPack();
			mp.Header = header;
			if (!mp.SaveToFile(out data))
				return false;
			name = newfilename + "." + info.DefaultExtension;
			return true;
		}

		/// <summary>
		/// A new material, or the material of a .dxmaterial file with the maps it carries, which
		/// go into the pack beside the mesh's other files.
		/// </summary>
		private void AddMaterial(string name, byte[] data)
		{
			if (createnew)
			{
				MaterialResult = new DXMaterial(Guid.NewGuid(), newfilename);
				return;
			}
			MemoryPack mp = new MemoryPack();
			mp.CanPromptPassword = false;
			if (data == null || !mp.LoadFromFile(data) || mp.Root == null)
				return;
			XmlNode matnode = XmlRW.FastGetNode(mp.Root, "child::material");
			if (matnode == null)
				return;
			DXMaterial m;
			XmlRW.GetAMaterial(matnode, out m);
			if (m.Name.Length == 0)
				m.Name = Path.GetFileNameWithoutExtension(name);
			foreach (MemoryPackEntry mpe in mp.Contents)
			{
				string lname = mpe.Name.ToLower();
				if (lname != MemoryPack.HeaderFilename && lname != "thumbnail.png" && pck.Find(mpe.Name) == null)
					pck.AddFile(mpe.Name, mpe.Data);
			}
			MaterialResult = m;
		}

		private void InitializeComponent()
		{
			this.radioNew = new RadioButton();
			this.textBoxName = new TextBox();
			this.radioFile = new RadioButton();
			this.textBoxFile = new TextBox();
			this.buttonBrowse = new Button();
			this.checkBoxLink = new CheckBox();
			this.radioLibrary = new RadioButton();
			this.listBoxLibrary = new ListBox();
			this.radioURL = new RadioButton();
			this.textBoxURL = new TextBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.radioNew.AutoSize = true;
			this.radioNew.Location = new Point(12, 12);
			this.radioNew.Text = "Create new:";
			this.textBoxName.Location = new Point(120, 11);
			this.textBoxName.Size = new Size(250, 20);
			this.radioFile.AutoSize = true;
			this.radioFile.Location = new Point(12, 42);
			this.radioFile.Text = "Load from file:";
			this.textBoxFile.Location = new Point(120, 41);
			this.textBoxFile.Size = new Size(220, 20);
			this.buttonBrowse.Location = new Point(344, 40);
			this.buttonBrowse.Size = new Size(26, 22);
			this.buttonBrowse.Text = "...";
			this.buttonBrowse.Click += new EventHandler(this.buttonBrowse_Click);
			this.checkBoxLink.AutoSize = true;
			this.checkBoxLink.Location = new Point(120, 66);
			this.checkBoxLink.Text = "Link to the file instead of copying it";
			this.radioLibrary.AutoSize = true;
			this.radioLibrary.Location = new Point(12, 94);
			this.radioLibrary.Text = "From my library:";
			this.listBoxLibrary.Location = new Point(120, 94);
			this.listBoxLibrary.Size = new Size(250, 95);
			this.listBoxLibrary.SelectedIndexChanged += delegate { radioLibrary.Checked = true; };
			this.radioURL.AutoSize = true;
			this.radioURL.Location = new Point(12, 200);
			this.radioURL.Text = "From URL:";
			this.textBoxURL.Location = new Point(120, 199);
			this.textBoxURL.Size = new Size(250, 20);
			this.buttonOK.Location = new Point(214, 234);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(295, 234);
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(384, 268);
			this.Controls.AddRange(new Control[] { this.radioNew, this.textBoxName, this.radioFile, this.textBoxFile, this.buttonBrowse, this.checkBoxLink,
				this.radioLibrary, this.listBoxLibrary, this.radioURL, this.textBoxURL, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GenericAddForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Load += new EventHandler(this.GenericAddForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

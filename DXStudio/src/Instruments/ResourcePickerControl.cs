/*
 * A WinForms user control for choosing one resource from one of several memory packs: the document
 * pack, the scene pack, the local pack, or a named library pack. The Link overloads decide which
 * of these packs are present and mark the control as linked. RefreshResources then rebuilds the
 * location combo and the resource tree from the folder prefix in currentresource and the current
 * filter. currentresource carries the location as a path prefix: empty for the default pack,
 * "..\\" for the scene, "#" for the document, and "#name.dxlibrary\\" for a library. User
 * selections rewrite that string and raise ResourceChanged, while the systemchanging flag mutes
 * the handlers during a rebuild.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using DevComponents.DotNetBar.Controls;

namespace DXStudio.Instruments
{
	public class ResourcePickerControl : System.Windows.Forms.UserControl
	{
		public enum ResourceFilter
		{
			All,
			Images,
			DDS,
			Meshes,
			FX,
			Sounds,
			XYZ,
            DXModule
		}

		[Category("Action"),
		Description("Fires when the selected resource changes.")]
		public event EventHandler ResourceChanged
		{
			// Handlers are kept in the be field, and adding or removing one locks on the control
			// instance; bf backs SceneModified the same way.
			add { lock(this) { be += value; } }
			remove { lock(this) { be -= value; } }
		}

        [Category("Action"),
        Description("Fires when the control has changed the scene's resources.")]
        public event EventHandler SceneModified
		{
			add { lock(this) { bf += value; } }
			remove { lock(this) { bf -= value; } }
		}

		private string currentresource = string.Empty;

		public ResourcePickerControl()
		{
			InitializeComponent();
			// RefreshResources only ever adds top-level nodes, so no width is kept for expand
			// buttons.
			comboResource.AdvTree.ExpandWidth = 0;
		}

		public ResourceFilter Filter
		{
			get { return filter; }
			set { 
				filter = value;
			}
		}

		/// <summary>
		/// Returns the full stored path with its location prefix, or "" in design mode, when
		/// nothing is selected, or when the "[none]" node at index 0 is selected.
		/// </summary>
		public string Resource
		{
			get 
			{ 
				if(DesignMode)
				{
					return "";
				}

				if(comboResource.SelectedNode == null)
				{
					return "";
				}

				if(allownone && comboResource.SelectedIndex == 0)
					return "";

				return currentresource; 
			}
			set 
			{
				if(DesignMode)
				{
					return;
				}

				currentresource = value;

				// Before any Link call only the string is stored; the lists are rebuilt once the
				// control is linked.
				if(linked == true)
					SelectCurrentResource();
			}
		}

		public void SelectCurrentResource()
		{
            RefreshResources();
		}

		/// <summary>
		/// Only the document pack is available here, so the location list holds "[document]" plus
		/// the library names.
		/// </summary>
		public void Link(DirectorForm director)
		{
			docpack = director.pck;
			meshpack = null;
			scenepack = null;

			linked = true;

			RefreshResources();
		}

		public void Link(WorldBase w)
		{
			if(DXStudioRootForm.Instance.director != null)
			{
				docpack = DXStudioRootForm.Instance.director.pck;
			}
			else
			{
				docpack = null;
			}
	
			meshpack = null;
			scenepack = w.pck;
			linked = true;
			RefreshResources();
		}

		/// <summary>
		/// The local pack is the object's own pack, and the scene pack comes from the object's
		/// world.
		/// </summary>
		public void Link(ObjectDef3D od)
		{
			if(DXStudioRootForm.Instance.director != null)
			{
				docpack = DXStudioRootForm.Instance.director.pck;
			}
			else
			{
				docpack = null;
			}
			meshpack = od.DxPack;
			scenepack = od.World.pck;
			linked = true;
			RefreshResources();
		}

		public void Link(MemoryPack mp)
		{
			if(DXStudioRootForm.Instance.director != null)
			{
				docpack = DXStudioRootForm.Instance.director.pck;
			}
			else
			{
				docpack = null;
			}
			meshpack = mp;
			// scenepack is assigned only when the pack has a parent entry; otherwise it keeps its
			// earlier value.
			if(mp.parententry != null)
				scenepack = mp.parententry.MemoryPack;
			linked = true;
			RefreshResources();
		}

		/// <summary>
		/// Rebuilds both lists from the linked packs. The location items are added in a fixed order
		/// of document, scene, local and then libraries, and the index arithmetic below depends on
		/// that order.
		/// </summary>
		public void RefreshResources()
		{
			string currentname;
			string currentfolder;

			currentname = Utils.DXPathGetFilename(currentresource);
			currentfolder = Utils.DXPathGetFolder(currentresource);

			int i;

			systemchanging = true;
			comboLocation.Items.Clear();
			if(docpack != null)
			{
				comboLocation.Items.Add("[document]");
			}
			if(scenepack != null)
			{
				comboLocation.Items.Add("[scene]");
			}
			if(meshpack != null)
			{
				comboLocation.Items.Add("[local]");
			}

			string[] names = DXStudioRootForm.Instance.GetLibraryPackNames();
			foreach(string s in names)
			{
				comboLocation.Items.Add(s);
			}

			// With no folder prefix, the innermost pack that exists becomes active. For example,
			// with document, scene and local packs all present, the index is 1 + 1 = 2, which is
			// "[local]".
			if(currentfolder == string.Empty)
			{
				if(meshpack != null)
				{
					activepack = meshpack;
					comboLocation.SelectedIndex = (docpack == null?0:1) + ((scenepack == null?0:1));
				}
				else
				{
					if(scenepack != null)
					{
						activepack = scenepack;
						comboLocation.SelectedIndex = (docpack == null?0:1);
					}
					else
					{
						activepack = docpack != null?docpack:null;
						comboLocation.SelectedIndex = 0;
					}
				}
			}
			else
			{
				// ".." means the scene pack only when a local pack exists, because only then does
				// the scene pack sit at a parent level.
				if(currentfolder == ".." && meshpack != null)
				{
					comboLocation.SelectedIndex = docpack == null?0:1;
					activepack = scenepack;
				}
				else
				{
					if(currentfolder == "#")
					{
						comboLocation.SelectedIndex = 0;
						activepack = docpack != null?docpack:null;
					}
					else
					{
						// This extracts the library name from the prefix. For example,
						// "#Foo.dxlibrary\\sub" becomes "Foo.dxlibrary\\sub", is cut at the first
						// "." to give "Foo", and the last location item that equals "Foo" is
						// selected. A folder matching none of these cases leaves activepack and
						// the location selection unchanged.
						if(currentfolder.StartsWith("#"))
						{
							string s = currentfolder.Substring(1);
							if(s.IndexOf(".") >= 0)
								s = s.Substring(0,s.IndexOf("."));
							if(s.IndexOf("\\") >= 0)
								s = s.Substring(0,s.IndexOf("\\"));
							activepack = DXStudioRootForm.Instance.GetLibraryPackByName(s);
							for(i=0;i<comboLocation.Items.Count;i++)
							{
								if(comboLocation.Items[i].ToString() == s)
								{
									comboLocation.SelectedIndex = i;
								}
							}
						}
					}
				}
			}

			// If a name stored as local is missing from the local pack but exists in the scene
			// pack, the control switches to the scene pack and rewrites the path as "..\\name" so
			// that the stored path matches.
			if(activepack == meshpack && meshpack != null && scenepack != null && meshpack.Find(currentname) == null && scenepack.Find(currentname) != null)
			{
				comboLocation.SelectedIndex = (docpack == null?0:1);
				activepack = scenepack;
				currentresource = "..\\" + currentname;
				currentname = Utils.DXPathGetFilename(currentresource);
				currentfolder = Utils.DXPathGetFolder(currentresource);
			}

			// The previous node text must be read before the nodes are cleared.
			string prevname = string.Empty;
			if(comboResource.SelectedIndex >= 0)
				prevname = comboResource.SelectedNode.Text;

			comboResource.Nodes.Clear();

			if(allownone == true)
			{
				Node noneNode;
				noneNode = new Node();
				noneNode.Text = "[none]";
				noneNode.FullRowBackground = true;
				comboResource.Nodes.Add(noneNode);
			}

			if(activepack != null)
			{
				Node node;
				string name;
				bool add;
				MemoryPackEntry mpe;
				foreach (MemoryPackEntry e in activepack.Contents)
				{
					mpe = e;
					
					name = mpe.Name.ToLower();
					add = false;
					// The Images and DDS filters both fall through to the final branch, which
					// accepts any supported image file.
					if(filter == ResourceFilter.All)
					{
						add = true;
					}
					else
					{
						if(filter == ResourceFilter.Meshes)
						{
							if(Utils.IsMeshFile(name))
								add = true;
						}
						else
						{
							if(filter == ResourceFilter.FX)
							{
								if(Utils.IsFXFile(name))
									add = true;
							}
							else
							{
								if(filter == ResourceFilter.Sounds)
                        {
									if(Utils.IsSoundFile(name))
										add = true;
								}
								else
								{
									if(filter == ResourceFilter.XYZ)
									{
										if(Utils.IsXYZFile(name))
											add = true;
									}
                                    else
                                    {
                                        if (filter == ResourceFilter.DXModule)
                                        {
                                            if (Utils.IsDXModuleFile(name))
                                                add = true;
                                        }
										else
										{
											if(Utils.IsSupportedImageFile(name))
                                            {
                                                add = true;
                                            }
										}
									}
								}
							}
						}
					}
					if(add == true)
					{
						node = new Node();
						node.Text = mpe.Name;
						node.Image = mpe.Thumbnail;
						node.FullRowBackground = true;
						comboResource.Nodes.Add(node);
						if(mpe.Name.ToLower() == prevname.ToLower())
							i = comboResource.Nodes.Count - 1;
					}
				}
			}

			if (comboResource.Nodes.Count == 0)
			{
				comboResource.Enabled = false;
			}
			else
			{
				comboResource.Enabled = true;
			}

			// With "[none]" allowed and no name stored, the "[none]" node at index 0 is selected.
			// Otherwise the name is matched against node texts ignoring case, and the last match
			// wins.
			if(allownone == true && currentname == string.Empty)
			{
				if(comboResource.Nodes.Count > 0)
					comboResource.SelectedIndex = 0;
			}
			else
			{
				for(i = 0;i<comboResource.Nodes.Count;i++)
				{
					if(comboResource.Nodes[i].Text.ToLower() == currentname.ToLower())
					{
						comboResource.SelectedIndex = i;
					}
				}
			}

			// The flag is cleared only after the selections above, so
			// comboResource_SelectedIndexChanged does not rewrite currentresource or raise
			// ResourceChanged during the rebuild.
			systemchanging = false;

			// These are the only two filters that buttonItemNew_Click can act on.
			buttonItemNew.Enabled = (filter == ResourceFilter.Images) || (filter == ResourceFilter.XYZ);

			buttonItemResourceEdit.Enabled = Utils.IsEditable(currentresource);
		}

		public bool AllowNone
		{
			get { return allownone; }
			set { allownone = value; }
		}

		private EventHandler be;
		private EventHandler bf;

		private bool allownone = false;
		private ResourceFilter filter = ResourceFilter.All;
		/// <summary>
		/// This is true while RefreshResources fills the lists, so that both SelectedIndexChanged
		/// handlers ignore the changes it makes.
		/// </summary>
		private bool systemchanging = false;
		private bool linked = false;
		
		private MemoryPack docpack = null;
		private MemoryPack meshpack = null;
		private MemoryPack scenepack = null;

		/// <summary>
		/// This is the pack whose contents fill the resource tree. The add, edit and new actions
		/// also work against it.
		/// </summary>
		private MemoryPack activepack = null;

		private System.ComponentModel.IContainer components = null;
		private DevComponents.DotNetBar.Bar bar1;
		private DevComponents.DotNetBar.ButtonItem buttonItemResourceAdd;
		private DevComponents.DotNetBar.ButtonItem buttonItemResourceEdit;
		private DevComponents.DotNetBar.ComboBoxItem comboLocation;
		private DevComponents.Editors.ComboItem comboItem1;
		private DevComponents.DotNetBar.ButtonItem buttonItemNew;
		private DevComponents.DotNetBar.Controls.ComboTree comboResource;

		/// <summary>
		/// The file dialog filter is chosen from the control's filter, and other filters use the
		/// default dialog. After a successful add, the list is rebuilt and its last node is
		/// selected. SceneModified is raised whether or not anything was added.
		/// </summary>
		private void buttonItemResourceAdd_Click(object sender, System.EventArgs e)
		{
            bool newresource = false;
            if (filter == ResourceFilter.FX)
            {
                string msg = "FX Files (*.fx)|*.fx";
                newresource = DXStudioRootForm.Instance.DoAddResource(activepack, true, msg);
            }
            else if (filter == ResourceFilter.Images)
            {
                string msg = new AddModeInfo(AddMode.AddBitmap).Filter;
                newresource = DXStudioRootForm.Instance.DoAddResource(activepack, true, msg);
            }
            else if (filter == ResourceFilter.Sounds)
            {
                string msg = new AddModeInfo(AddMode.AddSound).Filter;
                newresource = DXStudioRootForm.Instance.DoAddResource(activepack, true, msg);
            }
            else
            {
                newresource = DXStudioRootForm.Instance.DoAddResource(activepack, true);
            }
			if(newresource)
			{
				RefreshResources();
				comboResource.SelectedIndex = comboResource.Nodes.Count - 1;
			}
			if(bf != null)
				bf(this, e);
		}

		private void buttonItemResourceEdit_Click(object sender, System.EventArgs e)
		{
			string s;
			s = Resource;
			if(activepack != null)
			{
				// This prefixes the relative resource path with the active pack's source path for
				// the editor.
				s = Utils.DXPathCombine(activepack.FullSrc, s);
			}
			DXStudioRootForm.Instance.ResourceEditBegin(s);
		}

		private void comboLocation_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(systemchanging)
				return;

			// The chosen location is turned into the matching path prefix with no file name. The
			// refresh then selects "[none]" if that is allowed, and otherwise no name matches.
			switch(comboLocation.SelectedItem.ToString())
			{
				case "[local]": currentresource = ""; break;
				case "[scene]": 
				{
					if(meshpack != null)
					{
						// When a local pack exists, the scene is addressed through the parent
						// prefix that RefreshResources decodes.
						currentresource = "..\\";
					}
					else
					{
						currentresource = "";
					}
					break;
				}

				case "[document]":
					{
						currentresource = "#";
						break;
					}

				default: currentresource = "#" + comboLocation.SelectedItem.ToString() + ".dxlibrary\\"; break;
			}

			RefreshResources();
		}

		private void buttonItemNew_Click(object sender, System.EventArgs e)
		{
			if(activepack == null)
				return;

			string s = string.Empty;
			if(filter == ResourceFilter.Images)
			{
				s = activepack.DoNewBitmap();
			}
			else
			{
				if(filter == ResourceFilter.XYZ)
				{
					s = activepack.DoNewXYZ();
				}
			}
			// An empty name means nothing was created. Otherwise the Resource setter stores the
			// name and refreshes the lists before listeners are told.
			if(s.Length > 0)
			{
				Resource = s;
				if(be != null)
					be(this,e);
			}
		}

		private void comboResource_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(systemchanging)
				return;

			if(comboResource.SelectedNode != null)
			{
				// This keeps the current location prefix and swaps in the selected node's name, so
				// the stored path stays in the active pack.
				currentresource = Utils.DXPathCombine(Utils.DXPathGetFolder(currentresource), comboResource.SelectedNode.Text, true);
			}

			// This checks Resource and not currentresource, so that selecting "[none]" is treated
			// as an empty path.
			buttonItemResourceEdit.Enabled = Utils.IsEditable(Resource);

			if(be != null)
				be(this,e);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The resource tree and the toolbar are both docked to the top, so the tree sits above a
		/// toolbar that holds the location combo and the add, edit and new buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.bar1 = new DevComponents.DotNetBar.Bar();
			this.comboLocation = new DevComponents.DotNetBar.ComboBoxItem();
			this.comboItem1 = new DevComponents.Editors.ComboItem();
			this.buttonItemResourceAdd = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemResourceEdit = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemNew = new DevComponents.DotNetBar.ButtonItem();
			this.comboResource = new DevComponents.DotNetBar.Controls.ComboTree();
			((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
			this.SuspendLayout();
			// 
			// bar1
			// 
			this.bar1.CanCustomize = false;
			this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
				this.comboLocation,
				this.buttonItemResourceAdd,
				this.buttonItemResourceEdit,
				this.buttonItemNew});
			this.bar1.Location = new System.Drawing.Point(0, 53);
			this.bar1.Name = "bar1";
			this.bar1.RoundCorners = false;
			this.bar1.Size = new System.Drawing.Size(321, 33);
			this.bar1.Stretch = true;
			this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.bar1.TabIndex = 29;
			this.bar1.TabStop = false;
			this.bar1.Text = "bar1";
			// 
			// comboLocation
			// 
			this.comboLocation.CanCustomize = false;
			this.comboLocation.ComboWidth = 100;
			this.comboLocation.DropDownHeight = 106;
			this.comboLocation.ItemHeight = 17;
			this.comboLocation.Items.AddRange(new object[] {
				this.comboItem1});
			this.comboLocation.Name = "comboLocation";
			this.comboLocation.PreventEnterBeep = true;
			this.comboLocation.Tooltip = "Resource Location";
			this.comboLocation.SelectedIndexChanged += new System.EventHandler(this.comboLocation_SelectedIndexChanged);
			// 
			// buttonItemResourceAdd
			// 
			this.buttonItemResourceAdd.BeginGroup = true;
			this.buttonItemResourceAdd.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.buttonItemResourceAdd.Image = DXStudio.Properties.Resources.add_24;
			this.buttonItemResourceAdd.Name = "buttonItemResourceAdd";
			this.buttonItemResourceAdd.Text = "Add Resource";
			this.buttonItemResourceAdd.Tooltip = "Add a new resource";
			this.buttonItemResourceAdd.Click += new System.EventHandler(this.buttonItemResourceAdd_Click);
			// 
			// buttonItemResourceEdit
			// 
			this.buttonItemResourceEdit.Image = DXStudio.Properties.Resources.hand_24;
			this.buttonItemResourceEdit.Name = "buttonItemResourceEdit";
			this.buttonItemResourceEdit.Text = "Edit Resource";
			this.buttonItemResourceEdit.Tooltip = "Edit this resource";
			this.buttonItemResourceEdit.Click += new System.EventHandler(this.buttonItemResourceEdit_Click);
			// 
			// buttonItemNew
			// 
			this.buttonItemNew.Image = DXStudio.Properties.Resources.document_add_24;
			this.buttonItemNew.Name = "buttonItemNew";
			this.buttonItemNew.Text = "New";
			this.buttonItemNew.Tooltip = "New resource";
			this.buttonItemNew.Click += new System.EventHandler(this.buttonItemNew_Click);
			// 
			// comboResource
			// 
			this.comboResource.BackColor = System.Drawing.SystemColors.Window;
			this.comboResource.BackgroundStyle.Class = "TextBoxBorder";
			this.comboResource.ButtonDropDown.Visible = true;
			this.comboResource.Dock = System.Windows.Forms.DockStyle.Top;
			this.comboResource.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			this.comboResource.Location = new System.Drawing.Point(0, 0);
			this.comboResource.Name = "comboResource";
			this.comboResource.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.HighlightCells;
			this.comboResource.Size = new System.Drawing.Size(321, 53);
			this.comboResource.TabIndex = 30;
			this.comboResource.SelectedIndexChanged += new System.EventHandler(this.comboResource_SelectedIndexChanged);
			// 
			// ResourcePickerControl
			// 
			this.AutoSize = true;
			this.Controls.Add(this.bar1);
			this.Controls.Add(this.comboResource);
			this.MinimumSize = new System.Drawing.Size(86, 86);
			this.Name = "ResourcePickerControl";
			this.Size = new System.Drawing.Size(321, 86);
			((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}

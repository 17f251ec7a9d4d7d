/*
 * Shows the particle definitions (particledef elements) of a 3D scene's memory pack as a list,
 * with toolbar and context-menu commands to add, edit, rename, duplicate, remove, export, copy to
 * the local library and upload them. SetScene must supply the scene form before anything useful
 * happens, because every command reads and changes that form's MemPack XML. Each command that
 * edits the XML ends by calling se.ChangedDoc with a label describing the change. RefreshParticles
 * rebuilds the list rows from the XML and then resets which commands are enabled. Export, library
 * copy and upload all go through SaveParticle, which packs a header, a thumbnail and the frame
 * images into a new MemoryPack file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using AxDXStudioPlayerDLLLib;

using ICSharpCode.SharpZipLib.Zip;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using DXStudio.Gadgets;

namespace DXStudio.Instruments.Scene
{
	/// <summary>
	/// Most commands take the id of the selected ParticleInfo row and look up the particledef
	/// element whose id attribute matches it.
	/// </summary>
	public class SceneParticlesControl : System.Windows.Forms.UserControl
	{
		#region Managed Code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.MenuItem menuItemParticleDuplicate;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItemParticleRename;
        private System.Windows.Forms.MenuItem menuItemParticleExport;
        private System.Windows.Forms.MenuItem menuItemParticleCopyLibrary;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem buttonItemAdd;
        private DevComponents.DotNetBar.ButtonItem buttonItemEdit;
        private DevComponents.DotNetBar.ButtonItem buttonItemRemove;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private ContextMenu contextMenu1;
        private MenuItem menuItemParticleAdd;
        private MenuItem menuItemParticleRemove;
        private MenuItem menuItem4;
        private MenuItem menuItemParticleProperties;
        private SaveFileDialog saveFileDialog1;
        private MenuItem menuItem2;
        private MenuItem menuItemUpload;
        private MenuItem menuItem5;
        private DevComponents.DotNetBar.ButtonItem buttonItemUpload;
        /// <summary>
        /// Each item is a ParticleInfo built by RefreshParticles, and the row order can be written
        /// back into the document by superListBox1_UserArranged.
        /// </summary>
        private SuperListBox superListBox1;

		#endregion

		public SceneParticlesControl()
		{
			InitializeComponent();

            // The context menu is attached in code rather than in InitializeComponent, so
            // right-clicking the list shows the particle commands; the menu's Popup handler sets
            // which items are enabled each time it opens.
            superListBox1.ContextMenu = contextMenu1;
		}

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SceneParticlesControl));
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItemParticleAdd = new System.Windows.Forms.MenuItem();
            this.menuItemParticleProperties = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItemParticleRename = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItemParticleExport = new System.Windows.Forms.MenuItem();
            this.menuItemParticleCopyLibrary = new System.Windows.Forms.MenuItem();
            this.menuItemUpload = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItemParticleDuplicate = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItemParticleRemove = new System.Windows.Forms.MenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonItemAdd = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemEdit = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRemove = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemUpload = new DevComponents.DotNetBar.ButtonItem();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.superListBox1 = new DXStudio.Gadgets.SuperListBox();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemParticleAdd,
            this.menuItemParticleProperties,
            this.menuItem3,
            this.menuItemParticleRename,
            this.menuItem2,
            this.menuItemParticleExport,
            this.menuItemParticleCopyLibrary,
            this.menuItemUpload,
            this.menuItem5,
            this.menuItemParticleDuplicate,
            this.menuItem4,
            this.menuItemParticleRemove});
            this.contextMenu1.Popup += new System.EventHandler(this.contextMenu1_Popup);
            // 
            // menuItemParticleAdd
            // 
            this.menuItemParticleAdd.Index = 0;
            this.menuItemParticleAdd.Text = "Add Particle...";
            this.menuItemParticleAdd.Click += new System.EventHandler(this.menuItemParticleAdd_Click);
            // 
            // menuItemParticleProperties
            // 
            this.menuItemParticleProperties.Index = 1;
            this.menuItemParticleProperties.Text = "Edit...";
            this.menuItemParticleProperties.Click += new System.EventHandler(this.menuItemParticleProperties_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 2;
            this.menuItem3.Text = "-";
            // 
            // menuItemParticleRename
            // 
            this.menuItemParticleRename.Index = 3;
            this.menuItemParticleRename.Text = "Rename...";
            this.menuItemParticleRename.Click += new System.EventHandler(this.menuItemParticleRename_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 4;
            this.menuItem2.Text = "-";
            // 
            // menuItemParticleExport
            // 
            this.menuItemParticleExport.Index = 5;
            this.menuItemParticleExport.Text = "Export...";
            this.menuItemParticleExport.Click += new System.EventHandler(this.menuItemParticleExport_Click);
            // 
            // menuItemParticleCopyLibrary
            // 
            this.menuItemParticleCopyLibrary.Index = 6;
            this.menuItemParticleCopyLibrary.Text = "Copy Particle To Local Library";
            this.menuItemParticleCopyLibrary.Click += new System.EventHandler(this.menuItemParticleCopyLibrary_Click);
            // 
            // menuItemUpload
            // 
            this.menuItemUpload.Index = 7;
            this.menuItemUpload.Text = "Upload To Online Library...";
            this.menuItemUpload.Click += new System.EventHandler(this.menuItemUpload_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 8;
            this.menuItem5.Text = "-";
            // 
            // menuItemParticleDuplicate
            // 
            this.menuItemParticleDuplicate.Index = 9;
            this.menuItemParticleDuplicate.Text = "Duplicate";
            this.menuItemParticleDuplicate.Click += new System.EventHandler(this.menuItemParticleDuplicate_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 10;
            this.menuItem4.Text = "-";
            // 
            // menuItemParticleRemove
            // 
            this.menuItemParticleRemove.Index = 11;
            this.menuItemParticleRemove.Text = "Remove";
            this.menuItemParticleRemove.Click += new System.EventHandler(this.menuItemParticleRemove_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Title = "Export Particle";
            // 
            // bar1
            // 
            this.bar1.CanCustomize = false;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemAdd,
            this.buttonItemEdit,
            this.buttonItemRemove,
            this.buttonItemUpload});
            this.bar1.Location = new System.Drawing.Point(0, -9);
            this.bar1.Name = "bar1";
            this.bar1.RoundCorners = false;
            this.bar1.Size = new System.Drawing.Size(220, 33);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabIndex = 43;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // buttonItemAdd
            // 
            this.buttonItemAdd.Image = global::DXStudio.Properties.Resources.add_24;
            this.buttonItemAdd.Name = "buttonItemAdd";
            this.superTooltip1.SetSuperTooltip(this.buttonItemAdd, new DevComponents.DotNetBar.SuperTooltipInfo("Add Particle", "", "Adds a new particle to the scene.", global::DXStudio.Properties.Resources.add_24, null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.buttonItemAdd.Text = "Add Particle";
            this.buttonItemAdd.Click += new System.EventHandler(this.barItemAdd_Click);
            // 
            // buttonItemEdit
            // 
            this.buttonItemEdit.Image = global::DXStudio.Properties.Resources.hand_24;
            this.buttonItemEdit.Name = "buttonItemEdit";
            this.superTooltip1.SetSuperTooltip(this.buttonItemEdit, new DevComponents.DotNetBar.SuperTooltipInfo("Edit Particle", "", "Launches the editor for the selected particle.", global::DXStudio.Properties.Resources.hand_24, null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.buttonItemEdit.Text = "Edit";
            this.buttonItemEdit.Click += new System.EventHandler(this.barItemEdit_Click);
            // 
            // buttonItemRemove
            // 
            this.buttonItemRemove.Image = global::DXStudio.Properties.Resources.close2_24;
            this.buttonItemRemove.Name = "buttonItemRemove";
            this.superTooltip1.SetSuperTooltip(this.buttonItemRemove, new DevComponents.DotNetBar.SuperTooltipInfo("Remove Particle", "", "Removes the selected particle from the scene.", global::DXStudio.Properties.Resources.close2_24, null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
            this.buttonItemRemove.Text = "New Button";
            this.buttonItemRemove.Click += new System.EventHandler(this.barItemRemove_Click);
            // 
            // buttonItemUpload
            // 
            this.buttonItemUpload.Image = global::DXStudio.Properties.Resources.upload_24;
            this.buttonItemUpload.Name = "buttonItemUpload";
            this.buttonItemUpload.Tooltip = "Upload to online library";
            this.buttonItemUpload.Click += new System.EventHandler(this.buttonItemUpload_Click);
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // superListBox1
            // 
            this.superListBox1.AllowDrop = true;
            this.superListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superListBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.superListBox1.EmptyInfoText = "";
            this.superListBox1.IntegralHeight = false;
            this.superListBox1.ItemHeight = 51;
            this.superListBox1.Items = ((System.Collections.ArrayList)(resources.GetObject("superListBox1.Items")));
            this.superListBox1.Location = new System.Drawing.Point(0, 0);
            this.superListBox1.Name = "superListBox1";
            this.superListBox1.RebuildOnResize = false;
            this.superListBox1.SelectedIndex = -1;
            this.superListBox1.SelectedItem = null;
            this.superListBox1.SelectedItems = ((System.Collections.Generic.List<object>)(resources.GetObject("superListBox1.SelectedItems")));
            this.superListBox1.Size = new System.Drawing.Size(220, 0);
            this.superListBox1.TabIndex = 44;
            this.superListBox1.DoubleClick += new System.EventHandler(this.listBoxParticles_DoubleClick);
            this.superListBox1.UserArranged += new System.EventHandler(this.superListBox1_UserArranged);
            this.superListBox1.SelectedIndexChanged += new System.EventHandler(this.listBoxParticles_SelectedIndexChanged);
            // 
            // SceneParticlesControl
            // 
            this.Controls.Add(this.superListBox1);
            this.Controls.Add(this.bar1);
            this.Name = "SceneParticlesControl";
            this.Size = new System.Drawing.Size(220, 24);
            this.Load += new System.EventHandler(this.SceneParticles_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
        
        /// <summary>
        /// Set by SetScene and null until then; RefreshParticles checks for null, but the command
        /// handlers use it directly.
        /// </summary>
        SceneEdit3DForm se;
        private string selid = "";

        /// <summary>
        /// The cast throws InvalidCastException if the form passed in is not a SceneEdit3DForm, so
        /// this control only works inside the 3D scene editor.
        /// </summary>
        public void SetScene(SceneEditBaseForm thisse)
        {
            se = (SceneEdit3DForm)thisse;
        }

        /// <summary>
        /// Rebuilds every row from the current XML and keeps the previous selection by its
        /// position, not by its id.
        /// </summary>
        public void RefreshParticles()
        {
            if (se == null)
                return;

            XPathNavigator nav = se.MemPack.Root.CreateNavigator();
            // The index is saved before Clear empties the list. For example, index 4 is restored
            // if five or more rows remain, but is dropped if a removal leaves only three rows.
            int index = superListBox1.SelectedIndex; 

            // BeginUpdate and EndUpdate bracket the rebuild, so the list is not redrawn once for
            // each added row.
            superListBox1.BeginUpdate();
            superListBox1.Items.Clear();

            // Matches particledef elements at any depth, in document order, which is also the
            // order the rows appear in.
            XPathNodeIterator frames = nav.Select("descendant::particledef");

            while (frames.MoveNext())
            {
                string id = frames.Current.GetAttribute("id", "");
                string src = frames.Current.GetAttribute("src", "");
                string hidden = frames.Current.GetAttribute("hidden", "");
                XmlNode node = ((IHasXmlNode)frames.Current).GetNode();

                ParticleInfo particle = new ParticleInfo(se, id);

                string texName = id;

                // The element is looked up again by id, so if two particledefs share an id, both
                // rows show the frame and values of the first one.
                XmlNode particleNode = XmlRW.FastGetNode(se.MemPack.Root, "descendant::particledef[attribute::id=\"" + texName + "\"]");

                System.Drawing.Image image = null;
                string sceneID = string.Empty;
                string info = string.Empty;
                if (particleNode != null)
                {                    
                    string entityName = string.Empty;
                    // Only the first frame child supplies the row's thumbnail and src.
                    XmlNode n = XmlRW.FastGetNode(particleNode, "child::frame");
                    if(n!= null)
                    {
                        // If no pack entry matches the frame src, the image stays null and the row
                        // is drawn without a picture.
                        MemoryPackEntry entry = DXStudioRootForm.Instance.FindMemoryPackEntry(se.MemPack, XmlRW.GetAString(n, "src"));
                        particle.src = XmlRW.GetAString(n, "src");
                        if (entry != null)
                        {
                            image = entry.Thumbnail;
                            entityName = entry.Name;
                        }
                    }
                    float scale = XmlRW.GetAFloat(particleNode, "scale");
                    float opacity = XmlRW.GetAFloat(particleNode, "opacity");
                    float life = XmlRW.GetAFloat(particleNode, "life");
                    string entityDesc;
                    if (life > 0)
                        entityDesc = entityName + ", " + life + "s life";
                    else
                        entityDesc = entityName + ", indefinite life";

                    // Float concatenation uses the current culture, so a value of 0.5 can show as
                    // "0,5" on systems that use a decimal comma.
                    info = "scale: " + scale + ", opacity: " + opacity;
                }
                particle.img = image;
                particle.info = info;

                superListBox1.Items.Add(particle);            
            }

            // Runs before EndUpdate so the selection is restored as part of the same redraw.
            if (index < superListBox1.Items.Count)
                superListBox1.SelectedIndex = index;

            superListBox1.EndUpdate();

            // The selection may have been lost during the rebuild, so the buttons and menu items
            // are re-enabled or disabled to match.
            UpdateMenus();
        }

        /// <summary>
        /// Shows the add dialog and performs the add only when the user confirms with OK.
        /// </summary>
        public void ParticleAdd()
        {
            GenericAddForm form = new GenericAddForm(se.MemPack, AddMode.AddParticle);
            if (form.ShowDialog(this) != DialogResult.OK)
                return;
            form.DoAdd();
        }
        /// <summary>
        /// Adds from a file without showing any dialog; the form is used only to carry the loadfile
        /// flag and file name into DoAdd.
        /// </summary>
        public void ParticleAddFile(string src)
        {
            GenericAddForm form = new GenericAddForm(se.MemPack, AddMode.AddParticle);
            form.loadfile = true;
            form.loadfilename = src;
            form.DoAdd();
        }

        /// <summary>
        /// Opens the properties dialog for the selected row; the document is marked as changed only
        /// when the dialog returns OK.
        /// </summary>
        public void ParticleEdit()
        {
            if (superListBox1.SelectedItem == null)
                return;
            string id = (superListBox1.SelectedItem as ParticleInfo).id;
            ParticlePropertiesForm frm = new ParticlePropertiesForm(se, id);

            if (frm.ShowDialog(this) != DialogResult.OK)
                return;

            se.ChangedDoc("Set Particle Properties");
        }
        
        /// <summary>
        /// Switches the same ten buttons and menu items on or off together, depending on whether
        /// any row is selected.
        /// </summary>
        public void UpdateMenus()
        {
            if (superListBox1.SelectedItem != null)
            {
                buttonItemRemove.Enabled = true;
                menuItemParticleRemove.Enabled = true;
                menuItemParticleProperties.Enabled = true;
                buttonItemUpload.Enabled = true;
                buttonItemEdit.Enabled = true;
                menuItemUpload.Enabled = true;
                menuItemParticleDuplicate.Enabled = true;
                menuItemParticleCopyLibrary.Enabled = true;
                menuItemParticleExport.Enabled = true;
                menuItemParticleRename.Enabled = true;
            }
            else
            {
                buttonItemRemove.Enabled = false;
                menuItemParticleRemove.Enabled = false;
                menuItemParticleProperties.Enabled = false;
                buttonItemUpload.Enabled = false;
                buttonItemEdit.Enabled = false;
                menuItemUpload.Enabled = false;
                menuItemParticleDuplicate.Enabled = false;
                menuItemParticleCopyLibrary.Enabled = false;
                menuItemParticleExport.Enabled = false;
                menuItemParticleRename.Enabled = false;
            }
        }

        private void listBoxParticles_DoubleClick(object sender, System.EventArgs e)
        {
            ParticleEdit();
        }

        private void listBoxParticles_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateMenus();
        }

		/// <summary>
		/// When the control loads, it fills the list; if SetScene has not been called yet, this
		/// does nothing and a later RefreshParticles call is needed.
		/// </summary>
		private void SceneParticles_Load(object sender, System.EventArgs e)
        {
            RefreshParticles();
        }

        /// <summary>
        /// Routes the menu command through the toolbar button's click, so both paths run
        /// barItemAdd_Click.
        /// </summary>
        private void menuItemParticleAdd_Click(object sender, System.EventArgs e)
        {
            this.buttonItemAdd.RaiseClick();
        }

        private void menuItemParticleRemove_Click(object sender, System.EventArgs e)
        {
            this.buttonItemRemove.RaiseClick();
        }

        private void menuItemParticleProperties_Click(object sender, System.EventArgs e)
        {
            ParticleEdit();
        }

        /// <summary>
        /// Duplicates the selected definition under a new unique id and appends the copy under the
        /// same parent, so it becomes that parent's last child.
        /// </summary>
        private void menuItemParticleDuplicate_Click(object sender, System.EventArgs e)
        {
            if (superListBox1.SelectedItem == null)
                return;
            string id = (superListBox1.SelectedItem as ParticleInfo).id;
            // The lookup must use the original id before MakeNameUnique rewrites id by reference
            // into the name of the copy.
            XmlNode node = XmlRW.FastGetNode(se.MemPack.Root, "descendant::particledef[attribute::id=\"" + id + "\"]");
            
            Utils.MakeNameUnique(se.MemPack, NameType.ParticleDef, ref id);

            // A deep clone copies the child frame and colorkeys elements too, so the duplicate
            // shares the same frame image sources.
            XmlNode otherNode = node.CloneNode(true);
            XmlRW.SetAString(otherNode, "id", id);

            node.ParentNode.AppendChild(otherNode);

            se.ChangedDoc("Duplicate Particle");
        }

        /// <summary>
        /// Sets six of the menu items every time the menu opens, so the menu matches the current
        /// selection even if UpdateMenus has not run.
        /// </summary>
        private void contextMenu1_Popup(object sender, System.EventArgs e)
        {
            // Enable/disable context menu items
            if (superListBox1.SelectedItem != null)
            {
                menuItemParticleDuplicate.Enabled = true;
                menuItemParticleRemove.Enabled = true;
                menuItemParticleProperties.Enabled = true;
                menuItemParticleRename.Enabled = true;
                menuItemParticleExport.Enabled = true;
                menuItemParticleCopyLibrary.Enabled = true;
            }
            else
            {
                menuItemParticleDuplicate.Enabled = false;
                menuItemParticleRemove.Enabled = false;
                menuItemParticleProperties.Enabled = false;
                menuItemParticleRename.Enabled = false;
                menuItemParticleExport.Enabled = false;
                menuItemParticleCopyLibrary.Enabled = false;
            }
        }
        
        private void menuItemParticleRename_Click(object sender, System.EventArgs e)
        {
            DoRename();
        }
        /// <summary>
        /// Renames the selected definition and also updates every scene object whose type attribute
        /// names it.
        /// </summary>
        private void DoRename()
        {
            if (superListBox1.SelectedItem == null)
                return;
            string id = (superListBox1.SelectedItem as ParticleInfo).id;

            string typeName = id;
            RenameForm form = new RenameForm("Particle", typeName);

            if (form.ShowDialog(this) != DialogResult.OK)
                return;
            
            // This comparison is case-sensitive, so a change that only alters case, such as
            // "Smoke" to "smoke", still goes ahead.
            if (form.EntityName == form.EntityOldName)
                return;

            string newName = form.EntityName;

            string uniqueName = newName;
            // If the new name differs from the old one only in case, the uniqueness check is
            // skipped, because the name already taken is this particle's own.
            if (newName.ToLower() != typeName.ToLower())
                Utils.MakeNameUnique(se.MemPack, NameType.ParticleDef, ref uniqueName);

            // MakeNameUnique may have altered the requested name; in that case the user must
            // accept the altered name, or nothing is renamed.
            if (uniqueName != newName)
                if (Utils.ShowMessageBox("The name '" + newName + "' is already in use or contains invalid characters.  Do you want to set it to '" + uniqueName + "' instead?", "Name Duplicate Found", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

            // Only the first particledef with the old id is renamed, but every object with a
            // matching type is updated, so objects keep pointing at the renamed definition.
            XPathNavigator nav = se.MemPack.Root.CreateNavigator();
            XPathNodeIterator nodes = nav.Select("descendant::particledef[attribute::id=\"" + typeName + "\"]");
            if (nodes.MoveNext())
            {
                XmlNode particleNode = ((IHasXmlNode)nodes.Current).GetNode();
                // SetNamedItem replaces the existing id attribute, because the new attribute has
                // the same name.
                XmlNode textureIdNode = particleNode.OwnerDocument.CreateAttribute("id");
                textureIdNode.Value = uniqueName;
                particleNode.Attributes.SetNamedItem(textureIdNode);
            }

            nodes = nav.Select("descendant::object[attribute::type=\"" + typeName + "\"]");
            while (nodes.MoveNext())
            {
                XmlNode particleNode = ((IHasXmlNode)nodes.Current).GetNode();
                XmlNode textureIdNode = particleNode.OwnerDocument.CreateAttribute("type");
                textureIdNode.Value = uniqueName;
                particleNode.Attributes.SetNamedItem(textureIdNode);
            }

            se.ChangedDoc("Rename Particle");

        }

        /// <summary>
        /// Delete and F2 act while focus is anywhere in this control; the key is still passed to
        /// the base handler afterwards, and its result is returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys thiskey)
        {
            if (thiskey == Keys.Delete)
            {
                buttonItemRemove.RaiseClick();
            }

            if (thiskey == Keys.F2)
            {
                DoRename();
            }

            return base.ProcessCmdKey(ref msg, thiskey);
        }

        private void barItemAdd_Click(object sender, System.EventArgs e)
        {
            ParticleAdd();
        }

        private void barItemRemove_Click(object sender, System.EventArgs e)
        {
            ParticleRemove();
        }

        /// <summary>
        /// Removes every selected definition that nothing refers to, after a single confirmation
        /// that lists each id with its source, for example "'smoke' (smoke.png), 'fire'
        /// (fire.tga)".
        /// </summary>
        private void ParticleRemove()
        {
            if (superListBox1.SelectedItem == null)
                return;

            string allNames = "";
            foreach (GeneralInfo item in superListBox1.SelectedItems)
            {
                if (allNames.Length > 0)
                    allNames += ", ";
                allNames += "'"+ item.id + "' (" + item.src + ")";
            }            

            if (Utils.ShowMessageBox("Are you sure you want to remove " + allNames + "?", "Confirm Particle Remove", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            bool updated = false;
            foreach (GeneralInfo advnode in superListBox1.SelectedItems)
            {
                string particleID = advnode.id;

                if (particleID.Length == 0)
                    return;

                XPathNavigator nav = se.MemPack.Root.CreateNavigator();

                // Any element anywhere in the document that carries a matching particledefid
                // attribute counts as a reference.
                int used = 0;

                // Any element carrying a matching particledefid attribute (an emitter's particle)
                // counts as a reference. A referenced particle is reported and skipped while the
                // rest of the selection is still removed.
                XPathNodeIterator nodes = nav.Select("descendant::*[attribute::particledefid=\"" + particleID + "\"]");
                while (nodes.MoveNext())
                {
                    used++;
                }

                if (used > 0)
                {
                    Utils.ShowMessageBox("The particle '" + particleID + "' is referred to in " + used + " other place" + (used != 1 ? "s.  Please remove these references first." : ".  Please remove this reference first."), "Definition In Use", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    continue;
                }

                XmlNode particleNode = XmlRW.FastGetNode(se.MemPack.Root, "descendant::particledef[attribute::id=\"" + particleID + "\"]");
                if (particleNode != null)
                {
                    // Removed any unused frames from the memory pack
                    XPathNavigator n2 = particleNode.CreateNavigator();
                    XPathNodeIterator framenodes = n2.Select("child::frame");
                    // Each frame's image is taken out of the memory pack only when IsMarkUsed
                    // reports it unused, so images shared with other definitions stay in the pack.
                    while (framenodes.MoveNext())
                    {
                        XmlNode node = ((IHasXmlNode)framenodes.Current).GetNode();
                        string src = XmlRW.GetAString(node, "src");
                        if (!se.MemPack.IsMarkUsed(src))
                        {
                            se.MemPack.Remove(src);
                        }
                    }

                    // The definition is detached only after its frames have been checked, while
                    // its frame nodes are still reachable from particleNode.
                    particleNode.ParentNode.RemoveChild(particleNode);

                    // The flag makes ChangedDoc run once for the whole batch, and not at all if
                    // every selected particle turned out to be referenced.
                    updated = true;
                }
            }
            if (updated)
                se.ChangedDoc("Remove Particle Definition");
        }

        private void barItemEdit_Click(object sender, System.EventArgs e)
        {
            ParticleEdit();
        }

        /// <summary>
        /// Proposes the particle id plus ".dxparticle" as the file name, then writes the package to
        /// the path the user picks.
        /// </summary>
        private void menuItemParticleExport_Click(object sender, System.EventArgs e)
        {
            if (superListBox1.SelectedItem == null)
                return;

            saveFileDialog1.Filter = "Particle Files (*.dxparticle)|*.dxparticle";
            string textureID = (superListBox1.SelectedItem as ParticleInfo).id; 
            saveFileDialog1.FileName = textureID + ".dxparticle";

            if (saveFileDialog1.ShowDialog(this) != DialogResult.OK)
                return;

            SaveParticle(saveFileDialog1.FileName);
        }

        /// <summary>
        /// Writes the package straight into the user library folder and asks for confirmation only
        /// if a file with that name already exists there.
        /// </summary>
        private void menuItemParticleCopyLibrary_Click(object sender, System.EventArgs e)
        {
            if (superListBox1.SelectedItem == null)
                return;

            string particleID = (superListBox1.SelectedItem as ParticleInfo).id; 
            string fileName = particleID + ".dxparticle";

            string filePath = Path.Combine(DXStudioRootForm.PathToUserDXLibrary, fileName);

            if (System.IO.File.Exists(filePath) && Utils.ShowMessageBox("File '" + fileName + "' already exists in the library.  Do you want to overwrite it?", "Confirm Overwrite", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            SaveParticle(filePath);
            Utils.ShowMessageBox("File '" + fileName + "' copied to the library.", "Library Updated", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Builds a .dxparticle package for the selected row and returns false only when no row is
        /// selected; the package holds header.xml, thumbnail.jpg and every frame image found in the
        /// scene pack.
        /// </summary>
        private bool SaveParticle(string filename)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (superListBox1.SelectedItem == null)
                return false;

            string particleID = (superListBox1.SelectedItem as ParticleInfo).id; 
            XmlNode particleNode = XmlRW.FastGetNode(se.MemPack.Root, "descendant::particledef[attribute::id=\"" + particleID + "\"]");
            XParticle particle;
            // Fills the particle struct whose fps, scale, opacity, life, wind, fade and gravity
            // values go into the header attributes.
            XmlRW.GetParticleProperty(particleNode, out particle);

            XmlNode frameNode = XmlRW.FastGetNode(particleNode, "child::frame");
            string imageSrc = "";
            if (frameNode != null)
            {
                imageSrc = XmlRW.GetAString(frameNode, "src");
            }

            MemoryStream thumbData;

            // Store the image from memory in the mempack too
            MemoryPackEntry entry = se.MemPack.Find(imageSrc);

            MemoryStream thumbJPG = new MemoryStream();

            if (entry != null)
            {
                thumbData = new MemoryStream(entry.Data);

                Bitmap bmpIn = null;
                try
                {
                    // There are three decode paths, and the extension test is case-insensitive. A
                    // .tga file is read with Targa. A .dxsprite is itself a memory pack, and its
                    // child image element names the picture inside it. Any other file is read with
                    // Bitmap.FromStream.
                    if (entry.Name.ToLower().EndsWith(".tga"))
                    {
                        Targa tga = new Targa();

                        bmpIn = tga.Load(thumbData);
                    }
                    else if (entry.Name.ToLower().EndsWith(".dxsprite"))
                    {
                        MemoryPack pack = new MemoryPack();
                        pack.LoadFromFile(entry.Data);
                        XmlNode imgNode = XmlRW.FastGetNode(pack.Root, "child::image");
                        if (imgNode != null)
                        {
                            string imgSrc = XmlRW.GetAString(imgNode, "src");
                            MemoryPackEntry ent = pack.Find(imgSrc);
                            if (ent != null)
                            {
                                thumbData = new MemoryStream(ent.Data);
                                bmpIn = (Bitmap)Bitmap.FromStream(thumbData);
                            }
                        }
                    }
                    else
                        bmpIn = (Bitmap)Bitmap.FromStream(thumbData);

                }
                catch { }
                // Any decode failure leaves bmpIn null, so no picture is drawn and thumbnail.jpg
                // is stored with zero bytes.
                if (bmpIn != null)
                {
                    // The image is resized to 96x96 and drawn over a transparency fill on a 32bpp
                    // canvas. JPEG keeps no alpha channel, so transparent areas show the fill
                    // pattern.
                    Bitmap bmpBig = (Bitmap)ImageUtils.Resize(bmpIn, 96, 96);

                    bmpIn.Dispose();

                    Bitmap bmpOut = new Bitmap(96, 96, PixelFormat.Format32bppArgb);

                    Graphics gOut = Graphics.FromImage(bmpOut);
                    DXStudioRootForm.Instance.FillTransparent(gOut, 0, 0, bmpOut.Width, bmpOut.Height);
                    gOut.DrawImage(bmpBig, 0, 0);
                    gOut.Dispose();

                    bmpBig.Dispose();

                    bmpOut.Save(thumbJPG, System.Drawing.Imaging.ImageFormat.Jpeg);
                    bmpOut.Dispose();
                }
                // This closes whichever stream was assigned last, which for a sprite is the one
                // holding the inner image.
                thumbData.Close();
            }

            // The header is written as text by hand. Numbers are converted with InvariantCulture,
            // so 0.5 is written as "0.5" in every locale, unlike the culture-formatted row text in
            // RefreshParticles.
            MemoryStream headerXML = new MemoryStream();
            StreamWriter filewr = new StreamWriter(headerXML);
            filewr.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\" ?>");

            filewr.WriteLine("<dxparticle version=\"1.0\" " +
                "fps=\"" + Convert.ToString(particle.fps, CultureInfo.InvariantCulture) + "\" " +
                "scale=\"" + Convert.ToString(particle.scale, CultureInfo.InvariantCulture) + "\" " +
                "opacity=\"" + Convert.ToString(particle.opacity, CultureInfo.InvariantCulture) + "\" " +
                "life=\"" + Convert.ToString(particle.life, CultureInfo.InvariantCulture) + "\" " +
                "windfactor=\"" + Convert.ToString(particle.windfactor, CultureInfo.InvariantCulture) + "\" " +
                "fadeoutperiod=\"" + Convert.ToString(particle.fadeoutperiod, CultureInfo.InvariantCulture) + "\" " +
                "gravity=\"" + (particle.gravity ? "yes" : "no") + "\">");
            // This name must match the thumbnail entry added to the package below.
            filewr.WriteLine("  <thumbnail src=\"thumbnail.jpg\"/>");

            XPathNavigator particleTree;
            XPathNodeIterator nodes;

            particleTree = particleNode.CreateNavigator();
            nodes = particleTree.Select("child::frame");
            while (nodes.MoveNext())
            {
                XmlNode node = ((IHasXmlNode)nodes.Current).GetNode();
                string src = XmlRW.GetAString(node, "src");
                // Frame sources are written into the attribute exactly as stored, and the same
                // names are used for the packed image entries.
                filewr.WriteLine("  <frame src=\"" + src + "\"/>");
            }

            XmlNode colorkeyNode = XmlRW.FastGetNode(particleNode, "child::colorkeys");
            if (colorkeyNode != null)
            {
                XPathNavigator navx = colorkeyNode.CreateNavigator();
                XPathNodeIterator nodes2 = navx.Select("child::colorkey");

                // Each color key is written with its time and RGBA values. The time starts at 0
                // and the color at white, and these values stay if the property readers leave them
                // unchanged.
                filewr.WriteLine("<colorkeys>");
                while (nodes2.MoveNext())
                {
                    XmlNode node = ((IHasXmlNode)nodes2.Current).GetNode();

                    float time = 0;
                    Color col = Color.White;
                    XmlRW.GetFloatProperty(node, "timeprop", ref time);
                    XmlRW.GetColourProperty(node, "basecol", ref col);

                    filewr.WriteLine("  <colorkey>" +
                        "<timeprop value=\"" + Convert.ToString(time, CultureInfo.InvariantCulture) + "\"/>" +
                        "<basecol r=\"" + col.R + "\" g=\"" + col.G + "\" b=\"" + col.B + "\" a=\"" + col.A + "\" />" +
                        "</colorkey>");
                }
                filewr.WriteLine("</colorkeys>");
            }

            filewr.WriteLine("</dxparticle>");
            // Closing the writer flushes it into headerXML; MemoryStream.ToArray still returns the
            // data after the stream is closed.
            filewr.Close();
                        
            bool mpack = true;

            MemoryPack entMpack = new MemoryPack();

            entMpack.AddFile("header.xml", headerXML.ToArray());
            entMpack.AddFile("thumbnail.jpg", thumbJPG.ToArray());

            // Copies each frame image that exists in the scene pack into the new package under its
            // original src, so the header's frame entries resolve inside the file.
            if (mpack)
            {
                // Store images into package
                XPathNavigator particleTree2 = particleNode.CreateNavigator();
                XPathNodeIterator nodes2 = particleTree2.Select("child::frame");
                while (nodes2.MoveNext())
                {
                    XmlNode node2 = ((IHasXmlNode)nodes2.Current).GetNode();
                    string src = XmlRW.GetAString(node2, "src");

                    if (src.Length > 0)
                    {
                        MemoryPackEntry imgentry = se.MemPack.Find(src);

                        if (imgentry != null)
                        {
                            entMpack.AddFile(src, imgentry.Data);
                        }
                    }
                }
            }

            thumbJPG.Close();
            headerXML.Close();

            // The package is written to disk only after all of its entries have been added.
            entMpack.SaveToFile(filename);

            if (!mpack)
            {
                // Ask to overwrite non-image files
                bool doneConfirmOverwrite = false;

                XPathNavigator particleTree2 = particleNode.CreateNavigator();
                XPathNodeIterator nodes2 = particleTree2.Select("child::frame");
                while (nodes2.MoveNext())
                {
                    XmlNode node2 = ((IHasXmlNode)nodes2.Current).GetNode();
                    string src = XmlRW.GetAString(node2, "src");
                    string path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(filename), src);
                    if (System.IO.File.Exists(path) && !doneConfirmOverwrite)
                    {
                        ResourceUpdateForm form = new ResourceUpdateForm(path, false);
                        DialogResult res = form.ShowDialog(this);
                        if (res == DialogResult.OK)
                        {
                            se.MemPack.UnpackFile(src, path);

                            if (form.SameToAll)
                                doneConfirmOverwrite = true;
                        }
                    }
                    else
                        se.MemPack.UnpackFile(src, path);
                }
            }

            // The cursor is restored only on this path.
            Cursor.Current = Cursors.Default;
            return true;
        }

        /// <summary>
        /// Selects the last row and opens its editor; the last row is the particledef that comes
        /// last in document order.
        /// </summary>
        public void EditLatestParticle()
        {
            if (superListBox1.Items.Count == 0)
                return;
            superListBox1.SelectedIndex = superListBox1.Items.Count - 1;
            ParticleEdit();
        }

        private void menuItemUpload_Click(object sender, System.EventArgs e)
        {
            Upload();
        }

        private void buttonItemUpload_Click(object sender, System.EventArgs e)
        {
            Upload();
        }

        /// <summary>
        /// Saves the selected particle to a temporary file named after its id, hands that file to
        /// UploadToLibrary, and then deletes it; nothing is uploaded if SaveParticle returns false.
        /// </summary>
        private void Upload()
        {
            if (superListBox1.SelectedItem == null)
                return;

            string particleID = (superListBox1.SelectedItem as ParticleInfo).id; 

            string fileName = particleID + ".dxparticle";
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), fileName);

            if (SaveParticle(path))
            {
                Utils.UploadToLibrary(path);
                File.Delete(path);
            }
        }

        private void advTree1_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            UpdateMenus();
        }

        /// <summary>
        /// After the user drags rows into a new order, the ids are collected in their on-screen
        /// order and SortItemsByIdList reorders the particledef elements under se.pck.Root to
        /// match.
        /// </summary>
        private void superListBox1_UserArranged(object sender, EventArgs e)
        {
            List<string> list = new List<string>();

            foreach (GeneralInfo item in superListBox1.Items)
            {
                list.Add(item.id);
            }

            Utils.SortItemsByIdList(se.pck.Root, "particledef", list);
            se.ChangedDoc("Organize Particles");
        }

    }    
}

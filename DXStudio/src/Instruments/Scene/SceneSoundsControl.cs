/*
 * Lists the scene's sound definitions and lets the user add, remove, rename, reorder, play,
 * inspect and export them. The list is built from the sounddef child elements of the scene's
 * memory pack root, and each sound's audio data sits in that pack under the definition's src name.
 * SetScene must be called before most actions, because they reach the pack through the stored
 * scene editor. RefreshSounds rebuilds the list only when the document differs from what is shown.
 * Edits change the XML directly and then report through ChangedDoc with a label naming the action.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using DevComponents.DotNetBar;

using DXStudio;

namespace DXStudio.Instruments.Scene
{
	public class SceneSoundsControl : UserControl
	{
		/// <summary>
		/// Scene editor that supplies MemPack and ChangedDoc; it is null until SetScene runs, and
		/// RefreshSounds does nothing while it is null.
		/// </summary>
		SceneEditBaseForm se;

		private System.ComponentModel.IContainer components;
		protected Gadgets.SuperListBox listBoxSounds;
		private System.Windows.Forms.ContextMenu contextMenuSounds;
		private System.Windows.Forms.MenuItem menuItemSoundPlay;
		private MenuItem menuItemCopyLibrary;
		private MenuItem menuItem2;
		private MenuItem menuItemRename;
		private Bar bar1;
		private ButtonItem buttonItemAdd;
		private ButtonItem buttonItemEdit;
		private ButtonItem buttonItemRemove;
		private ButtonItem buttonItemPlay;
		private DevComponents.DotNetBar.SuperTooltip superTooltip1;
		private MenuItem menuItem1;
		private MenuItem menuItemUpload;
		private MenuItem menuItem5;
		private MenuItem menuItemSoundProperties;
		private ButtonItem buttonItemUpload;
		public SceneSoundsControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public void SetScene(SceneEditBaseForm thisse)
		{
			this.se=thisse;

		}

		/// <summary>
		/// With no selection, the Edit, Remove, Play and Upload buttons and the Copy and Upload
		/// menu items are disabled. The Play, Rename and Properties menu items stay enabled, and
		/// their handlers return early when nothing is selected.
		/// </summary>
		public void UpdateMenus()
		{
			if(listBoxSounds.SelectedIndex<0)
			{
				//disable item/delete menu
				this.buttonItemEdit.Enabled=false;
				this.buttonItemRemove.Enabled=false;
				this.buttonItemPlay.Enabled=false;
                this.buttonItemUpload.Enabled = false;

                this.menuItemCopyLibrary.Enabled = false;
                this.menuItemUpload.Enabled = false;
				return;
			}
			SoundInfo ci=(SoundInfo)listBoxSounds.SelectedItem;

			//enable item/delete menu
			this.buttonItemEdit.Enabled=true;
			this.buttonItemRemove.Enabled=true;

			this.buttonItemPlay.Enabled=true;
            this.buttonItemUpload.Enabled = true;

            this.menuItemCopyLibrary.Enabled = true;
            this.menuItemUpload.Enabled = true;
		}

		private void menuItemSoundEdit_Click(object sender, System.EventArgs e)
		{
			this.buttonItemEdit.RaiseClick();
		}

		private void PlaySelectedSound()
		{
			if(listBoxSounds.SelectedIndex<0) return;

			string srcname=((SoundInfo)listBoxSounds.SelectedItem).src;
			string extension=System.IO.Path.GetExtension(srcname);

			// GetTempFileName creates an empty file to reserve a unique name. That file is deleted
			// and only its name is reused with the sound's extension appended, e.g. "tmp12.tmp"
			// becomes "tmp12.tmp.ogg", so the unpacked copy keeps the source's file type.
			string tempfile=System.IO.Path.GetTempFileName();
			System.IO.File.Delete(tempfile);
			tempfile=tempfile+extension;

			se.MemPack.UnpackFile(srcname,tempfile);

			DXStudioRootForm.Instance.su.PlaySound(tempfile);

			System.IO.File.Delete(tempfile);
		}

		private void listBoxSounds_DoubleClick(object sender, System.EventArgs e)
		{
			this.buttonItemEdit.RaiseClick();
		}

		private void listBoxSounds_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();
		}

		/// <summary>
		/// A first pass compares each sounddef with the list item at the same index on id, src and
		/// positioned flag. The current listing is kept only when every one matches and the counts
		/// are equal, which keeps the selection and skips the rebuild.
		/// </summary>
		public void RefreshSounds()
		{
			if(se==null)
				return;
			if(se.MemPack==null)
				return;

			XPathNavigator nav=se.MemPack.Root.CreateNavigator();
			XPathNodeIterator iter=nav.Select("child::sounddef");

			int i=0;
			bool bReusePreviousListing=true;
			
			while(iter.MoveNext())
			{
				string sid=iter.Current.GetAttribute("id","");
				string ssrc=iter.Current.GetAttribute("src","");
				string suse=iter.Current.GetAttribute("usage","");

				bool suso=false;
				// Usage is compared case-insensitively, so "Positioned" also counts; any other
				// value, including an absent attribute read as empty, means not positioned.
				if(suse.ToLower()=="positioned") suso=true; else suso=false;

				//check if list is still up to date
				if(i<listBoxSounds.Items.Count)
				{
					SoundInfo sci=(SoundInfo)listBoxSounds.Items[i];

					if(sci.id!=sid || sci.src!=ssrc || sci.positioned!=suso)
						bReusePreviousListing=false;
				}
				else
				{
					bReusePreviousListing=false;
				}

				i++;
			}

			// Example: three items are shown but the document has two sounddefs, so the loop stops
			// with i at 2 and this check forces a rebuild.
			if(i!=listBoxSounds.Items.Count) //if sounds were removed this is also true
				bReusePreviousListing=false;

			if(bReusePreviousListing==false)
			{
				// The selection index is captured before clearing and restored afterwards only if
				// it still fits. A value of -1 is reapplied as -1, while index 3 is dropped once
				// the list shrinks to three items.
				int updatelastselectedindex=listBoxSounds.SelectedIndex;
				listBoxSounds.BeginUpdate();
				listBoxSounds.Items.Clear();

				iter=nav.Select("child::sounddef");

				while(iter.MoveNext())
				{
					string id=iter.Current.GetAttribute("id","");
					string src=iter.Current.GetAttribute("src","");
					string usage=iter.Current.GetAttribute("usage","");

					SoundInfo ci=new SoundInfo(id,src);
					ci.src=src;
					ci.se=(this.se);

					if(usage.ToLower()=="positioned")
						ci.positioned=true;
					else
						ci.positioned=false;


					string filetype=String.Empty;
					if(ci.src.ToLower().EndsWith(".ogg"))
						filetype="Compressed, ";
					else
						filetype="Uncompressed, ";



					ci.img=DXStudioRootForm.Instance.bmpsoundsimple;

					MemoryPackEntry mpe=DXStudioRootForm.Instance.FindMemoryPackEntry(this.se.MemPack, ci.src);
					bool bFoundData=false;

					if(mpe!=null)
					{
						filetype+=(ci.positioned?" positioned":"normal");
						// Size uses integer division plus one, so 2500 bytes gives 2500/1024 = 2,
						// shown as "3k", and an empty entry shows "1k".
						filetype+=", "+(1+(mpe.Data.Length/1024)).ToString()+"k";

						bFoundData=true;
					}

					// When the pack has no entry for src, the info text ends in " no sound data"
					// and no size is shown.
					if(bFoundData==false)
						filetype+=" no sound data";


					ci.info=filetype;


					listBoxSounds.Items.Add(ci);
				}

				//select last entry
				if(updatelastselectedindex<listBoxSounds.Items.Count)
					listBoxSounds.SelectedIndex=updatelastselectedindex;

				listBoxSounds.EndUpdate();
				// UpdateMenus runs only after a rebuild; when the listing is kept, the button
				// states from the last selection change still apply.
				UpdateMenus();
			}
		}

		private void SceneSounds_Load(object sender, System.EventArgs e)
		{
			RefreshSounds();
		}

		private void menuItemSoundPlay_Click(object sender, System.EventArgs e)
		{
			PlaySelectedSound();
		}

		private void menuItemCopyLibrary_Click(object sender, System.EventArgs e)
		{
			if(listBoxSounds.SelectedIndex<0)
				return;
			
			SoundInfo pi=(SoundInfo)listBoxSounds.SelectedItem;
			string actualfiledata=pi.src;

			// Both paths go through GetFullPath, so ".." segments are resolved. The library path
			// gets exactly one trailing separator, so the prefix test cannot match a sibling
			// folder such as "Library2".
			string librarypath=System.IO.Path.GetFullPath(DXStudioRootForm.PathToUserDXLibrary).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar)+System.IO.Path.DirectorySeparatorChar;
			string copytofilename=System.IO.Path.GetFullPath(System.IO.Path.Combine(DXStudioRootForm.PathToUserDXLibrary, actualfiledata));
			// If the resolved target lies outside the library folder, e.g. with src "..\a.wav",
			// the copy returns without any message.
			if(!copytofilename.StartsWith(librarypath, StringComparison.OrdinalIgnoreCase))
				return;

			if(System.IO.File.Exists(copytofilename))
			{
				if(Utils.ShowMessageBox("File '"+actualfiledata+"' already exists in the library.  Do you want to overwrite it?","Confirm Overwrite",MessageBoxButtons.YesNo,MessageBoxIcon.Question)!=DialogResult.Yes)
					return;
			}

			if(SaveSound(copytofilename))
				Utils.ShowMessageBox("File '"+actualfiledata+"' copied to the library.","Library Updated",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}

		/// <summary>
		/// Unpacks the selected entry's data to filename and returns UnpackFile's result. Callers
		/// check for a selection first, because with none ci would be null.
		/// </summary>
		private bool SaveSound(string filename)
		{
			SoundInfo ci=(SoundInfo)listBoxSounds.SelectedItem;

			return this.se.MemPack.UnpackFile(ci.src, filename);
		}

		private void menuItemRename_Click(object sender, System.EventArgs e)
		{
			DoRename();
		}

		private void DoRename()
		{
			if(listBoxSounds.SelectedIndex<0)
				return;

            SoundInfo thesoundinfo = (SoundInfo)listBoxSounds.SelectedItem;

			RenameForm rf=new RenameForm("Sound", thesoundinfo.id);
			DialogResult result = rf.ShowDialog(this);
			if(result!=DialogResult.OK)
				return;

			//no change... ignore
			if(rf.EntityName==rf.EntityOldName)
				return;

			string newprefab=rf.EntityName;
			string originalname=newprefab;

			// A change of case only, e.g. "Boom" to "boom", skips MakeNameUnique and is applied as
			// typed. Otherwise MakeNameUnique may alter the name through the ref argument, and any
			// alteration needs the user's confirmation.
			if(newprefab.ToLower()!=rf.EntityOldName.ToLower())
			{
				Utils.MakeNameUnique(this.se.MemPack, NameType.SoundDef, ref newprefab);
			}

			if(newprefab!=originalname)
			{
				if(Utils.ShowMessageBox("The name '"+originalname+"' is already in use or contains invalid characters.  Do you want to set it to '"+newprefab+"' instead?","Name Duplicate Found",MessageBoxButtons.YesNo,MessageBoxIcon.Question)!=DialogResult.Yes)
					return;
			}


			XmlNode nod=XmlRW.FastGetNode(this.se.MemPack.Root,"descendant::sounddef[attribute::id=\""+thesoundinfo.id+"\"]");
			if(nod!=null)
			{
				// SetNamedItem replaces the existing id attribute; the document is marked changed
				// only when the sounddef node was found.
				XmlNode attrib=nod.OwnerDocument.CreateAttribute("id");
				attrib.Value=newprefab;
				nod.Attributes.SetNamedItem(attrib);

				this.se.ChangedDoc("Rename Sound");
				
                Utils.ShowMessageBox("You may need to update any scripts that referred to the old sound name.","Sound Rename Complete",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Delete and F2 act on the list, and the key is then still passed to the base so normal
		/// processing continues.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys thiskey)
		{
			if(thiskey==System.Windows.Forms.Keys.Delete)
			{
				this.buttonItemRemove.RaiseClick();
			}
			if(thiskey==System.Windows.Forms.Keys.F2)
			{
				DoRename();
			}

			return base.ProcessCmdKey (ref msg, thiskey);
		}

		private void barItemAdd_Click(object sender, System.EventArgs e)
		{
			SoundAdd();
		}

		/// <summary>
		/// Returns false if the dialog is cancelled. Otherwise it selects the last list item and
		/// opens its properties dialog.
		/// </summary>
		public bool SoundAdd()
		{
			GenericAddForm dialog = new GenericAddForm(this.se.MemPack, AddMode.AddSound);
			DialogResult result = dialog.ShowDialog(this);
			if(result!=DialogResult.OK)
				return false;

			dialog.DoAdd();

            listBoxSounds.SelectedIndex = listBoxSounds.Items.Count - 1;
            EditProperties();

            return true;
		}

		/// <summary>
		/// Adds the given file without showing the add dialog and selects the last item, but opens
		/// no properties dialog.
		/// </summary>
		public void SoundAddFile(string src)
		{
			GenericAddForm dialog = new GenericAddForm(this.se.MemPack, AddMode.AddSound);
			dialog.loadfile=true;
			dialog.loadfilename=src;
			dialog.DoAdd();
			listBoxSounds.SelectedIndex=listBoxSounds.Items.Count-1;
		}



		private void barItemEdit_Click(object sender, System.EventArgs e)
		{
			EditProperties();
		}

		/// <summary>
		/// Every selected item is named in one confirmation, e.g. "'boom' (boom.ogg), 'wind'
		/// (wind.wav)", and all of them are removed together.
		/// </summary>
		private void barItemRemove_Click(object sender, System.EventArgs e)
		{
			if(listBoxSounds.SelectedIndex<0)
				return;

			string srcnames="";

			foreach(GeneralInfo thisci in listBoxSounds.SelectedItems)
			{
				if(srcnames.Length>0) srcnames+=", ";
                srcnames += "'" + thisci.id + "' (" + thisci.src + ")"; 

			}

			DialogResult result=Utils.ShowMessageBox("Are you sure you want to remove "+srcnames+"?","Confirm Sound Remove",MessageBoxButtons.YesNo,MessageBoxIcon.Question);

			if(result==DialogResult.Yes)
			{
				bool changed=false;

                foreach (GeneralInfo thisci in listBoxSounds.SelectedItems)
				{
					XmlNode node=XmlRW.FastGetNode(this.se.MemPack.Root, "child::sounddef[attribute::id=\""+thisci.id+"\"]");
					if(node!=null)
					{
						//remove any sounds that might be linked
						string sound=XmlRW.GetAString(node,"src");

						// The audio data is removed from the pack only when IsMarkUsed returns
						// false; otherwise the data stays while the definition node is still
						// removed.
						if(this.se.MemPack.IsMarkUsed(sound)==false)
							this.se.MemPack.Remove(sound);


						this.se.MemPack.Root.RemoveChild(node);

						changed=true;
					}
				}

				// ChangedDoc is called once for the whole batch, and only if at least one node was
				// removed.
				if(changed)
					this.se.ChangedDoc("Remove Sound(s)");
			}
		}

		private void barItemPlay_Click(object sender, System.EventArgs e)
		{
			PlaySelectedSound();
		}

		private void contextMenuSounds_Popup(object sender, System.EventArgs e)
		{
			if(listBoxSounds.SelectedIndex<0)
				return;

			SoundInfo ci=(SoundInfo)listBoxSounds.SelectedItem;
		}

		private void menuItemUpload_Click(object sender, System.EventArgs e)
		{
			Upload();
		}

		private void menuItemSoundProperties_Click(object sender, System.EventArgs e)
		{
			EditProperties();
		}

        private void buttonItemProperties_Click(object sender, EventArgs e)
        {
            EditProperties();
        }

        /// <summary>
        /// Opens a modal SoundProperties dialog tied to the scene and addressed by the sound's id.
        /// </summary>
        private void EditProperties()
        {
            if (listBoxSounds.SelectedIndex < 0)
                return;

            SoundInfo ci = (SoundInfo)listBoxSounds.SelectedItem;


            SoundProperties soundprops = new SoundProperties();
            soundprops.Link(this.se);
            soundprops.SoundDefId = ci.id;
            soundprops.ShowDialog(this);

            
        }

		private void buttonItemUpload_Click(object sender, EventArgs e)
		{
			Upload();
		}

		private void Upload()
		{
			if (listBoxSounds.SelectedIndex < 0)
				return;

			SoundInfo ci = (SoundInfo)listBoxSounds.SelectedItem;
			string actualfiledata = ci.src;

			// The temporary copy is named after src inside the temp folder. It is deleted only
			// when the unpack succeeded, after the upload call.
			string copytofilename = Path.Combine(Path.GetTempPath(), actualfiledata);

			if (SaveSound(copytofilename))
			{
				Utils.UploadToLibrary(copytofilename);
				File.Delete(copytofilename);
			}
		}

        /// <summary>
        /// Collects ids in the new on-screen order, reorders the sounddef elements under
        /// se.pck.Root to match, then marks the document changed.
        /// </summary>
        private void listBoxSounds_UserArranged(object sender, EventArgs e)
        {
            List<string> ids = new List<string>();
            foreach (GeneralInfo gi in listBoxSounds.Items)
                ids.Add(gi.id);
            Utils.SortItemsByIdList(this.se.pck.Root, "sounddef", ids);
            this.se.ChangedDoc("Organize Sounds");
        }

		/// <summary>
		/// Designer-created components are disposed only on an explicit Dispose call, where
		/// disposing is true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SceneSoundsControl));
			this.contextMenuSounds = new System.Windows.Forms.ContextMenu();
			this.menuItemSoundPlay = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItemRename = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItemCopyLibrary = new System.Windows.Forms.MenuItem();
			this.menuItemUpload = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItemSoundProperties = new System.Windows.Forms.MenuItem();
			this.bar1 = new DevComponents.DotNetBar.Bar();
			this.buttonItemAdd = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemEdit = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemRemove = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemPlay = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemUpload = new DevComponents.DotNetBar.ButtonItem();
			this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
			this.listBoxSounds = new DXStudio.Gadgets.SuperListBox();
			((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
			this.SuspendLayout();
			// 
			// contextMenuSounds
			// 
			this.contextMenuSounds.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItemSoundPlay,
				this.menuItem2,
				this.menuItemRename,
				this.menuItem1,
				this.menuItemCopyLibrary,
				this.menuItemUpload,
				this.menuItem5,
				this.menuItemSoundProperties});
			this.contextMenuSounds.Popup += new System.EventHandler(this.contextMenuSounds_Popup);
			// 
			// menuItemSoundPlay
			// 
			this.menuItemSoundPlay.Index = 0;
			this.menuItemSoundPlay.Text = "Play";
			this.menuItemSoundPlay.Click += new System.EventHandler(this.menuItemSoundPlay_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "-";
			// 
			// menuItemRename
			// 
			this.menuItemRename.Index = 2;
			this.menuItemRename.Text = "Rename...";
			this.menuItemRename.Click += new System.EventHandler(this.menuItemRename_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 3;
			this.menuItem1.Text = "-";
			// 
			// menuItemCopyLibrary
			// 
			this.menuItemCopyLibrary.Index = 4;
			this.menuItemCopyLibrary.Text = "Copy To Local Library";
			this.menuItemCopyLibrary.Click += new System.EventHandler(this.menuItemCopyLibrary_Click);
			// 
			// menuItemUpload
			// 
			this.menuItemUpload.Index = 5;
			this.menuItemUpload.Text = "Upload to Online Library...";
			this.menuItemUpload.Click += new System.EventHandler(this.menuItemUpload_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 6;
			this.menuItem5.Text = "-";
			// 
			// menuItemSoundProperties
			// 
			this.menuItemSoundProperties.Index = 7;
			this.menuItemSoundProperties.Text = "Properties";
			this.menuItemSoundProperties.Click += new System.EventHandler(this.menuItemSoundProperties_Click);
			// 
			// bar1
			// 
			this.bar1.CanCustomize = false;
			this.bar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
				this.buttonItemAdd,
				this.buttonItemEdit,
				this.buttonItemRemove,
				this.buttonItemPlay,
				this.buttonItemUpload});
			this.bar1.Location = new System.Drawing.Point(0, 68);
			this.bar1.Name = "bar1";
			this.bar1.RoundCorners = false;
			this.bar1.Size = new System.Drawing.Size(281, 33);
			this.bar1.Stretch = true;
			this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.bar1.TabIndex = 38;
			this.bar1.TabStop = false;
			this.bar1.Text = "bar1";
			// 
			// buttonItemAdd
			// 
			this.buttonItemAdd.Image = DXStudio.Properties.Resources.add_24;
			this.buttonItemAdd.Name = "buttonItemAdd";
			this.superTooltip1.SetSuperTooltip(this.buttonItemAdd, new DevComponents.DotNetBar.SuperTooltipInfo("Add Sound", "", "Adds a sound to the scene.", DXStudio.Properties.Resources.add_24, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
			this.buttonItemAdd.Text = "Add Sound";
			this.buttonItemAdd.Click += new System.EventHandler(this.barItemAdd_Click);
			// 
			// buttonItemEdit
			// 
			this.buttonItemEdit.Image = DXStudio.Properties.Resources.hand_24;
			this.buttonItemEdit.Name = "buttonItemEdit";
			this.superTooltip1.SetSuperTooltip(this.buttonItemEdit, new DevComponents.DotNetBar.SuperTooltipInfo("Edit Sound", "", "Launches the editor for the currently selected sound.", DXStudio.Properties.Resources.hand_24, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
			this.buttonItemEdit.Text = "Edit";
			this.buttonItemEdit.Click += new System.EventHandler(this.barItemEdit_Click);
			// 
			// buttonItemRemove
			// 
			this.buttonItemRemove.Image = DXStudio.Properties.Resources.close2_24;
			this.buttonItemRemove.Name = "buttonItemRemove";
			this.superTooltip1.SetSuperTooltip(this.buttonItemRemove, new DevComponents.DotNetBar.SuperTooltipInfo("Remove Sound", "", "Removes the selected sound from the scene.", DXStudio.Properties.Resources.close2_24, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
			this.buttonItemRemove.Text = "New Button";
			this.buttonItemRemove.Click += new System.EventHandler(this.barItemRemove_Click);
			// 
			// buttonItemPlay
			// 
			this.buttonItemPlay.Image = DXStudio.Properties.Resources.play_24;
			this.buttonItemPlay.Name = "buttonItemPlay";
			this.superTooltip1.SetSuperTooltip(this.buttonItemPlay, new DevComponents.DotNetBar.SuperTooltipInfo("Play Sound", "", "Plays the selected sound.", DXStudio.Properties.Resources.play_24, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
			this.buttonItemPlay.Text = "New Button";
			this.buttonItemPlay.Click += new System.EventHandler(this.barItemPlay_Click);
			// 
			// buttonItemUpload
			// 
			this.buttonItemUpload.Image = DXStudio.Properties.Resources.upload_24;
			this.buttonItemUpload.Name = "buttonItemUpload";
			this.buttonItemUpload.Tooltip = "Upload to online library";
			this.buttonItemUpload.Click += new System.EventHandler(this.buttonItemUpload_Click);
			// 
			// superTooltip1
			// 
			this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			// 
			// listBoxSounds
			// 
			this.listBoxSounds.AllowDrop = true;
			this.listBoxSounds.ContextMenu = this.contextMenuSounds;
			this.listBoxSounds.Cursor = System.Windows.Forms.Cursors.Default;
			this.listBoxSounds.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBoxSounds.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.listBoxSounds.EmptyInfoText = "No Sounds Defined\nPlease click the 'Add Sound' button.";
			this.listBoxSounds.IntegralHeight = false;
			this.listBoxSounds.ItemHeight = 51;
			this.listBoxSounds.Items = ((System.Collections.ArrayList)(resources.GetObject("listBoxSounds.Items")));
			this.listBoxSounds.Location = new System.Drawing.Point(0, 0);
			this.listBoxSounds.Name = "listBoxSounds";
			this.listBoxSounds.RebuildOnResize = false;
			this.listBoxSounds.SelectedIndex = -1;
			this.listBoxSounds.SelectedItem = null;
			this.listBoxSounds.SelectedItems = ((System.Collections.Generic.List<object>)(resources.GetObject("listBoxSounds.SelectedItems")));
			this.listBoxSounds.Size = new System.Drawing.Size(281, 68);
			this.listBoxSounds.TabIndex = 33;
			this.listBoxSounds.DoubleClick += new System.EventHandler(this.listBoxSounds_DoubleClick);
			this.listBoxSounds.UserArranged += new System.EventHandler(this.listBoxSounds_UserArranged);
			this.listBoxSounds.SelectedIndexChanged += new System.EventHandler(this.listBoxSounds_SelectedIndexChanged);
			// 
			// SceneSoundsControl
			// 
			this.Controls.Add(this.listBoxSounds);
			this.Controls.Add(this.bar1);
			this.Name = "SceneSoundsControl";
			this.Size = new System.Drawing.Size(281, 101);
			this.Load += new System.EventHandler(this.SceneSounds_Load);
			((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
			this.ResumeLayout(false);
		}
		
	}
}

namespace DXStudio
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using System.IO;
    using System.Collections;

    public partial class NewSceneForm : Form
    {
        DirectorForm director;

        /// <summary>
        /// Load an existing scene.
        /// </summary>
        public bool loadexisting = false;

        /// <summary>
        /// Create a 2D scene.
        /// </summary>
        public bool new2d = false;

        /// <summary>
        /// Create a 3D scene.
        /// </summary>
        public bool new3d = false;

        /// <summary>
        /// Launch the browse dialog.
        /// </summary>
        public bool browsescene = false;

        /// <summary>
        /// Name of the existing scene.
        /// </summary>
        public string existingfilename = null;

        /// <summary>
        /// Open the new scene for editing.
        /// </summary>
        public bool editscene = true;

        /// <summary>
        /// Create a new layer in the opened scene.
        /// </summary>
        public bool createlayer = true;

        /// <summary>
        /// The name for the new scene
        /// </summary>
        public string newname = null;

        /// <summary>
        /// Link to the scene file.
        /// </summary>
        public bool link = false;
        
        public NewSceneForm(DirectorForm thisdirector)
        {
            InitializeComponent();
            director = thisdirector;
        }

        private void RefreshLibrary()
        {
            // local dir
            ArrayList examples = new ArrayList();
            examples.Clear();
            try
            {
                DirectoryInfo dir = new DirectoryInfo(DXStudioRootForm.PathToUserDXLibrary);
                foreach (FileInfo info in FileUtils.FindAllFiles(dir))
                {
                    if (FileUtils.MatchExtension(info.Name, "dxscene"))
                    {
                        try
                        {
                            ExampleFile file = new ExampleFile();
                            file.filename = info.FullName;
                            file.lastwrite = info.LastWriteTime;

                            // get size
                            using (FileStream fs = info.OpenRead())
                            {
                                file.size = fs.Length;
                            }

                            // find the desc and examples
                            DXStudioRootForm.Instance.ScanFile(file.filename, out file.desc, out file.thumbnail);

                            examples.Add(file);
                        }
                        catch (Exception ex)
                        {
                            // skip this file and carry on with the rest of the library
                            System.Diagnostics.Debug.WriteLine(info.FullName + ": " + ex.Message);
                        }
                    }
                }
            }
            catch
            {
            }
            galleryContainer1.DefaultSize = new System.Drawing.Size(ribbonBar3.Width - 8, ribbonBar3.Height - 20);
            galleryContainer1.SubItems.Clear();

            foreach (ExampleFile example in examples)
            {
                int i = galleryContainer1.SubItems.Count;
                ButtonItem btnitem = new ButtonItem();
                btnitem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
                btnitem.Cursor = System.Windows.Forms.Cursors.Hand;
                btnitem.ForeColor = System.Drawing.SystemColors.ControlText;
                btnitem.HotFontUnderline = true;
                btnitem.HotForeColor = System.Drawing.SystemColors.ControlDark;
                btnitem.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.TextMarkup;
                btnitem.Name = "example_" + i;

                superTooltip1.SetSuperTooltip(btnitem, new DevComponents.DotNetBar.SuperTooltipInfo(Path.GetFileName(example.filename), example.lastwrite.ToLongDateString() + ", " + Utils.SizeDesc(example.size), example.desc, example.thumbnail, null, DevComponents.DotNetBar.eTooltipColor.Lemon));

                btnitem.Text = Path.GetFileNameWithoutExtension(example.filename);

                btnitem.Tag = example.filename;
                btnitem.Click += new System.EventHandler(LoadLibraryFile_Click);
                
                galleryContainer1.SubItems.Add(btnitem);
            }
        }

        private void NewScene_Load(object sender, EventArgs e)
        {
            checkBoxAutoWizard.Checked = !DXStudioRootForm.Instance.hideautowizardnewscene;

            // init
            textBoxItem2DSceneName.ControlText = newname;
            checkBoxItem2DSceneOpen.Checked = true;
            checkBoxItem2DSceneLayer.Checked = true;

            textBoxItem3DSceneName.ControlText = newname;
            checkBoxItem3DSceneOpen.Checked = true;
            checkBoxItem3DSceneLayer.Checked = true;

            RefreshLibrary();
        }

        private void LoadLibraryFile_Click(object sender, EventArgs e)
        {
            loadexisting = true;
            existingfilename = (string)((ButtonItem)sender).Tag;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonItemNew2D_Click(object sender, EventArgs e)
        {
            new2d = true;
            editscene = checkBoxItem2DSceneOpen.Checked;
            createlayer = checkBoxItem2DSceneLayer.Checked;
            newname = textBoxItem2DSceneName.ControlText;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void NewScene_FormClosing(object sender, FormClosingEventArgs e)
        {
            DXStudioRootForm.Instance.hideautowizardnewscene = !checkBoxAutoWizard.Checked;
            DXStudioRootForm.Instance.SaveRegistry();
        }

        private void buttonItemBrowse_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            browsescene = true;
            Close();
        }

        private void buttonItemNew3D_Click(object sender, EventArgs e)
        {
            new3d = true;
            editscene = checkBoxItem3DSceneOpen.Checked;
            createlayer = checkBoxItem3DSceneLayer.Checked;
            newname = textBoxItem3DSceneName.ControlText;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonItemMore_Click(object sender, EventArgs e)
        {
            using (OnlineLibraryForm olform = new OnlineLibraryForm())
            {
                string licensed = DXStudioRootForm.Instance.edition == Edition.learning ? "" : "&licensed=1";
                olform.Url = "http://www.scene-library.example/library.aspx?embedded=1" + licensed + "&type=dxscene";
                if (olform.ShowDialog(this) == DialogResult.OK)
                {
                    this.Close();

                    // download this file to cache
                    string filename;
                    if (Utils.DownloadFile(DXStudioRootForm.Instance, olform.downloadurl, DXStudioRootForm.Instance.cachepath, out filename))
                    {
                        loadexisting = true;
                        existingfilename = filename;
                        DialogResult = DialogResult.OK;
                    }
                }
            }
        }

        private void ribbonBar3_Resize(object sender, EventArgs e)
        {
            galleryContainer1.DefaultSize = new System.Drawing.Size(ribbonBar3.Width - 8, ribbonBar3.Height - 20);
            galleryContainer1.RecalcSize();
        }

        private void buttonItemBrowseLink_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            browsescene = true;
            link = true;
            Close();

        }
    }
}

namespace DXStudio
{
	partial class MaterialEditorForm
	{
		/// <summary>
		/// The editor's controls, laid out plainly: the material list with its buttons and the
		/// preview player on the left, the settings tabs on the right, OK/Apply/Cancel below.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.uxMaterialContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.uxRenameMaterialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.uxLoadMaterialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.uxSaveMaterialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyMaterialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dynamicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.uxSep1ToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
			this.copyToLocalLibraryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.uploadToOnlineLIbraryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.removeUnusedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.removeDuplicatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.clampUVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.uxChooseMapOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.uxMaterialFilenameOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.uxMaterialFilenameSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.uxTextureMapImageList = new System.Windows.Forms.ImageList(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.panelList = new System.Windows.Forms.Panel();
			this.treeViewMaterials = new DevComponents.AdvTree.AdvTree();
			this.uxPreviewButtonsBar = new DevComponents.DotNetBar.Bar();
			this.uxAddMaterialButton = new DevComponents.DotNetBar.ButtonItem();
			this.uxRemoveMaterialButton = new DevComponents.DotNetBar.ButtonItem();
			this.uxPreviewPanelEx = new DevComponents.DotNetBar.PanelEx();
			this.axDXStudioPlayer1 = new AxDXStudioPlayerDLLLib.AxDXStudioPlayer();
			this.checkBoxShowMaps = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.panelExButtons = new DevComponents.DotNetBar.PanelEx();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.uxOptionsTabControl = new DevComponents.DotNetBar.TabControl();
			// basic
			this.uxBaseTabControlPanel = new DevComponents.DotNetBar.TabControlPanel();
			this.uxBasicTabItem = new DevComponents.DotNetBar.TabItem(this.components);
			this.groupBoxColour = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.colorSwatchControlAmbient = new DXStudio.Gadgets.ColorSwatchControl();
			this.colorSwatchControlDiffuse = new DXStudio.Gadgets.ColorSwatchControl();
			this.colorSwatchControlSpecular = new DXStudio.Gadgets.ColorSwatchControl();
			this.colorSwatchControlEmissive = new DXStudio.Gadgets.ColorSwatchControl();
			this.valueSpinnerSharpness = new DXStudio.Gadgets.ValueSpinnerControl();
			this.groupBox1 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.valueSliderOpacity = new DXStudio.Gadgets.ValueSliderControl();
			this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.label12 = new System.Windows.Forms.Label();
			this.comboBoxReflection = new System.Windows.Forms.ComboBox();
			this.labelReflection = new System.Windows.Forms.Label();
			this.uxEnvironmentOpacityValueSlider = new DXStudio.Gadgets.ValueSliderControl();
			this.labelGradient = new System.Windows.Forms.Label();
			this.uxEnvironmentGradientValueSlider = new DXStudio.Gadgets.ValueSliderControl();
			// textures
			this.uxTexturesTabControlPanel = new DevComponents.DotNetBar.TabControlPanel();
			this.uxTexturesTabItem = new DevComponents.DotNetBar.TabItem(this.components);
			this.labelDiffuse = new System.Windows.Forms.Label();
			this.uxDiffuseMapResourcePickerControl = new DXStudio.Instruments.ResourcePickerControl();
			this.labelOpacityMap = new System.Windows.Forms.Label();
			this.uxOpacityMapResourcePickerControl = new DXStudio.Instruments.ResourcePickerControl();
			this.label9 = new System.Windows.Forms.Label();
			this.uxBumpMapResourcePickerControl = new DXStudio.Instruments.ResourcePickerControl();
			this.panelBumpType = new System.Windows.Forms.Panel();
			this.radioButtonIsBump = new System.Windows.Forms.RadioButton();
			this.radioButtonIsNormal = new System.Windows.Forms.RadioButton();
			this.labelSpecularMap = new System.Windows.Forms.Label();
			this.uxSpecularMapResourcePickerControl = new DXStudio.Instruments.ResourcePickerControl();
			this.labelEmissiveMap = new System.Windows.Forms.Label();
			this.uxEmissiveMapResourcePickerControl = new DXStudio.Instruments.ResourcePickerControl();
			// additional maps
			this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
			this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
			this.bar2 = new DevComponents.DotNetBar.Bar();
			this.buttonItemAdditionalAdd = new DevComponents.DotNetBar.ButtonItem();
			this.xpPanelContainer = new DXStudio.Gadgets.XPPanel();
			this.xpPanelMap = new DXStudio.Gadgets.XPPanel();
			this.bar1 = new DevComponents.DotNetBar.Bar();
			this.buttonItemRemove = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemMoveUp = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemMoveDown = new DevComponents.DotNetBar.ButtonItem();
			// fx file
			this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
			this.uxFXFileTabControlPanel = new DevComponents.DotNetBar.TabItem(this.components);
			this.label10 = new System.Windows.Forms.Label();
			this.uxFXFileResourcePickerControl = new DXStudio.Instruments.ResourcePickerControl();
			// surface detail
			this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
			this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
			this.label14 = new System.Windows.Forms.Label();
			this.resourcePickerSurfaceDetailLookup = new DXStudio.Instruments.ResourcePickerControl();
			this.label18 = new System.Windows.Forms.Label();
			this.resourcePickerSurfaceDetailXYZ = new DXStudio.Instruments.ResourcePickerControl();
			this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.label13 = new System.Windows.Forms.Label();
			this.resourcePickerSurfaceDetailBillboardTexture = new DXStudio.Instruments.ResourcePickerControl();
			this.label15 = new System.Windows.Forms.Label();
			this.valueSpinnerSurfaceDetailBillboardSize = new DXStudio.Gadgets.ValueSpinnerControl();
			this.label17 = new System.Windows.Forms.Label();
			this.valueSpinnerSurfaceDetaiBillboardlSway = new DXStudio.Gadgets.ValueSpinnerControl();
			this.label16 = new System.Windows.Forms.Label();
			this.comboBoxSurfaceDetailBillboardSplit = new System.Windows.Forms.ComboBox();
			this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.listViewSurfaceDetailMeshes = new DevComponents.DotNetBar.Controls.ListViewEx();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.bar3 = new DevComponents.DotNetBar.Bar();
			this.buttonSurfaceDetailMeshAdd = new DevComponents.DotNetBar.ButtonItem();
			this.buttonSurfaceDetailMeshEdit = new DevComponents.DotNetBar.ButtonItem();
			this.buttonSurfaceDetailMeshRemove = new DevComponents.DotNetBar.ButtonItem();
			// lightmap
			this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
			this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
			this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.checkBoxLightMapNone = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.checkBoxLightMapImage = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.resourcePickerLightMap = new DXStudio.Instruments.ResourcePickerControl();
			this.checkBoxLightMapGenerate = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.comboBoxLightMapResolution = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.comboItem1 = new DevComponents.Editors.ComboItem();
			this.comboItem2 = new DevComponents.Editors.ComboItem();
			this.comboItem3 = new DevComponents.Editors.ComboItem();
			this.comboItem4 = new DevComponents.Editors.ComboItem();
			this.labelX3 = new DevComponents.DotNetBar.LabelX();
			this.textBoxLightMapLights = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.comboBoxLightMapUVChannel = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.comboItem5 = new DevComponents.Editors.ComboItem();
			this.comboItem6 = new DevComponents.Editors.ComboItem();
			this.SuspendLayout();
			// 
			// uxMaterialContextMenuStrip
			// 
			this.uxRenameMaterialToolStripMenuItem.Text = "Rename";
			this.uxRenameMaterialToolStripMenuItem.Click += new System.EventHandler(this.uxRenameMaterialToolStripMenuItem_Click);
			this.removeToolStripMenuItem.Text = "Remove";
			this.removeToolStripMenuItem.Click += new System.EventHandler(this.uxRemoveMaterialButton_Click);
			this.uxLoadMaterialToolStripMenuItem.Text = "Add Material...";
			this.uxLoadMaterialToolStripMenuItem.Click += new System.EventHandler(this.uxLoadMaterialToolStripMenuItem_Click);
			this.uxSaveMaterialToolStripMenuItem.Text = "Save Material As...";
			this.uxSaveMaterialToolStripMenuItem.Click += new System.EventHandler(this.uxSaveMaterialToolStripMenuItem_Click);
			this.dynamicToolStripMenuItem.Text = "dynamic";
			this.copyMaterialToolStripMenuItem.DropDownItems.Add(this.dynamicToolStripMenuItem);
			this.copyMaterialToolStripMenuItem.Text = "Copy Settings From";
			this.copyMaterialToolStripMenuItem.DropDownOpening += new System.EventHandler(this.copyMaterialToolStripMenuItem_DropDownOpening);
			this.copyToLocalLibraryToolStripMenuItem.Text = "Copy to Local Library";
			this.copyToLocalLibraryToolStripMenuItem.Click += new System.EventHandler(this.copyToLocalLibraryToolStripMenuItem_Click);
			this.uploadToOnlineLIbraryToolStripMenuItem.Text = "Upload to Online Library";
			this.uploadToOnlineLIbraryToolStripMenuItem.Click += new System.EventHandler(this.uploadToOnlineLIbraryToolStripMenuItem_Click);
			this.removeUnusedToolStripMenuItem.Text = "Remove Unused Materials";
			this.removeUnusedToolStripMenuItem.Click += new System.EventHandler(this.removeUnusedToolStripMenuItem_Click);
			this.removeDuplicatesToolStripMenuItem.Text = "Remove Duplicate Materials";
			this.removeDuplicatesToolStripMenuItem.Click += new System.EventHandler(this.removeDuplicatesToolStripMenuItem_Click);
			this.clampUVToolStripMenuItem.Text = "Clamp UV";
			this.clampUVToolStripMenuItem.Click += new System.EventHandler(this.clampUVToolStripMenuItem_Click);
			this.uxMaterialContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.uxRenameMaterialToolStripMenuItem, this.removeToolStripMenuItem, this.toolStripSeparator1,
				this.uxLoadMaterialToolStripMenuItem, this.uxSaveMaterialToolStripMenuItem, this.copyMaterialToolStripMenuItem,
				this.uxSep1ToolStripMenuItem, this.copyToLocalLibraryToolStripMenuItem, this.uploadToOnlineLIbraryToolStripMenuItem,
				this.toolStripSeparator2, this.removeUnusedToolStripMenuItem, this.removeDuplicatesToolStripMenuItem,
				this.toolStripSeparator3, this.clampUVToolStripMenuItem});
			this.uxMaterialContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.uxMaterialContextMenuStrip_Opening);
			// 
			// dialogs, images, timer
			// 
			this.uxMaterialFilenameSaveFileDialog.DefaultExt = "dxmaterial";
			this.uxMaterialFilenameSaveFileDialog.Filter = "Material Files (*.dxmaterial)|*.dxmaterial";
			this.uxMaterialFilenameOpenFileDialog.Filter = "Material Files (*.dxmaterial)|*.dxmaterial";
			this.uxTextureMapImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.uxTextureMapImageList.ImageSize = new System.Drawing.Size(64, 64);
			this.timer1.Enabled = true;
			this.timer1.Interval = 100;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// panelList: the materials, their buttons and the preview
			// 
			this.treeViewMaterials.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeViewMaterials.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.treeViewMaterials_AfterNodeSelect);
			this.treeViewMaterials.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeViewMaterials_MouseClick);
			this.uxAddMaterialButton.Text = "Add";
			this.uxAddMaterialButton.Tooltip = "Add Material";
			this.uxAddMaterialButton.Click += new System.EventHandler(this.uxAddMaterialButton_Click);
			this.uxRemoveMaterialButton.Text = "Remove";
			this.uxRemoveMaterialButton.Tooltip = "Remove Material";
			this.uxRemoveMaterialButton.Click += new System.EventHandler(this.uxRemoveMaterialButton_Click);
			this.uxPreviewButtonsBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.uxPreviewButtonsBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.uxAddMaterialButton, this.uxRemoveMaterialButton });
			this.uxPreviewButtonsBar.Size = new System.Drawing.Size(220, 26);
			this.axDXStudioPlayer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.axDXStudioPlayer1.Load += new AxDXStudioPlayerDLLLib._IDXStudioPlayerEvents_LoadEventHandler(this.axDXStudioPlayer1_Load);
			this.checkBoxShowMaps.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.checkBoxShowMaps.Text = "Show maps in preview";
			this.checkBoxShowMaps.Size = new System.Drawing.Size(220, 22);
			this.checkBoxShowMaps.CheckedChanged += new System.EventHandler(this.checkBoxShowMaps_CheckedChanged);
			this.uxPreviewPanelEx.Controls.Add(this.axDXStudioPlayer1);
			this.uxPreviewPanelEx.Controls.Add(this.checkBoxShowMaps);
			this.uxPreviewPanelEx.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uxPreviewPanelEx.Size = new System.Drawing.Size(220, 220);
			this.panelList.Controls.Add(this.treeViewMaterials);
			this.panelList.Controls.Add(this.uxPreviewButtonsBar);
			this.panelList.Controls.Add(this.uxPreviewPanelEx);
			this.panelList.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelList.Size = new System.Drawing.Size(220, 480);
			// 
			// panelExButtons
			// 
			this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonOK.Location = new System.Drawing.Point(532, 8);
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonApply.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonApply.Location = new System.Drawing.Point(613, 8);
			this.buttonApply.Size = new System.Drawing.Size(75, 23);
			this.buttonApply.Text = "Apply";
			this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(694, 8);
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			this.panelExButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelExButtons.Size = new System.Drawing.Size(780, 40);
			this.panelExButtons.Controls.Add(this.buttonOK);
			this.panelExButtons.Controls.Add(this.buttonApply);
			this.panelExButtons.Controls.Add(this.buttonCancel);
			// 
			// Basic tab: colours, opacity, reflection
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 24);
			this.label1.Text = "Ambient:";
			this.colorSwatchControlAmbient.Location = new System.Drawing.Point(100, 20);
			this.colorSwatchControlAmbient.Size = new System.Drawing.Size(48, 20);
			this.colorSwatchControlAmbient.ColorChanged += this.anyControlChanged;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 50);
			this.label2.Text = "Diffuse:";
			this.colorSwatchControlDiffuse.Location = new System.Drawing.Point(100, 46);
			this.colorSwatchControlDiffuse.Size = new System.Drawing.Size(48, 20);
			this.colorSwatchControlDiffuse.ColorChanged += this.anyControlChanged;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 76);
			this.label3.Text = "Specular:";
			this.colorSwatchControlSpecular.Location = new System.Drawing.Point(100, 72);
			this.colorSwatchControlSpecular.Size = new System.Drawing.Size(48, 20);
			this.colorSwatchControlSpecular.ColorChanged += this.anyControlChanged;
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 102);
			this.label5.Text = "Emissive:";
			this.colorSwatchControlEmissive.Location = new System.Drawing.Point(100, 98);
			this.colorSwatchControlEmissive.Size = new System.Drawing.Size(48, 20);
			this.colorSwatchControlEmissive.ColorChanged += this.anyControlChanged;
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(180, 76);
			this.label7.Text = "Sharpness:";
			this.valueSpinnerSharpness.DecimalPlaces = 2;
			this.valueSpinnerSharpness.Min = 0F;
			this.valueSpinnerSharpness.Max = 1000F;
			this.valueSpinnerSharpness.UseChanging = false;
			this.valueSpinnerSharpness.Location = new System.Drawing.Point(260, 72);
			this.valueSpinnerSharpness.Size = new System.Drawing.Size(80, 20);
			this.valueSpinnerSharpness.ValueChanged += new System.EventHandler(this.anyControlChanged);
			this.groupBoxColour.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label1, this.colorSwatchControlAmbient, this.label2, this.colorSwatchControlDiffuse, this.label3, this.colorSwatchControlSpecular,
				this.label5, this.colorSwatchControlEmissive, this.label7, this.valueSpinnerSharpness });
			this.groupBoxColour.Location = new System.Drawing.Point(8, 8);
			this.groupBoxColour.Size = new System.Drawing.Size(520, 130);
			this.groupBoxColour.Text = "Colour";
			// percent, held in the diffuse alpha
			this.valueSliderOpacity.Min = 0F;
			this.valueSliderOpacity.Max = 100F;
			this.valueSliderOpacity.Location = new System.Drawing.Point(12, 20);
			this.valueSliderOpacity.Size = new System.Drawing.Size(490, 30);
			this.valueSliderOpacity.ValueChanged += new System.EventHandler(this.anyControlChanged);
			this.valueSliderOpacity.ValueChanging += new System.EventHandler(this.anyControlChanging);
			this.groupBox1.Controls.Add(this.valueSliderOpacity);
			this.groupBox1.Location = new System.Drawing.Point(8, 144);
			this.groupBox1.Size = new System.Drawing.Size(520, 60);
			this.groupBox1.Text = "Opacity";
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(12, 24);
			this.label12.Text = "Reflection:";
			this.comboBoxReflection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxReflection.Items.AddRange(new object[] { "none", "environment", "cubic" });
			this.comboBoxReflection.Location = new System.Drawing.Point(100, 20);
			this.comboBoxReflection.Size = new System.Drawing.Size(140, 21);
			this.comboBoxReflection.SelectedIndexChanged += new System.EventHandler(this.comboBoxReflection_SelectedIndexChanged);
			this.labelReflection.AutoSize = true;
			this.labelReflection.Location = new System.Drawing.Point(12, 56);
			this.labelReflection.Text = "Opacity (%):";
			this.uxEnvironmentOpacityValueSlider.Min = 0F;
			this.uxEnvironmentOpacityValueSlider.Max = 100F;
			this.uxEnvironmentOpacityValueSlider.Location = new System.Drawing.Point(100, 50);
			this.uxEnvironmentOpacityValueSlider.Size = new System.Drawing.Size(400, 30);
			this.uxEnvironmentOpacityValueSlider.ValueChanged += new System.EventHandler(this.anyControlChanged);
			this.uxEnvironmentOpacityValueSlider.ValueChanging += new System.EventHandler(this.anyControlChanging);
			this.labelGradient.AutoSize = true;
			this.labelGradient.Location = new System.Drawing.Point(12, 92);
			this.labelGradient.Text = "Gradient (%):";
			this.uxEnvironmentGradientValueSlider.Min = 0F;
			this.uxEnvironmentGradientValueSlider.Max = 100F;
			this.uxEnvironmentGradientValueSlider.Location = new System.Drawing.Point(100, 86);
			this.uxEnvironmentGradientValueSlider.Size = new System.Drawing.Size(400, 30);
			this.uxEnvironmentGradientValueSlider.ValueChanged += new System.EventHandler(this.anyControlChanged);
			this.uxEnvironmentGradientValueSlider.ValueChanging += new System.EventHandler(this.anyControlChanging);
			this.groupPanel1.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label12, this.comboBoxReflection, this.labelReflection, this.uxEnvironmentOpacityValueSlider, this.labelGradient, this.uxEnvironmentGradientValueSlider });
			this.groupPanel1.Location = new System.Drawing.Point(8, 210);
			this.groupPanel1.Size = new System.Drawing.Size(520, 126);
			this.groupPanel1.Text = "Reflection";
			this.uxBaseTabControlPanel.Controls.AddRange(new System.Windows.Forms.Control[] { this.groupBoxColour, this.groupBox1, this.groupPanel1 });
			this.uxBaseTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uxBaseTabControlPanel.TabItem = this.uxBasicTabItem;
			this.uxBasicTabItem.AttachedControl = this.uxBaseTabControlPanel;
			this.uxBasicTabItem.Text = "Basic";
			// 
			// Textures tab
			// 
			this.labelDiffuse.AutoSize = true;
			this.labelDiffuse.Location = new System.Drawing.Point(12, 16);
			this.labelDiffuse.Text = "Diffuse Map:";
			this.uxDiffuseMapResourcePickerControl.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.Images;
			this.uxDiffuseMapResourcePickerControl.AllowNone = true;
			this.uxDiffuseMapResourcePickerControl.Location = new System.Drawing.Point(110, 12);
			this.uxDiffuseMapResourcePickerControl.Size = new System.Drawing.Size(400, 22);
			this.uxDiffuseMapResourcePickerControl.ResourceChanged += new System.EventHandler(this.uxDiffuseMapResourcePickerControl_ResourceChanged);
			this.uxDiffuseMapResourcePickerControl.SceneModified += new System.EventHandler(this.uxDiffuseMapResourcePickerControl_SceneModified);
			this.labelOpacityMap.AutoSize = true;
			this.labelOpacityMap.Location = new System.Drawing.Point(12, 108);
			this.labelOpacityMap.Text = "Opacity Map:";
			this.uxOpacityMapResourcePickerControl.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.Images;
			this.uxOpacityMapResourcePickerControl.AllowNone = true;
			this.uxOpacityMapResourcePickerControl.Location = new System.Drawing.Point(110, 104);
			this.uxOpacityMapResourcePickerControl.Size = new System.Drawing.Size(400, 22);
			this.uxOpacityMapResourcePickerControl.ResourceChanged += new System.EventHandler(this.uxOpacityMapResourcePickerControl_ResourceChanged);
			this.uxOpacityMapResourcePickerControl.SceneModified += new System.EventHandler(this.uxOpacityMapResourcePickerControl_SceneModified);
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(12, 200);
			this.label9.Text = "Bump Map:";
			this.uxBumpMapResourcePickerControl.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.Images;
			this.uxBumpMapResourcePickerControl.AllowNone = true;
			this.uxBumpMapResourcePickerControl.Location = new System.Drawing.Point(110, 196);
			this.uxBumpMapResourcePickerControl.Size = new System.Drawing.Size(400, 22);
			this.uxBumpMapResourcePickerControl.ResourceChanged += new System.EventHandler(this.uxBumpMapResourcePickerControl_ResourceChanged);
			this.uxBumpMapResourcePickerControl.SceneModified += new System.EventHandler(this.uxBumpMapResourcePickerControl_SceneModified);
			this.radioButtonIsBump.AutoSize = true;
			this.radioButtonIsBump.Location = new System.Drawing.Point(0, 2);
			this.radioButtonIsBump.Text = "Height (bump) map";
			this.radioButtonIsBump.CheckedChanged += new System.EventHandler(this.radioButtonIsBump_CheckedChanged);
			this.radioButtonIsNormal.AutoSize = true;
			this.radioButtonIsNormal.Location = new System.Drawing.Point(160, 2);
			this.radioButtonIsNormal.Text = "Normal map";
			this.radioButtonIsNormal.CheckedChanged += new System.EventHandler(this.radioButtonIsNormal_CheckedChanged);
			this.panelBumpType.Controls.Add(this.radioButtonIsBump);
			this.panelBumpType.Controls.Add(this.radioButtonIsNormal);
			this.panelBumpType.Location = new System.Drawing.Point(110, 286);
			this.panelBumpType.Size = new System.Drawing.Size(400, 22);
			this.labelSpecularMap.AutoSize = true;
			this.labelSpecularMap.Location = new System.Drawing.Point(12, 318);
			this.labelSpecularMap.Text = "Specular Map:";
			this.uxSpecularMapResourcePickerControl.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.Images;
			this.uxSpecularMapResourcePickerControl.AllowNone = true;
			this.uxSpecularMapResourcePickerControl.Location = new System.Drawing.Point(110, 314);
			this.uxSpecularMapResourcePickerControl.Size = new System.Drawing.Size(400, 22);
			this.uxSpecularMapResourcePickerControl.ResourceChanged += new System.EventHandler(this.uxSpecularMapResourcePickerControl_ResourceChanged);
			this.uxSpecularMapResourcePickerControl.SceneModified += new System.EventHandler(this.uxSpecularMapResourcePickerControl_SceneModified);
			this.labelEmissiveMap.AutoSize = true;
			this.labelEmissiveMap.Location = new System.Drawing.Point(12, 410);
			this.labelEmissiveMap.Text = "Emissive Map:";
			this.uxEmissiveMapResourcePickerControl.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.Images;
			this.uxEmissiveMapResourcePickerControl.AllowNone = true;
			this.uxEmissiveMapResourcePickerControl.Location = new System.Drawing.Point(110, 406);
			this.uxEmissiveMapResourcePickerControl.Size = new System.Drawing.Size(400, 22);
			this.uxEmissiveMapResourcePickerControl.ResourceChanged += new System.EventHandler(this.uxEmissiveResourceMapPickerControl_ResourceChanged);
			this.uxEmissiveMapResourcePickerControl.SceneModified += new System.EventHandler(this.uxEmissiveResourceMapPickerControl_SceneModified);
			this.uxTexturesTabControlPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.labelDiffuse, this.uxDiffuseMapResourcePickerControl, this.labelOpacityMap, this.uxOpacityMapResourcePickerControl,
				this.label9, this.uxBumpMapResourcePickerControl, this.panelBumpType, this.labelSpecularMap, this.uxSpecularMapResourcePickerControl,
				this.labelEmissiveMap, this.uxEmissiveMapResourcePickerControl });
			this.uxTexturesTabControlPanel.AutoScroll = true;
			this.uxTexturesTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uxTexturesTabControlPanel.TabItem = this.uxTexturesTabItem;
			this.uxTexturesTabItem.AttachedControl = this.uxTexturesTabControlPanel;
			this.uxTexturesTabItem.Text = "Textures";
			// 
			// Additional maps tab: BuildMultiTextures fills xpPanelContainer with copies of the
			// hidden xpPanelMap template
			// 
			this.buttonItemAdditionalAdd.Text = "Add Map";
			this.buttonItemAdditionalAdd.Click += new System.EventHandler(this.buttonItemAdditionalAdd_Click);
			this.bar2.Dock = System.Windows.Forms.DockStyle.Top;
			this.bar2.Items.Add(this.buttonItemAdditionalAdd);
			this.bar2.Size = new System.Drawing.Size(540, 26);
			this.xpPanelContainer.AutoScroll = true;
			this.xpPanelContainer.Dock = System.Windows.Forms.DockStyle.Top;
			this.xpPanelContainer.Size = new System.Drawing.Size(540, 0);
			this.buttonItemRemove.Text = "Remove";
			this.buttonItemMoveUp.Text = "Move Up";
			this.buttonItemMoveDown.Text = "Move Down";
			this.bar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.buttonItemRemove, this.buttonItemMoveUp, this.buttonItemMoveDown });
			this.bar1.Size = new System.Drawing.Size(540, 33);
			this.xpPanelMap.Controls.Add(this.bar1);
			this.xpPanelMap.Size = new System.Drawing.Size(540, 225);
			this.xpPanelMap.Visible = false;
			this.tabControlPanel2.AutoScroll = true;
			this.tabControlPanel2.Controls.Add(this.xpPanelMap);
			this.tabControlPanel2.Controls.Add(this.xpPanelContainer);
			this.tabControlPanel2.Controls.Add(this.bar2);
			this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel2.TabItem = this.tabItem1;
			this.tabItem1.AttachedControl = this.tabControlPanel2;
			this.tabItem1.Text = "Additional Maps";
			// 
			// FX file tab
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(12, 16);
			this.label10.Text = "Shader (FX) File:";
			this.uxFXFileResourcePickerControl.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.FX;
			this.uxFXFileResourcePickerControl.AllowNone = true;
			this.uxFXFileResourcePickerControl.Location = new System.Drawing.Point(110, 12);
			this.uxFXFileResourcePickerControl.Size = new System.Drawing.Size(400, 22);
			this.uxFXFileResourcePickerControl.ResourceChanged += new System.EventHandler(this.uxFXFileResourcePickerControl_ResourceChanged);
			this.tabControlPanel1.Controls.Add(this.label10);
			this.tabControlPanel1.Controls.Add(this.uxFXFileResourcePickerControl);
			this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel1.TabItem = this.uxFXFileTabControlPanel;
			this.uxFXFileTabControlPanel.AttachedControl = this.tabControlPanel1;
			this.uxFXFileTabControlPanel.Text = "FX File";
			// 
			// Surface detail tab
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(12, 16);
			this.label14.Text = "Lookup Map:";
			this.resourcePickerSurfaceDetailLookup.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.Images;
			this.resourcePickerSurfaceDetailLookup.AllowNone = true;
			this.resourcePickerSurfaceDetailLookup.Location = new System.Drawing.Point(110, 12);
			this.resourcePickerSurfaceDetailLookup.Size = new System.Drawing.Size(400, 22);
			this.resourcePickerSurfaceDetailLookup.ResourceChanged += new System.EventHandler(this.resourcePickerSurfaceDetailLookup_ResourceChanged);
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(12, 108);
			this.label18.Text = "XYZ Map:";
			this.resourcePickerSurfaceDetailXYZ.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.XYZ;
			this.resourcePickerSurfaceDetailXYZ.AllowNone = true;
			this.resourcePickerSurfaceDetailXYZ.Location = new System.Drawing.Point(110, 104);
			this.resourcePickerSurfaceDetailXYZ.Size = new System.Drawing.Size(400, 22);
			this.resourcePickerSurfaceDetailXYZ.ResourceChanged += new System.EventHandler(this.resourcePickerSurfaceDetailXYZ_ResourceChanged);
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(12, 24);
			this.label13.Text = "Texture:";
			this.resourcePickerSurfaceDetailBillboardTexture.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.Images;
			this.resourcePickerSurfaceDetailBillboardTexture.AllowNone = true;
			this.resourcePickerSurfaceDetailBillboardTexture.Location = new System.Drawing.Point(100, 20);
			this.resourcePickerSurfaceDetailBillboardTexture.Size = new System.Drawing.Size(400, 22);
			this.resourcePickerSurfaceDetailBillboardTexture.ResourceChanged += new System.EventHandler(this.resourcePickerSurfaceDetailBillboardTexture_ResourceChanged);
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(12, 116);
			this.label15.Text = "Size:";
			this.valueSpinnerSurfaceDetailBillboardSize.DecimalPlaces = 2;
			this.valueSpinnerSurfaceDetailBillboardSize.Min = 0F;
			this.valueSpinnerSurfaceDetailBillboardSize.Max = 10000F;
			this.valueSpinnerSurfaceDetailBillboardSize.UseChanging = false;
			this.valueSpinnerSurfaceDetailBillboardSize.Location = new System.Drawing.Point(100, 112);
			this.valueSpinnerSurfaceDetailBillboardSize.Size = new System.Drawing.Size(80, 20);
			this.valueSpinnerSurfaceDetailBillboardSize.ValueChanged += new System.EventHandler(this.valueSpinnerSurfaceDetailBillboardSize_ValueChanged);
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(200, 116);
			this.label17.Text = "Sway:";
			this.valueSpinnerSurfaceDetaiBillboardlSway.DecimalPlaces = 2;
			this.valueSpinnerSurfaceDetaiBillboardlSway.Min = 0F;
			this.valueSpinnerSurfaceDetaiBillboardlSway.Max = 10000F;
			this.valueSpinnerSurfaceDetaiBillboardlSway.UseChanging = false;
			this.valueSpinnerSurfaceDetaiBillboardlSway.Location = new System.Drawing.Point(250, 112);
			this.valueSpinnerSurfaceDetaiBillboardlSway.Size = new System.Drawing.Size(80, 20);
			this.valueSpinnerSurfaceDetaiBillboardlSway.ValueChanged += new System.EventHandler(this.valueSpinnerSurfaceDetaiBillboardlSway_ValueChanged);
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(350, 116);
			this.label16.Text = "Split:";
			this.comboBoxSurfaceDetailBillboardSplit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSurfaceDetailBillboardSplit.Items.AddRange(new object[] { "1", "4", "16", "64", "256" });
			this.comboBoxSurfaceDetailBillboardSplit.Location = new System.Drawing.Point(400, 112);
			this.comboBoxSurfaceDetailBillboardSplit.Size = new System.Drawing.Size(80, 21);
			this.comboBoxSurfaceDetailBillboardSplit.SelectedIndexChanged += new System.EventHandler(this.comboBoxSurfaceDetailBillboardSplit_SelectedIndexChanged);
			this.groupPanel3.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label13, this.resourcePickerSurfaceDetailBillboardTexture, this.label15, this.valueSpinnerSurfaceDetailBillboardSize,
				this.label17, this.valueSpinnerSurfaceDetaiBillboardlSway, this.label16, this.comboBoxSurfaceDetailBillboardSplit });
			this.groupPanel3.Location = new System.Drawing.Point(8, 196);
			this.groupPanel3.Size = new System.Drawing.Size(520, 146);
			this.groupPanel3.Text = "Billboards";
			this.columnHeader2.Text = "Colour";
			this.columnHeader3.Text = "Mesh";
			this.columnHeader3.Width = 160;
			this.columnHeader4.Text = "Align";
			this.columnHeader5.Text = "Sway";
			this.columnHeader6.Text = "Physics";
			this.listViewSurfaceDetailMeshes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader2, this.columnHeader3, this.columnHeader4, this.columnHeader5, this.columnHeader6 });
			this.listViewSurfaceDetailMeshes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewSurfaceDetailMeshes.FullRowSelect = true;
			this.listViewSurfaceDetailMeshes.HideSelection = false;
			this.listViewSurfaceDetailMeshes.MultiSelect = false;
			this.listViewSurfaceDetailMeshes.View = System.Windows.Forms.View.Details;
			this.listViewSurfaceDetailMeshes.DoubleClick += new System.EventHandler(this.listViewSurfaceDetailMeshes_DoubleClick);
			this.buttonSurfaceDetailMeshAdd.Text = "Add";
			this.buttonSurfaceDetailMeshAdd.Click += new System.EventHandler(this.buttonSurfaceDetailMeshAdd_Click);
			this.buttonSurfaceDetailMeshEdit.Text = "Edit";
			this.buttonSurfaceDetailMeshEdit.Click += new System.EventHandler(this.buttonSurfaceDetailMeshEdit_Click);
			this.buttonSurfaceDetailMeshRemove.Text = "Remove";
			this.buttonSurfaceDetailMeshRemove.Click += new System.EventHandler(this.buttonSurfaceDetailMeshRemove_Click);
			this.bar3.Dock = System.Windows.Forms.DockStyle.Top;
			this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.buttonSurfaceDetailMeshAdd, this.buttonSurfaceDetailMeshEdit, this.buttonSurfaceDetailMeshRemove });
			this.bar3.Size = new System.Drawing.Size(500, 26);
			this.groupPanel2.Controls.Add(this.listViewSurfaceDetailMeshes);
			this.groupPanel2.Controls.Add(this.bar3);
			this.groupPanel2.Location = new System.Drawing.Point(8, 348);
			this.groupPanel2.Size = new System.Drawing.Size(520, 200);
			this.groupPanel2.Text = "Detail Meshes";
			this.tabControlPanel3.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label14, this.resourcePickerSurfaceDetailLookup, this.label18, this.resourcePickerSurfaceDetailXYZ, this.groupPanel3, this.groupPanel2 });
			this.tabControlPanel3.AutoScroll = true;
			this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel3.TabItem = this.tabItem2;
			this.tabItem2.AttachedControl = this.tabControlPanel3;
			this.tabItem2.Text = "Surface Detail";
			// 
			// Lightmap tab: None, Image and Generate are one choice
			// 
			this.checkBoxLightMapNone.Location = new System.Drawing.Point(12, 20);
			this.checkBoxLightMapNone.Size = new System.Drawing.Size(200, 20);
			this.checkBoxLightMapNone.Text = "No lightmap";
			this.checkBoxLightMapNone.CheckedChanged += new System.EventHandler(this.lightMapChoice_CheckedChanged);
			this.checkBoxLightMapNone.CheckedChanged += new System.EventHandler(this.checkBoxLightMapNone_CheckedChanged);
			this.checkBoxLightMapImage.Location = new System.Drawing.Point(12, 46);
			this.checkBoxLightMapImage.Size = new System.Drawing.Size(90, 20);
			this.checkBoxLightMapImage.Text = "Image:";
			this.checkBoxLightMapImage.CheckedChanged += new System.EventHandler(this.lightMapChoice_CheckedChanged);
			this.checkBoxLightMapImage.CheckedChanged += new System.EventHandler(this.checkBoxLightMapImage_CheckedChanged);
			this.resourcePickerLightMap.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.Images;
			this.resourcePickerLightMap.AllowNone = true;
			this.resourcePickerLightMap.Location = new System.Drawing.Point(110, 44);
			this.resourcePickerLightMap.Size = new System.Drawing.Size(390, 22);
			this.resourcePickerLightMap.ResourceChanged += new System.EventHandler(this.resourcePickerLightMap_ResourceChanged);
			this.checkBoxLightMapGenerate.Location = new System.Drawing.Point(12, 136);
			this.checkBoxLightMapGenerate.Size = new System.Drawing.Size(200, 20);
			this.checkBoxLightMapGenerate.Text = "Generate";
			this.checkBoxLightMapGenerate.CheckedChanged += new System.EventHandler(this.lightMapChoice_CheckedChanged);
			this.checkBoxLightMapGenerate.CheckedChanged += new System.EventHandler(this.checkBoxLightMapGenerate_CheckedChanged);
			this.labelX1.AutoSize = true;
			this.labelX1.Location = new System.Drawing.Point(12, 8);
			this.labelX1.Text = "Resolution:";
			this.comboItem1.Text = "256 x 256";
			this.comboItem2.Text = "512 x 512";
			this.comboItem3.Text = "1024 x 1024";
			this.comboItem4.Text = "2048 x 2048";
			this.comboBoxLightMapResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLightMapResolution.Items.AddRange(new object[] { this.comboItem1, this.comboItem2, this.comboItem3, this.comboItem4 });
			this.comboBoxLightMapResolution.Location = new System.Drawing.Point(100, 4);
			this.comboBoxLightMapResolution.Size = new System.Drawing.Size(120, 21);
			this.comboBoxLightMapResolution.SelectedIndexChanged += new System.EventHandler(this.comboBoxLightMapResolution_SelectedIndexChanged);
			this.labelX3.AutoSize = true;
			this.labelX3.Location = new System.Drawing.Point(12, 38);
			this.labelX3.Text = "Lights:";
			this.textBoxLightMapLights.Location = new System.Drawing.Point(100, 34);
			this.textBoxLightMapLights.Size = new System.Drawing.Size(380, 20);
			this.textBoxLightMapLights.TextChanged += new System.EventHandler(this.textBoxLightMapLights_TextChanged);
			this.panelEx1.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelX1, this.comboBoxLightMapResolution, this.labelX3, this.textBoxLightMapLights });
			this.panelEx1.Location = new System.Drawing.Point(12, 160);
			this.panelEx1.Size = new System.Drawing.Size(490, 62);
			this.labelX2.AutoSize = true;
			this.labelX2.Location = new System.Drawing.Point(12, 236);
			this.labelX2.Text = "UV Channel:";
			this.comboItem5.Text = "Channel 1";
			this.comboItem6.Text = "Channel 2";
			this.comboBoxLightMapUVChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLightMapUVChannel.Items.AddRange(new object[] { this.comboItem5, this.comboItem6 });
			this.comboBoxLightMapUVChannel.Location = new System.Drawing.Point(112, 232);
			this.comboBoxLightMapUVChannel.Size = new System.Drawing.Size(120, 21);
			this.comboBoxLightMapUVChannel.SelectedIndexChanged += new System.EventHandler(this.comboBoxLightMapUVChannel_SelectedIndexChanged);
			this.groupPanel4.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.checkBoxLightMapNone, this.checkBoxLightMapImage, this.resourcePickerLightMap, this.checkBoxLightMapGenerate,
				this.panelEx1, this.labelX2, this.comboBoxLightMapUVChannel });
			this.groupPanel4.Location = new System.Drawing.Point(8, 8);
			this.groupPanel4.Size = new System.Drawing.Size(520, 270);
			this.groupPanel4.Text = "Lightmap";
			this.tabControlPanel4.Controls.Add(this.groupPanel4);
			this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel4.TabItem = this.tabItem3;
			this.tabItem3.AttachedControl = this.tabControlPanel4;
			this.tabItem3.Text = "Lightmap";
			// 
			// uxOptionsTabControl
			// 
			((System.ComponentModel.ISupportInitialize)(this.uxOptionsTabControl)).BeginInit();
			this.uxOptionsTabControl.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.uxBaseTabControlPanel, this.uxTexturesTabControlPanel, this.tabControlPanel2, this.tabControlPanel1, this.tabControlPanel3, this.tabControlPanel4 });
			this.uxOptionsTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uxOptionsTabControl.Size = new System.Drawing.Size(560, 480);
			this.uxOptionsTabControl.Tabs.Add(this.uxBasicTabItem);
			this.uxOptionsTabControl.Tabs.Add(this.uxTexturesTabItem);
			this.uxOptionsTabControl.Tabs.Add(this.tabItem1);
			this.uxOptionsTabControl.Tabs.Add(this.uxFXFileTabControlPanel);
			this.uxOptionsTabControl.Tabs.Add(this.tabItem2);
			this.uxOptionsTabControl.Tabs.Add(this.tabItem3);
			this.uxOptionsTabControl.SelectedTabIndex = 0;
			((System.ComponentModel.ISupportInitialize)(this.uxOptionsTabControl)).EndInit();
			// 
			// MaterialEditorForm
			// 
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(780, 520);
			this.Controls.Add(this.uxOptionsTabControl);
			this.Controls.Add(this.panelList);
			this.Controls.Add(this.panelExButtons);
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Material Editor";
			this.Load += new System.EventHandler(this.MaterialEditorForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MaterialEditorForm_FormClosing);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The three lightmap choices behave as one: ticking one clears the other two.
		/// </summary>
		private void lightMapChoice_CheckedChanged(object sender, System.EventArgs e)
		{
			System.Windows.Forms.CheckBox chosen = (System.Windows.Forms.CheckBox)sender;
			if (!chosen.Checked)
				return;
			foreach (System.Windows.Forms.CheckBox cb in new System.Windows.Forms.CheckBox[] { checkBoxLightMapNone, checkBoxLightMapImage, checkBoxLightMapGenerate })
			{
				if (cb != chosen)
					cb.Checked = false;
			}
		}
	}
}

namespace DXStudio.Instruments
{
    partial class TerrainPropertiesControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupPanel1 = new DXStudio.Gadgets.GroupPanel();
            this.btGenerate = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gbFeatureMap = new System.Windows.Forms.GroupBox();
            this.rpMeshBrowser = new ResourcePickerControl();
            this.label11 = new System.Windows.Forms.Label();
            this.btFeatureRemove = new System.Windows.Forms.Button();
            this.btAddFeature = new System.Windows.Forms.Button();
            this.advFeatureList = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.label10 = new System.Windows.Forms.Label();
            this.gbTextureOffsets = new System.Windows.Forms.GroupBox();
            this.gbLayer3 = new System.Windows.Forms.GroupBox();
            this.vsLayer3Start = new DXStudio.Gadgets.ValueSliderControl();
            this.lbLayer3Start = new System.Windows.Forms.Label();
            this.gbLayer2 = new System.Windows.Forms.GroupBox();
            this.vsLayer2End = new DXStudio.Gadgets.ValueSliderControl();
            this.lbLayer2End = new System.Windows.Forms.Label();
            this.vsLayer2Start = new DXStudio.Gadgets.ValueSliderControl();
            this.lbLayer2Start = new System.Windows.Forms.Label();
            this.gbLayer1 = new System.Windows.Forms.GroupBox();
            this.vsLayer1End = new DXStudio.Gadgets.ValueSliderControl();
            this.lbLayer1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.vsTilingLayer3 = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label14 = new System.Windows.Forms.Label();
            this.vsTilingLayer2 = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label13 = new System.Windows.Forms.Label();
            this.vsTilingLayer1 = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label12 = new System.Windows.Forms.Label();
            this.rpControl3 = new ResourcePickerControl();
            this.label9 = new System.Windows.Forms.Label();
            this.rpControl2 = new ResourcePickerControl();
            this.label8 = new System.Windows.Forms.Label();
            this.rpControl1 = new ResourcePickerControl();
            this.label7 = new System.Windows.Forms.Label();
            this.pbPreview = new System.Windows.Forms.PictureBox();
            this.btPreview = new System.Windows.Forms.Button();
            this.vsMinTerrainSize = new DXStudio.Gadgets.ValueSpinnerControl();
            this.lbMinTerrain = new System.Windows.Forms.Label();
            this.vsMaxTerrainSize = new DXStudio.Gadgets.ValueSpinnerControl();
            this.lbMaxTerrainSize = new System.Windows.Forms.Label();
            this.vsScale = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label3 = new System.Windows.Forms.Label();
            this.gbRough = new System.Windows.Forms.GroupBox();
            this.vsRough = new DXStudio.Gadgets.ValueSpinnerControl();
            this.lbRough = new System.Windows.Forms.Label();
            this.gbFaultFormation = new System.Windows.Forms.GroupBox();
            this.vsFilter = new DXStudio.Gadgets.ValueSpinnerControl();
            this.lbFilter = new System.Windows.Forms.Label();
            this.vsIterPerFilter = new DXStudio.Gadgets.ValueSpinnerControl();
            this.lbItePerFilter = new System.Windows.Forms.Label();
            this.vsMaxDelta = new DXStudio.Gadgets.ValueSpinnerControl();
            this.lbMaxDelta = new System.Windows.Forms.Label();
            this.vsMinDelta = new DXStudio.Gadgets.ValueSpinnerControl();
            this.lbMinDelta = new System.Windows.Forms.Label();
            this.vsIterations = new DXStudio.Gadgets.ValueSpinnerControl();
            this.lbIterarions = new System.Windows.Forms.Label();
            this.gbParticleDeposition = new System.Windows.Forms.GroupBox();
            this.vsCaldera = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label6 = new System.Windows.Forms.Label();
            this.vsMaxPart = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label4 = new System.Windows.Forms.Label();
            this.vsMinPart = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label5 = new System.Windows.Forms.Label();
            this.vsPeakWalk = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label2 = new System.Windows.Forms.Label();
            this.vsPartJumps = new DXStudio.Gadgets.ValueSpinnerControl();
            this.lbCaldera = new System.Windows.Forms.Label();
            this.cbTerrainSize = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbModeSelect = new System.Windows.Forms.ComboBox();
            this.lbModeSelect = new System.Windows.Forms.Label();
            this.groupPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbFeatureMap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advFeatureList)).BeginInit();
            this.gbTextureOffsets.SuspendLayout();
            this.gbLayer3.SuspendLayout();
            this.gbLayer2.SuspendLayout();
            this.gbLayer1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).BeginInit();
            this.gbRough.SuspendLayout();
            this.gbFaultFormation.SuspendLayout();
            this.gbParticleDeposition.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            this.groupPanel1.AutoSize = true;
            this.groupPanel1.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.groupPanel1.BorderTextColor = System.Drawing.Color.FromArgb(44, 55, 92);
            this.groupPanel1.Controls.Add(this.btGenerate);
            this.groupPanel1.Controls.Add(this.groupBox1);
            this.groupPanel1.Controls.Add(this.pbPreview);
            this.groupPanel1.Controls.Add(this.btPreview);
            this.groupPanel1.Controls.Add(this.vsMinTerrainSize);
            this.groupPanel1.Controls.Add(this.lbMinTerrain);
            this.groupPanel1.Controls.Add(this.vsMaxTerrainSize);
            this.groupPanel1.Controls.Add(this.lbMaxTerrainSize);
            this.groupPanel1.Controls.Add(this.vsScale);
            this.groupPanel1.Controls.Add(this.label3);
            this.groupPanel1.Controls.Add(this.gbRough);
            this.groupPanel1.Controls.Add(this.gbFaultFormation);
            this.groupPanel1.Controls.Add(this.gbParticleDeposition);
            this.groupPanel1.Controls.Add(this.cbTerrainSize);
            this.groupPanel1.Controls.Add(this.label1);
            this.groupPanel1.Controls.Add(this.cbModeSelect);
            this.groupPanel1.Controls.Add(this.lbModeSelect);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(207, 1730);
            this.groupPanel1.TabIndex = 1;
            this.groupPanel1.TabStop = false;
            this.groupPanel1.Text = "Terrain Properties";
            // 
            // btGenerate
            // 
            this.btGenerate.Dock = System.Windows.Forms.DockStyle.Top;
            this.btGenerate.Location = new System.Drawing.Point(3, 1642);
            this.btGenerate.Name = "btGenerate";
            this.btGenerate.Size = new System.Drawing.Size(201, 29);
            this.btGenerate.TabIndex = 47;
            this.btGenerate.Text = "Generate Terrain";
            this.btGenerate.UseVisualStyleBackColor = true;
            this.btGenerate.Click += new System.EventHandler(this.btGenerate_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.gbFeatureMap);
            this.groupBox1.Controls.Add(this.gbTextureOffsets);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.rpControl3);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.rpControl2);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.rpControl1);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(3, 681);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(201, 961);
            this.groupBox1.TabIndex = 46;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Terrain Textures:";
            // 
            // gbFeatureMap
            // 
            this.gbFeatureMap.AutoSize = true;
            this.gbFeatureMap.Controls.Add(this.rpMeshBrowser);
            this.gbFeatureMap.Controls.Add(this.label11);
            this.gbFeatureMap.Controls.Add(this.btFeatureRemove);
            this.gbFeatureMap.Controls.Add(this.btAddFeature);
            this.gbFeatureMap.Controls.Add(this.advFeatureList);
            this.gbFeatureMap.Controls.Add(this.label10);
            this.gbFeatureMap.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbFeatureMap.Location = new System.Drawing.Point(3, 677);
            this.gbFeatureMap.Name = "gbFeatureMap";
            this.gbFeatureMap.Size = new System.Drawing.Size(195, 281);
            this.gbFeatureMap.TabIndex = 48;
            this.gbFeatureMap.TabStop = false;
            this.gbFeatureMap.Text = "Feature Map:";
            // 
            // rpMeshBrowser
            // 
            this.rpMeshBrowser.AllowNone = false;
            this.rpMeshBrowser.Dock = System.Windows.Forms.DockStyle.Top;
            this.rpMeshBrowser.Filter = ResourcePickerControl.ResourceFilter.Meshes;
            this.rpMeshBrowser.Location = new System.Drawing.Point(3, 188);
            this.rpMeshBrowser.Name = "rpMeshBrowser";
            this.rpMeshBrowser.Resource = "";
            this.rpMeshBrowser.Size = new System.Drawing.Size(189, 90);
            this.rpMeshBrowser.TabIndex = 51;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Dock = System.Windows.Forms.DockStyle.Top;
            this.label11.Location = new System.Drawing.Point(3, 175);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 13);
            this.label11.TabIndex = 52;
            this.label11.Text = "Mesh Browser:";
            // 
            // btFeatureRemove
            // 
            this.btFeatureRemove.Dock = System.Windows.Forms.DockStyle.Top;
            this.btFeatureRemove.Location = new System.Drawing.Point(3, 152);
            this.btFeatureRemove.Name = "btFeatureRemove";
            this.btFeatureRemove.Size = new System.Drawing.Size(189, 23);
            this.btFeatureRemove.TabIndex = 50;
            this.btFeatureRemove.Text = "Remove";
            this.btFeatureRemove.UseVisualStyleBackColor = true;
            this.btFeatureRemove.Click += new System.EventHandler(this.btFeatureRemove_Click);
            // 
            // btAddFeature
            // 
            this.btAddFeature.Dock = System.Windows.Forms.DockStyle.Top;
            this.btAddFeature.Location = new System.Drawing.Point(3, 129);
            this.btAddFeature.Name = "btAddFeature";
            this.btAddFeature.Size = new System.Drawing.Size(189, 23);
            this.btAddFeature.TabIndex = 49;
            this.btAddFeature.Text = "Add";
            this.btAddFeature.UseVisualStyleBackColor = true;
            this.btAddFeature.Click += new System.EventHandler(this.btAddFeature_Click);
            // 
            // advFeatureList
            // 
            this.advFeatureList.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advFeatureList.AllowDrop = true;
            this.advFeatureList.BackColor = System.Drawing.SystemColors.Window;
            this.advFeatureList.BackgroundStyle.Class = "TreeBorderKey";
            this.advFeatureList.Dock = System.Windows.Forms.DockStyle.Top;
            this.advFeatureList.ExpandWidth = 0;
            this.advFeatureList.LicenseKey = "LICENSE-KEY-PLACEHOLDER";
            this.advFeatureList.Location = new System.Drawing.Point(3, 29);
            this.advFeatureList.Name = "advFeatureList";
            this.advFeatureList.NodesConnector = this.nodeConnector1;
            this.advFeatureList.NodeStyle = this.elementStyle1;
            this.advFeatureList.PathSeparator = ";";
            this.advFeatureList.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.HighlightCells;
            this.advFeatureList.Size = new System.Drawing.Size(189, 100);
            this.advFeatureList.Styles.Add(this.elementStyle1);
            this.advFeatureList.SuspendPaint = false;
            this.advFeatureList.TabIndex = 47;
            this.advFeatureList.Text = "advTree1";
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Dock = System.Windows.Forms.DockStyle.Top;
            this.label10.Location = new System.Drawing.Point(3, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 13);
            this.label10.TabIndex = 48;
            this.label10.Text = "Feature List:";
            // 
            // gbTextureOffsets
            // 
            this.gbTextureOffsets.AutoSize = true;
            this.gbTextureOffsets.Controls.Add(this.gbLayer3);
            this.gbTextureOffsets.Controls.Add(this.gbLayer2);
            this.gbTextureOffsets.Controls.Add(this.gbLayer1);
            this.gbTextureOffsets.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbTextureOffsets.Location = new System.Drawing.Point(3, 433);
            this.gbTextureOffsets.Name = "gbTextureOffsets";
            this.gbTextureOffsets.Size = new System.Drawing.Size(195, 244);
            this.gbTextureOffsets.TabIndex = 56;
            this.gbTextureOffsets.TabStop = false;
            this.gbTextureOffsets.Text = "Start/End Layers (% of height)";
            // 
            // gbLayer3
            // 
            this.gbLayer3.Controls.Add(this.vsLayer3Start);
            this.gbLayer3.Controls.Add(this.lbLayer3Start);
            this.gbLayer3.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbLayer3.Location = new System.Drawing.Point(3, 177);
            this.gbLayer3.Name = "gbLayer3";
            this.gbLayer3.Size = new System.Drawing.Size(189, 64);
            this.gbLayer3.TabIndex = 57;
            this.gbLayer3.TabStop = false;
            this.gbLayer3.Text = "Layer 3:";
            // 
            // vsLayer3Start
            // 
            this.vsLayer3Start.DecimalPlaces = 0;
            this.vsLayer3Start.Dock = System.Windows.Forms.DockStyle.Top;
            this.vsLayer3Start.IgnoreDecimalPlaces = 0;
            this.vsLayer3Start.Location = new System.Drawing.Point(3, 29);
            this.vsLayer3Start.Max = 100f;
            this.vsLayer3Start.Min = 0f;
            this.vsLayer3Start.Name = "vsLayer3Start";
            this.vsLayer3Start.Size = new System.Drawing.Size(183, 28);
            this.vsLayer3Start.TabIndex = 57;
            this.vsLayer3Start.TickFrequency = 10f;
            this.vsLayer3Start.UseChanging = false;
            this.vsLayer3Start.Value = 0f;
            this.vsLayer3Start.ValueChanged += new System.EventHandler(this.vsLayer3Start_ValueChanged);
            // 
            // lbLayer3Start
            // 
            this.lbLayer3Start.AutoSize = true;
            this.lbLayer3Start.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbLayer3Start.Location = new System.Drawing.Point(3, 16);
            this.lbLayer3Start.Name = "lbLayer3Start";
            this.lbLayer3Start.Size = new System.Drawing.Size(32, 13);
            this.lbLayer3Start.TabIndex = 57;
            this.lbLayer3Start.Text = "Start:";
            // 
            // gbLayer2
            // 
            this.gbLayer2.AutoSize = true;
            this.gbLayer2.Controls.Add(this.vsLayer2End);
            this.gbLayer2.Controls.Add(this.lbLayer2End);
            this.gbLayer2.Controls.Add(this.vsLayer2Start);
            this.gbLayer2.Controls.Add(this.lbLayer2Start);
            this.gbLayer2.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbLayer2.Location = new System.Drawing.Point(3, 76);
            this.gbLayer2.Name = "gbLayer2";
            this.gbLayer2.Size = new System.Drawing.Size(189, 101);
            this.gbLayer2.TabIndex = 56;
            this.gbLayer2.TabStop = false;
            this.gbLayer2.Text = "Layer 2:";
            // 
            // vsLayer2End
            // 
            this.vsLayer2End.DecimalPlaces = 0;
            this.vsLayer2End.Dock = System.Windows.Forms.DockStyle.Top;
            this.vsLayer2End.IgnoreDecimalPlaces = 0;
            this.vsLayer2End.Location = new System.Drawing.Point(3, 70);
            this.vsLayer2End.Max = 100f;
            this.vsLayer2End.Min = 0f;
            this.vsLayer2End.Name = "vsLayer2End";
            this.vsLayer2End.Size = new System.Drawing.Size(183, 28);
            this.vsLayer2End.TabIndex = 56;
            this.vsLayer2End.TickFrequency = 10f;
            this.vsLayer2End.UseChanging = false;
            this.vsLayer2End.Value = 0f;
            this.vsLayer2End.ValueChanged += new System.EventHandler(this.valueSliderControl1_ValueChanged);
            // 
            // lbLayer2End
            // 
            this.lbLayer2End.AutoSize = true;
            this.lbLayer2End.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbLayer2End.Location = new System.Drawing.Point(3, 57);
            this.lbLayer2End.Name = "lbLayer2End";
            this.lbLayer2End.Size = new System.Drawing.Size(29, 13);
            this.lbLayer2End.TabIndex = 55;
            this.lbLayer2End.Text = "End:";
            // 
            // vsLayer2Start
            // 
            this.vsLayer2Start.DecimalPlaces = 0;
            this.vsLayer2Start.Dock = System.Windows.Forms.DockStyle.Top;
            this.vsLayer2Start.IgnoreDecimalPlaces = 0;
            this.vsLayer2Start.Location = new System.Drawing.Point(3, 29);
            this.vsLayer2Start.Max = 100f;
            this.vsLayer2Start.Min = 0f;
            this.vsLayer2Start.Name = "vsLayer2Start";
            this.vsLayer2Start.Size = new System.Drawing.Size(183, 28);
            this.vsLayer2Start.TabIndex = 54;
            this.vsLayer2Start.TickFrequency = 10f;
            this.vsLayer2Start.UseChanging = false;
            this.vsLayer2Start.Value = 0f;
            this.vsLayer2Start.ValueChanged += new System.EventHandler(this.vsLayer2Start_ValueChanged);
            // 
            // lbLayer2Start
            // 
            this.lbLayer2Start.AutoSize = true;
            this.lbLayer2Start.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbLayer2Start.Location = new System.Drawing.Point(3, 16);
            this.lbLayer2Start.Name = "lbLayer2Start";
            this.lbLayer2Start.Size = new System.Drawing.Size(32, 13);
            this.lbLayer2Start.TabIndex = 54;
            this.lbLayer2Start.Text = "Start:";
            // 
            // gbLayer1
            // 
            this.gbLayer1.AutoSize = true;
            this.gbLayer1.Controls.Add(this.vsLayer1End);
            this.gbLayer1.Controls.Add(this.lbLayer1);
            this.gbLayer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbLayer1.Location = new System.Drawing.Point(3, 16);
            this.gbLayer1.Name = "gbLayer1";
            this.gbLayer1.Size = new System.Drawing.Size(189, 60);
            this.gbLayer1.TabIndex = 55;
            this.gbLayer1.TabStop = false;
            this.gbLayer1.Text = "Layer 1:";
            // 
            // vsLayer1End
            // 
            this.vsLayer1End.DecimalPlaces = 0;
            this.vsLayer1End.Dock = System.Windows.Forms.DockStyle.Top;
            this.vsLayer1End.IgnoreDecimalPlaces = 0;
            this.vsLayer1End.Location = new System.Drawing.Point(3, 29);
            this.vsLayer1End.Max = 100f;
            this.vsLayer1End.Min = 0f;
            this.vsLayer1End.Name = "vsLayer1End";
            this.vsLayer1End.Size = new System.Drawing.Size(183, 28);
            this.vsLayer1End.TabIndex = 52;
            this.vsLayer1End.TickFrequency = 10f;
            this.vsLayer1End.UseChanging = false;
            this.vsLayer1End.Value = 0f;
            this.vsLayer1End.ValueChanged += new System.EventHandler(this.vsLayer1End_ValueChanged);
            // 
            // lbLayer1
            // 
            this.lbLayer1.AutoSize = true;
            this.lbLayer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbLayer1.Location = new System.Drawing.Point(3, 16);
            this.lbLayer1.Name = "lbLayer1";
            this.lbLayer1.Size = new System.Drawing.Size(29, 13);
            this.lbLayer1.TabIndex = 53;
            this.lbLayer1.Text = "End:";
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.Controls.Add(this.vsTilingLayer3);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.vsTilingLayer2);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.vsTilingLayer1);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(3, 315);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(195, 118);
            this.groupBox2.TabIndex = 57;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Texture Tiling:";
            // 
            // vsTilingLayer3
            // 
            this.vsTilingLayer3.DecimalPlaces = 0;
            this.vsTilingLayer3.Dock = System.Windows.Forms.DockStyle.Top;
            this.vsTilingLayer3.IgnoreDecimalPlaces = 0;
            this.vsTilingLayer3.Location = new System.Drawing.Point(3, 95);
            this.vsTilingLayer3.Max = 1000f;
            this.vsTilingLayer3.MaximumSize = new System.Drawing.Size(1280, 20);
            this.vsTilingLayer3.Min = 1f;
            this.vsTilingLayer3.MinimumSize = new System.Drawing.Size(32, 20);
            this.vsTilingLayer3.Name = "vsTilingLayer3";
            this.vsTilingLayer3.Size = new System.Drawing.Size(189, 20);
            this.vsTilingLayer3.TabIndex = 54;
            this.vsTilingLayer3.UseChanging = false;
            this.vsTilingLayer3.Value = 1f;
            this.vsTilingLayer3.ValueChanged += new System.EventHandler(this.vsTilingLayer3_ValueChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Dock = System.Windows.Forms.DockStyle.Top;
            this.label14.Location = new System.Drawing.Point(3, 82);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(45, 13);
            this.label14.TabIndex = 57;
            this.label14.Text = "Layer 3:";
            // 
            // vsTilingLayer2
            // 
            this.vsTilingLayer2.DecimalPlaces = 0;
            this.vsTilingLayer2.Dock = System.Windows.Forms.DockStyle.Top;
            this.vsTilingLayer2.IgnoreDecimalPlaces = 0;
            this.vsTilingLayer2.Location = new System.Drawing.Point(3, 62);
            this.vsTilingLayer2.Max = 1000f;
            this.vsTilingLayer2.MaximumSize = new System.Drawing.Size(1280, 20);
            this.vsTilingLayer2.Min = 1f;
            this.vsTilingLayer2.MinimumSize = new System.Drawing.Size(32, 20);
            this.vsTilingLayer2.Name = "vsTilingLayer2";
            this.vsTilingLayer2.Size = new System.Drawing.Size(189, 20);
            this.vsTilingLayer2.TabIndex = 53;
            this.vsTilingLayer2.UseChanging = false;
            this.vsTilingLayer2.Value = 1f;
            this.vsTilingLayer2.ValueChanged += new System.EventHandler(this.vsTilingLayer2_ValueChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Dock = System.Windows.Forms.DockStyle.Top;
            this.label13.Location = new System.Drawing.Point(3, 49);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(45, 13);
            this.label13.TabIndex = 56;
            this.label13.Text = "Layer 2:";
            // 
            // vsTilingLayer1
            // 
            this.vsTilingLayer1.DecimalPlaces = 0;
            this.vsTilingLayer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.vsTilingLayer1.IgnoreDecimalPlaces = 0;
            this.vsTilingLayer1.Location = new System.Drawing.Point(3, 29);
            this.vsTilingLayer1.Max = 1000f;
            this.vsTilingLayer1.MaximumSize = new System.Drawing.Size(1280, 20);
            this.vsTilingLayer1.Min = 1f;
            this.vsTilingLayer1.MinimumSize = new System.Drawing.Size(32, 20);
            this.vsTilingLayer1.Name = "vsTilingLayer1";
            this.vsTilingLayer1.Size = new System.Drawing.Size(189, 20);
            this.vsTilingLayer1.TabIndex = 52;
            this.vsTilingLayer1.UseChanging = false;
            this.vsTilingLayer1.Value = 1f;
            this.vsTilingLayer1.ValueChanged += new System.EventHandler(this.vsTilingLayer1_ValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Dock = System.Windows.Forms.DockStyle.Top;
            this.label12.Location = new System.Drawing.Point(3, 16);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(45, 13);
            this.label12.TabIndex = 55;
            this.label12.Text = "Layer 1:";
            // 
            // rpControl3
            // 
            this.rpControl3.AllowNone = true;
            this.rpControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.rpControl3.Filter = ResourcePickerControl.ResourceFilter.Images;
            this.rpControl3.Location = new System.Drawing.Point(3, 228);
            this.rpControl3.Name = "rpControl3";
            this.rpControl3.Resource = "";
            this.rpControl3.Size = new System.Drawing.Size(195, 87);
            this.rpControl3.TabIndex = 42;
            this.rpControl3.ResourceChanged += new System.EventHandler(this.rpControl3_ResourceChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Top;
            this.label9.Location = new System.Drawing.Point(3, 215);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(45, 13);
            this.label9.TabIndex = 45;
            this.label9.Text = "Layer 3:";
            // 
            // rpControl2
            // 
            this.rpControl2.AllowNone = true;
            this.rpControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.rpControl2.Filter = ResourcePickerControl.ResourceFilter.Images;
            this.rpControl2.Location = new System.Drawing.Point(3, 128);
            this.rpControl2.Name = "rpControl2";
            this.rpControl2.Resource = "";
            this.rpControl2.Size = new System.Drawing.Size(195, 87);
            this.rpControl2.TabIndex = 41;
            this.rpControl2.ResourceChanged += new System.EventHandler(this.rpControl2_ResourceChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Location = new System.Drawing.Point(3, 115);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 13);
            this.label8.TabIndex = 44;
            this.label8.Text = "Layer 2:";
            // 
            // rpControl1
            // 
            this.rpControl1.AllowNone = true;
            this.rpControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.rpControl1.Filter = ResourcePickerControl.ResourceFilter.Images;
            this.rpControl1.Location = new System.Drawing.Point(3, 29);
            this.rpControl1.Name = "rpControl1";
            this.rpControl1.Resource = "";
            this.rpControl1.Size = new System.Drawing.Size(195, 86);
            this.rpControl1.TabIndex = 2;
            this.rpControl1.ResourceChanged += new System.EventHandler(this.rpControl_ResourceChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.Location = new System.Drawing.Point(3, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 13);
            this.label7.TabIndex = 43;
            this.label7.Text = "Layer 1:";
            // 
            // pbPreview
            // 
            this.pbPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.pbPreview.Location = new System.Drawing.Point(3, 632);
            this.pbPreview.Name = "pbPreview";
            this.pbPreview.Size = new System.Drawing.Size(201, 49);
            this.pbPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPreview.TabIndex = 21;
            this.pbPreview.TabStop = false;
            this.pbPreview.SizeChanged += new System.EventHandler(this.pbPreview_SizeChanged);
            // 
            // btPreview
            // 
            this.btPreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.btPreview.Location = new System.Drawing.Point(3, 603);
            this.btPreview.Name = "btPreview";
            this.btPreview.Size = new System.Drawing.Size(201, 29);
            this.btPreview.TabIndex = 5;
            this.btPreview.Text = "Preview Terrain";
            this.btPreview.UseVisualStyleBackColor = true;
            this.btPreview.Click += new System.EventHandler(this.btPreview_Click);
            // 
            // vsMinTerrainSize
            // 
            this.vsMinTerrainSize.DecimalPlaces = 0;
            this.vsMinTerrainSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.vsMinTerrainSize.IgnoreDecimalPlaces = 0;
            this.vsMinTerrainSize.Location = new System.Drawing.Point(3, 583);
            this.vsMinTerrainSize.Max = 1000f;
            this.vsMinTerrainSize.MaximumSize = new System.Drawing.Size(1280, 20);
            this.vsMinTerrainSize.Min = -1000f;
            this.vsMinTerrainSize.MinimumSize = new System.Drawing.Size(32, 20);
            this.vsMinTerrainSize.Name = "vsMinTerrainSize";
            this.vsMinTerrainSize.Size = new System.Drawing.Size(201, 20);
            this.vsMinTerrainSize.TabIndex = 48;
            this.vsMinTerrainSize.UseChanging = false;
            this.vsMinTerrainSize.Value = 0f;
            this.vsMinTerrainSize.ValueChanged += new System.EventHandler(this.vsMinTerrainSize_ValueChanged);
            // 
            // lbMinTerrain
            // 
            this.lbMinTerrain.AutoSize = true;
            this.lbMinTerrain.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbMinTerrain.Location = new System.Drawing.Point(3, 570);
            this.lbMinTerrain.Name = "lbMinTerrain";
            this.lbMinTerrain.Size = new System.Drawing.Size(97, 13);
            this.lbMinTerrain.TabIndex = 50;
            this.lbMinTerrain.Text = "Min Terrain Height:";
            // 
            // vsMaxTerrainSize
            // 
            this.vsMaxTerrainSize.DecimalPlaces = 0;
            this.vsMaxTerrainSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.vsMaxTerrainSize.IgnoreDecimalPlaces = 0;
            this.vsMaxTerrainSize.Location = new System.Drawing.Point(3, 550);
            this.vsMaxTerrainSize.Max = 1000f;
            this.vsMaxTerrainSize.MaximumSize = new System.Drawing.Size(1280, 20);
            this.vsMaxTerrainSize.Min = -1000f;
            this.vsMaxTerrainSize.MinimumSize = new System.Drawing.Size(32, 20);
            this.vsMaxTerrainSize.Name = "vsMaxTerrainSize";
            this.vsMaxTerrainSize.Size = new System.Drawing.Size(201, 20);
            this.vsMaxTerrainSize.TabIndex = 49;
            this.vsMaxTerrainSize.UseChanging = false;
            this.vsMaxTerrainSize.Value = 255f;
            this.vsMaxTerrainSize.ValueChanged += new System.EventHandler(this.vsMaxTerrainSize_ValueChanged);
            // 
            // lbMaxTerrainSize
            // 
            this.lbMaxTerrainSize.AutoSize = true;
            this.lbMaxTerrainSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbMaxTerrainSize.Location = new System.Drawing.Point(3, 537);
            this.lbMaxTerrainSize.Name = "lbMaxTerrainSize";
            this.lbMaxTerrainSize.Size = new System.Drawing.Size(100, 13);
            this.lbMaxTerrainSize.TabIndex = 51;
            this.lbMaxTerrainSize.Text = "Max Terrain Height:";
            // 
            // vsScale
            // 
            this.vsScale.DecimalPlaces = 0;
            this.vsScale.Dock = System.Windows.Forms.DockStyle.Top;
            this.vsScale.IgnoreDecimalPlaces = 0;
            this.vsScale.Location = new System.Drawing.Point(3, 517);
            this.vsScale.Max = 255f;
            this.vsScale.MaximumSize = new System.Drawing.Size(1280, 20);
            this.vsScale.Min = 0f;
            this.vsScale.MinimumSize = new System.Drawing.Size(32, 20);
            this.vsScale.Name = "vsScale";
            this.vsScale.Size = new System.Drawing.Size(201, 20);
            this.vsScale.TabIndex = 11;
            this.vsScale.UseChanging = false;
            this.vsScale.Value = 0f;
            this.vsScale.ValueChanged += new System.EventHandler(this.vsScale_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(3, 504);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Scale:";
            // 
            // gbRough
            // 
            this.gbRough.AutoSize = true;
            this.gbRough.Controls.Add(this.vsRough);
            this.gbRough.Controls.Add(this.lbRough);
            this.gbRough.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbRough.Location = new System.Drawing.Point(3, 452);
            this.gbRough.Name = "gbRough";
            this.gbRough.Size = new System.Drawing.Size(201, 52);
            this.gbRough.TabIndex = 39;
            this.gbRough.TabStop = false;
            // 
            // vsRough
            // 
            this.vsRough.DecimalPlaces = 2;
            this.vsRough.Dock = System.Windows.Forms.DockStyle.Top;
            this.vsRough.IgnoreDecimalPlaces = 0;
            this.vsRough.Location = new System.Drawing.Point(3, 29);
            this.vsRough.Max = 1f;
            this.vsRough.MaximumSize = new System.Drawing.Size(1280, 20);
            this.vsRough.Min = 0f;
            this.vsRough.MinimumSize = new System.Drawing.Size(32, 20);
            this.vsRough.Name = "vsRough";
            this.vsRough.Size = new System.Drawing.Size(195, 20);
            this.vsRough.TabIndex = 37;
            this.vsRough.UseChanging = false;
            this.vsRough.Value = 0f;
            this.vsRough.ValueChanged += new System.EventHandler(this.vsRough_ValueChanged);
            // 
            // lbRough
            // 
            this.lbRough.AutoSize = true;
            this.lbRough.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbRough.Location = new System.Drawing.Point(3, 16);
            this.lbRough.Name = "lbRough";
            this.lbRough.Size = new System.Drawing.Size(68, 13);
            this.lbRough.TabIndex = 38;
            this.lbRough.Text = "Smoothness:";
            // 
            // gbFaultFormation
            // 
            this.gbFaultFormation.AutoSize = true;
            this.gbFaultFormation.Controls.Add(this.vsFilter);
            this.gbFaultFormation.Controls.Add(this.lbFilter);
            this.gbFaultFormation.Controls.Add(this.vsIterPerFilter);
            this.gbFaultFormation.Controls.Add(this.lbItePerFilter);
            this.gbFaultFormation.Controls.Add(this.vsMaxDelta);
            this.gbFaultFormation.Controls.Add(this.lbMaxDelta);
            this.gbFaultFormation.Controls.Add(this.vsMinDelta);
            this.gbFaultFormation.Controls.Add(this.lbMinDelta);
            this.gbFaultFormation.Controls.Add(this.vsIterations);
            this.gbFaultFormation.Controls.Add(this.lbIterarions);
            this.gbFaultFormation.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbFaultFormation.Location = new System.Drawing.Point(3, 268);
            this.gbFaultFormation.Name = "gbFaultFormation";
            this.gbFaultFormation.Size = new System.Drawing.Size(201, 184);
            this.gbFaultFormation.TabIndex = 36;
            this.gbFaultFormation.TabStop = false;
            // 
            // vsFilter
            // 
            this.vsFilter.DecimalPlaces = 2;
            this.vsFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.vsFilter.IgnoreDecimalPlaces = 0;
            this.vsFilter.Location = new System.Drawing.Point(3, 161);
            this.vsFilter.Max = 0.99f;
            this.vsFilter.MaximumSize = new System.Drawing.Size(1280, 20);
            this.vsFilter.Min = 0f;
            this.vsFilter.MinimumSize = new System.Drawing.Size(32, 20);
            this.vsFilter.Name = "vsFilter";
            this.vsFilter.Size = new System.Drawing.Size(195, 20);
            this.vsFilter.TabIndex = 35;
            this.vsFilter.UseChanging = false;
            this.vsFilter.Value = 0f;
            this.vsFilter.ValueChanged += new System.EventHandler(this.vsFilter_ValueChanged);
            // 
            // lbFilter
            // 
            this.lbFilter.AutoSize = true;
            this.lbFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbFilter.Location = new System.Drawing.Point(3, 148);
            this.lbFilter.Name = "lbFilter";
            this.lbFilter.Size = new System.Drawing.Size(32, 13);
            this.lbFilter.TabIndex = 32;
            this.lbFilter.Text = "Filter:";
            // 
            // vsIterPerFilter
            // 
            this.vsIterPerFilter.DecimalPlaces = 0;
            this.vsIterPerFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.vsIterPerFilter.IgnoreDecimalPlaces = 0;
            this.vsIterPerFilter.Location = new System.Drawing.Point(3, 128);
            this.vsIterPerFilter.Max = 100f;
            this.vsIterPerFilter.MaximumSize = new System.Drawing.Size(1280, 20);
            this.vsIterPerFilter.Min = 0f;
            this.vsIterPerFilter.MinimumSize = new System.Drawing.Size(32, 20);
            this.vsIterPerFilter.Name = "vsIterPerFilter";
            this.vsIterPerFilter.Size = new System.Drawing.Size(195, 20);
            this.vsIterPerFilter.TabIndex = 34;
            this.vsIterPerFilter.UseChanging = false;
            this.vsIterPerFilter.Value = 1f;
            this.vsIterPerFilter.ValueChanged += new System.EventHandler(this.vsIterPerFilter_ValueChanged);
            // 
            // lbItePerFilter
            // 
            this.lbItePerFilter.AutoSize = true;
            this.lbItePerFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbItePerFilter.Location = new System.Drawing.Point(3, 115);
            this.lbItePerFilter.Name = "lbItePerFilter";
            this.lbItePerFilter.Size = new System.Drawing.Size(72, 13);
            this.lbItePerFilter.TabIndex = 31;
            this.lbItePerFilter.Text = "Iter. Per Filter:";
            // 
            // vsMaxDelta
            // 
            this.vsMaxDelta.DecimalPlaces = 0;
            this.vsMaxDelta.Dock = System.Windows.Forms.DockStyle.Top;
            this.vsMaxDelta.IgnoreDecimalPlaces = 0;
            this.vsMaxDelta.Location = new System.Drawing.Point(3, 95);
            this.vsMaxDelta.Max = 1000f;
            this.vsMaxDelta.MaximumSize = new System.Drawing.Size(1280, 20);
            this.vsMaxDelta.Min = 1f;
            this.vsMaxDelta.MinimumSize = new System.Drawing.Size(32, 20);
            this.vsMaxDelta.Name = "vsMaxDelta";
            this.vsMaxDelta.Size = new System.Drawing.Size(195, 20);
            this.vsMaxDelta.TabIndex = 28;
            this.vsMaxDelta.UseChanging = false;
            this.vsMaxDelta.Value = 1f;
            this.vsMaxDelta.ValueChanged += new System.EventHandler(this.vsMaxDelta_ValueChanged);
            // 
            // lbMaxDelta
            // 
            this.lbMaxDelta.AutoSize = true;
            this.lbMaxDelta.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbMaxDelta.Location = new System.Drawing.Point(3, 82);
            this.lbMaxDelta.Name = "lbMaxDelta";
            this.lbMaxDelta.Size = new System.Drawing.Size(58, 13);
            this.lbMaxDelta.TabIndex = 29;
            this.lbMaxDelta.Text = "Max Delta:";
            // 
            // vsMinDelta
            // 
            this.vsMinDelta.DecimalPlaces = 0;
            this.vsMinDelta.Dock = System.Windows.Forms.DockStyle.Top;
            this.vsMinDelta.IgnoreDecimalPlaces = 0;
            this.vsMinDelta.Location = new System.Drawing.Point(3, 62);
            this.vsMinDelta.Max = 1000f;
            this.vsMinDelta.MaximumSize = new System.Drawing.Size(1280, 20);
            this.vsMinDelta.Min = 0f;
            this.vsMinDelta.MinimumSize = new System.Drawing.Size(32, 20);
            this.vsMinDelta.Name = "vsMinDelta";
            this.vsMinDelta.Size = new System.Drawing.Size(195, 20);
            this.vsMinDelta.TabIndex = 33;
            this.vsMinDelta.UseChanging = false;
            this.vsMinDelta.Value = 0f;
            this.vsMinDelta.ValueChanged += new System.EventHandler(this.vsMinDelta_ValueChanged);
            // 
            // lbMinDelta
            // 
            this.lbMinDelta.AutoSize = true;
            this.lbMinDelta.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbMinDelta.Location = new System.Drawing.Point(3, 49);
            this.lbMinDelta.Name = "lbMinDelta";
            this.lbMinDelta.Size = new System.Drawing.Size(55, 13);
            this.lbMinDelta.TabIndex = 30;
            this.lbMinDelta.Text = "Min Delta:";
            // 
            // vsIterations
            // 
            this.vsIterations.DecimalPlaces = 0;
            this.vsIterations.Dock = System.Windows.Forms.DockStyle.Top;
            this.vsIterations.IgnoreDecimalPlaces = 0;
            this.vsIterations.Location = new System.Drawing.Point(3, 29);
            this.vsIterations.Max = 1000f;
            this.vsIterations.MaximumSize = new System.Drawing.Size(1280, 20);
            this.vsIterations.Min = 1f;
            this.vsIterations.MinimumSize = new System.Drawing.Size(32, 20);
            this.vsIterations.Name = "vsIterations";
            this.vsIterations.Size = new System.Drawing.Size(195, 20);
            this.vsIterations.TabIndex = 25;
            this.vsIterations.UseChanging = false;
            this.vsIterations.Value = 1f;
            this.vsIterations.ValueChanged += new System.EventHandler(this.vsIterations_ValueChanged);
            // 
            // lbIterarions
            // 
            this.lbIterarions.AutoSize = true;
            this.lbIterarions.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbIterarions.Location = new System.Drawing.Point(3, 16);
            this.lbIterarions.Name = "lbIterarions";
            this.lbIterarions.Size = new System.Drawing.Size(53, 13);
            this.lbIterarions.TabIndex = 27;
            this.lbIterarions.Text = "Iterations:";
            // 
            // gbParticleDeposition
            // 
            this.gbParticleDeposition.AutoSize = true;
            this.gbParticleDeposition.Controls.Add(this.vsCaldera);
            this.gbParticleDeposition.Controls.Add(this.label6);
            this.gbParticleDeposition.Controls.Add(this.vsMaxPart);
            this.gbParticleDeposition.Controls.Add(this.label4);
            this.gbParticleDeposition.Controls.Add(this.vsMinPart);
            this.gbParticleDeposition.Controls.Add(this.label5);
            this.gbParticleDeposition.Controls.Add(this.vsPeakWalk);
            this.gbParticleDeposition.Controls.Add(this.label2);
            this.gbParticleDeposition.Controls.Add(this.vsPartJumps);
            this.gbParticleDeposition.Controls.Add(this.lbCaldera);
            this.gbParticleDeposition.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbParticleDeposition.Location = new System.Drawing.Point(3, 84);
            this.gbParticleDeposition.Name = "gbParticleDeposition";
            this.gbParticleDeposition.Size = new System.Drawing.Size(201, 184);
            this.gbParticleDeposition.TabIndex = 26;
            this.gbParticleDeposition.TabStop = false;
            // 
            // vsCaldera
            // 
            this.vsCaldera.DecimalPlaces = 2;
            this.vsCaldera.Dock = System.Windows.Forms.DockStyle.Top;
            this.vsCaldera.IgnoreDecimalPlaces = 0;
            this.vsCaldera.Location = new System.Drawing.Point(3, 161);
            this.vsCaldera.Max = 0.99f;
            this.vsCaldera.MaximumSize = new System.Drawing.Size(1280, 20);
            this.vsCaldera.Min = 0f;
            this.vsCaldera.MinimumSize = new System.Drawing.Size(32, 20);
            this.vsCaldera.Name = "vsCaldera";
            this.vsCaldera.Size = new System.Drawing.Size(195, 20);
            this.vsCaldera.TabIndex = 13;
            this.vsCaldera.UseChanging = false;
            this.vsCaldera.Value = 0.3f;
            this.vsCaldera.ValueChanged += new System.EventHandler(this.vsCaldera_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Location = new System.Drawing.Point(3, 148);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = "Caldera:";
            // 
            // vsMaxPart
            // 
            this.vsMaxPart.DecimalPlaces = 0;
            this.vsMaxPart.Dock = System.Windows.Forms.DockStyle.Top;
            this.vsMaxPart.IgnoreDecimalPlaces = 0;
            this.vsMaxPart.Location = new System.Drawing.Point(3, 128);
            this.vsMaxPart.Max = 1000f;
            this.vsMaxPart.MaximumSize = new System.Drawing.Size(1280, 20);
            this.vsMaxPart.Min = 2f;
            this.vsMaxPart.MinimumSize = new System.Drawing.Size(32, 20);
            this.vsMaxPart.Name = "vsMaxPart";
            this.vsMaxPart.Size = new System.Drawing.Size(195, 20);
            this.vsMaxPart.TabIndex = 16;
            this.vsMaxPart.UseChanging = false;
            this.vsMaxPart.Value = 2f;
            this.vsMaxPart.ValueChanged += new System.EventHandler(this.vsMaxPart_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(3, 115);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "Max Particles:";
            // 
            // vsMinPart
            // 
            this.vsMinPart.DecimalPlaces = 0;
            this.vsMinPart.Dock = System.Windows.Forms.DockStyle.Top;
            this.vsMinPart.IgnoreDecimalPlaces = 0;
            this.vsMinPart.Location = new System.Drawing.Point(3, 95);
            this.vsMinPart.Max = 1000f;
            this.vsMinPart.MaximumSize = new System.Drawing.Size(1280, 20);
            this.vsMinPart.Min = 1f;
            this.vsMinPart.MinimumSize = new System.Drawing.Size(32, 20);
            this.vsMinPart.Name = "vsMinPart";
            this.vsMinPart.Size = new System.Drawing.Size(195, 20);
            this.vsMinPart.TabIndex = 17;
            this.vsMinPart.UseChanging = false;
            this.vsMinPart.Value = 1f;
            this.vsMinPart.ValueChanged += new System.EventHandler(this.vsMinPart_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Location = new System.Drawing.Point(3, 82);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "Min. Particles:";
            // 
            // vsPeakWalk
            // 
            this.vsPeakWalk.DecimalPlaces = 0;
            this.vsPeakWalk.Dock = System.Windows.Forms.DockStyle.Top;
            this.vsPeakWalk.IgnoreDecimalPlaces = 0;
            this.vsPeakWalk.Location = new System.Drawing.Point(3, 62);
            this.vsPeakWalk.Max = 3000f;
            this.vsPeakWalk.MaximumSize = new System.Drawing.Size(1280, 20);
            this.vsPeakWalk.Min = 0f;
            this.vsPeakWalk.MinimumSize = new System.Drawing.Size(32, 20);
            this.vsPeakWalk.Name = "vsPeakWalk";
            this.vsPeakWalk.Size = new System.Drawing.Size(195, 20);
            this.vsPeakWalk.TabIndex = 15;
            this.vsPeakWalk.UseChanging = false;
            this.vsPeakWalk.Value = 0f;
            this.vsPeakWalk.ValueChanged += new System.EventHandler(this.vsPeakWalk_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(3, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Peak Walk:";
            // 
            // vsPartJumps
            // 
            this.vsPartJumps.DecimalPlaces = 0;
            this.vsPartJumps.Dock = System.Windows.Forms.DockStyle.Top;
            this.vsPartJumps.IgnoreDecimalPlaces = 0;
            this.vsPartJumps.Location = new System.Drawing.Point(3, 29);
            this.vsPartJumps.Max = 1000f;
            this.vsPartJumps.MaximumSize = new System.Drawing.Size(1280, 20);
            this.vsPartJumps.Min = 1f;
            this.vsPartJumps.MinimumSize = new System.Drawing.Size(32, 20);
            this.vsPartJumps.Name = "vsPartJumps";
            this.vsPartJumps.Size = new System.Drawing.Size(195, 20);
            this.vsPartJumps.TabIndex = 9;
            this.vsPartJumps.UseChanging = false;
            this.vsPartJumps.Value = 1f;
            this.vsPartJumps.ValueChanged += new System.EventHandler(this.vsPartJumps_ValueChanged);
            // 
            // lbCaldera
            // 
            this.lbCaldera.AutoSize = true;
            this.lbCaldera.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbCaldera.Location = new System.Drawing.Point(3, 16);
            this.lbCaldera.Name = "lbCaldera";
            this.lbCaldera.Size = new System.Drawing.Size(78, 13);
            this.lbCaldera.TabIndex = 10;
            this.lbCaldera.Text = "Particle Jumps:";
            // 
            // cbTerrainSize
            // 
            this.cbTerrainSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbTerrainSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTerrainSize.FormattingEnabled = true;
            this.cbTerrainSize.Items.AddRange(new object[] {
            "64",
            "128",
            "256"});
            this.cbTerrainSize.Location = new System.Drawing.Point(3, 63);
            this.cbTerrainSize.Name = "cbTerrainSize";
            this.cbTerrainSize.Size = new System.Drawing.Size(201, 21);
            this.cbTerrainSize.TabIndex = 22;
            this.cbTerrainSize.Tag = "";
            this.cbTerrainSize.SelectedIndexChanged += new System.EventHandler(this.cbTerrainSize_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(3, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Terrain Res:";
            // 
            // cbModeSelect
            // 
            this.cbModeSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbModeSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModeSelect.FormattingEnabled = true;
            this.cbModeSelect.Items.AddRange(new object[] {
            "Particle Depostion",
            "Fault Formation",
            "Midpoint Displacement"});
            this.cbModeSelect.Location = new System.Drawing.Point(3, 29);
            this.cbModeSelect.Name = "cbModeSelect";
            this.cbModeSelect.Size = new System.Drawing.Size(201, 21);
            this.cbModeSelect.TabIndex = 23;
            this.cbModeSelect.SelectedValueChanged += new System.EventHandler(this.cbModeSelect_SelectedValueChanged);
            // 
            // lbModeSelect
            // 
            this.lbModeSelect.AutoSize = true;
            this.lbModeSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbModeSelect.Location = new System.Drawing.Point(3, 16);
            this.lbModeSelect.Name = "lbModeSelect";
            this.lbModeSelect.Size = new System.Drawing.Size(53, 13);
            this.lbModeSelect.TabIndex = 24;
            this.lbModeSelect.Text = "Algorithm:";
            // 
            // TerrainPropertiesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.groupPanel1);
            this.Name = "TerrainPropertiesControl";
            this.Size = new System.Drawing.Size(207, 1730);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbFeatureMap.ResumeLayout(false);
            this.gbFeatureMap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advFeatureList)).EndInit();
            this.gbTextureOffsets.ResumeLayout(false);
            this.gbTextureOffsets.PerformLayout();
            this.gbLayer3.ResumeLayout(false);
            this.gbLayer3.PerformLayout();
            this.gbLayer2.ResumeLayout(false);
            this.gbLayer2.PerformLayout();
            this.gbLayer1.ResumeLayout(false);
            this.gbLayer1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).EndInit();
            this.gbRough.ResumeLayout(false);
            this.gbRough.PerformLayout();
            this.gbFaultFormation.ResumeLayout(false);
            this.gbFaultFormation.PerformLayout();
            this.gbParticleDeposition.ResumeLayout(false);
            this.gbParticleDeposition.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DXStudio.Gadgets.GroupPanel groupPanel1;
        private System.Windows.Forms.Label label1;
        private ResourcePickerControl rpControl1;
        private System.Windows.Forms.Button btPreview;
        private DXStudio.Gadgets.ValueSpinnerControl vsPartJumps;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private DXStudio.Gadgets.ValueSpinnerControl vsMinPart;
        private DXStudio.Gadgets.ValueSpinnerControl vsMaxPart;
        private DXStudio.Gadgets.ValueSpinnerControl vsPeakWalk;
        private System.Windows.Forms.Label label3;
        private DXStudio.Gadgets.ValueSpinnerControl vsCaldera;
        private System.Windows.Forms.Label label2;
        private DXStudio.Gadgets.ValueSpinnerControl vsScale;
        private System.Windows.Forms.Label lbCaldera;
        private System.Windows.Forms.PictureBox pbPreview;
        private System.Windows.Forms.ComboBox cbTerrainSize;
        public System.Windows.Forms.ComboBox cbModeSelect;
        private System.Windows.Forms.Label lbModeSelect;
        private System.Windows.Forms.GroupBox gbParticleDeposition;
        private System.Windows.Forms.GroupBox gbFaultFormation;
        private DXStudio.Gadgets.ValueSpinnerControl vsFilter;
        private DXStudio.Gadgets.ValueSpinnerControl vsIterPerFilter;
        private DXStudio.Gadgets.ValueSpinnerControl vsMinDelta;
        private System.Windows.Forms.Label lbFilter;
        private System.Windows.Forms.Label lbItePerFilter;
        private System.Windows.Forms.Label lbMinDelta;
        private System.Windows.Forms.Label lbMaxDelta;
        private DXStudio.Gadgets.ValueSpinnerControl vsMaxDelta;
        private System.Windows.Forms.Label lbIterarions;
        private DXStudio.Gadgets.ValueSpinnerControl vsIterations;
        private System.Windows.Forms.GroupBox gbRough;
        private System.Windows.Forms.Label lbRough;
        private DXStudio.Gadgets.ValueSpinnerControl vsRough;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private ResourcePickerControl rpControl3;
        private ResourcePickerControl rpControl2;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.AdvTree.AdvTree advFeatureList;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private System.Windows.Forms.GroupBox gbFeatureMap;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btFeatureRemove;
        private System.Windows.Forms.Button btAddFeature;
        private System.Windows.Forms.Label label11;
        private ResourcePickerControl rpMeshBrowser;
        private System.Windows.Forms.Button btGenerate;
        private DXStudio.Gadgets.ValueSpinnerControl vsMinTerrainSize;
        private System.Windows.Forms.Label lbMinTerrain;
        private DXStudio.Gadgets.ValueSpinnerControl vsMaxTerrainSize;
        private System.Windows.Forms.Label lbMaxTerrainSize;
        private DXStudio.Gadgets.ValueSliderControl vsLayer1End;
        private System.Windows.Forms.GroupBox gbTextureOffsets;
        private System.Windows.Forms.GroupBox gbLayer1;
        private System.Windows.Forms.Label lbLayer1;
        private System.Windows.Forms.GroupBox gbLayer2;
        private DXStudio.Gadgets.ValueSliderControl vsLayer2End;
        private System.Windows.Forms.Label lbLayer2End;
        private DXStudio.Gadgets.ValueSliderControl vsLayer2Start;
        private System.Windows.Forms.Label lbLayer2Start;
        private System.Windows.Forms.GroupBox gbLayer3;
        private DXStudio.Gadgets.ValueSliderControl vsLayer3Start;
        private System.Windows.Forms.Label lbLayer3Start;
        private System.Windows.Forms.GroupBox groupBox2;
        private DXStudio.Gadgets.ValueSpinnerControl vsTilingLayer3;
        private System.Windows.Forms.Label label14;
        private DXStudio.Gadgets.ValueSpinnerControl vsTilingLayer2;
        private System.Windows.Forms.Label label13;
        private DXStudio.Gadgets.ValueSpinnerControl vsTilingLayer1;
        private System.Windows.Forms.Label label12;
    }
}

/*
 * A modal dialog for editing a water effect's settings, which are held as an XML fragment string.
 * The constructor parses that string into confignode. On Load, the material entry and both pickers
 * are linked to the world, and RefreshConfig copies each setting from the node into the controls.
 * OK and ResourceAdd call CommitConfig, which writes the controls back into the node and stores
 * its OuterXml in config. UpdateMenus keeps each control's enabled state in step with the
 * generator choice and the two checkboxes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

namespace DXStudio
{
	public class EffectConfigWaterForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.ButtonX buttonCancel;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.Label labelTriggerFrequency;
		private System.Windows.Forms.ComboBox comboBoxGenerator;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerTriggerFrequency;
		private System.Windows.Forms.CheckBox checkBoxAutoTrigger;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label labelWaveResource;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TabPage tabPageGenerator;
		private System.Windows.Forms.TabPage tabPageAppearance;
		private DXStudio.Gadgets.MaterialEntryControl materialEntryWave;
		private DXStudio.Instruments.ResourcePickerControl resourcePickerShape;
		private DXStudio.Instruments.ResourcePickerControl resourcePickerTrigger;
		private System.Windows.Forms.CheckBox checkBoxDefineShape;
		private System.Windows.Forms.Label labelShapeInfo;
		private System.Windows.Forms.Label labelShape;
		private DXStudio.Gadgets.GroupPanel groupBox1;
		private DevComponents.DotNetBar.ButtonX buttonPresetLightWater;
		private DevComponents.DotNetBar.ButtonX buttonPresetMurkyWater;
		private DevComponents.DotNetBar.PanelEx panelEx1;

		/// <summary>
		/// Starts as the caller's XML string and is replaced by the edited node's OuterXml each
		/// time CommitConfig runs, so it is the form's result.
		/// </summary>
		public string config = string.Empty;
		private WorldBase w;
		/// <summary>
		/// The first child of the parsed config, or null when parsing fails; CommitConfig creates a
		/// fresh element in that case.
		/// </summary>
		private XmlNode confignode;
		public EffectConfigWaterForm(WorldBase w, string thisconfig)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.w = w;
			config = thisconfig;
			XmlDocument xmldoc = new XmlDocument();
			// Parse errors are swallowed, so a blank or malformed config still opens the dialog,
			// with confignode left null.
			try
			{
				xmldoc.LoadXml(thisconfig);
				confignode = xmldoc.FirstChild;
			}
			catch {}
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			CommitConfig();
		}

		private void EffectConfig_Load(object sender, System.EventArgs e)
		{
			// Linking comes before RefreshConfig, so the controls are bound to world w by the time
			// their values are assigned.
			materialEntryWave.Link(w);
			resourcePickerShape.Link(w);
			resourcePickerTrigger.Link(w);
			RefreshConfig();
		}

		private void RefreshConfig()
		{
			// Each local is seeded with a default before its XmlRW read, and that default is what
			// reaches the control unless the read replaces it.
			string shape = string.Empty;
			string trig = string.Empty;
			XmlRW.GetStringSrcProperty(confignode, "shape", ref shape);
			XmlRW.GetStringSrcProperty(confignode, "trigger", ref trig);

			resourcePickerTrigger.Resource = trig;

			// An empty shape means no custom shape: the checkbox is cleared and the shape picker
			// keeps its current value.
			if (shape.Length > 0)
			{
				
				resourcePickerShape.Resource = shape;
				checkBoxDefineShape.Checked = true;
			}
			else
			{
				checkBoxDefineShape.Checked = false;
			}

			DXMaterial mat = new DXMaterial();

			// Same values as the Light Water preset: ambient alpha 40 of 255, a pale blue-white,
			// with environment opacity 40.
			mat.mat.Ambient = Color.FromArgb(40, 200, 200, 230);
			mat.mat.Diffuse = mat.mat.Ambient;
			mat.mat.Specular = Color.Black;
			mat.mat.Emissive = Color.Black;
			mat.mat.SpecularSharpness = 16.0F;
			mat.environmentopacity = 40.0F;
			mat.environmentgradient = 0.0F;		
			XmlRW.GetMaterialProperty(confignode, "wavematerial", ref mat);
			materialEntryWave.Material = mat;

			string g = string.Empty;
			XmlRW.GetStringProperty(confignode, "generator", ref g);
			// The comparison ignores case, so "Bitmap" selects index 1 (From Bitmap); any other
			// value, or an empty one, selects 0 (Random Drop).
			if (g.ToLower() == "bitmap")
			{
				comboBoxGenerator.SelectedIndex = 1;
			}
			else
			{
				comboBoxGenerator.SelectedIndex = 0;
			}

			bool autotrigger = true;
			XmlRW.GetBooleanProperty(confignode, "autotrigger", ref autotrigger);
			checkBoxAutoTrigger.Checked = autotrigger;

			float autotriggerfreq = 1.0F;
			XmlRW.GetFloatProperty(confignode, "autotriggerfrequency", ref autotriggerfreq);
			valueSpinnerTriggerFrequency.Value = autotriggerfreq;
			
			// Called directly because assigning an unchanged SelectedIndex or Checked value raises
			// no change event, so the enabled states could otherwise be left stale.
			UpdateMenus();
		}

		private void CommitConfig()
		{
			if (confignode == null)
			{
				// The element is created from the package root's document but never appended to
				// it; only its OuterXml is used.
				confignode = w.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Element, "settings", "");
			}
			
			string shape = string.Empty;
			string trig = string.Empty;
			
			// The trigger is saved even when Random Drop is selected and its picker is disabled.
			trig = resourcePickerTrigger.Resource;

			// When the checkbox is unchecked, shape stays empty, and RefreshConfig reads an empty
			// shape back as unchecked.
			if (checkBoxDefineShape.Checked)
			{
				shape = resourcePickerShape.Resource;
			}
			
			XmlRW.SetMaterialProperty(confignode, "wavematerial", materialEntryWave.Material);
			XmlRW.SetStringSrcProperty(confignode, "shape", shape);

			XmlRW.SetStringSrcProperty(confignode, "trigger", trig);
			
			// Index 0 is written as "random" and any other index as "bitmap", which RefreshConfig
			// maps back to 0 and 1.
			if (comboBoxGenerator.SelectedIndex == 0)
			{
				XmlRW.SetStringProperty(confignode, "generator", "random");
			}
			else
			{
				XmlRW.SetStringProperty(confignode, "generator", "bitmap");
			}

			XmlRW.SetBooleanProperty(confignode, "autotrigger", checkBoxAutoTrigger.Checked);
			XmlRW.SetFloatProperty(confignode, "autotriggerfrequency", valueSpinnerTriggerFrequency.Value);

			config = confignode.OuterXml;
		}


		private void buttonResourceAdd_Click(object sender, System.EventArgs e)
		{
			ResourceAdd();

		}

		private void buttonWaveResourceAdd_Click(object sender, System.EventArgs e)
		{
			ResourceAdd();
		}

		/// <summary>
		/// Commits before adding a resource because RefreshConfig rebuilds every control from
		/// confignode, so uncommitted edits would be lost; this also updates config even if the
		/// dialog is later cancelled.
		/// </summary>
		private void ResourceAdd()
		{
			CommitConfig();
			DXStudioRootForm.Instance.DoAddResource(w.pck, false);
			RefreshConfig();
		}
		
		
		private void comboBoxGenerator_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();
		}

		private void UpdateMenus()
		{
			// The trigger bitmap applies only to the From Bitmap generator, so it and its label
			// are disabled for Random Drop.
			if (comboBoxGenerator.SelectedIndex == 0)
			{
				resourcePickerTrigger.Enabled = false;
				labelWaveResource.Enabled = false;
			}
			else
			{
				resourcePickerTrigger.Enabled = true;
				labelWaveResource.Enabled = true;
			}

			if (checkBoxAutoTrigger.Checked)
			{
				labelTriggerFrequency.Enabled = true;
				valueSpinnerTriggerFrequency.Enabled = true;
			}
			else
			{

				labelTriggerFrequency.Enabled = false;
				valueSpinnerTriggerFrequency.Enabled = false;
			}
			
			if (checkBoxDefineShape.Checked)
			{
				labelShape.Enabled = true;
				labelShapeInfo.Enabled = true;
				resourcePickerShape.Enabled = true;
			}
			else
			{

				labelShape.Enabled = false;
				labelShapeInfo.Enabled = false;
				resourcePickerShape.Enabled = false;
			}

		}

		private void checkBoxAutoTrigger_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();
		}

		/// <summary>
		/// Reloads both pickers' resource lists after any control reports a scene change, so a
		/// resource added through one picker appears in the other.
		/// </summary>
		private void RefreshPickers()
		{
			
			resourcePickerTrigger.RefreshResources();
			resourcePickerShape.RefreshResources();
		}

		private void resourcePickerShape_SceneModified(object sender, System.EventArgs e)
		{
			RefreshPickers();
		}

		private void resourcePickerTrigger_SceneModified(object sender, System.EventArgs e)
		{
			RefreshPickers();
		}

		private void materialEntryWave_SceneModified(object sender, System.EventArgs e)
		{
			RefreshPickers();
		}

		private void materialEntryBottom_SceneModified(object sender, System.EventArgs e)
		{
			RefreshPickers();
		}

		private void checkBoxDefineShape_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();
		}

		private string GetDefaultEnvironmentId()
		{
			
			// Returns the id attribute of the first environment child of the package root; if no
			// environment exists, it shows a notice and returns an empty string.
			XPathNavigator nModel = w.pck.Root.CreateNavigator();
			XPathNodeIterator iterator;
			iterator = nModel.Select("child::environment");
			if (iterator.MoveNext()) // gimme the first one ...
			{
				string envid = iterator.Current.GetAttribute("id", "");
			
				return envid;
			}
			
			Utils.ShowMessageBox("For best results, add an environment before setting up this material as environments are used for reflection.", 
														"No Environments Defined", 
														MessageBoxButtons.OK, 
														MessageBoxIcon.Asterisk);

			
			
			return "";


		}

		private void buttonPresetLightWater_Click(object sender, System.EventArgs e)
		{

			// A preset builds a new DXMaterial and replaces the whole material in the entry
			// control, so any textures set earlier are dropped.
			DXMaterial mat = new DXMaterial();
			mat.mat.Ambient = Color.FromArgb(40, 200, 200, 230);
			mat.mat.Diffuse = mat.mat.Ambient;
			mat.mat.Specular = Color.Black;
			mat.mat.Emissive = Color.Black;
			mat.mat.SpecularSharpness = 16.0F;
			mat.environmentopacity = 40.0F;
			mat.environmentgradient = 0.0F;	
			materialEntryWave.Material = mat;

			
		}

		private void buttonPresetMurkyWater_Click(object sender, System.EventArgs e)
		{
			DXMaterial mat = new DXMaterial();
			// Murky Water is opaque (alpha 255) dark green with environment opacity 20, against 40
			// for Light Water.
			mat.mat.Ambient = Color.FromArgb(255, 0, 64, 0);
			mat.mat.Diffuse = mat.mat.Ambient;
			mat.mat.Specular = Color.Black;
			mat.mat.Emissive = Color.Black;
			mat.mat.SpecularSharpness = 16.0F;
			mat.environmentopacity = 20.0F;
			mat.environmentgradient = 0.0F;	
			materialEntryWave.Material = mat;
		}

		private void EffectConfigWater_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer's component container only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            DXStudio.DXMaterial dxMaterial1 = new DXStudio.DXMaterial();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.label5 = new System.Windows.Forms.Label();
            this.labelTriggerFrequency = new System.Windows.Forms.Label();
            this.comboBoxGenerator = new System.Windows.Forms.ComboBox();
            this.valueSpinnerTriggerFrequency = new DXStudio.Gadgets.ValueSpinnerControl();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageAppearance = new System.Windows.Forms.TabPage();
            this.groupBox1 = new DXStudio.Gadgets.GroupPanel();
            this.buttonPresetLightWater = new DevComponents.DotNetBar.ButtonX();
            this.buttonPresetMurkyWater = new DevComponents.DotNetBar.ButtonX();
            this.checkBoxDefineShape = new System.Windows.Forms.CheckBox();
            this.labelShapeInfo = new System.Windows.Forms.Label();
            this.resourcePickerShape = new DXStudio.Instruments.ResourcePickerControl();
            this.labelShape = new System.Windows.Forms.Label();
            this.materialEntryWave = new DXStudio.Gadgets.MaterialEntryControl();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPageGenerator = new System.Windows.Forms.TabPage();
            this.resourcePickerTrigger = new DXStudio.Instruments.ResourcePickerControl();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBoxAutoTrigger = new System.Windows.Forms.CheckBox();
            this.labelWaveResource = new System.Windows.Forms.Label();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.tabControl1.SuspendLayout();
            this.tabPageAppearance.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageGenerator.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(318, 320);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(238, 320);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Generator Type:";
            // 
            // labelTriggerFrequency
            // 
            this.labelTriggerFrequency.AutoSize = true;
            this.labelTriggerFrequency.Location = new System.Drawing.Point(101, 176);
            this.labelTriggerFrequency.Name = "labelTriggerFrequency";
            this.labelTriggerFrequency.Size = new System.Drawing.Size(74, 13);
            this.labelTriggerFrequency.TabIndex = 5;
            this.labelTriggerFrequency.Text = "Frequency (s):";
            // 
            // comboBoxGenerator
            // 
            this.comboBoxGenerator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGenerator.Items.AddRange(new object[] {
            "Random Drop",
            "From Bitmap"});
            this.comboBoxGenerator.Location = new System.Drawing.Point(16, 32);
            this.comboBoxGenerator.Name = "comboBoxGenerator";
            this.comboBoxGenerator.Size = new System.Drawing.Size(152, 21);
            this.comboBoxGenerator.TabIndex = 1;
            this.comboBoxGenerator.SelectedIndexChanged += new System.EventHandler(this.comboBoxGenerator_SelectedIndexChanged);
            // 
            // valueSpinnerTriggerFrequency
            // 
            this.valueSpinnerTriggerFrequency.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerTriggerFrequency.DecimalPlaces = 0;
            this.valueSpinnerTriggerFrequency.IgnoreDecimalPlaces = 0;
            this.valueSpinnerTriggerFrequency.Location = new System.Drawing.Point(104, 192);
            this.valueSpinnerTriggerFrequency.Max = 100F;
            this.valueSpinnerTriggerFrequency.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerTriggerFrequency.Min = 0F;
            this.valueSpinnerTriggerFrequency.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerTriggerFrequency.Name = "valueSpinnerTriggerFrequency";
            this.valueSpinnerTriggerFrequency.Size = new System.Drawing.Size(72, 20);
            this.valueSpinnerTriggerFrequency.TabIndex = 6;
            this.valueSpinnerTriggerFrequency.UseChanging = false;
            this.valueSpinnerTriggerFrequency.Value = 0F;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageAppearance);
            this.tabControl1.Controls.Add(this.tabPageGenerator);
            this.tabControl1.Location = new System.Drawing.Point(16, 16);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(368, 298);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageAppearance
            // 
            this.tabPageAppearance.Controls.Add(this.groupBox1);
            this.tabPageAppearance.Controls.Add(this.checkBoxDefineShape);
            this.tabPageAppearance.Controls.Add(this.labelShapeInfo);
            this.tabPageAppearance.Controls.Add(this.resourcePickerShape);
            this.tabPageAppearance.Controls.Add(this.labelShape);
            this.tabPageAppearance.Controls.Add(this.materialEntryWave);
            this.tabPageAppearance.Controls.Add(this.label1);
            this.tabPageAppearance.Location = new System.Drawing.Point(4, 22);
            this.tabPageAppearance.Name = "tabPageAppearance";
            this.tabPageAppearance.Size = new System.Drawing.Size(360, 272);
            this.tabPageAppearance.TabIndex = 0;
            this.tabPageAppearance.Text = "Appearance";
            // 
            // groupBox1
            //
            this.groupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupBox1.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.groupBox1.Controls.Add(this.buttonPresetLightWater);
            this.groupBox1.Controls.Add(this.buttonPresetMurkyWater);
            this.groupBox1.Location = new System.Drawing.Point(144, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(192, 80);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Basic Material Presets";
            // 
            // buttonPresetLightWater
            // 
            this.buttonPresetLightWater.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonPresetLightWater.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.buttonPresetLightWater.Location = new System.Drawing.Point(24, 24);
            this.buttonPresetLightWater.Name = "buttonPresetLightWater";
            this.buttonPresetLightWater.Size = new System.Drawing.Size(144, 23);
            this.buttonPresetLightWater.TabIndex = 0;
            this.buttonPresetLightWater.Text = "Light Water";
            this.buttonPresetLightWater.Click += new System.EventHandler(this.buttonPresetLightWater_Click);
            // 
            // buttonPresetMurkyWater
            // 
            this.buttonPresetMurkyWater.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonPresetMurkyWater.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.buttonPresetMurkyWater.Location = new System.Drawing.Point(24, 48);
            this.buttonPresetMurkyWater.Name = "buttonPresetMurkyWater";
            this.buttonPresetMurkyWater.Size = new System.Drawing.Size(144, 23);
            this.buttonPresetMurkyWater.TabIndex = 1;
            this.buttonPresetMurkyWater.Text = "Murky Water";
            this.buttonPresetMurkyWater.Click += new System.EventHandler(this.buttonPresetMurkyWater_Click);
            // 
            // checkBoxDefineShape
            // 
            this.checkBoxDefineShape.AutoSize = true;
            this.checkBoxDefineShape.Location = new System.Drawing.Point(16, 100);
            this.checkBoxDefineShape.Name = "checkBoxDefineShape";
            this.checkBoxDefineShape.Size = new System.Drawing.Size(151, 17);
            this.checkBoxDefineShape.TabIndex = 3;
            this.checkBoxDefineShape.Text = "Define shape (non-square)";
            this.checkBoxDefineShape.CheckedChanged += new System.EventHandler(this.checkBoxDefineShape_CheckedChanged);
            // 
            // labelShapeInfo
            // 
            this.labelShapeInfo.Location = new System.Drawing.Point(16, 234);
            this.labelShapeInfo.Name = "labelShapeInfo";
            this.labelShapeInfo.Size = new System.Drawing.Size(336, 32);
            this.labelShapeInfo.TabIndex = 6;
            this.labelShapeInfo.Text = "The bitmap that you pick to define the shape will determine the resolution of the" +
                " wave sample grid.";
            // 
            // resourcePickerShape
            // 
            this.resourcePickerShape.AllowNone = false;
            this.resourcePickerShape.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.resourcePickerShape.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.Images;
            this.resourcePickerShape.Location = new System.Drawing.Point(16, 136);
            this.resourcePickerShape.Name = "resourcePickerShape";
            this.resourcePickerShape.Resource = "";
            this.resourcePickerShape.Size = new System.Drawing.Size(328, 90);
            this.resourcePickerShape.TabIndex = 5;
            this.resourcePickerShape.SceneModified += new System.EventHandler(this.resourcePickerShape_SceneModified);
            // 
            // labelShape
            // 
            this.labelShape.AutoSize = true;
            this.labelShape.Location = new System.Drawing.Point(13, 120);
            this.labelShape.Name = "labelShape";
            this.labelShape.Size = new System.Drawing.Size(292, 13);
            this.labelShape.TabIndex = 4;
            this.labelShape.Text = "Shape Defining Bitmap (64x64, Black=hidden, White=show):";
            // 
            // materialEntryWave
            // 
            this.materialEntryWave.Location = new System.Drawing.Point(16, 32);
            dxMaterial1.AmbientColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dxMaterial1.BumpSrc = "";
            dxMaterial1.BumpTextureIsNormalMap = false;
            dxMaterial1.DiffuseColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dxMaterial1.DiffuseSrc = "";
            dxMaterial1.EmissiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dxMaterial1.EmissiveSrc = "";
            dxMaterial1.EnvironmentGradient = 0F;
            dxMaterial1.EnvironmentOpacity = 0F;
            dxMaterial1.FxFile = "";
            dxMaterial1.Id = new System.Guid("064b9122-f53e-4e01-a2d1-26ede6893813");
            dxMaterial1.MultiTextures = null;
            dxMaterial1.Name = "mat_0";
            dxMaterial1.Opacity = 100F;
            dxMaterial1.OpacitySrc = "";
            dxMaterial1.SpecularColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dxMaterial1.SpecularSharpness = 16F;
            dxMaterial1.SpecularSrc = "";
            this.materialEntryWave.Material = dxMaterial1;
            this.materialEntryWave.Name = "materialEntryWave";
            this.materialEntryWave.Size = new System.Drawing.Size(88, 64);
            this.materialEntryWave.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Wave Material:";
            // 
            // tabPageGenerator
            // 
            this.tabPageGenerator.Controls.Add(this.resourcePickerTrigger);
            this.tabPageGenerator.Controls.Add(this.label8);
            this.tabPageGenerator.Controls.Add(this.valueSpinnerTriggerFrequency);
            this.tabPageGenerator.Controls.Add(this.checkBoxAutoTrigger);
            this.tabPageGenerator.Controls.Add(this.labelWaveResource);
            this.tabPageGenerator.Controls.Add(this.comboBoxGenerator);
            this.tabPageGenerator.Controls.Add(this.label5);
            this.tabPageGenerator.Controls.Add(this.labelTriggerFrequency);
            this.tabPageGenerator.Location = new System.Drawing.Point(4, 22);
            this.tabPageGenerator.Name = "tabPageGenerator";
            this.tabPageGenerator.Size = new System.Drawing.Size(360, 272);
            this.tabPageGenerator.TabIndex = 2;
            this.tabPageGenerator.Text = "Generator";
            // 
            // resourcePickerTrigger
            // 
            this.resourcePickerTrigger.AllowNone = false;
            this.resourcePickerTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.resourcePickerTrigger.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.Images;
            this.resourcePickerTrigger.Location = new System.Drawing.Point(16, 80);
            this.resourcePickerTrigger.Name = "resourcePickerTrigger";
            this.resourcePickerTrigger.Resource = "";
            this.resourcePickerTrigger.Size = new System.Drawing.Size(328, 90);
            this.resourcePickerTrigger.TabIndex = 3;
            this.resourcePickerTrigger.SceneModified += new System.EventHandler(this.resourcePickerTrigger_SceneModified);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 224);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(336, 32);
            this.label8.TabIndex = 7;
            this.label8.Text = "To manually trigger use script, e.g. objects.effectplane_1.effects.water.trigger(" +
                ");";
            // 
            // checkBoxAutoTrigger
            // 
            this.checkBoxAutoTrigger.AutoSize = true;
            this.checkBoxAutoTrigger.Location = new System.Drawing.Point(16, 176);
            this.checkBoxAutoTrigger.Name = "checkBoxAutoTrigger";
            this.checkBoxAutoTrigger.Size = new System.Drawing.Size(80, 17);
            this.checkBoxAutoTrigger.TabIndex = 4;
            this.checkBoxAutoTrigger.Text = "Auto trigger";
            this.checkBoxAutoTrigger.CheckedChanged += new System.EventHandler(this.checkBoxAutoTrigger_CheckedChanged);
            // 
            // labelWaveResource
            // 
            this.labelWaveResource.AutoSize = true;
            this.labelWaveResource.Location = new System.Drawing.Point(13, 64);
            this.labelWaveResource.Name = "labelWaveResource";
            this.labelWaveResource.Size = new System.Drawing.Size(290, 13);
            this.labelWaveResource.TabIndex = 2;
            this.labelWaveResource.Text = "Wave Trigger Bitmap (64x64, Black=no trigger, White=max):";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.tabControl1);
            this.panelEx1.Controls.Add(this.buttonCancel);
            this.panelEx1.Controls.Add(this.buttonOK);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(402, 354);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // EffectConfigWaterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 354);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EffectConfigWaterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Effect Config";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.EffectConfigWater_Closing);
            this.Load += new System.EventHandler(this.EffectConfig_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPageAppearance.ResumeLayout(false);
            this.tabPageAppearance.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tabPageGenerator.ResumeLayout(false);
            this.tabPageGenerator.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}

namespace DXStudio.Instruments
{
    partial class LightPropertiesControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LightPropertiesControl));
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelDrawCone = new DXStudio.Gadgets.DBPanel();
            this.panelColour = new System.Windows.Forms.Panel();
            this.valueSpinnerInnerCone = new DXStudio.Gadgets.ValueSpinnerControl();
            this.valueSpinnerOuterCone = new DXStudio.Gadgets.ValueSpinnerControl();
            this.panelDrawAttenuation = new DXStudio.Gadgets.DBPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.valueSpinnerAttenuation0 = new DXStudio.Gadgets.ValueSpinnerControl();
            this.valueSpinnerAttenuation1 = new DXStudio.Gadgets.ValueSpinnerControl();
            this.valueSpinnerAttenuation2 = new DXStudio.Gadgets.ValueSpinnerControl();
            this.checkBoxLightBasic = new System.Windows.Forms.CheckBox();
            this.checkBoxShadowsProjected = new System.Windows.Forms.CheckBox();
            this.panelColourB = new System.Windows.Forms.Panel();
            this.valueSpinnerBrightness = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label8 = new System.Windows.Forms.Label();
            this.xpPanel1 = new DXStudio.Gadgets.XPPanel();
            this.resourcePickerBillboard = new ResourcePickerControl();
            this.label9 = new System.Windows.Forms.Label();
            this.panelCone = new System.Windows.Forms.Panel();
            this.panelAttenuation = new System.Windows.Forms.Panel();
            this.valueSpinnerControlMaxRange = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label14 = new System.Windows.Forms.Label();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.comboBoxMapUpdate = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.comboItem8 = new DevComponents.Editors.ComboItem();
            this.label10 = new System.Windows.Forms.Label();
            this.valueSpinnerDirectionalRange = new DXStudio.Gadgets.ValueSpinnerControl();
            this.labelDirectionalRange = new System.Windows.Forms.Label();
            this.comboBoxMapResolution = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.comboItemRes4096 = new DevComponents.Editors.ComboItem();
            this.labelMapResolution = new System.Windows.Forms.Label();
            this.xpPanel1.SuspendLayout();
            this.panelCone.SuspendLayout();
            this.panelAttenuation.SuspendLayout();
            this.panelColourB.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(0, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Inner Cone:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Location = new System.Drawing.Point(0, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Outer Cone:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Cone:";
            this.label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Dock = System.Windows.Forms.DockStyle.Top;
            this.label15.Location = new System.Drawing.Point(0, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(60, 13);
            this.label15.TabIndex = 5;
            this.label15.Text = "Light Type:";
            // 
            // comboBoxType
            // 
            this.comboBoxType.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.Items.AddRange(new object[] {
            "none",
            "directional",
            "point",
            "spot"});
            this.comboBoxType.Location = new System.Drawing.Point(0, 13);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(216, 21);
            this.comboBoxType.TabIndex = 1;
            this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Dock = System.Windows.Forms.DockStyle.Top;
            this.label34.Location = new System.Drawing.Point(0, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(40, 13);
            this.label34.TabIndex = 10;
            this.label34.Text = "Colour:";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // panelDrawCone
            // 
            this.panelDrawCone.BackColor = System.Drawing.Color.White;
            this.panelDrawCone.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelDrawCone.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDrawCone.Location = new System.Drawing.Point(0, 13);
            this.panelDrawCone.Name = "panelDrawCone";
            this.panelDrawCone.Size = new System.Drawing.Size(216, 81);
            this.panelDrawCone.TabIndex = 0;
            this.panelDrawCone.Paint += new System.Windows.Forms.PaintEventHandler(this.panelDrawCone_Paint);
            // 
            // panelColour
            // 
            this.panelColour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelColour.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelColour.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelColour.Location = new System.Drawing.Point(0, 13);
            this.panelColour.Name = "panelColour";
            this.panelColour.Size = new System.Drawing.Size(216, 20);
            this.panelColour.TabIndex = 1;
            this.panelColour.TabStop = true;
            this.panelColour.Paint += new System.Windows.Forms.PaintEventHandler(this.panelColour_Paint);
            this.panelColour.Click += new System.EventHandler(this.panelColour_Click);
            // 
            // valueSpinnerInnerCone
            // 
            this.valueSpinnerInnerCone.AutoSize = true;
            this.valueSpinnerInnerCone.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerInnerCone.DecimalPlaces = 1;
            this.valueSpinnerInnerCone.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerInnerCone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerInnerCone.IgnoreDecimalPlaces = 0;
            this.valueSpinnerInnerCone.Location = new System.Drawing.Point(0, 107);
            this.valueSpinnerInnerCone.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerInnerCone.Max = 360F;
            this.valueSpinnerInnerCone.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerInnerCone.Min = 0F;
            this.valueSpinnerInnerCone.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerInnerCone.Name = "valueSpinnerInnerCone";
            this.valueSpinnerInnerCone.Size = new System.Drawing.Size(216, 20);
            this.superTooltip1.SetSuperTooltip(this.valueSpinnerInnerCone, new DevComponents.DotNetBar.SuperTooltipInfo("Inner Cone (degrees)", "", "The focused angle (umbra) covered by the beam of light.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.valueSpinnerInnerCone.TabIndex = 11;
            this.valueSpinnerInnerCone.UseChanging = true;
            this.valueSpinnerInnerCone.Value = 0F;
            this.valueSpinnerInnerCone.ValueChanged += new System.EventHandler(this.valueSpinnerInnerCone_ValueChanged);
            this.valueSpinnerInnerCone.ValueChanging += new System.EventHandler(this.valueSpinnerInnerCone_ValueChanging);
            // 
            // valueSpinnerOuterCone
            // 
            this.valueSpinnerOuterCone.AutoSize = true;
            this.valueSpinnerOuterCone.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerOuterCone.DecimalPlaces = 1;
            this.valueSpinnerOuterCone.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerOuterCone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerOuterCone.IgnoreDecimalPlaces = 0;
            this.valueSpinnerOuterCone.Location = new System.Drawing.Point(0, 140);
            this.valueSpinnerOuterCone.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerOuterCone.Max = 360F;
            this.valueSpinnerOuterCone.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerOuterCone.Min = 0F;
            this.valueSpinnerOuterCone.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerOuterCone.Name = "valueSpinnerOuterCone";
            this.valueSpinnerOuterCone.Size = new System.Drawing.Size(216, 20);
            this.superTooltip1.SetSuperTooltip(this.valueSpinnerOuterCone, new DevComponents.DotNetBar.SuperTooltipInfo("Outer Cone (degrees)", "", "The widest angle (penumbra) covered by the beam of light.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.valueSpinnerOuterCone.TabIndex = 12;
            this.valueSpinnerOuterCone.UseChanging = true;
            this.valueSpinnerOuterCone.Value = 0F;
            this.valueSpinnerOuterCone.ValueChanged += new System.EventHandler(this.valueSpinnerOuterCone_ValueChanged);
            this.valueSpinnerOuterCone.ValueChanging += new System.EventHandler(this.valueSpinnerOuterCone_ValueChanging);
            // 
            // panelDrawAttenuation
            // 
            this.panelDrawAttenuation.BackColor = System.Drawing.Color.White;
            this.panelDrawAttenuation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelDrawAttenuation.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDrawAttenuation.Location = new System.Drawing.Point(0, 46);
            this.panelDrawAttenuation.Name = "panelDrawAttenuation";
            this.panelDrawAttenuation.Size = new System.Drawing.Size(216, 121);
            this.panelDrawAttenuation.TabIndex = 7;
            this.panelDrawAttenuation.Paint += new System.Windows.Forms.PaintEventHandler(this.panelDrawAttenuation_Paint);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 167);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Constant:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(0, 233);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "Distance Squared:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 200);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "Distance:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Location = new System.Drawing.Point(0, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "Attenuation:";
            // 
            // valueSpinnerAttenuation0
            // 
            this.valueSpinnerAttenuation0.AutoSize = true;
            this.valueSpinnerAttenuation0.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerAttenuation0.DecimalPlaces = 3;
            this.valueSpinnerAttenuation0.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerAttenuation0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerAttenuation0.IgnoreDecimalPlaces = 0;
            this.valueSpinnerAttenuation0.Location = new System.Drawing.Point(0, 180);
            this.valueSpinnerAttenuation0.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerAttenuation0.Max = 100000F;
            this.valueSpinnerAttenuation0.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerAttenuation0.Min = 0F;
            this.valueSpinnerAttenuation0.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerAttenuation0.Name = "valueSpinnerAttenuation0";
            this.valueSpinnerAttenuation0.Size = new System.Drawing.Size(216, 20);
            this.superTooltip1.SetSuperTooltip(this.valueSpinnerAttenuation0, new DevComponents.DotNetBar.SuperTooltipInfo("Constant", "", "The lower the value the brighter the light.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.valueSpinnerAttenuation0.TabIndex = 8;
            this.valueSpinnerAttenuation0.UseChanging = true;
            this.valueSpinnerAttenuation0.Value = 0F;
            this.valueSpinnerAttenuation0.ValueChanged += new System.EventHandler(this.valueSpinnerAttenuation0_ValueChanged);
            this.valueSpinnerAttenuation0.ValueChanging += new System.EventHandler(this.valueSpinnerAttenuation0_ValueChanging);
            this.valueSpinnerAttenuation0.Load += new System.EventHandler(this.valueSpinnerAttenuation0_Load);
            // 
            // valueSpinnerAttenuation1
            // 
            this.valueSpinnerAttenuation1.AutoSize = true;
            this.valueSpinnerAttenuation1.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerAttenuation1.DecimalPlaces = 3;
            this.valueSpinnerAttenuation1.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerAttenuation1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerAttenuation1.IgnoreDecimalPlaces = 0;
            this.valueSpinnerAttenuation1.Location = new System.Drawing.Point(0, 213);
            this.valueSpinnerAttenuation1.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerAttenuation1.Max = 1F;
            this.valueSpinnerAttenuation1.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerAttenuation1.Min = 0F;
            this.valueSpinnerAttenuation1.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerAttenuation1.Name = "valueSpinnerAttenuation1";
            this.valueSpinnerAttenuation1.Size = new System.Drawing.Size(216, 20);
            this.superTooltip1.SetSuperTooltip(this.valueSpinnerAttenuation1, new DevComponents.DotNetBar.SuperTooltipInfo("Distance", "", "The higher the value the more the linear falloff.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.valueSpinnerAttenuation1.TabIndex = 9;
            this.valueSpinnerAttenuation1.UseChanging = true;
            this.valueSpinnerAttenuation1.Value = 0F;
            this.valueSpinnerAttenuation1.ValueChanged += new System.EventHandler(this.valueSpinnerAttenuation1_ValueChanged);
            this.valueSpinnerAttenuation1.ValueChanging += new System.EventHandler(this.valueSpinnerAttenuation1_ValueChanging);
            // 
            // valueSpinnerAttenuation2
            // 
            this.valueSpinnerAttenuation2.AutoSize = true;
            this.valueSpinnerAttenuation2.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerAttenuation2.DecimalPlaces = 3;
            this.valueSpinnerAttenuation2.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerAttenuation2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerAttenuation2.IgnoreDecimalPlaces = 0;
            this.valueSpinnerAttenuation2.Location = new System.Drawing.Point(0, 246);
            this.valueSpinnerAttenuation2.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerAttenuation2.Max = 1F;
            this.valueSpinnerAttenuation2.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerAttenuation2.Min = 0F;
            this.valueSpinnerAttenuation2.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerAttenuation2.Name = "valueSpinnerAttenuation2";
            this.valueSpinnerAttenuation2.Size = new System.Drawing.Size(216, 20);
            this.superTooltip1.SetSuperTooltip(this.valueSpinnerAttenuation2, new DevComponents.DotNetBar.SuperTooltipInfo("Distance Squared", "", "The higher the value the more the exponential falloff.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.valueSpinnerAttenuation2.TabIndex = 10;
            this.valueSpinnerAttenuation2.UseChanging = true;
            this.valueSpinnerAttenuation2.Value = 0F;
            this.valueSpinnerAttenuation2.ValueChanged += new System.EventHandler(this.valueSpinnerAttenuation2_ValueChanged);
            this.valueSpinnerAttenuation2.ValueChanging += new System.EventHandler(this.valueSpinnerAttenuation2_ValueChanging);
            // 
            // checkBoxLightBasic
            // 
            this.checkBoxLightBasic.AutoSize = true;
            this.checkBoxLightBasic.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxLightBasic.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxLightBasic.Location = new System.Drawing.Point(0, 104);
            this.checkBoxLightBasic.Name = "checkBoxLightBasic";
            this.checkBoxLightBasic.Size = new System.Drawing.Size(216, 17);
            this.checkBoxLightBasic.TabIndex = 2;
            this.checkBoxLightBasic.Text = "Basic lighting";
            this.checkBoxLightBasic.UseVisualStyleBackColor = false;
            this.checkBoxLightBasic.CheckedChanged += new System.EventHandler(this.checkBoxLightBasic_CheckedChanged);
            // 
            // checkBoxShadowsProjected
            // 
            this.checkBoxShadowsProjected.AutoSize = true;
            this.checkBoxShadowsProjected.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxShadowsProjected.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxShadowsProjected.Location = new System.Drawing.Point(0, 121);
            this.checkBoxShadowsProjected.Name = "checkBoxShadowsProjected";
            this.checkBoxShadowsProjected.Size = new System.Drawing.Size(216, 17);
            this.checkBoxShadowsProjected.TabIndex = 4;
            this.checkBoxShadowsProjected.Text = "Projected Shadows";
            this.checkBoxShadowsProjected.UseVisualStyleBackColor = false;
            this.checkBoxShadowsProjected.CheckedChanged += new System.EventHandler(this.checkBoxShadows_CheckedChanged_1);
            // 
            // panelColourB
            // 
            this.panelColourB.Controls.Add(this.valueSpinnerBrightness);
            this.panelColourB.Controls.Add(this.label8);
            this.panelColourB.Controls.Add(this.panelColour);
            this.panelColourB.Controls.Add(this.label34);
            this.panelColourB.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelColourB.Location = new System.Drawing.Point(0, 34);
            this.panelColourB.Name = "panelColourB";
            this.panelColourB.Size = new System.Drawing.Size(216, 70);
            this.panelColourB.TabIndex = 16;
            // 
            // valueSpinnerBrightness
            // 
            this.valueSpinnerBrightness.AutoSize = true;
            this.valueSpinnerBrightness.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerBrightness.DecimalPlaces = 1;
            this.valueSpinnerBrightness.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerBrightness.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerBrightness.IgnoreDecimalPlaces = 0;
            this.valueSpinnerBrightness.Location = new System.Drawing.Point(0, 46);
            this.valueSpinnerBrightness.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerBrightness.Max = 65535F;
            this.valueSpinnerBrightness.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerBrightness.Min = 0F;
            this.valueSpinnerBrightness.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerBrightness.Name = "valueSpinnerBrightness";
            this.valueSpinnerBrightness.Size = new System.Drawing.Size(216, 20);
            this.superTooltip1.SetSuperTooltip(this.valueSpinnerBrightness, new DevComponents.DotNetBar.SuperTooltipInfo("Max Range", "", "The maximum distance the light has any effect.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.valueSpinnerBrightness.TabIndex = 12;
            this.valueSpinnerBrightness.UseChanging = true;
            this.valueSpinnerBrightness.Value = 1F;
            this.valueSpinnerBrightness.ValueChanged += new System.EventHandler(this.valueSpinnerBrightness_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Location = new System.Drawing.Point(0, 33);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 13);
            this.label8.TabIndex = 11;
            this.label8.Text = "Brightness:";
            // 
            // xpPanel1
            // 
            this.xpPanel1.AutoSize = true;
            this.xpPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xpPanel1.Controls.Add(this.resourcePickerBillboard);
            this.xpPanel1.Controls.Add(this.label9);
            this.xpPanel1.Controls.Add(this.panelCone);
            this.xpPanel1.Controls.Add(this.panelAttenuation);
            this.xpPanel1.Controls.Add(this.comboBoxMapUpdate);
            this.xpPanel1.Controls.Add(this.label10);
            this.xpPanel1.Controls.Add(this.valueSpinnerDirectionalRange);
            this.xpPanel1.Controls.Add(this.labelDirectionalRange);
            this.xpPanel1.Controls.Add(this.comboBoxMapResolution);
            this.xpPanel1.Controls.Add(this.labelMapResolution);
            this.xpPanel1.Controls.Add(this.checkBoxShadowsProjected);
            this.xpPanel1.Controls.Add(this.checkBoxLightBasic);
            this.xpPanel1.Controls.Add(this.panelColourB);
            this.xpPanel1.Controls.Add(this.comboBoxType);
            this.xpPanel1.Controls.Add(this.label15);
            this.xpPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xpPanel1.Location = new System.Drawing.Point(0, 0);
            this.xpPanel1.Name = "xpPanel1";
            this.xpPanel1.Size = new System.Drawing.Size(216, 776);
            this.xpPanel1.TabIndex = 18;
            // 
            // resourcePickerBillboard
            // 
            this.resourcePickerBillboard.AllowNone = true;
            this.resourcePickerBillboard.AutoSize = true;
            this.resourcePickerBillboard.Dock = System.Windows.Forms.DockStyle.Top;
            this.resourcePickerBillboard.Filter = ResourcePickerControl.ResourceFilter.Images;
            this.resourcePickerBillboard.Location = new System.Drawing.Point(0, 686);
            this.resourcePickerBillboard.MinimumSize = new System.Drawing.Size(86, 86);
            this.resourcePickerBillboard.Name = "resourcePickerBillboard";
            this.resourcePickerBillboard.Resource = "";
            this.resourcePickerBillboard.Size = new System.Drawing.Size(216, 86);
            this.resourcePickerBillboard.TabIndex = 32;
            this.resourcePickerBillboard.ResourceChanged += new System.EventHandler(this.resourcePickerBillboard_ResourceChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Top;
            this.label9.Location = new System.Drawing.Point(0, 673);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 13);
            this.label9.TabIndex = 31;
            this.label9.Text = "Billboard";
            // 
            // panelCone
            // 
            this.panelCone.Controls.Add(this.valueSpinnerOuterCone);
            this.panelCone.Controls.Add(this.label5);
            this.panelCone.Controls.Add(this.valueSpinnerInnerCone);
            this.panelCone.Controls.Add(this.label4);
            this.panelCone.Controls.Add(this.panelDrawCone);
            this.panelCone.Controls.Add(this.label7);
            this.panelCone.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCone.Location = new System.Drawing.Point(0, 509);
            this.panelCone.Name = "panelCone";
            this.panelCone.Size = new System.Drawing.Size(216, 164);
            this.panelCone.TabIndex = 27;
            // 
            // panelAttenuation
            // 
            this.panelAttenuation.Controls.Add(this.valueSpinnerAttenuation2);
            this.panelAttenuation.Controls.Add(this.label3);
            this.panelAttenuation.Controls.Add(this.valueSpinnerAttenuation1);
            this.panelAttenuation.Controls.Add(this.label2);
            this.panelAttenuation.Controls.Add(this.valueSpinnerAttenuation0);
            this.panelAttenuation.Controls.Add(this.label1);
            this.panelAttenuation.Controls.Add(this.panelDrawAttenuation);
            this.panelAttenuation.Controls.Add(this.label6);
            this.panelAttenuation.Controls.Add(this.valueSpinnerControlMaxRange);
            this.panelAttenuation.Controls.Add(this.label14);
            this.panelAttenuation.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAttenuation.Location = new System.Drawing.Point(0, 237);
            this.panelAttenuation.Name = "panelAttenuation";
            this.panelAttenuation.Size = new System.Drawing.Size(216, 272);
            this.panelAttenuation.TabIndex = 26;
            // 
            // valueSpinnerControlMaxRange
            // 
            this.valueSpinnerControlMaxRange.AutoSize = true;
            this.valueSpinnerControlMaxRange.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerControlMaxRange.DecimalPlaces = 1;
            this.valueSpinnerControlMaxRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlMaxRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerControlMaxRange.IgnoreDecimalPlaces = 0;
            this.valueSpinnerControlMaxRange.Location = new System.Drawing.Point(0, 13);
            this.valueSpinnerControlMaxRange.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlMaxRange.Max = 65535F;
            this.valueSpinnerControlMaxRange.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlMaxRange.Min = 0F;
            this.valueSpinnerControlMaxRange.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlMaxRange.Name = "valueSpinnerControlMaxRange";
            this.valueSpinnerControlMaxRange.Size = new System.Drawing.Size(216, 20);
            this.superTooltip1.SetSuperTooltip(this.valueSpinnerControlMaxRange, new DevComponents.DotNetBar.SuperTooltipInfo("Max Range", "", "The maximum distance the light has any effect.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.valueSpinnerControlMaxRange.TabIndex = 5;
            this.valueSpinnerControlMaxRange.UseChanging = true;
            this.valueSpinnerControlMaxRange.Value = 1F;
            this.valueSpinnerControlMaxRange.ValueChanged += new System.EventHandler(this.valueSpinnerControlMaxRange_ValueChanged);
            this.valueSpinnerControlMaxRange.ValueChanging += new System.EventHandler(this.valueSpinnerControlMaxRange_ValueChanging);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Dock = System.Windows.Forms.DockStyle.Top;
            this.label14.Location = new System.Drawing.Point(0, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 13);
            this.label14.TabIndex = 8;
            this.label14.Text = "Max Range:";
            // 
            // comboBoxMapUpdate
            // 
            this.comboBoxMapUpdate.DisplayMember = "Text";
            this.comboBoxMapUpdate.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxMapUpdate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxMapUpdate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMapUpdate.FormattingEnabled = true;
            this.comboBoxMapUpdate.ItemHeight = 14;
            this.comboBoxMapUpdate.Items.AddRange(new object[] {
            this.comboItem7,
            this.comboItem8});
            this.comboBoxMapUpdate.Location = new System.Drawing.Point(0, 217);
            this.comboBoxMapUpdate.Name = "comboBoxMapUpdate";
            this.comboBoxMapUpdate.Size = new System.Drawing.Size(216, 20);
            this.comboBoxMapUpdate.TabIndex = 33;
            this.comboBoxMapUpdate.SelectedIndexChanged += new System.EventHandler(this.comboBoxMapUpdate_SelectedIndexChanged);
            // 
            // comboItem7
            // 
            this.comboItem7.Text = "Light Moved";
            // 
            // comboItem8
            // 
            this.comboItem8.Text = "Continuous";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Dock = System.Windows.Forms.DockStyle.Top;
            this.label10.Location = new System.Drawing.Point(0, 204);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(69, 13);
            this.label10.TabIndex = 34;
            this.label10.Text = "Map Update:";
            // 
            // valueSpinnerDirectionalRange
            // 
            this.valueSpinnerDirectionalRange.AutoSize = true;
            this.valueSpinnerDirectionalRange.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerDirectionalRange.DecimalPlaces = 1;
            this.valueSpinnerDirectionalRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerDirectionalRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerDirectionalRange.IgnoreDecimalPlaces = 1;
            this.valueSpinnerDirectionalRange.Location = new System.Drawing.Point(0, 184);
            this.valueSpinnerDirectionalRange.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerDirectionalRange.Max = 100000F;
            this.valueSpinnerDirectionalRange.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerDirectionalRange.Min = 1F;
            this.valueSpinnerDirectionalRange.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerDirectionalRange.Name = "valueSpinnerDirectionalRange";
            this.valueSpinnerDirectionalRange.Size = new System.Drawing.Size(216, 20);
            this.superTooltip1.SetSuperTooltip(this.valueSpinnerDirectionalRange, new DevComponents.DotNetBar.SuperTooltipInfo("Max Range", "", "The maximum distance the light has any effect.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.valueSpinnerDirectionalRange.TabIndex = 37;
            this.valueSpinnerDirectionalRange.UseChanging = true;
            this.valueSpinnerDirectionalRange.Value = 64F;
            this.valueSpinnerDirectionalRange.ValueChanged += new System.EventHandler(this.valueSpinnerDirectionalRange_ValueChanged);
            // 
            // labelDirectionalRange
            // 
            this.labelDirectionalRange.AutoSize = true;
            this.labelDirectionalRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelDirectionalRange.Location = new System.Drawing.Point(0, 171);
            this.labelDirectionalRange.Name = "labelDirectionalRange";
            this.labelDirectionalRange.Size = new System.Drawing.Size(126, 13);
            this.labelDirectionalRange.TabIndex = 36;
            this.labelDirectionalRange.Text = "Directional Range (units):";
            // 
            // comboBoxMapResolution
            // 
            this.comboBoxMapResolution.DisplayMember = "Text";
            this.comboBoxMapResolution.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxMapResolution.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxMapResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMapResolution.FormattingEnabled = true;
            this.comboBoxMapResolution.ItemHeight = 14;
            this.comboBoxMapResolution.Items.AddRange(new object[] {
            this.comboItem5,
            this.comboItem1,
            this.comboItem2,
            this.comboItem3,
            this.comboItem4,
            this.comboItem6,
            this.comboItemRes4096});
            this.comboBoxMapResolution.Location = new System.Drawing.Point(0, 151);
            this.comboBoxMapResolution.Name = "comboBoxMapResolution";
            this.comboBoxMapResolution.Size = new System.Drawing.Size(216, 20);
            this.comboBoxMapResolution.TabIndex = 29;
            this.comboBoxMapResolution.SelectedIndexChanged += new System.EventHandler(this.comboBoxMapResolution_SelectedIndexChanged);
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "0 [projected only]";
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "128";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "256";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "512";
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "1024";
            // 
            // comboItem6
            // 
            this.comboItem6.Text = "2048";
            // 
            // comboItemRes4096
            // 
            this.comboItemRes4096.Text = "4096 [high spec required]";
            // 
            // labelMapResolution
            // 
            this.labelMapResolution.AutoSize = true;
            this.labelMapResolution.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelMapResolution.Location = new System.Drawing.Point(0, 138);
            this.labelMapResolution.Name = "labelMapResolution";
            this.labelMapResolution.Size = new System.Drawing.Size(84, 13);
            this.labelMapResolution.TabIndex = 30;
            this.labelMapResolution.Text = "Map Resolution:";
            // 
            // LightPropertiesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.xpPanel1);
            this.Name = "LightPropertiesControl";
            this.Size = new System.Drawing.Size(216, 776);
            this.Load += new System.EventHandler(this.LightProperties_Load);
            this.xpPanel1.ResumeLayout(false);
            this.xpPanel1.PerformLayout();
            this.panelCone.ResumeLayout(false);
            this.panelCone.PerformLayout();
            this.panelAttenuation.ResumeLayout(false);
            this.panelAttenuation.PerformLayout();
            this.panelColourB.ResumeLayout(false);
            this.panelColourB.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.Label label34;
        private DXStudio.Gadgets.DBPanel panelDrawCone;
        private System.Windows.Forms.Panel panelColour;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerInnerCone;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerOuterCone;
        private DXStudio.Gadgets.DBPanel panelDrawAttenuation;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerAttenuation0;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerAttenuation1;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerAttenuation2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.CheckBox checkBoxLightBasic;
        private System.Windows.Forms.CheckBox checkBoxShadowsProjected;
        private System.Windows.Forms.Panel panelColourB;
        private DXStudio.Gadgets.XPPanel xpPanel1;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlMaxRange;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panelAttenuation;
        private System.Windows.Forms.Panel panelCone;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerBrightness;
        private System.Windows.Forms.Label label8;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxMapResolution;
        private System.Windows.Forms.Label labelMapResolution;
        private ResourcePickerControl resourcePickerBillboard;
        private System.Windows.Forms.Label label9;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxMapUpdate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labelDirectionalRange;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerDirectionalRange;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.Editors.ComboItem comboItem8;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.Editors.ComboItem comboItemRes4096;
    }
}

namespace DXStudio.Instruments.ObjectProperties3D
{
    partial class CameraControl
    {
        private System.ComponentModel.IContainer components = null;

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
            DXStudio.Own3D.Vector3 vector1 = new DXStudio.Own3D.Vector3();
            DXStudio.Own3D.Vector3 vector2 = new DXStudio.Own3D.Vector3();
            DXStudio.Own3D.Vector3 vector3 = new DXStudio.Own3D.Vector3();
            DXStudio.Own3D.Vector3 vector4 = new DXStudio.Own3D.Vector3();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBoxDOF = new System.Windows.Forms.CheckBox();
            this.uxDefaultFOVButtonX = new DevComponents.DotNetBar.ButtonX();
            this.labelFOV = new System.Windows.Forms.Label();
            this.groupBox3DSoundListener = new DXStudio.Gadgets.GroupPanel();
            this.valueSpinnerListenerDopplerFactor = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label6 = new System.Windows.Forms.Label();
            this.valueSpinnerListenerRolloffFactor = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label11 = new System.Windows.Forms.Label();
            this.uxFollowOptionsGroupPanel = new DXStudio.Gadgets.GroupPanel();
            this.uxCatchupPeriodSpinnerControl = new DXStudio.Gadgets.ValueSpinnerControl();
            this.uxCatchupPeriodLabel = new System.Windows.Forms.Label();
            this.uxElevationSpinnerControl = new DXStudio.Gadgets.ValueSpinnerControl();
            this.uxElevationLabel = new System.Windows.Forms.Label();
            this.uxAddObjectHeadingCheckBox = new System.Windows.Forms.CheckBox();
            this.uxHeadingSpinnerControl = new DXStudio.Gadgets.ValueSpinnerControl();
            this.uxHeadingLabel = new System.Windows.Forms.Label();
            this.uxFollowDistanceSpinnerControl = new DXStudio.Gadgets.ValueSpinnerControl();
            this.uxFollowDistanceLabel = new System.Windows.Forms.Label();
            this.uxFollowCheckBox = new System.Windows.Forms.CheckBox();
            this.uxTargetOptionsGroupPanel = new DXStudio.Gadgets.GroupPanel();
            this.checkBoxAdjustDOF = new System.Windows.Forms.CheckBox();
            this.checkBoxAdjustFOV = new System.Windows.Forms.CheckBox();
            this.valueSpinnerControlTransitionPeriod = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label1 = new System.Windows.Forms.Label();
            this.uxTargetCheckBox = new System.Windows.Forms.CheckBox();
            this.uxOffsetXYZ = new DXStudio.Gadgets.XYZControl();
            this.uxOffsetLabel = new System.Windows.Forms.Label();
            this.panelBox = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.xyzControlBoxMax = new DXStudio.Gadgets.XYZControl();
            this.xyzControlBoxMin = new DXStudio.Gadgets.XYZControl();
            this.panelObject = new System.Windows.Forms.Panel();
            this.uxObjectSetFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.uxObjectIDLabel = new System.Windows.Forms.Label();
            this.uxSelectObjectButtonX = new DevComponents.DotNetBar.ButtonX();
            this.panelPoint = new System.Windows.Forms.Panel();
            this.uxTargetPositionXYZControl = new DXStudio.Gadgets.XYZControl();
            this.comboBoxTargetType = new System.Windows.Forms.ComboBox();
            this.valueSpinnerControlDOFBlur = new DXStudio.Gadgets.ValueSpinnerControl();
            this.valueSpinnerControlDOFRange = new DXStudio.Gadgets.ValueSpinnerControl();
            this.valueSpinnerControlDOFDistance = new DXStudio.Gadgets.ValueSpinnerControl();
            this.valueSpinnerCameraFOV = new DXStudio.Gadgets.ValueSpinnerControl();
            this.groupBoxCameraFreedom = new DXStudio.Gadgets.GroupPanel();
            this.valueSpinnerSoften = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label5 = new System.Windows.Forms.Label();
            this.valueSpinnerSpeed = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBoxCursorKeyMove = new System.Windows.Forms.CheckBox();
            this.valueSpinnerControlMouseLookMax = new DXStudio.Gadgets.ValueSpinnerControl();
            this.valueSpinnerControlMouseLookMin = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label7 = new System.Windows.Forms.Label();
            this.checkBoxMouseLookAlways = new System.Windows.Forms.CheckBox();
            this.checkBoxMouseLook = new System.Windows.Forms.CheckBox();
            this.groupBox3DSoundListener.SuspendLayout();
            this.uxFollowOptionsGroupPanel.SuspendLayout();
            this.uxTargetOptionsGroupPanel.SuspendLayout();
            this.panelBox.SuspendLayout();
            this.panelObject.SuspendLayout();
            this.uxObjectSetFlowLayoutPanel.SuspendLayout();
            this.panelPoint.SuspendLayout();
            this.groupBoxCameraFreedom.SuspendLayout();
            this.SuspendLayout();
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Dock = System.Windows.Forms.DockStyle.Top;
            this.label10.Location = new System.Drawing.Point(0, 328);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(50, 13);
            this.label10.TabIndex = 89;
            this.label10.Text = "DOF Blur";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Top;
            this.label9.Location = new System.Drawing.Point(0, 295);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 13);
            this.label9.TabIndex = 88;
            this.label9.Text = "DOF Range";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Location = new System.Drawing.Point(0, 262);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 13);
            this.label8.TabIndex = 87;
            this.label8.Text = "DOF Distance";
            // 
            // checkBoxDOF
            // 
            this.checkBoxDOF.AutoSize = true;
            this.checkBoxDOF.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxDOF.Location = new System.Drawing.Point(0, 245);
            this.checkBoxDOF.Name = "checkBoxDOF";
            this.checkBoxDOF.Size = new System.Drawing.Size(200, 17);
            this.checkBoxDOF.TabIndex = 92;
            this.checkBoxDOF.Text = "Depth of Field (quality only)";
            this.checkBoxDOF.UseVisualStyleBackColor = true;
            this.checkBoxDOF.CheckedChanged += new System.EventHandler(this.checkBoxDOF_CheckedChanged);
            // 
            // uxDefaultFOVButtonX
            // 
            this.uxDefaultFOVButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.uxDefaultFOVButtonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.uxDefaultFOVButtonX.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxDefaultFOVButtonX.Location = new System.Drawing.Point(0, 222);
            this.uxDefaultFOVButtonX.Name = "uxDefaultFOVButtonX";
            this.uxDefaultFOVButtonX.Size = new System.Drawing.Size(200, 23);
            this.uxDefaultFOVButtonX.TabIndex = 91;
            this.uxDefaultFOVButtonX.Text = "Default";
            this.uxDefaultFOVButtonX.Click += new System.EventHandler(this.uxDefaultFOVButtonX_Click);
            // 
            // labelFOV
            // 
            this.labelFOV.AutoSize = true;
            this.labelFOV.BackColor = System.Drawing.Color.Transparent;
            this.labelFOV.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelFOV.Location = new System.Drawing.Point(0, 189);
            this.labelFOV.Name = "labelFOV";
            this.labelFOV.Size = new System.Drawing.Size(154, 13);
            this.labelFOV.TabIndex = 86;
            this.labelFOV.Text = "Field of View (vertical degrees):";
            // 
            // groupBox3DSoundListener
            // 
            this.groupBox3DSoundListener.AutoSize = true;
            this.groupBox3DSoundListener.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3DSoundListener.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.groupBox3DSoundListener.BorderTextColor = System.Drawing.Color.FromArgb(44, 55, 92);
            this.groupBox3DSoundListener.Controls.Add(this.valueSpinnerListenerDopplerFactor);
            this.groupBox3DSoundListener.Controls.Add(this.label6);
            this.groupBox3DSoundListener.Controls.Add(this.valueSpinnerListenerRolloffFactor);
            this.groupBox3DSoundListener.Controls.Add(this.label11);
            this.groupBox3DSoundListener.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3DSoundListener.Location = new System.Drawing.Point(0, 845);
            this.groupBox3DSoundListener.Name = "groupBox3DSoundListener";
            this.groupBox3DSoundListener.Size = new System.Drawing.Size(200, 85);
            this.groupBox3DSoundListener.TabIndex = 97;
            this.groupBox3DSoundListener.TabStop = false;
            this.groupBox3DSoundListener.Text = "3D Sound Listener";
            // 
            // valueSpinnerListenerDopplerFactor
            // 
            this.valueSpinnerListenerDopplerFactor.AutoSize = true;
            this.valueSpinnerListenerDopplerFactor.DecimalPlaces = 2;
            this.valueSpinnerListenerDopplerFactor.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerListenerDopplerFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerListenerDopplerFactor.IgnoreDecimalPlaces = 1;
            this.valueSpinnerListenerDopplerFactor.Location = new System.Drawing.Point(3, 62);
            this.valueSpinnerListenerDopplerFactor.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerListenerDopplerFactor.Max = 10F;
            this.valueSpinnerListenerDopplerFactor.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerListenerDopplerFactor.Min = 0F;
            this.valueSpinnerListenerDopplerFactor.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerListenerDopplerFactor.Name = "valueSpinnerListenerDopplerFactor";
            this.valueSpinnerListenerDopplerFactor.Size = new System.Drawing.Size(194, 20);
            this.valueSpinnerListenerDopplerFactor.TabIndex = 41;
            this.valueSpinnerListenerDopplerFactor.UseChanging = true;
            this.valueSpinnerListenerDopplerFactor.Value = 1F;
            this.valueSpinnerListenerDopplerFactor.ValueChanged += new System.EventHandler(this.valueSpinnerListenerDopplerFactor_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Location = new System.Drawing.Point(3, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 13);
            this.label6.TabIndex = 41;
            this.label6.Text = "Doppler Factor:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // valueSpinnerListenerRolloffFactor
            // 
            this.valueSpinnerListenerRolloffFactor.AutoSize = true;
            this.valueSpinnerListenerRolloffFactor.DecimalPlaces = 2;
            this.valueSpinnerListenerRolloffFactor.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerListenerRolloffFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerListenerRolloffFactor.IgnoreDecimalPlaces = 1;
            this.valueSpinnerListenerRolloffFactor.Location = new System.Drawing.Point(3, 29);
            this.valueSpinnerListenerRolloffFactor.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerListenerRolloffFactor.Max = 10F;
            this.valueSpinnerListenerRolloffFactor.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerListenerRolloffFactor.Min = 0F;
            this.valueSpinnerListenerRolloffFactor.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerListenerRolloffFactor.Name = "valueSpinnerListenerRolloffFactor";
            this.valueSpinnerListenerRolloffFactor.Size = new System.Drawing.Size(194, 20);
            this.valueSpinnerListenerRolloffFactor.TabIndex = 40;
            this.valueSpinnerListenerRolloffFactor.UseChanging = true;
            this.valueSpinnerListenerRolloffFactor.Value = 1F;
            this.valueSpinnerListenerRolloffFactor.ValueChanged += new System.EventHandler(this.valueSpinnerListenerRolloffFactor_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Dock = System.Windows.Forms.DockStyle.Top;
            this.label11.Location = new System.Drawing.Point(3, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(73, 13);
            this.label11.TabIndex = 41;
            this.label11.Text = "Rolloff Factor:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxFollowOptionsGroupPanel
            // 
            this.uxFollowOptionsGroupPanel.AutoSize = true;
            this.uxFollowOptionsGroupPanel.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.uxFollowOptionsGroupPanel.BorderTextColor = System.Drawing.Color.FromArgb(44, 55, 92);
            this.uxFollowOptionsGroupPanel.Controls.Add(this.uxCatchupPeriodSpinnerControl);
            this.uxFollowOptionsGroupPanel.Controls.Add(this.uxCatchupPeriodLabel);
            this.uxFollowOptionsGroupPanel.Controls.Add(this.uxElevationSpinnerControl);
            this.uxFollowOptionsGroupPanel.Controls.Add(this.uxElevationLabel);
            this.uxFollowOptionsGroupPanel.Controls.Add(this.uxAddObjectHeadingCheckBox);
            this.uxFollowOptionsGroupPanel.Controls.Add(this.uxHeadingSpinnerControl);
            this.uxFollowOptionsGroupPanel.Controls.Add(this.uxHeadingLabel);
            this.uxFollowOptionsGroupPanel.Controls.Add(this.uxFollowDistanceSpinnerControl);
            this.uxFollowOptionsGroupPanel.Controls.Add(this.uxFollowDistanceLabel);
            this.uxFollowOptionsGroupPanel.Controls.Add(this.uxFollowCheckBox);
            this.uxFollowOptionsGroupPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxFollowOptionsGroupPanel.Location = new System.Drawing.Point(0, 660);
            this.uxFollowOptionsGroupPanel.Name = "uxFollowOptionsGroupPanel";
            this.uxFollowOptionsGroupPanel.Size = new System.Drawing.Size(200, 185);
            this.uxFollowOptionsGroupPanel.TabIndex = 98;
            this.uxFollowOptionsGroupPanel.TabStop = false;
            this.uxFollowOptionsGroupPanel.Text = "Follow Options";
            // 
            // uxCatchupPeriodSpinnerControl
            // 
            this.uxCatchupPeriodSpinnerControl.AutoSize = true;
            this.uxCatchupPeriodSpinnerControl.DecimalPlaces = 3;
            this.uxCatchupPeriodSpinnerControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxCatchupPeriodSpinnerControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxCatchupPeriodSpinnerControl.IgnoreDecimalPlaces = 3;
            this.uxCatchupPeriodSpinnerControl.Location = new System.Drawing.Point(3, 162);
            this.uxCatchupPeriodSpinnerControl.Margin = new System.Windows.Forms.Padding(0);
            this.uxCatchupPeriodSpinnerControl.Max = 100F;
            this.uxCatchupPeriodSpinnerControl.MaximumSize = new System.Drawing.Size(1280, 20);
            this.uxCatchupPeriodSpinnerControl.Min = 0F;
            this.uxCatchupPeriodSpinnerControl.MinimumSize = new System.Drawing.Size(32, 20);
            this.uxCatchupPeriodSpinnerControl.Name = "uxCatchupPeriodSpinnerControl";
            this.uxCatchupPeriodSpinnerControl.Size = new System.Drawing.Size(194, 20);
            this.uxCatchupPeriodSpinnerControl.TabIndex = 13;
            this.uxCatchupPeriodSpinnerControl.UseChanging = true;
            this.uxCatchupPeriodSpinnerControl.Value = 0F;
            this.uxCatchupPeriodSpinnerControl.ValueChanged += new System.EventHandler(this.uxCatchupPeriodSpinnerControl_ValueChanged_1);
            // 
            // uxCatchupPeriodLabel
            // 
            this.uxCatchupPeriodLabel.AutoSize = true;
            this.uxCatchupPeriodLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxCatchupPeriodLabel.Location = new System.Drawing.Point(3, 149);
            this.uxCatchupPeriodLabel.Name = "uxCatchupPeriodLabel";
            this.uxCatchupPeriodLabel.Size = new System.Drawing.Size(83, 13);
            this.uxCatchupPeriodLabel.TabIndex = 7;
            this.uxCatchupPeriodLabel.Text = "Catchup Period:";
            // 
            // uxElevationSpinnerControl
            // 
            this.uxElevationSpinnerControl.AutoSize = true;
            this.uxElevationSpinnerControl.DecimalPlaces = 3;
            this.uxElevationSpinnerControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxElevationSpinnerControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxElevationSpinnerControl.IgnoreDecimalPlaces = 3;
            this.uxElevationSpinnerControl.Location = new System.Drawing.Point(3, 129);
            this.uxElevationSpinnerControl.Margin = new System.Windows.Forms.Padding(0);
            this.uxElevationSpinnerControl.Max = 90F;
            this.uxElevationSpinnerControl.MaximumSize = new System.Drawing.Size(1280, 20);
            this.uxElevationSpinnerControl.Min = -90F;
            this.uxElevationSpinnerControl.MinimumSize = new System.Drawing.Size(32, 20);
            this.uxElevationSpinnerControl.Name = "uxElevationSpinnerControl";
            this.uxElevationSpinnerControl.Size = new System.Drawing.Size(194, 20);
            this.uxElevationSpinnerControl.TabIndex = 12;
            this.uxElevationSpinnerControl.UseChanging = true;
            this.uxElevationSpinnerControl.Value = 0F;
            this.uxElevationSpinnerControl.ValueChanged += new System.EventHandler(this.uxElevationSpinnerControl_ValueChanged_1);
            // 
            // uxElevationLabel
            // 
            this.uxElevationLabel.AutoSize = true;
            this.uxElevationLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxElevationLabel.Location = new System.Drawing.Point(3, 116);
            this.uxElevationLabel.Name = "uxElevationLabel";
            this.uxElevationLabel.Size = new System.Drawing.Size(101, 13);
            this.uxElevationLabel.TabIndex = 5;
            this.uxElevationLabel.Text = "Elevation (degrees):";
            // 
            // uxAddObjectHeadingCheckBox
            // 
            this.uxAddObjectHeadingCheckBox.AutoSize = true;
            this.uxAddObjectHeadingCheckBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxAddObjectHeadingCheckBox.Location = new System.Drawing.Point(3, 99);
            this.uxAddObjectHeadingCheckBox.Name = "uxAddObjectHeadingCheckBox";
            this.uxAddObjectHeadingCheckBox.Size = new System.Drawing.Size(194, 17);
            this.uxAddObjectHeadingCheckBox.TabIndex = 11;
            this.uxAddObjectHeadingCheckBox.Text = "Add object heading";
            this.uxAddObjectHeadingCheckBox.UseVisualStyleBackColor = true;
            this.uxAddObjectHeadingCheckBox.CheckedChanged += new System.EventHandler(this.uxAddObjectHeadingCheckBox_CheckedChanged_1);
            // 
            // uxHeadingSpinnerControl
            // 
            this.uxHeadingSpinnerControl.AutoSize = true;
            this.uxHeadingSpinnerControl.DecimalPlaces = 3;
            this.uxHeadingSpinnerControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxHeadingSpinnerControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxHeadingSpinnerControl.IgnoreDecimalPlaces = 3;
            this.uxHeadingSpinnerControl.Location = new System.Drawing.Point(3, 79);
            this.uxHeadingSpinnerControl.Margin = new System.Windows.Forms.Padding(0);
            this.uxHeadingSpinnerControl.Max = 360F;
            this.uxHeadingSpinnerControl.MaximumSize = new System.Drawing.Size(1280, 20);
            this.uxHeadingSpinnerControl.Min = -360F;
            this.uxHeadingSpinnerControl.MinimumSize = new System.Drawing.Size(32, 20);
            this.uxHeadingSpinnerControl.Name = "uxHeadingSpinnerControl";
            this.uxHeadingSpinnerControl.Size = new System.Drawing.Size(194, 20);
            this.uxHeadingSpinnerControl.TabIndex = 10;
            this.uxHeadingSpinnerControl.UseChanging = true;
            this.uxHeadingSpinnerControl.Value = 0F;
            this.uxHeadingSpinnerControl.ValueChanged += new System.EventHandler(this.uxHeadingSpinnerControl_ValueChanged_1);
            // 
            // uxHeadingLabel
            // 
            this.uxHeadingLabel.AutoSize = true;
            this.uxHeadingLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxHeadingLabel.Location = new System.Drawing.Point(3, 66);
            this.uxHeadingLabel.Name = "uxHeadingLabel";
            this.uxHeadingLabel.Size = new System.Drawing.Size(97, 13);
            this.uxHeadingLabel.TabIndex = 2;
            this.uxHeadingLabel.Text = "Heading (degrees):";
            // 
            // uxFollowDistanceSpinnerControl
            // 
            this.uxFollowDistanceSpinnerControl.AutoSize = true;
            this.uxFollowDistanceSpinnerControl.DecimalPlaces = 3;
            this.uxFollowDistanceSpinnerControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxFollowDistanceSpinnerControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxFollowDistanceSpinnerControl.IgnoreDecimalPlaces = 3;
            this.uxFollowDistanceSpinnerControl.Location = new System.Drawing.Point(3, 46);
            this.uxFollowDistanceSpinnerControl.Margin = new System.Windows.Forms.Padding(0);
            this.uxFollowDistanceSpinnerControl.Max = 100000F;
            this.uxFollowDistanceSpinnerControl.MaximumSize = new System.Drawing.Size(1280, 20);
            this.uxFollowDistanceSpinnerControl.Min = 0F;
            this.uxFollowDistanceSpinnerControl.MinimumSize = new System.Drawing.Size(32, 20);
            this.uxFollowDistanceSpinnerControl.Name = "uxFollowDistanceSpinnerControl";
            this.uxFollowDistanceSpinnerControl.Size = new System.Drawing.Size(194, 20);
            this.uxFollowDistanceSpinnerControl.TabIndex = 9;
            this.uxFollowDistanceSpinnerControl.UseChanging = true;
            this.uxFollowDistanceSpinnerControl.Value = 0F;
            this.uxFollowDistanceSpinnerControl.ValueChanged += new System.EventHandler(this.uxFollowDistanceSpinnerControl_ValueChanged_1);
            // 
            // uxFollowDistanceLabel
            // 
            this.uxFollowDistanceLabel.AutoSize = true;
            this.uxFollowDistanceLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxFollowDistanceLabel.Location = new System.Drawing.Point(3, 33);
            this.uxFollowDistanceLabel.Name = "uxFollowDistanceLabel";
            this.uxFollowDistanceLabel.Size = new System.Drawing.Size(52, 13);
            this.uxFollowDistanceLabel.TabIndex = 0;
            this.uxFollowDistanceLabel.Text = "Distance:";
            // 
            // uxFollowCheckBox
            // 
            this.uxFollowCheckBox.AutoSize = true;
            this.uxFollowCheckBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxFollowCheckBox.Location = new System.Drawing.Point(3, 16);
            this.uxFollowCheckBox.Name = "uxFollowCheckBox";
            this.uxFollowCheckBox.Size = new System.Drawing.Size(194, 17);
            this.uxFollowCheckBox.TabIndex = 14;
            this.uxFollowCheckBox.Text = "Move to follow target";
            this.uxFollowCheckBox.UseVisualStyleBackColor = true;
            this.uxFollowCheckBox.CheckedChanged += new System.EventHandler(this.uxFollowCheckBox_CheckedChanged);
            // 
            // uxTargetOptionsGroupPanel
            // 
            this.uxTargetOptionsGroupPanel.AutoSize = true;
            this.uxTargetOptionsGroupPanel.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.uxTargetOptionsGroupPanel.BorderTextColor = System.Drawing.Color.FromArgb(44, 55, 92);
            this.uxTargetOptionsGroupPanel.Controls.Add(this.checkBoxAdjustDOF);
            this.uxTargetOptionsGroupPanel.Controls.Add(this.checkBoxAdjustFOV);
            this.uxTargetOptionsGroupPanel.Controls.Add(this.valueSpinnerControlTransitionPeriod);
            this.uxTargetOptionsGroupPanel.Controls.Add(this.label1);
            this.uxTargetOptionsGroupPanel.Controls.Add(this.uxTargetCheckBox);
            this.uxTargetOptionsGroupPanel.Controls.Add(this.uxOffsetXYZ);
            this.uxTargetOptionsGroupPanel.Controls.Add(this.uxOffsetLabel);
            this.uxTargetOptionsGroupPanel.Controls.Add(this.panelBox);
            this.uxTargetOptionsGroupPanel.Controls.Add(this.panelObject);
            this.uxTargetOptionsGroupPanel.Controls.Add(this.panelPoint);
            this.uxTargetOptionsGroupPanel.Controls.Add(this.comboBoxTargetType);
            this.uxTargetOptionsGroupPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTargetOptionsGroupPanel.Location = new System.Drawing.Point(0, 361);
            this.uxTargetOptionsGroupPanel.Name = "uxTargetOptionsGroupPanel";
            this.uxTargetOptionsGroupPanel.Size = new System.Drawing.Size(200, 299);
            this.uxTargetOptionsGroupPanel.TabIndex = 1;
            this.uxTargetOptionsGroupPanel.TabStop = false;
            this.uxTargetOptionsGroupPanel.Text = "Target Options";
            // 
            // checkBoxAdjustDOF
            // 
            this.checkBoxAdjustDOF.AutoSize = true;
            this.checkBoxAdjustDOF.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxAdjustDOF.Location = new System.Drawing.Point(3, 279);
            this.checkBoxAdjustDOF.Name = "checkBoxAdjustDOF";
            this.checkBoxAdjustDOF.Size = new System.Drawing.Size(194, 17);
            this.checkBoxAdjustDOF.TabIndex = 7;
            this.checkBoxAdjustDOF.Text = "Adjust DOF";
            this.checkBoxAdjustDOF.UseVisualStyleBackColor = true;
            this.checkBoxAdjustDOF.CheckedChanged += new System.EventHandler(this.checkBoxAdjustDOF_CheckedChanged);
            // 
            // checkBoxAdjustFOV
            // 
            this.checkBoxAdjustFOV.AutoSize = true;
            this.checkBoxAdjustFOV.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxAdjustFOV.Location = new System.Drawing.Point(3, 262);
            this.checkBoxAdjustFOV.Name = "checkBoxAdjustFOV";
            this.checkBoxAdjustFOV.Size = new System.Drawing.Size(194, 17);
            this.checkBoxAdjustFOV.TabIndex = 6;
            this.checkBoxAdjustFOV.Text = "Adjust FOV (zoom)";
            this.checkBoxAdjustFOV.UseVisualStyleBackColor = true;
            this.checkBoxAdjustFOV.CheckedChanged += new System.EventHandler(this.checkBoxAdjustFOV_CheckedChanged);
            // 
            // valueSpinnerControlTransitionPeriod
            // 
            this.valueSpinnerControlTransitionPeriod.AutoSize = true;
            this.valueSpinnerControlTransitionPeriod.DecimalPlaces = 3;
            this.valueSpinnerControlTransitionPeriod.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlTransitionPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerControlTransitionPeriod.IgnoreDecimalPlaces = 0;
            this.valueSpinnerControlTransitionPeriod.Location = new System.Drawing.Point(3, 242);
            this.valueSpinnerControlTransitionPeriod.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlTransitionPeriod.Max = 100F;
            this.valueSpinnerControlTransitionPeriod.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlTransitionPeriod.Min = 0F;
            this.valueSpinnerControlTransitionPeriod.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlTransitionPeriod.Name = "valueSpinnerControlTransitionPeriod";
            this.valueSpinnerControlTransitionPeriod.Size = new System.Drawing.Size(194, 20);
            this.valueSpinnerControlTransitionPeriod.TabIndex = 5;
            this.valueSpinnerControlTransitionPeriod.UseChanging = true;
            this.valueSpinnerControlTransitionPeriod.Value = 0F;
            this.valueSpinnerControlTransitionPeriod.ValueChanged += new System.EventHandler(this.valueSpinnerControlTransitionPeriod_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(3, 229);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Transition Period (s)";
            // 
            // uxTargetCheckBox
            // 
            this.uxTargetCheckBox.AutoSize = true;
            this.uxTargetCheckBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTargetCheckBox.Location = new System.Drawing.Point(3, 212);
            this.uxTargetCheckBox.Name = "uxTargetCheckBox";
            this.uxTargetCheckBox.Size = new System.Drawing.Size(194, 17);
            this.uxTargetCheckBox.TabIndex = 15;
            this.uxTargetCheckBox.Text = "Point camera at target";
            this.uxTargetCheckBox.UseVisualStyleBackColor = true;
            this.uxTargetCheckBox.CheckedChanged += new System.EventHandler(this.uxTargetCheckBox_CheckedChanged);
            // 
            // uxOffsetXYZ
            // 
            this.uxOffsetXYZ.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxOffsetXYZ.Location = new System.Drawing.Point(3, 186);
            this.uxOffsetXYZ.Name = "uxOffsetXYZ";
            this.uxOffsetXYZ.Size = new System.Drawing.Size(194, 26);
            this.uxOffsetXYZ.TabIndex = 4;
            this.uxOffsetXYZ.UseZ = true;
            this.uxOffsetXYZ.Value = vector1;
            this.uxOffsetXYZ.X = 0F;
            this.uxOffsetXYZ.Y = 0F;
            this.uxOffsetXYZ.Z = 0F;
            this.uxOffsetXYZ.ValueChanged += new System.EventHandler(this.uxOffsetXYZ_ValueChanged);
            // 
            // uxOffsetLabel
            // 
            this.uxOffsetLabel.AutoSize = true;
            this.uxOffsetLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxOffsetLabel.Location = new System.Drawing.Point(3, 173);
            this.uxOffsetLabel.Name = "uxOffsetLabel";
            this.uxOffsetLabel.Size = new System.Drawing.Size(38, 13);
            this.uxOffsetLabel.TabIndex = 4;
            this.uxOffsetLabel.Text = "Offset:";
            // 
            // panelBox
            // 
            this.panelBox.Controls.Add(this.label3);
            this.panelBox.Controls.Add(this.label2);
            this.panelBox.Controls.Add(this.xyzControlBoxMax);
            this.panelBox.Controls.Add(this.xyzControlBoxMin);
            this.panelBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBox.Location = new System.Drawing.Point(3, 99);
            this.panelBox.Name = "panelBox";
            this.panelBox.Size = new System.Drawing.Size(194, 74);
            this.panelBox.TabIndex = 14;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Maximum XYZ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Minimum XYZ";
            // 
            // xyzControlBoxMax
            // 
            this.xyzControlBoxMax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.xyzControlBoxMax.Location = new System.Drawing.Point(0, 47);
            this.xyzControlBoxMax.Name = "xyzControlBoxMax";
            this.xyzControlBoxMax.Size = new System.Drawing.Size(194, 26);
            this.xyzControlBoxMax.TabIndex = 3;
            this.xyzControlBoxMax.UseZ = true;
            this.xyzControlBoxMax.Value = vector2;
            this.xyzControlBoxMax.X = 0F;
            this.xyzControlBoxMax.Y = 0F;
            this.xyzControlBoxMax.Z = 0F;
            this.xyzControlBoxMax.ValueChanged += new System.EventHandler(this.xyzControlBoxMax_ValueChanged);
            // 
            // xyzControlBoxMin
            // 
            this.xyzControlBoxMin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.xyzControlBoxMin.Location = new System.Drawing.Point(0, 11);
            this.xyzControlBoxMin.Name = "xyzControlBoxMin";
            this.xyzControlBoxMin.Size = new System.Drawing.Size(194, 26);
            this.xyzControlBoxMin.TabIndex = 2;
            this.xyzControlBoxMin.UseZ = true;
            this.xyzControlBoxMin.Value = vector3;
            this.xyzControlBoxMin.X = 0F;
            this.xyzControlBoxMin.Y = 0F;
            this.xyzControlBoxMin.Z = 0F;
            this.xyzControlBoxMin.ValueChanged += new System.EventHandler(this.xyzControlBoxMin_ValueChanged);
            // 
            // panelObject
            // 
            this.panelObject.Controls.Add(this.uxObjectSetFlowLayoutPanel);
            this.panelObject.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelObject.Location = new System.Drawing.Point(3, 68);
            this.panelObject.Name = "panelObject";
            this.panelObject.Size = new System.Drawing.Size(194, 31);
            this.panelObject.TabIndex = 13;
            // 
            // uxObjectSetFlowLayoutPanel
            // 
            this.uxObjectSetFlowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uxObjectSetFlowLayoutPanel.Controls.Add(this.uxObjectIDLabel);
            this.uxObjectSetFlowLayoutPanel.Controls.Add(this.uxSelectObjectButtonX);
            this.uxObjectSetFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.uxObjectSetFlowLayoutPanel.Name = "uxObjectSetFlowLayoutPanel";
            this.uxObjectSetFlowLayoutPanel.Size = new System.Drawing.Size(194, 23);
            this.uxObjectSetFlowLayoutPanel.TabIndex = 3;
            // 
            // uxObjectIDLabel
            // 
            this.uxObjectIDLabel.AutoSize = true;
            this.uxObjectIDLabel.Location = new System.Drawing.Point(3, 5);
            this.uxObjectIDLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.uxObjectIDLabel.Name = "uxObjectIDLabel";
            this.uxObjectIDLabel.Size = new System.Drawing.Size(50, 13);
            this.uxObjectIDLabel.TabIndex = 0;
            this.uxObjectIDLabel.Text = "[Nothing]";
            this.uxObjectIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxObjectIDLabel.TextChanged += new System.EventHandler(this.uxObjectIDLabel_TextChanged);
            // 
            // uxSelectObjectButtonX
            // 
            this.uxSelectObjectButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.uxSelectObjectButtonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.uxSelectObjectButtonX.Location = new System.Drawing.Point(59, 0);
            this.uxSelectObjectButtonX.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.uxSelectObjectButtonX.Name = "uxSelectObjectButtonX";
            this.uxSelectObjectButtonX.Size = new System.Drawing.Size(28, 23);
            this.uxSelectObjectButtonX.TabIndex = 1;
            this.uxSelectObjectButtonX.Text = "...";
            this.uxSelectObjectButtonX.Click += new System.EventHandler(this.uxSelectObjectButtonX_Click);
            // 
            // panelPoint
            // 
            this.panelPoint.Controls.Add(this.uxTargetPositionXYZControl);
            this.panelPoint.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPoint.Location = new System.Drawing.Point(3, 37);
            this.panelPoint.Name = "panelPoint";
            this.panelPoint.Size = new System.Drawing.Size(194, 31);
            this.panelPoint.TabIndex = 12;
            // 
            // uxTargetPositionXYZControl
            // 
            this.uxTargetPositionXYZControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uxTargetPositionXYZControl.Location = new System.Drawing.Point(0, 0);
            this.uxTargetPositionXYZControl.Name = "uxTargetPositionXYZControl";
            this.uxTargetPositionXYZControl.Size = new System.Drawing.Size(194, 26);
            this.uxTargetPositionXYZControl.TabIndex = 1;
            this.uxTargetPositionXYZControl.UseZ = true;
            this.uxTargetPositionXYZControl.Value = vector4;
            this.uxTargetPositionXYZControl.X = 0F;
            this.uxTargetPositionXYZControl.Y = 0F;
            this.uxTargetPositionXYZControl.Z = 0F;
            this.uxTargetPositionXYZControl.ValueChanged += new System.EventHandler(this.uxTargetPositionXYZControl_ValueChanged);
            // 
            // comboBoxTargetType
            // 
            this.comboBoxTargetType.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxTargetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTargetType.FormattingEnabled = true;
            this.comboBoxTargetType.Items.AddRange(new object[] {
            "point",
            "box",
            "object",
            "objectBounds"});
            this.comboBoxTargetType.Location = new System.Drawing.Point(3, 16);
            this.comboBoxTargetType.Name = "comboBoxTargetType";
            this.comboBoxTargetType.Size = new System.Drawing.Size(194, 21);
            this.comboBoxTargetType.TabIndex = 1;
            this.comboBoxTargetType.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetType_SelectedIndexChanged);
            // 
            // valueSpinnerControlDOFBlur
            // 
            this.valueSpinnerControlDOFBlur.AutoSize = true;
            this.valueSpinnerControlDOFBlur.DecimalPlaces = 3;
            this.valueSpinnerControlDOFBlur.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlDOFBlur.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerControlDOFBlur.IgnoreDecimalPlaces = 3;
            this.valueSpinnerControlDOFBlur.Location = new System.Drawing.Point(0, 341);
            this.valueSpinnerControlDOFBlur.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlDOFBlur.Max = 100F;
            this.valueSpinnerControlDOFBlur.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlDOFBlur.Min = 1F;
            this.valueSpinnerControlDOFBlur.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlDOFBlur.Name = "valueSpinnerControlDOFBlur";
            this.valueSpinnerControlDOFBlur.Size = new System.Drawing.Size(200, 20);
            this.valueSpinnerControlDOFBlur.TabIndex = 95;
            this.valueSpinnerControlDOFBlur.UseChanging = true;
            this.valueSpinnerControlDOFBlur.Value = 1F;
            this.valueSpinnerControlDOFBlur.ValueChanged += new System.EventHandler(this.valueSpinnerControlDOFBlur_ValueChanged);
            // 
            // valueSpinnerControlDOFRange
            // 
            this.valueSpinnerControlDOFRange.AutoSize = true;
            this.valueSpinnerControlDOFRange.DecimalPlaces = 3;
            this.valueSpinnerControlDOFRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlDOFRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerControlDOFRange.IgnoreDecimalPlaces = 3;
            this.valueSpinnerControlDOFRange.Location = new System.Drawing.Point(0, 308);
            this.valueSpinnerControlDOFRange.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlDOFRange.Max = 100000F;
            this.valueSpinnerControlDOFRange.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlDOFRange.Min = 0F;
            this.valueSpinnerControlDOFRange.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlDOFRange.Name = "valueSpinnerControlDOFRange";
            this.valueSpinnerControlDOFRange.Size = new System.Drawing.Size(200, 20);
            this.valueSpinnerControlDOFRange.TabIndex = 94;
            this.valueSpinnerControlDOFRange.UseChanging = true;
            this.valueSpinnerControlDOFRange.Value = 0F;
            this.valueSpinnerControlDOFRange.ValueChanged += new System.EventHandler(this.valueSpinnerControlDOFRange_ValueChanged);
            // 
            // valueSpinnerControlDOFDistance
            // 
            this.valueSpinnerControlDOFDistance.AutoSize = true;
            this.valueSpinnerControlDOFDistance.DecimalPlaces = 3;
            this.valueSpinnerControlDOFDistance.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlDOFDistance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerControlDOFDistance.IgnoreDecimalPlaces = 3;
            this.valueSpinnerControlDOFDistance.Location = new System.Drawing.Point(0, 275);
            this.valueSpinnerControlDOFDistance.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlDOFDistance.Max = 100000F;
            this.valueSpinnerControlDOFDistance.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlDOFDistance.Min = 0F;
            this.valueSpinnerControlDOFDistance.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlDOFDistance.Name = "valueSpinnerControlDOFDistance";
            this.valueSpinnerControlDOFDistance.Size = new System.Drawing.Size(200, 20);
            this.valueSpinnerControlDOFDistance.TabIndex = 93;
            this.valueSpinnerControlDOFDistance.UseChanging = true;
            this.valueSpinnerControlDOFDistance.Value = 0F;
            this.valueSpinnerControlDOFDistance.ValueChanged += new System.EventHandler(this.valueSpinnerControlDOFDistance_ValueChanged);
            // 
            // valueSpinnerCameraFOV
            // 
            this.valueSpinnerCameraFOV.AutoSize = true;
            this.valueSpinnerCameraFOV.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerCameraFOV.DecimalPlaces = 3;
            this.valueSpinnerCameraFOV.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerCameraFOV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerCameraFOV.IgnoreDecimalPlaces = 1;
            this.valueSpinnerCameraFOV.Location = new System.Drawing.Point(0, 202);
            this.valueSpinnerCameraFOV.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerCameraFOV.Max = 180F;
            this.valueSpinnerCameraFOV.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerCameraFOV.Min = 0.001F;
            this.valueSpinnerCameraFOV.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerCameraFOV.Name = "valueSpinnerCameraFOV";
            this.valueSpinnerCameraFOV.Size = new System.Drawing.Size(200, 20);
            this.valueSpinnerCameraFOV.TabIndex = 90;
            this.valueSpinnerCameraFOV.UseChanging = true;
            this.valueSpinnerCameraFOV.Value = 45F;
            this.valueSpinnerCameraFOV.ValueChanged += new System.EventHandler(this.valueSpinnerCameraFOV_ValueChanged);
            // 
            // groupBoxCameraFreedom
            // 
            this.groupBoxCameraFreedom.AutoSize = true;
            this.groupBoxCameraFreedom.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxCameraFreedom.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.groupBoxCameraFreedom.BorderTextColor = System.Drawing.Color.FromArgb(44, 55, 92);
            this.groupBoxCameraFreedom.Controls.Add(this.valueSpinnerSoften);
            this.groupBoxCameraFreedom.Controls.Add(this.label5);
            this.groupBoxCameraFreedom.Controls.Add(this.valueSpinnerSpeed);
            this.groupBoxCameraFreedom.Controls.Add(this.label4);
            this.groupBoxCameraFreedom.Controls.Add(this.checkBoxCursorKeyMove);
            this.groupBoxCameraFreedom.Controls.Add(this.valueSpinnerControlMouseLookMax);
            this.groupBoxCameraFreedom.Controls.Add(this.valueSpinnerControlMouseLookMin);
            this.groupBoxCameraFreedom.Controls.Add(this.label7);
            this.groupBoxCameraFreedom.Controls.Add(this.checkBoxMouseLookAlways);
            this.groupBoxCameraFreedom.Controls.Add(this.checkBoxMouseLook);
            this.groupBoxCameraFreedom.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxCameraFreedom.Location = new System.Drawing.Point(0, 0);
            this.groupBoxCameraFreedom.Name = "groupBoxCameraFreedom";
            this.groupBoxCameraFreedom.Size = new System.Drawing.Size(200, 189);
            this.groupBoxCameraFreedom.TabIndex = 96;
            this.groupBoxCameraFreedom.TabStop = false;
            this.groupBoxCameraFreedom.Text = "Camera UI";
            // 
            // valueSpinnerSoften
            // 
            this.valueSpinnerSoften.AutoSize = true;
            this.valueSpinnerSoften.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerSoften.DecimalPlaces = 3;
            this.valueSpinnerSoften.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerSoften.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerSoften.IgnoreDecimalPlaces = 1;
            this.valueSpinnerSoften.Location = new System.Drawing.Point(3, 166);
            this.valueSpinnerSoften.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerSoften.Max = 100F;
            this.valueSpinnerSoften.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerSoften.Min = 0F;
            this.valueSpinnerSoften.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerSoften.Name = "valueSpinnerSoften";
            this.valueSpinnerSoften.Size = new System.Drawing.Size(194, 20);
            this.valueSpinnerSoften.TabIndex = 36;
            this.valueSpinnerSoften.UseChanging = true;
            this.valueSpinnerSoften.Value = 0.2F;
            this.valueSpinnerSoften.ValueChanged += new System.EventHandler(this.valueSpinnerSoften_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Location = new System.Drawing.Point(3, 153);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 13);
            this.label5.TabIndex = 41;
            this.label5.Text = "Soften:";
            // 
            // valueSpinnerSpeed
            // 
            this.valueSpinnerSpeed.AutoSize = true;
            this.valueSpinnerSpeed.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerSpeed.DecimalPlaces = 3;
            this.valueSpinnerSpeed.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerSpeed.IgnoreDecimalPlaces = 3;
            this.valueSpinnerSpeed.Location = new System.Drawing.Point(3, 133);
            this.valueSpinnerSpeed.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerSpeed.Max = 10000F;
            this.valueSpinnerSpeed.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerSpeed.Min = 0F;
            this.valueSpinnerSpeed.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerSpeed.Name = "valueSpinnerSpeed";
            this.valueSpinnerSpeed.Size = new System.Drawing.Size(194, 20);
            this.valueSpinnerSpeed.TabIndex = 35;
            this.valueSpinnerSpeed.UseChanging = true;
            this.valueSpinnerSpeed.Value = 50F;
            this.valueSpinnerSpeed.ValueChanged += new System.EventHandler(this.valueSpinnerSpeed_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(3, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 41;
            this.label4.Text = "Speed:";
            // 
            // checkBoxCursorKeyMove
            // 
            this.checkBoxCursorKeyMove.AutoSize = true;
            this.checkBoxCursorKeyMove.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxCursorKeyMove.Location = new System.Drawing.Point(3, 103);
            this.checkBoxCursorKeyMove.Name = "checkBoxCursorKeyMove";
            this.checkBoxCursorKeyMove.Size = new System.Drawing.Size(194, 17);
            this.checkBoxCursorKeyMove.TabIndex = 34;
            this.checkBoxCursorKeyMove.Text = "Allow keyboard movement";
            this.checkBoxCursorKeyMove.CheckedChanged += new System.EventHandler(this.checkBoxCursorKeyMove_CheckedChanged);
            // 
            // valueSpinnerControlMouseLookMax
            // 
            this.valueSpinnerControlMouseLookMax.AutoSize = true;
            this.valueSpinnerControlMouseLookMax.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerControlMouseLookMax.DecimalPlaces = 3;
            this.valueSpinnerControlMouseLookMax.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlMouseLookMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerControlMouseLookMax.IgnoreDecimalPlaces = 3;
            this.valueSpinnerControlMouseLookMax.Location = new System.Drawing.Point(3, 83);
            this.valueSpinnerControlMouseLookMax.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlMouseLookMax.Max = 90F;
            this.valueSpinnerControlMouseLookMax.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlMouseLookMax.Min = -90F;
            this.valueSpinnerControlMouseLookMax.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlMouseLookMax.Name = "valueSpinnerControlMouseLookMax";
            this.valueSpinnerControlMouseLookMax.Size = new System.Drawing.Size(194, 20);
            this.valueSpinnerControlMouseLookMax.TabIndex = 33;
            this.valueSpinnerControlMouseLookMax.UseChanging = true;
            this.valueSpinnerControlMouseLookMax.Value = 90F;
            this.valueSpinnerControlMouseLookMax.ValueChanged += new System.EventHandler(this.valueSpinnerControlMouseLookMax_ValueChanged);
            // 
            // valueSpinnerControlMouseLookMin
            // 
            this.valueSpinnerControlMouseLookMin.AutoSize = true;
            this.valueSpinnerControlMouseLookMin.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerControlMouseLookMin.DecimalPlaces = 3;
            this.valueSpinnerControlMouseLookMin.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlMouseLookMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerControlMouseLookMin.IgnoreDecimalPlaces = 3;
            this.valueSpinnerControlMouseLookMin.Location = new System.Drawing.Point(3, 63);
            this.valueSpinnerControlMouseLookMin.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlMouseLookMin.Max = 90F;
            this.valueSpinnerControlMouseLookMin.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlMouseLookMin.Min = -90F;
            this.valueSpinnerControlMouseLookMin.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlMouseLookMin.Name = "valueSpinnerControlMouseLookMin";
            this.valueSpinnerControlMouseLookMin.Size = new System.Drawing.Size(194, 20);
            this.valueSpinnerControlMouseLookMin.TabIndex = 32;
            this.valueSpinnerControlMouseLookMin.UseChanging = true;
            this.valueSpinnerControlMouseLookMin.Value = -90F;
            this.valueSpinnerControlMouseLookMin.ValueChanged += new System.EventHandler(this.valueSpinnerControlMouseLookMin_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.Location = new System.Drawing.Point(3, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(122, 13);
            this.label7.TabIndex = 42;
            this.label7.Text = "Min/Max pitch (degrees)";
            // 
            // checkBoxMouseLookAlways
            // 
            this.checkBoxMouseLookAlways.AutoSize = true;
            this.checkBoxMouseLookAlways.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxMouseLookAlways.Location = new System.Drawing.Point(3, 33);
            this.checkBoxMouseLookAlways.Name = "checkBoxMouseLookAlways";
            this.checkBoxMouseLookAlways.Size = new System.Drawing.Size(194, 17);
            this.checkBoxMouseLookAlways.TabIndex = 31;
            this.checkBoxMouseLookAlways.Text = "Always 'mouse look'";
            this.checkBoxMouseLookAlways.CheckedChanged += new System.EventHandler(this.checkBoxMouseLookAlways_CheckedChanged);
            // 
            // checkBoxMouseLook
            // 
            this.checkBoxMouseLook.AutoSize = true;
            this.checkBoxMouseLook.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxMouseLook.Location = new System.Drawing.Point(3, 16);
            this.checkBoxMouseLook.Name = "checkBoxMouseLook";
            this.checkBoxMouseLook.Size = new System.Drawing.Size(194, 17);
            this.checkBoxMouseLook.TabIndex = 30;
            this.checkBoxMouseLook.Text = "Allow 'mouse look'";
            this.checkBoxMouseLook.CheckedChanged += new System.EventHandler(this.checkBoxMouseLook_CheckedChanged);
            // 
            // CameraControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.Controls.Add(this.groupBox3DSoundListener);
            this.Controls.Add(this.uxFollowOptionsGroupPanel);
            this.Controls.Add(this.uxTargetOptionsGroupPanel);
            this.Controls.Add(this.valueSpinnerControlDOFBlur);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.valueSpinnerControlDOFRange);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.valueSpinnerControlDOFDistance);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.checkBoxDOF);
            this.Controls.Add(this.uxDefaultFOVButtonX);
            this.Controls.Add(this.valueSpinnerCameraFOV);
            this.Controls.Add(this.labelFOV);
            this.Controls.Add(this.groupBoxCameraFreedom);
            this.Name = "CameraControl";
            this.Size = new System.Drawing.Size(200, 930);
            this.groupBox3DSoundListener.ResumeLayout(false);
            this.groupBox3DSoundListener.PerformLayout();
            this.uxFollowOptionsGroupPanel.ResumeLayout(false);
            this.uxFollowOptionsGroupPanel.PerformLayout();
            this.uxTargetOptionsGroupPanel.ResumeLayout(false);
            this.uxTargetOptionsGroupPanel.PerformLayout();
            this.panelBox.ResumeLayout(false);
            this.panelBox.PerformLayout();
            this.panelObject.ResumeLayout(false);
            this.uxObjectSetFlowLayoutPanel.ResumeLayout(false);
            this.uxObjectSetFlowLayoutPanel.PerformLayout();
            this.panelPoint.ResumeLayout(false);
            this.groupBoxCameraFreedom.ResumeLayout(false);
            this.groupBoxCameraFreedom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DXStudio.Gadgets.GroupPanel uxTargetOptionsGroupPanel;
        private DevComponents.DotNetBar.ButtonX uxSelectObjectButtonX;
        private DXStudio.Gadgets.XYZControl uxTargetPositionXYZControl;
        private System.Windows.Forms.Label uxObjectIDLabel;
        private System.Windows.Forms.FlowLayoutPanel uxObjectSetFlowLayoutPanel;
        private DXStudio.Gadgets.XYZControl uxOffsetXYZ;
        private System.Windows.Forms.Label uxOffsetLabel;
        private System.Windows.Forms.Label label1;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlTransitionPeriod;
        private System.Windows.Forms.CheckBox checkBoxAdjustDOF;
        private System.Windows.Forms.CheckBox checkBoxAdjustFOV;
        private System.Windows.Forms.ComboBox comboBoxTargetType;
        private System.Windows.Forms.Panel panelBox;
        private DXStudio.Gadgets.XYZControl xyzControlBoxMax;
        private DXStudio.Gadgets.XYZControl xyzControlBoxMin;
        private System.Windows.Forms.Panel panelPoint;
        private System.Windows.Forms.Panel panelObject;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlDOFBlur;
        private System.Windows.Forms.Label label10;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlDOFRange;
        private System.Windows.Forms.Label label9;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlDOFDistance;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox checkBoxDOF;
        private DevComponents.DotNetBar.ButtonX uxDefaultFOVButtonX;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerCameraFOV;
        private System.Windows.Forms.Label labelFOV;
        private DXStudio.Gadgets.GroupPanel groupBoxCameraFreedom;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerSoften;
        private System.Windows.Forms.Label label5;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerSpeed;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBoxCursorKeyMove;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlMouseLookMax;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlMouseLookMin;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox checkBoxMouseLookAlways;
        private System.Windows.Forms.CheckBox checkBoxMouseLook;
        private DXStudio.Gadgets.GroupPanel groupBox3DSoundListener;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerListenerDopplerFactor;
        private System.Windows.Forms.Label label6;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerListenerRolloffFactor;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox uxTargetCheckBox;
        private DXStudio.Gadgets.GroupPanel uxFollowOptionsGroupPanel;
        private DXStudio.Gadgets.ValueSpinnerControl uxCatchupPeriodSpinnerControl;
        private System.Windows.Forms.Label uxCatchupPeriodLabel;
        private DXStudio.Gadgets.ValueSpinnerControl uxElevationSpinnerControl;
        private System.Windows.Forms.Label uxElevationLabel;
        private System.Windows.Forms.CheckBox uxAddObjectHeadingCheckBox;
        private DXStudio.Gadgets.ValueSpinnerControl uxHeadingSpinnerControl;
        private System.Windows.Forms.Label uxHeadingLabel;
        private DXStudio.Gadgets.ValueSpinnerControl uxFollowDistanceSpinnerControl;
        private System.Windows.Forms.Label uxFollowDistanceLabel;
        private System.Windows.Forms.CheckBox uxFollowCheckBox;
    }
}

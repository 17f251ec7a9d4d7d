/*
 * Shows and edits the physics properties of the objects selected in a 3D scene editor, where each
 * property is stored on a keyframe node of the scene's XML document. RefreshData reads one
 * object's keyframe node into the controls while the systemchanging flag is set. It then calls
 * UpdatePhysicsPanels, which shows the panels for the enable box, the chosen type (Normal,
 * Character, Cloth or Vehicle) and the chosen collision shape. When the user changes a control,
 * its handler calls AdvancedCommit with one property name. AdvancedCommit writes that property to
 * each resolvable selected object and ends with a single ChangedDoc call. The box, sphere, capsule
 * and wheel settings controls are created in code and write their own shape properties through
 * separate handlers, and Link must supply the editor before any of this runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;


namespace DXStudio.Instruments.ObjectProperties3D
{
    /// <summary>
    /// Summary description for PhysicsControl.
    /// </summary>
    public class PhysicsControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Outer auto-sizing group that holds every panel. UpdatePhysicsPanels calls its
        /// PerformLayout after any visibility flip or settings-child swap, so it grows or shrinks
        /// to the panels now shown.
        /// </summary>
        private DXStudio.Gadgets.GroupPanel groupBoxPhysics;
        /// <summary>
        /// Shown only when the enable box is on and the type combo is at index 3 (Vehicle). Its
        /// mass, friction and gravity controls commit the same property names as the Normal and
        /// Cloth panels, and AdvancedCommit picks this panel's controls only while it is visible.
        /// </summary>
        private System.Windows.Forms.Panel panelPhysicsVehicle;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlPhysicsVehicleFriction;
        private System.Windows.Forms.Label label24;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlPhysicsVehicleMass;
        private System.Windows.Forms.CheckBox checkBoxPhysicsVehicleGravity;
        /// <summary>
        /// Shown for type index 1 (Character). It has no mass or friction control, so while it is
        /// the visible panel the mass and friction branches of AdvancedCommit write nothing.
        /// </summary>
        private System.Windows.Forms.Panel panelPhysicsCharacter;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlPhysicsCharacterMaxStep;
        private System.Windows.Forms.Label label20;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlPhysicsCharacterMaxSlope;
        private System.Windows.Forms.Label label19;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlPhysicsCharacterOffsetY;
        private System.Windows.Forms.Label label17;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlPhysicsCharacterRadius;
        private System.Windows.Forms.Label label16;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlPhysicsCharacterHeight;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox checkBoxPhysicsCharacterGravity;
        /// <summary>
        /// Shown for type index 0 (Normal). Together with the Vehicle panel it is the only panel
        /// that brings up the shape panel.
        /// </summary>
        private System.Windows.Forms.Panel panelPhysicsNormal;
        private DXStudio.Gadgets.ValueSpinnerControl uxRestitutionValueSpinnerControl;
        private System.Windows.Forms.Label uxRestitutionLabel;
        private DXStudio.Gadgets.ValueSpinnerControl uxFrictionValueSpinnerControl;
        private System.Windows.Forms.Label uxFrictionLabel;
        private DXStudio.Gadgets.ValueSpinnerControl uxMassValueSpinnerControl;
        private System.Windows.Forms.CheckBox uxActiveInitiallyCheckBox;
        private System.Windows.Forms.CheckBox checkBoxPhysicsRotation;
        private System.Windows.Forms.CheckBox checkBoxPhysicsGravity;
        private System.Windows.Forms.CheckBox uxAllowMovement;
        /// <summary>
        /// Shown for type index 2 (Cloth). The shape panel stays hidden while this is the visible
        /// type panel.
        /// </summary>
        private System.Windows.Forms.Panel panelPhysicsCloth;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlPhysicsClothThickness;
        private System.Windows.Forms.Label label22;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlPhysicsClothStretchStiffness;
        private System.Windows.Forms.Label label14;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlPhysicsClothBendStiffness;
        private System.Windows.Forms.Label label12;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlPhysicsClothFriction;
        private System.Windows.Forms.Label label13;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlPhysicsClothMass;
        private System.Windows.Forms.CheckBox checkBoxPhysicsClothGravity;
        /// <summary>
        /// The item order Normal, Character, Cloth, Vehicle gives indexes 0 to 3. RefreshData's
        /// string tests, the visibility flags in UpdatePhysicsPanels and the physics.type switch in
        /// AdvancedCommit all rely on this order.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxPhysicsType;
        /// <summary>
        /// Master enable box, stored as the "solid" property. While it is unchecked,
        /// UpdatePhysicsPanels hides the type combo, every type panel and therefore the shape
        /// panel.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxPhysicsSolid;
        /// <summary>
        /// Holds the shape label, the shape combo, the settings host and the scale box. It is
        /// visible only when the Normal or the Vehicle panel is.
        /// </summary>
        private System.Windows.Forms.Panel panelShape;
        /// <summary>
        /// Host for at most one of the four shape settings controls, which UpdatePhysicsPanels
        /// swaps in. It is empty for Mesh.
        /// </summary>
        private System.Windows.Forms.Panel panelShapeSettings;
        /// <summary>
        /// The item order Mesh, Box, Sphere, Capsule, Wheel gives indexes 0 to 4. The lower-case
        /// string tests in RefreshData and the switches in UpdatePhysicsPanels and AdvancedCommit
        /// are matched to it.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxPhysicsShape;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// Mass-or-density selector for the Normal panel. Index 0 is the Mass item and index 1 is
        /// Density, and the spinner under it edits whichever one is chosen.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxPhysicsNormalMassDensity;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        /// <summary>
        /// Same selector for the Cloth panel. RefreshData always sets all three selectors to the
        /// same index.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxPhysicsClothMassDensity;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        /// <summary>
        /// Vehicle copy of the selector. AdvancedCommit reads it only while the Vehicle panel is
        /// visible.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxPhysicsVehicleMassDensity;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        /// <summary>
        /// Scale box on the shape panel. The designer starts it with Visible false, and
        /// AdvancedCommit reads it only when the type index is 0.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxPhysicsScaleWithObject;
        /// <summary>
        /// Character scale box. It and the shape-panel box both show the one flag that RefreshData
        /// builds from the two scale keys.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxPhysicsCharacterScale;
        /// <summary>
        /// Edits "physics.margin". Although it sits on the Character panel, AdvancedCommit writes
        /// it without checking which type panel is visible.
        /// </summary>
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlPhysicsCharacterMargin;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// True only while RefreshData pushes document values into the controls. AdvancedCommit and
        /// uxAllowMovement_CheckedChanged check it so they do not write those values back.
        /// </summary>
        private bool systemchanging = false;

        /// <summary>
        /// Set only by Link. RefreshData, UpdatePhysicsPanels, GetNodes, the shape handlers and
        /// AdvancedCommit reach the selection and the document through it.
        /// </summary>
        public SceneEdit3DForm se;
        /// <summary>
        /// The four shape settings controls are created once in the constructor and reused. Their
        /// values are reloaded from the first selected object each time UpdatePhysicsPanels shows
        /// one.
        /// </summary>
        private PhysicsShapeBoxControl physicsShapeBoxControl1;
        private PhysicsShapeCapsuleControl physicsShapeCapsuleControl1;
        private PhysicsShapeSphereControl physicsShapeSphereControl1;
        private PhysicsShapeWheelControl physicsShapeWheelControl1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // True when called through Dispose rather than from a finalizer, which is the only
            // case where managed members may be released.
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            // The base class then disposes the child controls that are still in its control tree.
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxPhysics = new DXStudio.Gadgets.GroupPanel();
            this.panelShape = new System.Windows.Forms.Panel();
            this.checkBoxPhysicsScaleWithObject = new System.Windows.Forms.CheckBox();
            this.panelShapeSettings = new System.Windows.Forms.Panel();
            this.comboBoxPhysicsShape = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.panelPhysicsVehicle = new System.Windows.Forms.Panel();
            this.valueSpinnerControlPhysicsVehicleFriction = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label24 = new System.Windows.Forms.Label();
            this.valueSpinnerControlPhysicsVehicleMass = new DXStudio.Gadgets.ValueSpinnerControl();
            this.comboBoxPhysicsVehicleMassDensity = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.checkBoxPhysicsVehicleGravity = new System.Windows.Forms.CheckBox();
            this.panelPhysicsCharacter = new System.Windows.Forms.Panel();
            this.valueSpinnerControlPhysicsCharacterMaxStep = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label20 = new System.Windows.Forms.Label();
            this.valueSpinnerControlPhysicsCharacterMaxSlope = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label19 = new System.Windows.Forms.Label();
            this.valueSpinnerControlPhysicsCharacterOffsetY = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label17 = new System.Windows.Forms.Label();
            this.valueSpinnerControlPhysicsCharacterRadius = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label16 = new System.Windows.Forms.Label();
            this.valueSpinnerControlPhysicsCharacterHeight = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label15 = new System.Windows.Forms.Label();
            this.checkBoxPhysicsCharacterScale = new System.Windows.Forms.CheckBox();
            this.checkBoxPhysicsCharacterGravity = new System.Windows.Forms.CheckBox();
            this.panelPhysicsNormal = new System.Windows.Forms.Panel();
            this.uxRestitutionValueSpinnerControl = new DXStudio.Gadgets.ValueSpinnerControl();
            this.uxRestitutionLabel = new System.Windows.Forms.Label();
            this.uxFrictionValueSpinnerControl = new DXStudio.Gadgets.ValueSpinnerControl();
            this.uxFrictionLabel = new System.Windows.Forms.Label();
            this.uxMassValueSpinnerControl = new DXStudio.Gadgets.ValueSpinnerControl();
            this.comboBoxPhysicsNormalMassDensity = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.uxActiveInitiallyCheckBox = new System.Windows.Forms.CheckBox();
            this.checkBoxPhysicsRotation = new System.Windows.Forms.CheckBox();
            this.checkBoxPhysicsGravity = new System.Windows.Forms.CheckBox();
            this.uxAllowMovement = new System.Windows.Forms.CheckBox();
            this.panelPhysicsCloth = new System.Windows.Forms.Panel();
            this.valueSpinnerControlPhysicsClothThickness = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label22 = new System.Windows.Forms.Label();
            this.valueSpinnerControlPhysicsClothStretchStiffness = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label14 = new System.Windows.Forms.Label();
            this.valueSpinnerControlPhysicsClothBendStiffness = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label12 = new System.Windows.Forms.Label();
            this.valueSpinnerControlPhysicsClothFriction = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label13 = new System.Windows.Forms.Label();
            this.valueSpinnerControlPhysicsClothMass = new DXStudio.Gadgets.ValueSpinnerControl();
            this.comboBoxPhysicsClothMassDensity = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.checkBoxPhysicsClothGravity = new System.Windows.Forms.CheckBox();
            this.comboBoxPhysicsType = new System.Windows.Forms.ComboBox();
            this.checkBoxPhysicsSolid = new System.Windows.Forms.CheckBox();
            this.valueSpinnerControlPhysicsCharacterMargin = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxPhysics.SuspendLayout();
            this.panelShape.SuspendLayout();
            this.panelPhysicsVehicle.SuspendLayout();
            this.panelPhysicsCharacter.SuspendLayout();
            this.panelPhysicsNormal.SuspendLayout();
            this.panelPhysicsCloth.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxPhysics
            // 
            this.groupBoxPhysics.AutoSize = true;
            this.groupBoxPhysics.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxPhysics.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(157)), ((System.Byte)(185)));
            this.groupBoxPhysics.BorderTextColor = System.Drawing.Color.FromArgb(((System.Byte)(44)), ((System.Byte)(55)), ((System.Byte)(92)));
            this.groupBoxPhysics.Controls.Add(this.panelShape);
            this.groupBoxPhysics.Controls.Add(this.panelPhysicsVehicle);
            this.groupBoxPhysics.Controls.Add(this.panelPhysicsCharacter);
            this.groupBoxPhysics.Controls.Add(this.panelPhysicsNormal);
            this.groupBoxPhysics.Controls.Add(this.panelPhysicsCloth);
            this.groupBoxPhysics.Controls.Add(this.comboBoxPhysicsType);
            this.groupBoxPhysics.Controls.Add(this.checkBoxPhysicsSolid);
            this.groupBoxPhysics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPhysics.Location = new System.Drawing.Point(0, 0);
            this.groupBoxPhysics.Name = "groupBoxPhysics";
            this.groupBoxPhysics.Size = new System.Drawing.Size(251, 843);
            this.groupBoxPhysics.TabIndex = 18;
            this.groupBoxPhysics.TabStop = false;
            this.groupBoxPhysics.Text = "Physics Engine";
            // 
            // panelShape
            // 
            this.panelShape.AutoSize = true;
            this.panelShape.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelShape.Controls.Add(this.checkBoxPhysicsScaleWithObject);
            this.panelShape.Controls.Add(this.panelShapeSettings);
            this.panelShape.Controls.Add(this.comboBoxPhysicsShape);
            this.panelShape.Controls.Add(this.label18);
            this.panelShape.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelShape.Location = new System.Drawing.Point(3, 739);
            this.panelShape.Name = "panelShape";
            this.panelShape.Size = new System.Drawing.Size(245, 51);
            this.panelShape.TabIndex = 24;
            // 
            // checkBoxPhysicsScaleWithObject
            // 
            this.checkBoxPhysicsScaleWithObject.AutoSize = true;
            this.checkBoxPhysicsScaleWithObject.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxPhysicsScaleWithObject.Location = new System.Drawing.Point(0, 34);
            this.checkBoxPhysicsScaleWithObject.Name = "checkBoxPhysicsScaleWithObject";
            this.checkBoxPhysicsScaleWithObject.Size = new System.Drawing.Size(245, 17);
            this.checkBoxPhysicsScaleWithObject.TabIndex = 43;
            this.checkBoxPhysicsScaleWithObject.Text = "Scale with object";
            this.checkBoxPhysicsScaleWithObject.UseVisualStyleBackColor = true;
            this.checkBoxPhysicsScaleWithObject.Visible = false;
            this.checkBoxPhysicsScaleWithObject.CheckedChanged += new System.EventHandler(this.checkBoxPhysicsScaleWithObject_CheckedChanged);
            // 
            // panelShapeSettings
            // 
            this.panelShapeSettings.AutoSize = true;
            this.panelShapeSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelShapeSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelShapeSettings.Location = new System.Drawing.Point(0, 34);
            this.panelShapeSettings.Name = "panelShapeSettings";
            this.panelShapeSettings.Size = new System.Drawing.Size(245, 0);
            this.panelShapeSettings.TabIndex = 22;
            // 
            // comboBoxPhysicsShape
            // 
            this.comboBoxPhysicsShape.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxPhysicsShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPhysicsShape.FormattingEnabled = true;
            this.comboBoxPhysicsShape.Items.AddRange(new object[] {
            "Mesh",
            "Box",
            "Sphere",
            "Capsule",
            "Wheel"});
            this.comboBoxPhysicsShape.Location = new System.Drawing.Point(0, 13);
            this.comboBoxPhysicsShape.Name = "comboBoxPhysicsShape";
            this.comboBoxPhysicsShape.Size = new System.Drawing.Size(245, 21);
            this.comboBoxPhysicsShape.TabIndex = 42;
            this.comboBoxPhysicsShape.SelectedIndexChanged += new System.EventHandler(this.comboBoxPhysicsShape_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Dock = System.Windows.Forms.DockStyle.Top;
            this.label18.Location = new System.Drawing.Point(0, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 13);
            this.label18.TabIndex = 41;
            this.label18.Text = "Shape:";
            // 
            // panelPhysicsVehicle
            // 
            this.panelPhysicsVehicle.AutoSize = true;
            this.panelPhysicsVehicle.Controls.Add(this.valueSpinnerControlPhysicsVehicleFriction);
            this.panelPhysicsVehicle.Controls.Add(this.label24);
            this.panelPhysicsVehicle.Controls.Add(this.valueSpinnerControlPhysicsVehicleMass);
            this.panelPhysicsVehicle.Controls.Add(this.comboBoxPhysicsVehicleMassDensity);
            this.panelPhysicsVehicle.Controls.Add(this.checkBoxPhysicsVehicleGravity);
            this.panelPhysicsVehicle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPhysicsVehicle.Location = new System.Drawing.Point(3, 649);
            this.panelPhysicsVehicle.Name = "panelPhysicsVehicle";
            this.panelPhysicsVehicle.Size = new System.Drawing.Size(245, 90);
            this.panelPhysicsVehicle.TabIndex = 23;
            // 
            // valueSpinnerControlPhysicsVehicleFriction
            // 
            this.valueSpinnerControlPhysicsVehicleFriction.AutoSize = true;
            this.valueSpinnerControlPhysicsVehicleFriction.DecimalPlaces = 3;
            this.valueSpinnerControlPhysicsVehicleFriction.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlPhysicsVehicleFriction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.valueSpinnerControlPhysicsVehicleFriction.IgnoreDecimalPlaces = 0;
            this.valueSpinnerControlPhysicsVehicleFriction.Location = new System.Drawing.Point(0, 70);
            this.valueSpinnerControlPhysicsVehicleFriction.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlPhysicsVehicleFriction.Max = 1F;
            this.valueSpinnerControlPhysicsVehicleFriction.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlPhysicsVehicleFriction.Min = 0F;
            this.valueSpinnerControlPhysicsVehicleFriction.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlPhysicsVehicleFriction.Name = "valueSpinnerControlPhysicsVehicleFriction";
            this.valueSpinnerControlPhysicsVehicleFriction.Size = new System.Drawing.Size(245, 20);
            this.valueSpinnerControlPhysicsVehicleFriction.TabIndex = 40;
            this.valueSpinnerControlPhysicsVehicleFriction.UseChanging = true;
            this.valueSpinnerControlPhysicsVehicleFriction.Value = 1F;
            this.valueSpinnerControlPhysicsVehicleFriction.ValueChanged += new System.EventHandler(this.valueSpinnerControlPhysicsVehicleFriction_ValueChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Dock = System.Windows.Forms.DockStyle.Top;
            this.label24.Location = new System.Drawing.Point(0, 57);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(44, 13);
            this.label24.TabIndex = 39;
            this.label24.Text = "Friction:";
            // 
            // valueSpinnerControlPhysicsVehicleMass
            // 
            this.valueSpinnerControlPhysicsVehicleMass.AutoSize = true;
            this.valueSpinnerControlPhysicsVehicleMass.DecimalPlaces = 3;
            this.valueSpinnerControlPhysicsVehicleMass.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlPhysicsVehicleMass.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.valueSpinnerControlPhysicsVehicleMass.IgnoreDecimalPlaces = 0;
            this.valueSpinnerControlPhysicsVehicleMass.Location = new System.Drawing.Point(0, 37);
            this.valueSpinnerControlPhysicsVehicleMass.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlPhysicsVehicleMass.Max = 1000000F;
            this.valueSpinnerControlPhysicsVehicleMass.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlPhysicsVehicleMass.Min = 0.001F;
            this.valueSpinnerControlPhysicsVehicleMass.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlPhysicsVehicleMass.Name = "valueSpinnerControlPhysicsVehicleMass";
            this.valueSpinnerControlPhysicsVehicleMass.Size = new System.Drawing.Size(245, 20);
            this.valueSpinnerControlPhysicsVehicleMass.TabIndex = 38;
            this.valueSpinnerControlPhysicsVehicleMass.UseChanging = true;
            this.valueSpinnerControlPhysicsVehicleMass.Value = 1F;
            this.valueSpinnerControlPhysicsVehicleMass.ValueChanged += new System.EventHandler(this.valueSpinnerControlPhysicsVehicleMass_ValueChanged);
            // 
            // comboBoxPhysicsVehicleMassDensity
            // 
            this.comboBoxPhysicsVehicleMassDensity.DisplayMember = "Text";
            this.comboBoxPhysicsVehicleMassDensity.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxPhysicsVehicleMassDensity.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxPhysicsVehicleMassDensity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPhysicsVehicleMassDensity.FormattingEnabled = true;
            this.comboBoxPhysicsVehicleMassDensity.ItemHeight = 14;
            this.comboBoxPhysicsVehicleMassDensity.Items.AddRange(new object[] {
            this.comboItem5,
            this.comboItem6});
            this.comboBoxPhysicsVehicleMassDensity.Location = new System.Drawing.Point(0, 17);
            this.comboBoxPhysicsVehicleMassDensity.Name = "comboBoxPhysicsVehicleMassDensity";
            this.comboBoxPhysicsVehicleMassDensity.Size = new System.Drawing.Size(245, 20);
            this.comboBoxPhysicsVehicleMassDensity.TabIndex = 41;
            this.comboBoxPhysicsVehicleMassDensity.SelectedIndexChanged += new System.EventHandler(this.comboBoxPhysicsVehicleMassDensity_SelectedIndexChanged);
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "Mass";
            // 
            // comboItem6
            // 
            this.comboItem6.Text = "Density";
            // 
            // checkBoxPhysicsVehicleGravity
            // 
            this.checkBoxPhysicsVehicleGravity.AutoSize = true;
            this.checkBoxPhysicsVehicleGravity.Checked = true;
            this.checkBoxPhysicsVehicleGravity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPhysicsVehicleGravity.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxPhysicsVehicleGravity.Location = new System.Drawing.Point(0, 0);
            this.checkBoxPhysicsVehicleGravity.Name = "checkBoxPhysicsVehicleGravity";
            this.checkBoxPhysicsVehicleGravity.Size = new System.Drawing.Size(245, 17);
            this.checkBoxPhysicsVehicleGravity.TabIndex = 36;
            this.checkBoxPhysicsVehicleGravity.Text = "Apply gravity";
            this.checkBoxPhysicsVehicleGravity.CheckedChanged += new System.EventHandler(this.checkBoxPhysicsVehicleGravity_CheckedChanged);
            // 
            // panelPhysicsCharacter
            // 
            this.panelPhysicsCharacter.AutoSize = true;
            this.panelPhysicsCharacter.Controls.Add(this.valueSpinnerControlPhysicsCharacterMargin);
            this.panelPhysicsCharacter.Controls.Add(this.label1);
            this.panelPhysicsCharacter.Controls.Add(this.valueSpinnerControlPhysicsCharacterMaxStep);
            this.panelPhysicsCharacter.Controls.Add(this.label20);
            this.panelPhysicsCharacter.Controls.Add(this.valueSpinnerControlPhysicsCharacterMaxSlope);
            this.panelPhysicsCharacter.Controls.Add(this.label19);
            this.panelPhysicsCharacter.Controls.Add(this.valueSpinnerControlPhysicsCharacterOffsetY);
            this.panelPhysicsCharacter.Controls.Add(this.label17);
            this.panelPhysicsCharacter.Controls.Add(this.valueSpinnerControlPhysicsCharacterRadius);
            this.panelPhysicsCharacter.Controls.Add(this.label16);
            this.panelPhysicsCharacter.Controls.Add(this.valueSpinnerControlPhysicsCharacterHeight);
            this.panelPhysicsCharacter.Controls.Add(this.label15);
            this.panelPhysicsCharacter.Controls.Add(this.checkBoxPhysicsCharacterScale);
            this.panelPhysicsCharacter.Controls.Add(this.checkBoxPhysicsCharacterGravity);
            this.panelPhysicsCharacter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPhysicsCharacter.Location = new System.Drawing.Point(3, 417);
            this.panelPhysicsCharacter.Name = "panelPhysicsCharacter";
            this.panelPhysicsCharacter.Size = new System.Drawing.Size(245, 232);
            this.panelPhysicsCharacter.TabIndex = 21;
            // 
            // valueSpinnerControlPhysicsCharacterMaxStep
            // 
            this.valueSpinnerControlPhysicsCharacterMaxStep.AutoSize = true;
            this.valueSpinnerControlPhysicsCharacterMaxStep.DecimalPlaces = 3;
            this.valueSpinnerControlPhysicsCharacterMaxStep.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlPhysicsCharacterMaxStep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.valueSpinnerControlPhysicsCharacterMaxStep.IgnoreDecimalPlaces = 0;
            this.valueSpinnerControlPhysicsCharacterMaxStep.Location = new System.Drawing.Point(0, 179);
            this.valueSpinnerControlPhysicsCharacterMaxStep.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlPhysicsCharacterMaxStep.Max = 10000F;
            this.valueSpinnerControlPhysicsCharacterMaxStep.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlPhysicsCharacterMaxStep.Min = 0.001F;
            this.valueSpinnerControlPhysicsCharacterMaxStep.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlPhysicsCharacterMaxStep.Name = "valueSpinnerControlPhysicsCharacterMaxStep";
            this.valueSpinnerControlPhysicsCharacterMaxStep.Size = new System.Drawing.Size(245, 20);
            this.valueSpinnerControlPhysicsCharacterMaxStep.TabIndex = 35;
            this.valueSpinnerControlPhysicsCharacterMaxStep.UseChanging = true;
            this.valueSpinnerControlPhysicsCharacterMaxStep.Value = 0.2F;
            this.valueSpinnerControlPhysicsCharacterMaxStep.ValueChanged += new System.EventHandler(this.valueSpinnerControlPhysicsCharacterMaxStep_ValueChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Dock = System.Windows.Forms.DockStyle.Top;
            this.label20.Location = new System.Drawing.Point(0, 166);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(55, 13);
            this.label20.TabIndex = 34;
            this.label20.Text = "Max Step:";
            // 
            // valueSpinnerControlPhysicsCharacterMaxSlope
            // 
            this.valueSpinnerControlPhysicsCharacterMaxSlope.AutoSize = true;
            this.valueSpinnerControlPhysicsCharacterMaxSlope.DecimalPlaces = 3;
            this.valueSpinnerControlPhysicsCharacterMaxSlope.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlPhysicsCharacterMaxSlope.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.valueSpinnerControlPhysicsCharacterMaxSlope.IgnoreDecimalPlaces = 3;
            this.valueSpinnerControlPhysicsCharacterMaxSlope.Location = new System.Drawing.Point(0, 146);
            this.valueSpinnerControlPhysicsCharacterMaxSlope.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlPhysicsCharacterMaxSlope.Max = 89F;
            this.valueSpinnerControlPhysicsCharacterMaxSlope.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlPhysicsCharacterMaxSlope.Min = 1F;
            this.valueSpinnerControlPhysicsCharacterMaxSlope.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlPhysicsCharacterMaxSlope.Name = "valueSpinnerControlPhysicsCharacterMaxSlope";
            this.valueSpinnerControlPhysicsCharacterMaxSlope.Size = new System.Drawing.Size(245, 20);
            this.valueSpinnerControlPhysicsCharacterMaxSlope.TabIndex = 33;
            this.valueSpinnerControlPhysicsCharacterMaxSlope.UseChanging = true;
            this.valueSpinnerControlPhysicsCharacterMaxSlope.Value = 45F;
            this.valueSpinnerControlPhysicsCharacterMaxSlope.ValueChanged += new System.EventHandler(this.valueSpinnerControlPhysicsCharacterMaxSlope_ValueChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Dock = System.Windows.Forms.DockStyle.Top;
            this.label19.Location = new System.Drawing.Point(0, 133);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(60, 13);
            this.label19.TabIndex = 32;
            this.label19.Text = "Max Slope:";
            // 
            // valueSpinnerControlPhysicsCharacterOffsetY
            // 
            this.valueSpinnerControlPhysicsCharacterOffsetY.AutoSize = true;
            this.valueSpinnerControlPhysicsCharacterOffsetY.DecimalPlaces = 3;
            this.valueSpinnerControlPhysicsCharacterOffsetY.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlPhysicsCharacterOffsetY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.valueSpinnerControlPhysicsCharacterOffsetY.IgnoreDecimalPlaces = 0;
            this.valueSpinnerControlPhysicsCharacterOffsetY.Location = new System.Drawing.Point(0, 113);
            this.valueSpinnerControlPhysicsCharacterOffsetY.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlPhysicsCharacterOffsetY.Max = 1000F;
            this.valueSpinnerControlPhysicsCharacterOffsetY.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlPhysicsCharacterOffsetY.Min = -1000F;
            this.valueSpinnerControlPhysicsCharacterOffsetY.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlPhysicsCharacterOffsetY.Name = "valueSpinnerControlPhysicsCharacterOffsetY";
            this.valueSpinnerControlPhysicsCharacterOffsetY.Size = new System.Drawing.Size(245, 20);
            this.valueSpinnerControlPhysicsCharacterOffsetY.TabIndex = 31;
            this.valueSpinnerControlPhysicsCharacterOffsetY.UseChanging = true;
            this.valueSpinnerControlPhysicsCharacterOffsetY.Value = 0F;
            this.valueSpinnerControlPhysicsCharacterOffsetY.ValueChanged += new System.EventHandler(this.valueSpinnerControlPhysicsCharacterOffsetY_ValueChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Dock = System.Windows.Forms.DockStyle.Top;
            this.label17.Location = new System.Drawing.Point(0, 100);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(48, 13);
            this.label17.TabIndex = 30;
            this.label17.Text = "Offset Y:";
            // 
            // valueSpinnerControlPhysicsCharacterRadius
            // 
            this.valueSpinnerControlPhysicsCharacterRadius.AutoSize = true;
            this.valueSpinnerControlPhysicsCharacterRadius.DecimalPlaces = 3;
            this.valueSpinnerControlPhysicsCharacterRadius.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlPhysicsCharacterRadius.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.valueSpinnerControlPhysicsCharacterRadius.IgnoreDecimalPlaces = 0;
            this.valueSpinnerControlPhysicsCharacterRadius.Location = new System.Drawing.Point(0, 80);
            this.valueSpinnerControlPhysicsCharacterRadius.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlPhysicsCharacterRadius.Max = 1000F;
            this.valueSpinnerControlPhysicsCharacterRadius.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlPhysicsCharacterRadius.Min = 0.01F;
            this.valueSpinnerControlPhysicsCharacterRadius.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlPhysicsCharacterRadius.Name = "valueSpinnerControlPhysicsCharacterRadius";
            this.valueSpinnerControlPhysicsCharacterRadius.Size = new System.Drawing.Size(245, 20);
            this.valueSpinnerControlPhysicsCharacterRadius.TabIndex = 29;
            this.valueSpinnerControlPhysicsCharacterRadius.UseChanging = true;
            this.valueSpinnerControlPhysicsCharacterRadius.Value = 0.2F;
            this.valueSpinnerControlPhysicsCharacterRadius.ValueChanged += new System.EventHandler(this.valueSpinnerControlPhysicsCharacterRadius_ValueChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Dock = System.Windows.Forms.DockStyle.Top;
            this.label16.Location = new System.Drawing.Point(0, 67);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(43, 13);
            this.label16.TabIndex = 28;
            this.label16.Text = "Radius:";
            // 
            // valueSpinnerControlPhysicsCharacterHeight
            // 
            this.valueSpinnerControlPhysicsCharacterHeight.AutoSize = true;
            this.valueSpinnerControlPhysicsCharacterHeight.DecimalPlaces = 3;
            this.valueSpinnerControlPhysicsCharacterHeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlPhysicsCharacterHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.valueSpinnerControlPhysicsCharacterHeight.IgnoreDecimalPlaces = 0;
            this.valueSpinnerControlPhysicsCharacterHeight.Location = new System.Drawing.Point(0, 47);
            this.valueSpinnerControlPhysicsCharacterHeight.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlPhysicsCharacterHeight.Max = 1000F;
            this.valueSpinnerControlPhysicsCharacterHeight.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlPhysicsCharacterHeight.Min = 0.01F;
            this.valueSpinnerControlPhysicsCharacterHeight.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlPhysicsCharacterHeight.Name = "valueSpinnerControlPhysicsCharacterHeight";
            this.valueSpinnerControlPhysicsCharacterHeight.Size = new System.Drawing.Size(245, 20);
            this.valueSpinnerControlPhysicsCharacterHeight.TabIndex = 27;
            this.valueSpinnerControlPhysicsCharacterHeight.UseChanging = true;
            this.valueSpinnerControlPhysicsCharacterHeight.Value = 1F;
            this.valueSpinnerControlPhysicsCharacterHeight.ValueChanged += new System.EventHandler(this.valueSpinnerControlPhysicsCharacterHeight_ValueChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Dock = System.Windows.Forms.DockStyle.Top;
            this.label15.Location = new System.Drawing.Point(0, 34);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 13);
            this.label15.TabIndex = 26;
            this.label15.Text = "Height:";
            // 
            // checkBoxPhysicsCharacterScale
            // 
            this.checkBoxPhysicsCharacterScale.AutoSize = true;
            this.checkBoxPhysicsCharacterScale.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxPhysicsCharacterScale.Location = new System.Drawing.Point(0, 17);
            this.checkBoxPhysicsCharacterScale.Name = "checkBoxPhysicsCharacterScale";
            this.checkBoxPhysicsCharacterScale.Size = new System.Drawing.Size(245, 17);
            this.checkBoxPhysicsCharacterScale.TabIndex = 25;
            this.checkBoxPhysicsCharacterScale.Text = "Scale with object";
            this.checkBoxPhysicsCharacterScale.UseVisualStyleBackColor = true;
            this.checkBoxPhysicsCharacterScale.CheckedChanged += new System.EventHandler(this.checkBoxPhysicsCharacterScale_CheckedChanged);
            // 
            // checkBoxPhysicsCharacterGravity
            // 
            this.checkBoxPhysicsCharacterGravity.AutoSize = true;
            this.checkBoxPhysicsCharacterGravity.Checked = true;
            this.checkBoxPhysicsCharacterGravity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPhysicsCharacterGravity.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxPhysicsCharacterGravity.Location = new System.Drawing.Point(0, 0);
            this.checkBoxPhysicsCharacterGravity.Name = "checkBoxPhysicsCharacterGravity";
            this.checkBoxPhysicsCharacterGravity.Size = new System.Drawing.Size(245, 17);
            this.checkBoxPhysicsCharacterGravity.TabIndex = 24;
            this.checkBoxPhysicsCharacterGravity.Text = "Apply gravity";
            this.checkBoxPhysicsCharacterGravity.CheckedChanged += new System.EventHandler(this.checkBoxPhysicsCharacterGravity_CheckedChanged);
            // 
            // panelPhysicsNormal
            // 
            this.panelPhysicsNormal.AutoSize = true;
            this.panelPhysicsNormal.Controls.Add(this.uxRestitutionValueSpinnerControl);
            this.panelPhysicsNormal.Controls.Add(this.uxRestitutionLabel);
            this.panelPhysicsNormal.Controls.Add(this.uxFrictionValueSpinnerControl);
            this.panelPhysicsNormal.Controls.Add(this.uxFrictionLabel);
            this.panelPhysicsNormal.Controls.Add(this.uxMassValueSpinnerControl);
            this.panelPhysicsNormal.Controls.Add(this.comboBoxPhysicsNormalMassDensity);
            this.panelPhysicsNormal.Controls.Add(this.uxActiveInitiallyCheckBox);
            this.panelPhysicsNormal.Controls.Add(this.checkBoxPhysicsRotation);
            this.panelPhysicsNormal.Controls.Add(this.checkBoxPhysicsGravity);
            this.panelPhysicsNormal.Controls.Add(this.uxAllowMovement);
            this.panelPhysicsNormal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPhysicsNormal.Location = new System.Drawing.Point(3, 243);
            this.panelPhysicsNormal.Name = "panelPhysicsNormal";
            this.panelPhysicsNormal.Size = new System.Drawing.Size(245, 174);
            this.panelPhysicsNormal.TabIndex = 20;
            // 
            // uxRestitutionValueSpinnerControl
            // 
            this.uxRestitutionValueSpinnerControl.AutoSize = true;
            this.uxRestitutionValueSpinnerControl.DecimalPlaces = 3;
            this.uxRestitutionValueSpinnerControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxRestitutionValueSpinnerControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.uxRestitutionValueSpinnerControl.IgnoreDecimalPlaces = 0;
            this.uxRestitutionValueSpinnerControl.Location = new System.Drawing.Point(0, 154);
            this.uxRestitutionValueSpinnerControl.Margin = new System.Windows.Forms.Padding(0);
            this.uxRestitutionValueSpinnerControl.Max = 1F;
            this.uxRestitutionValueSpinnerControl.MaximumSize = new System.Drawing.Size(1280, 20);
            this.uxRestitutionValueSpinnerControl.Min = 0F;
            this.uxRestitutionValueSpinnerControl.MinimumSize = new System.Drawing.Size(32, 20);
            this.uxRestitutionValueSpinnerControl.Name = "uxRestitutionValueSpinnerControl";
            this.uxRestitutionValueSpinnerControl.Size = new System.Drawing.Size(245, 20);
            this.uxRestitutionValueSpinnerControl.TabIndex = 23;
            this.uxRestitutionValueSpinnerControl.UseChanging = false;
            this.uxRestitutionValueSpinnerControl.Value = 1F;
            this.uxRestitutionValueSpinnerControl.ValueChanged += new System.EventHandler(this.uxRestitutionValueSpinnerControl_ValueChanged);
            // 
            // uxRestitutionLabel
            // 
            this.uxRestitutionLabel.AutoSize = true;
            this.uxRestitutionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxRestitutionLabel.Location = new System.Drawing.Point(0, 141);
            this.uxRestitutionLabel.Name = "uxRestitutionLabel";
            this.uxRestitutionLabel.Size = new System.Drawing.Size(47, 13);
            this.uxRestitutionLabel.TabIndex = 22;
            this.uxRestitutionLabel.Text = "Bounce:";
            // 
            // uxFrictionValueSpinnerControl
            // 
            this.uxFrictionValueSpinnerControl.AutoSize = true;
            this.uxFrictionValueSpinnerControl.DecimalPlaces = 3;
            this.uxFrictionValueSpinnerControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxFrictionValueSpinnerControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.uxFrictionValueSpinnerControl.IgnoreDecimalPlaces = 0;
            this.uxFrictionValueSpinnerControl.Location = new System.Drawing.Point(0, 121);
            this.uxFrictionValueSpinnerControl.Margin = new System.Windows.Forms.Padding(0);
            this.uxFrictionValueSpinnerControl.Max = 1F;
            this.uxFrictionValueSpinnerControl.MaximumSize = new System.Drawing.Size(1280, 20);
            this.uxFrictionValueSpinnerControl.Min = 0F;
            this.uxFrictionValueSpinnerControl.MinimumSize = new System.Drawing.Size(32, 20);
            this.uxFrictionValueSpinnerControl.Name = "uxFrictionValueSpinnerControl";
            this.uxFrictionValueSpinnerControl.Size = new System.Drawing.Size(245, 20);
            this.uxFrictionValueSpinnerControl.TabIndex = 21;
            this.uxFrictionValueSpinnerControl.UseChanging = false;
            this.uxFrictionValueSpinnerControl.Value = 1F;
            this.uxFrictionValueSpinnerControl.ValueChanged += new System.EventHandler(this.uxFrictionValueSpinnerControl_ValueChanged);
            // 
            // uxFrictionLabel
            // 
            this.uxFrictionLabel.AutoSize = true;
            this.uxFrictionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxFrictionLabel.Location = new System.Drawing.Point(0, 108);
            this.uxFrictionLabel.Name = "uxFrictionLabel";
            this.uxFrictionLabel.Size = new System.Drawing.Size(44, 13);
            this.uxFrictionLabel.TabIndex = 20;
            this.uxFrictionLabel.Text = "Friction:";
            // 
            // uxMassValueSpinnerControl
            // 
            this.uxMassValueSpinnerControl.AutoSize = true;
            this.uxMassValueSpinnerControl.DecimalPlaces = 3;
            this.uxMassValueSpinnerControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxMassValueSpinnerControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.uxMassValueSpinnerControl.IgnoreDecimalPlaces = 0;
            this.uxMassValueSpinnerControl.Location = new System.Drawing.Point(0, 88);
            this.uxMassValueSpinnerControl.Margin = new System.Windows.Forms.Padding(0);
            this.uxMassValueSpinnerControl.Max = 1000000F;
            this.uxMassValueSpinnerControl.MaximumSize = new System.Drawing.Size(1280, 20);
            this.uxMassValueSpinnerControl.Min = 0.001F;
            this.uxMassValueSpinnerControl.MinimumSize = new System.Drawing.Size(32, 20);
            this.uxMassValueSpinnerControl.Name = "uxMassValueSpinnerControl";
            this.uxMassValueSpinnerControl.Size = new System.Drawing.Size(245, 20);
            this.uxMassValueSpinnerControl.TabIndex = 19;
            this.uxMassValueSpinnerControl.UseChanging = false;
            this.uxMassValueSpinnerControl.Value = 1F;
            this.uxMassValueSpinnerControl.ValueChanged += new System.EventHandler(this.uxMassValueSpinnerControl_ValueChanged);
            // 
            // comboBoxPhysicsNormalMassDensity
            // 
            this.comboBoxPhysicsNormalMassDensity.DisplayMember = "Text";
            this.comboBoxPhysicsNormalMassDensity.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxPhysicsNormalMassDensity.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxPhysicsNormalMassDensity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPhysicsNormalMassDensity.FormattingEnabled = true;
            this.comboBoxPhysicsNormalMassDensity.ItemHeight = 14;
            this.comboBoxPhysicsNormalMassDensity.Items.AddRange(new object[] {
            this.comboItem3,
            this.comboItem4});
            this.comboBoxPhysicsNormalMassDensity.Location = new System.Drawing.Point(0, 68);
            this.comboBoxPhysicsNormalMassDensity.Name = "comboBoxPhysicsNormalMassDensity";
            this.comboBoxPhysicsNormalMassDensity.Size = new System.Drawing.Size(245, 20);
            this.comboBoxPhysicsNormalMassDensity.TabIndex = 24;
            this.comboBoxPhysicsNormalMassDensity.SelectedIndexChanged += new System.EventHandler(this.comboBoxPhysicsNormalMassDensity_SelectedIndexChanged);
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "Mass";
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "Density";
            // 
            // uxActiveInitiallyCheckBox
            // 
            this.uxActiveInitiallyCheckBox.AutoSize = true;
            this.uxActiveInitiallyCheckBox.Checked = true;
            this.uxActiveInitiallyCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uxActiveInitiallyCheckBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxActiveInitiallyCheckBox.Location = new System.Drawing.Point(0, 51);
            this.uxActiveInitiallyCheckBox.Name = "uxActiveInitiallyCheckBox";
            this.uxActiveInitiallyCheckBox.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.uxActiveInitiallyCheckBox.Size = new System.Drawing.Size(245, 17);
            this.uxActiveInitiallyCheckBox.TabIndex = 17;
            this.uxActiveInitiallyCheckBox.Text = "Active initially";
            this.uxActiveInitiallyCheckBox.CheckedChanged += new System.EventHandler(this.uxActiveInitiallyCheckBox_CheckedChanged);
            // 
            // checkBoxPhysicsRotation
            // 
            this.checkBoxPhysicsRotation.AutoSize = true;
            this.checkBoxPhysicsRotation.Checked = true;
            this.checkBoxPhysicsRotation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPhysicsRotation.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxPhysicsRotation.Location = new System.Drawing.Point(0, 34);
            this.checkBoxPhysicsRotation.Name = "checkBoxPhysicsRotation";
            this.checkBoxPhysicsRotation.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.checkBoxPhysicsRotation.Size = new System.Drawing.Size(245, 17);
            this.checkBoxPhysicsRotation.TabIndex = 16;
            this.checkBoxPhysicsRotation.Text = "Rotation";
            this.checkBoxPhysicsRotation.CheckedChanged += new System.EventHandler(this.checkBoxPhysicsRotation_CheckedChanged);
            // 
            // checkBoxPhysicsGravity
            // 
            this.checkBoxPhysicsGravity.AutoSize = true;
            this.checkBoxPhysicsGravity.Checked = true;
            this.checkBoxPhysicsGravity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPhysicsGravity.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxPhysicsGravity.Location = new System.Drawing.Point(0, 17);
            this.checkBoxPhysicsGravity.Name = "checkBoxPhysicsGravity";
            this.checkBoxPhysicsGravity.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.checkBoxPhysicsGravity.Size = new System.Drawing.Size(245, 17);
            this.checkBoxPhysicsGravity.TabIndex = 15;
            this.checkBoxPhysicsGravity.Text = "Apply gravity";
            this.checkBoxPhysicsGravity.CheckedChanged += new System.EventHandler(this.checkBoxPhysicsGravity_CheckedChanged);
            // 
            // uxAllowMovement
            // 
            this.uxAllowMovement.AutoSize = true;
            this.uxAllowMovement.Checked = true;
            this.uxAllowMovement.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uxAllowMovement.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxAllowMovement.Location = new System.Drawing.Point(0, 0);
            this.uxAllowMovement.Name = "uxAllowMovement";
            this.uxAllowMovement.Size = new System.Drawing.Size(245, 17);
            this.uxAllowMovement.TabIndex = 14;
            this.uxAllowMovement.Text = "Allow movement ";
            this.uxAllowMovement.CheckedChanged += new System.EventHandler(this.uxAllowMovement_CheckedChanged);
            // 
            // panelPhysicsCloth
            // 
            this.panelPhysicsCloth.AutoSize = true;
            this.panelPhysicsCloth.Controls.Add(this.valueSpinnerControlPhysicsClothThickness);
            this.panelPhysicsCloth.Controls.Add(this.label22);
            this.panelPhysicsCloth.Controls.Add(this.valueSpinnerControlPhysicsClothStretchStiffness);
            this.panelPhysicsCloth.Controls.Add(this.label14);
            this.panelPhysicsCloth.Controls.Add(this.valueSpinnerControlPhysicsClothBendStiffness);
            this.panelPhysicsCloth.Controls.Add(this.label12);
            this.panelPhysicsCloth.Controls.Add(this.valueSpinnerControlPhysicsClothFriction);
            this.panelPhysicsCloth.Controls.Add(this.label13);
            this.panelPhysicsCloth.Controls.Add(this.valueSpinnerControlPhysicsClothMass);
            this.panelPhysicsCloth.Controls.Add(this.comboBoxPhysicsClothMassDensity);
            this.panelPhysicsCloth.Controls.Add(this.checkBoxPhysicsClothGravity);
            this.panelPhysicsCloth.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPhysicsCloth.Location = new System.Drawing.Point(3, 54);
            this.panelPhysicsCloth.Name = "panelPhysicsCloth";
            this.panelPhysicsCloth.Size = new System.Drawing.Size(245, 189);
            this.panelPhysicsCloth.TabIndex = 22;
            // 
            // valueSpinnerControlPhysicsClothThickness
            // 
            this.valueSpinnerControlPhysicsClothThickness.AutoSize = true;
            this.valueSpinnerControlPhysicsClothThickness.DecimalPlaces = 3;
            this.valueSpinnerControlPhysicsClothThickness.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlPhysicsClothThickness.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.valueSpinnerControlPhysicsClothThickness.IgnoreDecimalPlaces = 0;
            this.valueSpinnerControlPhysicsClothThickness.Location = new System.Drawing.Point(0, 169);
            this.valueSpinnerControlPhysicsClothThickness.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlPhysicsClothThickness.Max = 1000F;
            this.valueSpinnerControlPhysicsClothThickness.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlPhysicsClothThickness.Min = 0.001F;
            this.valueSpinnerControlPhysicsClothThickness.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlPhysicsClothThickness.Name = "valueSpinnerControlPhysicsClothThickness";
            this.valueSpinnerControlPhysicsClothThickness.Size = new System.Drawing.Size(245, 20);
            this.valueSpinnerControlPhysicsClothThickness.TabIndex = 13;
            this.valueSpinnerControlPhysicsClothThickness.UseChanging = true;
            this.valueSpinnerControlPhysicsClothThickness.Value = 1F;
            this.valueSpinnerControlPhysicsClothThickness.ValueChanged += new System.EventHandler(this.valueSpinnerControlPhysicsClothThickness_ValueChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Dock = System.Windows.Forms.DockStyle.Top;
            this.label22.Location = new System.Drawing.Point(0, 156);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(59, 13);
            this.label22.TabIndex = 12;
            this.label22.Text = "Thickness:";
            // 
            // valueSpinnerControlPhysicsClothStretchStiffness
            // 
            this.valueSpinnerControlPhysicsClothStretchStiffness.AutoSize = true;
            this.valueSpinnerControlPhysicsClothStretchStiffness.DecimalPlaces = 3;
            this.valueSpinnerControlPhysicsClothStretchStiffness.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlPhysicsClothStretchStiffness.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.valueSpinnerControlPhysicsClothStretchStiffness.IgnoreDecimalPlaces = 0;
            this.valueSpinnerControlPhysicsClothStretchStiffness.Location = new System.Drawing.Point(0, 136);
            this.valueSpinnerControlPhysicsClothStretchStiffness.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlPhysicsClothStretchStiffness.Max = 1F;
            this.valueSpinnerControlPhysicsClothStretchStiffness.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlPhysicsClothStretchStiffness.Min = 0F;
            this.valueSpinnerControlPhysicsClothStretchStiffness.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlPhysicsClothStretchStiffness.Name = "valueSpinnerControlPhysicsClothStretchStiffness";
            this.valueSpinnerControlPhysicsClothStretchStiffness.Size = new System.Drawing.Size(245, 20);
            this.valueSpinnerControlPhysicsClothStretchStiffness.TabIndex = 11;
            this.valueSpinnerControlPhysicsClothStretchStiffness.UseChanging = true;
            this.valueSpinnerControlPhysicsClothStretchStiffness.Value = 1F;
            this.valueSpinnerControlPhysicsClothStretchStiffness.ValueChanged += new System.EventHandler(this.valueSpinnerControlPhysicsClothStretchStiffness_ValueChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Dock = System.Windows.Forms.DockStyle.Top;
            this.label14.Location = new System.Drawing.Point(0, 123);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(87, 13);
            this.label14.TabIndex = 10;
            this.label14.Text = "Stretch Stiffness:";
            // 
            // valueSpinnerControlPhysicsClothBendStiffness
            // 
            this.valueSpinnerControlPhysicsClothBendStiffness.AutoSize = true;
            this.valueSpinnerControlPhysicsClothBendStiffness.DecimalPlaces = 3;
            this.valueSpinnerControlPhysicsClothBendStiffness.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlPhysicsClothBendStiffness.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.valueSpinnerControlPhysicsClothBendStiffness.IgnoreDecimalPlaces = 0;
            this.valueSpinnerControlPhysicsClothBendStiffness.Location = new System.Drawing.Point(0, 103);
            this.valueSpinnerControlPhysicsClothBendStiffness.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlPhysicsClothBendStiffness.Max = 1F;
            this.valueSpinnerControlPhysicsClothBendStiffness.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlPhysicsClothBendStiffness.Min = 0F;
            this.valueSpinnerControlPhysicsClothBendStiffness.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlPhysicsClothBendStiffness.Name = "valueSpinnerControlPhysicsClothBendStiffness";
            this.valueSpinnerControlPhysicsClothBendStiffness.Size = new System.Drawing.Size(245, 20);
            this.valueSpinnerControlPhysicsClothBendStiffness.TabIndex = 9;
            this.valueSpinnerControlPhysicsClothBendStiffness.UseChanging = true;
            this.valueSpinnerControlPhysicsClothBendStiffness.Value = 1F;
            this.valueSpinnerControlPhysicsClothBendStiffness.Load += new System.EventHandler(this.valueSpinnerControlPhysicsClothBendStiffness_Load);
            this.valueSpinnerControlPhysicsClothBendStiffness.ValueChanged += new System.EventHandler(this.valueSpinnerControlPhysicsClothBendStiffness_ValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Dock = System.Windows.Forms.DockStyle.Top;
            this.label12.Location = new System.Drawing.Point(0, 90);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(78, 13);
            this.label12.TabIndex = 8;
            this.label12.Text = "Bend Stiffness:";
            // 
            // valueSpinnerControlPhysicsClothFriction
            // 
            this.valueSpinnerControlPhysicsClothFriction.AutoSize = true;
            this.valueSpinnerControlPhysicsClothFriction.DecimalPlaces = 3;
            this.valueSpinnerControlPhysicsClothFriction.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlPhysicsClothFriction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.valueSpinnerControlPhysicsClothFriction.IgnoreDecimalPlaces = 0;
            this.valueSpinnerControlPhysicsClothFriction.Location = new System.Drawing.Point(0, 70);
            this.valueSpinnerControlPhysicsClothFriction.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlPhysicsClothFriction.Max = 1F;
            this.valueSpinnerControlPhysicsClothFriction.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlPhysicsClothFriction.Min = 0F;
            this.valueSpinnerControlPhysicsClothFriction.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlPhysicsClothFriction.Name = "valueSpinnerControlPhysicsClothFriction";
            this.valueSpinnerControlPhysicsClothFriction.Size = new System.Drawing.Size(245, 20);
            this.valueSpinnerControlPhysicsClothFriction.TabIndex = 7;
            this.valueSpinnerControlPhysicsClothFriction.UseChanging = true;
            this.valueSpinnerControlPhysicsClothFriction.Value = 1F;
            this.valueSpinnerControlPhysicsClothFriction.ValueChanged += new System.EventHandler(this.valueSpinnerControlPhysicsClothFriction_ValueChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Dock = System.Windows.Forms.DockStyle.Top;
            this.label13.Location = new System.Drawing.Point(0, 57);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(44, 13);
            this.label13.TabIndex = 6;
            this.label13.Text = "Friction:";
            // 
            // valueSpinnerControlPhysicsClothMass
            // 
            this.valueSpinnerControlPhysicsClothMass.AutoSize = true;
            this.valueSpinnerControlPhysicsClothMass.DecimalPlaces = 3;
            this.valueSpinnerControlPhysicsClothMass.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlPhysicsClothMass.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.valueSpinnerControlPhysicsClothMass.IgnoreDecimalPlaces = 0;
            this.valueSpinnerControlPhysicsClothMass.Location = new System.Drawing.Point(0, 37);
            this.valueSpinnerControlPhysicsClothMass.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlPhysicsClothMass.Max = 1000000F;
            this.valueSpinnerControlPhysicsClothMass.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlPhysicsClothMass.Min = 0.001F;
            this.valueSpinnerControlPhysicsClothMass.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlPhysicsClothMass.Name = "valueSpinnerControlPhysicsClothMass";
            this.valueSpinnerControlPhysicsClothMass.Size = new System.Drawing.Size(245, 20);
            this.valueSpinnerControlPhysicsClothMass.TabIndex = 5;
            this.valueSpinnerControlPhysicsClothMass.UseChanging = true;
            this.valueSpinnerControlPhysicsClothMass.Value = 1F;
            this.valueSpinnerControlPhysicsClothMass.ValueChanged += new System.EventHandler(this.valueSpinnerControlPhysicsClothMass_ValueChanged);
            // 
            // comboBoxPhysicsClothMassDensity
            // 
            this.comboBoxPhysicsClothMassDensity.DisplayMember = "Text";
            this.comboBoxPhysicsClothMassDensity.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxPhysicsClothMassDensity.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxPhysicsClothMassDensity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPhysicsClothMassDensity.FormattingEnabled = true;
            this.comboBoxPhysicsClothMassDensity.ItemHeight = 14;
            this.comboBoxPhysicsClothMassDensity.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2});
            this.comboBoxPhysicsClothMassDensity.Location = new System.Drawing.Point(0, 17);
            this.comboBoxPhysicsClothMassDensity.Name = "comboBoxPhysicsClothMassDensity";
            this.comboBoxPhysicsClothMassDensity.Size = new System.Drawing.Size(245, 20);
            this.comboBoxPhysicsClothMassDensity.TabIndex = 14;
            this.comboBoxPhysicsClothMassDensity.SelectedIndexChanged += new System.EventHandler(this.comboBoxPhysicsClothMassDensity_SelectedIndexChanged);
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "Mass";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "Density";
            // 
            // checkBoxPhysicsClothGravity
            // 
            this.checkBoxPhysicsClothGravity.AutoSize = true;
            this.checkBoxPhysicsClothGravity.Checked = true;
            this.checkBoxPhysicsClothGravity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPhysicsClothGravity.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxPhysicsClothGravity.Location = new System.Drawing.Point(0, 0);
            this.checkBoxPhysicsClothGravity.Name = "checkBoxPhysicsClothGravity";
            this.checkBoxPhysicsClothGravity.Size = new System.Drawing.Size(245, 17);
            this.checkBoxPhysicsClothGravity.TabIndex = 3;
            this.checkBoxPhysicsClothGravity.Text = "Apply gravity";
            this.checkBoxPhysicsClothGravity.CheckedChanged += new System.EventHandler(this.checkBoxPhysicsGravity_CheckedChanged);
            // 
            // comboBoxPhysicsType
            // 
            this.comboBoxPhysicsType.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxPhysicsType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPhysicsType.FormattingEnabled = true;
            this.comboBoxPhysicsType.Items.AddRange(new object[] {
            "Normal",
            "Character",
            "Cloth",
            "Vehicle"});
            this.comboBoxPhysicsType.Location = new System.Drawing.Point(3, 33);
            this.comboBoxPhysicsType.Name = "comboBoxPhysicsType";
            this.comboBoxPhysicsType.Size = new System.Drawing.Size(245, 21);
            this.comboBoxPhysicsType.TabIndex = 2;
            this.comboBoxPhysicsType.SelectedIndexChanged += new System.EventHandler(this.comboBoxPhysicsType_SelectedIndexChanged);
            // 
            // checkBoxPhysicsSolid
            // 
            this.checkBoxPhysicsSolid.AutoSize = true;
            this.checkBoxPhysicsSolid.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxPhysicsSolid.Location = new System.Drawing.Point(3, 16);
            this.checkBoxPhysicsSolid.Name = "checkBoxPhysicsSolid";
            this.checkBoxPhysicsSolid.Size = new System.Drawing.Size(245, 17);
            this.checkBoxPhysicsSolid.TabIndex = 1;
            this.checkBoxPhysicsSolid.Text = "Enable";
            this.checkBoxPhysicsSolid.CheckedChanged += new System.EventHandler(this.checkBoxPhysicsSolid_CheckedChanged);
            // 
            // valueSpinnerControlPhysicsCharacterMargin
            // 
            this.valueSpinnerControlPhysicsCharacterMargin.AutoSize = true;
            this.valueSpinnerControlPhysicsCharacterMargin.DecimalPlaces = 3;
            this.valueSpinnerControlPhysicsCharacterMargin.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlPhysicsCharacterMargin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.valueSpinnerControlPhysicsCharacterMargin.IgnoreDecimalPlaces = 0;
            this.valueSpinnerControlPhysicsCharacterMargin.Location = new System.Drawing.Point(0, 212);
            this.valueSpinnerControlPhysicsCharacterMargin.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlPhysicsCharacterMargin.Max = 1000F;
            this.valueSpinnerControlPhysicsCharacterMargin.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlPhysicsCharacterMargin.Min = 0F;
            this.valueSpinnerControlPhysicsCharacterMargin.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlPhysicsCharacterMargin.Name = "valueSpinnerControlPhysicsCharacterMargin";
            this.valueSpinnerControlPhysicsCharacterMargin.Size = new System.Drawing.Size(245, 20);
            this.valueSpinnerControlPhysicsCharacterMargin.TabIndex = 37;
            this.valueSpinnerControlPhysicsCharacterMargin.UseChanging = true;
            this.valueSpinnerControlPhysicsCharacterMargin.Value = 0.2F;
            this.valueSpinnerControlPhysicsCharacterMargin.ValueChanged += new System.EventHandler(this.valueSpinnerControlPhysicsCharacterMargin_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 199);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 36;
            this.label1.Text = "Margin:";
            // 
            // PhysicsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.groupBoxPhysics);
            this.Name = "PhysicsControl";
            this.Size = new System.Drawing.Size(251, 843);
            this.groupBoxPhysics.ResumeLayout(false);
            this.groupBoxPhysics.PerformLayout();
            this.panelShape.ResumeLayout(false);
            this.panelShape.PerformLayout();
            this.panelPhysicsVehicle.ResumeLayout(false);
            this.panelPhysicsVehicle.PerformLayout();
            this.panelPhysicsCharacter.ResumeLayout(false);
            this.panelPhysicsCharacter.PerformLayout();
            this.panelPhysicsNormal.ResumeLayout(false);
            this.panelPhysicsNormal.PerformLayout();
            this.panelPhysicsCloth.ResumeLayout(false);
            this.panelPhysicsCloth.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The designer's spinner values and box states are only a starting display. RefreshData
        /// overwrites each of them once a keyframe node is loaded.
        /// </summary>
        public PhysicsControl()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The shape settings controls are built here rather than in the designer, and none is
            // placed anywhere yet. UpdatePhysicsPanels puts at most one of them into
            // panelShapeSettings.
            this.physicsShapeBoxControl1 = new PhysicsShapeBoxControl();
            // Docking to the top stacks the chosen control under the shape combo inside the
            // auto-sized settings panel.
            this.physicsShapeBoxControl1.Dock = DockStyle.Top;
            this.physicsShapeBoxControl1.ValueChanged += new EventHandler(this.physicsShapeBoxControl1_ValueChanged);            
            // The capsule, sphere and wheel controls follow the box pattern. Each is built once,
            // docked to the top and wired to its own handler, which writes only that shape's
            // properties.
            this.physicsShapeCapsuleControl1 = new PhysicsShapeCapsuleControl();
            this.physicsShapeCapsuleControl1.Dock = DockStyle.Top;
            this.physicsShapeCapsuleControl1.ValueChanged += new EventHandler(this.physicsShapeCapsuleControl1_ValueChanged);
            this.physicsShapeSphereControl1 = new PhysicsShapeSphereControl();
            this.physicsShapeSphereControl1.Dock = DockStyle.Top;
            this.physicsShapeSphereControl1.ValueChanged += new EventHandler(this.physicsShapeSphereControl1_ValueChanged);
            this.physicsShapeWheelControl1 = new PhysicsShapeWheelControl();
            this.physicsShapeWheelControl1.Dock = DockStyle.Top;
            this.physicsShapeWheelControl1.ValueChanged += new EventHandler(this.physicsShapeWheelControl1_ValueChanged);
        }

        /// <summary>
        /// Writes all three wheel values to every selected object whenever any one of them changes.
        /// </summary>
        void physicsShapeWheelControl1_ValueChanged(object sender, EventArgs e)
        {
            // Unlike AdvancedCommit, the shape handlers test neither systemchanging nor
            // DesignMode, so this empty-selection return is their only early exit.
            XmlNode[] ns = GetNodes();
            if (ns.Length == 0)
                return;

            // Each selected object gets all three wheel values, not only the one that changed.
            // Objects that held different wheel values therefore end up identical after any edit.
            foreach (XmlNode n in ns)
            {
                // Each property gets its own keyframe node from EditKeyframeNode before the value
                // is set into it.
                XmlNode value = se.SceneWorld.EditKeyframeNode(n, true, "physics.shape.wheelRadius");
                XmlRW.SetFloatProperty(value, "physics.shape.wheelRadius", this.physicsShapeWheelControl1.WheelRadius);
                value = se.SceneWorld.EditKeyframeNode(n, true, "physics.shape.wheelWidth");
                XmlRW.SetFloatProperty(value, "physics.shape.wheelWidth", this.physicsShapeWheelControl1.WheelWidth);
                value = se.SceneWorld.EditKeyframeNode(n, true, "physics.shape.wheelSuspension");
                XmlRW.SetFloatProperty(value, "physics.shape.wheelSuspension", this.physicsShapeWheelControl1.WheelSuspension);
            }
            // Called once after the loop, so the whole selection forms a single undo step.
            se.ChangedDoc("Edit Wheel Shape Object Property");
        }


        /// <summary>
        /// Writes the sphere radius to every selected object.
        /// </summary>
        void physicsShapeSphereControl1_ValueChanged(object sender, EventArgs e)
        {
            // Sphere has a single value, so each object needs only one keyframe edit before the
            // one ChangedDoc call.
            XmlNode[] ns = GetNodes();
            if (ns.Length == 0)
                return;

            foreach (XmlNode n in ns)
            {
                XmlNode value = se.SceneWorld.EditKeyframeNode(n, true, "physics.shape.sphereRadius");
                XmlRW.SetFloatProperty(value, "physics.shape.sphereRadius", this.physicsShapeSphereControl1.SphereRadius);
            }
            // Called once after the loop, so the whole selection forms a single undo step.
            se.ChangedDoc("Edit Sphere Shape Object Property");
        }

        /// <summary>
        /// Writes both capsule values to every selected object whenever either of them changes.
        /// </summary>
        void physicsShapeCapsuleControl1_ValueChanged(object sender, EventArgs e)
        {
            // Like the wheel handler, this writes both capsule values even when only one changed,
            // so a multi-selection ends with matching radius and height.
            XmlNode[] ns = GetNodes();
            if (ns.Length == 0)
                return;

            foreach (XmlNode n in ns)
            {
                XmlNode value = se.SceneWorld.EditKeyframeNode(n, true, "physics.shape.capsuleRadius");
                XmlRW.SetFloatProperty(value, "physics.shape.capsuleRadius", this.physicsShapeCapsuleControl1.CapsuleRadius);
                value = se.SceneWorld.EditKeyframeNode(n, true, "physics.shape.capsuleHeight");
                XmlRW.SetFloatProperty(value, "physics.shape.capsuleHeight", this.physicsShapeCapsuleControl1.CapsuleHeight);
            }
            // Called once after the loop, so the whole selection forms a single undo step.
            se.ChangedDoc("Edit Capsule Shape Object Property");
        }

        /// <summary>
        /// Writes all three box sizes to every selected object whenever any one of them changes.
        /// </summary>
        private void physicsShapeBoxControl1_ValueChanged(object sender, EventArgs e)
        {
            // Box sizes are read from the child's properties once per object. With three objects
            // selected this makes nine keyframe edits and a single ChangedDoc call.
            XmlNode[] ns = GetNodes();
            if (ns.Length == 0)
                return;

            foreach (XmlNode n in ns)
            {
                XmlNode value = se.SceneWorld.EditKeyframeNode(n, true, "physics.shape.boxWidth");
                XmlRW.SetFloatProperty(value, "physics.shape.boxWidth", this.physicsShapeBoxControl1.BoxWidth);
                value = se.SceneWorld.EditKeyframeNode(n, true, "physics.shape.boxHeight");
                XmlRW.SetFloatProperty(value, "physics.shape.boxHeight", this.physicsShapeBoxControl1.BoxHeight);
                value = se.SceneWorld.EditKeyframeNode(n, true, "physics.shape.boxDepth");
                XmlRW.SetFloatProperty(value, "physics.shape.boxDepth", this.physicsShapeBoxControl1.BoxDepth);
            }
            // Called once after the loop, so the whole selection forms a single undo step.
            se.ChangedDoc("Edit Box Shape Object Property");
        }

        /// <summary>
        /// Must be called before the panel is used. RefreshData and UpdatePhysicsPanels use se
        /// without a null check, while AdvancedCommit and GetNodes guard against it.
        /// </summary>
        public void Link(SceneEdit3DForm se)
        {
            // Only stores the reference. Nothing is read from the document until RefreshData is
            // called.
            this.se = se;
        }

        /// <summary>
        /// Resolves each selected object to its node by id. Selections with no info, and ids with
        /// no matching node, are skipped. The result is empty when se is null or nothing matches,
        /// and the shape handlers return on empty.
        /// </summary>
        private XmlNode[] GetNodes()
        {
            // A list is used because unmatched selections are skipped, so the final count is not
            // known up front.
            List<XmlNode> nodes = new List<XmlNode>();

            if (se != null)
            {
                // Selection.Count bounds the loop, and SelectionInfo is asked for the same index,
                // so the result follows the selection order.
                for (int i = 0; i < se.Som.Selection.Count; i++)
                {
                    ObjectInfo info = se.SceneWorld.SelectionInfo(i);
                    if (info != null)
                    {
                        // Finds an object element with this id anywhere under the document root.
                        XmlNode node = XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + info.id + "\"]");
                        if(node != null)
                            nodes.Add(node);
                    }
                }
            }
            // When nothing resolves, an array of length zero is returned rather than null, so
            // callers can test Length.
            return nodes.ToArray();
        }

        /// <summary>
        /// Loads the panel from the first selected object only, and does nothing when the selection
        /// is empty or the object has no keyframe node. Needs Link to have been called first.
        /// </summary>
        public void RefreshData()
        {
            if (se.Som.Selection.Count == 0)
                return;

            string id = se.SceneWorld.SelectionInfo(0).id;
            // Looked up with SelectSingleNode on the document root. GetNodes, UpdatePhysicsPanels
            // and AdvancedCommit run the same query through XmlRW.FastGetNode.
            XmlNode ninit0 = se.MemPack.Root.SelectSingleNode("descendant::object[attribute::id=\"" + id + "\"]");
            // false reads the existing keyframe node without creating one. A null result leaves
            // the controls unchanged.
            XmlNode ninit = se.SceneWorld.EditKeyframeNode(ninit0, false);
            if (ninit == null)
                return;
            // The same node is passed as both arguments, so each mixed-state test compares the
            // node with itself. The overload's return value is discarded here.
            RefreshData(ninit, ninit);
        }

        /// <summary>
        /// Values are read from ninit. ninit0 is used only to detect differing values for the mixed
        /// state. Returns whatever UpdatePhysicsPanels returns.
        /// </summary>
        public bool RefreshData(XmlNode ninit0, XmlNode ninit)
        {
            // These start values are kept for any property the reads below leave unset.
            bool gravity = true;
            bool react = false;
            bool solid = false;
            bool userotation = true;
            bool immovable = false;
            // mass and density both start at 1, but density is overwritten by GetPropFloat with a
            // default of 0 before it is tested. A node with neither key therefore shows Mass mode
            // with a value of 1.
            float mass = 1f;
            float density = 1f;
            // Friction and bounce start at 0.5, not the designer spinners' 1, so an object without
            // these properties shows 0.5.
            float friction = 0.5f;
            float restitution = 0.5f;
            // clothStiffness holds the value read from "physics.clothThickness" and feeds the
            // Thickness spinner. It does not feed either stiffness spinner.
            float clothStiffness = 0f;
            float clothBendStiffness = 0.5f;
            float clothStretchStiffness = 0.5f;
            // These start values match the designer spinners: height 1, radius 0.2, offset 0, max
            // slope 45, max step 0.2 and margin 0.2.
            float characterHeight = 1.0f;
            float characterRadius = 0.2f;
            float characterOffsetY = 0f;
            float characterMaxSlope = 45.0f;
            float characterMaxStep = 0.2f;
            float margin = 0.2f;
            bool characterScale = false;
            bool active = true;
            // AdvancedCommit writes the type and shape names in lower case. The tests below
            // lower-case the read value, so a stored "Cloth" or "CLOTH" also selects Cloth.
            string type = "normal";
            string shape = "mesh";

            // Every control assignment below raises its change event. While this flag is true,
            // AdvancedCommit returns at once, so loading values never writes them back into the
            // document or adds an undo step. It is cleared at 1289, only after UpdatePhysicsPanels
            // has run.
            systemchanging = true;

            XmlRW.GetBooleanProperty(ninit, "gravity", ref gravity);
            XmlRW.GetBooleanProperty(ninit, "react", ref react);
            XmlRW.GetBooleanProperty(ninit, "solid", ref solid);
            XmlRW.GetBooleanProperty(ninit, "userotation", ref userotation);
            XmlRW.GetBooleanProperty(ninit, "immovable", ref immovable);
            XmlRW.GetFloatProperty(ninit, "mass", ref mass);
            // This read uses a default of 0 rather than a start value, because 0 is what
            // AdvancedCommit writes when density is not in use.
            density = XmlRW.GetPropFloat(ninit, "physics.density", 0);
            // One friction value is read and later shown in the Normal, Cloth and Vehicle friction
            // spinners.
            XmlRW.GetFloatProperty(ninit, "friction", ref friction);
            XmlRW.GetFloatProperty(ninit, "restitution", ref restitution);
            XmlRW.GetBooleanProperty(ninit, "active", ref active);

            XmlRW.GetStringProperty(ninit, "physics.type", ref type);
            XmlRW.GetFloatProperty(ninit, "physics.clothBendStiffness", ref clothBendStiffness);
            XmlRW.GetFloatProperty(ninit, "physics.clothStretchStiffness", ref clothStretchStiffness);

            XmlRW.GetFloatProperty(ninit, "physics.clothThickness", ref clothStiffness);

            // The character values and the margin are read whatever the stored type is, so
            // switching the combo to Character afterwards shows them at once.
            XmlRW.GetFloatProperty(ninit, "physics.characterHeight", ref characterHeight);
            XmlRW.GetFloatProperty(ninit, "physics.characterRadius", ref characterRadius);
            XmlRW.GetFloatProperty(ninit, "physics.characterOffsetY", ref characterOffsetY);
            XmlRW.GetFloatProperty(ninit, "physics.characterMaxSlope", ref characterMaxSlope);
            XmlRW.GetFloatProperty(ninit, "physics.characterMaxStep", ref characterMaxStep);
            XmlRW.GetFloatProperty(ninit, "physics.margin", ref margin);
            XmlRW.GetBooleanProperty(ninit, "physics.characterScale", ref characterScale);
            // Both keys feed the one flag. The later read wins when a node has both, and the
            // result is shown in both scale boxes.
            XmlRW.GetBooleanProperty(ninit, "physics.scaleWithObject", ref characterScale);

            XmlRW.GetStringProperty(ninit, "physics.shape.type", ref shape);

            // One stored gravity value drives all four boxes, so switching the type shows the same
            // setting.
            checkBoxPhysicsGravity.CheckState = gravity ? CheckState.Checked : CheckState.Unchecked;
            checkBoxPhysicsClothGravity.CheckState = gravity ? CheckState.Checked : CheckState.Unchecked;
            checkBoxPhysicsCharacterGravity.CheckState = gravity ? CheckState.Checked : CheckState.Unchecked;
            checkBoxPhysicsVehicleGravity.CheckState = gravity ? CheckState.Checked : CheckState.Unchecked;
            checkBoxPhysicsCharacterScale.CheckState = characterScale ? CheckState.Checked : CheckState.Unchecked;
            checkBoxPhysicsScaleWithObject.CheckState = characterScale ? CheckState.Checked : CheckState.Unchecked;
            checkBoxPhysicsSolid.CheckState = solid ? CheckState.Checked : CheckState.Unchecked;
            checkBoxPhysicsRotation.CheckState = userotation ? CheckState.Checked : CheckState.Unchecked;
            // The document stores "immovable", but the box asks the opposite question, so the
            // value is inverted both here and at 1606.
            uxAllowMovement.CheckState = immovable ? CheckState.Unchecked : CheckState.Checked;
            // Only a positive density selects Density mode. A missing density reads as 0 through
            // the default passed at 1179, so it falls back to Mass mode, as does a negative one.
            // Each panel has one spinner, and it shows whichever of the two values is in use.
            if (density > 0.0f)
            {
                // Index 1 is the Density item in each selector. Setting it raises each selector's
                // change event, which returns at once under systemchanging.
                comboBoxPhysicsClothMassDensity.SelectedIndex = 1;
                comboBoxPhysicsNormalMassDensity.SelectedIndex = 1;
                comboBoxPhysicsVehicleMassDensity.SelectedIndex = 1;
                // The three mass spinners mirror one value for the same reason.
                uxMassValueSpinnerControl.Value = density;
                valueSpinnerControlPhysicsClothMass.Value = density;
                valueSpinnerControlPhysicsVehicleMass.Value = density;
            }
            else
            {
                // Index 0 is the Mass item. The spinners then show the stored mass, or 1 when the
                // node has none.
                comboBoxPhysicsClothMassDensity.SelectedIndex = 0;
                comboBoxPhysicsNormalMassDensity.SelectedIndex = 0;
                comboBoxPhysicsVehicleMassDensity.SelectedIndex = 0;
                uxMassValueSpinnerControl.Value = mass;
                valueSpinnerControlPhysicsClothMass.Value = mass;
                valueSpinnerControlPhysicsVehicleMass.Value = mass;
            }
            // Normal friction. The Cloth and Vehicle friction spinners get the same value just
            // after.
            uxFrictionValueSpinnerControl.Value = friction;
            // Bounce has no counterpart outside the Normal panel, so only this spinner is loaded
            // from restitution.
            uxRestitutionValueSpinnerControl.Value = restitution;
            valueSpinnerControlPhysicsClothFriction.Value = friction;
            valueSpinnerControlPhysicsClothBendStiffness.Value = clothBendStiffness;
            valueSpinnerControlPhysicsClothStretchStiffness.Value = clothStretchStiffness;
            // Thickness comes from clothStiffness, the variable filled from
            // physics.clothThickness.
            valueSpinnerControlPhysicsClothThickness.Value = clothStiffness;
            valueSpinnerControlPhysicsVehicleFriction.Value = friction;

            // The bounds are set before the values so each value is checked against limits derived
            // from the stored pair rather than the designer limits. With radius 0.2 the height may
            // not go below 0.4. With height 1 the radius may not exceed 0.5.
            valueSpinnerControlPhysicsCharacterHeight.Min = characterRadius*2.0f;
            valueSpinnerControlPhysicsCharacterRadius.Max = characterHeight/2.0f;

            valueSpinnerControlPhysicsCharacterHeight.Value = characterHeight;
            valueSpinnerControlPhysicsCharacterRadius.Value = characterRadius;
            // Offset, slope, step and margin keep their fixed designer ranges: -1000 to 1000, 1 to
            // 89, 0.001 to 10000 and 0 to 1000.
            valueSpinnerControlPhysicsCharacterOffsetY.Value = characterOffsetY;
            valueSpinnerControlPhysicsCharacterMaxSlope.Value = characterMaxSlope;
            valueSpinnerControlPhysicsCharacterMaxStep.Value = characterMaxStep;
            valueSpinnerControlPhysicsCharacterMargin.Value = margin;
            // Active uses the same Checked/Unchecked mapping as the other boxes. A mixed value
            // turns it Indeterminate further down.
            uxActiveInitiallyCheckBox.CheckState = active ? CheckState.Checked : CheckState.Unchecked;
            // The CheckedChanged raised at 1209 sets these only when the box actually flips.
            // Setting them here keeps the enable state right when the loaded value equals the
            // previous one.
            uxMassValueSpinnerControl.Enabled = !immovable;
            checkBoxPhysicsGravity.Enabled = !immovable;
            checkBoxPhysicsRotation.Enabled = !immovable;

            // Matching ignores case, and a missing or unknown type falls back to Normal. Setting
            // SelectedIndex raises comboBoxPhysicsType_SelectedIndexChanged, which rebuilds the
            // panels even while loading.
            if (type.ToLower() == "character")
                comboBoxPhysicsType.SelectedIndex = 1;
            else if (type.ToLower() == "cloth")
                comboBoxPhysicsType.SelectedIndex = 2;
            else if (type.ToLower() == "vehicle")
                comboBoxPhysicsType.SelectedIndex = 3;
            else // default to normal
                comboBoxPhysicsType.SelectedIndex = 0;

            // This index order must match the shape switch in UpdatePhysicsPanels and the one in
            // AdvancedCommit. Missing or unknown shapes fall back to Mesh.
            if (shape.ToLower() == "box")
                comboBoxPhysicsShape.SelectedIndex = 1;
            else if (shape.ToLower() == "sphere")
                comboBoxPhysicsShape.SelectedIndex = 2;
            else if (shape.ToLower() == "capsule")
                comboBoxPhysicsShape.SelectedIndex = 3;
            else if (shape.ToLower() == "wheel")
                comboBoxPhysicsShape.SelectedIndex = 4;
            else // default to mesh
                comboBoxPhysicsShape.SelectedIndex = 0;

            #region Mixed state attribs
            // Mixed-state display: a property whose value differs between the two nodes shows as
            // Indeterminate. This runs after the plain values above so it overrides them.
            if(!XmlRW.NodePropertiesEqual(ninit0, ninit, "solid"))
                checkBoxPhysicsSolid.CheckState = CheckState.Indeterminate;
            // Indeterminate here means the two nodes disagree on immovable, and it replaces the
            // inverted value set above.
            if(!XmlRW.NodePropertiesEqual(ninit0, ninit, "immovable"))
                uxAllowMovement.CheckState = CheckState.Indeterminate;
            // Any gravity difference marks all four gravity boxes, just as one stored value feeds
            // all four.
            if(!XmlRW.NodePropertiesEqual(ninit0, ninit, "gravity"))
            {
                checkBoxPhysicsGravity.CheckState = CheckState.Indeterminate;
                checkBoxPhysicsClothGravity.CheckState = CheckState.Indeterminate;
                checkBoxPhysicsCharacterGravity.CheckState = CheckState.Indeterminate;
                checkBoxPhysicsVehicleGravity.CheckState = CheckState.Indeterminate;
            }
            if (!XmlRW.NodePropertiesEqual(ninit0, ninit, "userotation"))
                checkBoxPhysicsRotation.CheckState = CheckState.Indeterminate;
            if(!XmlRW.NodePropertiesEqual(ninit0, ninit, "active"))
                uxActiveInitiallyCheckBox.CheckState = CheckState.Indeterminate;
            #endregion

            // This still runs under systemchanging, so anything it sets on the controls is not
            // committed. The result tells the caller whether visibility or the shape child
            // changed.
            bool ret =  UpdatePhysicsPanels();
            // From here on, control changes are committed again.
            systemchanging = false;
            return ret;
        }

        /// <summary>
        /// Shows or hides the panels for the enable box and the selected type, and places the
        /// settings control for the selected shape. Returns true only when something changed, and
        /// lays out again only in that case.
        /// </summary>
        private bool UpdatePhysicsPanels()
        {
            // Set by any visibility flip or settings-child swap below. New values pushed into a
            // child that was already shown do not set it.
            bool changed = false;

            // Checked is also true for Indeterminate, so a mixed selection still shows the type
            // panels.
            bool enabled = checkBoxPhysicsSolid.Checked;
            // Each property is assigned only when it differs. Repeated calls with the same state
            // therefore report false and skip the layout pass.
            if (comboBoxPhysicsType.Visible != enabled)
            {
                comboBoxPhysicsType.Visible = enabled;
                changed = true;
            }

            // With the enable box off, all four flags are false. With it on, at most one flag
            // matches the combo index; for example, index 2 shows only the Cloth panel.
            bool normalEnabled = comboBoxPhysicsType.SelectedIndex == 0 && enabled;
            if (this.panelPhysicsNormal.Visible != normalEnabled)
            {
                panelPhysicsNormal.Visible = normalEnabled;
                changed = true;
            }

            bool characterEnabled = comboBoxPhysicsType.SelectedIndex == 1 && enabled;
            if (panelPhysicsCharacter.Visible != characterEnabled)
            {
                panelPhysicsCharacter.Visible = characterEnabled;
                changed = true;
            }

            bool clothEnabled = comboBoxPhysicsType.SelectedIndex == 2 && enabled;
            if (panelPhysicsCloth.Visible != clothEnabled)
            {
                panelPhysicsCloth.Visible = clothEnabled;
                changed = true;
            }

            // Vehicle is index 3, the last item of the type combo.
            bool vehicleEnabled = comboBoxPhysicsType.SelectedIndex == 3 && enabled;
            if (panelPhysicsVehicle.Visible != vehicleEnabled)
            {
                panelPhysicsVehicle.Visible = vehicleEnabled;
                changed = true;
            }

            // The shape panel is shown only for the Normal and Vehicle types. Visible reads false
            // while any parent is hidden, so this follows what is actually on screen rather than
            // what was just assigned.
            bool shapeEnabled = panelPhysicsNormal.Visible || panelPhysicsVehicle.Visible;
            if (panelShape.Visible != shapeEnabled)
            {
                panelShape.Visible = shapeEnabled;
                changed = true;
            }

            // Shape settings are read from the first selected object only. With nothing
            // resolvable, the visibility result is returned without touching the settings panel.
            ObjectInfo info = se.SceneWorld.SelectionInfo(0);
            if (info == null)
                return changed;

            World3D world = ((World3D)se.SceneWorld);
            XmlNode node = XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + info.id + "\"]");
            if (node == null)
                return changed;

            // This is a read-only lookup; false asks not to create a keyframe node.
            XmlNode snode = se.SceneWorld.EditKeyframeNode(node, false);
            // SelectedIndex is -1 while the combo has no selection. No case matches then, and the
            // settings panel is left as it is.
            switch (comboBoxPhysicsShape.SelectedIndex)
            {
                case 0:
                    {
                        // Mesh has no extra settings, so the panel is emptied.
                        if (panelShapeSettings.Controls.Count > 0)
                        {
                            // Clear removes the child without disposing it, so the same instance
                            // can be added back later.
                            panelShapeSettings.Controls.Clear();
                            changed = true;
                        }
                    }
                    break;
                case 1:
                    {
                        // The child is swapped only when it differs, which avoids a needless
                        // relayout. A swap counts as a change.
                        if (panelShapeSettings.Controls.Count != 1 || panelShapeSettings.Controls[0] != this.physicsShapeBoxControl1)
                        {
                            panelShapeSettings.Controls.Clear();
                            panelShapeSettings.Controls.Add(this.physicsShapeBoxControl1);
                            changed = true;
                        }

                        // A size of 1 is used for any dimension the node does not set.
                        float w = 1, h = 1, d = 1;
                        // Width, height and depth are read independently. A node with only
                        // boxWidth 2 shows 2, 1 and 1.
                        XmlRW.GetFloatProperty(snode, "physics.shape.boxWidth", ref w);
                        XmlRW.GetFloatProperty(snode, "physics.shape.boxHeight", ref h);
                        XmlRW.GetFloatProperty(snode, "physics.shape.boxDepth", ref d);

                        // Values are pushed into the child on every call, even when it was already
                        // shown, so a new selection replaces the previous sizes.
                        this.physicsShapeBoxControl1.BoxWidth = w;
                        this.physicsShapeBoxControl1.BoxHeight = h;
                        this.physicsShapeBoxControl1.BoxDepth = d;
                    }
                    break;
                case 2:
                    {
                        if (panelShapeSettings.Controls.Count != 1 || panelShapeSettings.Controls[0] != this.physicsShapeSphereControl1)
                        {
                            panelShapeSettings.Controls.Clear();
                            panelShapeSettings.Controls.Add(this.physicsShapeSphereControl1);
                            changed = true;
                        }

                        // The radius shows 1 when the node has no sphereRadius.
                        float r = 1;
                        XmlRW.GetFloatProperty(snode, "physics.shape.sphereRadius", ref r);

                        this.physicsShapeSphereControl1.SphereRadius = r;
                    }
                    break;
                case 3:
                    {
                        if (panelShapeSettings.Controls.Count != 1 || panelShapeSettings.Controls[0] != this.physicsShapeCapsuleControl1)
                        {
                            panelShapeSettings.Controls.Clear();
                            panelShapeSettings.Controls.Add(this.physicsShapeCapsuleControl1);
                            changed = true;
                        }

                        // The capsule case looks up the keyframe node again. When none exists, it
                        // breaks out and leaves the child shown with whatever values it held
                        // before.
                        snode = se.SceneWorld.EditKeyframeNode(node, false);
                        if (snode == null)
                            break;

                        float r = 1;
                        float h = 1;
                        XmlRW.GetFloatProperty(snode, "physics.shape.capsuleRadius", ref r);
                        XmlRW.GetFloatProperty(snode, "physics.shape.capsuleHeight", ref h);

                        this.physicsShapeCapsuleControl1.CapsuleRadius = r;
                        this.physicsShapeCapsuleControl1.CapsuleHeight = h;
                    }
                    break;
                case 4:
                    {
                        if (panelShapeSettings.Controls.Count != 1 || panelShapeSettings.Controls[0] != this.physicsShapeWheelControl1)
                        {
                            panelShapeSettings.Controls.Clear();
                            panelShapeSettings.Controls.Add(this.physicsShapeWheelControl1);
                            changed = true;
                        }

                        // Same as the capsule case: with no keyframe node, the wheel child stays
                        // shown with its previous values.
                        snode = se.SceneWorld.EditKeyframeNode(node, false);
                        if (snode == null)
                            break;

                        // Radius, width and suspension each default to 1. A node with only
                        // wheelRadius 0.4 shows 0.4, 1 and 1.
                        float r = 1;
                        float w = 1;
                        float s = 1;
                        XmlRW.GetFloatProperty(snode, "physics.shape.wheelRadius", ref r);
                        XmlRW.GetFloatProperty(snode, "physics.shape.wheelWidth", ref w);
                        XmlRW.GetFloatProperty(snode, "physics.shape.wheelSuspension", ref s);

                        this.physicsShapeWheelControl1.WheelRadius = r;
                        this.physicsShapeWheelControl1.WheelWidth = w;
                        this.physicsShapeWheelControl1.WheelSuspension = s;
                    }
                    break;
            }

            // The group auto-sizes, so a layout pass lets it fit the panels that are now visible.
            if(changed)
                groupBoxPhysics.PerformLayout();
            return changed;
        }

        #region Callbacks

        /// <summary>
        /// All three friction spinners lead to the same commit. AdvancedCommit takes the value from
        /// the spinner on the visible panel, not from the sender.
        /// </summary>
        private void uxFrictionValueSpinnerControl_ValueChanged(object sender, EventArgs e)
        {
            AdvancedCommit("friction");
        }
        
        /// <summary>
        /// Bounce writes "restitution" from the Normal spinner to every selected object.
        /// </summary>
        private void uxRestitutionValueSpinnerControl_ValueChanged(object sender, EventArgs e)
        {
            AdvancedCommit("restitution");
        }

        /// <summary>
        /// Rotation box. An Indeterminate state commits as true, since Checked reads true for it.
        /// </summary>
        private void checkBoxPhysicsRotation_CheckedChanged(object sender, EventArgs e)
        {
            AdvancedCommit("userotation");
        }

        /// <summary>
        /// The type is committed first and the panels are rebuilt after it. During RefreshData the
        /// commit is skipped, but the rebuild still runs.
        /// </summary>
        private void comboBoxPhysicsType_SelectedIndexChanged(object sender, EventArgs e)
        {
            AdvancedCommit("physics.type");
            UpdatePhysicsPanels();
        }

        /// <summary>
        /// Each gravity box commits the one "gravity" property, with the value taken from the box
        /// on the visible panel.
        /// </summary>
        private void checkBoxPhysicsCharacterGravity_CheckedChanged(object sender, EventArgs e)
        {
            AdvancedCommit("gravity");
        }

        private void checkBoxPhysicsClothGravity_CheckedChanged(object sender, EventArgs e)
        {
            AdvancedCommit("gravity");
        }

        /// <summary>
        /// Cloth mass spinner. Whether it stores mass or density depends on the Cloth selector.
        /// </summary>
        private void valueSpinnerControlPhysicsClothMass_ValueChanged(object sender, EventArgs e)
        {
            AdvancedCommit("mass");
        }

        private void valueSpinnerControlPhysicsClothFriction_ValueChanged(object sender, EventArgs e)
        {
            AdvancedCommit("friction");
        }

        /// <summary>
        /// The cloth stiffness values are written whatever type panel is visible.
        /// </summary>
        private void valueSpinnerControlPhysicsClothBendStiffness_ValueChanged(object sender, EventArgs e)
        {
            AdvancedCommit("physics.clothBendStiffness");
        }

        private void valueSpinnerControlPhysicsClothStretchStiffness_ValueChanged(object sender, EventArgs e)
        {
            AdvancedCommit("physics.clothStretchStiffness");
        }

        /// <summary>
        /// Height and radius are written as shown. Their cross limits are set only when RefreshData
        /// loads a node.
        /// </summary>
        private void valueSpinnerControlPhysicsCharacterHeight_ValueChanged(object sender, EventArgs e)
        {
            AdvancedCommit("physics.characterHeight");
        }

        private void valueSpinnerControlPhysicsCharacterRadius_ValueChanged(object sender, EventArgs e)
        {
            AdvancedCommit("physics.characterRadius");
        }

        private void valueSpinnerControlPhysicsCharacterOffsetY_ValueChanged(object sender, EventArgs e)
        {
            AdvancedCommit("physics.characterOffsetY");
        }

        /// <summary>
        /// Writes the shape name for the new index. The settings control on screen is chosen by
        /// UpdatePhysicsPanels.
        /// </summary>
        private void comboBoxPhysicsShape_SelectedIndexChanged(object sender, EventArgs e)
        {
            AdvancedCommit("physics.shape.type");
        }

        private void valueSpinnerControlPhysicsCharacterMaxSlope_ValueChanged(object sender, EventArgs e)
        {
            AdvancedCommit("physics.characterMaxSlope");
        }

        private void valueSpinnerControlPhysicsCharacterMaxStep_ValueChanged(object sender, EventArgs e)
        {
            AdvancedCommit("physics.characterMaxStep");
        }

        /// <summary>
        /// The character box writes physics.scaleWithObject, the key RefreshData reads last, so on
        /// reload this value wins over physics.characterScale.
        /// </summary>
        private void checkBoxPhysicsCharacterScale_CheckedChanged(object sender, EventArgs e)
        {
            AdvancedCommit("physics.scaleWithObject");
        }

        private void panelPhysicsCloth_Paint(object sender, PaintEventArgs e)
        {
        }

        private void checkBoxPhysicsVehicleGravity_CheckedChanged(object sender, EventArgs e)
        {
            AdvancedCommit("gravity");
        }

        /// <summary>
        /// Vehicle mass spinner. The mass-or-density rule in AdvancedCommit applies as for the
        /// other panels.
        /// </summary>
        private void valueSpinnerControlPhysicsVehicleMass_ValueChanged(object sender, EventArgs e)
        {
            AdvancedCommit("mass");
        }

        private void valueSpinnerControlPhysicsVehicleFriction_ValueChanged(object sender, EventArgs e)
        {
            AdvancedCommit("friction");
        }

        /// <summary>
        /// Thickness is stored under physics.clothThickness, the key RefreshData reads into
        /// clothStiffness.
        /// </summary>
        private void valueSpinnerControlPhysicsClothThickness_ValueChanged(object sender, EventArgs e)
        {
            AdvancedCommit("physics.clothThickness");
        }

        #endregion

        /// <summary>
        /// Every control callback uses this overload, so each edit ends with a ChangedDoc call.
        /// </summary>
        void AdvancedCommit(string propname)
        {
            AdvancedCommit(propname, true);
        }

        /// <summary>
        /// final true records the edit through ChangedDoc as one undoable step for the whole
        /// selection. false only marks the world as changed. Only the branch whose name equals
        /// propname writes.
        /// </summary>
        void AdvancedCommit(string propname, bool final)
        {
            // Returns while RefreshData is loading values, and in the designer, where no scene
            // exists.
            if (systemchanging || DesignMode)
                return;

            bool commitall = false;
            #region Update Objects
            // Needs Link to have been called and the scene to be loaded. Otherwise nothing is
            // written and no undo entry is made.
            if (se == null || se.Som == null || se.SceneWorld == null)
                return;

            // Objects are resolved by id on each call, and a null SelectionInfo entry is skipped.
            for (int i = 0; i < se.Som.Selection.Count; i++)
            {
                ObjectInfo info = se.SceneWorld.SelectionInfo(i);
                if (info != null)
                {
                    // SceneWorld must be a World3D here, or the cast throws.
                    World3D world = ((World3D)se.SceneWorld);
                    // Each branch below asks EditKeyframeNode, with true and the property name,
                    // for the node to write into, as the shape handlers do.
                    XmlNode node = XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + info.id + "\"]");
                    XmlNode propnode;

                    // All four gravity boxes share one "gravity" property. The value comes from
                    // the box on whichever type panel is visible. When no type panel is visible,
                    // the node is fetched but nothing is written.
                    if (commitall || string.Equals(propname, "gravity")) 
                    {
                        propnode = world.EditKeyframeNode(node, true, "gravity");
                        // A box in the Indeterminate state reads as Checked. Committing from a
                        // mixed display therefore writes true.
                        if (panelPhysicsNormal.Visible)
                            XmlRW.SetBooleanProperty(propnode, "gravity", checkBoxPhysicsGravity.Checked);
                        else if (panelPhysicsCharacter.Visible)
                            XmlRW.SetBooleanProperty(propnode, "gravity", checkBoxPhysicsCharacterGravity.Checked);
                        else if (panelPhysicsCloth.Visible)
                            XmlRW.SetBooleanProperty(propnode, "gravity", checkBoxPhysicsClothGravity.Checked);
                        else if (panelPhysicsVehicle.Visible)
                            XmlRW.SetBooleanProperty(propnode, "gravity", checkBoxPhysicsVehicleGravity.Checked);
                    }
                    if (commitall || string.Equals(propname, "solid"))
                    {
                        propnode = world.EditKeyframeNode(node, true, "solid");
                        // An Indeterminate enable box reads as Checked, so committing it writes
                        // true.
                        XmlRW.SetBooleanProperty(propnode, "solid", checkBoxPhysicsSolid.Checked);
                    }
                    if (commitall || string.Equals(propname, "immovable"))
                    {
                        propnode = world.EditKeyframeNode(node, true, "immovable");
                        // The box is inverted here: Checked stores immovable false, and an
                        // Indeterminate box also reads Checked and stores false.
                        XmlRW.SetBooleanProperty(propnode, "immovable", !uxAllowMovement.Checked);
                    }
                    // Mass and density are exclusive. The chosen one gets the spinner value and
                    // the other is written as 0. RefreshData reads that back through its density >
                    // 0 test. For example, Density mode with 750 stores density 750 and mass 0,
                    // and reloads as Density 750. Mass mode with 2 stores mass 2 and density 0,
                    // and reloads as Mass 2.
                    if (commitall || string.Equals(propname, "mass"))
                    {
                        if (panelPhysicsNormal.Visible)
                        {
                            // Index 0 is the "Mass" item and index 1 is "Density", in the order
                            // the designer added them. The spinner's Min of 0.001 keeps the stored
                            // value above zero, so a reload lands on the same mode.
                            if (comboBoxPhysicsNormalMassDensity.SelectedIndex == 0)
                            {
                                propnode = world.EditKeyframeNode(node, true, "mass");
                                XmlRW.SetFloatProperty(propnode, "mass", (float)uxMassValueSpinnerControl.Value);
                                propnode = world.EditKeyframeNode(node, true, "physics.density");
                                XmlRW.SetFloatProperty(propnode, "physics.density", 0f); // disabled
                            }
                            else
                            {
                                propnode = world.EditKeyframeNode(node, true, "physics.density");
                                XmlRW.SetFloatProperty(propnode, "physics.density", (float)uxMassValueSpinnerControl.Value);
                                propnode = world.EditKeyframeNode(node, true, "mass");
                                XmlRW.SetFloatProperty(propnode, "mass", 0f);// disabled
                            }
                        }
                        else if (panelPhysicsCloth.Visible)
                        {
                            // Cloth follows the same rule with its own selector and spinner.
                            if (comboBoxPhysicsClothMassDensity.SelectedIndex == 0)
                            {
                                propnode = world.EditKeyframeNode(node, true, "mass");
                                XmlRW.SetFloatProperty(propnode, "mass", (float)valueSpinnerControlPhysicsClothMass.Value);
                                propnode = world.EditKeyframeNode(node, true, "physics.density");
                                XmlRW.SetFloatProperty(propnode, "physics.density", 0f);// disabled
                            }
                            else
                            {
                                propnode = world.EditKeyframeNode(node, true, "physics.density");
                                XmlRW.SetFloatProperty(propnode, "physics.density", (float)valueSpinnerControlPhysicsClothMass.Value);
                                propnode = world.EditKeyframeNode(node, true, "mass");
                                XmlRW.SetFloatProperty(propnode, "mass", 0f);// disabled
                            }
                        }
                        else if (panelPhysicsVehicle.Visible)
                        {
                            // Vehicle follows it too. With the Character panel visible, none of
                            // the three branches runs and neither key is written.
                            if (comboBoxPhysicsVehicleMassDensity.SelectedIndex == 0)
                            {
                                propnode = world.EditKeyframeNode(node, true, "mass");
                                XmlRW.SetFloatProperty(propnode, "mass", (float)valueSpinnerControlPhysicsVehicleMass.Value);
                                propnode = world.EditKeyframeNode(node, true, "physics.density");
                                XmlRW.SetFloatProperty(propnode, "physics.density", 0f);// disabled
                            }
                            else
                            {
                                propnode = world.EditKeyframeNode(node, true, "physics.density");
                                XmlRW.SetFloatProperty(propnode, "physics.density", (float)valueSpinnerControlPhysicsVehicleMass.Value);
                                propnode = world.EditKeyframeNode(node, true, "mass");
                                XmlRW.SetFloatProperty(propnode, "mass", 0f);// disabled
                            }
                        }
                    }
                    // The Character panel has no friction control. For that type the node is
                    // fetched but no value is written.
                    if (commitall || string.Equals(propname, "friction"))
                    {
                        propnode = world.EditKeyframeNode(node, true, "friction");
                        if (panelPhysicsNormal.Visible)
                            XmlRW.SetFloatProperty(propnode, "friction", (float)uxFrictionValueSpinnerControl.Value);
                        else if (panelPhysicsCloth.Visible)
                            XmlRW.SetFloatProperty(propnode, "friction", (float)valueSpinnerControlPhysicsClothFriction.Value);
                        else if (panelPhysicsVehicle.Visible)
                            XmlRW.SetFloatProperty(propnode, "friction", (float)valueSpinnerControlPhysicsVehicleFriction.Value);
                    }
                    if (commitall || string.Equals(propname, "restitution"))
                    {
                        propnode = world.EditKeyframeNode(node, true, "restitution");
                        // Bounce exists only on the Normal panel, so the value always comes from
                        // that spinner whatever type is shown.
                        XmlRW.SetFloatProperty(propnode, "restitution", (float)uxRestitutionValueSpinnerControl.Value);

                    }
                    if (commitall || string.Equals(propname, "active"))
                    {
                        propnode = world.EditKeyframeNode(node, true, "active");
                        // An Indeterminate box reads Checked and so stores true.
                        XmlRW.SetBooleanProperty(propnode, "active", uxActiveInitiallyCheckBox.Checked);
                    }
                    if (commitall || string.Equals(propname, "userotation"))
                    {
                        propnode = world.EditKeyframeNode(node, true, "userotation");
                        XmlRW.SetBooleanProperty(propnode, "userotation", checkBoxPhysicsRotation.Checked);
                    }
                    if (commitall || string.Equals(propname, "physics.type"))
                    {
                        propnode = world.EditKeyframeNode(node, true, "physics.type");
                        // These strings must match the ones RefreshData compares against at 1250.
                        // An index outside 0–3 keeps "normal".
                        string str = "normal";
                        switch (comboBoxPhysicsType.SelectedIndex)
                        {
                            case 0:
                                str = "normal";
                                break;
                            case 1:
                                str = "character";
                                break;
                            case 2:
                                str = "cloth";
                                break;
                            case 3:
                                str = "vehicle";
                                break;
                        }
                        // Stored in lower case to match RefreshData, which lower-cases the value
                        // before comparing.
                        XmlRW.SetStringProperty(propnode, "physics.type", str);
                    }
                    if (commitall || string.Equals(propname, "physics.clothBendStiffness"))
                    {
                        // The cloth, character and margin branches each write one spinner's value
                        // as shown, without regard to the visible type.
                        propnode = world.EditKeyframeNode(node, true, "physics.clothBendStiffness");
                        XmlRW.SetFloatProperty(propnode, "physics.clothBendStiffness", (float)valueSpinnerControlPhysicsClothBendStiffness.Value);
                    }
                    if (commitall || string.Equals(propname, "physics.clothStretchStiffness"))
                    {
                        propnode = world.EditKeyframeNode(node, true, "physics.clothStretchStiffness");
                        XmlRW.SetFloatProperty(propnode, "physics.clothStretchStiffness", (float)valueSpinnerControlPhysicsClothStretchStiffness.Value);
                    }
                    if (commitall || string.Equals(propname, "physics.clothThickness"))
                    {
                        propnode = world.EditKeyframeNode(node, true, "physics.clothThickness");
                        XmlRW.SetFloatProperty(propnode, "physics.clothThickness", (float)valueSpinnerControlPhysicsClothThickness.Value);
                    }

                    if (commitall || string.Equals(propname, "physics.characterHeight"))
                    {
                        // Height and radius are separate branches, so changing one writes only its
                        // own key.
                        propnode = world.EditKeyframeNode(node, true, "physics.characterHeight");
                        XmlRW.SetFloatProperty(propnode, "physics.characterHeight", (float)valueSpinnerControlPhysicsCharacterHeight.Value);
                    }
                    if (commitall || string.Equals(propname, "physics.characterRadius"))
                    {
                        propnode = world.EditKeyframeNode(node, true, "physics.characterRadius");
                        XmlRW.SetFloatProperty(propnode, "physics.characterRadius", (float)valueSpinnerControlPhysicsCharacterRadius.Value);
                    }
                    if (commitall || string.Equals(propname, "physics.characterOffsetY"))
                    {
                        propnode = world.EditKeyframeNode(node, true, "physics.characterOffsetY");
                        XmlRW.SetFloatProperty(propnode, "physics.characterOffsetY", (float)valueSpinnerControlPhysicsCharacterOffsetY.Value);
                    }
                    if (commitall || string.Equals(propname, "physics.characterMaxSlope"))
                    {
                        propnode = world.EditKeyframeNode(node, true, "physics.characterMaxSlope");
                        XmlRW.SetFloatProperty(propnode, "physics.characterMaxSlope", (float)valueSpinnerControlPhysicsCharacterMaxSlope.Value);
                    }
                    if (commitall || string.Equals(propname, "physics.characterMaxStep"))
                    {
                        propnode = world.EditKeyframeNode(node, true, "physics.characterMaxStep");
                        XmlRW.SetFloatProperty(propnode, "physics.characterMaxStep", (float)valueSpinnerControlPhysicsCharacterMaxStep.Value);
                    }
                    if (commitall || string.Equals(propname, "physics.margin"))
                    {
                        propnode = world.EditKeyframeNode(node, true, "physics.margin");
                        // Margin is committed under "physics.margin", the same key RefreshData
                        // reads.
                        XmlRW.SetFloatProperty(propnode, "physics.margin", (float)valueSpinnerControlPhysicsCharacterMargin.Value);
                    }
                    if (commitall || string.Equals(propname, "physics.scaleWithObject"))
                    {
                        propnode = world.EditKeyframeNode(node, true, "physics.scaleWithObject");
                        // Index 0 takes the scale box on the shape panel and index 1 takes the
                        // character box. For the other types nothing is written, although the node
                        // is still fetched.
                        if (comboBoxPhysicsType.SelectedIndex == 0)
                            XmlRW.SetBooleanProperty(propnode, "physics.scaleWithObject", checkBoxPhysicsScaleWithObject.Checked);
                        else if (comboBoxPhysicsType.SelectedIndex == 1)
                            XmlRW.SetBooleanProperty(propnode, "physics.scaleWithObject", checkBoxPhysicsCharacterScale.Checked);
                    }

                    if (commitall || string.Equals(propname, "physics.shape.type"))
                    {
                        propnode = world.EditKeyframeNode(node, true, "physics.shape.type");
                        // These strings and indexes must stay in step with the shape tests in
                        // RefreshData and the switch in UpdatePhysicsPanels.
                        string str = "mesh";
                        switch (comboBoxPhysicsShape.SelectedIndex)
                        {
                            case 0:
                                str = "mesh";
                                break;
                            case 1:
                                str = "box";
                                break;
                            case 2:
                                str = "sphere";
                                break;
                            case 3:
                                str = "capsule";
                                break;
                            case 4:
                                str = "wheel";
                                break;
                        }
                        // Only the shape name is written here. The shape's size values are written
                        // by the shape handlers.
                        XmlRW.SetStringProperty(propnode, "physics.shape.type", str);
                    }
                }
            }
            #endregion

            // One entry per call, named after the property, however many objects were edited.
            if (final)
                se.ChangedDoc("Edit '" + propname + "' Object Property");
            else
                this.se.SceneWorld.Changed();
        }

        /// <summary>
        /// The designer wires both the Normal and the Cloth gravity boxes to this handler.
        /// </summary>
        private void checkBoxPhysicsGravity_CheckedChanged(object sender, EventArgs e)
        {
            AdvancedCommit("gravity");
        }

        /// <summary>
        /// Enable box. Loading through RefreshData also raises this, but AdvancedCommit returns
        /// while systemchanging is set.
        /// </summary>
        private void checkBoxPhysicsSolid_CheckedChanged(object sender, EventArgs e)
        {
            AdvancedCommit("solid");
        }

        /// <summary>
        /// Active box. It only commits and does not change other controls.
        /// </summary>
        private void uxActiveInitiallyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            AdvancedCommit("active");
        }

        /// <summary>
        /// Normal mass spinner. With Density chosen, the same number is written as density and mass
        /// is stored as 0.
        /// </summary>
        private void uxMassValueSpinnerControl_ValueChanged(object sender, EventArgs e)
        {
            AdvancedCommit("mass");
        }

        private void uxAllowMovement_CheckedChanged(object sender, EventArgs e)
        {
            // The enable state is updated before the systemchanging test, so it also follows
            // values loaded by RefreshData. Only the commit is skipped while loading.
            if (uxAllowMovement.Checked)
            {
                // Allowing movement re-enables the Normal panel's mass, gravity, rotation and
                // active controls.
                uxMassValueSpinnerControl.Enabled = true;
                checkBoxPhysicsGravity.Enabled = true;
                checkBoxPhysicsRotation.Enabled = true;
                uxActiveInitiallyCheckBox.Enabled = true;

            }
            else
            {
                // Disallowing movement greys out the same four controls. Their stored values are
                // not rewritten.
                checkBoxPhysicsGravity.Enabled = false;
                uxMassValueSpinnerControl.Enabled = false;
                checkBoxPhysicsRotation.Enabled = false;
                uxActiveInitiallyCheckBox.Enabled = false;
            }

            if (systemchanging)
                return;

            // Writes the inverted box value as "immovable" to every selected object.
            AdvancedCommit("immovable");
        }

        private void valueSpinnerControlPhysicsClothBendStiffness_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Switching the selector commits "mass", which rewrites both keys from the unchanged
        /// spinner value. For example, Mass 2 switched to Density stores density 2 and mass 0.
        /// </summary>
        private void comboBoxPhysicsClothMassDensity_SelectedIndexChanged(object sender, EventArgs e)
        {
            AdvancedCommit("mass");
        }

        /// <summary>
        /// Normal panel selector. The spinner value is reinterpreted in the same way.
        /// </summary>
        private void comboBoxPhysicsNormalMassDensity_SelectedIndexChanged(object sender, EventArgs e)
        {
            AdvancedCommit("mass");
        }

        /// <summary>
        /// Vehicle panel selector, read by AdvancedCommit only while that panel is visible.
        /// </summary>
        private void comboBoxPhysicsVehicleMassDensity_SelectedIndexChanged(object sender, EventArgs e)
        {
            AdvancedCommit("mass");
        }

        /// <summary>
        /// Shape-panel scale box. AdvancedCommit writes it only when the type index is 0.
        /// </summary>
        private void checkBoxPhysicsScaleWithObject_CheckedChanged(object sender, EventArgs e)
        {
            AdvancedCommit("physics.scaleWithObject");
        }

        /// <summary>
        /// Margin spinner, written under physics.margin to every selected object.
        /// </summary>
        private void valueSpinnerControlPhysicsCharacterMargin_ValueChanged(object sender, EventArgs e)
        {
            AdvancedCommit("physics.margin");
        }
    }
}

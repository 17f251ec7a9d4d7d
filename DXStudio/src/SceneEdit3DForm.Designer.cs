using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

using DXStudio.Properties;

using DXStudioPlayerDLLLib;

namespace DXStudio
{
    public partial class SceneEdit3DForm : SceneEditBaseForm
    {
        /// <summary>
        /// The viewport panel is added first, so it fills whatever space the dock sites leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DXStudio.SceneEdit3DForm));
            this.panelViewWorld = new System.Windows.Forms.Panel();
            this.valueSliderSDMeshRotTo = new DXStudio.Gadgets.ValueSliderControl();
            this.valueSliderSDMeshRotFrom = new DXStudio.Gadgets.ValueSliderControl();
            this.valueSliderSDBillboardSizeTo = new DXStudio.Gadgets.ValueSliderControl();
            this.valueSliderSDMeshSizeTo = new DXStudio.Gadgets.ValueSliderControl();
            this.valueSliderSDBillboardSizeFrom = new DXStudio.Gadgets.ValueSliderControl();
            this.valueSliderSDMeshSizeFrom = new DXStudio.Gadgets.ValueSliderControl();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.imageListDocking = new System.Windows.Forms.ImageList(this.components);
            this.dotNetBarManager1 = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.barBottomDockSite = new DevComponents.DotNetBar.DockSite();
            this.barResources = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer13 = new DevComponents.DotNetBar.PanelDockContainer();
            this.dockContainerItem1 = new DevComponents.DotNetBar.DockContainerItem();
            this.barLeftDockSite = new DevComponents.DotNetBar.DockSite();
            this.dockwindowObjects = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer1 = new DevComponents.DotNetBar.PanelDockContainer();
            this.dcObjects = new DevComponents.DotNetBar.DockContainerItem();
            this.barDefs = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer9 = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelDockContainer6 = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelDockContainer8 = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelDockContainer10 = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelDockContainer11 = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelDockContainer3 = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelDockContainer2 = new DevComponents.DotNetBar.PanelDockContainer();
            this.dcMeshes = new DevComponents.DotNetBar.DockContainerItem();
            this.dcParticles = new DevComponents.DotNetBar.DockContainerItem();
            this.dcSounds = new DevComponents.DotNetBar.DockContainerItem();
            this.dcEnvironments = new DevComponents.DotNetBar.DockContainerItem();
            this.dcFonts = new DevComponents.DotNetBar.DockContainerItem();
            this.dcModules = new DevComponents.DotNetBar.DockContainerItem();
            this.dcControls = new DevComponents.DotNetBar.DockContainerItem();
            this.barRightDockSite = new DevComponents.DotNetBar.DockSite();
            this.barProperties = new DevComponents.DotNetBar.Bar();
            this.panelDockContainerOP = new DevComponents.DotNetBar.PanelDockContainer();
            this.dcObjectProperties = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.dockViewportTools = new DevComponents.DotNetBar.DockSite();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.barToolsAction = new DevComponents.DotNetBar.Bar();
            this.ToolSelect = new DevComponents.DotNetBar.ButtonItem();
            this.Pan = new DevComponents.DotNetBar.ButtonItem();
            this.Zoom = new DevComponents.DotNetBar.ButtonItem();
            this.OrbitSelection = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSD = new DevComponents.DotNetBar.ButtonItem();
            this.comboBoxSDMode = new DevComponents.DotNetBar.ComboBoxItem();
            this.comboItemSDModeXYZ = new DevComponents.Editors.ComboItem();
            this.comboItemSDModeMap = new DevComponents.Editors.ComboItem();
            this.checkBoxSDBillboard = new DevComponents.DotNetBar.CheckBoxItem();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.valueSliderSDBillboardType = new DXStudio.Gadgets.ValueSliderControl();
            this.labelItem6 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem12 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem14 = new DevComponents.DotNetBar.ControlContainerItem();
            this.checkBoxSDMesh = new DevComponents.DotNetBar.CheckBoxItem();
            this.controlContainerItem3 = new DevComponents.DotNetBar.ControlContainerItem();
            this.comboBoxSDMeshIndex = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelItem7 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem15 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem16 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem8 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem17 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem18 = new DevComponents.DotNetBar.ControlContainerItem();
            this.checkBoxSDEraser = new DevComponents.DotNetBar.CheckBoxItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem4 = new DevComponents.DotNetBar.ControlContainerItem();
            this.valueSliderPaintEraserDiameter = new DXStudio.Gadgets.ValueSliderControl();
            this.buttonPaint = new DevComponents.DotNetBar.ButtonItem();
            this.checkBoxPaintMap = new DevComponents.DotNetBar.CheckBoxItem();
            this.controlContainerItem13 = new DevComponents.DotNetBar.ControlContainerItem();
            this.colorSwatchPaintCol = new DXStudio.Gadgets.ColorSwatchControl();
            this.checkBoxPaintChannelColor = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkBoxPaintChannelAlpha = new DevComponents.DotNetBar.CheckBoxItem();
            this.labelItem5 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem5 = new DevComponents.DotNetBar.ControlContainerItem();
            this.valueSliderPaintMapIndex = new DXStudio.Gadgets.ValueSliderControl();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem6 = new DevComponents.DotNetBar.ControlContainerItem();
            this.valueSliderPaintMapDiameter = new DXStudio.Gadgets.ValueSliderControl();
            this.barToolsViewport = new DevComponents.DotNetBar.Bar();
            this.Overview = new DevComponents.DotNetBar.ButtonItem();
            this.ViewSelectionAll = new DevComponents.DotNetBar.ButtonItem();
            this.LockSelection = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemGrid = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.ViewportToCamera = new DevComponents.DotNetBar.ButtonItem();
            this.CameraToViewport = new DevComponents.DotNetBar.ButtonItem();
            this.textBoxItemYFOV = new DevComponents.DotNetBar.TextBoxItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDirTop = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDirBottom = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDirFront = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDirBack = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDirLeft = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDirRight = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDirIso = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemOverlaySelectedCamera = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemOverlayRemove = new DevComponents.DotNetBar.ButtonItem();
            this.textBoxItemOverlayAspect = new DevComponents.DotNetBar.TextBoxItem();
            this.textBoxItemOverlayHeight = new DevComponents.DotNetBar.TextBoxItem();
            this.buttonItemAlign = new DevComponents.DotNetBar.ButtonItem();
            this.buttonAlign = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonAlignMinimumX = new DevComponents.DotNetBar.ButtonItem();
            this.buttonAlignMinimumY = new DevComponents.DotNetBar.ButtonItem();
            this.buttonAlignMinimumZ = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem10 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonAlignCenterX = new DevComponents.DotNetBar.ButtonItem();
            this.buttonAlignCenterY = new DevComponents.DotNetBar.ButtonItem();
            this.buttonAlignCenterZ = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem11 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonAlignMaximumX = new DevComponents.DotNetBar.ButtonItem();
            this.buttonAlignMaximumY = new DevComponents.DotNetBar.ButtonItem();
            this.buttonAlignMaximumZ = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem19 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonAlignAxisCenterX = new DevComponents.DotNetBar.ButtonItem();
            this.buttonAlignAxisCenterY = new DevComponents.DotNetBar.ButtonItem();
            this.buttonAlignAxisCenterZ = new DevComponents.DotNetBar.ButtonItem();
            this.buttonSpace = new DevComponents.DotNetBar.ButtonItem();
            this.buttonSpaceX = new DevComponents.DotNetBar.ButtonItem();
            this.buttonSpaceY = new DevComponents.DotNetBar.ButtonItem();
            this.buttonSpaceZ = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemGenerators = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPerspective = new DevComponents.DotNetBar.ButtonItem();
            this.ShowEffects = new DevComponents.DotNetBar.ButtonItem();
            this.ShowPlugins = new DevComponents.DotNetBar.ButtonItem();
            this.RenderWireframe = new DevComponents.DotNetBar.ButtonItem();
            this.RenderNonQuality = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPlay = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSound = new DevComponents.DotNetBar.ButtonItem();
            this.barTopDockSite = new DevComponents.DotNetBar.DockSite();
            this.checkBoxItem1 = new DevComponents.DotNetBar.CheckBoxItem();
            this.controlContainerItem7 = new DevComponents.DotNetBar.ControlContainerItem();
            this.textBoxItem1 = new DevComponents.DotNetBar.TextBoxItem();
            this.checkBoxItem2 = new DevComponents.DotNetBar.CheckBoxItem();
            this.controlContainerItem8 = new DevComponents.DotNetBar.ControlContainerItem();
            this.textBoxItem2 = new DevComponents.DotNetBar.TextBoxItem();
            this.textBoxItem3 = new DevComponents.DotNetBar.TextBoxItem();
            this.checkBoxItem3 = new DevComponents.DotNetBar.CheckBoxItem();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem9 = new DevComponents.DotNetBar.ControlContainerItem();
            this.checkBoxItem4 = new DevComponents.DotNetBar.CheckBoxItem();
            this.controlContainerItem10 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem4 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem11 = new DevComponents.DotNetBar.ControlContainerItem();
            this.ToolMove = new DevComponents.DotNetBar.ButtonItem();
            this.ToolScale = new DevComponents.DotNetBar.ButtonItem();
            this.Rotate = new DevComponents.DotNetBar.ButtonItem();
            this.AxisX = new DevComponents.DotNetBar.ButtonItem();
            this.AxisY = new DevComponents.DotNetBar.ButtonItem();
            this.AxisZ = new DevComponents.DotNetBar.ButtonItem();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
            this.textBoxItemAspect = new DevComponents.DotNetBar.TextBoxItem();
            this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            this.barBottomDockSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barResources)).BeginInit();
            this.barResources.SuspendLayout();
            this.barLeftDockSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockwindowObjects)).BeginInit();
            this.dockwindowObjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barDefs)).BeginInit();
            this.barDefs.SuspendLayout();
            this.barRightDockSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barProperties)).BeginInit();
            this.barProperties.SuspendLayout();
            this.dockSite3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barToolsAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barToolsViewport)).BeginInit();
            this.SuspendLayout();
            // 
            // panelViewWorld
            // 
            this.panelViewWorld.AllowDrop = true;
            this.panelViewWorld.BackColor = System.Drawing.Color.White;
            this.panelViewWorld.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelViewWorld.Location = new System.Drawing.Point(250, 33);
            this.panelViewWorld.Name = "panelViewWorld";
            this.panelViewWorld.Size = new System.Drawing.Size(765, 557);
            this.panelViewWorld.TabIndex = 40;
            this.panelViewWorld.DragDrop += new System.Windows.Forms.DragEventHandler(this.panelViewWorld_DragDrop);
            this.panelViewWorld.DragEnter += new System.Windows.Forms.DragEventHandler(this.panelViewWorld_DragEnter);
            this.panelViewWorld.SizeChanged += new System.EventHandler(this.panelViewWorld_SizeChanged);
            // 
            // valueSliderSDMeshRotTo
            // 
            this.valueSliderSDMeshRotTo.AutoSize = true;
            this.valueSliderSDMeshRotTo.Caption = "Rotation To (degrees)";
            this.valueSliderSDMeshRotTo.DecimalPlaces = 1;
            this.valueSliderSDMeshRotTo.IgnoreDecimalPlaces = 0;
            this.valueSliderSDMeshRotTo.Location = new System.Drawing.Point(37, 213);
            this.valueSliderSDMeshRotTo.Max = 360;
            this.valueSliderSDMeshRotTo.Min = 0;
            this.valueSliderSDMeshRotTo.MinimumSize = new System.Drawing.Size(0, 30);
            this.valueSliderSDMeshRotTo.Name = "valueSliderSDMeshRotTo";
            this.valueSliderSDMeshRotTo.Size = new System.Drawing.Size(234, 30);
            this.valueSliderSDMeshRotTo.TabIndex = 0;
            this.valueSliderSDMeshRotTo.TickFrequency = 10;
            this.valueSliderSDMeshRotTo.UseChanging = true;
            this.valueSliderSDMeshRotTo.Value = 360;
            this.valueSliderSDMeshRotTo.ValueChanged += new System.EventHandler(this.valueSliderSDMeshRotTo_ValueChanged);
            // 
            // valueSliderSDMeshRotFrom
            // 
            this.valueSliderSDMeshRotFrom.AutoSize = true;
            this.valueSliderSDMeshRotFrom.Caption = "Rotation From (degrees)";
            this.valueSliderSDMeshRotFrom.DecimalPlaces = 1;
            this.valueSliderSDMeshRotFrom.IgnoreDecimalPlaces = 0;
            this.valueSliderSDMeshRotFrom.Location = new System.Drawing.Point(37, 177);
            this.valueSliderSDMeshRotFrom.Max = 360;
            this.valueSliderSDMeshRotFrom.Min = 0;
            this.valueSliderSDMeshRotFrom.MinimumSize = new System.Drawing.Size(0, 30);
            this.valueSliderSDMeshRotFrom.Name = "valueSliderSDMeshRotFrom";
            this.valueSliderSDMeshRotFrom.Size = new System.Drawing.Size(234, 30);
            this.valueSliderSDMeshRotFrom.TabIndex = 0;
            this.valueSliderSDMeshRotFrom.TickFrequency = 10;
            this.valueSliderSDMeshRotFrom.UseChanging = true;
            this.valueSliderSDMeshRotFrom.Value = 0;
            this.valueSliderSDMeshRotFrom.ValueChanged += new System.EventHandler(this.valueSliderSDMeshRotFrom_ValueChanged);
            // 
            // valueSliderSDBillboardSizeTo
            // 
            this.valueSliderSDBillboardSizeTo.AutoSize = true;
            this.valueSliderSDBillboardSizeTo.Caption = "Billboard Size To (units)";
            this.valueSliderSDBillboardSizeTo.DecimalPlaces = 3;
            this.valueSliderSDBillboardSizeTo.IgnoreDecimalPlaces = 0;
            this.valueSliderSDBillboardSizeTo.Location = new System.Drawing.Point(37, 68);
            this.valueSliderSDBillboardSizeTo.Max = 1.5F;
            this.valueSliderSDBillboardSizeTo.Min = 0.5F;
            this.valueSliderSDBillboardSizeTo.MinimumSize = new System.Drawing.Size(0, 30);
            this.valueSliderSDBillboardSizeTo.Name = "valueSliderSDBillboardSizeTo";
            this.valueSliderSDBillboardSizeTo.Size = new System.Drawing.Size(234, 30);
            this.valueSliderSDBillboardSizeTo.TabIndex = 0;
            this.valueSliderSDBillboardSizeTo.TickFrequency = 10;
            this.valueSliderSDBillboardSizeTo.UseChanging = true;
            this.valueSliderSDBillboardSizeTo.Value = 0.5F;
            this.valueSliderSDBillboardSizeTo.ValueChanged += new System.EventHandler(this.valueSliderSDBillboardSizeTo_ValueChanged);
            // 
            // valueSliderSDMeshSizeTo
            // 
            this.valueSliderSDMeshSizeTo.AutoSize = true;
            this.valueSliderSDMeshSizeTo.Caption = "Size To (multiplier)";
            this.valueSliderSDMeshSizeTo.DecimalPlaces = 3;
            this.valueSliderSDMeshSizeTo.IgnoreDecimalPlaces = 0;
            this.valueSliderSDMeshSizeTo.Location = new System.Drawing.Point(37, 141);
            this.valueSliderSDMeshSizeTo.Max = 1.5F;
            this.valueSliderSDMeshSizeTo.Min = 0.5F;
            this.valueSliderSDMeshSizeTo.MinimumSize = new System.Drawing.Size(0, 30);
            this.valueSliderSDMeshSizeTo.Name = "valueSliderSDMeshSizeTo";
            this.valueSliderSDMeshSizeTo.Size = new System.Drawing.Size(234, 30);
            this.valueSliderSDMeshSizeTo.TabIndex = 0;
            this.valueSliderSDMeshSizeTo.TickFrequency = 10;
            this.valueSliderSDMeshSizeTo.UseChanging = true;
            this.valueSliderSDMeshSizeTo.Value = 0.5F;
            this.valueSliderSDMeshSizeTo.ValueChanged += new System.EventHandler(this.valueSliderSDMeshSizeTo_ValueChanged);
            // 
            // valueSliderSDBillboardSizeFrom
            // 
            this.valueSliderSDBillboardSizeFrom.AutoSize = true;
            this.valueSliderSDBillboardSizeFrom.Caption = "Billboard Size From (units)";
            this.valueSliderSDBillboardSizeFrom.DecimalPlaces = 3;
            this.valueSliderSDBillboardSizeFrom.IgnoreDecimalPlaces = 0;
            this.valueSliderSDBillboardSizeFrom.Location = new System.Drawing.Point(37, 32);
            this.valueSliderSDBillboardSizeFrom.Max = 1.5F;
            this.valueSliderSDBillboardSizeFrom.Min = 0.5F;
            this.valueSliderSDBillboardSizeFrom.MinimumSize = new System.Drawing.Size(0, 30);
            this.valueSliderSDBillboardSizeFrom.Name = "valueSliderSDBillboardSizeFrom";
            this.valueSliderSDBillboardSizeFrom.Size = new System.Drawing.Size(234, 30);
            this.valueSliderSDBillboardSizeFrom.TabIndex = 0;
            this.valueSliderSDBillboardSizeFrom.TickFrequency = 10;
            this.valueSliderSDBillboardSizeFrom.UseChanging = true;
            this.valueSliderSDBillboardSizeFrom.Value = 0.5F;
            this.valueSliderSDBillboardSizeFrom.ValueChanged += new System.EventHandler(this.valueSliderSDBillboardSizeFrom_ValueChanged);
            // 
            // valueSliderSDMeshSizeFrom
            // 
            this.valueSliderSDMeshSizeFrom.AutoSize = true;
            this.valueSliderSDMeshSizeFrom.Caption = "Size From (multiplier)";
            this.valueSliderSDMeshSizeFrom.DecimalPlaces = 3;
            this.valueSliderSDMeshSizeFrom.IgnoreDecimalPlaces = 0;
            this.valueSliderSDMeshSizeFrom.Location = new System.Drawing.Point(37, 105);
            this.valueSliderSDMeshSizeFrom.Max = 1.5F;
            this.valueSliderSDMeshSizeFrom.Min = 0.5F;
            this.valueSliderSDMeshSizeFrom.MinimumSize = new System.Drawing.Size(0, 30);
            this.valueSliderSDMeshSizeFrom.Name = "valueSliderSDMeshSizeFrom";
            this.valueSliderSDMeshSizeFrom.Size = new System.Drawing.Size(234, 30);
            this.valueSliderSDMeshSizeFrom.TabIndex = 0;
            this.valueSliderSDMeshSizeFrom.TickFrequency = 10;
            this.valueSliderSDMeshSizeFrom.UseChanging = true;
            this.valueSliderSDMeshSizeFrom.Value = 0.5F;
            this.valueSliderSDMeshSizeFrom.ValueChanged += new System.EventHandler(this.valueSliderSDMeshSizeFrom_ValueChanged);
            // 
            // timerUpdate
            // 
            this.timerUpdate.Interval = 50;
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // imageListDocking
            // 
            this.imageListDocking.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListDocking.ImageStream")));
            this.imageListDocking.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListDocking.Images.SetKeyName(0, "");
            this.imageListDocking.Images.SetKeyName(1, "");
            this.imageListDocking.Images.SetKeyName(2, "");
            this.imageListDocking.Images.SetKeyName(3, "");
            this.imageListDocking.Images.SetKeyName(4, "");
            this.imageListDocking.Images.SetKeyName(5, "");
            this.imageListDocking.Images.SetKeyName(6, "mesh.ico");
            this.imageListDocking.Images.SetKeyName(7, "mesh.ico");
            this.imageListDocking.Images.SetKeyName(8, "menu_create.ico");
            this.imageListDocking.Images.SetKeyName(9, "");
            this.imageListDocking.Images.SetKeyName(10, "");
            this.imageListDocking.Images.SetKeyName(11, "");
            this.imageListDocking.Images.SetKeyName(12, "");
            this.imageListDocking.Images.SetKeyName(13, "");
            this.imageListDocking.Images.SetKeyName(14, "");
            this.imageListDocking.Images.SetKeyName(15, "");
            this.imageListDocking.Images.SetKeyName(16, "");
            this.imageListDocking.Images.SetKeyName(17, "");
            this.imageListDocking.Images.SetKeyName(18, "");
            this.imageListDocking.Images.SetKeyName(19, "");
            this.imageListDocking.Images.SetKeyName(20, "");
            this.imageListDocking.Images.SetKeyName(21, "");
            this.imageListDocking.Images.SetKeyName(22, "");
            this.imageListDocking.Images.SetKeyName(23, "");
            this.imageListDocking.Images.SetKeyName(24, "");
            this.imageListDocking.Images.SetKeyName(25, "");
            this.imageListDocking.Images.SetKeyName(26, "");
            this.imageListDocking.Images.SetKeyName(27, "");
            this.imageListDocking.Images.SetKeyName(28, "");
            this.imageListDocking.Images.SetKeyName(29, "");
            this.imageListDocking.Images.SetKeyName(30, "");
            this.imageListDocking.Images.SetKeyName(31, "");
            this.imageListDocking.Images.SetKeyName(32, "");
            this.imageListDocking.Images.SetKeyName(33, "");
            this.imageListDocking.Images.SetKeyName(34, "");
            this.imageListDocking.Images.SetKeyName(35, "");
            this.imageListDocking.Images.SetKeyName(36, "");
            this.imageListDocking.Images.SetKeyName(37, "");
            this.imageListDocking.Images.SetKeyName(38, "");
            this.imageListDocking.Images.SetKeyName(39, "");
            this.imageListDocking.Images.SetKeyName(40, "");
            this.imageListDocking.Images.SetKeyName(41, "");
            this.imageListDocking.Images.SetKeyName(42, "shapes.ico");
            // 
            // dotNetBarManager1
            // 
            this.dotNetBarManager1.AlwaysShowFullMenus = true;
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
            this.dotNetBarManager1.BottomDockSite = this.barBottomDockSite;
            this.dotNetBarManager1.Images = this.imageListDocking;
            this.dotNetBarManager1.LeftDockSite = this.barLeftDockSite;
            this.dotNetBarManager1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.dotNetBarManager1.ParentForm = null;
            this.dotNetBarManager1.RightDockSite = this.barRightDockSite;
            this.dotNetBarManager1.ShowResetButton = true;
            this.dotNetBarManager1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.dotNetBarManager1.ToolbarBottomDockSite = this.dockSite4;
            this.dotNetBarManager1.ToolbarLeftDockSite = this.dockViewportTools;
            this.dotNetBarManager1.ToolbarRightDockSite = this.dockSite2;
            this.dotNetBarManager1.ToolbarTopDockSite = this.dockSite3;
            this.dotNetBarManager1.TopDockSite = this.barTopDockSite;
            this.dotNetBarManager1.ItemClick += new System.EventHandler(this.dotNetBarManager1_ItemClick);
            // 
            // barBottomDockSite
            // 
            this.barBottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barBottomDockSite.Controls.Add(this.barResources);
            this.barBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barBottomDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.barResources, 1265, 141)}, DevComponents.DotNetBar.eOrientation.Vertical);
            this.barBottomDockSite.Location = new System.Drawing.Point(0, 590);
            this.barBottomDockSite.Name = "barBottomDockSite";
            this.barBottomDockSite.Size = new System.Drawing.Size(1265, 144);
            this.barBottomDockSite.TabIndex = 86;
            this.barBottomDockSite.TabStop = false;
            // 
            // barResources
            // 
            this.barResources.AccessibleDescription = "DotNetBar Bar (barResources)";
            this.barResources.AccessibleName = "DotNetBar Bar";
            this.barResources.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barResources.AutoHide = true;
            this.barResources.AutoSyncBarCaption = true;
            this.barResources.Controls.Add(this.panelDockContainer13);
            this.barResources.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.barResources.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItem1});
            this.barResources.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barResources.Location = new System.Drawing.Point(0, 3);
            this.barResources.Name = "barResources";
            this.barResources.Size = new System.Drawing.Size(1265, 141);
            this.barResources.Stretch = true;
            this.barResources.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barResources.TabIndex = 0;
            this.barResources.TabStop = false;
            this.barResources.Text = "Resources";
            // 
            // panelDockContainer13
            // 
            this.panelDockContainer13.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer13.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.panelDockContainer13.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer13.Name = "panelDockContainer13";
            this.panelDockContainer13.Size = new System.Drawing.Size(1259, 115);
            this.panelDockContainer13.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer13.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer13.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelDockContainer13.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainer13.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer13.Style.GradientAngle = 90;
            this.panelDockContainer13.TabIndex = 0;
            // 
            // dockContainerItem1
            // 
            this.dockContainerItem1.Control = this.panelDockContainer13;
            this.dockContainerItem1.Image = global::DXStudio.Properties.Resources.folder_16;
            this.dockContainerItem1.Name = "dockContainerItem1";
            this.dockContainerItem1.Text = "Resources";
            // 
            // barLeftDockSite
            // 
            this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barLeftDockSite.Controls.Add(this.dockwindowObjects);
            this.barLeftDockSite.Controls.Add(this.barDefs);
            this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
            this.barLeftDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.dockwindowObjects, 247, 291),
            new DevComponents.DotNetBar.DocumentBarContainer(this.barDefs, 247, 296)}, DevComponents.DotNetBar.eOrientation.Vertical);
            this.barLeftDockSite.Location = new System.Drawing.Point(0, 0);
            this.barLeftDockSite.Name = "barLeftDockSite";
            this.barLeftDockSite.Size = new System.Drawing.Size(250, 590);
            this.barLeftDockSite.TabIndex = 83;
            this.barLeftDockSite.TabStop = false;
            // 
            // dockwindowObjects
            // 
            this.dockwindowObjects.AccessibleDescription = "DotNetBar Bar (dockwindowObjects)";
            this.dockwindowObjects.AccessibleName = "DotNetBar Bar";
            this.dockwindowObjects.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.dockwindowObjects.AutoSyncBarCaption = true;
            this.dockwindowObjects.Controls.Add(this.panelDockContainer1);
            this.dockwindowObjects.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.dockwindowObjects.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dcObjects});
            this.dockwindowObjects.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.dockwindowObjects.Location = new System.Drawing.Point(0, 0);
            this.dockwindowObjects.Name = "dockwindowObjects";
            this.dockwindowObjects.Size = new System.Drawing.Size(247, 291);
            this.dockwindowObjects.Stretch = true;
            this.dockwindowObjects.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.dockwindowObjects.TabIndex = 0;
            this.dockwindowObjects.TabStop = false;
            this.dockwindowObjects.Text = "Objects";
            // 
            // panelDockContainer1
            // 
            this.panelDockContainer1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.panelDockContainer1.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer1.Name = "panelDockContainer1";
            this.panelDockContainer1.Size = new System.Drawing.Size(241, 265);
            this.panelDockContainer1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelDockContainer1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainer1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer1.Style.GradientAngle = 90;
            this.panelDockContainer1.TabIndex = 0;
            // 
            // dcObjects
            // 
            this.dcObjects.Control = this.panelDockContainer1;
            this.dcObjects.DefaultFloatingSize = new System.Drawing.Size(200, 600);
            this.dcObjects.GlobalItem = true;
            this.dcObjects.GlobalName = "dcObjects";
            this.dcObjects.ImageIndex = 7;
            this.dcObjects.Name = "dcObjects";
            this.dcObjects.Text = "Objects";
            this.dcObjects.Tooltip = "Objects";
            // 
            // barDefs
            // 
            this.barDefs.AccessibleDescription = "DotNetBar Bar (barDefs)";
            this.barDefs.AccessibleName = "DotNetBar Bar";
            this.barDefs.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barDefs.AutoSyncBarCaption = true;
            this.barDefs.Controls.Add(this.panelDockContainer6);
            this.barDefs.Controls.Add(this.panelDockContainer10);
            this.barDefs.Controls.Add(this.panelDockContainer11);
            this.barDefs.Controls.Add(this.panelDockContainer3);
            this.barDefs.Controls.Add(this.panelDockContainer2);
            this.barDefs.Controls.Add(this.panelDockContainer8);
            this.barDefs.Controls.Add(this.panelDockContainer9);
            this.barDefs.DockOffset = 343;
            this.barDefs.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.barDefs.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dcMeshes,
            this.dcParticles,
            this.dcSounds,
            this.dcEnvironments,
            this.dcFonts,
            this.dcModules,
            this.dcControls});
            this.barDefs.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barDefs.Location = new System.Drawing.Point(0, 294);
            this.barDefs.Name = "barDefs";
            this.barDefs.SelectedDockTab = 0;
            this.barDefs.Size = new System.Drawing.Size(247, 296);
            this.barDefs.Stretch = true;
            this.barDefs.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barDefs.TabIndex = 1;
            this.barDefs.TabStop = false;
            this.barDefs.Text = "Meshes";
            // 
            // panelDockContainer9
            // 
            this.panelDockContainer9.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer9.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.panelDockContainer9.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer9.Name = "panelDockContainer9";
            this.panelDockContainer9.Size = new System.Drawing.Size(241, 245);
            this.panelDockContainer9.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer9.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer9.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelDockContainer9.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainer9.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer9.Style.GradientAngle = 90;
            this.panelDockContainer9.TabIndex = 4;
            // 
            // panelDockContainer6
            // 
            this.panelDockContainer6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.panelDockContainer6.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer6.Name = "panelDockContainer6";
            this.panelDockContainer6.Size = new System.Drawing.Size(241, 245);
            this.panelDockContainer6.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer6.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer6.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelDockContainer6.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainer6.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer6.Style.GradientAngle = 90;
            this.panelDockContainer6.TabIndex = 1;
            // 
            // panelDockContainer8
            // 
            this.panelDockContainer8.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer8.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.panelDockContainer8.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer8.Name = "panelDockContainer8";
            this.panelDockContainer8.Size = new System.Drawing.Size(241, 245);
            this.panelDockContainer8.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer8.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer8.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelDockContainer8.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainer8.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer8.Style.GradientAngle = 90;
            this.panelDockContainer8.TabIndex = 3;
            // 
            // panelDockContainer10
            // 
            this.panelDockContainer10.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer10.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.panelDockContainer10.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer10.Name = "panelDockContainer10";
            this.panelDockContainer10.Size = new System.Drawing.Size(241, 245);
            this.panelDockContainer10.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer10.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer10.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelDockContainer10.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainer10.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer10.Style.GradientAngle = 90;
            this.panelDockContainer10.TabIndex = 5;
            // 
            // panelDockContainer11
            // 
            this.panelDockContainer11.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer11.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.panelDockContainer11.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer11.Name = "panelDockContainer11";
            this.panelDockContainer11.Size = new System.Drawing.Size(241, 245);
            this.panelDockContainer11.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer11.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer11.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelDockContainer11.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainer11.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer11.Style.GradientAngle = 90;
            this.panelDockContainer11.TabIndex = 6;
            // 
            // panelDockContainer3
            // 
            this.panelDockContainer3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.panelDockContainer3.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer3.Name = "panelDockContainer3";
            this.panelDockContainer3.Size = new System.Drawing.Size(241, 245);
            this.panelDockContainer3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelDockContainer3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainer3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer3.Style.GradientAngle = 90;
            this.panelDockContainer3.TabIndex = 8;
            // 
            // panelDockContainer2
            // 
            this.panelDockContainer2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.panelDockContainer2.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer2.Name = "panelDockContainer2";
            this.panelDockContainer2.Size = new System.Drawing.Size(241, 245);
            this.panelDockContainer2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelDockContainer2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainer2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer2.Style.GradientAngle = 90;
            this.panelDockContainer2.TabIndex = 10;
            // 
            // dcMeshes
            // 
            this.dcMeshes.Control = this.panelDockContainer6;
            this.dcMeshes.DefaultFloatingSize = new System.Drawing.Size(200, 400);
            this.dcMeshes.GlobalItem = true;
            this.dcMeshes.GlobalName = "dcMeshes";
            this.dcMeshes.Image = global::DXStudio.Properties.Resources.objects_16;
            this.dcMeshes.ImageIndex = 6;
            this.dcMeshes.Name = "dcMeshes";
            this.dcMeshes.Text = "Meshes";
            this.dcMeshes.Tooltip = "Meshes";
            // 
            // dcParticles
            // 
            this.dcParticles.Control = this.panelDockContainer8;
            this.dcParticles.DefaultFloatingSize = new System.Drawing.Size(200, 400);
            this.dcParticles.GlobalItem = true;
            this.dcParticles.GlobalName = "dcParticles";
            this.dcParticles.Image = global::DXStudio.Properties.Resources.star_16;
            this.dcParticles.ImageIndex = 12;
            this.dcParticles.Name = "dcParticles";
            this.dcParticles.Text = "Particles";
            this.dcParticles.Tooltip = "Particles";
            // 
            // dcSounds
            // 
            this.dcSounds.Control = this.panelDockContainer9;
            this.dcSounds.DefaultFloatingSize = new System.Drawing.Size(200, 400);
            this.dcSounds.GlobalItem = true;
            this.dcSounds.GlobalName = "dcSounds";
            this.dcSounds.Image = global::DXStudio.Properties.Resources.sound_16;
            this.dcSounds.ImageIndex = 2;
            this.dcSounds.Name = "dcSounds";
            this.dcSounds.Text = "Sounds";
            this.dcSounds.Tooltip = "Sounds";
            // 
            // dcEnvironments
            // 
            this.dcEnvironments.Control = this.panelDockContainer10;
            this.dcEnvironments.DefaultFloatingSize = new System.Drawing.Size(200, 400);
            this.dcEnvironments.GlobalItem = true;
            this.dcEnvironments.GlobalName = "dcEnvironments";
            this.dcEnvironments.Image = global::DXStudio.Properties.Resources.sphere_16;
            this.dcEnvironments.ImageIndex = 14;
            this.dcEnvironments.Name = "dcEnvironments";
            this.dcEnvironments.Text = "Environments";
            this.dcEnvironments.Tooltip = "Environments";
            // 
            // dcFonts
            // 
            this.dcFonts.Control = this.panelDockContainer11;
            this.dcFonts.DefaultFloatingSize = new System.Drawing.Size(200, 400);
            this.dcFonts.GlobalItem = true;
            this.dcFonts.GlobalName = "dcFonts";
            this.dcFonts.Image = global::DXStudio.Properties.Resources.font_16;
            this.dcFonts.ImageIndex = 3;
            this.dcFonts.Name = "dcFonts";
            this.dcFonts.Text = "Fonts";
            this.dcFonts.Tooltip = "Fonts";
            // 
            // dcModules
            // 
            this.dcModules.Control = this.panelDockContainer3;
            this.dcModules.Image = global::DXStudio.Properties.Resources.games_config_16;
            this.dcModules.Name = "dcModules";
            this.dcModules.Text = "Modules";
            // 
            // dcControls
            // 
            this.dcControls.Control = this.panelDockContainer2;
            this.dcControls.Image = global::DXStudio.Properties.Resources.square_config_16;
            this.dcControls.Name = "dcControls";
            this.dcControls.Text = "Controls";
            // 
            // barRightDockSite
            // 
            this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barRightDockSite.Controls.Add(this.barProperties);
            this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
            this.barRightDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.barProperties, 247, 590)}, DevComponents.DotNetBar.eOrientation.Vertical);
            this.barRightDockSite.Location = new System.Drawing.Point(1015, 0);
            this.barRightDockSite.Name = "barRightDockSite";
            this.barRightDockSite.Size = new System.Drawing.Size(250, 590);
            this.barRightDockSite.TabIndex = 84;
            this.barRightDockSite.TabStop = false;
            // 
            // barProperties
            // 
            this.barProperties.AccessibleDescription = "DotNetBar Bar (barProperties)";
            this.barProperties.AccessibleName = "DotNetBar Bar";
            this.barProperties.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barProperties.AutoSyncBarCaption = true;
            this.barProperties.Controls.Add(this.panelDockContainerOP);
            this.barProperties.DockOffset = -1;
            this.barProperties.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.barProperties.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dcObjectProperties});
            this.barProperties.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barProperties.Location = new System.Drawing.Point(3, 0);
            this.barProperties.Name = "barProperties";
            this.barProperties.Size = new System.Drawing.Size(247, 590);
            this.barProperties.Stretch = true;
            this.barProperties.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barProperties.TabIndex = 0;
            this.barProperties.TabStop = false;
            this.barProperties.Text = "Object Properties";
            // 
            // panelDockContainerOP
            // 
            this.panelDockContainerOP.AutoScroll = true;
            this.panelDockContainerOP.AutoScrollMinSize = new System.Drawing.Size(0, 100);
            this.panelDockContainerOP.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainerOP.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.panelDockContainerOP.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainerOP.Name = "panelDockContainerOP";
            this.panelDockContainerOP.Size = new System.Drawing.Size(241, 564);
            this.panelDockContainerOP.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerOP.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainerOP.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelDockContainerOP.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainerOP.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainerOP.Style.GradientAngle = 90;
            this.panelDockContainerOP.TabIndex = 3;
            // 
            // dcObjectProperties
            // 
            this.dcObjectProperties.Control = this.panelDockContainerOP;
            this.dcObjectProperties.DefaultFloatingSize = new System.Drawing.Size(300, 500);
            this.dcObjectProperties.GlobalItem = true;
            this.dcObjectProperties.GlobalName = "dcObjectProperties";
            this.dcObjectProperties.Image = global::DXStudio.Properties.Resources.object_properties_16;
            this.dcObjectProperties.ImageIndex = 1;
            this.dcObjectProperties.Name = "dcObjectProperties";
            this.dcObjectProperties.Text = "Object Properties";
            this.dcObjectProperties.Tooltip = "View/change the properties of the selected object";
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.Location = new System.Drawing.Point(250, 590);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(765, 0);
            this.dockSite4.TabIndex = 90;
            this.dockSite4.TabStop = false;
            // 
            // dockViewportTools
            // 
            this.dockViewportTools.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockViewportTools.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockViewportTools.Location = new System.Drawing.Point(250, 0);
            this.dockViewportTools.Name = "dockViewportTools";
            this.dockViewportTools.Size = new System.Drawing.Size(0, 590);
            this.dockViewportTools.TabIndex = 87;
            this.dockViewportTools.TabStop = false;
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.Location = new System.Drawing.Point(866, 0);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(0, 590);
            this.dockSite2.TabIndex = 88;
            this.dockSite2.TabStop = false;
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.Controls.Add(this.barToolsAction);
            this.dockSite3.Controls.Add(this.barToolsViewport);
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3.Location = new System.Drawing.Point(250, 0);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(765, 33);
            this.dockSite3.TabIndex = 89;
            this.dockSite3.TabStop = false;
            // 
            // barToolsAction
            // 
            this.barToolsAction.AccessibleDescription = "DotNetBar Bar (barToolsAction)";
            this.barToolsAction.AccessibleName = "DotNetBar Bar";
            this.barToolsAction.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barToolsAction.AlwaysDisplayDockTab = true;
            this.barToolsAction.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.barToolsAction.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.barToolsAction.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ToolSelect,
            this.Pan,
            this.Zoom,
            this.OrbitSelection,
            this.buttonItemSD,
            this.buttonPaint});
            this.barToolsAction.Location = new System.Drawing.Point(0, 0);
            this.barToolsAction.Name = "barToolsAction";
            this.barToolsAction.Size = new System.Drawing.Size(227, 33);
            this.barToolsAction.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barToolsAction.TabIndex = 0;
            this.barToolsAction.TabStop = false;
            this.barToolsAction.Text = "Tools";
            // 
            // ToolSelect
            // 
            this.ToolSelect.GlobalName = "ToolSelect";
            this.ToolSelect.Image = global::DXStudio.Properties.Resources.selection_24;
            this.ToolSelect.ImageIndex = 15;
            this.ToolSelect.Name = "ToolSelect";
            this.ToolSelect.Text = "Select (Esc)";
            this.ToolSelect.Tooltip = "Select (Esc)";
            // 
            // Pan
            // 
            this.Pan.GlobalName = "Pan";
            this.Pan.Image = global::DXStudio.Properties.Resources.pan_24;
            this.Pan.ImageIndex = 19;
            this.Pan.Name = "Pan";
            this.Pan.Text = "Pan/Track (P)";
            this.Pan.Tooltip = "Pan/Track (P)";
            // 
            // Zoom
            // 
            this.Zoom.GlobalName = "Zoom";
            this.Zoom.Image = global::DXStudio.Properties.Resources.cam_zoom_24;
            this.Zoom.ImageIndex = 20;
            this.Zoom.Name = "Zoom";
            this.Zoom.Text = "Zoom/Dolly (Z)";
            this.Zoom.Tooltip = "Zoom/Dolly (Z)";
            // 
            // OrbitSelection
            // 
            this.OrbitSelection.GlobalName = "Orbit Selection";
            this.OrbitSelection.Image = global::DXStudio.Properties.Resources.orbit_24;
            this.OrbitSelection.ImageIndex = 21;
            this.OrbitSelection.Name = "OrbitSelection";
            this.OrbitSelection.Text = "Orbit Selection (O)";
            this.OrbitSelection.Tooltip = "Orbit Selection (O)";
            // 
            // buttonItemSD
            // 
            this.buttonItemSD.AutoExpandOnClick = true;
            this.buttonItemSD.Image = global::DXStudio.Properties.Resources.agronomy_24;
            this.buttonItemSD.Name = "buttonItemSD";
            this.buttonItemSD.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.comboBoxSDMode,
            this.checkBoxSDBillboard,
            this.controlContainerItem1,
            this.labelItem6,
            this.controlContainerItem12,
            this.controlContainerItem14,
            this.checkBoxSDMesh,
            this.controlContainerItem3,
            this.labelItem7,
            this.controlContainerItem15,
            this.controlContainerItem16,
            this.labelItem8,
            this.controlContainerItem17,
            this.controlContainerItem18,
            this.checkBoxSDEraser,
            this.labelItem1,
            this.controlContainerItem4});
            this.buttonItemSD.Tooltip = "Surface Detail Tools";
            this.buttonItemSD.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.buttonItemSD_PopupOpen);
            this.buttonItemSD.Click += new System.EventHandler(this.buttonItemSD_Click);
            // 
            // comboBoxSDMode
            // 
            this.comboBoxSDMode.Caption = "Mode";
            this.comboBoxSDMode.DropDownHeight = 106;
            this.comboBoxSDMode.ItemHeight = 17;
            this.comboBoxSDMode.Items.AddRange(new object[] {
            this.comboItemSDModeXYZ,
            this.comboItemSDModeMap});
            this.comboBoxSDMode.Name = "comboBoxSDMode";
            this.comboBoxSDMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxSDMode_SelectedIndexChanged);
            // 
            // comboItemSDModeXYZ
            // 
            this.comboItemSDModeXYZ.Text = "XYZ";
            // 
            // comboItemSDModeMap
            // 
            this.comboItemSDModeMap.Text = "Map";
            // 
            // checkBoxSDBillboard
            // 
            this.checkBoxSDBillboard.AutoCollapseOnClick = false;
            this.checkBoxSDBillboard.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxSDBillboard.Name = "checkBoxSDBillboard";
            this.checkBoxSDBillboard.Text = "Add Billboard";
            this.checkBoxSDBillboard.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.checkBoxSDBillboard_CheckedChanged);
            this.checkBoxSDBillboard.Click += new System.EventHandler(this.checkBoxSDBillboard_Click);
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = true;
            this.controlContainerItem1.Control = this.valueSliderSDBillboardType;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // valueSliderSDBillboardType
            // 
            this.valueSliderSDBillboardType.AutoSize = true;
            this.valueSliderSDBillboardType.BackColor = System.Drawing.Color.Transparent;
            this.valueSliderSDBillboardType.Caption = "Billboard Type (1-256)";
            this.valueSliderSDBillboardType.DecimalPlaces = 0;
            this.valueSliderSDBillboardType.IgnoreDecimalPlaces = 0;
            this.valueSliderSDBillboardType.Location = new System.Drawing.Point(0, 0);
            this.valueSliderSDBillboardType.Max = 256;
            this.valueSliderSDBillboardType.Min = 1;
            this.valueSliderSDBillboardType.MinimumSize = new System.Drawing.Size(0, 30);
            this.valueSliderSDBillboardType.Name = "valueSliderSDBillboardType";
            this.valueSliderSDBillboardType.Size = new System.Drawing.Size(220, 30);
            this.valueSliderSDBillboardType.TabIndex = 0;
            this.valueSliderSDBillboardType.TickFrequency = 1;
            this.valueSliderSDBillboardType.UseChanging = true;
            this.valueSliderSDBillboardType.Value = 1;
            this.valueSliderSDBillboardType.ValueChanged += new System.EventHandler(this.valueSliderSDBillboardType_ValueChanged);
            // 
            // labelItem6
            // 
            this.labelItem6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.labelItem6.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem6.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.labelItem6.Name = "labelItem6";
            this.labelItem6.PaddingBottom = 1;
            this.labelItem6.PaddingLeft = 10;
            this.labelItem6.PaddingTop = 1;
            this.labelItem6.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem6.Text = "Billboard Size Range";
            // 
            // controlContainerItem12
            // 
            this.controlContainerItem12.AllowItemResize = true;
            this.controlContainerItem12.Control = this.valueSliderSDBillboardSizeFrom;
            this.controlContainerItem12.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem12.Name = "controlContainerItem12";
            this.controlContainerItem12.Text = "controlContainerItem12";
            // 
            // controlContainerItem14
            // 
            this.controlContainerItem14.AllowItemResize = true;
            this.controlContainerItem14.Control = this.valueSliderSDBillboardSizeTo;
            this.controlContainerItem14.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem14.Name = "controlContainerItem14";
            this.controlContainerItem14.Text = "controlContainerItem14";
            // 
            // checkBoxSDMesh
            // 
            this.checkBoxSDMesh.AutoCollapseOnClick = false;
            this.checkBoxSDMesh.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxSDMesh.Name = "checkBoxSDMesh";
            this.checkBoxSDMesh.Text = "Add Mesh";
            this.checkBoxSDMesh.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.checkBoxSDMesh_CheckedChanged);
            // 
            // controlContainerItem3
            // 
            this.controlContainerItem3.AllowItemResize = true;
            this.controlContainerItem3.Control = this.comboBoxSDMeshIndex;
            this.controlContainerItem3.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem3.Name = "controlContainerItem3";
            // 
            // comboBoxSDMeshIndex
            // 
            this.comboBoxSDMeshIndex.DisplayMember = "Text";
            this.comboBoxSDMeshIndex.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxSDMeshIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSDMeshIndex.FormattingEnabled = true;
            this.comboBoxSDMeshIndex.ItemHeight = 17;
            this.comboBoxSDMeshIndex.Location = new System.Drawing.Point(76, 61);
            this.comboBoxSDMeshIndex.Name = "comboBoxSDMeshIndex";
            this.comboBoxSDMeshIndex.Size = new System.Drawing.Size(121, 23);
            this.comboBoxSDMeshIndex.TabIndex = 0;
            this.comboBoxSDMeshIndex.SelectedIndexChanged += new System.EventHandler(this.comboBoxSDMeshIndex_SelectedIndexChanged);
            // 
            // labelItem7
            // 
            this.labelItem7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.labelItem7.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem7.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.labelItem7.Name = "labelItem7";
            this.labelItem7.PaddingBottom = 1;
            this.labelItem7.PaddingLeft = 10;
            this.labelItem7.PaddingTop = 1;
            this.labelItem7.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem7.Text = "Mesh Size Range";
            // 
            // controlContainerItem15
            // 
            this.controlContainerItem15.AllowItemResize = true;
            this.controlContainerItem15.Control = this.valueSliderSDMeshSizeFrom;
            this.controlContainerItem15.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem15.Name = "controlContainerItem15";
            this.controlContainerItem15.Text = "controlContainerItem15";
            // 
            // controlContainerItem16
            // 
            this.controlContainerItem16.AllowItemResize = true;
            this.controlContainerItem16.Control = this.valueSliderSDMeshSizeTo;
            this.controlContainerItem16.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem16.Name = "controlContainerItem16";
            this.controlContainerItem16.Text = "controlContainerItem16";
            // 
            // labelItem8
            // 
            this.labelItem8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.labelItem8.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem8.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.labelItem8.Name = "labelItem8";
            this.labelItem8.PaddingBottom = 1;
            this.labelItem8.PaddingLeft = 10;
            this.labelItem8.PaddingTop = 1;
            this.labelItem8.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem8.Text = "Mesh Rotation Range";
            // 
            // controlContainerItem17
            // 
            this.controlContainerItem17.AllowItemResize = true;
            this.controlContainerItem17.Control = this.valueSliderSDMeshRotFrom;
            this.controlContainerItem17.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem17.Name = "controlContainerItem17";
            this.controlContainerItem17.Text = "controlContainerItem17";
            // 
            // controlContainerItem18
            // 
            this.controlContainerItem18.AllowItemResize = true;
            this.controlContainerItem18.Control = this.valueSliderSDMeshRotTo;
            this.controlContainerItem18.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem18.Name = "controlContainerItem18";
            this.controlContainerItem18.Text = "controlContainerItem18";
            // 
            // checkBoxSDEraser
            // 
            this.checkBoxSDEraser.AutoCollapseOnClick = false;
            this.checkBoxSDEraser.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxSDEraser.Name = "checkBoxSDEraser";
            this.checkBoxSDEraser.Text = "Eraser";
            this.checkBoxSDEraser.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.checkBoxSDEraser_CheckedChanged);
            // 
            // labelItem1
            // 
            this.labelItem1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.labelItem1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.PaddingBottom = 1;
            this.labelItem1.PaddingLeft = 10;
            this.labelItem1.PaddingTop = 1;
            this.labelItem1.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem1.Text = "Brush Diameter";
            // 
            // controlContainerItem4
            // 
            this.controlContainerItem4.AllowItemResize = true;
            this.controlContainerItem4.Control = this.valueSliderPaintEraserDiameter;
            this.controlContainerItem4.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem4.Name = "controlContainerItem4";
            // 
            // valueSliderPaintEraserDiameter
            // 
            this.valueSliderPaintEraserDiameter.AutoSize = true;
            this.valueSliderPaintEraserDiameter.BackColor = System.Drawing.Color.Transparent;
            this.valueSliderPaintEraserDiameter.Caption = "Eraser Diameter (pixels)";
            this.valueSliderPaintEraserDiameter.DecimalPlaces = 0;
            this.valueSliderPaintEraserDiameter.IgnoreDecimalPlaces = 0;
            this.valueSliderPaintEraserDiameter.Location = new System.Drawing.Point(256, 445);
            this.valueSliderPaintEraserDiameter.Max = 64;
            this.valueSliderPaintEraserDiameter.Min = 1;
            this.valueSliderPaintEraserDiameter.MinimumSize = new System.Drawing.Size(0, 30);
            this.valueSliderPaintEraserDiameter.Name = "valueSliderPaintEraserDiameter";
            this.valueSliderPaintEraserDiameter.Size = new System.Drawing.Size(203, 30);
            this.valueSliderPaintEraserDiameter.TabIndex = 0;
            this.valueSliderPaintEraserDiameter.TickFrequency = 10;
            this.valueSliderPaintEraserDiameter.UseChanging = true;
            this.valueSliderPaintEraserDiameter.Value = 0;
            this.valueSliderPaintEraserDiameter.ValueChanged += new System.EventHandler(this.valueSliderPaintEraserDiameter_ValueChanged);
            // 
            // buttonPaint
            // 
            this.buttonPaint.AutoExpandOnClick = true;
            this.buttonPaint.Image = global::DXStudio.Properties.Resources.textures_24;
            this.buttonPaint.Name = "buttonPaint";
            this.buttonPaint.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkBoxPaintMap,
            this.controlContainerItem13,
            this.checkBoxPaintChannelColor,
            this.checkBoxPaintChannelAlpha,
            this.labelItem5,
            this.controlContainerItem5,
            this.labelItem3,
            this.controlContainerItem6});
            this.buttonPaint.Text = "buttonPaint";
            this.buttonPaint.Tooltip = "Texture Painting Tools";
            this.buttonPaint.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.buttonPaint_PopupOpen);
            this.buttonPaint.Click += new System.EventHandler(this.buttonPaint_Click);
            // 
            // checkBoxPaintMap
            // 
            this.checkBoxPaintMap.AutoCollapseOnClick = false;
            this.checkBoxPaintMap.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxPaintMap.Name = "checkBoxPaintMap";
            this.checkBoxPaintMap.Text = "Paint Texture";
            this.checkBoxPaintMap.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.checkBoxPaintMapAlpha_CheckedChanged);
            // 
            // controlContainerItem13
            // 
            this.controlContainerItem13.AllowItemResize = true;
            this.controlContainerItem13.AutoCollapseOnClick = false;
            this.controlContainerItem13.Control = this.colorSwatchPaintCol;
            this.controlContainerItem13.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem13.Name = "controlContainerItem13";
            this.controlContainerItem13.ShowSubItems = false;
            // 
            // colorSwatchPaintCol
            // 
            this.colorSwatchPaintCol.AllowTransparent = false;
            this.colorSwatchPaintCol.Color = System.Drawing.Color.Black;
            this.colorSwatchPaintCol.Location = new System.Drawing.Point(448, 448);
            this.colorSwatchPaintCol.Name = "colorSwatchPaintCol";
            this.colorSwatchPaintCol.Size = new System.Drawing.Size(100, 24);
            this.colorSwatchPaintCol.TabIndex = 0;
            this.colorSwatchPaintCol.ColorChanged += new DXStudio.Gadgets.ColorSwatchControl.ColorChangedEventHandler(this.colorSwatchPaintCol_ColorChanged);
            // 
            // checkBoxPaintChannelColor
            // 
            this.checkBoxPaintChannelColor.AutoCollapseOnClick = false;
            this.checkBoxPaintChannelColor.Checked = true;
            this.checkBoxPaintChannelColor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPaintChannelColor.Name = "checkBoxPaintChannelColor";
            this.checkBoxPaintChannelColor.Text = "Color Channel";
            this.checkBoxPaintChannelColor.Click += new System.EventHandler(this.checkBoxPaintChannelColor_Click);
            // 
            // checkBoxPaintChannelAlpha
            // 
            this.checkBoxPaintChannelAlpha.AutoCollapseOnClick = false;
            this.checkBoxPaintChannelAlpha.Checked = true;
            this.checkBoxPaintChannelAlpha.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPaintChannelAlpha.Name = "checkBoxPaintChannelAlpha";
            this.checkBoxPaintChannelAlpha.Text = "Alpha Channel";
            this.checkBoxPaintChannelAlpha.Click += new System.EventHandler(this.checkBoxPaintChannelAlpha_Click);
            // 
            // labelItem5
            // 
            this.labelItem5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.labelItem5.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem5.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.labelItem5.Name = "labelItem5";
            this.labelItem5.PaddingBottom = 1;
            this.labelItem5.PaddingLeft = 10;
            this.labelItem5.PaddingTop = 1;
            this.labelItem5.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem5.Text = "Multitexture Index";
            // 
            // controlContainerItem5
            // 
            this.controlContainerItem5.AllowItemResize = true;
            this.controlContainerItem5.AutoCollapseOnClick = false;
            this.controlContainerItem5.Control = this.valueSliderPaintMapIndex;
            this.controlContainerItem5.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem5.Name = "controlContainerItem5";
            // 
            // valueSliderPaintMapIndex
            // 
            this.valueSliderPaintMapIndex.AutoSize = true;
            this.valueSliderPaintMapIndex.BackColor = System.Drawing.Color.Transparent;
            this.valueSliderPaintMapIndex.Caption = "Map Index (0=main, 1=1st multi, etc.)";
            this.valueSliderPaintMapIndex.DecimalPlaces = 0;
            this.valueSliderPaintMapIndex.IgnoreDecimalPlaces = 0;
            this.valueSliderPaintMapIndex.Location = new System.Drawing.Point(448, 352);
            this.valueSliderPaintMapIndex.Max = 3;
            this.valueSliderPaintMapIndex.Min = 0;
            this.valueSliderPaintMapIndex.MinimumSize = new System.Drawing.Size(0, 30);
            this.valueSliderPaintMapIndex.Name = "valueSliderPaintMapIndex";
            this.valueSliderPaintMapIndex.Size = new System.Drawing.Size(220, 30);
            this.valueSliderPaintMapIndex.TabIndex = 91;
            this.valueSliderPaintMapIndex.TickFrequency = 1;
            this.valueSliderPaintMapIndex.UseChanging = true;
            this.valueSliderPaintMapIndex.Value = 0;
            this.valueSliderPaintMapIndex.ValueChanged += new System.EventHandler(this.valueSliderPaintMapAlphaIndex_ValueChanged);
            // 
            // labelItem3
            // 
            this.labelItem3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.labelItem3.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem3.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.labelItem3.Name = "labelItem3";
            this.labelItem3.PaddingBottom = 1;
            this.labelItem3.PaddingLeft = 10;
            this.labelItem3.PaddingTop = 1;
            this.labelItem3.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem3.Text = "Brush Diameter";
            // 
            // controlContainerItem6
            // 
            this.controlContainerItem6.AllowItemResize = true;
            this.controlContainerItem6.AutoCollapseOnClick = false;
            this.controlContainerItem6.Control = this.valueSliderPaintMapDiameter;
            this.controlContainerItem6.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem6.Name = "controlContainerItem6";
            // 
            // valueSliderPaintMapDiameter
            // 
            this.valueSliderPaintMapDiameter.AutoSize = true;
            this.valueSliderPaintMapDiameter.BackColor = System.Drawing.Color.Transparent;
            this.valueSliderPaintMapDiameter.Caption = "Brush Diameter (pixels)";
            this.valueSliderPaintMapDiameter.DecimalPlaces = 0;
            this.valueSliderPaintMapDiameter.IgnoreDecimalPlaces = 0;
            this.valueSliderPaintMapDiameter.Location = new System.Drawing.Point(457, 352);
            this.valueSliderPaintMapDiameter.Max = 64;
            this.valueSliderPaintMapDiameter.Min = 1;
            this.valueSliderPaintMapDiameter.MinimumSize = new System.Drawing.Size(0, 30);
            this.valueSliderPaintMapDiameter.Name = "valueSliderPaintMapDiameter";
            this.valueSliderPaintMapDiameter.Size = new System.Drawing.Size(203, 30);
            this.valueSliderPaintMapDiameter.TabIndex = 91;
            this.valueSliderPaintMapDiameter.TickFrequency = 10;
            this.valueSliderPaintMapDiameter.UseChanging = true;
            this.valueSliderPaintMapDiameter.Value = 24;
            this.valueSliderPaintMapDiameter.ValueChanged += new System.EventHandler(this.valueSliderPaintMapAlphaDiameter_ValueChanged);
            // 
            // barToolsViewport
            // 
            this.barToolsViewport.AccessibleDescription = "DotNetBar Bar (barToolsViewport)";
            this.barToolsViewport.AccessibleName = "DotNetBar Bar";
            this.barToolsViewport.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barToolsViewport.DockOffset = 229;
            this.barToolsViewport.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.barToolsViewport.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.barToolsViewport.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Overview,
            this.ViewSelectionAll,
            this.LockSelection,
            this.buttonItemGrid,
            this.buttonItem1,
            this.buttonItemAlign,
            this.buttonItemGenerators,
            this.buttonItemPerspective,
            this.ShowEffects,
            this.ShowPlugins,
            this.RenderWireframe,
            this.RenderNonQuality,
            this.buttonItemPlay,
            this.buttonItemSound});
            this.barToolsViewport.Location = new System.Drawing.Point(229, 0);
            this.barToolsViewport.Name = "barToolsViewport";
            this.barToolsViewport.Size = new System.Drawing.Size(486, 33);
            this.barToolsViewport.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barToolsViewport.TabIndex = 1;
            this.barToolsViewport.TabStop = false;
            this.barToolsViewport.Text = "View";
            // 
            // Overview
            // 
            this.Overview.GlobalName = "Overview";
            this.Overview.Image = global::DXStudio.Properties.Resources.view_scene_24;
            this.Overview.ImageIndex = 25;
            this.Overview.Name = "Overview";
            this.Overview.Text = "Overview";
            this.Overview.Tooltip = "Overview";
            // 
            // ViewSelectionAll
            // 
            this.ViewSelectionAll.GlobalName = "View Selection All";
            this.ViewSelectionAll.Image = global::DXStudio.Properties.Resources.view_selection_24;
            this.ViewSelectionAll.ImageIndex = 26;
            this.ViewSelectionAll.Name = "ViewSelectionAll";
            this.ViewSelectionAll.Text = "View Selection All";
            this.ViewSelectionAll.Tooltip = "View Selection All";
            // 
            // LockSelection
            // 
            this.LockSelection.GlobalName = "Lock Selection";
            this.LockSelection.Image = global::DXStudio.Properties.Resources.lock_24;
            this.LockSelection.ImageIndex = 27;
            this.LockSelection.Name = "LockSelection";
            this.LockSelection.Text = "Lock Selection";
            this.LockSelection.Tooltip = "Lock Selection";
            // 
            // buttonItemGrid
            // 
            this.buttonItemGrid.Image = global::DXStudio.Properties.Resources.grid_24;
            this.buttonItemGrid.Name = "buttonItemGrid";
            this.superTooltip1.SetSuperTooltip(this.buttonItemGrid, new DevComponents.DotNetBar.SuperTooltipInfo("Grid Settings", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            this.buttonItemGrid.Click += new System.EventHandler(this.buttonItemGrid_Click);
            // 
            // buttonItem1
            // 
            this.buttonItem1.AutoExpandOnClick = true;
            this.buttonItem1.Image = global::DXStudio.Properties.Resources.webcam2_24;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ViewportToCamera,
            this.CameraToViewport,
            this.textBoxItemYFOV,
            this.buttonItem3,
            this.buttonItem4});
            this.superTooltip1.SetSuperTooltip(this.buttonItem1, new DevComponents.DotNetBar.SuperTooltipInfo("Camera Settings", "", "Select the camera in the objects window first.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            this.buttonItem1.Tooltip = "Camera Settings";
            // 
            // ViewportToCamera
            // 
            this.ViewportToCamera.BeginGroup = true;
            this.ViewportToCamera.Image = global::DXStudio.Properties.Resources.camera_set;
            this.ViewportToCamera.Name = "ViewportToCamera";
            this.superTooltip1.SetSuperTooltip(this.ViewportToCamera, new DevComponents.DotNetBar.SuperTooltipInfo("Copy Viewport Settings To Selected Camera", "", "This button will set the selected camera\'s position/rotation/etc to match the acti" +
                        "ve viewport\'s view.\r\n\r\nAs a shortcut, press C in the viewport.", global::DXStudio.Properties.Resources.camera_set, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            this.ViewportToCamera.Text = "Copy Viewport To Selected Camera";
            this.ViewportToCamera.Click += new System.EventHandler(this.ViewportToCamera_Click);
            // 
            // CameraToViewport
            // 
            this.CameraToViewport.Image = global::DXStudio.Properties.Resources.camera_get;
            this.CameraToViewport.Name = "CameraToViewport";
            this.superTooltip1.SetSuperTooltip(this.CameraToViewport, new DevComponents.DotNetBar.SuperTooltipInfo("Copy Selected Camera Settings To Active Viewport", "", "This button will set the active viewport\'s view to match the selected camera\'s po" +
                        "sition/rotation/etc.\r\n\r\nAs a shortcut, press V in the viewport.", global::DXStudio.Properties.Resources.camera_get, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            this.CameraToViewport.Text = "Copy Selected Camera To Viewport";
            this.CameraToViewport.Click += new System.EventHandler(this.CameraToViewport_Click);
            // 
            // textBoxItemYFOV
            // 
            this.textBoxItemYFOV.BeginGroup = true;
            this.textBoxItemYFOV.Caption = "Y FOV (deg)";
            this.textBoxItemYFOV.Name = "textBoxItemYFOV";
            this.superTooltip1.SetSuperTooltip(this.textBoxItemYFOV, new DevComponents.DotNetBar.SuperTooltipInfo("Y Field of View (degrees)", "", "The degrees covered in the vertical camera field of view.  If the camera is orthog" +
                        "raphic, this value is the number of units covered.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2003, true, false, new System.Drawing.Size(0, 0)));
            this.textBoxItemYFOV.Visible = false;
            this.textBoxItemYFOV.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.textBoxItemYFOV.InputTextChanged += new DevComponents.DotNetBar.TextBoxItem.TextChangedEventHandler(this.textBoxItemYFOV_InputTextChanged);
            // 
            // buttonItem3
            // 
            this.buttonItem3.BeginGroup = true;
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemDirTop,
            this.buttonItemDirBottom,
            this.buttonItemDirFront,
            this.buttonItemDirBack,
            this.buttonItemDirLeft,
            this.buttonItemDirRight,
            this.buttonItemDirIso});
            this.buttonItem3.Text = "Direction";
            // 
            // buttonItemDirTop
            // 
            this.buttonItemDirTop.Name = "buttonItemDirTop";
            this.buttonItemDirTop.Text = "Top";
            this.buttonItemDirTop.Click += new System.EventHandler(this.buttonItemDirTop_Click);
            // 
            // buttonItemDirBottom
            // 
            this.buttonItemDirBottom.Name = "buttonItemDirBottom";
            this.buttonItemDirBottom.Text = "Bottom";
            this.buttonItemDirBottom.Click += new System.EventHandler(this.buttonItemDirBottom_Click);
            // 
            // buttonItemDirFront
            // 
            this.buttonItemDirFront.BeginGroup = true;
            this.buttonItemDirFront.Name = "buttonItemDirFront";
            this.buttonItemDirFront.Text = "Front";
            this.buttonItemDirFront.Click += new System.EventHandler(this.buttonItemDirFront_Click);
            // 
            // buttonItemDirBack
            // 
            this.buttonItemDirBack.Name = "buttonItemDirBack";
            this.buttonItemDirBack.Text = "Back";
            this.buttonItemDirBack.Click += new System.EventHandler(this.buttonItemDirBack_Click);
            // 
            // buttonItemDirLeft
            // 
            this.buttonItemDirLeft.BeginGroup = true;
            this.buttonItemDirLeft.Name = "buttonItemDirLeft";
            this.buttonItemDirLeft.Text = "Left";
            this.buttonItemDirLeft.Click += new System.EventHandler(this.buttonItemDirLeft_Click);
            // 
            // buttonItemDirRight
            // 
            this.buttonItemDirRight.Name = "buttonItemDirRight";
            this.buttonItemDirRight.Text = "Right";
            this.buttonItemDirRight.Click += new System.EventHandler(this.buttonItemDirRight_Click);
            // 
            // buttonItemDirIso
            // 
            this.buttonItemDirIso.BeginGroup = true;
            this.buttonItemDirIso.Name = "buttonItemDirIso";
            this.buttonItemDirIso.Text = "Isometric";
            this.buttonItemDirIso.Click += new System.EventHandler(this.buttonItemDirIso_Click);
            // 
            // buttonItem4
            // 
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemOverlaySelectedCamera,
            this.buttonItemOverlayRemove,
            this.textBoxItemOverlayAspect,
            this.textBoxItemOverlayHeight});
            this.buttonItem4.Text = "Overlay";
            // 
            // buttonItemOverlaySelectedCamera
            // 
            this.buttonItemOverlaySelectedCamera.Name = "buttonItemOverlaySelectedCamera";
            this.buttonItemOverlaySelectedCamera.Text = "Overlay Selected Camera";
            this.buttonItemOverlaySelectedCamera.Click += new System.EventHandler(this.buttonItemOverlaySelectedCamera_Click);
            // 
            // buttonItemOverlayRemove
            // 
            this.buttonItemOverlayRemove.Name = "buttonItemOverlayRemove";
            this.buttonItemOverlayRemove.Text = "Remove Overlay";
            this.buttonItemOverlayRemove.Click += new System.EventHandler(this.buttonItemOverlayRemove_Click);
            // 
            // textBoxItemOverlayAspect
            // 
            this.textBoxItemOverlayAspect.Caption = "Aspect (x/y)";
            this.textBoxItemOverlayAspect.Name = "textBoxItemOverlayAspect";
            this.textBoxItemOverlayAspect.Visible = false;
            this.textBoxItemOverlayAspect.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // textBoxItemOverlayHeight
            // 
            this.textBoxItemOverlayHeight.Caption = "Height (pixels)";
            this.textBoxItemOverlayHeight.Name = "textBoxItemOverlayHeight";
            this.textBoxItemOverlayHeight.Visible = false;
            this.textBoxItemOverlayHeight.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // buttonItemAlign
            // 
            this.buttonItemAlign.AutoExpandOnClick = true;
            this.buttonItemAlign.Image = global::DXStudio.Properties.Resources.align_left_edge_24;
            this.buttonItemAlign.Name = "buttonItemAlign";
            this.buttonItemAlign.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonAlign,
            this.buttonSpace});
            this.superTooltip1.SetSuperTooltip(this.buttonItemAlign, new DevComponents.DotNetBar.SuperTooltipInfo("Alignment", "", "Allows alignment of the selected objects.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            // 
            // buttonAlign
            // 
            this.buttonAlign.BeginGroup = true;
            this.buttonAlign.GlobalName = "Align";
            this.buttonAlign.Image = global::DXStudio.Properties.Resources.align_left_edge_24;
            this.buttonAlign.Name = "buttonAlign";
            this.buttonAlign.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem6,
            this.buttonItem10,
            this.buttonItem11,
            this.buttonItem19});
            this.buttonAlign.Text = "Align";
            // 
            // buttonItem6
            // 
            this.buttonItem6.Name = "buttonItem6";
            this.buttonItem6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonAlignMinimumX,
            this.buttonAlignMinimumY,
            this.buttonAlignMinimumZ});
            this.buttonItem6.Text = "Minimum";
            // 
            // buttonAlignMinimumX
            // 
            this.buttonAlignMinimumX.Name = "buttonAlignMinimumX";
            this.buttonAlignMinimumX.Text = "X";
            this.buttonAlignMinimumX.Click += new System.EventHandler(this.buttonAlignMinimumX_Click);
            // 
            // buttonAlignMinimumY
            // 
            this.buttonAlignMinimumY.Name = "buttonAlignMinimumY";
            this.buttonAlignMinimumY.Text = "Y";
            this.buttonAlignMinimumY.Click += new System.EventHandler(this.buttonAlignMinimumY_Click);
            // 
            // buttonAlignMinimumZ
            // 
            this.buttonAlignMinimumZ.Name = "buttonAlignMinimumZ";
            this.buttonAlignMinimumZ.Text = "Z";
            this.buttonAlignMinimumZ.Click += new System.EventHandler(this.buttonAlignMinimumZ_Click);
            // 
            // buttonItem10
            // 
            this.buttonItem10.Name = "buttonItem10";
            this.buttonItem10.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonAlignCenterX,
            this.buttonAlignCenterY,
            this.buttonAlignCenterZ});
            this.buttonItem10.Text = "Center";
            // 
            // buttonAlignCenterX
            // 
            this.buttonAlignCenterX.Name = "buttonAlignCenterX";
            this.buttonAlignCenterX.Text = "X";
            this.buttonAlignCenterX.Click += new System.EventHandler(this.buttonAlignCenterX_Click);
            // 
            // buttonAlignCenterY
            // 
            this.buttonAlignCenterY.Name = "buttonAlignCenterY";
            this.buttonAlignCenterY.Text = "Y";
            this.buttonAlignCenterY.Click += new System.EventHandler(this.buttonAlignCenterY_Click);
            // 
            // buttonAlignCenterZ
            // 
            this.buttonAlignCenterZ.Name = "buttonAlignCenterZ";
            this.buttonAlignCenterZ.Text = "Z";
            this.buttonAlignCenterZ.Click += new System.EventHandler(this.buttonAlignCenterZ_Click);
            // 
            // buttonItem11
            // 
            this.buttonItem11.Name = "buttonItem11";
            this.buttonItem11.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonAlignMaximumX,
            this.buttonAlignMaximumY,
            this.buttonAlignMaximumZ});
            this.buttonItem11.Text = "Maximum";
            // 
            // buttonAlignMaximumX
            // 
            this.buttonAlignMaximumX.Name = "buttonAlignMaximumX";
            this.buttonAlignMaximumX.Text = "X";
            this.buttonAlignMaximumX.Click += new System.EventHandler(this.buttonAlignMaximumX_Click);
            // 
            // buttonAlignMaximumY
            // 
            this.buttonAlignMaximumY.Name = "buttonAlignMaximumY";
            this.buttonAlignMaximumY.Text = "Y";
            this.buttonAlignMaximumY.Click += new System.EventHandler(this.buttonAlignMaximumY_Click);
            // 
            // buttonAlignMaximumZ
            // 
            this.buttonAlignMaximumZ.Name = "buttonAlignMaximumZ";
            this.buttonAlignMaximumZ.Text = "Z";
            this.buttonAlignMaximumZ.Click += new System.EventHandler(this.buttonAlignMaximumZ_Click);
            // 
            // buttonItem19
            // 
            this.buttonItem19.BeginGroup = true;
            this.buttonItem19.Name = "buttonItem19";
            this.buttonItem19.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonAlignAxisCenterX,
            this.buttonAlignAxisCenterY,
            this.buttonAlignAxisCenterZ});
            this.buttonItem19.Text = "Center Zero";
            // 
            // buttonAlignAxisCenterX
            // 
            this.buttonAlignAxisCenterX.Name = "buttonAlignAxisCenterX";
            this.buttonAlignAxisCenterX.Text = "X";
            this.buttonAlignAxisCenterX.Click += new System.EventHandler(this.buttonAlignAxisCenterX_Click);
            // 
            // buttonAlignAxisCenterY
            // 
            this.buttonAlignAxisCenterY.Name = "buttonAlignAxisCenterY";
            this.buttonAlignAxisCenterY.Text = "Y";
            this.buttonAlignAxisCenterY.Click += new System.EventHandler(this.buttonAlignAxisCenterY_Click);
            // 
            // buttonAlignAxisCenterZ
            // 
            this.buttonAlignAxisCenterZ.Name = "buttonAlignAxisCenterZ";
            this.buttonAlignAxisCenterZ.Text = "Z";
            this.buttonAlignAxisCenterZ.Click += new System.EventHandler(this.buttonAlignAxisCenterZ_Click);
            // 
            // buttonSpace
            // 
            this.buttonSpace.BeginGroup = true;
            this.buttonSpace.GlobalName = "Space Horizontally";
            this.buttonSpace.Image = global::DXStudio.Properties.Resources.distribute_horizontal_cente_24;
            this.buttonSpace.ImageIndex = 29;
            this.buttonSpace.Name = "buttonSpace";
            this.buttonSpace.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonSpaceX,
            this.buttonSpaceY,
            this.buttonSpaceZ});
            this.buttonSpace.Text = "Space";
            this.buttonSpace.Tooltip = "Space";
            // 
            // buttonSpaceX
            // 
            this.buttonSpaceX.Name = "buttonSpaceX";
            this.buttonSpaceX.Text = "X";
            this.buttonSpaceX.Click += new System.EventHandler(this.buttonSpaceX_Click);
            // 
            // buttonSpaceY
            // 
            this.buttonSpaceY.Name = "buttonSpaceY";
            this.buttonSpaceY.Text = "Y";
            this.buttonSpaceY.Click += new System.EventHandler(this.buttonSpaceY_Click);
            // 
            // buttonSpaceZ
            // 
            this.buttonSpaceZ.Name = "buttonSpaceZ";
            this.buttonSpaceZ.Text = "Z";
            this.buttonSpaceZ.Click += new System.EventHandler(this.buttonSpaceZ_Click);
            // 
            // buttonItemGenerators
            // 
            this.buttonItemGenerators.AutoExpandOnClick = true;
            this.buttonItemGenerators.Image = global::DXStudio.Properties.Resources.objects_add_24;
            this.buttonItemGenerators.Name = "buttonItemGenerators";
            this.buttonItemGenerators.Text = "Generators";
            this.buttonItemGenerators.Tooltip = "Mesh Generators";
            // 
            // buttonItemPerspective
            // 
            this.buttonItemPerspective.BeginGroup = true;
            this.buttonItemPerspective.Checked = true;
            this.buttonItemPerspective.Image = global::DXStudio.Properties.Resources.perspective_24;
            this.buttonItemPerspective.Name = "buttonItemPerspective";
            this.superTooltip1.SetSuperTooltip(this.buttonItemPerspective, new DevComponents.DotNetBar.SuperTooltipInfo("Perspective View", "", "Renders the viewport with perspective when selected.  Switch off for an orthogra" +
                        "phic camera.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2003, true, false, new System.Drawing.Size(0, 0)));
            this.buttonItemPerspective.Click += new System.EventHandler(this.buttonItemPerspective_Click);
            // 
            // ShowEffects
            // 
            this.ShowEffects.Checked = true;
            this.ShowEffects.Image = global::DXStudio.Properties.Resources.effect_point;
            this.ShowEffects.Name = "ShowEffects";
            this.superTooltip1.SetSuperTooltip(this.ShowEffects, new DevComponents.DotNetBar.SuperTooltipInfo("Preview Effects", "", "Shows effects in the active viewport when selected.", global::DXStudio.Properties.Resources.effect_point, null, DevComponents.DotNetBar.eTooltipColor.Office2003, true, false, new System.Drawing.Size(0, 0)));
            this.ShowEffects.Click += new System.EventHandler(this.ShowEffects_Click);
            // 
            // ShowPlugins
            // 
            this.ShowPlugins.Checked = true;
            this.ShowPlugins.Image = global::DXStudio.Properties.Resources.plugins;
            this.ShowPlugins.Name = "ShowPlugins";
            this.superTooltip1.SetSuperTooltip(this.ShowPlugins, new DevComponents.DotNetBar.SuperTooltipInfo("Show Plugins", "", "When selected plugins (e.g. ocean) run in the live editor.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            this.ShowPlugins.Click += new System.EventHandler(this.ShowPlugins_Click);
            // 
            // RenderWireframe
            // 
            this.RenderWireframe.Image = global::DXStudio.Properties.Resources.solidwireframe;
            this.RenderWireframe.Name = "RenderWireframe";
            this.superTooltip1.SetSuperTooltip(this.RenderWireframe, new DevComponents.DotNetBar.SuperTooltipInfo("Render Wireframe", "", "Renders the viewport in wireframe mode when selected.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2003, true, false, new System.Drawing.Size(0, 0)));
            this.RenderWireframe.Click += new System.EventHandler(this.RenderWireframe_Click);
            // 
            // RenderNonQuality
            // 
            this.RenderNonQuality.Image = global::DXStudio.Properties.Resources.quality;
            this.RenderNonQuality.Name = "RenderNonQuality";
            this.superTooltip1.SetSuperTooltip(this.RenderNonQuality, new DevComponents.DotNetBar.SuperTooltipInfo("Render Non-Quality", "", "Renders the viewport in non-quality mode when selected.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            this.RenderNonQuality.Text = "buttonItem3";
            this.RenderNonQuality.Visible = false;
            this.RenderNonQuality.Click += new System.EventHandler(this.RenderNonQuality_Click);
            // 
            // buttonItemPlay
            // 
            this.buttonItemPlay.Image = global::DXStudio.Properties.Resources.clock_24;
            this.buttonItemPlay.Name = "buttonItemPlay";
            this.superTooltip1.SetSuperTooltip(this.buttonItemPlay, new DevComponents.DotNetBar.SuperTooltipInfo("Play Animations", "", "If set, animations set to \'Auto Play\' will be visible in the viewport.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            this.buttonItemPlay.Text = "x";
            this.buttonItemPlay.Click += new System.EventHandler(this.buttonItemPlay_Click);
            // 
            // buttonItemSound
            // 
            this.buttonItemSound.Image = global::DXStudio.Properties.Resources.audio_24;
            this.buttonItemSound.Name = "buttonItemSound";
            this.superTooltip1.SetSuperTooltip(this.buttonItemSound, new DevComponents.DotNetBar.SuperTooltipInfo("Play Sounds", "", "If set, any sounds set via the editor will play in this scene.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2003));
            this.buttonItemSound.Text = "x";
            this.buttonItemSound.Click += new System.EventHandler(this.buttonItemSound_Click);
            // 
            // barTopDockSite
            // 
            this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
            this.barTopDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barTopDockSite.Location = new System.Drawing.Point(0, 0);
            this.barTopDockSite.Name = "barTopDockSite";
            this.barTopDockSite.Size = new System.Drawing.Size(1265, 0);
            this.barTopDockSite.TabIndex = 85;
            this.barTopDockSite.TabStop = false;
            // 
            // checkBoxItem1
            // 
            this.checkBoxItem1.AutoCollapseOnClick = false;
            this.checkBoxItem1.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxItem1.Name = "checkBoxItem1";
            this.checkBoxItem1.Text = "Add Billboard";
            // 
            // controlContainerItem7
            // 
            this.controlContainerItem7.AllowItemResize = true;
            this.controlContainerItem7.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem7.Name = "controlContainerItem7";
            // 
            // textBoxItem1
            // 
            this.textBoxItem1.Name = "textBoxItem1";
            this.textBoxItem1.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // checkBoxItem2
            // 
            this.checkBoxItem2.AutoCollapseOnClick = false;
            this.checkBoxItem2.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxItem2.Name = "checkBoxItem2";
            this.checkBoxItem2.Text = "Add Mesh";
            // 
            // controlContainerItem8
            // 
            this.controlContainerItem8.AllowItemResize = true;
            this.controlContainerItem8.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem8.Name = "controlContainerItem8";
            // 
            // textBoxItem2
            // 
            this.textBoxItem2.Name = "textBoxItem2";
            this.textBoxItem2.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // textBoxItem3
            // 
            this.textBoxItem3.Name = "textBoxItem3";
            this.textBoxItem3.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // checkBoxItem3
            // 
            this.checkBoxItem3.AutoCollapseOnClick = false;
            this.checkBoxItem3.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxItem3.Name = "checkBoxItem3";
            this.checkBoxItem3.Text = "Eraser";
            // 
            // labelItem2
            // 
            this.labelItem2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.labelItem2.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem2.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.PaddingBottom = 1;
            this.labelItem2.PaddingLeft = 10;
            this.labelItem2.PaddingTop = 1;
            this.labelItem2.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem2.Text = "Brush Diameter";
            // 
            // controlContainerItem9
            // 
            this.controlContainerItem9.AllowItemResize = true;
            this.controlContainerItem9.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem9.Name = "controlContainerItem9";
            // 
            // checkBoxItem4
            // 
            this.checkBoxItem4.AutoCollapseOnClick = false;
            this.checkBoxItem4.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxItem4.Name = "checkBoxItem4";
            this.checkBoxItem4.Text = "Paint Map Alpha";
            // 
            // controlContainerItem10
            // 
            this.controlContainerItem10.AllowItemResize = true;
            this.controlContainerItem10.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem10.Name = "controlContainerItem10";
            // 
            // labelItem4
            // 
            this.labelItem4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.labelItem4.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem4.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.labelItem4.Name = "labelItem4";
            this.labelItem4.PaddingBottom = 1;
            this.labelItem4.PaddingLeft = 10;
            this.labelItem4.PaddingTop = 1;
            this.labelItem4.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem4.Text = "Brush Diameter";
            // 
            // controlContainerItem11
            // 
            this.controlContainerItem11.AllowItemResize = true;
            this.controlContainerItem11.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem11.Name = "controlContainerItem11";
            // 
            // ToolMove
            // 
            this.ToolMove.GlobalName = "ToolMove";
            this.ToolMove.Image = global::DXStudio.Properties.Resources.move_24;
            this.ToolMove.ImageIndex = 16;
            this.ToolMove.Name = "ToolMove";
            this.ToolMove.Text = "Move (M)";
            this.ToolMove.Tooltip = "Move (M)";
            // 
            // ToolScale
            // 
            this.ToolScale.GlobalName = "ToolScale";
            this.ToolScale.Image = global::DXStudio.Properties.Resources.scale_24;
            this.ToolScale.ImageIndex = 17;
            this.ToolScale.Name = "ToolScale";
            this.ToolScale.Text = "Scale (S)";
            this.ToolScale.Tooltip = "Scale (S)";
            // 
            // Rotate
            // 
            this.Rotate.GlobalName = "Rotate";
            this.Rotate.Image = ((System.Drawing.Image)(resources.GetObject("Rotate.Image")));
            this.Rotate.ImageIndex = 18;
            this.Rotate.Name = "Rotate";
            this.Rotate.Text = "Rotate (R)";
            this.Rotate.Tooltip = "Rotate (R)";
            // 
            // AxisX
            // 
            this.AxisX.GlobalName = "Axis X";
            this.AxisX.Image = global::DXStudio.Properties.Resources.x_24;
            this.AxisX.ImageIndex = 22;
            this.AxisX.Name = "AxisX";
            this.AxisX.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F2);
            this.AxisX.Text = "X (F2)";
            this.AxisX.Tooltip = "X (F2)";
            this.AxisX.Click += new System.EventHandler(this.AxisX_Click);
            // 
            // AxisY
            // 
            this.AxisY.GlobalName = "Axis Y";
            this.AxisY.Image = global::DXStudio.Properties.Resources.y_24;
            this.AxisY.ImageIndex = 23;
            this.AxisY.Name = "AxisY";
            this.AxisY.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F3);
            this.AxisY.Text = "Y (F3)";
            this.AxisY.Tooltip = "Y (F3)";
            // 
            // AxisZ
            // 
            this.AxisZ.GlobalName = "Axis Z";
            this.AxisZ.Image = global::DXStudio.Properties.Resources.z_24;
            this.AxisZ.ImageIndex = 24;
            this.AxisZ.Name = "AxisZ";
            this.AxisZ.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F4);
            this.AxisZ.Text = "Z (F4)";
            this.AxisZ.Tooltip = "Z (F4)";
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.superTooltip1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.superTooltip1.MinimumTooltipSize = new System.Drawing.Size(150, 50);
            this.superTooltip1.PositionBelowControl = false;
            // 
            // buttonItem2
            // 
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Text = "buttonItem2";
            // 
            // controlContainerItem2
            // 
            this.controlContainerItem2.AllowItemResize = false;
            this.controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem2.Name = "controlContainerItem2";
            // 
            // textBoxItemAspect
            // 
            this.textBoxItemAspect.Name = "textBoxItemAspect";
            this.textBoxItemAspect.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // buttonItem5
            // 
            this.buttonItem5.Name = "buttonItem5";
            this.buttonItem5.Text = "Overlay Selected Camera";
            // 
            // SceneEdit3DForm
            // 
            this.Controls.Add(this.panelViewWorld);
            this.Controls.Add(this.dockSite4);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockViewportTools);
            this.Controls.Add(this.barLeftDockSite);
            this.Controls.Add(this.barRightDockSite);
            this.Controls.Add(this.barTopDockSite);
            this.Controls.Add(this.barBottomDockSite);
            this.Name = "SceneEdit3DForm";
            this.Size = new System.Drawing.Size(1265, 734);
            this.Load += new System.EventHandler(this.SceneEdit_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SceneEdit3DForm_KeyUp);
            this.barBottomDockSite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barResources)).EndInit();
            this.barResources.ResumeLayout(false);
            this.barLeftDockSite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dockwindowObjects)).EndInit();
            this.dockwindowObjects.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barDefs)).EndInit();
            this.barDefs.ResumeLayout(false);
            this.barRightDockSite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barProperties)).EndInit();
            this.barProperties.ResumeLayout(false);
            this.dockSite3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barToolsAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barToolsViewport)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

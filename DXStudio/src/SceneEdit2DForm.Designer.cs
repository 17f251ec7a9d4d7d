namespace DXStudio {
    partial class SceneEdit2DForm {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SceneEdit2DForm));
            this.panelViewWorld = new System.Windows.Forms.Panel();
            this.sceneObjectContextControl1 = new DXStudio.Instruments.Scene.SceneObjectContextControl();
            this.menuItemContextSendToBack = new System.Windows.Forms.MenuItem();
            this.menuItemContextBringToFront = new System.Windows.Forms.MenuItem();
            this.menuItem17 = new System.Windows.Forms.MenuItem();
            this.menuItemContextEditKeyframes = new System.Windows.Forms.MenuItem();
            this.menuItem18 = new System.Windows.Forms.MenuItem();
            this.menuItemContextScript = new System.Windows.Forms.MenuItem();
            this.menuItemContextFX = new System.Windows.Forms.MenuItem();
            this.menuItemContextText = new System.Windows.Forms.MenuItem();
            this.menuItemContextWeb = new System.Windows.Forms.MenuItem();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.fileResources1 = new DXStudio.Instruments.FileResourcesControl();
            this.sceneSounds1 = new DXStudio.Instruments.Scene.SceneSoundsControl();
            this.sceneFonts1 = new DXStudio.Instruments.Scene.SceneFontsControl();
            this.sceneBitmaps1 = new DXStudio.Instruments.Scene.SceneBitmapsControl();
            this.imageListDocking = new System.Windows.Forms.ImageList(this.components);
            this.dotNetBarManager1 = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.barBottomDockSite = new DevComponents.DotNetBar.DockSite();
            this.barResources = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer8 = new DevComponents.DotNetBar.PanelDockContainer();
            this.dcResources = new DevComponents.DotNetBar.DockContainerItem();
            this.barLeftDockSite = new DevComponents.DotNetBar.DockSite();
            this.dockwindow0 = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer1 = new DevComponents.DotNetBar.PanelDockContainer();
            this.dcObjects = new DevComponents.DotNetBar.DockContainerItem();
            this.dockwindow3 = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer4 = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelDockContainer5 = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelDockContainer6 = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelDockContainer7 = new DevComponents.DotNetBar.PanelDockContainer();
            this.sceneControls1 = new DXStudio.Instruments.Scene.SceneControlsControl();
            this.dcBitmaps = new DevComponents.DotNetBar.DockContainerItem();
            this.dcSounds = new DevComponents.DotNetBar.DockContainerItem();
            this.dcFonts = new DevComponents.DotNetBar.DockContainerItem();
            this.dcControls = new DevComponents.DotNetBar.DockContainerItem();
            this.barRightDockSite = new DevComponents.DotNetBar.DockSite();
            this.dockwindow1 = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer3 = new DevComponents.DotNetBar.PanelDockContainer();
            this.dcObjectProperties = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.barToolsViewport = new DevComponents.DotNetBar.Bar();
            this.Overview = new DevComponents.DotNetBar.ButtonItem();
            this.ActualPixels = new DevComponents.DotNetBar.ButtonItem();
            this.ZoomToFit = new DevComponents.DotNetBar.ButtonItem();
            this.LockSelection = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemGrid = new DevComponents.DotNetBar.ButtonItem();
            this.RestrictMouseToX = new DevComponents.DotNetBar.ButtonItem();
            this.RestrictMouseToY = new DevComponents.DotNetBar.ButtonItem();
            this.AlignMenu = new DevComponents.DotNetBar.ButtonItem();
            this.ToolSendToBack = new DevComponents.DotNetBar.ButtonItem();
            this.ToolBringToFront = new DevComponents.DotNetBar.ButtonItem();
            this.AlignLefts = new DevComponents.DotNetBar.ButtonItem();
            this.AlignCentres = new DevComponents.DotNetBar.ButtonItem();
            this.AlignRights = new DevComponents.DotNetBar.ButtonItem();
            this.AlignTops = new DevComponents.DotNetBar.ButtonItem();
            this.AlignMiddles = new DevComponents.DotNetBar.ButtonItem();
            this.AlignBottoms = new DevComponents.DotNetBar.ButtonItem();
            this.SpaceHorizontally = new DevComponents.DotNetBar.ButtonItem();
            this.SpaceVertically = new DevComponents.DotNetBar.ButtonItem();
            this.CentreHorizontally = new DevComponents.DotNetBar.ButtonItem();
            this.CentreVertically = new DevComponents.DotNetBar.ButtonItem();
            this.ShowEffects = new DevComponents.DotNetBar.ButtonItem();
            this.barToolsAction = new DevComponents.DotNetBar.Bar();
            this.ToolSelect = new DevComponents.DotNetBar.ButtonItem();
            this.Pan = new DevComponents.DotNetBar.ButtonItem();
            this.Zoom = new DevComponents.DotNetBar.ButtonItem();
            this.barTopDockSite = new DevComponents.DotNetBar.DockSite();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.barBottomDockSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barResources)).BeginInit();
            this.barResources.SuspendLayout();
            this.panelDockContainer8.SuspendLayout();
            this.barLeftDockSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockwindow0)).BeginInit();
            this.dockwindow0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockwindow3)).BeginInit();
            this.dockwindow3.SuspendLayout();
            this.panelDockContainer4.SuspendLayout();
            this.panelDockContainer5.SuspendLayout();
            this.panelDockContainer6.SuspendLayout();
            this.panelDockContainer7.SuspendLayout();
            this.barRightDockSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockwindow1)).BeginInit();
            this.dockwindow1.SuspendLayout();
            this.dockSite3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barToolsViewport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barToolsAction)).BeginInit();
            this.SuspendLayout();
            // 
            // panelViewWorld
            // 
            this.panelViewWorld.AllowDrop = true;
            this.panelViewWorld.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelViewWorld.Location = new System.Drawing.Point(250, 33);
            this.panelViewWorld.Name = "panelViewWorld";
            this.panelViewWorld.Size = new System.Drawing.Size(616, 532);
            this.panelViewWorld.TabIndex = 40;
            this.panelViewWorld.DragDrop += new System.Windows.Forms.DragEventHandler(this.panelViewWorld_DragDrop);
            this.panelViewWorld.DragEnter += new System.Windows.Forms.DragEventHandler(this.panelViewWorld_DragEnter);
            this.panelViewWorld.SizeChanged += new System.EventHandler(this.panelViewWorld_SizeChanged);
            // 
            // sceneObjectContextControl1
            // 
            this.sceneObjectContextControl1.Location = new System.Drawing.Point(0, 0);
            this.sceneObjectContextControl1.Name = "sceneObjectContextControl1";
            this.sceneObjectContextControl1.Size = new System.Drawing.Size(0, 0);
            this.sceneObjectContextControl1.TabIndex = 1;
            // 
            // menuItemContextSendToBack
            // 
            this.menuItemContextSendToBack.Index = -1;
            this.menuItemContextSendToBack.Text = "Send To Back";
            // 
            // menuItemContextBringToFront
            // 
            this.menuItemContextBringToFront.Index = -1;
            this.menuItemContextBringToFront.Text = "Bring To Front";
            // 
            // menuItem17
            // 
            this.menuItem17.Index = -1;
            this.menuItem17.Text = "-";
            // 
            // menuItemContextEditKeyframes
            // 
            this.menuItemContextEditKeyframes.Index = -1;
            this.menuItemContextEditKeyframes.Text = "Edit Keyframes";
            this.menuItemContextEditKeyframes.Click += new System.EventHandler(this.menuItemContextEditKeyframes_Click);
            // 
            // menuItem18
            // 
            this.menuItem18.Index = -1;
            this.menuItem18.Text = "-";
            // 
            // menuItemContextScript
            // 
            this.menuItemContextScript.Index = -1;
            this.menuItemContextScript.Text = "Script";
            // 
            // menuItemContextFX
            // 
            this.menuItemContextFX.Index = -1;
            this.menuItemContextFX.Text = "FX";
            // 
            // menuItemContextText
            // 
            this.menuItemContextText.Index = -1;
            this.menuItemContextText.Text = "Text";
            // 
            // menuItemContextWeb
            // 
            this.menuItemContextWeb.Index = -1;
            this.menuItemContextWeb.Text = "Web";
            // 
            // timerUpdate
            // 
            this.timerUpdate.Interval = 50;
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // fileResources1
            // 
            this.fileResources1.AllowMarkUsed = true;
            this.fileResources1.CheckResourceUsage = true;
            this.fileResources1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileResources1.ForceResourceUpdate = false;
            this.fileResources1.Location = new System.Drawing.Point(0, 0);
            this.fileResources1.Name = "fileResources1";
            this.fileResources1.Size = new System.Drawing.Size(1110, 95);
            this.fileResources1.TabIndex = 0;
            // 
            // sceneSounds1
            // 
            this.sceneSounds1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sceneSounds1.Location = new System.Drawing.Point(0, 0);
            this.sceneSounds1.Name = "sceneSounds1";
            this.sceneSounds1.Size = new System.Drawing.Size(241, 230);
            this.sceneSounds1.TabIndex = 0;
            // 
            // sceneFonts1
            // 
            this.sceneFonts1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sceneFonts1.Location = new System.Drawing.Point(0, 0);
            this.sceneFonts1.Name = "sceneFonts1";
            this.sceneFonts1.Size = new System.Drawing.Size(241, 230);
            this.sceneFonts1.TabIndex = 0;
            // 
            // sceneBitmaps1
            // 
            this.sceneBitmaps1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sceneBitmaps1.Location = new System.Drawing.Point(0, 0);
            this.sceneBitmaps1.Name = "sceneBitmaps1";
            this.sceneBitmaps1.Size = new System.Drawing.Size(241, 230);
            this.sceneBitmaps1.TabIndex = 0;
            this.sceneBitmaps1.Load += new System.EventHandler(this.sceneBitmaps1_Load);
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
            this.imageListDocking.Images.SetKeyName(6, "");
            this.imageListDocking.Images.SetKeyName(7, "");
            this.imageListDocking.Images.SetKeyName(8, "");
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
            // 
            // dotNetBarManager1
            // 
            this.dotNetBarManager1.AlwaysShowFullMenus = true;
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
            this.dotNetBarManager1.BottomDockSite = this.barBottomDockSite;
            this.dotNetBarManager1.Images = this.imageListDocking;
            this.dotNetBarManager1.LeftDockSite = this.barLeftDockSite;
            this.dotNetBarManager1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.dotNetBarManager1.ParentForm = null;
            this.dotNetBarManager1.RightDockSite = this.barRightDockSite;
            this.dotNetBarManager1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.dotNetBarManager1.ToolbarBottomDockSite = this.dockSite4;
            this.dotNetBarManager1.ToolbarLeftDockSite = this.dockSite1;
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
            new DevComponents.DotNetBar.DocumentBarContainer(this.barResources, 1116, 121)}, DevComponents.DotNetBar.eOrientation.Vertical);
            this.barBottomDockSite.Location = new System.Drawing.Point(0, 565);
            this.barBottomDockSite.Name = "barBottomDockSite";
            this.barBottomDockSite.Size = new System.Drawing.Size(1116, 124);
            this.barBottomDockSite.TabIndex = 48;
            this.barBottomDockSite.TabStop = false;
            // 
            // barResources
            // 
            this.barResources.AccessibleDescription = "DotNetBar Bar (barResources)";
            this.barResources.AccessibleName = "DotNetBar Bar";
            this.barResources.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barResources.AutoHide = true;
            this.barResources.Controls.Add(this.panelDockContainer8);
            this.barResources.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.barResources.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dcResources});
            this.barResources.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barResources.Location = new System.Drawing.Point(0, 3);
            this.barResources.Name = "barResources";
            this.barResources.Size = new System.Drawing.Size(1116, 121);
            this.barResources.Stretch = true;
            this.barResources.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barResources.TabIndex = 0;
            this.barResources.TabStop = false;
            this.barResources.Text = "Resources";
            // 
            // panelDockContainer8
            // 
            this.panelDockContainer8.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer8.Controls.Add(this.fileResources1);
            this.panelDockContainer8.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.panelDockContainer8.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer8.Name = "panelDockContainer8";
            this.panelDockContainer8.Size = new System.Drawing.Size(1110, 95);
            this.panelDockContainer8.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer8.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer8.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelDockContainer8.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainer8.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer8.Style.GradientAngle = 90;
            this.panelDockContainer8.TabIndex = 0;
            // 
            // dcResources
            // 
            this.dcResources.Control = this.panelDockContainer8;
            this.dcResources.DefaultFloatingSize = new System.Drawing.Size(600, 200);
            this.dcResources.GlobalItem = true;
            this.dcResources.GlobalName = "dcResources";
            this.dcResources.Image = global::DXStudio.Properties.Resources.folder_16;
            this.dcResources.Name = "dcResources";
            this.dcResources.Text = "Resources";
            this.dcResources.Tooltip = "Resources";
            // 
            // barLeftDockSite
            // 
            this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barLeftDockSite.Controls.Add(this.dockwindow0);
            this.barLeftDockSite.Controls.Add(this.dockwindow3);
            this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
            this.barLeftDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.dockwindow0, 247, 281),
            new DevComponents.DotNetBar.DocumentBarContainer(this.dockwindow3, 247, 281)}, DevComponents.DotNetBar.eOrientation.Vertical);
            this.barLeftDockSite.Location = new System.Drawing.Point(0, 0);
            this.barLeftDockSite.Name = "barLeftDockSite";
            this.barLeftDockSite.Size = new System.Drawing.Size(250, 565);
            this.barLeftDockSite.TabIndex = 45;
            this.barLeftDockSite.TabStop = false;
            // 
            // dockwindow0
            // 
            this.dockwindow0.AccessibleDescription = "DotNetBar Bar (dockwindow0)";
            this.dockwindow0.AccessibleName = "DotNetBar Bar";
            this.dockwindow0.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.dockwindow0.Controls.Add(this.panelDockContainer1);
            this.dockwindow0.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.dockwindow0.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dcObjects});
            this.dockwindow0.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.dockwindow0.Location = new System.Drawing.Point(0, 0);
            this.dockwindow0.Name = "dockwindow0";
            this.dockwindow0.Size = new System.Drawing.Size(247, 281);
            this.dockwindow0.Stretch = true;
            this.dockwindow0.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.dockwindow0.TabIndex = 0;
            this.dockwindow0.TabStop = false;
            this.dockwindow0.Text = "Objects";
            // 
            // panelDockContainer1
            // 
            this.panelDockContainer1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.panelDockContainer1.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer1.Name = "panelDockContainer1";
            this.panelDockContainer1.Size = new System.Drawing.Size(241, 255);
            this.panelDockContainer1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelDockContainer1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainer1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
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
            // dockwindow3
            // 
            this.dockwindow3.AccessibleDescription = "DotNetBar Bar (dockwindow3)";
            this.dockwindow3.AccessibleName = "DotNetBar Bar";
            this.dockwindow3.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.dockwindow3.AutoSyncBarCaption = true;
            this.dockwindow3.Controls.Add(this.panelDockContainer4);
            this.dockwindow3.Controls.Add(this.panelDockContainer6);
            this.dockwindow3.Controls.Add(this.panelDockContainer7);
            this.dockwindow3.Controls.Add(this.panelDockContainer5);
            this.dockwindow3.DockOffset = 1;
            this.dockwindow3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.dockwindow3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dcBitmaps,
            this.dcSounds,
            this.dcFonts,
            this.dcControls});
            this.dockwindow3.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.dockwindow3.Location = new System.Drawing.Point(0, 284);
            this.dockwindow3.Name = "dockwindow3";
            this.dockwindow3.SelectedDockTab = 0;
            this.dockwindow3.Size = new System.Drawing.Size(247, 281);
            this.dockwindow3.Stretch = true;
            this.dockwindow3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.dockwindow3.TabIndex = 1;
            this.dockwindow3.TabStop = false;
            this.dockwindow3.Text = "Bitmaps";
            // 
            // panelDockContainer4
            // 
            this.panelDockContainer4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer4.Controls.Add(this.sceneBitmaps1);
            this.panelDockContainer4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.panelDockContainer4.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer4.Name = "panelDockContainer4";
            this.panelDockContainer4.Size = new System.Drawing.Size(241, 230);
            this.panelDockContainer4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer4.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelDockContainer4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainer4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer4.Style.GradientAngle = 90;
            this.panelDockContainer4.TabIndex = 1;
            // 
            // panelDockContainer5
            // 
            this.panelDockContainer5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer5.Controls.Add(this.sceneSounds1);
            this.panelDockContainer5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.panelDockContainer5.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer5.Name = "panelDockContainer5";
            this.panelDockContainer5.Size = new System.Drawing.Size(241, 230);
            this.panelDockContainer5.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer5.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer5.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelDockContainer5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainer5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer5.Style.GradientAngle = 90;
            this.panelDockContainer5.TabIndex = 2;
            // 
            // panelDockContainer6
            // 
            this.panelDockContainer6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer6.Controls.Add(this.sceneFonts1);
            this.panelDockContainer6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.panelDockContainer6.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer6.Name = "panelDockContainer6";
            this.panelDockContainer6.Size = new System.Drawing.Size(241, 230);
            this.panelDockContainer6.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer6.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer6.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelDockContainer6.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainer6.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer6.Style.GradientAngle = 90;
            this.panelDockContainer6.TabIndex = 3;
            // 
            // panelDockContainer7
            // 
            this.panelDockContainer7.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer7.Controls.Add(this.sceneControls1);
            this.panelDockContainer7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.panelDockContainer7.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer7.Name = "panelDockContainer7";
            this.panelDockContainer7.Size = new System.Drawing.Size(241, 230);
            this.panelDockContainer7.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer7.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer7.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelDockContainer7.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainer7.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer7.Style.GradientAngle = 90;
            this.panelDockContainer7.TabIndex = 5;
            // 
            // sceneControls1
            // 
            this.sceneControls1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sceneControls1.Location = new System.Drawing.Point(0, 0);
            this.sceneControls1.Name = "sceneControls1";
            this.sceneControls1.Size = new System.Drawing.Size(241, 230);
            this.sceneControls1.TabIndex = 0;
            // 
            // dcBitmaps
            // 
            this.dcBitmaps.Control = this.panelDockContainer4;
            this.dcBitmaps.DefaultFloatingSize = new System.Drawing.Size(200, 400);
            this.dcBitmaps.GlobalItem = true;
            this.dcBitmaps.GlobalName = "dcBitmaps";
            this.dcBitmaps.Image = ((System.Drawing.Image)(resources.GetObject("dcBitmaps.Image")));
            this.dcBitmaps.ImageIndex = 5;
            this.dcBitmaps.Name = "dcBitmaps";
            this.dcBitmaps.Text = "Bitmaps";
            this.dcBitmaps.Tooltip = "Bitmaps";
            // 
            // dcSounds
            // 
            this.dcSounds.Control = this.panelDockContainer5;
            this.dcSounds.DefaultFloatingSize = new System.Drawing.Size(200, 400);
            this.dcSounds.GlobalItem = true;
            this.dcSounds.GlobalName = "dcSounds";
            this.dcSounds.Image = global::DXStudio.Properties.Resources.sound_16;
            this.dcSounds.ImageIndex = 2;
            this.dcSounds.Name = "dcSounds";
            this.dcSounds.Text = "Sounds";
            this.dcSounds.Tooltip = "Sounds";
            // 
            // dcFonts
            // 
            this.dcFonts.Control = this.panelDockContainer6;
            this.dcFonts.DefaultFloatingSize = new System.Drawing.Size(200, 400);
            this.dcFonts.GlobalItem = true;
            this.dcFonts.GlobalName = "dcFonts";
            this.dcFonts.Image = global::DXStudio.Properties.Resources.font_16;
            this.dcFonts.ImageIndex = 3;
            this.dcFonts.Name = "dcFonts";
            this.dcFonts.Text = "Fonts";
            this.dcFonts.Tooltip = "Fonts";
            // 
            // dcControls
            // 
            this.dcControls.Control = this.panelDockContainer7;
            this.dcControls.Image = global::DXStudio.Properties.Resources.square_config_16;
            this.dcControls.Name = "dcControls";
            this.dcControls.Text = "Controls";
            // 
            // barRightDockSite
            // 
            this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barRightDockSite.Controls.Add(this.dockwindow1);
            this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
            this.barRightDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.dockwindow1, 247, 565)}, DevComponents.DotNetBar.eOrientation.Vertical);
            this.barRightDockSite.Location = new System.Drawing.Point(866, 0);
            this.barRightDockSite.Name = "barRightDockSite";
            this.barRightDockSite.Size = new System.Drawing.Size(250, 565);
            this.barRightDockSite.TabIndex = 46;
            this.barRightDockSite.TabStop = false;
            // 
            // dockwindow1
            // 
            this.dockwindow1.AccessibleDescription = "DotNetBar Bar (dockwindow1)";
            this.dockwindow1.AccessibleName = "DotNetBar Bar";
            this.dockwindow1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.dockwindow1.Controls.Add(this.panelDockContainer3);
            this.dockwindow1.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.dockwindow1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dcObjectProperties});
            this.dockwindow1.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.dockwindow1.Location = new System.Drawing.Point(3, 0);
            this.dockwindow1.Name = "dockwindow1";
            this.dockwindow1.Size = new System.Drawing.Size(247, 565);
            this.dockwindow1.Stretch = true;
            this.dockwindow1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.dockwindow1.TabIndex = 0;
            this.dockwindow1.TabStop = false;
            this.dockwindow1.Text = "Object Properties";
            // 
            // panelDockContainer3
            // 
            this.panelDockContainer3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.panelDockContainer3.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer3.Name = "panelDockContainer3";
            this.panelDockContainer3.Size = new System.Drawing.Size(241, 539);
            this.panelDockContainer3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelDockContainer3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainer3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer3.Style.GradientAngle = 90;
            this.panelDockContainer3.TabIndex = 0;
            // 
            // dcObjectProperties
            // 
            this.dcObjectProperties.Control = this.panelDockContainer3;
            this.dcObjectProperties.DefaultFloatingSize = new System.Drawing.Size(300, 400);
            this.dcObjectProperties.GlobalItem = true;
            this.dcObjectProperties.GlobalName = "dcObjectProperties";
            this.dcObjectProperties.ImageIndex = 1;
            this.dcObjectProperties.Name = "dcObjectProperties";
            this.dcObjectProperties.Text = "Object Properties";
            this.dcObjectProperties.Tooltip = "Object Properties";
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.Location = new System.Drawing.Point(250, 565);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(616, 0);
            this.dockSite4.TabIndex = 52;
            this.dockSite4.TabStop = false;
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1.Location = new System.Drawing.Point(250, 0);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(0, 565);
            this.dockSite1.TabIndex = 49;
            this.dockSite1.TabStop = false;
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.Location = new System.Drawing.Point(866, 0);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(0, 565);
            this.dockSite2.TabIndex = 50;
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
            this.dockSite3.Size = new System.Drawing.Size(616, 33);
            this.dockSite3.TabIndex = 51;
            this.dockSite3.TabStop = false;
            // 
            // barToolsViewport
            // 
            this.barToolsViewport.AccessibleDescription = "DotNetBar Bar (barToolsViewport)";
            this.barToolsViewport.AccessibleName = "DotNetBar Bar";
            this.barToolsViewport.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barToolsViewport.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.barToolsViewport.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Small;
            this.barToolsViewport.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Overview,
            this.ActualPixels,
            this.ZoomToFit,
            this.LockSelection,
            this.buttonItemGrid,
            this.RestrictMouseToX,
            this.RestrictMouseToY,
            this.AlignMenu,
            this.ShowEffects});
            this.barToolsViewport.Location = new System.Drawing.Point(107, 0);
            this.barToolsViewport.Name = "barToolsViewport";
            this.barToolsViewport.Size = new System.Drawing.Size(310, 33);
            this.barToolsViewport.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barToolsViewport.TabIndex = 1;
            this.barToolsViewport.TabStop = false;
            this.barToolsViewport.Text = "View";
            // 
            // Overview
            // 
            this.Overview.GlobalName = "Overview";
            this.Overview.Image = global::DXStudio.Properties.Resources.view_scene_24;
            this.Overview.ImageIndex = 15;
            this.Overview.Name = "Overview";
            this.Overview.Text = "Overview";
            this.Overview.Tooltip = "Overview";
            // 
            // ActualPixels
            // 
            this.ActualPixels.GlobalName = "Actual Pixels";
            this.ActualPixels.Image = global::DXStudio.Properties.Resources.actual_pixels_24;
            this.ActualPixels.ImageIndex = 16;
            this.ActualPixels.Name = "ActualPixels";
            this.ActualPixels.Text = "Actual Pixels";
            this.ActualPixels.Tooltip = "Actual Pixels";
            // 
            // ZoomToFit
            // 
            this.ZoomToFit.GlobalName = "Zoom To Fit";
            this.ZoomToFit.Image = global::DXStudio.Properties.Resources.zoom_fit_24;
            this.ZoomToFit.ImageIndex = 17;
            this.ZoomToFit.Name = "ZoomToFit";
            this.superTooltip1.SetSuperTooltip(this.ZoomToFit, new DevComponents.DotNetBar.SuperTooltipInfo("Zoom To Fit", "", "Zoom To Fit", global::DXStudio.Properties.Resources.zoom_fit_24, null, DevComponents.DotNetBar.eTooltipColor.Magenta, true, false, new System.Drawing.Size(0, 0)));
            this.ZoomToFit.Text = "Zoom To Fit";
            // 
            // LockSelection
            // 
            this.LockSelection.GlobalName = "Lock Selection";
            this.LockSelection.Image = global::DXStudio.Properties.Resources.lock_24;
            this.LockSelection.ImageIndex = 18;
            this.LockSelection.Name = "LockSelection";
            this.LockSelection.Text = "Lock Selection";
            this.LockSelection.Tooltip = "Lock Selection";
            // 
            // buttonItemGrid
            // 
            this.buttonItemGrid.Image = global::DXStudio.Properties.Resources.grid_24;
            this.buttonItemGrid.Name = "buttonItemGrid";
            this.buttonItemGrid.Text = "Grid";
            this.buttonItemGrid.Tooltip = "Grid Settings";
            this.buttonItemGrid.Click += new System.EventHandler(this.buttonItemGrid_Click_1);
            // 
            // RestrictMouseToX
            // 
            this.RestrictMouseToX.GlobalName = "Restrict Mouse To X";
            this.RestrictMouseToX.Image = global::DXStudio.Properties.Resources.mouse_restrict_x_24;
            this.RestrictMouseToX.ImageIndex = 19;
            this.RestrictMouseToX.Name = "RestrictMouseToX";
            this.RestrictMouseToX.Text = "Restrict Mouse To X";
            this.RestrictMouseToX.Tooltip = "Restrict Mouse To X";
            // 
            // RestrictMouseToY
            // 
            this.RestrictMouseToY.GlobalName = "Restrict Mouse To Y";
            this.RestrictMouseToY.Image = global::DXStudio.Properties.Resources.mouse_restrict_y_24;
            this.RestrictMouseToY.ImageIndex = 20;
            this.RestrictMouseToY.Name = "RestrictMouseToY";
            this.RestrictMouseToY.Text = "Restrict Mouse To Y";
            this.RestrictMouseToY.Tooltip = "Restrict Mouse To Y";
            // 
            // AlignMenu
            // 
            this.AlignMenu.AutoExpandOnClick = true;
            this.AlignMenu.GlobalName = "AlignMenu";
            this.AlignMenu.Image = global::DXStudio.Properties.Resources.align_left_edge_24;
            this.AlignMenu.ImageIndex = 23;
            this.AlignMenu.Name = "AlignMenu";
            this.AlignMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ToolSendToBack,
            this.ToolBringToFront,
            this.AlignLefts,
            this.AlignCentres,
            this.AlignRights,
            this.AlignTops,
            this.AlignMiddles,
            this.AlignBottoms,
            this.SpaceHorizontally,
            this.SpaceVertically,
            this.CentreHorizontally,
            this.CentreVertically});
            this.superTooltip1.SetSuperTooltip(this.AlignMenu, new DevComponents.DotNetBar.SuperTooltipInfo("Alignment", "", "This menu contains different ways of aligning the selected objects.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            // 
            // ToolSendToBack
            // 
            this.ToolSendToBack.GlobalName = "Send To Back";
            this.ToolSendToBack.Image = global::DXStudio.Properties.Resources.sendtoback_24;
            this.ToolSendToBack.ImageIndex = 21;
            this.ToolSendToBack.Name = "ToolSendToBack";
            this.ToolSendToBack.Text = "Send To Back";
            this.ToolSendToBack.Tooltip = "Send To Back";
            // 
            // ToolBringToFront
            // 
            this.ToolBringToFront.GlobalName = "Bring To Front";
            this.ToolBringToFront.Image = global::DXStudio.Properties.Resources.sendtofront_24;
            this.ToolBringToFront.ImageIndex = 22;
            this.ToolBringToFront.Name = "ToolBringToFront";
            this.ToolBringToFront.Text = "Bring To Front";
            this.ToolBringToFront.Tooltip = "Bring To Front";
            // 
            // AlignLefts
            // 
            this.AlignLefts.BeginGroup = true;
            this.AlignLefts.GlobalName = "Align Lefts";
            this.AlignLefts.Image = global::DXStudio.Properties.Resources.align_left_edge_24;
            this.AlignLefts.Name = "AlignLefts";
            this.AlignLefts.Text = "Align Lefts";
            // 
            // AlignCentres
            // 
            this.AlignCentres.GlobalName = "Align Centres";
            this.AlignCentres.Image = global::DXStudio.Properties.Resources.align_horizontal_center_24;
            this.AlignCentres.ImageIndex = 24;
            this.AlignCentres.Name = "AlignCentres";
            this.AlignCentres.Text = "Align Centres";
            this.AlignCentres.Tooltip = "Align Centres";
            // 
            // AlignRights
            // 
            this.AlignRights.GlobalName = "Align Rights";
            this.AlignRights.Image = global::DXStudio.Properties.Resources.align_right_edge_24;
            this.AlignRights.ImageIndex = 25;
            this.AlignRights.Name = "AlignRights";
            this.AlignRights.Text = "Align Rights";
            this.AlignRights.Tooltip = "Align Rights";
            // 
            // AlignTops
            // 
            this.AlignTops.BeginGroup = true;
            this.AlignTops.GlobalName = "Align Tops";
            this.AlignTops.Image = global::DXStudio.Properties.Resources.align_top_edge_24;
            this.AlignTops.ImageIndex = 26;
            this.AlignTops.Name = "AlignTops";
            this.AlignTops.Text = "Align Tops";
            this.AlignTops.Tooltip = "Align Tops";
            // 
            // AlignMiddles
            // 
            this.AlignMiddles.GlobalName = "Align Middles";
            this.AlignMiddles.Image = global::DXStudio.Properties.Resources.align_vertical_center_24;
            this.AlignMiddles.ImageIndex = 27;
            this.AlignMiddles.Name = "AlignMiddles";
            this.AlignMiddles.Text = "Align Middles";
            this.AlignMiddles.Tooltip = "Align Middles";
            // 
            // AlignBottoms
            // 
            this.AlignBottoms.GlobalName = "Align Bottoms";
            this.AlignBottoms.Image = global::DXStudio.Properties.Resources.align_bottom_edge_24;
            this.AlignBottoms.ImageIndex = 28;
            this.AlignBottoms.Name = "AlignBottoms";
            this.AlignBottoms.Text = "Align Bottoms";
            this.AlignBottoms.Tooltip = "Align Bottoms";
            // 
            // SpaceHorizontally
            // 
            this.SpaceHorizontally.BeginGroup = true;
            this.SpaceHorizontally.GlobalName = "Space Horizontally";
            this.SpaceHorizontally.Image = global::DXStudio.Properties.Resources.distribute_horizontal_cente_24;
            this.SpaceHorizontally.ImageIndex = 29;
            this.SpaceHorizontally.Name = "SpaceHorizontally";
            this.SpaceHorizontally.Text = "Space Horiztonally";
            this.SpaceHorizontally.Tooltip = "Space Horiztonally";
            // 
            // SpaceVertically
            // 
            this.SpaceVertically.GlobalName = "Space Vertically";
            this.SpaceVertically.Image = global::DXStudio.Properties.Resources.distibute_vertical_center_24;
            this.SpaceVertically.ImageIndex = 30;
            this.SpaceVertically.Name = "SpaceVertically";
            this.SpaceVertically.Text = "Space Vertically";
            this.SpaceVertically.Tooltip = "Space Vertically";
            // 
            // CentreHorizontally
            // 
            this.CentreHorizontally.BeginGroup = true;
            this.CentreHorizontally.GlobalName = "Centre Horizontally";
            this.CentreHorizontally.Image = global::DXStudio.Properties.Resources.center_horiz_24;
            this.CentreHorizontally.ImageIndex = 31;
            this.CentreHorizontally.Name = "CentreHorizontally";
            this.CentreHorizontally.Text = "Centre Horizontally";
            this.CentreHorizontally.Tooltip = "Centre Horizontally";
            // 
            // CentreVertically
            // 
            this.CentreVertically.GlobalName = "Centre Vertically";
            this.CentreVertically.Image = global::DXStudio.Properties.Resources.center_vert_24;
            this.CentreVertically.ImageIndex = 32;
            this.CentreVertically.Name = "CentreVertically";
            this.CentreVertically.Text = "Centre Vertically";
            this.CentreVertically.Tooltip = "Centre Vertically";
            // 
            // ShowEffects
            // 
            this.ShowEffects.Checked = true;
            this.ShowEffects.Image = global::DXStudio.Properties.Resources.effect_point;
            this.ShowEffects.Name = "ShowEffects";
            this.superTooltip1.SetSuperTooltip(this.ShowEffects, new DevComponents.DotNetBar.SuperTooltipInfo("Preview Effects", "", "Shows effects in the active viewport when selected.", global::DXStudio.Properties.Resources.effect_point, null, DevComponents.DotNetBar.eTooltipColor.Yellow, true, false, new System.Drawing.Size(0, 0)));
            this.ShowEffects.Click += new System.EventHandler(this.ShowEffects_Click);
            // 
            // barToolsAction
            // 
            this.barToolsAction.AccessibleDescription = "DotNetBar Bar (barToolsAction)";
            this.barToolsAction.AccessibleName = "DotNetBar Bar";
            this.barToolsAction.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barToolsAction.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.barToolsAction.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Small;
            this.barToolsAction.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ToolSelect,
            this.Pan,
            this.Zoom});
            this.barToolsAction.Location = new System.Drawing.Point(0, 0);
            this.barToolsAction.Name = "barToolsAction";
            this.barToolsAction.Size = new System.Drawing.Size(105, 33);
            this.barToolsAction.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barToolsAction.TabIndex = 0;
            this.barToolsAction.TabStop = false;
            this.barToolsAction.Text = "Tools";
            // 
            // ToolSelect
            // 
            this.ToolSelect.GlobalName = "ToolSelect";
            this.ToolSelect.Image = global::DXStudio.Properties.Resources.selection_24;
            this.ToolSelect.ImageIndex = 9;
            this.ToolSelect.Name = "ToolSelect";
            this.superTooltip1.SetSuperTooltip(this.ToolSelect, new DevComponents.DotNetBar.SuperTooltipInfo("Selection Tool", "", resources.GetString("ToolSelect.SuperTooltip"), global::DXStudio.Properties.Resources.selection_24, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.ToolSelect.Text = "Select";
            // 
            // Pan
            // 
            this.Pan.GlobalName = "Pan";
            this.Pan.Image = global::DXStudio.Properties.Resources.pan_24;
            this.Pan.ImageIndex = 13;
            this.Pan.Name = "Pan";
            this.superTooltip1.SetSuperTooltip(this.Pan, new DevComponents.DotNetBar.SuperTooltipInfo("Pan Tool", "", "This tool will move the workspace up/down/left/right.  To pan quickly without" +
                    " this tool, just hold down SPACE.", global::DXStudio.Properties.Resources.pan_24, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.Pan.Text = "Pan";
            // 
            // Zoom
            // 
            this.Zoom.GlobalName = "Zoom";
            this.Zoom.Image = global::DXStudio.Properties.Resources.cam_zoom_24;
            this.Zoom.ImageIndex = 14;
            this.Zoom.Name = "Zoom";
            this.superTooltip1.SetSuperTooltip(this.Zoom, new DevComponents.DotNetBar.SuperTooltipInfo("Zoom Tool", "", "This tool will zoom the workspace in/out.  To zoom quickly without using this " +
                    "tool, just hold down Z.", global::DXStudio.Properties.Resources.zoom_24, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.Zoom.Text = "Zoom";
            this.Zoom.Tooltip = "Zoom (Z)";
            // 
            // barTopDockSite
            // 
            this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
            this.barTopDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barTopDockSite.Location = new System.Drawing.Point(0, 0);
            this.barTopDockSite.Name = "barTopDockSite";
            this.barTopDockSite.Size = new System.Drawing.Size(1116, 0);
            this.barTopDockSite.TabIndex = 47;
            this.barTopDockSite.TabStop = false;
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // SceneEdit2DForm
            // 
            this.Controls.Add(this.panelViewWorld);
            this.Controls.Add(this.dockSite4);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.barLeftDockSite);
            this.Controls.Add(this.barRightDockSite);
            this.Controls.Add(this.barTopDockSite);
            this.Controls.Add(this.barBottomDockSite);
            this.Name = "SceneEdit2DForm";
            this.Size = new System.Drawing.Size(1116, 689);
            this.Load += new System.EventHandler(this.SceneEdit_Load);
            this.Resize += new System.EventHandler(this.SceneEdit2D_Resize);
            this.barBottomDockSite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barResources)).EndInit();
            this.barResources.ResumeLayout(false);
            this.panelDockContainer8.ResumeLayout(false);
            this.barLeftDockSite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dockwindow0)).EndInit();
            this.dockwindow0.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dockwindow3)).EndInit();
            this.dockwindow3.ResumeLayout(false);
            this.panelDockContainer4.ResumeLayout(false);
            this.panelDockContainer5.ResumeLayout(false);
            this.panelDockContainer6.ResumeLayout(false);
            this.panelDockContainer7.ResumeLayout(false);
            this.barRightDockSite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dockwindow1)).EndInit();
            this.dockwindow1.ResumeLayout(false);
            this.dockSite3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barToolsViewport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barToolsAction)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
        public DXStudio.Instruments.Scene.SceneBitmapsControl sceneBitmaps1;
        private System.Windows.Forms.Panel panelViewWorld;
        private System.Windows.Forms.Timer timerUpdate;
        private System.Windows.Forms.MenuItem menuItemContextSendToBack;
        private System.Windows.Forms.MenuItem menuItemContextBringToFront;
        private System.Windows.Forms.MenuItem menuItemContextEditKeyframes;
        private System.Windows.Forms.MenuItem menuItemContextScript;
        private System.Windows.Forms.MenuItem menuItemContextFX;
        private System.Windows.Forms.MenuItem menuItemContextText;
        private System.Windows.Forms.MenuItem menuItemContextWeb;
        private System.Windows.Forms.MenuItem menuItem17;
        private System.Windows.Forms.MenuItem menuItem18;
        public DXStudio.Instruments.Scene.SceneSoundsControl sceneSounds1;
        private DXStudio.Instruments.Scene.SceneFontsControl sceneFonts1;
        private DXStudio.Instruments.FileResourcesControl fileResources1;
        private System.Windows.Forms.ImageList imageListDocking;
        private DevComponents.DotNetBar.DockSite barLeftDockSite;
        private DevComponents.DotNetBar.DockSite barRightDockSite;
        private DevComponents.DotNetBar.DockSite barTopDockSite;
        private DevComponents.DotNetBar.DockSite barBottomDockSite;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.Bar barResources;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer8;
        private DevComponents.DotNetBar.DockContainerItem dcResources;
        private DevComponents.DotNetBar.Bar dockwindow0;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer1;
        private DevComponents.DotNetBar.DockContainerItem dcObjects;
        private DevComponents.DotNetBar.Bar dockwindow1;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer3;
        private DevComponents.DotNetBar.DockContainerItem dcObjectProperties;
        private DevComponents.DotNetBar.Bar dockwindow3;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer4;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer5;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer6;
        private DevComponents.DotNetBar.DockContainerItem dcBitmaps;
        private DevComponents.DotNetBar.DockContainerItem dcSounds;
        private DevComponents.DotNetBar.DockContainerItem dcFonts;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.Bar barToolsAction;
        private DevComponents.DotNetBar.ButtonItem Pan;
        private DevComponents.DotNetBar.ButtonItem Zoom;
        private DevComponents.DotNetBar.Bar barToolsViewport;
        private DevComponents.DotNetBar.ButtonItem Overview;
        private DevComponents.DotNetBar.ButtonItem ActualPixels;
        private DevComponents.DotNetBar.ButtonItem ZoomToFit;
        private DevComponents.DotNetBar.ButtonItem LockSelection;
        private DevComponents.DotNetBar.ButtonItem RestrictMouseToX;
        private DevComponents.DotNetBar.ButtonItem RestrictMouseToY;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.ButtonItem ToolSelect;
        public DXStudio.Instruments.Scene.SceneObjectContextControl sceneObjectContextControl1;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer7;
        private DevComponents.DotNetBar.DockContainerItem dcControls;
        public DXStudio.Instruments.Scene.SceneControlsControl sceneControls1;
        private DevComponents.DotNetBar.ButtonItem AlignMenu;
        private DevComponents.DotNetBar.ButtonItem ToolSendToBack;
        private DevComponents.DotNetBar.ButtonItem ToolBringToFront;
        private DevComponents.DotNetBar.ButtonItem AlignLefts;
        private DevComponents.DotNetBar.ButtonItem AlignCentres;
        private DevComponents.DotNetBar.ButtonItem AlignRights;
        private DevComponents.DotNetBar.ButtonItem AlignTops;
        private DevComponents.DotNetBar.ButtonItem AlignMiddles;
        private DevComponents.DotNetBar.ButtonItem AlignBottoms;
        private DevComponents.DotNetBar.ButtonItem SpaceHorizontally;
        private DevComponents.DotNetBar.ButtonItem SpaceVertically;
        private DevComponents.DotNetBar.ButtonItem CentreHorizontally;
        private DevComponents.DotNetBar.ButtonItem CentreVertically;
        private DevComponents.DotNetBar.ButtonItem buttonItemGrid;
        private DevComponents.DotNetBar.ButtonItem ShowEffects;
    }
}

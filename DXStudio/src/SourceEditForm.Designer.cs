namespace DXStudio
{
    partial class SourceEditForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DXStudio.SourceEditForm));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.barStatus = new DevComponents.DotNetBar.Bar();
            this.lblStatus = new DevComponents.DotNetBar.LabelItem();
            this.buttonItemError = new DevComponents.DotNetBar.ButtonItem();
            this.timerValidate = new System.Windows.Forms.Timer(this.components);
            this.dotNetBarManager1 = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.barBottomDockSite = new DevComponents.DotNetBar.DockSite();
            this.barLeftDockSite = new DevComponents.DotNetBar.DockSite();
            this.barRightDockSite = new DevComponents.DotNetBar.DockSite();
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.barMainMenu = new DevComponents.DotNetBar.Bar();
            this.MenuFile = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemCommit = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemCommitAll = new DevComponents.DotNetBar.ButtonItem();
            this.FileSave = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPageSetup = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPrintPreview = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPrint = new DevComponents.DotNetBar.ButtonItem();
            this.MenuClose = new DevComponents.DotNetBar.ButtonItem();
            this.ButtonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.Undo = new DevComponents.DotNetBar.ButtonItem();
            this.Redo = new DevComponents.DotNetBar.ButtonItem();
            this.MenuCut = new DevComponents.DotNetBar.ButtonItem();
            this.MenuCopy = new DevComponents.DotNetBar.ButtonItem();
            this.MenuPaste = new DevComponents.DotNetBar.ButtonItem();
            this.SelectAll = new DevComponents.DotNetBar.ButtonItem();
            this.ScriptFind = new DevComponents.DotNetBar.ButtonItem();
            this.ScriptReplace = new DevComponents.DotNetBar.ButtonItem();
            this.GoToLine = new DevComponents.DotNetBar.ButtonItem();
            this.Tools = new DevComponents.DotNetBar.ButtonItem();
            this.Language = new DevComponents.DotNetBar.ButtonItem();
            this.PlainText = new DevComponents.DotNetBar.ButtonItem();
            this.XML = new DevComponents.DotNetBar.ButtonItem();
            this.JavaScript = new DevComponents.DotNetBar.ButtonItem();
            this.ValidateScript = new DevComponents.DotNetBar.ButtonItem();
            this.AutoValidateScript = new DevComponents.DotNetBar.ButtonItem();
            this.checkSyntaxHighlighting = new DevComponents.DotNetBar.ButtonItem();
            this.UseContextSensitivePopup = new DevComponents.DotNetBar.ButtonItem();
            this.Preferences = new DevComponents.DotNetBar.ButtonItem();
            this.Preview = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDebug = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemBreakpointToggle = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemStepOver = new DevComponents.DotNetBar.ButtonItem();
            this.Window = new DevComponents.DotNetBar.ButtonItem();
            this.AlwaysOnTop = new DevComponents.DotNetBar.ButtonItem();
            this.DefaultLayout = new DevComponents.DotNetBar.ButtonItem();
            this.LineNumbers = new DevComponents.DotNetBar.ButtonItem();
            this.MdiWindowListItem1 = new DevComponents.DotNetBar.MdiWindowListItem();
            this.MenuHelp = new DevComponents.DotNetBar.ButtonItem();
            this.ScriptReference = new DevComponents.DotNetBar.ButtonItem();
            this.barTopDockSite = new DevComponents.DotNetBar.DockSite();
            this.dockContainerItem3 = new DevComponents.DotNetBar.DockContainerItem();
            this.bar4 = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer9 = new DevComponents.DotNetBar.PanelDockContainer();
            this.dockContainerItem8 = new DevComponents.DotNetBar.DockContainerItem();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer6 = new DevComponents.DotNetBar.PanelDockContainer();
            this.dockContainerItem5 = new DevComponents.DotNetBar.DockContainerItem();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer7 = new DevComponents.DotNetBar.PanelDockContainer();
            this.dockContainerItem6 = new DevComponents.DotNetBar.DockContainerItem();
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer8 = new DevComponents.DotNetBar.PanelDockContainer();
            this.dockContainerItem7 = new DevComponents.DotNetBar.DockContainerItem();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabStrip1 = new DevComponents.DotNetBar.TabStrip();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.set = new DXStudio.Instruments.CodePad.SourceEditToolsControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.scriptBrowser1 = new DXStudio.Instruments.CodePad.ScriptBrowserControl();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            ((System.ComponentModel.ISupportInitialize)(this.barStatus)).BeginInit();
            this.dockSite3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barMainMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar4)).BeginInit();
            this.bar4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.bar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            this.bar2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.bar3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            // 
            // timerUpdate
            // 
            this.timerUpdate.Interval = 250;
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // barStatus
            // 
            this.barStatus.AccessibleDescription = "DotNetBar Bar (barStatus)";
            this.barStatus.AccessibleName = "DotNetBar Bar";
            this.barStatus.AccessibleRole = System.Windows.Forms.AccessibleRole.StatusBar;
            this.barStatus.CanCustomize = false;
            this.barStatus.CanDockBottom = false;
            this.barStatus.CanDockLeft = false;
            this.barStatus.CanDockRight = false;
            this.barStatus.CanDockTab = false;
            this.barStatus.CanDockTop = false;
            this.barStatus.CanReorderTabs = false;
            this.barStatus.CanUndock = false;
            this.barStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barStatus.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.barStatus.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblStatus,
            this.buttonItemError});
            this.barStatus.Location = new System.Drawing.Point(0, 533);
            this.barStatus.Name = "barStatus";
            this.barStatus.RoundCorners = false;
            this.barStatus.SaveLayoutChanges = false;
            this.barStatus.Size = new System.Drawing.Size(792, 33);
            this.barStatus.Stretch = true;
            this.barStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barStatus.TabIndex = 5;
            this.barStatus.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Image = global::DXStudio.Properties.Resources.textbubble_24;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Text = "Line 23, Position 1";
            // 
            // buttonItemError
            // 
            this.buttonItemError.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemError.Image = DXStudio.Properties.Resources.close2_24;
            this.buttonItemError.Name = "buttonItemError";
            this.buttonItemError.Stretch = true;
            this.buttonItemError.Text = "Unterminated string literal";
            this.buttonItemError.Visible = false;
            this.buttonItemError.Click += new System.EventHandler(this.buttonItemError_Click);
            // 
            // timerValidate
            // 
            this.timerValidate.Interval = 3000;
            this.timerValidate.Tick += new System.EventHandler(this.timerValidate_Tick);
            // 
            // dotNetBarManager1
            // 
            this.dotNetBarManager1.AllowUserBarCustomize = false;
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
            this.dotNetBarManager1.DefinitionName = "";
            this.dotNetBarManager1.LeftDockSite = this.barLeftDockSite;
            this.dotNetBarManager1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.dotNetBarManager1.MdiSystemItemVisible = false;
            this.dotNetBarManager1.ParentForm = this;
            this.dotNetBarManager1.RightDockSite = this.barRightDockSite;
            this.dotNetBarManager1.ShowCustomizeContextMenu = false;
            this.dotNetBarManager1.ShowResetButton = true;
            this.dotNetBarManager1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.dotNetBarManager1.ToolbarBottomDockSite = this.dockSite4;
            this.dotNetBarManager1.ToolbarLeftDockSite = this.dockSite1;
            this.dotNetBarManager1.ToolbarRightDockSite = this.dockSite2;
            this.dotNetBarManager1.ToolbarTopDockSite = this.dockSite3;
            this.dotNetBarManager1.TopDockSite = this.barTopDockSite;
            this.dotNetBarManager1.ContainerLoadControl += new System.EventHandler(this.dotNetBarManager1_ContainerLoadControl);
            this.dotNetBarManager1.ItemClick += new System.EventHandler(this.dotNetBarManager1_ItemClick);
            // 
            // barBottomDockSite
            // 
            this.barBottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barBottomDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barBottomDockSite.Location = new System.Drawing.Point(0, 533);
            this.barBottomDockSite.Name = "barBottomDockSite";
            this.barBottomDockSite.Size = new System.Drawing.Size(792, 0);
            this.barBottomDockSite.TabIndex = 9;
            this.barBottomDockSite.TabStop = false;
            // 
            // barLeftDockSite
            // 
            this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
            this.barLeftDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barLeftDockSite.Location = new System.Drawing.Point(0, 24);
            this.barLeftDockSite.Name = "barLeftDockSite";
            this.barLeftDockSite.Size = new System.Drawing.Size(0, 509);
            this.barLeftDockSite.TabIndex = 6;
            this.barLeftDockSite.TabStop = false;
            // 
            // barRightDockSite
            // 
            this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
            this.barRightDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barRightDockSite.Location = new System.Drawing.Point(792, 24);
            this.barRightDockSite.Name = "barRightDockSite";
            this.barRightDockSite.Size = new System.Drawing.Size(0, 509);
            this.barRightDockSite.TabIndex = 12;
            this.barRightDockSite.TabStop = false;
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.Location = new System.Drawing.Point(0, 533);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(792, 0);
            this.dockSite4.TabIndex = 16;
            this.dockSite4.TabStop = false;
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1.Location = new System.Drawing.Point(0, 24);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(0, 509);
            this.dockSite1.TabIndex = 13;
            this.dockSite1.TabStop = false;
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.Location = new System.Drawing.Point(792, 24);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(0, 509);
            this.dockSite2.TabIndex = 14;
            this.dockSite2.TabStop = false;
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.BackColor = System.Drawing.SystemColors.MenuBar;
            this.dockSite3.Controls.Add(this.barMainMenu);
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3.Location = new System.Drawing.Point(0, 0);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(792, 24);
            this.dockSite3.TabIndex = 15;
            this.dockSite3.TabStop = false;
            // 
            // barMainMenu
            // 
            this.barMainMenu.AccessibleDescription = "DotNetBar Bar (barMainMenu)";
            this.barMainMenu.AccessibleName = "DotNetBar Bar";
            this.barMainMenu.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.barMainMenu.CanAutoHide = false;
            this.barMainMenu.CanCustomize = false;
            this.barMainMenu.CanDockBottom = false;
            this.barMainMenu.CanDockLeft = false;
            this.barMainMenu.CanDockRight = false;
            this.barMainMenu.CanDockTab = false;
            this.barMainMenu.CanReorderTabs = false;
            this.barMainMenu.CanUndock = false;
            this.barMainMenu.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.barMainMenu.ImageSize = DevComponents.DotNetBar.eBarImageSize.Medium;
            this.barMainMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.MenuFile,
            this.ButtonItem2,
            this.Tools,
            this.Window,
            this.MenuHelp});
            this.barMainMenu.Location = new System.Drawing.Point(0, 0);
            this.barMainMenu.MenuBar = true;
            this.barMainMenu.Name = "barMainMenu";
            this.barMainMenu.Size = new System.Drawing.Size(199, 24);
            this.barMainMenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barMainMenu.TabIndex = 0;
            this.barMainMenu.TabStop = false;
            this.barMainMenu.Text = "Main Menu";
            // 
            // MenuFile
            // 
            this.MenuFile.GlobalName = "MenuFile";
            this.MenuFile.Name = "MenuFile";
            this.MenuFile.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemCommit,
            this.buttonItemCommitAll,
            this.FileSave,
            this.buttonItemPageSetup,
            this.buttonItemPrintPreview,
            this.buttonItemPrint,
            this.MenuClose});
            this.MenuFile.Text = "&File";
            // 
            // buttonItemCommit
            // 
            this.buttonItemCommit.Name = "buttonItemCommit";
            this.buttonItemCommit.Text = "Commit Script";
            this.buttonItemCommit.Click += new System.EventHandler(this.buttonItemCommit_Click);
            // 
            // buttonItemCommitAll
            // 
            this.buttonItemCommitAll.Name = "buttonItemCommitAll";
            this.buttonItemCommitAll.Text = "Commit All Scripts";
            this.buttonItemCommitAll.Click += new System.EventHandler(this.buttonItemCommitAll_Click);
            // 
            // FileSave
            // 
            this.FileSave.BeginGroup = true;
            this.FileSave.GlobalName = "FileSave";
            this.FileSave.Image = global::DXStudio.Properties.Resources.diskette_24;
            this.FileSave.Name = "FileSave";
            this.FileSave.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlS);
            this.FileSave.Text = "&Save";
            this.FileSave.Click += new System.EventHandler(this.FileSave_Click);
            // 
            // buttonItemPageSetup
            // 
            this.buttonItemPageSetup.BeginGroup = true;
            this.buttonItemPageSetup.Name = "buttonItemPageSetup";
            this.buttonItemPageSetup.Text = "Page Setup...";
            this.buttonItemPageSetup.Click += new System.EventHandler(this.buttonItemPageSetup_Click);
            // 
            // buttonItemPrintPreview
            // 
            this.buttonItemPrintPreview.Name = "buttonItemPrintPreview";
            this.buttonItemPrintPreview.Text = "Print Preview";
            this.buttonItemPrintPreview.Click += new System.EventHandler(this.buttonItemPrintPreview_Click);
            // 
            // buttonItemPrint
            // 
            this.buttonItemPrint.Name = "buttonItemPrint";
            this.buttonItemPrint.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlP);
            this.buttonItemPrint.Text = "Print...";
            this.buttonItemPrint.Click += new System.EventHandler(this.buttonItemPrint_Click);
            // 
            // MenuClose
            // 
            this.MenuClose.BeginGroup = true;
            this.MenuClose.GlobalName = "MenuClose";
            this.MenuClose.Image = global::DXStudio.Properties.Resources.close_24;
            this.MenuClose.Name = "MenuClose";
            this.MenuClose.Text = "&Close";
            this.MenuClose.Click += new System.EventHandler(this.MenuClose_Click);
            // 
            // ButtonItem2
            // 
            this.ButtonItem2.GlobalName = "ButtonItem2";
            this.ButtonItem2.Name = "ButtonItem2";
            this.ButtonItem2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Undo,
            this.Redo,
            this.MenuCut,
            this.MenuCopy,
            this.MenuPaste,
            this.SelectAll,
            this.ScriptFind,
            this.ScriptReplace,
            this.GoToLine});
            this.ButtonItem2.Text = "&Edit";
            // 
            // Undo
            // 
            this.Undo.GlobalName = "Undo";
            this.Undo.Image = global::DXStudio.Properties.Resources.Undo;
            this.Undo.Name = "Undo";
            this.Undo.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.Undo.Text = "&Undo";
            // 
            // Redo
            // 
            this.Redo.GlobalName = "Redo";
            this.Redo.Image = global::DXStudio.Properties.Resources.Redo;
            this.Redo.Name = "Redo";
            this.Redo.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
            this.Redo.Text = "&Redo";
            // 
            // MenuCut
            // 
            this.MenuCut.BeginGroup = true;
            this.MenuCut.GlobalName = "Cut";
            this.MenuCut.Image = global::DXStudio.Properties.Resources.scissors_24;
            this.MenuCut.Name = "MenuCut";
            this.MenuCut.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this.MenuCut.Text = "&Cut";
            // 
            // MenuCopy
            // 
            this.MenuCopy.GlobalName = "Copy";
            this.MenuCopy.Image = global::DXStudio.Properties.Resources.copy_24;
            this.MenuCopy.Name = "MenuCopy";
            this.MenuCopy.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this.MenuCopy.Text = "&Copy";
            // 
            // MenuPaste
            // 
            this.MenuPaste.GlobalName = "Paste";
            this.MenuPaste.Image = global::DXStudio.Properties.Resources.paste_24;
            this.MenuPaste.Name = "MenuPaste";
            this.MenuPaste.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this.MenuPaste.Text = "&Paste";
            // 
            // SelectAll
            // 
            this.SelectAll.BeginGroup = true;
            this.SelectAll.GlobalName = "Select All";
            this.SelectAll.Name = "SelectAll";
            this.SelectAll.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
            this.SelectAll.Text = "&Select All";
            // 
            // ScriptFind
            // 
            this.ScriptFind.BeginGroup = true;
            this.ScriptFind.GlobalName = "Find";
            this.ScriptFind.Image = global::DXStudio.Properties.Resources.binoculars_24;
            this.ScriptFind.Name = "ScriptFind";
            this.ScriptFind.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlF);
            this.ScriptFind.Text = "&Find...";
            // 
            // ScriptReplace
            // 
            this.ScriptReplace.GlobalName = "Replace";
            this.ScriptReplace.Name = "ScriptReplace";
            this.ScriptReplace.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlH);
            this.ScriptReplace.Text = "&Replace...";
            // 
            // GoToLine
            // 
            this.GoToLine.GlobalName = "Go To Line";
            this.GoToLine.Name = "GoToLine";
            this.GoToLine.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlG);
            this.GoToLine.Text = "&Go To Line...";
            // 
            // Tools
            // 
            this.Tools.GlobalName = "Tools";
            this.Tools.Name = "Tools";
            this.Tools.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Language,
            this.ValidateScript,
            this.AutoValidateScript,
            this.checkSyntaxHighlighting,
            this.UseContextSensitivePopup,
            this.Preferences,
            this.Preview,
            this.buttonItemDebug,
            this.buttonItemBreakpointToggle,
            this.buttonItemStepOver});
            this.Tools.Text = "&Tools";
            // 
            // Language
            // 
            this.Language.GlobalName = "Language";
            this.Language.Name = "Language";
            this.Language.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.PlainText,
            this.XML,
            this.JavaScript});
            this.Language.Text = "&Language";
            // 
            // PlainText
            // 
            this.PlainText.GlobalName = "Plain Text";
            this.PlainText.Name = "PlainText";
            this.PlainText.Text = "&Plain Text";
            // 
            // XML
            // 
            this.XML.GlobalName = "XML";
            this.XML.Name = "XML";
            this.XML.Text = "&XML";
            // 
            // JavaScript
            // 
            this.JavaScript.GlobalName = "JavaScript";
            this.JavaScript.Name = "JavaScript";
            this.JavaScript.Text = "&JavaScript";
            // 
            // ValidateScript
            // 
            this.ValidateScript.BeginGroup = true;
            this.ValidateScript.GlobalName = "Validate";
            this.ValidateScript.Name = "ValidateScript";
            this.ValidateScript.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftB);
            this.ValidateScript.Text = "&Validate";
            // 
            // AutoValidateScript
            // 
            this.AutoValidateScript.Checked = true;
            this.AutoValidateScript.GlobalName = "Auto Validate";
            this.AutoValidateScript.Name = "AutoValidateScript";
            this.AutoValidateScript.Text = "&Auto Validate";
            // 
            // checkSyntaxHighlighting
            // 
            this.checkSyntaxHighlighting.Checked = true;
            this.checkSyntaxHighlighting.GlobalName = "Syntax Highlighting";
            this.checkSyntaxHighlighting.Name = "checkSyntaxHighlighting";
            this.checkSyntaxHighlighting.Text = "&Syntax Highlighting";
            this.checkSyntaxHighlighting.Click += new System.EventHandler(this.checkSyntaxHighlighting_Click);
            // 
            // UseContextSensitivePopup
            // 
            this.UseContextSensitivePopup.BeginGroup = true;
            this.UseContextSensitivePopup.Checked = true;
            this.UseContextSensitivePopup.GlobalName = "Use Context Sensitive Popup";
            this.UseContextSensitivePopup.Name = "UseContextSensitivePopup";
            this.UseContextSensitivePopup.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftP);
            this.UseContextSensitivePopup.Text = "&Use Context Sensitive Popup";
            // 
            // Preferences
            // 
            this.Preferences.BeginGroup = true;
            this.Preferences.GlobalName = "Preferences";
            this.Preferences.Image = global::DXStudio.Properties.Resources.gear_24;
            this.Preferences.Name = "Preferences";
            this.Preferences.Text = "&Preferences...";
            // 
            // Preview
            // 
            this.Preview.BeginGroup = true;
            this.Preview.GlobalName = "PreviewSE";
            this.Preview.Image = global::DXStudio.Properties.Resources.play_24;
            this.Preview.Name = "Preview";
            this.Preview.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F12);
            this.Preview.Text = "&Preview";
            // 
            // buttonItemDebug
            // 
            this.buttonItemDebug.BeginGroup = true;
            this.buttonItemDebug.Name = "buttonItemDebug";
            this.buttonItemDebug.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F5);
            this.buttonItemDebug.Text = "&Debug / Continue";
            this.buttonItemDebug.Click += new System.EventHandler(this.buttonItemDebug_Click);
            // 
            // buttonItemBreakpointToggle
            // 
            this.buttonItemBreakpointToggle.Name = "buttonItemBreakpointToggle";
            this.buttonItemBreakpointToggle.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F9);
            this.buttonItemBreakpointToggle.Text = "Toggle Breakpoint";
            this.buttonItemBreakpointToggle.Visible = false;
            this.buttonItemBreakpointToggle.Click += new System.EventHandler(this.buttonItemBreakpointToggle_Click);
            // 
            // buttonItemStepOver
            // 
            this.buttonItemStepOver.Name = "buttonItemStepOver";
            this.buttonItemStepOver.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F11);
            this.buttonItemStepOver.Text = "Step Over";
            this.buttonItemStepOver.Visible = false;
            this.buttonItemStepOver.Click += new System.EventHandler(this.buttonItemStepOver_Click);
            // 
            // Window
            // 
            this.Window.GlobalName = "Window";
            this.Window.Name = "Window";
            this.Window.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.AlwaysOnTop,
            this.DefaultLayout,
            this.LineNumbers,
            this.MdiWindowListItem1});
            this.Window.Text = "&Window";
            // 
            // AlwaysOnTop
            // 
            this.AlwaysOnTop.Checked = true;
            this.AlwaysOnTop.GlobalName = "Always On Top";
            this.AlwaysOnTop.Name = "AlwaysOnTop";
            this.AlwaysOnTop.Text = "&Always On Top";
            // 
            // DefaultLayout
            // 
            this.DefaultLayout.BeginGroup = true;
            this.DefaultLayout.GlobalName = "DefaultLayout";
            this.DefaultLayout.Image = global::DXStudio.Properties.Resources.window_refresh_24;
            this.DefaultLayout.Name = "DefaultLayout";
            this.DefaultLayout.Text = "&Default Layout";
            // 
            // LineNumbers
            // 
            this.LineNumbers.BeginGroup = true;
            this.LineNumbers.GlobalName = "Line Numbers";
            this.LineNumbers.Name = "LineNumbers";
            this.LineNumbers.Text = "&Line Numbers";
            // 
            // MdiWindowListItem1
            // 
            this.MdiWindowListItem1.BeginGroup = true;
            this.MdiWindowListItem1.GlobalName = "MdiWindowListItem1";
            this.MdiWindowListItem1.Name = "MdiWindowListItem1";
            this.MdiWindowListItem1.ShowWindowIcons = true;
            this.MdiWindowListItem1.Text = "MDI Window List";
            // 
            // MenuHelp
            // 
            this.MenuHelp.GlobalName = "MenuHelp";
            this.MenuHelp.Name = "MenuHelp";
            this.MenuHelp.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ScriptReference});
            this.MenuHelp.Text = "&Help";
            // 
            // ScriptReference
            // 
            this.ScriptReference.GlobalName = "Script Reference";
            this.ScriptReference.Image = global::DXStudio.Properties.Resources.help_24;
            this.ScriptReference.Name = "ScriptReference";
            this.ScriptReference.Text = "&Script Reference";
            this.ScriptReference.Click += new System.EventHandler(this.ScriptReference_Click);
            // 
            // barTopDockSite
            // 
            this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
            this.barTopDockSite.Location = new System.Drawing.Point(0, 24);
            this.barTopDockSite.Name = "barTopDockSite";
            this.barTopDockSite.Size = new System.Drawing.Size(792, 0);
            this.barTopDockSite.TabIndex = 8;
            this.barTopDockSite.TabStop = false;
            // 
            // dockContainerItem3
            // 
            this.dockContainerItem3.Name = "dockContainerItem3";
            this.dockContainerItem3.Text = "dockContainerItem3";
            // 
            // bar4
            // 
            this.bar4.AccessibleDescription = "DotNetBar Bar (bar4)";
            this.bar4.AccessibleName = "DotNetBar Bar";
            this.bar4.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar4.AutoSyncBarCaption = true;
            this.bar4.Controls.Add(this.panelDockContainer9);
            this.bar4.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.bar4.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.bar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItem8});
            this.bar4.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.bar4.Location = new System.Drawing.Point(3, 0);
            this.bar4.Name = "bar4";
            this.bar4.Size = new System.Drawing.Size(207, 486);
            this.bar4.Stretch = true;
            this.bar4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar4.TabIndex = 0;
            this.bar4.TabStop = false;
            this.bar4.Text = "dockContainerItem8";
            // 
            // panelDockContainer9
            // 
            this.panelDockContainer9.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer9.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer9.Name = "panelDockContainer9";
            this.panelDockContainer9.Size = new System.Drawing.Size(201, 460);
            this.panelDockContainer9.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer9.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer9.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.panelDockContainer9.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainer9.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer9.Style.GradientAngle = 90;
            this.panelDockContainer9.TabIndex = 0;
            // 
            // dockContainerItem8
            // 
            this.dockContainerItem8.Control = this.panelDockContainer9;
            this.dockContainerItem8.Name = "dockContainerItem8";
            this.dockContainerItem8.Text = "dockContainerItem8";
            // 
            // bar1
            // 
            this.bar1.AccessibleDescription = "DotNetBar Bar (bar1)";
            this.bar1.AccessibleName = "DotNetBar Bar";
            this.bar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar1.AutoSyncBarCaption = true;
            this.bar1.Controls.Add(this.panelDockContainer6);
            this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.bar1.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItem5});
            this.bar1.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.bar1.Location = new System.Drawing.Point(81, 0);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(75, 486);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabIndex = 0;
            this.bar1.TabStop = false;
            this.bar1.Text = "dockContainerItem5";
            // 
            // panelDockContainer6
            // 
            this.panelDockContainer6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer6.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer6.Name = "panelDockContainer6";
            this.panelDockContainer6.Size = new System.Drawing.Size(69, 460);
            this.panelDockContainer6.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer6.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer6.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.panelDockContainer6.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainer6.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer6.Style.GradientAngle = 90;
            this.panelDockContainer6.TabIndex = 0;
            // 
            // dockContainerItem5
            // 
            this.dockContainerItem5.Control = this.panelDockContainer6;
            this.dockContainerItem5.Name = "dockContainerItem5";
            this.dockContainerItem5.Text = "dockContainerItem5";
            // 
            // bar2
            // 
            this.bar2.AccessibleDescription = "DotNetBar Bar (bar2)";
            this.bar2.AccessibleName = "DotNetBar Bar";
            this.bar2.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar2.AutoSyncBarCaption = true;
            this.bar2.Controls.Add(this.panelDockContainer7);
            this.bar2.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.bar2.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.bar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItem6});
            this.bar2.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.bar2.Location = new System.Drawing.Point(159, 0);
            this.bar2.Name = "bar2";
            this.bar2.Size = new System.Drawing.Size(75, 486);
            this.bar2.Stretch = true;
            this.bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar2.TabIndex = 1;
            this.bar2.TabStop = false;
            this.bar2.Text = "dockContainerItem6";
            // 
            // panelDockContainer7
            // 
            this.panelDockContainer7.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer7.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer7.Name = "panelDockContainer7";
            this.panelDockContainer7.Size = new System.Drawing.Size(69, 460);
            this.panelDockContainer7.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer7.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer7.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.panelDockContainer7.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainer7.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer7.Style.GradientAngle = 90;
            this.panelDockContainer7.TabIndex = 0;
            // 
            // dockContainerItem6
            // 
            this.dockContainerItem6.Control = this.panelDockContainer7;
            this.dockContainerItem6.Name = "dockContainerItem6";
            this.dockContainerItem6.Text = "dockContainerItem6";
            // 
            // bar3
            // 
            this.bar3.AccessibleDescription = "DotNetBar Bar (bar3)";
            this.bar3.AccessibleName = "DotNetBar Bar";
            this.bar3.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar3.AutoSyncBarCaption = true;
            this.bar3.Controls.Add(this.panelDockContainer8);
            this.bar3.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItem7});
            this.bar3.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.bar3.Location = new System.Drawing.Point(237, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(78, 486);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 2;
            this.bar3.TabStop = false;
            this.bar3.Text = "dockContainerItem7";
            // 
            // panelDockContainer8
            // 
            this.panelDockContainer8.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer8.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer8.Name = "panelDockContainer8";
            this.panelDockContainer8.Size = new System.Drawing.Size(72, 460);
            this.panelDockContainer8.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer8.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer8.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.panelDockContainer8.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainer8.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer8.Style.GradientAngle = 90;
            this.panelDockContainer8.TabIndex = 0;
            // 
            // dockContainerItem7
            // 
            this.dockContainerItem7.Control = this.panelDockContainer8;
            this.dockContainerItem7.Name = "dockContainerItem7";
            this.dockContainerItem7.Text = "dockContainerItem7";
            // 
            // tabItem1
            // 
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "tabItem1";
            // 
            // tabStrip1
            // 
            this.tabStrip1.AntiAlias = true;
            this.tabStrip1.AutoSelectAttachedControl = true;
            this.tabStrip1.CanReorderTabs = true;
            this.tabStrip1.CloseButtonOnTabsVisible = true;
            this.tabStrip1.CloseButtonPosition = DevComponents.DotNetBar.eTabCloseButtonPosition.Right;
            this.tabStrip1.CloseButtonVisible = true;
            this.tabStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabStrip1.Location = new System.Drawing.Point(0, 24);
            this.tabStrip1.MdiForm = this;
            this.tabStrip1.MdiTabbedDocuments = true;
            this.tabStrip1.Name = "tabStrip1";
            this.tabStrip1.SelectedTab = null;
            this.tabStrip1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabStrip1.Size = new System.Drawing.Size(792, 23);
            this.tabStrip1.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Dock;
            this.tabStrip1.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Top;
            this.tabStrip1.TabIndex = 11;
            this.tabStrip1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            // 
            // tabItem2
            // 
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "tabItem2";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.set);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.scriptBrowser1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(622, 47);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(170, 486);
            this.panel1.TabIndex = 18;
            // 
            // set
            // 
            this.set.BackColor = System.Drawing.Color.Transparent;
            this.set.Dock = System.Windows.Forms.DockStyle.Fill;
            this.set.Location = new System.Drawing.Point(0, 0);
            this.set.Name = "set";
            this.set.Size = new System.Drawing.Size(170, 170);
            this.set.TabIndex = 1;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 170);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(170, 4);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // scriptBrowser1
            // 
            this.scriptBrowser1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.scriptBrowser1.Location = new System.Drawing.Point(0, 174);
            this.scriptBrowser1.Name = "scriptBrowser1";
            this.scriptBrowser1.Size = new System.Drawing.Size(170, 312);
            this.scriptBrowser1.TabIndex = 2;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter2.Location = new System.Drawing.Point(619, 47);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 486);
            this.splitter2.TabIndex = 19;
            this.splitter2.TabStop = false;
            // 
            // printDialog1
            // 
            this.printDialog1.Document = this.printDocument1;
            this.printDialog1.UseEXDialog = true;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // pageSetupDialog1
            // 
            this.pageSetupDialog1.Document = this.printDocument1;
            // 
            // SourceEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabStrip1);
            this.Controls.Add(this.barRightDockSite);
            this.Controls.Add(this.barBottomDockSite);
            this.Controls.Add(this.barLeftDockSite);
            this.Controls.Add(this.barTopDockSite);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Controls.Add(this.barStatus);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "SourceEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CodePad";
            this.Deactivate += new System.EventHandler(this.SourceEdit_Deactivate);
            this.Load += new System.EventHandler(this.SourceEdit_Load);
            this.Closed += new System.EventHandler(this.SourceEdit_Closed);
            this.VisibleChanged += new System.EventHandler(this.SourceEditForm_VisibleChanged);
            this.MdiChildActivate += new System.EventHandler(this.SourceEdit_MdiChildActivate);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.SourceEdit_Closing);
            this.Resize += new System.EventHandler(this.SourceEdit_Resize);
            this.LocationChanged += new System.EventHandler(this.SourceEdit_LocationChanged);
            ((System.ComponentModel.ISupportInitialize)(this.barStatus)).EndInit();
            this.dockSite3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barMainMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar4)).EndInit();
            this.bar4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.bar1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
            this.bar2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.bar3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Timer timerUpdate;
        private System.Windows.Forms.Timer timerValidate;
        private DevComponents.DotNetBar.LabelItem lblStatus;
        private DevComponents.DotNetBar.Bar barStatus;
        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
        private DevComponents.DotNetBar.DockSite barLeftDockSite;
        private DevComponents.DotNetBar.DockSite barRightDockSite;
        private DevComponents.DotNetBar.DockSite barTopDockSite;
        private DevComponents.DotNetBar.DockSite barBottomDockSite;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabStrip tabStrip1;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.Bar barMainMenu;
        private DevComponents.DotNetBar.ButtonItem MenuFile;
        private DevComponents.DotNetBar.ButtonItem MenuClose;
        private DevComponents.DotNetBar.ButtonItem ButtonItem2;
        private DevComponents.DotNetBar.ButtonItem Undo;
        private DevComponents.DotNetBar.ButtonItem Redo;
        private DevComponents.DotNetBar.ButtonItem MenuCut;
        private DevComponents.DotNetBar.ButtonItem MenuCopy;
        private DevComponents.DotNetBar.ButtonItem MenuPaste;
        private DevComponents.DotNetBar.ButtonItem SelectAll;
        private DevComponents.DotNetBar.ButtonItem ScriptFind;
        private DevComponents.DotNetBar.ButtonItem ScriptReplace;
        private DevComponents.DotNetBar.ButtonItem GoToLine;
        private DevComponents.DotNetBar.ButtonItem Tools;
        private DevComponents.DotNetBar.ButtonItem Language;
        private DevComponents.DotNetBar.ButtonItem PlainText;
        private DevComponents.DotNetBar.ButtonItem XML;
        private DevComponents.DotNetBar.ButtonItem JavaScript;
        private DevComponents.DotNetBar.ButtonItem ValidateScript;
        private DevComponents.DotNetBar.ButtonItem AutoValidateScript;
        private DevComponents.DotNetBar.ButtonItem checkSyntaxHighlighting;
        private DevComponents.DotNetBar.ButtonItem UseContextSensitivePopup;
        private DevComponents.DotNetBar.ButtonItem Preferences;
        private DevComponents.DotNetBar.ButtonItem Preview;
        private DevComponents.DotNetBar.ButtonItem Window;
        private DevComponents.DotNetBar.ButtonItem AlwaysOnTop;
        private DevComponents.DotNetBar.ButtonItem DefaultLayout;
        private DevComponents.DotNetBar.ButtonItem LineNumbers;
        private DevComponents.DotNetBar.MdiWindowListItem MdiWindowListItem1;
        private DevComponents.DotNetBar.ButtonItem MenuHelp;
        private DevComponents.DotNetBar.ButtonItem ScriptReference;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.ButtonItem FileSave;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer6;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem5;
        private DevComponents.DotNetBar.Bar bar2;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer7;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem6;
        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer8;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem7;
        private DevComponents.DotNetBar.Bar bar4;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer9;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem8;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItemDebug;
        private DevComponents.DotNetBar.ButtonItem buttonItemBreakpointToggle;
        private DevComponents.DotNetBar.ButtonItem buttonItemStepOver;
        private DevComponents.DotNetBar.ButtonItem buttonItemError;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Splitter splitter1;
        private DXStudio.Instruments.CodePad.SourceEditToolsControl set;
        private DXStudio.Instruments.CodePad.ScriptBrowserControl scriptBrowser1;
        private System.Windows.Forms.Splitter splitter2;
        private DevComponents.DotNetBar.ButtonItem buttonItemCommit;
        private DevComponents.DotNetBar.ButtonItem buttonItemCommitAll;
        private DevComponents.DotNetBar.ButtonItem buttonItemPageSetup;
        private DevComponents.DotNetBar.ButtonItem buttonItemPrintPreview;
        private DevComponents.DotNetBar.ButtonItem buttonItemPrint;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;

    }
}

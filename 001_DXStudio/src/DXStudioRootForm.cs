namespace DXStudio
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public partial class DXStudioRootForm : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
	{
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DXStudioRootForm));
			this.tabStrip1 = new DevComponents.DotNetBar.TabStrip();
			this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
			this.dotNetBarManager1 = new DevComponents.DotNetBar.DotNetBarManager(this.components);
			this.barBottomDockSite = new DevComponents.DotNetBar.DockSite();
			this.barLeftDockSite = new DevComponents.DotNetBar.DockSite();
			this.barRightDockSite = new DevComponents.DotNetBar.DockSite();
			this.dockSite4 = new DevComponents.DotNetBar.DockSite();
			this.dockSite1 = new DevComponents.DotNetBar.DockSite();
			this.dockSite2 = new DevComponents.DotNetBar.DockSite();
			this.dockSite3 = new DevComponents.DotNetBar.DockSite();
			this.mainmenu = new DevComponents.DotNetBar.Bar();
			this.FileMenu = new DevComponents.DotNetBar.ButtonItem();
			this.New = new DevComponents.DotNetBar.ButtonItem();
			this.Open = new DevComponents.DotNetBar.ButtonItem();
			this.Save = new DevComponents.DotNetBar.ButtonItem();
			this.SaveAs = new DevComponents.DotNetBar.ButtonItem();
			this.buttonWorkUnpacked = new DevComponents.DotNetBar.ButtonItem();
			this.RecentFiles = new DevComponents.DotNetBar.ButtonItem();
			this.Exit = new DevComponents.DotNetBar.ButtonItem();
			this.Edit = new DevComponents.DotNetBar.ButtonItem();
			this.Tools = new DevComponents.DotNetBar.ButtonItem();
			this.BuildEXE = new DevComponents.DotNetBar.ButtonItem();
			this.BuildHTML = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
			this.BuildImageSequence = new DevComponents.DotNetBar.ButtonItem();
			this.BuildAVI = new DevComponents.DotNetBar.ButtonItem();
			this.BuildSidebarGadget = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemAnalyze = new DevComponents.DotNetBar.ButtonItem();
			this.Preferences = new DevComponents.DotNetBar.ButtonItem();
			this.MenuPreview = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemDebug = new DevComponents.DotNetBar.ButtonItem();
			this.Window = new DevComponents.DotNetBar.ButtonItem();
			this.DefaultLayout = new DevComponents.DotNetBar.ButtonItem();
			this.CodePad = new DevComponents.DotNetBar.ButtonItem();
			this.HelpMenu = new DevComponents.DotNetBar.ButtonItem();
			this.Welcome = new DevComponents.DotNetBar.ButtonItem();
			this.InteractiveTutorials = new DevComponents.DotNetBar.ButtonItem();
			this.ProductHome = new DevComponents.DotNetBar.ButtonItem();
			this.ListAllInstalledEffects = new DevComponents.DotNetBar.ButtonItem();
			this.SubscribeToNewsletter = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemTroubleshooter = new DevComponents.DotNetBar.ButtonItem();
			this.VisualStudio = new DevComponents.DotNetBar.ButtonItem();
			this.DXStudioInVisualStudioToolbox = new DevComponents.DotNetBar.ButtonItem();
			this.VisualStudioSampleProjects = new DevComponents.DotNetBar.ButtonItem();
			this.Upgrade = new DevComponents.DotNetBar.ButtonItem();
			this.RemoveLicense = new DevComponents.DotNetBar.ButtonItem();
			this.About = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemShowLicense = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemShowDiag = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemShowCredits = new DevComponents.DotNetBar.ButtonItem();
			this.barOnline = new DevComponents.DotNetBar.Bar();
			this.buttonOnline = new DevComponents.DotNetBar.ButtonItem();
			this.buttonOnlineSignIn = new DevComponents.DotNetBar.ButtonItem();
			this.buttonOnlineSignInAs = new DevComponents.DotNetBar.ButtonItem();
			this.buttonOnlineSignOut = new DevComponents.DotNetBar.ButtonItem();
			this.buttonOnlineForums = new DevComponents.DotNetBar.ButtonItem();
			this.buttonOnlinePM = new DevComponents.DotNetBar.ButtonItem();
			this.buttonOnlineUpdates = new DevComponents.DotNetBar.ButtonItem();
			this.buttonOnlineWikiEditor = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemOnlineSettings = new DevComponents.DotNetBar.ButtonItem();
			this.Actions = new DevComponents.DotNetBar.Bar();
			this.FileNew = new DevComponents.DotNetBar.ButtonItem();
			this.FileOpen = new DevComponents.DotNetBar.ButtonItem();
			this.FileSave = new DevComponents.DotNetBar.ButtonItem();
			this.Properties = new DevComponents.DotNetBar.ButtonItem();
			this.Undo = new DevComponents.DotNetBar.ButtonItem();
			this.Redo = new DevComponents.DotNetBar.ButtonItem();
			this.EditXMLSource = new DevComponents.DotNetBar.ButtonItem();
			this.EditScript = new DevComponents.DotNetBar.ButtonItem();
			this.Preview = new DevComponents.DotNetBar.ButtonItem();
			this.barTopDockSite = new DevComponents.DotNetBar.DockSite();
			this.OnlineHelp = new DevComponents.DotNetBar.ButtonItem();
			this.TechnicalSupport = new DevComponents.DotNetBar.ButtonItem();
			this.LaunchPreview = new DevComponents.DotNetBar.ButtonItem();
			this.panelTutorial = new System.Windows.Forms.Panel();
			this.bar1 = new DevComponents.DotNetBar.Bar();
			this.buttonItemClose = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemHome = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemSize = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemSmall = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemSizeMedium = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemSizeLarge = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemBack = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemFwd = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemWikiEdit = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemBrowser = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemRecordSave = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemRecordEditIntro = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemRecordEditOutro = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemRecordFolder = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemTutorialProperties = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemRecordStep = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemRecordStepAdd = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemRecordStepDelete = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemRecordStepCapture = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemRecordStepLoadState = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemRecordStepEditHTML = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemRecordFinished = new DevComponents.DotNetBar.ButtonItem();
			this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.barStatus = new DevComponents.DotNetBar.Bar();
			this.labelItemStatus1 = new DevComponents.DotNetBar.LabelItem();
			this.warningBox1 = new DevComponents.DotNetBar.Controls.WarningBox();
			this.timerFocusCheck = new System.Windows.Forms.Timer(this.components);
			this.timerSqueek = new System.Windows.Forms.Timer(this.components);
			this.dockSite3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mainmenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barOnline)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Actions)).BeginInit();
			this.panelTutorial.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barStatus)).BeginInit();
			this.SuspendLayout();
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
			this.tabStrip1.Location = new System.Drawing.Point(0, 58);
			this.tabStrip1.Name = "tabStrip1";
			this.tabStrip1.SelectedTab = null;
			this.tabStrip1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.tabStrip1.ShowFocusRectangle = false;
			this.tabStrip1.Size = new System.Drawing.Size(792, 26);
			this.tabStrip1.Style = DevComponents.DotNetBar.eTabStripStyle.VS2005Dock;
			this.tabStrip1.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
			this.tabStrip1.TabIndex = 5;
			this.tabStrip1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.MultilineNoNavigationBox;
			this.tabStrip1.Text = "tabStrip1";
			this.tabStrip1.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabStrip1_SelectedTabChanged);
			// 
			// tabItem1
			// 
			this.tabItem1.Name = "tabItem1";
			this.tabItem1.Text = "tabItem1";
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
			this.dotNetBarManager1.IgnoreF10Key = true;
			this.dotNetBarManager1.LeftDockSite = this.barLeftDockSite;
			this.dotNetBarManager1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			this.dotNetBarManager1.ParentForm = this;
			this.dotNetBarManager1.RightDockSite = this.barRightDockSite;
			this.dotNetBarManager1.ShowResetButton = true;
			this.dotNetBarManager1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.dotNetBarManager1.ToolbarBottomDockSite = this.dockSite4;
			this.dotNetBarManager1.ToolbarLeftDockSite = this.dockSite1;
			this.dotNetBarManager1.ToolbarRightDockSite = this.dockSite2;
			this.dotNetBarManager1.ToolbarTopDockSite = this.dockSite3;
			this.dotNetBarManager1.TopDockSite = this.barTopDockSite;
			this.dotNetBarManager1.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.dotNetBarManager1_PopupOpen);
			this.dotNetBarManager1.ItemClick += new System.EventHandler(this.dotNetBarManager1_ItemClick);
			this.dotNetBarManager1.PopupClose += new System.EventHandler(this.dotNetBarManager1_PopupClose);
			this.dotNetBarManager1.PopupShowing += new System.EventHandler(this.dotNetBarManager1_PopupShowing);
			// 
			// barBottomDockSite
			// 
			this.barBottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barBottomDockSite.Location = new System.Drawing.Point(0, 566);
			this.barBottomDockSite.Name = "barBottomDockSite";
			this.barBottomDockSite.Size = new System.Drawing.Size(792, 0);
			this.barBottomDockSite.TabIndex = 10;
			this.barBottomDockSite.TabStop = false;
			// 
			// barLeftDockSite
			// 
			this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
			this.barLeftDockSite.Location = new System.Drawing.Point(0, 84);
			this.barLeftDockSite.Name = "barLeftDockSite";
			this.barLeftDockSite.Size = new System.Drawing.Size(0, 482);
			this.barLeftDockSite.TabIndex = 7;
			this.barLeftDockSite.TabStop = false;
			// 
			// barRightDockSite
			// 
			this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
			this.barRightDockSite.Location = new System.Drawing.Point(792, 58);
			this.barRightDockSite.Name = "barRightDockSite";
			this.barRightDockSite.Size = new System.Drawing.Size(0, 508);
			this.barRightDockSite.TabIndex = 8;
			this.barRightDockSite.TabStop = false;
			// 
			// dockSite4
			// 
			this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dockSite4.Location = new System.Drawing.Point(0, 566);
			this.dockSite4.Name = "dockSite4";
			this.dockSite4.Size = new System.Drawing.Size(792, 0);
			this.dockSite4.TabIndex = 17;
			this.dockSite4.TabStop = false;
			// 
			// dockSite1
			// 
			this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
			this.dockSite1.Location = new System.Drawing.Point(0, 58);
			this.dockSite1.Name = "dockSite1";
			this.dockSite1.Size = new System.Drawing.Size(0, 508);
			this.dockSite1.TabIndex = 14;
			this.dockSite1.TabStop = false;
			// 
			// dockSite2
			// 
			this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
			this.dockSite2.Location = new System.Drawing.Point(792, 58);
			this.dockSite2.Name = "dockSite2";
			this.dockSite2.Size = new System.Drawing.Size(0, 508);
			this.dockSite2.TabIndex = 15;
			this.dockSite2.TabStop = false;
			// 
			// dockSite3
			// 
			this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite3.Controls.Add(this.mainmenu);
			this.dockSite3.Controls.Add(this.barOnline);
			this.dockSite3.Controls.Add(this.Actions);
			this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
			this.dockSite3.Location = new System.Drawing.Point(0, 0);
			this.dockSite3.Name = "dockSite3";
			this.dockSite3.Size = new System.Drawing.Size(792, 58);
			this.dockSite3.TabIndex = 16;
			this.dockSite3.TabStop = false;
			// 
			// mainmenu
			// 
			this.mainmenu.AccessibleDescription = "DotNetBar Bar (mainmenu)";
			this.mainmenu.AccessibleName = "DotNetBar Bar";
			this.mainmenu.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
			this.mainmenu.AntiAlias = true;
			this.mainmenu.DockSide = DevComponents.DotNetBar.eDockSide.Top;
			this.mainmenu.FadeEffect = true;
			this.mainmenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																					this.FileMenu,
																					this.Edit,
																					this.Tools,
																					this.Window,
																					this.HelpMenu});
			this.mainmenu.Location = new System.Drawing.Point(0, 0);
			this.mainmenu.MenuBar = true;
			this.mainmenu.Name = "mainmenu";
			this.mainmenu.Size = new System.Drawing.Size(792, 24);
			this.mainmenu.Stretch = true;
			this.mainmenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.mainmenu.TabIndex = 0;
			this.mainmenu.TabStop = false;
			this.mainmenu.Text = "Main Menu";
			this.mainmenu.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.mainmenu_PreviewKeyDown);
			this.mainmenu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mainmenu_KeyPress);
			this.mainmenu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainmenu_KeyDown);
			// 
			// FileMenu
			// 
			this.FileMenu.GlobalName = "FileMenu";
			this.FileMenu.Name = "FileMenu";
			this.FileMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																					   this.New,
																					   this.Open,
																					   this.Save,
																					   this.SaveAs,
																					   this.buttonWorkUnpacked,
																					   this.RecentFiles,
																					   this.Exit});
			this.FileMenu.Text = "&File";
			// 
			// New
			// 
			this.New.GlobalName = "RootFileNew";
			this.New.Image = global::DXStudio.Properties.Resources.document_add_24;
			this.New.Name = "New";
			this.New.Text = "&New";
			this.New.Tooltip = "New Document";
			this.New.Click += new System.EventHandler(this.New_Click);
			// 
			// Open
			// 
			this.Open.GlobalName = "RootFileOpen";
			this.Open.Image = global::DXStudio.Properties.Resources.folder_24;
			this.Open.Name = "Open";
			this.Open.Text = "&Open...";
			this.Open.Tooltip = "Open Document...";
			this.Open.Click += new System.EventHandler(this.Open_Click);
			// 
			// Save
			// 
			this.Save.GlobalName = "RootFileSave";
			this.Save.Image = global::DXStudio.Properties.Resources.diskette_24;
			this.Save.Name = "Save";
			this.Save.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlS);
			this.Save.Text = "&Save";
			this.Save.Tooltip = "Save";
			this.Save.Click += new System.EventHandler(this.Save_Click);
			// 
			// SaveAs
			// 
			this.SaveAs.GlobalName = "Save As";
			this.SaveAs.Name = "SaveAs";
			this.SaveAs.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftS);
			this.SaveAs.Text = "Save &As...";
			// 
			// buttonWorkUnpacked
			// 
			this.buttonWorkUnpacked.BeginGroup = true;
			this.buttonWorkUnpacked.Name = "buttonWorkUnpacked";
			this.buttonWorkUnpacked.Text = "Work Unpacked";
			this.buttonWorkUnpacked.Click += new System.EventHandler(this.buttonWorkUnpacked_Click);
			// 
			// RecentFiles
			// 
			this.RecentFiles.BeginGroup = true;
			this.RecentFiles.GlobalName = "Recent Files";
			this.RecentFiles.Name = "RecentFiles";
			this.RecentFiles.Text = "&Recent Files";
			// 
			// Exit
			// 
			this.Exit.BeginGroup = true;
			this.Exit.GlobalName = "Exit";
			this.Exit.Image = global::DXStudio.Properties.Resources.door_24;
			this.Exit.Name = "Exit";
			this.Exit.Text = "E&xit";
			// 
			// Edit
			// 
			this.Edit.GlobalName = "Edit";
			this.Edit.Name = "Edit";
			this.Edit.Text = "&Edit";
			this.Edit.Click += new System.EventHandler(this.Edit_Click);
			// 
			// Tools
			// 
			this.Tools.GlobalName = "Tools";
			this.Tools.Name = "Tools";
			this.Tools.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																					this.BuildEXE,
																					this.BuildHTML,
																					this.buttonItem2,
																					this.buttonItemAnalyze,
																					this.Preferences,
																					this.MenuPreview,
																					this.buttonItemDebug});
			this.Tools.Text = "&Tools";
			// 
			// BuildEXE
			// 
			this.BuildEXE.BeginGroup = true;
			this.BuildEXE.GlobalName = "Build EXE";
			this.BuildEXE.Image = global::DXStudio.Properties.Resources.lego_piece_24;
			this.BuildEXE.Name = "BuildEXE";
			this.BuildEXE.Text = "Build &EXE...";
			// 
			// BuildHTML
			// 
			this.BuildHTML.GlobalName = "Build HTML";
			this.BuildHTML.Image = global::DXStudio.Properties.Resources.lego_piece_24;
			this.BuildHTML.Name = "BuildHTML";
			this.BuildHTML.Text = "Build &HTML...";
			// 
			// buttonItem2
			// 
			this.buttonItem2.Name = "buttonItem2";
			this.buttonItem2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																						  this.BuildImageSequence,
																						  this.BuildAVI,
																						  this.BuildSidebarGadget});
			this.buttonItem2.Text = "Other Builds";
			// 
			// BuildImageSequence
			// 
			this.BuildImageSequence.GlobalName = "Build Image Sequence";
			this.BuildImageSequence.Image = global::DXStudio.Properties.Resources.lego_piece_24;
			this.BuildImageSequence.Name = "BuildImageSequence";
			this.BuildImageSequence.Text = "Build &Image Sequence...";
			// 
			// BuildAVI
			// 
			this.BuildAVI.GlobalName = "Build AVI";
			this.BuildAVI.Image = global::DXStudio.Properties.Resources.lego_piece_24;
			this.BuildAVI.Name = "BuildAVI";
			this.BuildAVI.Text = "Build &AVI/GIF...";
			// 
			// BuildSidebarGadget
			// 
			this.BuildSidebarGadget.Image = global::DXStudio.Properties.Resources.lego_piece_24;
			this.BuildSidebarGadget.Name = "BuildSidebarGadget";
			this.BuildSidebarGadget.Text = "Build Sidebar Gadget (Vista)...";
			// 
			// buttonItemAnalyze
			// 
			this.buttonItemAnalyze.BeginGroup = true;
			this.buttonItemAnalyze.Name = "buttonItemAnalyze";
			this.buttonItemAnalyze.Text = "Analyze Resources";
			this.buttonItemAnalyze.Click += new System.EventHandler(this.buttonItemAnalyze_Click);
			// 
			// Preferences
			// 
			this.Preferences.BeginGroup = true;
			this.Preferences.GlobalName = "Preferences";
			this.Preferences.Image = global::DXStudio.Properties.Resources.gear_24;
			this.Preferences.Name = "Preferences";
			this.Preferences.Text = "Preferences...";
			// 
			// MenuPreview
			// 
			this.MenuPreview.BeginGroup = true;
			this.MenuPreview.Image = global::DXStudio.Properties.Resources.play_24;
			this.MenuPreview.Name = "MenuPreview";
			this.MenuPreview.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F12);
			this.MenuPreview.Text = "Preview";
			this.MenuPreview.Click += new System.EventHandler(this.MenuPreview_Click);
			// 
			// buttonItemDebug
			// 
			this.buttonItemDebug.Name = "buttonItemDebug";
			this.buttonItemDebug.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F5);
			this.buttonItemDebug.Text = "Debug";
			this.buttonItemDebug.Click += new System.EventHandler(this.buttonItemDebug_Click);
			// 
			// Window
			// 
			this.Window.GlobalName = "Window";
			this.Window.Name = "Window";
			this.Window.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																					this.DefaultLayout,
																					this.CodePad});
			this.Window.Text = "&Window";
			// 
			// DefaultLayout
			// 
			this.DefaultLayout.BeginGroup = true;
			this.DefaultLayout.GlobalName = "DefaultLayout";
			this.DefaultLayout.Image = global::DXStudio.Properties.Resources.window_refresh_24;
			this.DefaultLayout.Name = "DefaultLayout";
			this.DefaultLayout.Text = "&Default Layout";
			// 
			// CodePad
			// 
			this.CodePad.BeginGroup = true;
			this.CodePad.GlobalName = "CodePad";
			this.CodePad.Image = global::DXStudio.Properties.Resources.code_pad_24;
			this.CodePad.ImageIndex = 15;
			this.CodePad.Name = "CodePad";
			this.CodePad.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlE);
			this.CodePad.Text = "&CodePad";
			// 
			// HelpMenu
			// 
			this.HelpMenu.GlobalName = "HelpMenu";
			this.HelpMenu.Name = "HelpMenu";
			this.HelpMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																					   this.Welcome,
																					   this.InteractiveTutorials,
																					   this.ProductHome,
																					   this.ListAllInstalledEffects,
																					   this.SubscribeToNewsletter,
																					   this.buttonItemTroubleshooter,
																					   this.VisualStudio,
																					   this.Upgrade,
																					   this.RemoveLicense,
																					   this.About});
			this.HelpMenu.Text = "&Help";
			// 
			// Welcome
			// 
			this.Welcome.BeginGroup = true;
			this.Welcome.GlobalName = "Welcome";
			this.Welcome.Image = global::DXStudio.Properties.Resources.help_24;
			this.Welcome.Name = "Welcome";
			this.Welcome.Text = "&Welcome...";
			// 
			// InteractiveTutorials
			// 
			this.InteractiveTutorials.GlobalName = "Interactive Tutorials";
			this.InteractiveTutorials.Image = global::DXStudio.Properties.Resources.graduation_24;
			this.InteractiveTutorials.Name = "InteractiveTutorials";
			this.InteractiveTutorials.Text = "Help and &Tutorials Panel";
			// 
			// ProductHome
			// 
			this.ProductHome.GlobalName = "Product Home";
			this.ProductHome.Image = global::DXStudio.Properties.Resources.home_24;
			this.ProductHome.Name = "ProductHome";
			this.ProductHome.Text = "&Product Home";
			// 
			// ListAllInstalledEffects
			// 
			this.ListAllInstalledEffects.BeginGroup = true;
			this.ListAllInstalledEffects.GlobalName = "List All Installed Effects";
			this.ListAllInstalledEffects.Image = global::DXStudio.Properties.Resources.effect_point;
			this.ListAllInstalledEffects.Name = "ListAllInstalledEffects";
			this.ListAllInstalledEffects.Text = "&List All Installed Effects...";
			// 
			// SubscribeToNewsletter
			// 
			this.SubscribeToNewsletter.BeginGroup = true;
			this.SubscribeToNewsletter.GlobalName = "Subscribe to Newsletter";
			this.SubscribeToNewsletter.Image = global::DXStudio.Properties.Resources.copy_24;
			this.SubscribeToNewsletter.Name = "SubscribeToNewsletter";
			this.SubscribeToNewsletter.Text = "Subscribe to &Newsletter...";
			// 
			// buttonItemTroubleshooter
			// 
			this.buttonItemTroubleshooter.Name = "buttonItemTroubleshooter";
			this.buttonItemTroubleshooter.Text = "Report a Bug...";
			this.buttonItemTroubleshooter.Click += new System.EventHandler(this.buttonItemTroubleshooter_Click);
			// 
			// VisualStudio
			// 
			this.VisualStudio.BeginGroup = true;
			this.VisualStudio.GlobalName = "Visual Studio";
			this.VisualStudio.Name = "VisualStudio";
			this.VisualStudio.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																						   this.DXStudioInVisualStudioToolbox,
																						   this.VisualStudioSampleProjects});
			this.VisualStudio.Text = "Visual Studio";
			// 
			// DXStudioInVisualStudioToolbox
			// 
			this.DXStudioInVisualStudioToolbox.GlobalName = "DX Studio in Visual Studio Toolbox";
			this.DXStudioInVisualStudioToolbox.Name = "DXStudioInVisualStudioToolbox";
			this.DXStudioInVisualStudioToolbox.Text = "&DX Studio in Visual Studio Toolbox...";
			// 
			// VisualStudioSampleProjects
			// 
			this.VisualStudioSampleProjects.GlobalName = "Visual Studio Sample Projects";
			this.VisualStudioSampleProjects.Image = global::DXStudio.Properties.Resources.folder_24;
			this.VisualStudioSampleProjects.ImageIndex = 0;
			this.VisualStudioSampleProjects.Name = "VisualStudioSampleProjects";
			this.VisualStudioSampleProjects.Text = "&Visual Studio Sample Projects...";
			this.VisualStudioSampleProjects.Click += new System.EventHandler(this.VisualStudioSampleProjects_Click);
			// 
			// Upgrade
			// 
			this.Upgrade.BeginGroup = true;
			this.Upgrade.GlobalName = "Upgrade";
			this.Upgrade.Image = global::DXStudio.Properties.Resources.move_up;
			this.Upgrade.Name = "Upgrade";
			this.Upgrade.Text = "&Upgrade...";
			// 
			// RemoveLicense
			// 
			this.RemoveLicense.GlobalName = "Remove License";
			this.RemoveLicense.Image = global::DXStudio.Properties.Resources.close2_24;
			this.RemoveLicense.Name = "RemoveLicense";
			this.RemoveLicense.Text = "&Remove License";
			// 
			// About
			// 
			this.About.BeginGroup = true;
			this.About.GlobalName = "About";
			this.About.Name = "About";
			this.About.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																					this.buttonItemShowLicense,
																					this.buttonItemShowDiag,
																					this.buttonItemShowCredits});
			this.About.Text = "&About";
			// 
			// buttonItemShowLicense
			// 
			this.buttonItemShowLicense.Image = global::DXStudio.Properties.Resources.copy_16;
			this.buttonItemShowLicense.Name = "buttonItemShowLicense";
			this.buttonItemShowLicense.Text = "&View License Agreement";
			this.buttonItemShowLicense.Click += new System.EventHandler(this.buttonItemShowLicense_Click);
			// 
			// buttonItemShowDiag
			// 
			this.buttonItemShowDiag.Name = "buttonItemShowDiag";
			this.buttonItemShowDiag.Text = "&DirectX Diagnostics";
			this.buttonItemShowDiag.Click += new System.EventHandler(this.buttonItemShowDiag_Click);
			// 
			// buttonItemShowCredits
			// 
			this.buttonItemShowCredits.Image = global::DXStudio.Properties.Resources.star_16;
			this.buttonItemShowCredits.Name = "buttonItemShowCredits";
			this.buttonItemShowCredits.Text = "&Show Credits";
			this.buttonItemShowCredits.Click += new System.EventHandler(this.buttonItemShowCredits_Click);
			// 
			// barOnline
			// 
			this.barOnline.AccessibleDescription = "DotNetBar Bar (barOnline)";
			this.barOnline.AccessibleName = "DotNetBar Bar";
			this.barOnline.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this.barOnline.DockLine = 1;
			this.barOnline.DockSide = DevComponents.DotNetBar.eDockSide.Top;
			this.barOnline.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.VerticalIcon;
			this.barOnline.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																					 this.buttonOnline});
			this.barOnline.Location = new System.Drawing.Point(0, 25);
			this.barOnline.Name = "barOnline";
			this.barOnline.Size = new System.Drawing.Size(54, 33);
			this.barOnline.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.barOnline.TabIndex = 2;
			this.barOnline.TabStop = false;
			this.barOnline.Text = "Online";
			// 
			// buttonOnline
			// 
			this.buttonOnline.AutoExpandOnClick = true;
			this.buttonOnline.Image = global::DXStudio.Properties.Resources.world_24;
			this.buttonOnline.Name = "buttonOnline";
			this.buttonOnline.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																						   this.buttonOnlineSignIn,
																						   this.buttonOnlineSignInAs,
																						   this.buttonOnlineSignOut,
																						   this.buttonOnlineForums,
																						   this.buttonOnlinePM,
																						   this.buttonOnlineUpdates,
																						   this.buttonOnlineWikiEditor,
																						   this.buttonItemOnlineSettings});
			this.buttonOnline.Text = "buttonItemOnline";
			this.buttonOnline.Click += new System.EventHandler(this.buttonOnline_Click);
			// 
			// buttonOnlineSignIn
			// 
			this.buttonOnlineSignIn.Name = "buttonOnlineSignIn";
			this.buttonOnlineSignIn.Text = "Sign &In";
			this.buttonOnlineSignIn.Click += new System.EventHandler(this.buttonOnlineSignIn_Click);
			// 
			// buttonOnlineSignInAs
			// 
			this.buttonOnlineSignInAs.Name = "buttonOnlineSignInAs";
			this.buttonOnlineSignInAs.Text = "Sign In As...";
			this.buttonOnlineSignInAs.Click += new System.EventHandler(this.buttonOnlineSignInAs_Click);
			// 
			// buttonOnlineSignOut
			// 
			this.buttonOnlineSignOut.Name = "buttonOnlineSignOut";
			this.buttonOnlineSignOut.Text = "Sign &Out";
			this.buttonOnlineSignOut.Click += new System.EventHandler(this.buttonOnlineSignOut_Click);
			// 
			// buttonOnlineForums
			// 
			this.buttonOnlineForums.BeginGroup = true;
			this.buttonOnlineForums.Name = "buttonOnlineForums";
			this.buttonOnlineForums.Text = "&Forums";
			this.buttonOnlineForums.Click += new System.EventHandler(this.buttonOnlineForums_Click);
			// 
			// buttonOnlinePM
			// 
			this.buttonOnlinePM.Name = "buttonOnlinePM";
			this.buttonOnlinePM.Text = "&Private Messaging";
			this.buttonOnlinePM.Click += new System.EventHandler(this.buttonOnlinePM_Click);
			// 
			// buttonOnlineUpdates
			// 
			this.buttonOnlineUpdates.Name = "buttonOnlineUpdates";
			this.buttonOnlineUpdates.Text = "Check for &Updates";
			this.buttonOnlineUpdates.Click += new System.EventHandler(this.buttonOnlineUpdates_Click);
			// 
			// buttonOnlineWikiEditor
			// 
			this.buttonOnlineWikiEditor.BeginGroup = true;
			this.buttonOnlineWikiEditor.Image = global::DXStudio.Properties.Resources.elearning_24;
			this.buttonOnlineWikiEditor.Name = "buttonOnlineWikiEditor";
			this.buttonOnlineWikiEditor.Text = "&Wiki Editor";
			this.buttonOnlineWikiEditor.Click += new System.EventHandler(this.buttonItemWikiEditor_Click);
			// 
			// buttonItemOnlineSettings
			// 
			this.buttonItemOnlineSettings.BeginGroup = true;
			this.buttonItemOnlineSettings.Image = global::DXStudio.Properties.Resources.gear_24;
			this.buttonItemOnlineSettings.Name = "buttonItemOnlineSettings";
			this.buttonItemOnlineSettings.Text = "Online Settings...";
			this.buttonItemOnlineSettings.Click += new System.EventHandler(this.buttonItemOnlineSettings_Click);
			// 
			// Actions
			// 
			this.Actions.AccessibleDescription = "DotNetBar Bar (Actions)";
			this.Actions.AccessibleName = "DotNetBar Bar";
			this.Actions.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this.Actions.DockLine = 1;
			this.Actions.DockOffset = 54;
			this.Actions.DockSide = DevComponents.DotNetBar.eDockSide.Top;
			this.Actions.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.VerticalIcon;
			this.Actions.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																				   this.FileNew,
																				   this.FileOpen,
																				   this.FileSave,
																				   this.Properties,
																				   this.Undo,
																				   this.Redo,
																				   this.EditXMLSource,
																				   this.EditScript,
																				   this.Preview});
			this.Actions.Location = new System.Drawing.Point(56, 25);
			this.Actions.Name = "Actions";
			this.Actions.Size = new System.Drawing.Size(306, 33);
			this.Actions.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.Actions.TabIndex = 1;
			this.Actions.TabStop = false;
			this.Actions.Text = "Actions";
			// 
			// FileNew
			// 
			this.FileNew.GlobalName = "RootFileNew";
			this.FileNew.Image = global::DXStudio.Properties.Resources.document_add_24;
			this.FileNew.Name = "FileNew";
			this.FileNew.Text = "&New";
			this.FileNew.Tooltip = "New Document";
			this.FileNew.Click += new System.EventHandler(this.FileNew_Click);
			// 
			// FileOpen
			// 
			this.FileOpen.GlobalName = "RootFileOpen";
			this.FileOpen.Image = global::DXStudio.Properties.Resources.folder_24;
			this.FileOpen.Name = "FileOpen";
			this.FileOpen.Text = "&Open...";
			this.FileOpen.Tooltip = "Open Document...";
			this.FileOpen.Click += new System.EventHandler(this.FileOpen_Click);
			// 
			// FileSave
			// 
			this.FileSave.GlobalName = "RootFileSave";
			this.FileSave.Image = global::DXStudio.Properties.Resources.diskette_24;
			this.FileSave.Name = "FileSave";
			this.FileSave.Text = "&Save";
			this.FileSave.Tooltip = "Save";
			this.FileSave.Click += new System.EventHandler(this.FileSave_Click);
			// 
			// Properties
			// 
			this.Properties.GlobalName = "Properties";
			this.Properties.Image = global::DXStudio.Properties.Resources.gear_24;
			this.Properties.Name = "Properties";
			this.Properties.Text = "Properties";
			this.Properties.Tooltip = "Properties";
			// 
			// Undo
			// 
			this.Undo.BeginGroup = true;
			this.Undo.GlobalName = "Undo";
			this.Undo.Image = global::DXStudio.Properties.Resources.Undo;
			this.Undo.ImageIndex = 16;
			this.Undo.Name = "Undo";
			this.Undo.Text = "Undo";
			this.Undo.Tooltip = "Undo";
			// 
			// Redo
			// 
			this.Redo.GlobalName = "Redo";
			this.Redo.Image = global::DXStudio.Properties.Resources.Redo;
			this.Redo.ImageIndex = 17;
			this.Redo.Name = "Redo";
			this.Redo.Text = "Redo";
			this.Redo.Tooltip = "Redo";
			// 
			// EditXMLSource
			// 
			this.EditXMLSource.BeginGroup = true;
			this.EditXMLSource.GlobalName = "Edit XML Source";
			this.EditXMLSource.Image = global::DXStudio.Properties.Resources.script_xml_24;
			this.EditXMLSource.ImageIndex = 21;
			this.EditXMLSource.Name = "EditXMLSource";
			this.EditXMLSource.Text = "Edit XML Source";
			this.EditXMLSource.Tooltip = "Edit XML Source";
			// 
			// EditScript
			// 
			this.EditScript.GlobalName = "Edit Script";
			this.EditScript.Image = global::DXStudio.Properties.Resources.script_js_24;
			this.EditScript.Name = "EditScript";
			this.EditScript.Text = "Edit Script";
			this.EditScript.Tooltip = "Edit Script";
			this.EditScript.Click += new System.EventHandler(this.EditScript_Click);
			// 
			// Preview
			// 
			this.Preview.BeginGroup = true;
			this.Preview.GlobalName = "Preview";
			this.Preview.Image = global::DXStudio.Properties.Resources.play_24;
			this.Preview.Name = "Preview";
			this.Preview.Text = "Preview (F12)";
			this.Preview.Tooltip = "Preview (F12)";
			// 
			// barTopDockSite
			// 
			this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
			this.barTopDockSite.Location = new System.Drawing.Point(0, 58);
			this.barTopDockSite.Name = "barTopDockSite";
			this.barTopDockSite.Size = new System.Drawing.Size(792, 0);
			this.barTopDockSite.TabIndex = 9;
			this.barTopDockSite.TabStop = false;
			this.barTopDockSite.Click += new System.EventHandler(this.barTopDockSite_Click);
			// 
			// OnlineHelp
			// 
			this.OnlineHelp.GlobalName = "Online Help";
			this.OnlineHelp.Name = "OnlineHelp";
			this.OnlineHelp.Text = "&Online Help";
			// 
			// TechnicalSupport
			// 
			this.TechnicalSupport.GlobalName = "Technical Support";
			this.TechnicalSupport.Name = "TechnicalSupport";
			this.TechnicalSupport.Text = "&Technical Support";
			// 
			// LaunchPreview
			// 
			this.LaunchPreview.Name = "LaunchPreview";
			// 
			// panelTutorial
			// 
			this.panelTutorial.Controls.Add(this.bar1);
			this.panelTutorial.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelTutorial.Location = new System.Drawing.Point(512, 84);
			this.panelTutorial.Name = "panelTutorial";
			this.panelTutorial.Size = new System.Drawing.Size(280, 453);
			this.panelTutorial.TabIndex = 0;
			this.panelTutorial.Visible = false;
			// 
			// bar1
			// 
			this.bar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Right;
			this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																				this.buttonItemClose,
																				this.buttonItemHome,
																				this.buttonItemSize,
																				this.buttonItemBack,
																				this.buttonItemFwd,
																				this.buttonItemWikiEdit,
																				this.buttonItemBrowser});
			this.bar1.Location = new System.Drawing.Point(0, 420);
			this.bar1.Name = "bar1";
			this.bar1.Size = new System.Drawing.Size(280, 33);
			this.bar1.Stretch = true;
			this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.bar1.TabIndex = 0;
			this.bar1.TabStop = false;
			// 
			// buttonItemClose
			// 
			this.buttonItemClose.Image = global::DXStudio.Properties.Resources.close_24;
			this.buttonItemClose.Name = "buttonItemClose";
			this.buttonItemClose.Text = "&Close";
			this.buttonItemClose.Tooltip = "Close Tutorials Panel";
			this.buttonItemClose.Click += new System.EventHandler(this.buttonItemClose_Click);
			// 
			// buttonItemHome
			// 
			this.buttonItemHome.Image = global::DXStudio.Properties.Resources.home_24;
			this.buttonItemHome.Name = "buttonItemHome";
			this.buttonItemHome.Text = "&Home";
			this.buttonItemHome.Tooltip = "Home";
			this.buttonItemHome.Click += new System.EventHandler(this.buttonItemHome_Click);
			// 
			// buttonItemSize
			// 
			this.buttonItemSize.AutoExpandOnClick = true;
			this.buttonItemSize.Image = global::DXStudio.Properties.Resources.windows_24_shrunkonce;
			this.buttonItemSize.Name = "buttonItemSize";
			this.buttonItemSize.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																							 this.buttonItemSmall,
																							 this.buttonItemSizeMedium,
																							 this.buttonItemSizeLarge});
			this.buttonItemSize.Text = "x";
			this.buttonItemSize.Tooltip = "Set Panel Size";
			// 
			// buttonItemSmall
			// 
			this.buttonItemSmall.Image = global::DXStudio.Properties.Resources.windows_24_shrunktwice;
			this.buttonItemSmall.Name = "buttonItemSmall";
			this.buttonItemSmall.Text = "&Small";
			this.buttonItemSmall.Tooltip = "Small Window";
			this.buttonItemSmall.Click += new System.EventHandler(this.buttonItemSmall_Click);
			// 
			// buttonItemSizeMedium
			// 
			this.buttonItemSizeMedium.Image = global::DXStudio.Properties.Resources.windows_24_shrunkonce;
			this.buttonItemSizeMedium.Name = "buttonItemSizeMedium";
			this.buttonItemSizeMedium.Text = "&Medium";
			this.buttonItemSizeMedium.Tooltip = "Medium Window";
			this.buttonItemSizeMedium.Click += new System.EventHandler(this.buttonItemSizeMedium_Click);
			// 
			// buttonItemSizeLarge
			// 
			this.buttonItemSizeLarge.Image = global::DXStudio.Properties.Resources.windows_24;
			this.buttonItemSizeLarge.Name = "buttonItemSizeLarge";
			this.buttonItemSizeLarge.Text = "&Large";
			this.buttonItemSizeLarge.Tooltip = "Large Window";
			this.buttonItemSizeLarge.Click += new System.EventHandler(this.buttonItemSizeLarge_Click);
			// 
			// buttonItemBack
			// 
			this.buttonItemBack.Image = global::DXStudio.Properties.Resources.Undo;
			this.buttonItemBack.Name = "buttonItemBack";
			this.buttonItemBack.Text = "&Back";
			this.buttonItemBack.Tooltip = "Go Back";
			this.buttonItemBack.Click += new System.EventHandler(this.buttonItemBack_Click);
			// 
			// buttonItemFwd
			// 
			this.buttonItemFwd.Image = global::DXStudio.Properties.Resources.Redo;
			this.buttonItemFwd.Name = "buttonItemFwd";
			this.buttonItemFwd.Text = "&Fwd";
			this.buttonItemFwd.Tooltip = "Go Forward";
			this.buttonItemFwd.Click += new System.EventHandler(this.buttonItemFwd_Click);
			// 
			// buttonItemWikiEdit
			// 
			this.buttonItemWikiEdit.Image = global::DXStudio.Properties.Resources.hand_24;
			this.buttonItemWikiEdit.Name = "buttonItemWikiEdit";
			this.buttonItemWikiEdit.Text = "Edit";
			this.buttonItemWikiEdit.Tooltip = "Edit Article";
			this.buttonItemWikiEdit.Click += new System.EventHandler(this.buttonItemWikiEdit_Click);
			// 
			// buttonItemBrowser
			// 
			this.buttonItemBrowser.Image = global::DXStudio.Properties.Resources.document_24;
			this.buttonItemBrowser.Name = "buttonItemBrowser";
			this.buttonItemBrowser.Tooltip = "Open New Browser Here";
			this.buttonItemBrowser.Click += new System.EventHandler(this.buttonItemBrowser_Click);
			// 
			// buttonItem1
			// 
			this.buttonItem1.Name = "buttonItem1";
			this.buttonItem1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																						  this.buttonItemRecordSave,
																						  this.buttonItemRecordEditIntro,
																						  this.buttonItemRecordEditOutro,
																						  this.buttonItemRecordFolder,
																						  this.buttonItemTutorialProperties});
			this.buttonItem1.Text = "&Tutorial";
			// 
			// buttonItemRecordSave
			// 
			this.buttonItemRecordSave.Name = "buttonItemRecordSave";
			this.buttonItemRecordSave.Text = "Save Tutorial...";
			// 
			// buttonItemRecordEditIntro
			// 
			this.buttonItemRecordEditIntro.BeginGroup = true;
			this.buttonItemRecordEditIntro.Name = "buttonItemRecordEditIntro";
			this.buttonItemRecordEditIntro.Text = "Edit Intro HTML...";
			// 
			// buttonItemRecordEditOutro
			// 
			this.buttonItemRecordEditOutro.Name = "buttonItemRecordEditOutro";
			this.buttonItemRecordEditOutro.Text = "Edit Outro HTML...";
			// 
			// buttonItemRecordFolder
			// 
			this.buttonItemRecordFolder.BeginGroup = true;
			this.buttonItemRecordFolder.Name = "buttonItemRecordFolder";
			this.buttonItemRecordFolder.Text = "Open Tutorial Folder...";
			// 
			// buttonItemTutorialProperties
			// 
			this.buttonItemTutorialProperties.BeginGroup = true;
			this.buttonItemTutorialProperties.Name = "buttonItemTutorialProperties";
			this.buttonItemTutorialProperties.Text = "Properties...";
			// 
			// buttonItemRecordStep
			// 
			this.buttonItemRecordStep.Name = "buttonItemRecordStep";
			this.buttonItemRecordStep.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																									this.buttonItemRecordStepAdd,
																									this.buttonItemRecordStepDelete,
																									this.buttonItemRecordStepCapture,
																									this.buttonItemRecordStepLoadState,
																									this.buttonItemRecordStepEditHTML});
			this.buttonItemRecordStep.Text = "&Step";
			// 
			// buttonItemRecordStepAdd
			// 
			this.buttonItemRecordStepAdd.Name = "buttonItemRecordStepAdd";
			this.buttonItemRecordStepAdd.Text = "Add Step";
			// 
			// buttonItemRecordStepDelete
			// 
			this.buttonItemRecordStepDelete.Name = "buttonItemRecordStepDelete";
			this.buttonItemRecordStepDelete.Text = "Delete Step";
			// 
			// buttonItemRecordStepCapture
			// 
			this.buttonItemRecordStepCapture.BeginGroup = true;
			this.buttonItemRecordStepCapture.Name = "buttonItemRecordStepCapture";
			this.buttonItemRecordStepCapture.Text = "Capture State";
			// 
			// buttonItemRecordStepLoadState
			// 
			this.buttonItemRecordStepLoadState.Name = "buttonItemRecordStepLoadState";
			this.buttonItemRecordStepLoadState.Text = "Load Captured State";
			// 
			// buttonItemRecordStepEditHTML
			// 
			this.buttonItemRecordStepEditHTML.BeginGroup = true;
			this.buttonItemRecordStepEditHTML.Name = "buttonItemRecordStepEditHTML";
			this.buttonItemRecordStepEditHTML.Text = "Edit HTML...";
			// 
			// buttonItemRecordFinished
			// 
			this.buttonItemRecordFinished.Name = "buttonItemRecordFinished";
			this.buttonItemRecordFinished.Text = "Finished";
			// 
			// superTooltip1
			// 
			this.superTooltip1.DefaultFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			this.superTooltip1.MinimumTooltipSize = new System.Drawing.Size(150, 50);
			this.superTooltip1.PositionBelowControl = false;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter1.Location = new System.Drawing.Point(509, 84);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 453);
			this.splitter1.TabIndex = 19;
			this.splitter1.TabStop = false;
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitContainer1.Location = new System.Drawing.Point(0, 537);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.barStatus);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.warningBox1);
			this.splitContainer1.Size = new System.Drawing.Size(792, 29);
			this.splitContainer1.SplitterDistance = 300;
			this.splitContainer1.TabIndex = 0;
			// 
			// barStatus
			// 
			this.barStatus.AccessibleDescription = "DotNetBar Bar (barStatus)";
			this.barStatus.AccessibleName = "DotNetBar Bar";
			this.barStatus.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this.barStatus.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
			this.barStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.barStatus.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																					 this.labelItemStatus1});
			this.barStatus.Location = new System.Drawing.Point(0, 0);
			this.barStatus.Name = "barStatus";
			this.barStatus.RoundCorners = false;
			this.barStatus.Size = new System.Drawing.Size(300, 29);
			this.barStatus.Stretch = true;
			this.barStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.barStatus.TabIndex = 12;
			this.barStatus.TabStop = false;
			// 
			// labelItemStatus1
			// 
			this.labelItemStatus1.BeginGroup = true;
			this.labelItemStatus1.Image = global::DXStudio.Properties.Resources.textbubble_24;
			this.labelItemStatus1.Name = "labelItemStatus1";
			this.labelItemStatus1.SingleLineColor = System.Drawing.Color.FromArgb(((System.Byte)(59)), ((System.Byte)(97)), ((System.Byte)(156)));
			// 
			// warningBox1
			// 
			this.warningBox1.AutoSize = true;
			this.warningBox1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(219)), ((System.Byte)(249)));
			this.warningBox1.CloseButtonVisible = false;
			this.warningBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.warningBox1.Image = global::DXStudio.Properties.Resources.info_16;
			this.warningBox1.Location = new System.Drawing.Point(0, 0);
			this.warningBox1.Margin = new System.Windows.Forms.Padding(0);
			this.warningBox1.Name = "warningBox1";
			this.warningBox1.OptionsText = "Solve...";
			this.warningBox1.Size = new System.Drawing.Size(488, 29);
			this.warningBox1.TabIndex = 22;
			this.warningBox1.Text = "<b>Unused Resources</b> - some resources do not appear to be referenced. ";
			this.warningBox1.OptionsClick += new System.EventHandler(this.warningBox1_OptionsClick);
			this.warningBox1.CloseClick += new System.EventHandler(this.warningBox1_CloseClick);
			// 
			// timerFocusCheck
			// 
			this.timerFocusCheck.Interval = 50;
			this.timerFocusCheck.Tick += new System.EventHandler(this.timerFocusCheck_Tick);
			// 
			// timerSqueek
			// 
			this.timerSqueek.Enabled = true;
			this.timerSqueek.Interval = 60000;
			this.timerSqueek.Tick += new System.EventHandler(this.timerSqueek_Tick);
			// 
			// DXStudioRootForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panelTutorial);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.barLeftDockSite);
			this.Controls.Add(this.tabStrip1);
			this.Controls.Add(this.barRightDockSite);
			this.Controls.Add(this.barTopDockSite);
			this.Controls.Add(this.barBottomDockSite);
			this.Controls.Add(this.dockSite1);
			this.Controls.Add(this.dockSite2);
			this.Controls.Add(this.dockSite4);
			this.Controls.Add(this.dockSite3);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Name = "DXStudioRootForm";
			this.Deactivate += new System.EventHandler(this.DXStudioRootForm_Deactivate);
			this.Load += new System.EventHandler(this.DXStudioRootForm_Load);
			this.Activated += new System.EventHandler(this.DXStudioRootForm_Activated);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DXStudioRootForm_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DXStudioRootForm_Closing);
			this.Resize += new System.EventHandler(this.DXStudio_Resize);
			this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.DXStudioRootForm_PreviewKeyDown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DXStudioRootForm_KeyDown);
			this.dockSite3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mainmenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barOnline)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Actions)).EndInit();
			this.panelTutorial.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barStatus)).EndInit();
			this.ResumeLayout(false);

		}
	}
}

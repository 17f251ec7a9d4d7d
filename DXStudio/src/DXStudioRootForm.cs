/*
 * The main window of the editor. It keeps the open document as a set of memory packs indexed by
 * full path, shows one tab per open editor (the Director for the document, plus scene editors),
 * and sends each menu and tool bar click either to its own commands or to the editor in front.
 * Settings, recent files, last used folders, the online sign-in and the licence serial live in the
 * registry: Configure reads them before the window loads, and closing writes them back. Documents
 * pass through OpenFile or ResetNew, which call CloseDocument and then LoadDocument; that method
 * builds the "#" pack and its Director. Whether there is anything to save is found by comparing
 * pack checksums with those recorded by SetNothingChanged, while a one-second timer takes in files
 * edited by outside programs, runs deferred tasks and autosaves.
 */
namespace DXStudio
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Drawing;
	using System.ComponentModel;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;
	using System.Xml;
	using Microsoft.Win32;
	using DevComponents.DotNetBar;
	using DXStudio.Instruments.Properties;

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
			this.BatchEdit = new DevComponents.DotNetBar.ButtonItem();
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
																					this.BatchEdit,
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
			// BatchEdit
			// 
			this.BatchEdit.Name = "BatchEdit";
			this.BatchEdit.Text = "&Batch Edit Files...";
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

		#region Controls

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Tabs of the open editors. The tab at each index belongs to the editor at the same index
		/// in editors.
		/// </summary>
		private DevComponents.DotNetBar.TabStrip tabStrip1;
		private DevComponents.DotNetBar.TabItem tabItem1;
		/// <summary>
		/// Raises ItemClick for every menu and tool bar item, including the items the editors add
		/// through AddMenus, so dotNetBarManager1_ItemClick sees all of them.
		/// </summary>
		private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
		private DevComponents.DotNetBar.DockSite barBottomDockSite;
		private DevComponents.DotNetBar.DockSite barLeftDockSite;
		private DevComponents.DotNetBar.DockSite barRightDockSite;
		private DevComponents.DotNetBar.DockSite dockSite4;
		private DevComponents.DotNetBar.DockSite dockSite1;
		private DevComponents.DotNetBar.DockSite dockSite2;
		/// <summary>
		/// Top tool bar dock site that holds the main menu, the Online bar and the Actions bar;
		/// GetToolBarDockSite hands it to the scene editors.
		/// </summary>
		private DevComponents.DotNetBar.DockSite dockSite3;
		private DevComponents.DotNetBar.Bar mainmenu;
		private DevComponents.DotNetBar.ButtonItem FileMenu;
		private DevComponents.DotNetBar.ButtonItem New;
		private DevComponents.DotNetBar.ButtonItem Open;
		private DevComponents.DotNetBar.ButtonItem Save;
		private DevComponents.DotNetBar.ButtonItem SaveAs;
		private DevComponents.DotNetBar.ButtonItem buttonWorkUnpacked;
		private DevComponents.DotNetBar.ButtonItem RecentFiles;
		private DevComponents.DotNetBar.ButtonItem Exit;
		private DevComponents.DotNetBar.ButtonItem Edit;
		private DevComponents.DotNetBar.ButtonItem Tools;
		private DevComponents.DotNetBar.ButtonItem BuildEXE;
		private DevComponents.DotNetBar.ButtonItem BuildHTML;
		private DevComponents.DotNetBar.ButtonItem buttonItem2;
		private DevComponents.DotNetBar.ButtonItem BuildImageSequence;
		private DevComponents.DotNetBar.ButtonItem BuildAVI;
		private DevComponents.DotNetBar.ButtonItem BuildSidebarGadget;
		private DevComponents.DotNetBar.ButtonItem buttonItemAnalyze;
		private DevComponents.DotNetBar.ButtonItem BatchEdit;
		private DevComponents.DotNetBar.ButtonItem Preferences;
		private DevComponents.DotNetBar.ButtonItem MenuPreview;
		private DevComponents.DotNetBar.ButtonItem buttonItemDebug;
		private DevComponents.DotNetBar.ButtonItem Window;
		private DevComponents.DotNetBar.ButtonItem DefaultLayout;
		private DevComponents.DotNetBar.ButtonItem CodePad;
		private DevComponents.DotNetBar.ButtonItem HelpMenu;
		private DevComponents.DotNetBar.ButtonItem Welcome;
		private DevComponents.DotNetBar.ButtonItem InteractiveTutorials;
		private DevComponents.DotNetBar.ButtonItem ProductHome;
		private DevComponents.DotNetBar.ButtonItem ListAllInstalledEffects;
		private DevComponents.DotNetBar.ButtonItem SubscribeToNewsletter;
		private DevComponents.DotNetBar.ButtonItem buttonItemTroubleshooter;
		private DevComponents.DotNetBar.ButtonItem VisualStudio;
		private DevComponents.DotNetBar.ButtonItem DXStudioInVisualStudioToolbox;
		private DevComponents.DotNetBar.ButtonItem VisualStudioSampleProjects;
		private DevComponents.DotNetBar.ButtonItem Upgrade;
		private DevComponents.DotNetBar.ButtonItem RemoveLicense;
		private DevComponents.DotNetBar.ButtonItem About;
		private DevComponents.DotNetBar.ButtonItem buttonItemShowLicense;
		private DevComponents.DotNetBar.ButtonItem buttonItemShowDiag;
		private DevComponents.DotNetBar.ButtonItem buttonItemShowCredits;
		private DevComponents.DotNetBar.Bar barOnline;
		private DevComponents.DotNetBar.ButtonItem buttonOnline;
		private DevComponents.DotNetBar.ButtonItem buttonOnlineSignIn;
		private DevComponents.DotNetBar.ButtonItem buttonOnlineSignInAs;
		private DevComponents.DotNetBar.ButtonItem buttonOnlineSignOut;
		private DevComponents.DotNetBar.ButtonItem buttonOnlineForums;
		private DevComponents.DotNetBar.ButtonItem buttonOnlinePM;
		private DevComponents.DotNetBar.ButtonItem buttonOnlineUpdates;
		private DevComponents.DotNetBar.ButtonItem buttonOnlineWikiEditor;
		private DevComponents.DotNetBar.ButtonItem buttonItemOnlineSettings;
		private DevComponents.DotNetBar.Bar Actions;
		private DevComponents.DotNetBar.ButtonItem FileNew;
		private DevComponents.DotNetBar.ButtonItem FileOpen;
		private DevComponents.DotNetBar.ButtonItem FileSave;
		private DevComponents.DotNetBar.ButtonItem Properties;
		private DevComponents.DotNetBar.ButtonItem Undo;
		private DevComponents.DotNetBar.ButtonItem Redo;
		private DevComponents.DotNetBar.ButtonItem EditXMLSource;
		private DevComponents.DotNetBar.ButtonItem EditScript;
		private DevComponents.DotNetBar.ButtonItem Preview;
		private DevComponents.DotNetBar.DockSite barTopDockSite;
		private DevComponents.DotNetBar.ButtonItem OnlineHelp;
		private DevComponents.DotNetBar.ButtonItem TechnicalSupport;
		private DevComponents.DotNetBar.ButtonItem LaunchPreview;
		/// <summary>
		/// Help panel on the right, hidden at first. It is shown together with splitter1 and sized
		/// by the Small, Medium and Large buttons and by the resize handler.
		/// </summary>
		private System.Windows.Forms.Panel panelTutorial;
		private DevComponents.DotNetBar.Bar bar1;
		private DevComponents.DotNetBar.ButtonItem buttonItemClose;
		private DevComponents.DotNetBar.ButtonItem buttonItemHome;
		private DevComponents.DotNetBar.ButtonItem buttonItemSize;
		private DevComponents.DotNetBar.ButtonItem buttonItemSmall;
		private DevComponents.DotNetBar.ButtonItem buttonItemSizeMedium;
		private DevComponents.DotNetBar.ButtonItem buttonItemSizeLarge;
		private DevComponents.DotNetBar.ButtonItem buttonItemBack;
		private DevComponents.DotNetBar.ButtonItem buttonItemFwd;
		private DevComponents.DotNetBar.ButtonItem buttonItemWikiEdit;
		private DevComponents.DotNetBar.ButtonItem buttonItemBrowser;
		private DevComponents.DotNetBar.ButtonItem buttonItem1;
		private DevComponents.DotNetBar.ButtonItem buttonItemRecordSave;
		private DevComponents.DotNetBar.ButtonItem buttonItemRecordEditIntro;
		private DevComponents.DotNetBar.ButtonItem buttonItemRecordEditOutro;
		private DevComponents.DotNetBar.ButtonItem buttonItemRecordFolder;
		private DevComponents.DotNetBar.ButtonItem buttonItemTutorialProperties;
		private DevComponents.DotNetBar.ButtonItem buttonItemRecordStep;
		private DevComponents.DotNetBar.ButtonItem buttonItemRecordStepAdd;
		private DevComponents.DotNetBar.ButtonItem buttonItemRecordStepDelete;
		private DevComponents.DotNetBar.ButtonItem buttonItemRecordStepCapture;
		private DevComponents.DotNetBar.ButtonItem buttonItemRecordStepLoadState;
		private DevComponents.DotNetBar.ButtonItem buttonItemRecordStepEditHTML;
		private DevComponents.DotNetBar.ButtonItem buttonItemRecordFinished;
		private DevComponents.DotNetBar.SuperTooltip superTooltip1;
		private System.Windows.Forms.Splitter splitter1;
		/// <summary>
		/// Enabled from the start with a 1000 ms interval; its tick handles watches, deferred tasks
		/// and autosave.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		/// <summary>
		/// Panel1 holds the status bar and Panel2 the warning box; collapsing Panel2 is how the
		/// warning is hidden.
		/// </summary>
		private System.Windows.Forms.SplitContainer splitContainer1;
		private DevComponents.DotNetBar.Bar barStatus;
		private DevComponents.DotNetBar.LabelItem labelItemStatus1;
		private DevComponents.DotNetBar.Controls.WarningBox warningBox1;
		/// <summary>
		/// 50 ms one-shot timer, started by MayLoseFocus and stopped again when the window is
		/// activated.
		/// </summary>
		private System.Windows.Forms.Timer timerFocusCheck;
		/// <summary>
		/// Enabled from the start with a 60000 ms interval, so the licence is checked once a
		/// minute.
		/// </summary>
		private System.Windows.Forms.Timer timerSqueek;

		#endregion

		#region Static members

		/// <summary>
		/// Version written into new documents and scenes; documents older than 3.0.34 get their
		/// physics mass converted on load.
		/// </summary>
		public static readonly string version = "3.0.34";
		/// <summary>
		/// Lowest player version a new document asks for.
		/// </summary>
		public static readonly string minversion = "3.0.34";

		/// <summary>
		/// Product settings read from both the user and the machine hives: player path, player
		/// version and licence serial.
		/// </summary>
		private const string RegistryProduct = @"Software\Zenrerix\DX Studio\";
		/// <summary>
		/// Per-user editor settings. The "Root", "Directories" and "Online" subkeys sit under this
		/// key.
		/// </summary>
		private const string RegistryEditor = @"Software\Zenrerix\DX Studio\Editor\";
		private const string WikiUrl = "http://www.wiki-site.example/wiki.aspx?id=";
		/// <summary>
		/// Name of a document that was never saved. It is compared by value throughout the class,
		/// to pick Save As over Save and to skip relative links and autosave.
		/// </summary>
		private const string Untitled = "Untitled";
		/// <summary>
		/// Capacity of recentfile, and also the number of RecentFileN registry values that are read
		/// and written.
		/// </summary>
		private const int maxrecentfile = 10;

		/// <summary>
		/// Set by the first read of Instance and never replaced afterwards in this class.
		/// </summary>
		private static DXStudioRootForm instance;

		/// <summary>
		/// The one main window. It is made on first use, which is before Application.Run.
		/// </summary>
		public static DXStudioRootForm Instance
		{
			get
			{
				if (instance == null)
					instance = new DXStudioRootForm();
				return instance;
			}
		}

		/// <summary>
		/// The user's own library of scenes, materials and other resources.
		/// </summary>
		public static string PathToUserDXLibrary
		{
			// Goes through UserDocFolder on every read, so a changed UserDocFolder setting moves
			// the library at the next use.
			get { return Path.Combine(UserDocFolder(), "library"); }
		}

		/// <summary>
		/// The user's document folder for the editor: the UserDocFolder setting, else a folder in
		/// My Documents.
		/// </summary>
		private static string UserDocFolder()
		{
			string folder = null;
			using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegistryEditor))
			{
				if (rk != null)
					folder = rk.GetValue("UserDocFolder") as string;
			}
			// A missing key, a missing value or an empty value all fall back to a folder under My
			// Documents.
			if (folder == null || folder.Length == 0)
				folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Zenrerix");
			return folder;
		}

		/// <summary>
		/// Reads a player plug-in pack (.dxeffect): its header's id, description, categories and
		/// effect file, and its thumbnail.
		/// </summary>
		public static PlayerPlugin LoadPluginInfo(MemoryPack pack, string filename)
		{
			PlayerPlugin pp = new PlayerPlugin();
			pp.filename = filename;
			// The file name without its extension is the id unless the header gives a non-empty
			// one; for example, "glow.dxeffect" with no id attribute gets the id "glow".
			pp.id = Path.GetFileNameWithoutExtension(filename);

			XmlNode root = pack.Root;
			// A pack without a header still yields a PlayerPlugin, holding only the file-based id
			// and the default thumbnail.
			if (root != null)
			{
				string id = XmlRW.GetAString(root, "id");
				if (id.Length > 0)
					pp.id = id;
				pp.desc = XmlRW.GetAString(root, "desc");
				pp.srcfx = XmlRW.GetAString(root, "fx");
				// Only a non-empty fx attribute marks the plug-in as an effect.
				pp.isfx = pp.srcfx.Length > 0;

				foreach (XmlNode cat in root.SelectNodes("child::category"))
				{
					// Category names are matched to EffectCategory ignoring case. An unknown name
					// throws and is skipped, so the plug-in keeps the categories that did parse.
					try
					{
						pp.categories.Add(Enum.Parse(typeof(EffectCategory), XmlRW.GetAString(cat, "type"), true));
					}
					catch
					{
					}
				}

				List<string> help = new List<string>();
				foreach (XmlNode param in root.SelectNodes("child::param"))
				{
					string friendlyname = XmlRW.GetAString(param, "friendlyname");
					// Each help string is the param id, plus "//" and the friendly name when one
					// is given: id "speed" with friendly name "Speed" gives "speed//Speed", and
					// without a friendly name just "speed".
					help.Add(XmlRW.GetAString(param, "id") + (friendlyname.Length > 0 ? "//" + friendlyname : ""));
				}
				pp.helpstrings = help.ToArray();

				XmlNode thumb = XmlRW.FastGetNode(root, "child::thumbnail");
				if (thumb != null)
				{
					// The thumbnail's src is looked up inside the same pack. A missing entry
					// leaves thumbnail null, and the bundled image below is used.
					MemoryPackEntry mpe = pack.Find(XmlRW.GetAString(thumb, "src"));
					if (mpe != null)
						pp.thumbnail = ImageUtils.LoadBitmap(mpe.Data);
				}
			}
			if (pp.thumbnail == null)
				pp.thumbnail = global::DXStudio.Properties.Resources.plugins;
			return pp;
		}

		/// <summary>
		/// Copies a .dxlibrary file into the user's library folder, asking before it replaces one
		/// of the same name.
		/// </summary>
		public static void InstallLibrary(string filename, bool tellresult)
		{
			// The target keeps the source's file name, so installing a library of the same name
			// from any folder replaces the same target file.
			string target = Path.Combine(PathToUserDXLibrary, Path.GetFileName(filename));
			try
			{
				Directory.CreateDirectory(PathToUserDXLibrary);
				// Declining the replace question returns quietly, without the result message.
				if (File.Exists(target) && Utils.ShowMessageBox("The library '" + Path.GetFileName(filename) + "' is already installed.  Replace it?", "Library Exists", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;
				File.Copy(filename, target, true);
			}
			catch (Exception ex)
			{
				// Both the folder creation and the copy are covered here; a failure ends the
				// method before the success message.
				Utils.ShowMessageBox("The library could not be installed: " + ex.Message, "Library Not Installed", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (tellresult)
				Utils.ShowMessageBox("The library '" + Path.GetFileName(filename) + "' has been installed in " + PathToUserDXLibrary, "Library Installed", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		#endregion

		#region Settings and shared objects

		public string installpath = string.Empty;
		public string playerpath = string.Empty;
		public string cachepath = string.Empty;
		public string userdocfolder = string.Empty;
		public string currentfilename = Untitled;
		/// <summary>
		/// A file to delete once the document has been saved or closed.
		/// </summary>
		public string deleteonsave = string.Empty;

		public bool FoundPath;
		public bool FoundPlayer;
		public bool PlayerNeedsUpgrade;

		public bool autocheckupdates = true;
		public DateTime autocheckupdateslast = DateTime.MinValue;
		/// <summary>
		/// Number of pack saves under way.
		/// </summary>
		public int saving;
		/// <summary>
		/// Size of a document's undo buffer, in MB.
		/// </summary>
		public int maxundobuffersize = 128;
		public bool undoenabled = true;
		public bool autosave;
		public int autosaveminutes = 10;
		public bool loadlastdocument;
		public bool hidewelcome;
		public bool hideautowizardnewscene;
		public bool allowjoystick;
		public bool notextures3d;
		public bool noviewporttooltips;
		public bool waitforpreviewexit;
		public bool helpsearchenable;
		public string helpsearch = string.Empty;
		/// <summary>
		/// True while the main window sets itself up.
		/// </summary>
		public bool initializing;
		public float dpiX = 96;
		public float dpiY = 96;

		public ExampleFile[] recentfile = new ExampleFile[maxrecentfile];
		public int nrecentfile;
		public HandyFunction handyfunction = HandyFunction.None;

		/// <summary>
		/// The stored serial once it has been checked, else empty: empty means the Freeware edition.
		/// </summary>
		public string serial = string.Empty;
		public Edition edition = Edition.Freeware;

		public SplashForm splashDialog;
		public bool splashing;

		public SystemColourTable sct = new SystemColourTable();
		public SoundUtils su = new SoundUtils();
		/// <summary>
		/// PlayerPlugin of every installed .dxeffect.
		/// </summary>
		public ArrayList playerplugins = new ArrayList();
		public List<EffectProfile> Effects = new List<EffectProfile>();

		public Font infofontid = new Font("Tahoma", 8.25F, FontStyle.Bold);
		public Font infofontsrc = new Font("Tahoma", 8.25F);
		public Bitmap bmpscene2d = global::DXStudio.Properties.Resources.scene2d;
		public Bitmap bmpscene3d = global::DXStudio.Properties.Resources.scene3d;
		public Bitmap bmpcontrol = global::DXStudio.Properties.Resources.square_config_48;
		public Bitmap bmpmodule = global::DXStudio.Properties.Resources.objects_48;
		public Bitmap bmpsoundsimple = global::DXStudio.Properties.Resources.soundsimple;
		public Cursor cursorzoom;

		private string commandlinefile;
		private DateTime lastautosave = DateTime.Now;
		private Gadgets.PersistWindowState windowstate;
		private HelpTable helptable = new HelpTable();

		#endregion

		#region Editors and documents

		public DirectorForm director;
		public SourceEditForm sourceedit;
		public DebuggerForm debugger;
		/// <summary>
		/// The editor of the document itself (the Director).
		/// </summary>
		public EditorInfo rooteditorinfo;
		public List<EditorInfo> editors = new List<EditorInfo>();

		private EditorInfo activeeditor;
		private List<TabItem> editortabs = new List<TabItem>();
		private PropertiesEditorForm propertieseditor;

		// every pack and pack entry of the open document, by full path ("#", "#scene.dxscene", ...)
		private Dictionary<string, MemoryPack> packs = new Dictionary<string, MemoryPack>(StringComparer.OrdinalIgnoreCase);
		private Dictionary<string, MemoryPackEntry> packentries = new Dictionary<string, MemoryPackEntry>(StringComparer.OrdinalIgnoreCase);
		// the packs' checksums when the document was last loaded or saved
		private List<MemoryPackRef> savedstate = new List<MemoryPackRef>();

		private List<DXWarning> warnings = new List<DXWarning>();
		private List<WatchForAbort> watches = new List<WatchForAbort>();
		private Dictionary<DiskEditEntry, DateTime> diskedittimes = new Dictionary<DiskEditEntry, DateTime>();
		private List<BaseItem> ownclickitems = new List<BaseItem>();
		private ButtonItem popupmenu;
		private WebBrowser helpbrowser;
		private string helpguid = string.Empty;

		#endregion

		public DXStudioRootForm()
		{
			// The window placement helper stores its values under the "Root" subkey of the editor
			// settings.
			windowstate = new Gadgets.PersistWindowState(true);
			windowstate.Parent = this;
			windowstate.RegistryPath = RegistryEditor + "Root";

			InitializeComponent();

			// The zoom cursor is built from bytes held in the resources.
			cursorzoom = new Cursor(new MemoryStream(global::DXStudio.Properties.Resources.cursorzoom));

			// these items do their work in their own Click handlers, so ItemClick leaves them alone
			ownclickitems.AddRange(new BaseItem[] { New, Open, Save, buttonWorkUnpacked, Edit, buttonItemAnalyze, MenuPreview, buttonItemDebug,
				buttonItemTroubleshooter, VisualStudioSampleProjects, buttonItemShowLicense, buttonItemShowDiag, buttonItemShowCredits,
				buttonOnline, buttonOnlineSignIn, buttonOnlineSignInAs, buttonOnlineSignOut, buttonOnlineForums, buttonOnlinePM,
				buttonOnlineUpdates, buttonOnlineWikiEditor, buttonItemOnlineSettings, FileNew, FileOpen, FileSave, EditScript,
				buttonItemClose, buttonItemHome, buttonItemSmall, buttonItemSizeMedium, buttonItemSizeLarge, buttonItemBack,
				buttonItemFwd, buttonItemWikiEdit, buttonItemBrowser });

			// The warning area and the help splitter start hidden; RefreshWarning and the help
			// panel reveal them.
			splitContainer1.Panel2Collapsed = true;
			splitter1.Visible = false;
			// Closing a tab closes its editor through tabStrip1_TabItemClose, which can still be
			// cancelled by the editor.
			tabStrip1.TabItemClose += new TabStrip.UserActionEventHandler(tabStrip1_TabItemClose);

			// Lets PreFilterMessage see key messages for the whole application before any control
			// does. FormClosed removes the filter again.
			Application.AddMessageFilter(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Start up, settings and licence

		/// <summary>
		/// Reads the settings, finds the folders the editor works with and the player, and takes
		/// note of a document named on the command line (opened once the window loads).
		/// </summary>
		public void Configure(string[] args)
		{
			installpath = AppDomain.CurrentDomain.BaseDirectory;
			// The install path always ends with a separator, so file names can be appended to it
			// directly.
			if (!installpath.EndsWith(Path.DirectorySeparatorChar.ToString()))
				installpath += Path.DirectorySeparatorChar;
			// FoundPath records whether a "res" folder sits beside the program.
			FoundPath = Directory.Exists(Path.Combine(installpath, "res"));

			userdocfolder = UserDocFolder();
			cachepath = Path.Combine(Path.GetTempPath(), "ZenrerixEditorCache");
			// The install folder is the default; a PlayerPath value in the machine settings
			// replaces it below.
			playerpath = installpath;

			// User settings are read after the defaults above, so a CachePath setting overrides
			// the temp folder.
			LoadRegistry();

			using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(RegistryProduct))
			{
				if (rk != null)
				{
					string path = rk.GetValue("PlayerPath") as string;
					if (path != null && path.Length > 0)
						playerpath = path;
				}
			}

			// the player is the stand-in control beside the editor; a recorded player version
			// older than the documents need asks for an upgrade
			FoundPlayer = File.Exists(Path.Combine(installpath, "AxDXStudioPlayerDLLLib.dll"));
			PlayerNeedsUpgrade = false;
			using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(RegistryProduct))
			{
				if (rk != null && rk.GetValue("PlayerVersion") != null)
				{
					try
					{
						// Versions compare field by field: a recorded "3.0.20" is below minversion
						// "3.0.34", so an upgrade is needed. A value that does not parse leaves
						// PlayerNeedsUpgrade false.
						PlayerNeedsUpgrade = new Version(rk.GetValue("PlayerVersion").ToString()) < new Version(minversion);
					}
					catch
					{
					}
				}
			}

			try
			{
				// Creation failures are ignored here; later work in these folders reports its own
				// errors.
				Directory.CreateDirectory(cachepath);
				Directory.CreateDirectory(userdocfolder);
				Directory.CreateDirectory(PathToUserDXLibrary);
			}
			catch
			{
			}

			sct.Load();

			commandlinefile = null;
			// Only the first argument counts. It is made a full path against the current
			// directory, and an empty first argument is treated as no file.
			if (args != null && args.Length > 0 && args[0].Length > 0)
				commandlinefile = Path.GetFullPath(args[0]);
		}

		private void LoadRegistry()
		{
			using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegistryEditor))
			{
				// A missing key leaves every default from the field initialisers and Configure in
				// place.
				if (rk == null)
					return;

				string path = rk.GetValue("CachePath") as string;
				if (path != null && path.Length > 0)
					cachepath = path;

				undoenabled = GetRegBool(rk, "UndoEnabled", undoenabled);
				maxundobuffersize = GetRegInt(rk, "MaxUndoBufferSize", maxundobuffersize);
				autosave = GetRegBool(rk, "AutoSave", autosave);
				autosaveminutes = GetRegInt(rk, "AutoSaveMinutes", autosaveminutes);
				loadlastdocument = GetRegBool(rk, "LoadLastDocument", loadlastdocument);
				hidewelcome = GetRegBool(rk, "HideWelcome", hidewelcome);
				hideautowizardnewscene = GetRegBool(rk, "HideAutoWizardNewScene", hideautowizardnewscene);
				allowjoystick = GetRegBool(rk, "AllowJoystick", allowjoystick);
				notextures3d = GetRegBool(rk, "NoTextures3D", notextures3d);
				noviewporttooltips = GetRegBool(rk, "NoViewportTooltips", noviewporttooltips);
				waitforpreviewexit = GetRegBool(rk, "WaitForPreviewExit", waitforpreviewexit);
				autocheckupdates = GetRegBool(rk, "AutoCheckUpdates", autocheckupdates);
				try
				{
					// SaveRegistry stores this as a ticks string. A value that does not parse
					// keeps the previous time.
					object last = rk.GetValue("AutoCheckUpdatesLast");
					if (last != null)
						autocheckupdateslast = new DateTime(long.Parse(last.ToString()));
				}
				catch
				{
				}

				nrecentfile = 0;
				// Empty slots are skipped, so the list comes out packed: RecentFile0 "a",
				// RecentFile1 "" and RecentFile2 "b" give recentfile[0] "a", recentfile[1] "b" and
				// nrecentfile 2.
				for (int i = 0; i < maxrecentfile; i++)
				{
					string file = rk.GetValue("RecentFile" + i) as string;
					if (file != null && file.Length > 0)
					{
						ExampleFile ef = new ExampleFile();
						ef.filename = file;
						recentfile[nrecentfile++] = ef;
					}
				}
			}
		}

		private static bool GetRegBool(RegistryKey rk, string name, bool def)
		{
			object o = rk.GetValue(name);
			if (o == null)
				return def;
			// Only "1" or "true" in any case reads as true. Any other stored value, such as "yes",
			// reads as false rather than as the default, which applies only when the value is
			// missing.
			return o.ToString() == "1" || o.ToString().ToLower() == "true";
		}

		private static int GetRegInt(RegistryKey rk, string name, int def)
		{
			object o = rk.GetValue(name);
			int value;
			// A missing value or one that is not an integer gives the default.
			if (o == null || !int.TryParse(o.ToString(), out value))
				return def;
			return value;
		}

		/// <summary>
		/// Writes the preferences and the recent files list.
		/// </summary>
		public void SaveRegistry()
		{
			using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(RegistryEditor))
			{
				if (rk == null)
					return;
				// Booleans are written as 1 or 0, the form GetRegBool reads back as true or false.
				rk.SetValue("UndoEnabled", undoenabled ? 1 : 0);
				rk.SetValue("MaxUndoBufferSize", maxundobuffersize);
				rk.SetValue("AutoSave", autosave ? 1 : 0);
				rk.SetValue("AutoSaveMinutes", autosaveminutes);
				rk.SetValue("LoadLastDocument", loadlastdocument ? 1 : 0);
				rk.SetValue("HideWelcome", hidewelcome ? 1 : 0);
				rk.SetValue("HideAutoWizardNewScene", hideautowizardnewscene ? 1 : 0);
				rk.SetValue("AllowJoystick", allowjoystick ? 1 : 0);
				rk.SetValue("NoTextures3D", notextures3d ? 1 : 0);
				rk.SetValue("NoViewportTooltips", noviewporttooltips ? 1 : 0);
				rk.SetValue("WaitForPreviewExit", waitforpreviewexit ? 1 : 0);
				rk.SetValue("AutoCheckUpdates", autocheckupdates ? 1 : 0);
				rk.SetValue("AutoCheckUpdatesLast", autocheckupdateslast.Ticks.ToString());
				// All slots are written, with empty strings past nrecentfile, so entries dropped
				// from the list disappear from the registry too.
				for (int i = 0; i < maxrecentfile; i++)
				{
					rk.SetValue("RecentFile" + i, i < nrecentfile ? recentfile[i].filename : string.Empty);
				}
			}
		}

		/// <summary>
		/// Empties the document cache folder.
		/// </summary>
		public void ClearCache()
		{
			try
			{
				// The first file or folder that cannot be deleted ends the clearing; the rest
				// stay, and the user is told why.
				foreach (string file in Directory.GetFiles(cachepath))
					File.Delete(file);
				foreach (string folder in Directory.GetDirectories(cachepath))
					Directory.Delete(folder, true);
			}
			catch (Exception ex)
			{
				Utils.ShowMessageBox("The cache could not be cleared completely: " + ex.Message, "Clear Cache", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Checks the stored licence serial. No serial or an invalid one leaves the Freeware
		/// edition with its limits.
		/// </summary>
		public void CheckSerial()
		{
			// Reset first, so a missing, removed or invalid serial always leaves the Freeware
			// edition.
			serial = string.Empty;
			edition = Edition.Freeware;

			string stored = StoredSerial();
			if (stored == null || stored.Length == 0)
				return;

			DateTime purchase;
			int level;
			// Only validity decides here: any valid serial gives the Pro edition.
			if (!SerialNumber.ValidateSerial(stored, out purchase, out level))
				return;

			serial = stored;
			edition = Edition.Pro;
		}

		/// <summary>
		/// The serial kept for the user, else the one kept for the machine.
		/// </summary>
		private static string StoredSerial()
		{
			string stored = null;
			// The user hive is tried first; a missing or empty serial there falls through to the
			// machine hive.
			foreach (RegistryKey hive in new RegistryKey[] { Registry.CurrentUser, Registry.LocalMachine })
			{
				using (RegistryKey rk = hive.OpenSubKey(RegistryProduct))
				{
					if (rk != null)
						stored = rk.GetValue("LicenseSerial") as string;
				}
				if (stored != null && stored.Length > 0)
					break;
			}
			return stored;
		}

		/// <summary>
		/// True when the edition in use is the given one or above; otherwise tells the user which
		/// edition the feature needs, in the main window's warning bar.
		/// </summary>
		public bool FeatureAvailable(string feature, Edition minimum)
		{
			// Compares the enum values, so the Edition members must be declared from the lowest
			// edition to the highest.
			if (edition >= minimum)
				return true;

			DXWarning warning = new DXWarning();
			warning.type = DXWarningType.JustText;
			warning.title = "<b>" + minimum.ToString() + " Edition</b> - you need the " + minimum.ToString() + " edition or above to " + feature + ". ";
			// ShowWarning replaces any earlier message of the JustText type and puts this one at
			// the front of the bar.
			ShowWarning(warning);
			SetStatusBarText("You need the " + minimum.ToString() + " edition or above to " + feature + ".");
			return false;
		}

		private string LoginToken
		{
			get
			{
				using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegistryEditor + "Online"))
				{
					if (rk != null && rk.GetValue("LoginToken") != null)
						return rk.GetValue("LoginToken").ToString();
				}
				return string.Empty;
			}
		}

		private void UpdateOnlineMenu()
		{
			// An empty token, or the text of an all-zero Guid, counts as signed out.
			bool signedin = LoginToken.Length > 0 && LoginToken != Guid.Empty.ToString();
			buttonOnlineSignIn.Visible = !signedin;
			// Sign In As is offered in both states; its handler signs out first.
			buttonOnlineSignInAs.Visible = true;
			buttonOnlineSignOut.Visible = signedin;
		}

		/// <summary>
		/// Shows the splash window while the main window loads.
		/// </summary>
		public void Splash()
		{
			if (splashDialog == null)
				splashDialog = new SplashForm();
			// splashing stays true until the Load handler hides the splash window.
			splashing = true;
			splashDialog.Show();
			splashDialog.UpdateProgress("Starting...");
		}

		#endregion

		#region Packs of the open document

		/// <summary>
		/// Every pack of the open document: the document ("#") and the packs nested in it.
		/// </summary>
		public MemoryPack[] AllPacks
		{
			// A copy of the values, so callers may add, remove or dispose packs while they iterate
			// the result.
			get { return new List<MemoryPack>(packs.Values).ToArray(); }
		}

		public MemoryPack FindMemoryPack(string fullsrc)
		{
			MemoryPack mp;
			// The null check is needed because a Dictionary lookup with a null key throws. Keys
			// compare ignoring case.
			if (fullsrc != null && packs.TryGetValue(fullsrc, out mp))
				return mp;
			return null;
		}

		public MemoryPack FindMemoryPack(WorldBase world)
		{
			if (world == null)
				return null;
			return FindMemoryPack(world.FullSrc);
		}

		public MemoryPackEntry FindMemoryPackEntry(string fullsrc)
		{
			MemoryPackEntry mpe;
			if (fullsrc != null && packentries.TryGetValue(fullsrc, out mpe))
				return mpe;
			return null;
		}

		/// <summary>
		/// Finds src as seen from the pack: relative to it, or as a full path.
		/// </summary>
		public MemoryPackEntry FindMemoryPackEntry(MemoryPack pck, string src)
		{
			if (pck == null)
				return FindMemoryPackEntry(src);
			// src is combined with the pack's own path, so a name relative to the pack is found
			// under the pack's full path.
			return FindMemoryPackEntry(Utils.DXPathCombine(pck.FullSrc, src));
		}

		public MemoryPackEntry FindMemoryPackEntry(string src, MemoryPack pck)
		{
			// Same lookup with the arguments the other way round.
			return FindMemoryPackEntry(pck, src);
		}

		/// <summary>
		/// Makes the pack for fullsrc and registers it, replacing a pack of the same path.
		/// </summary>
		public MemoryPack CreatePack(string fullsrc)
		{
			// A pack already registered at the path is disposed before the new one takes its key.
			MemoryPack old = FindMemoryPack(fullsrc);
			if (old != null)
				old.Dispose();

			MemoryPack mp = new MemoryPack();
			mp.Dictionary = true;
			mp.FullSrc = fullsrc;
			packs[fullsrc] = mp;
			return mp;
		}

		public MemoryPackEntry CreatePackEntry(string fullsrc)
		{
			MemoryPackEntry mpe = new MemoryPackEntry();
			mpe.FullSrc = fullsrc;
			// Replaces any entry already registered at the same path.
			packentries[fullsrc] = mpe;
			return mpe;
		}

		/// <summary>
		/// Forgets the entry and, for a nested pack, the pack with everything in it.
		/// </summary>
		public void RemovePackEntry(string fullsrc)
		{
			packentries.Remove(fullsrc);

			// Entries nested in a pack at path P have keys that start with P and a backslash, so
			// this prefix finds everything inside it.
			string inside = fullsrc + "\\";
			// The keys are copied because a Dictionary cannot be changed while it is enumerated.
			foreach (string key in new List<string>(packentries.Keys))
			{
				if (key.StartsWith(inside, StringComparison.OrdinalIgnoreCase))
					packentries.Remove(key);
			}
			foreach (string key in new List<string>(packs.Keys))
			{
				// Removes the pack at fullsrc itself and every pack nested inside it, disposing
				// each one.
				if (string.Equals(key, fullsrc, StringComparison.OrdinalIgnoreCase) || key.StartsWith(inside, StringComparison.OrdinalIgnoreCase))
				{
					packs[key].Dispose();
					packs.Remove(key);
				}
			}
		}

		private MemoryPack PackOf(object owner)
		{
			// Each accepted owner type maps to the pack it edits; any other object gives null, and
			// ChangedResource then does nothing.
			if (owner is MemoryPack)
				return (MemoryPack)owner;
			if (owner is WorldBase)
				return ((WorldBase)owner).pck;
			if (owner is SceneEditBaseForm)
				return ((SceneEditBaseForm)owner).pck;
			if (owner is DirectorForm)
				return ((DirectorForm)owner).pck;
			return null;
		}

		/// <summary>
		/// A resource of the pack of owner (a pack, world, scene editor or the Director) has new
		/// contents: the scene's poster and the resource warnings are brought up to date.
		/// </summary>
		public void ChangedResource(object owner, string name)
		{
			MemoryPack mp = PackOf(owner);
			if (mp == null)
				return;
			// A scene pack that sits directly in the document (folder "#") gets its poster rebuilt
			// by the Director; the document pack itself is left out.
			if (director != null && mp != director.pck && Utils.DXPathGetFolder(mp.FullSrc) == "#")
				director.PosterRegenerateSrc(Utils.DXPathGetFilename(mp.FullSrc));
			if (director != null)
				director.UpdateMainWindow();
			// Both warnings are rebuilt, since new contents can change references and duplicates.
			BuildResourceInfo();
		}

		/// <summary>
		/// Gives a resource a new path: a new name in its pack, or (move) a place in another pack.
		/// </summary>
		public void RenameResource(string oldfullsrc, string newfullsrc, bool warnextension, bool move)
		{
			if (oldfullsrc == newfullsrc)
				return;
			MemoryPackEntry mpe = FindMemoryPackEntry(oldfullsrc);
			if (mpe == null)
				return;

			// A resource open in an editor is never renamed; its editor is brought forward
			// instead.
			EditorInfo ei = FindEditor(oldfullsrc);
			if (ei != null)
			{
				Utils.ShowMessageBox("The resource '" + mpe.Name + "' is currently open for editing.  Please close the editor before renaming the file.", "Cannot Rename Open Resource", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				ShowEditor(ei);
				return;
			}

			string oldname = mpe.Name;
			string newname = Utils.DXPathGetFilename(newfullsrc);
			// With warnextension set, a change of extension asks first; the comparison ignores
			// case, so "A.PNG" to "a.png" does not ask.
			if (warnextension && Path.GetExtension(oldname).ToLower() != Path.GetExtension(newname).ToLower())
			{
				if (Utils.ShowMessageBox("Changing the extension of '" + oldname + "' may make it unusable.  Rename it anyway?", "Confirm Rename", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;
			}

			MemoryPack oldpack = mpe.MemoryPack;
			MemoryPack newpack = FindMemoryPack(Utils.DXPathGetFolder(newfullsrc));
			// Both packs must be registered; a target folder that is not a pack ends the rename
			// quietly.
			if (oldpack == null || newpack == null)
				return;
			// A name taken in the target pack blocks the rename, except when the same pack is
			// renamed to the same name in another case, for example "tree.png" to "Tree.png".
			if (newpack.Find(newname) != null && !(newpack == oldpack && string.Equals(oldname, newname, StringComparison.OrdinalIgnoreCase)))
			{
				Utils.ShowMessageBox("A resource called '" + newname + "' already exists.", "Cannot Rename Resource", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			// a nested pack takes its latest edits with it
			byte[] data = mpe.DataUnexpanded;
			MemoryPack sub = FindMemoryPack(oldfullsrc);
			// For an unlinked nested pack, the data is written out from the live pack rather than
			// taken from the stored bytes.
			if (mpe.IsZIP && sub != null && mpe.LinkFile.Length == 0)
				sub.SaveToFile(out data);

			// Mark, folder hint and date are read before Remove, which takes them away with the
			// old entry.
			bool marked = oldpack.IsMarkUsed(oldname);
			string dirhint = mpe.DirHint;
			DateTime date = mpe.DateTime;

			oldpack.Remove(oldname);
			if (marked)
				Utils.UnmarkUsed(oldpack, oldname);
			newpack.AddFile(newname, dirhint, data, date);
			// A rename keeps the used mark and rewrites references under the new name. A move
			// drops the mark and leaves references as they were.
			if (marked && !move)
				Utils.MarkUsed(newpack, newname);
			if (!move)
				RenameFileReferences(oldpack, oldname, newname);

			// The script window is told so that any window of the old path follows the new one.
			if (sourceedit != null)
				sourceedit.NotifyRename(oldfullsrc, newfullsrc);

			// Both packs record a change, each under its own undo label.
			if (oldpack != newpack)
				oldpack.ChangedDoc("Move Resource");
			newpack.ChangedDoc("Rename Resource");
		}

		/// <summary>
		/// Takes a resource out of its pack, with its "used" mark.
		/// </summary>
		public void RemoveResource(MemoryPack pck, string name)
		{
			// An open editor is closed first; if it asks to stay open, nothing is removed.
			EditorInfo ei = FindEditor(pck, name);
			if (ei != null)
			{
				bool cancel;
				RemoveEditor(ei, out cancel);
				if (cancel)
					return;
			}
			// The mark is cleared even when the entry is already gone, so a stale mark does not
			// outlive its resource.
			Utils.UnmarkUsed(pck, name);
			if (pck.Find(name) != null)
			{
				pck.Remove(name);
				pck.ChangedDoc("Remove Resource");
			}
			BuildResourceInfo();
		}

		public bool DoAddResource(MemoryPack pck, bool markused)
		{
			return DoAddResource(pck, markused, "All files|*.*");
		}

		/// <summary>
		/// Asks for files and adds them to the pack as resources.
		/// </summary>
		public bool DoAddResource(MemoryPack pck, bool markused, string filter)
		{
			if (pck == null)
				return false;

			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = filter;
			ofd.Multiselect = true;
			ofd.Title = "Select file(s) to add as resources...";
			ofd.InitialDirectory = GetDirectory("resource");
			if (ofd.ShowDialog(this) != DialogResult.OK)
				return false;
			// The folder of the first chosen file becomes the starting folder next time.
			SetDirectory("resource", ofd.FileName);

			foreach (string file in ofd.FileNames)
			{
				string name = Path.GetFileName(file);
				EditorInfo edi = FindEditor(pck, name);
				// Stops at the first file whose resource is open in an editor, and returns false.
				if (edi != null)
				{
					Utils.ShowMessageBox("You are editing '" + name + "' in another window.  You must close the editor before you can change it's resource.", "File Open", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					ShowEditor(edi);
					return false;
				}
				// Stops at the first file the pack fails to add.
				if (!pck.AddFile(name, file))
					return false;
				if (markused)
					Utils.MarkUsed(pck, name);
			}
			// A single change is recorded for the whole batch.
			pck.ChangedDoc("Add Resource");
			return true;
		}

		/// <summary>
		/// The data of a link entry to file; a file beside the document is linked relative to it.
		/// </summary>
		public void CreateLinkFile(string file, out byte[] data)
		{
			string path = file;
			// An untitled document has no folder, so its links always hold full paths.
			if (currentfilename != Untitled)
			{
				string folder = Path.GetDirectoryName(currentfilename) + "\\";
				// For document "C:\Docs\game.dxstudio" and file "C:\Docs\tex\a.png" the data
				// becomes "@@@@%DXDOCUMENT%tex\a.png"; a file outside that folder keeps its full
				// path. EditOnDisk turns the marker back into the folder.
				if (path.StartsWith(folder, StringComparison.OrdinalIgnoreCase))
					path = "%DXDOCUMENT%" + path.Substring(folder.Length);
			}
			data = Encoding.UTF8.GetBytes("@@@@" + path);
		}

		/// <summary>
		/// A dropped file: a document is opened, anything else becomes a resource of the scene it
		/// was dropped on or of the document.
		/// </summary>
		public void DropFile(string file, WorldBase world)
		{
			// A .dxstudio file in any case replaces the open document, through the usual save
			// prompt.
			if (Path.GetExtension(file).ToLower() == ".dxstudio")
			{
				OpenFile(file);
				return;
			}
			// A drop on a scene goes to that scene's pack; otherwise it goes to the document pack,
			// and without a document nothing happens.
			MemoryPack mp = world != null ? world.pck : (director != null ? director.pck : null);
			if (mp == null || !File.Exists(file))
				return;
			string name = Path.GetFileName(file);
			// A resource of that name that is being edited is left alone, and the drop is ignored
			// without a message.
			if (FindEditor(mp, name) != null)
				return;
			mp.AddFile(name, file);
			Utils.MarkUsed(mp, name);
			mp.ChangedDoc("Add Resource");
		}

		/// <summary>
		/// Names of the libraries in the document (name.dxlibrary entries), without extension.
		/// </summary>
		public string[] GetLibraryPackNames()
		{
			List<string> names = new List<string>();
			if (director != null && director.pck != null)
			{
				foreach (MemoryPackEntry mpe in director.pck.Contents)
				{
					// Only entries directly in the document pack count; libraries nested deeper
					// are not listed.
					if (Path.GetExtension(mpe.Name).ToLower() == ".dxlibrary")
						names.Add(Path.GetFileNameWithoutExtension(mpe.Name));
				}
			}
			return names.ToArray();
		}

		public MemoryPack GetLibraryPackByName(string name)
		{
			return FindMemoryPack(Utils.DXPathCombine("#", name + ".dxlibrary"));
		}

		/// <summary>
		/// Full path of the document library called target, made when the document lacks it.
		/// </summary>
		public string GetNewOrExistingLibraryPack(string target)
		{
			// The extension is added unless it is already there in any case: "props" becomes
			// "props.dxlibrary", and "Props.DXLIBRARY" stays as it is.
			string fn = target.ToLower().EndsWith(".dxlibrary") ? target : target + ".dxlibrary";
			// Needs an open document. A missing library is created, and its name comes from
			// DoNewLibrary.
			if (director.pck.Find(fn) == null)
				fn = director.pck.DoNewLibrary(fn);
			return Utils.DXPathCombine("#", fn);
		}

		/// <summary>
		/// Reads a document's summary and thumbnail for a file list.
		/// </summary>
		public void ScanFile(string file, out string desc, out Image thumbnail)
		{
			desc = string.Empty;
			thumbnail = null;
			MemoryPack mp = new MemoryPack();
			// Password prompts are off, so a protected document gives no summary or thumbnail
			// instead of stopping the scan.
			mp.CanPromptPassword = false;
			if (!mp.LoadFromFile(file) || mp.Root == null)
				return;
			XmlNode summary = XmlRW.FastGetNode(mp.Root, "child::summary");
			if (summary != null)
				desc = summary.InnerText;
			thumbnail = mp.Thumbnail;
		}


		#endregion

		#region Documents

		/// <summary>
		/// Starts a new document, after the old one may be saved.
		/// </summary>
		public void ResetNew()
		{
			// A cancelled save prompt leaves the old document open and does nothing else.
			if (!CloseDocument())
				return;
			LoadDocument(null);
			// The wizard is only queued here; New_Click runs it at once, and otherwise timer1_Tick
			// runs it.
			if (!hideautowizardnewscene)
				handyfunction = HandyFunction.SceneNewWizard;
		}

		/// <summary>
		/// Asks for a document and opens it. False when none was opened.
		/// </summary>
		public bool OpenFileBrowse()
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = "Documents (*.dxstudio)|*.dxstudio|All files (*.*)|*.*";
			ofd.Title = "Open Document...";
			ofd.InitialDirectory = GetDirectory("document");
			if (ofd.ShowDialog(this) != DialogResult.OK)
				return false;
			SetDirectory("document", ofd.FileName);
			return OpenFile(ofd.FileName);
		}

		/// <summary>
		/// Opens a document in place of the open one.
		/// </summary>
		public bool OpenFile(string filename)
		{
			if (!File.Exists(filename))
			{
				Utils.ShowMessageBox("The file '" + filename + "' could not be found.", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// A missing file is also dropped from the recent files list, so it is not offered
				// again.
				RemoveRecentFile(filename);
				return false;
			}
			// The open document closes only after the file is known to exist.
			if (!CloseDocument())
				return false;
			return LoadDocument(filename);
		}

		/// <summary>
		/// Makes the document pack (from the file, or a new one) and its Director.
		/// </summary>
		private bool LoadDocument(string filename)
		{
			Cursor.Current = Cursors.WaitCursor;
			bool loaded = false;
			// The document pack always has the full path "#".
			MemoryPack mp = CreatePack("#");
			if (filename != null)
			{
				loaded = mp.LoadFromFile(filename) && mp.Root != null;
				if (!loaded)
				{
					Utils.ShowMessageBox("The file '" + filename + "' could not be opened as a document.", "Open Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
					// Anything the failed load registered is dropped, and a fresh "#" pack takes
					// its place.
					RemovePackEntries();
					mp = CreatePack("#");
				}
			}
			if (loaded)
			{
				currentfilename = filename;
				AddRecentFile(filename);
			}
			else
			{
				// A new document and a failed load both end here, with the default Director header
				// and an empty undo history.
				currentfilename = Untitled;
				mp.Header = DirectorForm.DefaultDirectorString;
				mp.ResetUndoBuffer();
				mp.ClearChanged();
			}

			// The Director becomes the root editor, and its tab has no close button.
			director = new DirectorForm();
			rooteditorinfo = new EditorInfo();
			rooteditorinfo.FullSrc = "#";
			rooteditorinfo.control = director;
			// The editor records the pack checksum at the time it opened.
			rooteditorinfo.pckcrc = mp.CRC;
			mp.ei = rooteditorinfo;
			AddEditor(rooteditorinfo);
			ShowEditor(rooteditorinfo);

			// The Director loads only after its tab is in place.
			director.Director_Load();
			director.ChangedAll();
			BuildResourceInfo();
			UpdateMenus();
			Cursor.Current = Cursors.Default;
			// True only when the file loaded. A new document or a failed load still leaves a
			// working untitled document and Director, and returns false.
			return loaded;
		}

		private void RemovePackEntries()
		{
			// AllPacks is a copy, so every pack can be disposed before the dictionaries are
			// cleared.
			foreach (MemoryPack mp in AllPacks)
				mp.Dispose();
			packs.Clear();
			packentries.Clear();
		}

		/// <summary>
		/// Closes the open document and its editors, offering to save changes first. False when
		/// the user cancelled.
		/// </summary>
		private bool CloseDocument()
		{
			if (director == null)
				return true;

			// Script windows give up their text first, so their unsaved edits count in the change
			// check below.
			if (sourceedit != null)
				sourceedit.SaveAllWindows();
			// Yes saves first, and a failed or cancelled save keeps the document open; No discards
			// the changes.
			if (IsDocumentChanged())
			{
				DialogResult r = Utils.ShowMessageBox("Save changes to '" + Path.GetFileName(currentfilename) + "'?", "Save Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (r == DialogResult.Cancel)
					return false;
				if (r == DialogResult.Yes && !SaveFile())
					return false;
			}

			bool cancel;
			// The editor list is copied because RemoveEditor changes it. Scene editors close
			// before the Director, and any of them can cancel; editors closed before a cancel stay
			// closed.
			foreach (EditorInfo ei in new List<EditorInfo>(editors))
			{
				if (ei != rooteditorinfo)
				{
					RemoveEditor(ei, out cancel);
					if (cancel)
						return false;
				}
			}
			RemoveEditor(rooteditorinfo, out cancel);
			if (cancel)
				return false;

			if (sourceedit != null)
				sourceedit.RemoveAllWindows();
			// From here on no document is open: director and rooteditorinfo are null and no packs
			// are registered.
			director = null;
			rooteditorinfo = null;
			RemovePackEntries();
			savedstate.Clear();
			return true;
		}

		/// <summary>
		/// True when a pack of the document differs from when it was last loaded or saved.
		/// </summary>
		private bool IsDocumentChanged()
		{
			MemoryPack[] all = AllPacks;
			// A pack added or removed since the last save changes the count, which counts as a
			// change.
			if (all.Length != savedstate.Count)
				return true;
			foreach (MemoryPackRef r in savedstate)
			{
				// A pack replaced at the same path counts as changed even when its checksum
				// matches, because identity is compared first.
				if (FindMemoryPack(r.mp.FullSrc) != r.mp || r.mp.CRC != r.crc)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Takes the document as it is now as unchanged.
		/// </summary>
		public void SetNothingChanged()
		{
			// Records every pack with its current checksum; IsDocumentChanged compares against
			// this list.
			savedstate.Clear();
			foreach (MemoryPack mp in AllPacks)
			{
				MemoryPackRef r = new MemoryPackRef();
				r.mp = mp;
				r.crc = mp.CRC;
				savedstate.Add(r);
			}
			foreach (EditorInfo ei in editors)
			{
				// Each editor's checksum is also reset, so the titles below show no changes.
				if (ei.pck != null)
					ei.pckcrc = ei.pck.CRC;
			}
			if (director != null)
				director.UpdateTitle();
			foreach (EditorInfo ei in editors)
			{
				if (ei.control is SceneEditBaseForm)
					((SceneEditBaseForm)ei.control).UpdateTitle();
			}
			ChangedEditors();
		}

		public bool SaveFile()
		{
			// An untitled document has no file to write to, so Save becomes Save As.
			if (currentfilename == Untitled)
				return SaveFileAs();
			return SaveFile(currentfilename, false, true);
		}

		/// <summary>
		/// Writes the document to filename. A copy leaves the open document's name and changed
		/// state as they are; commitsource first takes in what the script windows hold.
		/// </summary>
		public bool SaveFile(string filename, bool ascopy, bool commitsource)
		{
			if (director == null)
				return false;
			// Script windows are committed first, so the file holds their text.
			if (commitsource && sourceedit != null)
				sourceedit.SaveAllWindows();

			string password;
			bool allowplayer;
			// Password and player access come from the Director's document settings.
			director.GetPasswordOptions(out password, out allowplayer);

			Cursor.Current = Cursors.WaitCursor;
			bool ok = director.pck.SaveToFile(filename, ascopy, password, allowplayer);
			Cursor.Current = Cursors.Default;
			if (!ok)
				return false;

			// A copy leaves the current name, the recent list, the pending delete and the changed
			// state as they were.
			if (!ascopy)
			{
				currentfilename = filename;
				AddRecentFile(filename);
				if (deleteonsave.Length > 0)
				{
					// deleteonsave is cleared only after the delete succeeds, so a failure is
					// retried on the next save.
					try
					{
						File.Delete(deleteonsave);
						deleteonsave = string.Empty;
					}
					catch
					{
					}
				}
				SetNothingChanged();
				SetStatusBarText("Saved '" + filename + "'");
			}
			return true;
		}

		public bool SaveFileAs()
		{
			if (director == null)
				return false;
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Filter = "Documents (*.dxstudio)|*.dxstudio";
			sfd.Title = "Save Document As...";
			sfd.InitialDirectory = GetDirectory("document");
			// The current name is offered when there is one; an untitled document offers none.
			if (currentfilename != Untitled)
				sfd.FileName = Path.GetFileName(currentfilename);
			if (sfd.ShowDialog(this) != DialogResult.OK)
				return false;
			SetDirectory("document", sfd.FileName);
			return SaveFile(sfd.FileName, false, true);
		}

		/// <summary>
		/// Takes in every open edit and saves the document.
		/// </summary>
		public void SaveAll()
		{
			SaveFile();
		}

		/// <summary>
		/// Writes the document's resources into a folder beside the document, to be worked on
		/// with other programs.
		/// </summary>
		private void WorkUnpacked()
		{
			if (director == null)
				return;
			// An untitled document must be saved first, since the folder is named after it;
			// cancelling Save As ends here.
			if (currentfilename == Untitled && !SaveFileAs())
				return;
			// "C:\Docs\game.dxstudio" is unpacked into "C:\Docs\game_files".
			string folder = Path.Combine(Path.GetDirectoryName(currentfilename), Path.GetFileNameWithoutExtension(currentfilename) + "_files");
			if (sourceedit != null)
				sourceedit.SaveAllWindows();
			if (director.pck.UnpackAll(folder, true))
			{
				// The folder is opened in the shell only after a successful unpack; a failure to
				// open it is ignored.
				WatchUnpacked(folder);
				SetStatusBarText("Unpacked to '" + folder + "'");
				try
				{
					Process.Start(folder);
				}
				catch
				{
				}
			}
		}

		private void AddRecentFile(string filename)
		{
			// The file is first removed from wherever it stood, so it appears once, at the top.
			RemoveRecentFile(filename);
			// The list shifts down by one slot. With a full list of 10, i runs from 9 to 1: entry
			// 8 moves to slot 9, the old entry 9 is dropped, and nrecentfile stays 10.
			for (int i = Math.Min(nrecentfile, maxrecentfile - 1); i > 0; i--)
				recentfile[i] = recentfile[i - 1];
			ExampleFile ef = new ExampleFile();
			ef.filename = filename;
			recentfile[0] = ef;
			nrecentfile = Math.Min(nrecentfile + 1, maxrecentfile);
			UpdateRecentFilesMenu();
		}

		private void RemoveRecentFile(string filename)
		{
			for (int i = 0; i < nrecentfile; i++)
			{
				if (string.Equals(recentfile[i].filename, filename, StringComparison.OrdinalIgnoreCase))
				{
					// Later entries shift up over the match. i is then decremented so that the
					// entry moved into slot i is checked as well, which removes every duplicate.
					for (int j = i; j < nrecentfile - 1; j++)
						recentfile[j] = recentfile[j + 1];
					nrecentfile--;
					recentfile[nrecentfile] = null;
					i--;
				}
			}
			UpdateRecentFilesMenu();
		}

		private void UpdateRecentFilesMenu()
		{
			RecentFiles.SubItems.Clear();
			for (int i = 0; i < nrecentfile; i++)
			{
				// Items are named RecentFile0, RecentFile1 and so on, and carry the full path in
				// Tag. ItemClick opens the file by this prefix and Tag, and the caption takes its
				// number from one, as in "&1 ...".
				ButtonItem bi = new ButtonItem("RecentFile" + i, "&" + (i + 1) + " " + Utils.NiceRecentFilename(recentfile[i].filename));
				bi.Tag = recentfile[i].filename;
				RecentFiles.SubItems.Add(bi);
			}
			RecentFiles.Enabled = nrecentfile > 0;
		}

		/// <summary>
		/// The last folder used for a kind of file ("image", "resource", "document"...).
		/// </summary>
		public string GetDirectory(string kind)
		{
			using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegistryEditor + "Directories"))
			{
				if (rk != null)
				{
					string folder = rk.GetValue(kind) as string;
					// A remembered folder that no longer exists falls back to the user document
					// folder.
					if (folder != null && Directory.Exists(folder))
						return folder;
				}
			}
			return userdocfolder;
		}

		/// <summary>
		/// Remembers the folder of path (a folder or a file in it) for a kind of file.
		/// </summary>
		public void SetDirectory(string kind, string path)
		{
			// A file path gives its folder, and a folder path is kept as it is.
			string folder = Directory.Exists(path) ? path : Path.GetDirectoryName(path);
			using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(RegistryEditor + "Directories"))
			{
				if (rk != null && folder != null)
					rk.SetValue(kind, folder);
			}
		}

		#endregion

		#region Editors

		private void AddEditor(EditorInfo ei)
		{
			// The editor and its tab are added at the same index, an order RemoveEditor and the
			// tab handlers rely on.
			editors.Add(ei);
			TabItem tab = new TabItem(components);
			tab.Text = ei.control.Text;
			tab.AttachedControl = ei.control;
			// Only the root editor's tab has no close button.
			tab.CloseButtonVisible = ei != rooteditorinfo;
			editortabs.Add(tab);

			ei.control.Dock = DockStyle.Fill;
			// New editor controls fill the window hidden; ActivateEditor shows them.
			ei.control.Visible = false;
			Controls.Add(ei.control);
			ei.control.BringToFront();
			tabStrip1.Tabs.Add(tab);
		}

		/// <summary>
		/// Brings the editor forward, with its menus and tool bars.
		/// </summary>
		public void ShowEditor(EditorInfo ei)
		{
			int i = editors.IndexOf(ei);
			if (i < 0)
				return;
			// The editor is activated before its tab is selected. The tab change handler then
			// calls ActivateEditor again, which returns at once because the editor is already
			// active.
			ActivateEditor(ei);
			tabStrip1.SelectedTab = editortabs[i];
		}

		private void ActivateEditor(EditorInfo ei)
		{
			// Re-activating the active editor would add its menus a second time, so it returns.
			if (activeeditor == ei)
				return;
			if (activeeditor != null)
			{
				// The old editor's menus come out of the bars before the new editor's go in.
				RemoveMenus(activeeditor);
				activeeditor.control.Visible = false;
			}
			activeeditor = ei;
			if (ei == null)
				return;
			ei.control.Visible = true;
			ei.control.BringToFront();
			AddMenus(ei);
			UpdateMenus();
			// The properties window follows the editor in front.
			UpdateProperties();
		}

		private void AddMenus(EditorInfo ei)
		{
			// Only the Director and the two scene editors bring menus of their own; other controls
			// are shown without any.
			if (ei.control is DirectorForm)
				((DirectorForm)ei.control).AddMenus(dotNetBarManager1);
			else if (ei.control is SceneEdit2DForm)
				((SceneEdit2DForm)ei.control).AddMenus(dotNetBarManager1);
			else if (ei.control is SceneEdit3DForm)
				((SceneEdit3DForm)ei.control).AddMenus(dotNetBarManager1);
		}

		private void RemoveMenus(EditorInfo ei)
		{
			if (ei.control is DirectorForm)
				((DirectorForm)ei.control).RemoveMenus(dotNetBarManager1);
			else if (ei.control is SceneEdit2DForm)
				((SceneEdit2DForm)ei.control).RemoveMenus(dotNetBarManager1);
			else if (ei.control is SceneEdit3DForm)
				((SceneEdit3DForm)ei.control).RemoveMenus(dotNetBarManager1);
		}

		public EditorInfo FindEditor(MemoryPack pck)
		{
			if (pck == null)
				return null;
			return FindEditor(pck.FullSrc);
		}

		public EditorInfo FindEditor(MemoryPack pck, string name)
		{
			// pck must not be null here, unlike the overload above that takes only a pack.
			return FindEditor(Utils.DXPathCombine(pck.FullSrc, name));
		}

		private EditorInfo FindEditor(string fullsrc)
		{
			foreach (EditorInfo ei in editors)
			{
				// Paths compare ignoring case, as the pack dictionaries do.
				if (string.Equals(ei.FullSrc, fullsrc, StringComparison.OrdinalIgnoreCase))
					return ei;
			}
			return null;
		}

		/// <summary>
		/// True when the editor is the one in front.
		/// </summary>
		public bool EditorActive(object editor)
		{
			// Compares the control itself, so an editor form can ask whether it is the one in
			// front.
			return activeeditor != null && activeeditor.control == editor;
		}

		/// <summary>
		/// Closes an editor; cancel tells when it asked to stay open.
		/// </summary>
		public void RemoveEditor(EditorInfo ei, out bool cancel)
		{
			cancel = false;
			if (ei == null || !editors.Contains(ei))
				return;

			// Each editor kind may ask to stay open, for example when the user cancels its own
			// close prompt.
			if (ei.control is SceneEdit2DForm)
				((SceneEdit2DForm)ei.control).SceneEdit_Closing(out cancel);
			else if (ei.control is SceneEdit3DForm)
				((SceneEdit3DForm)ei.control).SceneEdit_Closing(out cancel);
			else if (ei.control is DirectorForm)
				((DirectorForm)ei.control).Director_Closing(out cancel);
			if (cancel)
				return;

			// The active editor gives up its menus before it goes, and no editor is active until
			// ShowEditor below.
			if (activeeditor == ei)
			{
				RemoveMenus(ei);
				activeeditor = null;
			}
			// The tab and the editor are removed at the same index.
			int i = editors.IndexOf(ei);
			tabStrip1.Tabs.Remove(editortabs[i]);
			editortabs[i].Dispose();
			editortabs.RemoveAt(i);
			editors.RemoveAt(i);

			MemoryPack mp = ei.pck;
			// The pack's link is cleared only when it still points at this editor.
			if (mp != null && mp.ei == ei)
				mp.ei = null;
			Controls.Remove(ei.control);
			ei.control.Dispose();

			// After any other editor closes, the Director is brought forward. After the Director
			// itself closes, nothing is shown.
			if (rooteditorinfo != null && rooteditorinfo != ei)
				ShowEditor(rooteditorinfo);
			ChangedEditors();
		}

		/// <summary>
		/// Opens the editor that fits a resource: a scene editor, the sprite editor, the script
		/// window, or the program set for its kind of file.
		/// </summary>
		public void ResourceEditBegin(string fullsrc)
		{
			// An editor already open for the path is simply brought forward.
			EditorInfo ei = FindEditor(fullsrc);
			if (ei != null)
			{
				ShowEditor(ei);
				return;
			}
			MemoryPackEntry mpe = FindMemoryPackEntry(fullsrc);
			if (mpe == null)
				return;

			MemoryPack mp = FindMemoryPack(fullsrc);
			string ext = Path.GetExtension(mpe.Name).ToLower();
			// The checks run in order: a pack with a world opens a scene editor, then sprites,
			// then shader files, then script and text files; anything else goes to an outside
			// program.
			if (mp != null && mp.World != null)
				OpenSceneEditor(mp);
			else if (ext == ".dxsprite")
				EditSprite(mpe);
			else if (Utils.IsFXFile(mpe.Name))
				sourceedit.LinkSceneFX(fullsrc);
			else if (ext == ".js" || ext == ".txt" || ext == ".xml")
				sourceedit.LinkJS(fullsrc);
			else
				EditOnDisk(mpe);
		}

		public void ResourceEditBegin(MemoryPack pck, string src)
		{
			ResourceEditBegin(Utils.DXPathCombine(pck.FullSrc, src));
		}

		private void OpenSceneEditor(MemoryPack mp)
		{
			EditorInfo ei = new EditorInfo();
			ei.FullSrc = mp.FullSrc;
			// The editor records the pack checksum when it opens, and the pack points back at the
			// editor.
			ei.pckcrc = mp.CRC;
			mp.ei = ei;
			string editfile = Utils.DXPathGetFilename(mp.FullSrc);

			if (mp.World is World2D)
			{
				SceneEdit2DForm se = new SceneEdit2DForm();
				ei.control = se;
				se.Tag = ei;
				se.Text = editfile;
				AddEditor(ei);
				ShowEditor(ei);
				// The scene is linked only after the editor is added and shown.
				se.Link(editfile, mp, (World2D)mp.World);
			}
			else
			{
				SceneEdit3DForm se = new SceneEdit3DForm();
				ei.control = se;
				se.Tag = ei;
				se.Text = editfile;
				AddEditor(ei);
				ShowEditor(ei);
				se.Link(editfile, mp, (World3D)mp.World);
			}
			ChangedEditors();
		}

		private void EditSprite(MemoryPackEntry mpe)
		{
			SpriteEditorForm sef = new SpriteEditorForm();
			sef.SetData(mpe.Data);
			// Only OK writes the edited data back; cancelling leaves the entry untouched.
			if (sef.ShowDialog(this) != DialogResult.OK)
				return;
			MemoryPack mp = mpe.MemoryPack;
			mp.UpdateFile(mpe.Name, sef.GetData());
			mp.ChangedDoc("Edit Sprite");
		}

		/// <summary>
		/// Hands the resource to another program (the one set for images or sounds, else the
		/// system's) and takes its changes back while that program runs.
		/// </summary>
		private void EditOnDisk(MemoryPackEntry mpe)
		{
			DiskEditEntry de = new DiskEditEntry();
			de.mpe = mpe;
			// A linked entry is edited in the linked file itself; any other entry is edited as a
			// copy in the cache folder.
			de.editdirect = mpe.LinkFile.Length > 0;
			try
			{
				if (de.editdirect)
				{
					// Turns the marker CreateLinkFile wrote back into the document's folder.
					de.editfile = mpe.LinkFile.Replace("%DXDOCUMENT%", Path.GetDirectoryName(currentfilename) + "\\");
				}
				else
				{
					string folder = Path.Combine(cachepath, "~edit");
					Directory.CreateDirectory(folder);
					de.editfile = Path.Combine(folder, mpe.Name);
					// The copy carries the entry's own name, so the outside program sees the real
					// file name and extension.
					File.WriteAllBytes(de.editfile, mpe.Data);
				}
			}
			catch (Exception ex)
			{
				Utils.ShowMessageBox("'" + mpe.Name + "' could not be prepared for editing: " + ex.Message, "Edit Resource", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			string program = string.Empty;
			using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegistryEditor))
			{
				if (rk != null)
				{
					// Images and sounds use the program set in the preferences; any other kind, or
					// a missing setting, opens the file with the shell.
					if (Utils.IsSupportedImageFile(mpe.Name))
						program = rk.GetValue("BitmapEditor") as string;
					else if (Utils.IsSoundFile(mpe.Name))
						program = rk.GetValue("SoundEditor") as string;
				}
			}

			Process p = new Process();
			if (program != null && program.Length > 0)
			{
				p.StartInfo.FileName = program;
				p.StartInfo.Arguments = "\"" + de.editfile + "\"";
				p.StartInfo.UseShellExecute = false;
			}
			else
			{
				p.StartInfo.FileName = de.editfile;
				p.StartInfo.UseShellExecute = true;
			}
			try
			{
				p.Start();
				de.processid = p.Id;
			}
			catch (Exception ex)
			{
				// Only a failure to start a program set in the preferences stops here. When
				// starting through the shell fails, the watch below is still set up, so saved
				// changes to the file are still taken in.
				if (de.processid < 0 && p.StartInfo.UseShellExecute == false)
				{
					Utils.ShowMessageBox("Could not start '" + p.StartInfo.FileName + "': " + ex.Message, "Edit Resource", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			WatchForAbort watch = new WatchForAbort();
			watch.processid = de.processid;
			watch.diskeditentry = de;
			// Only a cache copy is deleted when editing ends; a linked original file is never
			// deleted.
			watch.del = !de.editdirect;
			watches.Add(watch);
			// The current write time is the baseline; CheckWatches takes the file in again
			// whenever its write time differs.
			diskedittimes[de] = File.GetLastWriteTime(de.editfile);
			SetStatusBarText("Editing '" + mpe.Name + "' outside the editor; saved changes are taken in.");
		}

		/// <summary>
		/// Runs a program that makes files into a folder of its own; once it ends, each file is
		/// handed to callback and the folder is removed.
		/// </summary>
		public void LaunchExternalFileGenerator(string program, string argument, TransferCallback callback)
		{
			// The tick count makes the folder name differ from call to call.
			string folder = Path.Combine(cachepath, "~generated" + DateTime.Now.Ticks);
			Directory.CreateDirectory(folder);

			Process p = new Process();
			p.StartInfo.FileName = program;
			// The program gets two quoted arguments: the argument, then the folder to write into.
			p.StartInfo.Arguments = "\"" + argument + "\" \"" + folder + "\"";
			p.StartInfo.UseShellExecute = false;
			try
			{
				p.Start();
			}
			catch
			{
				Utils.ShowMessageBox("Could not load '" + program + "'", "System File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// On a failed start the empty folder is removed, and no watch is left behind.
				Directory.Delete(folder, true);
				return;
			}

			WatchForAbort watch = new WatchForAbort();
			watch.processid = p.Id;
			watch.folder = folder;
			watch.callback = callback;
			// The folder is removed after the callback has seen every file in it.
			watch.del = true;
			watches.Add(watch);
		}

		private static bool ProcessRunning(int processid)
		{
			// A negative id means there is no process to watch.
			if (processid < 0)
				return false;
			try
			{
				// GetProcessById throws for a process that has already ended and been cleaned up,
				// which also counts as not running.
				return !Process.GetProcessById(processid).HasExited;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Takes in files changed by outside programs, and finishes the work of those that ended.
		/// </summary>
		private void CheckWatches()
		{
			// The list is copied because finished watches are removed inside the loop.
			foreach (WatchForAbort watch in new List<WatchForAbort>(watches))
			{
				bool running = ProcessRunning(watch.processid);
				DiskEditEntry de = watch.diskeditentry;
				if (de != null)
				{
					DateTime stamp;
					try
					{
						stamp = File.GetLastWriteTime(de.editfile);
					}
					catch
					{
						// A write time that cannot be read counts as unchanged for this tick.
						stamp = diskedittimes[de];
					}
					if (stamp != diskedittimes[de])
					{
						// The new stamp is recorded before the file is read, so each save is taken
						// in once.
						diskedittimes[de] = stamp;
						MemoryPack mp = de.mpe.MemoryPack;
						try
						{
							if (mp != null)
							{
								// A direct edit already changed the linked file, so only the
								// change is recorded; a copy is read back into the entry.
								if (!de.editdirect)
									mp.UpdateFile(de.mpe.Name, File.ReadAllBytes(de.editfile));
								mp.ChangedDoc("Edit Resource");
							}
						}
						catch (IOException)
						{
							// still being written: taken in on a later tick
							diskedittimes[de] = DateTime.MinValue;
						}
					}
				}
				// A running program keeps its watch. So does a disk edit with no process id while
				// its entry still belongs to a pack.
				if (running || (de != null && de.processid < 0 && de.mpe.MemoryPack != null))
					continue;

				watches.Remove(watch);
				if (de != null)
				{
					diskedittimes.Remove(de);
					// A cache copy is deleted when its watch ends; a delete that fails is ignored.
					if (watch.del)
					{
						try
						{
							File.Delete(de.editfile);
						}
						catch
						{
						}
					}
				}
				if (watch.folder.Length > 0 && Directory.Exists(watch.folder))
				{
					// Every file left in the folder is handed to the callback when there is one.
					foreach (string file in Directory.GetFiles(watch.folder))
					{
						if (watch.callback != null)
							watch.callback(file, de);
					}
					if (watch.del)
					{
						try
						{
							Directory.Delete(watch.folder, true);
						}
						catch
						{
						}
					}
				}
			}
		}

		/// <summary>
		/// Tells the tabs and the window title about editors' changed titles.
		/// </summary>
		public void ChangedEditors()
		{
			for (int i = 0; i < editors.Count; i++)
			{
				// Tabs follow the captions of their editors' controls, and only changed text is
				// set.
				if (editortabs[i].Text != editors[i].control.Text)
					editortabs[i].Text = editors[i].control.Text;
			}
			string title = Application.ProductName;
			if (director != null)
				title = director.Text + " - " + title;
			if (Text != title)
				Text = title;
		}

		/// <summary>
		/// Refreshes every editor, for instance after the colours changed.
		/// </summary>
		public void ChangedAll()
		{
			// Copied so that editors changed by the refresh do not disturb the loop.
			foreach (EditorInfo ei in new List<EditorInfo>(editors))
			{
				if (ei.control is DirectorForm)
					((DirectorForm)ei.control).ChangedAll();
				else if (ei.control is SceneEditBaseForm)
					((SceneEditBaseForm)ei.control).ChangedAll();
			}
			if (sourceedit != null)
				sourceedit.ChangedAll();
		}

		#endregion

		#region Scripts

		private List<ScriptInfo> scriptinfos = new List<ScriptInfo>();

		/// <summary>
		/// Gathers every script of the document for the script windows: document and scene
		/// scripts and XML, object and object definition scripts, and script files.
		/// </summary>
		public void BuildScriptInfo()
		{
			// The list is rebuilt from scratch on every call.
			scriptinfos.Clear();
			foreach (MemoryPack mp in AllPacks)
			{
				if (mp.Root == null)
					continue;
				// The document and scene packs carry a script of their own, plus an entry for
				// their header XML under the suffix "?xml"; for the document this is "#?xml".
				if (mp.FullSrc == "#" || mp.World != null)
				{
					AddScriptInfo(mp.FullSrc, mp.Root);
					ScriptInfo xml = new ScriptInfo();
					xml.fullsrc = mp.FullSrc + "?xml";
					xml.script = mp.Header;
					scriptinfos.Add(xml);
				}
				if (mp.World != null)
				{
					// Objects with an id become "<scene>?object=<id>", anywhere in the scene;
					// object definitions become "<scene>?objectdef=<id>", directly under the root
					// only.
					foreach (XmlNode n in mp.Root.SelectNodes("descendant::object[attribute::id]"))
						AddScriptInfo(mp.FullSrc + "?object=" + XmlRW.GetAString(n, "id"), n);
					foreach (XmlNode n in mp.Root.SelectNodes("child::objectdef[attribute::id]"))
						AddScriptInfo(mp.FullSrc + "?objectdef=" + XmlRW.GetAString(n, "id"), n);
					AddWorldScriptInfos(mp);
				}
				foreach (MemoryPackEntry mpe in mp.Contents)
				{
					string ext = Path.GetExtension(mpe.Name).ToLower();
					// Script and text files in every pack are listed; the pack's header file is
					// left out.
					if (ext == ".js" || ext == ".fx" || ext == ".txt" || (ext == ".xml" && mpe.Name.ToLower() != MemoryPack.HeaderFilename))
					{
						ScriptInfo si = new ScriptInfo();
						si.fullsrc = mpe.FullSrc;
						// a new script file is a single zero byte: its text ends there
						si.script = Utils.GetStringFromBytes(mpe.Data).TrimEnd('\0');
						scriptinfos.Add(si);
					}
				}
			}
		}

		private void AddScriptInfo(string fullsrc, XmlNode node)
		{
			ScriptInfo si = new ScriptInfo();
			si.fullsrc = fullsrc;
			si.script = string.Empty;
			// The script is read from the node into si.script, which starts empty.
			XmlRW.LoadScript(node, ref si.script);
			scriptinfos.Add(si);
		}

		public ScriptInfo FindScriptInfo(string fullsrc)
		{
			foreach (ScriptInfo si in scriptinfos)
			{
				// Exact, case-sensitive match, unlike the pack lookups.
				if (si.fullsrc == fullsrc)
					return si;
			}
			return null;
		}

		public void RefreshScriptBrowser()
		{
			if (sourceedit != null)
				sourceedit.RefreshScriptBrowser();
		}

		#endregion

		#region Status bar, warnings and menus

		public void SetStatusBarText(string text)
		{
			labelItemStatus1.Text = text;
		}

		/// <summary>
		/// Empties the status bar fields other than the message.
		/// </summary>
		public void SetStatusBarFieldsEmpty()
		{
			foreach (BaseItem bi in barStatus.Items)
			{
				// Every status bar item except the message label is blanked.
				if (bi != labelItemStatus1)
					bi.Text = string.Empty;
			}
		}

		private void ShowWarning(DXWarning warning)
		{
			// Only one warning of each type is kept; the new one goes to the front, where it is
			// the one shown.
			warnings.RemoveAll(delegate(DXWarning w) { return w.type == warning.type; });
			warnings.Insert(0, warning);
			RefreshWarning();
		}

		private void RefreshWarning()
		{
			if (warnings.Count == 0)
			{
				splitContainer1.Panel2Collapsed = true;
				return;
			}
			warningBox1.Text = warnings[0].title;
			// The edition warning offers Upgrade, and the resource warnings offer Solve;
			// warningBox1_OptionsClick acts on the same test.
			warningBox1.OptionsText = warnings[0].type != DXWarningType.JustText ? "Solve..." : "Upgrade...";
			splitContainer1.Panel2Collapsed = false;
		}

		/// <summary>
		/// Looks for resources nothing refers to, and warns about them.
		/// </summary>
		public void BuildResourceInfo()
		{
			// Each warning appears only while its list is non-empty.
			SetResourceWarning(DXWarningType.Unused, UnusedResources().Count > 0, "<b>Unused Resources</b> - some resources do not appear to be referenced. ");
			SetResourceWarning(DXWarningType.Duplicates, DuplicateResources().Count > 0, "<b>Duplicate Resources</b> - some resources hold the same data as others. ");
			RefreshWarning();
		}

		private void SetResourceWarning(DXWarningType type, bool show, string title)
		{
			// Resource warnings are appended at the end, so an edition warning already at the
			// front stays the one shown.
			warnings.RemoveAll(delegate(DXWarning w) { return w.type == type; });
			if (!show)
				return;
			DXWarning warning = new DXWarning();
			warning.type = type;
			warning.title = title;
			warnings.Add(warning);
		}

		private List<MemoryPackEntry> UnusedResources()
		{
			List<MemoryPackEntry> unused = new List<MemoryPackEntry>();
			foreach (MemoryPack mp in AllPacks)
			{
				// only the document and its scenes, not the insides of meshes and libraries
				if (mp.FullSrc != "#" && mp.World == null)
					continue;
				foreach (MemoryPackEntry mpe in mp.Contents)
				{
					// A resource nothing refers to counts as unused; the pack's header file never
					// does.
					if (mpe.Name.ToLower() != MemoryPack.HeaderFilename && mpe.ReferenceCount == 0)
						unused.Add(mpe);
				}
			}
			return unused;
		}

		/// <summary>
		/// Resources used (or marked used) whose data another resource of the same pack holds too,
		/// each with the one kept in its place. Those marked used are kept. Scenes are not counted.
		/// </summary>
		private Dictionary<MemoryPackEntry, MemoryPackEntry> DuplicateResources()
		{
			Dictionary<MemoryPackEntry, MemoryPackEntry> duplicates = new Dictionary<MemoryPackEntry, MemoryPackEntry>();
			foreach (MemoryPack mp in AllPacks)
			{
				if (mp.FullSrc != "#" && mp.World == null)
					continue;
				List<MemoryPackEntry> kept = new List<MemoryPackEntry>();
				foreach (MemoryPackEntry mpe in mp.Contents)
				{
					MemoryPack sub = FindMemoryPack(mpe.FullSrc);
					// Headers, unused entries and nested scenes are skipped; only referenced
					// resources are compared.
					if (mpe.Name.ToLower() == MemoryPack.HeaderFilename || mpe.ReferenceCount == 0 || (sub != null && sub.World != null))
						continue;
					// The first entry with a given checksum and length is the one kept. If "a.png"
					// and then "b.png" hold the same bytes and "b.png" is not marked used, the
					// result maps b.png to a.png.
					MemoryPackEntry same = kept.Find(delegate(MemoryPackEntry k) { return k.CRC == mpe.CRC && k.DataLength == mpe.DataLength; });
					if (same == null)
						kept.Add(mpe);
					else if (!mp.IsMarkUsed(mpe.Name))
						duplicates[mpe] = same;
				}
			}
			return duplicates;
		}

		private void AnalyzeResources()
		{
			ResourceManagerForm rm = new ResourceManagerForm();
			rm.Resources = UnusedResources();
			Dictionary<MemoryPackEntry, MemoryPackEntry> duplicates = DuplicateResources();
			// The user sees unused resources and duplicates together in one list.
			rm.Resources.AddRange(duplicates.Keys);
			// what was removed or marked before the rest was ignored still counts
			rm.ShowDialog(this);
			List<MemoryPack> changed = new List<MemoryPack>();
			// Marks are applied before removals, and each changed pack is recorded once.
			foreach (MemoryPackEntry mpe in rm.Marks)
			{
				MemoryPack mp = mpe.MemoryPack;
				Utils.MarkUsed(mp, mpe.Name);
				if (!changed.Contains(mp))
					changed.Add(mp);
			}
			foreach (MemoryPackEntry mpe in rm.Removes)
			{
				MemoryPack mp = mpe.MemoryPack;
				// A resource open in an editor is never removed here.
				if (FindEditor(mp, mpe.Name) != null)
					continue;
				// what referred to a duplicate refers to the copy kept
				if (duplicates.ContainsKey(mpe))
					RenameFileReferences(mp, mpe.Name, duplicates[mpe].Name);
				mp.Remove(mpe.Name);
				if (!changed.Contains(mp))
					changed.Add(mp);
			}
			// One change is recorded per pack, after all its edits.
			foreach (MemoryPack mp in changed)
				mp.ChangedDoc("Analyze Resources");
			BuildResourceInfo();
		}

		// every menu and tool bar item of the main window called name
		private List<BaseItem> FindItems(string name)
		{
			List<BaseItem> found = new List<BaseItem>();
			// Only the main window's three bars are searched.
			foreach (Bar bar in new Bar[] { mainmenu, Actions, barOnline })
				FindItems(bar.Items, name, found);
			return found;
		}

		private static void FindItems(SubItemsCollection items, string name, List<BaseItem> found)
		{
			foreach (BaseItem bi in items)
			{
				if (bi.Name == name)
					found.Add(bi);
				// Sub items are searched too, so items in submenus are found.
				FindItems(bi.SubItems, name, found);
			}
		}

		public void MenuSetText(string item, string text)
		{
			foreach (BaseItem bi in FindItems(item))
			{
				// the tool bar buttons keep their short captions; their tooltips follow
				if (Actions.Items.Contains(bi))
					bi.Tooltip = text;
				else
					bi.Text = text;
			}
		}

		public void MenuSetEnabled(string item, bool state)
		{
			// Every item with the name changes, in the menu and on the tool bar alike.
			foreach (BaseItem bi in FindItems(item))
				bi.Enabled = state;
		}

		public void MenuSetChecked(string item, bool state)
		{
			foreach (BaseItem bi in FindItems(item))
			{
				if (bi is ButtonItem)
					((ButtonItem)bi).Checked = state;
			}
		}

		public bool MenuGetChecked(string item)
		{
			foreach (BaseItem bi in FindItems(item))
			{
				// The first ButtonItem found decides; no match reads as unchecked.
				if (bi is ButtonItem)
					return ((ButtonItem)bi).Checked;
			}
			return false;
		}

		/// <summary>
		/// Does what clicking the item called name does.
		/// </summary>
		public void MenuClick(string item)
		{
			List<BaseItem> found = FindItems(item);
			// Only the first item with the name is clicked, so the command runs once even when a
			// menu item and a tool bar button share it.
			if (found.Count > 0)
				found[0].RaiseClick();
		}

		/// <summary>
		/// Brings the main window's own items up to date.
		/// </summary>
		public void UpdateMenus()
		{
			bool doc = director != null;
			// The document commands are enabled only while a document is open.
			foreach (ButtonItem bi in new ButtonItem[] { Save, FileSave, SaveAs, buttonWorkUnpacked, BuildEXE, BuildHTML, BuildImageSequence, BuildAVI,
				BuildSidebarGadget, buttonItemAnalyze, MenuPreview, Preview, buttonItemDebug })
				bi.Enabled = doc;
			RecentFiles.Enabled = nrecentfile > 0;
			// Remove License is offered only while a checked serial is in force.
			RemoveLicense.Enabled = serial.Length > 0;
			// Upgrade is hidden only in the Pro edition.
			Upgrade.Visible = edition != Edition.Pro;
		}

		/// <summary>
		/// Shows the open properties window's pages afresh.
		/// </summary>
		public void UpdateProperties()
		{
			if (propertieseditor != null && propertieseditor.Visible)
				propertieseditor.RefreshData();
		}

		#endregion

		#region Dialogs, help and window management

		private PropertiesEditorForm PropertiesEditor
		{
			get
			{
				// The window is made again after it has been closed and disposed, and linked
				// before it is first used.
				if (propertieseditor == null || propertieseditor.IsDisposed)
				{
					propertieseditor = new PropertiesEditorForm();
					propertieseditor.Link();
				}
				return propertieseditor;
			}
		}

		public void ShowProperties(PropertiesEditorCategory category)
		{
			PropertiesEditor.GotoCat(category, string.Empty);
		}

		public void ShowProperties(SceneEditBaseForm scene)
		{
			ShowProperties(scene, string.Empty);
		}

		/// <summary>
		/// Shows the scene's properties, at the page of type panel when one is named.
		/// </summary>
		public void ShowProperties(SceneEditBaseForm scene, string panel)
		{
			PropertiesEditor.GotoCat(scene, panel);
		}

		public void ShowPreferences()
		{
			PropertiesEditor.GotoCat(PropertiesEditorCategory.Preferences, string.Empty);
		}

		public DialogResult ShowColorDialog(IWin32Window owner, Gadgets.ColorPickerForm picker)
		{
			return picker.ShowDialog(owner);
		}

		/// <summary>
		/// Pops a context menu up at the mouse; it is closed with the other editors' context menus.
		/// </summary>
		public void ShowPopup(ButtonItem menu)
		{
			// Any popup still open is closed first, so only one editor context menu is ever
			// tracked.
			CloseAllEditorContextMenus();
			popupmenu = menu;
			menu.PopupMenu(Control.MousePosition);
		}

		public void CloseAllEditorContextMenus()
		{
			if (popupmenu != null)
			{
				popupmenu.ClosePopup();
				popupmenu = null;
			}
		}

		/// <summary>
		/// Hides the floating windows that show the open document.
		/// </summary>
		public void CloseFloatingDialogs()
		{
			if (propertieseditor != null && propertieseditor.Visible)
				propertieseditor.Hide();
		}

		/// <summary>
		/// An owned window is closing: once it has gone, the main window takes the focus back if
		/// no other window of the editor has it.
		/// </summary>
		public void MayLoseFocus()
		{
			// timerFocusCheck_Tick runs 50 ms later, once the closing window has gone; activating
			// the main window first stops it.
			timerFocusCheck.Enabled = true;
		}

		/// <summary>
		/// The dock site that holds the main window's tool bars; the scene editors put theirs there.
		/// </summary>
		public DockSite GetToolBarDockSite()
		{
			return dockSite3;
		}

		/// <summary>
		/// Fills the area with the checker pattern that stands for transparency.
		/// </summary>
		public void FillTransparent(Graphics g, int x, int y, int width, int height)
		{
			const int square = 8;
			using (SolidBrush light = new SolidBrush(Color.White))
			using (SolidBrush dark = new SolidBrush(Color.FromArgb(204, 204, 204)))
			{
				// The area is tiled in squares of 8 pixels, starting light at the top left. The
				// last column and row are clipped: a width of 20 gives columns at 0, 8 and 16, the
				// last one 4 pixels wide.
				for (int j = 0; j < height; j += square)
				{
					for (int i = 0; i < width; i += square)
					{
						SolidBrush b = ((i / square + j / square) % 2 == 0) ? light : dark;
						g.FillRectangle(b, x + i, y + j, Math.Min(square, width - i), Math.Min(square, height - j));
					}
				}
			}
		}

		/// <summary>
		/// Help (F1) for the window in front: its page from the help table, or the page for the
		/// word chosen in the script window's popup.
		/// </summary>
		public void HelpTrigger()
		{
			// A word chosen in the script window's list takes precedence.
			if (helpsearchenable && helpsearch.Length > 0)
			{
				ShowWiki(helpsearch);
				return;
			}
			Type type = GetType();
			Form active = Form.ActiveForm;
			// A window other than the main one that is in front decides; otherwise the editor in
			// front; otherwise the main window.
			if (active != null && active != this)
				type = active.GetType();
			else if (activeeditor != null)
				type = activeeditor.control.GetType();
			string guid = helptable.Find(type);
			// A type with no help page falls back to the main window's page.
			if (guid.Length == 0)
				guid = helptable.Find(GetType());
			ShowWiki(guid);
		}

		/// <summary>
		/// Shows a help article in the help panel.
		/// </summary>
		public void ShowWiki(string guid)
		{
			if (ShowReferencePage(guid))
				return;
			// The article is remembered for the Edit and open-in-browser buttons.
			helpguid = guid;
			ShowHelpPage(WikiUrl + guid);
		}

		/// <summary>
		/// The help panel's start page.
		/// </summary>
		public void TutorialHome()
		{
			ShowWiki(helptable.Find(GetType()));
		}

		private void ShowWelcome()
		{
			WelcomeForm wf = new WelcomeForm();
			wf.ShowDialog(this);
			// The choice is read before the form is disposed.
			string exec = wf.exec;
			wf.Dispose();
			// The preferences are written once the dialog has closed.
			SaveRegistry();

			if (exec == "new")
				ResetNew();
			else if (exec.StartsWith("edit:"))
			{
				// Opening a document from the welcome window cancels the pending new scene wizard.
				if (OpenFile(exec.Substring("edit:".Length)) && handyfunction == HandyFunction.SceneNewWizard)
					handyfunction = HandyFunction.None;
			}
			else if (exec.StartsWith("tutorials"))
				TutorialHome();
			else if (exec.StartsWith("openVideos"))
				new IE().Run("http://www.videosite.example/showvideo.aspx?url=" + exec.Substring("openVideos".Length).TrimStart('='));
		}

		/// <summary>
		/// Runs a task left for when the main window is free (the new scene wizard of a new
		/// document).
		/// </summary>
		private void DoHandyFunction()
		{
			HandyFunction f = handyfunction;
			// Cleared before the task runs, so each queued task runs once.
			handyfunction = HandyFunction.None;
			if (f == HandyFunction.SceneNewWizard && director != null)
				director.DoWizardNewScene();
		}

		private void LoadPlayerPlugins()
		{
			playerplugins.Clear();
			string folder = Path.Combine(playerpath, "plugins");
			if (Directory.Exists(folder))
			{
				foreach (string file in Directory.GetFiles(folder, "*.dxeffect"))
				{
					MemoryPack mp = new MemoryPack();
					mp.CanPromptPassword = false;
					// Packs that fail to load are skipped without a message.
					if (mp.LoadFromFile(file))
						playerplugins.Add(LoadPluginInfo(mp, file));
				}
			}
			// The effect list is rebuilt on every call.
			Effects.Clear();
			EffectUtils.BuildList(Effects);
		}

		#endregion

		#region Menu and tool bar commands

		/// <summary>
		/// Every click on a menu or tool bar item of the main window and of the scene editors
		/// comes here: the main window's commands are done here, the rest go to the editor in
		/// front.
		/// </summary>
		public void dotNetBarManager1_ItemClick(object sender, EventArgs e)
		{
			BaseItem bi = sender as BaseItem;
			// Items that handle their own Click are ignored here, so their work is not done twice.
			if (bi == null || ownclickitems.Contains(bi))
				return;

			// Recent file items are recognised by the name prefix and the path kept in Tag.
			if (bi.Name.StartsWith("RecentFile") && bi.Tag is string)
			{
				OpenFile((string)bi.Tag);
				return;
			}

			// Items are matched by Name, not by GlobalName.
			switch (bi.Name)
			{
				case "SaveAs":
					SaveFileAs();
					return;
				case "Exit":
					Close();
					return;
				case "BuildEXE":
					if (director != null) director.DoBuildEXE();
					return;
				case "BuildHTML":
					if (director != null) director.DoBuildHTML();
					return;
				case "BuildImageSequence":
					if (director != null) director.DoBuildImageSequence();
					return;
				case "BuildAVI":
					if (director != null) director.DoBuildMovie();
					return;
				case "BuildSidebarGadget":
					if (director != null) director.DoBuildSidebarGadget();
					return;
				case "Preferences":
					ShowPreferences();
					return;
				// The script window exists once the window has loaded.
				case "CodePad":
					sourceedit.Show();
					sourceedit.Activate();
					return;
				case "Welcome":
					ShowWelcome();
					return;
				case "InteractiveTutorials":
					TutorialHome();
					return;
				case "ProductHome":
				case "Upgrade":
					new IE().Run("http://www.vendor.example/");
					return;
				case "RemoveLicense":
					DoRemoveLicense();
					return;
				case "SubscribeToNewsletter":
					new MailingListForm().ShowDialog(this);
					return;
				case "DXStudioInVisualStudioToolbox":
					RegisterPlayerControl();
					return;
				case "Preview":
					DoPreview(false);
					return;
				case "ListAllInstalledEffects":
					new EffectsInstalledForm().ShowDialog(this);
					return;
				case "BatchEdit":
					new DXBatchEditForm().ShowDialog(this);
					return;
			}

			// Unknown items go to the editor in front; with no editor active they are dropped.
			if (activeeditor == null)
				return;
			if (activeeditor.control is DirectorForm)
				((DirectorForm)activeeditor.control).ItemClick(sender, e);
			else if (activeeditor.control is SceneEdit2DForm)
				((SceneEdit2DForm)activeeditor.control).ItemClick(sender, e);
			else if (activeeditor.control is SceneEdit3DForm)
				((SceneEdit3DForm)activeeditor.control).ItemClick(sender, e);
		}

		private void DoRemoveLicense()
		{
			if (Utils.ShowMessageBox("Remove the licence from this machine?  The editor goes back to the Freeware edition.", "Remove License", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			// Both hives are cleared, and failures such as a hive that cannot be written are
			// ignored.
			foreach (RegistryKey hive in new RegistryKey[] { Registry.CurrentUser, Registry.LocalMachine })
			{
				try
				{
					using (RegistryKey rk = hive.OpenSubKey(RegistryProduct, true))
					{
						if (rk != null && rk.GetValue("LicenseSerial") != null)
							rk.DeleteValue("LicenseSerial");
					}
				}
				catch
				{
				}
			}
			// Reading the serial again decides the edition: a serial that could not be removed
			// keeps the Pro edition.
			CheckSerial();
			UpdateMenus();
		}

		private void dotNetBarManager1_PopupOpen(object sender, PopupOpenEventArgs e)
		{
			// The recent list is rebuilt each time its menu opens.
			if (sender == RecentFiles)
				UpdateRecentFilesMenu();
		}

		private void dotNetBarManager1_PopupShowing(object sender, EventArgs e)
		{
			UpdateMenus();
		}

		private void dotNetBarManager1_PopupClose(object sender, EventArgs e)
		{
			// The tracked popup is forgotten once it closes.
			if (sender == popupmenu)
				popupmenu = null;
		}

		private void New_Click(object sender, EventArgs e)
		{
			ResetNew();
			// A new document runs its wizard straight away rather than waiting for the timer.
			DoHandyFunction();
		}

		private void FileNew_Click(object sender, EventArgs e)
		{
			New_Click(sender, e);
		}

		private void Open_Click(object sender, EventArgs e)
		{
			OpenFileBrowse();
		}

		private void FileOpen_Click(object sender, EventArgs e)
		{
			OpenFileBrowse();
		}

		private void Save_Click(object sender, EventArgs e)
		{
			SaveFile();
		}

		private void FileSave_Click(object sender, EventArgs e)
		{
			SaveFile();
		}

		private void buttonWorkUnpacked_Click(object sender, EventArgs e)
		{
			WorkUnpacked();
		}

		private void Edit_Click(object sender, EventArgs e)
		{
			// The editor in front brings its own menu state up to date when the Edit menu is
			// clicked.
			if (activeeditor != null && activeeditor.control is DirectorForm)
				((DirectorForm)activeeditor.control).UpdateMenus();
			else if (activeeditor != null && activeeditor.control is SceneEditBaseForm)
				((SceneEditBaseForm)activeeditor.control).UpdateMenus();
		}

		private void EditScript_Click(object sender, EventArgs e)
		{
			// the tool bar button edits the script of the editor in front, as its Edit menu does
			if (activeeditor == null)
				return;
			// A scene editor edits its scene script; any other editor opens the document script in
			// the script window.
			if (activeeditor.control is SceneEditBaseForm)
				((SceneEditBaseForm)activeeditor.control).EditSceneScript();
			else
				sourceedit.LinkDocumentScript();
		}

		private void buttonItemAnalyze_Click(object sender, EventArgs e)
		{
			AnalyzeResources();
		}

		private void MenuPreview_Click(object sender, EventArgs e)
		{
			DoPreview(false);
		}

		private void buttonItemDebug_Click(object sender, EventArgs e)
		{
			// while debugging, F5 continues instead of starting another run
			if (IsDebugging)
			{
				BreakpointAddTemp(string.Empty);
				DebugContinue();
			}
			else
				DoPreview(true);
		}

		private void buttonItemTroubleshooter_Click(object sender, EventArgs e)
		{
			TroubleshooterForm troubler = new TroubleshooterForm();
			// The report starts with the version of the editor.
			troubler.Report = "Bug Report : Version " + version + Environment.NewLine + Environment.NewLine;
			troubler.ShowDialog(this);
		}

		private void VisualStudioSampleProjects_Click(object sender, EventArgs e)
		{
			string folder = Path.Combine(installpath, Path.Combine("samples", "VisualStudio"));
			try
			{
				// A folder given to Process.Start opens in the shell; a missing folder raises an
				// error, which is reported.
				Process.Start(folder);
			}
			catch
			{
				Utils.ShowMessageBox("The sample projects could not be found in '" + folder + "'.", "Samples Not Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void buttonItemShowLicense_Click(object sender, EventArgs e)
		{
			LicenseForm lf = new LicenseForm(this);
			lf.ShowDialog(this);
		}

		private void buttonItemShowDiag_Click(object sender, EventArgs e)
		{
			try
			{
				// An error from starting the program is reported as a message.
				Process.Start("dxdiag");
			}
			catch
			{
				Utils.ShowMessageBox("The DirectX diagnostics program could not be started.", "Diagnostics", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void buttonItemShowCredits_Click(object sender, EventArgs e)
		{
			Utils.ShowMessageBox(Application.ProductName + " " + version + Environment.NewLine + Environment.NewLine +
				"Uses SharpZipLib (http://www.icsharpcode.net/).", "Credits", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void buttonOnline_Click(object sender, EventArgs e)
		{
			UpdateOnlineMenu();
		}

		private void buttonOnlineSignIn_Click(object sender, EventArgs e)
		{
			StartLogin(true);
		}

		private void buttonOnlineSignInAs_Click(object sender, EventArgs e)
		{
			// Signs out first, so the login starts without a stored token.
			SignOut();
			StartLogin(true);
		}

		private void buttonOnlineSignOut_Click(object sender, EventArgs e)
		{
			SignOut();
		}

		private void SignOut()
		{
			using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(RegistryEditor + "Online"))
			{
				// Removing the token is what signs out; UpdateOnlineMenu then reads the state
				// again.
				if (rk != null && rk.GetValue("LoginToken") != null)
					rk.DeleteValue("LoginToken");
			}
			UpdateOnlineMenu();
		}

		private void buttonOnlineForums_Click(object sender, EventArgs e)
		{
			new IE().Run("http://www.vendor.example/forum");
		}

		private void buttonOnlinePM_Click(object sender, EventArgs e)
		{
			new IE().Run("http://www.vendor.example/community.aspx");
		}

		private void buttonOnlineUpdates_Click(object sender, EventArgs e)
		{
			CheckForUpdates(true);
		}

		private void buttonItemWikiEditor_Click(object sender, EventArgs e)
		{
			WikiEditForm wf = new WikiEditForm();
			wf.Show(this);
		}

		private void buttonItemOnlineSettings_Click(object sender, EventArgs e)
		{
			PropertiesEditor.GotoCat(PropertiesEditorCategory.Preferences, "PropertiesPreferencesOnline");
		}

		private void buttonItemClose_Click(object sender, EventArgs e)
		{
			// The splitter is hidden together with the panel.
			panelTutorial.Visible = false;
			splitter1.Visible = false;
		}

		private void buttonItemHome_Click(object sender, EventArgs e)
		{
			TutorialHome();
		}

		private void buttonItemSmall_Click(object sender, EventArgs e)
		{
			// Panel widths: Small is 200, Medium 280 and Large half the client width.
			panelTutorial.Width = 200;
		}

		private void buttonItemSizeMedium_Click(object sender, EventArgs e)
		{
			panelTutorial.Width = 280;
		}

		private void buttonItemSizeLarge_Click(object sender, EventArgs e)
		{
			panelTutorial.Width = ClientSize.Width / 2;
		}

		private void buttonItemBack_Click(object sender, EventArgs e)
		{
			// Back and Fwd do nothing until a help page has been shown in the browser.
			if (helpbrowser != null)
				helpbrowser.GoBack();
		}

		private void buttonItemFwd_Click(object sender, EventArgs e)
		{
			if (helpbrowser != null)
				helpbrowser.GoForward();
		}

		private void buttonItemWikiEdit_Click(object sender, EventArgs e)
		{
			WikiEditForm wf = new WikiEditForm();
			try
			{
				// A remembered article that is not a Guid leaves editguid unset.
				wf.editguid = new Guid(helpguid);
			}
			catch
			{
			}
			wf.Show(this);
		}

		private void buttonItemBrowser_Click(object sender, EventArgs e)
		{
			// Opens the page now in the help browser, or the remembered article when there is
			// none.
			new IE().Run(helpbrowser != null && helpbrowser.Url != null ? helpbrowser.Url.ToString() : WikiUrl + helpguid);
		}

		private void warningBox1_OptionsClick(object sender, EventArgs e)
		{
			if (warnings.Count == 0)
				return;
			// Solve opens the resource analysis; Upgrade opens the product site.
			if (warnings[0].type != DXWarningType.JustText)
				AnalyzeResources();
			else
				new IE().Run("http://www.vendor.example/");
		}

		private void warningBox1_CloseClick(object sender, EventArgs e)
		{
			// Only the warning shown is dismissed; BuildResourceInfo can bring a resource warning
			// back later.
			if (warnings.Count > 0)
				warnings.RemoveAt(0);
			RefreshWarning();
		}

		#endregion

		#region Window events

		private void DXStudioRootForm_Load(object sender, EventArgs e)
		{
			initializing = true;
			if (splashDialog == null)
				splashDialog = new SplashForm();

			// The screen DPI is read once and kept in dpiX and dpiY.
			using (Graphics g = CreateGraphics())
			{
				dpiX = g.DpiX;
				dpiY = g.DpiY;
			}

			splashDialog.UpdateProgress("Loading effects...");
			LoadPlayerPlugins();

			// The script window is created before any document opens, since ResourceEditBegin and
			// CloseDocument use it.
			sourceedit = new SourceEditForm();
			sourceedit.Link();

			UpdateRecentFilesMenu();
			UpdateOnlineMenu();

			string startfile = commandlinefile;
			// The command line file comes first. Without one, the last document opens when that
			// preference is on and the file still exists.
			if (startfile == null && loadlastdocument && nrecentfile > 0 && File.Exists(recentfile[0].filename))
				startfile = recentfile[0].filename;
			if (startfile == null || !OpenFile(startfile))
			{
				// A failed load inside OpenFile has already made an untitled document, so a new
				// one is made only when none exists, for example when the file was missing.
				if (director == null)
					LoadDocument(null);
				if (!hideautowizardnewscene)
					handyfunction = HandyFunction.SceneNewWizard;
			}

			UpdateMenus();
			splashDialog.Hide();
			splashing = false;
			initializing = false;

			if (!hidewelcome)
				BeginInvoke(new SimpleCallback(ShowWelcome));
		}

		private void DXStudioRootForm_Closing(object sender, FormClosingEventArgs e)
		{
			// A cancelled save prompt cancels closing the window.
			if (!CloseDocument())
			{
				e.Cancel = true;
				return;
			}
			// Settings are written only when closing goes ahead.
			SaveRegistry();
			sct.Save();
		}

		private void DXStudioRootForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			timer1.Enabled = false;
			timerSqueek.Enabled = false;
			timerFocusCheck.Enabled = false;
			// Undoes the AddMessageFilter call in the constructor.
			Application.RemoveMessageFilter(this);
			if (splashDialog != null)
				splashDialog.Dispose();
		}

		private void DXStudioRootForm_Activated(object sender, EventArgs e)
		{
			// The window has the focus again, so the pending focus check is dropped.
			timerFocusCheck.Enabled = false;
			UpdateMenus();
		}

		private void DXStudioRootForm_Deactivate(object sender, EventArgs e)
		{
			CloseAllEditorContextMenus();
		}

		private void DXStudioRootForm_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1)
			{
				HelpTrigger();
				e.Handled = true;
			}
		}

		private void DXStudioRootForm_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// Marks F1 as an input key, so KeyDown receives it.
			if (e.KeyCode == Keys.F1)
				e.IsInputKey = true;
		}

		private void mainmenu_KeyDown(object sender, KeyEventArgs e)
		{
			DXStudioRootForm_KeyDown(sender, e);
		}

		private void mainmenu_KeyPress(object sender, KeyPressEventArgs e)
		{
			// the menu bar takes no typed text
			e.Handled = true;
		}

		private void mainmenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			DXStudioRootForm_PreviewKeyDown(sender, e);
		}

		private void barTopDockSite_Click(object sender, EventArgs e)
		{
			CloseAllEditorContextMenus();
		}

		private void DXStudio_Resize(object sender, EventArgs e)
		{
			// The help panel never takes more than half the client width, and never less than 100
			// pixels: a width of 150 clips a 280 wide panel to 100.
			if (panelTutorial.Width > ClientSize.Width / 2)
				panelTutorial.Width = Math.Max(ClientSize.Width / 2, 100);
		}

		private void tabStrip1_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
		{
			// Tab and editor share an index; a tab not in editortabs changes nothing.
			int i = editortabs.IndexOf(tabStrip1.SelectedTab);
			if (i >= 0)
				ActivateEditor(editors[i]);
		}

		// a scene editor's tab closes its editor (the Director's tab has no close button)
		private void tabStrip1_TabItemClose(object sender, TabStripActionEventArgs e)
		{
			int i = editortabs.IndexOf((TabItem)sender);
			bool cancel;
			// The editor may cancel, which leaves it open.
			if (i >= 0)
				RemoveEditor(editors[i], out cancel);
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			CheckWatches();

			// A deferred task waits until the main window itself is active, so it does not pop up
			// over a dialog.
			if (handyfunction != HandyFunction.None && Form.ActiveForm == this)
				DoHandyFunction();

			// Autosave needs the preference, an open and saved document, no save under way and a
			// full period since the last check; with autosaveminutes 10 that is about every 10
			// minutes.
			if (autosave && director != null && saving == 0 && currentfilename != Untitled
				&& (DateTime.Now - lastautosave).TotalMinutes >= autosaveminutes)
			{
				// The period restarts even when nothing changed, and only a changed document is
				// written.
				lastautosave = DateTime.Now;
				if (IsDocumentChanged())
					SaveFile(currentfilename, false, true);
			}
		}

		private void timerFocusCheck_Tick(object sender, EventArgs e)
		{
			// A one-shot timer: it disables itself at once.
			timerFocusCheck.Enabled = false;
			// The main window takes the focus back only when no window of the application is
			// active and it is visible and not minimised.
			if (Form.ActiveForm == null && Visible && WindowState != FormWindowState.Minimized)
				Activate();
		}

		/// <summary>
		/// Checks once a minute that the licence in force is still the stored one.
		/// </summary>
		private void timerSqueek_Tick(object sender, EventArgs e)
		{
			// Only a licence in force is checked: once the stored serial changes or is removed,
			// CheckSerial decides the edition again.
			if (serial.Length > 0 && StoredSerial() != serial)
			{
				CheckSerial();
				UpdateMenus();
			}
		}

		/// <summary>
		/// F1 while the script window's word list is open asks for help on the chosen word.
		/// </summary>
		public bool PreFilterMessage(ref Message m)
		{
			const int WM_KEYDOWN = 0x100;
			// WParam holds the virtual key code of a WM_KEYDOWN.
			if (m.Msg == WM_KEYDOWN && (Keys)(int)(long)m.WParam == Keys.F1 && helpsearchenable && helpsearch.Length > 0)
			{
				HelpTrigger();
				// Returning true swallows the message, so the focused control never sees this F1.
				return true;
			}
			return false;
		}

		#endregion
	}
}

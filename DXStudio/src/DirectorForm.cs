/*
 * Edits the top-level document held in the memory pack "#" in a user control. A central panel
 * draws the document page, with each layer shown over its scene poster, and docked panes for
 * scenes, layers, layer properties, tasks, resources, data sources and data sets sit around it.
 * Most document edits here end in ChangedDoc, which commits an undo step, builds any missing scene
 * posters, and then calls ChangedAll to refresh the panes, menus, title and root form. Posters are
 * cached as bitmaps tagged with their scene id and stored in the pack as poster_<id>.png or .jpg,
 * referenced by poster elements under the root. A three-second timer repaints the page whenever
 * dolazyupdate is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;

using DevComponents.DotNetBar;

using DXStudio;

using System.Drawing.Imaging;
using DevComponents.DotNetBar.Rendering;

namespace DXStudio
{
	/// <summary>
	/// Works through DXStudioRootForm.Instance for packs, menus, status text, editors and settings,
	/// so that instance must exist before this control is built. The constructor already calls its
	/// splash dialog.
	/// </summary>
	public class DirectorForm : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Windows message id for a registered hotkey. WndProc compares each incoming message
		/// against it.
		/// </summary>
		private const int WM_HOTKEY = 0x0312;

		/// <summary>
		/// Owns the designer components created with it: the image lists, the tooltip, the
		/// lazy-update timer, the bar manager and the tab item. Dispose releases them together.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageListIcons;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		/// <summary>
		/// Auto-hiding bottom bar that tabs Resources, Data Sources and Data Sets. Its designer
		/// SelectedDockTab of 1 is the Data Sources tab, which matches its caption.
		/// </summary>
		private DevComponents.DotNetBar.Bar BottomBar;
		private DevComponents.DotNetBar.PanelDockContainer panelDockContainer5;
		private DevComponents.DotNetBar.PanelDockContainer panelDockContainer6;
		private DevComponents.DotNetBar.PanelDockContainer panelDockContainer7;
		private DevComponents.DotNetBar.DockContainerItem Resources;
		private DevComponents.DotNetBar.DockContainerItem dockContainerItem2;
		private DevComponents.DotNetBar.DockContainerItem dockContainerItem3;
		/// <summary>
		/// Left dock bar holding the Layers pane. LeftBar2 sits below it in the same site and holds
		/// the Tasks pane.
		/// </summary>
		private DevComponents.DotNetBar.Bar LeftBar;
		private DevComponents.DotNetBar.PanelDockContainer panelDockContainer1;
		private DevComponents.DotNetBar.DockContainerItem Layers;
		private DevComponents.DotNetBar.Bar LeftBar2;
		private DevComponents.DotNetBar.PanelDockContainer panelDockContainer2;
		private DevComponents.DotNetBar.DockContainerItem Tasks;
		/// <summary>
		/// Docked in the right site, below dockwindow4, and holds the Scenes pane.
		/// </summary>
		private DevComponents.DotNetBar.Bar LeftBar1;
		private DevComponents.DotNetBar.PanelDockContainer panelDockContainer4;
		private DevComponents.DotNetBar.DockContainerItem Scenes;
		/// <summary>
		/// Top bar of the right dock site, holding the Layer Properties pane.
		/// </summary>
		private DevComponents.DotNetBar.Bar dockwindow4;
		private DevComponents.DotNetBar.PanelDockContainer panelDockContainer3;
		private DevComponents.DotNetBar.DockContainerItem dockContainerItem1;
		/// <summary>
		/// Toolbar dock sites that the bar manager uses for its toolbar edges. The designer gives
		/// each of them zero thickness.
		/// </summary>
		private DevComponents.DotNetBar.DockSite dockSite1;
		private DevComponents.DotNetBar.DockSite dockSite2;
		private DevComponents.DotNetBar.DockSite dockSite3;
		private DevComponents.DotNetBar.DockSite dockSite4;
		/// <summary>
		/// Its BeforeTooltipDisplay handler can cancel tooltips shown over the page panel.
		/// </summary>
		private DevComponents.DotNetBar.SuperTooltip superTooltip1;

		/// <summary>
		/// The document template fixes an 800 by 600 size. The scene templates carry size tokens
		/// instead of numbers.
		/// </summary>
		public static readonly string DefaultDirectorString =
			XmlRW.FormatXMLString("<?xml version='1.0' encoding='UTF-8' standalone='yes'?>" + 
				"<dxstudio version='" + DXStudioRootForm.version + "' width='800' height='600' defaultscriptlanguage='javascript'>" +
				"<display frame='yes' hidecursor='no' hideconsole='no' hidecontext='no' maxfps='100' unthrottled='no' priority='normal' syncrefresh='yes' changeresolution='no' userresize='yes' workarea='no' windowmask='no' src='' minplayerversion='" + DXStudioRootForm.minversion + "'/>" +
				"</dxstudio>"
				);

		/// <summary>
		/// 3D scene template. It selects the physx engine, sets a grey ambient light of 90, and
		/// adds one camera with mouse look and keyboard movement at speed 10 and one point light
		/// with range 50.
		/// </summary>
		public static readonly string DefaultScene3DString =
			XmlRW.FormatXMLString("<?xml version='1.0' encoding='UTF-8' standalone='yes'?>" +
				"<dxscene version='" + DXStudioRootForm.version + "' type='3d' width='%directorwidth%' height='%directorheight%' defaultscriptlanguage='javascript' fwdzneg='yes' autoaspect='yes'>" + 
				"<physics>" + 
				"<prop id='engine' type='string' value='physx'/>" + 
				"</physics>" + 
				"<ambientlight r='90' g='90' b='90'/>" + 
				"<object type='camera' id='camera_1'>" + 
				"<init>" + 
				"<prop id='pos' type='vector' x='2.5' y='2.5' z='-8'/>" + 
				"<prop id='rot' type='quaternion' x='0.08878729' y='-0.1502539' z='0.0135499' w='0.9845592' />" + 
				"<prop id='ui.mouseLook' type='bool' state='yes'/>" + 
				"<prop id='ui.keyboardMove' type='bool' state='yes'/>" + 
				"<prop id='ui.keyboardMoveSpeed' type='float' value='10.0'/>" + 
				"</init>" + 
				"</object>" + 
				"<object id='light_1' type='light'>" + 
				"<init>" + 
				"<prop id='pos' type='vector' x='-1.5' y='3.0' z='-0.5' />" + 
				"<prop id='rot' type='quaternion' x='0.3662051' y='-0.268188' z='0.1110871' w='0.8840977' />" + 
				"<prop id='light.type' type='string' value='point' />" + 
				"<prop id='light.range' type='float' value='50' />" + 
				"<prop id='light.attenuation0' type='float' value='0' />" + 
				"<prop id='light.attenuation1' type='float' value='1' />" + 
				"<prop id='light.attenuation2' type='float' value='0' />" + 
				"<prop id='light.theta' type='float' value='30' />" + 
				"<prop id='light.phi' type='float' value='45' />" + 
				"<prop id='light.falloff' type='float' value='1' />" + 
				"</init>" + 
				"</object>" + 
				"</dxscene>"
				);

		/// <summary>
		/// 2D scene template with no objects. It is scaled and aligned middle-centre inside the
		/// player window.
		/// </summary>
		public static readonly string DefaultScene2DString = 
			XmlRW.FormatXMLString("<?xml version='1.0' encoding='UTF-8' standalone='yes'?>" + 
				"<dxscene version='" + DXStudioRootForm.version + "' type='2d' width='%directorwidth%' height='%directorheight%' scale='yes' align='middlecenter' defaultscriptlanguage='javascript'>" + 
				"</dxscene>");

		/// <summary>
		/// Module template: a 3D scene with physics and full white ambient light of 255, but
		/// without the camera and light that the 3D scene template adds.
		/// </summary>
		public static readonly string DefaultModuleString = 
			XmlRW.FormatXMLString("<?xml version='1.0' encoding='UTF-8' standalone='yes'?>" + 
				"<dxscene version='" + DXStudioRootForm.version + "' type='3d' width='%directorwidth%' height='%directorheight%' defaultscriptlanguage='javascript' fwdzneg='yes' autoaspect='yes'>" + 
				"<physics>" + 
				"<prop id='engine' type='string' value='physx'/>" + 
				"</physics>" + 
				"<ambientlight r='255' g='255' b='255'/>" + 
				"</dxscene>"
				);
		private System.Windows.Forms.ImageList imageListMenuSmall;
		/// <summary>
		/// Context menu of the page panel. Its Popup handler enables Edit Scene only while a scene
		/// is selected in the scene list.
		/// </summary>
		private System.Windows.Forms.ContextMenu contextMenuStandard;
		private System.Windows.Forms.MenuItem menuItemContextStandardSceneAdd;
		private System.Windows.Forms.MenuItem menuItemContextStandardSceneEdit;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Each public pane receives this control through SetDirector in the constructor, and
		/// ChangedAll refreshes it after every change.
		/// </summary>
		public DXStudio.Instruments.Director.DirectorLayerPropertiesControl directorLayerProperties1;
		public DXStudio.Instruments.Director.DirectorScenesControl directorScenes1;
		public DXStudio.Instruments.Director.DirectorLayersControl directorLayers1;
		public DXStudio.Instruments.FileResourcesControl fileResources1;
		public DXStudio.Instruments.Director.DirectorDataSourcesControl directorDataSources1;
		public DXStudio.Instruments.Director.DirectorDataSetsControl directorDataSets1;
		/// <summary>
		/// Manages all dock bars. Its LayoutDefinition string is what SaveWindowLayout stores and
		/// what Director_Load and ResetLayout apply.
		/// </summary>
		private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
		private DevComponents.DotNetBar.DockSite barLeftDockSite;
		private DevComponents.DotNetBar.DockSite barRightDockSite;
		private DevComponents.DotNetBar.DockSite barTopDockSite;
		private DevComponents.DotNetBar.DockSite barBottomDockSite;
		/// <summary>
		/// Supplies the icons that the dock items pick by ImageIndex, through the bar manager's
		/// Images property.
		/// </summary>
		private System.Windows.Forms.ImageList imageListDocking;

		/// <summary>
		/// Fills the Tasks pane. Director_Load calls UpdateTasksRecent on it.
		/// </summary>
		public DXStudio.Instruments.Director.DirectorHelpControl directorTasks1;
		private DevComponents.DotNetBar.TabItem tabItem1;
		/// <summary>
		/// Central page view. panelViewWorld0_Paint draws it, it accepts scene and file drops, and
		/// it repaints whenever its size changes.
		/// </summary>
		private DXStudio.Gadgets.DBPanel panelViewWorld0;

		/// <summary>
		/// Looked up again on every access rather than held in a field.
		/// </summary>
		public MemoryPack pck { get { return DXStudioRootForm.Instance.FindMemoryPack("#"); } }
		public SourceType defaultsourcetype
		{
			get
			{
				string lang = string.Empty;
				XmlRW.GetAttributeString(pck.Root, "defaultscriptlanguage", ref lang);

				return SourceType.JavaScript;
			}
		}

		/// <summary>
		/// Document width and height as read by GetDocSize. It stays 0 by 0 until GetDocSize first
		/// runs, and painting clamps each side to at least 1 before using it.
		/// </summary>
		System.Drawing.Size docsize;
		public System.Drawing.Size DocumentSize { get { return docsize; } }

		/// <summary>
		/// Id of the selected layer. GetSelectedLayer matches it exactly against the ids of layers
		/// directly under the root.
		/// </summary>
		public string sellayerid;

		System.DateTime lastpopup = new DateTime(2004,1,1,1,0,0,0);
		System.DateTime lastbugged = System.DateTime.Now;

		object thumbLock = new object();

		public bool IsClosing;

    	/// <summary>
    	/// Set by ChangedDoc and cleared by the timer tick once it has repainted the page and
    	/// refreshed the layer properties. While it is set, that deferred refresh is still pending.
    	/// </summary>
    	private bool dolazyupdate;

		/// <summary>
		/// Designer dock layout captured by Director_Load. It is empty until Director_Load runs.
		/// </summary>
		string defaultlayout = string.Empty;
		/// <summary>
		/// The designer enables it with a 3000 ms interval, so the deferred refresh trails a
		/// document change by up to three seconds.
		/// </summary>
		private System.Windows.Forms.Timer timerLazyUpdate;

		public string lastfolder = String.Empty;

		/// <summary>
		/// Each bitmap's Tag holds its scene id, and lookups take the first match. PosterClear,
		/// PosterRegenerate and PosterRemove dispose each bitmap they drop from the list.
		/// </summary>
		public List<System.Drawing.Bitmap> postercache = new List<System.Drawing.Bitmap>();

		/// <summary>
		/// Only the component container is disposed explicitly. The base class disposes the child
		/// controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Builds the docking layout. The page panel fills the centre, the left site holds Layers
		/// over Tasks, the right site holds Layer Properties over Scenes, and the bottom site tabs
		/// Resources, Data Sources and Data Sets. It also starts the lazy-update timer and hooks
		/// the page panel's paint, drag-and-drop and resize events. Layout is suspended while the
		/// bars are set up and resumed at the end, so docking is worked out once all sizes are in
		/// place.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirectorForm));
			this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.timerLazyUpdate = new System.Windows.Forms.Timer(this.components);
			this.label4 = new System.Windows.Forms.Label();
			this.contextMenuStandard = new System.Windows.Forms.ContextMenu();
			this.menuItemContextStandardSceneAdd = new System.Windows.Forms.MenuItem();
			this.menuItemContextStandardSceneEdit = new System.Windows.Forms.MenuItem();
			this.imageListDocking = new System.Windows.Forms.ImageList(this.components);
			this.imageListMenuSmall = new System.Windows.Forms.ImageList(this.components);
			this.dotNetBarManager1 = new DevComponents.DotNetBar.DotNetBarManager(this.components);
			this.barBottomDockSite = new DevComponents.DotNetBar.DockSite();
			this.BottomBar = new DevComponents.DotNetBar.Bar();
			this.panelDockContainer6 = new DevComponents.DotNetBar.PanelDockContainer();
			this.directorDataSources1 = new DXStudio.Instruments.Director.DirectorDataSourcesControl();
			this.panelDockContainer5 = new DevComponents.DotNetBar.PanelDockContainer();
			this.fileResources1 = new DXStudio.Instruments.FileResourcesControl();
			this.panelDockContainer7 = new DevComponents.DotNetBar.PanelDockContainer();
			this.directorDataSets1 = new DXStudio.Instruments.Director.DirectorDataSetsControl();
			this.Resources = new DevComponents.DotNetBar.DockContainerItem();
			this.dockContainerItem2 = new DevComponents.DotNetBar.DockContainerItem();
			this.dockContainerItem3 = new DevComponents.DotNetBar.DockContainerItem();
			this.barLeftDockSite = new DevComponents.DotNetBar.DockSite();
			this.LeftBar = new DevComponents.DotNetBar.Bar();
			this.panelDockContainer1 = new DevComponents.DotNetBar.PanelDockContainer();
			this.directorLayers1 = new DXStudio.Instruments.Director.DirectorLayersControl();
			this.Layers = new DevComponents.DotNetBar.DockContainerItem();
			this.LeftBar2 = new DevComponents.DotNetBar.Bar();
			this.panelDockContainer2 = new DevComponents.DotNetBar.PanelDockContainer();
			this.directorTasks1 = new DXStudio.Instruments.Director.DirectorHelpControl();
			this.Tasks = new DevComponents.DotNetBar.DockContainerItem();
			this.barRightDockSite = new DevComponents.DotNetBar.DockSite();
			this.LeftBar1 = new DevComponents.DotNetBar.Bar();
			this.panelDockContainer4 = new DevComponents.DotNetBar.PanelDockContainer();
			this.directorScenes1 = new DXStudio.Instruments.Director.DirectorScenesControl();
			this.Scenes = new DevComponents.DotNetBar.DockContainerItem();
			this.dockwindow4 = new DevComponents.DotNetBar.Bar();
			this.panelDockContainer3 = new DevComponents.DotNetBar.PanelDockContainer();
			this.directorLayerProperties1 = new DXStudio.Instruments.Director.DirectorLayerPropertiesControl();
			this.dockContainerItem1 = new DevComponents.DotNetBar.DockContainerItem();
			this.dockSite4 = new DevComponents.DotNetBar.DockSite();
			this.dockSite1 = new DevComponents.DotNetBar.DockSite();
			this.dockSite2 = new DevComponents.DotNetBar.DockSite();
			this.dockSite3 = new DevComponents.DotNetBar.DockSite();
			this.barTopDockSite = new DevComponents.DotNetBar.DockSite();
			this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
			this.panelViewWorld0 = new DXStudio.Gadgets.DBPanel();
			this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
			this.barBottomDockSite.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BottomBar)).BeginInit();
			this.BottomBar.SuspendLayout();
			this.panelDockContainer6.SuspendLayout();
			this.panelDockContainer5.SuspendLayout();
			this.panelDockContainer7.SuspendLayout();
			this.barLeftDockSite.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LeftBar)).BeginInit();
			this.LeftBar.SuspendLayout();
			this.panelDockContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LeftBar2)).BeginInit();
			this.LeftBar2.SuspendLayout();
			this.panelDockContainer2.SuspendLayout();
			this.barRightDockSite.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LeftBar1)).BeginInit();
			this.LeftBar1.SuspendLayout();
			this.panelDockContainer4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dockwindow4)).BeginInit();
			this.dockwindow4.SuspendLayout();
			this.panelDockContainer3.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageListIcons
			// 
			this.imageListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcons.ImageStream")));
			this.imageListIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListIcons.Images.SetKeyName(0, "");
			this.imageListIcons.Images.SetKeyName(1, "");
			this.imageListIcons.Images.SetKeyName(2, "");
			this.imageListIcons.Images.SetKeyName(3, "");
			this.imageListIcons.Images.SetKeyName(4, "");
			this.imageListIcons.Images.SetKeyName(5, "");
			this.imageListIcons.Images.SetKeyName(6, "");
			this.imageListIcons.Images.SetKeyName(7, "");
			this.imageListIcons.Images.SetKeyName(8, "");
			this.imageListIcons.Images.SetKeyName(9, "");
			this.imageListIcons.Images.SetKeyName(10, "");
			this.imageListIcons.Images.SetKeyName(11, "");
			this.imageListIcons.Images.SetKeyName(12, "");
			this.imageListIcons.Images.SetKeyName(13, "");
			this.imageListIcons.Images.SetKeyName(14, "");
			this.imageListIcons.Images.SetKeyName(15, "");
			// 
			// timerLazyUpdate
			// 
			this.timerLazyUpdate.Enabled = true;
			this.timerLazyUpdate.Interval = 3000;
			this.timerLazyUpdate.Tick += new System.EventHandler(this.timerLazyUpdate_Tick);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(24, 40);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 23);
			this.label4.TabIndex = 2;
			this.label4.Text = "test";
			// 
			// contextMenuStandard
			// 
			this.contextMenuStandard.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemContextStandardSceneAdd,
            this.menuItemContextStandardSceneEdit});
			this.contextMenuStandard.Popup += new System.EventHandler(this.contextMenuStandard_Popup);
			// 
			// menuItemContextStandardSceneAdd
			// 
			this.menuItemContextStandardSceneAdd.Index = 0;
			this.menuItemContextStandardSceneAdd.Text = "Add Scene...";
			this.menuItemContextStandardSceneAdd.Click += new System.EventHandler(this.menuItemContextStandardSceneAdd_Click);
			// 
			// menuItemContextStandardSceneEdit
			// 
			this.menuItemContextStandardSceneEdit.Index = 1;
			this.menuItemContextStandardSceneEdit.Text = "Edit Scene...";
			this.menuItemContextStandardSceneEdit.Click += new System.EventHandler(this.menuItemContextStandardSceneEdit_Click);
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
			// 
			// imageListMenuSmall
			// 
			this.imageListMenuSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMenuSmall.ImageStream")));
			this.imageListMenuSmall.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListMenuSmall.Images.SetKeyName(0, "");
			this.imageListMenuSmall.Images.SetKeyName(1, "");
			this.imageListMenuSmall.Images.SetKeyName(2, "");
			this.imageListMenuSmall.Images.SetKeyName(3, "");
			this.imageListMenuSmall.Images.SetKeyName(4, "");
			this.imageListMenuSmall.Images.SetKeyName(5, "");
			this.imageListMenuSmall.Images.SetKeyName(6, "");
			this.imageListMenuSmall.Images.SetKeyName(7, "");
			this.imageListMenuSmall.Images.SetKeyName(8, "");
			this.imageListMenuSmall.Images.SetKeyName(9, "");
			this.imageListMenuSmall.Images.SetKeyName(10, "");
			this.imageListMenuSmall.Images.SetKeyName(11, "");
			this.imageListMenuSmall.Images.SetKeyName(12, "");
			this.imageListMenuSmall.Images.SetKeyName(13, "");
			this.imageListMenuSmall.Images.SetKeyName(14, "");
			this.imageListMenuSmall.Images.SetKeyName(15, "");
			this.imageListMenuSmall.Images.SetKeyName(16, "");
			// 
			// dotNetBarManager1
			// 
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
			// 
			// barBottomDockSite
			// 
			this.barBottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barBottomDockSite.Controls.Add(this.BottomBar);
			this.barBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barBottomDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.BottomBar, 1116, 247)}, DevComponents.DotNetBar.eOrientation.Vertical);
			this.barBottomDockSite.Location = new System.Drawing.Point(0, 484);
			this.barBottomDockSite.Name = "barBottomDockSite";
			this.barBottomDockSite.Size = new System.Drawing.Size(1116, 250);
			this.barBottomDockSite.TabIndex = 20;
			this.barBottomDockSite.TabStop = false;
			// 
			// BottomBar
			// 
			this.BottomBar.AccessibleDescription = "DotNetBar Bar (BottomBar)";
			this.BottomBar.AccessibleName = "DotNetBar Bar";
			this.BottomBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this.BottomBar.AutoHide = true;
			this.BottomBar.AutoSyncBarCaption = true;
			this.BottomBar.CanCustomize = false;
			this.BottomBar.Controls.Add(this.panelDockContainer6);
			this.BottomBar.Controls.Add(this.panelDockContainer5);
			this.BottomBar.Controls.Add(this.panelDockContainer7);
			this.BottomBar.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
			this.BottomBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Resources,
            this.dockContainerItem2,
            this.dockContainerItem3});
			this.BottomBar.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
			this.BottomBar.Location = new System.Drawing.Point(0, 3);
			this.BottomBar.Name = "BottomBar";
			this.BottomBar.RoundCorners = false;
			this.BottomBar.SelectedDockTab = 1;
			this.BottomBar.Size = new System.Drawing.Size(1116, 247);
			this.BottomBar.Stretch = true;
			this.BottomBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.BottomBar.TabIndex = 0;
			this.BottomBar.TabStop = false;
			this.BottomBar.Text = "Data Sources";
			// 
			// panelDockContainer6
			// 
			this.panelDockContainer6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelDockContainer6.Controls.Add(this.directorDataSources1);
			this.panelDockContainer6.Location = new System.Drawing.Point(3, 23);
			this.panelDockContainer6.Name = "panelDockContainer6";
			this.panelDockContainer6.Size = new System.Drawing.Size(1110, 196);
			this.panelDockContainer6.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelDockContainer6.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelDockContainer6.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelDockContainer6.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelDockContainer6.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelDockContainer6.Style.GradientAngle = 90;
			this.panelDockContainer6.TabIndex = 2;
			// 
			// directorDataSources1
			// 
			this.directorDataSources1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.directorDataSources1.Location = new System.Drawing.Point(0, 0);
			this.directorDataSources1.Name = "directorDataSources1";
			this.directorDataSources1.Size = new System.Drawing.Size(1110, 196);
			this.directorDataSources1.TabIndex = 0;
			// 
			// panelDockContainer5
			// 
			this.panelDockContainer5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelDockContainer5.Controls.Add(this.fileResources1);
			this.panelDockContainer5.Location = new System.Drawing.Point(3, 23);
			this.panelDockContainer5.Name = "panelDockContainer5";
			this.panelDockContainer5.Size = new System.Drawing.Size(1110, 196);
			this.panelDockContainer5.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelDockContainer5.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelDockContainer5.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelDockContainer5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelDockContainer5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelDockContainer5.Style.GradientAngle = 90;
			this.panelDockContainer5.TabIndex = 1;
			// 
			// fileResources1
			// 
			this.fileResources1.CheckResourceUsage = true;
			this.fileResources1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fileResources1.ForceResourceUpdate = false;
			this.fileResources1.Location = new System.Drawing.Point(0, 0);
			this.fileResources1.Name = "fileResources1";
			this.fileResources1.Size = new System.Drawing.Size(1110, 196);
			this.fileResources1.TabIndex = 0;
			// 
			// panelDockContainer7
			// 
			this.panelDockContainer7.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelDockContainer7.Controls.Add(this.directorDataSets1);
			this.panelDockContainer7.Location = new System.Drawing.Point(3, 23);
			this.panelDockContainer7.Name = "panelDockContainer7";
			this.panelDockContainer7.Size = new System.Drawing.Size(1110, 196);
			this.panelDockContainer7.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelDockContainer7.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelDockContainer7.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelDockContainer7.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelDockContainer7.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelDockContainer7.Style.GradientAngle = 90;
			this.panelDockContainer7.TabIndex = 3;
			// 
			// directorDataSets1
			// 
			this.directorDataSets1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.directorDataSets1.Location = new System.Drawing.Point(0, 0);
			this.directorDataSets1.Name = "directorDataSets1";
			this.directorDataSets1.Size = new System.Drawing.Size(1110, 196);
			this.directorDataSets1.TabIndex = 0;
			// 
			// Resources
			// 
			this.Resources.Control = this.panelDockContainer5;
			this.Resources.DefaultFloatingSize = new System.Drawing.Size(600, 200);
			this.Resources.GlobalItem = true;
			this.Resources.GlobalName = "Resources";
			this.Resources.Image = global::DXStudio.Properties.Resources.folder_16;
			this.Resources.Name = "Resources";
			this.Resources.Text = "Resources";
			this.Resources.Tooltip = "Resources";
			// 
			// dockContainerItem2
			// 
			this.dockContainerItem2.Control = this.panelDockContainer6;
			this.dockContainerItem2.DefaultFloatingSize = new System.Drawing.Size(600, 200);
			this.dockContainerItem2.GlobalItem = true;
			this.dockContainerItem2.GlobalName = "Data Sources";
			this.dockContainerItem2.Image = global::DXStudio.Properties.Resources.database_16;
			this.dockContainerItem2.ImageIndex = 6;
			this.dockContainerItem2.Name = "dockContainerItem2";
			this.dockContainerItem2.Text = "Data Sources";
			this.dockContainerItem2.Tooltip = "Data Sources";
			// 
			// dockContainerItem3
			// 
			this.dockContainerItem3.Control = this.panelDockContainer7;
			this.dockContainerItem3.DefaultFloatingSize = new System.Drawing.Size(600, 200);
			this.dockContainerItem3.GlobalItem = true;
			this.dockContainerItem3.GlobalName = "Data Sets";
			this.dockContainerItem3.Image = global::DXStudio.Properties.Resources.table_16;
			this.dockContainerItem3.ImageIndex = 7;
			this.dockContainerItem3.Name = "dockContainerItem3";
			this.dockContainerItem3.Text = "Data Sets";
			this.dockContainerItem3.Tooltip = "Data Sets";
			// 
			// barLeftDockSite
			// 
			this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barLeftDockSite.Controls.Add(this.LeftBar);
			this.barLeftDockSite.Controls.Add(this.LeftBar2);
			this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
			this.barLeftDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.LeftBar, 247, 240),
            new DevComponents.DotNetBar.DocumentBarContainer(this.LeftBar2, 247, 241)}, DevComponents.DotNetBar.eOrientation.Vertical);
			this.barLeftDockSite.Location = new System.Drawing.Point(0, 0);
			this.barLeftDockSite.Name = "barLeftDockSite";
			this.barLeftDockSite.Size = new System.Drawing.Size(250, 484);
			this.barLeftDockSite.TabIndex = 17;
			this.barLeftDockSite.TabStop = false;
			// 
			// LeftBar
			// 
			this.LeftBar.AccessibleDescription = "DotNetBar Bar (LeftBar)";
			this.LeftBar.AccessibleName = "DotNetBar Bar";
			this.LeftBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this.LeftBar.AutoSyncBarCaption = true;
			this.LeftBar.Controls.Add(this.panelDockContainer1);
			this.LeftBar.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
			this.LeftBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Layers});
			this.LeftBar.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
			this.LeftBar.Location = new System.Drawing.Point(0, 0);
			this.LeftBar.Name = "LeftBar";
			this.LeftBar.RoundCorners = false;
			this.LeftBar.Size = new System.Drawing.Size(247, 240);
			this.LeftBar.Stretch = true;
			this.LeftBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.LeftBar.TabIndex = 0;
			this.LeftBar.TabStop = false;
			this.LeftBar.Text = "Layers";
			// 
			// panelDockContainer1
			// 
			this.panelDockContainer1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelDockContainer1.Controls.Add(this.directorLayers1);
			this.panelDockContainer1.Location = new System.Drawing.Point(3, 23);
			this.panelDockContainer1.Name = "panelDockContainer1";
			this.panelDockContainer1.Size = new System.Drawing.Size(241, 214);
			this.panelDockContainer1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelDockContainer1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelDockContainer1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelDockContainer1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelDockContainer1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelDockContainer1.Style.GradientAngle = 90;
			this.panelDockContainer1.TabIndex = 0;
			// 
			// directorLayers1
			// 
			this.directorLayers1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.directorLayers1.Location = new System.Drawing.Point(0, 0);
			this.directorLayers1.Name = "directorLayers1";
			this.directorLayers1.Size = new System.Drawing.Size(241, 214);
			this.directorLayers1.TabIndex = 0;
			// 
			// Layers
			// 
			this.Layers.Control = this.panelDockContainer1;
			this.Layers.DefaultFloatingSize = new System.Drawing.Size(200, 400);
			this.Layers.GlobalItem = true;
			this.Layers.GlobalName = "Layers";
			this.Layers.ImageIndex = 4;
			this.Layers.Name = "Layers";
			this.Layers.Text = "Layers";
			this.Layers.Tooltip = "Layers";
			// 
			// LeftBar2
			// 
			this.LeftBar2.AccessibleDescription = "DotNetBar Bar (LeftBar2)";
			this.LeftBar2.AccessibleName = "DotNetBar Bar";
			this.LeftBar2.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this.LeftBar2.AutoSyncBarCaption = true;
			this.LeftBar2.Controls.Add(this.panelDockContainer2);
			this.LeftBar2.DockOffset = 1;
			this.LeftBar2.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
			this.LeftBar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Tasks});
			this.LeftBar2.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
			this.LeftBar2.Location = new System.Drawing.Point(0, 243);
			this.LeftBar2.Name = "LeftBar2";
			this.LeftBar2.RoundCorners = false;
			this.LeftBar2.Size = new System.Drawing.Size(247, 241);
			this.LeftBar2.Stretch = true;
			this.LeftBar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.LeftBar2.TabIndex = 1;
			this.LeftBar2.TabStop = false;
			this.LeftBar2.Text = "Tasks";
			// 
			// panelDockContainer2
			// 
			this.panelDockContainer2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelDockContainer2.Controls.Add(this.directorTasks1);
			this.panelDockContainer2.Location = new System.Drawing.Point(3, 23);
			this.panelDockContainer2.Name = "panelDockContainer2";
			this.panelDockContainer2.Size = new System.Drawing.Size(241, 215);
			this.panelDockContainer2.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelDockContainer2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelDockContainer2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelDockContainer2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelDockContainer2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelDockContainer2.Style.GradientAngle = 90;
			this.panelDockContainer2.TabIndex = 0;
			// 
			// directorTasks1
			// 
			this.directorTasks1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.directorTasks1.Location = new System.Drawing.Point(0, 0);
			this.directorTasks1.Name = "directorTasks1";
			this.directorTasks1.Size = new System.Drawing.Size(241, 215);
			this.directorTasks1.TabIndex = 0;
			// 
			// Tasks
			// 
			this.Tasks.Control = this.panelDockContainer2;
			this.Tasks.DefaultFloatingSize = new System.Drawing.Size(200, 400);
			this.Tasks.GlobalItem = true;
			this.Tasks.GlobalName = "Tasks";
			this.Tasks.ImageIndex = 9;
			this.Tasks.Name = "Tasks";
			this.Tasks.Text = "Tasks";
			this.Tasks.Tooltip = "Tasks";
			// 
			// barRightDockSite
			// 
			this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barRightDockSite.Controls.Add(this.LeftBar1);
			this.barRightDockSite.Controls.Add(this.dockwindow4);
			this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
			this.barRightDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.dockwindow4, 247, 308),
            new DevComponents.DotNetBar.DocumentBarContainer(this.LeftBar1, 247, 173)}, DevComponents.DotNetBar.eOrientation.Vertical);
			this.barRightDockSite.Location = new System.Drawing.Point(866, 0);
			this.barRightDockSite.Name = "barRightDockSite";
			this.barRightDockSite.Size = new System.Drawing.Size(250, 484);
			this.barRightDockSite.TabIndex = 18;
			this.barRightDockSite.TabStop = false;
			// 
			// LeftBar1
			// 
			this.LeftBar1.AccessibleDescription = "DotNetBar Bar (LeftBar1)";
			this.LeftBar1.AccessibleName = "DotNetBar Bar";
			this.LeftBar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this.LeftBar1.AutoSyncBarCaption = true;
			this.LeftBar1.Controls.Add(this.panelDockContainer4);
			this.LeftBar1.DockOffset = 356;
			this.LeftBar1.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
			this.LeftBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Scenes});
			this.LeftBar1.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
			this.LeftBar1.Location = new System.Drawing.Point(3, 311);
			this.LeftBar1.Name = "LeftBar1";
			this.LeftBar1.RoundCorners = false;
			this.LeftBar1.Size = new System.Drawing.Size(247, 173);
			this.LeftBar1.Stretch = true;
			this.LeftBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.LeftBar1.TabIndex = 1;
			this.LeftBar1.TabStop = false;
			this.LeftBar1.Text = "Scenes";
			// 
			// panelDockContainer4
			// 
			this.panelDockContainer4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelDockContainer4.Controls.Add(this.directorScenes1);
			this.panelDockContainer4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.panelDockContainer4.Location = new System.Drawing.Point(3, 23);
			this.panelDockContainer4.Name = "panelDockContainer4";
			this.panelDockContainer4.Size = new System.Drawing.Size(241, 147);
			this.panelDockContainer4.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelDockContainer4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelDockContainer4.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelDockContainer4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelDockContainer4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelDockContainer4.Style.GradientAngle = 90;
			this.panelDockContainer4.TabIndex = 0;
			// 
			// directorScenes1
			// 
			this.directorScenes1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.directorScenes1.Location = new System.Drawing.Point(0, 0);
			this.directorScenes1.Name = "directorScenes1";
			this.directorScenes1.Size = new System.Drawing.Size(241, 147);
			this.directorScenes1.TabIndex = 0;
			// 
			// Scenes
			// 
			this.Scenes.Control = this.panelDockContainer4;
			this.Scenes.DefaultFloatingSize = new System.Drawing.Size(200, 400);
			this.Scenes.GlobalItem = true;
			this.Scenes.GlobalName = "Scenes";
			this.Scenes.ImageIndex = 0;
			this.Scenes.Name = "Scenes";
			this.Scenes.Text = "Scenes";
			this.Scenes.Tooltip = "Scenes";
			// 
			// dockwindow4
			// 
			this.dockwindow4.AccessibleDescription = "DotNetBar Bar (dockwindow4)";
			this.dockwindow4.AccessibleName = "DotNetBar Bar";
			this.dockwindow4.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this.dockwindow4.AutoSyncBarCaption = true;
			this.dockwindow4.Controls.Add(this.panelDockContainer3);
			this.dockwindow4.DockOffset = -1;
			this.dockwindow4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.dockwindow4.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
			this.dockwindow4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItem1});
			this.dockwindow4.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
			this.dockwindow4.Location = new System.Drawing.Point(3, 0);
			this.dockwindow4.Name = "dockwindow4";
			this.dockwindow4.RoundCorners = false;
			this.dockwindow4.Size = new System.Drawing.Size(247, 308);
			this.dockwindow4.Stretch = true;
			this.dockwindow4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.dockwindow4.TabIndex = 0;
			this.dockwindow4.TabStop = false;
			this.dockwindow4.Text = "Layer Properties";
			// 
			// panelDockContainer3
			// 
			this.panelDockContainer3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelDockContainer3.Controls.Add(this.directorLayerProperties1);
			this.panelDockContainer3.Location = new System.Drawing.Point(3, 23);
			this.panelDockContainer3.Name = "panelDockContainer3";
			this.panelDockContainer3.Size = new System.Drawing.Size(241, 282);
			this.panelDockContainer3.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelDockContainer3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelDockContainer3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelDockContainer3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelDockContainer3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelDockContainer3.Style.GradientAngle = 90;
			this.panelDockContainer3.TabIndex = 0;
			// 
			// directorLayerProperties1
			// 
			this.directorLayerProperties1.AutoScroll = true;
			this.directorLayerProperties1.AutoScrollMinSize = new System.Drawing.Size(120, 280);
			this.directorLayerProperties1.AutoSize = true;
			this.directorLayerProperties1.BackColor = System.Drawing.Color.Transparent;
			this.directorLayerProperties1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.directorLayerProperties1.Location = new System.Drawing.Point(0, 0);
			this.directorLayerProperties1.Name = "directorLayerProperties1";
			this.directorLayerProperties1.Size = new System.Drawing.Size(241, 282);
			this.directorLayerProperties1.TabIndex = 0;
			// 
			// dockContainerItem1
			// 
			this.dockContainerItem1.Control = this.panelDockContainer3;
			this.dockContainerItem1.DefaultFloatingSize = new System.Drawing.Size(200, 400);
			this.dockContainerItem1.GlobalItem = true;
			this.dockContainerItem1.GlobalName = "Layer Properties";
			this.dockContainerItem1.ImageIndex = 1;
			this.dockContainerItem1.Name = "dockContainerItem1";
			this.dockContainerItem1.Text = "Layer Properties";
			this.dockContainerItem1.Tooltip = "Layer Properties";
			// 
			// dockSite4
			// 
			this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dockSite4.Location = new System.Drawing.Point(0, 734);
			this.dockSite4.Name = "dockSite4";
			this.dockSite4.Size = new System.Drawing.Size(1116, 0);
			this.dockSite4.TabIndex = 24;
			this.dockSite4.TabStop = false;
			// 
			// dockSite1
			// 
			this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
			this.dockSite1.Location = new System.Drawing.Point(0, 0);
			this.dockSite1.Name = "dockSite1";
			this.dockSite1.Size = new System.Drawing.Size(0, 734);
			this.dockSite1.TabIndex = 21;
			this.dockSite1.TabStop = false;
			// 
			// dockSite2
			// 
			this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
			this.dockSite2.Location = new System.Drawing.Point(1116, 0);
			this.dockSite2.Name = "dockSite2";
			this.dockSite2.Size = new System.Drawing.Size(0, 734);
			this.dockSite2.TabIndex = 22;
			this.dockSite2.TabStop = false;
			// 
			// dockSite3
			// 
			this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
			this.dockSite3.Location = new System.Drawing.Point(0, 0);
			this.dockSite3.Name = "dockSite3";
			this.dockSite3.Size = new System.Drawing.Size(1116, 0);
			this.dockSite3.TabIndex = 23;
			this.dockSite3.TabStop = false;
			// 
			// barTopDockSite
			// 
			this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
			this.barTopDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
			this.barTopDockSite.Location = new System.Drawing.Point(0, 0);
			this.barTopDockSite.Name = "barTopDockSite";
			this.barTopDockSite.Size = new System.Drawing.Size(866, 0);
			this.barTopDockSite.TabIndex = 19;
			this.barTopDockSite.TabStop = false;
			// 
			// tabItem1
			// 
			this.tabItem1.Name = "tabItem1";
			this.tabItem1.Text = "tabItem1";
			// 
			// panelViewWorld0
			// 
			this.panelViewWorld0.AllowDrop = true;
			this.panelViewWorld0.BackColor = System.Drawing.Color.White;
			this.panelViewWorld0.ContextMenu = this.contextMenuStandard;
			this.panelViewWorld0.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelViewWorld0.Location = new System.Drawing.Point(250, 0);
			this.panelViewWorld0.Name = "panelViewWorld0";
			this.panelViewWorld0.Size = new System.Drawing.Size(616, 484);
			this.panelViewWorld0.TabIndex = 0;
			this.panelViewWorld0.Paint += new System.Windows.Forms.PaintEventHandler(this.panelViewWorld0_Paint);
			this.panelViewWorld0.DragDrop += new System.Windows.Forms.DragEventHandler(this.panelViewWorld0_DragDrop);
			this.panelViewWorld0.DragEnter += new System.Windows.Forms.DragEventHandler(this.panelViewWorld0_DragEnter);
			this.panelViewWorld0.SizeChanged += new System.EventHandler(this.panelViewWorld_SizeChanged);
			// 
			// superTooltip1
			// 
			this.superTooltip1.DefaultFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			this.superTooltip1.MinimumTooltipSize = new System.Drawing.Size(150, 50);
			this.superTooltip1.PositionBelowControl = false;
			this.superTooltip1.BeforeTooltipDisplay += new DevComponents.DotNetBar.SuperTooltipEventHandler(this.superTooltip1_BeforeTooltipDisplay);
			// 
			// DirectorForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelViewWorld0);
			this.Controls.Add(this.barLeftDockSite);
			this.Controls.Add(this.barTopDockSite);
			this.Controls.Add(this.barRightDockSite);
			this.Controls.Add(this.barBottomDockSite);
			this.Controls.Add(this.dockSite1);
			this.Controls.Add(this.dockSite2);
			this.Controls.Add(this.dockSite3);
			this.Controls.Add(this.dockSite4);
			this.Name = "DirectorForm";
			this.Size = new System.Drawing.Size(1116, 734);
			this.Resize += new System.EventHandler(this.Director_Resize);
			this.barBottomDockSite.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BottomBar)).EndInit();
			this.BottomBar.ResumeLayout(false);
			this.panelDockContainer6.ResumeLayout(false);
			this.panelDockContainer5.ResumeLayout(false);
			this.panelDockContainer7.ResumeLayout(false);
			this.barLeftDockSite.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.LeftBar)).EndInit();
			this.LeftBar.ResumeLayout(false);
			this.panelDockContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.LeftBar2)).EndInit();
			this.LeftBar2.ResumeLayout(false);
			this.panelDockContainer2.ResumeLayout(false);
			this.barRightDockSite.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.LeftBar1)).EndInit();
			this.LeftBar1.ResumeLayout(false);
			this.panelDockContainer4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dockwindow4)).EndInit();
			this.dockwindow4.ResumeLayout(false);
			this.panelDockContainer3.ResumeLayout(false);
			this.panelDockContainer3.PerformLayout();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Needs the root form and its splash dialog to exist. docsize stays 0 by 0 until
		/// GetDocSize runs, and the saved dock layout is applied only later, by Director_Load.
		/// </summary>
		public DirectorForm()
		{
			DXStudioRootForm.Instance.splashDialog.UpdateProgress("Loading editor...");

			InitializeComponent();

			// Every pane gets its director before anything that refreshes the panes.
			directorLayerProperties1.SetDirector(this);
			directorScenes1.SetDirector(this);
			directorLayers1.SetDirector(this);
			directorDataSources1.SetDirector(this);
			directorDataSets1.SetDirector(this);
			directorTasks1.SetDirector(this);

			// Starts with an empty poster cache, so posters are reloaded from the document or
			// built again on the next PosterBuild.
			PosterClear();

			// Sets the title from the current file. If the text changes, other editors are already
			// notified through ChangedEditors at this point.
			UpdateTitle();

			DXStudioRootForm.Instance.CloseFloatingDialogs();

			DXStudioRootForm.Instance.splashDialog.UpdateProgress("Loading user interface...");
		}

		/// <summary>
		/// Refreshes every view from the pack without committing anything. That lets Undo and Redo
		/// use it directly, where ChangedDoc would add a new undo step.
		/// </summary>
		public void ChangedAll()
		{
			// The document size is read first, because painting and the refreshed panes use it.
			GetDocSize();

			directorScenes1.RefreshScenes();
			directorLayers1.RefreshLayers();
			directorLayerProperties1.UpdateLayerProperties();
			fileResources1.RefreshResources();
			directorDataSources1.RefreshDataSources();
			directorDataSets1.RefreshDataSets();

			// Menus, page and title are updated after the pane refreshes, and the root form's
			// source editor, script browser and property grid come last.
			UpdateMenus();
			UpdateMainWindow();
			UpdateTitle();

			DXStudioRootForm.Instance.sourceedit.ChangedAll();
			DXStudioRootForm.Instance.RefreshScriptBrowser();

			DXStudioRootForm.Instance.UpdateProperties();

			panelViewWorld0.Invalidate();
		}

		/// <summary>
		/// The action string labels the undo step and appears in the status bar as "Completed
		/// '&lt;action&gt;'".
		/// </summary>
		public void ChangedDoc(string action)
		{
			// Marks the deferred refresh as pending. The next timer tick repaints the page and
			// refreshes the layer properties.
			dolazyupdate = true;
			// The undo size limit is copied from the root form before each commit, so a changed
			// setting takes effect on the next edit.
			pck.MaxUndoSize = DXStudioRootForm.Instance.maxundobuffersize;
			// Commits the XML into the pack as a step labelled with the action. The root form's
			// undoenabled flag is passed along with it.
			pck.CommitChanges(action, DXStudioRootForm.Instance.undoenabled);

			// A poster added during this change is committed as its own step, separate from the
			// user's action.
			if( PosterBuild() )
				pck.CommitChanges("Build Scene Poster", DXStudioRootForm.Instance.undoenabled);

			LicenseCheck();

			DXStudioRootForm.Instance.SetStatusBarText("Completed '" + action + "'");
			DXStudioRootForm.Instance.SetStatusBarFieldsEmpty();
			DXStudioRootForm.Instance.BuildResourceInfo();

			// ChangedAll runs last, after both commits, so the panes, menus and title read the
			// committed state, including the new Undo label.
			ChangedAll();
		}

		public void UpdateTitle()
		{
			{
				// GetFileName keeps only the last path part of what NiceRecentFilename returns, so
				// the title shows no folder.
				string newtext = System.IO.Path.GetFileName(Utils.NiceRecentFilename(DXStudioRootForm.Instance.currentfilename));

				// An asterisk marks unsaved changes: the pack CRC differs from the CRC recorded
				// for the root editor. Without editor info, no asterisk is shown.
				if (pck != null 
					&& DXStudioRootForm.Instance.rooteditorinfo != null 
					&& pck.CRC != DXStudioRootForm.Instance.rooteditorinfo.pckcrc
					)
				{
					newtext += "*";
				}

				// Other editors are notified only when the title text actually changes.
				if(this.Text != newtext)
				{
					this.Text = newtext;
					DXStudioRootForm.Instance.ChangedEditors();
				}
			}
		}

		/// <summary>
		/// Returns the first root-level layer whose id equals sellayerid, or null when none
		/// matches.
		/// </summary>
		public XmlNode GetSelectedLayer()
		{
			XPathNavigator nav = pck.Root.CreateNavigator();

			// Only layers directly under the root are searched. The id goes verbatim into a
			// double-quoted XPath literal, so it must not contain a double quote.
			XPathNodeIterator ni = nav.Select("child::layer[attribute::id=\"" + sellayerid + "\"]");

			if (ni.MoveNext())
			{
				// The IHasXmlNode cast gives back the XmlNode behind the navigator position, so
				// the caller gets the live document node and can edit it directly.
				return ((IHasXmlNode)ni.Current).GetNode();
			}

			return null;
		}

		/// <summary>
		/// Returns null only when no scene has this id. If the scene pack is not loaded, the result
		/// carries just id and src, with Is2D false and zero counts.
		/// </summary>
		public SceneInfo GetSceneInfoFull(string sceneid)
		{
			// Only scene elements directly under the root are searched, and the id must match
			// exactly, letter case included.
			XmlNode scenenode = XmlRW.FastGetNode(pck.Root, "child::scene[attribute::id=\"" + sceneid + "\"]");

			if (scenenode == null)
				return null;

			SceneInfo si = new SceneInfo();

			si.id = sceneid;
			si.src = XmlRW.GetAString(scenenode, "src");
			// The description starts empty, so a scene with no summary still returns a non-null
			// string.
			si.description = string.Empty;

			// The scene pack is looked up by "#" followed by the src text. GetCameraInfo and
			// FindWorld build the same key with DXPathCombine instead.
			MemoryPack scenepack = DXStudioRootForm.Instance.FindMemoryPack("#" + si.src);

			if( scenepack != null )
			{
				XmlNode worldnode = scenepack.Root;

				if( worldnode != null )
				{
					string type = XmlRW.GetAString(worldnode, "type");

					// Any type other than "2d", matched without regard to case, is treated as 3D.
					if( type.ToLower() == "2d"  )
					{
						si.Is2D = true;
					}
					else
					{
						si.Is2D = false;
					}

					// Size, scale, align and autoaspect come from the scene's own root element,
					// not from the document.
					XmlRW.GetDocumentSize(worldnode, out si.docsize, out si.scale, out si.align, out si.autoaspect);

					XPathNavigator nav = worldnode.CreateNavigator();

					// The description is the text of the first child of the first summary element.
					// A summary with no children leaves it empty.
					XPathNodeIterator ni2 = nav.Select("child::summary");

					if(ni2.MoveNext())
					{
						XmlNode xn = ((IHasXmlNode)ni2.Current).GetNode();

						if( xn.FirstChild != null )
							si.description = xn.FirstChild.InnerText;
					}


					// controlprops and controlmethods count the property and method elements
					// directly under the scene root.
					ni2 = nav.Select("child::property");

					while (ni2.MoveNext())
					{
						si.controlprops ++;
					}


					ni2 = nav.Select("child::method");

					while (ni2.MoveNext())
					{
						si.controlmethods ++;
					}
				}
			}

			return si;
		}

		/// <summary>
		/// Returns null when the scene id is unknown, the scene pack is not loaded, its World is
		/// null, or no camera id matches.
		/// </summary>
		public CameraInfo GetCameraInfo(string sceneid, string cameraid)
		{
			SceneInfo si = GetSceneInfoFull(sceneid);

			if (si == null)
				return null;

			MemoryPack scenepack = DXStudioRootForm.Instance.FindMemoryPack(Utils.DXPathCombine("#",si.src));

			if (scenepack == null || scenepack.World == null)
				return null;
			
			cameraid = cameraid.ToLower();

			for(int i = 0; i < scenepack.World.CameraInfo.Count; i++)
			{
				CameraInfo camera = scenepack.World.CameraInfo[i];

				// Camera ids are matched without regard to case, and the first match is returned.
				if (camera.id.ToLower() == cameraid.ToLower())
					return camera;
			}

			return null;
		}

		public void UpdateMainWindow()
		{
			panelViewWorld0.Invalidate();
		}

		/// <summary>
		/// Opens the document XML in the root form's source editor.
		/// </summary>
		public void ViewSource()
		{
			DXStudioRootForm.Instance.sourceedit.LinkDirectorXML();
		}

		/// <summary>
		/// Shown modally. The build form receives this control so it can reach the document.
		/// </summary>
		public void DoBuildEXE()
		{
			BuildEXEForm bef = new BuildEXEForm(this);

			bef.ShowDialog(this);
		}

		public void DoBuildSidebarGadget()
		{
			BuildVistaGadgetForm bef = new BuildVistaGadgetForm(this);

			bef.ShowDialog(this);
		}

		public void DoBuildHTML()
		{
			BuildHTMLForm bf = new BuildHTMLForm(this);

			if( bf.ShowDialog(this) == DialogResult.OK )
			{
			}
		}

		/// <summary>
		/// Uses the selected list text as the scene id and opens that scene's src resource from
		/// this pack in its editor. It does nothing when no scene is selected or the id no longer
		/// exists.
		/// </summary>
		public void EditSelectedScene()
		{
			if( directorScenes1.listBoxScenes.SelectedIndex < 0 )
				return;

			Cursor.Current = Cursors.WaitCursor;

			SceneInfo si = GetSceneInfoFull(directorScenes1.listBoxScenes.SelectedItem.ToString());

			if( si != null )
			{
				DXStudioRootForm.Instance.ResourceEditBegin(pck, si.src);
			}

			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Asks for a new name, makes it unique, and hands it to the private overload, which
		/// changes the document and renames the resource file.
		/// </summary>
		public void SceneRename(string oldname)
		{
			RenameForm rf = new RenameForm("Scene",oldname);
			if (rf.ShowDialog(this) != DialogResult.OK)
				return;

			// Returns without touching the document when the name is unchanged.
			if (rf.EntityName == rf.EntityOldName)
				return;

			string newname = rf.EntityName;

			// unamed starts as the typed name, and MakeNameUnique may replace it with a free one.
			string unamed = newname;

			// A rename that only changes letter case skips the uniqueness check, so a scene is
			// never reported as a duplicate of itself.
			if (newname.ToLower() != oldname.ToLower())
			{
				Utils.MakeNameUnique(pck, NameType.Scene, ref unamed);


				// The unique name may differ from the one typed. Unless the user accepts the
				// suggestion, nothing is renamed.
				if (unamed != newname)
				{
					if (Utils.ShowMessageBox("The name '" + newname + "' is already in use or contains invalid characters.  Do you want to set it to '" + unamed + "' instead?", "Name Duplicate Found", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					{
						return;
					}
				}
			}

			// A rename that only changes letter case, such as Intro to intro, reaches here with
			// the typed name unchanged.
			SceneRename(oldname, unamed);
		}

		public void DoBuildImageSequence()
		{
			BuildImageSequenceForm bf = new BuildImageSequenceForm(this);

			if( bf.ShowDialog(this) == DialogResult.OK )
			{
			}
		}


		public void DoBuildMovie()
		{
			BuildMovieForm bf = new BuildMovieForm(this);

			if( bf.ShowDialog(this) == DialogResult.OK )
			{
			}
		}

		/// <summary>
		/// Requires a selected scene. The scene file is written to disk from the pack.
		/// </summary>
		public bool SaveScene(string filename)
		{
			SceneInfo si = GetSceneInfoFull(directorScenes1.listBoxScenes.SelectedItem.ToString());

			DXStudioRootForm.Instance.PreparePreview();

			// Writes the scene's src entry to filename and returns the pack's result for that
			// write.
			return pck.UnpackFile(si.src, filename);
		}

		/// <summary>
		/// Suggests a unique name starting from scene_1 and shows the new-scene dialog. It then
		/// adds one scene in the way the dialog chose: an existing library file, a browsed file, or
		/// a new 2D or 3D scene.
		/// </summary>
		public void DoWizardNewScene()
		{
			NewSceneForm nsform = new NewSceneForm(this);
			// The root form owns the dialog, while it is shown modally to this control.
			nsform.Owner = DXStudioRootForm.Instance;

			string newname = "scene_1";
			
			// pck is checked only after the dialog object is created. Without a document, the
			// wizard is never shown.
			if (pck == null)
				return;

			Utils.MakeNameUnique(pck, NameType.Scene, ref newname);

			nsform.newname = newname;

			if (nsform.ShowDialog(this) != DialogResult.OK)
				return;

			// Each kind of new scene checks its file name against the existing resources before
			// anything is added, and stops with a message on a clash.
			if (nsform.loadexisting && nsform.existingfilename != null)
			{
				if (! Utils.IsFileNameUnique(pck, nsform.existingfilename))
				{
					Utils.ShowMessageBox("File '" + nsform.existingfilename +
						"' already exists as a resource.  You must rename this existing resource or load a different scene.",
						"Resource Already Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}

				// A library scene is added without showing GenericAddForm's own dialog, and a
				// layer is always added for it.
				GenericAddForm boom = new GenericAddForm(pck, AddMode.AddScene);
				boom.loadlibrary = true;
				boom.libraryfilename = nsform.existingfilename;
				boom.DoAdd();
				directorLayers1.LayerAdd();
			}
			else if (nsform.browsescene)
			{
				// A browsed scene passes an empty loadfilename and the wizard's link choice. No
				// layer is added on this path.
				GenericAddForm boom = new GenericAddForm(pck, AddMode.AddScene);
				boom.loadfile = true;
				boom.loadfilename = string.Empty;
				boom.link = nsform.link;
				boom.DoAdd();
			}
			else if (nsform.new2d)
			{
				// The name checked is the new name plus .dxscene. For example, scene_2 is checked
				// as scene_2.dxscene.
				if (! Utils.IsFileNameUnique(pck, nsform.newname + ".dxscene"))
				{
					Utils.ShowMessageBox("File '" + nsform.newname + ".dxscene' already exists as a resource.  You must rename this existing resource or load a different scene.",
						"Resource Already Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				GenericAddForm boom = new GenericAddForm(pck, AddMode.AddScene2D);
				boom.createnew = true;
				boom.newfilename = nsform.newname;
				boom.DoAdd();
				// A layer is added, and the scene opened for editing, only when the wizard asked
				// for them.
				if (nsform.createlayer)
					directorLayers1.LayerAdd();

				// addedsrc may carry a path, and only its file name is used as the resource name.
				if (nsform.editscene)
					DXStudioRootForm.Instance.ResourceEditBegin(pck, System.IO.Path.GetFileName(boom.addedsrc));
			}
			else if (nsform.new3d)
			{
				// Same checks and steps as the 2D branch, using the 3D add mode.
				if (! Utils.IsFileNameUnique(pck, nsform.newname + ".dxscene"))
				{
					Utils.ShowMessageBox("File '" + nsform.newname + ".dxscene' already exists as a resource.  You must rename this existing resource or load a different scene.",
						"Resource Already Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				GenericAddForm boom = new GenericAddForm(pck, AddMode.AddScene3D);
				boom.createnew = true;
				boom.newfilename = nsform.newname;
				boom.DoAdd();
				if (nsform.createlayer)
					directorLayers1.LayerAdd();

				if (nsform.editscene)
					DXStudioRootForm.Instance.ResourceEditBegin(pck, System.IO.Path.GetFileName(boom.addedsrc));
			}

			// Assumes the scene just added is the last entry in the scene list.
			directorScenes1.listBoxScenes.SelectedIndex = directorScenes1.listBoxScenes.Items.Count - 1;
		}

		/// <summary>
		/// Unlike GetSceneInfoFull, it searches scene elements at any depth. It returns null when
		/// no scene matches or the scene's pack is not loaded.
		/// </summary>
		public WorldBase FindWorld(string sceneid)
		{
			XmlNode scenenode = XmlRW.FastGetNode(pck.Root, "descendant::scene[attribute::id=\"" + sceneid + "\"]");
			
			if (scenenode == null)
				return null;

			string src = XmlRW.GetAString(scenenode, "src");

			MemoryPack scenepack = DXStudioRootForm.Instance.FindMemoryPack(Utils.DXPathCombine("#",src));

			if (scenepack == null)
				return null;

			return scenepack.World;
		}

		/// <summary>
		/// Appends Undo, Redo, Edit Document Script and Document Properties to the Edit menu, and
		/// inserts two items at the top of Tools. It needs a bar named mainmenu with Edit and Tools
		/// items, and returns quietly if the manager or the bar is missing.
		/// </summary>
		public void AddMenus(DotNetBarManager bm)
		{
			if (bm == null)
				return;

			Bar menubar = bm.Bars["mainmenu"];

			if (menubar == null)
				return;

			ButtonItem menu = null;

			ButtonItem myedit = (ButtonItem) menubar.GetItem("Edit");

			// Item names must match the names ItemClick tests for and the names RemoveMenus looks
			// up.
			menu = new ButtonItem("Undo","&Undo");
			menu.Image = global::DXStudio.Properties.Resources.Undo;
			// Ctrl+Z and Ctrl+Y are attached to the menu items. Ctrl+Z is also in the designer's
			// auto-dispatch list.
			menu.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
			myedit.SubItems.Add(menu);

			menu = new ButtonItem("Redo", "&Redo");
			menu.Image = global::DXStudio.Properties.Resources.Redo;
			menu.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
			myedit.SubItems.Add(menu);

			menu = new ButtonItem("EditScript", "&Edit Document Script...");
			menu.Image = global::DXStudio.Properties.Resources.notepad_24;
			myedit.SubItems.Add(menu);

			menu = new ButtonItem("Properties", "&Document Properties...");
			menu.Image = global::DXStudio.Properties.Resources.gear_24;
			myedit.SubItems.Add(menu);

			ButtonItem mytools = (ButtonItem) menubar.GetItem("Tools");

			menu = new ButtonItem("EditXMLSource", "&Edit XML Source...");
			menu.Image = global::DXStudio.Properties.Resources.script_xml_24;
			// The two Tools items are inserted at positions 0 and 1, ahead of the existing
			// entries.
			mytools.SubItems.Insert(0, menu);

			menu = new ButtonItem("DocumentLibraryManager", "&Document Library Manager...");
			mytools.SubItems.Insert(1, menu);

			// The layout is recalculated before UpdateMenus sets the new items' text and enabled
			// state.
			menubar.RecalcLayout();

			UpdateMenus();
		}

		/// <summary>
		/// Undoes AddMenus, so call it with the same bar manager. Like AddMenus, it returns quietly
		/// when the manager or the main menu bar is missing.
		/// </summary>
		public void RemoveMenus(DotNetBarManager bm)
		{
			if (bm == null)
				return;

			Bar menubar = bm.Bars["mainmenu"];

			if (menubar == null)
				return;

			ButtonItem menu = null;
			ButtonItem menusub = null;

			menusub = (ButtonItem) menubar.GetItem("Edit");
			// Removes every Edit sub-item, including any that were not added by AddMenus.
			menusub.SubItems.Clear();

			menusub = (ButtonItem) menubar.GetItem("Tools");
			menu = (ButtonItem) menubar.GetItem("EditXMLSource");
			// Tools items are removed by name, so the other Tools entries stay.
			menusub.SubItems.Remove(menu);

			menu = (ButtonItem) menubar.GetItem("DocumentLibraryManager");

			menusub.SubItems.Remove(menu);
		}

		protected override void WndProc(ref Message m) 
		{
			// A registered hotkey starts a preview. The message is still passed to the base
			// handler.
			if (m.Msg == WM_HOTKEY) 
			{
				DXStudioRootForm.Instance.DoPreview(false);
			}

			base.WndProc(ref m);
		}
		private void LicenseCheck()
		{
			if( DXStudioRootForm.Instance.serial == string.Empty )
			{
				System.DateTime now = System.DateTime.Now;

				if( (now - lastbugged).TotalMinutes >= 10 )
				{
					lastbugged = now;
				}
			}
		}

		/// <summary>
		/// Status text example: undoing Rename Scene when Watch Added is next reads "Undone 'Rename
		/// Scene' - next undo is 'Watch Added'".
		/// </summary>
		private void Undo()
		{
			// The undo label is read before Undo, since Undo changes it.
			string undotext = pck.UndoText;
			pck.Undo();
			// Calls ChangedAll rather than ChangedDoc, so the undo itself is not committed as a
			// new step.
			ChangedAll();
			if( pck.UndoAvailable )
				DXStudioRootForm.Instance.SetStatusBarText("Undone '" + undotext + "' - next undo is '" + pck.UndoText + "'");
			else
				DXStudioRootForm.Instance.SetStatusBarText("Undone '" + undotext + "' - no more undos available.");
		}

		/// <summary>
		/// Mirror of Undo for the redo stack, with the same refresh and status text pattern.
		/// </summary>
		private void Redo()
		{
			// The redo label is read before Redo, since Redo changes it.
			string redotext = pck.RedoText;
			pck.Redo();
			ChangedAll();
			if( pck.RedoAvailable )
				DXStudioRootForm.Instance.SetStatusBarText("Redone '" + redotext + "' - next redo is '" + pck.RedoText + "'");
			else
				DXStudioRootForm.Instance.SetStatusBarText("Redone '" + redotext + "' - no more redos available.");
		}

		public void UpdateMenus()
		{
			// Menus are shared with other editors, so they are updated only while this editor is
			// the active one.
			if( ! DXStudioRootForm.Instance.EditorActive(this) )
				return;

			// Without a pack, the Undo and Redo items keep their previous text and state.
			if (pck != null)
			{
				if( pck.UndoAvailable )
				{
					// The label names the pending step, for example "Undo Breakpoint Added".
					MenuSetText("Undo", "Undo " + pck.UndoText);
					MenuSetEnabled("Undo", true);
				}
				else
				{
					MenuSetText("Undo", "Undo");
					MenuSetEnabled("Undo", false);
				}

				if( pck.RedoAvailable )
				{
					MenuSetText("Redo", "Redo " + pck.RedoText);
					MenuSetEnabled("Redo", true);
				}
				else
				{
					MenuSetText("Redo", "Redo");
					MenuSetEnabled("Redo", false);
				}
			}

			MenuSetEnabled("EditXMLSource", true);
			
			MenuSetEnabled("EditScript", true);

			// The scene pane's menus are updated first, then the root form's own menu state.
			directorScenes1.UpdateMenus();

			DXStudioRootForm.Instance.UpdateMenus();
		}

		/// <summary>
		/// Builds a new list from the document on every read, so changing the list does not change
		/// the document. BreakpointAdd and BreakpointRemove edit the stored breakpoints.
		/// </summary>
		public List<string> breakpoints
		{
			get
			{
				List<string> list = new List<string>();

				XmlNode debug = XmlRW.FastGetNode(pck.Root, "child::debug");
				if(debug == null)
					return list;

				XPathNavigator nav = debug.CreateNavigator();

				XPathNodeIterator ni = nav.Select("child::*");

				while (ni.MoveNext())
				{
					XmlNode xn = ((IHasXmlNode)ni.Current).GetNode();
					
					// Only elements directly under the first debug node count, and their names are
					// matched without regard to case. Duplicate locations are returned as they are
					// stored.
					if( xn.Name.ToLower() == "breakpoint" )
					{
						string location = XmlRW.GetAString(xn, "location");

						list.Add(location);
					}
				}

				return list;
			}
		}

		/// <summary>
		/// Always appends a new breakpoint element, even when one with the same location exists, so
		/// duplicates can be stored.
		/// </summary>
		public void BreakpointAdd(string bp)
		{
			XmlNode debug = XmlRW.FastGetNode(pck.Root, "child::debug");

			// The debug element is created on first use, as a direct child of the root.
			if( debug == null )
			{
				debug = pck.Root.OwnerDocument.CreateElement("debug");

				pck.Root.AppendChild(debug);
			}

			XmlNode breakpoint = debug.OwnerDocument.CreateElement("breakpoint");

			XmlRW.SetAString(breakpoint, "location", bp);

			debug.AppendChild(breakpoint);

			// The document change is committed before the running debugger is told about the new
			// breakpoint.
			ChangedDoc("Breakpoint Added");

			if( DXStudioRootForm.Instance.IsDebugging )
				DXStudioRootForm.Instance.debugger.BreakpointAddRuntime(bp);
		}

		public void BreakpointRemove(string bp)
		{
			// Only the first breakpoint with a matching location is removed, wherever it sits in
			// the document.
			XmlNode bpnode = XmlRW.FastGetNode(pck.Root, "descendant::breakpoint[attribute::location=\"" + bp + "\"]");

			if( bpnode != null )
			{
				bpnode.ParentNode.RemoveChild(bpnode);
			}

			// An undo step is recorded even when no matching breakpoint was found.
			ChangedDoc("Breakpoint Removed");

			// The running debugger is told to drop the breakpoint whether or not the document held
			// one.
			if( DXStudioRootForm.Instance.IsDebugging )
				DXStudioRootForm.Instance.debugger.BreakpointRemoveRuntime(bp);
		}

		/// <summary>
		/// Same pattern as breakpoints: a fresh list of the variable attributes of the watch
		/// children of the first debug element.
		/// </summary>
		public List<string> watches
		{
			get
			{
				List<string> list = new List<string>();

				XmlNode debug = XmlRW.FastGetNode(pck.Root, "child::debug");
				if(debug == null)
					return list;

				XPathNavigator nav = debug.CreateNavigator();

				XPathNodeIterator ni = nav.Select("child::*");

				while (ni.MoveNext())
				{
					XmlNode xn = ((IHasXmlNode)ni.Current).GetNode();
					
					if( xn.Name.ToLower() == "watch" )
					{
						string var = XmlRW.GetAString(xn, "variable");

						list.Add(var);
					}
				}

				return list;
			}
		}

		/// <summary>
		/// Mirrors BreakpointAdd, including duplicates and creating the debug element, but does not
		/// notify the debugger.
		/// </summary>
		public void WatchAdd(string var)
		{
			XmlNode debug = XmlRW.FastGetNode(pck.Root, "child::debug");
			if( debug == null )
			{
				debug = pck.Root.OwnerDocument.CreateElement("debug");

				pck.Root.AppendChild(debug);
			}

			XmlNode watch = debug.OwnerDocument.CreateElement("watch");
			XmlRW.SetAString(watch, "variable", var);
			debug.AppendChild(watch);

			ChangedDoc("Watch Added");
		}

		public void WatchRemove(string var)
		{
			// Only the first matching watch is removed. An undo step is recorded either way.
			XmlNode watch = XmlRW.FastGetNode(pck.Root, "descendant::watch[attribute::variable=\"" + var + "\"]");
			if( watch != null )
			{
				watch.ParentNode.RemoveChild(watch);
			}

			ChangedDoc("Watch Removed");
		}

		/// <summary>
		/// Renames only the first watch, at any depth, whose variable matches. An undo step is
		/// recorded even when none matched.
		/// </summary>
		public void WatchRename(string var, string newname)
		{
			XmlNode watch = XmlRW.FastGetNode(pck.Root, "descendant::watch[attribute::variable=\"" + var + "\"]");
			if( watch != null )
			{
				XmlRW.SetAString(watch, "variable", newname);
			}

			ChangedDoc("Watch Renamed");
		}

		/// <summary>
		/// Rebuilds the licenseinfo element under the root. It adds one license element for each
		/// subkey of a plugin-license key in the local machine registry, then a stamp attribute
		/// made from the root form's serial and the stored length of header.xml. The views are not
		/// refreshed here, because neither ChangedDoc nor ChangedAll is called.
		/// </summary>
		public void LicenseStamp()
		{
			XPathNavigator nav = pck.Root.CreateNavigator();

			//get the licenseinfo node
			XmlNode licensenode;
			XPathNodeIterator ni = nav.Select("child::licenseinfo");

			if (ni.MoveNext())
			{
				licensenode = ((IHasXmlNode)ni.Current).GetNode();
			}
			else
			{
				XmlNode lic = pck.Root.OwnerDocument.CreateNode(XmlNodeType.Element, "licenseinfo", "");
				pck.Root.AppendChild(lic);
				licensenode = lic;
			}

			// Clears both the children and the attributes, so stamping again never piles up old
			// license entries or stamps.
			licensenode.RemoveAll();

			//find extension serials and key codes
			string ks;
			ks = string.Empty;

			// OpenSubKey returns null when the key is absent. Then no license elements are added,
			// but the stamp is still written.
			using (Microsoft.Win32.RegistryKey coreLicenses = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Zenrerix\DX Studio Plugin Licenses", false))
			{
				if (coreLicenses != null)
				{
					string[] lics = coreLicenses.GetSubKeyNames();
					for (int i = 0; i < lics.Length; i++)
					{
						using (Microsoft.Win32.RegistryKey coreLicense = coreLicenses.OpenSubKey(lics[i]))
						{
							XmlNode lic = pck.Root.OwnerDocument.CreateNode(XmlNodeType.Element, "license", "");

							// Registry subkey names may be wrapped in braces. Only the inner text
							// is kept, so "{ABC}" becomes "ABC".
							XmlRW.SetAString(lic, "series", lics[i].Trim(new char[]{'{','}'}));
					
							// A subkey with no Serial value, or an empty one, still gets a license
							// element that carries only its series.
							ks = (string) coreLicense.GetValue("Serial");
							if (ks != null && ks.Length > 0)
								XmlRW.SetAString(lic, "serial", CryptBasic.DXSEncrypt(ks));

							//add new node to document
							licensenode.AppendChild(lic);
						}
					}
				}
			}

			// stamp the licenseinfo node
			XmlNode at = pck.Root.OwnerDocument.CreateAttribute("stamp");
			// A fixed-length placeholder stamp is written and committed first, so header.xml
			// reaches its stamped size before that size is measured.
			at.Value = "xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx";
			licensenode.Attributes.SetNamedItem(at);

			pck.CommitXml();

			nav = pck.Root.CreateNavigator();

			//get the licenseinfo node
			ni = nav.Select("child::licenseinfo");

			// The licenseinfo node is selected again after the commit, and the second stamp is
			// written to that freshly selected node.
			if (ni.MoveNext())
			{
				licensenode = ((IHasXmlNode)ni.Current).GetNode();
			}

			//stamp header.xml with licensecode
			MemoryPackEntry mpe = pck.Find("header.xml");
			// The real stamp is derived from the serial and the header length measured after the
			// placeholder commit.
			int len = mpe.DataLength;
			string stamp = SerialNumber.CreateStamp(DXStudioRootForm.Instance.serial, len);

			at = pck.Root.OwnerDocument.CreateAttribute("stamp");
			at.Value = stamp;
			licensenode.Attributes.SetNamedItem(at);

			pck.CommitXml();

		}

		/// <summary>
		/// Both outputs are reset before anything is read, so callers get the defaults rather than
		/// stale values.
		/// </summary>
		public void GetPasswordOptions(out string password, out bool allowplayer)
		{
			password = string.Empty;
			allowplayer = false;

			// Without a security node, the password is empty and allowplayer is false.
			XmlNode sec = XmlRW.FastGetNode(this.pck.Root, "child::security");

			if (sec != null)
			{
				XmlRW.GetStringProperty(sec, "password", ref password);
				XmlRW.GetBooleanProperty(sec, "allowplayer", ref allowplayer);
			}
		}

		/// <summary>
		/// Saves all open source-editor windows. Nothing else is committed here.
		/// </summary>
		private void CommitResources()
		{
			this.SourceEditorSave();
		}


		/// <summary>
		/// Stores the bar manager's layout string as the _LastLayout value under the current user's
		/// registry.
		/// </summary>
		private void SaveWindowLayout()
		{
			try
			{
				// Any failure while saving the layout is ignored. Director_Load reads the saved
				// value back.
				using (Microsoft.Win32.RegistryKey regWindowLayout = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Zenrerix\\DX Studio\\Editor\\Director\\WindowLayout"))
				{
					if (regWindowLayout != null)
					{
						regWindowLayout.SetValue("_LastLayout", dotNetBarManager1.LayoutDefinition);
					}
				}
			}
			catch
			{
			}
		}


		private void ShowDocumentProperties()
		{
			DXStudioRootForm.Instance.ShowProperties(PropertiesEditorCategory.Document);
		}
		private void SourceEditorSave()
		{
			DXStudioRootForm.Instance.sourceedit.SaveAllWindows();
		}

		/// <summary>
		/// Only the size is kept. Scale, align and autoaspect are read and discarded.
		/// </summary>
		public void GetDocSize()
		{
			bool scale, autoaspect;
			string align;
			XmlRW.GetDocumentSize(pck.Root, out docsize, out scale, out align, out autoaspect);
		}

		/// <summary>
		/// Expects oldname to exist. The first scene element with that id, at any depth, is
		/// renamed.
		/// </summary>
		private void SceneRename(string oldname, string newname)
		{
			string src = string.Empty;

			XmlNode scene = XmlRW.FastGetNode(pck.Root, "descendant::scene[attribute::id=\"" + oldname + "\"]");

			// src is read before the id changes. It names both the scene's pack and the file that
			// gets renamed.
			src = XmlRW.GetAString(scene, "src");

			MemoryPack scenepack = DXStudioRootForm.Instance.FindMemoryPack(Utils.DXPathCombine("#",src));
			// A scene resource that is open in an editor is never renamed. Its editor is brought
			// forward instead.
			if( scenepack != null && scenepack.ei != null )
			{
				Utils.ShowMessageBox("The resource '" + src + "' is currently open for editing.  Please close the editor before renaming the file.", "Cannot Rename Open Resource", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

				DXStudioRootForm.Instance.ShowEditor(scenepack.ei);
				return;
			}

			// The id, the sceneid references and the resource name all change before the single
			// ChangedDoc, so the whole rename lands in one undo step.
			XmlRW.SetAString(scene, "id", newname);

			XPathNavigator nav = pck.Root.OwnerDocument.CreateNavigator();

			// Every element anywhere in the document whose sceneid matches the old name, such as a
			// layer, is repointed to the new id.
			XPathNodeIterator ni = nav.Select("descendant::*[attribute::sceneid=\"" + oldname  + "\"]");

			while (ni.MoveNext())
			{
				XmlNode xn = ((IHasXmlNode)ni.Current).GetNode();
				XmlRW.SetAString(xn, "sceneid", newname);
			}

			// The resource file is renamed to the new id, keeping its extension. Scene "start" with
			// src "intro_old.dxscene" ends up as "start.dxscene".
			string newsrc = newname + System.IO.Path.GetExtension(src);
			DXStudioRootForm.Instance.RenameResource("#" + src, "#" + newsrc, false, false);

			ChangedDoc("Rename Scene");
		}

		/// <summary>
		/// Applies the layout captured by Director_Load, discarding any rearranged or restored
		/// layout.
		/// </summary>
		private void ResetLayout()
		{
			Utils.ApplyLayout(dotNetBarManager1, defaultlayout, defaultlayout);
		}

		/// <summary>
		/// Shows the add dialog, adds the scene, adds a layer for it, and selects the last entry in
		/// the scene list, which is taken to be the new scene.
		/// </summary>
		public void SceneAdd()
		{
			GenericAddForm gf = new GenericAddForm(pck, AddMode.AddScene);
			
			if (gf.ShowDialog(this) != DialogResult.OK)
				return;

			gf.DoAdd();

			directorLayers1.LayerAdd();

			directorScenes1.listBoxScenes.SelectedIndex = directorScenes1.listBoxScenes.Items.Count - 1;
		}

		/// <summary>
		/// These menu helpers forward to the root form, which looks up the shared menu items by the
		/// names given here.
		/// </summary>
		private void MenuSetText(string item, string text)
		{
			DXStudioRootForm.Instance.MenuSetText(item, text);
		}

		private void MenuSetEnabled(string item, bool state)
		{
			DXStudioRootForm.Instance.MenuSetEnabled(item, state);
		}

		private void MenuSetChecked(string item, bool state)
		{
			DXStudioRootForm.Instance.MenuSetChecked(item, state);
		}

		private bool MenuGetChecked(string item)
		{
			return DXStudioRootForm.Instance.MenuGetChecked(item);
		}

		private void MenuClick(string item)
		{
			DXStudioRootForm.Instance.MenuClick(item);
		}

		private void DoDocumentRequirements()
		{
			DXCheckForm df = new DXCheckForm();

			df.ShowDialog(this);
		}

		/// <summary>
		/// Routes clicks by item name. The names match those AddMenus creates, plus New Scene
		/// Wizard, DocumentRequirements and DefaultLayout. Any other name is ignored.
		/// </summary>
		public void ItemClick(object sender, System.EventArgs e)
		{
			// The cast throws if the sender is not a BaseItem.
			BaseItem bi = (BaseItem)sender;

			if( bi.Name == "Undo" )
			{
				Undo();
			}
			else if( bi.Name == "Redo" )
			{
				Redo();
			}
			else if (bi.Name == "EditScript")
			{
				DXStudioRootForm.Instance.sourceedit.LinkDocumentScript();
			}
			else if (bi.Name == "Properties")
			{
				ShowDocumentProperties();
			}
			else if (bi.Name == "EditXMLSource")
			{
				ViewSource();
			}
			else if (bi.Name == "DocumentLibraryManager")
			{
				DocumentLibraryManagerForm frm = new DocumentLibraryManagerForm();
				// The library manager dialog is owned by the root form, not by this control.
				frm.ShowDialog(DXStudioRootForm.Instance);
			}
			else if (bi.Name == "New Scene Wizard")
			{
				DoWizardNewScene();
			}
			else if (bi.Name == "DocumentRequirements")
			{
				DoDocumentRequirements();
			}
			else if (bi.Name == "DefaultLayout")
			{
				ResetLayout();
			}

		}


		/// <summary>
		/// Never cancels the close. It deletes any pending file, saves the dock layout, and then
		/// removes floating bars from the manager.
		/// </summary>
		public void Director_Closing(out bool cancel)
		{
			cancel = false;

			// Runs only when the root form holds a non-empty path to delete.
			if (DXStudioRootForm.Instance.deleteonsave.Length > 0)
			{
				try
				{
					// The pending delete path is cleared only when the delete succeeds. On failure
					// it is kept, and closing still goes ahead.
					File.Delete(DXStudioRootForm.Instance.deleteonsave);
					DXStudioRootForm.Instance.deleteonsave = string.Empty;
				}
				catch
				{
				}
			}

			SaveWindowLayout();

			// Cleanup
			DotNetBarManager dotNetBarManager = dotNetBarManager1;

			// Find all floating bars we have created during runtime and remove them
			List<Bar> den = new List<Bar>();
			// Floating bars are collected first and removed afterwards, because removing them
			// while enumerating Bars would change the collection.
			foreach(DevComponents.DotNetBar.Bar childbar in dotNetBarManager.Bars)
				if(childbar.BarState == eBarState.Floating)
					den.Add(childbar);

			foreach(DevComponents.DotNetBar.Bar childbar in den)
				dotNetBarManager.RemoveBar(childbar);
		}

		private void menuItemPlayerConfig_Click(object sender, System.EventArgs e)
		{
			// Launch application
			string filename = System.IO.Path.Combine(DXStudioRootForm.Instance.playerpath, "DXStudioPlayer.exe");
			string args = "/c";

			this.Update();

			Process configApp = new Process();
			configApp.StartInfo.FileName = filename;
			configApp.StartInfo.Arguments = args;
			configApp.StartInfo.UseShellExecute = false;
			try
			{
				configApp.Start();
			}
			catch
			{
				Utils.ShowMessageBox("Could not load '" + filename + "'", "System File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Accepts a SceneInfo object or a file drop, both as copies. Anything else shows the
		/// no-drop cursor.
		/// </summary>
		private void panelViewWorld0_DragEnter(object sender, DragEventArgs e)
		{
			// The new instance is used only for its type in GetDataPresent.
			SceneInfo x = new SceneInfo();

			// Check if desired data is available 
			if(e.Data.GetDataPresent(x.GetType()))
			{
				// Allow the data to be copied
				e.Effect = DragDropEffects.Copy;
			}
			else if(e.Data.GetDataPresent(DataFormats.FileDrop))
				e.Effect = DragDropEffects.Copy;
			else
			{
				// Permit no other drops
				e.Effect = DragDropEffects.None;
			}
		}

		private void panelViewWorld0_DragDrop(object sender, DragEventArgs e)
		{
			SceneInfo x = new SceneInfo();

			if(e.Data.GetDataPresent(x.GetType()))
			{
				// A scene dropped on the view becomes a new layer. Dropped files are passed one by
				// one to the root form.
				x = (SceneInfo) e.Data.GetData(x.GetType());

				// The dropped scene's id is passed to LayerAdd, which creates the layer.
				directorLayers1.LayerAdd(x.id);
			}
			else if(e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] st = (string[]) e.Data.GetData(DataFormats.FileDrop);

				foreach (string s in st)
				{
					DXStudioRootForm.Instance.DropFile(s, null);
				}
			}
		}

		private void panelViewWorld0_Paint(object sender, PaintEventArgs e)
		{
			Control c = panelViewWorld0;
			Graphics g = e.Graphics;

			// A disabled panel, or one with no loaded document, is filled with the plain window
			// colour.
			if (!c.Enabled || pck == null || pck.Root == null)
			{
				Brush bgb = new SolidBrush(Color.FromKnownColor(KnownColor.Window));
				g.FillRectangle(bgb, c.ClientRectangle);
				return;
			}

			Brush gb = new SolidBrush(Color.DarkGray);
			Brush wb = new SolidBrush(Color.White);
			Pen p = new Pen(Color.Black, 1);
			SolidBrush bb = new SolidBrush(Color.Black);


			int width = c.ClientRectangle.Width;
			int height = c.ClientRectangle.Height;

			int sw = docsize.Width;
			int sh = docsize.Height;

			// Clamping to 1 keeps the aspect ratio and the scale factor from dividing by zero when
			// the document size is missing or zero.
			if (sw < 1)
				sw = 1;
			if (sh < 1)
				sh = 1;

			int w = 0;
			int h = 0;

			// A document that is wider than tall, or square, is sized from 90% of the panel width.
			// A taller one is sized from 90% of the panel height. Either way the other side
			// follows the document's aspect ratio.
			if (sw >= sh)
			{
				w = (int)(width * 0.9f);
				h = (int)(w * ((float)sh / (float)sw));
			}
			else
			{
				// Tall example: a 600 by 800 document in a 616 by 484 panel gives h = 435 and w =
				// 326.
				h = (int)(height * 0.9f);
				w = (int)(h * ((float)sw / (float)sh));
			}

			int x = (width / 2) - (w / 2);
			int y = (height / 2) - (h / 2);

			Rectangle docrect = new Rectangle(x, y, w, h);

			// The grey backdrop is filled first, then the white page with a black border, then the
			// layers on top.
			g.FillRectangle(gb, c.ClientRectangle);

			g.FillRectangle(wb, docrect);
			g.DrawRectangle(p, docrect);

			XPathNavigator nav = pck.Root.OwnerDocument.CreateNavigator();

			// descendant::layer finds layers at any depth, unlike GetSelectedLayer, which looks
			// only under the root.
			XPathNodeIterator ni = nav.Select("descendant::layer");

			while (ni.MoveNext())
			{
				XmlNode xn = ((IHasXmlNode)ni.Current).GetNode();

				string id = XmlRW.GetAString(xn, "id");
				string sceneid = XmlRW.GetAString(xn, "sceneid");
				bool hidden = XmlRW.GetABool(xn, "hidden");

				// Layers are drawn in document order, so later layers paint over earlier ones.
				// Hidden layers are skipped.
				if(! hidden ) 
				{
					// Positions and sizes are rounded from float attributes to whole document
					// units before scaling.
					int cx = (int) Math.Round(XmlRW.GetAFloat(xn, "x"));
					int cy = (int) Math.Round(XmlRW.GetAFloat(xn, "y"));
					int cwidth = (int) Math.Round(XmlRW.GetAFloat(xn, "width"));
					int cheight = (int) Math.Round(XmlRW.GetAFloat(xn, "height"));

					// A layer with no width or height attribute covers the full document on that
					// axis. The value GetAFloat returned for the missing attribute is replaced.
					if (! XmlRW.AExists(xn, "width"))
					{
						cwidth = sw;
					}
					if (! XmlRW.AExists(xn, "height"))
					{
						cheight = sh;
					}

					// Maps document units to panel pixels, the same factor on both axes. Example:
					// an 800 by 600 document in a 616 by 484 panel gives w = 554, h = 415 and an
					// origin of (31, 35). Scale is 554 / 800 = 0.6925, so a layer at (100, 50)
					// sized 400 by 300 is drawn at (100, 69) with size 277 by 207.
					float scale = (float) w / (float) sw;

					// The int casts truncate, so a scaled edge can fall up to one pixel short.
					int ax = x + (int) (cx * scale);
					int ay = y + (int) (cy * scale);
					int awidth = (int) (cwidth * scale);
					int aheight = (int) (cheight * scale);

					Rectangle r = new Rectangle(ax, ay, awidth, aheight);
					// A layer whose scene has no cached poster shows only its outline and id.
					Bitmap postr = GetScenePoster(sceneid);

					if (postr != null)
					{
						g.DrawImage(postr, r);
					}

					g.DrawRectangle(p, r);

					// The id is drawn at the layer's top-left corner in the root form's info font.
					g.DrawString(id, DXStudioRootForm.Instance.infofontsrc, bb, ax, ay);
				}
			}
		}

		/// <summary>
		/// Returns the first cached bitmap tagged with this scene id, or null when there is none.
		/// </summary>
		public Bitmap GetScenePoster(string sceneid)
		{
			foreach (Bitmap b in postercache)
			{
				if ((string) b.Tag == sceneid)
				{
					return b;
				}
			}

			return null;
		}

		/// <summary>
		/// Runs PosterBuildScene with skipupdate false for each scene directly under the root, so
		/// any scene still lacking a poster may start a render. Returns true when any call produced
		/// a new poster.
		/// </summary>
		public bool PosterBuild()
		{
			bool dirty = false;

			XPathNavigator nav = pck.Root.CreateNavigator();

			XPathNodeIterator ni = nav.Select("child::scene");

			while (ni.MoveNext())
			{
				XmlNode xn = ((IHasXmlNode)ni.Current).GetNode();

				XmlRW.GetABool(xn, "skipthumbupdate");

				string id = XmlRW.GetAString(xn, "id");

				// The |= operator does not short-circuit, so the remaining scenes are still built
				// after the first true result.
				dirty |= PosterBuildScene(id, false);
			}

			return dirty;
		}

		/// <summary>
		/// Looks for a poster in this order: the in-memory cache, a poster already stored in the
		/// document, a live capture from an open scene editor, and finally a render by the external
		/// player. Returns true only when this call produced a new poster.
		/// </summary>
		public bool PosterBuildScene(string sceneid, bool skipupdate)
		{
			bool changed = false;

			// Returns false at once for an unknown scene id.
			XmlNode scene = XmlRW.FastGetNode(pck.Root, "child::scene[attribute::id=\"" + sceneid + "\"]");
			if (scene == null)
			{
				return false;
			}

			//check for posters in the memcache first, they will be viewport thumbnails
			bool exists = false;
			foreach (Bitmap b in postercache)
			{
				if ((string) b.Tag == sceneid)
				{
					exists = true;
					break;
				}
			}

			// A cached bitmap always wins, so a scene keeps its poster until PosterRegenerate or
			// PosterClear drops it.
			if (exists)
				return false;

			//next see if we've stored a poster in the document previously, before we had the poster cache
			XmlNode oldpost = XmlRW.FastGetNode(pck.Root, "child::poster[attribute::sceneid=\"" + sceneid + "\"]");
			// A poster node whose src names an entry that is missing from the pack falls through,
			// and the poster is built again.
			if (oldpost != null)
			{
				string src = XmlRW.GetAString(oldpost, "src");
				if (src.Length > 0)
				{
					MemoryPackEntry mpentry = pck.Find(src);
					if (mpentry != null)
					{
						Bitmap pb = ImageUtils.LoadBitmap(mpentry.Data);
						pb.Tag = sceneid;
						postercache.Add(pb);

						return false;
					}
				}
				else
				{
					// An empty src is the mark PosterRemove leaves. Such a scene gets no poster
					// and no render until PosterRegenerate deletes the node.
					return false;
				}
			}

			// With skipupdate set, only cached and stored posters are used, and no capture or
			// render is attempted.
			if (skipupdate)
				return false;

			//finally, take snapshots of live code
			Bitmap newposter = null;

			string sceneref = XmlRW.GetAString(scene, "src");

			string poststr = System.IO.Path.Combine(DXStudioRootForm.Instance.cachepath, "cache.dxstudio");

			// orgpack holds the document pack for the unpack step below, because pck is looked up
			// again on each access.
			MemoryPack orgpack = pck;

			// A scene that is open in an editor is captured straight from that editor, which skips
			// the slower player render below.
			foreach (MemoryPack mp in DXStudioRootForm.Instance.AllPacks)
			{
				// Only packs with an open editor are considered. A match compares the pack's full
				// source with "#" joined to the scene's src.
				if (mp.ei != null)
				if (mp.FullSrc == Utils.DXPathCombine("#",sceneref))
				{
					// The editor control is cast to SceneEditBaseForm, so an open editor of the
					// scene must derive from it.
					newposter = ((SceneEditBaseForm) mp.ei.control).CapturePoster();
					// A null capture leaves the loop running over the other packs, and then falls
					// through to the player render.
					if (newposter != null)
					{
						//update document post
						if (oldpost == null)
						{
							// The poster element is created only on the first capture. An existing
							// one keeps its sceneid and gets a new src.
							oldpost = pck.Root.OwnerDocument.CreateElement("poster");
							pck.Root.AppendChild(oldpost);

							XmlRW.SetAString(oldpost, "sceneid", sceneid);
						}

						newposter.Tag = sceneid;
						postercache.Add(newposter);		
											
						// Posters with transparency are stored as PNG so the alpha survives. All
						// others are stored as JPEG. The entry name is poster_ plus the scene id
						// plus the extension.
						if (ImageUtils.UsesTransparency(newposter))
						{
							MemoryStream postms = new MemoryStream();
							newposter.Save(postms, ImageFormat.Png);
							XmlRW.SetAString(oldpost, "src", "poster_" + sceneid + ".png");
							// Any previous entry with the same name is removed first, so the pack
							// holds one poster file per scene and format.
							pck.Remove("poster_" + sceneid + ".png");
							pck.AddFile("poster_" + sceneid + ".png", postms.ToArray());
						}
						else
						{
							MemoryStream postms = new MemoryStream();
							newposter.Save(postms, ImageFormat.Jpeg);
							XmlRW.SetAString(oldpost, "src", "poster_" + sceneid + ".jpg");
							pck.Remove("poster_" + sceneid + ".jpg");
							pck.AddFile("poster_" + sceneid + ".jpg", postms.ToArray());
						}

						// Returning true makes ChangedDoc commit the poster as its own step.
						return true;
					}
				}
			}


			// Sub-packs are committed before the scene is unpacked, so the file handed to the
			// player holds the current edits.
			pck.CommitSubPacks(pck);
			// The scene's src entry is written to cache.dxstudio in the cache folder for the
			// thumbnail run.
			orgpack.UnpackFile(sceneref, poststr);

			string imgstr;

			// This call blocks until the player exits. The result is read from the file it leaves
			// behind, not from a return value.
			GenerateControlThumbnail(poststr, string.Empty, out imgstr);

			if (System.IO.File.Exists(imgstr))
			{
				//add poster ref to xml
				if (oldpost == null)
				{
					oldpost = pck.Root.OwnerDocument.CreateElement("poster");
					pck.Root.AppendChild(oldpost);

					XmlRW.SetAString(oldpost, "sceneid", sceneid);
				}

				// If LoadBitmap returns null, nothing is cached or stored, but the temp image is
				// still deleted and the result is still true.
				Bitmap newimg = ImageUtils.LoadBitmap(imgstr);

				if( newimg != null )
				{
					newimg.Tag = sceneid;
					postercache.Add(newimg);

					if (ImageUtils.UsesTransparency(newimg))
					{
						XmlRW.SetAString(oldpost, "src", "poster_" + sceneid + ".png");
						pck.Remove("poster_" + sceneid + ".png");
						// The PNG case adds the rendered file exactly as written, while the JPEG
						// case re-encodes the loaded bitmap.
						pck.AddFile("poster_" + sceneid + ".png", imgstr);
					}
					else
					{
						MemoryStream postms = new MemoryStream();
						newimg.Save(postms, ImageFormat.Jpeg);
						XmlRW.SetAString(oldpost, "src", "poster_" + sceneid + ".jpg");
						pck.Remove("poster_" + sceneid + ".jpg");
						pck.AddFile("poster_" + sceneid + ".jpg", postms.ToArray());
					}
				}

				//clean up temp files
				System.IO.File.Delete(imgstr);

				changed = true;
			}
			else
			{
				// When the player produced no image, a blank 400 by 300 bitmap is cached. The
				// cache check above then stops every later change from launching the player again
				// for this scene.
				newposter = new Bitmap(400, 300, PixelFormat.Format24bppRgb);
				if( newposter != null )
				{
					newposter.Tag = sceneid;
					postercache.Add(newposter);
				}

				changed = true;
			}

			return changed;
		}

		/// <summary>
		/// Bitmaps are disposed before the list is cleared, so their GDI resources are released.
		/// </summary>
		public void PosterClear()
		{
			foreach (Bitmap b in postercache)
			{
				b.Dispose();
			}
			postercache.Clear();
		}

		/// <summary>
		/// Finds the scene by exact src among the root-level scenes and regenerates its poster. An
		/// unknown src does nothing.
		/// </summary>
		public void PosterRegenerateSrc(string src)
		{
			XmlNode scene = XmlRW.FastGetNode(pck.Root, "child::scene[attribute::src=\"" + src + "\"]");
			if (scene == null)
				return;

			string id = XmlRW.GetAString(scene, "id");

			PosterRegenerate(id);
		}

		/// <summary>
		/// Drops the cached bitmap and the stored poster element but builds no new poster. The next
		/// PosterBuild or PosterBuildScene does that.
		/// </summary>
		public void PosterRegenerate(string sceneid)
		{
			XmlNode scene = XmlRW.FastGetNode(pck.Root, "child::scene[attribute::id=\"" + sceneid + "\"]");
			if (scene == null)
				return;

			foreach (System.Drawing.Bitmap b in postercache)
			{
				if ((string) b.Tag == sceneid)
				{
					b.Dispose();
					// The loop must stop right after Remove, because changing the list during
					// foreach would throw.
					postercache.Remove(b);
					break;
				}
			}

			// Deleting the poster node makes the next PosterBuildScene render the scene again,
			// since neither the cache nor the document then holds a poster.
			XmlNode oldpost = XmlRW.FastGetNode(pck.Root, "child::poster[attribute::sceneid=\"" + sceneid + "\"]");
			if (oldpost != null)
			{
				XmlRW.SetAString(oldpost, "src", "poster_" + sceneid + ".png");
				pck.Remove("poster_" + sceneid + ".png");

				pck.Root.RemoveChild(oldpost);
			}
		}

		/// <summary>
		/// Frees the cached bitmap and the stored image, but keeps the poster node with an empty
		/// src. PosterBuildScene reads that as "no poster" and never rebuilds it.
		/// </summary>
		public void PosterRemove(string sceneid)
		{
			XmlRW.FastGetNode(pck.Root, "child::scene[attribute::id=\"" + sceneid + "\"]");

			foreach (System.Drawing.Bitmap b in postercache)
			{
				if ((string) b.Tag == sceneid)
				{
					b.Dispose();
					postercache.Remove(b);
					break;
				}
			}

			XmlNode oldpost = XmlRW.FastGetNode(pck.Root, "child::poster[attribute::sceneid=\"" + sceneid + "\"]");
			if (oldpost != null)
			{
				string src = XmlRW.GetAString(oldpost, "src");

				// Removes whichever entry the element names, so a .png and a .jpg poster are both
				// handled.
				pck.Remove(src);

				XmlRW.SetAString(oldpost, "src", "");
			}
		}

		/// <summary>
		/// Follows the root form's noviewporttooltips setting. Tooltips for other controls are
		/// never cancelled here.
		/// </summary>
		private void superTooltip1_BeforeTooltipDisplay(object sender, SuperTooltipEventArgs e)
		{
			if (e.Source == panelViewWorld0 && DXStudioRootForm.Instance.noviewporttooltips)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Repaints on resize, because the page's size and position are worked out from the panel
		/// size.
		/// </summary>
		private void panelViewWorld_SizeChanged(object sender, EventArgs e)
		{
			panelViewWorld0.Invalidate();
		}

		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DXStudioRootForm.Instance.UpdateMenus();
		}

		private void menuItemViewSource_Click(object sender, System.EventArgs e)
		{
			ViewSource();
		}

		public void PerformDisplayAction(DisplayAction da)
		{
			Utils.ShowMessageBox("Director got action: " + da.ToString());
		}

		/// <summary>
		/// Call after construction, once the pack is loaded. It applies the black Office 2007
		/// colour table, restores the saved dock layout, refreshes menus and title, and points the
		/// Resources pane at this pack.
		/// </summary>
		public void Director_Load()
		{
			// The colour table is replaced only when the global renderer is an Office2007Renderer.
			Office2007Renderer renderer = GlobalManager.Renderer as Office2007Renderer;
			if (renderer != null)
			{
				Office2007ColorTable table = new Office2007ColorTable(eOffice2007ColorScheme.Black);
				renderer.ColorTable = table;
				RibbonPredefinedColorSchemes.ApplyOffice2007ColorTable(this);
			}

			// The designer layout is captured before any saved layout is applied, so ResetLayout
			// can always return to it.
			defaultlayout = dotNetBarManager1.LayoutDefinition;

			try
			{
				using (Microsoft.Win32.RegistryKey regWindowLayout = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Zenrerix\\DX Studio\\Editor\\Director\\WindowLayout"))
				{
					if (regWindowLayout != null)
					{
						string layout = (string) regWindowLayout.GetValue("_LastLayout");
						// An absent or empty saved value keeps the designer layout.
						if (layout != null && layout.Length > 0)
						{
							dotNetBarManager1.LayoutDefinition = layout;
						}
					}
				}
			}
			catch
			{
				// A saved layout that cannot be read or applied falls back to the designer layout.
				dotNetBarManager1.LayoutDefinition = defaultlayout;
			}

			this.Update();

			UpdateMenus();
			UpdateTitle();

			// pck is used here without a null check, so the document pack must be loaded before
			// this call.
			fileResources1.SetPack(pck.FullSrc, this);
			directorTasks1.UpdateTasksRecent();

			// A Fill-docked control must be at the front of the z-order to take only the space the
			// dock sites leave.
			panelViewWorld0.BringToFront();

			// Runs last, so the loading steps above do not count as document changes.
			DXStudioRootForm.Instance.SetNothingChanged();
		}

		private void Director_Deactivate(object sender, System.EventArgs e)
		{
			UpdateMenus();
		}

		private void timerLazyUpdate_Tick(object sender, System.EventArgs e)
		{
			// A tick that arrives while the panel is hidden or disposing leaves dolazyupdate set.
			// The update then runs on a later tick.
			if (!this.Visible || this.Disposing)
				return;

			// Takes the same lock as any other code that locks the root form instance.
			lock (DXStudioRootForm.Instance)
			{
				// The timer stays off while the update runs and is switched back on only after the
				// flag is cleared.
				timerLazyUpdate.Enabled = false;

				// Refreshes are held back while the splash dialog is shown. The flag stays set
				// until splashing ends.
				if (dolazyupdate && !DXStudioRootForm.Instance.splashing)
				{
					// Only the page and the layer properties are refreshed here. ChangedAll
					// already refreshed everything else when the change was made.
					panelViewWorld0.Invalidate();
					directorLayerProperties1.UpdateLayerProperties();
					dolazyupdate = false;
				}

				timerLazyUpdate.Enabled = true;
			}
		}

		private void Director_Resize(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Edit Scene follows the scene list selection at the moment the menu opens. Add Scene is
		/// always enabled.
		/// </summary>
		private void contextMenuStandard_Popup(object sender, System.EventArgs e)
		{
			if (directorScenes1.listBoxScenes.SelectedIndex >= 0)
				menuItemContextStandardSceneEdit.Enabled = true;
			else
				menuItemContextStandardSceneEdit.Enabled = false;
		}

		/// <summary>
		/// Add Scene runs the new-scene wizard, not SceneAdd.
		/// </summary>
		private void menuItemContextStandardSceneAdd_Click(object sender, System.EventArgs e)
		{
			DoWizardNewScene();
		}

		private void menuItemContextStandardSceneEdit_Click(object sender, System.EventArgs e)
		{
			EditSelectedScene();
		}

		/// <summary>
		/// Writes a player config for a hidden run with scripts disabled. The run lasts 0.5 s at 1
		/// fps starting at 0.5 s, so a single PNG frame is produced. The caller must check whether
		/// the output file exists.
		/// </summary>
		public void GenerateControlThumbnail(string filename, string props, out string thumbfilename)
		{
			// The config is built as text, and props is inserted inside buildsequence. props must
			// therefore be empty or a well-formed fragment, because LoadXml parses the whole text.
			string cache = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>";
				cache += "<dxstudioconfig version=\"1.0\">\r\n";
				cache += "\t<document value=\"" + filename + "\"/>\r\n";
				cache += "\t<buildsequence>\r\n";
				cache += "\t\t<folder value=\"" + DXStudioRootForm.Instance.cachepath + "\"/>\r\n";
				cache += "\t\t<prefix value=\"thumbnail\"/>\r\n";
				cache += "\t\t<places value=\"" + 1 + "\"/>\r\n";
				cache += "\t\t<startindex value=\"" + 0 + "\"/>\r\n";
				cache += "\t\t<start value=\"" + 0.5 + "\"/>\r\n";
				cache += "\t\t<duration value=\"" + 0.5 + "\"/>\r\n";
				cache += "\t\t<fps value=\"" + 1 + "\"/>\r\n";
				cache += "\t\t<hidden state=\"yes\"/>\r\n";
				cache += "\t\t<disablescript state=\"yes\"/>\r\n";
				cache += "\t\t<format value=\"png\"/>\r\n";
				cache += props + "\r\n";
			
			// Prefix "thumbnail", 1 digit and a start index of 0 give the single output name
			// thumbnail0.png in the cache folder.
			thumbfilename = System.IO.Path.Combine(DXStudioRootForm.Instance.cachepath, "thumbnail0.png");

			cache += "\t</buildsequence>\r\n";
			cache += "</dxstudioconfig>\r\n";

			string preview = System.IO.Path.Combine(DXStudioRootForm.Instance.cachepath, "preview.dxstudioconfig");

			XmlDocument xml = new XmlDocument();
			// Loading the text into XmlDocument before saving means malformed props throw here,
			// before any file is written.
			xml.LoadXml(cache);

			// FileMode.Create replaces any earlier preview.dxstudioconfig.
			System.IO.FileStream display = System.IO.File.Open(preview, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
			xml.Save(display);
			display.Close();

			// The frame is drawn by the player control (its stand-in here) rather than by a run of
			// the player program on the config above: the program's stand-in draws no frames.
			try
			{
				// The frame is 400 by 300, the same size as the blank fallback poster in
				// PosterBuildScene.
				using (AxDXStudioPlayerDLLLib.AxDXStudioPlayer thumbPlayer = new AxDXStudioPlayerDLLLib.AxDXStudioPlayer())
				using (Bitmap frame = new Bitmap(400, 300, PixelFormat.Format24bppRgb))
				{
					thumbPlayer.Size = frame.Size;
					thumbPlayer.src = filename;
					thumbPlayer.DrawToBitmap(frame, new Rectangle(Point.Empty, frame.Size));
					// Writes thumbnail0.png, which PosterBuildScene then loads, stores and
					// deletes.
					frame.Save(thumbfilename, ImageFormat.Png);
				}
			}
			catch
			{
				// Any failure shows a message box instead of throwing. thumbfilename is already
				// set, so the caller's file check decides the result.
				Utils.ShowMessageBox("Could not load '" + filename + "'", "System File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// F1 opens the tutorial home, and the key still goes on to normal processing.
			if (keyData == Keys.F1)
			{
				DXStudioRootForm.Instance.TutorialHome();
			}
			// Call the base class
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Returns an empty string for an unknown scene id, where GetSceneInfoFull would return
		/// null.
		/// </summary>
		public string GetSceneSrc(string sceneid)
		{
			XmlNode sn = XmlRW.FastGetNode(this.pck.Root, "child::scene[attribute::id=\"" + sceneid + "\"]");
			if(sn == null)
			{
				return string.Empty;
			}

			return XmlRW.GetAString(sn, "src");
		}
	}
}

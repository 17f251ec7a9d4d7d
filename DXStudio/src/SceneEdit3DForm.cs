/*
 * Declares the 3D scene editor form's state and its cleanup. That state includes Win32 key message
 * identifiers, a few flags, a WinForms timer, the embedded player control and its scene object,
 * and the scene resource panels. It also holds the DotNetBar docking layout and viewport toolbar
 * items, and the widgets and remembered values behind the paint, align and space buttons. Several
 * of these, including the player and most resource panels, are public fields, so other classes can
 * reach and drive them directly. Dispose releases the designer's component container when
 * disposing is true and then always hands off to the base form's cleanup.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DXStudio.Instruments;
using DevComponents.DotNetBar;
using Microsoft.Win32;
using DXStudio.Instruments.Scene;
using DXStudio.Gadgets;
using AxDXStudioPlayerDLLLib;
using DXStudioPlayerDLLLib;
using DevComponents.Editors;

namespace DXStudio
{
	/// <summary>
	/// This is the 3D scene editor form.
	/// </summary>
	public partial class SceneEdit3DForm : DXStudio.SceneEditBaseForm
	{
		/// <summary>
		/// Standard Win32 message identifiers for an ordinary key press (0x0100) and release
		/// (0x0101), the values carried in a window message's Msg field.
		/// </summary>
		const int WM_KEYDOWN = 0x0100;
		const int WM_KEYUP = 0x0101;
		/// <summary>
		/// The system-key variants (0x0104 and 0x0105) are what Windows sends instead while Alt is
		/// held or for F10, so keyboard handling that compared only against WM_KEYDOWN and WM_KEYUP
		/// would not see those keystrokes.
		/// </summary>
		const int WM_SYSKEYDOWN = 0x0104;
		const int WM_SYSKEYUP = 0x0105;

		bool systemchanging=false;
		/// <summary>
		/// Starts at -1.0f rather than zero, so its initial value is distinct from any zero or
		/// positive value it may later be given.
		/// </summary>
		float lastupdated=-1.0f;
		/// <summary>
		/// Designer-created container for the form's non-visual components; it can be null, which
		/// Dispose checks for before use.
		/// </summary>
		private System.ComponentModel.IContainer components;
		public DXStudio.Instruments.ObjectProperties3DControl op;
		/// <summary>
		/// Both live-window flags start false; livewindowready is public and so can be set or read
		/// from outside the form, while livewindowupdated can change only within this class.
		/// </summary>
		public bool livewindowready=false;
		private bool livewindowupdated=false;
		private System.Windows.Forms.Panel panelViewWorld;
		public DXStudio.Instruments.PRS3DControl prs;
		/// <summary>
		/// Player control hosted from the AxDXStudioPlayerDLLLib interop wrapper; being public,
		/// other classes can call into it directly.
		/// </summary>
		public AxDXStudioPlayerDLLLib.AxDXStudioPlayer axDXStudioPlayer1;
		public DXStudioPlayerDLLLib.Scene s;
		/// <summary>
		/// A System.Windows.Forms timer raises Tick on the UI thread, so its handler can touch the
		/// form's controls without marshalling between threads.
		/// </summary>
		private System.Windows.Forms.Timer timerUpdate;
		/// <summary>
		/// The scene panels from here through sceneControls1 are public; sceneSounds1 and
		/// sceneFonts1 below are private and reachable only from this class.
		/// </summary>
		public DXStudio.Instruments.Scene.SceneObjectContextControl sceneObjectContextControl1;
		public DXStudio.Instruments.Scene.SceneMeshesControl sceneMeshes1;
		public DXStudio.Instruments.Scene.SceneEnvironmentsControl sceneEnvironments1;
		public DXStudio.Instruments.Scene.SceneParticlesControl sceneParticles1;
		public DXStudio.Instruments.Scene.SceneObjectsControl sceneObjects1;
		public DXStudio.Instruments.Scene.SceneModulesControl sceneModules1;
		public DXStudio.Instruments.Scene.SceneControlsControl sceneControls1;
		private DXStudio.Instruments.Scene.SceneSoundsControl sceneSounds1;
		private DXStudio.Instruments.Scene.SceneFontsControl sceneFonts1;
		private System.Windows.Forms.ImageList imageListDocking;
		/// <summary>
		/// Dock sites for the four form edges hold docked bars, while dotNetBarManager1 coordinates
		/// the bars placed in them.
		/// </summary>
		private DevComponents.DotNetBar.DockSite barLeftDockSite;
		private DevComponents.DotNetBar.DockSite barRightDockSite;
		private DevComponents.DotNetBar.DockSite barTopDockSite;
		private DevComponents.DotNetBar.DockSite barBottomDockSite;
		/// <summary>
		/// Public, so other classes can reach the bars and items it manages without going through
		/// the form.
		/// </summary>
		public DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
		private DevComponents.DotNetBar.ButtonItem ToolSelect;
		private DevComponents.DotNetBar.ButtonItem ToolMove;
		private DevComponents.DotNetBar.ButtonItem ToolScale;
		private DevComponents.DotNetBar.ButtonItem Rotate;
		private DevComponents.DotNetBar.ButtonItem Pan;
		private DevComponents.DotNetBar.ButtonItem Zoom;
		private DevComponents.DotNetBar.ButtonItem OrbitSelection;
		private DevComponents.DotNetBar.ButtonItem AxisX;
		private DevComponents.DotNetBar.ButtonItem AxisY;
		private DevComponents.DotNetBar.ButtonItem AxisZ;
		/// <summary>
		/// Bar holding the viewport tool buttons declared above, kept separate from the action bar
		/// and the resource, definition and property dock bars.
		/// </summary>
		private DevComponents.DotNetBar.Bar barToolsViewport;
		private DevComponents.DotNetBar.ButtonItem Overview;
		private DevComponents.DotNetBar.ButtonItem ViewSelectionAll;
		private DevComponents.DotNetBar.ButtonItem LockSelection;
		private DevComponents.DotNetBar.DockSite dockSite2;
		private DevComponents.DotNetBar.DockSite dockSite3;
		private DevComponents.DotNetBar.DockSite dockSite4;
		private DevComponents.DotNetBar.Bar barResources;
		private DevComponents.DotNetBar.PanelDockContainer panelDockContainer13;
		private DevComponents.DotNetBar.DockContainerItem dockContainerItem1;
		private DevComponents.DotNetBar.SuperTooltip superTooltip1;
		private DevComponents.DotNetBar.Bar dockwindowObjects;
		private DevComponents.DotNetBar.PanelDockContainer panelDockContainer1;
		private DevComponents.DotNetBar.DockContainerItem dcObjects;
		private DevComponents.DotNetBar.Bar barDefs;
		private DevComponents.DotNetBar.PanelDockContainer panelDockContainer6;
		private DevComponents.DotNetBar.PanelDockContainer panelDockContainer8;
		private DevComponents.DotNetBar.PanelDockContainer panelDockContainer9;
		private DevComponents.DotNetBar.PanelDockContainer panelDockContainer10;
		private DevComponents.DotNetBar.PanelDockContainer panelDockContainer11;
		private DevComponents.DotNetBar.DockContainerItem dcMeshes;
		private DevComponents.DotNetBar.DockContainerItem dcParticles;
		private DevComponents.DotNetBar.DockContainerItem dcSounds;
		private DevComponents.DotNetBar.DockContainerItem dcEnvironments;
		private DevComponents.DotNetBar.DockContainerItem dcFonts;
		private DevComponents.DotNetBar.Bar barProperties;
		private DevComponents.DotNetBar.PanelDockContainer panelDockContainerOP;
		private DevComponents.DotNetBar.DockContainerItem dcObjectProperties;
		private DevComponents.DotNetBar.DockSite dockViewportTools;
		private DevComponents.DotNetBar.Bar barToolsAction;
		private DevComponents.DotNetBar.PanelDockContainer panelDockContainer3;
		private DevComponents.DotNetBar.DockContainerItem dcModules;
		private DevComponents.DotNetBar.PanelDockContainer panelDockContainer2;
		private DevComponents.DotNetBar.DockContainerItem dcControls;
		private DevComponents.DotNetBar.ButtonItem ViewportToCamera;
		private DevComponents.DotNetBar.ButtonItem CameraToViewport;
		private ButtonItem ShowEffects;
		private ButtonItem buttonItemGrid;
		private ButtonItem RenderWireframe;
		private ButtonItem RenderNonQuality;
	    private ButtonItem buttonItem2;
	    private ButtonItem ShowPlugins;
	    private ButtonItem buttonItemPerspective;
	    private ControlContainerItem controlContainerItem2;
	    private ButtonItem buttonItem1;
	    private TextBoxItem textBoxItemYFOV;
	    private ButtonItem buttonItem3;
	    private ButtonItem buttonItemDirTop;
	    private ButtonItem buttonItemDirFront;
	    private ButtonItem buttonItemDirBottom;
	    private ButtonItem buttonItemDirBack;
	    private ButtonItem buttonItemDirLeft;
	    private ButtonItem buttonItemDirRight;
	    private ButtonItem buttonItemDirIso;
	    private ButtonItem buttonItem4;
	    private ButtonItem buttonItemOverlaySelectedCamera;
	    private ButtonItem buttonItemOverlayRemove;
	    private TextBoxItem textBoxItemAspect;
	    private TextBoxItem textBoxItemOverlayAspect;
	    private TextBoxItem textBoxItemOverlayHeight;
	    private ButtonItem buttonItem5;
	    private ButtonItem buttonItemPlay;
	    private ButtonItem buttonItemSound;
        private ButtonItem buttonItemGenerators;
	    private ButtonItem buttonItemSD;
	    private CheckBoxItem checkBoxSDBillboard;
	    private ValueSliderControl valueSliderSDBillboardType;
	    private ControlContainerItem controlContainerItem1;
	    private CheckBoxItem checkBoxSDMesh;
	    private ControlContainerItem controlContainerItem3;
	    private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxSDMeshIndex;
	    private CheckBoxItem checkBoxSDEraser;
	    private ControlContainerItem controlContainerItem4;
	    private ValueSliderControl valueSliderPaintEraserDiameter;
	    private LabelItem labelItem1;
	    private ValueSliderControl valueSliderPaintMapDiameter;
	    private ValueSliderControl valueSliderPaintMapIndex;
	    private ButtonItem buttonPaint;
	    private CheckBoxItem checkBoxItem1;
	    private ControlContainerItem controlContainerItem7;
	    private TextBoxItem textBoxItem1;
	    private CheckBoxItem checkBoxItem2;
	    private ControlContainerItem controlContainerItem8;
	    private TextBoxItem textBoxItem2;
	    private TextBoxItem textBoxItem3;
	    private CheckBoxItem checkBoxItem3;
	    private LabelItem labelItem2;
	    private ControlContainerItem controlContainerItem9;
	    private CheckBoxItem checkBoxItem4;
	    private ControlContainerItem controlContainerItem10;
	    private LabelItem labelItem4;
	    private ControlContainerItem controlContainerItem11;
	    private CheckBoxItem checkBoxPaintMap;
	    private ControlContainerItem controlContainerItem5;
	    private ColorSwatchControl colorSwatchPaintCol;
	    private LabelItem labelItem3;
	    private ControlContainerItem controlContainerItem6;
	    private LabelItem labelItem5;
	    private CheckBoxItem checkBoxPaintChannelColor;
	    private CheckBoxItem checkBoxPaintChannelAlpha;
	    private ControlContainerItem controlContainerItem13;
	    /// <summary>
	    /// Panel for file resources, typed from the Instruments namespace like the object
	    /// properties and position controls.
	    /// </summary>
	    private DXStudio.Instruments.FileResourcesControl fileResources1;
	    /// <summary>
	    /// Private flag that starts false when the form is constructed.
	    /// </summary>
	    private bool processing;
	    /// <summary>
	    /// Drop-down whose two declared entries are comboItemSDModeXYZ and comboItemSDModeMap.
	    /// </summary>
	    private ComboBoxItem comboBoxSDMode;
	    private ComboItem comboItemSDModeXYZ;
	    private ComboItem comboItemSDModeMap;
	    /// <summary>
	    /// Starts null, so any code reading it must allow for no ObjectDef3D having been assigned
	    /// yet; it is kept together with sdpaintmapindex and sdpaintalignsurfacenormal as
	    /// remembered state for the sdpaint tool.
	    /// </summary>
	    private ObjectDef3D sdpaintod=null;
	    /// <summary>
	    /// Index starts at 0 rather than -1, so it never begins in a "none selected" state.
	    /// </summary>
	    private int sdpaintmapindex=0;
	    private ButtonItem buttonItemAlign;
	    private ButtonItem buttonAlign;
	    private ButtonItem buttonSpace;
	    private ButtonItem buttonItem6;
	    private ButtonItem buttonAlignMinimumX;
	    private ButtonItem buttonAlignMinimumY;
	    private ButtonItem buttonAlignMinimumZ;
	    private ButtonItem buttonItem10;
	    private ButtonItem buttonItem11;
	    private ButtonItem buttonAlignCenterX;
	    private ButtonItem buttonAlignCenterY;
	    private ButtonItem buttonAlignCenterZ;
	    private ButtonItem buttonAlignMaximumX;
	    private ButtonItem buttonAlignMaximumY;
	    private ButtonItem buttonAlignMaximumZ;
	    private ButtonItem buttonSpaceX;
	    private ButtonItem buttonItem19;
	    private ButtonItem buttonAlignAxisCenterX;
	    private ButtonItem buttonAlignAxisCenterY;
	    private ButtonItem buttonAlignAxisCenterZ;
	    private ButtonItem buttonSpaceY;
	    private ButtonItem buttonSpaceZ;
		/// <summary>
		/// Starts false, so that setting is off until something turns it on.
		/// </summary>
		private bool sdpaintalignsurfacenormal=false;
		private ControlContainerItem controlContainerItem12;
		private ControlContainerItem controlContainerItem14;
		private ValueSliderControl valueSliderSDMeshRotTo;
		private ValueSliderControl valueSliderSDMeshRotFrom;
		private ValueSliderControl valueSliderSDMeshSizeTo;
		private ValueSliderControl valueSliderSDMeshSizeFrom;
		private ControlContainerItem controlContainerItem15;
		private ControlContainerItem controlContainerItem16;
		private ValueSliderControl valueSliderSDBillboardSizeTo;
		private ValueSliderControl valueSliderSDBillboardSizeFrom;
		private ControlContainerItem controlContainerItem17;
		private ControlContainerItem controlContainerItem18;
		private LabelItem labelItem6;
		private LabelItem labelItem7;
		private LabelItem labelItem8;

	    /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed members are released only on the explicit Dispose path; when the finalizer
			// calls with disposing false, other managed objects may already have been finalized
			// and must not be touched.
			if( disposing )
			{
				// The container is null when the designer created no component that needed one,
				// and this check keeps that case from throwing a NullReferenceException.
				if(components != null)
				components.Dispose();
			}
			// Runs whether or not disposing is true, so the base classes always get to do their
			// own cleanup after this form has released its components.
			base.Dispose( disposing );
		}
	}
}

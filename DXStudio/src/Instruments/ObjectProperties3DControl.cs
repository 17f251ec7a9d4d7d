/*
 * Shows and edits the per-object 3D properties of the scene editor's current selection. Setup
 * builds the extra child panels once and fills a table that maps object type strings to the panels
 * each type shows. RefreshData intersects those panel sets across all selected objects, then
 * shows, hides and orders the panels. It also links the sub-panels to the editor and loads field
 * values from the first object's keyframe node. The shared systemchanging flag stops those
 * programmatic loads from being written back. User edits go through AdvancedCommit, which writes
 * one named property to every selected object and then reports the change, so se must be assigned
 * before any refresh or edit.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DXStudioPlayerDLLLib;

using DXStudio;
using DXStudio.Gadgets;

namespace DXStudio.Instruments
{
	/// <summary>
	/// Instrument to edit the 3D properties of an object within the scene
	/// </summary>
	public class ObjectProperties3DControl : System.Windows.Forms.UserControl
	{
		#region Variables

		/// <summary>
		/// The scene editor this control reads the selection, the scene world and the XML document
		/// from. Nothing here assigns it, so the host must set it before the first RefreshData or
		/// any handler that touches the document.
		/// </summary>
		public SceneEdit3DForm se;
                
                /// <summary>
                /// One row of the type-to-panel table. A type may have many rows, and the same
                /// panel may appear under many types.
                /// </summary>
                private class TypeHasPropPanel
                {
                    /// <summary>
                    /// Type string that GetTypePanels compares exactly and case-sensitively. The
                    /// empty string marks the rows of the default set.
                    /// </summary>
                    public string type;
                    /// <summary>
                    /// Reference to the panel control shown for that type. Rows hold references, so
                    /// one control can be listed under many types.
                    /// </summary>
                    public Control proppanel;
                    
                    public TypeHasPropPanel(string type, Control proppanel)
                    {
                        this.type = type;
                        this.proppanel = proppanel;
                    }
                }

                // Options which effect which panels are visible:
                // Selected Type
                // Number selected
                List<TypeHasPropPanel> typepanels = new List<TypeHasPropPanel>();
                /// <summary>
                /// lastpanels holds the panel set shown after the last refresh, in display order,
                /// compared by reference.
                /// </summary>
                List<System.Windows.Forms.Control> allpanels = new List<System.Windows.Forms.Control>();
                List<Control> lastpanels = new List<System.Windows.Forms.Control>();

		/// <summary>
		/// Set by RefreshMeshData to the selection manager's first item only when exactly one
		/// object is selected, otherwise null. RefreshData clears it at the start of each rebuild.
		/// </summary>
		private SelectedObjectInfo sel;
		/// <summary>
		/// While true, AdvancedCommit and several handlers return without writing to the document.
		/// </summary>
		private bool systemchanging;

		System.Collections.ArrayList removedcontrols = new System.Collections.ArrayList();

		protected System.Drawing.Rectangle dragmousepos = System.Drawing.Rectangle.Empty;
		protected int dragindex;

                /// <summary>
                /// Set true as the last step of Setup, so the type table and allpanels are filled
                /// once and never rebuilt afterwards.
                /// </summary>
                private bool setup = false;
                /// <summary>
                /// lastpanels starts empty, so an empty first set would compare as unchanged. This
                /// forces the first show/hide pass.
                /// </summary>
                bool firstrefresh = true;

                /// <summary>
                /// These sub-panels are created in Setup rather than in InitializeComponent. They
                /// stay null until the first RefreshData has called Setup, and RefreshData reads
                /// their Visible only after that call.
                /// </summary>
                private DXStudio.Instruments.EmitterPropertiesControl emitterProperties1;
                private DXStudio.Instruments.TerrainPropertiesControl terrainPropertiesControl1;
                private DXStudio.Gadgets.PropertyControl propertyControl1;
                private DXStudio.Instruments.LightPropertiesControl lightProperties1;
                private DXStudio.Instruments.LabelControl textEntry1;
                private DXStudio.Instruments.ObjectProperties3D.CameraControl uxCameraControl;
                private DXStudio.Instruments.CollisionControl collisionControl1;
                private DXStudio.Instruments.ObjectProperties3D.PhysicsControl physicsControl1;
                private DXStudio.Instruments.AttachmentControl attachmentControl1;
                private DXStudio.Instruments.AttachmentControlPhysics attachmentControlPhysics1;
                private DXStudio.Instruments.EffectsControl effects1;

                /// <summary>
                /// Container for designer components such as the image list; Dispose releases it.
                /// </summary>
                private System.ComponentModel.IContainer components;
                private System.Windows.Forms.MenuItem menuItemPropertyAdd;
                private System.Windows.Forms.MenuItem menuItemPropertyEdit;
                private System.Windows.Forms.MenuItem menuItem7;
                private System.Windows.Forms.MenuItem menuItemPropertyRemove;
                private System.Windows.Forms.MenuItem menuItemMeshMaterialAdd;
                private System.Windows.Forms.MenuItem menuItemMeshMaterialEdit;
                private System.Windows.Forms.MenuItem menuItem8;
                private System.Windows.Forms.MenuItem menuItemMeshMaterialRemove;
                private System.Windows.Forms.MenuItem menuItem10;
                private System.Windows.Forms.MenuItem menuItemMeshMaterialSelectFaces;
                private System.Windows.Forms.ImageList imageList1;
                /// <summary>
                /// Shared tooltip provider. Setup also registers a tooltip for effects1 through it,
                /// which works because InitializeComponent has created it by then.
                /// </summary>
                private DevComponents.DotNetBar.SuperTooltip superTooltip1;
                private System.Windows.Forms.TextBox textBoxWorldObjectType;
                private System.Windows.Forms.Label labelDefinition;
                private System.Windows.Forms.TextBox textBoxWorldObjectName;
                private System.Windows.Forms.Label labelName;
                private System.Windows.Forms.CheckBox checkBoxVisible;
                /// <summary>
                /// Range 0 to 1. It raises ValueChanging while dragged and ValueChanged when
                /// released, and these map to non-final and final commits.
                /// </summary>
                private DXStudio.Gadgets.ValueSliderControl valueSliderOpacity;
                private System.Windows.Forms.Label label4;
                /// <summary>
                /// RefreshData rewrites its caption with the number of sequence children of the
                /// first selected object.
                /// </summary>
                private System.Windows.Forms.CheckBox checkBoxEditSequences;
                private DXStudio.Gadgets.GroupPanel groupBox1;
                private System.Windows.Forms.CheckBox checkBoxShadowCast;
                private System.Windows.Forms.CheckBox checkBoxShadowShow;
                /// <summary>
                /// Together with uxCustomAlphaRefSpinner it encodes alpharef. Ticked means the
                /// spinner value is stored, unticked means 0 is stored, and 0 is read back as no
                /// custom reference.
                /// </summary>
                private System.Windows.Forms.CheckBox uxCustomAlphaRefCheckBox;
                private DXStudio.Gadgets.GroupPanel groupBoxShadows;
                private System.Windows.Forms.Button buttonPRTCalculate;
                private System.Windows.Forms.CheckBox checkBoxPRT;
                private System.Windows.Forms.CheckBox checkBoxDrawBackfaces;
                /// <summary>
                /// Range 0 to 255 with no decimal places. AdvancedCommit casts its value to int
                /// before writing.
                /// </summary>
                private DXStudio.Gadgets.ValueSpinnerControl uxCustomAlphaRefSpinner;
                private System.Windows.Forms.CheckBox uxAlphaSortFacesCheckBox;
                /// <summary>
                /// Holds every property panel, each docked to the top. The child index of each
                /// panel decides where it appears on screen.
                /// </summary>
                private DXStudio.Gadgets.XPPanel xpPanelEverything;
                private DXStudio.Gadgets.XPPanel xpPanelPropId;
                private DXStudio.Gadgets.XPPanel xpPanelSequences;
                private DXStudio.Gadgets.XPPanel xpPanelPropType;
                private DXStudio.Gadgets.XPPanel xpPanelOpacity;
                private DXStudio.Gadgets.XPPanel xpPanelVisibility;
                private DXStudio.Gadgets.XPPanel xpPanelRendering;
                private DXStudio.Gadgets.GroupPanel groupPanelRendering;
                private DXStudio.Gadgets.XPPanel xpPanelPRT;
                private DXStudio.Gadgets.XPPanel xpPanelShadows;
                private DXStudio.Gadgets.GroupPanel groupPanel1;
                private System.Windows.Forms.CheckBox checkBoxStaticShadowCast;
                private System.Windows.Forms.CheckBox checkBoxStaticShadowShow;
                private DXStudio.Gadgets.XPPanel xpPanelAttachSound;
                /// <summary>
                /// Sits inside xpPanelAttachSound, so its Visible follows that panel. It is linked
                /// in RefreshData and committed in AdvancedCommit only while that panel is shown.
                /// </summary>
                private SoundPickerControl soundPickerControl1;
                private System.Windows.Forms.Label label6;
                private DevComponents.DotNetBar.ButtonX buttonXVisibility;

                /// <summary>
                /// Builds only the designer layout. The type table and the extra panels wait for
                /// the first RefreshData.
                /// </summary>
                public ObjectProperties3DControl()
                {
                    InitializeComponent();
                }

                // Create all the controls, but do not assign them.
                // Run this when DX Studio needs it.
                void Setup()
                {
                    // Runs once, lazily from RefreshData, since the setup flag is only set at the
                    // end.
                    if (setup) return;

                    // Suspend the xp panel
                    xpPanelEverything.SuspendLayout();
                    // Removes the designer-placed panels. They are re-added below together with
                    // the controls created here.
                    xpPanelEverything.Controls.Clear();

                    // Create our child controls.
                    emitterProperties1 = new EmitterPropertiesControl();
                    // Every created panel docks to the top so xpPanelEverything stacks them
                    // vertically. Their stacking order is set later through child indices, not
                    // through creation order.
                    emitterProperties1.Dock = DockStyle.Top;

                    lightProperties1 = new LightPropertiesControl();
                    lightProperties1.Dock = DockStyle.Top;

                    textEntry1 = new DXStudio.Instruments.LabelControl();
                    textEntry1.Dock = DockStyle.Top;

                    uxCameraControl = new DXStudio.Instruments.ObjectProperties3D.CameraControl();
                    uxCameraControl.Dock = DockStyle.Top;

                    physicsControl1 = new DXStudio.Instruments.ObjectProperties3D.PhysicsControl();
                    physicsControl1.Dock = DockStyle.Top;
                    // The physics panel can change its own height, and the docked siblings below
                    // it need a relayout to follow.
                    physicsControl1.SizeChanged += new EventHandler(physicsControl1_SizeChanged);

                    attachmentControl1 = new DXStudio.Instruments.AttachmentControl();
                    attachmentControl1.Dock = DockStyle.Top;

                    attachmentControlPhysics1 = new DXStudio.Instruments.AttachmentControlPhysics();
                    attachmentControlPhysics1.Dock = DockStyle.Top;

                    // Terrain
                    this.terrainPropertiesControl1 = new TerrainPropertiesControl();
                    this.terrainPropertiesControl1.Dock = DockStyle.Top;

                    // Property
                    this.propertyControl1 = new DXStudio.Gadgets.PropertyControl();
                    this.propertyControl1.Dock = DockStyle.Top;

                    collisionControl1 = new CollisionControl();
                    collisionControl1.Dock = DockStyle.Top;

                    effects1 = new DXStudio.Instruments.EffectsControl();
                    // The effects panel gets a fixed starting size of 100 by 110 before docking
                    // stretches its width. The other created panels are given no explicit size
                    // here.
                    effects1.Size = new System.Drawing.Size(100, 110);
                    effects1.Dock = DockStyle.Top;
                    // The tooltip is attached only to the effects panel itself, with a title, body
                    // text and the add icon from the project resources.
                    superTooltip1.SetSuperTooltip(effects1, new DevComponents.DotNetBar.SuperTooltipInfo("Add Effect", "", "Adds a new effect.",
                        DXStudio.Properties.Resources.add_24,null, DevComponents.DotNetBar.eTooltipColor.Blue, true, false, new System.Drawing.Size(0, 0)));

                    // This sets only the initial child order. RefreshData reorders the visible
                    // panels itself.
                    xpPanelEverything.Controls.AddRange(new System.Windows.Forms.Control[] {
                        emitterProperties1,
                        lightProperties1,
                        textEntry1,
                        uxCameraControl,
                        terrainPropertiesControl1,
                        propertyControl1,
                        collisionControl1,
                        xpPanelAttachSound,
                        effects1,
                        xpPanelPRT,
                        xpPanelShadows,
                        xpPanelRendering,
                        physicsControl1,
                        attachmentControl1,
                        attachmentControlPhysics1,
                        xpPanelOpacity,
                        xpPanelVisibility,

                        xpPanelSequences,
                        xpPanelPropType,
                        xpPanelPropId});
                    // Layout stays suspended while all twenty children are added and is then
                    // performed once, so the stack is arranged in a single pass.
                    xpPanelEverything.ResumeLayout(false);
                    xpPanelEverything.PerformLayout();

                    // Every panel whose Visible is driven by RefreshData. A panel missing from
                    // this list keeps whatever Visible it last had, so a new panel must be added
                    // here as well as to the type table.
                    allpanels.Add(xpPanelPropId);
                    allpanels.Add(xpPanelPropType);
                    allpanels.Add(xpPanelSequences);
                    allpanels.Add(xpPanelOpacity);
                    allpanels.Add(xpPanelVisibility);
                    allpanels.Add(xpPanelPRT);
                    allpanels.Add(physicsControl1);
                    allpanels.Add(attachmentControl1);
                    allpanels.Add(attachmentControlPhysics1);
                    allpanels.Add(xpPanelShadows);
                    allpanels.Add(textEntry1);
                    allpanels.Add(uxCameraControl);
                    allpanels.Add(xpPanelRendering);
                    allpanels.Add(collisionControl1);
                    allpanels.Add(lightProperties1);
                    allpanels.Add(emitterProperties1);
                    allpanels.Add(xpPanelAttachSound);
                    allpanels.Add(propertyControl1);
                    allpanels.Add(effects1);
                    allpanels.Add(terrainPropertiesControl1);

                    // Rows under "" are the default set for unlisted types. For each type, the
                    // order of registration is the top-to-bottom order of its panels, because
                    // GetTypePanels keeps it.
                    SetTypeHasPanel("",xpPanelPropId);
                    SetTypeHasPanel("",xpPanelPropType);
                    SetTypeHasPanel("",xpPanelSequences);
                    SetTypeHasPanel("",xpPanelVisibility);
                    SetTypeHasPanel("",xpPanelOpacity);                
                    SetTypeHasPanel("",physicsControl1);
                    SetTypeHasPanel("",attachmentControl1);
                    // attachmentControlPhysics1 appears only in the default rows. RefreshData can
                    // still turn it on for other types, because it sets its Visible from the first
                    // object's solid flag after the show/hide pass.
                    SetTypeHasPanel("",attachmentControlPhysics1);
                    SetTypeHasPanel("",collisionControl1);
                    SetTypeHasPanel("", xpPanelShadows);
                    SetTypeHasPanel("", xpPanelRendering);
                    SetTypeHasPanel("", effects1);
                    SetTypeHasPanel("", xpPanelAttachSound);
                    SetTypeHasPanel("", xpPanelPRT);

                    // A terrain shows its terrain panel between the type box and visibility, with
                    // no opacity, physics, rendering or effects panels. Because it has rows of its
                    // own, none of the default rows apply to it.
                    SetTypeHasPanel("hbterrain", xpPanelPropId);
                    SetTypeHasPanel("hbterrain", xpPanelPropType);
                    SetTypeHasPanel("hbterrain", terrainPropertiesControl1);
                    SetTypeHasPanel("hbterrain", xpPanelVisibility);
                    SetTypeHasPanel("hbterrain", xpPanelSequences);

                    SetTypeHasPanel("group",xpPanelPropId);
                    SetTypeHasPanel("group",xpPanelPropType);
                    SetTypeHasPanel("group",xpPanelSequences);
                    SetTypeHasPanel("group",xpPanelVisibility);
                    SetTypeHasPanel("group",xpPanelOpacity);
                    SetTypeHasPanel("group",xpPanelAttachSound);
                    SetTypeHasPanel("group",attachmentControl1);

                    // A groupfolder shows only the id and type boxes, so every other panel is
                    // hidden for it.
                    SetTypeHasPanel("groupfolder", xpPanelPropId);
                    SetTypeHasPanel("groupfolder", xpPanelPropType);

                    // flattext is the only type with rows for textEntry1, so that label panel
                    // never shows for any other selection.
                    SetTypeHasPanel("flattext", xpPanelPropId);
                    SetTypeHasPanel("flattext", xpPanelPropType);
                    SetTypeHasPanel("flattext", textEntry1);
                    SetTypeHasPanel("flattext", xpPanelVisibility);
                    SetTypeHasPanel("flattext", xpPanelOpacity);
                    SetTypeHasPanel("flattext", xpPanelSequences);             
                    SetTypeHasPanel("flattext", effects1);
                    SetTypeHasPanel("flattext", xpPanelAttachSound);
                    SetTypeHasPanel("flattext",  attachmentControl1);
                    
                    // light is the only type with rows for lightProperties1. It omits opacity,
                    // shadows and rendering, which the default set has.
                    SetTypeHasPanel("light", xpPanelPropId);
                    SetTypeHasPanel("light", xpPanelPropType);
                    SetTypeHasPanel("light", lightProperties1);
                    SetTypeHasPanel("light", xpPanelVisibility);
                    SetTypeHasPanel("light", xpPanelSequences);
                    SetTypeHasPanel("light", effects1);
                    SetTypeHasPanel("light", xpPanelAttachSound);
                    SetTypeHasPanel("light",  attachmentControl1);

                    // A waypoint shows id, type and opacity only, with no visibility or sequences
                    // panel.
                    SetTypeHasPanel("waypoint", xpPanelPropId);
                    SetTypeHasPanel("waypoint", xpPanelPropType);
                    SetTypeHasPanel("waypoint", xpPanelOpacity);

                    // camera is the only type with uxCameraControl. Apart from the default set, it
                    // is also the only one that lists physicsControl1.
                    SetTypeHasPanel("camera", xpPanelPropId);
                    SetTypeHasPanel("camera", xpPanelPropType);
                    SetTypeHasPanel("camera", uxCameraControl);
                    SetTypeHasPanel("camera", physicsControl1);
                    SetTypeHasPanel("camera", xpPanelSequences);
                    SetTypeHasPanel("camera",  attachmentControl1);

                    SetTypeHasPanel("effectpoint", xpPanelPropId);
                    SetTypeHasPanel("effectpoint", xpPanelPropType);
                    SetTypeHasPanel("effectpoint", effects1);
                    SetTypeHasPanel("effectpoint", xpPanelSequences);
                    SetTypeHasPanel("effectpoint", xpPanelAttachSound);
                    SetTypeHasPanel("effectpoint",  attachmentControl1);

                    SetTypeHasPanel("effectplane", xpPanelPropId);
                    SetTypeHasPanel("effectplane", xpPanelPropType);
                    SetTypeHasPanel("effectplane", xpPanelVisibility);
                    SetTypeHasPanel("effectplane", xpPanelOpacity);
                    SetTypeHasPanel("effectplane", xpPanelSequences);
                    SetTypeHasPanel("effectplane", effects1);
                    SetTypeHasPanel("effectplane",  attachmentControl1);

                    SetTypeHasPanel("effectcube", xpPanelPropId);
                    SetTypeHasPanel("effectcube", xpPanelPropType);
                    SetTypeHasPanel("effectcube", effects1);
                    SetTypeHasPanel("effectcube", xpPanelSequences);
                    SetTypeHasPanel("effectcube",  attachmentControl1);

                    // emitter is the only type with emitterProperties1, placed after the sequences
                    // panel in its display order.
                    SetTypeHasPanel("emitter", xpPanelPropId);
                    SetTypeHasPanel("emitter", xpPanelPropType);
                    SetTypeHasPanel("emitter", xpPanelSequences);
                    SetTypeHasPanel("emitter", emitterProperties1);
                    SetTypeHasPanel("emitter", xpPanelAttachSound);
                    SetTypeHasPanel("emitter",  attachmentControl1);

                    // module and control register the same seven panels in the same order. They
                    // are the only types that show propertyControl1.
                    SetTypeHasPanel("module", xpPanelPropId);
                    SetTypeHasPanel("module", xpPanelPropType);
                    SetTypeHasPanel("module", xpPanelSequences);
                    SetTypeHasPanel("module", xpPanelVisibility);
                    SetTypeHasPanel("module", xpPanelOpacity);
                    SetTypeHasPanel("module", propertyControl1);                    
                    SetTypeHasPanel("module",  attachmentControl1);

                    SetTypeHasPanel("control", xpPanelPropId);
                    SetTypeHasPanel("control", xpPanelPropType);
                    SetTypeHasPanel("control", xpPanelSequences);
                    SetTypeHasPanel("control", xpPanelVisibility);
                    SetTypeHasPanel("control", xpPanelOpacity);
                    SetTypeHasPanel("control", propertyControl1);
                    SetTypeHasPanel("control",  attachmentControl1);
                    
                    setup = true;
                }

                void physicsControl1_SizeChanged(object sender, EventArgs e)
                {
                    xpPanelEverything.PerformLayout();
                }


                /// <summary>
                /// Appends a row with no duplicate check. Registering the same pair twice makes
                /// GetTypePanels return that panel twice for the type.
                /// </summary>
                void SetTypeHasPanel(string type, Control panel)
                {
                    typepanels.Add(new TypeHasPropPanel(type, panel));
                }

                /// <summary>
                /// Builds a new list on every call, so callers may change it freely. For example,
                /// "light" yields its eight rows in registration order. A mesh id with no rows
                /// yields the fourteen default rows.
                /// </summary>
                List<Control> GetTypePanels(string type)
                {
                    List<Control> panels = new List<Control>();
                    
                    // Run through the patterns and 
                    // return a list of the controls to 
                    // show for the type.
                    for (int i = 0; i < typepanels.Count; i++)
                    {
                        // Exact, case-sensitive match on the type string.
                        if (typepanels[i].type == type)
                        {
                            panels.Add(typepanels[i].proppanel);                            
                        }
                    }

                    // A type with no rows of its own, such as a mesh id used as the type, falls
                    // back to the rows registered under "". A type with even one row gets only
                    // those rows.
                    if (panels.Count == 0)
                    {
                        for (int i = 0; i < typepanels.Count; i++)
                        {
                            if (typepanels[i].type == "")
                            {
                                panels.Add(typepanels[i].proppanel);
                            }
                        }
                    }

                    return panels;
                }

		/// <summary>
		/// Rebuilds the visible panel set for the current selection, loads the values of the first
		/// selected object, and marks values that differ across a multiple selection as
		/// indeterminate. It needs se to be set, returns early in design mode or while the editor
		/// closes, and sizes the parent for scrolling, which assumes the parent is a DotNetBar
		/// PanelDockContainer.
		/// </summary>
		public void RefreshData(bool final)
		{
                    // Setup runs before the design-mode check, so the panels and table are also
                    // built when the control is hosted in the designer.
                    if (!setup)
                    {
                        Setup();
                    }

                    if (DesignMode == true)
                        return;

                    // se is dereferenced here, so outside design mode se must be assigned before
                    // the first call.
                    if (se.IsClosing)
                        return;

                    // While set, AdvancedCommit and the guarded handlers return, so filling in the
                    // fields does not write them back into the document.
                    systemchanging = true;

                    // Layout is suspended across all the Visible and child index changes below and
                    // resumed once near the end.
                    xpPanelEverything.SuspendLayout();

                    // Reset our selection info
                    sel = null;
                    XmlNode selnodexml = null;

                    // Spin through our selection list and 
                    // cumulatively add controls that are needed.
                    List<Control> panelstoshow = new List<Control>();
                    // If the first entry has no info, the list stays empty, and later objects can
                    // only remove from it, so no panel is shown.
                    for (int i = 0; i < se.Som.Selection.Count; i++)
                    {
                        // SelectionInfo is read by index, with the count taken from the selection
                        // manager. A null entry after the first adds nothing and removes nothing.
                        ObjectInfo infoitem = se.SceneWorld.SelectionInfo(i);
                        if (infoitem != null)
                        {
                            List<Control> itempanel = GetTypePanels(infoitem.type);
                            // Worked case: a light then a flattext. The light's eight panels are
                            // kept only where flattext also lists them, so lightProperties1 drops
                            // out. The id, type, visibility, sequences, effects, sound and
                            // attachment panels remain.
                            if (i == 0)
                            {
                                // The first object's list becomes the working set itself. Later
                                // removals edit that list, which GetTypePanels built fresh for
                                // this call.
                                panelstoshow = itempanel;
                            }
                            else
                            {
                                // Intersects with the panels of each further object, keeping the
                                // first object's order. A panel stays only if every selected type
                                // shows it.
                                for (int j = 0; j < panelstoshow.Count; j++)
                                {
                                    // If the control isn't here 
                                    // then remove it.
                                    if (!itempanel.Contains(panelstoshow[j]))
                                    {
                                        panelstoshow.RemoveAt(j);
                                        j = 0;
                                    }
                                }
                            }
                        }
                    }

                    // These panels are bound to one object only: effects and sequences use
                    // selection index 0, and the id and type boxes hold one value. They are
                    // therefore dropped whenever more than one object is selected.
                    if (se.Som.Selection.Count > 1)
                    {
                        // Continuing the light plus flattext case, these removals leave only the
                        // visibility and attachment panels.
                        panelstoshow.Remove(xpPanelPropId);
                        panelstoshow.Remove(xpPanelPropType);
                        panelstoshow.Remove(effects1);
                        panelstoshow.Remove(xpPanelSequences);
                        panelstoshow.Remove(xpPanelPRT);
                        panelstoshow.Remove(lightProperties1);
                        panelstoshow.Remove(xpPanelAttachSound);
                    }

                    // Only do anything if we've actually changed our panels.
                    bool changedpanels = false;
                    // Order counts as well as membership. The same panels in a different order
                    // count as changed, so that the reordering pass runs.
                    if (lastpanels.Count == panelstoshow.Count)
                    {
                        // For example, last [PropId, PropType, Sequences] against new [PropId,
                        // Sequences, PropType] differs at index 1, so changedpanels is set even
                        // though the members match.
                        for (int i = 0; i < lastpanels.Count; i++)
                        {
                            if (!object.ReferenceEquals(lastpanels[i],panelstoshow[i]))
                            {
                                changedpanels = true;
                            }
                        }
                    }
                    else
                    {
                        changedpanels = true;
                    }

                    // Keeps the list itself, not a copy. The next refresh compares against it.
                    lastpanels = panelstoshow;

                    // Decides whether PerformLayout runs after ResumeLayout. It is set by a
                    // panel-set change, by the physics refresh, or whenever a first-object node is
                    // loaded.
                    bool performlayout = false;

                    // firstrefresh forces this block on the first call, even when the new set is
                    // empty and so equals the empty lastpanels.
                    if (changedpanels || firstrefresh)
                    {
                        // Show or hide the panels.
                        for (int i = 0; i < allpanels.Count; i++)
                        {
                            // Every allpanels entry not in the set is hidden. A panel missing from
                            // allpanels keeps its old Visible, whatever the set says.
                            allpanels[i].Visible = panelstoshow.Contains(allpanels[i]);
                        }
                        
                        // Now move the controls so the sizes match the position assignments we need.
                        for (int i = 0; i < panelstoshow.Count; i++)
                        {
                            // Dock Top lays out controls from the highest child index down, so the
                            // highest index sits at the top. With three panels to show, the first
                            // in the list gets index 2, the second 1 and the third 0, so the list
                            // order becomes the top-to-bottom order. Hidden panels are pushed
                            // above those indices and take no space.
                            if (xpPanelEverything.Controls.GetChildIndex(panelstoshow[i]) != (panelstoshow.Count - 1 - i))
                            {
                                xpPanelEverything.Controls.SetChildIndex(panelstoshow[i], panelstoshow.Count - 1 - i);
                            }
                        }

                        performlayout = true;
                        firstrefresh = false;

                    }

                    // Now set the init properties for each item
                    if (this.lightProperties1.Visible)
                    {
                        // Visible on a child reads false while any parent is hidden, so these
                        // panels are linked only when they are actually on screen.
                        this.lightProperties1.Link(se);
                    }
                    if (this.textEntry1.Visible)
                    {
                        this.textEntry1.Link(se);
                    }
                    if (this.emitterProperties1.Visible)
                    {
                        // The emitter panel is linked to the scene world, not to the editor like
                        // the other panels.
                        this.emitterProperties1.Link(se.SceneWorld);
                    }
                    if (this.collisionControl1.Visible)
                    {
                        this.collisionControl1.Link(se);
                    }
                    if (this.soundPickerControl1.Visible)
                    {
                        // link to form
                        this.soundPickerControl1.Link(se);
                    }
                    if (this.propertyControl1.Visible)
                    {
                        this.propertyControl1.Link(se);
                    }
                    if (this.terrainPropertiesControl1.Visible)
                    {
                        this.terrainPropertiesControl1.Link(se);
                    }
                    if (this.uxCameraControl.Visible)
                    {
                        this.uxCameraControl.Link(se);
                    }
                    if (this.physicsControl1.Visible)
                    {
                        this.physicsControl1.Link(se);
                    }
                    if (this.attachmentControl1.Visible)
                    {
                        this.attachmentControl1.Link(se);
                    }
                    if (this.attachmentControlPhysics1.Visible)
                    {
                        this.attachmentControlPhysics1.Link(se);
                    }

                    // Grows the property grid to its content plus 12 pixels. A FullHeight of zero
                    // or less leaves the height unchanged.
                    if (propertyControl1.FullHeight > 0)
                    {
                        // For example, a FullHeight of 200 sets the grid's Height to 212.
                        propertyControl1.Height = propertyControl1.FullHeight+12;
                    }

                    // Effects are linked to the first selected object even when its panel is
                    // hidden.
                    if (se.Som.Selection.Count > 0)
                    {
                        ObjectInfo info = se.SceneWorld.SelectionInfo(0);
                        
                        if (info != null)
                        {
                            // Link receives the first object's id, not its XML node, and is called
                            // on every refresh that has a selection.
                            effects1.Link(se.SceneWorld,info.id);
                        }
                    }
                    // Now set the specific item's data
                    if (se.Som.Selection.Count > 0)
                    {
                        // The same first entry is read again; it drives all the single-object
                        // field loading below.
                        ObjectInfo info = se.SceneWorld.SelectionInfo(0);
                        if (info != null)
                        {
                            // With one object selected this stores sel. With several it blanks the
                            // id and type boxes, but the assignments just below refill them from
                            // the first object, whose panels are then hidden anyway.
                            RefreshMeshData(final);

                            // Objects are matched by exact id attribute. Only direct sequence
                            // children of the object are counted.
                            selnodexml = XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + info.id + "\"]");
                            // With the first object's node found, the navigator walks only its
                            // direct children; nested sequences are not counted.
                            XPathNavigator nav = selnodexml.CreateNavigator();
                            XPathNodeIterator oit = nav.Select("child::sequence");
                            int osequncount = 0;
                            // Counts by stepping the iterator. For example, three sequence
                            // children give the caption "Edit Sequences (3)".
                            while (oit.MoveNext()) { osequncount++; }
                            checkBoxEditSequences.Text = "Edit Sequences (" + osequncount + ")";
					
                            textBoxWorldObjectName.Text = info.id;
                            textBoxWorldObjectType.Text = info.type;

                            // The toggle is set from whether keyframe editing is already on for
                            // this object. Its handler returns while systemchanging is set, so
                            // this does not call EditSequences again.
                            bool editthisitem = se.SceneWorld.IsEditingKeyframe(info.id);
                            // ninit is the node the fields are read from. When it is null, every
                            // value field below is left as it was.
                            XmlNode ninit = se.SceneWorld.EditKeyframeNode(selnodexml, false);

                            checkBoxEditSequences.Checked = editthisitem;
                            // The toggle is re-enabled on every refresh that has a first object
                            // with info.
                            checkBoxEditSequences.Enabled = true;
					
                            if (ninit != null)
                            {
                                // These starting values stand whenever the reads below leave them
                                // unassigned.
                                float opacity = 1;
                                bool visible = true;
                                bool physicsenable = false;
						
                                XmlRW.GetFloatProperty(ninit, "opacity", ref opacity);
                                XmlRW.GetBooleanProperty(ninit, "visible", ref visible);
                                XmlRW.GetBooleanProperty(ninit, "solid", ref physicsenable);

                                // Enable ("solid") of the first object decides which attachment
                                // panel shows. It overrides the visibility from the type table
                                // after the show/hide pass, is reapplied on every refresh, and
                                // only when ninit was found.
                                bool showResistsForce = !physicsenable;
                                attachmentControl1.Visible = showResistsForce;
                                attachmentControlPhysics1.Visible = physicsenable;

                                // Setting Value raises the slider's event, but AdvancedCommit
                                // returns while the flag is set.
                                valueSliderOpacity.Value = opacity;
                                // Visible shows only two states here. Indeterminate is added
                                // solely by the multi-selection pass further down.
                                checkBoxVisible.CheckState = (visible ? CheckState.Checked : CheckState.Unchecked);
                        
                                if (physicsControl1.Visible)
                                {
                                    // The physics panel gets the same node as both reference and
                                    // subject, and a true result asks for a layout.
                                    performlayout |= physicsControl1.RefreshData(ninit, ninit);
                                }

                                // Force relayout if insert/removal of controls
                                performlayout = true;

                                // Loads shadow, rendering, PRT and sound before the
                                // multi-selection pass, so that pass can still override them with
                                // Indeterminate.
                                AdvancedRefresh(ninit, ninit);
                            }
                        }
                    }
			
                    // Runs while systemchanging is still set, so marking checkboxes Indeterminate
                    // commits nothing.
                    if (se.Som.Selection.Count > 1)
                    {
                        ObjectInfo first = se.SceneWorld.SelectionInfo(0);
                        if (first != null)
                        {
                            // Values from the first object are the reference every other selected
                            // object is compared against.
                            XmlNode firstnodexml = XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + first.id + "\"]");
                            XmlNode firstninit =  se.SceneWorld.EditKeyframeNode(firstnodexml, false);
					
                            for (int i = 1; i < se.Som.Selection.Count; i++)
                            {
                                ObjectInfo info = se.SceneWorld.SelectionInfo(i);
                                if (info != null)
                                {
                                    XmlNode nodexml = XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + info.id + "\"]");
                                    XmlNode ninit = se.SceneWorld.EditKeyframeNode(nodexml, false);

                                    if (ninit != null)
                                    {
                                        if (physicsControl1.Visible)
                                        {
                                            // The physics panel receives the first object's node
                                            // as reference and each further node in turn.
                                            physicsControl1.RefreshData(firstninit, ninit);
                                        }

                                        // Each further object is compared with the first one only.
                                        // This runs after AdvancedRefresh has loaded the first
                                        // object's values, so any mismatch overrides them with
                                        // Indeterminate. Opacity is not compared, so the slider
                                        // shows the first object's value.
                                        if (!XmlRW.NodePropertiesEqual(firstninit, ninit, "visible"))
                                            checkBoxVisible.CheckState = CheckState.Indeterminate;

                                        // For example, two objects with alphasort true and false
                                        // leave the box Indeterminate, while a third matching
                                        // object changes nothing.
                                        if (!XmlRW.NodePropertiesEqual(firstninit, ninit, "alphasort"))
                                            uxAlphaSortFacesCheckBox.CheckState = CheckState.Indeterminate;

                                        if (!XmlRW.NodePropertiesEqual(firstninit, ninit, "drawbackfaces"))
                                            checkBoxDrawBackfaces.CheckState = CheckState.Indeterminate;

                                        if (!XmlRW.NodePropertiesEqual(firstninit, ninit, "shadowshow"))
                                            checkBoxShadowShow.CheckState = CheckState.Indeterminate;

                                        if (!XmlRW.NodePropertiesEqual(firstninit, ninit, "shadowcast"))
                                            checkBoxShadowCast.CheckState = CheckState.Indeterminate;

                                        if (!XmlRW.NodePropertiesEqual(firstninit, ninit, "shadowmapshow"))
                                            checkBoxStaticShadowShow.CheckState = CheckState.Indeterminate;

                                        if (!XmlRW.NodePropertiesEqual(firstninit, ninit, "shadowmapcast"))
                                            checkBoxStaticShadowCast.CheckState = CheckState.Indeterminate;
                                    }
                                }

                            }
                        }
                    }

                        // Reconnect our events.
                        systemchanging = false;
                        // The layout pass is skipped unless the panel set changed or the physics
                        // refresh asked for it.
                        xpPanelEverything.ResumeLayout(false);
                        if (performlayout)
                        {
                            xpPanelEverything.PerformLayout();
                        }

                        // If we are hosted in a panel, resize
                        if (this.Parent != null)
                        {
                            ((DevComponents.DotNetBar.PanelDockContainer)this.Parent).AutoScroll = true;
                            ((DevComponents.DotNetBar.PanelDockContainer)this.Parent).AutoScrollMinSize = new Size(0, xpPanelEverything.PreferredSize.Height);
                        }

		}

                /// <summary>
                /// Acts on the first selected object only, and does nothing when it has no info.
                /// </summary>
                public void DoEditScript()
                {
                    ObjectInfo info = se.SceneWorld.SelectionInfo(0);

                    if (info == null) return;

                    se.EditScript(info.id);
                }

                /// <summary>
                /// Returns null when nothing is selected or when the definition found is not an
                /// ObjectDef3D.
                /// </summary>
                ObjectDef3D GetObjectDef()
                {
                    ObjectInfo info = se.SceneWorld.SelectionInfo(0);
                    if (info != null)
                    {
                        // The as cast turns a definition that is not an ObjectDef3D into null.
                        // AdvancedRefresh then leaves PRT unticked, and the shadow handlers let
                        // the tick through.
                        return se.SceneWorld.FindObjectDefForObject(info.id) as ObjectDef3D;
                    }
                    return null;
                }

                /// <summary>
                /// Builds a dotted path from the root frame down, with unnamed frames shown as
                /// "[group]". For example, a frame "arm" under an unnamed child of "body" gives
                /// "body.[group].arm". A null frame gives "".
                /// </summary>
                string GetFullTreeName(FrameInfo fi)
                {
                    if (fi == null) return "";

                    // Recursion climbs one parent per level until a null parent returns "", so the
                    // path starts at the topmost named or unnamed frame.
                    string parent = this.GetFullTreeName(fi.MyFrameParent);
                    string me = string.Empty;
                    // A null name and an empty name both become "[group]".
                    if (fi.Name != null) me = fi.Name;
                    if (me.Length == 0) me = "[group]";
                    
                    if (parent.Length > 0)
                    {
                        return parent + "." + me;
                    }

                    return me;
                }

                /// <summary>
                /// Loads the shadow, rendering, PRT and sound fields from ninit, the first object's
                /// node. PRT is read from the object definition instead.
                /// </summary>
                void AdvancedRefresh(XmlNode selnodexml, XmlNode ninit)
                {
                    // These starting values stand whenever the reads leave them unassigned. A node
                    // without alpharef therefore reads as 0, meaning no custom reference.
                    bool shadowcast = false;

                    bool shadowshow = false;

                    bool drawbackfaces = false;
                    
                    bool alphasort = false;
                    int alpharef = 0;

                    bool shadowmapcast = false;
                    bool shadowmapshow = false;

                    XmlRW.GetBooleanProperty(ninit, "shadowcast", ref shadowcast);
                    XmlRW.GetBooleanProperty(ninit, "shadowshow", ref shadowshow);

                    XmlRW.GetBooleanProperty(ninit, "drawbackfaces", ref drawbackfaces);
                    
                    XmlRW.GetIntProperty(ninit, "alpharef", ref alpharef);
				
                    XmlRW.GetBooleanProperty(ninit, "alphasort", ref alphasort);
				
                    XmlRW.GetBooleanProperty(ninit, "shadowmapcast", ref shadowmapcast);
                    XmlRW.GetBooleanProperty(ninit, "shadowmapshow", ref shadowmapshow);

                    // PRT is kept on the object definition, not on the keyframe node. The box is
                    // ticked exactly when that definition has a prt child.
                    bool prtlight = false;
                    // No definition, no matching objectdef node, or no prt child each leave the
                    // PRT box unticked.
                    ObjectDef3D od = GetObjectDef();
                    if (od != null)
                    {
                        // The definition node is found by exact id anywhere in the document, not
                        // only under the object.
                        XmlNode odn = XmlRW.FastGetNode(se.MemPack.Root, "descendant::objectdef[attribute::id=\"" + od.Id + "\"]");
                        if (odn != null)
                        {
                            XmlNode prtn = XmlRW.FastGetNode(odn, "child::prt");
                            if (prtn != null)
                            {
                                prtlight = true;
                            }
                        }
                    }
				
                    // AdvancedRefresh sets this flag and restores its earlier value itself, so on
                    // return it is still true when the caller had already set it true.
                    bool wassystemchanging = systemchanging;
                    systemchanging = true;
                    checkBoxShadowCast.CheckState = (shadowcast ? CheckState.Checked : CheckState.Unchecked);
                    checkBoxShadowShow.CheckState = (shadowshow ? CheckState.Checked : CheckState.Unchecked);

                    this.checkBoxStaticShadowCast.CheckState = shadowmapcast ? CheckState.Checked : CheckState.Unchecked;
                    this.checkBoxStaticShadowShow.CheckState = shadowmapshow ? CheckState.Checked : CheckState.Unchecked;

                    checkBoxDrawBackfaces.CheckState = (drawbackfaces ? CheckState.Checked : CheckState.Unchecked);
                    // PRT is never compared across objects, since its panel is dropped whenever
                    // more than one object is selected.
                    checkBoxPRT.Checked = prtlight;
                    uxAlphaSortFacesCheckBox.CheckState = (alphasort ? CheckState.Checked : CheckState.Unchecked);
				
                    // Non-zero means a custom reference is set. For example, a stored 128 ticks
                    // the box and puts 128 in the spinner.
                    if (alpharef != 0)
                    {
                        this.uxCustomAlphaRefCheckBox.Checked = true; ;
                        // Setting Value raises the spinner's ValueChanged, and AdvancedCommit
                        // returns because systemchanging is still set.
                        this.uxCustomAlphaRefSpinner.Value = alpharef;
                        this.uxCustomAlphaRefSpinner.Enabled = true;
                    }
                    else
                    {
                        this.uxCustomAlphaRefCheckBox.Checked = false;
                        // The spinner keeps its previous value while disabled, and that value is
                        // what shows if the box is ticked again.
                        this.uxCustomAlphaRefSpinner.Enabled = false;
                    }

                    string soundname = string.Empty;
                    // A missing sound property leaves soundname empty, and that empty name is
                    // handed to the picker.
                    XmlRW.GetStringProperty(ninit, "sound", ref soundname);
                    this.soundPickerControl1.SelSound = soundname;
                    systemchanging = wassystemchanging;
                }

                /// <summary>
                /// Final-commit overload used by the checkbox, spinner and sound handlers and by
                /// the slider's ValueChanged.
                /// </summary>
                void AdvancedCommit(string propname)
                {
                    AdvancedCommit(propname, true);
                }

                void AdvancedCommit(string propname, bool final)
                {
                    // Every value handler funnels here. The flag and design mode stop writes
                    // during programmatic updates and in the designer.
                    if (systemchanging) return;

                    if (DesignMode == true)
                        return;

                    // Only the property named by propname is written, on every selected object,
                    // through the keyframe node for that property. A name that matches none of the
                    // blocks below writes nothing but still reaches the change notice at the end.
                    bool all = false;
				
                    // Spin through all of the objects.
                    for (int i = 0; i < se.Som.Selection.Count; i++)
                    {
                        // Objects without info are skipped. Each of the rest is looked up by exact
                        // id in the document.
                        ObjectInfo info = se.SceneWorld.SelectionInfo(i);
                        if (info != null)
                        {
                            // The scene world is cast to World3D for the shadow, rendering and
                            // sound writes, while opacity and visible go through SceneWorld
                            // directly.
                            World3D w3d = (World3D)se.SceneWorld;
                            XmlNode selnodexml = XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + info.id + "\"]");
                            XmlNode node = null;
					
                            // CheckBox.Checked is true for an indeterminate box, so committing
                            // from a box left indeterminate by a mixed selection writes true to
                            // every selected object.
                            if (all || String.Equals(propname, "opacity"))
                            {
                                // Opacity and visible are written whatever panels are showing,
                                // unlike the shadow, rendering and sound groups below.
                                node = se.SceneWorld.EditKeyframeNode(selnodexml, true, "opacity");
                                XmlRW.SetFloatProperty(node, "opacity", valueSliderOpacity.Value);
                            }
                            if (all || String.Equals(propname, "visible"))
                            {
                                node = se.SceneWorld.EditKeyframeNode(selnodexml, true, "visible");
                                XmlRW.SetBooleanProperty(node, "visible", checkBoxVisible.Checked);
                            }
					
                            // Shadow, rendering and sound values are written only while their
                            // panel is visible. A hidden panel's property is left untouched on the
                            // objects.
                            if (this.xpPanelShadows.Visible)
                            {
                                if (all || String.Equals(propname, "shadowcast"))
                                {
                                    node = w3d.EditKeyframeNode(selnodexml, true, "shadowcast"); 
                                    XmlRW.SetBooleanProperty(node, "shadowcast", checkBoxShadowCast.Checked);
                                }

                                if (all || String.Equals(propname, "shadowshow"))
                                {
                                    node = w3d.EditKeyframeNode(selnodexml, true, "shadowshow"); 
                                    XmlRW.SetBooleanProperty(node, "shadowshow", checkBoxShadowShow.Checked);
                                }

                                if (all || String.Equals(propname, "shadowmapcast"))
                                {
                                    node = w3d.EditKeyframeNode(selnodexml, true, "shadowmapcast"); 
                                    XmlRW.SetBooleanProperty(node, "shadowmapcast", this.checkBoxStaticShadowCast.Checked);
                                }

                                if (all || String.Equals(propname, "shadowmapshow"))
                                {
                                    node = w3d.EditKeyframeNode(selnodexml, true, "shadowmapshow"); 
                                    XmlRW.SetBooleanProperty(node, "shadowmapshow", this.checkBoxStaticShadowShow.Checked);
                                }
                            }

                            if (this.xpPanelRendering.Visible)
                            {
                                if (all || String.Equals(propname, "drawbackfaces"))
                                {
                                    node = w3d.EditKeyframeNode(selnodexml, true, "drawbackfaces"); 
                                    XmlRW.SetBooleanProperty(node, "drawbackfaces", checkBoxDrawBackfaces.Checked);
                                }

                                if (all || String.Equals(propname, "alphasort"))
                                {
                                    node = w3d.EditKeyframeNode(selnodexml, true, "alphasort"); 
                                    XmlRW.SetBooleanProperty(node, "alphasort", uxAlphaSortFacesCheckBox.Checked);
                                }
                                // Unticked stores 0, the value AdvancedRefresh treats as "no
                                // custom reference" and shows as an unticked box with the spinner
                                // disabled.
                                if (all || String.Equals(propname,"alpharef"))
                                {
                                    if (this.uxCustomAlphaRefCheckBox.Checked)
                                    {
                                        node = w3d.EditKeyframeNode(selnodexml, true, "alpharef"); 
                                        // The spinner value is cast to int. With no decimal places
                                        // it is already whole, so a spinner at 128 writes 128.
                                        XmlRW.SetIntProperty(node, "alpharef", (int)uxCustomAlphaRefSpinner.Value);
                                    }
                                    else
                                    {
                                        node = w3d.EditKeyframeNode(selnodexml,true,"alpharef");
                                        XmlRW.SetIntProperty(node,"alpharef",0);                                    
                                    }

                                }
                            }

                            if (this.xpPanelAttachSound.Visible)
                            {
                                if (all || String.Equals(propname,"sound")) 
                                {
                                    node = w3d.EditKeyframeNode(selnodexml,true,"sound");
                                    // Writes the picker's current selection as it stands, an empty
                                    // name included.
                                    XmlRW.SetStringProperty(node,"sound",this.soundPickerControl1.SelSound);
                                }
                            }
                        }
                    }

                    // A final commit records a named document change, e.g. "Edit 'opacity' Object
                    // Property". A non-final one, sent while the opacity slider is being dragged,
                    // only signals the world to update, so a drag records no named change per
                    // tick.
                    if (final)
                    {
                        se.ChangedDoc("Edit '" + propname + "' Object Property");
                    }
                    else
                    {
                        se.SceneWorld.Changed();
                    }
                }

                /// <summary>
                /// Update mesh data from selection
                /// </summary>
                private void RefreshMeshData(bool final)
                {
                    // Returns without touching sel or the text boxes while the editor is closing.
                    if (se.IsClosing)
                        return;

                    ObjectInfo selinfo = se.SceneWorld.SelectionInfo(0);
                    sel = null;

                    // sel is kept only for a single selection. Otherwise it is cleared, and the id
                    // and type boxes are blanked.
                    if (selinfo != null && se.Som.Selection.Count == 1)
                    {
                        // sel takes the selection manager's first item, not the SelectionInfo
                        // entry used elsewhere in this control.
                        sel = se.Som.FirstItem;

                        return;
                    }

                    this.textBoxWorldObjectName.Text = string.Empty;
                    this.textBoxWorldObjectType.Text = string.Empty;
                }

                /// <summary>
                /// Raises the item's Click through BaseItem, which runs its handlers just as a user
                /// click would.
                /// </summary>
                private void SelectButton(DevComponents.DotNetBar.ButtonItem bi)
                {
                    ((DevComponents.DotNetBar.BaseItem)bi).RaiseClick();
                }

                #endregion

                #region Configuration


                private void checkBoxObjectKeyframeEdit_CheckedChanged(object sender, EventArgs e)
                {
                    if (se == null || DXStudioRootForm.Instance.sct == null || se.SceneWorld == null || se.SceneWorld.SelectionManager == null || se.SceneWorld.SelectionManager.Selection.Count == 0) return;

                    // The flag check comes after the null checks. A Checked change made by
                    // RefreshData while the flag is up is ignored here.
                    if (systemchanging) return;

                    // Sequence editing is toggled for the first selected object only. The guard
                    // above returns when nothing is selected or the root form has no sct.
                    se.SceneWorld.EditSequences(se, se.SceneWorld.SelectionInfo(0).id, this.checkBoxEditSequences.Checked);

                    // After the toggle the editor is asked to update its world, with true as the
                    // argument.
                    this.se.UpdateWorld(true);
                }


                private void buttonObjectRename_Click(object sender, EventArgs e)
                {
                    this.se.RenameSel();
                }

                private void listBoxFileMaterials_DoubleClick(object sender, EventArgs e)
                {
                }

                private void barItemEdit_Click(object sender, EventArgs e)
                {
                    DoEditScript();
                }

                private void checkBoxPosition_CheckedChanged(object sender, EventArgs e)
                {
                }

                private void checkBoxNormal_CheckedChanged(object sender, EventArgs e)
                {
                }

                private void checkBoxTextureMap_CheckedChanged(object sender, EventArgs e)
                {
                }

                private void checkBoxSkinned_CheckedChanged(object sender, EventArgs e)
                {
                }

                private void barItemEditFacesFinished_Click(object sender, EventArgs e)
                {
                }

                private void barItemEditVerticesFinished_Click(object sender, EventArgs e)
                {
                }

                private void ObjectProperties_Load(object sender, EventArgs e)
                {
                }

                private void chartSettingsColumn1_Load(object sender, EventArgs e)
                {

                }


                #region material id
                
                private void comboBoxPaintbrushMaterial_SelectedIndexChanged(object sender, EventArgs e)
                {
                }
                #endregion

                private void checkBoxVisible_CheckedChanged(object sender, EventArgs e)
                {
                        // No flag check is needed here, because AdvancedCommit itself returns
                        // while systemchanging is set.
                        AdvancedCommit("visible");
                }

                private void navigationPane1_Load(object sender, EventArgs e)
                {

                }

                private void navigationPaneProperties_PanelChanging(object sender, DevComponents.DotNetBar.PanelChangingEventArgs e)
                {
                    if (systemchanging) return;
                }

                private void valueSpinnerSpeed_ValueChanging(object sender, EventArgs e)
                {

                }

                private void valueSpinnerSoften_ValueChanging(object sender, EventArgs e)
                {

                }

                private void valueSliderOpacity_ValueChanged(object sender, EventArgs e)
                {
                        // Final commit when the slider settles, which records one named document
                        // change.
                        AdvancedCommit("opacity");
                }

                private void valueSliderOpacity_ValueChanging(object sender, EventArgs e)
                {
                        // Non-final commit while dragging. Values are written to every selected
                        // object on each step, but only SceneWorld.Changed is signalled.
                        AdvancedCommit("opacity", false);
                }

		private void checkBoxDrawBackfaces_CheckedChanged(object sender, EventArgs e)
		{
			AdvancedCommit("drawbackfaces");
		}

		private void checkBoxShadowCast_CheckedChanged_1(object sender, EventArgs e)
		{
			// Returning early also keeps RefreshData from triggering the mesh check and its
			// message box while it loads values.
			if (systemchanging) return;
			
			// Only ticking is checked. A null definition passes. A definition with no RootFrame is
			// refused, as the message says, because it is not mesh based.
			if (this.checkBoxShadowCast.Checked)
			{
				ObjectDef3D od = GetObjectDef();
				if (od != null && od.RootFrame == null)
				{
					Utils.ShowMessageBox("Shadow casting can only be performed on mesh based objects.","Mesh Not Found",MessageBoxButtons.OK,MessageBoxIcon.Stop);
					// Unticking here re-enters this handler with Checked false, which passes the
					// check and commits false for shadowcast.
					checkBoxShadowCast.Checked = false;

					return;
				}
			}

			AdvancedCommit("shadowcast");
		}
		private void checkBoxShadowShow_CheckedChanged_1(object sender, EventArgs e)
		{
			if (systemchanging) return;
			
			AdvancedCommit("shadowshow");
		}

		private void checkBoxPRT_CheckedChanged(object sender, EventArgs e)
		{
			if (systemchanging) return;

			// Works on the definition of the first selected object only, whatever else is
			// selected.
			ObjectDef3D od = GetObjectDef();
			if (od != null)
			{
				XmlNode odn = XmlRW.FastGetNode(se.MemPack.Root, "descendant::objectdef[attribute::id=\"" + od.Id + "\"]");

				// Unticking deletes the prt child from the definition node and records the change.
				// Ticking writes nothing itself.
				if (!checkBoxPRT.Checked)
				{
					// Pull any existing PRT data out if it exists.

					if (odn != null)
					{
						XmlNode prtn = XmlRW.FastGetNode(odn, "child::prt");
						if (prtn != null)
						{
							prtn.ParentNode.RemoveChild(prtn);
							se.ChangedDoc("Remove PRT");
						}
					}

				}
				else
				{
					if (odn != null)
					{
						XmlNode prtn = XmlRW.FastGetNode(odn, "child::prt");
						// Calculation starts only when no prt data exists yet. Ticking when data
						// is already present does nothing.
						if (prtn == null)
						{
							// run prt 
							buttonPRTCalculate.PerformClick();
						}
					}
				}
			}
		}

		private void lightProperties1_Load(object sender, EventArgs e)
		{

		}

		private void uxCustomAlphaRefCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (!systemchanging)
			{
				// Raising the flag stops the spinner's ValueChanged from committing while it is
				// adjusted, so only the single commit below runs.
				systemchanging = true;

				// The spinner follows the box, enabled when ticked and disabled when unticked.
				this.uxCustomAlphaRefSpinner.Enabled = this.uxCustomAlphaRefCheckBox.Checked;
				// A stored alpharef of 0 is read back as "no custom reference", so a ticked box
				// must never store 0. For example, a spinner at 0 is raised to 1 before the
				// commit.
				if (uxCustomAlphaRefSpinner.Value < 1)
				{
					uxCustomAlphaRefSpinner.Value = 1;
				}

				// The flag is lowered before committing, so this handler's own single commit goes
				// through. Because the clamp above runs either way, unticking also moves a 0
				// spinner to 1, yet the commit stores 0 since the box is unticked.
				systemchanging = false;
				AdvancedCommit("alpharef");
			}
		}

		private void uxCustomAlphaRefSpinner_ValueChanged(object sender, EventArgs e)
		{
				// Commits only user changes. During RefreshData and during the checkbox handler,
				// the flag makes AdvancedCommit return.
				AdvancedCommit("alpharef");
		}

		private void uxAlphaSortFacesCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			AdvancedCommit("alphasort");
		}

		private void buttonChangeType_Click(object sender, EventArgs e)
		{
			se.ChangeTypeSel();
		}

		private void checkBoxStaticShadowCast_CheckedChanged(object sender, EventArgs e)
		{
			if (systemchanging) return;
			
			if (this.checkBoxStaticShadowCast.Checked)
			{
				ObjectDef3D od = GetObjectDef();
				if (od != null && od.RootFrame == null)
				{
					Utils.ShowMessageBox("Shadow casting can only be performed on mesh based objects.","Mesh Not Found",MessageBoxButtons.OK,MessageBoxIcon.Stop);
					// Unticking here re-enters this handler, which then commits false for
					// shadowmapcast.
					checkBoxStaticShadowCast.Checked = false;

					return;
				}
			}

			AdvancedCommit("shadowmapcast");
		}

		private void checkBoxStaticShadowShow_CheckedChanged(object sender, EventArgs e)
		{
			// Unlike static shadow casting, showing static shadows has no mesh check before
			// committing.
			AdvancedCommit("shadowmapshow");
		}

                private void soundPickerControl1_SelSoundChanged(object sender, EventArgs e)
                {
                    // Committed only while xpPanelAttachSound is visible, because AdvancedCommit
                    // checks that panel before writing sound.
                    AdvancedCommit("sound");
                }

                private void groupPanelRendering_Enter(object sender, EventArgs e)
                {

                }

		private void buttonXVisibility_Click(object sender, EventArgs e)
		{

			// The using block disposes the form once the modal dialog closes.
			using (AreaVisibilityForm vizform = new AreaVisibilityForm())
			{
            // The dialog is given the editor before it is shown.
            vizform.Link(se);
			// Modal, and owned by this control.
			vizform.ShowDialog(this);
			}
		}

		private void checkBoxDOF_CheckedChanged(object sender, EventArgs e)
		{
			AdvancedCommit("camera.dofEnable");
		}

		private void valueSpinnerControlDOFDistance_ValueChanged(object sender, EventArgs e)
		{
			AdvancedCommit("camera.dofDistance");
		}

		private void valueSpinnerControlDOFRange_ValueChanged(object sender, EventArgs e)
		{
			AdvancedCommit("camera.dofRange");
		}

		private void valueSpinnerControlDOFBlur_ValueChanged(object sender, EventArgs e)
		{
			AdvancedCommit("camera.dofBlur");
		}

        private void textEntry1_Load(object sender, EventArgs e)
        {

        }

        private void groupBoxPhysics_SizeChanged(object sender, EventArgs e)
        {

        }

        private void xpPanelEverything_SizeChanged(object sender, EventArgs e)
        {

        }

        private void valueSpinnerControlPhysicsCharacterRadius_Load(object sender, EventArgs e)
        {

        }

        private void ObjectProperties3DControl_Scroll(object sender, ScrollEventArgs e)
        {
        }

        private void textBoxWorldObjectName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {                        
        }

        private void textBoxWorldObjectName_Validated(object sender, EventArgs e)
        {
            // Validated follows leaving the box once validation passes. The text goes to the
            // editor as typed, an empty string included.
            se.RenameSel(textBoxWorldObjectName.Text);
        }

        private void textBoxWorldObjectType_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void textBoxWorldObjectType_Validated(object sender, EventArgs e)
        {
            // The typed string is passed to the editor as given, whether a built-in type or a mesh
            // id. On the next refresh, GetTypePanels picks panels by it.
            se.ChangeTypeSel(textBoxWorldObjectType.Text);
        }

        private void textBoxWorldObjectName_KeyPress(object sender, KeyPressEventArgs e)
        {            
        }

        /// <summary>
        /// Return commits at once. Leaving the box commits again through Validated.
        /// </summary>
        private void textBoxWorldObjectName_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return)
                se.RenameSel(textBoxWorldObjectName.Text);
        }

        private void textBoxWorldObjectType_KeyDown(object sender, KeyEventArgs e)
        {
            // Return commits at once here too, and leaving the box commits again through
            // Validated.
            if (e.KeyCode == Keys.Return)
                se.ChangeTypeSel(textBoxWorldObjectType.Text);
        }

        private void textBoxWorldObjectName_Leave(object sender, EventArgs e)
        {}

        private void textBoxWorldObjectType_Leave(object sender, EventArgs e)
        {}

        #endregion

        /// <summary>
        /// Disposes the designer container when disposing. Panels created in Setup are children of
        /// xpPanelEverything, so the base call disposes them along with the rest of the control
        /// tree.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Setup later clears xpPanelEverything and re-adds these panels along
        /// with the controls it creates.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectProperties3DControl));
            this.menuItemPropertyAdd = new System.Windows.Forms.MenuItem();
            this.menuItemPropertyEdit = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.menuItemPropertyRemove = new System.Windows.Forms.MenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.menuItemMeshMaterialAdd = new System.Windows.Forms.MenuItem();
            this.menuItemMeshMaterialEdit = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.menuItemMeshMaterialRemove = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.menuItemMeshMaterialSelectFaces = new System.Windows.Forms.MenuItem();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.checkBoxEditSequences = new System.Windows.Forms.CheckBox();
            this.textBoxWorldObjectType = new System.Windows.Forms.TextBox();
            this.textBoxWorldObjectName = new System.Windows.Forms.TextBox();
            this.xpPanelEverything = new DXStudio.Gadgets.XPPanel();
            this.xpPanelAttachSound = new DXStudio.Gadgets.XPPanel();
            this.soundPickerControl1 = new SoundPickerControl();
            this.label6 = new System.Windows.Forms.Label();
            this.xpPanelPRT = new DXStudio.Gadgets.XPPanel();
            this.groupBoxShadows = new DXStudio.Gadgets.GroupPanel();
            this.buttonPRTCalculate = new System.Windows.Forms.Button();
            this.checkBoxPRT = new System.Windows.Forms.CheckBox();
            this.xpPanelShadows = new DXStudio.Gadgets.XPPanel();
            this.groupPanel1 = new DXStudio.Gadgets.GroupPanel();
            this.checkBoxStaticShadowShow = new System.Windows.Forms.CheckBox();
            this.checkBoxStaticShadowCast = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new DXStudio.Gadgets.GroupPanel();
            this.checkBoxShadowShow = new System.Windows.Forms.CheckBox();
            this.checkBoxShadowCast = new System.Windows.Forms.CheckBox();
            this.xpPanelRendering = new DXStudio.Gadgets.XPPanel();
            this.groupPanelRendering = new DXStudio.Gadgets.GroupPanel();
            this.uxAlphaSortFacesCheckBox = new System.Windows.Forms.CheckBox();
            this.uxCustomAlphaRefSpinner = new DXStudio.Gadgets.ValueSpinnerControl();
            this.uxCustomAlphaRefCheckBox = new System.Windows.Forms.CheckBox();
            this.checkBoxDrawBackfaces = new System.Windows.Forms.CheckBox();
            this.xpPanelOpacity = new DXStudio.Gadgets.XPPanel();
            this.valueSliderOpacity = new DXStudio.Gadgets.ValueSliderControl();
            this.label4 = new System.Windows.Forms.Label();
            this.xpPanelVisibility = new DXStudio.Gadgets.XPPanel();
            this.buttonXVisibility = new DevComponents.DotNetBar.ButtonX();
            this.checkBoxVisible = new System.Windows.Forms.CheckBox();
            this.xpPanelSequences = new DXStudio.Gadgets.XPPanel();
            this.xpPanelPropType = new DXStudio.Gadgets.XPPanel();
            this.labelDefinition = new System.Windows.Forms.Label();
            this.xpPanelPropId = new DXStudio.Gadgets.XPPanel();
            this.labelName = new System.Windows.Forms.Label();
            this.xpPanelEverything.SuspendLayout();
            this.xpPanelAttachSound.SuspendLayout();
            this.xpPanelPRT.SuspendLayout();
            this.groupBoxShadows.SuspendLayout();
            this.xpPanelShadows.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.xpPanelRendering.SuspendLayout();
            this.groupPanelRendering.SuspendLayout();
            this.xpPanelOpacity.SuspendLayout();
            this.xpPanelVisibility.SuspendLayout();
            this.xpPanelSequences.SuspendLayout();
            this.xpPanelPropType.SuspendLayout();
            this.xpPanelPropId.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuItemPropertyAdd
            // 
            this.menuItemPropertyAdd.Index = -1;
            this.menuItemPropertyAdd.Text = "";
            // 
            // menuItemPropertyEdit
            // 
            this.menuItemPropertyEdit.Index = -1;
            this.menuItemPropertyEdit.Text = "";
            // 
            // menuItem7
            // 
            this.menuItem7.Index = -1;
            this.menuItem7.Text = "";
            // 
            // menuItemPropertyRemove
            // 
            this.menuItemPropertyRemove.Index = -1;
            this.menuItemPropertyRemove.Text = "";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "");
            this.imageList1.Images.SetKeyName(6, "");
            this.imageList1.Images.SetKeyName(7, "");
            this.imageList1.Images.SetKeyName(8, "");
            this.imageList1.Images.SetKeyName(9, "");
            this.imageList1.Images.SetKeyName(10, "");
            this.imageList1.Images.SetKeyName(11, "");
            this.imageList1.Images.SetKeyName(12, "");
            this.imageList1.Images.SetKeyName(13, "");
            this.imageList1.Images.SetKeyName(14, "");
            this.imageList1.Images.SetKeyName(15, "");
            // 
            // menuItemMeshMaterialAdd
            // 
            this.menuItemMeshMaterialAdd.Index = -1;
            this.menuItemMeshMaterialAdd.Text = "Add Material...";
            // 
            // menuItemMeshMaterialEdit
            // 
            this.menuItemMeshMaterialEdit.Index = -1;
            this.menuItemMeshMaterialEdit.Text = "Edit Material...";
            // 
            // menuItem8
            // 
            this.menuItem8.Index = -1;
            this.menuItem8.Text = "-";
            // 
            // menuItemMeshMaterialRemove
            // 
            this.menuItemMeshMaterialRemove.Index = -1;
            this.menuItemMeshMaterialRemove.Text = "Remove Material";
            // 
            // menuItem10
            // 
            this.menuItem10.Index = -1;
            this.menuItem10.Text = "-";
            // 
            // menuItemMeshMaterialSelectFaces
            // 
            this.menuItemMeshMaterialSelectFaces.Index = -1;
            this.menuItemMeshMaterialSelectFaces.Text = "Select Faces Using Material";
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.superTooltip1.MinimumTooltipSize = new System.Drawing.Size(150, 50);
            this.superTooltip1.PositionBelowControl = false;
            // 
            // checkBoxEditSequences
            // 
            this.checkBoxEditSequences.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxEditSequences.AutoSize = true;
            this.checkBoxEditSequences.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxEditSequences.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxEditSequences.Location = new System.Drawing.Point(3, 3);
            this.checkBoxEditSequences.Name = "checkBoxEditSequences";
            this.checkBoxEditSequences.Size = new System.Drawing.Size(214, 23);
            this.superTooltip1.SetSuperTooltip(this.checkBoxEditSequences, new DevComponents.DotNetBar.SuperTooltipInfo("Sequences", "", "Sequences are the DX Studio level keyframed movements/rotations/scales/etc, where the target is an object in the Objects list.  For example, a camera's movement would be stored in a Sequence.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.checkBoxEditSequences.TabIndex = 26;
            this.checkBoxEditSequences.Text = "Edit Sequences";
            this.checkBoxEditSequences.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxEditSequences.CheckedChanged += new System.EventHandler(this.checkBoxObjectKeyframeEdit_CheckedChanged);
            // 
            // textBoxWorldObjectType
            // 
            this.textBoxWorldObjectType.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxWorldObjectType.Location = new System.Drawing.Point(0, 15);
            this.textBoxWorldObjectType.Name = "textBoxWorldObjectType";
            this.textBoxWorldObjectType.Size = new System.Drawing.Size(220, 20);
            this.superTooltip1.SetSuperTooltip(this.textBoxWorldObjectType, new DevComponents.DotNetBar.SuperTooltipInfo("The type of the object.", "", "Build in types include 'light', 'camera', 'effectpoint'.  You can also use the id of a mesh here.\r\n\r\nPress ENTER to commit any changes.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.textBoxWorldObjectType.TabIndex = 23;
            this.textBoxWorldObjectType.Text = "snowman";
            this.textBoxWorldObjectType.Validated += new System.EventHandler(this.textBoxWorldObjectType_Validated);
            this.textBoxWorldObjectType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxWorldObjectType_KeyDown);
            this.textBoxWorldObjectType.Leave += new System.EventHandler(this.textBoxWorldObjectType_Leave);
            this.textBoxWorldObjectType.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxWorldObjectType_Validating);
            // 
            // textBoxWorldObjectName
            // 
            this.textBoxWorldObjectName.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxWorldObjectName.Location = new System.Drawing.Point(0, 15);
            this.textBoxWorldObjectName.Name = "textBoxWorldObjectName";
            this.textBoxWorldObjectName.Size = new System.Drawing.Size(220, 20);
            this.superTooltip1.SetSuperTooltip(this.textBoxWorldObjectName, new DevComponents.DotNetBar.SuperTooltipInfo("The string id of the object.", "", "Press ENTER to commit any change.", null, null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
            this.textBoxWorldObjectName.TabIndex = 21;
            this.textBoxWorldObjectName.Text = "snowman1";
            this.textBoxWorldObjectName.Validated += new System.EventHandler(this.textBoxWorldObjectName_Validated);
            this.textBoxWorldObjectName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxWorldObjectName_KeyDown);
            this.textBoxWorldObjectName.Leave += new System.EventHandler(this.textBoxWorldObjectName_Leave);
            this.textBoxWorldObjectName.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxWorldObjectName_Validating);
            // 
            // xpPanelEverything
            // 
            this.xpPanelEverything.AutoSize = true;
            this.xpPanelEverything.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xpPanelEverything.Controls.Add(this.xpPanelAttachSound);
            this.xpPanelEverything.Controls.Add(this.xpPanelPRT);
            this.xpPanelEverything.Controls.Add(this.xpPanelShadows);
            this.xpPanelEverything.Controls.Add(this.xpPanelRendering);
            this.xpPanelEverything.Controls.Add(this.xpPanelOpacity);
            this.xpPanelEverything.Controls.Add(this.xpPanelVisibility);
            this.xpPanelEverything.Controls.Add(this.xpPanelSequences);
            this.xpPanelEverything.Controls.Add(this.xpPanelPropType);
            this.xpPanelEverything.Controls.Add(this.xpPanelPropId);
            this.xpPanelEverything.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xpPanelEverything.Location = new System.Drawing.Point(0, 0);
            this.xpPanelEverything.Name = "xpPanelEverything";
            this.xpPanelEverything.Size = new System.Drawing.Size(220, 1519);
            this.xpPanelEverything.TabIndex = 78;
            this.xpPanelEverything.SizeChanged += new System.EventHandler(this.xpPanelEverything_SizeChanged);
            // 
            // xpPanelAttachSound
            // 
            this.xpPanelAttachSound.Controls.Add(this.soundPickerControl1);
            this.xpPanelAttachSound.Controls.Add(this.label6);
            this.xpPanelAttachSound.Dock = System.Windows.Forms.DockStyle.Top;
            this.xpPanelAttachSound.Location = new System.Drawing.Point(0, 454);
            this.xpPanelAttachSound.Name = "xpPanelAttachSound";
            this.xpPanelAttachSound.Padding = new System.Windows.Forms.Padding(3);
            this.xpPanelAttachSound.Size = new System.Drawing.Size(220, 77);
            this.xpPanelAttachSound.TabIndex = 100;
            // 
            // soundPickerControl1
            // 
            this.soundPickerControl1.AllowAdd = true;
            this.soundPickerControl1.AllowNone = true;
            this.soundPickerControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.soundPickerControl1.Filter = SoundPickerControl.SoundFilter.Positioned;
            this.soundPickerControl1.Location = new System.Drawing.Point(3, 16);
            this.soundPickerControl1.Name = "soundPickerControl1";
            this.soundPickerControl1.SelSound = "";
            this.soundPickerControl1.ShowBar = false;
            this.soundPickerControl1.Size = new System.Drawing.Size(214, 57);
            this.soundPickerControl1.TabIndex = 1;
            this.soundPickerControl1.SelSoundChanged += new System.EventHandler(this.soundPickerControl1_SelSoundChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Location = new System.Drawing.Point(3, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(124, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Attach Positioned Sound";
            // 
            // xpPanelPRT
            // 
            this.xpPanelPRT.AutoSize = true;
            this.xpPanelPRT.Controls.Add(this.groupBoxShadows);
            this.xpPanelPRT.Dock = System.Windows.Forms.DockStyle.Top;
            this.xpPanelPRT.Location = new System.Drawing.Point(0, 389);
            this.xpPanelPRT.Name = "xpPanelPRT";
            this.xpPanelPRT.Padding = new System.Windows.Forms.Padding(3);
            this.xpPanelPRT.Size = new System.Drawing.Size(220, 65);
            this.xpPanelPRT.TabIndex = 96;
            // 
            // groupBoxShadows
            // 
            this.groupBoxShadows.AutoSize = true;
            this.groupBoxShadows.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.groupBoxShadows.BorderTextColor = System.Drawing.Color.FromArgb(44, 55, 92);
            this.groupBoxShadows.Controls.Add(this.buttonPRTCalculate);
            this.groupBoxShadows.Controls.Add(this.checkBoxPRT);
            this.groupBoxShadows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxShadows.Location = new System.Drawing.Point(3, 3);
            this.groupBoxShadows.Name = "groupBoxShadows";
            this.groupBoxShadows.Size = new System.Drawing.Size(214, 59);
            this.groupBoxShadows.TabIndex = 17;
            this.groupBoxShadows.TabStop = false;
            this.groupBoxShadows.Text = "PRT Engine";
            // 
            // buttonPRTCalculate
            // 
            this.buttonPRTCalculate.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonPRTCalculate.Location = new System.Drawing.Point(3, 33);
            this.buttonPRTCalculate.Name = "buttonPRTCalculate";
            this.buttonPRTCalculate.Size = new System.Drawing.Size(208, 23);
            this.buttonPRTCalculate.TabIndex = 71;
            this.buttonPRTCalculate.Text = "Calculate...";
            this.buttonPRTCalculate.UseVisualStyleBackColor = true;
            // 
            // checkBoxPRT
            // 
            this.checkBoxPRT.AutoSize = true;
            this.checkBoxPRT.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxPRT.Location = new System.Drawing.Point(3, 16);
            this.checkBoxPRT.Name = "checkBoxPRT";
            this.checkBoxPRT.Size = new System.Drawing.Size(208, 17);
            this.checkBoxPRT.TabIndex = 70;
            this.checkBoxPRT.Text = "Light with PRT";
            this.checkBoxPRT.CheckedChanged += new System.EventHandler(this.checkBoxPRT_CheckedChanged);
            // 
            // xpPanelShadows
            // 
            this.xpPanelShadows.AutoSize = true;
            this.xpPanelShadows.Controls.Add(this.groupPanel1);
            this.xpPanelShadows.Controls.Add(this.groupBox1);
            this.xpPanelShadows.Dock = System.Windows.Forms.DockStyle.Top;
            this.xpPanelShadows.Location = new System.Drawing.Point(0, 277);
            this.xpPanelShadows.Name = "xpPanelShadows";
            this.xpPanelShadows.Padding = new System.Windows.Forms.Padding(3);
            this.xpPanelShadows.Size = new System.Drawing.Size(220, 112);
            this.xpPanelShadows.TabIndex = 16;
            // 
            // groupPanel1
            // 
            this.groupPanel1.AutoSize = true;
            this.groupPanel1.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.groupPanel1.BorderTextColor = System.Drawing.Color.FromArgb(44, 55, 92);
            this.groupPanel1.Controls.Add(this.checkBoxStaticShadowShow);
            this.groupPanel1.Controls.Add(this.checkBoxStaticShadowCast);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel1.Location = new System.Drawing.Point(3, 56);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(214, 53);
            this.groupPanel1.TabIndex = 18;
            this.groupPanel1.TabStop = false;
            this.groupPanel1.Text = "Mapped Shadows";
            // 
            // checkBoxStaticShadowShow
            // 
            this.checkBoxStaticShadowShow.AutoSize = true;
            this.checkBoxStaticShadowShow.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxStaticShadowShow.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxStaticShadowShow.Location = new System.Drawing.Point(3, 33);
            this.checkBoxStaticShadowShow.Name = "checkBoxStaticShadowShow";
            this.checkBoxStaticShadowShow.Size = new System.Drawing.Size(208, 17);
            this.checkBoxStaticShadowShow.TabIndex = 61;
            this.checkBoxStaticShadowShow.Text = "Shows shadows";
            this.checkBoxStaticShadowShow.UseVisualStyleBackColor = false;
            this.checkBoxStaticShadowShow.CheckedChanged += new System.EventHandler(this.checkBoxStaticShadowShow_CheckedChanged);
            // 
            // checkBoxStaticShadowCast
            // 
            this.checkBoxStaticShadowCast.AutoSize = true;
            this.checkBoxStaticShadowCast.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxStaticShadowCast.Location = new System.Drawing.Point(3, 16);
            this.checkBoxStaticShadowCast.Name = "checkBoxStaticShadowCast";
            this.checkBoxStaticShadowCast.Size = new System.Drawing.Size(208, 17);
            this.checkBoxStaticShadowCast.TabIndex = 60;
            this.checkBoxStaticShadowCast.Text = "Casts shadows";
            this.checkBoxStaticShadowCast.CheckedChanged += new System.EventHandler(this.checkBoxStaticShadowCast_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.groupBox1.BorderTextColor = System.Drawing.Color.FromArgb(44, 55, 92);
            this.groupBox1.Controls.Add(this.checkBoxShadowShow);
            this.groupBox1.Controls.Add(this.checkBoxShadowCast);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(214, 53);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dynamic Projected Shadows";
            // 
            // checkBoxShadowShow
            // 
            this.checkBoxShadowShow.AutoSize = true;
            this.checkBoxShadowShow.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxShadowShow.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxShadowShow.Location = new System.Drawing.Point(3, 33);
            this.checkBoxShadowShow.Name = "checkBoxShadowShow";
            this.checkBoxShadowShow.Size = new System.Drawing.Size(208, 17);
            this.checkBoxShadowShow.TabIndex = 51;
            this.checkBoxShadowShow.Text = "Shows shadows (in non-Quality)";
            this.checkBoxShadowShow.UseVisualStyleBackColor = false;
            this.checkBoxShadowShow.CheckedChanged += new System.EventHandler(this.checkBoxShadowShow_CheckedChanged_1);
            // 
            // checkBoxShadowCast
            // 
            this.checkBoxShadowCast.AutoSize = true;
            this.checkBoxShadowCast.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxShadowCast.Location = new System.Drawing.Point(3, 16);
            this.checkBoxShadowCast.Name = "checkBoxShadowCast";
            this.checkBoxShadowCast.Size = new System.Drawing.Size(208, 17);
            this.checkBoxShadowCast.TabIndex = 50;
            this.checkBoxShadowCast.Text = "Casts shadows";
            this.checkBoxShadowCast.CheckedChanged += new System.EventHandler(this.checkBoxShadowCast_CheckedChanged_1);
            // 
            // xpPanelRendering
            // 
            this.xpPanelRendering.AutoSize = true;
            this.xpPanelRendering.Controls.Add(this.groupPanelRendering);
            this.xpPanelRendering.Dock = System.Windows.Forms.DockStyle.Top;
            this.xpPanelRendering.Location = new System.Drawing.Point(0, 181);
            this.xpPanelRendering.Name = "xpPanelRendering";
            this.xpPanelRendering.Padding = new System.Windows.Forms.Padding(3);
            this.xpPanelRendering.Size = new System.Drawing.Size(220, 96);
            this.xpPanelRendering.TabIndex = 92;
            // 
            // groupPanelRendering
            // 
            this.groupPanelRendering.AutoSize = true;
            this.groupPanelRendering.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.groupPanelRendering.BorderTextColor = System.Drawing.Color.FromArgb(44, 55, 92);
            this.groupPanelRendering.Controls.Add(this.uxAlphaSortFacesCheckBox);
            this.groupPanelRendering.Controls.Add(this.uxCustomAlphaRefSpinner);
            this.groupPanelRendering.Controls.Add(this.uxCustomAlphaRefCheckBox);
            this.groupPanelRendering.Controls.Add(this.checkBoxDrawBackfaces);
            this.groupPanelRendering.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPanelRendering.Location = new System.Drawing.Point(3, 3);
            this.groupPanelRendering.Name = "groupPanelRendering";
            this.groupPanelRendering.Size = new System.Drawing.Size(214, 90);
            this.groupPanelRendering.TabIndex = 0;
            this.groupPanelRendering.TabStop = false;
            this.groupPanelRendering.Text = "Rendering";
            this.groupPanelRendering.Enter += new System.EventHandler(this.groupPanelRendering_Enter);
            // 
            // uxAlphaSortFacesCheckBox
            // 
            this.uxAlphaSortFacesCheckBox.AutoSize = true;
            this.uxAlphaSortFacesCheckBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxAlphaSortFacesCheckBox.Location = new System.Drawing.Point(3, 70);
            this.uxAlphaSortFacesCheckBox.Name = "uxAlphaSortFacesCheckBox";
            this.uxAlphaSortFacesCheckBox.Size = new System.Drawing.Size(208, 17);
            this.uxAlphaSortFacesCheckBox.TabIndex = 23;
            this.uxAlphaSortFacesCheckBox.Text = "Alpha sort faces";
            this.uxAlphaSortFacesCheckBox.CheckedChanged += new System.EventHandler(this.uxAlphaSortFacesCheckBox_CheckedChanged);
            // 
            // uxCustomAlphaRefSpinner
            // 
            this.uxCustomAlphaRefSpinner.AutoSize = true;
            this.uxCustomAlphaRefSpinner.DecimalPlaces = 0;
            this.uxCustomAlphaRefSpinner.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxCustomAlphaRefSpinner.Enabled = false;
            this.uxCustomAlphaRefSpinner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxCustomAlphaRefSpinner.IgnoreDecimalPlaces = 0;
            this.uxCustomAlphaRefSpinner.Location = new System.Drawing.Point(3, 50);
            this.uxCustomAlphaRefSpinner.Margin = new System.Windows.Forms.Padding(0);
            this.uxCustomAlphaRefSpinner.Max = 255F;
            this.uxCustomAlphaRefSpinner.MaximumSize = new System.Drawing.Size(1280, 20);
            this.uxCustomAlphaRefSpinner.Min = 0F;
            this.uxCustomAlphaRefSpinner.MinimumSize = new System.Drawing.Size(32, 20);
            this.uxCustomAlphaRefSpinner.Name = "uxCustomAlphaRefSpinner";
            this.uxCustomAlphaRefSpinner.Size = new System.Drawing.Size(208, 20);
            this.uxCustomAlphaRefSpinner.TabIndex = 22;
            this.uxCustomAlphaRefSpinner.UseChanging = false;
            this.uxCustomAlphaRefSpinner.Value = 64F;
            this.uxCustomAlphaRefSpinner.ValueChanged += new System.EventHandler(this.uxCustomAlphaRefSpinner_ValueChanged);
            // 
            // uxCustomAlphaRefCheckBox
            // 
            this.uxCustomAlphaRefCheckBox.AutoSize = true;
            this.uxCustomAlphaRefCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.uxCustomAlphaRefCheckBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxCustomAlphaRefCheckBox.Location = new System.Drawing.Point(3, 33);
            this.uxCustomAlphaRefCheckBox.Name = "uxCustomAlphaRefCheckBox";
            this.uxCustomAlphaRefCheckBox.Size = new System.Drawing.Size(208, 17);
            this.uxCustomAlphaRefCheckBox.TabIndex = 21;
            this.uxCustomAlphaRefCheckBox.Text = "Custom alpha reference:";
            this.uxCustomAlphaRefCheckBox.UseVisualStyleBackColor = false;
            this.uxCustomAlphaRefCheckBox.CheckedChanged += new System.EventHandler(this.uxCustomAlphaRefCheckBox_CheckedChanged);
            // 
            // checkBoxDrawBackfaces
            // 
            this.checkBoxDrawBackfaces.AutoSize = true;
            this.checkBoxDrawBackfaces.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxDrawBackfaces.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxDrawBackfaces.Location = new System.Drawing.Point(3, 16);
            this.checkBoxDrawBackfaces.Name = "checkBoxDrawBackfaces";
            this.checkBoxDrawBackfaces.Size = new System.Drawing.Size(208, 17);
            this.checkBoxDrawBackfaces.TabIndex = 20;
            this.checkBoxDrawBackfaces.Text = "Draw backfaces (2 sided)";
            this.checkBoxDrawBackfaces.UseVisualStyleBackColor = false;
            this.checkBoxDrawBackfaces.CheckedChanged += new System.EventHandler(this.checkBoxDrawBackfaces_CheckedChanged);
            // 
            // xpPanelOpacity
            // 
            this.xpPanelOpacity.AutoSize = true;
            this.xpPanelOpacity.Controls.Add(this.valueSliderOpacity);
            this.xpPanelOpacity.Controls.Add(this.label4);
            this.xpPanelOpacity.Dock = System.Windows.Forms.DockStyle.Top;
            this.xpPanelOpacity.Location = new System.Drawing.Point(0, 138);
            this.xpPanelOpacity.Name = "xpPanelOpacity";
            this.xpPanelOpacity.Size = new System.Drawing.Size(220, 43);
            this.xpPanelOpacity.TabIndex = 88;
            // 
            // valueSliderOpacity
            // 
            this.valueSliderOpacity.AutoSize = true;
            this.valueSliderOpacity.BackColor = System.Drawing.Color.Transparent;
            this.valueSliderOpacity.Caption = "Opacity (0-1)";
            this.valueSliderOpacity.DecimalPlaces = 3;
            this.valueSliderOpacity.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSliderOpacity.IgnoreDecimalPlaces = 1;
            this.valueSliderOpacity.Location = new System.Drawing.Point(0, 13);
            this.valueSliderOpacity.Max = 1F;
            this.valueSliderOpacity.Min = 0F;
            this.valueSliderOpacity.MinimumSize = new System.Drawing.Size(0, 30);
            this.valueSliderOpacity.Name = "valueSliderOpacity";
            this.valueSliderOpacity.Size = new System.Drawing.Size(220, 30);
            this.valueSliderOpacity.TabIndex = 76;
            this.valueSliderOpacity.TickFrequency = 10F;
            this.valueSliderOpacity.UseChanging = true;
            this.valueSliderOpacity.Value = 0F;
            this.valueSliderOpacity.ValueChanging += new System.EventHandler(this.valueSliderOpacity_ValueChanging);
            this.valueSliderOpacity.ValueChanged += new System.EventHandler(this.valueSliderOpacity_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 13);
            this.label4.TabIndex = 77;
            this.label4.Text = "Opacity";
            // 
            // xpPanelVisibility
            // 
            this.xpPanelVisibility.AutoSize = true;
            this.xpPanelVisibility.Controls.Add(this.buttonXVisibility);
            this.xpPanelVisibility.Controls.Add(this.checkBoxVisible);
            this.xpPanelVisibility.Dock = System.Windows.Forms.DockStyle.Top;
            this.xpPanelVisibility.Location = new System.Drawing.Point(0, 99);
            this.xpPanelVisibility.Name = "xpPanelVisibility";
            this.xpPanelVisibility.Size = new System.Drawing.Size(220, 39);
            this.xpPanelVisibility.TabIndex = 87;
            // 
            // buttonXVisibility
            // 
            this.buttonXVisibility.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXVisibility.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonXVisibility.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXVisibility.Location = new System.Drawing.Point(0, 17);
            this.buttonXVisibility.Name = "buttonXVisibility";
            this.buttonXVisibility.Size = new System.Drawing.Size(220, 22);
            this.buttonXVisibility.TabIndex = 76;
            this.buttonXVisibility.Text = "Area Visibility";
            this.buttonXVisibility.Click += new System.EventHandler(this.buttonXVisibility_Click);
            // 
            // checkBoxVisible
            // 
            this.checkBoxVisible.AutoSize = true;
            this.checkBoxVisible.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxVisible.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxVisible.Location = new System.Drawing.Point(0, 0);
            this.checkBoxVisible.Name = "checkBoxVisible";
            this.checkBoxVisible.Size = new System.Drawing.Size(220, 17);
            this.checkBoxVisible.TabIndex = 75;
            this.checkBoxVisible.Text = "Visible (run-time)";
            this.checkBoxVisible.UseVisualStyleBackColor = false;
            this.checkBoxVisible.CheckedChanged += new System.EventHandler(this.checkBoxVisible_CheckedChanged);
            // 
            // xpPanelSequences
            // 
            this.xpPanelSequences.AutoSize = true;
            this.xpPanelSequences.Controls.Add(this.checkBoxEditSequences);
            this.xpPanelSequences.Dock = System.Windows.Forms.DockStyle.Top;
            this.xpPanelSequences.Location = new System.Drawing.Point(0, 70);
            this.xpPanelSequences.Name = "xpPanelSequences";
            this.xpPanelSequences.Padding = new System.Windows.Forms.Padding(3);
            this.xpPanelSequences.Size = new System.Drawing.Size(220, 29);
            this.xpPanelSequences.TabIndex = 85;
            // 
            // xpPanelPropType
            // 
            this.xpPanelPropType.AutoSize = true;
            this.xpPanelPropType.Controls.Add(this.textBoxWorldObjectType);
            this.xpPanelPropType.Controls.Add(this.labelDefinition);
            this.xpPanelPropType.Dock = System.Windows.Forms.DockStyle.Top;
            this.xpPanelPropType.Location = new System.Drawing.Point(0, 35);
            this.xpPanelPropType.Name = "xpPanelPropType";
            this.xpPanelPropType.Size = new System.Drawing.Size(220, 35);
            this.xpPanelPropType.TabIndex = 84;
            // 
            // labelDefinition
            // 
            this.labelDefinition.AutoSize = true;
            this.labelDefinition.BackColor = System.Drawing.Color.Transparent;
            this.labelDefinition.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelDefinition.Location = new System.Drawing.Point(0, 0);
            this.labelDefinition.Name = "labelDefinition";
            this.labelDefinition.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelDefinition.Size = new System.Drawing.Size(31, 15);
            this.labelDefinition.TabIndex = 57;
            this.labelDefinition.Text = "Type";
            // 
            // xpPanelPropId
            // 
            this.xpPanelPropId.AutoSize = true;
            this.xpPanelPropId.Controls.Add(this.textBoxWorldObjectName);
            this.xpPanelPropId.Controls.Add(this.labelName);
            this.xpPanelPropId.Dock = System.Windows.Forms.DockStyle.Top;
            this.xpPanelPropId.Location = new System.Drawing.Point(0, 0);
            this.xpPanelPropId.Name = "xpPanelPropId";
            this.xpPanelPropId.Size = new System.Drawing.Size(220, 35);
            this.xpPanelPropId.TabIndex = 83;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelName.Location = new System.Drawing.Point(0, 0);
            this.labelName.Name = "labelName";
            this.labelName.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelName.Size = new System.Drawing.Size(16, 15);
            this.labelName.TabIndex = 55;
            this.labelName.Text = "Id";
            // 
            // ObjectProperties3DControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.Controls.Add(this.xpPanelEverything);
            this.Name = "ObjectProperties3DControl";
            this.Size = new System.Drawing.Size(220, 1519);
            this.Load += new System.EventHandler(this.ObjectProperties_Load);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ObjectProperties3DControl_Scroll);
            this.xpPanelEverything.ResumeLayout(false);
            this.xpPanelEverything.PerformLayout();
            this.xpPanelAttachSound.ResumeLayout(false);
            this.xpPanelAttachSound.PerformLayout();
            this.xpPanelPRT.ResumeLayout(false);
            this.xpPanelPRT.PerformLayout();
            this.groupBoxShadows.ResumeLayout(false);
            this.groupBoxShadows.PerformLayout();
            this.xpPanelShadows.ResumeLayout(false);
            this.xpPanelShadows.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.xpPanelRendering.ResumeLayout(false);
            this.xpPanelRendering.PerformLayout();
            this.groupPanelRendering.ResumeLayout(false);
            this.groupPanelRendering.PerformLayout();
            this.xpPanelOpacity.ResumeLayout(false);
            this.xpPanelOpacity.PerformLayout();
            this.xpPanelVisibility.ResumeLayout(false);
            this.xpPanelVisibility.PerformLayout();
            this.xpPanelSequences.ResumeLayout(false);
            this.xpPanelSequences.PerformLayout();
            this.xpPanelPropType.ResumeLayout(false);
            this.xpPanelPropType.PerformLayout();
            this.xpPanelPropId.ResumeLayout(false);
            this.xpPanelPropId.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

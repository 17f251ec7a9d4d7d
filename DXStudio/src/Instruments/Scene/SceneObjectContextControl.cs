/*
 * Supplies the right-click command menus for the scene editors. A menu bar docked in this control
 * holds four root items, and Popup opens the sub-items of one of them at the mouse pointer. The
 * owner hands over the editor form once through Link. After that, Popup, Popdown and every click
 * handler read that shared se field. The root is chosen from se's exact type and from whether the
 * selection is empty, and for 3D the first selected item's type also counts. Before the 3D object
 * menu opens, its mesh entries and waypoint submenu are rebuilt from the current selection. Each
 * handler then forwards to the editor, its scene world or one of its members, casting se to the
 * form that matches its menu.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DXStudio.Instruments.Scene
{
    /// <summary>
    /// Hosts four root menus in one bar, one for each mix of 3D or 2D and nothing or something
    /// selected. Popup picks one root and opens its sub-items as a popup menu, so the root items
    /// themselves are never clicked.
    /// </summary>
    public class SceneObjectContextControl : System.Windows.Forms.UserControl
    {
        #region variables

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Docked across the top of this control, it only holds the four roots. The menus the user
        /// sees come from calling PopupMenu on a root, not from the bar.
        /// </summary>
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        private DevComponents.DotNetBar.ButtonItem context3DStandard;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardRename;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardEditSequences;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardEditScript;
        private DevComponents.DotNetBar.ButtonItem context3DNothing;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DNothingUnfreezeAll;
        private DevComponents.DotNetBar.ButtonItem context2DStandard;
        private DevComponents.DotNetBar.ButtonItem context2DNothing;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardCut;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DNothingPasteToNew;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DNothingExcludeHidden;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardCopy;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardPaste;
        /// <summary>
        /// Popup enables this submenu only when the first selected object's definition is an
        /// ObjectDef3D. While it is disabled, the four mesh commands under it cannot be reached.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardMesh;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardMeshBonesShow;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardMeshBonesOriginalPose;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardMakeGroup;
        private DevComponents.DotNetBar.ButtonItem context2DNothingAddBitmap;
        private DevComponents.DotNetBar.ButtonItem context2DNothingUnfreezeAll;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardMeshWorldToMPU;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardMeshMPUToWorld;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardBreakGroup;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardMoveToGroup;
        private DevComponents.DotNetBar.ButtonItem context2DStandardEditorVisibility;
        private DevComponents.DotNetBar.ButtonItem context2DStandardEditorVisibilityShow;
        private DevComponents.DotNetBar.ButtonItem context2DStandardEditorVisibilityToggle;
        private DevComponents.DotNetBar.ButtonItem context2DStandardEditorVisibilityHide;
        private DevComponents.DotNetBar.ButtonItem buttonItem49;
        private DevComponents.DotNetBar.ButtonItem buttonItem50;
        private DevComponents.DotNetBar.ButtonItem buttonItem51;
        private DevComponents.DotNetBar.ButtonItem buttonItem52;
        private DevComponents.DotNetBar.ButtonItem buttonItem53;
        private DevComponents.DotNetBar.ButtonItem buttonItem54;
        private DevComponents.DotNetBar.ButtonItem buttonItem55;
        private DevComponents.DotNetBar.ButtonItem buttonItem56;
        private DevComponents.DotNetBar.ButtonItem buttonItem57;
        private DevComponents.DotNetBar.ButtonItem buttonItem58;
        private DevComponents.DotNetBar.ButtonItem context2DStandardRename;
        private DevComponents.DotNetBar.ButtonItem context2DStandardEditSequences;
        private DevComponents.DotNetBar.ButtonItem context2DStandardEditScript;
        private DevComponents.DotNetBar.ButtonItem context2DStandardEditBitmap;
        private DevComponents.DotNetBar.ButtonItem context2DStandardCut;
        private DevComponents.DotNetBar.ButtonItem context2DStandardCopy;
        private DevComponents.DotNetBar.ButtonItem context2DStandardPaste;
        private DevComponents.DotNetBar.ButtonItem context2DStandardMakeGroup;
        private DevComponents.DotNetBar.ButtonItem context2DStandardBreakGroup;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardEditorVisibility;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardEditorVisibilityToggle;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardEditorVisibilityShow;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardEditorVisibilityHide;
        private DevComponents.DotNetBar.ButtonItem context2DStandardMoveToGroup;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardEditPRS;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardEditMesh;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardRemove;
        private DevComponents.DotNetBar.ButtonItem context2DStandardRemove;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardFreezeSel;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardFreezeUnselected;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardUnfreezeAll;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardProperties;
        private DevComponents.DotNetBar.ButtonItem context2DStandardProperties;
        /// <summary>
        /// Popup shows or hides this whole submenu on every popup, depending on whether any
        /// selected object is a waypoint.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardWaypoint;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardWaypointUnlink;
        /// <summary>
        /// The three link items keep their label template in Tag. Popup formats it into Text each
        /// time the menu opens.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardWaypointLinkBoth;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardWaypointLinkFwd;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardWaypointLinkBack;
        private DevComponents.DotNetBar.ButtonItem context2DStandardEditPRS;
        private DevComponents.DotNetBar.ButtonItem context2DStandardSendToBack;
        private DevComponents.DotNetBar.ButtonItem context2DStandardBringToFront;
        private DevComponents.DotNetBar.ButtonItem context2DStandardSetOrigin;
        private DevComponents.DotNetBar.ButtonItem context2DStandardSetOriginTopLeft;
        private DevComponents.DotNetBar.ButtonItem context2DStandardSetOriginCentre;
        private DevComponents.DotNetBar.ButtonItem context2DStandardFreezeSelected;
        private DevComponents.DotNetBar.ButtonItem context2DStandardFreezeUnselected;
        private DevComponents.DotNetBar.ButtonItem context2DStandardUnfreezeAll;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardDuplicate;
        private DevComponents.DotNetBar.ButtonItem buttonItem2DStandardDuplicate;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardEditMaterials;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardEditAnimations;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardMeshSetDefaultProps;
        private DevComponents.DotNetBar.ButtonItem buttonItem3DStandardMeshApplyDefaultProps;
        private DevComponents.DotNetBar.ButtonItem context2DNothingPaste;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;

        /// <summary>
        /// Public, so callers can read or replace the editor directly as well as through Link.
        /// Popup's type test and every handler's cast use whatever it holds when they run.
        /// </summary>
        public SceneEditBaseForm se;

        #endregion

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose, not during finalization,
        /// then lets the base class release the menu bar.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer Generated Code
        /// <summary>
        /// Builds the item tree and wires each command's Click to its handler. The roots are added
        /// in the order 3D nothing, 3D object, 2D nothing, 2D object, and each has
        /// AutoExpandOnClick set. Each waypoint link item gets the same string in Tag and Text,
        /// because Popup later formats Text from Tag. BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout bracket the setup so the bar is configured before it lays
        /// out.
        /// </summary>
        private void InitializeComponent()
        {
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.context3DNothing = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DNothingUnfreezeAll = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DNothingPasteToNew = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DNothingExcludeHidden = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.context3DStandard = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardEditPRS = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardEditSequences = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardEditScript = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardEditMesh = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardEditMaterials = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardEditAnimations = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardMesh = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardMeshWorldToMPU = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardMeshMPUToWorld = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardMeshSetDefaultProps = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardMeshApplyDefaultProps = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardWaypoint = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardWaypointUnlink = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardWaypointLinkBoth = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardWaypointLinkFwd = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardWaypointLinkBack = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardRename = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardRemove = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardCut = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardCopy = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardPaste = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardDuplicate = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardMakeGroup = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardBreakGroup = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardMoveToGroup = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardEditorVisibility = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardEditorVisibilityToggle = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardEditorVisibilityShow = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardEditorVisibilityHide = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardFreezeSel = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardFreezeUnselected = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardUnfreezeAll = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardProperties = new DevComponents.DotNetBar.ButtonItem();
            this.context2DNothing = new DevComponents.DotNetBar.ButtonItem();
            this.context2DNothingAddBitmap = new DevComponents.DotNetBar.ButtonItem();
            this.context2DNothingPaste = new DevComponents.DotNetBar.ButtonItem();
            this.context2DNothingUnfreezeAll = new DevComponents.DotNetBar.ButtonItem();
            this.context2DStandard = new DevComponents.DotNetBar.ButtonItem();
            this.context2DStandardEditPRS = new DevComponents.DotNetBar.ButtonItem();
            this.context2DStandardEditSequences = new DevComponents.DotNetBar.ButtonItem();
            this.context2DStandardEditScript = new DevComponents.DotNetBar.ButtonItem();
            this.context2DStandardEditBitmap = new DevComponents.DotNetBar.ButtonItem();
            this.context2DStandardRename = new DevComponents.DotNetBar.ButtonItem();
            this.context2DStandardRemove = new DevComponents.DotNetBar.ButtonItem();
            this.context2DStandardCut = new DevComponents.DotNetBar.ButtonItem();
            this.context2DStandardCopy = new DevComponents.DotNetBar.ButtonItem();
            this.context2DStandardPaste = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2DStandardDuplicate = new DevComponents.DotNetBar.ButtonItem();
            this.context2DStandardSendToBack = new DevComponents.DotNetBar.ButtonItem();
            this.context2DStandardBringToFront = new DevComponents.DotNetBar.ButtonItem();
            this.context2DStandardSetOrigin = new DevComponents.DotNetBar.ButtonItem();
            this.context2DStandardSetOriginTopLeft = new DevComponents.DotNetBar.ButtonItem();
            this.context2DStandardSetOriginCentre = new DevComponents.DotNetBar.ButtonItem();
            this.context2DStandardMakeGroup = new DevComponents.DotNetBar.ButtonItem();
            this.context2DStandardBreakGroup = new DevComponents.DotNetBar.ButtonItem();
            this.context2DStandardMoveToGroup = new DevComponents.DotNetBar.ButtonItem();
            this.context2DStandardEditorVisibility = new DevComponents.DotNetBar.ButtonItem();
            this.context2DStandardEditorVisibilityToggle = new DevComponents.DotNetBar.ButtonItem();
            this.context2DStandardEditorVisibilityShow = new DevComponents.DotNetBar.ButtonItem();
            this.context2DStandardEditorVisibilityHide = new DevComponents.DotNetBar.ButtonItem();
            this.context2DStandardFreezeSelected = new DevComponents.DotNetBar.ButtonItem();
            this.context2DStandardFreezeUnselected = new DevComponents.DotNetBar.ButtonItem();
            this.context2DStandardUnfreezeAll = new DevComponents.DotNetBar.ButtonItem();
            this.context2DStandardProperties = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardMeshBonesShow = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3DStandardMeshBonesOriginalPose = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem49 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem50 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem51 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem52 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem53 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem54 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem55 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem56 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem57 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem58 = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuBar1
            // 
            this.contextMenuBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.contextMenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.context3DNothing,
            this.context3DStandard,
            this.context2DNothing,
            this.context2DStandard});
            this.contextMenuBar1.Location = new System.Drawing.Point(0, 0);
            this.contextMenuBar1.Name = "contextMenuBar1";
            this.contextMenuBar1.Size = new System.Drawing.Size(758, 25);
            this.contextMenuBar1.Stretch = true;
            this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.contextMenuBar1.TabIndex = 0;
            this.contextMenuBar1.TabStop = false;
            this.contextMenuBar1.Text = "contextMenuBar1";
            // 
            // context3DNothing
            // 
            this.context3DNothing.AutoExpandOnClick = true;
            this.context3DNothing.Name = "context3DNothing";
            this.context3DNothing.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem3DNothingUnfreezeAll,
            this.buttonItem3DNothingPasteToNew,
            this.buttonItem3DNothingExcludeHidden,
            this.buttonItem1});
            this.context3DNothing.Text = "context3DNothing";
            // 
            // buttonItem3DNothingUnfreezeAll
            // 
            this.buttonItem3DNothingUnfreezeAll.Name = "buttonItem3DNothingUnfreezeAll";
            this.buttonItem3DNothingUnfreezeAll.Text = "&Unfreeze All";
            this.buttonItem3DNothingUnfreezeAll.Click += new System.EventHandler(this.buttonItem3DNothingUnfreezeAll_Click);
            // 
            // buttonItem3DNothingPasteToNew
            // 
            this.buttonItem3DNothingPasteToNew.BeginGroup = true;
            this.buttonItem3DNothingPasteToNew.Image = global::DXStudio.Properties.Resources.paste_16;
            this.buttonItem3DNothingPasteToNew.Name = "buttonItem3DNothingPasteToNew";
            this.buttonItem3DNothingPasteToNew.Text = "&Paste to New";
            this.buttonItem3DNothingPasteToNew.Click += new System.EventHandler(this.buttonItem3DNothingPasteToNew_Click);
            // 
            // buttonItem3DNothingExcludeHidden
            // 
            this.buttonItem3DNothingExcludeHidden.BeginGroup = true;
            this.buttonItem3DNothingExcludeHidden.Name = "buttonItem3DNothingExcludeHidden";
            this.buttonItem3DNothingExcludeHidden.Text = "Exclude Hidden";
            this.buttonItem3DNothingExcludeHidden.Click += new System.EventHandler(this.buttonItem3DNothingExcludeHidden_Click);
            // 
            // buttonItem1
            // 
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem2});
            this.buttonItem1.Text = "Add";
            // 
            // buttonItem2
            // 
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Text = "Folder";
            this.buttonItem2.Click += new System.EventHandler(this.buttonItem2_Click);
            // 
            // context3DStandard
            // 
            this.context3DStandard.AutoExpandOnClick = true;
            this.context3DStandard.Name = "context3DStandard";
            this.context3DStandard.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem3DStandardEditPRS,
            this.buttonItem3DStandardEditSequences,
            this.buttonItem3DStandardEditScript,
            this.buttonItem3DStandardEditMesh,
            this.buttonItem3DStandardEditMaterials,
            this.buttonItem3DStandardEditAnimations,
            this.buttonItem3DStandardMesh,
            this.buttonItem3DStandardWaypoint,
            this.buttonItem3DStandardRename,
            this.buttonItem3DStandardRemove,
            this.buttonItem3DStandardCut,
            this.buttonItem3DStandardCopy,
            this.buttonItem3DStandardPaste,
            this.buttonItem3DStandardDuplicate,
            this.buttonItem3DStandardMakeGroup,
            this.buttonItem3DStandardBreakGroup,
            this.buttonItem3DStandardMoveToGroup,
            this.buttonItem3DStandardEditorVisibility,
            this.buttonItem3DStandardFreezeSel,
            this.buttonItem3DStandardFreezeUnselected,
            this.buttonItem3DStandardUnfreezeAll,
            this.buttonItem3DStandardProperties});
            this.context3DStandard.Text = "context3DStandard";
            // 
            // buttonItem3DStandardEditPRS
            // 
            this.buttonItem3DStandardEditPRS.BeginGroup = true;
            this.buttonItem3DStandardEditPRS.Name = "buttonItem3DStandardEditPRS";
            this.buttonItem3DStandardEditPRS.Text = "Edit Pos/Rot/Scale";
            this.buttonItem3DStandardEditPRS.Click += new System.EventHandler(this.buttonItem3DStandardEditPRS_Click);
            // 
            // buttonItem3DStandardEditSequences
            // 
            this.buttonItem3DStandardEditSequences.Name = "buttonItem3DStandardEditSequences";
            this.buttonItem3DStandardEditSequences.Text = "Edit Sequences";
            this.buttonItem3DStandardEditSequences.Click += new System.EventHandler(this.buttonItem3DStandardEditSequences_Click);
            // 
            // buttonItem3DStandardEditScript
            // 
            this.buttonItem3DStandardEditScript.Image = global::DXStudio.Properties.Resources.script_16;
            this.buttonItem3DStandardEditScript.Name = "buttonItem3DStandardEditScript";
            this.buttonItem3DStandardEditScript.Text = "Edit Script";
            this.buttonItem3DStandardEditScript.Click += new System.EventHandler(this.buttonItem3DStandardEditScript_Click);
            // 
            // buttonItem3DStandardEditMesh
            // 
            this.buttonItem3DStandardEditMesh.BeginGroup = true;
            this.buttonItem3DStandardEditMesh.Name = "buttonItem3DStandardEditMesh";
            this.buttonItem3DStandardEditMesh.Text = "Edit Mesh";
            this.buttonItem3DStandardEditMesh.Click += new System.EventHandler(this.buttonItem3DStandardEditMesh_Click);
            // 
            // buttonItem3DStandardEditMaterials
            // 
            this.buttonItem3DStandardEditMaterials.Name = "buttonItem3DStandardEditMaterials";
            this.buttonItem3DStandardEditMaterials.Text = "Edit Materials";
            this.buttonItem3DStandardEditMaterials.Click += new System.EventHandler(this.buttonItem3DStandardEditMaterials_Click);
            // 
            // buttonItem3DStandardEditAnimations
            // 
            this.buttonItem3DStandardEditAnimations.Name = "buttonItem3DStandardEditAnimations";
            this.buttonItem3DStandardEditAnimations.Text = "Edit Animations";
            this.buttonItem3DStandardEditAnimations.Click += new System.EventHandler(this.buttonItem3DStandardEditAnimations_Click);
            // 
            // buttonItem3DStandardMesh
            // 
            this.buttonItem3DStandardMesh.Name = "buttonItem3DStandardMesh";
            this.buttonItem3DStandardMesh.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem3DStandardMeshWorldToMPU,
            this.buttonItem3DStandardMeshMPUToWorld,
            this.buttonItem3DStandardMeshSetDefaultProps,
            this.buttonItem3DStandardMeshApplyDefaultProps});
            this.buttonItem3DStandardMesh.Text = "&Mesh";
            // 
            // buttonItem3DStandardMeshWorldToMPU
            // 
            this.buttonItem3DStandardMeshWorldToMPU.BeginGroup = true;
            this.buttonItem3DStandardMeshWorldToMPU.Name = "buttonItem3DStandardMeshWorldToMPU";
            this.buttonItem3DStandardMeshWorldToMPU.Text = "Use World Scale To Set Metres Per Unit";
            this.buttonItem3DStandardMeshWorldToMPU.Click += new System.EventHandler(this.buttonItem3DStandardMeshWorldToMPU_Click);
            // 
            // buttonItem3DStandardMeshMPUToWorld
            // 
            this.buttonItem3DStandardMeshMPUToWorld.Name = "buttonItem3DStandardMeshMPUToWorld";
            this.buttonItem3DStandardMeshMPUToWorld.Text = "Use Metres Per Unit To Set World Scale";
            this.buttonItem3DStandardMeshMPUToWorld.Click += new System.EventHandler(this.buttonItem3DStandardMeshMPUToWorld_Click);
            // 
            // buttonItem3DStandardMeshSetDefaultProps
            // 
            this.buttonItem3DStandardMeshSetDefaultProps.BeginGroup = true;
            this.buttonItem3DStandardMeshSetDefaultProps.Name = "buttonItem3DStandardMeshSetDefaultProps";
            this.buttonItem3DStandardMeshSetDefaultProps.Text = "Set Default Object Properties";
            this.buttonItem3DStandardMeshSetDefaultProps.Click += new System.EventHandler(this.buttonItem3DStandardMeshSetDefaultProps_Click);
            // 
            // buttonItem3DStandardMeshApplyDefaultProps
            // 
            this.buttonItem3DStandardMeshApplyDefaultProps.Name = "buttonItem3DStandardMeshApplyDefaultProps";
            this.buttonItem3DStandardMeshApplyDefaultProps.Text = "Apply Default Object Properties";
            this.buttonItem3DStandardMeshApplyDefaultProps.Click += new System.EventHandler(this.buttonItem3DStandardMeshApplyDefaultProps_Click);
            // 
            // buttonItem3DStandardWaypoint
            // 
            this.buttonItem3DStandardWaypoint.BeginGroup = true;
            this.buttonItem3DStandardWaypoint.Name = "buttonItem3DStandardWaypoint";
            this.buttonItem3DStandardWaypoint.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem3DStandardWaypointUnlink,
            this.buttonItem3DStandardWaypointLinkBoth,
            this.buttonItem3DStandardWaypointLinkFwd,
            this.buttonItem3DStandardWaypointLinkBack});
            this.buttonItem3DStandardWaypoint.Text = "Waypoint";
            // 
            // buttonItem3DStandardWaypointUnlink
            // 
            this.buttonItem3DStandardWaypointUnlink.Image = global::DXStudio.Properties.Resources.close2_16;
            this.buttonItem3DStandardWaypointUnlink.Name = "buttonItem3DStandardWaypointUnlink";
            this.buttonItem3DStandardWaypointUnlink.Text = "Unlink";
            this.buttonItem3DStandardWaypointUnlink.Click += new System.EventHandler(this.buttonItem3DStandardWaypointUnlink_Click);
            // 
            // buttonItem3DStandardWaypointLinkBoth
            // 
            this.buttonItem3DStandardWaypointLinkBoth.Name = "buttonItem3DStandardWaypointLinkBoth";
            this.buttonItem3DStandardWaypointLinkBoth.Tag = "Link [{0}] <-> [{1}]";
            this.buttonItem3DStandardWaypointLinkBoth.Text = "Link [{0}] <-> [{1}]";
            this.buttonItem3DStandardWaypointLinkBoth.Click += new System.EventHandler(this.buttonItem3DStandardWaypointLinkBoth_Click);
            // 
            // buttonItem3DStandardWaypointLinkFwd
            // 
            this.buttonItem3DStandardWaypointLinkFwd.Name = "buttonItem3DStandardWaypointLinkFwd";
            this.buttonItem3DStandardWaypointLinkFwd.Tag = "Link [{0}] -> [{1}]";
            this.buttonItem3DStandardWaypointLinkFwd.Text = "Link [{0}] -> [{1}]";
            this.buttonItem3DStandardWaypointLinkFwd.Click += new System.EventHandler(this.buttonItem3DStandardWaypointLinkFwd_Click);
            // 
            // buttonItem3DStandardWaypointLinkBack
            // 
            this.buttonItem3DStandardWaypointLinkBack.Name = "buttonItem3DStandardWaypointLinkBack";
            this.buttonItem3DStandardWaypointLinkBack.Tag = "Link [{0}] <- [{1}]";
            this.buttonItem3DStandardWaypointLinkBack.Text = "Link [{0}] <- [{1}]";
            this.buttonItem3DStandardWaypointLinkBack.Click += new System.EventHandler(this.buttonItem3DStandardWaypointLinkBack_Click);
            // 
            // buttonItem3DStandardRename
            // 
            this.buttonItem3DStandardRename.BeginGroup = true;
            this.buttonItem3DStandardRename.Name = "buttonItem3DStandardRename";
            this.buttonItem3DStandardRename.Text = "&Rename...";
            this.buttonItem3DStandardRename.Click += new System.EventHandler(this.buttonItem3DStandardRename_Click);
            // 
            // buttonItem3DStandardRemove
            // 
            this.buttonItem3DStandardRemove.Image = global::DXStudio.Properties.Resources.close2_16;
            this.buttonItem3DStandardRemove.Name = "buttonItem3DStandardRemove";
            this.buttonItem3DStandardRemove.Text = "Remove";
            this.buttonItem3DStandardRemove.Click += new System.EventHandler(this.buttonItem3DStandardRemove_Click);
            // 
            // buttonItem3DStandardCut
            // 
            this.buttonItem3DStandardCut.BeginGroup = true;
            this.buttonItem3DStandardCut.Name = "buttonItem3DStandardCut";
            this.buttonItem3DStandardCut.Text = "Cu&t";
            this.buttonItem3DStandardCut.Click += new System.EventHandler(this.buttonItem3DStandardCut_Click);
            // 
            // buttonItem3DStandardCopy
            // 
            this.buttonItem3DStandardCopy.Name = "buttonItem3DStandardCopy";
            this.buttonItem3DStandardCopy.Text = "&Copy";
            this.buttonItem3DStandardCopy.Click += new System.EventHandler(this.buttonItem3DStandardCopy_Click);
            // 
            // buttonItem3DStandardPaste
            // 
            this.buttonItem3DStandardPaste.Name = "buttonItem3DStandardPaste";
            this.buttonItem3DStandardPaste.Text = "&Paste";
            this.buttonItem3DStandardPaste.Click += new System.EventHandler(this.buttonItem3DStandardPaste_Click);
            // 
            // buttonItem3DStandardDuplicate
            // 
            this.buttonItem3DStandardDuplicate.Name = "buttonItem3DStandardDuplicate";
            this.buttonItem3DStandardDuplicate.Text = "Duplicate";
            this.buttonItem3DStandardDuplicate.Click += new System.EventHandler(this.buttonItem3DStandardDuplicate_Click);
            // 
            // buttonItem3DStandardMakeGroup
            // 
            this.buttonItem3DStandardMakeGroup.BeginGroup = true;
            this.buttonItem3DStandardMakeGroup.Name = "buttonItem3DStandardMakeGroup";
            this.buttonItem3DStandardMakeGroup.Text = "Make &Group";
            this.buttonItem3DStandardMakeGroup.Click += new System.EventHandler(this.buttonItem3DStandardMakeGroup_Click);
            // 
            // buttonItem3DStandardBreakGroup
            // 
            this.buttonItem3DStandardBreakGroup.Name = "buttonItem3DStandardBreakGroup";
            this.buttonItem3DStandardBreakGroup.Text = "&Break Group";
            this.buttonItem3DStandardBreakGroup.Click += new System.EventHandler(this.buttonItem3DStandardBreakGroup_Click);
            // 
            // buttonItem3DStandardMoveToGroup
            // 
            this.buttonItem3DStandardMoveToGroup.Name = "buttonItem3DStandardMoveToGroup";
            this.buttonItem3DStandardMoveToGroup.Text = "Move to Group...";
            this.buttonItem3DStandardMoveToGroup.Click += new System.EventHandler(this.buttonItem3DStandardMoveToGroup_Click);
            // 
            // buttonItem3DStandardEditorVisibility
            // 
            this.buttonItem3DStandardEditorVisibility.BeginGroup = true;
            this.buttonItem3DStandardEditorVisibility.Name = "buttonItem3DStandardEditorVisibility";
            this.buttonItem3DStandardEditorVisibility.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem3DStandardEditorVisibilityToggle,
            this.buttonItem3DStandardEditorVisibilityShow,
            this.buttonItem3DStandardEditorVisibilityHide});
            this.buttonItem3DStandardEditorVisibility.Text = "Editor Visibility";
            // 
            // buttonItem3DStandardEditorVisibilityToggle
            // 
            this.buttonItem3DStandardEditorVisibilityToggle.Name = "buttonItem3DStandardEditorVisibilityToggle";
            this.buttonItem3DStandardEditorVisibilityToggle.Text = "&Toggle";
            this.buttonItem3DStandardEditorVisibilityToggle.Click += new System.EventHandler(this.buttonItem3DStandardEditorVisibilityToggle_Click);
            // 
            // buttonItem3DStandardEditorVisibilityShow
            // 
            this.buttonItem3DStandardEditorVisibilityShow.Name = "buttonItem3DStandardEditorVisibilityShow";
            this.buttonItem3DStandardEditorVisibilityShow.Text = "&Show";
            this.buttonItem3DStandardEditorVisibilityShow.Click += new System.EventHandler(this.buttonItem3DStandardEditorVisibilityShow_Click);
            // 
            // buttonItem3DStandardEditorVisibilityHide
            // 
            this.buttonItem3DStandardEditorVisibilityHide.Name = "buttonItem3DStandardEditorVisibilityHide";
            this.buttonItem3DStandardEditorVisibilityHide.Text = "&Hide";
            this.buttonItem3DStandardEditorVisibilityHide.Click += new System.EventHandler(this.buttonItem3DStandardEditorVisibilityHide_Click);
            // 
            // buttonItem3DStandardFreezeSel
            // 
            this.buttonItem3DStandardFreezeSel.Name = "buttonItem3DStandardFreezeSel";
            this.buttonItem3DStandardFreezeSel.Text = "Freeze Selected";
            this.buttonItem3DStandardFreezeSel.Click += new System.EventHandler(this.buttonItem3DStandardFreezeSel_Click);
            // 
            // buttonItem3DStandardFreezeUnselected
            // 
            this.buttonItem3DStandardFreezeUnselected.Name = "buttonItem3DStandardFreezeUnselected";
            this.buttonItem3DStandardFreezeUnselected.Text = "Freeze Unselected";
            this.buttonItem3DStandardFreezeUnselected.Click += new System.EventHandler(this.buttonItem3DStandardFreezeUnselected_Click);
            // 
            // buttonItem3DStandardUnfreezeAll
            // 
            this.buttonItem3DStandardUnfreezeAll.Name = "buttonItem3DStandardUnfreezeAll";
            this.buttonItem3DStandardUnfreezeAll.Text = "Unfreeze All";
            this.buttonItem3DStandardUnfreezeAll.Click += new System.EventHandler(this.buttonItem3DStandardUnfreezeAll_Click);
            // 
            // buttonItem3DStandardProperties
            // 
            this.buttonItem3DStandardProperties.BeginGroup = true;
            this.buttonItem3DStandardProperties.Image = global::DXStudio.Properties.Resources.object_properties_16;
            this.buttonItem3DStandardProperties.Name = "buttonItem3DStandardProperties";
            this.buttonItem3DStandardProperties.Text = "Properties";
            this.buttonItem3DStandardProperties.Click += new System.EventHandler(this.buttonItem3DStandardProperties_Click);
            // 
            // context2DNothing
            // 
            this.context2DNothing.AutoExpandOnClick = true;
            this.context2DNothing.Name = "context2DNothing";
            this.context2DNothing.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.context2DNothingAddBitmap,
            this.context2DNothingPaste,
            this.context2DNothingUnfreezeAll});
            this.context2DNothing.Text = "context2DNothing";
            // 
            // context2DNothingAddBitmap
            // 
            this.context2DNothingAddBitmap.Name = "context2DNothingAddBitmap";
            this.context2DNothingAddBitmap.Text = "&Add Bitmap...";
            this.context2DNothingAddBitmap.Click += new System.EventHandler(this.context2DNothingAddBitmap_Click);
            // 
            // context2DNothingPaste
            // 
            this.context2DNothingPaste.BeginGroup = true;
            this.context2DNothingPaste.Name = "context2DNothingPaste";
            this.context2DNothingPaste.Text = "&Paste";
            this.context2DNothingPaste.Click += new System.EventHandler(this.context2DNothingPaste_Click);
            // 
            // context2DNothingUnfreezeAll
            // 
            this.context2DNothingUnfreezeAll.BeginGroup = true;
            this.context2DNothingUnfreezeAll.Name = "context2DNothingUnfreezeAll";
            this.context2DNothingUnfreezeAll.Text = "&Unfreeze All";
            this.context2DNothingUnfreezeAll.Click += new System.EventHandler(this.context2DNothingUnfreezeAll_Click);
            // 
            // context2DStandard
            // 
            this.context2DStandard.AutoExpandOnClick = true;
            this.context2DStandard.Name = "context2DStandard";
            this.context2DStandard.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.context2DStandardEditPRS,
            this.context2DStandardEditSequences,
            this.context2DStandardEditScript,
            this.context2DStandardEditBitmap,
            this.context2DStandardRename,
            this.context2DStandardRemove,
            this.context2DStandardCut,
            this.context2DStandardCopy,
            this.context2DStandardPaste,
            this.buttonItem2DStandardDuplicate,
            this.context2DStandardSendToBack,
            this.context2DStandardBringToFront,
            this.context2DStandardSetOrigin,
            this.context2DStandardMakeGroup,
            this.context2DStandardBreakGroup,
            this.context2DStandardMoveToGroup,
            this.context2DStandardEditorVisibility,
            this.context2DStandardFreezeSelected,
            this.context2DStandardFreezeUnselected,
            this.context2DStandardUnfreezeAll,
            this.context2DStandardProperties});
            this.context2DStandard.Text = "context2DStandard";
            // 
            // context2DStandardEditPRS
            // 
            this.context2DStandardEditPRS.Name = "context2DStandardEditPRS";
            this.context2DStandardEditPRS.Text = "Edit Pos/Rot/Scale";
            this.context2DStandardEditPRS.Click += new System.EventHandler(this.context2DStandardEditPRS_Click);
            // 
            // context2DStandardEditSequences
            // 
            this.context2DStandardEditSequences.Name = "context2DStandardEditSequences";
            this.context2DStandardEditSequences.Text = "Edit Sequences";
            this.context2DStandardEditSequences.Click += new System.EventHandler(this.context2DStandardEditSequences_Click);
            // 
            // context2DStandardEditScript
            // 
            this.context2DStandardEditScript.Image = global::DXStudio.Properties.Resources.script_16;
            this.context2DStandardEditScript.Name = "context2DStandardEditScript";
            this.context2DStandardEditScript.Text = "Edit Script";
            this.context2DStandardEditScript.Click += new System.EventHandler(this.context2DStandardEditScript_Click);
            // 
            // context2DStandardEditBitmap
            // 
            this.context2DStandardEditBitmap.Name = "context2DStandardEditBitmap";
            this.context2DStandardEditBitmap.Text = "Edit Bitmap";
            this.context2DStandardEditBitmap.Click += new System.EventHandler(this.context2DStandardEditBitmap_Click);
            // 
            // context2DStandardRename
            // 
            this.context2DStandardRename.BeginGroup = true;
            this.context2DStandardRename.Name = "context2DStandardRename";
            this.context2DStandardRename.Text = "&Rename...";
            this.context2DStandardRename.Click += new System.EventHandler(this.context2DStandardRename_Click);
            // 
            // context2DStandardRemove
            // 
            this.context2DStandardRemove.Image = global::DXStudio.Properties.Resources.close2_16;
            this.context2DStandardRemove.Name = "context2DStandardRemove";
            this.context2DStandardRemove.Text = "Remove";
            this.context2DStandardRemove.Click += new System.EventHandler(this.context2DStandardRemove_Click);
            // 
            // context2DStandardCut
            // 
            this.context2DStandardCut.BeginGroup = true;
            this.context2DStandardCut.Name = "context2DStandardCut";
            this.context2DStandardCut.Text = "Cu&t";
            this.context2DStandardCut.Click += new System.EventHandler(this.context2DStandardCut_Click);
            // 
            // context2DStandardCopy
            // 
            this.context2DStandardCopy.Name = "context2DStandardCopy";
            this.context2DStandardCopy.Text = "&Copy";
            this.context2DStandardCopy.Click += new System.EventHandler(this.context2DStandardCopy_Click);
            // 
            // context2DStandardPaste
            // 
            this.context2DStandardPaste.Name = "context2DStandardPaste";
            this.context2DStandardPaste.Text = "&Paste";
            this.context2DStandardPaste.Click += new System.EventHandler(this.context2DStandardPaste_Click);
            // 
            // buttonItem2DStandardDuplicate
            // 
            this.buttonItem2DStandardDuplicate.Name = "buttonItem2DStandardDuplicate";
            this.buttonItem2DStandardDuplicate.Text = "Duplicate";
            this.buttonItem2DStandardDuplicate.Click += new System.EventHandler(this.buttonItem2DStandardDuplicate_Click);
            // 
            // context2DStandardSendToBack
            // 
            this.context2DStandardSendToBack.BeginGroup = true;
            this.context2DStandardSendToBack.Name = "context2DStandardSendToBack";
            this.context2DStandardSendToBack.Text = "Send To Back";
            this.context2DStandardSendToBack.Click += new System.EventHandler(this.context2DStandardSendToBack_Click);
            // 
            // context2DStandardBringToFront
            // 
            this.context2DStandardBringToFront.Name = "context2DStandardBringToFront";
            this.context2DStandardBringToFront.Text = "Bring To Front";
            this.context2DStandardBringToFront.Click += new System.EventHandler(this.context2DStandardBringToFront_Click);
            // 
            // context2DStandardSetOrigin
            // 
            this.context2DStandardSetOrigin.BeginGroup = true;
            this.context2DStandardSetOrigin.Name = "context2DStandardSetOrigin";
            this.context2DStandardSetOrigin.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.context2DStandardSetOriginTopLeft,
            this.context2DStandardSetOriginCentre});
            this.context2DStandardSetOrigin.Text = "Set Origin";
            // 
            // context2DStandardSetOriginTopLeft
            // 
            this.context2DStandardSetOriginTopLeft.Name = "context2DStandardSetOriginTopLeft";
            this.context2DStandardSetOriginTopLeft.Text = "Top Left";
            this.context2DStandardSetOriginTopLeft.Click += new System.EventHandler(this.context2DStandardSetOriginTopLeft_Click);
            // 
            // context2DStandardSetOriginCentre
            // 
            this.context2DStandardSetOriginCentre.Name = "context2DStandardSetOriginCentre";
            this.context2DStandardSetOriginCentre.Text = "Centre";
            this.context2DStandardSetOriginCentre.Click += new System.EventHandler(this.context2DStandardSetOriginCentre_Click);
            // 
            // context2DStandardMakeGroup
            // 
            this.context2DStandardMakeGroup.BeginGroup = true;
            this.context2DStandardMakeGroup.Name = "context2DStandardMakeGroup";
            this.context2DStandardMakeGroup.Text = "Make Group";
            this.context2DStandardMakeGroup.Click += new System.EventHandler(this.context2DStandardMakeGroup_Click);
            // 
            // context2DStandardBreakGroup
            // 
            this.context2DStandardBreakGroup.Name = "context2DStandardBreakGroup";
            this.context2DStandardBreakGroup.Text = "Break Group";
            this.context2DStandardBreakGroup.Click += new System.EventHandler(this.context2DStandardBreakGroup_Click);
            // 
            // context2DStandardMoveToGroup
            // 
            this.context2DStandardMoveToGroup.Name = "context2DStandardMoveToGroup";
            this.context2DStandardMoveToGroup.Text = "Move to Group...";
            this.context2DStandardMoveToGroup.Click += new System.EventHandler(this.context2DStandardMoveToGroup_Click);
            // 
            // context2DStandardEditorVisibility
            // 
            this.context2DStandardEditorVisibility.BeginGroup = true;
            this.context2DStandardEditorVisibility.Name = "context2DStandardEditorVisibility";
            this.context2DStandardEditorVisibility.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.context2DStandardEditorVisibilityToggle,
            this.context2DStandardEditorVisibilityShow,
            this.context2DStandardEditorVisibilityHide});
            this.context2DStandardEditorVisibility.Text = "Editor Visibility";
            // 
            // context2DStandardEditorVisibilityToggle
            // 
            this.context2DStandardEditorVisibilityToggle.Name = "context2DStandardEditorVisibilityToggle";
            this.context2DStandardEditorVisibilityToggle.Text = "&Toggle";
            this.context2DStandardEditorVisibilityToggle.Click += new System.EventHandler(this.context2DStandardEditorVisibilityToggle_Click);
            // 
            // context2DStandardEditorVisibilityShow
            // 
            this.context2DStandardEditorVisibilityShow.Name = "context2DStandardEditorVisibilityShow";
            this.context2DStandardEditorVisibilityShow.Text = "&Show";
            this.context2DStandardEditorVisibilityShow.Click += new System.EventHandler(this.context2DStandardEditorVisibilityShow_Click);
            // 
            // context2DStandardEditorVisibilityHide
            // 
            this.context2DStandardEditorVisibilityHide.Name = "context2DStandardEditorVisibilityHide";
            this.context2DStandardEditorVisibilityHide.Text = "&Hide";
            this.context2DStandardEditorVisibilityHide.Click += new System.EventHandler(this.context2DStandardEditorVisibilityHide_Click);
            // 
            // context2DStandardFreezeSelected
            // 
            this.context2DStandardFreezeSelected.BeginGroup = true;
            this.context2DStandardFreezeSelected.Name = "context2DStandardFreezeSelected";
            this.context2DStandardFreezeSelected.Text = "Freeze Selected";
            this.context2DStandardFreezeSelected.Click += new System.EventHandler(this.context2DStandardFreezeSelected_Click);
            // 
            // context2DStandardFreezeUnselected
            // 
            this.context2DStandardFreezeUnselected.Name = "context2DStandardFreezeUnselected";
            this.context2DStandardFreezeUnselected.Text = "Freeze Unselected";
            this.context2DStandardFreezeUnselected.Click += new System.EventHandler(this.context2DStandardFreezeUnselected_Click);
            // 
            // context2DStandardUnfreezeAll
            // 
            this.context2DStandardUnfreezeAll.Name = "context2DStandardUnfreezeAll";
            this.context2DStandardUnfreezeAll.Text = "Unfreeze All";
            this.context2DStandardUnfreezeAll.Click += new System.EventHandler(this.context2DStandardUnfreezeAll_Click);
            // 
            // context2DStandardProperties
            // 
            this.context2DStandardProperties.BeginGroup = true;
            this.context2DStandardProperties.Image = global::DXStudio.Properties.Resources.object_properties_16;
            this.context2DStandardProperties.Name = "context2DStandardProperties";
            this.context2DStandardProperties.Text = "Properties";
            this.context2DStandardProperties.Click += new System.EventHandler(this.context2DStandardProperties_Click);
            // 
            // buttonItem3DStandardMeshBonesShow
            // 
            this.buttonItem3DStandardMeshBonesShow.Name = "buttonItem3DStandardMeshBonesShow";
            this.buttonItem3DStandardMeshBonesShow.Text = "Show Bones";
            // 
            // buttonItem3DStandardMeshBonesOriginalPose
            // 
            this.buttonItem3DStandardMeshBonesOriginalPose.Name = "buttonItem3DStandardMeshBonesOriginalPose";
            this.buttonItem3DStandardMeshBonesOriginalPose.Text = "Show Original Pose";
            // 
            // buttonItem49
            // 
            this.buttonItem49.Name = "buttonItem49";
            this.buttonItem49.Text = "Break Into Separate Objects";
            // 
            // buttonItem50
            // 
            this.buttonItem50.Name = "buttonItem50";
            this.buttonItem50.Text = "Collapse Into Single Mesh";
            // 
            // buttonItem51
            // 
            this.buttonItem51.BeginGroup = true;
            this.buttonItem51.Name = "buttonItem51";
            this.buttonItem51.Text = "Use World Scale To Set Metres Per Unit";
            // 
            // buttonItem52
            // 
            this.buttonItem52.Name = "buttonItem52";
            this.buttonItem52.Text = "Use Metres Per Unit To Set World Scale";
            // 
            // buttonItem53
            // 
            this.buttonItem53.BeginGroup = true;
            this.buttonItem53.Name = "buttonItem53";
            this.buttonItem53.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem54,
            this.buttonItem55});
            this.buttonItem53.Text = "&Materials";
            // 
            // buttonItem54
            // 
            this.buttonItem54.Name = "buttonItem54";
            this.buttonItem54.Text = "&Remove Unused";
            // 
            // buttonItem55
            // 
            this.buttonItem55.Name = "buttonItem55";
            this.buttonItem55.Text = "&Remove Duplicates";
            // 
            // buttonItem56
            // 
            this.buttonItem56.Name = "buttonItem56";
            this.buttonItem56.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem57,
            this.buttonItem58});
            this.buttonItem56.Text = "Bones";
            // 
            // buttonItem57
            // 
            this.buttonItem57.Name = "buttonItem57";
            this.buttonItem57.Text = "Show Bones";
            // 
            // buttonItem58
            // 
            this.buttonItem58.Name = "buttonItem58";
            this.buttonItem58.Text = "Show Original Pose";
            // 
            // SceneObjectContextControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.contextMenuBar1);
            this.Name = "SceneObjectContextControl";
            this.Size = new System.Drawing.Size(758, 224);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region methods
        /// <summary>
        /// Only builds the menus. No editor is attached yet, so se stays null until Link runs.
        /// </summary>
        public SceneObjectContextControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// This sets the editor that every command below acts on. Popup, Popdown and all handlers
        /// read se without a null check.
        /// </summary>
        public void Link(SceneEditBaseForm se)
        {
            this.se = se;
        }

        /// <summary>
        /// Closes whichever root Popup would open. It must use the same choice rules as Popup, or
        /// it will close a different menu from the one on screen.
        /// </summary>
        public void Popdown()
        {
            ButtonItem ctx = null;
            // This is an exact type match, so a subclass of SceneEdit3DForm takes the 2D branch.
            if (se.GetType() == typeof(SceneEdit3DForm))
            {
                if (se.Som.Selection.Count == 0)
                {
                    // Nothing selected, offer nothing menu
                    ctx = context3DNothing;				
                }
                else
                {
                    SelectedObjectInfo ssi = se.Som.Selection[0];
                    // Only the first selected item's type is checked. Any type other than Standard
                    // leaves ctx null, so no menu opens.
                    switch (ssi.type)
                    {
                        case SelectedObjectType.Standard:
                            // Single selection, offer object menu
                            ctx = context3DStandard;
                            break;
                    }
                }
            }
            else
            {
                if (se.Som.Selection.Count == 0)
                {
                    ctx = context2DNothing;
                }
                else
                {
                    // The 2D editor has no type check, so any non-empty selection gets the object
                    // menu.
                    ctx = context2DStandard;
                }
            }
            if (ctx != null)
            {
                ctx.ClosePopup();
            }
        }

        /// <summary>
        /// Picks a root menu from the editor type and the selection, refreshes the 3D object items,
        /// then opens the menu at the cursor. Link must have been called first, because every path
        /// reads se.
        /// </summary>
        public void Popup()
        {
            ButtonItem ctx = null;
            // Example: a SceneEdit3DForm with two Standard objects selected gets
            // context3DStandard. A SceneEdit2DForm with one object selected gets
            // context2DStandard, and one with nothing selected gets context2DNothing.
            if (se.GetType() == typeof(SceneEdit3DForm))
            {
                if (se.Som.Selection.Count == 0)
                {
                    // Nothing selected, offer nothing menu
                    ctx = context3DNothing;				
                }
                else
                {
                    SelectedObjectInfo ssi = se.Som.Selection[0];
                    // Only Selection[0] decides. If it is not Standard, ctx stays null, the
                    // refresh block below is skipped and nothing opens.
                    switch (ssi.type)
                    {
                        case SelectedObjectType.Standard:
                            // Single selection, offer object menu
                            ctx = context3DStandard;
                            break;
                    }
                }
            }
            else
            {
                if (se.Som.Selection.Count == 0)
                {
                    ctx = context2DNothing;
                }
                else
                {
                    ctx = context2DStandard;
                }
            }
            // Only the 3D object menu changes per popup. The other three menus show fixed items.
            if (ctx == context3DStandard)
            {
                // Check for special 3D item states
                string selected_id = string.Empty;
                // On this branch the selection is never empty, because context3DStandard is picked
                // only for a non-empty one. So selected_id always becomes the first selected
                // item's id.
                if (se.Som.Selection.Count > 0)
                {
                    SelectedObjectInfo ssi = se.Som.Selection[0];
                    selected_id = ssi.id;
                }
                // The as cast gives null when the object definition is not an ObjectDef3D. That
                // disables the mesh, material and animation entries, so a 2D-style object cannot
                // reach them.
                ObjectDef3D obj = se.SceneWorld.FindObjectDefForObject(selected_id, false) as ObjectDef3D;
                // The same item objects are reused on every popup, so each Enabled flag is set in
                // both branches. Setting only one side would leave the state from the previously
                // shown object.
                if (obj != null)
                {
                    buttonItem3DStandardMesh.Enabled = true;
                    // The check marks copy the object's current flags each time the menu opens, so
                    // they never show a stale state.
                    buttonItem3DStandardMeshBonesShow.Checked = obj.DrawBones;
                    buttonItem3DStandardMeshBonesOriginalPose.Checked = obj.ShowOriginalPose;
                    buttonItem3DStandardEditMesh.Enabled = true;
                    buttonItem3DStandardEditMaterials.Enabled = true;
                    buttonItem3DStandardEditAnimations.Enabled = true;
                }
                else
                {
                    buttonItem3DStandardMesh.Enabled = false;
                    buttonItem3DStandardEditMesh.Enabled = false;
                    buttonItem3DStandardEditMaterials.Enabled = false;
                    buttonItem3DStandardEditAnimations.Enabled = false;
                }
                // Break out waypoints from selection
                if (se.Som.Selection.Count > 0)
                {
                    // Counts only the selected ids whose type is waypoint. Example: two waypoints
                    // and one mesh selected give waypoints_count 2 while Selection.Count is 3.
                    int waypoints_count = 0;
                    foreach (SelectedObjectInfo ssi in se.Som.Selection)
                    {
                        // Each selected id's type name comes from the scene world through a direct
                        // cast to World3D, one lookup per selected item.
                        string obj_type = ((World3D)se.SceneWorld).GetObjectType(ssi.id);
                        // The comparison ignores case, so "Waypoint" and "WAYPOINT" both count.
                        if (obj_type.Equals("waypoint", StringComparison.CurrentCultureIgnoreCase))
                        {
                            waypoints_count++;
                        }
                    }
                    // Display waypoint commands
                    if (waypoints_count > 0)
                    {
                        // Linking needs exactly two waypoints and nothing else selected. Other cases
                        // leave the link entries disabled, but Unlink stays enabled.
                        bool waypoints_valid = waypoints_count == 2 && se.Som.Selection.Count == 2;
                        // With the earlier example of two waypoints and a mesh, waypoints_valid is
                        // false. All three link items are disabled and read, for instance, "Link
                        // [none] -> [none]".
                        buttonItem3DStandardWaypointLinkFwd.Enabled = waypoints_valid;
                        buttonItem3DStandardWaypointLinkBack.Enabled = waypoints_valid;
                        buttonItem3DStandardWaypointLinkBoth.Enabled = waypoints_valid;
                        if (waypoints_valid)
                        {
                            // Selection order sets the labels: the first selected id fills {0} and
                            // the second fills {1}. The Forward item therefore reads as first to
                            // second.
                            SelectedObjectInfo ssi1 = se.Som.Selection[0];
                            SelectedObjectInfo ssi2 = se.Som.Selection[1];
                            // Tag holds the untouched template and Text is rebuilt from it on
                            // every popup. Formatting Text itself would lose the placeholders
                            // after the first use. With ids a and b, the template "Link [{0}] ->
                            // [{1}]" becomes "Link [a] -> [b]".
                            buttonItem3DStandardWaypointLinkFwd.Text = string.Format(buttonItem3DStandardWaypointLinkFwd.Tag.ToString(), ssi1.id, ssi2.id);
                            buttonItem3DStandardWaypointLinkBack.Text = string.Format(buttonItem3DStandardWaypointLinkBack.Tag.ToString(), ssi1.id, ssi2.id);
                            buttonItem3DStandardWaypointLinkBoth.Text = string.Format(buttonItem3DStandardWaypointLinkBoth.Tag.ToString(), ssi1.id, ssi2.id);
                        }
                        else
                        {
                            // When linking is disabled, the labels still drop their placeholders
                            // by showing "none" in place of the ids.
                            buttonItem3DStandardWaypointLinkFwd.Text = string.Format(buttonItem3DStandardWaypointLinkFwd.Tag.ToString(), "none", "none");
                            buttonItem3DStandardWaypointLinkBack.Text = string.Format(buttonItem3DStandardWaypointLinkBack.Tag.ToString(), "none", "none");
                            buttonItem3DStandardWaypointLinkBoth.Text = string.Format(buttonItem3DStandardWaypointLinkBoth.Tag.ToString(), "none", "none");
                        }
                        // Unlink stays usable for any number of selected waypoints, including a
                        // single one.
                        buttonItem3DStandardWaypointUnlink.Enabled = true;
                        // Visible is set back to true here because an earlier popup with no
                        // waypoints may have hidden the submenu.
                        buttonItem3DStandardWaypoint.Visible = true;
                    }
                    else
                    {
                        // With no waypoint in the selection, the whole Waypoint submenu is hidden
                        // rather than disabled.
                        buttonItem3DStandardWaypoint.Visible = false;
                    }
                }
            }
            if (ctx != null)
            {
                ctx.Displayed = false;
                // MousePosition is in screen coordinates, so the menu opens at the pointer
                // wherever this control sits.
                ctx.PopupMenu(MousePosition);
            }
        }

        #endregion

        #region event handling
        private void buttonItem3DNothingUnfreezeAll_Click(object sender, System.EventArgs e)
        {
            // This calls the shared editor method, so the same call serves both editor types
            // without a cast.
            se.DoUnfreezeAll();
        }

        /// <summary>
        /// Although it sits on the 3D nothing menu, it picks its cast with the same exact-type test
        /// Popup uses. Like every paste item in these menus, it passes 0 to DoPaste.
        /// </summary>
        private void buttonItem3DNothingPasteToNew_Click(object sender, System.EventArgs e)
        {
            if (se.GetType() == typeof(SceneEdit3DForm))
            {
                ((SceneEdit3DForm)se).DoPaste(0);
            }
            else
            {
                ((SceneEdit2DForm)se).DoPaste(0);
            }
        }

        private void buttonItem3DNothingExcludeHidden_Click(object sender, System.EventArgs e)
        {
            // The check mark is the only stored copy of this setting. It is flipped first, and the
            // new state is then pushed to the editor.
            buttonItem3DNothingExcludeHidden.Checked = !buttonItem3DNothingExcludeHidden.Checked;
            se.ExcludeHidden = buttonItem3DNothingExcludeHidden.Checked;
        }

        /// <summary>
        /// Handlers that cast se to SceneEdit3DForm are reachable only from the 3D menus. Popup
        /// opens those menus only when se's exact type is SceneEdit3DForm.
        /// </summary>
        private void buttonItem3DStandardEditPRS_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit3DForm)se).ShowPRS();
        }

        private void buttonItem3DStandardEditSequences_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit3DForm)se).DoEditSequences();
        }

        /// <summary>
        /// Script editing goes through the 3D form's op member. The 2D item calls DoEditScript on
        /// the form itself.
        /// </summary>
        private void buttonItem3DStandardEditScript_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit3DForm)se).op.DoEditScript();
        }

        private void buttonItem3DStandardEditMesh_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit3DForm)se).DoEditMesh();
        }

        private void buttonItem3DStandardWaypointUnlink_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit3DForm)se).DoWaypointUnlink();
        }

        /// <summary>
        /// The three link handlers differ only in the WaypointLinkDirection they pass. Popup
        /// enables them only when exactly two waypoints make up the whole selection.
        /// </summary>
        private void buttonItem3DStandardWaypointLinkBoth_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit3DForm)se).DoWaypointLink(WaypointLinkDirection.RoundTrip);
        }

        private void buttonItem3DStandardWaypointLinkFwd_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit3DForm)se).DoWaypointLink(WaypointLinkDirection.Forward);
        }

        private void buttonItem3DStandardWaypointLinkBack_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit3DForm)se).DoWaypointLink(WaypointLinkDirection.Backward);
        }

        private void buttonItem3DStandardRename_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit3DForm)se).RenameSel();
        }

        private void buttonItem3DStandardRemove_Click(object sender, System.EventArgs e)
        {
            // Removal goes through the scene world rather than the editor form, and the same call
            // is used by the 2D menu.
            se.SceneWorld.RemoveSelected();
        }

        private void buttonItem3DStandardCut_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit3DForm)se).DoCut();
        }

        private void buttonItem3DStandardCopy_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit3DForm)se).DoCopy();
        }

        private void buttonItem3DStandardPaste_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit3DForm)se).DoPaste(0);
        }

        private void buttonItem3DStandardMeshBreak_Click(object sender, System.EventArgs e)
        {
            (se.SceneWorld as World3D).DoMeshBreakIntoSeperate();
        }

        /// <summary>
        /// This item lives in the Mesh submenu, which Popup disables unless the selection's
        /// definition is an ObjectDef3D. The same holds for the MPU-to-world and default-property
        /// items below.
        /// </summary>
        private void buttonItem3DStandardMeshWorldToMPU_Click(object sender, System.EventArgs e)
        {
            (se.SceneWorld as World3D).DoMeshScaleToMPU();
        }

        private void buttonItem3DStandardMeshMPUToWorld_Click(object sender, System.EventArgs e)
        {
            (se.SceneWorld as World3D).DoMeshMPUToScale();
        }

        private void buttonItem3DStandardMakeGroup_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit3DForm)se).GroupMake();
        }

        private void buttonItem3DStandardBreakGroup_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit3DForm)se).GroupBreak();
        }

        private void buttonItem3DStandardMoveToGroup_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit3DForm)se).DoGroupMove();
        }

        /// <summary>
        /// Toggle calls SetSelVisToggle, while the Show and Hide items below call SetSelVis with a
        /// fixed true or false.
        /// </summary>
        private void buttonItem3DStandardEditorVisibilityToggle_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit3DForm)se).SetSelVisToggle();
        }

        private void buttonItem3DStandardEditorVisibilityShow_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit3DForm)se).SetSelVis(true);
        }

        private void buttonItem3DStandardEditorVisibilityHide_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit3DForm)se).SetSelVis(false);
        }

        /// <summary>
        /// Freeze Selected and Unfreeze All go through the base editor type, while Freeze
        /// Unselected needs the 3D form cast.
        /// </summary>
        private void buttonItem3DStandardFreezeSel_Click(object sender, System.EventArgs e)
        {
            se.DoFreezeSelected();
        }

        private void buttonItem3DStandardFreezeUnselected_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit3DForm)se).DoFreezeUnselected();
        }

        private void buttonItem3DStandardUnfreezeAll_Click(object sender, System.EventArgs e)
        {
            se.DoUnfreezeAll();
        }

        private void buttonItem3DStandardProperties_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit3DForm)se).ShowObjectProperties();
        }

        /// <summary>
        /// Handlers that cast se to SceneEdit2DForm sit on the 2D menus, which Popup opens whenever
        /// se's type is not exactly SceneEdit3DForm.
        /// </summary>
        private void context2DNothingAddBitmap_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit2DForm)se).sceneBitmaps1.BitmapAdd(true);
        }

        /// <summary>
        /// Both 2D Unfreeze All items call DoUnfreezeAll through a SceneEdit2DForm cast. The 3D
        /// items reach a method of that name through the base editor type.
        /// </summary>
        private void context2DNothingUnfreezeAll_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit2DForm)se).DoUnfreezeAll();
        }

        private void context2DStandardEditPRS_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit2DForm)se).ShowPRS();
        }

        private void context2DStandardEditSequences_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit2DForm)se).DoEditSequences();
        }

        private void context2DStandardEditScript_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit2DForm)se).DoEditScript();
        }

        private void context2DStandardEditBitmap_Click(object sender, System.EventArgs e)
        {
            // Bitmap editing is routed through the scene world rather than the 2D form, so it
            // needs no cast.
            se.SceneWorld.DoEditSelectedBitmap();
        }

        private void context2DStandardRename_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit2DForm)se).RenameSel();
        }

        private void context2DStandardRemove_Click(object sender, System.EventArgs e)
        {
            se.SceneWorld.RemoveSelected();
        }

        private void context2DStandardCut_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit2DForm)se).DoCut();
        }

        private void context2DStandardCopy_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit2DForm)se).DoCopy();
        }

        private void context2DStandardPaste_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit2DForm)se).DoPaste(0);
        }

        /// <summary>
        /// Send To Back and Bring To Front exist only on the 2D object menu. They act on the
        /// current selection through the 2D form.
        /// </summary>
        private void context2DStandardSendToBack_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit2DForm)se).SelSendToBack();
        }

        private void context2DStandardBringToFront_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit2DForm)se).SelBringToFront();
        }
		
        /// <summary>
        /// Origin changes go through the 2D form's prs member rather than through the form itself.
        /// </summary>
        private void context2DStandardSetOriginTopLeft_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit2DForm)se).prs.SetOriginTopLeft();
        }

        private void context2DStandardSetOriginCentre_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit2DForm)se).prs.SetOriginCentre();
        }

        private void context2DStandardMakeGroup_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit2DForm)se).GroupMake();
        }

        private void context2DStandardBreakGroup_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit2DForm)se).GroupBreak();
        }
		
        private void context2DStandardMoveToGroup_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit2DForm)se).DoGroupMove();
        }

        private void context2DStandardEditorVisibilityToggle_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit2DForm)se).SetSelVisToggle();
        }

        private void context2DStandardEditorVisibilityShow_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit2DForm)se).SetSelVis(true);
        }

        private void context2DStandardEditorVisibilityHide_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit2DForm)se).SetSelVis(false);
        }

        private void context2DStandardFreezeSelected_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit2DForm)se).DoFreezeSelected();
        }

        private void context2DStandardFreezeUnselected_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit2DForm)se).DoFreezeUnselected();
        }

        private void context2DStandardUnfreezeAll_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit2DForm)se).DoUnfreezeAll();
        }

        private void context2DStandardProperties_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit2DForm)se).ShowObjectProperties();
        }

        private void buttonItem3DStandardDuplicate_Click(object sender, System.EventArgs e)
        {
            // Duplicate is on the shared editor type, so the 3D and 2D items run the same code.
            se.DuplicateSel();
        }

        private void buttonItem2DStandardDuplicate_Click(object sender, System.EventArgs e)
        {
            se.DuplicateSel();
        }

		/// <summary>
		/// Popup enables this item only when it finds an ObjectDef3D behind the first selected
		/// object, as with Edit Mesh and Edit Animations.
		/// </summary>
		private void buttonItem3DStandardEditMaterials_Click(object sender, System.EventArgs e)
		{
            ((SceneEdit3DForm)se).DoEditMaterials();
		}

		private void buttonItem3DStandardEditAnimations_Click(object sender, System.EventArgs e)
		{
            ((SceneEdit3DForm)se).DoEditAnimations();
		}

        /// <summary>
        /// Set takes no argument, while Apply below passes true to DoMeshApplyDefaultProps. Both
        /// reach the scene world through a World3D as cast.
        /// </summary>
        private void buttonItem3DStandardMeshSetDefaultProps_Click(object sender, System.EventArgs e)
        {
            (se.SceneWorld as World3D).DoMeshSetDefaultProps();
        }

        private void buttonItem3DStandardMeshApplyDefaultProps_Click(object sender, System.EventArgs e)
        {
            (se.SceneWorld as World3D).DoMeshApplyDefaultProps(true);
        }

        /// <summary>
        /// The 2D nothing menu's Paste calls DoPaste(0) on the 2D form, the same call as the 2D
        /// object menu's Paste.
        /// </summary>
        private void context2DNothingPaste_Click(object sender, System.EventArgs e)
        {
            ((SceneEdit2DForm)se).DoPaste(0);
        }

        /// <summary>
        /// This item sits only under the 3D nothing-selected menu, so se is a SceneEdit3DForm
        /// whenever it runs.
        /// </summary>
        private void buttonItem2_Click(object sender, System.EventArgs e)
        {
            (se as SceneEdit3DForm).FolderMake();
        }

        #endregion
    }
}

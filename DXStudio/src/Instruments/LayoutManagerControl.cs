/*
 * Provides a small docked panel that picks and stores tool-window layouts and viewport layouts for
 * one scene editor, and mirrors three snap options of that scene's grid. Link must run first: it
 * binds the scene and picks a per-user registry category from the scene's exact type. It then
 * fills the window-layout name list and the viewport-layout list, in that order: the last
 * session's layout, the two built-in defaults, then the saved layouts. Choosing a viewport layout
 * clones it into currentLayout and asks the scene to relayout and refresh. Adding or removing an
 * entry rewrites the registry subtree and rebuilds the combo from the same list. The loading and
 * systemChanging flags stop event handlers from treating the control's own assignments as user
 * edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Xml.Serialization;
using Microsoft.Win32;
using DXStudio.Gadgets;

namespace DXStudio.Instruments
{
    // LayoutManager
    // GUI container for displaying and controlling viewport layouts.
    /// <summary>
    /// Manages viewport and window layouts.
    /// </summary>
    public  class LayoutManagerControl : UserControl
    {
        /// <summary>
        /// Bound for the free-type search in SetSelType. Integer type values 0 through 7 are tried.
        /// </summary>
        private const int ViewportTypeCount = 8;
        
        /// <summary>
        /// Designer container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
       
        /// <summary>
        /// Designer-created controls. The table stacks three panels top to bottom: tool window
        /// layout, viewport layout and arrangement, and the quick snap settings.
        /// </summary>
        private System.Windows.Forms.Label lblToolWindowLayout;
        private System.Windows.Forms.Label lblViewportLayout;
        private System.Windows.Forms.Label lblViewportArrangement;
        private System.Windows.Forms.Panel pnlViewportSettings;    
        private System.Windows.Forms.Panel pnlToolWindowSettings;
        private System.Windows.Forms.Panel pnlQuickSettings;
        private System.Windows.Forms.CheckBox chkSnapEdges;
        private System.Windows.Forms.CheckBox chkSnapRotations;
        private System.Windows.Forms.CheckBox chkSnapToGrid;
        private System.Windows.Forms.TableLayoutPanel tblLayoutSettings;

        /// <summary>
        /// Built once by the static constructor and shared by every instance of this control. Link
        /// puts these same objects into each instance's list, so code must not edit list entries in
        /// place.
        /// </summary>
        private static readonly ViewportLayout DefaultLayoutFour;
        private static readonly ViewportLayout DefaultLayoutSingle;

        /// <summary>
        /// Owner-drawn list of ViewportArrangement values. LayoutManager_Load fills it, and
        /// cboViewportArrangement_DrawItem paints each item as an outline thumbnail.
        /// </summary>
        private System.Windows.Forms.ComboBox cboViewportArrangement;
        private ButtonX btnQuickSettings;

        /// <summary>
        /// The window combo holds layout names as strings, and the viewport combo holds
        /// ViewportLayout objects. Their ItemAdd, ItemRemove and SelectionChanged events are
        /// handled near the end of the class.
        /// </summary>
        private ManagedComboBox cboWindowLayout;
        private ManagedComboBox cboViewportLayout;

        /// <summary>
        /// Supplies the tooltips attached to the combos, checkboxes and button in
        /// InitializeComponent.
        /// </summary>
        private SuperTooltip tipQuickTips;
        private XPPanel xpPanel1;

        /// <summary>
        /// Backing fields for the lazily created properties below. Code reads them through those
        /// properties, which create an empty list on first access.
        /// </summary>
        private List<ViewportLayout> _viewportLayouts;
        private List<string> _windowLayouts;
        /// <summary>
        /// Indices of selected viewport cells. SelectWindow keeps at most one, and a change of
        /// arrangement empties it.
        /// </summary>
        private List<int> _selViewports;

        /// <summary>
        /// The layout being shown and edited. The constructor gives it a fresh ViewportLayout, and
        /// SetViewportLayout replaces it with a clone, so it never aliases a list entry or a static
        /// default.
        /// </summary>
        private ViewportLayout currentLayout;
        private DirectorForm director;
        /// <summary>
        /// The scene editor this control drives. Its exact runtime type decides the registry
        /// category, which panels are visible, and which branch the snap and window-layout code
        /// takes.
        /// </summary>
        private SceneEditBaseForm masterScene;
        /// <summary>
        /// Registry path segment placed between the Editor key and each subtree name. It stays
        /// empty until Link sets it, and also for a scene type Link does not recognize.
        /// </summary>
        private string layoutCategory;
        /// <summary>
        /// True from construction until LayoutManager_Load has filled and selected the arrangement
        /// combo.
        /// </summary>
        private bool loading;
        /// <summary>
        /// Raised while this code sets controls itself, so handlers that test it do not treat the
        /// change as a user edit.
        /// </summary>
        private bool systemChanging;


        /// <summary>
        /// Standard designer disposal: owned components are released only when disposing is true,
        /// then the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the control tree and wires every event handler below. Layout is suspended on each
        /// container while children are added, and resumed at the end, so sizes are computed once
        /// rather than per child.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblToolWindowLayout = new System.Windows.Forms.Label();
            this.lblViewportLayout = new System.Windows.Forms.Label();
            this.cboViewportArrangement = new System.Windows.Forms.ComboBox();
            this.lblViewportArrangement = new System.Windows.Forms.Label();
            this.pnlViewportSettings = new System.Windows.Forms.Panel();
            this.cboViewportLayout = new DXStudio.Gadgets.ManagedComboBox();
            this.btnQuickSettings = new DevComponents.DotNetBar.ButtonX();
            this.chkSnapToGrid = new System.Windows.Forms.CheckBox();
            this.chkSnapRotations = new System.Windows.Forms.CheckBox();
            this.chkSnapEdges = new System.Windows.Forms.CheckBox();
            this.pnlToolWindowSettings = new System.Windows.Forms.Panel();
            this.cboWindowLayout = new DXStudio.Gadgets.ManagedComboBox();
            this.pnlQuickSettings = new System.Windows.Forms.Panel();
            this.tblLayoutSettings = new System.Windows.Forms.TableLayoutPanel();
            this.tipQuickTips = new DevComponents.DotNetBar.SuperTooltip();
            this.xpPanel1 = new DXStudio.Gadgets.XPPanel();
            this.pnlViewportSettings.SuspendLayout();
            this.pnlToolWindowSettings.SuspendLayout();
            this.pnlQuickSettings.SuspendLayout();
            this.tblLayoutSettings.SuspendLayout();
            this.xpPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblToolWindowLayout
            // 
            this.lblToolWindowLayout.AutoSize = true;
            this.lblToolWindowLayout.Location = new System.Drawing.Point(-1, 0);
            this.lblToolWindowLayout.Name = "lblToolWindowLayout";
            this.lblToolWindowLayout.Size = new System.Drawing.Size(108, 13);
            this.lblToolWindowLayout.TabIndex = 2;
            this.lblToolWindowLayout.Text = "Tool Window Layout:";
            // 
            // lblViewportLayout
            // 
            this.lblViewportLayout.AutoSize = true;
            this.lblViewportLayout.Location = new System.Drawing.Point(-1, 0);
            this.lblViewportLayout.Name = "lblViewportLayout";
            this.lblViewportLayout.Size = new System.Drawing.Size(86, 13);
            this.lblViewportLayout.TabIndex = 5;
            this.lblViewportLayout.Text = "Viewport Layout:";
            // 
            // cboViewportArrangement
            // 
            this.cboViewportArrangement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.cboViewportArrangement.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboViewportArrangement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboViewportArrangement.ItemHeight = 51;
            this.cboViewportArrangement.Location = new System.Drawing.Point(2, 56);
            this.cboViewportArrangement.Name = "cboViewportArrangement";
            this.cboViewportArrangement.Size = new System.Drawing.Size(169, 57);
            this.tipQuickTips.SetSuperTooltip(this.cboViewportArrangement, new DevComponents.DotNetBar.SuperTooltipInfo("Viewport Arrangement", "", "Select the desired number and arrangement of the viewport windows.", global::DXStudio.Properties.Resources.textbubble_24, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.cboViewportArrangement.TabIndex = 8;
            this.cboViewportArrangement.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboViewportArrangement_DrawItem);
            this.cboViewportArrangement.SelectedIndexChanged += new System.EventHandler(this.cboViewportArrangement_SelectedIndexChanged);
            // 
            // lblViewportArrangement
            // 
            this.lblViewportArrangement.AutoSize = true;
            this.lblViewportArrangement.Location = new System.Drawing.Point(-1, 40);
            this.lblViewportArrangement.Name = "lblViewportArrangement";
            this.lblViewportArrangement.Size = new System.Drawing.Size(114, 13);
            this.lblViewportArrangement.TabIndex = 7;
            this.lblViewportArrangement.Text = "Viewport Arrangement:";
            // 
            // pnlViewportSettings
            // 
            this.pnlViewportSettings.AutoSize = true;
            this.pnlViewportSettings.Controls.Add(this.lblViewportLayout);
            this.pnlViewportSettings.Controls.Add(this.cboViewportLayout);
            this.pnlViewportSettings.Controls.Add(this.lblViewportArrangement);
            this.pnlViewportSettings.Controls.Add(this.cboViewportArrangement);
            this.pnlViewportSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlViewportSettings.Location = new System.Drawing.Point(1, 43);
            this.pnlViewportSettings.Margin = new System.Windows.Forms.Padding(1);
            this.pnlViewportSettings.Name = "pnlViewportSettings";
            this.pnlViewportSettings.Size = new System.Drawing.Size(173, 116);
            this.pnlViewportSettings.TabIndex = 4;
            // 
            // cboViewportLayout
            // 
            this.cboViewportLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.cboViewportLayout.ItemDesc = "Item";
            this.cboViewportLayout.Location = new System.Drawing.Point(2, 16);
            this.cboViewportLayout.Name = "cboViewportLayout";
            this.cboViewportLayout.Size = new System.Drawing.Size(169, 21);
            this.tipQuickTips.SetSuperTooltip(this.cboViewportLayout, new DevComponents.DotNetBar.SuperTooltipInfo("Viewport Layout", "", "Select a saved layout, or type a new name and press ENTER to store the current l" +
                        "ayout.", global::DXStudio.Properties.Resources.textbubble_24, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.cboViewportLayout.TabIndex = 6;
            this.cboViewportLayout.SelectionChanged += new System.EventHandler(this.cboViewportLayout_SelectionChanged);
            this.cboViewportLayout.ItemRemove += new DXStudio.Gadgets.ManagedComboBoxEventHandler(this.cboViewportLayout_ItemRemove);
            this.cboViewportLayout.ItemAdd += new DXStudio.Gadgets.ManagedComboBoxEventHandler(this.cboViewportLayout_ItemAdd);
            // 
            // btnQuickSettings
            // 
            this.btnQuickSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuickSettings.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.btnQuickSettings.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnQuickSettings.Location = new System.Drawing.Point(2, 59);
            this.btnQuickSettings.Name = "btnQuickSettings";
            this.btnQuickSettings.Size = new System.Drawing.Size(75, 24);
            this.tipQuickTips.SetSuperTooltip(this.btnQuickSettings, new DevComponents.DotNetBar.SuperTooltipInfo("Settings", "", "Launch advanced snap options.", global::DXStudio.Properties.Resources.textbubble_24, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.btnQuickSettings.TabIndex = 13;
            this.btnQuickSettings.Text = "Settings";
            this.btnQuickSettings.Click += new System.EventHandler(this.btnQuickSettings_Click);
            // 
            // chkSnapToGrid
            // 
            this.chkSnapToGrid.AutoSize = true;
            this.chkSnapToGrid.Location = new System.Drawing.Point(2, 2);
            this.chkSnapToGrid.Name = "chkSnapToGrid";
            this.chkSnapToGrid.Size = new System.Drawing.Size(85, 17);
            this.tipQuickTips.SetSuperTooltip(this.chkSnapToGrid, new DevComponents.DotNetBar.SuperTooltipInfo("Snap to Grid", "", "Enable or disable grid snap", global::DXStudio.Properties.Resources.textbubble_24, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.chkSnapToGrid.TabIndex = 10;
            this.chkSnapToGrid.Text = "Snap to Grid";
            this.chkSnapToGrid.UseVisualStyleBackColor = true;
            this.chkSnapToGrid.CheckedChanged += new System.EventHandler(this.chkSnapToGrid_CheckedChanged);
            // 
            // chkSnapRotations
            // 
            this.chkSnapRotations.AutoSize = true;
            this.chkSnapRotations.Location = new System.Drawing.Point(2, 19);
            this.chkSnapRotations.Name = "chkSnapRotations";
            this.chkSnapRotations.Size = new System.Drawing.Size(99, 17);
            this.tipQuickTips.SetSuperTooltip(this.chkSnapRotations, new DevComponents.DotNetBar.SuperTooltipInfo("Snap Rotations", "", "Enable or disable rotation snap.", global::DXStudio.Properties.Resources.textbubble_24, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.chkSnapRotations.TabIndex = 11;
            this.chkSnapRotations.Text = "Snap Rotations";
            this.chkSnapRotations.UseVisualStyleBackColor = true;
            this.chkSnapRotations.CheckedChanged += new System.EventHandler(this.chkSnapRotations_CheckedChanged);
            // 
            // chkSnapEdges
            // 
            this.chkSnapEdges.AutoSize = true;
            this.chkSnapEdges.Location = new System.Drawing.Point(2, 36);
            this.chkSnapEdges.Name = "chkSnapEdges";
            this.chkSnapEdges.Size = new System.Drawing.Size(84, 17);
            this.tipQuickTips.SetSuperTooltip(this.chkSnapEdges, new DevComponents.DotNetBar.SuperTooltipInfo("Snap Edges", "", "Enable or disable edge snap.", global::DXStudio.Properties.Resources.textbubble_24, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.chkSnapEdges.TabIndex = 12;
            this.chkSnapEdges.Text = "Snap Edges";
            this.chkSnapEdges.UseVisualStyleBackColor = true;
            this.chkSnapEdges.CheckedChanged += new System.EventHandler(this.chkSnapEdges_CheckedChanged);
            // 
            // pnlToolWindowSettings
            // 
            this.pnlToolWindowSettings.AutoSize = true;
            this.pnlToolWindowSettings.Controls.Add(this.lblToolWindowLayout);
            this.pnlToolWindowSettings.Controls.Add(this.cboWindowLayout);
            this.pnlToolWindowSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlToolWindowSettings.Location = new System.Drawing.Point(1, 1);
            this.pnlToolWindowSettings.Margin = new System.Windows.Forms.Padding(1);
            this.pnlToolWindowSettings.Name = "pnlToolWindowSettings";
            this.pnlToolWindowSettings.Size = new System.Drawing.Size(173, 40);
            this.pnlToolWindowSettings.TabIndex = 1;
            // 
            // cboWindowLayout
            // 
            this.cboWindowLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.cboWindowLayout.ItemDesc = "Item";
            this.cboWindowLayout.Location = new System.Drawing.Point(2, 16);
            this.cboWindowLayout.Name = "cboWindowLayout";
            this.cboWindowLayout.Size = new System.Drawing.Size(169, 21);
            this.tipQuickTips.SetSuperTooltip(this.cboWindowLayout, new DevComponents.DotNetBar.SuperTooltipInfo("Tool Window Layout", "", "Select a saved layout, or type a new name and press ENTER to store the current l" +
                        "ayout.", global::DXStudio.Properties.Resources.textbubble_24, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
            this.cboWindowLayout.TabIndex = 3;
            this.cboWindowLayout.SelectionChanged += new System.EventHandler(this.cboWindowLayout_SelectionChanged);
            this.cboWindowLayout.ItemRemove += new DXStudio.Gadgets.ManagedComboBoxEventHandler(this.cboWindowLayout_ItemRemove);
            this.cboWindowLayout.ItemAdd += new DXStudio.Gadgets.ManagedComboBoxEventHandler(this.cboWindowLayout_ItemAdd);
            // 
            // pnlQuickSettings
            // 
            this.pnlQuickSettings.AutoSize = true;
            this.pnlQuickSettings.Controls.Add(this.btnQuickSettings);
            this.pnlQuickSettings.Controls.Add(this.chkSnapToGrid);
            this.pnlQuickSettings.Controls.Add(this.chkSnapRotations);
            this.pnlQuickSettings.Controls.Add(this.chkSnapEdges);
            this.pnlQuickSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlQuickSettings.Location = new System.Drawing.Point(1, 161);
            this.pnlQuickSettings.Margin = new System.Windows.Forms.Padding(1);
            this.pnlQuickSettings.Name = "pnlQuickSettings";
            this.pnlQuickSettings.Size = new System.Drawing.Size(173, 92);
            this.pnlQuickSettings.TabIndex = 9;
            // 
            // tblLayoutSettings
            // 
            this.tblLayoutSettings.AutoScroll = true;
            this.tblLayoutSettings.AutoScrollMinSize = new System.Drawing.Size(115, 250);
            this.tblLayoutSettings.ColumnCount = 1;
            this.tblLayoutSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayoutSettings.Controls.Add(this.pnlToolWindowSettings, 0, 0);
            this.tblLayoutSettings.Controls.Add(this.pnlViewportSettings, 0, 1);
            this.tblLayoutSettings.Controls.Add(this.pnlQuickSettings, 0, 2);
            this.tblLayoutSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLayoutSettings.Location = new System.Drawing.Point(0, 0);
            this.tblLayoutSettings.Name = "tblLayoutSettings";
            this.tblLayoutSettings.RowCount = 3;
            this.tblLayoutSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutSettings.Size = new System.Drawing.Size(175, 254);
            this.tblLayoutSettings.TabIndex = 0;
            // 
            // tipQuickTips
            // 
            this.tipQuickTips.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0));
            this.tipQuickTips.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // xpPanel1
            // 
            this.xpPanel1.Controls.Add(this.tblLayoutSettings);
            this.xpPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xpPanel1.Location = new System.Drawing.Point(0, 0);
            this.xpPanel1.Name = "xpPanel1";
            this.xpPanel1.Size = new System.Drawing.Size(175, 254);
            this.xpPanel1.TabIndex = 1;
            // 
            // LayoutManagerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xpPanel1);
            this.Name = "LayoutManagerControl";
            this.Size = new System.Drawing.Size(175, 254);
            this.Load += new System.EventHandler(this.LayoutManager_Load);
            this.pnlViewportSettings.ResumeLayout(false);
            this.pnlViewportSettings.PerformLayout();
            this.pnlToolWindowSettings.ResumeLayout(false);
            this.pnlToolWindowSettings.PerformLayout();
            this.pnlQuickSettings.ResumeLayout(false);
            this.pnlQuickSettings.PerformLayout();
            this.tblLayoutSettings.ResumeLayout(false);
            this.tblLayoutSettings.PerformLayout();
            this.xpPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }



        /// <summary>
        /// Builds the two built-in layouts. Splitter values of 0.5 put each split at the halfway
        /// point. Slots 0 to 3 are written without checks, so ViewportLayout's constructor must
        /// supply at least four settings entries. Ortho slots leave gridxy, gridxz and gridyz as a
        /// new ViewportCameraSettings holds them.
        /// </summary>
        static LayoutManagerControl()
    {
        // Four layout: slots 0 to 2 are ortho views with every shading flag off and the grid on,
        // differing only in subtype (2, 0 and 4). Slot 3 is the lit, textured perspective camera.
        ViewportLayout vl = new ViewportLayout();
            vl.name = "[Default Four]";
            vl.splitterh0 = 0.5f;
            vl.splitterh1 = 0.5f;
            vl.splitterv0 = 0.5f;
            vl.splitterv1 = 0.5f;
            vl.arrangement = ViewportArrangement.Four;
            vl.settings[0].backfaces = false;
            vl.settings[0].lighting = false;
            vl.settings[0].normals = false;
            vl.settings[0].perspective = false;
            vl.settings[0].showdocsize = false;
            vl.settings[0].solid = false;
            vl.settings[0].textures = false;
            vl.settings[0].grid = true;
            vl.settings[0].type = ViewportType.Ortho;
            vl.settings[0].subtype = 2;
            vl.settings[1].backfaces = false;
            vl.settings[1].lighting = false;
            vl.settings[1].normals = false;
            vl.settings[1].perspective = false;
            vl.settings[1].showdocsize = false;
            vl.settings[1].solid = false;
            vl.settings[1].textures = false;
            vl.settings[1].grid = true;
            vl.settings[1].type = ViewportType.Ortho;
            vl.settings[1].subtype = 0;
            vl.settings[2].backfaces = false;
            vl.settings[2].normals = false;
            vl.settings[2].lighting = false;
            vl.settings[2].perspective = false;
            vl.settings[2].showdocsize = false;
            vl.settings[2].solid = false;
            vl.settings[2].textures = false;
            vl.settings[2].grid = true;
            vl.settings[2].type = ViewportType.Ortho;
            vl.settings[2].subtype = 4;
            vl.settings[3].backfaces = false;
            // Slot 3's flags match the Camera case of SetSettingsDefaultForType. Its cameraid is
            // not set here, so it keeps the value a new ViewportCameraSettings holds.
            vl.settings[3].lighting = true;
            vl.settings[3].normals = false;
            vl.settings[3].perspective = true;
            vl.settings[3].showdocsize = false;
            vl.settings[3].solid = true;
            vl.settings[3].textures = true;
            vl.settings[3].grid = true;
            vl.settings[3].gridxy = false;
            vl.settings[3].gridxz = true;
            vl.settings[3].gridyz = false;
            vl.settings[3].type = ViewportType.Camera;
            vl.settings[3].subtype = 0;
            // Kept as shared statics and added to ViewportLayouts as they are. SetViewportLayout
            // applies a clone, not these objects.
            DefaultLayoutFour = vl;

            // Single layout: slot 0 is the camera view shown alone. Slots 1 to 3 hold the same
            // ortho subtypes as Four's slots 0 to 2, so switching this layout to a multi-cell
            // arrangement shows them.
            vl = new ViewportLayout();
            vl.name = "[Default Single]";
            vl.arrangement = ViewportArrangement.One;
            vl.splitterh0 = 0.5f;
            vl.splitterh1 = 0.5f;
            vl.splitterv0 = 0.5f;
            vl.splitterv1 = 0.5f;
            vl.settings[0].backfaces = false;
            vl.settings[0].lighting = true;
            vl.settings[0].normals = false;
            vl.settings[0].perspective = true;
            vl.settings[0].showdocsize = false;
            vl.settings[0].solid = true;
            vl.settings[0].textures = true;
            vl.settings[0].grid = true;
            vl.settings[0].gridxy = false;
            vl.settings[0].gridxz = true;
            vl.settings[0].gridyz = false;
            vl.settings[0].type = ViewportType.Camera;
            vl.settings[0].subtype = 0;
            vl.settings[1].backfaces = false;
            vl.settings[1].lighting = false;
            vl.settings[1].normals = false;
            vl.settings[1].perspective = false;
            vl.settings[1].showdocsize = false;
            vl.settings[1].solid = false;
            vl.settings[1].textures = false;
            vl.settings[1].grid = true;
            vl.settings[1].type = ViewportType.Ortho;
            vl.settings[1].subtype = 2;
            vl.settings[2].backfaces = false;
            vl.settings[2].lighting = false;
            vl.settings[2].normals = false;
            vl.settings[2].perspective = false;
            vl.settings[2].showdocsize = false;
            vl.settings[2].solid = false;
            vl.settings[2].textures = false;
            vl.settings[2].grid = true;
            vl.settings[2].type = ViewportType.Ortho;
            vl.settings[2].subtype = 0;
            vl.settings[3].backfaces = false;
            vl.settings[3].lighting = false;
            vl.settings[3].normals = false;
            vl.settings[3].perspective = false;
            vl.settings[3].showdocsize = false;
            vl.settings[3].solid = false;
            vl.settings[3].textures = false;
            vl.settings[3].grid = true;
            vl.settings[3].type = ViewportType.Ortho;
            vl.settings[3].subtype = 4;
            DefaultLayoutSingle = vl;
        }

        // Accessors

        public ViewportLayout CurrentLayout
        {
            // Returns the live object, not a copy. Changing it changes what SaveViewportLayouts
            // writes as the last layout.
            get { return currentLayout; }
        }

        /// <summary>
        /// Created on first use, so the lists exist whether or not Link has run.
        /// </summary>
        private List<ViewportLayout> ViewportLayouts
        {
            get
            {
                if (_viewportLayouts == null)
                {
                    _viewportLayouts = new List<ViewportLayout>();
                }
                return _viewportLayouts;
            }
        }

        /// <summary>
        /// Holds names only. The layout definitions themselves are written to the registry by
        /// SaveWindowLayout.
        /// </summary>
        private List<string> WindowLayouts
        {
            get
            {
                if (_windowLayouts == null)
                {
                    _windowLayouts = new List<string>();
                }
                return _windowLayouts;
            }
        }

        /// <summary>
        /// Same lazy-creation pattern as the two lists above.
        /// </summary>
        private List<int> SelViewports
        {
            get
            {
                if (_selViewports == null)
                {
                    _selViewports = new List<int>();
                }
                return _selViewports;
            }
        }


        // Layout Manager Construction/Destruction

        public LayoutManagerControl()
    {
            // InitializeComponent runs first so the control fields exist. The remaining
            // assignments leave the control unlinked, with no scene and no category, until Link.
            InitializeComponent();
        // A blank layout until GotoDefault or a combo selection applies one.
        currentLayout = new ViewportLayout();
        director = null;
        masterScene = null;
		layoutCategory = String.Empty;
		// Stays true until LayoutManager_Load finishes, so the arrangement handler ignores the
		// selection set during loading.
		loading = true;
		systemChanging = false;
    }

    /// <summary>
    /// Must run before the control is used. masterScene is dereferenced here, and later handlers
    /// assume it is set. Each call appends to the lists without clearing them. The category chooses
    /// the per-user registry subtree. The type checks are exact, so a subclass of these forms
    /// matches none of them.
    /// </summary>
    public void Link(DirectorForm director, SceneEditBaseForm scene)
    {
        // Stored before any registry work, because the category below depends on the scene's type.
        this.director = director;
        masterScene = scene;
			
			// Director and 2D scenes hide the viewport layout and arrangement panel. Only the 3D
			// scene keeps it visible.
			if (masterScene.GetType() == typeof(DirectorForm))
			{
				layoutCategory = "Director";
				pnlViewportSettings.Visible = false;
			}
			else if (masterScene.GetType() == typeof(SceneEdit2DForm))
			{
				layoutCategory = "2D";
                pnlViewportSettings.Visible = false;
			}
			else if (masterScene.GetType() == typeof(SceneEdit3DForm))
			{
				layoutCategory = "3D";
			}

        // Get the window layout defs
            WindowLayouts.Add("[Default]");
        // CreateSubKey creates the key if it is missing, so a first run just yields "[Default]"
        // alone. The bracketed name is never written or deleted by SaveWindowLayout or
        // RemoveWindowLayout.
        using (RegistryKey wlroot = Registry.CurrentUser.CreateSubKey("Software\\Zenrerix\\DX Studio\\Editor\\" + layoutCategory + "\\WindowLayouts"))
        if (wlroot != null)
        {
		    // Each subkey name is one saved window layout, listed after "[Default]" in the order
		    // the registry returns them.
		    foreach (string key in wlroot.GetSubKeyNames())
            {
			    // A name is skipped only if opening its subkey throws. The opened key is closed at
			    // once and never read; the name alone is kept.
			    try 
                {
                    using (RegistryKey k = wlroot.OpenSubKey(key))
                    WindowLayouts.Add(key);  
			    }
			    catch 
                {}
		    }
	    }

        // Get the last viewport layout
        using (RegistryKey lvlroot = Registry.CurrentUser.OpenSubKey("Software\\Zenrerix\\DX Studio\\Editor\\" + layoutCategory + "\\LastViewportLayout"))
	    // OpenSubKey, not CreateSubKey: with no stored last layout, no "[last]" entry is added.
	    if (lvlroot != null)
        {
            // Any parse failure in this block drops the whole "[last]" entry. Examples are unknown
            // enum text, bad float text, or a non-string bool.
            try
            {
                // r is the same key as lvlroot, so the enclosing using closes it; it is not closed
                // separately.
                RegistryKey r = lvlroot;
                ViewportLayout l = new ViewportLayout();
                l.name = "[last]";

                // Matched by name, case-insensitively; SaveViewportLayouts writes the enum's name
                // text.
                if (r.GetValue("Arrangement") != null)
                { l.arrangement = (ViewportArrangement)Enum.Parse(typeof(ViewportArrangement), r.GetValue("Arrangement").ToString(), true); }

                // Values that are absent leave whatever a new ViewportLayout holds.
                if (r.GetValue("SplitterH0") != null)
                { l.splitterh0 = XmlRW.ParseFloat(r.GetValue("SplitterH0").ToString()); }

                if (r.GetValue("SplitterH1") != null)
                { l.splitterh1 = XmlRW.ParseFloat(r.GetValue("SplitterH1").ToString()); }

                if (r.GetValue("SplitterV0") != null)
                { l.splitterv0 = XmlRW.ParseFloat(r.GetValue("SplitterV0").ToString()); }

                if (r.GetValue("SplitterV1") != null)
                { l.splitterv1 = XmlRW.ParseFloat(r.GetValue("SplitterV1").ToString()); }

                // Subkeys Settings0 to Settings3 map to slots 0 to 3. A missing subkey leaves that
                // slot as created by ViewportLayout's constructor.
                RegistryKey s = r.OpenSubKey("Settings0");
                if (s != null)
                    l.settings[0] = LoadSettings(s);

                s = r.OpenSubKey("Settings1");
                if (s != null)
                    l.settings[1] = LoadSettings(s);

                s = r.OpenSubKey("Settings2");
                if (s != null)
                    l.settings[2] = LoadSettings(s);

                s = r.OpenSubKey("Settings3");
                if (s != null)
                    l.settings[3] = LoadSettings(s);

                ViewportLayouts.Add(l);
            }
            catch
            { }
        }

	    // add the defaults
        ViewportLayouts.Add(DefaultLayoutSingle);
        // Resulting list order is "[last]" (if it loaded), "[Default Single]", "[Default Four]",
        // then the saved layouts. GotoDefault takes index 0, so it restores the last session's
        // layout when present, otherwise the single-viewport default.
        ViewportLayouts.Add(DefaultLayoutFour);

        // get the viewport layouts
        using (RegistryKey k3 = Registry.CurrentUser.CreateSubKey("Software\\Zenrerix\\DX Studio\\Editor\\" + layoutCategory + "\\ViewportLayouts"))
        if (k3 != null)
        {
            // Each subkey name is the layout name. Each entry has its own try, so one unreadable
            // entry drops only itself.
            foreach (string key in  k3.GetSubKeyNames())
            {
                try 
                {
                    // If OpenSubKey returns null here, the first GetValue throws
                    // NullReferenceException, which the catch below swallows, so that name is
                    // dropped.
                    RegistryKey r = k3.OpenSubKey(key); 
                    ViewportLayout l = new ViewportLayout();
                    // The subkey name becomes the display name unchanged, so a saved name shows up
                    // exactly as it was stored.
                    l.name = key;

                    if (r.GetValue("Arrangement") != null)
                    { l.arrangement = (ViewportArrangement)Enum.Parse(typeof(ViewportArrangement), r.GetValue("Arrangement").ToString(), true); }

                    if (r.GetValue("SplitterH0") != null)
                    { l.splitterh0 = XmlRW.ParseFloat(r.GetValue("SplitterH0").ToString()); }

                    if (r.GetValue("SplitterH1") != null)
                    { l.splitterh1 = XmlRW.ParseFloat(r.GetValue("SplitterH1").ToString()); }

                    if (r.GetValue("SplitterV0") != null)
                    { l.splitterv0 = XmlRW.ParseFloat(r.GetValue("SplitterV0").ToString()); }

                    if (r.GetValue("SplitterV1") != null)
                    { l.splitterv1 = XmlRW.ParseFloat(r.GetValue("SplitterV1").ToString()); }

                    RegistryKey s = r.OpenSubKey("Settings0");
                    if (s != null)
                        l.settings[0] = LoadSettings(s);

                    s = r.OpenSubKey("Settings1");
                    if (s != null)
                        l.settings[1] = LoadSettings(s);

                    s = r.OpenSubKey("Settings2");
                    if (s != null)
                        l.settings[2] = LoadSettings(s);

                    s = r.OpenSubKey("Settings3");
                    if (s != null)
                        l.settings[3] = LoadSettings(s);

                    // Saved layouts follow the defaults, in the order GetSubKeyNames returns them.
                    ViewportLayouts.Add(l);
                    r.Close();
				}
                catch 
                 {
                 // ignore exceptions
                 }
                }
            }
        }

    /// <summary>
    /// Both directions run under systemChanging. When reading, setting Checked fires each
    /// CheckedChanged handler, and each handler calls this method with false. The flag turns those
    /// nested calls into no-ops. Without it, the first assignment would write all three checkboxes
    /// back into the grid config, including the two not yet refreshed from it. Scenes other than
    /// SceneEdit2DForm and SceneEdit3DForm match neither branch, so nothing is synced for them.
    /// </summary>
    public void SyncGlobalProperties(bool reading)
    {
		if (systemChanging == false)
		{
			// Before Link there is no scene, so neither direction does anything.
			if (masterScene != null)
			{
				systemChanging = true;

				// The 2D form exposes its world as the sceneworld field with a GridConfig2D. The
				// 3D form exposes the SceneWorld property, which is cast to World3D for its
				// GridConfig3D.
				if (masterScene.GetType() == typeof(SceneEdit2DForm))
				{
					 SceneEdit2DForm td = (SceneEdit2DForm)masterScene;

					 if (td.sceneworld != null)
					 {
						if (td.sceneworld.gridconfig != null)
						{
							 GridConfig2D gc = td.sceneworld.gridconfig;
							 if (reading == true)
							 {
								 chkSnapToGrid.Checked = gc.SnapGrid;
								 chkSnapEdges.Checked = gc.SnapEdge;
								 chkSnapRotations.Checked = gc.SnapRotation;
							 }
							 else
							 {
								 gc.SnapGrid = chkSnapToGrid.Checked;
								 gc.SnapEdge = chkSnapEdges.Checked;
								 gc.SnapRotation = chkSnapRotations.Checked;
							 }
						}
					 }

				}
				else if (masterScene.GetType() == typeof(SceneEdit3DForm))
				{
					 SceneEdit3DForm td = (SceneEdit3DForm)masterScene;

					 if (td.SceneWorld != null)
					 {
						 // The cast to World3D throws InvalidCastException if the 3D form holds a
						 // world of another type.
						 if (((World3D)td.SceneWorld).GridConfig != null)
						 {
							 GridConfig3D gc = ((World3D)td.SceneWorld).GridConfig;
							 if (reading == true)
							 {
								 chkSnapToGrid.Checked = gc.SnapGrid;
								 chkSnapEdges.Checked = gc.SnapEdge;
								 chkSnapRotations.Checked = gc.SnapRotation;
							 }
							 else
							 {
								 gc.SnapGrid = chkSnapToGrid.Checked;
								 gc.SnapEdge = chkSnapEdges.Checked;
								 gc.SnapRotation = chkSnapRotations.Checked;
							 }
						 }
					 }

				}
				// This reset is not in a finally block. An exception above leaves systemChanging
				// true, and every later guarded call then returns at once.
				systemChanging = false;

			}
		}
    }

    public void SaveViewportLayouts()
    {
        // The last-layout key stores CurrentLayout whatever its name is. Link reads it back next
        // time as the "[last]" entry and puts it first.
        using (RegistryKey k = Registry.CurrentUser.CreateSubKey("Software\\Zenrerix\\DX Studio\\Editor\\" + layoutCategory + "\\LastViewportLayout"))
        {
            // When this key cannot be created, the method returns here, so the named layouts are
            // not saved either.
            if (k == null)
            {
                return;
            }

            ViewportLayout l = CurrentLayout;
            RegistryKey r = k;
            // SetValue stores an enum as its name text and a float as text. Link reads them back
            // with Enum.Parse and XmlRW.ParseFloat.
            r.SetValue("Arrangement", l.arrangement);
            r.SetValue("SplitterH0", l.splitterh0);
            r.SetValue("SplitterH1", l.splitterh1);
            r.SetValue("SplitterV0", l.splitterv0);
            r.SetValue("SplitterV1", l.splitterv1);

            // Each settings subkey is created if missing and overwritten value by value.
            // SaveSettings closes it, so s is reassigned rather than reused.
            RegistryKey s = r.CreateSubKey("Settings0");
            SaveSettings(s, l.settings[0]);

            s = r.CreateSubKey("Settings1");
            SaveSettings(s, l.settings[1]);

            s = r.CreateSubKey("Settings2");
            SaveSettings(s, l.settings[2]);

            s = r.CreateSubKey("Settings3");
            SaveSettings(s, l.settings[3]);
        }

        // Named layouts go to a separate subtree from the last layout, so deleting every subkey
        // here never touches "LastViewportLayout".
        using (RegistryKey k2 = Registry.CurrentUser.CreateSubKey("Software\\Zenrerix\\DX Studio\\Editor\\" + layoutCategory + "\\ViewportLayouts"))
        {
            if (k2 != null)
            {
                // The subtree is emptied first, then every named layout is rewritten. A layout
                // removed from the list therefore also disappears from the registry.
                foreach (string key in k2.GetSubKeyNames())
                {
                    k2.DeleteSubKeyTree(key);
                }

                foreach (ViewportLayout l in ViewportLayouts)
                {
                    // A leading "[" marks built-in or session entries: "[Default Single]",
                    // "[Default Four]" and "[last]". These are never stored here. A user name
                    // starting with "[" stays in memory for this session only.
                    if (!l.name.StartsWith("["))
                    {
                        // If two list entries share a name, both write to the same subkey and the
                        // later one's values win.
                        RegistryKey r = k2.CreateSubKey(l.name);
                        r.SetValue("Arrangement", l.arrangement);
                        r.SetValue("SplitterH0", l.splitterh0);
                        r.SetValue("SplitterH1", l.splitterh1);
                        r.SetValue("SplitterV0", l.splitterv0);
                        r.SetValue("SplitterV1", l.splitterv1);

                        RegistryKey s = r.CreateSubKey("Settings0");
                        SaveSettings(s, l.settings[0]);

                        s = r.CreateSubKey("Settings1");
                        SaveSettings(s, l.settings[1]);

                        s = r.CreateSubKey("Settings2");
                        SaveSettings(s, l.settings[2]);

                        s = r.CreateSubKey("Settings3");
                        SaveSettings(s, l.settings[3]);
                        r.Close();
                    }
                }
            }
        }
    }

    /// <summary>
    /// systemChanging is raised while the list is replaced, so handlers that test it ignore the
    /// changes this causes.
    /// </summary>
    public void RefreshViewportLayouts()
    {
        systemChanging = true;
        cboViewportLayout.SetItems<ViewportLayout>(ViewportLayouts);
        systemChanging = false;
    }

    /// <summary>
    /// Single selection. SetSelType reads SelViewports[0], and DrawArrangement highlights matching
    /// cell indices 0 to 3.
    /// </summary>
    public void SelectWindow(int index)
    {
        // Clearing first keeps the selection to one index. The index is not checked against the
        // current arrangement's cell count.
        SelViewports.Clear();
        SelViewports.Add(index);
        // Only resyncs the arrangement combo from CurrentLayout; it does not redraw the viewports.
        UpdatePanels();
    }

    /// <summary>
    /// Before Link the list is empty, hence the count check.
    /// </summary>
    public void GotoDefault()
    {
        if (ViewportLayouts.Count > 0)
        {
            // Goes through SetViewportLayout, so the entry is cloned before the scene is asked to
            // relayout and refresh.
            SetViewportLayout(ViewportLayouts[0]);
        }
    }

    // Layout Manager Implementation

    private ViewportCameraSettings LoadSettings(RegistryKey s)
    {
        // Starts from a new settings object, so any value missing from the key keeps that object's
        // initial value rather than failing.
        ViewportCameraSettings vcs = new ViewportCameraSettings();
        // SaveSettings writes Type and SubType as int, which the registry stores as DWORD, so both
        // are unboxed back by cast. A value of another kind throws InvalidCastException, which
        // Link's catch turns into a dropped layout.
        if (s.GetValue("Type") != null)
        { vcs.type = (ViewportType)s.GetValue("Type"); }

        // Boolean.Parse ignores case and surrounding white space, so the "True" and "False" text
        // that SaveSettings produces reads back. Any other text throws FormatException.
        if (s.GetValue("Lighting") != null)
        { vcs.lighting = Boolean.Parse((string)s.GetValue("Lighting")); }

        if (s.GetValue("Solid") != null)
        { vcs.solid = Boolean.Parse((string)s.GetValue("Solid")); }

        if (s.GetValue("Normals") != null)
        { vcs.normals = Boolean.Parse((string)s.GetValue("Normals")); }

        if (s.GetValue("BackFaces") != null)
        { vcs.backfaces = Boolean.Parse((string)s.GetValue("BackFaces")); }

        if (s.GetValue("Perspective") != null)
        { vcs.perspective = Boolean.Parse((string)s.GetValue("Perspective")); }

        if (s.GetValue("ShowDocSize") != null)
        { vcs.showdocsize = Boolean.Parse((string)s.GetValue("ShowDocSize")); }

        if (s.GetValue("Textures") != null)
        { vcs.textures = Boolean.Parse((string)s.GetValue("Textures")); }

        if (s.GetValue("Grid") != null)
        { vcs.grid = Boolean.Parse((string)s.GetValue("Grid")); }

        if (s.GetValue("GridXY") != null)
        { vcs.gridxy = Boolean.Parse((string)s.GetValue("GridXY")); }

        if (s.GetValue("GridXZ") != null)
        { vcs.gridxz = Boolean.Parse((string)s.GetValue("GridXZ")); }

        if (s.GetValue("GridYZ") != null)
        { vcs.gridyz = Boolean.Parse((string)s.GetValue("GridYZ")); }

        if (s.GetValue("SubType") != null)
        { vcs.subtype = (int)s.GetValue("SubType"); }

        // Closes the key it was given, so the caller must not use s after this call.
        s.Close();
        return vcs;

    }

    private void SaveSettings(RegistryKey s, ViewportCameraSettings vcs)
    {
        // Cast to int so the value is stored as DWORD, matching the cast in LoadSettings.
        s.SetValue("Type", (int)vcs.type);
        // Bool values are stored as their ToString text, which LoadSettings reads with
        // Boolean.Parse.
        s.SetValue("Lighting", vcs.lighting);
        s.SetValue("Solid", vcs.solid);
        s.SetValue("Normals", vcs.normals);
        s.SetValue("BackFaces", vcs.backfaces);
        s.SetValue("Perspective", vcs.perspective);
        s.SetValue("ShowDocSize", vcs.showdocsize);
        s.SetValue("Textures", vcs.textures);
        s.SetValue("Grid", vcs.grid);
        s.SetValue("GridXY", vcs.gridxy);
        s.SetValue("GridXZ", vcs.gridxz);
        s.SetValue("GridYZ", vcs.gridyz);
        s.SetValue("SubType", vcs.subtype);
        // cameraid is neither written here nor read in LoadSettings. A layout reloaded from the
        // registry therefore carries whatever cameraid a new ViewportCameraSettings holds.
        s.Close();
    }


    /// <summary>
    /// Draws a thumbnail of an arrangement with cells split at half width and half height. With
    /// width 169 and height 51, wdiv is 84 and hdiv is 25. Each cell is inset by 1 and shrunk by 2,
    /// so the left cell covers x+1 to x+83 and the right cell starts at x+85, leaving a gap. With
    /// labels null, no text is drawn and the selection fill is never used. Otherwise labels needs
    /// an entry for every cell index the arrangement uses, up to four for Four.
    /// </summary>
    private void DrawArrangement(ViewportArrangement va, Graphics g, int x, int y, int width, int height, string[] labels)
    {
        // System colors are read on every call, so a change of Windows color scheme shows up on
        // the next paint.
        SolidBrush selectBrush = new SolidBrush(System.Drawing.Color.FromKnownColor(KnownColor.Highlight));
        SolidBrush selectTextBrush = new SolidBrush(System.Drawing.Color.FromKnownColor(KnownColor.HighlightText));
        Pen borderPen = new Pen(System.Drawing.Color.FromKnownColor(KnownColor.WindowText));

        SolidBrush windowTextBrush = new SolidBrush(System.Drawing.Color.FromKnownColor(KnownColor.WindowText));

        // Labels are centred both ways inside each cell's rectangle.
        StringFormat strFmt = new StringFormat();
        strFmt.Alignment = StringAlignment.Center;
        strFmt.LineAlignment = StringAlignment.Center;


        // Integer division. The right and bottom cells reuse wdiv and hdiv as their size, so with
        // an odd width such as 169 the cells span 2 × 84 = 168 pixels and the last column stays
        // uncovered.
        int wdiv = width / 2;
        int hdiv = height / 2;

        // An arrangement value with no case here draws nothing at all.
        switch (va)
        {

            // The whole area is one cell, index 0.
            case ViewportArrangement.One:
                if (SelViewports.Contains(0) && labels != null)
                {
                    g.FillRectangle(selectBrush, x + 1, y + 1, width - 2, height - 2);
                    g.DrawString(labels[0], DXStudioRootForm.Instance.infofontsrc, selectTextBrush, new Rectangle(0, 0, width, height), strFmt);
                }
                else
                {
                    g.DrawRectangle(borderPen, x + 1, y + 1, width - 2, height - 2);
                    if (labels != null)
                    {
                        g.DrawString(labels[0], DXStudioRootForm.Instance.infofontsrc, windowTextBrush, new Rectangle(0, 0, width, height), strFmt);
                    }
                }
                break;

            // Cells side by side: 0 is the left half, 1 is the right half.
            case ViewportArrangement.TwoVertical:

                if (SelViewports.Contains(0) && labels != null)
                {
                    g.FillRectangle(selectBrush, x + 1, y + 1, wdiv - 2, height - 2);
                    g.DrawString(labels[0], DXStudioRootForm.Instance.infofontsrc, selectTextBrush, new Rectangle(0, 0, wdiv, height), strFmt);
                }
                else
                {
                    g.DrawRectangle(borderPen, x + 1, y + 1, wdiv - 2, height - 2);
                    if (labels != null)
                    {
                        g.DrawString(labels[0], DXStudioRootForm.Instance.infofontsrc, windowTextBrush, new Rectangle(0, 0, wdiv, height), strFmt);
                    }
                }

                if (SelViewports.Contains(1) && labels != null)
                {
                    g.FillRectangle(selectBrush, x + wdiv + 1, y + 1, wdiv - 2, height - 2);
                    g.DrawString(labels[1], DXStudioRootForm.Instance.infofontsrc, selectTextBrush, new Rectangle(wdiv, 0, wdiv, height), strFmt);
                }
                else
                {
                    g.DrawRectangle(borderPen, x + wdiv + 1, y + 1, wdiv - 2, height - 2);
                    if (labels != null)
                    {
                        g.DrawString(labels[1], DXStudioRootForm.Instance.infofontsrc, windowTextBrush, new Rectangle(wdiv, 0, wdiv, height), strFmt);
                    }
                }
                break;

            // Cells stacked: 0 is the top half, 1 is the bottom half.
            case ViewportArrangement.TwoHorizontal:

                if (SelViewports.Contains(0) && labels != null)
                {
                    g.FillRectangle(selectBrush, x + 1, y + 1, width - 2, hdiv - 2);
                    g.DrawString(labels[0], DXStudioRootForm.Instance.infofontsrc, selectTextBrush, new Rectangle(0, 0, width, hdiv), strFmt);
                }
                else
                {
                    g.DrawRectangle(borderPen, x + 1, y + 1, width - 2, hdiv - 2);
                    if (labels != null)
                    {
                        g.DrawString(labels[0], DXStudioRootForm.Instance.infofontsrc, windowTextBrush, new Rectangle(0, 0, width, hdiv), strFmt);
                    }
                }

                if (SelViewports.Contains(1) && labels != null)
                {
                    g.FillRectangle(selectBrush, x + 1, y + hdiv + 1, width - 2, hdiv - 2);
                    g.DrawString(labels[1], DXStudioRootForm.Instance.infofontsrc, selectTextBrush, new Rectangle(0, hdiv, width, hdiv), strFmt);
                }
                else
                {
                    g.DrawRectangle(borderPen, x + 1, y + hdiv + 1, width - 2, hdiv - 2);
                    if (labels != null)
                    {
                        g.DrawString(labels[1], DXStudioRootForm.Instance.infofontsrc, windowTextBrush, new Rectangle(0, hdiv, width, hdiv), strFmt);
                    }
                }
                break;

            // Cells: 0 is the top row at full width, 1 is bottom-left, 2 is bottom-right.
            case ViewportArrangement.ThreeBottomSplit:

                if (SelViewports.Contains(0) && labels != null)
                {
                    g.FillRectangle(selectBrush, x + 1, y + 1, width - 2, hdiv - 2);
                    g.DrawString(labels[0], DXStudioRootForm.Instance.infofontsrc, selectTextBrush, new Rectangle(0, 0, width, hdiv), strFmt);
                }
                else
                {
                    g.DrawRectangle(borderPen, x + 1, y + 1, width - 2, hdiv - 2);
                    if (labels != null)
                    {
                        g.DrawString(labels[0], DXStudioRootForm.Instance.infofontsrc, windowTextBrush, new Rectangle(0, 0, width, hdiv), strFmt);
                    }
                }

                if (SelViewports.Contains(1) && labels != null)
                {
                    g.FillRectangle(selectBrush, x + 1, y + hdiv + 1, wdiv - 2, hdiv - 2);
                    g.DrawString(labels[1], DXStudioRootForm.Instance.infofontsrc, selectTextBrush, new Rectangle(0, hdiv, wdiv, hdiv), strFmt);
                }
                else
                {
                    g.DrawRectangle(borderPen, x + 1, y + hdiv + 1, wdiv - 2, hdiv - 2);
                    if (labels != null)
                    {
                        g.DrawString(labels[1], DXStudioRootForm.Instance.infofontsrc, windowTextBrush, new Rectangle(0, hdiv, wdiv, hdiv), strFmt);
                    }
                }

                if (SelViewports.Contains(2) && labels != null)
                {
                    g.FillRectangle(selectBrush, x + wdiv + 1, y + hdiv + 1, wdiv - 2, hdiv - 2);
                    g.DrawString(labels[2], DXStudioRootForm.Instance.infofontsrc, selectTextBrush, new Rectangle(wdiv, hdiv, wdiv, hdiv), strFmt);
                }
                else
                {
                    g.DrawRectangle(borderPen, x + wdiv + 1, y + hdiv + 1, wdiv - 2, hdiv - 2);
                    if (labels != null)
                    {
                        g.DrawString(labels[2], DXStudioRootForm.Instance.infofontsrc, windowTextBrush, new Rectangle(wdiv, hdiv, wdiv, hdiv), strFmt);
                    }
                }
                break;

            // Cells: 0 is top-left, 1 is top-right, 2 is the bottom row at full width.
            case ViewportArrangement.ThreeTopSplit:

                if (SelViewports.Contains(0) && labels != null)
                {
                    g.FillRectangle(selectBrush, x + 1, y + 1, wdiv - 2, hdiv - 2);
                    g.DrawString(labels[0], DXStudioRootForm.Instance.infofontsrc, selectTextBrush, new Rectangle(0, 0, wdiv, hdiv), strFmt);
                }
                else
                {
                    g.DrawRectangle(borderPen, x + 1, y + 1, wdiv - 2, hdiv - 2);
                    if (labels != null)
                    {
                        g.DrawString(labels[0], DXStudioRootForm.Instance.infofontsrc, windowTextBrush, new Rectangle(0, 0, wdiv, hdiv), strFmt);
                    }
                }

                if (SelViewports.Contains(1) && labels != null)
                {
                    g.FillRectangle(selectBrush, x + wdiv + 1, y + 1, wdiv - 2, hdiv - 2);
                    g.DrawString(labels[1], DXStudioRootForm.Instance.infofontsrc, selectTextBrush, new Rectangle(wdiv, 0, wdiv, hdiv), strFmt);
                }
                else
                {
                    g.DrawRectangle(borderPen, x + wdiv + 1, y + 1, wdiv - 2, hdiv - 2);
                    if (labels != null)
                    {
                        g.DrawString(labels[1], DXStudioRootForm.Instance.infofontsrc, windowTextBrush, new Rectangle(wdiv, 0, wdiv, hdiv), strFmt);
                    }
                }

                if (SelViewports.Contains(2) && labels != null)
                {
                    g.FillRectangle(selectBrush, x + 1, y + hdiv + 1, width - 2, hdiv - 2);
                    g.DrawString(labels[2], DXStudioRootForm.Instance.infofontsrc, selectTextBrush, new Rectangle(0, hdiv, width, hdiv), strFmt);
                }
                else
                {
                    g.DrawRectangle(borderPen, x + 1, y + hdiv + 1, width - 2, hdiv - 2);
                    if (labels != null)
                    {

                        g.DrawString(labels[2], DXStudioRootForm.Instance.infofontsrc, windowTextBrush, new Rectangle(0, hdiv, width, hdiv), strFmt);
                    }
                }
                break;

            // Cells: 0 is top-left, 1 is the right column at full height, 2 is bottom-left.
            case ViewportArrangement.ThreeLeftSplit:

                if (SelViewports.Contains(0) && labels != null)
                {
                    g.FillRectangle(selectBrush, x + 1, y + 1, wdiv - 2, hdiv - 2);
                    g.DrawString(labels[0], DXStudioRootForm.Instance.infofontsrc, selectTextBrush, new Rectangle(0, 0, wdiv, hdiv), strFmt);
                }
                else
                {
                    g.DrawRectangle(borderPen, x + 1, y + 1, wdiv - 2, hdiv - 2);
                    if (labels != null)
                    {

                        g.DrawString(labels[0], DXStudioRootForm.Instance.infofontsrc, windowTextBrush, new Rectangle(0, 0, wdiv, hdiv), strFmt);
                    }
                }

                if (SelViewports.Contains(1) && labels != null)
                {
                    g.FillRectangle(selectBrush, x + wdiv + 1, y + 1, wdiv - 2, height - 2);
                    g.DrawString(labels[1], DXStudioRootForm.Instance.infofontsrc, selectTextBrush, new Rectangle(wdiv, 0, wdiv, height), strFmt);
                }
                else
                {
                    g.DrawRectangle(borderPen, x + wdiv + 1, y + 1, wdiv - 2, height - 2);
                    if (labels != null)
                    {
                        g.DrawString(labels[1], DXStudioRootForm.Instance.infofontsrc, windowTextBrush, new Rectangle(wdiv, 0, wdiv, height), strFmt);
                    }
                }

                if (SelViewports.Contains(2) && labels != null)
                {
                    g.FillRectangle(selectBrush, x + 1, y + hdiv + 1, wdiv - 2, hdiv - 2);
                    g.DrawString(labels[2], DXStudioRootForm.Instance.infofontsrc, selectTextBrush, new Rectangle(0, hdiv, wdiv, hdiv), strFmt);
                }
                else
                {
                    g.DrawRectangle(borderPen, x + 1, y + hdiv + 1, wdiv - 2, hdiv - 2);
                    if (labels != null)
                    {
                        g.DrawString(labels[2], DXStudioRootForm.Instance.infofontsrc, windowTextBrush, new Rectangle(0, hdiv, wdiv, hdiv), strFmt);
                    }
                }
                break;

            // Cells: 0 is the left column at full height, 1 is top-right, 2 is bottom-right.
            case ViewportArrangement.ThreeRightSplit:

                if (SelViewports.Contains(0) && labels != null)
                {
                    g.FillRectangle(selectBrush, x + 1, y + 1, wdiv - 2, height - 2);
                    g.DrawString(labels[0], DXStudioRootForm.Instance.infofontsrc, selectTextBrush, new Rectangle(0, 0, wdiv, height), strFmt);
                }
                else
                {
                    g.DrawRectangle(borderPen, x + 1, y + 1, wdiv - 2, height - 2);
                    if (labels != null)
                    {
                        g.DrawString(labels[0], DXStudioRootForm.Instance.infofontsrc, windowTextBrush, new Rectangle(0, 0, wdiv, height), strFmt);
                    }
                }

                if (SelViewports.Contains(1) && labels != null)
                {
                    g.FillRectangle(selectBrush, x + wdiv + 1, y + 1, wdiv - 2, hdiv - 2);
                    g.DrawString(labels[1], DXStudioRootForm.Instance.infofontsrc, selectTextBrush, new Rectangle(wdiv, 0, wdiv, hdiv), strFmt);
                }
                else
                {
                    g.DrawRectangle(borderPen, x + wdiv + 1, y + 1, wdiv - 2, hdiv - 2);
                    if (labels != null)
                    {
                        g.DrawString(labels[1], DXStudioRootForm.Instance.infofontsrc, windowTextBrush, new Rectangle(wdiv, 0, wdiv, hdiv), strFmt);
                    }
                }

                if (SelViewports.Contains(2) && labels != null)
                {
                    g.FillRectangle(selectBrush, x + wdiv + 1, y + hdiv + 1, wdiv - 2, hdiv - 2);
                    g.DrawString(labels[2], DXStudioRootForm.Instance.infofontsrc, selectTextBrush, new Rectangle(wdiv, hdiv, wdiv, hdiv), strFmt);
                }
                else
                {
                    g.DrawRectangle(borderPen, x + wdiv + 1, y + hdiv + 1, wdiv - 2, hdiv - 2);
                    if (labels != null)
                    {
                        g.DrawString(labels[2], DXStudioRootForm.Instance.infofontsrc, windowTextBrush, new Rectangle(wdiv, hdiv, wdiv, hdiv), strFmt);
                    }
                }
                break;

            // Cells: 0 is top-left, 1 is top-right, 2 is bottom-left, 3 is bottom-right.
            case ViewportArrangement.Four:

                if (SelViewports.Contains(0) && labels != null)
                {
                    g.FillRectangle(selectBrush, x + 1, y + 1, wdiv - 2, hdiv - 2);
                    g.DrawString(labels[0], DXStudioRootForm.Instance.infofontsrc, selectTextBrush, new Rectangle(0, 0, wdiv, hdiv), strFmt);
                }
                else
                {
                    g.DrawRectangle(borderPen, x + 1, y + 1, wdiv - 2, hdiv - 2);
                    if (labels != null)
                    {
                        g.DrawString(labels[0], DXStudioRootForm.Instance.infofontsrc, windowTextBrush, new Rectangle(0, 0, wdiv, hdiv), strFmt);
                    }
                }

                if (SelViewports.Contains(1) && labels != null)
                {
                    g.FillRectangle(selectBrush, x + wdiv + 1, y + 1, wdiv - 2, hdiv - 2);
                    g.DrawString(labels[1], DXStudioRootForm.Instance.infofontsrc, selectTextBrush, new Rectangle(wdiv, 0, wdiv, hdiv), strFmt);
                }
                else
                {
                    g.DrawRectangle(borderPen, x + wdiv + 1, y + 1, wdiv - 2, hdiv - 2);
                    if (labels != null)
                    {
                        g.DrawString(labels[1], DXStudioRootForm.Instance.infofontsrc, windowTextBrush, new Rectangle(wdiv, 0, wdiv, hdiv), strFmt);
                    }
                }

                if (SelViewports.Contains(2) && labels != null)
                {
                    g.FillRectangle(selectBrush, x + 1, y + hdiv + 1, wdiv - 2, hdiv - 2);
                    g.DrawString(labels[2], DXStudioRootForm.Instance.infofontsrc, selectTextBrush, new Rectangle(0, hdiv, wdiv, hdiv), strFmt);
                }
                else
                {
                    g.DrawRectangle(borderPen, x + 1, y + hdiv + 1, wdiv - 2, hdiv - 2);
                    if (labels != null)
                    {
                        g.DrawString(labels[2], DXStudioRootForm.Instance.infofontsrc, windowTextBrush, new Rectangle(0, hdiv, wdiv, hdiv), strFmt);
                    }
                }

                if (SelViewports.Contains(3) && labels != null)
                {
                    g.FillRectangle(selectBrush, x + wdiv + 1, y + hdiv + 1, wdiv - 2, hdiv - 2);
                    g.DrawString(labels[3], DXStudioRootForm.Instance.infofontsrc, selectTextBrush, new Rectangle(wdiv, hdiv, wdiv, hdiv), strFmt);
                }
                else
                {
                    g.DrawRectangle(borderPen, x + wdiv + 1, y + hdiv + 1, wdiv - 2, hdiv - 2);
                    if (labels != null)
                    {
                        g.DrawString(labels[3], DXStudioRootForm.Instance.infofontsrc, windowTextBrush, new Rectangle(wdiv, hdiv, wdiv, hdiv), strFmt);
                    }
                }
                break;
        }

        // The drawing objects are disposed only after every cell has been drawn.
        borderPen.Dispose();
        selectBrush.Dispose();
        selectTextBrush.Dispose();
        windowTextBrush.Dispose();
        strFmt.Dispose();
    }

    private void UpdatePanels()
    {
		systemChanging = true;

        // The items are boxed ViewportArrangement values, and SelectedItem matches by Equals, so
        // the enum value picks its entry. systemChanging keeps the resulting SelectedIndexChanged
        // from being treated as a user edit.
        cboViewportArrangement.SelectedItem = CurrentLayout.arrangement;

		systemChanging = false;
    }

    private void SetViewportLayout(ViewportLayout vl)
    {
        // currentLayout receives Utils.Clone's result, not vl. Later edits through CurrentLayout
        // go to that object, not to a list entry or a static default.
        currentLayout = (ViewportLayout)Utils.Clone(vl);
        // The scene lays out its views before ChangedAll is raised. Both calls dereference
        // masterScene, so this method needs Link to have run.
        LayoutActiveViews();
        ChangedAll();
        // Runs last so the arrangement combo shows the newly applied layout.
        UpdatePanels();
    }

    /// <summary>
    /// Names starting with "[" are skipped, so "[Default]" is never written. The scene's
    /// BarLayoutDefinition is stored as the "Layout" value under a subkey named after the layout.
    /// </summary>
    private void SaveWindowLayout(string name)
    {
        if (!name.StartsWith("["))
        {
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey("Software\\Zenrerix\\DX Studio\\Editor\\" + layoutCategory + "\\WindowLayouts\\" + name))
            {
                if (k != null)
                {
                    // The definition is taken from the scene at save time. Saving under an
                    // existing name overwrites that name with the current bar arrangement.
                    string r = masterScene.BarLayoutDefinition;
                    k.SetValue("Layout", r);
                }
            }
        }

    }

    private void RemoveWindowLayout(string name)
    {
        if (!name.StartsWith("["))
        {
            // CreateSubKey also creates the WindowLayouts parent when it is absent, so the only
            // failure case left is a missing child.
            using (RegistryKey wlroot = Registry.CurrentUser.CreateSubKey("Software\\Zenrerix\\DX Studio\\Editor\\" + layoutCategory + "\\WindowLayouts"))
            if (wlroot != null)
            {
                // DeleteSubKeyTree throws ArgumentException when the named subkey does not exist.
                wlroot.DeleteSubKeyTree(name);
            }
        }
    }

    /// <summary>
    /// Keeps the four slots' types distinct. SelViewports must hold at least one index, because
    /// SelViewports[0] is read unguarded. Worked example: slot types 0,1,2,3, selected slot 0,
    /// requested type 2. Slot 2 is moved to 4, the lowest value no slot holds, and then slot 0
    /// becomes 2, giving 2,1,4,3.
    /// </summary>
    private void SetSelType(ViewportType t)
    {
        // Find another viewport with this type and give it an unused type
        for (int j = 0; j < 4; j++)
        {
            if (CurrentLayout.settings[j].type == t)
            {
                // The selected slot itself is skipped, because it receives t after the loop.
                if (j != SelViewports[0])
                {
                    // Scans type values 0 to ViewportTypeCount-1 and takes the first that no slot
                    // holds. With four slots and eight values, one is always free. The displaced
                    // slot keeps its old flags; only the selected slot is reset below.
                    for (int i = 0; i < DXStudio.Instruments.LayoutManagerControl.ViewportTypeCount; i++)
                    {
                        // typefound ends true only when none of the four slots holds value i.
                        bool typefound = true;
                        for (int k = 0; k < 4; k++)
                        {

                            if ((int)CurrentLayout.settings[k].type == i)
                            { typefound = false; }

                        }

                        if (typefound == true)
                        {
                            // Slot j takes the free value. Later passes of the outer loop then
                            // compare against the updated slots, so at most one other slot can
                            // still match t.
                            CurrentLayout.settings[j].type = (ViewportType)i;
                            break;
                        }
                    }
                }
            }
        }

        CurrentLayout.settings[SelViewports[0]].type = t;

        // Set the default settings for this camera type
        SetSettingsDefaultForType(CurrentLayout.settings[SelViewports[0]], t);

        // Same refresh sequence as SetViewportLayout, but without a clone, because CurrentLayout
        // is edited in place.
        LayoutActiveViews();
        ChangedAll();
        UpdatePanels();
    }

    /// <summary>
    /// Camera and Free differ only in cameraid. Every other type gets the flat defaults: grid only,
    /// no lighting, solid or textures.
    /// </summary>
    private void SetSettingsDefaultForType(ViewportCameraSettings vcs, ViewportType t)
    {
        // Only the flags and cameraid are reset. type and subtype are left as the caller set them.
        switch (t)
        {

            case ViewportType.Camera:
                vcs.backfaces = false;
                vcs.lighting = true;
                vcs.normals = false;
                vcs.perspective = true;
                vcs.showdocsize = false;
                vcs.solid = true;
                vcs.textures = true;
                vcs.grid = true;
                vcs.gridxy = false;
                vcs.gridxz = true;
                vcs.gridyz = false;
                vcs.cameraid = "[0]";
                break;

            case ViewportType.Free:
                vcs.backfaces = false;
                vcs.lighting = true;
                vcs.normals = false;
                vcs.perspective = true;
                vcs.showdocsize = false;
                vcs.solid = true;
                vcs.textures = true;
                vcs.grid = true;
                vcs.gridxy = false;
                vcs.gridxz = true;
                vcs.gridyz = false;
                vcs.cameraid = string.Empty;
                break;

            // 2D & 3D Sub Types
            default:
                // Used for every other ViewportType, Ortho included. These values match the ortho
                // slots of the built-in defaults, plus gridxz on.
                vcs.backfaces = false;
                vcs.lighting = false;
                vcs.normals = false;
                vcs.perspective = false;
                vcs.showdocsize = false;
                vcs.solid = false;
                vcs.textures = false;
                vcs.grid = true;
                vcs.gridxy = false;
                vcs.gridxz = true;
                vcs.gridyz = false;
                vcs.cameraid = string.Empty;
                break;
        }
    }

    /// <summary>
    /// These forwarders require masterScene, set by Link.
    /// </summary>
    private void ChangedAll()
    {
        // Direct forwarder; throws NullReferenceException when Link has not set masterScene.
        masterScene.ChangedAll();
    }

    private void LayoutActiveViews()
    {
        masterScene.LayoutActiveViews(true);
    }

    private void SuspendWorldPanels()
    {
        masterScene.SuspendWorldPanels();
    }

    private void ResumeWorldPanels()
    {
        masterScene.ResumeWorldPanels();
    }

    
    /// <summary>
    /// The order of items added here is the combo's display order, not the enum's order. The
    /// selection set at 1359 happens while loading is still true, so its change event is ignored.
    /// loading is cleared last.
    /// </summary>
    private void LayoutManager_Load(object sender, EventArgs e)
    {
        // Clearing first means a repeated Load does not add the eight items twice.
        cboViewportArrangement.Items.Clear();
        cboViewportArrangement.Items.Add(ViewportArrangement.One);
        cboViewportArrangement.Items.Add(ViewportArrangement.TwoVertical);
        cboViewportArrangement.Items.Add(ViewportArrangement.TwoHorizontal);
        cboViewportArrangement.Items.Add(ViewportArrangement.ThreeRightSplit);
        cboViewportArrangement.Items.Add(ViewportArrangement.ThreeLeftSplit);
        cboViewportArrangement.Items.Add(ViewportArrangement.ThreeTopSplit);
        cboViewportArrangement.Items.Add(ViewportArrangement.ThreeBottomSplit);
        cboViewportArrangement.Items.Add(ViewportArrangement.Four);

        // Before Link no layout applies, so the combo starts with no selection.
        if (masterScene != null)
        {
            cboViewportArrangement.SelectedItem = CurrentLayout.arrangement;
        }

        // Link has to run before Load for the saved window names to appear, because Link does not
        // fill this combo itself.
        cboWindowLayout.SetItems<string>(WindowLayouts);

        loading = false;
    }

    /// <summary>
    /// Returns before Link, and for index -1 (no item). Labels are passed as null, so the
    /// thumbnails are outlines with no selection highlight.
    /// </summary>
    private void cboViewportArrangement_DrawItem(object sender, DrawItemEventArgs e)
    {
	    if (masterScene == null)
		    return;

	    if (e.Index < 0)
		    return;

	    Graphics g = e.Graphics;
	    Brush backgroundBrush;
	    SolidBrush textBrush;
        Pen borderPen;

        // The item background follows the combo's selected state. The thumbnail always uses
        // DrawArrangement's own outline colors.
        if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
	    {
		    backgroundBrush = new SolidBrush(System.Drawing.Color.FromKnownColor(KnownColor.Highlight));
            textBrush = new SolidBrush(System.Drawing.Color.FromKnownColor(KnownColor.HighlightText));
            borderPen = new Pen(System.Drawing.Color.FromKnownColor(KnownColor.HighlightText));
	    }
	    else
	    {
		    backgroundBrush = new SolidBrush(System.Drawing.Color.FromKnownColor(KnownColor.Window));
            textBrush = new SolidBrush(System.Drawing.Color.FromKnownColor(KnownColor.WindowText));
            borderPen = new Pen(System.Drawing.Color.FromKnownColor(KnownColor.WindowText));
	    }


	    g.FillRectangle(backgroundBrush, e.Bounds);
	    backgroundBrush.Dispose();

	    // Items are the boxed enum values added in LayoutManager_Load, so this cast matches their
	    // exact type.
	    ViewportArrangement cs = (ViewportArrangement)cboViewportArrangement.Items[e.Index];
	    DrawArrangement(cs, g, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height, null);

	    borderPen.Dispose();
        textBrush.Dispose();
        backgroundBrush.Dispose();

    }

    private void cboViewportLayout_ItemAdd(ManagedComboBoxEventArgs e)
    {
        // e.Update chooses replacing the entry at e.Index instead of appending a new one.
        if (e.Update)
        {
            // e.Index indexes ViewportLayouts directly. This only works because the combo is
            // filled from this same list, in the same order, by RefreshViewportLayouts. Both
            // branches store Utils.Clone's result, not CurrentLayout itself, and then rename it.
            ViewportLayouts[e.Index] = (ViewportLayout)Utils.Clone(CurrentLayout);
            ViewportLayouts[e.Index].name = e.ItemName;
        }
        else
        {
            ViewportLayout l = (ViewportLayout)Utils.Clone(CurrentLayout);
            l.name = e.ItemName;
            ViewportLayouts.Add(l);
        }

        // Saving runs before the refresh, so the registry already holds the new entry when the
        // combo is rebuilt from the list.
        SaveViewportLayouts();
        RefreshViewportLayouts();
    }

    /// <summary>
    /// A built-in entry removed here is gone only until the next Link. It was never saved, and Link
    /// adds it again.
    /// </summary>
    private void cboViewportLayout_ItemRemove(ManagedComboBoxEventArgs e)
    {
        // Removes the first entry equal to e.Item. If none matches, the list is unchanged, but the
        // save and refresh still run.
        ViewportLayouts.Remove((ViewportLayout)e.Item);

        SaveViewportLayouts();
        RefreshViewportLayouts();
    }

    private void cboViewportLayout_SelectionChanged(object sender, System.EventArgs e)
    {
        // Index -1 means no item is selected, so no layout is applied.
        if (cboViewportLayout.SelectedIndex >= 0)
        {
            SetViewportLayout((ViewportLayout)cboViewportLayout.SelectedItem);
        }
    }

    private void cboViewportArrangement_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        // UpdatePanels and LayoutManager_Load set the selection themselves. These guards keep
        // those assignments from being applied back to CurrentLayout and from clearing the
        // selection.
        if (systemChanging) { return; }
        if (loading) { return; }

        // Changes the live layout in place. Saved list entries stay as they were until ItemAdd
        // stores a new clone.
        CurrentLayout.arrangement = (ViewportArrangement)cboViewportArrangement.SelectedItem;
        LayoutActiveViews();
        // Cleared so a cell index from the old arrangement, such as 3 in Four, is not kept for one
        // with fewer cells. Only the arrangement changes; the four slot settings are kept.
        SelViewports.Clear();
        UpdatePanels();
        
    }

    private void cboWindowLayout_ItemAdd(ManagedComboBoxEventArgs e)
    {
        // Saving runs for both new and updated names; only a new name is added to the list.
        SaveWindowLayout(e.ItemName);
        if (!e.Update)
        {
            WindowLayouts.Add(e.ItemName);
            cboWindowLayout.SetItems<string>(WindowLayouts);
        }
    }

    private void cboWindowLayout_ItemRemove(ManagedComboBoxEventArgs e)
    {
        // Registry removal runs first, so if it throws, the name stays in both the list and the
        // combo. For "[Default]" nothing is deleted, but the name still leaves the list until the
        // next Link adds it again.
        RemoveWindowLayout(e.ItemName);
        WindowLayouts.Remove(e.ItemName);
        cboWindowLayout.SetItems<string>(WindowLayouts);
    }

    private void cboWindowLayout_SelectionChanged(object sender, EventArgs e)
    {
        // Requires a selected item. Scenes other than the 2D and 3D forms take no action.
        string layoutName = cboWindowLayout.SelectedItem.ToString();

        // Exact type checks again: the Director scene, or a subclass of either form, takes no
        // action.
        if (masterScene.GetType() == typeof(SceneEdit3DForm))
        {
            ((SceneEdit3DForm)masterScene).SetLayout(layoutName);
        }
        else if (masterScene.GetType() == typeof(SceneEdit2DForm))
        {
            ((SceneEdit2DForm)masterScene).SetLayout(layoutName);
        }
    }



    #region Snap Section

    /// <summary>
    /// Each checkbox writes all three values back. During a read these calls return at once,
    /// because systemChanging is set.
    /// </summary>
    private void chkSnapToGrid_CheckedChanged(object sender, EventArgs e)
    {
        SyncGlobalProperties(false);

    }

    private void chkSnapRotations_CheckedChanged(object sender, EventArgs e)
    {
        SyncGlobalProperties(false);
    }

    private void chkSnapEdges_CheckedChanged(object sender, EventArgs e)
    {
        SyncGlobalProperties(false);
    }


    private void btnQuickSettings_Click(object sender, EventArgs e)
    {
        // Does nothing before Link; otherwise the request is passed to the scene. The checkboxes
        // are not reread here afterwards.
        if (masterScene != null)
        {
            masterScene.EditGridProperties();
        }
    }

    #endregion Snap Section


}
}

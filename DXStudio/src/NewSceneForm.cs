/*
 * Lays out the scene dialog: a New bar with 2D and 3D create buttons, each carrying a name box and
 * two check boxes, then a Load bar with Browse, Link to file and Online library. Below them sit a
 * My Library gallery, which RefreshLibrary fills when the form loads, and a bottom strip with the
 * auto-wizard check box and Close. The click, load, closing and resize events are wired to
 * handlers in the other partial.
 */
namespace DXStudio
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    partial class NewSceneForm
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
            // The base call also disposes the child controls added to Controls in
            // InitializeComponent.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.ribbonBar3 = new DevComponents.DotNetBar.RibbonBar();
            this.galleryContainer1 = new DevComponents.DotNetBar.GalleryContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBoxAutoWizard = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.ribbonBar2 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItemBrowse = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemOnlineLibrary = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItemNew2D = new DevComponents.DotNetBar.ButtonItem();
            this.textBoxItem2DSceneName = new DevComponents.DotNetBar.TextBoxItem();
            this.checkBoxItem2DSceneOpen = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkBoxItem2DSceneLayer = new DevComponents.DotNetBar.CheckBoxItem();
            this.buttonItemNew3D = new DevComponents.DotNetBar.ButtonItem();
            this.textBoxItem3DSceneName = new DevComponents.DotNetBar.TextBoxItem();
            this.checkBoxItem3DSceneOpen = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkBoxItem3DSceneLayer = new DevComponents.DotNetBar.CheckBoxItem();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.buttonItemBrowseLink = new DevComponents.DotNetBar.ButtonItem();
            this.panelEx1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.ribbonBar3);
            this.panelEx1.Controls.Add(this.panel1);
            this.panelEx1.Controls.Add(this.ribbonBar2);
            this.panelEx1.Controls.Add(this.ribbonBar1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(262, 350);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // ribbonBar3
            // 
            this.ribbonBar3.AutoOverflowEnabled = true;
            this.ribbonBar3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonBar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.galleryContainer1});
            this.ribbonBar3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.ribbonBar3.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar3.Location = new System.Drawing.Point(0, 157);
            this.ribbonBar3.Name = "ribbonBar3";
            this.ribbonBar3.ResizeItemsToFit = false;
            this.ribbonBar3.Size = new System.Drawing.Size(262, 166);
            this.ribbonBar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar3.TabIndex = 4;
            this.ribbonBar3.Text = "My Library";
            this.ribbonBar3.TitleStyle.PaddingLeft = 5;
            this.ribbonBar3.TitleStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.ribbonBar3.TitleStyleMouseOver.PaddingLeft = 5;
            this.ribbonBar3.TitleStyleMouseOver.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.ribbonBar3.Resize += new System.EventHandler(this.ribbonBar3_Resize);
            // 
            // galleryContainer1
            // 
            this.galleryContainer1.DefaultSize = new System.Drawing.Size(64, 100);
            this.galleryContainer1.IncrementalSizing = false;
            this.galleryContainer1.MinimumSize = new System.Drawing.Size(64, 64);
            this.galleryContainer1.Name = "galleryContainer1";
            this.galleryContainer1.StretchGallery = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkBoxAutoWizard);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 323);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(262, 27);
            this.panel1.TabIndex = 6;
            // 
            // checkBoxAutoWizard
            // 
            this.checkBoxAutoWizard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxAutoWizard.AntiAlias = false;
            this.checkBoxAutoWizard.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxAutoWizard.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoWizard.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.checkBoxAutoWizard.Location = new System.Drawing.Point(0, 5);
            this.checkBoxAutoWizard.Name = "checkBoxAutoWizard";
            this.checkBoxAutoWizard.Size = new System.Drawing.Size(179, 18);
            this.superTooltip1.SetSuperTooltip(this.checkBoxAutoWizard, new DevComponents.DotNetBar.SuperTooltipInfo("Show on new document", "", "If checked, this \'Add Scene\' dialog will appear every time you create an empty" +
                        " new document.", DXStudio.Properties.Resources.textbubble_24, null, DevComponents.DotNetBar.eTooltipColor.Information, true, false, new System.Drawing.Size(0, 0)));
            this.checkBoxAutoWizard.TabIndex = 1;
            this.checkBoxAutoWizard.Text = "Show dialog on new document";
            this.checkBoxAutoWizard.TextColor = System.Drawing.Color.White;
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(187, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // ribbonBar2
            // 
            this.ribbonBar2.AutoOverflowEnabled = true;
            this.ribbonBar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonBar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemBrowse,
            this.buttonItemOnlineLibrary});
            this.ribbonBar2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.ribbonBar2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar2.Location = new System.Drawing.Point(0, 79);
            this.ribbonBar2.Name = "ribbonBar2";
            this.ribbonBar2.Size = new System.Drawing.Size(262, 78);
            this.ribbonBar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar2.TabIndex = 4;
            this.ribbonBar2.Text = "Load";
            this.ribbonBar2.TitleStyle.PaddingLeft = 5;
            this.ribbonBar2.TitleStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.ribbonBar2.TitleStyleMouseOver.PaddingLeft = 5;
            this.ribbonBar2.TitleStyleMouseOver.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // buttonItemBrowse
            // 
            this.buttonItemBrowse.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.buttonItemBrowse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonItemBrowse.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonItemBrowse.HotFontUnderline = true;
            this.buttonItemBrowse.HotForeColor = System.Drawing.SystemColors.ControlDark;
            this.buttonItemBrowse.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.TextMarkup;
            this.buttonItemBrowse.Image = DXStudio.Properties.Resources.folder_24;
            this.buttonItemBrowse.Name = "buttonItemBrowse";
            this.buttonItemBrowse.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemBrowseLink});
            this.buttonItemBrowse.SubItemsExpandWidth = 14;
            this.buttonItemBrowse.Text = "Browse...";
            this.buttonItemBrowse.Click += new System.EventHandler(this.buttonItemBrowse_Click);
            // 
            // buttonItemOnlineLibrary
            // 
            this.buttonItemOnlineLibrary.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.buttonItemOnlineLibrary.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonItemOnlineLibrary.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonItemOnlineLibrary.HotFontUnderline = true;
            this.buttonItemOnlineLibrary.HotForeColor = System.Drawing.SystemColors.ControlDark;
            this.buttonItemOnlineLibrary.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.TextMarkup;
            this.buttonItemOnlineLibrary.Image = DXStudio.Properties.Resources.world_24;
            this.buttonItemOnlineLibrary.Name = "buttonItemOnlineLibrary";
            this.buttonItemOnlineLibrary.SubItemsExpandWidth = 14;
            this.buttonItemOnlineLibrary.Text = "Online library...";
            this.buttonItemOnlineLibrary.Click += new System.EventHandler(this.buttonItemMore_Click);
            // 
            // ribbonBar1
            // 
            this.ribbonBar1.AutoOverflowEnabled = true;
            this.ribbonBar1.AutoSizeItems = false;
            this.ribbonBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemNew2D,
            this.buttonItemNew3D});
            this.ribbonBar1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.ribbonBar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar1.Location = new System.Drawing.Point(0, 0);
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.ResizeItemsToFit = false;
            this.ribbonBar1.Size = new System.Drawing.Size(262, 79);
            this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar1.TabIndex = 5;
            this.ribbonBar1.Text = "New";
            this.ribbonBar1.TitleStyle.PaddingLeft = 5;
            this.ribbonBar1.TitleStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.ribbonBar1.TitleStyleMouseOver.PaddingLeft = 5;
            this.ribbonBar1.TitleStyleMouseOver.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // buttonItemNew2D
            // 
            this.buttonItemNew2D.AutoCollapseOnClick = false;
            this.buttonItemNew2D.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.buttonItemNew2D.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonItemNew2D.FixedSize = new System.Drawing.Size(240, 0);
            this.buttonItemNew2D.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonItemNew2D.HotFontUnderline = true;
            this.buttonItemNew2D.HotForeColor = System.Drawing.SystemColors.ControlDark;
            this.buttonItemNew2D.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.TextMarkup;
            this.buttonItemNew2D.Image = DXStudio.Properties.Resources.scene_2d_24;
            this.buttonItemNew2D.Name = "buttonItemNew2D";
            this.buttonItemNew2D.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.textBoxItem2DSceneName,
            this.checkBoxItem2DSceneOpen,
            this.checkBoxItem2DSceneLayer});
            this.buttonItemNew2D.SubItemsExpandWidth = 14;
            this.buttonItemNew2D.Text = "Create a new 2D scene...";
            this.buttonItemNew2D.Click += new System.EventHandler(this.buttonItemNew2D_Click);
            // 
            // textBoxItem2DSceneName
            // 
            this.textBoxItem2DSceneName.AutoCollapseOnClick = false;
            this.textBoxItem2DSceneName.Caption = "Name";
            this.textBoxItem2DSceneName.Name = "textBoxItem2DSceneName";
            this.textBoxItem2DSceneName.TextBoxWidth = 128;
            this.textBoxItem2DSceneName.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // checkBoxItem2DSceneOpen
            // 
            this.checkBoxItem2DSceneOpen.AutoCollapseOnClick = false;
            this.checkBoxItem2DSceneOpen.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.checkBoxItem2DSceneOpen.Name = "checkBoxItem2DSceneOpen";
            this.checkBoxItem2DSceneOpen.Text = "Open for editing";
            // 
            // checkBoxItem2DSceneLayer
            // 
            this.checkBoxItem2DSceneLayer.AutoCollapseOnClick = false;
            this.checkBoxItem2DSceneLayer.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.checkBoxItem2DSceneLayer.Name = "checkBoxItem2DSceneLayer";
            this.checkBoxItem2DSceneLayer.Text = "Create a layer";
            // 
            // buttonItemNew3D
            // 
            this.buttonItemNew3D.AutoCollapseOnClick = false;
            this.buttonItemNew3D.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.buttonItemNew3D.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonItemNew3D.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonItemNew3D.HotFontUnderline = true;
            this.buttonItemNew3D.HotForeColor = System.Drawing.SystemColors.ControlDark;
            this.buttonItemNew3D.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.TextMarkup;
            this.buttonItemNew3D.Image = DXStudio.Properties.Resources.scene_3d_24;
            this.buttonItemNew3D.Name = "buttonItemNew3D";
            this.buttonItemNew3D.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.textBoxItem3DSceneName,
            this.checkBoxItem3DSceneOpen,
            this.checkBoxItem3DSceneLayer});
            this.buttonItemNew3D.SubItemsExpandWidth = 14;
            this.buttonItemNew3D.Text = "Create a new 3D scene...";
            this.buttonItemNew3D.Click += new System.EventHandler(this.buttonItemNew3D_Click);
            // 
            // textBoxItem3DSceneName
            // 
            this.textBoxItem3DSceneName.AutoCollapseOnClick = false;
            this.textBoxItem3DSceneName.Caption = "Name";
            this.textBoxItem3DSceneName.Name = "textBoxItem3DSceneName";
            this.textBoxItem3DSceneName.TextBoxWidth = 128;
            this.textBoxItem3DSceneName.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // checkBoxItem3DSceneOpen
            // 
            this.checkBoxItem3DSceneOpen.AutoCollapseOnClick = false;
            this.checkBoxItem3DSceneOpen.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.checkBoxItem3DSceneOpen.Name = "checkBoxItem3DSceneOpen";
            this.checkBoxItem3DSceneOpen.Text = "Open for editing";
            // 
            // checkBoxItem3DSceneLayer
            // 
            this.checkBoxItem3DSceneLayer.AutoCollapseOnClick = false;
            this.checkBoxItem3DSceneLayer.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.checkBoxItem3DSceneLayer.Name = "checkBoxItem3DSceneLayer";
            this.checkBoxItem3DSceneLayer.Text = "Create a layer";
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.superTooltip1.MinimumTooltipSize = new System.Drawing.Size(150, 50);
            this.superTooltip1.PositionBelowControl = false;
            // 
            // buttonItemBrowseLink
            // 
            this.buttonItemBrowseLink.Image = DXStudio.Properties.Resources.link_24;
            this.buttonItemBrowseLink.Name = "buttonItemBrowseLink";
            this.buttonItemBrowseLink.Text = "Link to file...";
            this.buttonItemBrowseLink.Click += new System.EventHandler(this.buttonItemBrowseLink_Click);
            // 
            // NewSceneForm
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(262, 350);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.Name = "NewSceneForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Scene";
            this.Load += new System.EventHandler(this.NewScene_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NewScene_FormClosing);
            this.panelEx1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private PanelEx panelEx1;
        /// <summary>
        /// Close is both AcceptButton and CancelButton and carries DialogResult OK, so Enter and
        /// Escape both end the dialog with OK.
        /// </summary>
        private ButtonX btnClose;
        private SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxAutoWizard;
        private RibbonBar ribbonBar2;
        private ButtonItem buttonItemBrowse;
        private RibbonBar ribbonBar3;
        private ButtonItem buttonItemOnlineLibrary;
        private RibbonBar ribbonBar1;
        private ButtonItem buttonItemNew2D;
        private ButtonItem buttonItemNew3D;
        /// <summary>
        /// RefreshLibrary adds one button per .dxscene file, and the resize handler resets the size
        /// from ribbonBar3 each time.
        /// </summary>
        private GalleryContainer galleryContainer1;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// NewScene_Load fills this from newname, and the 2D button copies it back into newname.
        /// </summary>
        private TextBoxItem textBoxItem2DSceneName;
        private CheckBoxItem checkBoxItem2DSceneOpen;
        private TextBoxItem textBoxItem3DSceneName;
        private CheckBoxItem checkBoxItem3DSceneOpen;
        private CheckBoxItem checkBoxItem2DSceneLayer;
        private CheckBoxItem checkBoxItem3DSceneLayer;
        private ButtonItem buttonItemBrowseLink;
    }
}

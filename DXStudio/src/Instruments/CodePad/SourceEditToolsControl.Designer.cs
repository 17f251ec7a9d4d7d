namespace DXStudio.Instruments.CodePad
{
    partial class SourceEditToolsControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.uxCollectionsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uxAddCollectionContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxEventsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uxAddEventContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxEditToolsPanel = new System.Windows.Forms.Panel();
            this.uxEditToolsTabControl = new DevComponents.DotNetBar.TabControl();
            this.uxEventHandlersTabControlPanel = new DevComponents.DotNetBar.TabControlPanel();
            this.uxEventHandlersListBox = new System.Windows.Forms.ListBox();
            this.uxEventHandlersSplitter = new DevComponents.DotNetBar.ExpandableSplitter();
            this.uxEventDescriptionControl = new DXStudio.Gadgets.DescriptionControl();
            this.uxEventHandlersTabItem = new DevComponents.DotNetBar.TabItem(this.components);
            this.uxCollectionsTabControlPanel = new DevComponents.DotNetBar.TabControlPanel();
            this.uxCollectionsListBox = new System.Windows.Forms.ListBox();
            this.uxCollectionsSplitter = new DevComponents.DotNetBar.ExpandableSplitter();
            this.uxCollectionsDescriptionControl = new DXStudio.Gadgets.DescriptionControl();
            this.uxCollectionsTabItem = new DevComponents.DotNetBar.TabItem(this.components);
            this.uxEditToolsSuperToolTips = new DevComponents.DotNetBar.SuperTooltip();
            this.uxCollectionsContextMenu.SuspendLayout();
            this.uxEventsContextMenu.SuspendLayout();
            this.uxEditToolsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxEditToolsTabControl)).BeginInit();
            this.uxEditToolsTabControl.SuspendLayout();
            this.uxEventHandlersTabControlPanel.SuspendLayout();
            this.uxCollectionsTabControlPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxCollectionsContextMenu
            // 
            this.uxCollectionsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxAddCollectionContextMenuItem});
            this.uxCollectionsContextMenu.Name = "uxCollectionsContextMenu";
            this.uxCollectionsContextMenu.Size = new System.Drawing.Size(206, 34);
            // 
            // uxAddCollectionContextMenuItem
            // 
            this.uxAddCollectionContextMenuItem.Image = global::DXStudio.Properties.Resources.gabinet_24;
            this.uxAddCollectionContextMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.uxAddCollectionContextMenuItem.Name = "uxAddCollectionContextMenuItem";
            this.uxAddCollectionContextMenuItem.Size = new System.Drawing.Size(205, 30);
            this.uxAddCollectionContextMenuItem.Text = "Add Selected Collection";
            this.uxAddCollectionContextMenuItem.Click += new System.EventHandler(this.uxAddCollectionContextMenuItem_Click);
            // 
            // uxEventsContextMenu
            // 
            this.uxEventsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxAddEventContextMenuItem});
            this.uxEventsContextMenu.Name = "uxEventsContextMenu";
            this.uxEventsContextMenu.Size = new System.Drawing.Size(188, 34);
            // 
            // uxAddEventContextMenuItem
            // 
            this.uxAddEventContextMenuItem.Image = global::DXStudio.Properties.Resources.events_24;
            this.uxAddEventContextMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.uxAddEventContextMenuItem.Name = "uxAddEventContextMenuItem";
            this.uxAddEventContextMenuItem.Size = new System.Drawing.Size(187, 30);
            this.uxAddEventContextMenuItem.Text = "Add Selected Event";
            this.uxAddEventContextMenuItem.Click += new System.EventHandler(this.uxAddEventContextMenuItem_Click);
            // 
            // uxEditToolsPanel
            // 
            this.uxEditToolsPanel.AutoScroll = true;
            this.uxEditToolsPanel.AutoScrollMinSize = new System.Drawing.Size(140, 130);
            this.uxEditToolsPanel.Controls.Add(this.uxEditToolsTabControl);
            this.uxEditToolsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxEditToolsPanel.Location = new System.Drawing.Point(0, 0);
            this.uxEditToolsPanel.Name = "uxEditToolsPanel";
            this.uxEditToolsPanel.Size = new System.Drawing.Size(150, 150);
            this.uxEditToolsPanel.TabIndex = 5;
            // 
            // uxEditToolsTabControl
            // 
            this.uxEditToolsTabControl.BackColor = System.Drawing.Color.Transparent;
            this.uxEditToolsTabControl.CanReorderTabs = false;
            this.uxEditToolsTabControl.Controls.Add(this.uxCollectionsTabControlPanel);
            this.uxEditToolsTabControl.Controls.Add(this.uxEventHandlersTabControlPanel);
            this.uxEditToolsTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxEditToolsTabControl.Location = new System.Drawing.Point(0, 0);
            this.uxEditToolsTabControl.Name = "uxEditToolsTabControl";
            this.uxEditToolsTabControl.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.uxEditToolsTabControl.SelectedTabIndex = 0;
            this.uxEditToolsTabControl.Size = new System.Drawing.Size(150, 150);
            this.uxEditToolsTabControl.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Dock;
            this.uxEditToolsTabControl.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Bottom;
            this.uxEditToolsTabControl.TabIndex = 6;
            this.uxEditToolsTabControl.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.Simple;
            this.uxEditToolsTabControl.Tabs.Add(this.uxEventHandlersTabItem);
            this.uxEditToolsTabControl.Tabs.Add(this.uxCollectionsTabItem);
            this.uxEditToolsTabControl.TabStop = false;
            // 
            // uxEventHandlersTabControlPanel
            // 
            this.uxEventHandlersTabControlPanel.Controls.Add(this.uxEventHandlersListBox);
            this.uxEventHandlersTabControlPanel.Controls.Add(this.uxEventHandlersSplitter);
            this.uxEventHandlersTabControlPanel.Controls.Add(this.uxEventDescriptionControl);
            this.uxEventHandlersTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxEventHandlersTabControlPanel.Location = new System.Drawing.Point(0, 0);
            this.uxEventHandlersTabControlPanel.Name = "uxEventHandlersTabControlPanel";
            this.uxEventHandlersTabControlPanel.Padding = new System.Windows.Forms.Padding(1);
            this.uxEventHandlersTabControlPanel.Size = new System.Drawing.Size(150, 125);
            // 
            // 
            // 
            this.uxEventHandlersTabControlPanel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.uxEventHandlersTabControlPanel.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.uxEventHandlersTabControlPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.uxEventHandlersTabControlPanel.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.uxEventHandlersTabControlPanel.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Left)
                        | DevComponents.DotNetBar.eBorderSide.Right)));
            this.uxEventHandlersTabControlPanel.Style.GradientAngle = -90;
            this.uxEditToolsSuperToolTips.SetSuperTooltip(this.uxEventHandlersTabControlPanel, new DevComponents.DotNetBar.SuperTooltipInfo("Events", "", "Lists all applicable event handlers for the current document or object.", global::DXStudio.Properties.Resources.events_24, null, DevComponents.DotNetBar.eTooltipColor.Flower, true, false, new System.Drawing.Size(0, 0)));
            this.uxEventHandlersTabControlPanel.TabIndex = 1;
            this.uxEventHandlersTabControlPanel.TabItem = this.uxEventHandlersTabItem;
            // 
            // uxEventHandlersListBox
            // 
            this.uxEventHandlersListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.uxEventHandlersListBox.ContextMenuStrip = this.uxEventsContextMenu;
            this.uxEventHandlersListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxEventHandlersListBox.IntegralHeight = false;
            this.uxEventHandlersListBox.Location = new System.Drawing.Point(1, 1);
            this.uxEventHandlersListBox.Name = "uxEventHandlersListBox";
            this.uxEventHandlersListBox.Size = new System.Drawing.Size(148, 78);
            this.uxEventHandlersListBox.TabIndex = 4;
            this.uxEventHandlersListBox.TabStop = false;
            this.uxEventHandlersListBox.DoubleClick += new System.EventHandler(this.lstEventHandlers_DoubleClick);
            this.uxEventHandlersListBox.SelectedIndexChanged += new System.EventHandler(this.uxEventHandlerList_SelectedIndexChanged);
            // 
            // uxEventHandlersSplitter
            // 
            this.uxEventHandlersSplitter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.uxEventHandlersSplitter.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.uxEventHandlersSplitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.uxEventHandlersSplitter.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.uxEventHandlersSplitter.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.uxEventHandlersSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uxEventHandlersSplitter.Expandable = false;
            this.uxEventHandlersSplitter.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.uxEventHandlersSplitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.uxEventHandlersSplitter.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.uxEventHandlersSplitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.uxEventHandlersSplitter.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.uxEventHandlersSplitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.uxEventHandlersSplitter.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.uxEventHandlersSplitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.uxEventHandlersSplitter.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(151)))), ((int)(((byte)(61)))));
            this.uxEventHandlersSplitter.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(184)))), ((int)(((byte)(94)))));
            this.uxEventHandlersSplitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.Yellow;
            this.uxEventHandlersSplitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Orange;
            this.uxEventHandlersSplitter.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.uxEventHandlersSplitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.uxEventHandlersSplitter.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.uxEventHandlersSplitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.uxEventHandlersSplitter.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.uxEventHandlersSplitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.uxEventHandlersSplitter.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.uxEventHandlersSplitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.uxEventHandlersSplitter.Location = new System.Drawing.Point(1, 79);
            this.uxEventHandlersSplitter.Name = "uxEventHandlersSplitter";
            this.uxEventHandlersSplitter.Size = new System.Drawing.Size(148, 5);
            this.uxEventHandlersSplitter.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.uxEventHandlersSplitter.TabIndex = 6;
            this.uxEventHandlersSplitter.TabStop = false;
            // 
            // uxEventDescriptionControl
            // 
            this.uxEventDescriptionControl.BackColor = System.Drawing.Color.Transparent;
            this.uxEventDescriptionControl.Description = "";
            this.uxEventDescriptionControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uxEventDescriptionControl.Location = new System.Drawing.Point(1, 84);
            this.uxEventDescriptionControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.uxEventDescriptionControl.Name = "uxEventDescriptionControl";
            this.uxEventDescriptionControl.Padding = new System.Windows.Forms.Padding(1);
            this.uxEventDescriptionControl.Size = new System.Drawing.Size(148, 40);
            this.uxEventDescriptionControl.TabIndex = 7;
            this.uxEventDescriptionControl.Title = "Events";
            // 
            // uxEventHandlersTabItem
            // 
            this.uxEventHandlersTabItem.AttachedControl = this.uxEventHandlersTabControlPanel;
            this.uxEventHandlersTabItem.Image = global::DXStudio.Properties.Resources.events_16;
            this.uxEventHandlersTabItem.Name = "uxEventHandlersTabItem";
            this.uxEventHandlersTabItem.Text = "Events";
            // 
            // uxCollectionsTabControlPanel
            // 
            this.uxCollectionsTabControlPanel.Controls.Add(this.uxCollectionsListBox);
            this.uxCollectionsTabControlPanel.Controls.Add(this.uxCollectionsSplitter);
            this.uxCollectionsTabControlPanel.Controls.Add(this.uxCollectionsDescriptionControl);
            this.uxCollectionsTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxCollectionsTabControlPanel.Location = new System.Drawing.Point(0, 0);
            this.uxCollectionsTabControlPanel.Name = "uxCollectionsTabControlPanel";
            this.uxCollectionsTabControlPanel.Padding = new System.Windows.Forms.Padding(1);
            this.uxCollectionsTabControlPanel.Size = new System.Drawing.Size(150, 125);
            // 
            // 
            // 
            this.uxCollectionsTabControlPanel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.uxCollectionsTabControlPanel.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.uxCollectionsTabControlPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.uxCollectionsTabControlPanel.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.uxCollectionsTabControlPanel.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Left)
                        | DevComponents.DotNetBar.eBorderSide.Right)));
            this.uxCollectionsTabControlPanel.Style.GradientAngle = -90;
            this.uxEditToolsSuperToolTips.SetSuperTooltip(this.uxCollectionsTabControlPanel, new DevComponents.DotNetBar.SuperTooltipInfo("Collections", "", "List of all available collections.", global::DXStudio.Properties.Resources.gabinet_24, null, DevComponents.DotNetBar.eTooltipColor.Flower, true, false, new System.Drawing.Size(0, 0)));
            this.uxCollectionsTabControlPanel.TabIndex = 2;
            this.uxCollectionsTabControlPanel.TabItem = this.uxCollectionsTabItem;
            // 
            // uxCollectionsListBox
            // 
            this.uxCollectionsListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.uxCollectionsListBox.ContextMenuStrip = this.uxCollectionsContextMenu;
            this.uxCollectionsListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxCollectionsListBox.IntegralHeight = false;
            this.uxCollectionsListBox.Items.AddRange(new object[] {
            "data",
            "keys",
            "layer",
            "layers",
            "Math",
            "network",
            "object",
            "objects",
            "RotationMath",
            "scene",
            "scenes",
            "shell",
            "sounds",
            "system",
            "UtilMath",
            "VectorMath"});
            this.uxCollectionsListBox.Location = new System.Drawing.Point(1, 1);
            this.uxCollectionsListBox.Name = "uxCollectionsListBox";
            this.uxCollectionsListBox.Size = new System.Drawing.Size(148, 78);
            this.uxCollectionsListBox.TabIndex = 2;
            this.uxCollectionsListBox.TabStop = false;
            this.uxCollectionsListBox.DoubleClick += new System.EventHandler(this.lstCollections_DoubleClick);
            this.uxCollectionsListBox.SelectedIndexChanged += new System.EventHandler(this.uxCollectionsListBox_SelectedIndexChanged);
            // 
            // uxCollectionsSplitter
            // 
            this.uxCollectionsSplitter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.uxCollectionsSplitter.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.uxCollectionsSplitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.uxCollectionsSplitter.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.uxCollectionsSplitter.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.uxCollectionsSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uxCollectionsSplitter.Expandable = false;
            this.uxCollectionsSplitter.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.uxCollectionsSplitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.uxCollectionsSplitter.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.uxCollectionsSplitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.uxCollectionsSplitter.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.uxCollectionsSplitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.uxCollectionsSplitter.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.uxCollectionsSplitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.uxCollectionsSplitter.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(151)))), ((int)(((byte)(61)))));
            this.uxCollectionsSplitter.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(184)))), ((int)(((byte)(94)))));
            this.uxCollectionsSplitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.Yellow;
            this.uxCollectionsSplitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Orange;
            this.uxCollectionsSplitter.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.uxCollectionsSplitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.uxCollectionsSplitter.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.uxCollectionsSplitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.uxCollectionsSplitter.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.uxCollectionsSplitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.uxCollectionsSplitter.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.uxCollectionsSplitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.uxCollectionsSplitter.Location = new System.Drawing.Point(1, 79);
            this.uxCollectionsSplitter.Name = "uxCollectionsSplitter";
            this.uxCollectionsSplitter.Size = new System.Drawing.Size(148, 5);
            this.uxCollectionsSplitter.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.uxCollectionsSplitter.TabIndex = 9;
            this.uxCollectionsSplitter.TabStop = false;
            // 
            // uxCollectionsDescriptionControl
            // 
            this.uxCollectionsDescriptionControl.BackColor = System.Drawing.Color.Transparent;
            this.uxCollectionsDescriptionControl.Description = "";
            this.uxCollectionsDescriptionControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uxCollectionsDescriptionControl.Location = new System.Drawing.Point(1, 84);
            this.uxCollectionsDescriptionControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.uxCollectionsDescriptionControl.Name = "uxCollectionsDescriptionControl";
            this.uxCollectionsDescriptionControl.Padding = new System.Windows.Forms.Padding(1);
            this.uxCollectionsDescriptionControl.Size = new System.Drawing.Size(148, 40);
            this.uxCollectionsDescriptionControl.TabIndex = 8;
            this.uxCollectionsDescriptionControl.Title = "Collections";
            // 
            // uxCollectionsTabItem
            // 
            this.uxCollectionsTabItem.AttachedControl = this.uxCollectionsTabControlPanel;
            this.uxCollectionsTabItem.Image = global::DXStudio.Properties.Resources.gabinet_16;
            this.uxCollectionsTabItem.Name = "uxCollectionsTabItem";
            this.uxCollectionsTabItem.Text = "Collections";
            // 
            // uxEditToolsSuperToolTips
            // 
            this.uxEditToolsSuperToolTips.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Flower, true, false, new System.Drawing.Size(0, 0));
            this.uxEditToolsSuperToolTips.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // SourceEditToolsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.uxEditToolsPanel);
            this.Name = "SourceEditToolsControl";
            this.uxCollectionsContextMenu.ResumeLayout(false);
            this.uxEventsContextMenu.ResumeLayout(false);
            this.uxEditToolsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxEditToolsTabControl)).EndInit();
            this.uxEditToolsTabControl.ResumeLayout(false);
            this.uxEventHandlersTabControlPanel.ResumeLayout(false);
            this.uxCollectionsTabControlPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox uxEventHandlersListBox;
        private System.Windows.Forms.ListBox uxCollectionsListBox;
        private System.Windows.Forms.Panel uxEditToolsPanel;
        private DevComponents.DotNetBar.TabControl uxEditToolsTabControl;
        private DevComponents.DotNetBar.TabControlPanel uxEventHandlersTabControlPanel;
        private DevComponents.DotNetBar.TabItem uxEventHandlersTabItem;
        private DevComponents.DotNetBar.TabControlPanel uxCollectionsTabControlPanel;
        private DevComponents.DotNetBar.TabItem uxCollectionsTabItem;
        private System.Windows.Forms.ContextMenuStrip uxEventsContextMenu;
        private System.Windows.Forms.ToolStripMenuItem uxAddEventContextMenuItem;
        private System.Windows.Forms.ContextMenuStrip uxCollectionsContextMenu;
        private System.Windows.Forms.ToolStripMenuItem uxAddCollectionContextMenuItem;
        private DevComponents.DotNetBar.ExpandableSplitter uxEventHandlersSplitter;
        private DevComponents.DotNetBar.SuperTooltip uxEditToolsSuperToolTips;
        private Gadgets.DescriptionControl uxEventDescriptionControl;
        private DevComponents.DotNetBar.ExpandableSplitter uxCollectionsSplitter;
        private Gadgets.DescriptionControl uxCollectionsDescriptionControl;
    }
}

namespace DXStudio.Instruments.Director
{
	partial class DirectorLayersControl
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
			this.bar1 = new DevComponents.DotNetBar.Bar();
			this.buttonItemAdd = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemRemove = new DevComponents.DotNetBar.ButtonItem();
			this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
			this.treeViewLayers = new DevComponents.AdvTree.AdvTree();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
			this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
			((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.treeViewLayers)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// bar1
			// 
			this.bar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.buttonItemAdd,
			this.buttonItemRemove});
			this.bar1.Location = new System.Drawing.Point(0, 177);
			this.bar1.Name = "bar1";
			this.bar1.RoundCorners = false;
			this.bar1.Size = new System.Drawing.Size(150, 33);
			this.bar1.Stretch = true;
			this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.bar1.TabIndex = 33;
			this.bar1.TabStop = false;
			this.bar1.Text = "bar1";
			// 
			// buttonItemAdd
			// 
			this.buttonItemAdd.Image = global::DXStudio.Properties.Resources.add_24;
			this.buttonItemAdd.Name = "buttonItemAdd";
			this.buttonItemAdd.SubItemsExpandWidth = 11;
			this.superTooltip1.SetSuperTooltip(this.buttonItemAdd, new DevComponents.DotNetBar.SuperTooltipInfo("Add Layer", "", "Click here to add a new layer to the document.  Layers can be used to display 2D or 3D scenes, and multiple layers can be stacked on top of each other.", global::DXStudio.Properties.Resources.add_24, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
			this.buttonItemAdd.Text = "Add Layer";
			this.buttonItemAdd.Click += new System.EventHandler(this.barItemAdd_Click);
			// 
			// buttonItemRemove
			// 
			this.buttonItemRemove.Image = global::DXStudio.Properties.Resources.close2_24;
			this.buttonItemRemove.Name = "buttonItemRemove";
			this.buttonItemRemove.SubItemsExpandWidth = 11;
			this.superTooltip1.SetSuperTooltip(this.buttonItemRemove, new DevComponents.DotNetBar.SuperTooltipInfo("Remove Layer", "", "Click here to remove the selected layer", global::DXStudio.Properties.Resources.close2_24, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new System.Drawing.Size(0, 0)));
			this.buttonItemRemove.Text = "New Button";
			this.buttonItemRemove.Click += new System.EventHandler(this.barItemRemove_Click);
			// 
			// superTooltip1
			// 
			this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			this.superTooltip1.MinimumTooltipSize = new System.Drawing.Size(200, 100);
			this.superTooltip1.PositionBelowControl = false;
			// 
			// treeViewLayers
			// 
			this.treeViewLayers.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
			this.treeViewLayers.AllowDrop = true;
			this.treeViewLayers.BackColor = System.Drawing.SystemColors.Window;
			this.treeViewLayers.BackgroundStyle.Class = "TreeBorderKey";
			this.treeViewLayers.ContextMenuStrip = this.contextMenuStrip1;
			this.treeViewLayers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeViewLayers.ExpandWidth = 0;
			this.treeViewLayers.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			this.treeViewLayers.Location = new System.Drawing.Point(0, 0);
			this.treeViewLayers.MultiSelect = true;
			this.treeViewLayers.Name = "treeViewLayers";
			this.treeViewLayers.NodesConnector = this.nodeConnector1;
			this.treeViewLayers.NodeStyle = this.elementStyle1;
			this.treeViewLayers.PathSeparator = ";";
			this.treeViewLayers.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.FullRowSelect;
			this.treeViewLayers.Size = new System.Drawing.Size(150, 177);
			this.treeViewLayers.Styles.Add(this.elementStyle1);
			this.treeViewLayers.TabIndex = 34;
			this.treeViewLayers.Text = "advTree1";
			this.treeViewLayers.AfterNodeDrop += new DevComponents.AdvTree.TreeDragDropEventHandler(this.treeViewLayers_AfterNodeDrop);
			this.treeViewLayers.NodeDragFeedback += new DevComponents.AdvTree.TreeDragFeedbackEventHander(this.treeViewLayers_NodeDragFeedback);
			this.treeViewLayers.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.treeViewLayers_AfterNodeSelect);
			this.treeViewLayers.AfterCellEdit += new DevComponents.AdvTree.CellEditEventHandler(this.treeViewLayers_AfterCellEdit);
			this.treeViewLayers.AfterCheck += new DevComponents.AdvTree.AdvTreeCellEventHandler(this.treeViewLayers_AfterCheck);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.renameToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(118, 26);
			// 
			// renameToolStripMenuItem
			// 
			this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
			this.renameToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
			this.renameToolStripMenuItem.Text = "&Rename";
			this.renameToolStripMenuItem.Click += new System.EventHandler(this.menuItemLayerRename_Click);
			// 
			// nodeConnector1
			// 
			this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
			// 
			// elementStyle1
			// 
			this.elementStyle1.Name = "elementStyle1";
			this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
			// 
			// DirectorLayersControl
			// 
			this.Controls.Add(this.treeViewLayers);
			this.Controls.Add(this.bar1);
			this.Name = "DirectorLayersControl";
			this.Size = new System.Drawing.Size(150, 210);
			this.Load += new System.EventHandler(this.DirectorLayers_Load);
			((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.treeViewLayers)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private DevComponents.DotNetBar.Bar bar1;
		private DevComponents.DotNetBar.ButtonItem buttonItemAdd;
		private DevComponents.DotNetBar.ButtonItem buttonItemRemove;
		private DevComponents.DotNetBar.SuperTooltip superTooltip1;
		private DevComponents.AdvTree.AdvTree treeViewLayers;
		private DevComponents.AdvTree.NodeConnector nodeConnector1;
		private DevComponents.DotNetBar.ElementStyle elementStyle1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
	}
}

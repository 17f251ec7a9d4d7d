/*
 * Modal picker that shows the scene's group objects as a tree and returns the chosen group's id
 * through SelectedId. On load, RefreshGroups rebuilds the tree from se.MemPack.Root, recursing
 * through nested group elements. OK stays disabled until a node is selected. Clicking OK, or
 * double-clicking a node, reads the ObjectInfo stored in the selected node's Tag, and the button's
 * DialogResult of OK then closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml;

namespace DXStudio
{
    public class GroupListForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owning editor. Its MemPack supplies the scene XML and its SceneWorld supplies the
        /// ObjectInfo attached to each group node.
        /// </summary>
        private SceneEditBaseForm se;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private System.Windows.Forms.TreeView treeViewGroups;
        private ImageList imageList1;

        public string SelectedId { get { return selid; } }
        /// <summary>
        /// Stays empty unless OK is clicked on a group node. Choosing the Scene Root node also
        /// leaves it empty.
        /// </summary>
        string selid = string.Empty;

        public GroupListForm(SceneEditBaseForm se)
        {
            InitializeComponent();
            this.se = se;
        }

        private void RefreshGroups()
        {
            treeViewGroups.Nodes.Clear();
            TreeNode tvn = new TreeNode("Scene Root");
            // A null Tag marks the root as the scene itself, so buttonOK_Click turns it into an
            // empty id rather than a group id.
            tvn.Tag = null;
            treeViewGroups.Nodes.Add(tvn);
            RefreshGroupObject(treeViewGroups, tvn, se.MemPack.Root);
            tvn.Expand();
        }

        /// <summary>
        /// Adds one tree node for each direct child object element whose type attribute is "group",
        /// then recurses into that element so nested groups appear under their parent. Non-group
        /// objects are skipped along with everything beneath them, so a group inside a non-group
        /// object is never listed.
        /// </summary>
        private void RefreshGroupObject(TreeView tv, TreeNode parent, XmlNode rootnode)
        {
            System.Xml.XPath.XPathNavigator ixn = rootnode.CreateNavigator();
            System.Xml.XPath.XPathNodeIterator xni = ixn.Select("child::object[attribute::type=\"group\"]");

            while (xni.MoveNext())
            {
                // A navigator created from an XmlNode exposes its underlying node through
                // IHasXmlNode, which lets the recursive call continue from this element.
                XmlNode xn = ((System.Xml.IHasXmlNode)xni.Current).GetNode();
                string thisid = xni.Current.GetAttribute("id", "");
                System.Windows.Forms.TreeNode tvn = new TreeNode(thisid);
                tvn.ImageIndex = 0;
                // A null parent adds the node at the top level of the TreeView.
                TreeNodeCollection tnc = parent != null ? parent.Nodes : tv.Nodes;
                tnc.Add(tvn);
                tvn.Tag = se.SceneWorld.ObjectInfo(thisid);
                RefreshGroupObject(tv, tvn, xn);
            }

            return;
        }

        private void GroupList_Load(object sender, EventArgs e)
        {
            RefreshGroups();
            // Disabled until AfterSelect reports a selected node, so buttonOK_Click normally finds
            // a SelectedNode to read.
            buttonOK.Enabled = false;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            ObjectInfo oi = (ObjectInfo)treeViewGroups.SelectedNode.Tag;
            selid = oi != null ? oi.id : string.Empty;
        }

        private void treeViewGroups_AfterSelect(object sender, TreeViewEventArgs e)
        {
            buttonOK.Enabled = !(treeViewGroups.SelectedNode == null);
        }

        private void treeViewGroups_DoubleClick(object sender, EventArgs e)
        {
            buttonOK.PerformClick();
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupListForm));
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.treeViewGroups = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(214, 238);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(133, 238);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // treeViewGroups
            // 
            this.treeViewGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewGroups.ImageIndex = 0;
            this.treeViewGroups.ImageList = this.imageList1;
            this.treeViewGroups.Location = new System.Drawing.Point(3, 3);
            this.treeViewGroups.Name = "treeViewGroups";
            this.treeViewGroups.SelectedImageIndex = 0;
            this.treeViewGroups.ShowRootLines = false;
            this.treeViewGroups.Size = new System.Drawing.Size(286, 229);
            this.treeViewGroups.TabIndex = 0;
            this.treeViewGroups.DoubleClick += new System.EventHandler(this.treeViewGroups_DoubleClick);
            this.treeViewGroups.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewGroups_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "crate_group_frame_24.png");
            // 
            // panelEx1
            // 
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.treeViewGroups);
            this.panelEx1.Controls.Add(this.buttonCancel);
            this.panelEx1.Controls.Add(this.buttonOK);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(292, 266);
            // 
            // 
            // 
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.TopRight;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // GroupListForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.MinimizeBox = false;
            this.Name = "GroupListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Group List";
            this.Load += new System.EventHandler(this.GroupList_Load);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

/*
 * Shows two tables for the property and method elements directly under the scene package root, and
 * lets the user add, edit and remove them through modal dialogs. Each button handler writes
 * straight into the XML document and then reports the change through world.ChangedDoc and
 * Changed(true); the tables themselves are rebuilt only in RefreshData, which CommitData also
 * calls. A row's text holds the node's id attribute, and every handler finds its node again by an
 * XPath match on that id among children of the same kind. Add and Edit stop an id from matching a
 * sibling of the same kind by prefixing underscores, and UpdateMenus enables Edit and Remove from
 * the current selection counts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using DXStudio.Gadgets;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace DXStudio.Instruments.Properties
{
    /// <summary>
    /// This panel lists the property and method elements under the scene document root and edits
    /// them in place.
    /// </summary>
    public class PropertiesScene2DControl : UserControlProperties
    {
        private System.ComponentModel.IContainer components;
        private DXStudio.Gadgets.GroupPanel groupPanel1;
        /// <summary>
        /// Four columns, Id, Type, Title and Help. The row text is the property's id, which the
        /// Edit and Remove handlers use to find its node.
        /// </summary>
        private ListViewEx listViewExProperties;
        private Bar bar1;
        private ButtonItem buttonItemPropAdd;
        private DXStudio.Gadgets.GroupPanel groupPanel2;
        private Bar bar2;
        private ButtonItem buttonItemMethodAdd;
        /// <summary>
        /// Two columns, Id and Help. As with properties, the row text is the method's id.
        /// </summary>
        private ListViewEx listViewExMethods;
        private ButtonItem buttonItemPropEdit;
        private ButtonItem buttonItemPropRemove;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ButtonItem buttonItemMethodEdit;
        private ButtonItem buttonItemMethodRemove;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;

        /// <summary>
        /// InitializeComponent builds the controls and wires the button, selection and double-click
        /// events. Both lists stay empty until RefreshData runs.
        /// </summary>
        public PropertiesScene2DControl()
        {
            InitializeComponent();
        }

        private void docSize1_DocSizeChanged(object sender, EventArgs e)
        {
            Changed(true);
        }

        /// <summary>
        /// Rebuilds both tables from the root's property and method children. Clearing the lists
        /// drops any selection, so the buttons are re-enabled or disabled at the end to match.
        /// </summary>
        public override void RefreshData()
        {
            RefreshDataBegin();

            // BeginUpdate and EndUpdate wrap the refill so the list is not redrawn for each row.
            listViewExProperties.BeginUpdate();
            listViewExProperties.Items.Clear();

            // A navigator made from an XmlNode yields positions that implement IHasXmlNode, which
            // the GetNode cast below depends on.
            XPathNavigator rn = world.pck.Root.CreateNavigator();
            // The child axis matches only direct children of the root, in document order. Property
            // elements nested deeper are not listed.
            XPathNodeIterator i0 = rn.Select("child::property");
            while (i0.MoveNext())
            {
                XmlNode n = ((IHasXmlNode)i0.Current).GetNode();

                String id = XmlRW.GetAString(n, "id");
                String type = XmlRW.GetAString(n, "type");
                String title = XmlRW.GetAString(n, "title");
                String help = XmlRW.GetAString(n, "help");

                ListViewItem li = new ListViewItem();
                li.Text = id;
                // Subitems must follow the column order Id, Type, Title, Help. The Id is the row
                // text, and the handlers use it to find the node again.
                li.SubItems.Add(type);
                li.SubItems.Add(title);
                li.SubItems.Add(help);
                listViewExProperties.Items.Add(li);
            }

            listViewExProperties.EndUpdate();

            listViewExMethods.BeginUpdate();
            listViewExMethods.Items.Clear();

            // A fresh navigator is taken for the method pass over the same root.
            rn = world.pck.Root.CreateNavigator();
            // Only direct method children are read. Their rows carry no type or title.
            i0 = rn.Select("child::method");
            while (i0.MoveNext())
            {
                XmlNode n = ((IHasXmlNode)i0.Current).GetNode();

                String id = XmlRW.GetAString(n, "id");
                String help = XmlRW.GetAString(n, "help");

                ListViewItem li = new ListViewItem();
                li.Text = id;
                // The column order here is Id, then Help.
                li.SubItems.Add(help);
                listViewExMethods.Items.Add(li);
            }

            listViewExMethods.EndUpdate();

            UpdateMenus();

            RefreshDataEnd();
        }

        public override void CommitData()
        {
            if (!ShouldCommit())
            {
                return;
            }

            // The click handlers write straight into the document, so committing only reloads both
            // tables from it.
            RefreshData();
        }

        private void buttonItemPropAdd_Click(object sender, EventArgs e)
        {
            // For Add the dialog opens with empty fields, while Edit fills it from the node first.
            PropertiesScene2DControlPropEditForm dlg = new PropertiesScene2DControlPropEditForm();

            // When the dialog is cancelled, the document is left untouched and no change is
            // recorded.
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            // Keeps adding underscores until no sibling of the same kind has the id, so "speed"
            // becomes "_speed", or "__speed" if "_speed" is also taken. The message box appears
            // once per added underscore.
            while (true)
            {
                // The lookup covers property children only, so a property may share its id with a
                // method without any prefixing.
                XmlNode existingProp = XmlRW.FastGetNode(world.pck.Root, "child::property[attribute::id=\"" + dlg.Id + "\"]");

                if (existingProp == null)
                {
                    break;
                }

                Utils.ShowMessageBox("The property " + dlg.Id + " already exists.  Prefixing with an underscore...");
                dlg.Id = "_" + dlg.Id;
            }

            // The element is created through the root's owner document so that it can be appended
            // under that root.
            XmlNode pn = world.pck.Root.OwnerDocument.CreateElement("property");
            // The new element is appended after the existing children, so the next refresh lists
            // it last, in document order.
            world.pck.Root.AppendChild(pn);

            // The id written here is the one after any prefixing, so it may differ from what the
            // user typed.
            XmlRW.SetAString(pn, "id", dlg.Id);
            XmlRW.SetAString(pn, "type", dlg.Type);
            XmlRW.SetAString(pn, "title", dlg.Title);
            XmlRW.SetAString(pn, "help", dlg.Help);

            // The handler does not touch the list itself, so the new row appears once RefreshData
            // runs again.
            world.ChangedDoc("Add Scene Control Property");
            Changed(true);
        }

        private void buttonItemMethodAdd_Click(object sender, EventArgs e)
        {
            PropertiesScene2DControlMethodEditForm dlg = new PropertiesScene2DControlMethodEditForm();

            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            while (true)
            {
                // The uniqueness check covers method children only, and the same underscore loop
                // applies.
                XmlNode existingProp = XmlRW.FastGetNode(world.pck.Root, "child::method[attribute::id=\"" + dlg.Id + "\"]");

                if (existingProp == null)
                {
                    break;
                }

                Utils.ShowMessageBox("The method " + dlg.Id + " already exists.  Prefixing with an underscore...");
                dlg.Id = "_" + dlg.Id;
            }

            // A method element holds only id and help attributes.
            XmlNode pn = world.pck.Root.OwnerDocument.CreateElement("method");
            world.pck.Root.AppendChild(pn);

            XmlRW.SetAString(pn, "id", dlg.Id);
            XmlRW.SetAString(pn, "help", dlg.Help);

            // As with properties, the methods table is not refreshed here.
            world.ChangedDoc("Add Scene Control Method");
            Changed(true);
        }

        private void buttonItemPropEdit_Click(object sender, EventArgs e)
        {
            // Editing needs exactly one selected row, the same rule that enables the Edit button.
            if (listViewExProperties.SelectedItems.Count != 1)
            {
                return;
            }

            ListViewItem li = listViewExProperties.SelectedItems[0];
            // The row text is the only link back to the XML node. Matching is by the id attribute
            // among children of the same kind.
            String id = li.Text;
            XmlNode pn = XmlRW.FastGetNode(world.pck.Root, "child::property[attribute::id=\"" + id + "\"]");

            // The dialog is filled from the node, so an untouched OK writes back the same values.
            PropertiesScene2DControlPropEditForm dlg = new PropertiesScene2DControlPropEditForm();

            dlg.Id = id;
            dlg.Type = XmlRW.GetAString(pn, "type");
            dlg.Title = XmlRW.GetAString(pn, "title");
            dlg.Help = XmlRW.GetAString(pn, "help");

            // When the dialog is cancelled, the node keeps its old values.
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            // The node is looked up again by the id the row had before the dialog, so the new
            // values go to whichever node carries that id now, not to the reference read before
            // the dialog opened.
            pn = XmlRW.FastGetNode(world.pck.Root, "child::property[attribute::id=\"" + id + "\"]");

            // Unlike Add, a match on the node being edited counts as free. Keeping "speed"
            // unchanged breaks at once, while renaming it to "size" when another property already
            // has "size" turns it into "_size".
            while (true)
            {
                XmlNode existingProp = XmlRW.FastGetNode(world.pck.Root, "child::property[attribute::id=\"" + dlg.Id + "\"]");

                if (existingProp == null || existingProp == pn)
                {
                    break;
                }

                Utils.ShowMessageBox("The property " + dlg.Id + " already exists.  Prefixing with an underscore...");
                dlg.Id = "_" + dlg.Id;
            }

            // All four attributes are overwritten, including an id that has not changed.
            XmlRW.SetAString(pn, "id", dlg.Id);
            XmlRW.SetAString(pn, "type", dlg.Type);
            XmlRW.SetAString(pn, "title", dlg.Title);
            XmlRW.SetAString(pn, "help", dlg.Help);

            // Like the other handlers, this records the change on the document and marks the panel
            // changed, and it leaves the table as it is.
            world.ChangedDoc("Edit Scene Control Properties");
            Changed(true);
        }

        private void buttonItemMethodEdit_Click(object sender, EventArgs e)
        {
            if (listViewExMethods.SelectedItems.Count != 1)
            {
                return;
            }

            ListViewItem li = listViewExMethods.SelectedItems[0];
            String id = li.Text;
            // Method editing follows the property path: the node is found by the row's id, loaded
            // into the dialog, then found again after OK.
            XmlNode pn = XmlRW.FastGetNode(world.pck.Root, "child::method[attribute::id=\"" + id + "\"]");

            PropertiesScene2DControlMethodEditForm dlg = new PropertiesScene2DControlMethodEditForm();

            dlg.Id = id;
            dlg.Help = XmlRW.GetAString(pn, "help");

            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            // As with properties, the node is looked up again by the id from before the dialog.
            pn = XmlRW.FastGetNode(world.pck.Root, "child::method[attribute::id=\"" + id + "\"]");

            while (true)
            {
                // A match on the edited method itself is allowed, so an unchanged id is kept
                // without a prefix.
                XmlNode existingProp = XmlRW.FastGetNode(world.pck.Root, "child::method[attribute::id=\"" + dlg.Id + "\"]");

                if (existingProp == null || existingProp == pn)
                {
                    break;
                }

                Utils.ShowMessageBox("The method " + dlg.Id + " already exists.  Prefixing with an underscore...");
                dlg.Id = "_" + dlg.Id;
            }

            XmlRW.SetAString(pn, "id", dlg.Id);
            XmlRW.SetAString(pn, "help", dlg.Help);

            world.ChangedDoc("Edit Scene Control Methods");
            Changed(true);
        }

        private void buttonItemPropRemove_Click(object sender, EventArgs e)
        {
            // Only XML nodes are removed inside the loop, not list items, so the selected-items
            // collection is not changed while it is being enumerated.
            foreach (ListViewItem li in listViewExProperties.SelectedItems)
            {
                String id = li.Text;
                XmlNode pn = XmlRW.FastGetNode(world.pck.Root, "child::property[attribute::id=\"" + id + "\"]");
                // A selected row whose node can no longer be found is skipped and nothing is
                // removed for it.
                if (pn != null)
                {
                    world.pck.Root.RemoveChild(pn);
                }
            }

            // ChangedDoc is called once after the loop, so removing several rows is recorded as a
            // single document change.
            world.ChangedDoc("Remove Scene Control Properties");
            Changed(true);
        }

        private void buttonItemMethodRemove_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem li in listViewExMethods.SelectedItems)
            {
                String id = li.Text;
                // Each selected method row is matched by its id in the same way, and a row whose
                // node cannot be found is skipped.
                XmlNode pn = XmlRW.FastGetNode(world.pck.Root, "child::method[attribute::id=\"" + id + "\"]");
                if (pn != null)
                {
                    world.pck.Root.RemoveChild(pn);
                }
            }

            // The method removals are also recorded as one change, and the rows stay in the list
            // until the next refresh.
            world.ChangedDoc("Remove Scene Control Methods");
            Changed(true);
        }

        private void UpdateMenus()
        {
            // Edit is enabled for exactly one selected row. Remove is enabled for one or more.
            buttonItemPropEdit.Enabled = (listViewExProperties.SelectedItems.Count == 1);
            // Remove works on a multiple selection, so any non-empty selection enables it.
            buttonItemPropRemove.Enabled = (listViewExProperties.SelectedItems.Count > 0);
            buttonItemMethodEdit.Enabled = (listViewExMethods.SelectedItems.Count == 1);
            buttonItemMethodRemove.Enabled = (listViewExMethods.SelectedItems.Count > 0);
        }

        private void listViewExProperties_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every selection change re-evaluates all four buttons, not just the ones for this
            // list.
            UpdateMenus();
        }

        private void listViewExMethods_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The property buttons are also recomputed here, which keeps both bars consistent
            // whichever list changed.
            UpdateMenus();
        }

        private void listViewExProperties_DoubleClick(object sender, EventArgs e)
        {
            // A double-click reuses the Edit button's handler, so it has the same single-selection
            // rule.
            buttonItemPropEdit.RaiseClick();
        }

        private void listViewExMethods_DoubleClick(object sender, EventArgs e)
        {
            // Like the property list, a double-click goes through the Edit handler and does
            // nothing unless exactly one row is selected.
            buttonItemMethodEdit.RaiseClick();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is true the call came from Dispose, so the container's components are
            // released. On the finalizer path only the base class runs.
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
            this.groupPanel1 = new DXStudio.Gadgets.GroupPanel();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonItemPropAdd = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPropEdit = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPropRemove = new DevComponents.DotNetBar.ButtonItem();
            this.listViewExProperties = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.groupPanel2 = new DXStudio.Gadgets.GroupPanel();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.buttonItemMethodAdd = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMethodEdit = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMethodRemove = new DevComponents.DotNetBar.ButtonItem();
            this.listViewExMethods = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.groupPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            this.SuspendLayout();
            // groupPanel1
            this.groupPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupPanel1.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.groupPanel1.Controls.Add(this.bar1);
            this.groupPanel1.Controls.Add(this.listViewExProperties);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(419, 192);
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.TabStop = false;
            this.groupPanel1.Text = "Expose Control Properties";
            // bar1
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemPropAdd,
            this.buttonItemPropEdit,
            this.buttonItemPropRemove});
            this.bar1.Location = new System.Drawing.Point(3, 153);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(413, 33);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabIndex = 1;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // buttonItemPropAdd
            this.buttonItemPropAdd.Image = global::DXStudio.Properties.Resources.add_24;
            this.buttonItemPropAdd.ImagePaddingHorizontal = 8;
            this.buttonItemPropAdd.Name = "buttonItemPropAdd";
            this.buttonItemPropAdd.Text = "&Add Property";
            this.buttonItemPropAdd.Click += new System.EventHandler(this.buttonItemPropAdd_Click);
            // buttonItemPropEdit
            this.buttonItemPropEdit.Image = global::DXStudio.Properties.Resources.hand_24;
            this.buttonItemPropEdit.ImagePaddingHorizontal = 8;
            this.buttonItemPropEdit.Name = "buttonItemPropEdit";
            this.buttonItemPropEdit.Text = "&Edit";
            this.buttonItemPropEdit.Click += new System.EventHandler(this.buttonItemPropEdit_Click);
            // buttonItemPropRemove
            this.buttonItemPropRemove.Image = global::DXStudio.Properties.Resources.close2_24;
            this.buttonItemPropRemove.ImagePaddingHorizontal = 8;
            this.buttonItemPropRemove.Name = "buttonItemPropRemove";
            this.buttonItemPropRemove.Text = "&Remove";
            this.buttonItemPropRemove.Click += new System.EventHandler(this.buttonItemPropRemove_Click);
            // listViewExProperties
            this.listViewExProperties.Border.Class = "ListViewBorder";
            this.listViewExProperties.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listViewExProperties.Dock = System.Windows.Forms.DockStyle.Top;
            this.listViewExProperties.FullRowSelect = true;
            this.listViewExProperties.GridLines = true;
            this.listViewExProperties.Location = new System.Drawing.Point(3, 16);
            this.listViewExProperties.Name = "listViewExProperties";
            this.listViewExProperties.Size = new System.Drawing.Size(413, 137);
            this.listViewExProperties.TabIndex = 0;
            this.listViewExProperties.UseCompatibleStateImageBehavior = false;
            this.listViewExProperties.View = System.Windows.Forms.View.Details;
            this.listViewExProperties.DoubleClick += new System.EventHandler(this.listViewExProperties_DoubleClick);
            this.listViewExProperties.SelectedIndexChanged += new System.EventHandler(this.listViewExProperties_SelectedIndexChanged);
            // columnHeader1
            this.columnHeader1.Text = "Id";
            this.columnHeader1.Width = 120;
            // columnHeader2
            this.columnHeader2.Text = "Type";
            // columnHeader3
            this.columnHeader3.Text = "Title";
            this.columnHeader3.Width = 84;
            // columnHeader4
            this.columnHeader4.Text = "Help";
            this.columnHeader4.Width = 84;
            // groupPanel2
            this.groupPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupPanel2.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.groupPanel2.Controls.Add(this.bar2);
            this.groupPanel2.Controls.Add(this.listViewExMethods);
            this.groupPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel2.Location = new System.Drawing.Point(0, 192);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(419, 191);
            this.groupPanel2.TabIndex = 0;
            this.groupPanel2.TabStop = false;
            this.groupPanel2.Text = "Expose Control Methods";
            // bar2
            this.bar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar2.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemMethodAdd,
            this.buttonItemMethodEdit,
            this.buttonItemMethodRemove});
            this.bar2.Location = new System.Drawing.Point(3, 153);
            this.bar2.Name = "bar2";
            this.bar2.Size = new System.Drawing.Size(413, 33);
            this.bar2.Stretch = true;
            this.bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar2.TabIndex = 1;
            this.bar2.TabStop = false;
            this.bar2.Text = "bar1";
            // buttonItemMethodAdd
            this.buttonItemMethodAdd.Image = global::DXStudio.Properties.Resources.add_24;
            this.buttonItemMethodAdd.ImagePaddingHorizontal = 8;
            this.buttonItemMethodAdd.Name = "buttonItemMethodAdd";
            this.buttonItemMethodAdd.Text = "Add Method";
            this.buttonItemMethodAdd.Click += new System.EventHandler(this.buttonItemMethodAdd_Click);
            // buttonItemMethodEdit
            this.buttonItemMethodEdit.Image = global::DXStudio.Properties.Resources.hand_24;
            this.buttonItemMethodEdit.ImagePaddingHorizontal = 8;
            this.buttonItemMethodEdit.Name = "buttonItemMethodEdit";
            this.buttonItemMethodEdit.Text = "&Edit";
            this.buttonItemMethodEdit.Click += new System.EventHandler(this.buttonItemMethodEdit_Click);
            // buttonItemMethodRemove
            this.buttonItemMethodRemove.Image = global::DXStudio.Properties.Resources.close2_24;
            this.buttonItemMethodRemove.ImagePaddingHorizontal = 8;
            this.buttonItemMethodRemove.Name = "buttonItemMethodRemove";
            this.buttonItemMethodRemove.Text = "&Remove";
            this.buttonItemMethodRemove.Click += new System.EventHandler(this.buttonItemMethodRemove_Click);
            // listViewExMethods
            this.listViewExMethods.Border.Class = "ListViewBorder";
            this.listViewExMethods.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.listViewExMethods.Dock = System.Windows.Forms.DockStyle.Top;
            this.listViewExMethods.FullRowSelect = true;
            this.listViewExMethods.GridLines = true;
            this.listViewExMethods.Location = new System.Drawing.Point(3, 16);
            this.listViewExMethods.Name = "listViewExMethods";
            this.listViewExMethods.Size = new System.Drawing.Size(413, 137);
            this.listViewExMethods.TabIndex = 0;
            this.listViewExMethods.UseCompatibleStateImageBehavior = false;
            this.listViewExMethods.View = System.Windows.Forms.View.Details;
            this.listViewExMethods.DoubleClick += new System.EventHandler(this.listViewExMethods_DoubleClick);
            this.listViewExMethods.SelectedIndexChanged += new System.EventHandler(this.listViewExMethods_SelectedIndexChanged);
            // columnHeader5
            this.columnHeader5.Text = "Id";
            this.columnHeader5.Width = 169;
            // columnHeader6
            this.columnHeader6.Text = "Help";
            this.columnHeader6.Width = 180;
            // PropertiesScene2DControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.groupPanel1);
            this.Name = "PropertiesScene2DControl";
            this.Size = new System.Drawing.Size(419, 464);
            this.groupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.groupPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

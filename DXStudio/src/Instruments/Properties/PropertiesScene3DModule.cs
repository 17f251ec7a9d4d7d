/*
 * Shows the property and method elements that sit directly under world.pck.Root in two list views,
 * and lets the user add, edit and remove them through edit dialogs. RefreshData rebuilds both
 * lists from the document. The button handlers change the document in place, then pass a label to
 * world.ChangedDoc. List rows and elements are tied only by the id text, so each handler finds its
 * element again with an XPath id lookup. The add and edit handlers avoid duplicate ids within each
 * kind by prefixing underscores. Selection changes, and the end of each refresh, recompute which
 * Edit and Remove buttons are enabled.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.Data;
using DevComponents.DotNetBar;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using System.Management;
using DevComponents.DotNetBar.Rendering;
using System.Xml.XPath;
using System.Windows.Forms.Design;

namespace DXStudio.Instruments.Properties
{
	/// <summary>
	/// Panel that lists and edits the property and method elements directly under the module's XML
	/// root. Every button writes straight into the document and records it with ChangedDoc.
	/// </summary>
	public class PropertiesScene3DModule : UserControlProperties
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// InitializeComponent puts listViewExProperties and bar1 (property Add, Edit and Remove)
		/// inside groupPanel1. It puts listViewExMethods and bar2 (method Add, Edit and Remove)
		/// inside groupPanel2.
		/// </summary>
		private DXStudio.Gadgets.GroupPanel groupPanel1;
		private DevComponents.DotNetBar.Controls.ListViewEx listViewExProperties;
		private DevComponents.DotNetBar.Bar bar1;
		private DevComponents.DotNetBar.ButtonItem buttonItemPropAdd;
		private DXStudio.Gadgets.GroupPanel groupPanel2;
		private DevComponents.DotNetBar.Bar bar2;
		private DevComponents.DotNetBar.ButtonItem buttonItemMethodAdd;
		private DevComponents.DotNetBar.Controls.ListViewEx listViewExMethods;
		private DevComponents.DotNetBar.ButtonItem buttonItemPropEdit;
		private DevComponents.DotNetBar.ButtonItem buttonItemPropRemove;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private DevComponents.DotNetBar.ButtonItem buttonItemMethodEdit;
		private DevComponents.DotNetBar.ButtonItem buttonItemMethodRemove;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;

		public PropertiesScene3DModule()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		private void docSize1_DocSizeChanged(object sender, System.EventArgs e)
		{
			// Passes true to Changed whenever this handler runs, without touching the document.
			this.Changed(true);
		}

		public override void RefreshData()
		{
			// RefreshDataBegin and RefreshDataEnd bracket the whole rebuild, including the
			// UpdateMenus call at the end.
			this.RefreshDataBegin();

			// BeginUpdate/EndUpdate keep the list from redrawing once per added row. Each
			// BeginUpdate here is paired with the EndUpdate after its loop.
			this.listViewExProperties.BeginUpdate();

			this.listViewExProperties.Items.Clear();

            // Only direct children of the root are listed, in document order. Elements nested
            // deeper are not shown.
            XPathNavigator iter = world.pck.Root.CreateNavigator();
            XPathNodeIterator node_it = iter.Select("child::property");
            while (node_it.MoveNext())
            {
                // The navigator was created from an XmlNode, so each result can be unwrapped back
                // to its XmlNode.
                XmlNode it = ((IHasXmlNode)node_it.Current).GetNode();

                // The four values fill the columns in the order Id, Type, Title, Help, as set up
                // in InitializeComponent. The row text is the id, which the edit and remove
                // handlers later use to find this element again.
                string id = XmlRW.GetAString(it, "id");
				string type = XmlRW.GetAString(it, "type");
				string title = XmlRW.GetAString(it, "title");
                string help = XmlRW.GetAString(it, "help");

                ListViewItem item = new ListViewItem();
				item.Text = id;
				item.SubItems.Add(type);
				item.SubItems.Add(title);
				item.SubItems.Add(help);

				this.listViewExProperties.Items.Add(item);
			}

			this.listViewExProperties.EndUpdate();

			this.listViewExMethods.BeginUpdate();

			this.listViewExMethods.Items.Clear();

            // The method pass uses a fresh navigator and fills only id and help, matching the two
            // method columns.
            iter = world.pck.Root.CreateNavigator();
            node_it = iter.Select("child::method");
            while (node_it.MoveNext())
            {
                XmlNode it = ((IHasXmlNode)node_it.Current).GetNode();

				string id = XmlRW.GetAString(it, "id");
				string help = XmlRW.GetAString(it, "help");

				ListViewItem item = new ListViewItem();
				item.Text = id;
				item.SubItems.Add(help);

				this.listViewExMethods.Items.Add(item);
			}

			this.listViewExMethods.EndUpdate();

			// Clearing the lists drops the selection, so the button states are recomputed after
			// the rebuild.
			this.UpdateMenus();

			this.RefreshDataEnd();
		}

		public override void CommitData()
		{
			// Nothing is written here, because each button handler already applied its change to
			// the document.
			if (!this.ShouldCommit())
				return;
		}

		private void buttonItemPropAdd_Click(object sender, System.EventArgs e)
		{
			PropertiesScene2DControlPropEditForm form = new PropertiesScene2DControlPropEditForm();

			// Cancelling returns before any lookup or write, so the document is left untouched.
			if (form.ShowDialog(this) != DialogResult.OK)
				return;

			XmlNode n;

			// Keeps prefixing until the id is free, showing one message per collision. If "speed"
			// and "_speed" both exist, the new property gets "__speed".
			while (true)
			{
                // The id goes inside double quotes in the XPath predicate, so the comparison is
                // exact text equality, case included.
                n = XmlRW.FastGetNode(world.pck.Root, "child::property[attribute::id=\"" + form.Id + "\"]");
                if (n == null)
					break;

				Utils.ShowMessageBox("The property " + form.Id + " already exists.  Prefixing with an underscore...");

				form.Id = ("_" + form.Id);
			}

            // New elements are appended last under the root, so after a refresh they appear at the
            // bottom of the list.
            n = world.pck.Root.OwnerDocument.CreateElement("property");
            world.pck.Root.AppendChild(n);

			// These values come from the dialog after any prefixing, so form.Id here can differ
			// from what the user typed.
			XmlRW.SetAString(n, "id", form.Id);
			XmlRW.SetAString(n, "type", form.Type);
			XmlRW.SetAString(n, "title", form.Title);
			XmlRW.SetAString(n, "help", form.Help);

            // ChangedDoc is called once, after all four fields are set, with a label naming this
            // change.
            world.ChangedDoc("Add Scene Control Property");
		}

		/// <summary>
		/// Follows the same flow as adding a property, but stores only id and help. The collision
		/// check looks only at method elements, so a method may share an id with a property.
		/// </summary>
		private void buttonItemMethodAdd_Click(object sender, System.EventArgs e)
		{
			PropertiesScene2DControlMethodEditForm form = new PropertiesScene2DControlMethodEditForm();

			if (form.ShowDialog(this) != DialogResult.OK)
				return;

			XmlNode n;

			while (true)
			{
                n = XmlRW.FastGetNode(world.pck.Root, "child::method[attribute::id=\"" + form.Id + "\"]");
                if (n == null)
					break;

				Utils.ShowMessageBox("The method " + form.Id + " already exists.  Prefixing with an underscore...");

				form.Id = ("_" + form.Id);
			}

            n = world.pck.Root.OwnerDocument.CreateElement("method");
            world.pck.Root.AppendChild(n);

			XmlRW.SetAString(n, "id", form.Id);
			XmlRW.SetAString(n, "help", form.Help);

			world.ChangedDoc("Add Scene Control Method");
		}

		private void buttonItemPropEdit_Click(object sender, System.EventArgs e)
		{
			// Edit acts only on exactly one selected row. Double-click raises this handler too, so
			// a double-click with several rows selected does nothing.
			if (this.listViewExProperties.SelectedItems.Count != 1)
				return;

			ListViewItem item = this.listViewExProperties.SelectedItems[0];

			// The element is found by this id, not by row position, so the row must still match
			// what RefreshData last listed.
			string id = item.Text;

            XmlNode it = XmlRW.FastGetNode(world.pck.Root, "child::property[attribute::id=\"" + id + "\"]");

			PropertiesScene2DControlPropEditForm form = new PropertiesScene2DControlPropEditForm();

			form.Id = id;
			// The dialog is seeded with the current values, so fields the user leaves alone are
			// written back unchanged.
			form.Type = XmlRW.GetAString(it, "type");
			form.Title = XmlRW.GetAString(it, "title");
			form.Help = XmlRW.GetAString(it, "help");

			if (form.ShowDialog(this) != DialogResult.OK)
				return;

            // The node is looked up again by the id it had before the dialog opened. The write
            // therefore goes to whichever element carries that id once the dialog closes.
            it = XmlRW.FastGetNode(world.pck.Root, "child::property[attribute::id=\"" + id + "\"]");

			// The element's own old id never counts as a collision. Renaming "a" to "b" while "b"
			// exists gives "_b". If the element was "_b" and the user types "b", prefixing yields
			// "_b" again, which equals the old id and ends the loop, so the element keeps its
			// name.
			while (form.Id != id && XmlRW.FastGetNode(world.pck.Root, "child::property[attribute::id=\"" + form.Id + "\"]") != null)
			{
				Utils.ShowMessageBox("The property " + form.Id + " already exists.  Prefixing with an underscore...");

				form.Id = ("_" + form.Id);
			}

			// The id is written first, together with the other fields. After a rename, later
			// lookups and the list row text use the new id.
			XmlRW.SetAString(it, "id", form.Id);
			XmlRW.SetAString(it, "type", form.Type);
			XmlRW.SetAString(it, "title", form.Title);
			XmlRW.SetAString(it, "help", form.Help);

			world.ChangedDoc("Edit Scene Control Properties");
		}

		/// <summary>
		/// Mirrors the property edit, with only id and help carried through the dialog.
		/// </summary>
		private void buttonItemMethodEdit_Click(object sender, System.EventArgs e)
		{
			if (this.listViewExMethods.SelectedItems.Count != 1)
				return;

			ListViewItem item = this.listViewExMethods.SelectedItems[0];

			string id = item.Text;

            XmlNode it = XmlRW.FastGetNode(world.pck.Root, "child::method[attribute::id=\"" + id + "\"]");

			PropertiesScene2DControlMethodEditForm form = new PropertiesScene2DControlMethodEditForm();

			form.Id = id;
			form.Help = XmlRW.GetAString(it, "help");

			if (form.ShowDialog(this) != DialogResult.OK)
				return;

            // Same re-lookup by the pre-dialog id as in the property edit.
            it = XmlRW.FastGetNode(world.pck.Root, "child::method[attribute::id=\"" + id + "\"]");

			// As with properties, renaming to the current id skips the loop, and any other taken
			// id is prefixed until it is free.
			while (form.Id != id && XmlRW.FastGetNode(world.pck.Root, "child::method[attribute::id=\"" + form.Id + "\"]") != null)
			{
				Utils.ShowMessageBox("The method " + form.Id + " already exists.  Prefixing with an underscore...");

				form.Id = ("_" + form.Id);
			}

			XmlRW.SetAString(it, "id", form.Id);
			XmlRW.SetAString(it, "help", form.Help);

			world.ChangedDoc("Edit Scene Control Methods");
		}

		private void buttonItemPropRemove_Click(object sender, System.EventArgs e)
		{
			// Removes every selected row. Ids that no longer match an element are skipped. One
			// ChangedDoc call below covers the whole batch.
			foreach (ListViewItem item in this.listViewExProperties.SelectedItems)
			{
				string id = item.Text;

                XmlNode it = XmlRW.FastGetNode(world.pck.Root, "child::property[attribute::id=\"" + id + "\"]");
				if (it == null)
					continue;

                // Removing straight from Root works because the lookup uses the child axis, so
                // every match is a direct child of Root.
                world.pck.Root.RemoveChild(it);
			}

			// This call runs even when nothing was selected or no id matched.
			world.ChangedDoc("Remove Scene Control Properties");
		}

		private void buttonItemMethodRemove_Click(object sender, System.EventArgs e)
		{
			foreach (ListViewItem item in this.listViewExMethods.SelectedItems)
			{
				string id = item.Text;

                XmlNode it = XmlRW.FastGetNode(world.pck.Root, "child::method[attribute::id=\"" + id + "\"]");
				if (it == null)
					continue;

                world.pck.Root.RemoveChild(it);
			}

			world.ChangedDoc("Remove Scene Control Methods");
		}

		private void UpdateMenus()
		{
			// Edit needs exactly one selected row, while Remove accepts one or more. The Edit rule
			// matches the guard in the edit handlers.
			this.buttonItemPropEdit.Enabled = this.listViewExProperties.SelectedItems.Count == 1;
			// An empty selection disables both Edit and Remove. A multi-row selection leaves only
			// Remove enabled.
			this.buttonItemPropRemove.Enabled = this.listViewExProperties.SelectedItems.Count > 0;

			this.buttonItemMethodEdit.Enabled = this.listViewExMethods.SelectedItems.Count == 1;
			this.buttonItemMethodRemove.Enabled = this.listViewExMethods.SelectedItems.Count > 0;
		}

		/// <summary>
		/// Both lists share UpdateMenus, so a selection change in either list recomputes all four
		/// buttons.
		/// </summary>
		private void listViewExProperties_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.UpdateMenus();
		}

		private void listViewExMethods_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.UpdateMenus();
		}

		private void listViewExProperties_DoubleClick(object sender, System.EventArgs e)
		{
			this.buttonItemPropEdit.RaiseClick();
		}

		private void listViewExMethods_DoubleClick(object sender, System.EventArgs e)
		{
			this.buttonItemMethodEdit.RaiseClick();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only when disposing is true. base.Dispose runs in both
			// cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupPanel1 = new DXStudio.Gadgets.GroupPanel();
			this.bar1 = new DevComponents.DotNetBar.Bar();
			this.listViewExProperties = new DevComponents.DotNetBar.Controls.ListViewEx();
			this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.groupPanel2 = new DXStudio.Gadgets.GroupPanel();
			this.bar2 = new DevComponents.DotNetBar.Bar();
			this.listViewExMethods = new DevComponents.DotNetBar.Controls.ListViewEx();
			this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.buttonItemMethodAdd = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemMethodEdit = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemMethodRemove = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemPropAdd = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemPropEdit = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemPropRemove = new DevComponents.DotNetBar.ButtonItem();
			this.groupPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
			this.groupPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
			this.SuspendLayout();
			// 
			// groupPanel1
			// 
			this.groupPanel1.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(157)), ((System.Byte)(185)));
			this.groupPanel1.BorderTextColor = System.Drawing.Color.FromArgb(((System.Byte)(44)), ((System.Byte)(55)), ((System.Byte)(92)));
			this.groupPanel1.Controls.Add(this.bar1);
			this.groupPanel1.Controls.Add(this.listViewExProperties);
			this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupPanel1.Location = new System.Drawing.Point(0, 0);
			this.groupPanel1.Name = "groupPanel1";
			this.groupPanel1.Size = new System.Drawing.Size(419, 192);
			this.groupPanel1.TabIndex = 0;
			this.groupPanel1.TabStop = false;
			this.groupPanel1.Text = "Expose Module Properties";
			// 
			// bar1
			// 
			this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Top;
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
			// 
			// listViewExProperties
			// 
			// 
			// 
			// 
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
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Id";
			this.columnHeader1.Width = 120;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Type";
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Title";
			this.columnHeader3.Width = 84;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Help";
			this.columnHeader4.Width = 84;
			// 
			// groupPanel2
			// 
			this.groupPanel2.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(157)), ((System.Byte)(185)));
			this.groupPanel2.BorderTextColor = System.Drawing.Color.FromArgb(((System.Byte)(44)), ((System.Byte)(55)), ((System.Byte)(92)));
			this.groupPanel2.Controls.Add(this.bar2);
			this.groupPanel2.Controls.Add(this.listViewExMethods);
			this.groupPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupPanel2.Location = new System.Drawing.Point(0, 192);
			this.groupPanel2.Name = "groupPanel2";
			this.groupPanel2.Size = new System.Drawing.Size(419, 191);
			this.groupPanel2.TabIndex = 0;
			this.groupPanel2.TabStop = false;
			this.groupPanel2.Text = "Expose Module Methods";
			// 
			// bar2
			// 
			this.bar2.Dock = System.Windows.Forms.DockStyle.Top;
			this.bar2.DockSide = DevComponents.DotNetBar.eDockSide.Top;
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
			// 
			// listViewExMethods
			// 
			// 
			// 
			// 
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
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Id";
			this.columnHeader5.Width = 169;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Help";
			this.columnHeader6.Width = 180;
			// 
			// buttonItemMethodAdd
			// 
			this.buttonItemMethodAdd.Image = ((System.Drawing.Image)(DXStudio.Properties.Resources.add_24));
			this.buttonItemMethodAdd.ImagePaddingHorizontal = 8;
			this.buttonItemMethodAdd.Name = "buttonItemMethodAdd";
			this.buttonItemMethodAdd.Text = "Add Method";
			this.buttonItemMethodAdd.Click += new System.EventHandler(this.buttonItemMethodAdd_Click);
			// 
			// buttonItemMethodEdit
			// 
			this.buttonItemMethodEdit.Image = ((System.Drawing.Image)(DXStudio.Properties.Resources.hand_24));
			this.buttonItemMethodEdit.ImagePaddingHorizontal = 8;
			this.buttonItemMethodEdit.Name = "buttonItemMethodEdit";
			this.buttonItemMethodEdit.Text = "&Edit";
			this.buttonItemMethodEdit.Click += new System.EventHandler(this.buttonItemMethodEdit_Click);
			// 
			// buttonItemMethodRemove
			// 
			this.buttonItemMethodRemove.Image = ((System.Drawing.Image)(DXStudio.Properties.Resources.close2_24));
			this.buttonItemMethodRemove.ImagePaddingHorizontal = 8;
			this.buttonItemMethodRemove.Name = "buttonItemMethodRemove";
			this.buttonItemMethodRemove.Text = "&Remove";
			this.buttonItemMethodRemove.Click += new System.EventHandler(this.buttonItemMethodRemove_Click);
			// 
			// buttonItemPropAdd
			// 
			this.buttonItemPropAdd.Image = ((System.Drawing.Image)(DXStudio.Properties.Resources.add_24));
			this.buttonItemPropAdd.ImagePaddingHorizontal = 8;
			this.buttonItemPropAdd.Name = "buttonItemPropAdd";
			this.buttonItemPropAdd.Text = "&Add Property";
			this.buttonItemPropAdd.Click += new System.EventHandler(this.buttonItemPropAdd_Click);
			// 
			// buttonItemPropEdit
			// 
			this.buttonItemPropEdit.Image = ((System.Drawing.Image)(DXStudio.Properties.Resources.hand_24));
			this.buttonItemPropEdit.ImagePaddingHorizontal = 8;
			this.buttonItemPropEdit.Name = "buttonItemPropEdit";
			this.buttonItemPropEdit.Text = "&Edit";
			this.buttonItemPropEdit.Click += new System.EventHandler(this.buttonItemPropEdit_Click);
			// 
			// buttonItemPropRemove
			// 
			this.buttonItemPropRemove.Image = ((System.Drawing.Image)(DXStudio.Properties.Resources.close2_24));
			this.buttonItemPropRemove.ImagePaddingHorizontal = 8;
			this.buttonItemPropRemove.Name = "buttonItemPropRemove";
			this.buttonItemPropRemove.Text = "&Remove";
			this.buttonItemPropRemove.Click += new System.EventHandler(this.buttonItemPropRemove_Click);
			// 
			// PropertiesScene3DModule
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupPanel2);
			this.Controls.Add(this.groupPanel1);
			this.Name = "PropertiesScene3DModule";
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

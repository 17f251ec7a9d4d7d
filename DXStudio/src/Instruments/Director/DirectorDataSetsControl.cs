/*
 * Lists the dataset child elements of director.pck.Root in a details list view and lets the user
 * add, edit or remove them. The toolbar buttons, the context menu and a double-click all route to
 * DataSetAdd, DataSetEdit or DataSetRemove. Those methods change the XML directly and then report
 * the change through director.ChangedDoc. RefreshDataSets and GetNodes build the rows from the
 * XML, and UpdateMenus enables Edit and Remove only while a row is selected. SetDirector must be
 * called before any method that reaches director.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

#endregion

namespace DXStudio.Instruments.Director
{
	/// <summary>
	/// User control for Director::Datasets panel
	/// </summary>
	public class DirectorDataSetsControl : System.Windows.Forms.UserControl
	{
        #region Controls

		/// <summary>
		/// Container owned by this control; toolTip1 is registered in it, so Dispose releases it
		/// together with the container.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView listViewDataSets;
		private System.Windows.Forms.ColumnHeader columnHeaderTableId;
		private System.Windows.Forms.ColumnHeader columnHeaderTableSource;
		private System.Windows.Forms.ContextMenu contextMenuDataSets;
		private System.Windows.Forms.MenuItem menuItemDataSetAdd;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItemDataSetEdit;
		private System.Windows.Forms.MenuItem menuItemDataSetRemove;
		private System.Windows.Forms.ColumnHeader columnHeaderTableDetail;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem buttonItemAdd;
        private DevComponents.DotNetBar.ButtonItem buttonItemEdit;
        private DevComponents.DotNetBar.ButtonItem buttonItemRemove;
        #endregion

        /// <summary>
        /// Owning form, set by SetDirector; every data-set method and the listViewDataSources
        /// property dereference it.
        /// </summary>
        private DirectorForm director;
		/// <summary>
		/// When true, selection changes return before UpdateMenus, so the Edit/Remove enabled state
		/// is not recalculated.
		/// </summary>
		private bool systemchanging = false;
        private ToolTip toolTip1;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;


		/// <summary>
		/// The container is released only on an explicit Dispose (disposing true), and the base
		/// class always runs afterwards.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// The Name, Content and Detail columns line up with the id, content and autofill-detail
		/// subitems that RefreshDataSets and GetNodes write; the toolbar docks at the bottom and
		/// the list fills the rest.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "salesdata",
            "textdata",
            "SELECT * FROM datastaff.txt ORDER BY Sales DESC"}, -1, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirectorDataSetsControl));
            this.listViewDataSets = new System.Windows.Forms.ListView();
            this.columnHeaderTableId = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTableSource = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTableDetail = new System.Windows.Forms.ColumnHeader();
            this.contextMenuDataSets = new System.Windows.Forms.ContextMenu();
            this.menuItemDataSetAdd = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.menuItemDataSetEdit = new System.Windows.Forms.MenuItem();
            this.menuItemDataSetRemove = new System.Windows.Forms.MenuItem();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonItemAdd = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemEdit = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRemove = new DevComponents.DotNetBar.ButtonItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // listViewDataSets
            // 
            this.listViewDataSets.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderTableId,
            this.columnHeaderTableSource,
            this.columnHeaderTableDetail});
            this.listViewDataSets.ContextMenu = this.contextMenuDataSets;
            this.listViewDataSets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewDataSets.FullRowSelect = true;
            this.listViewDataSets.GridLines = true;
            this.listViewDataSets.HideSelection = false;
            this.listViewDataSets.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.listViewDataSets.Location = new System.Drawing.Point(0, 0);
            this.listViewDataSets.Name = "listViewDataSets";
            this.listViewDataSets.Size = new System.Drawing.Size(574, 117);
            this.superTooltip1.SetSuperTooltip(this.listViewDataSets, new DevComponents.DotNetBar.SuperTooltipInfo("Data Sets", "", resources.GetString("listViewDataSets.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.listViewDataSets.TabIndex = 17;
            this.listViewDataSets.UseCompatibleStateImageBehavior = false;
            this.listViewDataSets.View = System.Windows.Forms.View.Details;
            this.listViewDataSets.DoubleClick += new System.EventHandler(this.listViewDataSets_DoubleClick);
            this.listViewDataSets.SelectedIndexChanged += new System.EventHandler(this.listViewDataSets_SelectedIndexChanged);
            // 
            // columnHeaderTableId
            // 
            this.columnHeaderTableId.Text = "Name";
            this.columnHeaderTableId.Width = 90;
            // 
            // columnHeaderTableSource
            // 
            this.columnHeaderTableSource.Text = "Content";
            this.columnHeaderTableSource.Width = 80;
            // 
            // columnHeaderTableDetail
            // 
            this.columnHeaderTableDetail.Text = "Detail";
            this.columnHeaderTableDetail.Width = 400;
            // 
            // contextMenuDataSets
            // 
            this.contextMenuDataSets.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemDataSetAdd,
            this.menuItem8,
            this.menuItemDataSetEdit,
            this.menuItemDataSetRemove});
            // 
            // menuItemDataSetAdd
            // 
            this.menuItemDataSetAdd.Index = 0;
            this.menuItemDataSetAdd.Text = "Add Data Set...";
            this.menuItemDataSetAdd.Click += new System.EventHandler(this.menuItemDataSetAdd_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.Index = 1;
            this.menuItem8.Text = "-";
            // 
            // menuItemDataSetEdit
            // 
            this.menuItemDataSetEdit.Index = 2;
            this.menuItemDataSetEdit.Text = "Edit";
            this.menuItemDataSetEdit.Click += new System.EventHandler(this.menuItemDataSetEdit_Click);
            // 
            // menuItemDataSetRemove
            // 
            this.menuItemDataSetRemove.Index = 3;
            this.menuItemDataSetRemove.Text = "Remove";
            this.menuItemDataSetRemove.Click += new System.EventHandler(this.menuItemDataSetRemove_Click);
            // 
            // bar1
            // 
            this.bar1.CanCustomize = false;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemAdd,
            this.buttonItemEdit,
            this.buttonItemRemove});
            this.bar1.Location = new System.Drawing.Point(0, 117);
            this.bar1.Name = "bar1";
            this.bar1.RoundCorners = false;
            this.bar1.Size = new System.Drawing.Size(574, 33);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar1.TabIndex = 19;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // buttonItemAdd
            // 
            this.buttonItemAdd.Image = global::DXStudio.Properties.Resources.add_24;
            this.buttonItemAdd.Name = "buttonItemAdd";
            this.buttonItemAdd.SubItemsExpandWidth = 11;
            this.buttonItemAdd.Text = "Add Data Set";
            this.buttonItemAdd.Tooltip = "Click here to add a new Data Set that will hold a snapshot of data";
            this.buttonItemAdd.Click += new System.EventHandler(this.barItemAdd_Click);
            // 
            // buttonItemEdit
            // 
            this.buttonItemEdit.Image = global::DXStudio.Properties.Resources.hand_24;
            this.buttonItemEdit.Name = "buttonItemEdit";
            this.buttonItemEdit.SubItemsExpandWidth = 11;
            this.buttonItemEdit.Text = "Edit";
            this.buttonItemEdit.Tooltip = "Click here to edit the selected Data Set";
            this.buttonItemEdit.Click += new System.EventHandler(this.barItemEdit_Click);
            // 
            // buttonItemRemove
            // 
            this.buttonItemRemove.Image = global::DXStudio.Properties.Resources.close2_24;
            this.buttonItemRemove.Name = "buttonItemRemove";
            this.buttonItemRemove.SubItemsExpandWidth = 11;
            this.buttonItemRemove.Text = "New Button";
            this.buttonItemRemove.Tooltip = "Click here to remove the selected Data Set";
            this.buttonItemRemove.Click += new System.EventHandler(this.barItemRemove_Click);
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.superTooltip1.MinimumTooltipSize = new System.Drawing.Size(150, 50);
            this.superTooltip1.PositionBelowControl = false;
            // 
            // DirectorDataSetsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewDataSets);
            this.Controls.Add(this.bar1);
            this.Name = "DirectorDataSets";
            this.Size = new System.Drawing.Size(574, 150);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Default constructor
		/// </summary>
		public DirectorDataSetsControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Stores the owning form used by every XML operation in this control.
		/// </summary>
		public void SetDirector( DirectorForm thisdirector )
		{
			director = thisdirector;
		}


		#region Toolbar

		/// <summary>
		/// Toolbar buttons only delegate, so they behave exactly like the matching context-menu
		/// items.
		/// </summary>
		private void barItemAdd_Click(object sender, System.EventArgs e)
		{
			DataSetAdd();
		}

		private void barItemEdit_Click(object sender, System.EventArgs e)
		{
			DataSetEdit();
		}

		private void barItemRemove_Click(object sender, System.EventArgs e)
		{
			DataSetRemove();
		}

		#endregion

		#region Menu Events

		/// <summary>
		/// Context-menu items share the same three operations as the toolbar.
		/// </summary>
		private void menuItemDataSetAdd_Click(object sender, System.EventArgs e)
		{
			DataSetAdd();
		}

		private void menuItemDataSetEdit_Click(object sender, System.EventArgs e)
		{
			DataSetEdit();
		}

		private void menuItemDataSetRemove_Click(object sender, System.EventArgs e)
		{
			DataSetRemove();
		}
		#endregion

		#region Events

		/// <summary>
		/// Keeps the toolbar and the context menu in step; Add is left untouched because it needs
		/// no selection.
		/// </summary>
		public void UpdateMenus()
		{
			// Select Add/Edit/Delete/Menu items
			ListView listview = listViewDataSets;

            if (listview.SelectedItems.Count > 0)
            {
                buttonItemRemove.Enabled = true;
                buttonItemEdit.Enabled = true;
                menuItemDataSetRemove.Enabled = true;
                menuItemDataSetEdit.Enabled = true;
            }
            else
            {
                buttonItemRemove.Enabled = false;
                buttonItemEdit.Enabled = false;
                menuItemDataSetRemove.Enabled = false;
                menuItemDataSetEdit.Enabled = false;
            }
		}

		/// <summary>
		/// Appends rows without clearing the list first, and builds each row the same way
		/// RefreshDataSets does.
		/// </summary>
		public void GetNodes()
		{
			XPathNavigator dnav = director.pck.Root.CreateNavigator();
			XPathNodeIterator dsniter = dnav.Select( "child::dataset");
			while( dsniter.MoveNext() )
			{
				// The navigator comes from an XmlNode, so its current position can be cast to
				// IHasXmlNode to get back the underlying node.
				XmlNode snode = ((IHasXmlNode)dsniter.Current).GetNode();
				string thisid = XmlRW.GetAString( snode, "id" );
				string thiscontent = XmlRW.GetAString( snode, "content" );
				ListViewItem lvi = listViewDataSets.Items.Add( thisid, 0 );
				lvi.SubItems.Add( thiscontent );
				// The comparison lowercases content, so "AutoFill" also qualifies; datasourceid
				// "db1" with sql "SELECT x" gives the detail "db1, SELECT x". Other rows keep an
				// empty Detail column.
				if( thiscontent.ToLower() == "autofill" )
					lvi.SubItems.Add( dsniter.Current.GetAttribute( "datasourceid", "" ) + ", " + 
						dsniter.Current.GetAttribute( "sql", "" ) );
			}
		}

		/// <summary>
		/// Proposes a unique name, shows the dialog, and on OK appends a new dataset element built
		/// from the dialog's values.
		/// </summary>
		public void DataSetAdd()
		{
            // Choose new id
            string newid = string.Empty;
            // Starting from an empty string, MakeNameUnique produces the name that prefills the
            // dialog.
            Utils.MakeNameUnique(director.pck, NameType.DataSet, ref newid);
            
            DataSetForm dsform = new DataSetForm( director );
			dsform.DataSetName = newid;
			DialogResult dsresult = dsform.ShowDialog( this );
			if( dsresult != DialogResult.OK )
				return;

			// Create element
			newid = dsform.DataSetName;
			// The name typed by the user goes through MakeNameUnique again, so it gets the same
			// treatment as the proposed name.
			Utils.MakeNameUnique( director.pck, NameType.DataSet, ref newid );
			// The element is created by Root's own document so that it can be appended to Root.
			XmlNode snode = director.pck.Root.OwnerDocument.CreateNode( XmlNodeType.Element, "dataset", "" );

			// Set properties
			XmlNode nodeattr = director.pck.Root.OwnerDocument.CreateNode( XmlNodeType.Attribute, "id", "" );
			XmlNode contentattr = director.pck.Root.OwnerDocument.CreateNode( XmlNodeType.Attribute, "content", "" );
            XmlNode refreshintervalattr = director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "refreshinterval", "");
			XmlNode datasourceattr = director.pck.Root.OwnerDocument.CreateNode( XmlNodeType.Attribute, "datasourceid", "" );
			XmlNode datasqlattr = director.pck.Root.OwnerDocument.CreateNode( XmlNodeType.Attribute, "sql", "" );
			nodeattr.Value = newid;
			contentattr.Value = dsform.Content;
			datasourceattr.Value = dsform.DataConnectionName;
			datasqlattr.Value = dsform.DataSQL;
            refreshintervalattr.Value = dsform.RefreshInterval;
			// SetNamedItem adds each attribute, or replaces an existing one with the same name.
			snode.Attributes.SetNamedItem( nodeattr );
			snode.Attributes.SetNamedItem( datasourceattr );
			snode.Attributes.SetNamedItem( datasqlattr );
			snode.Attributes.SetNamedItem(refreshintervalattr);
			snode.Attributes.SetNamedItem( contentattr );
			// The dialog's schema and data are stored under the fixed name "userdata".
			XmlRW.SetDataDef( snode, "userdata", "userdata", dsform.UserSchema, dsform.UserData, "" );
			
			// Add node
			director.pck.Root.AppendChild( snode );
			// The change is reported only after the element is in the tree.
			director.ChangedDoc( "Add Data Set" );

			// Select the new item
			listViewDataSets.SelectedItems.Clear();
			// Selects the last row, which is where an appended element appears once the list has
			// been rebuilt from the XML in document order.
			if( listViewDataSets.Items.Count > 0 )
				listViewDataSets.Items[listViewDataSets.Items.Count - 1].Selected = true;
		}

		public void DataSetEdit()
		{
			// Check that we have a selected item to process
			if( listViewDataSets.SelectedItems.Count == 0 )
				return;

			// Find existing table def
			XmlNode snode = XmlRW.FastGetNode( director.pck.Root, "child::dataset[attribute::id=\"" + listViewDataSets.SelectedItems[0].Text + "\"]" );
			if( snode == null )
				return;

			// Build Data Set form
			DataSetForm dsform = new DataSetForm( director );
			dsform.DataSetName = XmlRW.GetAString( snode, "id" );
			dsform.Content = XmlRW.GetAString( snode, "content" );
			dsform.DataConnectionName = XmlRW.GetAString( snode, "datasourceid" );
			dsform.DataSQL = XmlRW.GetAString( snode, "sql" );
            dsform.RefreshInterval = XmlRW.GetAString(snode, "refreshinterval" );
			string usname = "userdata";
			string usaschema = string.Empty;
			string datafile = string.Empty;
			string datacontent = string.Empty;
			XmlRW.GetDataDef( snode, usname, ref usaschema, ref datafile, ref datacontent );
			dsform.UserSchema = usaschema;
			dsform.UserData = datafile;
			DialogResult dsresult = dsform.ShowDialog( this );
			if( dsresult != DialogResult.OK )
				return;

			// Get existing name
			snode = XmlRW.FastGetNode( director.pck.Root, "child::dataset[attribute::id=\"" + listViewDataSets.SelectedItems[0].Text + "\"]" );
			if( snode == null )
				return;

			// New attribute nodes replace the existing ones by name through SetNamedItem, so the
			// element keeps its position.
			XmlNode nodeattr = director.pck.Root.OwnerDocument.CreateNode( XmlNodeType.Attribute, "id", "" );
			XmlNode contentattr = director.pck.Root.OwnerDocument.CreateNode( XmlNodeType.Attribute, "content", "" );
			XmlNode datasourceattr = director.pck.Root.OwnerDocument.CreateNode( XmlNodeType.Attribute, "datasourceid", "" );
			XmlNode datasqlattr = director.pck.Root.OwnerDocument.CreateNode( XmlNodeType.Attribute, "sql", "" );
            XmlNode refreshintervalattr = director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "refreshinterval", "");
			string newid = dsform.DataSetName;
			// MakeNameUnique runs only when the name really changes; renaming "Sales" to "sales"
			// compares equal ignoring case and keeps the typed name.
			if (!string.Equals(newid, XmlRW.GetAString(snode, "id"), StringComparison.OrdinalIgnoreCase))
				Utils.MakeNameUnique( director.pck, NameType.DataSet, ref newid );
			nodeattr.Value = newid;
			datasourceattr.Value = dsform.DataConnectionName;
			datasqlattr.Value = dsform.DataSQL;
            refreshintervalattr.Value = dsform.RefreshInterval;
            contentattr.Value = dsform.Content;
			snode.Attributes.SetNamedItem( nodeattr );
			snode.Attributes.SetNamedItem( datasourceattr );
			snode.Attributes.SetNamedItem( datasqlattr );
            snode.Attributes.SetNamedItem(refreshintervalattr);
            snode.Attributes.SetNamedItem(contentattr);


			XmlRW.SetDataDef( snode, "userdata", "userdata", dsform.UserSchema, dsform.UserData, "" );
			
			// Reported after every attribute and the user data have been written.
			director.ChangedDoc("Edit Data Set" );
		}

		/// <summary>
		/// Removes only the element matching the first selected row, with no confirmation.
		/// </summary>
		public void DataSetRemove()
		{
			// Check that we have a selected item to process
			if( listViewDataSets.SelectedItems.Count == 0 )
				return;

			// Find existing table def
			XmlNode snode = XmlRW.FastGetNode( director.pck.Root, "child::dataset[attribute::id=\"" + listViewDataSets.SelectedItems[0].Text + "\"]" );
			// A row whose id no longer exists in the XML is ignored.
			if( snode == null )
				return;

			// Remove node
			director.pck.Root.RemoveChild( snode );
			director.ChangedDoc("Remove Data Set" );
		}
		#endregion

		private void listViewDataSets_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( systemchanging == true )
				return;

			UpdateMenus();
		}

		/// <summary>
		/// Double-clicking a row opens the same edit dialog as the Edit command.
		/// </summary>
		private void listViewDataSets_DoubleClick(object sender, System.EventArgs e)
		{
			DataSetEdit();
		}

		/// <summary>
		/// Rebuilds every row from the XML inside BeginUpdate/EndUpdate, so the list is not
		/// repainted while it is emptied and refilled.
		/// </summary>
		public void RefreshDataSets()
		{
			// Save currently selected index
			int selectedindex = -1;
			// The selection is restored by position, not by id. If the third of three rows was
			// selected and one element is removed, index 2 is out of range afterwards and nothing
			// stays selected.
			if( listViewDataSets.SelectedItems.Count > 0 )
				selectedindex = listViewDataSets.SelectedIndices[0];

			// Clear existing
			listViewDataSets.BeginUpdate();
			listViewDataSets.Items.Clear();

			// Add new
			XPathNavigator dnav = director.pck.Root.CreateNavigator();
			XPathNodeIterator dsniter = dnav.Select( "child::dataset");
			while( dsniter.MoveNext() )
			{
				XmlNode snode = ((IHasXmlNode)dsniter.Current).GetNode();
				string thisid = XmlRW.GetAString( snode, "id" );
				string thiscontent = XmlRW.GetAString( snode, "content" );
				ListViewItem lvi = listViewDataSets.Items.Add( thisid, 0 );
				lvi.SubItems.Add( thiscontent );
				if( thiscontent.ToLower() == "autofill" )
					lvi.SubItems.Add( dsniter.Current.GetAttribute( "datasourceid", "" ) + ", " + 
						dsniter.Current.GetAttribute( "sql", "" ) );
			}

			// Reselect item
			if( selectedindex >= 0 && selectedindex < listViewDataSets.Items.Count )
			{
				listViewDataSets.SelectedItems.Clear();
				listViewDataSets.Items[selectedindex].Selected = true;
			}
			listViewDataSets.EndUpdate();
		}

		/// <summary>
		/// Counts list rows, so the result reflects the last rebuild rather than the XML itself.
		/// </summary>
		public int DataSetCount()
		{
			// Return number of datasets defined
			return listViewDataSets.Items.Count;
		}

		/// <summary>
		/// Appends a ready-made userdata data set with no data source or SQL, a refresh interval of
		/// "10" and five sample rows, without showing a dialog.
		/// </summary>
		public void DataSetAddDefault()
		{
			// Choose new id
			string newid = "testdata_1";
			// "testdata_1" is only the starting point; MakeNameUnique supplies the final id.
			Utils.MakeNameUnique( director.pck, NameType.DataSet, ref newid );

			// Create element
			XmlNode snode = director.pck.Root.OwnerDocument.CreateNode( XmlNodeType.Element, "dataset", "" );

			// Set properties
			XmlNode nodeattr = director.pck.Root.OwnerDocument.CreateNode( XmlNodeType.Attribute, "id", "" );
			XmlNode datatypeattr = director.pck.Root.OwnerDocument.CreateNode( XmlNodeType.Attribute, "content", "" );
            XmlNode refreshintervalattr = director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "refreshinterval", "");
			XmlNode datasourceattr = director.pck.Root.OwnerDocument.CreateNode( XmlNodeType.Attribute, "datasourceid", "" );
			XmlNode datasqlattr = director.pck.Root.OwnerDocument.CreateNode( XmlNodeType.Attribute, "sql", "" );
			nodeattr.Value = newid;
			datatypeattr.Value = "userdata";
			datasourceattr.Value = string.Empty;
			datasqlattr.Value = string.Empty;
			refreshintervalattr.Value = "10";
			snode.Attributes.SetNamedItem( nodeattr );
			snode.Attributes.SetNamedItem( datasourceattr );
			snode.Attributes.SetNamedItem( datasqlattr );
			snode.Attributes.SetNamedItem( refreshintervalattr );
			snode.Attributes.SetNamedItem( datatypeattr );
			string schmcontent = string.Empty;
			// XML-Data Reduced schema describing empty row elements that carry a single string
			// attribute, value, which matches the rows in datacontent.
			schmcontent += "<Schema name=\"userdata\" xmlns=\"urn:schemas-microsoft-com:xml-data\" xmlns:dt=\"urn:schemas-microsoft-com:datatypes\">\r\n";
			schmcontent += "  <ElementType name=\"row\" content=\"empty\" model=\"closed\">\r\n";
			schmcontent += "    <AttributeType name=\"value\" dt:type=\"string\" />\r\n";
			schmcontent += "    <attribute type=\"value\"/>\r\n";
			schmcontent += "  </ElementType>\r\n";
			schmcontent += "</Schema>\r\n";
			string datacontent = @"<userdata><row value=""11"" /><row value=""15"" /><row value=""10"" /><row value=""21"" /><row value=""19"" /></userdata>";
			XmlRW.SetDataDef( snode, "userdata", "userdata", schmcontent, datacontent, "" );
			
			// Add node
			director.pck.Root.AppendChild( snode );
			director.ChangedDoc( "Add Data Set" );

			// Select the new item
			listViewDataSets.SelectedItems.Clear();
			// Same end-of-list selection as DataSetAdd.
			if( listViewDataSets.Items.Count > 0 )
				listViewDataSets.Items[listViewDataSets.Items.Count - 1].Selected = true;
		}

		/// <summary>
		/// Exposes the data-sources panel's list through the owning form, so it needs SetDirector
		/// to have been called.
		/// </summary>
		public ListView listViewDataSources
		{
			get
			{
				return director.directorDataSources1.listViewDataSources;
			}
		}

		/// <summary>
		/// id must not be null whenever the list has rows, because ToLower is called on it inside
		/// the loop.
		/// </summary>
		public void SetSelection( string id )
		{
			// Select Matching ID item in list
			listViewDataSets.SelectedItems.Clear();
			// Both the item text and the id are lowercased, so the match ignores case. The
			// first match is selected and the search stops there; with no match, the selection
			// stays cleared.
			for( int listcount = 0; listcount < listViewDataSets.Items.Count; listcount++ )
				if( listViewDataSets.Items[listcount].Text.ToLower() == id.ToLower() )
				{
					listViewDataSets.Items[listcount].Selected = true;
					return;
				}
		}
	}
}

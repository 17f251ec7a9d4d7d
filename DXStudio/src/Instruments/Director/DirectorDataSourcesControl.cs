/*
 * Lets the user view and change the datasource elements of the director's project document through
 * a list view, a context menu and a bottom bar. The buttons, the menu items and a double-click all
 * lead to DataSourceAdd, DataSourceEdit and DataSourceRemove. Each of these changes the XML under
 * director.pck.Root and then reports the change with a label through director.ChangedDoc.
 * RefreshDataSources rebuilds the list from the document, and UpdateMenus enables Edit and Remove
 * according to the selection. SetDirector must run before any of these, because they all reach the
 * document through the director field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using DevComponents.DotNetBar;

namespace DXStudio.Instruments.Director
{
	/// <summary>
	/// Lists the datasource elements of the director's project document. Each list item's Tag holds
	/// its XmlNode, which Edit and Remove change directly.
	/// </summary>
	public class DirectorDataSourcesControl : UserControl
	{
		/// <summary>
		/// Set only by SetDirector; every method that touches pck uses it without a null check.
		/// </summary>
		private DirectorForm director;
		/// <summary>
		/// While true, selection changes do not call UpdateMenus.
		/// </summary>
		private bool systemchanging;
		private IContainer components;
		/// <summary>
		/// Public, so code outside the control can read or change the list and its tagged nodes
		/// directly.
		/// </summary>
		public ListView listViewDataSources;
		private ColumnHeader columnHeaderId;
		private ColumnHeader columnHeader5;
		private ColumnHeader columnHeaderCS;
		private ContextMenu contextMenuDataSources;
		private MenuItem menuItemDataSourceAdd;
		private MenuItem menuItem12;
		private MenuItem menuItemDataSourceEdit;
		private MenuItem menuItemDataSourceRemove;
		private ImageList imageListLarge;
		private Bar bar1;
		private ButtonItem buttonItemAdd;
		private ButtonItem buttonItemEdit;
		private ButtonItem buttonItemRemove;
		private SuperTooltip superTooltip1;

		public DirectorDataSourcesControl()
		{
			this.InitializeComponent();
		}

		public void SetDirector(DirectorForm thisdirector)
		{
			this.director = thisdirector;
		}

		/// <summary>
		/// This handler and the other click handlers only forward to the three public methods, so
		/// each action behaves the same from the bar, the menu or a double-click.
		/// </summary>
		private void barItemAdd_Click(object sender, EventArgs e)
		{
			this.DataSourceAdd();
		}

		private void barItemEdit_Click(object sender, EventArgs e)
		{
			this.DataSourceEdit();
		}

		private void barItemRemove_Click(object sender, EventArgs e)
		{
			this.DataSourceRemove();
		}

		public void DataSourceAdd()
		{
			string connectionName = string.Empty;
			// Gives the dialog a unique default name. It is made unique again after the dialog
			// because the user may type a name that is already taken.
			Utils.MakeNameUnique(this.director.pck, NameType.DataSource, ref connectionName);
			DataSourceForm dataSourceForm = new DataSourceForm();
			dataSourceForm.ConnectionName = connectionName;
			// New sources start as textfile, which RefreshDataSources shows with image 1.
			dataSourceForm.ConnectionType = "textfile";
			dataSourceForm.director = this.director;
			// On cancel nothing is created and ChangedDoc is not called.
			if (dataSourceForm.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			connectionName = dataSourceForm.ConnectionName;
			Utils.MakeNameUnique(this.director.pck, NameType.DataSource, ref connectionName);
			// Nodes are created from Root's owner document, since AppendChild rejects nodes from
			// another XmlDocument.
			XmlNode xmlNode = this.director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Element, "datasource", "");
			XmlNode xmlNode2 = this.director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "id", "");
			XmlNode xmlNode3 = this.director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "type", "");
			XmlNode xmlNode4 = this.director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "connectionstring", "");
			xmlNode2.Value = connectionName;
			xmlNode3.Value = dataSourceForm.ConnectionType;
			xmlNode4.Value = dataSourceForm.ConnectionString;
			// The element's attributes end up in the order id, type, connectionstring.
			xmlNode.Attributes.SetNamedItem(xmlNode2);
			xmlNode.Attributes.SetNamedItem(xmlNode3);
			xmlNode.Attributes.SetNamedItem(xmlNode4);
			this.director.pck.Root.AppendChild(xmlNode);
			this.director.ChangedDoc("Add Data Source");
			this.listViewDataSources.SelectedItems.Clear();
			// The new element goes last under Root, so the last list item is selected.
			if (this.listViewDataSources.Items.Count > 0)
			{
				this.listViewDataSources.Items[this.listViewDataSources.Items.Count - 1].Selected = true;
			}
		}

		public void DataSourceEdit()
		{
			// With nothing selected, the call does nothing. UpdateMenus also disables Edit in that
			// state.
			if (this.listViewDataSources.SelectedItems.Count == 0)
			{
				return;
			}
			DataSourceForm dataSourceForm = new DataSourceForm();
			// Sub-item order is name, type, connection string, matching the order
			// RefreshDataSources adds them.
			dataSourceForm.ConnectionName = this.listViewDataSources.SelectedItems[0].SubItems[0].Text;
			dataSourceForm.ConnectionType = this.listViewDataSources.SelectedItems[0].SubItems[1].Text;
			dataSourceForm.ConnectionString = this.listViewDataSources.SelectedItems[0].SubItems[2].Text;
			dataSourceForm.director = this.director;
			if (dataSourceForm.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			// SetNamedItem replaces an attribute of the same name, so the existing element is
			// overwritten in place.
			XmlNode xmlNode = (XmlNode)this.listViewDataSources.SelectedItems[0].Tag;
			XmlNode xmlNode2 = this.director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "id", "");
			XmlNode xmlNode3 = this.director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "type", "");
			XmlNode xmlNode4 = this.director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "connectionstring", "");
			string connectionName = dataSourceForm.ConnectionName;
			// The uniqueness check runs only when the name differs while ignoring case, so keeping
			// the element's own name is not treated as a clash. A case-only change, such as Sales
			// to SALES, is written as typed without a check.
			if (!string.Equals(connectionName, this.listViewDataSources.SelectedItems[0].SubItems[0].Text, StringComparison.OrdinalIgnoreCase))
			{
				Utils.MakeNameUnique(this.director.pck, NameType.DataSource, ref connectionName);
			}
			xmlNode2.Value = connectionName;
			xmlNode3.Value = dataSourceForm.ConnectionType;
			xmlNode4.Value = dataSourceForm.ConnectionString;
			xmlNode.Attributes.SetNamedItem(xmlNode2);
			xmlNode.Attributes.SetNamedItem(xmlNode3);
			xmlNode.Attributes.SetNamedItem(xmlNode4);
			this.director.ChangedDoc("Edit Data Source");
		}

		public void DataSourceRemove()
		{
			// Only the first selected item is removed, even when several are selected.
			if (this.listViewDataSources.SelectedItems.Count > 0)
			{
				XmlNode oldChild = (XmlNode)this.listViewDataSources.SelectedItems[0].Tag;
				// The tagged node must be a direct child of Root, or XmlNode.RemoveChild throws.
				this.director.pck.Root.RemoveChild(oldChild);
				this.director.ChangedDoc("Remove Data Source");
			}
		}

		private void menuItemDataSourceAdd_Click(object sender, EventArgs e)
		{
			this.DataSourceAdd();
		}

		private void menuItemDataSourceEdit_Click(object sender, EventArgs e)
		{
			this.DataSourceEdit();
		}

		private void menuItemDataSourceRemove_Click(object sender, EventArgs e)
		{
			this.DataSourceRemove();
		}

		private void listViewDataSources_DoubleClick(object sender, EventArgs e)
		{
			this.DataSourceEdit();
		}

		private void listViewDataSources_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.systemchanging)
			{
				return;
			}
			this.UpdateMenus();
		}

		public void RefreshDataSources()
		{
			// Rebuilds the list from the document. Selection is kept by index, not by node.
			XPathNavigator xPathNavigator = this.director.pck.Root.OwnerDocument.CreateNavigator();
			// -1 means nothing was selected, and the range check below rejects it.
			int num = -1;
			if (this.listViewDataSources.SelectedItems.Count > 0)
			{
				num = this.listViewDataSources.SelectedIndices[0];
			}
			// The list does not repaint while items are added, only once at EndUpdate.
			this.listViewDataSources.BeginUpdate();
			this.listViewDataSources.Items.Clear();
			// Matches datasource elements at any depth, in document order.
			XPathNodeIterator xPathNodeIterator = xPathNavigator.Select("descendant::datasource");
			while (xPathNodeIterator.MoveNext())
			{
				// GetAttribute returns an empty string when the attribute is missing, so an
				// element without an id shows a blank name and still gets a row.
				string attribute = xPathNodeIterator.Current.GetAttribute("id", "");
				string attribute2 = xPathNodeIterator.Current.GetAttribute("type", "");
				ListViewItem listViewItem = this.listViewDataSources.Items.Add(attribute, 0);
				// The cast works because the navigator comes from an XmlDocument. The Tag then
				// holds the live node rather than a copy of its values.
				listViewItem.Tag = ((IHasXmlNode)xPathNodeIterator.Current).GetNode();
				listViewItem.SubItems.Add(attribute2);
				listViewItem.SubItems.Add(xPathNodeIterator.Current.GetAttribute("connectionstring", ""));
				// Image 3 is web, 2 is oledb, and 1 is every other type, including textfile. This
				// replaces the 0 passed to Add.
				if (attribute2 == "web")
				{
					listViewItem.ImageIndex = 3;
				}
				else if (attribute2 == "oledb")
				{
					listViewItem.ImageIndex = 2;
				}
				else
				{
					listViewItem.ImageIndex = 1;
				}
			}
			// The old index is kept only if it is still in range. With index 4 selected and one
			// item removed, four items remain and nothing is selected.
			if (num >= 0 && num < this.listViewDataSources.Items.Count)
			{
				this.listViewDataSources.SelectedItems.Clear();
				this.listViewDataSources.Items[num].Selected = true;
			}
			this.listViewDataSources.EndUpdate();
		}

		public void UpdateMenus()
		{
			// Edit and Remove need a selection. Add stays enabled.
			if (this.listViewDataSources.SelectedItems.Count > 0)
			{
				// Each toolbar button is kept in step with its matching context menu item.
				this.buttonItemRemove.Enabled = true;
				this.buttonItemEdit.Enabled = true;
				this.menuItemDataSourceRemove.Enabled = true;
				this.menuItemDataSourceEdit.Enabled = true;
				return;
			}
			this.buttonItemRemove.Enabled = false;
			this.buttonItemEdit.Enabled = false;
			this.menuItemDataSourceRemove.Enabled = false;
			this.menuItemDataSourceEdit.Enabled = false;
		}

		protected override void Dispose(bool disposing)
		{
			// components owns the image list, which InitializeComponent creates with it.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the list view with Name, Type and Connection String columns, which match the
		/// sub-items RefreshDataSources adds. It also builds the context menu with a separator
		/// item, the image list loaded from resources and the bottom bar of Add, Edit and Remove
		/// buttons, then wires each click to the handlers above. The list starts with one sample
		/// item, which the first RefreshDataSources call clears.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ListViewItem listViewItem = new ListViewItem(new string[]
			{
				"textdata",
				"file://c:\\livechart\\db\\"
			}, -1, SystemColors.WindowText, SystemColors.Window, new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0));
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DirectorDataSourcesControl));
			this.listViewDataSources = new ListView();
			this.columnHeaderId = new ColumnHeader();
			this.columnHeader5 = new ColumnHeader();
			this.columnHeaderCS = new ColumnHeader();
			this.contextMenuDataSources = new ContextMenu();
			this.menuItemDataSourceAdd = new MenuItem();
			this.menuItem12 = new MenuItem();
			this.menuItemDataSourceEdit = new MenuItem();
			this.menuItemDataSourceRemove = new MenuItem();
			this.imageListLarge = new ImageList(this.components);
			this.bar1 = new Bar();
			this.buttonItemAdd = new ButtonItem();
			this.buttonItemEdit = new ButtonItem();
			this.buttonItemRemove = new ButtonItem();
			this.superTooltip1 = new SuperTooltip();
			((ISupportInitialize)this.bar1).BeginInit();
			base.SuspendLayout();
			this.listViewDataSources.Columns.AddRange(new ColumnHeader[]
			{
				this.columnHeaderId,
				this.columnHeader5,
				this.columnHeaderCS
			});
			this.listViewDataSources.ContextMenu = this.contextMenuDataSources;
			this.listViewDataSources.Dock = DockStyle.Fill;
			this.listViewDataSources.FullRowSelect = true;
			this.listViewDataSources.GridLines = true;
			this.listViewDataSources.HideSelection = false;
			this.listViewDataSources.Items.AddRange(new ListViewItem[]
			{
				listViewItem
			});
			this.listViewDataSources.LargeImageList = this.imageListLarge;
			this.listViewDataSources.Location = new Point(0, 0);
			this.listViewDataSources.Name = "listViewDataSources";
			this.listViewDataSources.Size = new Size(150, 117);
			this.superTooltip1.SetSuperTooltip(this.listViewDataSources, new SuperTooltipInfo("Data Sources", "", componentResourceManager.GetString("listViewDataSources.SuperTooltip"), null, null, eTooltipColor.Lime));
			this.listViewDataSources.TabIndex = 17;
			this.listViewDataSources.UseCompatibleStateImageBehavior = false;
			this.listViewDataSources.DoubleClick += new EventHandler(this.listViewDataSources_DoubleClick);
			this.listViewDataSources.SelectedIndexChanged += new EventHandler(this.listViewDataSources_SelectedIndexChanged);
			this.columnHeaderId.Text = "Name";
			this.columnHeaderId.Width = 120;
			this.columnHeader5.Text = "Type";
			this.columnHeader5.Width = 80;
			this.columnHeaderCS.Text = "Connection String";
			this.columnHeaderCS.Width = 450;
			this.contextMenuDataSources.MenuItems.AddRange(new MenuItem[]
			{
				this.menuItemDataSourceAdd,
				this.menuItem12,
				this.menuItemDataSourceEdit,
				this.menuItemDataSourceRemove
			});
			this.menuItemDataSourceAdd.Index = 0;
			this.menuItemDataSourceAdd.Text = "Add Data Source...";
			this.menuItemDataSourceAdd.Click += new EventHandler(this.menuItemDataSourceAdd_Click);
			this.menuItem12.Index = 1;
			this.menuItem12.Text = "-";
			this.menuItemDataSourceEdit.Index = 2;
			this.menuItemDataSourceEdit.Text = "Edit";
			this.menuItemDataSourceEdit.Click += new EventHandler(this.menuItemDataSourceEdit_Click);
			this.menuItemDataSourceRemove.Index = 3;
			this.menuItemDataSourceRemove.Text = "Remove";
			this.menuItemDataSourceRemove.Click += new EventHandler(this.menuItemDataSourceRemove_Click);
			this.imageListLarge.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("imageListLarge.ImageStream");
			this.imageListLarge.TransparentColor = Color.Transparent;
			this.imageListLarge.Images.SetKeyName(0, "");
			this.imageListLarge.Images.SetKeyName(1, "");
			this.imageListLarge.Images.SetKeyName(2, "");
			this.imageListLarge.Images.SetKeyName(3, "");
			this.bar1.CanCustomize = false;
			this.bar1.Dock = DockStyle.Bottom;
			this.bar1.Items.AddRange(new BaseItem[]
			{
				this.buttonItemAdd,
				this.buttonItemEdit,
				this.buttonItemRemove
			});
			this.bar1.Location = new Point(0, 117);
			this.bar1.Name = "bar1";
			this.bar1.RoundCorners = false;
			this.bar1.Size = new Size(150, 33);
			this.bar1.Stretch = true;
			this.bar1.Style = eDotNetBarStyle.Office2007;
			this.bar1.TabIndex = 19;
			this.bar1.TabStop = false;
			this.bar1.Text = "bar1";
			this.buttonItemAdd.Image = DXStudio.Properties.Resources.add_24;
			this.buttonItemAdd.Name = "buttonItemAdd";
			this.buttonItemAdd.SubItemsExpandWidth = 11;
			this.buttonItemAdd.Text = "Add Data Source";
			this.buttonItemAdd.Tooltip = "Click here to add a new Data Source, which can be used to name a database or text file source";
			this.buttonItemAdd.Click += new EventHandler(this.barItemAdd_Click);
			this.buttonItemEdit.Image = DXStudio.Properties.Resources.hand_24;
			this.buttonItemEdit.Name = "buttonItemEdit";
			this.buttonItemEdit.SubItemsExpandWidth = 11;
			this.buttonItemEdit.Text = "Edit";
			this.buttonItemEdit.Tooltip = "Click here to edit the selected Data Source";
			this.buttonItemEdit.Click += new EventHandler(this.barItemEdit_Click);
			this.buttonItemRemove.Image = DXStudio.Properties.Resources.close2_24;
			this.buttonItemRemove.Name = "buttonItemRemove";
			this.buttonItemRemove.SubItemsExpandWidth = 11;
			this.buttonItemRemove.Text = "Remove";
			this.buttonItemRemove.Tooltip = "Click here to remove the selected Data Source";
			this.buttonItemRemove.Click += new EventHandler(this.barItemRemove_Click);
			this.superTooltip1.DefaultFont = new Font("Tahoma", 8.25f);
			this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			this.superTooltip1.MinimumTooltipSize = new Size(150, 50);
			this.superTooltip1.PositionBelowControl = false;
			base.Controls.Add(this.listViewDataSources);
			base.Controls.Add(this.bar1);
			base.Name = "DirectorDataSources";
			((ISupportInitialize)this.bar1).EndInit();
			base.ResumeLayout(false);
		}
	}
}

/*
 * Edits a user data set's columns and its default rows, both kept as XML strings in the public
 * fields schema and defaultdata. On load, the XML-Data Reduced schema in schema is read into a
 * DataSet, and the column names of its first table fill the list box. Add, rename, remove and move
 * then work on that list alone. CommitData turns the list back into schema and rewraps defaultdata
 * under a "userdata" root; it runs on OK and before the value grid opens. SetDefault binds a
 * DataSet built from both strings to a grid dialog and, on OK, writes the edited rows back into
 * defaultdata.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Xml;
using System.Windows.Forms;  

using DevComponents.DotNetBar;

namespace DXStudio
{
	/// <summary>
	/// Dialog whose list box is the working copy of the column names; schema is rebuilt from it
	/// only by CommitData, so the list order is the column order written out.
	/// </summary>
	public class SceneDataEditForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;


		/// <summary>
		/// Name of the single column in both built-in schemas.
		/// </summary>
		const string defaultcolname = "value";

		/// <summary>
		/// Input and result of the form; set before the form loads to edit an existing layout, and
		/// replaced wholesale by each CommitData call.
		/// </summary>
		public string schema =
			"<Schema name=\"userdata\" xmlns=\"urn:schemas-microsoft-com:xml-data\" xmlns:dt=\"urn:schemas-microsoft-com:datatypes\">\r\n" +
			"  <ElementType name=\"row\" content=\"empty\" model=\"closed\">\r\n" + 
			"     <AttributeType name=\"" + defaultcolname + "\" dt:type=\"string\" />\r\n" +
			"    <attribute type=\"" + defaultcolname + "\"/>\r\n" +
			"  </ElementType>\r\n" +
			"</Schema>\r\n";

		/// <summary>
		/// Default rows as XML, in the layout DataSet.WriteXml produces; empty means no rows.
		/// </summary>
		public string defaultdata = string.Empty;

		/// <summary>
		/// Overwritten by RefreshData on load with the data set name read from schema.
		/// </summary>
		public string id = string.Empty;

		/// <summary>
		/// Fallback used on load only when schema is an empty string.
		/// </summary>
		public const string defaultschema = "<Schema name=\"userdata\" xmlns=\"urn:schemas-microsoft-com:xml-data\" xmlns:dt=\"urn:schemas-microsoft-com:datatypes\">\r\n" +
		  "  <ElementType name=\"row\" content=\"empty\" model=\"closed\">\r\n" +
		  "     <AttributeType name=\"" + defaultcolname + "\" dt:type=\"string\" />\r\n" +
		  "    <attribute type=\"" + defaultcolname + "\"/>\r\n" +
		  "  </ElementType>\r\n" +
		  "</Schema>\r\n";

		public SceneDataEditForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The list is appended to, not cleared, which holds because this runs only from Load on a
		/// new form. A schema with no ElementType yields no table, and Tables[0] then throws.
		/// </summary>
		void RefreshData()
		{
			XmlDocument d = new XmlDocument();
			d.LoadXml(schema);
			XmlNodeReader r = new XmlNodeReader(d);

			DataSet ds = new DataSet();

			ds.ReadXmlSchema(r);

			for(int i=0;i<ds.Tables[0].Columns.Count;i++)
			{
				listBoxColumns.Items.Add(ds.Tables[0].Columns[i].ColumnName);
			}

			// Taken from the Schema name attribute, "userdata" for every schema this form writes.
			id = ds.DataSetName;
		}

		/// <summary>
		/// With list items "a" and "b", the result holds two AttributeType lines, then two
		/// attribute lines, each typed string. An empty list gives an ElementType with no
		/// attributes.
		/// </summary>
		void CommitData()
		{
			string datasetname = "userdata";
			schema="<Schema name=\"" + datasetname + "\" xmlns=\"urn:schemas-microsoft-com:xml-data\" xmlns:dt=\"urn:schemas-microsoft-com:datatypes\">\r\n";
			schema+="  <ElementType name=\"row\" content=\"empty\" model=\"closed\">\r\n"; 
			
			// All AttributeType declarations are written before any attribute that refers to them.
			// The list order becomes the column order.
			for(int i=0;i<listBoxColumns.Items.Count;i++)
			{
				string column = listBoxColumns.Items[i].ToString();

				schema+="    <AttributeType name=\"" + column + "\" dt:type=\"string\" />\r\n";
			}
			for(int i=0;i<listBoxColumns.Items.Count;i++)
			{
				string column = listBoxColumns.Items[i].ToString();

				schema+="    <attribute type=\"" + column + "\"/>\r\n";
			}
			schema+="  </ElementType>\r\n";
			schema+="</Schema>\r\n";

			// now destructure defaultdata 
			if(defaultdata.Length > 0)
			{
				XmlDocument doc = new XmlDocument();
				// Only the first child of the document is treated as the root; its InnerXml, the
				// row elements, is all that is kept.
				doc.LoadXml(defaultdata);
			
				// Rewraps the rows under a root named after the data set, so the data root always
				// matches the Schema name written above.
				defaultdata = "<" + datasetname + ">" + doc.FirstChild.InnerXml + "</" + datasetname + ">";
			}
		}

		/// <summary>
		/// Builds the DataSet from schema first so its columns exist, then reads defaultdata into
		/// it; attributes that match no column are not shown as columns.
		/// </summary>
		void SetDefault()
		{
			// make sure our displayed data agrees with what will be written out
			CommitData();

			DataSet ds = new DataSet();

			XmlDocument schemad = new XmlDocument();
			schemad.LoadXml(schema);
			XmlNodeReader schemar = new XmlNodeReader(schemad);

			ds.ReadXmlSchema(schemar);

			XmlDocument datad = new XmlDocument();
			// An empty defaultdata makes LoadXml throw. The grid then opens with the columns but
			// no rows.
			try
			{
				datad.LoadXml(defaultdata);
				XmlNodeReader datar = new XmlNodeReader(datad);

				ds.ReadXml(datar);
			}
			catch {}

			DataValueEditorForm f = new DataValueEditorForm();
			f.dataGridValues.DataSource = ds;
			// Must match the ElementType name "row" in the schema, which is the table
			// ReadXmlSchema creates.
			f.dataGridValues.DataMember = "row";

			// On cancel defaultdata is left as is, but schema has already been rebuilt by
			// CommitData.
			DialogResult result = f.ShowDialog(this);
			f.Dispose();
			if(result != DialogResult.OK)
			{
				return;
			}

			// WriteXml writes the rows under a root named after the DataSetName, which CommitData
			// then rewraps on the next call.
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			// UTF8Encoding(false) writes no byte-order mark, so the decoded string starts with the
			// markup itself.
			System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(stream,new UTF8Encoding(false));
			
			ds.WriteXml(writer);
		
			byte[] datastring = stream.ToArray();

			// Decoded with the same UTF-8 encoding the writer used, so bytes and string agree.
			System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding(false);
			defaultdata = encoding.GetString(datastring);
			stream.Close();
		}

		/// <summary>
		/// Only enables or disables the bar buttons; with nothing selected all three are off
		/// whatever the count.
		/// </summary>
		void UpdateMenus()
		{
			if(listBoxColumns.SelectedItem == null)
			{
				buttonItemRemove.Enabled = false;
				buttonItemMoveUp.Enabled = false;
				buttonItemMoveDown.Enabled = false;
				return;
			}

			// With a single column, remove and move stay disabled, so the list can't be emptied
			// from the bar.
			if(listBoxColumns.Items.Count>1)
			{
				buttonItemRemove.Enabled = true;
				buttonItemMoveUp.Enabled = true;
				buttonItemMoveDown.Enabled = true;
			}
			else
			{
				buttonItemRemove.Enabled = false;
				buttonItemMoveUp.Enabled = false;
				buttonItemMoveDown.Enabled = false;
			}
		}

		/// <summary>
		/// Renames through SceneDataColumnForm, reopening it until the name is unique or the dialog
		/// is cancelled. The form is created once and disposed after the loop, so its text box
		/// keeps the last entry across reopenings.
		/// </summary>
		void EditSelected()
		{
			if(listBoxColumns.SelectedItem == null)
				return;

			string originalname = listBoxColumns.SelectedItem.ToString();

			SceneDataColumnForm f = new SceneDataColumnForm();
			f.textBoxColumnName.Text = originalname;

			bool reenter=true;
			while(reenter)
			{
				reenter = false;
				if (f.ShowDialog(this)==DialogResult.OK)
				{
					// Names are lowercased before the duplicate check, so names entered here never
					// differ only by case.
					f.textBoxColumnName.Text = f.textBoxColumnName.Text.ToLower();
					// Keeping the same name is accepted without a rename or a message.
					if(f.textBoxColumnName.Text != originalname)
						if(!listBoxColumns.Items.Contains(f.textBoxColumnName.Text))
							Rename(originalname,f.textBoxColumnName.Text);
						else
						{
							Utils.ShowMessageBox(
								"The column '" 
								+ f.textBoxColumnName.Text
								+ "' already exists.  All column names must be unique.",
								"Column Already Exists",MessageBoxButtons.OK, MessageBoxIcon.Stop);
							// Reopens the same dialog with the rejected name still in the box.
							reenter = true;
						}
						
				}
			}	
			f.Dispose();
		}

		/// <summary>
		/// foreach gives no index, so i counts positions; assigning Items[i] replaces the item in
		/// place and keeps its place in the column order.
		/// </summary>
		void Rename(string oldname, string newname)
		{
			int i = 0;
			
			foreach(Object o in listBoxColumns.Items)
			{
				// Column names are unique, so stopping at the first match renames exactly one
				// item.
				if(o.ToString() == oldname)
				{	
					listBoxColumns.Items[i] = newname;
					break;
				}

				i++;
			}
		}

		/// <summary>
		/// Schema must be in place before RefreshData reads it, and UpdateMenus runs last so the
		/// buttons match the freshly filled list.
		/// </summary>
		private void SceneDataEdit_Load(object sender, System.EventArgs e)
		{
			// No schema supplied: start from a single "value" column.
			if(schema.Length == 0)
				schema = defaultschema;

			RefreshData();
			UpdateMenus();
		}

		/// <summary>
		/// Only refreshes the bar buttons.
		/// </summary>
		private void checkBoxMultipleColumns_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();
		}

		/// <summary>
		/// Opens the value grid; see SetDefault.
		/// </summary>
		private void buttonSetDefaultValue_Click(object sender, System.EventArgs e)
		{
			SetDefault();
		}

		/// <summary>
		/// Runs on every selection change, including those set by the move handlers.
		/// </summary>
		private void listBoxColumns_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();
		}

		/// <summary>
		/// Double-click is the only route to renaming a column.
		/// </summary>
		private void listBoxColumns_DoubleClick(object sender, System.EventArgs e)
		{
			EditSelected();		
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// buttonOK carries DialogResult.OK, so this runs before the form closes and the caller
			// reads schema and defaultdata.
			CommitData();
		}

		/// <summary>
		/// Same lowercase and duplicate rules as EditSelected. Cancelling ends the loop without
		/// adding anything. UpdateMenus runs afterwards because the count may have just risen above
		/// one.
		/// </summary>
		private void buttonItemAdd_Click(object sender, System.EventArgs e)
		{
			SceneDataColumnForm f = new SceneDataColumnForm();
					
			bool reenter=true;
			while(reenter)
			{
				reenter = false;
				if(f.ShowDialog(this)==DialogResult.OK)
				{			
					f.textBoxColumnName.Text = f.textBoxColumnName.Text.ToLower();
					if(!listBoxColumns.Items.Contains(f.textBoxColumnName.Text))
						listBoxColumns.Items.Add(f.textBoxColumnName.Text);
					else
					{
						Utils.ShowMessageBox(
							"The column '" 
							+ f.textBoxColumnName.Text
							+ "' already exists.  All column names must be unique.",
							"Column Already Exists",MessageBoxButtons.OK, MessageBoxIcon.Stop);
						reenter = true;	
					}
				}
			} 
			f.Dispose();
			UpdateMenus();
		}

		/// <summary>
		/// Removes by value; since names are unique this removes exactly the selected item.
		/// </summary>
		private void buttonItemRemove_Click(object sender, System.EventArgs e)
		{
			if(listBoxColumns.SelectedItem == null)
				return;

			string columnname = listBoxColumns.SelectedItem.ToString();

			listBoxColumns.Items.Remove(columnname);
		}

		private void buttonItemMoveUp_Click(object sender, System.EventArgs e)
		{
			int index = listBoxColumns.SelectedIndex;

			// Covers both no selection (-1) and the top item.
			if(index < 1)
				return;

			// Items are cast to string; every item in the list is added as a string by
			// RefreshData, Add or Rename.
			string oldvalue = (string)listBoxColumns.Items[index];
			string newvalue = (string)listBoxColumns.Items[index-1];

			listBoxColumns.Items[index] = newvalue;
			listBoxColumns.Items[index-1] = oldvalue;

			// Keeps the moved column selected. The change also runs UpdateMenus through
			// SelectedIndexChanged.
			listBoxColumns.SelectedIndex = index-1;
		}

		/// <summary>
		/// Mirrors move up, swapping with the item below and selecting it.
		/// </summary>
		private void buttonItemMoveDown_Click(object sender, System.EventArgs e)
		{
			int index = listBoxColumns.SelectedIndex;

			// Only indices up to Count-2 can move down. With 3 items, 0 and 1 move and 2 stays.
			if(index < 0 || index > listBoxColumns.Items.Count - 2 )
				return;

			string oldvalue = (string)listBoxColumns.Items[index];
			string newvalue = (string)listBoxColumns.Items[index+1];

			listBoxColumns.Items[index] = newvalue;
			listBoxColumns.Items[index+1] = oldvalue;

			listBoxColumns.SelectedIndex = index+1;
		} 

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			this.buttonSetDefaultValue = new DevComponents.DotNetBar.ButtonX();
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.listBoxColumns = new System.Windows.Forms.ListBox();
			this.panelMultipleColumns = new System.Windows.Forms.Panel();
			this.bar1 = new DevComponents.DotNetBar.Bar();
			this.buttonItemAdd = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemRemove = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemMoveUp = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemMoveDown = new DevComponents.DotNetBar.ButtonItem();
			this.label1 = new System.Windows.Forms.Label();
			this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
			this.panelMultipleColumns.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
			this.panelEx1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonSetDefaultValue
			// 
			this.buttonSetDefaultValue.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonSetDefaultValue.ColorScheme.DockSiteBackColorGradientAngle = 0;
			this.buttonSetDefaultValue.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.buttonSetDefaultValue.Location = new System.Drawing.Point(15, 177);
			this.buttonSetDefaultValue.Name = "buttonSetDefaultValue";
			this.buttonSetDefaultValue.Size = new System.Drawing.Size(327, 23);
			this.buttonSetDefaultValue.TabIndex = 1;
			this.buttonSetDefaultValue.Text = "Set Data Values...";
			this.buttonSetDefaultValue.Click += new System.EventHandler(this.buttonSetDefaultValue_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.ColorScheme.DockSiteBackColorGradientAngle = 0;
			this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(194, 213);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(70, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.ColorScheme.DockSiteBackColorGradientAngle = 0;
			this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(270, 213);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(72, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			// 
			// listBoxColumns
			// 
			this.listBoxColumns.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBoxColumns.IntegralHeight = false;
			this.listBoxColumns.Location = new System.Drawing.Point(0, 0);
			this.listBoxColumns.Name = "listBoxColumns";
			this.listBoxColumns.Size = new System.Drawing.Size(327, 118);
			this.listBoxColumns.TabIndex = 0;
			this.listBoxColumns.DoubleClick += new System.EventHandler(this.listBoxColumns_DoubleClick);
			this.listBoxColumns.SelectedIndexChanged += new System.EventHandler(this.listBoxColumns_SelectedIndexChanged);
			// 
			// panelMultipleColumns
			// 
			this.panelMultipleColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.panelMultipleColumns.Controls.Add(this.listBoxColumns);
			this.panelMultipleColumns.Controls.Add(this.bar1);
			this.panelMultipleColumns.Location = new System.Drawing.Point(15, 25);
			this.panelMultipleColumns.Name = "panelMultipleColumns";
			this.panelMultipleColumns.Size = new System.Drawing.Size(327, 151);
			this.panelMultipleColumns.TabIndex = 1;
			// 
			// bar1
			// 
			this.bar1.CanCustomize = false;
			this.bar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemAdd,
            this.buttonItemRemove,
            this.buttonItemMoveUp,
            this.buttonItemMoveDown});
			this.bar1.Location = new System.Drawing.Point(0, 118);
			this.bar1.Name = "bar1";
			this.bar1.RoundCorners = false;
			this.bar1.Size = new System.Drawing.Size(327, 33);
			this.bar1.Stretch = true;
			this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.bar1.TabIndex = 38;
			this.bar1.TabStop = false;
			this.bar1.Text = "bar1";
			// 
			// buttonItemAdd
			// 
			this.buttonItemAdd.Image = global::DXStudio.Properties.Resources.add_24;
			this.buttonItemAdd.Name = "buttonItemAdd";
			this.buttonItemAdd.Text = "Add Column";
			this.buttonItemAdd.Click += new System.EventHandler(this.buttonItemAdd_Click);
			// 
			// buttonItemRemove
			// 
			this.buttonItemRemove.Image = global::DXStudio.Properties.Resources.close2_24;
			this.buttonItemRemove.Name = "buttonItemRemove";
			this.buttonItemRemove.Click += new System.EventHandler(this.buttonItemRemove_Click);
			// 
			// buttonItemMoveUp
			// 
			this.buttonItemMoveUp.Image = global::DXStudio.Properties.Resources.move_up;
			this.buttonItemMoveUp.Name = "buttonItemMoveUp";
			this.buttonItemMoveUp.Text = "Move Up";
			this.buttonItemMoveUp.Click += new System.EventHandler(this.buttonItemMoveUp_Click);
			// 
			// buttonItemMoveDown
			// 
			this.buttonItemMoveDown.Image = global::DXStudio.Properties.Resources.move_down;
			this.buttonItemMoveDown.Name = "buttonItemMoveDown";
			this.buttonItemMoveDown.Text = "Move Down";
			this.buttonItemMoveDown.Click += new System.EventHandler(this.buttonItemMoveDown_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(50, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Columns:";
			// 
			// panelEx1
			// 
			this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx1.ColorScheme.DockSiteBackColorGradientAngle = 0;
			this.panelEx1.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.Black;
			this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelEx1.Controls.Add(this.label1);
			this.panelEx1.Controls.Add(this.panelMultipleColumns);
			this.panelEx1.Controls.Add(this.buttonSetDefaultValue);
			this.panelEx1.Controls.Add(this.buttonOK);
			this.panelEx1.Controls.Add(this.buttonCancel);
			this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx1.Location = new System.Drawing.Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(354, 248);
			this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
			this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.MenuText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 0;
			// 
			// SceneDataEditForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(354, 248);
			this.ControlBox = false;
			this.Controls.Add(this.panelEx1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SceneDataEditForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "User Data Set";
			this.Load += new System.EventHandler(this.SceneDataEdit_Load);
			this.panelMultipleColumns.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
			this.panelEx1.ResumeLayout(false);
			this.panelEx1.PerformLayout();
			this.ResumeLayout(false);

		}

		private DevComponents.DotNetBar.Bar bar1;
		private DevComponents.DotNetBar.ButtonItem buttonItemAdd;
		private DevComponents.DotNetBar.ButtonItem buttonItemRemove;
		private DevComponents.DotNetBar.ButtonItem buttonItemMoveUp;
		private DevComponents.DotNetBar.ButtonItem buttonItemMoveDown;
		private DevComponents.DotNetBar.PanelEx panelEx1;
		private DevComponents.DotNetBar.ButtonX buttonSetDefaultValue;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private DevComponents.DotNetBar.ButtonX buttonCancel;
		/// <summary>
		/// Holds the column names as strings; the only place CommitData reads the layout from.
		/// </summary>
		private System.Windows.Forms.ListBox listBoxColumns;
		private System.Windows.Forms.Panel panelMultipleColumns;
		private System.Windows.Forms.Label label1;
		#endregion
	}
 }

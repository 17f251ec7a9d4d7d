/*
 * Shows a dialog whose list, filled on Load from ConnectionType and ConnectionString, offers table
 * names; picking one copies it into the text box, and TableName hands back that trimmed text. Both
 * public fields need setting before the form is shown, since Load reads them only once.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Lists the tables of a data source for the FROM clause: the tables and views of an "oledb"
	/// (ODBC) source, the CSV and text files of a "textfile" source (its folder, or the document's
	/// own files when the connection string is empty). A web source has no list; its name is typed.
	/// </summary>
	public class TableListForm : Form
	{
		private Label labelTables;
		private ListBox listBoxTables;
		private Label labelTable;
		private TextBox textBoxTable;
		private Button buttonOK;
		private Button buttonCancel;

		private DirectorForm director;
		private bool showsystem;

		public string ConnectionType = string.Empty;
		public string ConnectionString = string.Empty;

		/// <param name="thisshowsystem">Also lists the database's system tables.</param>
		public TableListForm(DirectorForm thisdirector, bool thisshowsystem)
		{
			InitializeComponent();
			director = thisdirector;
			showsystem = thisshowsystem;
		}

		public string TableName
		{
			// Trimmed so stray spaces typed around a name do not reach the caller.
			get { return textBoxTable.Text.Trim(); }
		}

		private void TableListForm_Load(object sender, EventArgs e)
		{
			listBoxTables.Items.Clear();
			if (ConnectionType == "oledb")
			{
				try
				{
					// Columns 2 and 3 of the ODBC tables collection are TABLE_NAME and TABLE_TYPE.
					foreach (DataRow row in OdbcCatalog.GetSchema(ConnectionString, "Tables").Rows)
					{
						// Rows of any other type are listed only when showsystem is set.
						string type = row[3].ToString();
						if (showsystem || type == "TABLE" || type == "VIEW")
							listBoxTables.Items.Add(row[2].ToString());
					}
				}
				catch
				{
					Utils.ShowMessageBox("Could not connect to data source - check connection string and password.",
						"Connection Failed", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}
			else if (ConnectionType != "web")
			{
				string[] files;
				// With no folder given, the names of the files in the director's pack are listed
				// instead of a directory.
				if ((ConnectionString == null) || (ConnectionString == string.Empty))
				{
					files = new string[director.pck.Contents.Count];
					for (int i = 0; i < files.Length; i++)
						files[i] = director.pck.Contents[i].Name;
				}
				else
				{
					try
					{
						files = Directory.GetFiles(ConnectionString);
					}
					catch
					{
						Utils.ShowMessageBox("Could not connect to data source - check directory exists.", "Connection Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
						// An empty array lets the filter loop below run and add nothing.
						files = new string[0];
					}
				}
				foreach (string file in files)
				{
					// Lower-cased so "A.CSV" matches too; only the name without its folder is
					// listed, so "C:\data\a.csv" shows as "a.csv".
					string ext = Path.GetExtension(file).ToLower();
					if (ext == ".csv" || ext == ".txt")
						listBoxTables.Items.Add(Path.GetFileName(file));
				}
			}
		}

		private void listBoxTables_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listBoxTables.SelectedItem != null)
				textBoxTable.Text = listBoxTables.SelectedItem.ToString();
		}

		private void listBoxTables_DoubleClick(object sender, EventArgs e)
		{
			// Double-clicking with an empty name leaves the dialog open.
			if (TableName.Length == 0)
				return;
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.labelTables = new Label();
			this.listBoxTables = new ListBox();
			this.labelTable = new Label();
			this.textBoxTable = new TextBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.labelTables.AutoSize = true;
			this.labelTables.Location = new Point(12, 9);
			this.labelTables.Text = "Tables:";
			this.listBoxTables.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listBoxTables.IntegralHeight = false;
			this.listBoxTables.Name = "listBoxTables";
			this.listBoxTables.Location = new Point(12, 25);
			this.listBoxTables.Size = new Size(260, 180);
			this.listBoxTables.Sorted = true;
			this.listBoxTables.TabIndex = 0;
			this.listBoxTables.SelectedIndexChanged += new EventHandler(this.listBoxTables_SelectedIndexChanged);
			this.listBoxTables.DoubleClick += new EventHandler(this.listBoxTables_DoubleClick);
			this.labelTable.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.labelTable.AutoSize = true;
			this.labelTable.Location = new Point(12, 213);
			this.labelTable.Text = "Table:";
			this.textBoxTable.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.textBoxTable.Name = "textBoxTable";
			this.textBoxTable.Location = new Point(12, 229);
			this.textBoxTable.Size = new Size(260, 20);
			this.textBoxTable.TabIndex = 1;
			this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Location = new Point(116, 261);
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Location = new Point(197, 261);
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(284, 296);
			this.Controls.Add(this.labelTables);
			this.Controls.Add(this.listBoxTables);
			this.Controls.Add(this.labelTable);
			this.Controls.Add(this.textBoxTable);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.MinimizeBox = false;
			this.Name = "TableListForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Pick Table";
			this.Load += new EventHandler(this.TableListForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

/*
 * Edits a data source's name, type and connection string through three properties. The type is
 * held as an index into three parallel arrays: types gives the stored value, typenames the
 * dropdown text, and connectionlabels the caption above the connection string. Changing the type
 * relabels that field and enables the "..." button for every type except web. That button opens an
 * ODBC connection builder for oledb and a folder picker otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Names a data source and sets its type and connection string. The type is stored as
	/// "textfile" (a folder of CSV files, or the document's own files when empty), "oledb" (an
	/// ODBC connection string) or "web" (a URL prefix).
	/// </summary>
	public class DataSourceForm : Form
	{
		private Label labelName;
		private TextBox textBoxName;
		private Label labelType;
		private ComboBox comboBoxType;
		private Label labelConnectionString;
		private TextBox textBoxConnectionString;
		private Button buttonBuild;
		private Button buttonOK;
		private Button buttonCancel;

		public DirectorForm director = null;

		/// <summary>
		/// The three arrays must keep the same length and order, since a single SelectedIndex reads
		/// all of them.
		/// </summary>
		static readonly string[] types = { "textfile", "oledb", "web" };
		static readonly string[] typenames = { "Text File (CSV)", "Database (ODBC)", "Web (CSV)" };
		static readonly string[] connectionlabels = { "Folder (empty for the document's own files):", "ODBC Connection String:", "URL Prefix:" };

		public DataSourceForm()
		{
			InitializeComponent();
			comboBoxType.Items.AddRange(typenames);
			comboBoxType.SelectedIndex = 0;
		}

		public string ConnectionName
		{
			get { return textBoxName.Text; }
			set { textBoxName.Text = value; }
		}

		public string ConnectionType
		{
			get { return types[comboBoxType.SelectedIndex]; }
			// An unknown or null type makes IndexOf return -1, which falls back to index 0,
			// textfile.
			set { comboBoxType.SelectedIndex = Math.Max(0, Array.IndexOf(types, value)); }
		}

		public string ConnectionString
		{
			get { return textBoxConnectionString.Text; }
			set { textBoxConnectionString.Text = value; }
		}

		private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
		{
			labelConnectionString.Text = connectionlabels[comboBoxType.SelectedIndex];
			// A web source takes a typed URL prefix, so there is nothing to browse for.
			buttonBuild.Enabled = ConnectionType != "web";
		}

		private void buttonBuild_Click(object sender, EventArgs e)
		{
			if (ConnectionType == "oledb")
			{
				DXStudio.Gadgets.SQLConnectionDialog dialog = new DXStudio.Gadgets.SQLConnectionDialog();
				dialog.ConnectionString = ConnectionString;
				if (dialog.ShowDialog() == DialogResult.OK)
					ConnectionString = dialog.ConnectionString;
			}
			else
			{
				FolderBrowserDialog dialog = new FolderBrowserDialog();
				dialog.SelectedPath = ConnectionString;
				if (dialog.ShowDialog(this) == DialogResult.OK)
					ConnectionString = dialog.SelectedPath;
			}
		}

		private void InitializeComponent()
		{
			this.labelName = new Label();
			this.textBoxName = new TextBox();
			this.labelType = new Label();
			this.comboBoxType = new ComboBox();
			this.labelConnectionString = new Label();
			this.textBoxConnectionString = new TextBox();
			this.buttonBuild = new Button();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.labelName.AutoSize = true;
			this.labelName.Location = new Point(12, 9);
			this.labelName.Text = "Name:";
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Location = new Point(12, 25);
			this.textBoxName.Size = new Size(200, 20);
			this.textBoxName.TabIndex = 0;
			this.labelType.AutoSize = true;
			this.labelType.Location = new Point(12, 53);
			this.labelType.Text = "Type:";
			this.comboBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxType.Name = "comboBoxType";
			this.comboBoxType.Location = new Point(12, 69);
			this.comboBoxType.Size = new Size(200, 21);
			this.comboBoxType.TabIndex = 1;
			this.comboBoxType.SelectedIndexChanged += new EventHandler(this.comboBoxType_SelectedIndexChanged);
			this.labelConnectionString.AutoSize = true;
			this.labelConnectionString.Location = new Point(12, 98);
			this.textBoxConnectionString.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.textBoxConnectionString.Name = "textBoxConnectionString";
			this.textBoxConnectionString.Location = new Point(12, 114);
			this.textBoxConnectionString.Size = new Size(376, 20);
			this.textBoxConnectionString.TabIndex = 2;
			this.buttonBuild.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonBuild.Name = "buttonBuild";
			this.buttonBuild.Location = new Point(394, 112);
			this.buttonBuild.Size = new Size(30, 23);
			this.buttonBuild.TabIndex = 3;
			this.buttonBuild.Text = "...";
			this.buttonBuild.Click += new EventHandler(this.buttonBuild_Click);
			this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Location = new Point(268, 150);
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "OK";
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Location = new Point(349, 150);
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(436, 185);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.labelType);
			this.Controls.Add(this.comboBoxType);
			this.Controls.Add(this.labelConnectionString);
			this.Controls.Add(this.textBoxConnectionString);
			this.Controls.Add(this.buttonBuild);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DataSourceForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Data Source";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

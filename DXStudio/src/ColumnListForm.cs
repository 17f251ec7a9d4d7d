/*
 * Dialog that, on Load, runs SQL through an ExecuteSQLForm built on the root form's director and
 * lists the result's column names. ColumnName then gives the picked one. Set ConnectionType,
 * ConnectionString and SQL before showing the dialog, because Load reads them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Lists the columns that a statement returns from a data source, to pick one (the sort
	/// column). The statement is run through ExecuteSQLForm, as the data mapping does, and its
	/// result columns are listed.
	/// </summary>
	public class ColumnListForm : Form
	{
		private Label labelColumns;
		private ListBox listBoxColumns;
		private Button buttonOK;
		private Button buttonCancel;

		public string ConnectionType = string.Empty;
		public string ConnectionString = string.Empty;
		public string SQL = string.Empty;

		public ColumnListForm()
		{
			InitializeComponent();
		}

		public string ColumnName
		{
			// Returns an empty string when no column is selected.
			get { return listBoxColumns.SelectedItem == null ? string.Empty : listBoxColumns.SelectedItem.ToString(); }
		}

		private void ColumnListForm_Load(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			using (ExecuteSQLForm sqlform = new ExecuteSQLForm(DXStudioRootForm.Instance.director))
			{
				sqlform.ConnectionType = ConnectionType;
				sqlform.ConnectionString = ConnectionString;
				sqlform.SQL = SQL;
				sqlform.Execute();
				// ExecuteSQLForm holds its results either in a list view or in a grid bound to a
				// DataSet, and the names are read from whichever one it used. From the grid, only
				// the first table counts. If neither has results, the list stays empty.
				if (sqlform.uselistview)
				{
					foreach (ColumnHeader column in sqlform.listViewResults.Columns)
						listBoxColumns.Items.Add(column.Text);
				}
				else if (sqlform.dataGridResults.DataSource != null)
				{
					foreach (DataColumn column in ((DataSet)sqlform.dataGridResults.DataSource).Tables[0].Columns)
						listBoxColumns.Items.Add(column.ColumnName);
				}
			}
			Cursor.Current = Cursors.Default;
			// Nothing is selected after loading, so OK starts disabled. The selection handler
			// enables it, and a double-click accepts only a selected column.
			buttonOK.Enabled = false;
		}

		private void listBoxColumns_SelectedIndexChanged(object sender, EventArgs e)
		{
			buttonOK.Enabled = listBoxColumns.SelectedItem != null;
		}

		private void listBoxColumns_DoubleClick(object sender, EventArgs e)
		{
			if (listBoxColumns.SelectedItem != null)
				DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.labelColumns = new Label();
			this.listBoxColumns = new ListBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.labelColumns.AutoSize = true;
			this.labelColumns.Location = new Point(12, 9);
			this.labelColumns.Text = "Columns:";
			this.listBoxColumns.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listBoxColumns.IntegralHeight = false;
			this.listBoxColumns.Name = "listBoxColumns";
			this.listBoxColumns.Location = new Point(12, 25);
			this.listBoxColumns.Size = new Size(260, 200);
			this.listBoxColumns.TabIndex = 0;
			this.listBoxColumns.SelectedIndexChanged += new EventHandler(this.listBoxColumns_SelectedIndexChanged);
			this.listBoxColumns.DoubleClick += new EventHandler(this.listBoxColumns_DoubleClick);
			this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Location = new Point(116, 235);
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Location = new Point(197, 235);
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(284, 270);
			this.Controls.Add(this.labelColumns);
			this.Controls.Add(this.listBoxColumns);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.MinimizeBox = false;
			this.Name = "ColumnListForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Pick Column";
			this.Load += new EventHandler(this.ColumnListForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

/*
 * Shows a public DataGrid that the caller binds and reads back. On OK it commits any pending row
 * edit so the bound data includes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Edits the rows of a data set in a grid. The caller binds dataGridValues (DataSource and
	/// DataMember) and reads the bound DataSet back after OK.
	/// </summary>
	public class DataValueEditorForm : Form
	{
		public DataGrid dataGridValues;
		private Button buttonOK;
		private Button buttonCancel;

		public DataValueEditorForm()
		{
			InitializeComponent();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// A row still being edited in the grid goes into the data set before the caller reads it.
			if (dataGridValues.DataSource != null)
				BindingContext[dataGridValues.DataSource, dataGridValues.DataMember].EndCurrentEdit();
		}

		private void InitializeComponent()
		{
			this.dataGridValues = new DataGrid();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGridValues)).BeginInit();
			this.SuspendLayout();
			this.dataGridValues.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dataGridValues.CaptionVisible = false;
			this.dataGridValues.DataMember = "";
			this.dataGridValues.Location = new Point(8, 8);
			this.dataGridValues.Name = "dataGridValues";
			this.dataGridValues.Size = new Size(408, 224);
			this.dataGridValues.TabIndex = 0;
			this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Location = new Point(260, 240);
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Location = new Point(341, 240);
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(424, 271);
			this.Controls.Add(this.dataGridValues);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.MinimizeBox = false;
			this.Name = "DataValueEditorForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Data Values";
			((System.ComponentModel.ISupportInitialize)(this.dataGridValues)).EndInit();
			this.ResumeLayout(false);
		}
	}
}

/*
 * Builds one row per target column in a scrolling panel: a label and a dropdown that lists "(not
 * mapped)" first, then the source columns. The dropdowns go into combos in the same order as
 * targetcolumns, and the OK handler walks combos by index, so that shared order links each choice
 * to its scene column. Cancel has no handler, so it leaves the caller's list untouched.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Maps each target (scene) column to a source (data set) column. On OK the columnmaps list
	/// given to the constructor is rewritten in place with one ColumnMap per mapped column.
	/// </summary>
	public class DataColumnMappingEditForm : Form
	{
		private Label labelTarget;
		private Label labelSource;
		private Panel panelMaps;
		private Button buttonOK;
		private Button buttonCancel;

		private ArrayList targetcolumns;
		private ArrayList columnmaps;
		private ArrayList combos = new ArrayList();

		const string nocolumn = "(not mapped)";

		public DataColumnMappingEditForm(ArrayList target, ArrayList source, ArrayList thiscolumnmaps)
		{
			InitializeComponent();

			targetcolumns = target;
			columnmaps = thiscolumnmaps;

			// One row per target column: its name and a list of the source columns, preset from
			// the existing map.
			for (int i = 0; i < target.Count; i++)
			{
				Label label = new Label();
				label.Location = new Point(4, 7 + i * 27);
				label.Size = new Size(150, 16);
				label.Text = target[i].ToString();
				ComboBox combo = new ComboBox();
				combo.DropDownStyle = ComboBoxStyle.DropDownList;
				combo.Location = new Point(160, 4 + i * 27);
				combo.Size = new Size(180, 21);
				combo.Items.Add(nocolumn);
				foreach (object column in source)
					combo.Items.Add(column.ToString());
				combo.SelectedIndex = 0;
				foreach (ColumnMap m in columnmaps)
				{
					// A saved map is shown only while its data column is still a source column.
					// IndexOf gives -1 for a missing name and 0 for the "(not mapped)" text, and
					// both keep the default. If several maps name this scene column, the last
					// match wins.
					if (m.scenecolumn == label.Text && combo.Items.IndexOf(m.datacolumn) > 0)
						combo.SelectedIndex = combo.Items.IndexOf(m.datacolumn);
				}
				panelMaps.Controls.Add(label);
				panelMaps.Controls.Add(combo);
				combos.Add(combo);
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			columnmaps.Clear();
			for (int i = 0; i < combos.Count; i++)
			{
				ComboBox combo = (ComboBox)combos[i];
				// Index 0 is "(not mapped)", so that row adds nothing and its target gets no
				// ColumnMap at all.
				if (combo.SelectedIndex <= 0)
					continue;
				ColumnMap m = new ColumnMap();
				m.scenecolumn = targetcolumns[i].ToString();
				m.datacolumn = combo.SelectedItem.ToString();
				columnmaps.Add(m);
			}
		}

		private void InitializeComponent()
		{
			this.labelTarget = new Label();
			this.labelSource = new Label();
			this.panelMaps = new Panel();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.labelTarget.AutoSize = true;
			this.labelTarget.Location = new Point(12, 9);
			this.labelTarget.Text = "Scene Column:";
			this.labelSource.AutoSize = true;
			this.labelSource.Location = new Point(168, 9);
			this.labelSource.Text = "Data Column:";
			this.panelMaps.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.panelMaps.AutoScroll = true;
			this.panelMaps.BorderStyle = BorderStyle.FixedSingle;
			this.panelMaps.Name = "panelMaps";
			this.panelMaps.Location = new Point(8, 28);
			this.panelMaps.Size = new Size(368, 200);
			this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Location = new Point(220, 236);
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Location = new Point(301, 236);
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(384, 267);
			this.Controls.Add(this.labelTarget);
			this.Controls.Add(this.labelSource);
			this.Controls.Add(this.panelMaps);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.MinimizeBox = false;
			this.Name = "DataColumnMappingEditForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Column Mapping";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

/*
 * Edits how one scene data item gets its data: no mapping, a static XML value, or a dataset from
 * the director's package plus column mappings. Load turns the type field into a checked radio
 * button and fills the table list, and every radio change runs UpdateMenus to enable only that
 * mode's controls. Set Value reads the schema and current value into a DataSet, edits it in a grid
 * dialog and stores it back as UTF-8 XML text. Set Column Mapping follows the chosen dataset to
 * its datasource, runs its SQL to learn the source column names and hands them, with the schema's
 * columns, to a dialog that edits columnmaps in place. OK writes type, datatable and datavalue
 * back, and closes only when table mode has at least one column map.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.XPath;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using AxDXStudioPlayerDLLLib;
using DXStudioPlayerDLLLib;
using System.Xml.Serialization;
using DevComponents.DotNetBar;

namespace DXStudio
{
    /// <summary>
    /// Dialog that edits one data item's mapping. The caller sets type, schema, datavalue,
    /// datatable and columnmaps before showing it, then reads the same fields back after OK. The
    /// table list holds the director's data sets.
    /// </summary>
    public class DataMappingEditForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBoxScene;
        private System.Windows.Forms.TextBox textBoxItem;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.ComboBox comboBoxDataTable;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton radioButtonMapNone;
        private System.Windows.Forms.RadioButton radioButtonMapValue;
        private System.Windows.Forms.RadioButton radioButtonMapDataTable;
        private DevComponents.DotNetBar.ButtonX buttonSetValue;
        private DevComponents.DotNetBar.ButtonX buttonSetColumnMapping;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        /// <summary>
        /// Set only by the constructor; its pck.Root is read both in Load and when columns are
        /// mapped.
        /// </summary>
        private DirectorForm director;

        /// <summary>
        /// 
        /// Clean up any resources being used.
        /// 
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// 
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// 
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxScene = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxItem = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.radioButtonMapNone = new System.Windows.Forms.RadioButton();
            this.radioButtonMapValue = new System.Windows.Forms.RadioButton();
            this.radioButtonMapDataTable = new System.Windows.Forms.RadioButton();
            this.comboBoxDataTable = new System.Windows.Forms.ComboBox();
            this.buttonSetValue = new DevComponents.DotNetBar.ButtonX();
            this.buttonSetColumnMapping = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(233, 349);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 13;
            this.buttonCancel.Text = "Cancel";
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOK.Location = new System.Drawing.Point(152, 349);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 12;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Scene:";
            // 
            // textBoxScene
            // 
            this.textBoxScene.Location = new System.Drawing.Point(12, 32);
            this.textBoxScene.Name = "textBoxScene";
            this.textBoxScene.ReadOnly = true;
            this.textBoxScene.Size = new System.Drawing.Size(296, 20);
            this.textBoxScene.TabIndex = 1;
            this.textBoxScene.Text = "scene1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Data Item:";
            // 
            // textBoxItem
            // 
            this.textBoxItem.Location = new System.Drawing.Point(12, 72);
            this.textBoxItem.Name = "textBoxItem";
            this.textBoxItem.ReadOnly = true;
            this.textBoxItem.Size = new System.Drawing.Size(296, 20);
            this.textBoxItem.TabIndex = 3;
            this.textBoxItem.Text = "chartvalues";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Description:";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(12, 112);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ReadOnly = true;
            this.textBoxDescription.Size = new System.Drawing.Size(296, 64);
            this.textBoxDescription.TabIndex = 5;
            this.textBoxDescription.Text = "chartvalues";
            // 
            // radioButtonMapNone
            // 
            this.radioButtonMapNone.AutoSize = true;
            this.radioButtonMapNone.Checked = true;
            this.radioButtonMapNone.Location = new System.Drawing.Point(12, 193);
            this.radioButtonMapNone.Name = "radioButtonMapNone";
            this.radioButtonMapNone.Size = new System.Drawing.Size(153, 17);
            this.radioButtonMapNone.TabIndex = 6;
            this.radioButtonMapNone.TabStop = true;
            this.radioButtonMapNone.Text = "No mapping (uses defaults)";
            this.radioButtonMapNone.CheckedChanged += new System.EventHandler(this.radioButtonMapNone_CheckedChanged);
            // 
            // radioButtonMapValue
            // 
            this.radioButtonMapValue.AutoSize = true;
            this.radioButtonMapValue.Location = new System.Drawing.Point(12, 216);
            this.radioButtonMapValue.Name = "radioButtonMapValue";
            this.radioButtonMapValue.Size = new System.Drawing.Size(87, 17);
            this.radioButtonMapValue.TabIndex = 7;
            this.radioButtonMapValue.Text = "Map to value";
            this.radioButtonMapValue.CheckedChanged += new System.EventHandler(this.radioButtonMapValue_CheckedChanged);
            // 
            // radioButtonMapDataTable
            // 
            this.radioButtonMapDataTable.AutoSize = true;
            this.radioButtonMapDataTable.Location = new System.Drawing.Point(12, 265);
            this.radioButtonMapDataTable.Name = "radioButtonMapDataTable";
            this.radioButtonMapDataTable.Size = new System.Drawing.Size(108, 17);
            this.radioButtonMapDataTable.TabIndex = 9;
            this.radioButtonMapDataTable.Text = "Map to data table";
            this.radioButtonMapDataTable.CheckedChanged += new System.EventHandler(this.radioButtonMapDataTable_CheckedChanged);
            // 
            // comboBoxDataTable
            // 
            this.comboBoxDataTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataTable.Location = new System.Drawing.Point(32, 284);
            this.comboBoxDataTable.Name = "comboBoxDataTable";
            this.comboBoxDataTable.Size = new System.Drawing.Size(248, 21);
            this.comboBoxDataTable.TabIndex = 10;
            // 
            // buttonSetValue
            // 
            this.buttonSetValue.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonSetValue.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonSetValue.Location = new System.Drawing.Point(32, 235);
            this.buttonSetValue.Name = "buttonSetValue";
            this.buttonSetValue.Size = new System.Drawing.Size(88, 23);
            this.buttonSetValue.TabIndex = 8;
            this.buttonSetValue.Text = "Set Value...";
            this.buttonSetValue.Click += new System.EventHandler(this.buttonSetValue_Click);
            // 
            // buttonSetColumnMapping
            // 
            this.buttonSetColumnMapping.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonSetColumnMapping.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonSetColumnMapping.Location = new System.Drawing.Point(32, 307);
            this.buttonSetColumnMapping.Name = "buttonSetColumnMapping";
            this.buttonSetColumnMapping.Size = new System.Drawing.Size(144, 23);
            this.buttonSetColumnMapping.TabIndex = 11;
            this.buttonSetColumnMapping.Text = "Set Column Mapping...";
            this.buttonSetColumnMapping.Click += new System.EventHandler(this.buttonSetColumnMapping_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.buttonSetColumnMapping);
            this.panelEx1.Controls.Add(this.buttonSetValue);
            this.panelEx1.Controls.Add(this.comboBoxDataTable);
            this.panelEx1.Controls.Add(this.radioButtonMapNone);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Controls.Add(this.textBoxScene);
            this.panelEx1.Controls.Add(this.textBoxItem);
            this.panelEx1.Controls.Add(this.textBoxDescription);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.buttonCancel);
            this.panelEx1.Controls.Add(this.buttonOK);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.radioButtonMapValue);
            this.panelEx1.Controls.Add(this.radioButtonMapDataTable);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(320, 384);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // DataMappingEditForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(320, 384);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataMappingEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Data Mapping";
            this.Load += new System.EventHandler(this.DataMappingEdit_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// This same list instance is handed to the column mapping dialog, and OK only checks that
        /// it is not empty.
        /// </summary>
        public System.Collections.ArrayList columnmaps = new System.Collections.ArrayList();
        /// <summary>
        /// XML Schema text read by both Set Value and Set Column Mapping, each with an uncaught
        /// LoadXml, so text that is not well-formed XML throws from either button.
        /// </summary>
        public string schema = string.Empty;
        /// <summary>
        /// One of "none", "static" or "table". Load compares it in lower case, and any other value
        /// leaves the designer default of no mapping checked.
        /// </summary>
        public string type = "none";
        /// <summary>
        /// XML text written by Set Value from the edited DataSet. OK clears it in table mode, and
        /// no mapping mode leaves it as it was.
        /// </summary>
        public string datavalue = string.Empty;
        /// <summary>
        /// Id of a dataset element, matched against the table list without regard to case in Load.
        /// OK clears it in static mode, takes it from the list in table mode, and leaves it alone
        /// in no mapping mode.
        /// </summary>
        public string datatable = string.Empty;

        /// <summary>
        /// The director's package is searched for dataset and datasource definitions when columns
        /// are mapped.
        /// </summary>
        public DataMappingEditForm(DirectorForm thisdirector)
        {
            InitializeComponent();

            // Stored after InitializeComponent, which does not use it; it is first read in Load.
            director = thisdirector;
        }

        /// <summary>
        /// Enables only the controls that belong to the checked mapping mode.
        /// </summary>
        private void UpdateMenus()
        {
            if (this.radioButtonMapNone.Checked)
            {
                this.buttonSetValue.Enabled = false;
                this.comboBoxDataTable.Enabled = false;
                this.buttonSetColumnMapping.Enabled = false;
            }
            else if (this.radioButtonMapValue.Checked)
            {
                this.buttonSetValue.Enabled = true;
                this.comboBoxDataTable.Enabled = false;
                this.buttonSetColumnMapping.Enabled = false;
            }
            else if (this.radioButtonMapDataTable.Checked)
            {
                this.buttonSetValue.Enabled = false;
                this.comboBoxDataTable.Enabled = true;
                this.buttonSetColumnMapping.Enabled = true;
            }
        }

        /// <summary>
        /// Only the count is checked, so maps left over from a different table still count as a
        /// mapping.
        /// </summary>
        private bool AnyMappingExists()
        {
            if (columnmaps.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the DataSet from the schema and then the value, so the grid shows the existing
        /// rows in the schema's table layout.
        /// </summary>
        private void buttonSetValue_Click(object sender, System.EventArgs e)
        {
            DataSet set = new DataSet();
            XmlDocument doc2 = new XmlDocument();
            // The schema must be valid XML here, because this load is outside the try.
            doc2.LoadXml(this.schema);
            XmlNodeReader reader = new XmlNodeReader(doc2);
            // The schema is read before the data so ReadXml fills the tables it defines instead of
            // inferring new ones from the value.
            set.ReadXmlSchema(reader);
            XmlDocument doc = new XmlDocument();
            try
            {
                // An empty or unreadable datavalue is ignored, so the grid opens with no rows.
                doc.LoadXml(this.datavalue);
                XmlNodeReader reader2 = new XmlNodeReader(doc);
                set.ReadXml(reader2);
            }
            catch
            {
            }
            DataValueEditorForm form = new DataValueEditorForm();
            // The schema must define a table named "row", because that is the table the grid binds
            // to.
            form.dataGridValues.DataMember = "row";
            form.dataGridValues.DataSource = set;
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                MemoryStream w = new MemoryStream();
                // Encode and decode must use the same encoding so the saved text matches the bytes
                // written.
                XmlTextWriter writer = new XmlTextWriter(w, new UTF8Encoding(false));
                set.WriteXml(writer);
                byte[] buffer = w.ToArray();
                UTF8Encoding encoding = new UTF8Encoding(false);
                // On Cancel, datavalue keeps its old text and the grid edits are dropped.
                this.datavalue = encoding.GetString(buffer);
                w.Close();
            }
            // Disposed after either dialog result.
            form.Dispose();
        }

        /// <summary>
        /// Turns the checked radio button into the type string that Load reads back.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            // No mapping mode changes neither datatable nor datavalue, so they are still there if
            // the dialog is opened again and a mapping mode is picked.
            if (radioButtonMapNone.Checked)
            {
                this.type = "none";
            }
            else if (radioButtonMapValue.Checked)
            {
                this.type = "static";
                this.datatable = string.Empty;
            }
            else
            {
                this.type = "table";
                if (this.comboBoxDataTable.SelectedItem != null)
                {
                    // The list holds the id strings added in Load, so ToString returns the dataset
                    // id.
                    this.datatable = this.comboBoxDataTable.SelectedItem.ToString();
                }
                else
                {
                    this.datatable = string.Empty;
                }
                // Table mode needs at least one column map. Returning here keeps the dialog open,
                // because DialogResult has not been set yet.
                if (!AnyMappingExists())
                {
                    Utils.ShowMessageBox("You must map the columns in the database to the data item in your scene.  Please click 'Set Column Mapping' to do this now.", "No Column Mappings", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Cleared only after the column map check passes, so a rejected OK keeps the old
                // value.
                this.datavalue = string.Empty;
            }
            // The OK button has no DialogResult of its own, so the dialog only closes once the
            // checks above pass.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Runs once when the dialog first shows, after the caller has set the public fields.
        /// </summary>
        private void DataMappingEdit_Load(object sender, System.EventArgs e)
        {
            // type must not be null here.
            this.type = this.type.ToLower();
            if (this.type == "none")
            {
                this.radioButtonMapNone.Checked = true;
            }
            else if (this.type == "static")
            {
                this.radioButtonMapValue.Checked = true;
            }
            else if (this.type == "table")
            {
                this.radioButtonMapDataTable.Checked = true;
            }
            // Only dataset elements that are direct children of the package root are listed, while
            // Set Column Mapping looks one up among all descendants.
            XPathNodeIterator datasets = this.director.pck.Root.CreateNavigator().Select("child::dataset");
            while (datasets.MoveNext())
            {
                // A dataset with no id attribute is listed as an empty entry.
                this.comboBoxDataTable.Items.Add(datasets.Current.GetAttribute("id", ""));
            }
            // Stays -1 when no entry matches datatable.
            int index = -1;
            // The match ignores case. If two entries match, the later one wins.
            for (int i = 0; i < this.comboBoxDataTable.Items.Count; i++)
            {
                if(this.comboBoxDataTable.Items[i].ToString().ToLower() == this.datatable.ToLower())
                {
                    index = i;
                }
            }
            if(index >= 0)
            {
                this.comboBoxDataTable.SelectedIndex = index;
            }
            else if (this.comboBoxDataTable.Items.Count > 0)
            {
                // With no match, the first table is preselected, so OK can store a table the user
                // never picked.
                this.comboBoxDataTable.SelectedIndex = 0;
            }
            // Needed because checking the already-checked None button raises no CheckedChanged.
            UpdateMenus();
        }

        /// <summary>
        /// All three radio handlers share UpdateMenus. Switching buttons raises CheckedChanged on
        /// both the button losing the check and the one gaining it, and since UpdateMenus reads
        /// only the current state, running it twice is harmless.
        /// </summary>
        private void radioButtonMapNone_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateMenus();
        }

        private void radioButtonMapValue_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateMenus();
        }

        private void radioButtonMapDataTable_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateMenus();
        }

        /// <summary>
        /// Builds the target column list from the schema and the source column list from the chosen
        /// dataset's query, then opens the mapping dialog.
        /// </summary>
        private void buttonSetColumnMapping_Click(object sender, System.EventArgs e)
        {
            // No selection, which happens when the package has no datasets, leaves the dialog
            // untouched.
            if (this.comboBoxDataTable.SelectedIndex < 0)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            //
            //  Get the DataTable's current schema 
            //
            System.Data.DataSet ds = new DataSet();
            XmlDocument doc3 = new XmlDocument();
            doc3.LoadXml(this.schema);
            XmlNodeReader reader3 = new XmlNodeReader(doc3);
            // Only the table layout is read here. No data rows are needed to list target columns.
            ds.ReadXmlSchema(reader3);

            ArrayList targetcolumns = new ArrayList();
            // Target columns come from the first table in the schema only.
            foreach (DataColumn column in ds.Tables[0].Columns)
            {
                targetcolumns.Add(column.ColumnName);
            }

            ArrayList sourcecolumns = new ArrayList();
            string datatableid = this.comboBoxDataTable.SelectedItem.ToString();
            if (datatableid == null)
            {
                return;
            }

            XPathNavigator nav = this.director.pck.Root.CreateNavigator();
            // The id is placed inside a double-quoted XPath literal, so ids must not contain a
            // double quote.
            XPathNodeIterator datatables = nav.Select("descendant::dataset[attribute::id=\"" + datatableid + "\"]");
            // A dataset id missing from the package ends the click without any message.
            if (!datatables.MoveNext())
            {
                return;
            }
            // The datasourceid attribute links the dataset to the datasource element that holds
            // its connection details.
            string datasourceid = datatables.Current.GetAttribute("datasourceid", "");
            string SQL = datatables.Current.GetAttribute("sql", "");

            XPathNodeIterator datasources = nav.Select("descendant::datasource[attribute::id=\"" + datasourceid + "\"]");
            if (!datasources.MoveNext())
            {
                return;
            }
            //  Get connection details
            string type = datasources.Current.GetAttribute("type", "");
            string connection = datasources.Current.GetAttribute("connectionstring", "");

            // Runs the table's SQL only to learn the source column names.
            ExecuteSQLForm sqlform = new ExecuteSQLForm(this.director);
            sqlform.ConnectionType = type;
            sqlform.ConnectionString = connection;
            sqlform.SQL = SQL;
            // Which result view is read below depends on uselistview after this call.
            sqlform.Execute();

            if (sqlform.uselistview)
            {
                foreach (ColumnHeader column in sqlform.listViewResults.Columns)
                {
                    sourcecolumns.Add(column.Text);
                }
            }
            else
            {
                // The grid's DataSource must be a DataSet or null for this cast.
                DataSet result = (DataSet)sqlform.dataGridResults.DataSource;
                if (result != null)
                {
                    // Only the first table of the query result supplies source column names.
                    foreach (DataColumn column in result.Tables[0].Columns)
                    {
                        sourcecolumns.Add(column.ColumnName);
                    }
                }
            }
            Cursor.Current = Cursors.Default;

            // With no target columns there is nothing to map, so the mapping dialog is not shown.
            if (targetcolumns.Count == 0)
            {
                return;
            }

            // Nothing is read back after OK, so mapping changes only take effect through the list
            // passed in.
            DataColumnMappingEditForm form = new DataColumnMappingEditForm(targetcolumns, sourcecolumns, this.columnmaps);
            if(form.ShowDialog(this) == DialogResult.OK)
            {
            }
        }
    }
}

/*
 * A dialog edits one data set's settings: its name, its content kind (empty, user data or
 * auto-fill) and, for auto-fill, a data source listed in the director's package XML, a SELECT
 * statement or stored procedure call, and a refresh interval. The caller sets the public fields,
 * shows the form, and reads them back after OK. Load copies the fields into the controls, and
 * CommitValues copies them out again. Helper controls such as table pick, sort checkbox, sort
 * column and sort order set a pending flag and call CommitValues. CommitValues runs
 * ValidateStatement, which rewrites the statement text word by word. The active flag keeps the
 * handlers quiet while Load fills the controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DXStudio
{
	public class DataSetForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private DevComponents.DotNetBar.PanelEx panelEx1;
		private System.Windows.Forms.Label label1;
		private DXStudio.Gadgets.GroupPanel groupBox1;
		private System.Windows.Forms.ComboBox comboBoxDataSource;
		private System.Windows.Forms.TextBox textBoxStatement;
		private DevComponents.DotNetBar.ButtonX buttonPickSortColumn;
		private ComboBox comboBoxSortOrder;
		private DevComponents.DotNetBar.ButtonX buttonExecute;
		private Label label2;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private DevComponents.DotNetBar.ButtonX buttonCancel;
		private TextBox textBoxName;
		private DevComponents.DotNetBar.ButtonX buttonPickTable;
		private CheckBox checkBoxSort;
		private Label label3;
		private Panel panelSelect;
		private Panel panelStoredProcedure;
		private Label label4;
		private ComboBox comboBoxStoredProcedure;
		private DevComponents.DotNetBar.ButtonX buttonRefreshStoredProcedures;
		private ComboBox comboBoxAccessMethod;
		private Label label5;
		private TextBox textBoxParameters;
		private Label label6;
		private TextBox textBoxRefreshInterval;
		private DevComponents.DotNetBar.ButtonX buttonSetValue;
		private RadioButton radioButtonEmpty;
		private RadioButton radioButtonUserData;
		private RadioButton radioButtonAutoFill;
		private Panel panelAutoFill;

		/// <summary>
		/// Becomes true only at the end of formDataSet_Load and is never reset.
		/// </summary>
		private bool active = false;

		/// <summary>
		/// Supplies pck.Root, whose datasource children fill the source list, and is passed to the
		/// table picker and test dialogs.
		/// </summary>
		public DirectorForm director = null;

		/// <summary>
		/// Input and output of the dialog: set before showing, and rewritten by CommitValues.
		/// </summary>
		public string DataSetName = null;
		public string DataConnectionName = null;
		public string DataSQL = null;

		public string schema = string.Empty;
		public string type = "none";
		public string datavalue = string.Empty;
		public string datatable = String.Empty;
		/// <summary>
		/// Kept as text and not parsed here. CommitValues writes "10" for the empty and user-data
		/// kinds.
		/// </summary>
		public string RefreshInterval = "10.0";

		/// <summary>
		/// Load treats "empty" and "userdata" without regard to case, and anything else as
		/// auto-fill.
		/// </summary>
		public string Content = "empty";

		/// <summary>
		/// The table picked last. It is used only while applyhelpertable is pending.
		/// </summary>
		private string table = string.Empty;
		private bool sort = false;
		private bool desc = false;
		/// <summary>
		/// Used when sorting is switched on before any column has been picked.
		/// </summary>
		private string sortcol = "Id";

		/// <summary>
		/// Filled by GetSelConnInfo, so each reader calls that first to match the current
		/// selection.
		/// </summary>
		private string selconntype = string.Empty;
		private string selconnstring = string.Empty;

		/// <summary>
		/// Edited through SceneDataEditForm and exposed through UserSchema and UserData.
		/// </summary>
		private string userschema = string.Empty;
		private string userdata = string.Empty;

		/// <summary>
		/// One-shot requests that ValidateStatement consumes.
		/// </summary>
		private bool applyhelpertable = false;
		private bool applyhelpersort = false;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.comboBoxDataSource = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new DXStudio.Gadgets.GroupPanel();
			this.textBoxStatement = new System.Windows.Forms.TextBox();
			this.buttonExecute = new DevComponents.DotNetBar.ButtonX();
			this.buttonPickSortColumn = new DevComponents.DotNetBar.ButtonX();
			this.comboBoxSortOrder = new System.Windows.Forms.ComboBox();
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.buttonPickTable = new DevComponents.DotNetBar.ButtonX();
			this.checkBoxSort = new System.Windows.Forms.CheckBox();
			this.comboBoxAccessMethod = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.panelSelect = new System.Windows.Forms.Panel();
			this.panelStoredProcedure = new System.Windows.Forms.Panel();
			this.textBoxParameters = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.buttonRefreshStoredProcedures = new DevComponents.DotNetBar.ButtonX();
			this.label4 = new System.Windows.Forms.Label();
			this.comboBoxStoredProcedure = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.textBoxRefreshInterval = new System.Windows.Forms.TextBox();
			this.radioButtonEmpty = new System.Windows.Forms.RadioButton();
			this.radioButtonUserData = new System.Windows.Forms.RadioButton();
			this.radioButtonAutoFill = new System.Windows.Forms.RadioButton();
			this.buttonSetValue = new DevComponents.DotNetBar.ButtonX();
			this.panelAutoFill = new System.Windows.Forms.Panel();
			this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
			this.groupBox1.SuspendLayout();
			this.panelSelect.SuspendLayout();
			this.panelStoredProcedure.SuspendLayout();
			this.panelAutoFill.SuspendLayout();
			this.panelEx1.SuspendLayout();
			this.SuspendLayout();
			// 
			// comboBoxDataSource
			// 
			this.comboBoxDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDataSource.Location = new System.Drawing.Point(1, 17);
			this.comboBoxDataSource.Name = "comboBoxDataSource";
			this.comboBoxDataSource.Size = new System.Drawing.Size(192, 21);
			this.comboBoxDataSource.TabIndex = 1;
			this.comboBoxDataSource.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataSource_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(-2, 1);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(70, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Data Source:";
			// 
			// groupBox1
			// 
			this.groupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
			this.groupBox1.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
			this.groupBox1.Controls.Add(this.textBoxStatement);
			this.groupBox1.Controls.Add(this.buttonExecute);
			this.groupBox1.Location = new System.Drawing.Point(1, 217);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(304, 119);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Execute Statement";
			// 
			// textBoxStatement
			// 
			this.textBoxStatement.AcceptsReturn = true;
			this.textBoxStatement.AcceptsTab = true;
			this.textBoxStatement.Location = new System.Drawing.Point(16, 24);
			this.textBoxStatement.Multiline = true;
			this.textBoxStatement.Name = "textBoxStatement";
			this.textBoxStatement.Size = new System.Drawing.Size(272, 64);
			this.textBoxStatement.TabIndex = 7;
			this.textBoxStatement.TextChanged += new System.EventHandler(this.textBoxStatement_TextChanged);
			// 
			// buttonExecute
			// 
			this.buttonExecute.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonExecute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonExecute.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.buttonExecute.Location = new System.Drawing.Point(208, 92);
			this.buttonExecute.Name = "buttonExecute";
			this.buttonExecute.Size = new System.Drawing.Size(80, 21);
			this.buttonExecute.TabIndex = 8;
			this.buttonExecute.Text = "Test";
			this.buttonExecute.Click += new System.EventHandler(this.buttonExecute_Click);
			// 
			// buttonPickSortColumn
			// 
			this.buttonPickSortColumn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonPickSortColumn.Location = new System.Drawing.Point(8, 80);
			this.buttonPickSortColumn.Name = "buttonPickSortColumn";
			this.buttonPickSortColumn.Size = new System.Drawing.Size(192, 23);
			this.buttonPickSortColumn.TabIndex = 2;
			this.buttonPickSortColumn.Text = "Pick Sort Column...";
			this.buttonPickSortColumn.Click += new System.EventHandler(this.buttonPickSortColumn_Click);
			// 
			// comboBoxSortOrder
			// 
			this.comboBoxSortOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSortOrder.Items.AddRange(new object[] {
																   "ascending",
																   "descending"});
			this.comboBoxSortOrder.Location = new System.Drawing.Point(216, 80);
			this.comboBoxSortOrder.Name = "comboBoxSortOrder";
			this.comboBoxSortOrder.Size = new System.Drawing.Size(96, 21);
			this.comboBoxSortOrder.TabIndex = 1;
			this.comboBoxSortOrder.SelectedIndexChanged += new System.EventHandler(this.comboBoxSortOrder_SelectedIndexChanged);
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(162, 476);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 24);
			this.buttonOK.TabIndex = 7;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(243, 476);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(72, 24);
			this.buttonCancel.TabIndex = 8;
			this.buttonCancel.Text = "Cancel";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(38, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Name:";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(12, 25);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(304, 20);
			this.textBoxName.TabIndex = 1;
			// 
			// buttonPickTable
			// 
			this.buttonPickTable.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonPickTable.Location = new System.Drawing.Point(8, 8);
			this.buttonPickTable.Name = "buttonPickTable";
			this.buttonPickTable.Size = new System.Drawing.Size(192, 23);
			this.buttonPickTable.TabIndex = 11;
			this.buttonPickTable.Text = "Pick Table...";
			this.buttonPickTable.Click += new System.EventHandler(this.buttonPickTable_Click);
			// 
			// checkBoxSort
			// 
			this.checkBoxSort.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxSort.Location = new System.Drawing.Point(8, 48);
			this.checkBoxSort.Name = "checkBoxSort";
			this.checkBoxSort.Size = new System.Drawing.Size(184, 24);
			this.checkBoxSort.TabIndex = 0;
			this.checkBoxSort.Text = "Sort results by a column";
			this.checkBoxSort.CheckedChanged += new System.EventHandler(this.checkBoxSort_CheckedChanged);
			// 
			// comboBoxAccessMethod
			// 
			this.comboBoxAccessMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAccessMethod.Items.AddRange(new object[] {
																	  "SELECT statement (default)",
																	  "Stored Procedure"});
			this.comboBoxAccessMethod.Location = new System.Drawing.Point(1, 57);
			this.comboBoxAccessMethod.Name = "comboBoxAccessMethod";
			this.comboBoxAccessMethod.Size = new System.Drawing.Size(192, 21);
			this.comboBoxAccessMethod.TabIndex = 5;
			this.comboBoxAccessMethod.SelectedIndexChanged += new System.EventHandler(this.comboBoxAccessMethod_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(-2, 41);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(84, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Access Method:";
			// 
			// panelSelect
			// 
			this.panelSelect.Controls.Add(this.buttonPickTable);
			this.panelSelect.Controls.Add(this.comboBoxSortOrder);
			this.panelSelect.Controls.Add(this.buttonPickSortColumn);
			this.panelSelect.Controls.Add(this.checkBoxSort);
			this.panelSelect.Location = new System.Drawing.Point(-7, 89);
			this.panelSelect.Name = "panelSelect";
			this.panelSelect.Size = new System.Drawing.Size(320, 120);
			this.panelSelect.TabIndex = 7;
			// 
			// panelStoredProcedure
			// 
			this.panelStoredProcedure.Controls.Add(this.textBoxParameters);
			this.panelStoredProcedure.Controls.Add(this.label5);
			this.panelStoredProcedure.Controls.Add(this.buttonRefreshStoredProcedures);
			this.panelStoredProcedure.Controls.Add(this.label4);
			this.panelStoredProcedure.Controls.Add(this.comboBoxStoredProcedure);
			this.panelStoredProcedure.Location = new System.Drawing.Point(-7, 89);
			this.panelStoredProcedure.Name = "panelStoredProcedure";
			this.panelStoredProcedure.Size = new System.Drawing.Size(320, 120);
			this.panelStoredProcedure.TabIndex = 0;
			// 
			// textBoxParameters
			// 
			this.textBoxParameters.Location = new System.Drawing.Point(8, 64);
			this.textBoxParameters.Name = "textBoxParameters";
			this.textBoxParameters.Size = new System.Drawing.Size(304, 20);
			this.textBoxParameters.TabIndex = 4;
			this.textBoxParameters.TextChanged += new System.EventHandler(this.textBoxParameters_TextChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(5, 48);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(63, 13);
			this.label5.TabIndex = 3;
			this.label5.Text = "Parameters:";
			// 
			// buttonRefreshStoredProcedures
			// 
			this.buttonRefreshStoredProcedures.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonRefreshStoredProcedures.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.buttonRefreshStoredProcedures.Location = new System.Drawing.Point(244, 23);
			this.buttonRefreshStoredProcedures.Name = "buttonRefreshStoredProcedures";
			this.buttonRefreshStoredProcedures.Size = new System.Drawing.Size(66, 23);
			this.buttonRefreshStoredProcedures.TabIndex = 2;
			this.buttonRefreshStoredProcedures.Text = "Refresh";
			this.buttonRefreshStoredProcedures.Click += new System.EventHandler(this.buttonRefreshStoredProcedures_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(5, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(93, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Stored Procedure:";
			// 
			// comboBoxStoredProcedure
			// 
			this.comboBoxStoredProcedure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxStoredProcedure.Location = new System.Drawing.Point(8, 24);
			this.comboBoxStoredProcedure.Name = "comboBoxStoredProcedure";
			this.comboBoxStoredProcedure.Size = new System.Drawing.Size(224, 21);
			this.comboBoxStoredProcedure.TabIndex = 1;
			this.comboBoxStoredProcedure.SelectedIndexChanged += new System.EventHandler(this.comboBoxStoredProcedures_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(200, 1);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(99, 13);
			this.label6.TabIndex = 2;
			this.label6.Text = "Refresh Interval (s):";
			// 
			// textBoxRefreshInterval
			// 
			this.textBoxRefreshInterval.Location = new System.Drawing.Point(203, 17);
			this.textBoxRefreshInterval.Name = "textBoxRefreshInterval";
			this.textBoxRefreshInterval.Size = new System.Drawing.Size(48, 20);
			this.textBoxRefreshInterval.TabIndex = 3;
			// 
			// radioButtonEmpty
			// 
			this.radioButtonEmpty.AutoSize = true;
			this.radioButtonEmpty.Checked = true;
			this.radioButtonEmpty.Location = new System.Drawing.Point(12, 57);
			this.radioButtonEmpty.Name = "radioButtonEmpty";
			this.radioButtonEmpty.Size = new System.Drawing.Size(54, 17);
			this.radioButtonEmpty.TabIndex = 2;
			this.radioButtonEmpty.TabStop = true;
			this.radioButtonEmpty.Text = "Empty";
			this.radioButtonEmpty.CheckedChanged += new System.EventHandler(this.radioButtonEmpty_CheckedChanged);
			// 
			// radioButtonUserData
			// 
			this.radioButtonUserData.AutoSize = true;
			this.radioButtonUserData.Location = new System.Drawing.Point(12, 81);
			this.radioButtonUserData.Name = "radioButtonUserData";
			this.radioButtonUserData.Size = new System.Drawing.Size(73, 17);
			this.radioButtonUserData.TabIndex = 3;
			this.radioButtonUserData.Text = "User Data";
			this.radioButtonUserData.CheckedChanged += new System.EventHandler(this.radioButtonUserData_CheckedChanged);
			// 
			// radioButtonAutoFill
			// 
			this.radioButtonAutoFill.AutoSize = true;
			this.radioButtonAutoFill.Location = new System.Drawing.Point(12, 105);
			this.radioButtonAutoFill.Name = "radioButtonAutoFill";
			this.radioButtonAutoFill.Size = new System.Drawing.Size(62, 17);
			this.radioButtonAutoFill.TabIndex = 5;
			this.radioButtonAutoFill.Text = "Auto-Fill";
			this.radioButtonAutoFill.CheckedChanged += new System.EventHandler(this.radioButtonAutoFill_CheckedChanged);
			// 
			// buttonSetValue
			// 
			this.buttonSetValue.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonSetValue.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.buttonSetValue.Location = new System.Drawing.Point(108, 78);
			this.buttonSetValue.Name = "buttonSetValue";
			this.buttonSetValue.Size = new System.Drawing.Size(100, 23);
			this.buttonSetValue.TabIndex = 4;
			this.buttonSetValue.Text = "Set Values...";
			this.buttonSetValue.Click += new System.EventHandler(this.buttonSetValue_Click);
			// 
			// panelAutoFill
			// 
			this.panelAutoFill.Controls.Add(this.panelStoredProcedure);
			this.panelAutoFill.Controls.Add(this.label1);
			this.panelAutoFill.Controls.Add(this.groupBox1);
			this.panelAutoFill.Controls.Add(this.label6);
			this.panelAutoFill.Controls.Add(this.textBoxRefreshInterval);
			this.panelAutoFill.Controls.Add(this.comboBoxDataSource);
			this.panelAutoFill.Controls.Add(this.comboBoxAccessMethod);
			this.panelAutoFill.Controls.Add(this.label3);
			this.panelAutoFill.Controls.Add(this.panelSelect);
			this.panelAutoFill.Location = new System.Drawing.Point(11, 130);
			this.panelAutoFill.Name = "panelAutoFill";
			this.panelAutoFill.Size = new System.Drawing.Size(306, 339);
			this.panelAutoFill.TabIndex = 6;
			// 
			// panelEx1
			// 
			this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
			this.panelEx1.Controls.Add(this.label2);
			this.panelEx1.Controls.Add(this.buttonOK);
			this.panelEx1.Controls.Add(this.panelAutoFill);
			this.panelEx1.Controls.Add(this.buttonCancel);
			this.panelEx1.Controls.Add(this.radioButtonAutoFill);
			this.panelEx1.Controls.Add(this.buttonSetValue);
			this.panelEx1.Controls.Add(this.radioButtonUserData);
			this.panelEx1.Controls.Add(this.radioButtonEmpty);
			this.panelEx1.Controls.Add(this.textBoxName);
			this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx1.Location = new System.Drawing.Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(327, 512);
			// 
			// 
			// 
			this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelEx1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Center;
			this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 0;
			// 
			// DataSetForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(327, 512);
			this.Controls.Add(this.panelEx1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DataSetForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Data Set";
			this.Load += new System.EventHandler(this.formDataSet_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panelSelect.ResumeLayout(false);
			this.panelStoredProcedure.ResumeLayout(false);
			this.panelStoredProcedure.PerformLayout();
			this.panelAutoFill.ResumeLayout(false);
			this.panelAutoFill.PerformLayout();
			this.panelEx1.ResumeLayout(false);
			this.panelEx1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region Constructors
		/// <summary>
		/// The director must already hold a loaded package, because Load and GetSelConnInfo
		/// navigate director.pck.Root.
		/// </summary>
		public DataSetForm(DirectorForm thisdirector)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			director = thisdirector;

		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Rewrites the statement text from the pending helper requests (table pick, sort change).
		/// Each request applies once: both flags are cleared before returning.
		/// </summary>
		private void ValidateStatement()
		{
			string sql = textBoxStatement.Text;
			string usql = sql.ToUpper();

			// Without a table pick, a statement lacking SELECT, such as a procedure call, goes
			// through the word loop unchanged apart from spacing.
			if (usql.IndexOf("SELECT") < 0)
			{
				if (applyhelpertable)
				{
					// With no SELECT present, a table pick replaces the whole text with a stub;
					// the FROM branch of the word loop then adds the picked table.
					sql = "SELECT * FROM";
				}
			}

			// When sorting was switched off, nothing is appended here. Instead, the ORDER branch
			// of the word loop removes the clause.
			if (applyhelpersort)
			{
				if (sort)
				{
					if (usql.IndexOf("ORDER BY") < 0)
					{
						// A sort is always appended as ASC; the word loop below turns it into DESC
						// when desc is set.
						sql = sql + " ORDER BY " + sortcol + " ASC";
					}
					else
					{
						// 8 is the length of "ORDER BY", so a statement that ends with it keeps
						// working. For example, "SELECT * FROM T ORDER BY Name DESC" becomes
						// "SELECT * FROM T ORDER BY Id ASC". Offsets taken from usql are applied to
						// sql, so both must have the same length.
						int n = usql.IndexOf("ORDER BY") + 8;
						sql = sql.Substring(0, n) + " " + sortcol + " ASC";
					}
				}
			}

			// A typed ORDER BY is mirrored into the checkbox. Once the form is active, setting
			// Checked runs checkBoxSort_CheckedChanged, which calls back into this method through
			// CommitValues.
			if ((usql.IndexOf("ORDER BY") >= 0) && (!applyhelpersort) && (!sort))
			{
				sort = true;
				checkBoxSort.Checked = sort;
			}

			string finsql = string.Empty;
			// Splits on single spaces only, so keywords are matched as whole words.
			string[] words = sql.Split(' ');
			bool wok;
			int nskip = 0;
			// Example table pick of Customers: "SELECT * FROM Orders ORDER BY Id ASC" gives
			// "SELECT" and "*", then "FROM Customers", skips "Orders", and keeps the rest. The
			// result is "SELECT * FROM Customers ORDER BY Id ASC". The keyword branches are tested
			// before nskip, so a keyword directly after FROM is not skipped.
			foreach(string s in words)
			{
				string sp = s.ToUpper();
				wok = true;
				if (sp == "SELECT")
				{
					wok = true;
				}
				else if (sp == "FROM")
				{
					if (applyhelpertable)
					{
						// Drops the one word after FROM, the previous table name, in favour of the
						// picked table.
						nskip = 1;
						finsql += "FROM " + table + " ";
						wok = false;
					}
					else
					{
						wok = true;
					}
				}
				else if ( (sp == "ORDER") && (!sort) && (applyhelpersort) )
				{
					wok = false;
					// Unsorting drops ORDER and everything after it; 999 only needs to exceed the
					// remaining word count.
					nskip = 999;
				}
				else if ( (sp == "ASC") && (sort) && (desc) && (applyhelpersort) )
				{
					finsql += "DESC ";
					wok = false;
				}
				else if ( (sp == "DESC") && (sort) && (!desc) && (applyhelpersort) )
				{
					finsql += "ASC ";
					wok = false;
				}
				else if (nskip > 0)
				{
					wok = false;
					nskip--;
				}
				if (wok)
				{
					finsql += s + " ";
				}
			}
			// Removes the trailing space added after each word. The statement is therefore
			// re-spaced on every commit, even when no helper is pending.
			finsql = finsql.Trim();

			if (applyhelpersort) applyhelpersort = false;
			if (applyhelpertable) applyhelpertable = false;

			textBoxStatement.Text = finsql;
		}

		/// <summary>
		/// Normalizes the statement first, then copies the dialog state into the public fields read
		/// by the caller. Connection, SQL and interval are kept only for auto-fill.
		/// </summary>
		private void CommitValues()
		{
			ValidateStatement();

			DataSetName = textBoxName.Text;

			if (radioButtonEmpty.Checked)
			{
				Content = "empty";
				DataConnectionName = string.Empty;
				DataSQL = string.Empty;
				// The typed interval is discarded unless auto-fill is chosen.
				RefreshInterval = "10";
			}
			else if (radioButtonUserData.Checked)
			{
				Content = "userdata";
				DataConnectionName = string.Empty;
				DataSQL = string.Empty;
				RefreshInterval = "10";
			}
			else
			{
				Content = "autofill";
				// On the drop-down list this is the selected datasource id, or empty when none is
				// selected.
				DataConnectionName = comboBoxDataSource.Text;
				DataSQL = textBoxStatement.Text;
				RefreshInterval = textBoxRefreshInterval.Text;
			}

		}

		/// <summary>
		/// Statement and helper controls need a selected source. The sort column and order controls
		/// also need the checkbox, so they are enabled only while sorting is on.
		/// </summary>
		private void UpdateStatus()
		{
			if (comboBoxDataSource.SelectedIndex >= 0)
			{
				buttonPickTable.Enabled = true;

				textBoxStatement.Enabled = true;
				buttonExecute.Enabled = true;

				checkBoxSort.Enabled = true;
				buttonPickSortColumn.Enabled = checkBoxSort.Checked;
				comboBoxSortOrder.Enabled = checkBoxSort.Checked;
			}
			else
			{
				buttonPickTable.Enabled = false;

				textBoxStatement.Enabled = false;
				buttonExecute.Enabled = false;

				checkBoxSort.Enabled = false;
				buttonPickSortColumn.Enabled = false;
				comboBoxSortOrder.Enabled = false;
			}

			// Rebuilding the list can switch panels, because a new source type may change the
			// access methods offered.
			BuildAccessMethods();
		}

		/// <summary>
		/// Stored procedures are offered only for "oledb" sources. A non-empty statement without
		/// SELECT is taken as a procedure call. Setting SelectedIndex runs
		/// comboBoxAccessMethod_SelectedIndexChanged, and index 1 connects to the source once the
		/// form is active.
		/// </summary>
		private void BuildAccessMethods()
		{
			comboBoxAccessMethod.Items.Clear();

			if (comboBoxDataSource.SelectedIndex < 0) return;

			GetSelConnInfo();

			string seltype = selconntype;

			string sql = textBoxStatement.Text;
			sql = sql.ToUpper();

			// Any type other than "oledb", "web" included, gets only the SELECT entry.
			if (seltype == "oledb")
			{
				comboBoxAccessMethod.Items.Add("SELECT statement (default)");
				comboBoxAccessMethod.Items.Add("Stored Procedure");

				if ((sql.IndexOf("SELECT") >= 0) || (sql.Length == 0))
				{
					comboBoxAccessMethod.SelectedIndex = 0;
				}
				else
				{
					// The statement is a procedure call, for example one written by UpdateSP.
					comboBoxAccessMethod.SelectedIndex = 1;
				}
			} 
			else if (seltype == "web")
			{
				comboBoxAccessMethod.Items.Add("SELECT statement (default)");
				comboBoxAccessMethod.SelectedIndex = 0;
			}
			else
			{
				comboBoxAccessMethod.Items.Add("SELECT statement (default)");
				comboBoxAccessMethod.SelectedIndex = 0;
			}

		}

		#endregion

		#region EventHandlers

		private void buttonPickTable_Click(object sender, System.EventArgs e)
		{
			// Table listing needs a source's connection type and string.
			if (comboBoxDataSource.SelectedIndex < 0) return;

			// Values are committed before and after the picker, so the statement is normalized
			// even when the picker is cancelled.
			TableListForm form = new TableListForm(director, false);
			CommitValues();

			GetSelConnInfo();

			form.ConnectionType = selconntype;
			form.ConnectionString = selconnstring;
			if (form.ShowDialog(this) != DialogResult.OK) return;
			table = form.TableName;
			// ValidateStatement then replaces the word after FROM. When the text has no SELECT, it
			// builds "SELECT * FROM" plus the table instead.
			applyhelpertable = true;
			CommitValues();
		}

		private void buttonPickSortColumn_Click(object sender, System.EventArgs e)
		{
			ColumnListForm form = new ColumnListForm();

			GetSelConnInfo();

			form.ConnectionType = selconntype;
			form.ConnectionString = selconnstring;
			form.SQL = textBoxStatement.Text;
			if (form.ShowDialog(this) != DialogResult.OK) return;
			sortcol = form.ColumnName;
			// The button is enabled only while the checkbox is ticked, so sort is normally already
			// true here.
			sort = true;
			applyhelpersort = true;
			CommitValues();
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// The designer sets DialogResult to OK on this button, so the form closes after the
			// fields are written.
			CommitValues();
		}

		/// <summary>
		/// active stays false until the end, so the checkbox, sort order and data source handlers
		/// skip their commit and status work while the fields are loaded, and the access method
		/// handler does not connect to list stored procedures (Refresh does).
		/// </summary>
		private void formDataSet_Load(object sender, System.EventArgs e)
		{

			comboBoxSortOrder.SelectedIndex = 0;
			comboBoxAccessMethod.SelectedIndex = 0;

			comboBoxDataSource.Items.Clear();

			// Lists the id of every datasource child of the package root, in document order.
			System.Xml.XPath.XPathNavigator nav = director.pck.Root.CreateNavigator();
			System.Xml.XPath.XPathNodeIterator iter = nav.Select("child::datasource");	
			while (iter.MoveNext())
			{
				System.Xml.XmlNode node = ((System.Xml.IHasXmlNode)iter.Current).GetNode();
				comboBoxDataSource.Items.Add(XmlRW.GetAString(node, "id"));
			}

			// Defaults to the first source. The caller's values set below then take over.
			if (comboBoxDataSource.Items.Count > 0)
				comboBoxDataSource.SelectedIndex = 0;

			textBoxName.Text = DataSetName;
			comboBoxDataSource.Text = DataConnectionName;
			textBoxStatement.Text = DataSQL;

			if (Content.ToLower() == "empty")
			{
				radioButtonEmpty.Checked = true;
			}
			else if (Content.ToLower() == "userdata")
			{
				radioButtonUserData.Checked = true;
			}
			else
			{
				// Checking a radio button runs its handler, which calls UpdateMenus while active
				// is still false.
				radioButtonAutoFill.Checked = true;
			}

			textBoxRefreshInterval.Text = RefreshInterval;

			// Cleared so this first ValidateStatement only normalizes the loaded text and does not
			// apply a helper.
			applyhelpersort = false;
			applyhelpertable = false;

			// Starts in the SELECT view. UpdateStatus then rebuilds the access methods and may
			// switch to the procedure view when the statement lacks SELECT.
			panelStoredProcedure.Visible = false;
			panelSelect.Visible = true;

			ValidateStatement();

			UpdateStatus();

			UpdateMenus();

			active = true;

		}

		private void checkBoxSort_CheckedChanged(object sender, System.EventArgs e)
		{
			// Tracked even while inactive, because ValidateStatement sets the checkbox during
			// load.
			sort = checkBoxSort.Checked;
			if (active)
			{
				// Checking the box on "SELECT * FROM T" with the default column gives "SELECT *
				// FROM T ORDER BY Id ASC". Unchecking it drops everything from ORDER onward.
				applyhelpersort = true;
				UpdateStatus();
				CommitValues();
			}
		}

		private void comboBoxSortOrder_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (active)
			{
				// Index 0 is "ascending" and 1 is "descending".
				desc = comboBoxSortOrder.SelectedIndex > 0;
				// Switching to descending turns "... ORDER BY Id ASC" into "... ORDER BY Id DESC".
				// While sort is false, neither ASC nor DESC is rewritten.
				applyhelpersort = true;
				CommitValues();
			}
		}

		private void comboBoxDataSource_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (active)
			{
				// A new source may have a different type, so the access method list is rebuilt.
				UpdateStatus();
			}
		}

		private void buttonExecute_Click(object sender, System.EventArgs e)
		{
			if (comboBoxDataSource.SelectedIndex < 0) return;

			// Tests the current statement against the selected source in a separate dialog. Its
			// result is not used here.
			ExecuteSQLForm form = new ExecuteSQLForm(director);

			GetSelConnInfo();

			form.ConnectionType = selconntype;
			form.ConnectionString = selconnstring;
			form.SQL = textBoxStatement.Text;

			form.ShowDialog(this);

		}

		/// <summary>
		/// Leaves both values empty when nothing is selected or no datasource element has a
		/// matching id. The first match wins.
		/// </summary>
		private void GetSelConnInfo()
		{

			selconntype = string.Empty;
			selconnstring = string.Empty;

			if (comboBoxDataSource.SelectedIndex < 0) return;

			System.Xml.XPath.XPathNavigator nav = director.pck.Root.CreateNavigator();
			// The XPath filter compares the id attribute with the selected item's text.
			System.Xml.XPath.XPathNodeIterator iter = nav.Select("child::datasource[attribute::id=\"" + comboBoxDataSource.SelectedItem.ToString() + "\"]");	
			if (iter.MoveNext())
			{
				System.Xml.XmlNode node = ((System.Xml.IHasXmlNode)iter.Current).GetNode();
				selconntype = XmlRW.GetAString(node, "type");
				selconnstring = XmlRW.GetAString(node, "connectionstring");
			}

		}

		private void comboBoxStoredProcedures_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateSP();
		}

		private void UpdateSP()
		{
			// With no procedure selected, SelectedItem adds nothing, leaving a space followed by
			// the parameters.
			textBoxStatement.Text = comboBoxStoredProcedure.SelectedItem + " " + textBoxParameters.Text;
		}

		private void buttonRefreshStoredProcedures_Click(object sender, System.EventArgs e)
		{
			RefreshStoredProcedures();
		}

		private void RefreshStoredProcedures()
		{
			if (comboBoxDataSource.SelectedIndex < 0) return;

			GetSelConnInfo();

			try
			{
				// Every procedure of the source. Column 2 of the ODBC procedures collection is
				// PROCEDURE_NAME.
				System.Data.DataTable table = OdbcCatalog.GetSchema(selconnstring, "Procedures");

				// The list is cleared only after the schema read succeeds, so a failed connection
				// leaves the previous entries in place.
				comboBoxStoredProcedure.Items.Clear();
				foreach(System.Data.DataRow row in table.Rows)
				{
					comboBoxStoredProcedure.Items.Add(row.ItemArray.GetValue(2).ToString());
				}
			}
			catch
			{

				// Any exception from the schema read ends here.
				Utils.ShowMessageBox("Could not connect to data source - check connection string and password.", 
					"Connection Failed", MessageBoxButtons.OK, MessageBoxIcon.Stop);

			}

		}

		private void comboBoxAccessMethod_SelectedIndexChanged(object sender, System.EventArgs e)
		{

			int n = comboBoxAccessMethod.SelectedIndex;

			// Every index other than 0, including -1 after the list is cleared, shows the stored
			// procedure panel.
			if (n == 0)
			{
				panelStoredProcedure.Visible = false;
				panelSelect.Visible = true;
			}
			else
			{
				panelStoredProcedure.Visible = true;
				panelSelect.Visible = false;
				if (active)
					RefreshStoredProcedures();
			}

		}

		private void textBoxParameters_TextChanged(object sender, System.EventArgs e)
		{
			UpdateSP();
		}

		private void textBoxStatement_TextChanged(object sender, System.EventArgs e)
		{

		}

		private void buttonSetValue_Click(object sender, System.EventArgs e)
		{

			SceneDataEditForm form = new SceneDataEditForm();

			form.schema = userschema;
			form.defaultdata = userdata;
			// The editor receives the current user schema and data, plus a fixed "userdata" id.
			form.id = "userdata";

			// The edited schema and data are kept only on OK; callers read them through UserSchema
			// and UserData.
			if (form.ShowDialog(this) != DialogResult.OK) return;

			userdata = form.defaultdata;
			userschema = form.schema;

		}

		private void radioButtonEmpty_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();
		}

		private void radioButtonUserData_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();
		}

		private void radioButtonAutoFill_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();
			// Auto-fill needs a source, so the first one is picked when none is selected.
			if ( (comboBoxDataSource.SelectedIndex < 0) && (comboBoxDataSource.Items.Count > 0))
			{
				// Once the form is active, this runs comboBoxDataSource_SelectedIndexChanged and
				// so UpdateStatus.
				comboBoxDataSource.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Empty disables both the Set Values button and the auto-fill panel. Each of the other two
		/// kinds enables only its own control.
		/// </summary>
		private void UpdateMenus()
		{

			if (radioButtonUserData.Checked)
			{
				buttonSetValue.Enabled = true;
			}
			else
			{
				buttonSetValue.Enabled = false;
			}

			if (radioButtonAutoFill.Checked)
			{
				panelAutoFill.Enabled = true;
			}
			else
			{
				panelAutoFill.Enabled = false;
			}

		}

		#endregion

		#region Properties
		/// <summary>
		/// CommitValues never touches these, so the caller seeds them before showing the dialog and
		/// reads them afterwards.
		/// </summary>
		public string UserSchema
		{
			get {return userschema;}
			set {userschema = value;}
		}

		public string UserData
		{
			get {return userdata;}
			set {userdata = value;}
		}
		#endregion

	}
}

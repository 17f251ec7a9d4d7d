/*
 * Builds a small SQLite database through ODBC and adds it to a fresh document as a data source by
 * answering DataSourceForm. The data set, query, table list and column mapping dialogs are then
 * driven with the TestApp Answer helpers. Nested Answer calls follow the order in which one dialog
 * opens the next. The checks read the XML the dialogs write under the document root, and the rows,
 * tables or columns the dialogs list. Tests that make a database delete the file once their
 * dialogs are done.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using static DXStudio.Tests.TestApp;

namespace DXStudio.Tests
{
	// Data sources and data sets as the Director's panes make them, against a SQLite file reached
	// through ODBC (unixodbc with the SQLite3 driver), and the dialogs the data set dialog opens.
	public class DataTests
	{
		// A SQLite file with a table of two rows, made through the ODBC driver itself.
		static string MakeDatabase()
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
			using (OdbcConnection conn = new OdbcConnection("Driver=SQLite3;Database=" + path))
			{
				conn.Open();
				new OdbcCommand("CREATE TABLE staff (name TEXT, sales INTEGER)", conn).ExecuteNonQuery();
				foreach (object[] row in new object[][] { new object[] { "ann", 12 }, new object[] { "bob", 7 } })
				{
					// ODBC uses positional ? markers, so the parameter names play no part and the
					// order of the AddWithValue calls decides which value fills which column.
					OdbcCommand insert = new OdbcCommand("INSERT INTO staff (name, sales) VALUES (?, ?)", conn);
					insert.Parameters.AddWithValue("name", row[0]);
					insert.Parameters.AddWithValue("sales", row[1]);
					insert.ExecuteNonQuery();
				}
			}
			// The using block closes the connection before the path is returned, so the dialogs
			// open the file on their own connections.
			return path;
		}

		// A new document with the database added as a data source through the Data Sources pane.
		static DirectorForm NewDocumentWithSource(string database)
		{
			DirectorForm director = NewDocument();
			// Answer runs DataSourceAdd and fills in the dialog it opens; setting DialogResult to
			// OK is what makes the pane accept the source named sales.
			Answer<DataSourceForm>(director.directorDataSources1.DataSourceAdd, delegate(DataSourceForm f)
			{
				f.ConnectionName = "sales";
				f.ConnectionType = "oledb";
				f.ConnectionString = "Driver=SQLite3;Database=" + database;
				f.DialogResult = DialogResult.OK;
			});
			return director;
		}

		[Fact]
		public void TheDataSetDialogListsTheTablesAndPutsThePickedOneInTheDataSet()
		{
			string database = MakeDatabase();
			DirectorForm director = NewDocumentWithSource(database);

			List<string> tables = new List<string>();
			Answer<DataSetForm>(director.directorDataSets1.DataSetAdd, delegate(DataSetForm f)
			{
				// Auto-fill content with a picked table is what yields the SELECT * statement
				// checked below.
				Find<RadioButton>(f, "radioButtonAutoFill").Checked = true;
				Answer<TableListForm>(Find<Button>(f, "buttonPickTable").PerformClick, delegate(TableListForm t)
				{
					ListBox list = Find<ListBox>(t, "listBoxTables");
					foreach (object item in list.Items)
						tables.Add(item.ToString());
					// Selecting by a string works because the items are the table names
					// themselves, as the ToString loop above reads them.
					list.SelectedItem = "staff";
					t.DialogResult = DialogResult.OK;
				});
				Find<Button>(f, "buttonOK").PerformClick();
			});
			File.Delete(database);

			// The list holds exactly the one table made in MakeDatabase.
			Assert.Equal(new string[] { "staff" }, tables);
			XmlNode dataset = director.pck.Root.SelectSingleNode("child::dataset");
			// The data set refers to its source by name, and the picked table becomes a
			// whole-table query.
			Assert.Equal("sales", XmlRW.GetAString(dataset, "datasourceid"));
			Assert.Equal("SELECT * FROM staff", XmlRW.GetAString(dataset, "sql"));
			Assert.Equal("autofill", XmlRW.GetAString(dataset, "content"));
		}

		[Fact]
		public void TheQueryOfTheDataSetDialogReturnsTheRowsOfTheDatabase()
		{
			string database = MakeDatabase();
			DirectorForm director = NewDocumentWithSource(database);
			DataSetForm form = new DataSetForm(director);
			form.DataSetName = "best";
			form.Content = "autofill";
			form.DataConnectionName = "sales";
			form.DataSQL = "SELECT name FROM staff WHERE sales > 10";
			form.Show();

			DataTable rows = null;
			Answer<ExecuteSQLForm>(Find<Button>(form, "buttonExecute").PerformClick, delegate(ExecuteSQLForm x)
			{
				// The results grid is bound to a DataSet whose table carries the name Table, the
				// default name that a data adapter's Fill gives.
				rows = ((DataSet)x.dataGridResults.DataSource).Tables["Table"];
				x.Close();
			});

			// sorting ticked for a statement that ends with the sort keywords
			TextBox statement = Find<TextBox>(form, "textBoxStatement");
			statement.Text = "SELECT name FROM staff ORDER BY";
			// The check below fixes only that the trailing ORDER BY is kept as the start and that
			// the text ends in ASC, not which column goes between.
			Find<CheckBox>(form, "checkBoxSort").Checked = true;
			form.Close();
			File.Delete(database);

			// Only ann has sales above 10 (12 against bob's 7), so a single row comes back.
			Assert.Single(rows.Rows);
			Assert.Equal("ann", rows.Rows[0]["name"]);
			Assert.StartsWith("SELECT name FROM staff ORDER BY ", statement.Text);
			Assert.EndsWith(" ASC", statement.Text);
		}

		[Fact]
		public void ATextFileSourceReadsTheDocumentsCsvInTheOrderOfItsStatement()
		{
			// No database file is made here; the query below reads staff.csv from the document
			// instead.
			DirectorForm director = NewDocumentWithSource("unused.db");
			// The first name is quoted and the others are not, so both forms must be read; the
			// header row gives the column names.
			director.pck.AddFile("staff.csv", System.Text.Encoding.UTF8.GetBytes("name,sales\r\n\"ann\",12\r\nbob,7\r\ncy,30\r\n"));
			ExecuteSQLForm form = new ExecuteSQLForm(director);
			form.ConnectionType = "textfile";
			form.SQL = "SELECT * FROM staff.csv ORDER BY sales DESC";
			Exception error = null;
			// Exceptions that WinForms routes to Application.ThreadException while the form loads
			// would not reach the test through Show; the handler keeps them for the null check
			// below.
			System.Threading.ThreadExceptionEventHandler onerror = delegate(object s, System.Threading.ThreadExceptionEventArgs e) { error = e.Exception; };
			Application.ThreadException += onerror;
			try
			{
				form.Show();
			}
			finally
			{
				Application.ThreadException -= onerror;
			}

			List<string> rows = new List<string>();
			foreach (ListViewItem item in form.listViewResults.Items)
				rows.Add(item.Text + "," + item.SubItems[1].Text);
			form.Close();
			Assert.Null(error);
			// The rows are sorted by sales as numbers, descending: 30, 12, 7. A text sort would
			// put bob's 7 first.
			Assert.Equal(new string[] { "cy,30", "ann,12", "bob,7" }, rows);
		}

		[Fact]
		public void ADataSetCallingAProcedureOpensWithoutConnectingAndKeepsItsEntry()
		{
			// The path points into a folder that doesn't exist, so any attempt to connect would
			// fail and could show a dialog.
			DirectorForm director = NewDocumentWithSource(Path.Combine(Path.GetTempPath(), "missing", "none.db"));
			DataSetForm form = new DataSetForm(director);
			form.DataSetName = "monthly";
			form.Content = "autofill";
			form.DataConnectionName = "sales";
			form.DataSQL = "monthly_sales 2024";

			// a message box or any other dialog opened while the form loads is closed and counted
			int dialogs = 0;
			// Idle fires once the message queue empties, so modal dialogs opened during loading
			// are caught and closed; OpenForms is copied into an ArrayList first because closing a
			// form changes that collection.
			EventHandler idle = delegate
			{
				foreach (Form f in new ArrayList(Application.OpenForms))
					if (f != form && f.Modal) { dialogs++; f.Close(); }
			};
			Application.Idle += idle;
			try
			{
				form.Show();
				// DoEvents gives the Idle handler a chance to run after Show returns.
				Application.DoEvents();
			}
			finally
			{
				Application.Idle -= idle;
			}

			Assert.Equal(0, dialogs);
			Assert.False(form.IsDisposed);
			Assert.True(form.Visible);
			// The procedure call is not a SELECT, and the statement box must still show it
			// unchanged.
			Assert.Equal("monthly_sales 2024", Find<TextBox>(form, "textBoxStatement").Text);
			form.Close();
		}

		[Fact]
		public void ColumnMappingReadsTheColumnsOfTheChosenDataSet()
		{
			string database = MakeDatabase();
			DirectorForm director = NewDocumentWithSource(database);
			XmlNode dataset = director.pck.Root.OwnerDocument.CreateElement("dataset");
			XmlRW.SetAString(dataset, "id", "staffdata");
			XmlRW.SetAString(dataset, "datasourceid", "sales");
			XmlRW.SetAString(dataset, "sql", "SELECT * FROM staff");
			director.pck.Root.AppendChild(dataset);

			DataMappingEditForm form = new DataMappingEditForm(director);
			form.type = "table";
			form.datatable = "staffdata";
			// The default schema supplies the scene-side columns the mapping panel offers, value
			// among them.
			form.schema = SceneDataEditForm.defaultschema;
			form.Show();

			List<string> sourcecolumns = new List<string>();
			Answer<DataColumnMappingEditForm>(Find<Button>(form, "buttonSetColumnMapping").PerformClick, delegate(DataColumnMappingEditForm m)
			{
				ComboBox value = null;
				// The last ComboBox found in the panel is the one used.
				foreach (Control c in Find<Panel>(m, "panelMaps").Controls)
					value = c as ComboBox ?? value;
				foreach (object item in value.Items)
					sourcecolumns.Add(item.ToString());
				value.SelectedItem = "sales";
				Find<Button>(m, "buttonOK").PerformClick();
			});
			form.Close();
			File.Delete(database);

			// The data set's query runs against the source to list its columns, led by a (not
			// mapped) choice.
			Assert.Equal(new string[] { "(not mapped)", "name", "sales" }, sourcecolumns);
			// Picking sales yields one map, from the scene column value to the data column sales.
			ColumnMap map = (ColumnMap)Assert.Single(form.columnmaps);
			Assert.Equal("value", map.scenecolumn);
			Assert.Equal("sales", map.datacolumn);
		}

		[Fact]
		public void TableMappingRefusedForWantOfColumnsKeepsTheStaticValue()
		{
			DataMappingEditForm form = new DataMappingEditForm(NewDocument());
			form.type = "static";
			// The static data is held inline as XML rows, here one row whose value is 7.
			form.datavalue = "<data><row><value>7</value></row></data>";
			form.schema = SceneDataEditForm.defaultschema;
			form.Show();

			Find<RadioButton>(form, "radioButtonMapDataTable").Checked = true;
			int refused = 0;
			// Switching to table mapping with no data set chosen makes OK show a message box,
			// which is counted here and answered OK.
			AnswerDialogs(Find<Button>(form, "buttonOK").PerformClick, DialogResult.OK, delegate { refused++; });
			Find<RadioButton>(form, "radioButtonMapValue").Checked = true;
			// Going back to value mapping lets OK go through, and the static type and value stay
			// as they were.
			Find<Button>(form, "buttonOK").PerformClick();

			Assert.Equal(1, refused);
			Assert.Equal("static", form.type);
			Assert.Equal("<data><row><value>7</value></row></data>", form.datavalue);
		}
	}
}

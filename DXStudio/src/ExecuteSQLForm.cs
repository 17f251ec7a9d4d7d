/*
 * Runs a query written as SQL text and shows the results in a grid or a list view. The caller sets
 * ConnectionType, ConnectionString and SQL, and then the form's Load event calls Execute, which
 * picks a loader by ConnectionType. ODBC results fill the DataGrid, while web and text-file
 * sources are fetched as CSV text and passed to DisplayCSV for the list view. For the CSV paths,
 * only the word after the first "from" and an optional "order by" clause are read from SQL, and
 * sorting goes through ListViewItemComparer.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Net;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Text;
using DevComponents.DotNetBar;


namespace DXStudio
{
	/// <summary>
	/// Summary description for ExecuteSQLForm.
	/// </summary>
	public class ExecuteSQLForm : Form
	{
		private System.ComponentModel.Container components;
		public System.Windows.Forms.DataGrid dataGridResults;
		public System.Windows.Forms.ListView listViewResults;
		private DevComponents.DotNetBar.PanelEx panelEx1;
		private System.Windows.Forms.Label label1;
		private DevComponents.DotNetBar.ButtonX buttonClose;

		private DirectorForm director;

		public bool uselistview;

		/// <summary>
		/// Orders list view rows by one column: numerically when both cells parse as numbers, and
		/// with string.Compare otherwise. The desc flag negates the result.
		/// </summary>
		class ListViewItemComparer : IComparer 
		{
			private int col;
			private bool desc;
			public ListViewItemComparer() 
			{
				col = 0;
			}
			public ListViewItemComparer(int column, bool thisdesc) 
			{
				col = column;
				desc = thisdesc;
			}
			public int Compare(object x, object y) 
			{
				string xt, yt;
				int r = 0;

				xt = ((ListViewItem)x).SubItems[col].Text;
				yt = ((ListViewItem)y).SubItems[col].Text;

				if (IsNumber(xt) && IsNumber(yt))
				{
					float xf = XmlRW.ParseFloat(xt);
					float yf = XmlRW.ParseFloat(yt);

					if (xf < yf)
						r = -1;

					if (xf > yf)
						r = 1;
				}
				else
				{
					r = string.Compare(xt, yt);
				}

				if (desc)
					r = -r;

				return r;
			}

			/// <summary>
			/// Empty text is never a number; other text counts as one only if float.Parse accepts
			/// it, so "12" sorts after "9" instead of before it.
			/// </summary>
			public bool IsNumber(string s)
			{
				if (s.Length == 0)
					return false;

				bool number;

				try 
				{
					float.Parse(s);
					number = true;
				}
				catch 
				{
					number = false;
				}

				return number;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dataGridResults = new System.Windows.Forms.DataGrid();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonClose = new DevComponents.DotNetBar.ButtonX();
			this.listViewResults = new System.Windows.Forms.ListView();
			this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
			((System.ComponentModel.ISupportInitialize)(this.dataGridResults)).BeginInit();
			this.panelEx1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataGridResults
			// 
			this.dataGridResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridResults.DataMember = "";
			this.dataGridResults.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridResults.Location = new System.Drawing.Point(8, 24);
			this.dataGridResults.Name = "dataGridResults";
			this.dataGridResults.ParentRowsVisible = false;
			this.dataGridResults.ReadOnly = true;
			this.dataGridResults.Size = new System.Drawing.Size(608, 232);
			this.dataGridResults.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(5, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(45, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Results:";
			// 
			// buttonClose
			// 
			this.buttonClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.ColorScheme.DockSiteBackColorGradientAngle = 0;
			this.buttonClose.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.Location = new System.Drawing.Point(544, 264);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(72, 23);
			this.buttonClose.TabIndex = 2;
			this.buttonClose.Text = "Close";
			// 
			// listViewResults
			// 
			this.listViewResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewResults.FullRowSelect = true;
			this.listViewResults.GridLines = true;
			this.listViewResults.Location = new System.Drawing.Point(8, 24);
			this.listViewResults.Name = "listViewResults";
			this.listViewResults.Size = new System.Drawing.Size(608, 232);
			this.listViewResults.TabIndex = 3;
			this.listViewResults.UseCompatibleStateImageBehavior = false;
			this.listViewResults.View = System.Windows.Forms.View.Details;
			// 
			// panelEx1
			// 
			this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx1.ColorScheme.DockSiteBackColorGradientAngle = 0;
			this.panelEx1.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.Black;
			this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelEx1.Controls.Add(this.buttonClose);
			this.panelEx1.Controls.Add(this.label1);
			this.panelEx1.Controls.Add(this.dataGridResults);
			this.panelEx1.Controls.Add(this.listViewResults);
			this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx1.Location = new System.Drawing.Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(624, 294);
			this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 0;
			// 
			// ExecuteSQLForm
			// 
			this.AcceptButton = this.buttonClose;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(624, 294);
			this.ControlBox = false;
			this.Controls.Add(this.panelEx1);
			this.Name = "ExecuteSQLForm";
			this.ShowInTaskbar = false;
			this.Text = "Execute Command Results";
			this.Load += new System.EventHandler(this.ExecuteSQL_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridResults)).EndInit();
			this.panelEx1.ResumeLayout(false);
			this.panelEx1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// These must be set before the form loads, because the Load handler runs the query at
		/// once.
		/// </summary>
		public string ConnectionType = string.Empty;
		public string ConnectionString = string.Empty;
		public string SQL = string.Empty;
		

		public ExecuteSQLForm(DirectorForm thisdirector)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			director = thisdirector;
		}

		private void ExecuteSQL_Load(object sender, System.EventArgs e)
		{
			Execute();
		}

		/// <summary>
		/// Any ConnectionType other than "oledb" or "web", including the empty default, is read as
		/// a CSV text file.
		/// </summary>
		public void Execute()
		{
			if (ConnectionType == "oledb") {
				dataGridResults.Visible = true;
				listViewResults.Visible = false;
				LoadOleDb();
			}
			else if (ConnectionType == "web") {
				dataGridResults.Visible = false;
				listViewResults.Visible = true;
				LoadWeb();
			}
			else {
				dataGridResults.Visible = false;
				listViewResults.Visible = true;
				LoadTextFile();
			}

		}


		private void LoadOleDb()
		{
			OdbcConnection mConn = new OdbcConnection(ConnectionString);
			OdbcDataAdapter mAdapter = new OdbcDataAdapter(SQL, mConn);

			try
			{
				DataSet mData = new DataSet();
				// Fill names its first result table "Table", which is why DataMember uses that
				// name. Failures only go to the console and leave the grid empty.
				mAdapter.Fill(mData);
				dataGridResults.DataSource = mData;
				dataGridResults.DataMember = "Table";
			}
			catch (System.Exception ex)
			{
				System.Console.WriteLine(ex.ToString());
			}
		
		}


		private void LoadTextFile()
		{

			// The file name is the text after the first "from" and one separator character, cut at
			// the next space. For example, "select * from data.csv order by name" gives from = 9
			// and file "data.csv".
			int from = SQL.ToLower().IndexOf("from");
			if ((SQL.Length < 4) || (from == -1) || (from + 5 > SQL.Length))
				return;

			string file = SQL.Substring(from+5);

			if (file.IndexOf(" ") >= 0)
				file = file.Substring(0, file.IndexOf(" "));

			file = file.Trim();
			
			string str = string.Empty;

			string dir = ConnectionString;
			// An empty ConnectionString reads the file from the director's package; otherwise
			// ConnectionString is a directory joined with the file name. If reading fails,
			// DisplayCSV still runs, with an empty string.
			if ((dir == null) || (dir == string.Empty))
			{
				byte[] b = director.pck.ReadFile(file);

				if (b != null)
					str = Utils.GetStringFromBytes(b);
			}
			else
			{
				try 
				{
					StreamReader sr = File.OpenText (Path.Combine(dir, file));
					str = sr.ReadToEnd();
					sr.Close();
				}
				catch 
				{
					Utils.ShowMessageBox("Could not connect to data source - check directory exists.", "Connection Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			DisplayCSV(str, SQL);
		}


		private void LoadWeb()
		{
			int from = SQL.ToLower().IndexOf("from");
			if ((from == -1) || (from + 5 > SQL.Length))
				return;

			string url = SQL.Substring(from+5);

			if (url.IndexOf(" ") >= 0)
				url = url.Substring(0, url.IndexOf(" "));

			url = url.Trim();
			// ConnectionString is used as a prefix, joined directly to the name with no separator
			// added.
			url = ConnectionString + url;

			WebResponse response = null;
			try {
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
				response = request.GetResponse ();
				
				Stream stream = response.GetResponseStream ();
				
				Encoding encode = System.Text.Encoding.GetEncoding("utf-8");
				
				StreamReader readStream = new StreamReader( stream, encode );
				
				char[] readData = new char[4096];
				string downloadstr = string.Empty;
			
				// The body is decoded as UTF-8 and gathered 4096 characters at a time until Read
				// returns 0.
				int count = readStream.Read( readData, 0, 4096);

				while (count > 0) 
				{
					downloadstr += new string(readData, 0, count);
					count = readStream.Read(readData, 0, 4096);
				}
				
				readStream.Close();
				stream.Close();

				WebHeaderCollection whcHeader = response.Headers;

				string content_type = response.ContentType.ToLower();

				// The media type must equal text/plain, ignoring case and any parameters. Anything else is
				// offered to a browser and never parsed.
				if (content_type.Split(';')[0].Trim() != "text/plain")
				{
					if (Utils.ShowMessageBox("The request returned something, but response was not plain text ('" + content_type + "' instead of 'text/plain').  Do you want to try to open a browser at this URL?", "Data Response Not Plain Text", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
					{
						IE ie = new IE();
						ie.Run(url);
					}					
					return;
				}

				DisplayCSV(downloadstr, SQL);
			}
			catch 
			{
				// Every exception in the request or parsing ends in this same message, and the
				// finally block still closes the response.
				Utils.ShowMessageBox("The data source could not be found.", "Failure", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (response != null)
					response.Close();
			}
			
		}

		private void DisplayCSV(string str, string SQL)
		{
			uselistview = true;

			try 
			{
				// Line breaks are unified to "\r" in this order so that "\r\n" becomes one break;
				// replacing "\n" first would turn it into two breaks.
				str = str.Replace("\r\n", "\r");
				str = str.Replace("\n", "\r");
				
				string[] lines = str.Split('\r');

				if (lines == null)
					return;

				// The first line gives the column headers. Fields are split on every comma with no
				// quoting rules, and only surrounding spaces and quote marks are trimmed.
				string[] colnames = lines[0].Split(',');
				
				if (colnames == null)
					return;

				for (int hh=0; hh<colnames.Length; hh++)
				{
					string s = colnames[hh];
					s = s.Trim();
					s = s.Trim('"');

					listViewResults.Columns.Add(s, 100, HorizontalAlignment.Left);
				}

				for (int i=1; i<lines.Length; i++)
				{
					// The empty line after a final line break is no row (a one-cell row would break
					// the column sort below).
					if (lines[i].Length == 0)
						continue;

					string[] cols = lines[i].Split(',');

					string s1 = cols[0];
					s1 = s1.Trim();
					s1 = s1.Trim('"');

					ListViewItem item1 = listViewResults.Items.Add(s1);

					for (int j=1; j<cols.Length; j++)
					{
						string s2 = cols[j];
						s2 = s2.Trim();
						s2 = s2.Trim('"');
						item1.SubItems.Add(s2);
					}
				}
			}
			catch 
			{
				Utils.ShowMessageBox("CSV data contains errors or is not in expected format.", "Failure", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			string sortby = string.Empty;
			bool sortdesc = false;
			SQL = SQL.ToLower();

			// SQL is lowercased first, so "ORDER BY Price DESC" gives sortby "price" and, because
			// the next word starts with "d", a descending sort. With no following word, the order
			// is ascending.
			if (SQL.IndexOf("order by ") >= 0)
			{
				sortby = SQL.Substring(SQL.IndexOf("order by ") + "order by ".Length);
				if (sortby.IndexOf(" ") >= 0)
				{
					string sortasc = sortby.Substring(sortby.IndexOf(" ")+1);
					sortby = sortby.Substring(0, sortby.IndexOf(" "));
					if (sortasc.StartsWith("d"))
						sortdesc = true;
				}
			}

			if (sortby.Length > 0)
			{
				int col = 0;
				// Header names are matched without regard to case. When several match, the last
				// one wins; when none matches, the first column is used.
				for (int i=0; i<listViewResults.Columns.Count; i++)
				{
					if (listViewResults.Columns[i].Text.ToLower() == sortby)
					{
						col = i;
					}
				}

				listViewResults.Sorting = SortOrder.None;

				listViewResults.ListViewItemSorter =
					new ListViewItemComparer(col, sortdesc);

				listViewResults.Sort();
			}

		}

	}

}

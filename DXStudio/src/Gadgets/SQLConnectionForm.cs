/*
 * Shows a fixed-size dialog for typing or editing an ODBC connection string, with a Test button
 * that tries to connect with the current text and reports the outcome. The text box is the only
 * store for the string: ConnectionString reads and writes it directly. A caller therefore sets the
 * property before showing the dialog and reads it back after OK. OK and Cancel close the dialog
 * through their DialogResult values, while Test leaves it open.
 */
using System;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// The dialog SQLConnectionDialog shows: the ODBC connection string, to be typed or edited, a
	/// Test button that connects with it, OK and Cancel.
	/// </summary>
	public class SQLConnectionForm : Form
	{
		private Label labelConnectionString;
		private TextBox textBoxConnectionString;
		private Button buttonTest;
		private Button buttonOK;
		private Button buttonCancel;

		/// <summary>
		/// The controls are built by hand. Tab order runs text box, OK, Cancel, then Test, so Test
		/// is reached last. AcceptButton and CancelButton let Enter and Escape stand for OK and
		/// Cancel.
		/// </summary>
		public SQLConnectionForm()
		{
			this.labelConnectionString = new Label();
			this.textBoxConnectionString = new TextBox();
			this.buttonTest = new Button();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			// Layout is held until every control is placed and added, then done once by
			// ResumeLayout and PerformLayout.
			this.SuspendLayout();
			this.labelConnectionString.AutoSize = true;
			this.labelConnectionString.Location = new Point(12, 12);
			this.labelConnectionString.Name = "labelConnectionString";
			this.labelConnectionString.Text = "Connection string (for example Driver=SQLite3;Database=c:\\data\\file.db):";
			this.textBoxConnectionString.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.textBoxConnectionString.Location = new Point(12, 32);
			this.textBoxConnectionString.Name = "textBoxConnectionString";
			this.textBoxConnectionString.Size = new Size(460, 20);
			this.textBoxConnectionString.TabIndex = 0;
			this.buttonTest.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonTest.Location = new Point(12, 66);
			this.buttonTest.Name = "buttonTest";
			this.buttonTest.Size = new Size(75, 23);
			this.buttonTest.TabIndex = 3;
			this.buttonTest.Text = "Test";
			this.buttonTest.Click += new EventHandler(this.buttonTest_Click);
			this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new Point(316, 66);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(397, 66);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(484, 101);
			this.Controls.Add(this.labelConnectionString);
			this.Controls.Add(this.textBoxConnectionString);
			this.Controls.Add(this.buttonTest);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SQLConnectionForm";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Database Connection";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void buttonTest_Click(object sender, EventArgs e)
		{
			try
			{
				// The using block closes the connection as soon as Open returns, so the test only
				// proves that a connection can be made. Any exception, whether thrown by the
				// constructor on a malformed string or by Open, is caught below, and its message
				// is appended to the report.
				using (OdbcConnection conn = new OdbcConnection(ConnectionString))
					conn.Open();
				Utils.ShowMessageBox("Connected to the data source.", "Connection Succeeded", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				Utils.ShowMessageBox("Could not connect to data source - " + ex.Message, "Connection Failed", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		public string ConnectionString
		{
			get
			{
				// Returns the text exactly as typed, untrimmed, so surrounding spaces reach the
				// caller and the test.
				return this.textBoxConnectionString.Text;
			}
			set
			{
				this.textBoxConnectionString.Text = value;
			}
		}
	}
}

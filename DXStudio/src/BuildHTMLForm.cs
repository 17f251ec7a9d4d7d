/*
 * Lets the user pick an output HTML file, then saves the current document beside it with the
 * .dxstudio extension and writes a page that embeds the player control pointing at that copy. Load
 * fills the path from the registry and then from a buildhtml element in the document, so a path
 * stored in the document wins. Build first stores the path in both places, then writes the files.
 * The dialog closes only if that succeeds, and a message box reports either outcome.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using System.Text;
using Microsoft.Win32;

namespace DXStudio
{
	/// <summary>
	/// Dialog that builds a web page showing the current document in the player control, with a copy
	/// of the document beside it. Its settings are kept in the document and the registry, as Build EXE
	/// keeps its own.
	/// </summary>
	public class BuildHTMLForm : System.Windows.Forms.Form
	{
		private DevComponents.DotNetBar.ButtonX buttonBrowse;
		private System.Windows.Forms.TextBox textBoxOutputFile;
		private System.Windows.Forms.Label labelOutput;
		private DevComponents.DotNetBar.PanelEx panelEx1;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private DevComponents.DotNetBar.ButtonX buttonCancel;
		private DirectorForm director;

		public BuildHTMLForm(DirectorForm thisdirector)
		{
			InitializeComponent();

			// The director supplies the document root that the settings live in and receives the
			// change notification when they are stored.
			this.director = thisdirector;
		}

		private void LoadRegistry()
		{
			// CreateSubKey opens the key or creates it empty, so on first use GetValue returns
			// null and the box stays as it was.
			RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Zenrerix\DX Studio\Editor\BuildHTML");

			if (key.GetValue("File") != null)
				textBoxOutputFile.Text = key.GetValue("File").ToString();
		}

		private void SaveRegistry()
		{
			RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Zenrerix\DX Studio\Editor\BuildHTML");

			key.SetValue("File", this.textBoxOutputFile.Text);
		}

		/// <summary>
		/// Returns the first buildhtml element anywhere under the root. With create true a missing
		/// one is appended directly to the root; otherwise null comes back.
		/// </summary>
		private XmlNode FindSettings(bool create)
		{
			XmlNode rootnode = director.pck.Root;
			XPathNodeIterator iter = rootnode.CreateNavigator().Select("descendant::buildhtml");

			if (iter.MoveNext())
				return ((IHasXmlNode)(iter.Current)).GetNode();

			if (!create)
				return null;

			XmlNode newnode = rootnode.OwnerDocument.CreateNode(XmlNodeType.Element, "buildhtml", "");
			rootnode.AppendChild(newnode);
			return newnode;
		}

		private void LoadXmlSettings()
		{
			XmlNode node = FindSettings(false);

			if (node != null)
			{
				string filename = String.Empty;
				XmlRW.GetStringProperty(node, "file", ref filename);
				this.textBoxOutputFile.Text = filename;
			}
		}

		private void SaveXmlSettings()
		{
			// FindSettings(true) always yields an element, so the write always has a target, and
			// the change is recorded as an undoable document edit.
			XmlRW.SetStringProperty(FindSettings(true), "file", this.textBoxOutputFile.Text);

			director.ChangedDoc("Store Build HTML Settings");
		}

		/// <summary>
		/// The page embeds the player control by its class id and points it at the copy of the
		/// document, which is saved under the page's name with the .dxstudio extension.
		/// </summary>
		private static string BuildPage(string title, string documentfilename, Size docsize)
		{
			string classid = typeof(DXStudioPlayerDLLLib.DXStudioPlayerClass).GUID.ToString().ToUpper();
			// A width or height of zero or less becomes 100%, so a document sized 640x0 gives
			// width 640 and height 100%.
			string w = docsize.Width > 0 ? docsize.Width.ToString() : "100%";
			string h = docsize.Height > 0 ? docsize.Height.ToString() : "100%";

			StringBuilder page = new StringBuilder();
			// The title is HTML-encoded and the file name attribute-encoded. The src value is a
			// bare file name, so the page expects the document in its own folder.
			page.Append("<html>\r\n<head>\r\n<title>" + System.Web.HttpUtility.HtmlEncode(title) + "</title>\r\n</head>\r\n<body>\r\n");
			page.Append("<object classid=\"clsid:" + classid + "\" width=\"" + w + "\" height=\"" + h + "\">\r\n");
			page.Append("<param name=\"src\" value=\"" + System.Web.HttpUtility.HtmlAttributeEncode(documentfilename) + "\" />\r\n");
			page.Append("</object>\r\n</body>\r\n</html>\r\n");
			return page.ToString();
		}

		private bool DoBuild()
		{
			string htmlpath = textBoxOutputFile.Text;
			// For C:\out\demo.html the document copy is saved as C:\out\demo.dxstudio.
			string documentpath = Path.ChangeExtension(htmlpath, ".dxstudio");

			Size docsize;
			bool scale, autoaspect;
			string align;
			XmlRW.GetDocumentSize(director.pck.Root, out docsize, out scale, out align, out autoaspect);

			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// A false return from SaveFile stops before the page is written. The finally block
				// still restores the cursor on every path.
				if (!DXStudioRootForm.Instance.SaveFile(documentpath, true, true))
					return false;

				File.WriteAllText(htmlpath, BuildPage(Path.GetFileNameWithoutExtension(htmlpath), Path.GetFileName(documentpath), docsize), Encoding.UTF8);
			}
			catch (Exception ex)
			{
				Utils.ShowMessageBox("Could not write '" + htmlpath + "': " + ex.Message, "Build HTML Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}

			Utils.ShowMessageBox("File '" + htmlpath + "' has been created.", "Build HTML Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
			return true;
		}

		private void BuildHTML_Load(object sender, System.EventArgs e)
		{
			LoadRegistry();
			LoadXmlSettings();
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// The text box is read-only, so it stays empty until Browse or a stored setting fills
			// it.
			if (textBoxOutputFile.Text.Length == 0)
			{
				Utils.ShowMessageBox("You must specify an output file.", "Output File Missing", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// Settings are stored and the document marked changed even if the build that follows
			// fails.
			SaveXmlSettings();
			SaveRegistry();

			if (DoBuild())
			{
				// On failure the dialog stays open so the user can pick another file or cancel.
				this.DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = "Web Page (*.html)|*.html|All Files (*.*)|*.*";
			dialog.FileName = textBoxOutputFile.Text;

			if (dialog.ShowDialog(this) == DialogResult.OK)
				textBoxOutputFile.Text = dialog.FileName;
		}

		private void InitializeComponent()
		{
			this.labelOutput = new System.Windows.Forms.Label();
			this.textBoxOutputFile = new System.Windows.Forms.TextBox();
			this.buttonBrowse = new DevComponents.DotNetBar.ButtonX();
			this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.panelEx1.SuspendLayout();
			this.SuspendLayout();
			//
			// labelOutput
			//
			this.labelOutput.Name = "labelOutput";
			this.labelOutput.Location = new System.Drawing.Point(8, 12);
			this.labelOutput.Size = new System.Drawing.Size(80, 16);
			this.labelOutput.Text = "Output File:";
			//
			// textBoxOutputFile
			//
			this.textBoxOutputFile.Name = "textBoxOutputFile";
			this.textBoxOutputFile.Location = new System.Drawing.Point(88, 10);
			this.textBoxOutputFile.ReadOnly = true;
			this.textBoxOutputFile.Size = new System.Drawing.Size(264, 20);
			//
			// buttonBrowse
			//
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Location = new System.Drawing.Point(358, 9);
			this.buttonBrowse.Size = new System.Drawing.Size(64, 22);
			this.buttonBrowse.Text = "Browse...";
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			//
			// buttonOK
			//
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Location = new System.Drawing.Point(270, 8);
			this.buttonOK.Size = new System.Drawing.Size(72, 22);
			this.buttonOK.Text = "Build";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			//
			// buttonCancel
			//
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Location = new System.Drawing.Point(350, 8);
			this.buttonCancel.Size = new System.Drawing.Size(72, 22);
			this.buttonCancel.Text = "Cancel";
			//
			// panelEx1
			//
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Controls.Add(this.buttonOK);
			this.panelEx1.Controls.Add(this.buttonCancel);
			this.panelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelEx1.Size = new System.Drawing.Size(432, 38);
			//
			// BuildHTMLForm
			//
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(432, 80);
			this.Controls.Add(this.labelOutput);
			this.Controls.Add(this.textBoxOutputFile);
			this.Controls.Add(this.buttonBrowse);
			this.Controls.Add(this.panelEx1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Name = "BuildHTMLForm";
			this.Text = "Build HTML";
			this.Load += new System.EventHandler(this.BuildHTML_Load);
			this.panelEx1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

/*
 * Builds a standalone executable from the open document and remembers the build settings. On load
 * the output path comes from the registry, and then from the document's first buildexe node, which
 * wins if present. On Build, a non-empty output path is required. The settings are written back to
 * that node (created if absent) and to the registry, and then DoBuild runs. DoBuild saves the
 * document to the cache folder and runs the player with /BuildEXE. It copies the resulting EXE to
 * the chosen path, then runs changeicon on it. systemchanging is set while the form loads so that
 * UpdateMenus returns early.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using Microsoft.Win32;
using System.Diagnostics;

namespace DXStudio
{
	/// <summary>
	/// Dialog that builds a standalone EXE from the current document.
	/// </summary>
	public class BuildEXEForm : System.Windows.Forms.Form
	{
		private DevComponents.DotNetBar.ButtonX buttonBrowseEXE;
		private System.Windows.Forms.TextBox textBoxOutputFile;
		private System.Windows.Forms.Label labelOutput;
		/// <summary>
		/// Supplies pck, the document package whose root holds the buildexe settings node and from
		/// which the icon and splash resources are unpacked.
		/// </summary>
		private DirectorForm director;
		private DevComponents.DotNetBar.PanelEx panelEx1;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private DevComponents.DotNetBar.ButtonX buttonCancel;
		private DXStudio.Gadgets.GroupPanel groupPanel1;
		private System.Windows.Forms.Label label1;
		private DXStudio.Instruments.ResourcePickerControl resourcePickerControlSplash;
		private System.Windows.Forms.CheckBox checkBoxIncludePlayerSetup;
		private DXStudio.Instruments.ResourcePickerControl resourcePickerControlIcon;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// True only while BuildHTML_Load fills the controls.
		/// </summary>
		private bool systemchanging;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public BuildEXEForm(DirectorForm thisdirector)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.director = thisdirector;
		}

		private void UpdateMenus()
		{
			if (systemchanging)
				return;
		}

		/// <summary>
		/// CreateSubKey opens the key if it exists and creates it otherwise. Only the File value is
		/// read, and when it is missing the text box keeps its current text.
		/// </summary>
		private void LoadRegistry()
		{
			RegistryKey key;
			key = Registry.CurrentUser.CreateSubKey(@"Software\Zenrerix\DX Studio\Editor\BuildEXE");

			if (key.GetValue("File") != null)
				textBoxOutputFile.Text = key.GetValue("File").ToString();
		}

		private void SaveRegistry()
		{
			RegistryKey key;
			key = Registry.CurrentUser.CreateSubKey(@"Software\Zenrerix\DX Studio\Editor\BuildEXE");

			key.SetValue("File", this.textBoxOutputFile.Text);
		}

		private void LoadXmlSettings()
		{
			XmlNode rootnode = director.pck.Root;
			XPathNavigator nav = rootnode.CreateNavigator();

			XPathNodeIterator iter = nav.Select("descendant::buildexe");

			XmlNode node;

			// Only the first buildexe descendant is used. With none, the controls keep the
			// registry value and the designer defaults.
			if (iter.MoveNext())
			{
				node = ((IHasXmlNode)(iter.Current)).GetNode();

				string filename = String.Empty;
				bool includesetup = false;
				XmlRW.GetStringProperty(node, "file", ref filename);
				this.textBoxOutputFile.Text = filename;

				XmlRW.GetBooleanProperty(node, "includeplayersetup", ref includesetup);
				checkBoxIncludePlayerSetup.Checked = includesetup;

                // Reset before each read so each picker starts from an empty string rather than
                // the previous property's value.
                filename = String.Empty;
                XmlRW.GetStringSrcProperty(node, "customicon", ref filename);
                resourcePickerControlIcon.Resource = filename;

                filename = String.Empty;
                XmlRW.GetStringSrcProperty(node, "splash", ref filename);
                resourcePickerControlSplash.Resource = filename;
            }
		}

		private void SaveXmlSettings()
		{
			XmlNode rootnode = director.pck.Root;
			XPathNavigator nav = rootnode.CreateNavigator();

			XPathNodeIterator iter = nav.Select("descendant::buildexe");

			XmlNode node;

			if (iter.MoveNext())
			{
				node = ((IHasXmlNode)(iter.Current)).GetNode();
			}
			else
			{
				// The new node is appended directly under the root, so the descendant search in
				// LoadXmlSettings finds it next time.
				XmlNode newnode = rootnode.OwnerDocument.CreateNode(XmlNodeType.Element, "buildexe", "");
				rootnode.AppendChild(newnode);
				node = newnode;
			}

			XmlRW.SetStringProperty(node, "file", this.textBoxOutputFile.Text);
			XmlRW.SetBooleanProperty(node, "includeplayersetup", checkBoxIncludePlayerSetup.Checked);

            XmlRW.SetStringSrcProperty(node, "customicon", resourcePickerControlIcon.Resource);
            XmlRW.SetStringSrcProperty(node, "splash", resourcePickerControlSplash.Resource);

            director.ChangedDoc("Store Build EXE Settings");
		}

		private void DoBuild()
		{
			// Kept at None while the build runs; it is set to OK only after every step completes.
			this.DialogResult = DialogResult.None;

			string exepath = textBoxOutputFile.Text;

			// Load the player (we are relying on a secret command-line switch)
			string playerpath = DXStudioRootForm.Instance.playerpath + "DXStudioPlayer.exe";

			// Save the document out to a local file
			string sourcefilename = Path.Combine(DXStudioRootForm.Instance.cachepath, "default.dxstudio");

			// Never changed below, so /IncludePlayerSetup is always passed. The checkbox, together
			// with the Pro check, only chooses between the full installer and the web installer.
			bool includeplayersetup = true;
			bool fullplayersetup = false;

            string splashpath = String.Empty;
            // A splash is used only when a resource is picked and the Pro feature is available; it
            // is unpacked to splash.bmp in the cache folder.
            if (resourcePickerControlSplash.Resource.Length > 0 &&
                DXStudioRootForm.Instance.FeatureAvailable("create an EXE splash screen", Edition.Pro))
            {
                splashpath = Path.Combine(DXStudioRootForm.Instance.cachepath, "splash.bmp");

                director.pck.UnpackFile(resourcePickerControlSplash.Resource, splashpath);
            }

			if (checkBoxIncludePlayerSetup.Checked &&
				DXStudioRootForm.Instance.FeatureAvailable("include the player setup", Edition.Pro))
			{
				fullplayersetup = true;
			}
            
            // If saving fails, the build stops before the player is started.
            if (!DXStudioRootForm.Instance.SaveFile(sourcefilename, true, true))
				return;

			bool success = false;
		    // Repaints the form before the blocking waits below.
		    this.Update();
		    string installerpath;
			if (fullplayersetup)
				installerpath = Path.Combine(DXStudioRootForm.Instance.installpath, @"redist\DXStudioPlayerSetup.exe");
			else
				installerpath = Path.Combine(DXStudioRootForm.Instance.installpath, @"redist\DXStudioPlayerSetupWeb.exe");

		    // For example, with a splash picked the arguments read "<cache>\default.dxstudio"
		    // /BuildEXE /IncludePlayerSetup:"<install>redist\DXStudioPlayerSetupWeb.exe"
		    // /Splash:"<cache>\splash.bmp", each path in quotes so spaces survive.
		    string arguments = "\"" + sourcefilename + "\" /BuildEXE" + (includeplayersetup ? (" /IncludePlayerSetup:\"" + installerpath + "\"") : "") + (splashpath.Length > 0 ? (" /Splash:\"" + splashpath + "\"") : "");
			Process build = new Process();
			build.StartInfo.FileName = playerpath;
			build.StartInfo.Arguments = arguments;
			// UseShellExecute must be false for CreateNoWindow to take effect and for the
			// executable to be started directly.
			build.StartInfo.UseShellExecute = false;
			build.StartInfo.CreateNoWindow = true;

			try
			{
				build.Start();
			}
			catch
			{
				Utils.ShowMessageBox("Could not load '" + playerpath + "'", "System File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			Cursor.Current = Cursors.WaitCursor;

			// Blocks the UI thread until the player exits; only exit code 0 counts as success.
			build.WaitForExit();

			if (build.ExitCode == 0)
			{
				success = true;
			}

			if (success)
			{
				// The player writes its EXE next to the source with the extension swapped, so
				// <cache>\default.dxstudio yields <cache>\default.exe.
				string newexepath;

				// Source filename
				newexepath = sourcefilename;

				// Replace the extension
				newexepath = newexepath.Substring(0, newexepath.LastIndexOf(".")) + ".exe";

				try
				{
					// Any existing target is overwritten, and the cached EXE is removed
					// afterwards. If the copy or the delete throws, the build counts as failed.
					System.IO.File.Copy(newexepath, exepath, true);
					System.IO.File.Delete(newexepath); //delete the source exe
				}
				catch (Exception )
				{
					success = false;
				}
			}

			if (!success)
			{
				Cursor.Current = Cursors.Default;
				Utils.ShowMessageBox("The player did not build '" + exepath + "'.", "Build EXE Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

            // installpath is joined by plain concatenation rather than Path.Combine, so it must
            // end with a path separator; the same holds for playerpath. The icon step runs only
            // after a successful build.
            string iconFilePath = DXStudioRootForm.Instance.installpath + @"res\dxstudioplayer.ico"; ;
		    // Without a picked icon, or without the Pro feature, the default player icon from the
		    // install folder is applied.
		    if (resourcePickerControlIcon.Resource.Length > 0 &&
                DXStudioRootForm.Instance.FeatureAvailable("change the player icon", Edition.Pro))
		    {
		        iconFilePath = Path.Combine(DXStudioRootForm.Instance.cachepath, "custom.ico");

                director.pck.UnpackFile(resourcePickerControlIcon.Resource, iconFilePath);
            }

            // Checks whichever icon path was chosen, including one just unpacked.
            if (!System.IO.File.Exists(iconFilePath))
            {
                Utils.ShowMessageBox("Custom ICO file '" + iconFilePath + "' cannot be read.", "ICO File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string changeiconpath = DXStudioRootForm.Instance.installpath + @"bin\changeicon.exe";

            // changeicon takes the target EXE first and the icon second, both quoted.
            string changeiconargs = "\"" + exepath + "\" \"" + iconFilePath + "\"";

			Process changeicon = new Process();
			changeicon.StartInfo.FileName = changeiconpath;
			changeicon.StartInfo.Arguments = changeiconargs;
			changeicon.StartInfo.UseShellExecute = false;
			changeicon.StartInfo.CreateNoWindow = true;

			try
			{
				changeicon.Start();
			}
			catch
			{
				Utils.ShowMessageBox("Could not load '" + changeiconpath + "'", "System File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			Cursor.Current = Cursors.WaitCursor;

			changeicon.WaitForExit();
			Cursor.Current = Cursors.Default;

            // The cached document is removed only on this fully successful path.
            System.IO.File.Delete(sourcefilename);

			Cursor.Current = Cursors.Default;

			if (success)
                Utils.ShowMessageBox("File '" + exepath + "' has been created.", "Build EXE Success", MessageBoxButtons.OK, MessageBoxIcon.Information);

			this.DialogResult = DialogResult.OK;
		}

	
		private void BuildHTML_Load(object sender, System.EventArgs e)
		{
		    // The pickers are linked before LoadXmlSettings assigns their Resource values.
		    resourcePickerControlIcon.Link(DXStudioRootForm.Instance.director);
		    resourcePickerControlSplash.Link(DXStudioRootForm.Instance.director);

            systemchanging = true;

			// Registry first, then the document, so settings stored in the document override the
			// remembered path.
			LoadRegistry();
			LoadXmlSettings();

			systemchanging = false;

			UpdateMenus();
		}

		/// <summary>
		/// Settings are saved before building, so they persist even if the build fails. The dialog
		/// then closes with OK whatever DoBuild's outcome, because DoBuild reports its own failures
		/// in message boxes.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if (textBoxOutputFile.Text.Length == 0)
			{
                Utils.ShowMessageBox("You must specify an output file.", "Output File Missing", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			SaveXmlSettings();

			SaveRegistry();

			DoBuild();

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void buttonStoreDocument_Click(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// The output text box is read-only, so this dialog is the only way to set the path. It
		/// starts from the current path, and Cancel leaves the text unchanged.
		/// </summary>
		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			// Browse
			SaveFileDialog OpenFileDialog = new SaveFileDialog();
			OpenFileDialog.FileName = this.textBoxOutputFile.Text;

			OpenFileDialog.Title = "Please select the EXE file that you want to create from this document...";
			OpenFileDialog.Filter = "Executable Files (*.exe)|*.exe";
			DialogResult result = OpenFileDialog.ShowDialog(this);

			if (result != DialogResult.OK)
				return;

			textBoxOutputFile.Text = OpenFileDialog.FileName;
		}

		/// <summary>
		/// Both checkbox handlers only route to UpdateMenus.
		/// </summary>
		private void checkBoxCustomICO_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();
		}

		private void checkBoxConvertForWeb_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
            this.textBoxOutputFile = new System.Windows.Forms.TextBox();
            this.buttonBrowseEXE = new DevComponents.DotNetBar.ButtonX();
            this.labelOutput = new System.Windows.Forms.Label();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.groupPanel1 = new DXStudio.Gadgets.GroupPanel();
            this.resourcePickerControlIcon = new DXStudio.Instruments.ResourcePickerControl();
            this.resourcePickerControlSplash = new DXStudio.Instruments.ResourcePickerControl();
            this.checkBoxIncludePlayerSetup = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxOutputFile
            // 
            this.textBoxOutputFile.Location = new System.Drawing.Point(12, 32);
            this.textBoxOutputFile.Name = "textBoxOutputFile";
            this.textBoxOutputFile.ReadOnly = true;
            this.textBoxOutputFile.Size = new System.Drawing.Size(324, 20);
            this.textBoxOutputFile.TabIndex = 1;
            this.textBoxOutputFile.TabStop = false;
            // 
            // buttonBrowseEXE
            // 
            this.buttonBrowseEXE.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonBrowseEXE.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonBrowseEXE.Location = new System.Drawing.Point(347, 31);
            this.buttonBrowseEXE.Name = "buttonBrowseEXE";
            this.buttonBrowseEXE.Size = new System.Drawing.Size(75, 23);
            this.buttonBrowseEXE.TabIndex = 2;
            this.buttonBrowseEXE.Text = "Browse";
            this.buttonBrowseEXE.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // labelOutput
            // 
            this.labelOutput.AutoSize = true;
            this.labelOutput.Location = new System.Drawing.Point(9, 16);
            this.labelOutput.Name = "labelOutput";
            this.labelOutput.Size = new System.Drawing.Size(85, 13);
            this.labelOutput.TabIndex = 0;
            this.labelOutput.Text = "Output EXE File:";
            // 
            // panelEx1
            // 
            this.panelEx1.AutoSize = true;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.panelEx1.Controls.Add(this.groupPanel1);
            this.panelEx1.Controls.Add(this.labelOutput);
            this.panelEx1.Controls.Add(this.textBoxOutputFile);
            this.panelEx1.Controls.Add(this.buttonBrowseEXE);
            this.panelEx1.Controls.Add(this.buttonOK);
            this.panelEx1.Controls.Add(this.buttonCancel);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(434, 360);
            // 
            // 
            // 
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // groupPanel1
            // 
            this.groupPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupPanel1.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.groupPanel1.Controls.Add(this.resourcePickerControlIcon);
            this.groupPanel1.Controls.Add(this.resourcePickerControlSplash);
            this.groupPanel1.Controls.Add(this.checkBoxIncludePlayerSetup);
            this.groupPanel1.Controls.Add(this.label2);
            this.groupPanel1.Controls.Add(this.label1);
            this.groupPanel1.Location = new System.Drawing.Point(12, 58);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(410, 261);
            this.groupPanel1.TabIndex = 9;
            this.groupPanel1.TabStop = false;
            this.groupPanel1.Text = "Pro Edition Features";
            // 
            // resourcePickerControlIcon
            // 
            this.resourcePickerControlIcon.AllowNone = true;
            this.resourcePickerControlIcon.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.All;
            this.resourcePickerControlIcon.Location = new System.Drawing.Point(6, 32);
            this.resourcePickerControlIcon.Name = "resourcePickerControlIcon";
            this.resourcePickerControlIcon.Resource = "";
            this.resourcePickerControlIcon.Size = new System.Drawing.Size(398, 90);
            this.resourcePickerControlIcon.TabIndex = 8;
            // 
            // resourcePickerControlSplash
            // 
            this.resourcePickerControlSplash.AllowNone = true;
            this.resourcePickerControlSplash.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.Images;
            this.resourcePickerControlSplash.Location = new System.Drawing.Point(6, 142);
            this.resourcePickerControlSplash.Name = "resourcePickerControlSplash";
            this.resourcePickerControlSplash.Resource = "";
            this.resourcePickerControlSplash.Size = new System.Drawing.Size(398, 90);
            this.resourcePickerControlSplash.TabIndex = 8;
            // 
            // checkBoxIncludePlayerSetup
            // 
            this.checkBoxIncludePlayerSetup.AutoSize = true;
            this.checkBoxIncludePlayerSetup.Location = new System.Drawing.Point(6, 238);
            this.checkBoxIncludePlayerSetup.Name = "checkBoxIncludePlayerSetup";
            this.checkBoxIncludePlayerSetup.Size = new System.Drawing.Size(226, 17);
            this.checkBoxIncludePlayerSetup.TabIndex = 7;
            this.checkBoxIncludePlayerSetup.Text = "Include player setup (for offline distribution)";
            this.checkBoxIncludePlayerSetup.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(139, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Custom EXE Icon (ICO only)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 126);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(286, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Show splash bitmap (BMP-24 only - magenta is transparent)";
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOK.Location = new System.Drawing.Point(266, 325);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "Build";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(347, 325);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Cancel";
            // 
            // BuildEXEForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(434, 360);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BuildEXEForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Build EXE";
            this.Load += new System.EventHandler(this.BuildHTML_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}

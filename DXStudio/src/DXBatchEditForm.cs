/*
 * Lets the user build a list of files and apply one batch edit to each file in place. The edits
 * are removing nodes chosen by an XPath expression, replacing the script element with a text
 * file's contents, a commit-and-save pass, or a search and replace over the pack header. The file
 * list and the selected tab are the shared state. Execute reads both after a confirmation prompt
 * and branches on the tab, with search and replace as the fallback. Each file is loaded into a new
 * MemoryPack, changed, and saved back to the same path.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Xml;
using System.Xml.XPath;

namespace DXStudio
{
    internal class DXBatchEditForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonX uxExecuteButton;
        private System.Windows.Forms.Label uxFilesToChangeLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView uxFilesListView;
        private System.Windows.Forms.TextBox textBoxSearch;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxReplace;
        private DevComponents.DotNetBar.ButtonX uxAddFileButton;
        private System.Windows.Forms.OpenFileDialog uxFilesOpenFileDialog;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private DevComponents.DotNetBar.ButtonX uxClearButton;
        private PanelEx uxEditOptionsPanel;
        /// <summary>
        /// Whichever page is selected when Execute is pressed decides the operation.
        /// </summary>
        private System.Windows.Forms.TabControl uxControlFunctionTabControl;
        private System.Windows.Forms.TabPage tabPageSearchAndReplace;
        private System.Windows.Forms.TabPage tabPageSetDefaultScript;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxScriptFile;
        private DevComponents.DotNetBar.ButtonX buttonScriptBrowse;
        private System.Windows.Forms.OpenFileDialog uxScriptOpenFileDialog;
        private System.Windows.Forms.TabPage tabPageRemoveNodes;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Holds an XPath expression that is evaluated against each pack's root element.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxRemove;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage tabPageOptimizePhysics;
        private System.Windows.Forms.Label label7;

        public DXBatchEditForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void DXBatchEditForm_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Called when the Add Files button is pressed
        /// </summary>
        private void buttonAddFiles_Click(object sender, System.EventArgs e)
        {
            // FileNames holds every selected path because the dialog allows multiselect. Paths are
            // appended without a duplicate check, so a file added twice is processed twice.
            if (uxFilesOpenFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                foreach (String s in uxFilesOpenFileDialog.FileNames)
                {
                    uxFilesListView.Items.Add(s);
                }
            }
        }

        /// <summary>
        /// Called when the Clear List button is pressed
        /// </summary>
        private void buttonClear_Click(object sender, System.EventArgs e)
        {
            uxFilesListView.Items.Clear();
        }

        /// <summary>
        /// Called when the browse button for the default script is pressed
        /// </summary>
        private void buttonScriptBrowse_Click(object sender, System.EventArgs e)
        {
            // Seeds the dialog with the current path so it opens at the previously chosen script.
            uxScriptOpenFileDialog.FileName = textBoxScriptFile.Text;
            if (uxScriptOpenFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                textBoxScriptFile.Text = uxScriptOpenFileDialog.FileName;
            }
        }

        /// <summary>
        /// Executes the requested batch function on the list of files
        /// </summary>
        private void buttonExecute_Click(object sender, System.EventArgs e)
        {
            // Nothing is changed unless the user confirms with OK.
            if (Utils.ShowMessageBox("Batch changes cannot be undone - please make sure you have backups of the files you are about to change.  If you are happy to continue please press OK.", "No Undo", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // The tab test runs once before the loop, so every file in the list gets the same
                // operation.
                if (uxControlFunctionTabControl.SelectedTab == this.tabPageRemoveNodes)
                {
                    foreach (System.Windows.Forms.ListViewItem item in uxFilesListView.Items)
                    {
                        String filename = item.Text;

                        // A new pack is used for each file, so no state carries over from the
                        // previous file.
                        MemoryPack pack = new MemoryPack();
                        pack.LoadFromFile(filename);

                        XmlNode root = pack.Root;
                        XPathNavigator nav = root.CreateNavigator();

                        XPathNodeIterator iter;
                        try
                        {
                            // An invalid expression shows the error and ends the whole batch.
                            // Files earlier in the list have already been saved, and the
                            // completion message is not shown.
                            iter = nav.Select(textBoxRemove.Text);
                        }
                        catch (XPathException ex)
                        {
                            Utils.ShowMessageBox(ex.Message, "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // Matches are collected first and removed afterwards, so the tree is not
                        // changed while the iterator is still walking it.
                        System.Collections.ArrayList delarray = new System.Collections.ArrayList();
                        while (iter.MoveNext())
                        {
                            // A navigator created from an XmlNode implements IHasXmlNode, and this
                            // cast returns the DOM node behind the current match.
                            System.Xml.XmlNode x = ((System.Xml.IHasXmlNode)iter.Current).GetNode();
                            delarray.Add(x);
                        }
                        foreach (System.Xml.XmlNode x in delarray)
                        {
                            // Matches without a parent, such as attributes or the document node,
                            // are left in place.
                            if (x.ParentNode != null)
                            {
                                x.ParentNode.RemoveChild(x);
                            }
                        }
                        delarray.Clear();

                        pack.CommitChanges("Edit Nodes", false);
                        pack.SaveToFile(filename);
                    }
                }
                else if (uxControlFunctionTabControl.SelectedTab == this.tabPageSetDefaultScript)
                {
                    // The script file is read once and reused for every pack. If it does not
                    // exist, no file is touched, but the completion message still appears.
                    if (System.IO.File.Exists(textBoxScriptFile.Text))
                    {
                        System.IO.StreamReader sr = System.IO.File.OpenText(textBoxScriptFile.Text);
                        String scripttext = sr.ReadToEnd();
                        sr.Close();

                        foreach (System.Windows.Forms.ListViewItem item in uxFilesListView.Items)
                        {
                            String filename = item.Text;

                            MemoryPack pack = new MemoryPack();
                            pack.LoadFromFile(filename);

                            System.Xml.XmlNode root = pack.Root;
                            // Only a direct child element named script is looked for. When none
                            // exists, one is created and appended to the root.
                            System.Xml.XmlNode scriptnode = root.SelectSingleNode("child::script");
                            if (scriptnode == null)
                            {
                                scriptnode = root.OwnerDocument.CreateNode(XmlNodeType.Element, "script", "");
                                root.AppendChild(scriptnode);
                            }

                            // RemoveAll clears the element's existing children and attributes, so
                            // the new script replaces the old one rather than adding to it.
                            scriptnode.RemoveAll();

                            // The script text goes into a single CDATA section, so characters such
                            // as < or & in it are stored without escaping.
                            System.Xml.XmlNode scriptchild = root.OwnerDocument.CreateNode(XmlNodeType.CDATA, "", "");
                            scriptchild.InnerText = scripttext;
                            scriptnode.AppendChild(scriptchild);

                            pack.CommitChanges("Edit Script", false);
                            pack.SaveToFile(filename);
                        }
                    }
                }
                else if (uxControlFunctionTabControl.SelectedTab == this.tabPageOptimizePhysics)
                {
                    foreach (System.Windows.Forms.ListViewItem item in uxFilesListView.Items)
                    {
                        String filename = item.Text;

                        // No edit is made before the commit. Each pack is loaded, committed under
                        // this label, and saved back.
                        MemoryPack pack = new MemoryPack();
                        pack.LoadFromFile(filename);
                        pack.CommitChanges("Optimize Physics", false);
                        pack.SaveToFile(filename);
                    }
                }
                else
                {
                    foreach (System.Windows.Forms.ListViewItem item in uxFilesListView.Items)
                    {
                        String filename = item.Text;

                        MemoryPack pack = new MemoryPack();
                        pack.LoadFromFile(filename);

                        String newheader = pack.Header;
                        // The replacement runs only when both boxes are non-empty. Otherwise the
                        // header is written back unchanged. For example, search "a" with an empty
                        // replace leaves every header as it was.
                        if (textBoxSearch.Text != null && textBoxSearch.Text.Length > 0 &&
                            textBoxReplace.Text != null && textBoxReplace.Text.Length > 0)
                        {
                            newheader = newheader.Replace(textBoxSearch.Text, textBoxReplace.Text);
                        }
                        pack.Header = newheader;

                        pack.SaveToFile(filename);
                    }
                }
                // This message is reached after any branch except the XPath error path.
                Utils.ShowMessageBox("Batch change complete.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when called from Dispose rather than
            // from a finalizer.
            if (disposing && components != null)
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
            this.uxExecuteButton = new DevComponents.DotNetBar.ButtonX();
            this.uxFilesToChangeLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.uxFilesListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxReplace = new System.Windows.Forms.TextBox();
            this.uxAddFileButton = new DevComponents.DotNetBar.ButtonX();
            this.uxFilesOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.uxClearButton = new DevComponents.DotNetBar.ButtonX();
            this.uxControlFunctionTabControl = new System.Windows.Forms.TabControl();
            this.tabPageSearchAndReplace = new System.Windows.Forms.TabPage();
            this.tabPageSetDefaultScript = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxScriptFile = new System.Windows.Forms.TextBox();
            this.buttonScriptBrowse = new DevComponents.DotNetBar.ButtonX();
            this.tabPageRemoveNodes = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxRemove = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPageOptimizePhysics = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.uxScriptOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.uxEditOptionsPanel = new DevComponents.DotNetBar.PanelEx();
            this.uxControlFunctionTabControl.SuspendLayout();
            this.tabPageSearchAndReplace.SuspendLayout();
            this.tabPageSetDefaultScript.SuspendLayout();
            this.tabPageRemoveNodes.SuspendLayout();
            this.tabPageOptimizePhysics.SuspendLayout();
            this.uxEditOptionsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxExecuteButton
            // 
            this.uxExecuteButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.uxExecuteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uxExecuteButton.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.uxExecuteButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.uxExecuteButton.Location = new System.Drawing.Point(355, 431);
            this.uxExecuteButton.Name = "uxExecuteButton";
            this.uxExecuteButton.Size = new System.Drawing.Size(75, 23);
            this.uxExecuteButton.TabIndex = 5;
            this.uxExecuteButton.Text = "Execute";
            this.uxExecuteButton.Click += new System.EventHandler(this.buttonExecute_Click);
            // 
            // uxFilesToChangeLabel
            // 
            this.uxFilesToChangeLabel.AutoSize = true;
            this.uxFilesToChangeLabel.Location = new System.Drawing.Point(9, 9);
            this.uxFilesToChangeLabel.Name = "uxFilesToChangeLabel";
            this.uxFilesToChangeLabel.Size = new System.Drawing.Size(88, 13);
            this.uxFilesToChangeLabel.TabIndex = 0;
            this.uxFilesToChangeLabel.Text = "File(s) to change:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Search for:";
            // 
            // uxFilesListView
            // 
            this.uxFilesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxFilesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.uxFilesListView.Location = new System.Drawing.Point(12, 25);
            this.uxFilesListView.Name = "uxFilesListView";
            this.uxFilesListView.Size = new System.Drawing.Size(418, 217);
            this.uxFilesListView.TabIndex = 1;
            this.uxFilesListView.UseCompatibleStateImageBehavior = false;
            this.uxFilesListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Filename";
            this.columnHeader1.Width = 400;
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSearch.Location = new System.Drawing.Point(6, 28);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(398, 20);
            this.textBoxSearch.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Replace with:";
            // 
            // textBoxReplace
            // 
            this.textBoxReplace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxReplace.Location = new System.Drawing.Point(6, 72);
            this.textBoxReplace.Name = "textBoxReplace";
            this.textBoxReplace.Size = new System.Drawing.Size(398, 20);
            this.textBoxReplace.TabIndex = 3;
            // 
            // uxAddFileButton
            // 
            this.uxAddFileButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.uxAddFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uxAddFileButton.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.uxAddFileButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.uxAddFileButton.Location = new System.Drawing.Point(345, 248);
            this.uxAddFileButton.Name = "uxAddFileButton";
            this.uxAddFileButton.Size = new System.Drawing.Size(85, 23);
            this.uxAddFileButton.TabIndex = 3;
            this.uxAddFileButton.Text = "Add File(s)...";
            this.uxAddFileButton.Click += new System.EventHandler(this.buttonAddFiles_Click);
            // 
            // uxFilesOpenFileDialog
            // 
            this.uxFilesOpenFileDialog.Filter = "All DX Files (*.dx...)|*.dx*";
            this.uxFilesOpenFileDialog.Multiselect = true;
            // 
            // uxClearButton
            // 
            this.uxClearButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.uxClearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uxClearButton.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.uxClearButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.uxClearButton.Location = new System.Drawing.Point(264, 248);
            this.uxClearButton.Name = "uxClearButton";
            this.uxClearButton.Size = new System.Drawing.Size(75, 23);
            this.uxClearButton.TabIndex = 2;
            this.uxClearButton.Text = "Clear List";
            this.uxClearButton.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // uxControlFunctionTabControl
            // 
            this.uxControlFunctionTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxControlFunctionTabControl.Controls.Add(this.tabPageSearchAndReplace);
            this.uxControlFunctionTabControl.Controls.Add(this.tabPageSetDefaultScript);
            this.uxControlFunctionTabControl.Controls.Add(this.tabPageRemoveNodes);
            this.uxControlFunctionTabControl.Controls.Add(this.tabPageOptimizePhysics);
            this.uxControlFunctionTabControl.Location = new System.Drawing.Point(12, 277);
            this.uxControlFunctionTabControl.Name = "uxControlFunctionTabControl";
            this.uxControlFunctionTabControl.SelectedIndex = 0;
            this.uxControlFunctionTabControl.Size = new System.Drawing.Size(418, 148);
            this.uxControlFunctionTabControl.TabIndex = 4;
            // 
            // tabPageSearchAndReplace
            // 
            this.tabPageSearchAndReplace.Controls.Add(this.label2);
            this.tabPageSearchAndReplace.Controls.Add(this.textBoxReplace);
            this.tabPageSearchAndReplace.Controls.Add(this.label3);
            this.tabPageSearchAndReplace.Controls.Add(this.textBoxSearch);
            this.tabPageSearchAndReplace.Location = new System.Drawing.Point(4, 22);
            this.tabPageSearchAndReplace.Name = "tabPageSearchAndReplace";
            this.tabPageSearchAndReplace.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSearchAndReplace.Size = new System.Drawing.Size(410, 122);
            this.tabPageSearchAndReplace.TabIndex = 0;
            this.tabPageSearchAndReplace.Text = "Global Search & Replace";
            this.tabPageSearchAndReplace.UseVisualStyleBackColor = true;
            // 
            // tabPageSetDefaultScript
            // 
            this.tabPageSetDefaultScript.Controls.Add(this.label4);
            this.tabPageSetDefaultScript.Controls.Add(this.textBoxScriptFile);
            this.tabPageSetDefaultScript.Controls.Add(this.buttonScriptBrowse);
            this.tabPageSetDefaultScript.Location = new System.Drawing.Point(4, 22);
            this.tabPageSetDefaultScript.Name = "tabPageSetDefaultScript";
            this.tabPageSetDefaultScript.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSetDefaultScript.Size = new System.Drawing.Size(410, 122);
            this.tabPageSetDefaultScript.TabIndex = 1;
            this.tabPageSetDefaultScript.Text = "Set Default Script";
            this.tabPageSetDefaultScript.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "New default script:";
            // 
            // textBoxScriptFile
            // 
            this.textBoxScriptFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxScriptFile.Location = new System.Drawing.Point(6, 28);
            this.textBoxScriptFile.Name = "textBoxScriptFile";
            this.textBoxScriptFile.ReadOnly = true;
            this.textBoxScriptFile.Size = new System.Drawing.Size(398, 20);
            this.textBoxScriptFile.TabIndex = 11;
            this.textBoxScriptFile.TabStop = false;
            // 
            // buttonScriptBrowse
            // 
            this.buttonScriptBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonScriptBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonScriptBrowse.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.buttonScriptBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonScriptBrowse.Location = new System.Drawing.Point(329, 60);
            this.buttonScriptBrowse.Name = "buttonScriptBrowse";
            this.buttonScriptBrowse.Size = new System.Drawing.Size(75, 23);
            this.buttonScriptBrowse.TabIndex = 12;
            this.buttonScriptBrowse.Text = "Browse...";
            this.buttonScriptBrowse.Click += new System.EventHandler(this.buttonScriptBrowse_Click);
            // 
            // tabPageRemoveNodes
            // 
            this.tabPageRemoveNodes.Controls.Add(this.label6);
            this.tabPageRemoveNodes.Controls.Add(this.textBoxRemove);
            this.tabPageRemoveNodes.Controls.Add(this.label5);
            this.tabPageRemoveNodes.Location = new System.Drawing.Point(4, 22);
            this.tabPageRemoveNodes.Name = "tabPageRemoveNodes";
            this.tabPageRemoveNodes.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRemoveNodes.Size = new System.Drawing.Size(410, 122);
            this.tabPageRemoveNodes.TabIndex = 2;
            this.tabPageRemoveNodes.Text = "Remove Nodes";
            this.tabPageRemoveNodes.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(230, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "e.g. descendant::map[attribute::type=\"opacity\"]";
            // 
            // textBoxRemove
            // 
            this.textBoxRemove.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxRemove.Location = new System.Drawing.Point(6, 28);
            this.textBoxRemove.Name = "textBoxRemove";
            this.textBoxRemove.Size = new System.Drawing.Size(398, 20);
            this.textBoxRemove.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(152, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "XPath select nodes to remove:";
            // 
            // tabPageOptimizePhysics
            // 
            this.tabPageOptimizePhysics.Controls.Add(this.label7);
            this.tabPageOptimizePhysics.Location = new System.Drawing.Point(4, 22);
            this.tabPageOptimizePhysics.Name = "tabPageOptimizePhysics";
            this.tabPageOptimizePhysics.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOptimizePhysics.Size = new System.Drawing.Size(410, 122);
            this.tabPageOptimizePhysics.TabIndex = 3;
            this.tabPageOptimizePhysics.Text = "Optimize Physics";
            this.tabPageOptimizePhysics.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(15, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(374, 37);
            this.label7.TabIndex = 16;
            this.label7.Text = "This function will auto-split the physics level of dxmesh files to give the fast" +
                "est results possible.";
            // 
            // uxScriptOpenFileDialog
            // 
            this.uxScriptOpenFileDialog.Filter = "Script Files (*.txt)|*.txt";
            this.uxScriptOpenFileDialog.Multiselect = true;
            // 
            // uxEditOptionsPanel
            // 
            this.uxEditOptionsPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.uxEditOptionsPanel.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.uxEditOptionsPanel.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.Black;
            this.uxEditOptionsPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.uxEditOptionsPanel.Controls.Add(this.uxFilesToChangeLabel);
            this.uxEditOptionsPanel.Controls.Add(this.uxFilesListView);
            this.uxEditOptionsPanel.Controls.Add(this.uxClearButton);
            this.uxEditOptionsPanel.Controls.Add(this.uxAddFileButton);
            this.uxEditOptionsPanel.Controls.Add(this.uxControlFunctionTabControl);
            this.uxEditOptionsPanel.Controls.Add(this.uxExecuteButton);
            this.uxEditOptionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxEditOptionsPanel.Location = new System.Drawing.Point(0, 0);
            this.uxEditOptionsPanel.Name = "uxEditOptionsPanel";
            this.uxEditOptionsPanel.Size = new System.Drawing.Size(442, 466);
            this.uxEditOptionsPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.uxEditOptionsPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.uxEditOptionsPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.uxEditOptionsPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.uxEditOptionsPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.uxEditOptionsPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.uxEditOptionsPanel.Style.GradientAngle = 90;
            this.uxEditOptionsPanel.TabIndex = 0;
            // 
            // DXBatchEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 466);
            this.Controls.Add(this.uxEditOptionsPanel);
            this.MinimumSize = new System.Drawing.Size(450, 350);
            this.Name = "DXBatchEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DX Batch Edit";
            this.Load += new System.EventHandler(this.DXBatchEditForm_Load);
            this.uxControlFunctionTabControl.ResumeLayout(false);
            this.tabPageSearchAndReplace.ResumeLayout(false);
            this.tabPageSearchAndReplace.PerformLayout();
            this.tabPageSetDefaultScript.ResumeLayout(false);
            this.tabPageSetDefaultScript.PerformLayout();
            this.tabPageRemoveNodes.ResumeLayout(false);
            this.tabPageRemoveNodes.PerformLayout();
            this.tabPageOptimizePhysics.ResumeLayout(false);
            this.uxEditOptionsPanel.ResumeLayout(false);
            this.uxEditOptionsPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

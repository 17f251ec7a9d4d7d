/*
 * Shows a welcome screen around an embedded player control that plays a welcome document from the
 * install folder. The player sends script strings through its Receive event. Those strings are
 * queued in cmds under a lock, and a timer drains the queue through ProcessCommands and
 * ProcessCommand. Most commands either set exec and close the form, so the caller can act on exec
 * afterwards, or call the shared root form instance directly. When the player fires Load, the form
 * pushes the hide-welcome setting and the recent-file list to the player's script and rebuilds the
 * Recent button group. A "close" command from the player is honoured only after that load has
 * happened and a later timer tick has run.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.IO;
using System.Collections.Generic;

using System.Xml.Serialization;

using DevComponents.DotNetBar;

using System.Diagnostics;

namespace DXStudio
{
    public partial class WelcomeForm : System.Windows.Forms.Form
    {
        Dictionary<object, ButtonTooltipDetails> buttonTips = new Dictionary<object, ButtonTooltipDetails>();
        /// <summary>
        /// Set once the player control raises Load; timer1_Tick reads it to decide when allowclose
        /// may become true.
        /// </summary>
        bool livewindowready;
        /// <summary>
        /// Gates the player's "close" command, so a close that arrives before the player is ready
        /// and a tick has passed is ignored.
        /// </summary>
        bool allowclose;

        List<ExampleFile> exampleFiles = new List<ExampleFile>();

        /// <summary>
        /// Command left for the caller once the form closes: "new", "edit:" plus a file path, or a tutorials/videos command from the welcome page
        /// </summary>
        public string exec = String.Empty;

        /// <summary>
        /// Raw script messages from the player, waiting to be handled. Both adding (Receive) and
        /// draining (ProcessCommands) lock on this form.
        /// </summary>
        List<string> cmds = new List<string>();

        private System.ComponentModel.IContainer components;

        public WelcomeForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Points the player at the welcome document. Its Load event later drives the cursor
            // reset, the ready flag and the recent-list fill.
            this.axDXStudioPlayer1.src = System.IO.Path.Combine(DXStudioRootForm.Instance.installpath, "res\\welcome.dxstudio");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Escape closes the form. The key is still passed to the base handler afterwards.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if ((int)keyData == (int)Keys.Escape)
            {
                Close();
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Leaves the chosen path in exec with an "edit:" prefix and closes; the caller reads exec
        /// once the form is gone. For example, C:\a.dxstudio becomes "edit:C:\a.dxstudio".
        /// </summary>
        void Edit(string thisfilename)
        {
            exec = "edit:" + thisfilename;
            Close();
        }

        /// <summary>
        /// Shows the wait cursor only for the duration of the root form's preview launch, then
        /// restores the default cursor.
        /// </summary>
        void Preview(string thisfilename)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            DXStudioRootForm.Instance.DoLaunchPreview(thisfilename, false);

            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds two views of the root form's first nrecentfile recent entries: the player's
        /// script list and the Recent button group. Entries with an empty path or a file that no
        /// longer exists are skipped in both.
        /// </summary>
        void RefreshRecent()
        {
            explorerBarGroupItemRecent.SubItems.Clear();

            this.axDXStudioPlayer1.Send("system.script.recentClear()");

            for (int i = 0; i < DXStudioRootForm.Instance.nrecentfile; i++)
            {
                ExampleFile record = DXStudioRootForm.Instance.recentfile[i];
                string filename = record.filename;

                if (filename.Length > 0 && System.IO.File.Exists(filename))
                {
                    string niceRecentFilename = Utils.NiceRecentFilename(filename);

                    // convert to feed to ActionScript string
                    filename = filename.Replace("\\", "\\\\");
                    niceRecentFilename = niceRecentFilename.Replace("\\", "\\\\");

                    // Builds a call with both strings quoted. For example, C:\docs\a.dxstudio is
                    // sent as recentAdd("C:\\docs\\a.dxstudio", ...).
                    this.axDXStudioPlayer1.Send("system.script.recentAdd(\""+filename+"\",\""+niceRecentFilename+"\");");

                    // the same entry on the button panel, played or edited as the example files are
                    ButtonItem play = new ButtonItem("bplay", "Play");
                    // The Tag takes record.filename rather than the local filename, because the
                    // local copy now has doubled backslashes.
                    play.Tag = record.filename;
                    play.Click += new EventHandler(bplay_Click);
                    ButtonItem edit = new ButtonItem("bedit", "Edit");
                    edit.Tag = record.filename;
                    edit.Click += new EventHandler(bedit_Click);
                    // The index makes each entry's item name distinct.
                    ButtonItem recent = new ButtonItem("recent" + i, Utils.NiceRecentFilename(record.filename));
                    recent.SubItems.AddRange(new BaseItem[] { play, edit });
                    explorerBarGroupItemRecent.SubItems.Add(recent);
                }
            }

            // Clear removed the Browse item too, so it is added back, always as the last entry.
            explorerBarGroupItemRecent.SubItems.Add(buttonItemBrowse);
        }

        /// <summary>
        /// The wait cursor stays on until the player's Load handler restores it. Commands left over
        /// from an earlier showing are dropped.
        /// </summary>
        private void Welcome_Load(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            cmds.Clear();
        }

        private void Welcome_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void pictureBoxInformation_Click(object sender, System.EventArgs e)
        {
            DXStudioRootForm.Instance.HelpTrigger();
        }

        private void pictureBoxView_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void pictureBoxBuild_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void buttonItemHomePage_Click(object sender, System.EventArgs e)
        {
            new IE().Run(@"http://www.vendor.example/");
        }
     
        private void buttonItemForum_Click(object sender, System.EventArgs e)
        {
            new IE().Run(@"http://www.vendor.example/forum");
        }

        private void buttonX1_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The form is closed and pending messages are pumped before the root form resets for a new
        /// document.
        /// </summary>
        private void buttonItemNewDocument_Click(object sender, System.EventArgs e)
        {
            Close();

            System.Windows.Forms.Application.DoEvents();

            DXStudioRootForm.Instance.ResetNew();
        }

        private void buttonItemHelp_Click(object sender, System.EventArgs e)
        {
            DXStudioRootForm.Instance.HelpTrigger();
        }

        private void buttonItemHelpPDF_Click(object sender, System.EventArgs e)
        {
            new IE().Run(@"http://www.vendor.example/wiki");
        }

        private void buttonItemLibraryOnline_Click(object sender, System.EventArgs e)
        {
            new IE().Run(@"http://www.vendor.example/library");
        }

        private void buttonItemCoding_Click(object sender, System.EventArgs e)
        {
            new IE().Run(@"http://www.vendor.example/wiki.aspx?id=459f0b90-2a79-489f-85b2-5f7b5a3a5bfe");
        }

        /// <summary>
        /// Opens the user library path through the shell. If that fails, a message box names the
        /// path instead of letting the exception escape.
        /// </summary>
        private void buttonItemLibraryLocal_Click(object sender, System.EventArgs e)
        {
            string fileName = DXStudioRootForm.PathToUserDXLibrary;

            string args = String.Empty;

            Process myProcess = new Process();

            myProcess.StartInfo.FileName = fileName;
            myProcess.StartInfo.Arguments = args;
            myProcess.StartInfo.UseShellExecute = true;

            try
            {
                myProcess.Start();
            }
            catch (Exception)
            {
                Utils.ShowMessageBox("Could not load '" + fileName + "'", "System File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            } 
        }

        /// <summary>
        /// The Tag holds the unescaped file path set in RefreshRecent; bplay_Click reads it the
        /// same way.
        /// </summary>
        private void bedit_Click(object sender, System.EventArgs e)
        {
            Edit((string)((ButtonItem)sender).Tag);
        }

        private void bplay_Click(object sender, System.EventArgs e)
        {
            Preview( (string) ( (ButtonItem) sender).Tag );
        }

        private void buttonItemBrowse_Click(object sender, System.EventArgs e)
        {
            ProcessCommand("openBrowse");
        }

        private void buttonItemTutorials_Click(object sender, System.EventArgs e)
        {
            ProcessCommand("tutorials");
        }

        private void buttonItemBrowseDemos_Click(object sender, System.EventArgs e)
        {
            ProcessCommand("openDemos");
        }


        /// <summary>
        /// Makes sure a demos folder exists under the user documents folder, then shows the online
        /// library dialog. The download starts only when the dialog returns OK, since &amp;&amp;
        /// short-circuits. The downloaded file is opened through Edit only when DownloadFile
        /// reports success, which also closes this form.
        /// </summary>
        public void BrowseDemos()
        {
            OnlineLibraryForm onlineLibrary = new OnlineLibraryForm();
            onlineLibrary.Width = 1000;
            onlineLibrary.Url = DXStudioRootForm.ServiceAddress("http://www.vendor.example/gallery.aspx?embedded=1");



            string destinationFolder = System.IO.Path.Combine(DXStudioRootForm.Instance.userdocfolder, "demos");

            if (!Directory.Exists(destinationFolder))
            {
                Directory.CreateDirectory(destinationFolder);
            }


            string filename;
            if (onlineLibrary.ShowDialog(this) == DialogResult.OK && Utils.DownloadFile(DXStudioRootForm.Instance, onlineLibrary.downloadurl, destinationFolder, out filename))
            {
                this.Edit(filename);

            }
        }

        /// <summary>
        /// Runs once the welcome document has loaded: restores the cursor, marks the player ready,
        /// sends the hide-welcome flag as a true/false literal, fills the recent list and brings
        /// the form to the front.
        /// </summary>
        private void axDXStudioPlayer1_Load(object sender, AxDXStudioPlayerDLLLib._IDXStudioPlayerEvents_LoadEvent e)
        {
            this.Cursor = Cursors.Default;

            this.livewindowready = true;

            this.axDXStudioPlayer1.Send("system.script.setHideWelcome("+(DXStudioRootForm.Instance.hidewelcome ? "true" : "false")+")");

            this.RefreshRecent();

            this.Activate();
        }

        /// <summary>
        /// Messages are only queued here; timer1_Tick acts on them. Messages that arrive while the
        /// form is hidden are discarded.
        /// </summary>
        private void axDXStudioPlayer1_Receive(object sender, AxDXStudioPlayerDLLLib._IDXStudioPlayerEvents_ReceiveEvent e)
        {
            string msg = e.script;

            if (!Visible)
            {
                return;
            }

            lock (this)
            {
                cmds.Add(msg);
            }
        }

        /// <summary>
        /// Every test runs independently, with no else, and the payload of a prefixed command
        /// follows the "=". For example, "openFile=C:\x.dxstudio" leads to Edit("C:\x.dxstudio"),
        /// leaving exec as "edit:C:\x.dxstudio". "close" and "new" must match exactly; the other
        /// commands match by prefix.
        /// </summary>
        void ProcessCommand(string s)
        {
            if (s.StartsWith("hideWelcome="))
            {
                DXStudioRootForm.Instance.hidewelcome = XmlRW.ParseBool(s.Substring("hideWelcome=".Length));
            }

            if (s.StartsWith("tutorials"))
            {
                exec = s;
                Close();
            }

            if (s.StartsWith("openBrowse") )
            {
                // The form closes only when the root form reports that a file was opened. In that
                // case a pending new-scene wizard request is cancelled.
                if ( DXStudioRootForm.Instance.OpenFileBrowse() )
                {
                    Close();

                    if (DXStudioRootForm.Instance.handyfunction == HandyFunction.SceneNewWizard)
                    {
                        DXStudioRootForm.Instance.handyfunction = HandyFunction.None;
                    }
                }
            }

            if (s.StartsWith("openDemos"))
            {
                BrowseDemos();
            }

            if (s.StartsWith("openCommunity"))
            {
                new IE().Run(@"http://www.vendor.example/community.aspx");
            }

            if (s.StartsWith("openVideos"))
            {
                exec = s;
                Close();
            }

            if (s == "close" && allowclose)
            {
                Close();
            }
            
            if (s == "new")
            {
                exec = s;
                Close();            
            }

            if (s.StartsWith("openFile="))
            {
                Edit(s.Substring("openFile=".Length));
            }

        }


        /// <summary>
        /// Works from a snapshot array rather than the list itself, then clears the whole list
        /// after the batch, all while holding the same lock Receive uses.
        /// </summary>
        public void ProcessCommands()
        {
            lock (this)
            {
                string[] cmdss = cmds.ToArray();

                foreach (string s in cmdss)
                {
                    ProcessCommand(s);
                }
                cmds.Clear();
            }
        }

        /// <summary>
        /// The timer is stopped while commands run, so a command that shows a modal dialog cannot
        /// let another tick re-enter processing. allowclose is set only after processing, so a
        /// "close" handled in the same tick that first sees the player ready is still ignored.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;

            ProcessCommands();

            timer1.Enabled = true;
            timer1.Start();

            if (this.livewindowready)
            {
                this.allowclose = true;
            }
        }
    }
}

/*
 * Hosts an embedded web browser showing the online library and intercepts some of its links
 * instead of following them. Links containing command=play are cancelled and passed to the root
 * form's preview launcher while the dialog stays open. Download links are cancelled, stored in
 * downloadurl, and close the dialog with OK, so callers read downloadurl once ShowDialog returns
 * OK. Escape closes with Cancel through a button placed off-screen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
    public class OnlineLibraryForm : Form
    {
        private IContainer components;
        private WebBrowser uxOnlineLibraryWebBrowser;
        private Button uxCancelButton;

        public string Url
        {
            get
            {               
                return uxOnlineLibraryWebBrowser.Url.AbsoluteUri;
            }
            set
            {
                // A relative address makes the Uri constructor throw UriFormatException, because
                // UriKind.Absolute is required.
                uxOnlineLibraryWebBrowser.Url = new Uri(value, UriKind.Absolute);
            }
        }

        /// <summary>
        /// Set in this class only by the download branch of the navigation handler, just before the
        /// dialog closes with OK.
        /// </summary>
        public string downloadurl;
 
        /// <summary>
        /// Constructor, just initializes the component however, which will create the web browser control
        /// </summary>
        public OnlineLibraryForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OnlineLibraryForm));
            uxOnlineLibraryWebBrowser = new WebBrowser();
            uxCancelButton = new Button();
            SuspendLayout();
            // 
            // uxOnlineLibraryWebBrowser
            // 
            uxOnlineLibraryWebBrowser.Dock = DockStyle.Fill;
            uxOnlineLibraryWebBrowser.Location = new Point(0, 0);
            uxOnlineLibraryWebBrowser.MinimumSize = new Size(20, 20);
            uxOnlineLibraryWebBrowser.Name = "uxOnlineLibraryWebBrowser";
            uxOnlineLibraryWebBrowser.Size = new Size(829, 685);
            uxOnlineLibraryWebBrowser.TabIndex = 0;
            uxOnlineLibraryWebBrowser.Url = new Uri(DXStudioRootForm.ServiceAddress("http://www.library-site.example/library"), UriKind.Absolute);
            uxOnlineLibraryWebBrowser.Navigating += new WebBrowserNavigatingEventHandler(uxOnlineLibraryWebBrowser_Navigating);
            uxOnlineLibraryWebBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(uxOnlineLibraryWebBrowser_DocumentCompleted);
            uxOnlineLibraryWebBrowser.Navigated += new WebBrowserNavigatedEventHandler(uxOnlineLibraryWebBrowser_Navigated);
            // 
            // uxCancelButton
            // 
            uxCancelButton.DialogResult = DialogResult.Cancel;
            uxCancelButton.Location = new Point(-75, -23);
            uxCancelButton.Name = "uxCancelButton";
            uxCancelButton.Size = new Size(75, 23);
            uxCancelButton.TabIndex = 1;
            uxCancelButton.Text = "Cancel";
            uxCancelButton.UseVisualStyleBackColor = true;
            // 
            // OnlineLibraryForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = uxCancelButton;
            ClientSize = new Size(829, 685);
            Controls.Add(uxOnlineLibraryWebBrowser);
            Controls.Add(uxCancelButton);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "OnlineLibraryForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "DX Studio Online Library";
            ResumeLayout(false);
        }

        private void uxOnlineLibraryWebBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            try
            {
                // this is the link to go to play the item, we need to instead open up a new preview project
                if (e.Url.AbsoluteUri.Contains("command=play"))
                {
                    // Cancelling keeps the browser on the current library page while the preview
                    // opens.
                    e.Cancel = true;
                    Cursor.Current = Cursors.WaitCursor;
                    // If the launch throws, the catch below reports the message and closes the
                    // form.
                    DXStudioRootForm.Instance.DoLaunchPreview(e.Url.AbsoluteUri, false);
                    Cursor.Current = Cursors.Default;
                }
                else if (e.Url.AbsoluteUri.StartsWith(DXStudioRootForm.ServiceAddress("http://www.library-site.example/getresource.aspx?"), StringComparison.OrdinalIgnoreCase) ||
                    (e.Url.AbsoluteUri.Contains(".dxstudio") && !e.Url.AbsoluteUri.Contains(".aspx?")))
                {
                    // first, cancel the navigation
                    e.Cancel = true;

                    // Recorded before DialogResult is set, so the value is ready when the modal
                    // loop returns.
                    downloadurl = e.Url.AbsoluteUri;

                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch(Exception exception)
            {
                // Any failure in either branch ends here, and the form is closed after the
                // message.
                Utils.ShowMessageBox(exception.Message, "Download Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        private void uxOnlineLibraryWebBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
        }

        private void uxOnlineLibraryWebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
        }
    }
}

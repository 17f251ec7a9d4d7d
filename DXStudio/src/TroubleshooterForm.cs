/*
 * Shows a crash report and lets the user add notes before choosing how to go on. The caller fills
 * Report, which sits in a read-only box above an editable notes box, with a second tab for the
 * privacy text. Send and Continue posts report and notes through Send and then closes. Just
 * Continue only closes. Exit DX Studio asks whether to post, then closes the dialog and exits the
 * application. On load, focus goes to the tab control, whose Enter handler moves it on to the
 * notes box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DXStudio
{
	/// <summary>
	/// Crash dialog. The report text is read-only; the user adds notes and then sends, continues or
	/// exits.
	/// </summary>
	public class TroubleshooterForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx uxTroubleshooterPanel;
        private System.Windows.Forms.Label uxInformationLabel;
        private System.Windows.Forms.TextBox uxBugReportTextBox;
        private DevComponents.DotNetBar.ButtonX uxSendContinueButton;
        private DevComponents.DotNetBar.ButtonX uxExitImmediatelyButton;
        private DevComponents.DotNetBar.TabControl uxTroubleshooterTabControl;
        private DevComponents.DotNetBar.TabControlPanel uxBugReportTabPanel;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel uxPrivacyPolicyTabPanel;
        private System.Windows.Forms.TextBox uxPrivacyPolicyTextBox;
        private DevComponents.DotNetBar.TabItem tabItem2;
        /// <summary>
        /// Free text typed by the user; Send posts it as the notes field.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxNotes;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.ButtonX uxJustContinueButton;

		/// <summary>
		/// Read-only crash report text, posted as the info field.
		/// </summary>
		public string Report
		{
			get
			{
				return uxBugReportTextBox.Text;
			}
			set
			{
				uxBugReportTextBox.Text = value;
			}
		}

		public TroubleshooterForm()
		{
			// InitializeComponent must run first because it creates every control, and the next
			// line overwrites the SelectedTabFont it set.
			InitializeComponent();
            // Replaces the designer's fixed font with the system icon-title font in bold, so the
            // selected tab follows the user's system font.
            uxTroubleshooterTabControl.SelectedTabFont = new Font(System.Drawing.SystemFonts.IconTitleFont, FontStyle.Bold);
		}


        private void Send()
        {
            // The body is built by hand. For example, report "a&b" with notes "x" posts as
            // info=a%26b&notes=x.
            IE ie = new IE();
            // Each '&' becomes %26 so that an ampersand inside the report or notes cannot start an
            // extra form field.
            ie.RunPost(DXStudioRootForm.ServiceAddress("http://reports.example/troubleshooter.aspx"), "info=" + Report.Replace("&", "%26") + "&notes=" + textBoxNotes.Text.Replace("&", "%26"));
        }


		private void TroubleshooterForm_Load(object sender, System.EventArgs e)
		{
			// Read send flag
			using (RegistryKey rootkey = Registry.CurrentUser.OpenSubKey(@"Software\Zenrerix\DX Studio\",false))
			{
				if (rootkey != null)
				{
					try
					{
						bool.Parse((string)rootkey.GetValue("SendErrors"));
					}
					catch
					{
					}
				}
			}
			// Focusing the tab control fires its Enter handler, which passes focus on to the notes
			// box.
			uxTroubleshooterTabControl.Focus();
		}

        private void TroubleshooterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            using (RegistryKey rootkey = Registry.CurrentUser.CreateSubKey(@"Software\Zenrerix\DX Studio\"))
            {
            }
        }

        private void uxExitImmediatelyButton_Click(object sender, System.EventArgs e)
        {
            // Yes sends and exits, No exits without sending, and Cancel keeps the dialog open.
            DialogResult result = Utils.ShowMessageBox("Would you like to send the bug report as well as exiting now?", "Send Report", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Cancel)
                return;

            if (result == DialogResult.Yes)
                Send();
            // Close raises FormClosing for this dialog before the application shuts down.
            Close();
            // Exit comes last, after any Send call and the dialog's own Close have returned.
            Application.Exit();
        }

        /// <summary>
        /// This is also the AcceptButton. In the notes box, Enter adds a newline instead because
        /// that box accepts Return.
        /// </summary>
        private void uxContinueButton_Click(object sender, System.EventArgs e)
        {
            // Send runs before Close, so if posting throws, Close is never reached and the dialog
            // stays open.
            Send();
            Close();
        }

        private void uxTroubleshooterPanel_Click(object sender, EventArgs e)
        {

        }

        private void uxTroubleshooterTabControl_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The notes box has TabStop off, so tabbing never reaches it; focus is sent there here
        /// instead.
        /// </summary>
        private void uxTroubleshooterTabControl_Enter(object sender, EventArgs e)
        {
            textBoxNotes.Focus();
        }

        /// <summary>
        /// This is the CancelButton, so Escape also closes without sending.
        /// </summary>
        private void uxJustContinueButton_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is Cancel, so a modal caller gets Cancel back.
            Close();
        }

		protected override void Dispose(bool disposing)
		{
			// Managed parts are released only when disposing is true; base.Dispose runs in both
			// cases.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the control tree with layout suspended and resumes it at the end. The tab order
		/// runs tab control 0, the exit and just-continue buttons 3, and send 4; the report,
		/// privacy and notes boxes have TabStop off.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TroubleshooterForm));
			this.uxTroubleshooterPanel = new DevComponents.DotNetBar.PanelEx();
			this.uxInformationLabel = new System.Windows.Forms.Label();
			this.uxTroubleshooterTabControl = new DevComponents.DotNetBar.TabControl();
			this.uxBugReportTabPanel = new DevComponents.DotNetBar.TabControlPanel();
			this.textBoxNotes = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.uxBugReportTextBox = new System.Windows.Forms.TextBox();
			this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
			this.uxPrivacyPolicyTabPanel = new DevComponents.DotNetBar.TabControlPanel();
			this.uxPrivacyPolicyTextBox = new System.Windows.Forms.TextBox();
			this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
			this.uxExitImmediatelyButton = new DevComponents.DotNetBar.ButtonX();
			this.uxSendContinueButton = new DevComponents.DotNetBar.ButtonX();
			this.uxJustContinueButton = new DevComponents.DotNetBar.ButtonX();
			this.uxTroubleshooterPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxTroubleshooterTabControl)).BeginInit();
			this.uxTroubleshooterTabControl.SuspendLayout();
			this.uxBugReportTabPanel.SuspendLayout();
			this.uxPrivacyPolicyTabPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// uxTroubleshooterPanel
			// 
			this.uxTroubleshooterPanel.CanvasColor = System.Drawing.SystemColors.Control;
			this.uxTroubleshooterPanel.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.Black;
			this.uxTroubleshooterPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.uxTroubleshooterPanel.Controls.Add(this.uxInformationLabel);
			this.uxTroubleshooterPanel.Controls.Add(this.uxTroubleshooterTabControl);
			this.uxTroubleshooterPanel.Controls.Add(this.uxJustContinueButton);
			this.uxTroubleshooterPanel.Controls.Add(this.uxExitImmediatelyButton);
			this.uxTroubleshooterPanel.Controls.Add(this.uxSendContinueButton);
			this.uxTroubleshooterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uxTroubleshooterPanel.Location = new System.Drawing.Point(0, 0);
			this.uxTroubleshooterPanel.Name = "uxTroubleshooterPanel";
			this.uxTroubleshooterPanel.Size = new System.Drawing.Size(484, 354);
			this.uxTroubleshooterPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.uxTroubleshooterPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.uxTroubleshooterPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.uxTroubleshooterPanel.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
			this.uxTroubleshooterPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.uxTroubleshooterPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.uxTroubleshooterPanel.Style.GradientAngle = 90;
			this.uxTroubleshooterPanel.TabIndex = 10;
			this.uxTroubleshooterPanel.Click += new System.EventHandler(this.uxTroubleshooterPanel_Click);
			// 
			// uxInformationLabel
			// 
			this.uxInformationLabel.Location = new System.Drawing.Point(12, 9);
			this.uxInformationLabel.Name = "uxInformationLabel";
			this.uxInformationLabel.Size = new System.Drawing.Size(468, 54);
			this.uxInformationLabel.TabIndex = 11;
			this.uxInformationLabel.Text = resources.GetString("uxInformationLabel.Text");
			// 
			// uxTroubleshooterTabControl
			// 
			this.uxTroubleshooterTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.uxTroubleshooterTabControl.BackColor = System.Drawing.Color.Transparent;
			this.uxTroubleshooterTabControl.CanReorderTabs = false;
			this.uxTroubleshooterTabControl.ColorScheme.TabBackground = System.Drawing.Color.Transparent;
			this.uxTroubleshooterTabControl.ColorScheme.TabBackground2 = System.Drawing.Color.Transparent;
			this.uxTroubleshooterTabControl.ColorScheme.TabItemBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(215, 230, 249), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(199, 220, 248), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(179, 208, 245), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(215, 229, 247), 1F)});
			this.uxTroubleshooterTabControl.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 253, 235), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 236, 168), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 218, 89), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 230, 141), 1F)});
			this.uxTroubleshooterTabControl.ColorScheme.TabItemSelectedBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 210, 155), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 187, 110), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 175, 68), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(254, 220, 117), 1F)});
			this.uxTroubleshooterTabControl.Controls.Add(this.uxBugReportTabPanel);
			this.uxTroubleshooterTabControl.Controls.Add(this.uxPrivacyPolicyTabPanel);
			this.uxTroubleshooterTabControl.Location = new System.Drawing.Point(12, 66);
			this.uxTroubleshooterTabControl.Name = "uxTroubleshooterTabControl";
			this.uxTroubleshooterTabControl.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.uxTroubleshooterTabControl.SelectedTabIndex = 0;
			this.uxTroubleshooterTabControl.Size = new System.Drawing.Size(460, 247);
			this.uxTroubleshooterTabControl.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Document;
			this.uxTroubleshooterTabControl.TabIndex = 0;
			this.uxTroubleshooterTabControl.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
			this.uxTroubleshooterTabControl.Tabs.Add(this.tabItem1);
			this.uxTroubleshooterTabControl.Tabs.Add(this.tabItem2);
			this.uxTroubleshooterTabControl.Enter += new System.EventHandler(this.uxTroubleshooterTabControl_Enter);
			this.uxTroubleshooterTabControl.Click += new System.EventHandler(this.uxTroubleshooterTabControl_Click);
			// 
			// uxBugReportTabPanel
			// 
			this.uxBugReportTabPanel.Controls.Add(this.textBoxNotes);
			this.uxBugReportTabPanel.Controls.Add(this.label1);
			this.uxBugReportTabPanel.Controls.Add(this.uxBugReportTextBox);
			this.uxBugReportTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uxBugReportTabPanel.Location = new System.Drawing.Point(0, 22);
			this.uxBugReportTabPanel.Name = "uxBugReportTabPanel";
			this.uxBugReportTabPanel.Padding = new System.Windows.Forms.Padding(1);
			this.uxBugReportTabPanel.Size = new System.Drawing.Size(460, 225);
			this.uxBugReportTabPanel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(253, 253, 254);
			this.uxBugReportTabPanel.Style.BackColor2.Color = System.Drawing.Color.FromArgb(157, 188, 227);
			this.uxBugReportTabPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.uxBugReportTabPanel.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
			this.uxBugReportTabPanel.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
						| DevComponents.DotNetBar.eBorderSide.Bottom)));
			this.uxBugReportTabPanel.Style.GradientAngle = 90;
			this.uxBugReportTabPanel.TabIndex = 3;
			this.uxBugReportTabPanel.TabItem = this.tabItem1;
			// 
			// textBoxNotes
			// 
			this.textBoxNotes.AcceptsReturn = true;
			this.textBoxNotes.BackColor = System.Drawing.Color.White;
			this.textBoxNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxNotes.Location = new System.Drawing.Point(1, 120);
			this.textBoxNotes.Multiline = true;
			this.textBoxNotes.Name = "textBoxNotes";
			this.textBoxNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxNotes.Size = new System.Drawing.Size(458, 104);
			this.textBoxNotes.TabIndex = 1;
			this.textBoxNotes.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Location = new System.Drawing.Point(1, 102);
			this.label1.Name = "label1";
			this.label1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 2);
			this.label1.Size = new System.Drawing.Size(445, 18);
			this.label1.TabIndex = 8;
			this.label1.Text = "Please add comments below describing what you were doing before the problem happened...";
			// 
			// uxBugReportTextBox
			// 
			this.uxBugReportTextBox.BackColor = System.Drawing.Color.White;
			this.uxBugReportTextBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.uxBugReportTextBox.Location = new System.Drawing.Point(1, 1);
			this.uxBugReportTextBox.Multiline = true;
			this.uxBugReportTextBox.Name = "uxBugReportTextBox";
			this.uxBugReportTextBox.ReadOnly = true;
			this.uxBugReportTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.uxBugReportTextBox.Size = new System.Drawing.Size(458, 101);
			this.uxBugReportTextBox.TabIndex = 5;
			this.uxBugReportTextBox.TabStop = false;
			// 
			// tabItem1
			// 
			this.tabItem1.AttachedControl = this.uxBugReportTabPanel;
			this.tabItem1.Name = "tabItem1";
			this.tabItem1.Text = "Details";
			// 
			// uxPrivacyPolicyTabPanel
			// 
			this.uxPrivacyPolicyTabPanel.Controls.Add(this.uxPrivacyPolicyTextBox);
			this.uxPrivacyPolicyTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uxPrivacyPolicyTabPanel.Location = new System.Drawing.Point(0, 22);
			this.uxPrivacyPolicyTabPanel.Margin = new System.Windows.Forms.Padding(2);
			this.uxPrivacyPolicyTabPanel.Name = "uxPrivacyPolicyTabPanel";
			this.uxPrivacyPolicyTabPanel.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
			this.uxPrivacyPolicyTabPanel.Size = new System.Drawing.Size(460, 225);
			this.uxPrivacyPolicyTabPanel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(253, 253, 254);
			this.uxPrivacyPolicyTabPanel.Style.BackColor2.Color = System.Drawing.Color.FromArgb(157, 188, 227);
			this.uxPrivacyPolicyTabPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.uxPrivacyPolicyTabPanel.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
			this.uxPrivacyPolicyTabPanel.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
						| DevComponents.DotNetBar.eBorderSide.Bottom)));
			this.uxPrivacyPolicyTabPanel.Style.GradientAngle = 90;
			this.uxPrivacyPolicyTabPanel.TabIndex = 4;
			this.uxPrivacyPolicyTabPanel.TabItem = this.tabItem2;
			// 
			// uxPrivacyPolicyTextBox
			// 
			this.uxPrivacyPolicyTextBox.BackColor = System.Drawing.Color.White;
			this.uxPrivacyPolicyTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uxPrivacyPolicyTextBox.Location = new System.Drawing.Point(0, 1);
			this.uxPrivacyPolicyTextBox.Margin = new System.Windows.Forms.Padding(2);
			this.uxPrivacyPolicyTextBox.Multiline = true;
			this.uxPrivacyPolicyTextBox.Name = "uxPrivacyPolicyTextBox";
			this.uxPrivacyPolicyTextBox.ReadOnly = true;
			this.uxPrivacyPolicyTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.uxPrivacyPolicyTextBox.Size = new System.Drawing.Size(460, 223);
			this.uxPrivacyPolicyTextBox.TabIndex = 0;
			this.uxPrivacyPolicyTextBox.TabStop = false;
			this.uxPrivacyPolicyTextBox.Text = resources.GetString("uxPrivacyPolicyTextBox.Text");
			// 
			// tabItem2
			// 
			this.tabItem2.AttachedControl = this.uxPrivacyPolicyTabPanel;
			this.tabItem2.Name = "tabItem2";
			this.tabItem2.Text = "Privacy Policy";
			// 
			// uxExitImmediatelyButton
			// 
			this.uxExitImmediatelyButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.uxExitImmediatelyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.uxExitImmediatelyButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.uxExitImmediatelyButton.Location = new System.Drawing.Point(12, 319);
			this.uxExitImmediatelyButton.Name = "uxExitImmediatelyButton";
			this.uxExitImmediatelyButton.Size = new System.Drawing.Size(111, 23);
			this.uxExitImmediatelyButton.TabIndex = 3;
			this.uxExitImmediatelyButton.Text = "Exit DX Studio";
			this.uxExitImmediatelyButton.Click += new System.EventHandler(this.uxExitImmediatelyButton_Click);
			// 
			// uxSendContinueButton
			// 
			this.uxSendContinueButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.uxSendContinueButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.uxSendContinueButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.uxSendContinueButton.Location = new System.Drawing.Point(346, 319);
			this.uxSendContinueButton.Name = "uxSendContinueButton";
			this.uxSendContinueButton.Size = new System.Drawing.Size(126, 23);
			this.uxSendContinueButton.TabIndex = 4;
			this.uxSendContinueButton.Text = "Send and Continue";
			this.uxSendContinueButton.Click += new System.EventHandler(this.uxContinueButton_Click);
			// 
			// uxJustContinueButton
			// 
			this.uxJustContinueButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.uxJustContinueButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.uxJustContinueButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.uxJustContinueButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.uxJustContinueButton.Location = new System.Drawing.Point(220, 319);
			this.uxJustContinueButton.Name = "uxJustContinueButton";
			this.uxJustContinueButton.Size = new System.Drawing.Size(120, 23);
			this.uxJustContinueButton.TabIndex = 3;
			this.uxJustContinueButton.Text = "Just Continue";
			this.uxJustContinueButton.Click += new System.EventHandler(this.uxJustContinueButton_Click);
			// 
			// TroubleshooterForm
			// 
			this.AcceptButton = this.uxSendContinueButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.uxJustContinueButton;
			this.ClientSize = new System.Drawing.Size(484, 354);
			this.ControlBox = false;
			this.Controls.Add(this.uxTroubleshooterPanel);
			this.MaximumSize = new System.Drawing.Size(500, 600);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(500, 300);
			this.Name = "TroubleshooterForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Troubleshooter";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TroubleshooterForm_FormClosing);
			this.Load += new System.EventHandler(this.TroubleshooterForm_Load);
			this.uxTroubleshooterPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uxTroubleshooterTabControl)).EndInit();
			this.uxTroubleshooterTabControl.ResumeLayout(false);
			this.uxBugReportTabPanel.ResumeLayout(false);
			this.uxBugReportTabPanel.PerformLayout();
			this.uxPrivacyPolicyTabPanel.ResumeLayout(false);
			this.uxPrivacyPolicyTabPanel.PerformLayout();
			this.ResumeLayout(false);
		}

	}
}

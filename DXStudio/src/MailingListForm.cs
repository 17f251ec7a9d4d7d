/*
 * A newsletter sign-up dialog. Subscribe posts the trimmed name and e-mail as form fields to a
 * service address and shows the server's reply text. The dialog closes with OK only after a
 * successful post; an empty e-mail or a failed request shows a message and leaves it open. The
 * privacy link opens a second dialog modally over this one.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Subscribes an e-mail address to the newsletter; the privacy policy is a click away.
	/// </summary>
	public class MailingListForm : Form
	{
		private const string NewsletterUrl = "http://www.vendor.example/newsletter.aspx";

		private Label labelName;
		private TextBox textBoxName;
		private Label labelEmail;
		private TextBox textBoxEmail;
		private LinkLabel linkLabelPrivacy;
		private Button buttonSubscribe;
		private Button buttonCancel;

		public MailingListForm()
		{
			InitializeComponent();
		}

		private void linkLabelPrivacy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			new MailingListPrivacyForm().ShowDialog(this);
		}

		private void buttonSubscribe_Click(object sender, EventArgs e)
		{
			if (textBoxEmail.Text.Trim().Length == 0)
			{
				Utils.ShowMessageBox(this, "Please enter your e-mail address.", "Subscribe to Newsletter", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// UploadValues sends these as an HTTP POST form body, and the reply bytes are decoded
			// as UTF-8 for display.
			NameValueCollection fields = new NameValueCollection();
			fields["email"] = textBoxEmail.Text.Trim();
			fields["name"] = textBoxName.Text.Trim();
			try
			{
				using (WebClient wc = new WebClient())
				{
					string answer = Encoding.UTF8.GetString(wc.UploadValues(DXStudioRootForm.ServiceAddress(NewsletterUrl), fields));
					Utils.ShowMessageBox(this, answer, "Subscribe to Newsletter", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				Utils.ShowMessageBox(this, "Could not subscribe: " + ex.Message, "Subscribe to Newsletter", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// The Subscribe button has no DialogResult of its own, so OK is set here only once the
			// post has succeeded.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			this.labelName = new Label();
			this.textBoxName = new TextBox();
			this.labelEmail = new Label();
			this.textBoxEmail = new TextBox();
			this.linkLabelPrivacy = new LinkLabel();
			this.buttonSubscribe = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.labelName.Location = new Point(12, 12);
			this.labelName.Size = new Size(90, 20);
			this.labelName.Text = "Name";
			this.textBoxName.Location = new Point(108, 10);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new Size(220, 20);
			this.labelEmail.Location = new Point(12, 40);
			this.labelEmail.Size = new Size(90, 20);
			this.labelEmail.Text = "E-mail address";
			this.textBoxEmail.Location = new Point(108, 38);
			this.textBoxEmail.Name = "textBoxEmail";
			this.textBoxEmail.Size = new Size(220, 20);
			this.linkLabelPrivacy.Location = new Point(12, 76);
			this.linkLabelPrivacy.Name = "linkLabelPrivacy";
			this.linkLabelPrivacy.Size = new Size(150, 20);
			this.linkLabelPrivacy.Text = "Privacy policy";
			this.linkLabelPrivacy.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelPrivacy_LinkClicked);
			this.buttonSubscribe.Location = new Point(172, 72);
			this.buttonSubscribe.Name = "buttonSubscribe";
			this.buttonSubscribe.Size = new Size(75, 23);
			this.buttonSubscribe.Text = "Subscribe";
			this.buttonSubscribe.Click += new EventHandler(this.buttonSubscribe_Click);
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(253, 72);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonSubscribe;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(340, 107);
			this.Controls.AddRange(new Control[] { this.labelName, this.textBoxName, this.labelEmail, this.textBoxEmail, this.linkLabelPrivacy, this.buttonSubscribe, this.buttonCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MailingListForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Subscribe to Newsletter";
			this.ResumeLayout(false);
		}
	}
}

/*
 * A sign-in dialog that copies the trimmed e-mail and the untrimmed, masked password into public
 * fields only when Sign In is clicked. Otherwise both stay empty strings, so the caller reads them
 * after an OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Asks for the e-mail address and password of the online sign-in.
	/// </summary>
	public class LoginForm : Form
	{
		public string email = string.Empty;
		public string password = string.Empty;

		private Label labelEmail;
		private TextBox textBoxEmail;
		private Label labelPassword;
		private TextBox textBoxPassword;
		private Button buttonOK;
		private Button buttonCancel;

		public LoginForm()
		{
			InitializeComponent();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			email = textBoxEmail.Text.Trim();
			password = textBoxPassword.Text;
		}

		private void InitializeComponent()
		{
			this.labelEmail = new Label();
			this.textBoxEmail = new TextBox();
			this.labelPassword = new Label();
			this.textBoxPassword = new TextBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.labelEmail.Location = new Point(12, 12);
			this.labelEmail.Size = new Size(90, 20);
			this.labelEmail.Text = "E-mail address";
			this.textBoxEmail.Location = new Point(108, 10);
			this.textBoxEmail.Name = "textBoxEmail";
			this.textBoxEmail.Size = new Size(220, 20);
			this.labelPassword.Location = new Point(12, 40);
			this.labelPassword.Size = new Size(90, 20);
			this.labelPassword.Text = "Password";
			this.textBoxPassword.Location = new Point(108, 38);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.Size = new Size(220, 20);
			this.textBoxPassword.UseSystemPasswordChar = true;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new Point(172, 72);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.Text = "Sign In";
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(253, 72);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(340, 107);
			this.Controls.AddRange(new Control[] { this.labelEmail, this.textBoxEmail, this.labelPassword, this.textBoxPassword, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoginForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Sign In";
			this.ResumeLayout(false);
		}
	}
}

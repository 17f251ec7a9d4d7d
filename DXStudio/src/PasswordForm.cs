namespace DXStudio
{
	/// <summary>
	/// Asks for the password of a protected document.
	/// </summary>
	public class PasswordForm : RenameForm
	{
		public PasswordForm()
		{
			Title = "Password Required";
			Caption = "This document is protected.  Please enter its password.";
			textBoxName.UseSystemPasswordChar = true;
		}

		/// <summary>
		/// The document named in the caption.
		/// </summary>
		public string DocumentName
		{
			set { Title = "Password Required - '" + System.IO.Path.GetFileName(value) + "'"; }
		}

		public string Password
		{
			get { return textBoxName.Text; }
		}
	}
}

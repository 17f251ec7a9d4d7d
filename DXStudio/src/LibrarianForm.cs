/*
 * A dialog whose editable combo box names a library. On load it lists the root form's library
 * names when AllowKeep is true. If no Target was set beforehand, it selects the first listed name
 * or fills in a default. Each text change enables OK only while the trimmed text is non-empty.
 */
using System;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Chooses the document library that resources go into: one the document has (when AllowKeep)
	/// or a new one named here. Target is the library's name.
	/// </summary>
	public class LibrarianForm : Form
	{
		private Label labelMessage;
		private ComboBox comboBoxTarget;
		private Button buttonOK;
		private Button buttonCancel;
		/// <summary>
		/// Defaults to true, and only the load handler reads it, so AllowKeep must be set before
		/// the form is shown.
		/// </summary>
		private bool allowkeep = true;

		public LibrarianForm()
		{
			InitializeComponent();
		}

		public string Message
		{
			get { return labelMessage.Text; }
			set { labelMessage.Text = value; }
		}

		/// <summary>
		/// Offers the document's existing libraries as targets.
		/// </summary>
		public bool AllowKeep
		{
			get { return allowkeep; }
			set { allowkeep = value; }
		}

		public string Target
		{
			get { return comboBoxTarget.Text.Trim(); }
			set { comboBoxTarget.Text = value; }
		}

		private void LibrarianForm_Load(object sender, EventArgs e)
		{
			comboBoxTarget.Items.Clear();
			if (allowkeep)
				comboBoxTarget.Items.AddRange(DXStudioRootForm.Instance.GetLibraryPackNames());
			if (Target.Length == 0)
			{
				if (comboBoxTarget.Items.Count > 0)
					comboBoxTarget.SelectedIndex = 0;
				else
					Target = "library1";
			}
		}

		private void comboBoxTarget_TextChanged(object sender, EventArgs e)
		{
			buttonOK.Enabled = Target.Length > 0;
		}

		private void InitializeComponent()
		{
			this.labelMessage = new Label();
			this.comboBoxTarget = new ComboBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.labelMessage.Location = new System.Drawing.Point(12, 9);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(290, 30);
			this.comboBoxTarget.Location = new System.Drawing.Point(12, 42);
			this.comboBoxTarget.Name = "comboBoxTarget";
			this.comboBoxTarget.Size = new System.Drawing.Size(290, 21);
			this.comboBoxTarget.TabIndex = 0;
			this.comboBoxTarget.TextChanged += new EventHandler(this.comboBoxTarget_TextChanged);
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(146, 74);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(227, 74);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(314, 108);
			this.Controls.Add(this.labelMessage);
			this.Controls.Add(this.comboBoxTarget);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LibrarianForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Library";
			this.Load += new EventHandler(this.LibrarianForm_Load);
			this.ResumeLayout(false);
		}
	}
}

/*
 * Base rename dialog, reused by subclasses through the protected textBoxName and the Title and
 * Caption setters. The two-argument constructor sets EntityType first, which rewrites the title
 * and label, and then fills in the old and current names. OK starts disabled, and TextChanged
 * enables it only while the trimmed text is non-empty. Setting EntityName to a non-empty oldname
 * therefore enables OK at once.
 */
using System;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Asks for a new name of something (a scene, layer, resource...). EntityOldName keeps the name
	/// it started with; EntityName is the name typed.
	/// </summary>
	public class RenameForm : Form
	{
		private Label labelCaption;
		protected TextBox textBoxName;
		private Button buttonOK;
		private Button buttonCancel;
		private string entityoldname = string.Empty;
		private string entitytype = string.Empty;

		public RenameForm()
		{
			InitializeComponent();
		}

		public RenameForm(string type, string oldname) : this()
		{
			EntityType = type;
			EntityOldName = oldname;
			EntityName = oldname;
		}

		public string EntityName
		{
			get { return textBoxName.Text.Trim(); }
			set { textBoxName.Text = value; }
		}

		public string EntityOldName
		{
			get { return entityoldname; }
			set { entityoldname = value == null ? string.Empty : value; }
		}

		public string EntityType
		{
			get { return entitytype; }
			set
			{
				entitytype = value == null ? string.Empty : value;
				// A null or empty type gives "Rename" and "Name:"; "Layer" gives "Rename Layer"
				// and "Layer name:". A Caption set earlier is overwritten here.
				Text = entitytype.Length > 0 ? "Rename " + entitytype : "Rename";
				labelCaption.Text = entitytype.Length > 0 ? entitytype + " name:" : "Name:";
			}
		}

		public string Title
		{
			get { return Text; }
			set { Text = value; }
		}

		public string Caption
		{
			get { return labelCaption.Text; }
			set { labelCaption.Text = value; }
		}

		private void RenameForm_Shown(object sender, EventArgs e)
		{
			textBoxName.SelectAll();
			textBoxName.Focus();
		}

		private void textBoxName_TextChanged(object sender, EventArgs e)
		{
			buttonOK.Enabled = EntityName.Length > 0;
		}

		private void InitializeComponent()
		{
			this.labelCaption = new Label();
			this.textBoxName = new TextBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.labelCaption.AutoSize = true;
			this.labelCaption.Location = new System.Drawing.Point(9, 9);
			this.labelCaption.Name = "labelCaption";
			this.labelCaption.Text = "Name:";
			this.textBoxName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.textBoxName.Location = new System.Drawing.Point(12, 27);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(290, 20);
			this.textBoxName.TabIndex = 0;
			this.textBoxName.TextChanged += new EventHandler(this.textBoxName_TextChanged);
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Enabled = false;
			this.buttonOK.Location = new System.Drawing.Point(146, 58);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(227, 58);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(314, 92);
			this.Controls.Add(this.labelCaption);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RenameForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Rename";
			this.Shown += new EventHandler(this.RenameForm_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

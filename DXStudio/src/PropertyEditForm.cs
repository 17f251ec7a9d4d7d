/*
 * Modal dialog made of two editable combo boxes and a text box. Load copies propertyid, attname
 * and propertyvalue into the controls. OK copies them back and closes with DialogResult.OK: the
 * property and attribute are trimmed, the value is not. Link is optional and only adds the
 * director form's text to the title. Cancel closes through its own DialogResult and leaves the
 * public fields unchanged. The combo items are suggestions only, so any typed text is accepted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Asks for one object property: its id, the attribute its value is kept in (attname;
	/// "colour" makes the value r,g,b[,a]) and the value. position, scale (x,y[,z]),
	/// rotationquaternion (x,y,z,w) and lookat keep their own forms. The caller may set
	/// propertyid and propertyvalue before ShowDialog and reads all three after OK.
	/// </summary>
	public class PropertyEditForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ComboBox comboBoxProperty;
		private System.Windows.Forms.ComboBox comboBoxAttribute;
		private System.Windows.Forms.TextBox textBoxValue;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private DevComponents.DotNetBar.ButtonX buttonCancel;

		public string propertyid = string.Empty;
		public string propertyvalue = string.Empty;
		public string attname = "value";

		private DirectorForm director;

		public PropertyEditForm()
		{
			InitializeComponent();
		}

		public void Link(DirectorForm thisdirector)
		{
			director = thisdirector;
		}

		private void PropertyEditForm_Load(object sender, EventArgs e)
		{
			if (director != null)
			{
				this.Text = "Object Property - " + director.Text;
			}
			comboBoxProperty.Text = propertyid;
			comboBoxAttribute.Text = attname;
			textBoxValue.Text = propertyvalue;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// The OK button has no DialogResult of its own, so returning here keeps the dialog
			// open. Text made only of spaces counts as empty.
			if (comboBoxProperty.Text.Trim().Length == 0 || comboBoxAttribute.Text.Trim().Length == 0)
			{
				Utils.ShowMessageBox("Enter a property and an attribute name.", "Property", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			propertyid = comboBoxProperty.Text.Trim();
			attname = comboBoxAttribute.Text.Trim();
			propertyvalue = textBoxValue.Text;
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			Label label1 = new Label();
			Label label2 = new Label();
			Label label3 = new Label();
			this.comboBoxProperty = new System.Windows.Forms.ComboBox();
			this.comboBoxAttribute = new System.Windows.Forms.ComboBox();
			this.textBoxValue = new System.Windows.Forms.TextBox();
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();
			label1.AutoSize = true;
			label1.Location = new Point(12, 16);
			label1.Text = "Property:";
			this.comboBoxProperty.Items.AddRange(new object[] { "position", "scale", "rotationquaternion", "lookat" });
			this.comboBoxProperty.Location = new Point(90, 12);
			this.comboBoxProperty.Size = new Size(218, 21);
			label2.AutoSize = true;
			label2.Location = new Point(12, 44);
			label2.Text = "Attribute:";
			this.comboBoxAttribute.Items.AddRange(new object[] { "value", "colour" });
			this.comboBoxAttribute.Location = new Point(90, 40);
			this.comboBoxAttribute.Size = new Size(218, 21);
			label3.AutoSize = true;
			label3.Location = new Point(12, 72);
			label3.Text = "Value:";
			this.textBoxValue.Location = new Point(90, 68);
			this.textBoxValue.Size = new Size(218, 20);
			this.buttonOK.Location = new Point(152, 100);
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(233, 100);
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(320, 135);
			this.Controls.AddRange(new Control[] { label1, this.comboBoxProperty, label2, this.comboBoxAttribute, label3, this.textBoxValue, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Object Property";
			this.Load += new System.EventHandler(this.PropertyEditForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

/*
 * A fixed-size modal dialog with four captioned rows (id, a drop-down of value types, title, help)
 * above OK and Cancel. Callers fill it and read it back through the four string properties, and
 * the button that closes it sets its DialogResult.
 */
using System;
using System.Windows.Forms;

namespace DXStudio.Instruments.Properties
{
	/// <summary>
	/// Edits one property that a scene (or module) offers when used as a control: its id, value
	/// type, title and help text.
	/// </summary>
	public class PropertiesScene2DControlPropEditForm : Form
	{
		private TextBox textBoxId;
		private ComboBox comboBoxType;
		private TextBox textBoxTitle;
		private TextBox textBoxHelp;
		private Button buttonOK;
		private Button buttonCancel;

		public PropertiesScene2DControlPropEditForm()
		{
			InitializeComponent();
			// Selecting the first entry makes a new dialog report "string" as its Type until a
			// caller sets another.
			comboBoxType.SelectedIndex = 0;
		}

		private void InitializeComponent()
		{
			this.textBoxId = new TextBox();
			this.comboBoxType = new ComboBox();
			this.textBoxTitle = new TextBox();
			this.textBoxHelp = new TextBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			AddRow("Id", this.textBoxId, 12);
			this.comboBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxType.Items.AddRange(new object[] { "string", "int", "float", "bool", "vector", "color" });
			AddRow("Type", this.comboBoxType, 40);
			AddRow("Title", this.textBoxTitle, 68);
			AddRow("Help", this.textBoxHelp, 96);
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(196, 130);
			this.buttonOK.Text = "OK";
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(277, 130);
			this.buttonCancel.Text = "Cancel";
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(364, 165);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Control Property";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Rows are placed 28 pixels apart (y 12, 40, 68, 96). The label drops 3 pixels to line up
		/// with the control's text, and the control runs from x 68 to 352, which leaves 12 pixels
		/// before the edge of the 364-wide client area.
		/// </summary>
		private void AddRow(string caption, Control c, int y)
		{
			Label l = new Label();
			l.Text = caption;
			l.Location = new System.Drawing.Point(12, y + 3);
			l.Size = new System.Drawing.Size(50, 16);
			c.Location = new System.Drawing.Point(68, y);
			c.Size = new System.Drawing.Size(284, 20);
			this.Controls.Add(l);
			this.Controls.Add(c);
		}

		public string Id
		{
			get { return textBoxId.Text; }
			set { textBoxId.Text = value; }
		}

		/// <summary>
		/// One of string, int, float, bool, vector, color; a type the list lacks is added to it.
		/// </summary>
		public string Type
		{
			get { return (string)comboBoxType.SelectedItem; }
			set
			{
				if (!comboBoxType.Items.Contains(value))
					comboBoxType.Items.Add(value);
				comboBoxType.SelectedItem = value;
			}
		}

		public string Title
		{
			get { return textBoxTitle.Text; }
			set { textBoxTitle.Text = value; }
		}

		public string Help
		{
			get { return textBoxHelp.Text; }
			set { textBoxHelp.Text = value; }
		}
	}
}

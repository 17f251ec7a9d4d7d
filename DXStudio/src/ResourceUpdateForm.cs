/*
 * Prompt built entirely in its constructor. The name goes straight into the message, and Enter or
 * Escape pick Replace or Keep.
 */
using System;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Asks whether a resource or file that already exists is to be replaced: OK replaces it,
	/// Cancel keeps it. With allowsametoall, SameToAll tells that the answer holds for the rest of
	/// the files being added.
	/// </summary>
	public class ResourceUpdateForm : Form
	{
		private Label labelMessage;
		private CheckBox checkBoxSameToAll;
		private Button buttonReplace;
		private Button buttonKeep;

		public ResourceUpdateForm(string name, bool allowsametoall)
		{
			InitializeComponent();
			labelMessage.Text = "'" + name + "' already exists.  Do you want to replace it?";
			checkBoxSameToAll.Visible = allowsametoall;
		}

		/// <summary>
		/// Reads false whenever allowsametoall hid the box, so callers need not know how the form
		/// was built.
		/// </summary>
		public bool SameToAll
		{
			get { return checkBoxSameToAll.Visible && checkBoxSameToAll.Checked; }
		}

		private void InitializeComponent()
		{
			this.labelMessage = new Label();
			this.checkBoxSameToAll = new CheckBox();
			this.buttonReplace = new Button();
			this.buttonKeep = new Button();
			this.SuspendLayout();
			this.labelMessage.Location = new System.Drawing.Point(12, 9);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(330, 42);
			this.checkBoxSameToAll.AutoSize = true;
			this.checkBoxSameToAll.Location = new System.Drawing.Point(12, 58);
			this.checkBoxSameToAll.Name = "checkBoxSameToAll";
			this.checkBoxSameToAll.Text = "Do the same for all";
			this.checkBoxSameToAll.TabIndex = 2;
			this.buttonReplace.DialogResult = DialogResult.OK;
			this.buttonReplace.Location = new System.Drawing.Point(186, 54);
			this.buttonReplace.Name = "buttonReplace";
			this.buttonReplace.TabIndex = 0;
			this.buttonReplace.Text = "Replace";
			this.buttonKeep.DialogResult = DialogResult.Cancel;
			this.buttonKeep.Location = new System.Drawing.Point(267, 54);
			this.buttonKeep.Name = "buttonKeep";
			this.buttonKeep.TabIndex = 1;
			this.buttonKeep.Text = "Keep";
			this.AcceptButton = this.buttonReplace;
			this.CancelButton = this.buttonKeep;
			this.ClientSize = new System.Drawing.Size(354, 88);
			this.Controls.Add(this.labelMessage);
			this.Controls.Add(this.checkBoxSameToAll);
			this.Controls.Add(this.buttonReplace);
			this.Controls.Add(this.buttonKeep);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ResourceUpdateForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Resource Exists";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

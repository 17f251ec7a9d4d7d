/*
 * Shows duration both as read-only text and in the spinner. It copies the spinner value and the
 * keep choice back into the fields only when OK is clicked, so Cancel leaves them as the caller
 * set them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// The caller sets duration before ShowDialog and reads duration and keep back after OK.
	/// keep leaves the keys at their times; otherwise the caller scales them to the new length.
	/// </summary>
	public class EditSequencesDurationForm : System.Windows.Forms.Form
	{
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerDurationNew;
		private System.Windows.Forms.TextBox textBoxDurationCurrent;
		private System.Windows.Forms.RadioButton radioButtonKeep;
		private System.Windows.Forms.RadioButton radioButtonScale;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private DevComponents.DotNetBar.ButtonX buttonCancel;

		/// <summary>
		/// After OK, this lies between the spinner's limits of 0.001 and 65535.
		/// </summary>
		public float duration = 1.0f;
		public bool keep = true;

		public EditSequencesDurationForm()
		{
			InitializeComponent();
		}

		private void EditSequencesDurationForm_Load(object sender, EventArgs e)
		{
			textBoxDurationCurrent.Text = duration.ToString();
			valueSpinnerDurationNew.Value = duration;
			radioButtonKeep.Checked = keep;
			radioButtonScale.Checked = !keep;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			keep = radioButtonKeep.Checked;
			duration = valueSpinnerDurationNew.Value;
		}

		private void InitializeComponent()
		{
			Label label1 = new Label();
			Label label2 = new Label();
			this.textBoxDurationCurrent = new System.Windows.Forms.TextBox();
			this.valueSpinnerDurationNew = new DXStudio.Gadgets.ValueSpinnerControl();
			this.radioButtonKeep = new System.Windows.Forms.RadioButton();
			this.radioButtonScale = new System.Windows.Forms.RadioButton();
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();
			label1.AutoSize = true;
			label1.Location = new Point(12, 12);
			label1.Text = "Current Duration (s):";
			this.textBoxDurationCurrent.Location = new Point(12, 30);
			this.textBoxDurationCurrent.ReadOnly = true;
			this.textBoxDurationCurrent.Size = new Size(100, 20);
			label2.AutoSize = true;
			label2.Location = new Point(140, 12);
			label2.Text = "New Duration (s):";
			this.valueSpinnerDurationNew.DecimalPlaces = 3;
			this.valueSpinnerDurationNew.Min = 0.001F;
			this.valueSpinnerDurationNew.Max = 65535F;
			this.valueSpinnerDurationNew.Location = new Point(140, 30);
			this.valueSpinnerDurationNew.Size = new Size(120, 20);
			this.valueSpinnerDurationNew.UseChanging = false;
			this.radioButtonKeep.AutoSize = true;
			this.radioButtonKeep.Location = new Point(12, 64);
			this.radioButtonKeep.Text = "Keep existing keyframes at their current times.";
			this.radioButtonScale.AutoSize = true;
			this.radioButtonScale.Location = new Point(12, 88);
			this.radioButtonScale.Text = "Scale keyframe times to the new duration.";
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new Point(152, 124);
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(233, 124);
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(320, 159);
			this.Controls.AddRange(new Control[] { label1, this.textBoxDurationCurrent, label2, this.valueSpinnerDurationNew, this.radioButtonKeep, this.radioButtonScale, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Set Duration";
			this.Load += new System.EventHandler(this.EditSequencesDurationForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

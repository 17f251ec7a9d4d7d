/*
 * Collects the width and height (1 to 4096, 256 by default), a file type and an alpha flag for a
 * new bitmap. The caller reads them through the New properties after the dialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Asks for the size, file type and alpha channel of a new blank bitmap.
	/// </summary>
	public class NewBitmapForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelWidth;
		private System.Windows.Forms.Label labelHeight;
		private System.Windows.Forms.Label labelType;
		private System.Windows.Forms.NumericUpDown numericWidth;
		private System.Windows.Forms.NumericUpDown numericHeight;
		private System.Windows.Forms.ComboBox comboBoxType;
		private System.Windows.Forms.CheckBox checkBoxAlpha;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public NewBitmapForm()
		{
			InitializeComponent();
			// The handler is already attached, so selecting PNG here runs it and leaves the alpha
			// box enabled.
			comboBoxType.Items.AddRange(new object[] { "PNG", "JPG", "BMP", "GIF" });
			comboBoxType.SelectedIndex = 0;
		}

		private void InitializeComponent()
		{
			this.labelWidth = new System.Windows.Forms.Label();
			this.labelHeight = new System.Windows.Forms.Label();
			this.labelType = new System.Windows.Forms.Label();
			this.numericWidth = new System.Windows.Forms.NumericUpDown();
			this.numericHeight = new System.Windows.Forms.NumericUpDown();
			this.comboBoxType = new System.Windows.Forms.ComboBox();
			this.checkBoxAlpha = new System.Windows.Forms.CheckBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelWidth
			// 
			this.labelWidth.Location = new System.Drawing.Point(12, 14);
			this.labelWidth.Size = new System.Drawing.Size(60, 16);
			this.labelWidth.Text = "Width";
			// 
			// numericWidth
			// 
			this.numericWidth.Location = new System.Drawing.Point(80, 12);
			this.numericWidth.Maximum = 4096;
			this.numericWidth.Minimum = 1;
			this.numericWidth.Name = "numericWidth";
			this.numericWidth.Size = new System.Drawing.Size(80, 20);
			this.numericWidth.TabIndex = 0;
			this.numericWidth.Value = 256;
			// 
			// labelHeight
			// 
			this.labelHeight.Location = new System.Drawing.Point(12, 40);
			this.labelHeight.Size = new System.Drawing.Size(60, 16);
			this.labelHeight.Text = "Height";
			// 
			// numericHeight
			// 
			this.numericHeight.Location = new System.Drawing.Point(80, 38);
			this.numericHeight.Maximum = 4096;
			this.numericHeight.Minimum = 1;
			this.numericHeight.Name = "numericHeight";
			this.numericHeight.Size = new System.Drawing.Size(80, 20);
			this.numericHeight.TabIndex = 1;
			this.numericHeight.Value = 256;
			// 
			// labelType
			// 
			this.labelType.Location = new System.Drawing.Point(12, 66);
			this.labelType.Size = new System.Drawing.Size(60, 16);
			this.labelType.Text = "Type";
			// 
			// comboBoxType
			// 
			this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxType.Location = new System.Drawing.Point(80, 64);
			this.comboBoxType.Name = "comboBoxType";
			this.comboBoxType.Size = new System.Drawing.Size(80, 21);
			this.comboBoxType.TabIndex = 2;
			this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
			// 
			// checkBoxAlpha
			// 
			this.checkBoxAlpha.Location = new System.Drawing.Point(80, 92);
			this.checkBoxAlpha.Name = "checkBoxAlpha";
			this.checkBoxAlpha.Size = new System.Drawing.Size(140, 20);
			this.checkBoxAlpha.TabIndex = 3;
			this.checkBoxAlpha.Text = "Alpha channel";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(64, 124);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(145, 124);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "Cancel";
			// 
			// NewBitmapForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(232, 158);
			this.Controls.Add(this.labelWidth);
			this.Controls.Add(this.numericWidth);
			this.Controls.Add(this.labelHeight);
			this.Controls.Add(this.numericHeight);
			this.Controls.Add(this.labelType);
			this.Controls.Add(this.comboBoxType);
			this.Controls.Add(this.checkBoxAlpha);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewBitmapForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New Bitmap";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Only PNG keeps an alpha channel.
		/// </summary>
		private void comboBoxType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			checkBoxAlpha.Enabled = NewType == "PNG";
			if (!checkBoxAlpha.Enabled)
			{
				checkBoxAlpha.Checked = false;
			}
		}

		public int NewWidth
		{
			// The control keeps the value whole, within 1 to 4096, so the cast from decimal loses
			// nothing.
			get { return (int)numericWidth.Value; }
		}

		public int NewHeight
		{
			get { return (int)numericHeight.Value; }
		}

		/// <summary>
		/// The file type, which is also the extension: PNG, JPG, BMP or GIF.
		/// </summary>
		public string NewType
		{
			// The list style allows no free text and an item is selected at construction, so
			// SelectedItem is set.
			get { return comboBoxType.SelectedItem.ToString(); }
		}

		public bool NewAlpha
		{
			get { return checkBoxAlpha.Checked; }
		}
	}
}

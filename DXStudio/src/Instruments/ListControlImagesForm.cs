/*
 * A modal dialog with two bitmap pickers, both allowing none, for the images behind a list's
 * normal and selected rows. Link passes the scene edit form on to both pickers. The property
 * setters push values into the pickers. Only the OK handler copies the pickers' choices back, so
 * Cancel leaves ImageNormal and ImageSelected as they were set.
 */
using System;
using System.Windows.Forms;

namespace DXStudio.Instruments
{
	/// <summary>
	/// Picks the bitmaps a list shows behind its normal and its selected rows. The values are
	/// bitmap ids of the scene; "" means none.
	/// </summary>
	public class ListControlImagesForm : Form
	{
		private Label labelNormal;
		private Label labelSelected;
		private BitmapPickerControl bitmapPickerNormal;
		private BitmapPickerControl bitmapPickerSelected;
		private Button buttonOK;
		private Button buttonCancel;
		private string imagenormal = string.Empty;
		private string imageselected = string.Empty;

		public ListControlImagesForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelNormal = new Label();
			this.bitmapPickerNormal = new BitmapPickerControl();
			this.labelSelected = new Label();
			this.bitmapPickerSelected = new BitmapPickerControl();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.labelNormal.Location = new System.Drawing.Point(12, 9);
			this.labelNormal.Size = new System.Drawing.Size(260, 16);
			this.labelNormal.Text = "Normal Image";
			this.bitmapPickerNormal.AllowNone = true;
			this.bitmapPickerNormal.ShowBar = false;
			this.bitmapPickerNormal.Location = new System.Drawing.Point(12, 28);
			this.bitmapPickerNormal.Size = new System.Drawing.Size(260, 57);
			this.labelSelected.Location = new System.Drawing.Point(12, 92);
			this.labelSelected.Size = new System.Drawing.Size(260, 16);
			this.labelSelected.Text = "Selected Image";
			this.bitmapPickerSelected.AllowNone = true;
			this.bitmapPickerSelected.ShowBar = false;
			this.bitmapPickerSelected.Location = new System.Drawing.Point(12, 111);
			this.bitmapPickerSelected.Size = new System.Drawing.Size(260, 57);
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(116, 180);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(197, 180);
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(284, 215);
			this.Controls.AddRange(new Control[] { this.labelNormal, this.bitmapPickerNormal, this.labelSelected, this.bitmapPickerSelected, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "List Images";
			this.ResumeLayout(false);
		}

		public void Link(SceneEditBaseForm se)
		{
			bitmapPickerNormal.Link(se);
			bitmapPickerSelected.Link(se);
		}

		public string ImageNormal
		{
			get { return imagenormal; }
			// The value is kept here as well as in the picker, so the getter returns the caller's
			// value unless OK is pressed.
			set { imagenormal = value; bitmapPickerNormal.SelBitmap = value; }
		}

		public string ImageSelected
		{
			get { return imageselected; }
			set { imageselected = value; bitmapPickerSelected.SelBitmap = value; }
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			imagenormal = bitmapPickerNormal.SelBitmap;
			imageselected = bitmapPickerSelected.SelBitmap;
		}
	}
}

/*
 * Edits one animation frame: Link fills the list with each image element's src from the sprite
 * pack and reapplies the stored index. Choosing an item records its position and loads that file's
 * bytes from the pack into the preview. An index set before Link is kept and shown once Link runs.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

namespace DXStudio
{
	/// <summary>
	/// Edits one frame of a sprite animation: which of the sprite's images it shows (by its position
	/// in the image list) and for how many seconds.
	/// </summary>
	public class SpriteEditorFrameForm : Form
	{
		private MemoryPack spritepack;
		private int selectedimageindex;
		private ListBox listBoxImages;
		private PictureBox pictureBox1;
		private Label labelDuration;
		private TextBox textBoxDuration;
		private Button buttonOK;
		private Button buttonCancel;

		public SpriteEditorFrameForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.listBoxImages = new ListBox();
			this.pictureBox1 = new PictureBox();
			this.labelDuration = new Label();
			this.textBoxDuration = new TextBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.listBoxImages.IntegralHeight = false;
			this.listBoxImages.Location = new System.Drawing.Point(12, 12);
			this.listBoxImages.Size = new System.Drawing.Size(180, 160);
			this.listBoxImages.SelectedIndexChanged += new EventHandler(this.listBoxImages_SelectedIndexChanged);
			this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBox1.Location = new System.Drawing.Point(200, 12);
			this.pictureBox1.Size = new System.Drawing.Size(160, 160);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
			this.labelDuration.Location = new System.Drawing.Point(12, 185);
			this.labelDuration.Size = new System.Drawing.Size(80, 16);
			this.labelDuration.Text = "Duration (s)";
			this.textBoxDuration.Location = new System.Drawing.Point(96, 182);
			this.textBoxDuration.Size = new System.Drawing.Size(96, 20);
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(204, 214);
			this.buttonOK.Text = "OK";
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(285, 214);
			this.buttonCancel.Text = "Cancel";
			this.Controls.AddRange(new Control[] { this.listBoxImages, this.pictureBox1, this.labelDuration, this.textBoxDuration, this.buttonOK, this.buttonCancel });
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(372, 249);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Sprite Frame";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Lists the sprite's images in the order the frames count them.
		/// </summary>
		public void Link(MemoryPack pck)
		{
			spritepack = pck;
			listBoxImages.Items.Clear();
			XPathNodeIterator images = spritepack.Root.CreateNavigator().Select("child::image");
			while (images.MoveNext())
			{
				XmlNode image = ((IHasXmlNode)images.Current).GetNode();
				listBoxImages.Items.Add(XmlRW.GetAString(image, "src"));
			}
			// Reapplies an index set while the list was still empty, so the selection and preview
			// appear now.
			SelectedImageIndex = selectedimageindex;
		}

		/// <summary>
		/// An index past the list selects the first image.
		/// </summary>
		public int SelectedImageIndex
		{
			get { return selectedimageindex; }
			set
			{
				selectedimageindex = value;
				// With 3 images a value of 5 selects the first image, and the change handler then
				// stores 0 if the selection actually moved.
				if (value >= 0 && value < listBoxImages.Items.Count)
					listBoxImages.SelectedIndex = value;
				else if (listBoxImages.Items.Count > 0)
					listBoxImages.SelectedIndex = 0;
			}
		}

		public float Duration
		{
			get { return XmlRW.ParseFloat(textBoxDuration.Text); }
			// Written with the invariant culture, so 0.5 shows as "0.5" whatever the user's
			// locale.
			set { textBoxDuration.Text = value.ToString(CultureInfo.InvariantCulture); }
		}

		private void listBoxImages_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listBoxImages.SelectedIndex < 0)
				return;
			selectedimageindex = listBoxImages.SelectedIndex;
			byte[] imagedata = spritepack.ReadFile((string)listBoxImages.SelectedItem);
			// When the pack returns no data for the file, the preview is cleared rather than left
			// on the previous image.
			pictureBox1.Image = (imagedata != null) ? System.Drawing.Image.FromStream(new MemoryStream(imagedata)) : null;
		}
	}
}

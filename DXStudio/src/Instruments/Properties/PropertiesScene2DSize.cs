/*
 * A property page that reads the scene root's size settings through XmlRW.GetDocumentSize into a
 * size editor, two check boxes and an alignment list, and writes them back with SetDocumentSize.
 * Any edit calls Changed(true). CommitData writes nothing unless ShouldCommit returns true;
 * otherwise it writes the values, then calls world.GetDocSize before ChangedDoc records the change
 * under its label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DXStudio.Gadgets;

namespace DXStudio.Instruments.Properties
{
	/// <summary>
	/// The scene's size page: width and height, whether the scene scales to the window, keeps its
	/// aspect, and where it sits in the window. These are the width, height, scale, autoaspect and
	/// align attributes of the scene's root.
	/// </summary>
	public class PropertiesScene2DSize : UserControlProperties
	{
		private DocumentSizeControl docSize1;
		private CheckBox checkBoxScale;
		private CheckBox checkBoxAutoAspect;
		private Label labelAlign;
		private ComboBox comboBoxAlign;

		public PropertiesScene2DSize()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.docSize1 = new DocumentSizeControl();
			this.checkBoxScale = new CheckBox();
			this.checkBoxAutoAspect = new CheckBox();
			this.labelAlign = new Label();
			this.comboBoxAlign = new ComboBox();
			this.SuspendLayout();
			this.docSize1.Location = new Point(8, 8);
			this.docSize1.DocumentSizeChanged += new EventHandler(this.docSize1_DocSizeChanged);
			this.checkBoxScale.AutoSize = true;
			this.checkBoxScale.Location = new Point(8, 120);
			this.checkBoxScale.Text = "Scale to fit the window";
			this.checkBoxScale.CheckedChanged += new EventHandler(this.control_Changed);
			this.checkBoxAutoAspect.AutoSize = true;
			this.checkBoxAutoAspect.Location = new Point(8, 144);
			this.checkBoxAutoAspect.Text = "Keep aspect ratio";
			this.checkBoxAutoAspect.CheckedChanged += new EventHandler(this.control_Changed);
			this.labelAlign.AutoSize = true;
			this.labelAlign.Location = new Point(8, 174);
			this.labelAlign.Text = "Alignment";
			this.comboBoxAlign.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxAlign.Items.AddRange(new object[] { "topleft", "topcenter", "topright", "middleleft", "middlecenter", "middleright", "bottomleft", "bottomcenter", "bottomright" });
			this.comboBoxAlign.Location = new Point(80, 171);
			this.comboBoxAlign.Size = new Size(140, 21);
			this.comboBoxAlign.SelectedIndexChanged += new EventHandler(this.control_Changed);
			this.Controls.AddRange(new Control[] { this.docSize1, this.checkBoxScale, this.checkBoxAutoAspect, this.labelAlign, this.comboBoxAlign });
			this.Name = "PropertiesScene2DSize";
			this.Size = new Size(384, 220);
			this.ResumeLayout(false);
		}

		public override void RefreshData()
		{
			RefreshDataBegin();
			Size size;
			bool scale;
			string align;
			bool autoaspect;
			XmlRW.GetDocumentSize(world.pck.Root, out size, out scale, out align, out autoaspect);
			docSize1.DocumentWidth = size.Width;
			docSize1.DocumentHeight = size.Height;
			checkBoxScale.Checked = scale;
			checkBoxAutoAspect.Checked = autoaspect;
			// An alignment that is not one of the nine listed values is appended, so the drop-down
			// can still select the value read from the document and commit it back unchanged.
			if (!comboBoxAlign.Items.Contains(align))
				comboBoxAlign.Items.Add(align);
			comboBoxAlign.SelectedItem = align;
			RefreshDataEnd();
		}

		public override void CommitData()
		{
			if (!ShouldCommit())
				return;
			XmlRW.SetDocumentSize(world.pck.Root, new Size(docSize1.DocumentWidth, docSize1.DocumentHeight), checkBoxScale.Checked, (string)comboBoxAlign.SelectedItem, checkBoxAutoAspect.Checked);
			world.GetDocSize();
			world.ChangedDoc("Set Size Scene Properties");
		}

		private void docSize1_DocSizeChanged(object sender, EventArgs e)
		{
			Changed(true);
		}

		private void control_Changed(object sender, EventArgs e)
		{
			Changed(true);
		}
	}
}

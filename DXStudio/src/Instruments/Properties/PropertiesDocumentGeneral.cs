/*
 * Edits the text of the package root's summary child and the src of its thumbnail child.
 * RefreshData fills the controls between RefreshDataBegin and RefreshDataEnd, and any edit then
 * calls Changed(true). CommitData, gated by ShouldCommit, writes both values back, creating
 * elements as needed, and reports the change to the director with a named action.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace DXStudio.Instruments.Properties
{
	/// <summary>
	/// The document's summary and thumbnail (the &lt;summary&gt; and &lt;thumbnail src&gt; children of
	/// its root), as file lists show them.
	/// </summary>
	public class PropertiesDocumentGeneral : UserControlProperties
	{
		private Label labelSummary;
		private TextBox textBoxGeneralSummary;
		private Label labelThumbnail;
		private DXStudio.Instruments.ResourcePickerControl resourcePickerThumbnail;

		public PropertiesDocumentGeneral()
		{
			InitializeComponent();
		}

		public override void RefreshData()
		{
			if (director == null)
				return;
			RefreshDataBegin();
			// Linked again on each refresh, so the picker offers the director's current images.
			resourcePickerThumbnail.Link(director);
			XmlNode summary = XmlRW.FastGetNode(director.pck.Root, "child::summary");
			textBoxGeneralSummary.Text = summary != null ? summary.InnerText : string.Empty;
			XmlNode thumbnail = XmlRW.FastGetNode(director.pck.Root, "child::thumbnail");
			resourcePickerThumbnail.Resource = thumbnail != null ? XmlRW.GetAString(thumbnail, "src") : string.Empty;
			RefreshDataEnd();
		}

		public override void CommitData()
		{
			if (!ShouldCommit() || director == null)
				return;
			XmlNode root = director.pck.Root;
			XmlNode summary = XmlRW.FastGetNode(root, "child::summary");
			if (summary == null)
			{
				summary = root.OwnerDocument.CreateElement("summary");
				root.AppendChild(summary);
			}
			// RemoveAll drops the old text and any attributes. The new text goes into a single
			// CDATA section, so characters such as < are stored as typed, and empty text still
			// keeps the element.
			summary.RemoveAll();
			summary.AppendChild(root.OwnerDocument.CreateCDataSection(textBoxGeneralSummary.Text));

			XmlNode thumbnail = XmlRW.FastGetNode(root, "child::thumbnail");
			// An empty choice removes the thumbnail element rather than leaving an empty src.
			if (resourcePickerThumbnail.Resource.Length > 0)
			{
				if (thumbnail == null)
				{
					thumbnail = root.OwnerDocument.CreateElement("thumbnail");
					root.AppendChild(thumbnail);
				}
				XmlRW.SetAString(thumbnail, "src", resourcePickerThumbnail.Resource);
			}
			else if (thumbnail != null)
			{
				root.RemoveChild(thumbnail);
			}
			director.ChangedDoc("Set General Document Properties");
		}

		private void Changed_Handler(object sender, EventArgs e)
		{
			Changed(true);
		}

		private void InitializeComponent()
		{
			this.resourcePickerThumbnail = new DXStudio.Instruments.ResourcePickerControl();
			this.labelThumbnail = new Label();
			this.textBoxGeneralSummary = new TextBox();
			this.labelSummary = new Label();
			this.SuspendLayout();
			this.resourcePickerThumbnail.AllowNone = true;
			this.resourcePickerThumbnail.Dock = DockStyle.Top;
			this.resourcePickerThumbnail.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.Images;
			this.resourcePickerThumbnail.Name = "resourcePickerThumbnail";
			this.resourcePickerThumbnail.Size = new System.Drawing.Size(384, 90);
			this.resourcePickerThumbnail.TabIndex = 3;
			this.resourcePickerThumbnail.ResourceChanged += new EventHandler(this.Changed_Handler);
			this.labelThumbnail.AutoSize = true;
			this.labelThumbnail.Dock = DockStyle.Top;
			this.labelThumbnail.Name = "labelThumbnail";
			this.labelThumbnail.TabIndex = 2;
			this.labelThumbnail.Text = "Thumbnail:";
			this.textBoxGeneralSummary.Dock = DockStyle.Top;
			this.textBoxGeneralSummary.Multiline = true;
			this.textBoxGeneralSummary.Name = "textBoxGeneralSummary";
			this.textBoxGeneralSummary.Size = new System.Drawing.Size(384, 64);
			this.textBoxGeneralSummary.TabIndex = 1;
			this.textBoxGeneralSummary.TextChanged += new EventHandler(this.Changed_Handler);
			this.labelSummary.AutoSize = true;
			this.labelSummary.Dock = DockStyle.Top;
			this.labelSummary.Name = "labelSummary";
			this.labelSummary.TabIndex = 0;
			this.labelSummary.Text = "Summary:";
			this.Controls.Add(this.resourcePickerThumbnail);
			this.Controls.Add(this.labelThumbnail);
			this.Controls.Add(this.textBoxGeneralSummary);
			this.Controls.Add(this.labelSummary);
			this.Name = "PropertiesDocumentGeneral";
			this.Size = new System.Drawing.Size(384, 438);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

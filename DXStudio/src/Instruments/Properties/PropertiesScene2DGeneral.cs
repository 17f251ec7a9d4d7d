/*
 * Edits a 2D scene's summary text and thumbnail image, which are kept as summary and thumbnail
 * child elements under the root node of world.pck. RefreshData links the resource picker to world
 * and copies the first summary's text and the first thumbnail's src into the controls. CommitData
 * runs only when ShouldCommit allows. It creates either element if it is absent, rewrites the
 * summary as a single CDATA child, sets src only when a resource is chosen, and then reports the
 * edit through world.ChangedDoc. The capture button unpacks the scene to a temporary file and
 * shows ThumbCaptureTool. On OK it stores the result as thumbnail.jpg in the package and points
 * the picker at it.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Xml;
using System.Xml.XPath;
using DevComponents.DotNetBar;
using System.IO;

namespace DXStudio.Instruments.Properties
{
    public partial class PropertiesScene2DGeneral : DXStudio.Instruments.Properties.UserControlProperties
    {
        public PropertiesScene2DGeneral()
        {
            InitializeComponent();
        }

        private void textBoxGeneralSummary_TextChanged(object sender, EventArgs e)
        {
            Changed(true);
        }

        private void resourcePickerThumbnail_ResourceChanged(object sender, EventArgs e)
        {
            Changed(true);
        }

        public override void RefreshData()
        {
            RefreshDataBegin();

            // thumbnail
            resourcePickerThumbnail.Link(world);

            // Only the first matching child is read; when there is no summary element, or it has
            // no child, the text box keeps whatever text it had.
            XPathNavigator nav = world.pck.Root.CreateNavigator();
            XPathNodeIterator it = nav.Select("child::summary");
            XmlNode n;
            if (it.MoveNext())
            {
                // The cast to IHasXmlNode recovers the underlying XmlNode so it can be read, and
                // in CommitData edited, directly.
                n = ((System.Xml.IHasXmlNode)it.Current).GetNode();
                // The first child is the CDATA section that CommitData writes, so its InnerText is
                // the summary text.
                if (n.FirstChild != null)
                    textBoxGeneralSummary.Text = n.FirstChild.InnerText;
            }

            // thumbnail
            it = nav.Select("child::thumbnail");
            if (it.MoveNext())
            {
                n = ((System.Xml.IHasXmlNode)it.Current).GetNode();
                resourcePickerThumbnail.Resource = XmlRW.GetAString(n, "src");
            }

            RefreshDataEnd();
        }

        public override void CommitData()
        {
            if (!ShouldCommit())
                return;

            XPathNavigator nav = world.pck.Root.CreateNavigator();
            XPathNodeIterator it = nav.Select("child::summary");
            XmlNode n, n2, n3;
            // An existing summary element is reused; otherwise one is built and appended to the
            // root, so the steps below always have an element to fill.
            if (it.MoveNext())
            {
                n = ((System.Xml.IHasXmlNode)it.Current).GetNode();
            }
            else
            {
                n2 = world.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Element, "summary", "");
                n3 = world.pck.Root.OwnerDocument.CreateNode(XmlNodeType.CDATA, "", "");
                n3.InnerText = string.Empty;
                n2.AppendChild(n3);
                world.pck.Root.AppendChild(n2);
                n = n2;
            }
            // RemoveAll drops every child and attribute. A single new CDATA node then holds the
            // text, so markup characters in the summary need no escaping.
            n.RemoveAll();
            XmlNode cd = n.OwnerDocument.CreateNode(XmlNodeType.CDATA, "", "");
            cd.InnerText = textBoxGeneralSummary.Text;
            n.AppendChild(cd);

            it = nav.Select("child::thumbnail");
            if (it.MoveNext())
            {
                n = ((System.Xml.IHasXmlNode)it.Current).GetNode();
            }
            else
            {
                n = world.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Element, "thumbnail", "");
                XmlRW.SetAString(n, "src", "");
                world.pck.Root.AppendChild(n);
            }
            // An empty resource leaves any stored src untouched; a newly created element keeps its
            // empty src.
            if (resourcePickerThumbnail.Resource.Length > 0)
            {
                XmlRW.SetAString(n, "src", resourcePickerThumbnail.Resource);
            }

            // Called once, after both elements are updated, so the summary and thumbnail edits are
            // reported together.
            world.ChangedDoc("Set General Scene Properties");
        }


        private void buttonCapture_Click(object sender, EventArgs e)
        {
            ThumbCaptureTool dlg = new ThumbCaptureTool();

            DXStudioRootForm.Instance.PreparePreview();

            // The tick count keeps repeated captures from colliding, e.g. world.src "intro" with
            // ticks 12345 gives "intro12345.dxscene" inside the cache path.
            string tempfile = Path.Combine(DXStudioRootForm.Instance.cachepath, world.src + System.DateTime.Now.Ticks.ToString() + ".dxscene");
            // A nested world is unpacked from its parent entry's pack; otherwise the director's
            // pack is used; with neither, nothing is unpacked.
            if (world.pck.parententry != null)
            {
                world.pck.parententry.MemoryPack.UnpackFile(world.src, tempfile);
            }
            else if (director != null)
            {
                director.pck.UnpackFile(world.src, tempfile);
            }

            if (tempfile.Length > 0)
            {
                // An existing thumbnail.jpg in the package seeds the dialog, so capture starts
                // from the current image.
                MemoryPackEntry entry = world.pck.Find("thumbnail.jpg");
                if (entry != null && entry.Data != null)
                    dlg.thumbnail = ImageUtils.LoadBitmap(entry.Data);

                dlg.Source = tempfile;

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The captured bitmap is encoded as JPEG in memory and its bytes are added to
                    // the package under the fixed name thumbnail.jpg.
                    MemoryStream ms = new MemoryStream();
                    dlg.thumbnail.Save(ms, ImageFormat.Jpeg);
                    world.pck.AddFile("thumbnail.jpg", ms.ToArray());
                    Utils.MarkUsed(world.pck, "thumbnail.jpg");
                    ms.Dispose();

                    world.ChangedDoc("Capture Thumb");

                    // The picker's resources are reloaded before Resource is set to the new name.
                    resourcePickerThumbnail.RefreshResources();
                    resourcePickerThumbnail.Resource = "thumbnail.jpg";
                    DXStudioRootForm.Instance.ChangedResource(world, "thumbnail.jpg");
                    // Marks the page changed so a later CommitData writes thumbnail.jpg into the
                    // thumbnail element's src.
                    Changed(true);
                }
            }

            // The dialog is disposed whether it returned OK or not.
            dlg.Dispose();

            // The temporary scene file is removed after use, and any error from the delete, such
            // as a locked file, is swallowed.
            try
            {
                File.Delete(tempfile);
            }
            catch { }
        }
    }
}

/*
 * Edits the summary and thumbnail of a scene, which are kept as child elements of the root of
 * world.pck. RefreshData copies the text of the first summary element and the src attribute of the
 * first thumbnail element into the controls. CommitData writes both back, creating either element
 * when it is missing. The capture button unpacks the scene to a temporary file in the cache path
 * and hands it to ThumbCaptureTool. If that dialog returns OK, the image is stored in the package
 * as thumbnail.jpg and the picker is pointed at it.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

namespace DXStudio.Instruments.Properties
{
    public partial class PropertiesScene3DGeneral : UserControlProperties
    {
        public PropertiesScene3DGeneral()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Summary and thumbnail edits are only reported through Changed(true); nothing is written
        /// to the XML until CommitData runs.
        /// </summary>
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
            // The picker is linked to the current world before its Resource is assigned further
            // down.
            resourcePickerThumbnail.Link(world);
            XPathNavigator root = world.pck.Root.CreateNavigator() as XPathNavigator;
            // Only the first summary element is read. If that element has no child node, the
            // textbox keeps whatever text it already had.
            XPathNodeIterator ni = root.Select("child::summary");
            if (ni.MoveNext())
            {
                XmlNode n = (ni.Current as IHasXmlNode).GetNode();
                if (n.FirstChild != null)
                {
                    textBoxGeneralSummary.Text = n.FirstChild.InnerText;
                }
            }
            ni = root.Select("child::thumbnail");
            // With no thumbnail element, the picker keeps its previous resource.
            if (ni.MoveNext())
            {
                XmlNode n = (ni.Current as IHasXmlNode).GetNode();
                resourcePickerThumbnail.Resource = XmlRW.GetAString(n, "src");
            }
            RefreshDataEnd();
        }

        public override void CommitData()
        {
            if (!ShouldCommit())
                return;
            XPathNavigator root = world.pck.Root.CreateNavigator() as XPathNavigator;
            XPathNodeIterator ni = root.Select("child::summary");
            XmlNode n;
            if (ni.MoveNext())
            {
                n = (ni.Current as IHasXmlNode).GetNode();
            }
            else
            {
                // A new summary element gets an empty CDATA child here, but that child is removed
                // again by RemoveAll below.
                XmlNode no = world.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Element, "summary", "");
                XmlNode nc = world.pck.Root.OwnerDocument.CreateNode(XmlNodeType.CDATA, "", "");
                nc.InnerText = string.Empty;
                no.AppendChild(nc);
                world.pck.Root.AppendChild(no);
                n = no;
            }
            // RemoveAll drops every child and attribute, so the summary always ends up holding
            // exactly one CDATA node with the textbox text.
            n.RemoveAll();
            XmlNode nf = n.OwnerDocument.CreateNode(XmlNodeType.CDATA, "", "");
            nf.InnerText = textBoxGeneralSummary.Text;
            n.AppendChild(nf);
            ni = root.Select("child::thumbnail");
            if (ni.MoveNext())
            {
                n = (ni.Current as IHasXmlNode).GetNode();
            }
            else
            {
                n = world.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Element, "thumbnail", "");
                XmlRW.SetAString(n, "src", "");
                world.pck.Root.AppendChild(n);
            }
            // An empty picker leaves the stored src unchanged. A thumbnail element created just
            // above keeps the src of "" it was given.
            if (resourcePickerThumbnail.Resource.Length > 0)
            {
                XmlRW.SetAString(n, "src", resourcePickerThumbnail.Resource);
            }
            world.ChangedDoc("Set General Scene Properties");
        }

        private void buttonCapture_Click(object sender, EventArgs e)
        {
            string src;
            ThumbCaptureTool fm = new ThumbCaptureTool();

            DXStudioRootForm.Instance.PreparePreview();

            // Appending the current tick count gives each capture its own file name, for example
            // world.src followed by the ticks and ".dxscene".
            src = Path.Combine(DXStudioRootForm.Instance.cachepath, world.src + DateTime.Now.Ticks.ToString() + ".dxscene");

            // A scene nested in another package is unpacked from its parent entry's MemoryPack;
            // otherwise it comes from the director's package. If neither exists, nothing is
            // written to src.
            if (world.pck.parententry != null)
            {
                world.pck.parententry.MemoryPack.UnpackFile(world.src, src);
            }
            else if (director != null)
            {
                director.pck.UnpackFile(world.src, src);
            }

            if (src.Length > 0)
            {
                MemoryPackEntry mpe;
                // Any existing thumbnail.jpg is loaded into the tool first, so it shows the
                // current image.
                mpe = world.pck.Find("thumbnail.jpg");
                if (mpe != null && mpe.Data != null)
                {
                    fm.thumbnail = ImageUtils.LoadBitmap(mpe.Data);
                }
                fm.Source = src;
                if (fm.ShowDialog(this) == DialogResult.OK)
                {
                    MemoryStream s = new MemoryStream();
                    fm.thumbnail.Save(s, ImageFormat.Jpeg);
                    world.pck.AddFile("thumbnail.jpg", s.ToArray());
                    s.Dispose();
                    Utils.MarkUsed(world.pck, "thumbnail.jpg");
                    world.ChangedDoc("Capture Thumb");
                    // The resource list is refreshed before thumbnail.jpg is selected, so that the
                    // newly added file is in the list.
                    resourcePickerThumbnail.RefreshResources();
                    resourcePickerThumbnail.Resource = "thumbnail.jpg";
                    DXStudioRootForm.Instance.ChangedResource(world, "thumbnail.jpg");
                    Changed(true);
                }
            }
            try
            {
                // The temporary scene file is deleted whatever the dialog returned. Errors are
                // ignored, for example when nothing was unpacked.
                File.Delete(src);
            }
            catch
            {
            }
            // Disposes the bitmap held by the tool, whether it was preloaded above or produced by
            // the capture.
            if (fm.thumbnail != null)
            {
                fm.thumbnail.Dispose();
            }
            fm.Dispose();
        }
    }
}

/*
 * Collects the text and options for a sidebar gadget and packs the open document into a .gadget
 * zip file. On Load the fields are filled first from per-user registry values, then from a
 * buildvistagadget element in the document, which overrides them. Store writes the fields back
 * into that element and marks the document changed. Build first saves the fields to the registry;
 * DoBuild then writes the document copy, thumbnail, HTML and XML (filled from templates in the
 * install folder) and any scaled icons into the cache folder, zips them, and deletes the cache
 * copies. The working flag is shared between Load and the custom-icons handler, so restored values
 * skip the edition check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.IO;
using System.Drawing;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Resources;
using System.Reflection;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using System.Management;

namespace DXStudio
{
    /// <summary>
    /// Dialog that collects gadget metadata, keeps it in the per-user registry and in the open
    /// document, and zips a sidebar gadget. The flat file list in DoBuild becomes the zip's
    /// contents.
    /// </summary>
    public class BuildVistaGadgetForm : Form
    {
        /// <summary>
        /// Supplies the pack that LoadXmlSettings and SaveXmlSettings read and write through
        /// director.pck, and the ChangedDoc call after a store. It stays null when only the
        /// parameterless constructor is used.
        /// </summary>
        DirectorForm director;
        /// <summary>
        /// True while Load restores values and while the custom-icons handler runs; the handler
        /// does nothing whenever it is true.
        /// </summary>
        bool working;

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ButtonX uxStoreSettingsButton;
        private DevComponents.DotNetBar.ButtonX uxBuildButton;
        private DevComponents.DotNetBar.ButtonX uxCancelButton;
        private System.Windows.Forms.Label uxOutputFileLabel;
        private DevComponents.DotNetBar.ButtonX uxOutputFileButton;
        private DevComponents.DotNetBar.PanelEx uxPrimaryPanelEx;
        private System.Windows.Forms.CheckBox uxCustomIconsCheckBox;
        private System.Windows.Forms.Label uxCustomGadgetIconLabel;
        private DXStudio.Gadgets.GroupPanel uxDXDocumentGroupPanel;
        private System.Windows.Forms.Label uxCustomAuthorLogoLabel;
        private System.Windows.Forms.Label uxAuthorLabel;
        private System.Windows.Forms.TextBox uxNameTextBox;
        private System.Windows.Forms.Label uxNameLabel;
        private System.Windows.Forms.TextBox uxURLDocTextBox;
        private System.Windows.Forms.RadioButton uxURLDocRadioButton;
        private System.Windows.Forms.RadioButton uxEmbeddedDocRadioButton;
        private System.Windows.Forms.TextBox uxDescriptionTextBox;
        private System.Windows.Forms.Label uxDescriptionLabel;
        private System.Windows.Forms.TextBox uxCopyrightTextBox;
        private System.Windows.Forms.TextBox uxVersionTextBox;
        private System.Windows.Forms.Label uxCopyrightLabel;
        private System.Windows.Forms.TextBox uxAuthorURLTextBox;
        private System.Windows.Forms.Label uxVersionLabel;
        private System.Windows.Forms.TextBox uxAuthorTextBox;
        private System.Windows.Forms.Label uxAuthorURLLabel;
        private System.Windows.Forms.TextBox uxOutputFileTextBox;
        private System.Windows.Forms.TableLayoutPanel uxCustomIconsTableLayoutPanel;
        private DXStudio.Instruments.ResourcePickerControl uxCustomAuthorLogoResourcePicker;
        private DXStudio.Instruments.ResourcePickerControl uxCustomGadgetIconResourcePicker;

        /// <summary>
        /// Load reads director.pck, so a form that will be shown needs the director passed through
        /// the other constructor.
        /// </summary>
        public BuildVistaGadgetForm()
        {
            // Creates and lays out every control and hooks up the Load, Click and CheckedChanged
            // handlers, so director is still null at this point.
            InitializeComponent();
        }

        /// <summary>
        /// Chained to the parameterless constructor, so the controls exist before director is
        /// stored and before Load later uses director.pck.
        /// </summary>
        public BuildVistaGadgetForm(DirectorForm director)
            : this()
        {
            this.director = director;
        }

        #region Registry

        /// <summary>
        /// Each stored value is copied into its control only when present, so a missing value
        /// leaves the current text. At Load time that is the designer default: empty text boxes,
        /// with Embedded checked.
        /// </summary>
        private void LoadRegistry()
        {
            // CreateSubKey creates the key when it is absent. On first use every value is null and
            // the designer defaults stay.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Zenrerix\DX Studio\Editor\BuildVistaGadget");

            if (key.GetValue("File") != null)
            {
                // GetValue returns an object, and ToString turns whatever kind was stored into the
                // text shown.
                this.uxOutputFileTextBox.Text = key.GetValue("File").ToString();
            }

            if (key.GetValue("Name") != null)
            {
                this.uxNameTextBox.Text = key.GetValue("Name").ToString();
            }

            if (key.GetValue("Version") != null)
            {
                this.uxVersionTextBox.Text = key.GetValue("Version").ToString();
            }

            if (key.GetValue("Author") != null)
            {
                this.uxAuthorTextBox.Text = key.GetValue("Author").ToString();
            }

            if (key.GetValue("AuthorURL") != null)
            {
                this.uxAuthorURLTextBox.Text = key.GetValue("AuthorURL").ToString();
            }

            if (key.GetValue("Copyright") != null)
            {
                this.uxCopyrightTextBox.Text = key.GetValue("Copyright").ToString();
            }

            if (key.GetValue("Description") != null)
            {
                this.uxDescriptionTextBox.Text = key.GetValue("Description").ToString();
            }

            // eflag ends true only when EmbeddedDocFlag was stored and parsed as true; it decides
            // whether the URL flag is looked at.
            bool eflag = false;
            // SaveRegistry stores bools with SetValue, which writes them as the strings "True" or
            // "False". bool.Parse throws on any other text.
            if (key.GetValue("EmbeddedDocFlag") != null)
            {
                this.uxEmbeddedDocRadioButton.Checked = eflag = bool.Parse(key.GetValue("EmbeddedDocFlag").ToString());
            }

            // The two radio buttons share a container, so checking one unchecks the other. The URL
            // flag is only applied when the embedded flag did not already win.
            if (!eflag && key.GetValue("URLDocFlag") != null)
            {
                // If both stored flags read False, neither button is checked, since setting
                // Checked to false does not check the other. DoBuild then takes the URL path,
                // because embed is false.
                this.uxURLDocRadioButton.Checked = bool.Parse(key.GetValue("URLDocFlag").ToString());
            }

            if (key.GetValue("URLDoc") != null)
            {
                this.uxURLDocTextBox.Text = key.GetValue("URLDoc").ToString();
            }

            // Set explicitly because the checkbox handler is suppressed while loading. Without a
            // stored flag the panel stays disabled.
            this.uxCustomIconsTableLayoutPanel.Enabled = false;
            if (key.GetValue("CustomIconFlag") != null)
            {
                this.uxCustomIconsCheckBox.Checked = bool.Parse(key.GetValue("CustomIconFlag").ToString());
                this.uxCustomIconsTableLayoutPanel.Enabled = this.uxCustomIconsCheckBox.Checked;
            }
        }

        /// <summary>
        /// Overwrites every value under the key on each Build. The two resource picker choices are
        /// not kept in the registry; only the document holds them.
        /// </summary>
        private void SaveRegistry()
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Zenrerix\DX Studio\Editor\BuildVistaGadget");
            key.SetValue("File", uxOutputFileTextBox.Text);
            key.SetValue("Name", uxNameTextBox.Text);
            key.SetValue("Version", uxVersionTextBox.Text);
            key.SetValue("Author", uxAuthorTextBox.Text);
            key.SetValue("AuthorURL", uxAuthorURLTextBox.Text);
            key.SetValue("Copyright", uxCopyrightTextBox.Text);
            key.SetValue("Description", uxDescriptionTextBox.Text);
            key.SetValue("EmbeddedDocFlag", this.uxEmbeddedDocRadioButton.Checked);
            key.SetValue("URLDocFlag", this.uxURLDocRadioButton.Checked);
            key.SetValue("URLDoc", uxURLDocTextBox.Text);
            key.SetValue("CustomIconFlag", this.uxCustomIconsCheckBox.Checked);
        }

        #endregion
        #region Document

        /// <summary>
        /// Does nothing when the document has no buildvistagadget element, so the registry values
        /// loaded just before stay in place.
        /// </summary>
        private void LoadXmlSettings()
        {
            XmlNode root = director.pck.Root;
            XPathNavigator rootnavigator = root.CreateNavigator();

            // Only the first buildvistagadget element anywhere under the root is used.
            // SaveXmlSettings writes to the same one.
            XPathNodeIterator bvgit = rootnavigator.Select("descendant::buildvistagadget");
            if (bvgit.MoveNext())
            {
                // strprop and boolprop are reused for every property, starting as empty and false.
                // What a control receives for an absent property therefore depends on what XmlRW
                // leaves in the reused variable.
                string strprop = string.Empty;
                bool boolprop = false;

                // The XPath iterator yields navigators; IHasXmlNode recovers the underlying
                // XmlNode that XmlRW reads from.
                XmlNode bvgnode = ((IHasXmlNode)bvgit.Current).GetNode();

                XmlRW.GetStringProperty(bvgnode, "file", ref strprop);
                uxOutputFileTextBox.Text = strprop;

                XmlRW.GetStringProperty(bvgnode, "name", ref strprop);
                uxNameTextBox.Text = strprop;

                XmlRW.GetStringProperty(bvgnode, "version", ref strprop);
                uxVersionTextBox.Text = strprop;

                XmlRW.GetStringProperty(bvgnode, "author", ref strprop);
                uxAuthorTextBox.Text = strprop;

                XmlRW.GetStringProperty(bvgnode, "authorurl", ref strprop);
                uxAuthorURLTextBox.Text = strprop;

                XmlRW.GetStringProperty(bvgnode, "copyright", ref strprop);
                uxCopyrightTextBox.Text = strprop;

                XmlRW.GetStringProperty(bvgnode, "description", ref strprop);
                uxDescriptionTextBox.Text = strprop;

                XmlRW.GetBooleanProperty(bvgnode, "embeddeddocflag", ref boolprop);
                uxEmbeddedDocRadioButton.Checked = boolprop;

                // Applied after the embedded flag, so if both were stored as true the URL button
                // ends checked and Embedded is unchecked by the shared container.
                XmlRW.GetBooleanProperty(bvgnode, "urldocflag", ref boolprop);
                uxURLDocRadioButton.Checked = boolprop;

                XmlRW.GetStringProperty(bvgnode, "urldoc", ref strprop);
                uxURLDocTextBox.Text = strprop;

                XmlRW.GetBooleanProperty(bvgnode, "customiconflag", ref boolprop);
                // The panel is set here too because the checkbox handler is suppressed while
                // loading.
                uxCustomIconsCheckBox.Checked = uxCustomIconsTableLayoutPanel.Enabled = boolprop;

                XmlRW.GetStringProperty(bvgnode, "customgadgeticon", ref strprop);
                // Resource holds the path of a pack entry. DoBuild later finds it with
                // FindMemoryPackEntry and uses its file name for the icon.
                uxCustomGadgetIconResourcePicker.Resource = strprop;

                XmlRW.GetStringProperty(bvgnode, "customauthorlogo", ref strprop);
                uxCustomAuthorLogoResourcePicker.Resource = strprop;
            }
        }

        /// <summary>
        /// Mirrors LoadXmlSettings property by property. The property names must match in both
        /// methods, or a stored value will not read back.
        /// </summary>
        private void SaveXmlSettings()
        {
            XmlNode root = director.pck.Root;
            XPathNavigator rootnavigator = root.CreateNavigator();

            XmlNode bvgnode = null;

            XPathNodeIterator bvgit = rootnavigator.Select("descendant::buildvistagadget");
            if (bvgit.MoveNext())
            {
                bvgnode = ((IHasXmlNode)bvgit.Current).GetNode();
            }
            else
            {
                // The settings element is created under the root only when none exists, so
                // repeated stores reuse one element.
                bvgnode = root.OwnerDocument.CreateNode(XmlNodeType.Element, "buildvistagadget", "");
                root.AppendChild(bvgnode);
            }

            XmlRW.SetStringProperty(bvgnode, "file", uxOutputFileTextBox.Text);
            XmlRW.SetStringProperty(bvgnode, "name", uxNameTextBox.Text);
            XmlRW.SetStringProperty(bvgnode, "version", uxVersionTextBox.Text);
            XmlRW.SetStringProperty(bvgnode, "author", uxAuthorTextBox.Text);
            XmlRW.SetStringProperty(bvgnode, "authorurl", uxAuthorURLTextBox.Text);
            XmlRW.SetStringProperty(bvgnode, "copyright", uxCopyrightTextBox.Text);
            XmlRW.SetStringProperty(bvgnode, "description", uxDescriptionTextBox.Text);
            XmlRW.SetBooleanProperty(bvgnode, "embeddeddocflag", uxEmbeddedDocRadioButton.Checked);
            XmlRW.SetBooleanProperty(bvgnode, "urldocflag", uxURLDocRadioButton.Checked);
            XmlRW.SetStringProperty(bvgnode, "urldoc", uxURLDocTextBox.Text);
            XmlRW.SetBooleanProperty(bvgnode, "customiconflag", uxCustomIconsCheckBox.Checked);
            XmlRW.SetStringProperty(bvgnode, "customgadgeticon", uxCustomGadgetIconResourcePicker.Resource);
            XmlRW.SetStringProperty(bvgnode, "customauthorlogo", uxCustomAuthorLogoResourcePicker.Resource);

            // Marks the document as changed under this label, so the stored settings need a
            // document save to persist.
            director.ChangedDoc("Store Build Sidebar Gadget Settings");
        }

        #endregion

        /// <summary>
        /// Writes the document copy, thumbnail, gadget.html and gadget.xml into the cache folder.
        /// It zips every path in extra under its bare file name, then deletes the cache copies.
        /// </summary>
        private void DoBuild()
        {
            List<string> extra = new List<string>(); // list of extra files to add into package

            // Cleared first, so a return before the end leaves this method's result unset rather
            // than OK.
            this.DialogResult = DialogResult.None;

            // make required names
            string output = uxOutputFileTextBox.Text;
            // embed chooses between packing a saved copy of the document and pointing gadget.html
            // at the text in the URL box. It also decides whether a document file is saved at all.
            bool embed = uxEmbeddedDocRadioButton.Checked;
            // For example, output "C:\g\Clock.gadget" gives "Clock.gadget.dxstudio". When
            // embedding, this is also the src written into gadget.html.
            string documentname = Path.GetFileName(output) + ".dxstudio";
            // All intermediate files share the cache folder, and each is later zipped under its
            // bare file name.
            string documentout = Path.Combine(DXStudioRootForm.Instance.cachepath, documentname);

            // save document file
            if (embed)
            {
                // Queued before saving. On a failed save the method returns and the list is
                // discarded.
                extra.Add(documentout);
                // A false result returns at once. This method shows no message for it and does not
                // call BuildError.
                if (DXStudioRootForm.Instance.SaveFile(documentout, true, true) == false)
                {
                    return;
                }
            }

            string gadgethtmlout = Path.Combine(DXStudioRootForm.Instance.cachepath, "gadget.html");
            string gadgetxmlout = Path.Combine(DXStudioRootForm.Instance.cachepath, "gadget.xml");
            string thumbnout = Path.Combine(DXStudioRootForm.Instance.cachepath, "thumbnail.jpg");

            // Templates are read from res under the install folder. The HTML one should contain
            // @@SRC@@, and the XML one the elements and attributes updated below.
            string gadgethtmlin = Path.Combine(DXStudioRootForm.Instance.installpath, @"res\gadget.html");
            string gadgetxmlin = Path.Combine(DXStudioRootForm.Instance.installpath, @"res\gadget.xml");

            // attempt to load template files
            string htmldoc = string.Empty;
            string xmldoc = string.Empty;

            // A template that cannot be read stops the build.
            try
            {
                using (StreamReader sr = File.OpenText(gadgethtmlin))
                {
                    htmldoc = sr.ReadToEnd();
                    sr.Close();
                }

                using (StreamReader sr = File.OpenText(gadgetxmlin))
                {
                    xmldoc = sr.ReadToEnd();
                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                // At this point extra holds at most the document copy, so only that file is
                // removed.
                BuildError("Could not read the gadget templates: " + ex.Message, extra);
                return;
            }

            // generate thumbnail
            GenerateThumbnail(thumbnout);
            // Listed only after the file is written, like gadget.html and gadget.xml, so a later
            // failure's cleanup removes it too.
            extra.Add(thumbnout);

            // calculate html link for gadget (either embedded name or URL)
            string target = (embed ? documentname : uxURLDocTextBox.Text);

            // Every @@SRC@@ in the template gets the embedded file name or the URL text as typed.
            // An empty URL yields an empty src.
            string gadgethtml = htmldoc.Replace("@@SRC@@", target);

            // output gadget.html
            try
            {
                using (StreamWriter sw = File.CreateText(gadgethtmlout))
                {
                    sw.Write(gadgethtml);
                    sw.Close();
                }
                extra.Add(gadgethtmlout);
            }
            catch (Exception ex)
            {
                // Here extra may hold the document copy and the thumbnail in addition to any
                // partly written HTML path.
                BuildError("Could not write '" + gadgethtmlout + "': " + ex.Message, extra);
                return;
            }

            XmlDocument gadgetdoc = new System.Xml.XmlDocument();
            // The template text must be well-formed XML, since LoadXml parses it whole before any
            // node is changed.
            gadgetdoc.LoadXml(xmldoc);

            // update gadget.xml
            gadgetdoc.SelectSingleNode("/gadget/name").InnerText = uxNameTextBox.Text;
            // Each XPath must match a node in the template, and the author and author/info nodes
            // must carry name and url attributes, because each result is dereferenced directly.
            gadgetdoc.SelectSingleNode("/gadget/version").InnerText = uxVersionTextBox.Text;
            gadgetdoc.SelectSingleNode("/gadget/author").Attributes.GetNamedItem("name").Value = uxAuthorTextBox.Text;
            gadgetdoc.SelectSingleNode("/gadget/author/info").Attributes.GetNamedItem("url").Value = uxAuthorURLTextBox.Text;
            gadgetdoc.SelectSingleNode("/gadget/copyright").InnerText = uxCopyrightTextBox.Text;
            gadgetdoc.SelectSingleNode("/gadget/description").InnerText = uxDescriptionTextBox.Text;

            // add custom icons (the checkbox may come checked from stored settings, so the
            // edition is checked again here)
            if (uxCustomIconsCheckBox.Checked && DXStudioRootForm.Instance.FeatureAvailable("Custom Icons", Edition.Pro))
            {
                // An empty selection keeps the template's icon src and adds no file to the
                // package.
                if (!string.IsNullOrEmpty(uxCustomGadgetIconResourcePicker.Resource))
                {
                    // The resource's file name is the src in gadget.xml and the zip entry name; the
                    // scaled image is written under that name to the cache folder.
                    string iconout = Path.Combine(DXStudioRootForm.Instance.cachepath, Path.GetFileName(uxCustomGadgetIconResourcePicker.Resource));
                    gadgetdoc.SelectSingleNode("/gadget/icons/icon").Attributes.GetNamedItem("src").Value = Path.GetFileName(iconout);
                    MemoryPackEntry iconentry = DXStudioRootForm.Instance.FindMemoryPackEntry(director.pck, uxCustomGadgetIconResourcePicker.Resource);
                    // FindMemoryPackEntry must find the resource. GenerateCustomIcon dereferences
                    // the entry.
                    GenerateCustomIcon(iconentry, iconout);
                    extra.Add(iconout);
                }

                // The logo follows the same steps as the icon, writing its file name into the src
                // of /gadget/author/logo.
                if (!string.IsNullOrEmpty(uxCustomAuthorLogoResourcePicker.Resource))
                {
                    string logoout = Path.Combine(DXStudioRootForm.Instance.cachepath, Path.GetFileName(uxCustomAuthorLogoResourcePicker.Resource));
                    gadgetdoc.SelectSingleNode("/gadget/author/logo").Attributes.GetNamedItem("src").Value = Path.GetFileName(logoout);
                    MemoryPackEntry logoentry = DXStudioRootForm.Instance.FindMemoryPackEntry(director.pck, uxCustomAuthorLogoResourcePicker.Resource);
                    GenerateCustomIcon(logoentry, logoout);
                    extra.Add(logoout);
                }
            }

            // output gadget.xml
            try
            {
                using (StreamWriter sw = File.CreateText(gadgetxmlout))
                {
                    gadgetdoc.Save(sw);
                    sw.Close();
                }
                extra.Add(gadgetxmlout);
            }
            catch (Exception ex)
            {
                BuildError("Could not write '" + gadgetxmlout + "': " + ex.Message, extra);
                return;
            }

            // write out gadget zip file
            try
            {
                // File.Create overwrites an existing gadget. A failure while zipping stops the
                // build.
                using (FileStream outstr = File.Create(output))
                {
                    // A snapshot of extra in build order: document copy when embedded, thumbnail,
                    // gadget.html, custom icon, author logo, then gadget.xml.
                    string[] files = extra.ToArray();
                    using (ZipOutputStream zip = new ZipOutputStream(outstr))
                    {
                        // Level 9 is maximum deflate compression.
                        zip.SetLevel(9);
                        for (int i = 0; i < files.Length; i++)
                        {
                            string file = files[i];

                            // Each file is read whole into memory, so its size bounds the memory
                            // used for that entry.
                            byte[] bbuffer = File.ReadAllBytes(file);

                            Crc32 crc = new Crc32();
                            crc.Reset();
                            crc.Update(bbuffer);

                            // Entries are named by file name only, so all files sit at the zip
                            // root. Two paths with the same file name give duplicate entries.
                            ZipEntry ze = new ZipEntry(Path.GetFileName(file));
                            // For files made during this build, the last write time is the build
                            // time.
                            ze.DateTime = File.GetLastWriteTime(file);
                            // Size and CRC are taken from the whole buffer before PutNextEntry, so
                            // the entry header carries them.
                            ze.Size = bbuffer.Length;
                            ze.Crc = crc.Value;

                            zip.PutNextEntry(ze);

                            zip.Write(bbuffer, 0, bbuffer.Length);
                        }

                        // Closing finishes the archive by writing its central directory.
                        zip.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the cache files in extra are removed. The file at output, if File.Create
                // already made it, is not in that list.
                BuildError("Could not write '" + output + "': " + ex.Message, extra);
                return;
            }

            // clean up
            File.Delete(documentout);
            // File.Delete does nothing for a missing file, so the document copy above is deleted
            // even in URL mode, where it was never written. The other files are those zipped.
            foreach (string file in extra)
                File.Delete(file);

            // announce sucess
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Removes the files made so far and tells the user why the build stopped; the dialog stays
        /// open.
        /// </summary>
        private void BuildError(string message, List<string> made)
        {
            // Deletes each listed file; File.Delete does nothing for a path that does not exist.
            foreach (string file in made)
                File.Delete(file);
            Utils.ShowMessageBox(message, "Build Sidebar Gadget Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// mpe.Data must hold image bytes that Bitmap can decode. The image is stretched to 96 by
        /// 72 whatever its aspect, so 200 by 100 becomes 96 by 72. The abort callback never aborts.
        /// </summary>
        private void GenerateCustomIcon(MemoryPackEntry mpe, string fileName)
        {
            // The stream wraps the pack entry's bytes and stays open while the Bitmap is in use,
            // which the nested using blocks provide.
            using (MemoryStream ms = new MemoryStream(mpe.Data))
            {
                using (Bitmap bmp = new Bitmap(ms))
                {
                    using (Image thumb = bmp.GetThumbnailImage(96, 72, () => false, IntPtr.Zero))
                    {
                        // Save gets no format here, so the encoder is chosen from the image, not
                        // from the extension in fileName.
                        thumb.Save(fileName);
                    }
                }
            }
        }

        /// <summary>
        /// Writes a blank 96 by 72 bitmap of 24 bits per pixel as the gadget thumbnail.
        /// </summary>
        private void GenerateThumbnail(string fileName)
        {
            Bitmap bmp = new Bitmap(96, 72, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            // As in GenerateCustomIcon, no format is given, so the .jpg extension of the path does
            // not pick the encoder.
            bmp.Save(fileName);
            bmp.Dispose();
        }

        /// <summary>
        /// Runs once before the form is first shown, so director must already be set through the
        /// other constructor.
        /// </summary>
        private void BuildVistaGadgetForm_Load(object sender, EventArgs e)
        {
            // While working is true, the custom-icons handler ignores the values the loaders
            // restore. The loaders set the panel's enabled state themselves.
            working = true;
            // The pickers are linked through DXStudioRootForm.Instance.director rather than the
            // director field, before LoadXmlSettings assigns their Resource values.
            uxCustomAuthorLogoResourcePicker.Link(DXStudioRootForm.Instance.director);
            uxCustomGadgetIconResourcePicker.Link(DXStudioRootForm.Instance.director);
            LoadRegistry();
            // Runs after LoadRegistry, so any values stored in the document override the per-user
            // registry values.
            LoadXmlSettings();
            working = false;
        }

        /// <summary>
        /// Only the text box changes here. Nothing is saved until Store or Build is pressed.
        /// </summary>
        private void uxOutputFileButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            // Seeds the dialog with the current path, so it opens on the file last used or loaded.
            dlg.FileName = this.uxOutputFileTextBox.Text;
            dlg.Title = "Please select the GADGET file that you want to create from this document...";
            dlg.Filter = "Gadget Files (*.gadget)|*.gadget";

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                uxOutputFileTextBox.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// Also fires when this button is unchecked by the other one, so the URL box is enabled
        /// only while URL is selected.
        /// </summary>
        private void uxURLDocRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.uxURLDocTextBox.Enabled = this.uxURLDocRadioButton.Checked;
        }

        /// <summary>
        /// Fires for user clicks and for programmatic changes. The Load-time changes arrive while
        /// working is true and are ignored.
        /// </summary>
        private void uxCustomIconsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the box inside the handler fires CheckedChanged again. The working flag
            // stops that nested call.
            if (!working)
            {
                working = true;
                // Checking is reverted when the Pro feature is unavailable. Unchecking is always
                // allowed.
                if (uxCustomIconsCheckBox.Checked && !DXStudioRootForm.Instance.FeatureAvailable("Custom Icons", Edition.Pro))
                {
                    uxCustomIconsCheckBox.Checked = false;
                }
                // Keeps the picker panel's enabled state equal to the final checkbox state, after
                // any revert.
                uxCustomIconsTableLayoutPanel.Enabled = uxCustomIconsCheckBox.Checked;
                working = false;
            }
        }

        /// <summary>
        /// Writes to the document only; the registry is updated only by Build.
        /// </summary>
        private void uxStoreSettingsButton_Click(object sender, EventArgs e)
        {
            SaveXmlSettings();

            // The confirmation is shown right after the values are written into the document
            // element; the document file itself still needs a save.
            Utils.ShowMessageBox("Settings have been saved in document.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Only emptiness is checked here, so other problems with the path show up later inside
        /// DoBuild.
        /// </summary>
        private void uxBuildButton_Click(object sender, EventArgs e)
        {
            // An empty path is rejected before anything is saved or built.
            if (uxOutputFileTextBox.Text.Length == 0)
            {
                Utils.ShowMessageBox("You must specify an output file.", "Output File Missing", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Saved before building, so the entered values persist even when the build stops
            // early.
            SaveRegistry();

            // DoBuild sets OK, which closes the dialog, only when the gadget was written.
            DoBuild();
        }

        /// <summary>
        /// Disposes the designer's component container when one exists, then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout whose defaults LoadRegistry relies on: Embedded starts checked, the
        /// URL box and the custom-icon panel start disabled, and Cancel is the form's CancelButton
        /// with DialogResult Cancel. MaxLength caps what can be typed, for example 64 for Name and
        /// 32 for Version.
        /// </summary>
        private void InitializeComponent()
        {
            this.uxStoreSettingsButton = new DevComponents.DotNetBar.ButtonX();
            this.uxBuildButton = new DevComponents.DotNetBar.ButtonX();
            this.uxCancelButton = new DevComponents.DotNetBar.ButtonX();
            this.uxOutputFileLabel = new System.Windows.Forms.Label();
            this.uxOutputFileButton = new DevComponents.DotNetBar.ButtonX();
            this.uxPrimaryPanelEx = new DevComponents.DotNetBar.PanelEx();
            this.uxCustomIconsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.uxCustomAuthorLogoResourcePicker = new DXStudio.Instruments.ResourcePickerControl();
            this.uxCustomGadgetIconLabel = new System.Windows.Forms.Label();
            this.uxCustomGadgetIconResourcePicker = new DXStudio.Instruments.ResourcePickerControl();
            this.uxCustomAuthorLogoLabel = new System.Windows.Forms.Label();
            this.uxOutputFileTextBox = new System.Windows.Forms.TextBox();
            this.uxDescriptionTextBox = new System.Windows.Forms.TextBox();
            this.uxDescriptionLabel = new System.Windows.Forms.Label();
            this.uxCopyrightTextBox = new System.Windows.Forms.TextBox();
            this.uxVersionTextBox = new System.Windows.Forms.TextBox();
            this.uxCopyrightLabel = new System.Windows.Forms.Label();
            this.uxAuthorURLTextBox = new System.Windows.Forms.TextBox();
            this.uxVersionLabel = new System.Windows.Forms.Label();
            this.uxAuthorTextBox = new System.Windows.Forms.TextBox();
            this.uxDXDocumentGroupPanel = new DXStudio.Gadgets.GroupPanel();
            this.uxURLDocTextBox = new System.Windows.Forms.TextBox();
            this.uxURLDocRadioButton = new System.Windows.Forms.RadioButton();
            this.uxEmbeddedDocRadioButton = new System.Windows.Forms.RadioButton();
            this.uxCustomIconsCheckBox = new System.Windows.Forms.CheckBox();
            this.uxAuthorURLLabel = new System.Windows.Forms.Label();
            this.uxAuthorLabel = new System.Windows.Forms.Label();
            this.uxNameTextBox = new System.Windows.Forms.TextBox();
            this.uxNameLabel = new System.Windows.Forms.Label();
            this.uxPrimaryPanelEx.SuspendLayout();
            this.uxCustomIconsTableLayoutPanel.SuspendLayout();
            this.uxDXDocumentGroupPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxStoreSettingsButton
            // 
            this.uxStoreSettingsButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.uxStoreSettingsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uxStoreSettingsButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.uxStoreSettingsButton.Location = new System.Drawing.Point(12, 530);
            this.uxStoreSettingsButton.Name = "uxStoreSettingsButton";
            this.uxStoreSettingsButton.Size = new System.Drawing.Size(224, 23);
            this.uxStoreSettingsButton.TabIndex = 20;
            this.uxStoreSettingsButton.Text = "Store Current Settings In Document";
            this.uxStoreSettingsButton.Click += new System.EventHandler(this.uxStoreSettingsButton_Click);
            // 
            // uxBuildButton
            // 
            this.uxBuildButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.uxBuildButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uxBuildButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.uxBuildButton.Location = new System.Drawing.Point(266, 530);
            this.uxBuildButton.Name = "uxBuildButton";
            this.uxBuildButton.Size = new System.Drawing.Size(75, 23);
            this.uxBuildButton.TabIndex = 21;
            this.uxBuildButton.Text = "Build";
            this.uxBuildButton.Click += new System.EventHandler(this.uxBuildButton_Click);
            // 
            // uxCancelButton
            // 
            this.uxCancelButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.uxCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uxCancelButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCancelButton.Location = new System.Drawing.Point(347, 530);
            this.uxCancelButton.Name = "uxCancelButton";
            this.uxCancelButton.Size = new System.Drawing.Size(75, 23);
            this.uxCancelButton.TabIndex = 22;
            this.uxCancelButton.Text = "Cancel";
            // 
            // uxOutputFileLabel
            // 
            this.uxOutputFileLabel.AutoSize = true;
            this.uxOutputFileLabel.Location = new System.Drawing.Point(9, 16);
            this.uxOutputFileLabel.Name = "uxOutputFileLabel";
            this.uxOutputFileLabel.Size = new System.Drawing.Size(109, 13);
            this.uxOutputFileLabel.TabIndex = 0;
            this.uxOutputFileLabel.Text = "Output GADGET File:";
            // 
            // uxOutputFileButton
            // 
            this.uxOutputFileButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.uxOutputFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uxOutputFileButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.uxOutputFileButton.Location = new System.Drawing.Point(347, 31);
            this.uxOutputFileButton.Name = "uxOutputFileButton";
            this.uxOutputFileButton.Size = new System.Drawing.Size(75, 23);
            this.uxOutputFileButton.TabIndex = 2;
            this.uxOutputFileButton.Text = "Browse";
            this.uxOutputFileButton.Click += new System.EventHandler(this.uxOutputFileButton_Click);
            // 
            // uxPrimaryPanelEx
            // 
            this.uxPrimaryPanelEx.CanvasColor = System.Drawing.SystemColors.Control;
            this.uxPrimaryPanelEx.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.uxPrimaryPanelEx.Controls.Add(this.uxCustomIconsTableLayoutPanel);
            this.uxPrimaryPanelEx.Controls.Add(this.uxOutputFileTextBox);
            this.uxPrimaryPanelEx.Controls.Add(this.uxDescriptionTextBox);
            this.uxPrimaryPanelEx.Controls.Add(this.uxDescriptionLabel);
            this.uxPrimaryPanelEx.Controls.Add(this.uxCopyrightTextBox);
            this.uxPrimaryPanelEx.Controls.Add(this.uxVersionTextBox);
            this.uxPrimaryPanelEx.Controls.Add(this.uxCopyrightLabel);
            this.uxPrimaryPanelEx.Controls.Add(this.uxAuthorURLTextBox);
            this.uxPrimaryPanelEx.Controls.Add(this.uxVersionLabel);
            this.uxPrimaryPanelEx.Controls.Add(this.uxAuthorTextBox);
            this.uxPrimaryPanelEx.Controls.Add(this.uxDXDocumentGroupPanel);
            this.uxPrimaryPanelEx.Controls.Add(this.uxCustomIconsCheckBox);
            this.uxPrimaryPanelEx.Controls.Add(this.uxAuthorURLLabel);
            this.uxPrimaryPanelEx.Controls.Add(this.uxOutputFileButton);
            this.uxPrimaryPanelEx.Controls.Add(this.uxOutputFileLabel);
            this.uxPrimaryPanelEx.Controls.Add(this.uxAuthorLabel);
            this.uxPrimaryPanelEx.Controls.Add(this.uxStoreSettingsButton);
            this.uxPrimaryPanelEx.Controls.Add(this.uxNameTextBox);
            this.uxPrimaryPanelEx.Controls.Add(this.uxBuildButton);
            this.uxPrimaryPanelEx.Controls.Add(this.uxNameLabel);
            this.uxPrimaryPanelEx.Controls.Add(this.uxCancelButton);
            this.uxPrimaryPanelEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxPrimaryPanelEx.Location = new System.Drawing.Point(0, 0);
            this.uxPrimaryPanelEx.Name = "uxPrimaryPanelEx";
            this.uxPrimaryPanelEx.Size = new System.Drawing.Size(434, 565);
            this.uxPrimaryPanelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.uxPrimaryPanelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.uxPrimaryPanelEx.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.uxPrimaryPanelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.uxPrimaryPanelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.uxPrimaryPanelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.uxPrimaryPanelEx.Style.GradientAngle = 90;
            this.uxPrimaryPanelEx.TabIndex = 0;
            // 
            // uxCustomIconsTableLayoutPanel
            // 
            this.uxCustomIconsTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uxCustomIconsTableLayoutPanel.ColumnCount = 2;
            this.uxCustomIconsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.uxCustomIconsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.uxCustomIconsTableLayoutPanel.Controls.Add(this.uxCustomAuthorLogoResourcePicker, 1, 1);
            this.uxCustomIconsTableLayoutPanel.Controls.Add(this.uxCustomGadgetIconLabel, 0, 0);
            this.uxCustomIconsTableLayoutPanel.Controls.Add(this.uxCustomGadgetIconResourcePicker, 0, 1);
            this.uxCustomIconsTableLayoutPanel.Controls.Add(this.uxCustomAuthorLogoLabel, 1, 0);
            this.uxCustomIconsTableLayoutPanel.Enabled = false;
            this.uxCustomIconsTableLayoutPanel.Location = new System.Drawing.Point(12, 409);
            this.uxCustomIconsTableLayoutPanel.Name = "uxCustomIconsTableLayoutPanel";
            this.uxCustomIconsTableLayoutPanel.RowCount = 2;
            this.uxCustomIconsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.uxCustomIconsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.uxCustomIconsTableLayoutPanel.Size = new System.Drawing.Size(410, 110);
            this.uxCustomIconsTableLayoutPanel.TabIndex = 19;
            // 
            // uxCustomAuthorLogoResourcePicker
            // 
            this.uxCustomAuthorLogoResourcePicker.AllowNone = true;
            this.uxCustomAuthorLogoResourcePicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxCustomAuthorLogoResourcePicker.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.Images;
            this.uxCustomAuthorLogoResourcePicker.Location = new System.Drawing.Point(206, 19);
            this.uxCustomAuthorLogoResourcePicker.Margin = new System.Windows.Forms.Padding(1);
            this.uxCustomAuthorLogoResourcePicker.MinimumSize = new System.Drawing.Size(120, 90);
            this.uxCustomAuthorLogoResourcePicker.Name = "uxCustomAuthorLogoResourcePicker";
            this.uxCustomAuthorLogoResourcePicker.Resource = "";
            this.uxCustomAuthorLogoResourcePicker.Size = new System.Drawing.Size(203, 90);
            this.uxCustomAuthorLogoResourcePicker.TabIndex = 3;
            // 
            // uxCustomGadgetIconLabel
            // 
            this.uxCustomGadgetIconLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxCustomGadgetIconLabel.Location = new System.Drawing.Point(0, 0);
            this.uxCustomGadgetIconLabel.Margin = new System.Windows.Forms.Padding(0);
            this.uxCustomGadgetIconLabel.Name = "uxCustomGadgetIconLabel";
            this.uxCustomGadgetIconLabel.Size = new System.Drawing.Size(205, 18);
            this.uxCustomGadgetIconLabel.TabIndex = 0;
            this.uxCustomGadgetIconLabel.Text = "Gadget Icon (png or jpg):";
            this.uxCustomGadgetIconLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxCustomGadgetIconResourcePicker
            // 
            this.uxCustomGadgetIconResourcePicker.AllowNone = true;
            this.uxCustomGadgetIconResourcePicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxCustomGadgetIconResourcePicker.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.Images;
            this.uxCustomGadgetIconResourcePicker.Location = new System.Drawing.Point(1, 19);
            this.uxCustomGadgetIconResourcePicker.Margin = new System.Windows.Forms.Padding(1);
            this.uxCustomGadgetIconResourcePicker.MinimumSize = new System.Drawing.Size(120, 90);
            this.uxCustomGadgetIconResourcePicker.Name = "uxCustomGadgetIconResourcePicker";
            this.uxCustomGadgetIconResourcePicker.Resource = "";
            this.uxCustomGadgetIconResourcePicker.Size = new System.Drawing.Size(203, 90);
            this.uxCustomGadgetIconResourcePicker.TabIndex = 1;
            // 
            // uxCustomAuthorLogoLabel
            // 
            this.uxCustomAuthorLogoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxCustomAuthorLogoLabel.Location = new System.Drawing.Point(205, 0);
            this.uxCustomAuthorLogoLabel.Margin = new System.Windows.Forms.Padding(0);
            this.uxCustomAuthorLogoLabel.Name = "uxCustomAuthorLogoLabel";
            this.uxCustomAuthorLogoLabel.Size = new System.Drawing.Size(205, 18);
            this.uxCustomAuthorLogoLabel.TabIndex = 2;
            this.uxCustomAuthorLogoLabel.Text = "Author Logo (png or jpg):";
            this.uxCustomAuthorLogoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxOutputFileTextBox
            // 
            this.uxOutputFileTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uxOutputFileTextBox.Location = new System.Drawing.Point(12, 32);
            this.uxOutputFileTextBox.MaxLength = 256;
            this.uxOutputFileTextBox.Name = "uxOutputFileTextBox";
            this.uxOutputFileTextBox.Size = new System.Drawing.Size(329, 20);
            this.uxOutputFileTextBox.TabIndex = 1;
            // 
            // uxDescriptionTextBox
            // 
            this.uxDescriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uxDescriptionTextBox.Location = new System.Drawing.Point(12, 233);
            this.uxDescriptionTextBox.MaxLength = 1024;
            this.uxDescriptionTextBox.Multiline = true;
            this.uxDescriptionTextBox.Name = "uxDescriptionTextBox";
            this.uxDescriptionTextBox.Size = new System.Drawing.Size(410, 64);
            this.uxDescriptionTextBox.TabIndex = 16;
            // 
            // uxDescriptionLabel
            // 
            this.uxDescriptionLabel.AutoSize = true;
            this.uxDescriptionLabel.Location = new System.Drawing.Point(9, 217);
            this.uxDescriptionLabel.Name = "uxDescriptionLabel";
            this.uxDescriptionLabel.Size = new System.Drawing.Size(63, 13);
            this.uxDescriptionLabel.TabIndex = 15;
            this.uxDescriptionLabel.Text = "Description:";
            // 
            // uxCopyrightTextBox
            // 
            this.uxCopyrightTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uxCopyrightTextBox.Location = new System.Drawing.Point(12, 194);
            this.uxCopyrightTextBox.MaxLength = 256;
            this.uxCopyrightTextBox.Name = "uxCopyrightTextBox";
            this.uxCopyrightTextBox.Size = new System.Drawing.Size(410, 20);
            this.uxCopyrightTextBox.TabIndex = 14;
            // 
            // uxVersionTextBox
            // 
            this.uxVersionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uxVersionTextBox.Location = new System.Drawing.Point(222, 77);
            this.uxVersionTextBox.MaxLength = 32;
            this.uxVersionTextBox.Name = "uxVersionTextBox";
            this.uxVersionTextBox.Size = new System.Drawing.Size(200, 20);
            this.uxVersionTextBox.TabIndex = 6;
            // 
            // uxCopyrightLabel
            // 
            this.uxCopyrightLabel.AutoSize = true;
            this.uxCopyrightLabel.Location = new System.Drawing.Point(9, 178);
            this.uxCopyrightLabel.Name = "uxCopyrightLabel";
            this.uxCopyrightLabel.Size = new System.Drawing.Size(54, 13);
            this.uxCopyrightLabel.TabIndex = 13;
            this.uxCopyrightLabel.Text = "Copyright:";
            // 
            // uxAuthorURLTextBox
            // 
            this.uxAuthorURLTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uxAuthorURLTextBox.Location = new System.Drawing.Point(12, 155);
            this.uxAuthorURLTextBox.MaxLength = 256;
            this.uxAuthorURLTextBox.Name = "uxAuthorURLTextBox";
            this.uxAuthorURLTextBox.Size = new System.Drawing.Size(410, 20);
            this.uxAuthorURLTextBox.TabIndex = 10;
            // 
            // uxVersionLabel
            // 
            this.uxVersionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uxVersionLabel.AutoSize = true;
            this.uxVersionLabel.Location = new System.Drawing.Point(219, 61);
            this.uxVersionLabel.Name = "uxVersionLabel";
            this.uxVersionLabel.Size = new System.Drawing.Size(45, 13);
            this.uxVersionLabel.TabIndex = 5;
            this.uxVersionLabel.Text = "Version:";
            // 
            // uxAuthorTextBox
            // 
            this.uxAuthorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uxAuthorTextBox.Location = new System.Drawing.Point(12, 116);
            this.uxAuthorTextBox.MaxLength = 128;
            this.uxAuthorTextBox.Name = "uxAuthorTextBox";
            this.uxAuthorTextBox.Size = new System.Drawing.Size(410, 20);
            this.uxAuthorTextBox.TabIndex = 8;
            // 
            // uxDXDocumentGroupPanel
            // 
            this.uxDXDocumentGroupPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uxDXDocumentGroupPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.uxDXDocumentGroupPanel.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.uxDXDocumentGroupPanel.Controls.Add(this.uxURLDocTextBox);
            this.uxDXDocumentGroupPanel.Controls.Add(this.uxURLDocRadioButton);
            this.uxDXDocumentGroupPanel.Controls.Add(this.uxEmbeddedDocRadioButton);
            this.uxDXDocumentGroupPanel.Location = new System.Drawing.Point(12, 303);
            this.uxDXDocumentGroupPanel.Name = "uxDXDocumentGroupPanel";
            this.uxDXDocumentGroupPanel.Size = new System.Drawing.Size(410, 81);
            this.uxDXDocumentGroupPanel.TabIndex = 17;
            this.uxDXDocumentGroupPanel.TabStop = false;
            this.uxDXDocumentGroupPanel.Text = "DX Studio Document";
            // 
            // uxURLDocTextBox
            // 
            this.uxURLDocTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uxURLDocTextBox.Enabled = false;
            this.uxURLDocTextBox.Location = new System.Drawing.Point(9, 53);
            this.uxURLDocTextBox.MaxLength = 256;
            this.uxURLDocTextBox.Name = "uxURLDocTextBox";
            this.uxURLDocTextBox.Size = new System.Drawing.Size(395, 20);
            this.uxURLDocTextBox.TabIndex = 2;
            // 
            // uxURLDocRadioButton
            // 
            this.uxURLDocRadioButton.AutoSize = true;
            this.uxURLDocRadioButton.Location = new System.Drawing.Point(9, 36);
            this.uxURLDocRadioButton.Name = "uxURLDocRadioButton";
            this.uxURLDocRadioButton.Size = new System.Drawing.Size(50, 17);
            this.uxURLDocRadioButton.TabIndex = 1;
            this.uxURLDocRadioButton.Text = "URL:";
            this.uxURLDocRadioButton.UseVisualStyleBackColor = true;
            this.uxURLDocRadioButton.CheckedChanged += new System.EventHandler(this.uxURLDocRadioButton_CheckedChanged);
            // 
            // uxEmbeddedDocRadioButton
            // 
            this.uxEmbeddedDocRadioButton.AutoSize = true;
            this.uxEmbeddedDocRadioButton.Checked = true;
            this.uxEmbeddedDocRadioButton.Location = new System.Drawing.Point(9, 19);
            this.uxEmbeddedDocRadioButton.Name = "uxEmbeddedDocRadioButton";
            this.uxEmbeddedDocRadioButton.Size = new System.Drawing.Size(76, 17);
            this.uxEmbeddedDocRadioButton.TabIndex = 0;
            this.uxEmbeddedDocRadioButton.TabStop = true;
            this.uxEmbeddedDocRadioButton.Text = "Embedded";
            this.uxEmbeddedDocRadioButton.UseVisualStyleBackColor = true;
            // 
            // uxCustomIconsCheckBox
            // 
            this.uxCustomIconsCheckBox.AutoSize = true;
            this.uxCustomIconsCheckBox.Location = new System.Drawing.Point(12, 390);
            this.uxCustomIconsCheckBox.Name = "uxCustomIconsCheckBox";
            this.uxCustomIconsCheckBox.Size = new System.Drawing.Size(185, 17);
            this.uxCustomIconsCheckBox.TabIndex = 18;
            this.uxCustomIconsCheckBox.Text = "Custom Icons (Pro edition feature)";
            this.uxCustomIconsCheckBox.UseVisualStyleBackColor = true;
            this.uxCustomIconsCheckBox.CheckedChanged += new System.EventHandler(this.uxCustomIconsCheckBox_CheckedChanged);
            // 
            // uxAuthorURLLabel
            // 
            this.uxAuthorURLLabel.AutoSize = true;
            this.uxAuthorURLLabel.Location = new System.Drawing.Point(9, 139);
            this.uxAuthorURLLabel.Name = "uxAuthorURLLabel";
            this.uxAuthorURLLabel.Size = new System.Drawing.Size(66, 13);
            this.uxAuthorURLLabel.TabIndex = 9;
            this.uxAuthorURLLabel.Text = "Author URL:";
            // 
            // uxAuthorLabel
            // 
            this.uxAuthorLabel.AutoSize = true;
            this.uxAuthorLabel.Location = new System.Drawing.Point(9, 100);
            this.uxAuthorLabel.Name = "uxAuthorLabel";
            this.uxAuthorLabel.Size = new System.Drawing.Size(41, 13);
            this.uxAuthorLabel.TabIndex = 7;
            this.uxAuthorLabel.Text = "Author:";
            // 
            // uxNameTextBox
            // 
            this.uxNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uxNameTextBox.Location = new System.Drawing.Point(12, 77);
            this.uxNameTextBox.MaxLength = 64;
            this.uxNameTextBox.Name = "uxNameTextBox";
            this.uxNameTextBox.Size = new System.Drawing.Size(200, 20);
            this.uxNameTextBox.TabIndex = 4;
            // 
            // uxNameLabel
            // 
            this.uxNameLabel.AutoSize = true;
            this.uxNameLabel.Location = new System.Drawing.Point(9, 61);
            this.uxNameLabel.Name = "uxNameLabel";
            this.uxNameLabel.Size = new System.Drawing.Size(38, 13);
            this.uxNameLabel.TabIndex = 3;
            this.uxNameLabel.Text = "Name:";
            // 
            // BuildVistaGadgetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.uxCancelButton;
            this.ClientSize = new System.Drawing.Size(434, 565);
            this.ControlBox = false;
            this.Controls.Add(this.uxPrimaryPanelEx);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BuildVistaGadgetForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Build Sidebar Gadget (Windows Vista)";
            this.Load += new System.EventHandler(this.BuildVistaGadgetForm_Load);
            this.uxPrimaryPanelEx.ResumeLayout(false);
            this.uxPrimaryPanelEx.PerformLayout();
            this.uxCustomIconsTableLayoutPanel.ResumeLayout(false);
            this.uxDXDocumentGroupPanel.ResumeLayout(false);
            this.uxDXDocumentGroupPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

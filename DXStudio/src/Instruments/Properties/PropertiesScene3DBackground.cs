/*
 * Edits the world's background element under the package root XML. It loads the element's type,
 * image source, environment id and r/g/b colour into radio buttons, a resource picker, an
 * environment combo and a colour swatch, and writes them back. RefreshData fills the environment
 * combo from the XML before selecting the stored id, and sets the controls between
 * RefreshDataBegin and RefreshDataEnd. Each control's change handler calls Changed(true) and then
 * UpdateMenus, which keeps the option panels in step with the checked radio button. CommitData
 * returns early when ShouldCommit says no, creates the background element when absent, and reports
 * the edit through world.ChangedDoc.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

namespace DXStudio.Instruments.Properties
{
    /// <summary>
    /// Provides an editor for the world background scene settings.
    /// </summary>
    public partial class PropertiesScene3DBackground : UserControlProperties
    {
        // ------------------------
        // Constructors
        // ------------------------

        /// <summary>
        /// Creates a new PropertiesScene3DBackground control.
        /// </summary>
        public PropertiesScene3DBackground()
        {
            InitializeComponent();
        }

        // ------------------------
        // Event handlers
        // ------------------------

        /// <summary>
        /// Handles the CheckedChanged event of the radioButtonBackgroundNone control.
        /// </summary>
        private void radioButtonBackgroundNone_CheckedChanged(object sender, System.EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the radioButtonBackgroundSolid control.
        /// </summary>
        private void radioButtonBackgroundSolid_CheckedChanged(object sender, System.EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }

        /// <summary>
        /// Handles the ColorChanged event of the colorSwatchBackground control.
        /// </summary>
        private void colorSwatchBackground_ColorChanged(object sender, System.EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the radioButtonBackgroundEnvironment control.
        /// </summary>
        private void radioButtonBackgroundEnvironment_CheckedChanged(object sender, System.EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the comboBoxBackgroundEnvironment control.
        /// </summary>
        private void comboBoxBackgroundEnvironment_SelectedIndexChanged(object sender, EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the radioButtonBackgroundImage control.
        /// </summary>
        private void radioButtonBackgroundImage_CheckedChanged(object sender, System.EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }

        /// <summary>
        /// Handles the ResourceChanged event of the resourcePickerBackgroundImage control.
        /// </summary>
        private void resourcePickerBackgroundImage_ResourceChanged(object sender, System.EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }

        // ------------------------
        // Public methods
        // ------------------------

        /// <summary>
        /// Refreshes the user interface with data from the xml.
        /// </summary>
        public override void RefreshData()
        {
            RefreshDataBegin();

            resourcePickerBackgroundImage.Link(world);

            // BeginUpdate and EndUpdate wrap the clear and the adds, so the owner-drawn combo is
            // not repainted once per environment.
            comboBoxBackgroundEnvironment.BeginUpdate();
            comboBoxBackgroundEnvironment.Items.Clear();

            XPathNavigator nav = world.pck.Root.CreateNavigator();
            // Only direct environment children of the root are listed, while the draw handler
            // below finds an environment by id with the descendant axis.
            XPathNodeIterator iter = nav.Select("child::environment");

            while (iter.MoveNext())
            {
                XmlNode node = ((IHasXmlNode)(iter.Current)).GetNode();
                string sID = XmlRW.GetAString(node, "id");
                comboBoxBackgroundEnvironment.Items.Add(sID);
            }

            comboBoxBackgroundEnvironment.EndUpdate();

            XmlNode back;

            if (XmlRW.GetSingleChild(world.pck.Root, "background", out back))
            {
                string sType = XmlRW.GetAString(back, "type");
                string sSrc = XmlRW.GetAString(back, "src");
                string sEnvironment = XmlRW.GetAString(back, "environmentid");

                resourcePickerBackgroundImage.Resource = sSrc;
                // The combo is filled above so that the stored id can be matched against its
                // string items.
                comboBoxBackgroundEnvironment.SelectedItem = sEnvironment;
                
                // The type is compared in lower case, so "Solid" and "SOLID" both select Solid
                // Color; any other text, including an empty one, checks None.
                if (sType.ToLower() == "solid") radioButtonBackgroundSolid.Checked = true;
                else if (sType.ToLower() == "image") radioButtonBackgroundImage.Checked = true;
                else if (sType.ToLower() == "environment") radioButtonBackgroundEnvironment.Checked = true;
                else radioButtonBackgroundNone.Checked = true;

                // A missing channel attribute stays 0, so a background with only r="255" loads as
                // (255, 0, 0); byte.Parse throws on text outside 0 to 255 or on non-numeric text.
                byte r = 0;
                byte g = 0;
                byte b = 0;

                XmlNode r1 = back.Attributes.GetNamedItem("r", "");
                XmlNode g1 = back.Attributes.GetNamedItem("g", "");
                XmlNode b1 = back.Attributes.GetNamedItem("b", "");

                if (r1 != null) r = byte.Parse(r1.Value);
                if (g1 != null) g = byte.Parse(g1.Value);
                if (b1 != null) b = byte.Parse(b1.Value);

                // FromArgb with three arguments gives a fully opaque colour, alpha 255.
                colorSwatchBackground.Color = Color.FromArgb(r, g, b);
            }

            // Runs even when there is no background element, so the panels follow whichever radio
            // button is already checked.
            UpdateMenus();

            RefreshDataEnd();
        }

        /// <summary>
        /// Commits the data to the world xml document.
        /// </summary>
        public override void CommitData()
        {
            if (!ShouldCommit()) return;

            XmlNode back;

            // A missing background element is created with no namespace and appended as the root's
            // last child, so the writes below always have a target.
            if (!XmlRW.GetSingleChild(world.pck.Root, "background", out back))
            {
                back = world.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Element, "background", "");
                world.pck.Root.AppendChild(back);
            }

            // Defaults to none; Solid or Image sets the type, and a checked Environment overrides
            // either one. Because the radio buttons share one parent, at most one is checked.
            string type = "none";

            if (radioButtonBackgroundSolid.Checked)
            {
                type = "solid";
            }
            else if (radioButtonBackgroundImage.Checked)
            {
                type = "image";
            }

            if (radioButtonBackgroundEnvironment.Checked)
            {
                type = "environment";
            }

            // Both fields are blanked before the type is written, so a value left over from an
            // earlier type cannot survive. For example, switching from Image to Solid saves src as
            // empty.
            XmlRW.SetAString(back, "src", "");
            XmlRW.SetAString(back, "environmentid", "");
            XmlRW.SetAString(back, "type", type);

            if (type == "image")
            {
                // With Image chosen but no resource picked, src stays empty.
                if (resourcePickerBackgroundImage.Resource.Length > 0)
                {
                    XmlRW.SetAString(back, "src",
                       resourcePickerBackgroundImage.Resource);
                }
            }
            else
            {
                XmlRW.SetAString(back, "src", "");
            }

            if (type == "environment")
            {
                // With no environment selected (index -1), environmentid stays empty.
                if (comboBoxBackgroundEnvironment.SelectedIndex >= 0)
                {
                    XmlRW.SetAString(back, "environmentid",
                            comboBoxBackgroundEnvironment.SelectedItem.ToString());
                }
            }
            else
            {
                XmlRW.SetAString(back, "environmentid", "");
            }

            // The colour is written as decimal attributes whatever the type, so the swatch colour
            // is kept when another background type is chosen. SetNamedItem replaces any existing
            // attribute of the same name.
            XmlNode nr = world.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "r", "");
            Color col = colorSwatchBackground.Color;
            nr.Value = col.R.ToString();
            back.Attributes.SetNamedItem(nr);

            nr = world.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "g", "");
            nr.Value = col.G.ToString();
            back.Attributes.SetNamedItem(nr);

            nr = world.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "b", "");
            nr.Value = col.B.ToString();
            back.Attributes.SetNamedItem(nr);

            // The text passed here names the change being recorded on the world document.
            world.ChangedDoc("Set Background Scene Properties");
        }

        // ------------------------
        // Private methods
        // ------------------------

        /// <summary>
        /// Updates all menu items.
        /// </summary>
        private void UpdateMenus()
        {
            // Each panel is enabled exactly when its own radio button is checked; with None
            // checked, all three panels are disabled.
            panelBackgroundColourGroup.Enabled = radioButtonBackgroundSolid.Checked;
            panelBackgroundImage.Enabled = radioButtonBackgroundImage.Checked;
            panelBackgroundEnvironment.Enabled = radioButtonBackgroundEnvironment.Checked;
        }

        /// <summary>
        /// Change the Background color with color picker.
        /// </summary>
        private void colorSwatchBackground_ColorChangeRequest(object sender, EventArgs e)
        {
            // Opens the colour picker on the swatch's current colour; if the dialog does not
            // return OK, the swatch and the change state are left as they were.
            DXStudio.Gadgets.ColorPickerForm dlg = new DXStudio.Gadgets.ColorPickerForm();
            dlg.Color = colorSwatchBackground.Color;
            dlg.Owner = this.ParentForm;

            if (DXStudioRootForm.Instance.ShowColorDialog(ParentForm, dlg) != DialogResult.OK) return;
            colorSwatchBackground.Color = dlg.Color;
            Changed(true);
            UpdateMenus();
        }
        // draw the environment information items
        private void comboBoxBackgroundEnvironment_DrawItem(object sender, DrawItemEventArgs e)
        {
            // A negative index is drawn for the combo's empty area, which has no item behind it.
            if (e.Index < 0)
            {
                return;
            }

            string sEnv = (string)comboBoxBackgroundEnvironment.Items[e.Index];

            // An empty id draws a placeholder cell with no thumbnail instead of looking up an
            // environment.
            if (sEnv == string.Empty)
            {
                UITools.DrawCell(e.Graphics, e.Bounds, e.State,
                    sEnv, "No Environment data", "", null);

                return;
            }

            // Searches anywhere below the root for an environment element whose id attribute
            // equals the item text.
            XmlNode env = XmlRW.FastGetNode(world.pck.Root, "descendant::environment[attribute::id=\"" + sEnv + "\"]");

            XEnvironment xenv;

            XmlRW.GetEnvironmentProperty(env, out xenv);

            string sDisplayText = string.Empty;
            string sNote = string.Empty;

            Image img = null;
            string sEnvSrc;

            // A DDS cube map is a single file, which serves as both the thumbnail source and the
            // displayed text.
            if (xenv.maptype == XEnvironmentMapType.CubeMapDDS)
            {
                sEnvSrc = xenv.cubemapddssrc;

                sNote = "DDS Cube Map";

                sDisplayText = sEnvSrc;
            }
            else
            {
                // For a six-image map, the first face (+X) supplies the thumbnail. All six sources
                // are listed in the order +X, -X, +Y, -Y, +Z, -Z, matching the array indices 0 to
                // 5.
                sEnvSrc = xenv.cubemapfacesrc[0];

                sNote = "6 Image Cube Map";

                sDisplayText = "+X: " + xenv.cubemapfacesrc[0] + 
                            ", -X: " + xenv.cubemapfacesrc[1] + 
                            ", +Y: " + xenv.cubemapfacesrc[2] + 
                            ", -Y: " + xenv.cubemapfacesrc[3] + 
                            ", +Z: " + xenv.cubemapfacesrc[4] + 
                            ", -Z: " + xenv.cubemapfacesrc[5];
            }

            // When no pack entry matches the source, img stays null and the cell is drawn without
            // a picture.
            MemoryPackEntry mpe = DXStudioRootForm.Instance.FindMemoryPackEntry(
                           world.pck, sEnvSrc);
                
            if (mpe != null)
            {
                img = mpe.Thumbnail;
            }


            UITools.DrawCell(e.Graphics, e.Bounds, e.State, sEnv, sNote, sDisplayText, img);
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }
    }
}

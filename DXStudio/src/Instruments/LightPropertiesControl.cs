/*
 * Edits the light settings of the scene objects selected in a SceneEdit3DForm. Link reads the
 * light properties from the keyframe XML node of the first selected object into private fields,
 * copies them into the controls while systemchanging is set, then lets UpdateMenus show or enable
 * the controls for the light type. Each user edit reaches Changed, which calls Commit unless
 * systemchanging is set. Commit runs GetData to copy the controls back into the fields, writes
 * each property to every selected object's keyframe node, and reports one document change.
 * ValueChanging events run only GetData and repaint the attenuation or cone preview, so dragging a
 * spinner never writes XML.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DXStudio.Gadgets;

namespace DXStudio.Instruments
{
    /// <summary>
    /// A control for editing light properties
    /// link to an xml node and automatically update
    /// when changes are made
    /// </summary>
    public partial class LightPropertiesControl : UserControl
    {
        /// <summary>
        /// Editor form set by Link; it stays null until then, so Commit and panelColour_Click do
        /// nothing before a Link call.
        /// </summary>
        public SceneEdit3DForm se;
        /// <summary>
        /// Working copy of the light, filled from XML by Link, overwritten from the controls by
        /// GetData, and read by Commit and both preview painters.
        /// </summary>
        private LightTypeEnum lighttype;
        private float range;
        private float attenuation0;
        private float attenuation1;
        private float attenuation2;
        private float theta;
        private float phi;
        /// <summary>
        /// GetData never assigns this, so Commit writes back the value Link read, and the
        /// attenuation graph uses it to scale its distance axis.
        /// </summary>
        private float falloff;
        private int mapresolution;
        /// <summary>
        /// Set while code, not the user, assigns control values, so the change events this raises
        /// do not commit half-loaded state; the cone handlers also use it to stop each other
        /// recursing.
        /// </summary>
        private bool systemchanging;
        /// <summary>
        /// Only Link and the colour picker change this; GetData leaves it alone.
        /// </summary>
        private Color lightcolour = Color.White;
        private bool includelighting = true;
        private bool includeshadows = true;
        private bool includeprt = true;
        /// <summary>
        /// Matches the default that Link passes to GetPropFloat when the property is absent.
        /// </summary>
        private float mapdirectionalrange = 100f;
        /// <summary>
        /// Holds either "lightmoved" or "continuous", which are combo indices 0 and 1; GetData
        /// stores an empty string when nothing is selected.
        /// </summary>
        private string mapupdate = "lightmoved";
        private string billboard = string.Empty;

        /// <summary>
        /// The style must be enabled before BackColor is set to Transparent, because WinForms
        /// throws ArgumentException for a transparent back colour on a control without it.
        /// </summary>
        public LightPropertiesControl()
        {
            // Seting this allows child controls of a parent control holding this to set each other transparent
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.InitializeComponent();
            this.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Reads the first selected object only; with an empty selection it stores the form and
        /// returns, leaving the controls as they were.
        /// </summary>
        public void Link(SceneEdit3DForm thisse)
        {
            se = thisse;
            if (thisse.Som.Selection.Count == 0)
                return;

            String id = se.SceneWorld.SelectionInfo(0).id;   // Get id selected        
            // Finds the object element anywhere under the root whose id attribute equals the
            // selected id.
            XmlNode node1 = se.MemPack.Root.SelectSingleNode("descendant::object[attribute::id=\"" + id + "\"]");  // Get original node
            XmlNode node = se.SceneWorld.EditKeyframeNode(node1, false);  // Get correct keyframe based on current time
            
            // Starts the colour read from white instead of the colour an earlier Link left behind.
            lightcolour = Color.White;
            // Get info on light
            XmlRW.GetLightProperty(node, "light", ref lighttype, ref range, ref attenuation0, ref attenuation1, ref attenuation2, ref theta, ref phi, ref falloff, ref includelighting, ref includeshadows, ref includeprt);
            XmlRW.GetColourProperty(node, "colour", ref lightcolour);

            // Every assignment below raises a change event, and this flag turns those events into
            // no-ops until loading ends, which also stops the cone spinners from clamping each
            // other mid-load.
            systemchanging = true;
            // A type value with no case here leaves the combo on its previous selection.
            switch (lighttype)
            {
                case LightTypeEnum.None:
                    comboBoxType.SelectedItem = "none";
                    break;
                case LightTypeEnum.Directional:
                    comboBoxType.SelectedItem = "directional";
                    break;
                case LightTypeEnum.Point:
                    comboBoxType.SelectedItem = "point";
                    break;
                case LightTypeEnum.Spot:
                    comboBoxType.SelectedItem = "spot";
                    break;
            }

            valueSpinnerControlMaxRange.Value = range;
            valueSpinnerAttenuation0.Value = attenuation0;
            valueSpinnerAttenuation1.Value = attenuation1;
            valueSpinnerAttenuation2.Value = attenuation2;
            valueSpinnerInnerCone.Value = theta;
            valueSpinnerOuterCone.Value = phi;

            // Get brightness info
            float brightness = 1.0f;
            XmlRW.GetFloatProperty(node, "light.brightness", ref brightness);
            mapresolution = 0;
            XmlRW.GetIntProperty(node, "light.mapResolution", ref mapresolution);
            mapupdate = String.Empty;
            XmlRW.GetStringProperty(node, "light.mapUpdate", ref mapupdate);
            valueSpinnerBrightness.Value = brightness;

            checkBoxLightBasic.Checked = includelighting;
            checkBoxShadowsProjected.Checked = includeshadows;

            // Maps a resolution in pixels to its combo index, for example 512 to index 3; a value
            // missing from the list, such as 300, leaves the selection unchanged.
            switch (mapresolution)
            {
                case 0:
                    comboBoxMapResolution.SelectedIndex = 0;
                    break;            
                case 128:
                    comboBoxMapResolution.SelectedIndex = 1;
                    break;
                case 256:
                    comboBoxMapResolution.SelectedIndex = 2;
                    break;
                case 512:
                    comboBoxMapResolution.SelectedIndex = 3;
                    break;
                case 1024:
                    comboBoxMapResolution.SelectedIndex = 4;
                    break;
                case 2048:
                    comboBoxMapResolution.SelectedIndex = 5;
                    break;
                case 4096:
                    // UpdateMenus removes the 4096 item for non-directional lights, so the item is
                    // added back first, because index 6 would otherwise be out of range.
                    if (!comboBoxMapResolution.Items.Contains(comboItemRes4096))
                        comboBoxMapResolution.Items.Add(comboItemRes4096);
                    comboBoxMapResolution.SelectedIndex = 6;
                    break;
            }

            // Matching ignores case; an empty or unknown value falls back to index 0, so the next
            // Commit writes "lightmoved".
            if (string.Equals(mapupdate, "lightmoved", StringComparison.InvariantCultureIgnoreCase))
            {
                comboBoxMapUpdate.SelectedIndex = 0;
            }
            else if (string.Equals(mapupdate, "continuous", StringComparison.InvariantCultureIgnoreCase))
            {
                comboBoxMapUpdate.SelectedIndex = 1;
            }
            else
            {
                comboBoxMapUpdate.SelectedIndex = 0;
            }

            mapdirectionalrange = XmlRW.GetPropFloat(node, "light.mapDirectionalRange", 100f);

            // The picker is linked to the scene world before its Resource is set.
            resourcePickerBillboard.Link(se.SceneWorld);
            billboard = string.Empty;
            XmlRW.GetStringProperty(node, "billboard", ref billboard);
            resourcePickerBillboard.Resource = billboard;

            valueSpinnerDirectionalRange.Value = mapdirectionalrange;

            // Cleared only after every control holds the loaded values, so later user edits commit
            // again.
            systemchanging = false;

            // Link calls this with the type read from XML; the type combo handler calls Changed
            // directly and does not run it.
            UpdateMenus();

            // Repaints the previews and the colour swatch from the fields just loaded.
            panelDrawAttenuation.Invalidate();
            panelDrawCone.Invalidate();
            panelColour.Invalidate();
        }

        /// <summary>
        /// A control inside a disabled panel reports Enabled as false, so its field keeps the
        /// loaded value; a point light, for example, keeps the theta and phi it was loaded with
        /// while its cone panel is disabled. The range is copied whether or not its panel is
        /// enabled.
        /// </summary>
        private void GetData()
        {
            range = valueSpinnerControlMaxRange.Value;
            if (valueSpinnerAttenuation0.Enabled)
                attenuation0 = valueSpinnerAttenuation0.Value;
            if (valueSpinnerAttenuation1.Enabled)
                attenuation1 = valueSpinnerAttenuation1.Value;
            if (valueSpinnerAttenuation2.Enabled)
                attenuation2 = valueSpinnerAttenuation2.Value;
            if (valueSpinnerInnerCone.Enabled)
                theta = valueSpinnerInnerCone.Value;
            if (valueSpinnerOuterCone.Enabled)
                phi = valueSpinnerOuterCone.Value;

            string stype;
            // With no selected item the type keeps its previous value; the text is lower-cased
            // before it is compared.
            if (comboBoxType.SelectedItem != null)
            {
                stype = comboBoxType.SelectedItem.ToString().ToLower();
                if (stype == "none") lighttype = LightTypeEnum.None;
                if (stype == "directional") lighttype = LightTypeEnum.Directional;
                if (stype == "point") lighttype = LightTypeEnum.Point;
                if (stype == "spot") lighttype = LightTypeEnum.Spot;
            }
            
            includelighting = checkBoxLightBasic.Checked;
            includeshadows = checkBoxShadowsProjected.Checked;
            billboard = resourcePickerBillboard.Resource;

            // Reverses Link's table, so index 4 gives 1024; an index of -1, when nothing is
            // selected, leaves 0.
            mapresolution = 0;
            int mapindex = comboBoxMapResolution.SelectedIndex;
            switch (mapindex)
            {
                case 0:
                    mapresolution = 0;
                    break;
                case 1:
                    mapresolution = 128;
                    break;
                case 2:
                    mapresolution = 256;
                    break;
                case 3:
                    mapresolution = 512;
                    break;
                case 4:
                    mapresolution = 1024;
                    break;
                case 5:
                    mapresolution = 2048;
                    break;
                case 6:
                    mapresolution = 4096;
                    break;
            }

            // An index of -1 leaves the empty string, and Commit writes it as is.
            mapupdate = String.Empty;
            switch (comboBoxMapUpdate.SelectedIndex)
            {
                case 0:
                    mapupdate = "lightmoved";
                    break;
                case 1:
                    mapupdate = "continuous";
                    break;
            }

            mapdirectionalrange = valueSpinnerDirectionalRange.Value;
        }

        /// <summary>
        /// Shows the directional range only for directional lights and hides map update for them.
        /// The 4096 resolution is offered only for directional lights. For None, only the colour
        /// panel is disabled; the attenuation and cone panels keep whatever state the previous type
        /// left them in.
        /// </summary>
        private void UpdateMenus()
        {
            labelDirectionalRange.Visible = lighttype == LightTypeEnum.Directional;
            valueSpinnerDirectionalRange.Visible = lighttype == LightTypeEnum.Directional;            

            comboBoxMapUpdate.Visible = lighttype != LightTypeEnum.Directional;

            if (lighttype == LightTypeEnum.Directional)
            {
                if (!comboBoxMapResolution.Items.Contains(comboItemRes4096))
                    comboBoxMapResolution.Items.Add(comboItemRes4096);
            }
            else
            {
                if (comboBoxMapResolution.Items.Contains(comboItemRes4096))
                    comboBoxMapResolution.Items.Remove(comboItemRes4096);
            }

            switch (lighttype)
            {
                case LightTypeEnum.None:
                    // No Controls apply, turn them all off.
                    panelColourB.Enabled = false;
                    break;
                case LightTypeEnum.Directional:
                    // No spot cone or attenuation, just colour.
                    panelColourB.Enabled = true;
                    panelAttenuation.Enabled = false;
                    panelCone.Enabled = false;
                    break;
                case LightTypeEnum.Point:
                    // Attenuation and colour only
                    panelColourB.Enabled = true;
                    panelAttenuation.Enabled = true;
                    panelCone.Enabled = false;
                    break;
                case LightTypeEnum.Spot:
                    // Cone, attenuation, and colour.
                    panelColourB.Enabled = true;
                    panelAttenuation.Enabled = true;
                    panelCone.Enabled = true;
                    break;
            }
        }
        /// <summary>
        /// Copies the controls into the fields first, then writes the same values to every selected
        /// object, so a multi-object selection ends up with identical light settings.
        /// </summary>
        private void Commit()
        {
            GetData();

            // GetData has already run by this point, so the fields reflect the controls even when
            // nothing is written.
            if (se == null || se.Som == null || se.Som.Selection == null || se.SceneWorld == null) return;

            for (int i = 0; i < se.Som.Selection.Count; i++)
            {
                ObjectInfo curo = se.SceneWorld.SelectionInfo(i);
                // A selection entry with no object info is skipped, and the other entries are
                // still written.
                if (curo != null)
                {
                    // Get the keyframe node
                    XmlNode node1 = se.MemPack.Root.SelectSingleNode("descendant::object[attribute::id=\"" + curo.id + "\"]");
                    XmlNode node = se.SceneWorld.EditKeyframeNode(node1, false); 

                    // Any child light element is removed from the current keyframe node before the
                    // properties are written.
                    XmlNode lightdata = node.SelectSingleNode("child::light");
                    if (lightdata != null)
                        node.RemoveChild(lightdata);

                    // A type not matched below is written as "none".
                    string lighttypename = "none";
                    if (lighttype == LightTypeEnum.Point)
                        lighttypename = "point";
                    else if (lighttype == LightTypeEnum.Spot)
                        lighttypename = "spot";
                    else if (lighttype == LightTypeEnum.Directional)
                        lighttypename = "directional";

                    // Each property asks EditKeyframeNode for its own target node by property name
                    // before XmlRW writes the value there.
                    node = se.SceneWorld.EditKeyframeNode(node1, true, "light.type"); 
                    XmlRW.SetPropString(node, "light.type", lighttypename);
                    node = se.SceneWorld.EditKeyframeNode(node1, true, "light.range"); 
                    XmlRW.SetPropFloat(node, "light.range", range);
                    node = se.SceneWorld.EditKeyframeNode(node1, true, "light.attenuation0"); 
                    XmlRW.SetPropFloat(node, "light.attenuation0", attenuation0);
                    node = se.SceneWorld.EditKeyframeNode(node1, true, "light.attenuation1"); 
                    XmlRW.SetPropFloat(node, "light.attenuation1", attenuation1);
                    node = se.SceneWorld.EditKeyframeNode(node1, true, "light.attenuation2"); 
                    XmlRW.SetPropFloat(node, "light.attenuation2", attenuation2);
                    node = se.SceneWorld.EditKeyframeNode(node1, true, "light.theta"); 
                    XmlRW.SetPropFloat(node, "light.theta", theta);
                    node = se.SceneWorld.EditKeyframeNode(node1, true, "light.phi");
                    XmlRW.SetPropFloat(node, "light.phi", phi);
                    node = se.SceneWorld.EditKeyframeNode(node1, true, "light.falloff");
                    XmlRW.SetPropFloat(node, "light.falloff", falloff);
                    node = se.SceneWorld.EditKeyframeNode(node1, true, "light.useLighting");
                    XmlRW.SetPropBool(node, "light.useLighting", includelighting);
                    node = se.SceneWorld.EditKeyframeNode(node1, true, "light.useShadows");
                    XmlRW.SetPropBool(node, "light.useShadows", includeshadows);
                    node = se.SceneWorld.EditKeyframeNode(node1, true, "light.mapResolution");
                    XmlRW.SetPropInt(node, "light.mapResolution", mapresolution);
                    node = se.SceneWorld.EditKeyframeNode(node1, true, "light.mapDirectionalRange");
                    XmlRW.SetPropFloat(node, "light.mapDirectionalRange", mapdirectionalrange);
                    node = se.SceneWorld.EditKeyframeNode(node1, true, "light.mapUpdate");
                    XmlRW.SetPropString(node, "light.mapUpdate", mapupdate);
                    node = se.SceneWorld.EditKeyframeNode(node1, true, "light.brightness");
                    // Brightness is read directly from its spinner because no field holds it.
                    XmlRW.SetPropFloat(node, "light.brightness", valueSpinnerBrightness.Value);
                    node = se.SceneWorld.EditKeyframeNode(node1, true, "billboard");
                    XmlRW.SetPropString(node, "billboard", billboard);

                    node = se.SceneWorld.EditKeyframeNode(node1, true, "colour");
                    XmlRW.SetColourProperty(node, "colour", lightcolour);
                }
            }

            // Reported once per Commit, however many objects were written.
            se.ChangedDoc("Edit Light Settings");
        }

        /// <summary>
        /// All user edits pass through here; the check blocks commits during Link and inside the
        /// forms designer.
        /// </summary>
        private void Changed()
        {
            if (systemchanging || DesignMode)
                return;

            Commit();
        }

        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            Changed();
        }

        private void panelColour_Paint(object sender, PaintEventArgs e)
        {
            Brush brush = new SolidBrush(lightcolour);
            e.Graphics.FillRectangle(brush, panelColour.ClientRectangle);
            brush.Dispose();
        }

        /// <summary>
        /// Opens the shared colour dialog seeded with the current colour. Cancel disposes the form
        /// and changes nothing; OK stores the colour, repaints the swatch and commits through
        /// Changed.
        /// </summary>
        private void panelColour_Click(object sender, EventArgs e)
        {
            if (se == null) return;
            
            // Show color form.
            ColorPickerForm cpf = new ColorPickerForm();
            cpf.Color = lightcolour;
            cpf.Owner = ParentForm;
            if (DXStudioRootForm.Instance.ShowColorDialog(ParentForm, cpf) != DialogResult.OK)
            {
                cpf.Dispose();
                return;
            }

            // Get color reply.
            lightcolour = cpf.Color;
            cpf.Dispose();

            // Refresh color.
            panelColour.Invalidate();

            // Changed properties.
            Changed();
        }

        private void LightProperties_Load(object sender, EventArgs e)
        {

        }

        private void textBoxRange_TextChanged(object sender, EventArgs e)
        {
            Changed();
        }

        private void valueSpinnerAttenuation0_ValueChanged(object sender, EventArgs e)
        {
            Changed();
        }

        private void valueSpinnerAttenuation1_ValueChanged(object sender, EventArgs e)
        {
            Changed();
        }

        private void valueSpinnerAttenuation2_ValueChanged(object sender, EventArgs e)
        {
            Changed();
        }

        /// <summary>
        /// Keeps inner no greater than outer: raising inner to 50 with outer at 40 pushes outer to
        /// 50. The flag around that assignment makes the outer handler return at once instead of
        /// clamping back and committing a second time; Changed then commits once.
        /// </summary>
        private void valueSpinnerInnerCone_ValueChanged(object sender, EventArgs e)
        {
            if (systemchanging)
                return;

            if (valueSpinnerInnerCone.Value > valueSpinnerOuterCone.Value)
            {
                systemchanging = true;
                valueSpinnerOuterCone.Value = valueSpinnerInnerCone.Value;
                systemchanging = false;
            }
            Changed();
        }

        /// <summary>
        /// The mirror rule: lowering outer to 30 with inner at 45 pulls inner down to 30.
        /// </summary>
        private void valueSpinnerOuterCone_ValueChanged(object sender, EventArgs e)
        {
            if (systemchanging)
                return;

            if (valueSpinnerOuterCone.Value < valueSpinnerInnerCone.Value)
            {
                systemchanging = true;
                valueSpinnerInnerCone.Value = valueSpinnerOuterCone.Value;
                systemchanging = false;
            }
            Changed();
        }

        private void valueSpinnerFalloff_ValueChanged(object sender, EventArgs e)
        {
            Changed();
        }

        private void valueSpinnerRange_ValueChanged(object sender, EventArgs e)
        {
            Changed();
        }

        private void checkBoxShadows_CheckedChanged(object sender, EventArgs e)
        {
            Changed();
        }

        /// <summary>
        /// Plots intensity 1/(a0 + a1·d + a2·d²) against distance inside a 20 px margin. The curve
        /// is normalised to the intensity at d = 1, which is clamped to at least 1, with 65535
        /// standing in when the denominator is 0. For example, with a0 = 0, a1 = 0.5 and a2 = 0,
        /// the intensity at d = 1 is 2, so for an inner height of 80 the "1" tick sits 40 px up.
        /// </summary>
        private void panelDrawAttenuation_Paint(object sender, PaintEventArgs e)
        {
            Control c = panelDrawAttenuation;
            // A disabled or design-time panel is just filled with the window colour.
            if (!c.Enabled || DesignMode)
            {
                Brush sb = new SolidBrush(Color.FromKnownColor(KnownColor.Window));
                e.Graphics.FillRectangle(sb, c.ClientRectangle);
                sb.Dispose();
                return;
            }

            Brush whitebrush = new SolidBrush(Color.White);
            e.Graphics.FillRectangle(whitebrush, c.ClientRectangle);
            whitebrush.Dispose();

            int width = c.ClientRectangle.Width;
            int height = c.ClientRectangle.Height;
            Pen greypen = new Pen(Color.Black, 1.0f);
            Graphics g = e.Graphics;
            
            SolidBrush b = new SolidBrush(Color.Black);
            int x = 20; // 20px from left
            int y = height - 20; // 20px from bottom
            int innerwidth = width - 40;
            int innerheight = height - 40;
            // A panel narrower than both margins draws no graph, and the pen and brush are still
            // disposed.
            if (innerwidth <= 0)
            {
                greypen.Dispose();
                b.Dispose();
                return;
            }

            // Any exception from drawing is swallowed so that an extreme value cannot break
            // painting, and the finally block still disposes the pen and brush.
            try
            {
                // Draw axes
                g.DrawLine(greypen, x, y, x, y - innerheight);
                g.DrawLine(greypen, x, y - innerheight, x - 3, y - innerheight + 3);
                g.DrawLine(greypen, x, y - innerheight, x + 3, y - innerheight + 3);

                g.DrawLine(greypen, x, y, x + innerwidth, y);
                g.DrawLine(greypen, x + innerwidth, y, x + innerwidth - 3, y - 3);
                g.DrawLine(greypen, x + innerwidth, y, x + innerwidth - 3, y + 3);

                g.DrawString("0", DXStudioRootForm.Instance.infofontsrc, b, x - 5, y + 2);
                g.DrawString(range.ToString(), DXStudioRootForm.Instance.infofontsrc, b, x + innerwidth - 10, y + 2);

                // Draw 1 mark line on y
                float dist = 1f;
                float atten = attenuation0 + attenuation1 * dist + attenuation2 * dist * dist;
                float intensity = 0;
                if (atten != 0)
                    intensity = 1f / atten;
                else
                    intensity = 65535f;

                if (intensity < 1f) intensity = 1f;

                int dystep = (int)(innerheight / intensity);
                g.DrawString("1", DXStudioRootForm.Instance.infofontsrc, b, x - 10, y - dystep);
                g.DrawLine(greypen, x - 3, y - dystep, x, y - dystep);

                // Compute graph points
                Point[] pts = new Point[innerwidth + 1];
                // Distance runs from 1 to 1 + falloff × range across the width; with falloff 0
                // every sample sits at d = 1, which draws a flat line at the top.
                for (int i = 0; i < innerwidth; ++i)
                {
                    dist = 1f + falloff * range * ((float)i / (float)innerwidth);
                    atten = attenuation0 + attenuation1 * dist + attenuation2 * dist * dist;
                    float pointintensity;
                    if (atten != 0)
                        pointintensity = 1f / atten;
                    else
                        pointintensity = 65535f;
                    pts[i] = new Point(x + i, y - (int)((pointintensity / intensity) * innerheight));
                }
                // Add last line pt.
                if (pts.Length > 1)
                    pts[innerwidth] = new Point(x + innerwidth, y);
                // Draw all them lines.
                g.DrawLines(greypen, pts);
            }
            catch
            {
            }
            finally
            {
                greypen.Dispose();
                b.Dispose();
            }
        }

        /// <summary>
        /// Draws the spot beam as two pie wedges centred on angle 0, which GDI+ places pointing
        /// right: the outer cone phi is filled with a 50% hatch of the light colour and the inner
        /// cone theta is filled solid, and both get black outlines.
        /// </summary>
        private void panelDrawCone_Paint(object sender, PaintEventArgs e)
        {
            Control c = panelDrawCone;
            if (!c.Enabled || DesignMode)
            {
                Brush sb = new SolidBrush(Color.FromKnownColor(KnownColor.Window));
                e.Graphics.FillRectangle(sb, c.ClientRectangle);
                sb.Dispose();
                return;
            }

            Brush whitebrush = new SolidBrush(Color.White);
            Brush lightbrush = new SolidBrush(lightcolour);
            Brush opacitybrush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, lightcolour);

            e.Graphics.FillRectangle(whitebrush, c.ClientRectangle);

            int width = c.ClientRectangle.Width;
            int height = c.ClientRectangle.Height;
            Pen greypen = new Pen(Color.Black, 1.0f);
            Graphics g = e.Graphics;

            SolidBrush b = new SolidBrush(Color.Black);
            int middlex = width / 2; // middle x
            int middley = height / 2; // middle y
            int drawwidth = (int)(width * 0.9f);
            int drawheight = (int)(height * 0.9f);
            int rad = 0;
            // The radius is half the smaller of 90% of width and 90% of height; a 200×80 panel
            // gives 180 and 72, so the radius is 36.
            if (drawwidth < drawheight)
            {
                rad = (int)((float)drawwidth / (float)2);
            }
            else
            {
                rad = (int)((float)drawheight / (float)2);
            }

            // Draw outer and inner cones
            g.FillPie(opacitybrush, middlex - rad, middley - rad, rad * 2, rad * 2, -phi / 2, phi);
            g.FillPie(lightbrush, middlex - rad, middley - rad, rad * 2, rad * 2, -theta / 2, theta);
            g.DrawPie(greypen, middlex - rad, middley - rad, rad * 2, rad * 2, -phi / 2, phi);
            g.DrawPie(greypen, middlex - rad, middley - rad, rad * 2, rad * 2, -theta / 2, theta);

            // Draw middle indicator
            g.DrawLine(greypen, middlex - 8, middley, middlex, middley);
            g.DrawLine(greypen, middlex - 3, middley - 3, middlex, middley);
            g.DrawLine(greypen, middlex - 3, middley + 3, middlex, middley);

            whitebrush.Dispose();
            lightbrush.Dispose();
            opacitybrush.Dispose();
            greypen.Dispose();
            b.Dispose();


        }

        /// <summary>
        /// Commits directly, without the systemchanging and DesignMode check that Changed applies.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            Commit();
        }

        /// <summary>
        /// Live preview while the spinner is being dragged: GetData refreshes the fields and
        /// Refresh repaints at once; the XML is written later by the ValueChanged handler.
        /// </summary>
        private void valueSpinnerAttenuation0_ValueChanging(object sender, EventArgs e)
        {
            GetData();
            panelDrawAttenuation.Refresh();
        }

        private void valueSpinnerAttenuation1_ValueChanging(object sender, EventArgs e)
        {
            GetData();
            panelDrawAttenuation.Refresh();
        }

        private void valueSpinnerAttenuation2_ValueChanging(object sender, EventArgs e)
        {
            GetData();
            panelDrawAttenuation.Refresh();
        }

        private void valueSpinnerRange_ValueChanging(object sender, EventArgs e)
        {
            GetData();
            panelDrawAttenuation.Refresh();
        }

        /// <summary>
        /// The cone spinners are clamped only in their ValueChanged handlers, so during a drag the
        /// preview can show inner wider than outer.
        /// </summary>
        private void valueSpinnerInnerCone_ValueChanging(object sender, EventArgs e)
        {
            GetData();
            panelDrawCone.Refresh();
        }

        private void valueSpinnerOuterCone_ValueChanging(object sender, EventArgs e)
        {
            GetData();
            panelDrawCone.Refresh();
        }

        private void valueSpinnerFalloff_ValueChanging(object sender, EventArgs e)
        {
            GetData();
            panelDrawCone.Refresh();
        }

        private void checkBoxLightBasic_CheckedChanged(object sender, EventArgs e)
        {
            Changed();
        }

        private void checkBoxShadows_CheckedChanged_1(object sender, EventArgs e)
        {
            Changed();
        }

        /// <summary>
        /// Commits the range once the spinner value settles; its ValueChanging handler below only
        /// repaints.
        /// </summary>
        private void valueSpinnerControlMaxRange_ValueChanged(object sender, EventArgs e)
        {
            Changed();
        }

        private void valueSpinnerControlMaxRange_ValueChanging(object sender, EventArgs e)
        {
            GetData();
            panelDrawAttenuation.Refresh();
        }

        private void tabControlPanel1_Click(object sender, EventArgs e)
        {
        }

        private void label7_Click(object sender, EventArgs e)
        {
        }

        private void valueSpinnerAttenuation0_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Commit reads the brightness spinner directly, so no GetData field is involved.
        /// </summary>
        private void valueSpinnerBrightness_ValueChanged(object sender, EventArgs e)
        {
            Changed();
        }

        private void checkBoxShadowsMapped_CheckedChanged(object sender, EventArgs e)
        {
            Changed();
        }

        /// <summary>
        /// GetData turns the chosen index back into pixels before Commit writes it.
        /// </summary>
        private void comboBoxMapResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            Changed();
        }

        /// <summary>
        /// GetData copies the picker's Resource into billboard before Commit writes it.
        /// </summary>
        private void resourcePickerBillboard_ResourceChanged(object sender, EventArgs e)
        {
            Changed();
        }

        private void comboBoxMapUpdate_SelectedIndexChanged(object sender, EventArgs e)
        {
            Changed();
        }

        /// <summary>
        /// This spinner is visible only for directional lights, but Commit writes its value for
        /// every light type.
        /// </summary>
        private void valueSpinnerDirectionalRange_ValueChanged(object sender, EventArgs e)
        {
            Changed();
        }
    }
}

/*
 * Builds an editor panel of input fields from an XML property description and keeps them in step
 * with the first selected scene object's keyframe node. Link attaches the scene editor, picks the
 * key prefix and calls RefreshData. RefreshData loads the object's control or module definition
 * header into SetDescXml to build the fields, then fills them with SetValueXml. A user edit
 * reaches any_ValueChanged, which runs CommitData to copy GetValueXml's props into the keyframe
 * and then raises PropertyChanged. The systemchanging flag cuts that path while code itself sets
 * field values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml;
using System.Drawing;

using DXStudio.Own3D;

using DXStudio;

namespace DXStudio.Gadgets
{
    public partial class PropertyControl : UserControl
    {
        /// <summary>
        /// Scene editor that supplies the selection, memory pack and world; RefreshData, CommitData
        /// and SetDescXml return at once while it is null.
        /// </summary>
        SceneEditBaseForm se;
        XmlDocument desc = new XmlDocument();
        /// <summary>
        /// True while code pushes values into the fields, so any_ValueChanged ignores the change
        /// events this raises instead of writing them straight back into the scene.
        /// </summary>
        bool systemchanging;
        /// <summary>
        /// Joined to each field's Tag to form the property key read and written in the XML, so a
        /// field tagged "speed" uses "control.speed" or "module.speed"; Link resets it.
        /// </summary>
        String idprefix = "control.";
        /// <summary>
        /// Backing delegate for PropertyChanged, invoked directly by any_ValueChanged.
        /// </summary>
        EventHandler du;

        /// <summary>
        /// The explicit accessors lock on this instance so concurrent subscribe and unsubscribe
        /// calls are serialized.
        /// </summary>
        public event EventHandler PropertyChanged
        {
            add
            {
                lock (this)
                {
                    this.du += value;
                }
            }
            remove
            {
                lock (this)
                {
                    this.du -= value;
                }
            }
        }

        public PropertyControl()
        {
            InitializeComponent();
        }

        // exposed functions

        public void Link(SceneEditBaseForm se)
        {
            this.se = se;
            // The type check is exact: only a SceneEdit2DForm itself gets "control.", and every
            // other editor type, subclasses of SceneEdit2DForm included, gets "module.".
            if (se.GetType() == typeof(SceneEdit2DForm))
            {
                this.idprefix = "control.";
            }
            else
            {
                this.idprefix = "module.";
            }
            // Rebuilds the fields at once for whatever is currently selected.
            this.RefreshData();
        }

        /// <summary>
        /// Only selection index 0 is used; with no editor linked or nothing selected, the panel is
        /// left untouched.
        /// </summary>
        public void RefreshData()
        {
            if (se == null)
            {
                return;
            }
            ObjectInfo oi = se.SceneWorld.SelectionInfo(0);
            if (oi == null)
            {
                return;
            }
            // Set for the rebuild so that field events raised while controls are created or
            // swapped do not commit; SetValueXml sets and clears the flag on its own afterwards.
            systemchanging = true;
            // Locates the object node anywhere under the pack root by matching its id attribute
            // against the selection's id.
            XmlNode objnode = XmlRW.FastGetNode(this.se.MemPack.Root, "descendant::object[attribute::id=\"" + oi.id + "\"]");
            // This keyframe node is the one SetValueXml reads from below and CommitData writes
            // prop children into.
            XmlNode vkeyframe = this.se.SceneWorld.EditKeyframeNode(objnode, false);
            // get xml describing control from library
            if (XmlRW.GetAString(objnode, "type") == "control")
            {
                // Objects of type control name their definition in controldef and resolve it
                // through the world; objects of type module name it in moduledef.
                String cd = XmlRW.GetAString(objnode, "controldef");
                ControlDef cdef = this.se.SceneWorld.FindControlDef(cd);
                // When no definition is found, SetDescXml is not called, so the fields already
                // shown stay and only receive the new object's values.
                if (cdef != null)
                {
                    this.SetDescXml(cdef.ControlPack.Header);
                }
            }
            else if (XmlRW.GetAString(objnode, "type") == "module")
            {
                String cd = XmlRW.GetAString(objnode, "moduledef");
                // Precondition: a module object only occurs when SceneWorld is a World3D,
                // otherwise this cast throws InvalidCastException.
                ModuleDef mdef = ((World3D)this.se.SceneWorld).FindModuleDef(cd);
                if (mdef != null)
                {
                    this.SetDescXml(mdef.ControlPack.Header);
                }
            }
            systemchanging = false;
            this.SetValueXml(vkeyframe);
        }

        /// <summary>
        /// Writes the current field values into the selected object's keyframe, then reports one
        /// document change to the editor.
        /// </summary>
        public void CommitData()
        {
            if (se == null)
            {
                return;
            }
            ObjectInfo oi = se.SceneWorld.SelectionInfo(0);
            if (oi == null)
            {
                return;
            }
            XmlNode objnode = XmlRW.FastGetNode(this.se.MemPack.Root, "descendant::object[attribute::id=\"" + oi.id + "\"]");
            XmlNode vkeyframe = this.se.SceneWorld.EditKeyframeNode(objnode, false);

            // GetValueXml returns a separate document; its props must be imported below because
            // XmlNode.AppendChild rejects a node owned by another XmlDocument.
            XmlDocument tempd = this.GetValueXml();
            XmlNode itemnode;
            XPathNavigator nav = tempd.DocumentElement.CreateNavigator();
            // Only direct prop children of the returned root are copied.
            XPathNodeIterator xpni = nav.Select(@"child::prop");
            while (xpni.MoveNext())
            {
                // The cast holds because the navigator was created from an XmlNode, and such
                // navigators implement IHasXmlNode.
                itemnode = ((IHasXmlNode)xpni.Current).GetNode();
                String id = XmlRW.GetAString(itemnode, "id");
                // remove existing prop
                XmlNode child = vkeyframe.SelectSingleNode("child::prop[attribute::id=\"" + id + "\"]");
                // Only the first prop with this id is removed, so re-committing a value replaces
                // the earlier copy instead of adding a second; the new copy lands at the end of
                // the keyframe's children.
                if (child != null)
                {
                    vkeyframe.RemoveChild(child);
                }
                // add new prop
                XmlNode tempnode = vkeyframe.OwnerDocument.ImportNode(itemnode, true);
                vkeyframe.AppendChild(tempnode);
            }
            this.se.ChangedDoc("Edit Control Property");
        }

        /// <summary>
        /// Builds one field per property element, plus a caption label for every type except bool,
        /// and swaps them into the panel only when they differ from what is shown.
        /// </summary>
        public void SetDescXml(String s)
        {
            if (se == null)
            {
                return;
            }
            // Malformed XML makes LoadXml throw an XmlException here, which is not caught in this
            // method.
            desc.LoadXml(s);

            // fetch description
            XmlNode root = desc.DocumentElement;
            // Descends through optional dxscene, then dxcontrol, then dxmodule children in that
            // order, each step taken only if that child exists; for example, a root holding
            // dxscene with a dxmodule child ends at that dxmodule.
            if (root.SelectSingleNode("child::dxscene") != null)
            {
                root = root.SelectSingleNode("child::dxscene");
            }
            if (root.SelectSingleNode("child::dxcontrol") != null)
            {
                root = root.SelectSingleNode("child::dxcontrol");
            }
            if (root.SelectSingleNode("child::dxmodule") != null)
            {
                root = root.SelectSingleNode("child::dxmodule");
            }
            if (root == null)
            {
                return;
            }
            XPathNavigator nav = root.CreateNavigator();
            // Only direct property children of the resolved root become fields, in document order.
            XPathNodeIterator xpni = nav.Select(@"child::property");
            // cs collects the new controls in top-to-bottom display order, and ht their tooltip
            // texts at matching indexes.
            List<Control> cs = new List<Control>();
            List<string> ht = new List<string>();
            // Advances once per property element, unknown types included, and supplies the name
            // suffix and TabIndex of fields; caption labels keep TabIndex 0.
            int tabi = 0;
            XmlNode itemnode;
            String id, title, type, custom, valuetoshow, help;
            while (xpni.MoveNext())
            {
                itemnode = ((IHasXmlNode)xpni.Current).GetNode();
                id = XmlRW.GetAString(itemnode, "id");
                title = XmlRW.GetAString(itemnode, "title");
                if (title.Length == 0)
                {
                    title = id;
                }
                type = XmlRW.GetAString(itemnode, "type");
                help = XmlRW.GetAString(itemnode, "help");
                // Types other than bool, int, float, string, vector and color add no controls but
                // still advance tabi.
                if (type == "bool")
                {
                    CheckBox checkBox1 = new System.Windows.Forms.CheckBox();
                    checkBox1.AutoSize = true;
                    checkBox1.Dock = System.Windows.Forms.DockStyle.Top;
                    checkBox1.Name = "checkBox" + tabi;
                    checkBox1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
                    checkBox1.TabIndex = tabi;
                    checkBox1.Text = title;
                    checkBox1.UseVisualStyleBackColor = true;
                    // The Tag carries the property id: SetValueXml and GetValueXml prefix it with
                    // idprefix, and the comparison below treats it as a field's identity.
                    checkBox1.Tag = id;
                    checkBox1.CheckedChanged += new System.EventHandler(this.any_ValueChanged);

                    cs.Add(checkBox1);
                }
                else if (type == "int")
                {
                    Label label1 = new System.Windows.Forms.Label();
                    label1.AutoSize = true;
                    label1.Dock = System.Windows.Forms.DockStyle.Top;
                    label1.Name = "label" + tabi;
                    label1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
                    label1.TabIndex = 0;
                    label1.Text = title + ":";
                    cs.Add(label1);
                    ValueSpinnerControl valueSpinnerControl1 = new ValueSpinnerControl();
                    valueSpinnerControl1.DecimalPlaces = 0;
                    valueSpinnerControl1.Dock = System.Windows.Forms.DockStyle.Top;
                    valueSpinnerControl1.IgnoreDecimalPlaces = 0;
                    // Int and float fields differ only in DecimalPlaces and IgnoreDecimalPlaces (0
                    // against 3); SetValueXml and GetValueXml rely on DecimalPlaces == 0 to pick
                    // int or float access.
                    valueSpinnerControl1.Max = 1000000F;
                    valueSpinnerControl1.Min = -1000000F;
                    valueSpinnerControl1.Name = "valueSpinnerControl" + tabi;
                    valueSpinnerControl1.TabIndex = tabi;
                    valueSpinnerControl1.UseChanging = true;
                    valueSpinnerControl1.Value = 0F;
                    valueSpinnerControl1.Tag = id;
                    valueSpinnerControl1.ValueChanged += new System.EventHandler(this.any_ValueChanged);
                    cs.Add(valueSpinnerControl1);
                }
                else if (type == "float")
                {
                    Label label1 = new System.Windows.Forms.Label();
                    label1.AutoSize = true;
                    label1.Dock = System.Windows.Forms.DockStyle.Top;
                    label1.Name = "label" + tabi;
                    label1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
                    label1.TabIndex = 0;
                    label1.Text = title + ":";
                    cs.Add(label1);
                    ValueSpinnerControl valueSpinnerControl1 = new ValueSpinnerControl();
                    valueSpinnerControl1.DecimalPlaces = 3;
                    valueSpinnerControl1.Dock = System.Windows.Forms.DockStyle.Top;
                    valueSpinnerControl1.IgnoreDecimalPlaces = 3;
                    valueSpinnerControl1.Max = 1000000F;
                    valueSpinnerControl1.Min = -1000000F;
                    valueSpinnerControl1.Name = "valueSpinnerControl" + tabi;
                    valueSpinnerControl1.TabIndex = tabi;
                    valueSpinnerControl1.UseChanging = true;
                    valueSpinnerControl1.Value = 0F;
                    valueSpinnerControl1.Tag = id;
                    valueSpinnerControl1.ValueChanged += new System.EventHandler(this.any_ValueChanged);
                    cs.Add(valueSpinnerControl1);
                }
                else if (type == "string")
                {
                    Label label1 = new System.Windows.Forms.Label();
                    label1.AutoSize = true;
                    label1.Dock = System.Windows.Forms.DockStyle.Top;
                    label1.Name = "label" + tabi;
                    label1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
                    label1.TabIndex = 0;
                    label1.Text = title + ":";
                    cs.Add(label1);
                    TextBox textbox1 = new System.Windows.Forms.TextBox();
                    textbox1.Dock = System.Windows.Forms.DockStyle.Top;
                    textbox1.Name = "textBoxControl" + tabi;
                    textbox1.TabIndex = tabi;
                    textbox1.Tag = id;
                    // Text fields commit when focus leaves them, not on each keystroke; the other
                    // field types commit on their change events.
                    textbox1.Leave += new System.EventHandler(this.any_ValueChanged);
                    cs.Add(textbox1);

                    toolTip1.SetToolTip(textbox1, help);
                }
                else if (type == "vector")
                {
                    Label label1 = new System.Windows.Forms.Label();
                    label1.AutoSize = true;
                    label1.Dock = System.Windows.Forms.DockStyle.Top;
                    label1.Name = "label" + tabi;
                    label1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
                    label1.TabIndex = 0;
                    label1.Text = title + ":";
                    cs.Add(label1);
                    XYZControl xYZControl1 = new XYZControl();
                    xYZControl1.Dock = System.Windows.Forms.DockStyle.Top;
                    xYZControl1.Name = "xyzControl" + tabi;
                    xYZControl1.TabIndex = tabi;
                    xYZControl1.UseZ = true;
                    xYZControl1.X = 0F;
                    xYZControl1.Y = 0F;
                    xYZControl1.Z = 0F;
                    xYZControl1.Tag = id;
                    xYZControl1.ValueChanged += new System.EventHandler(this.any_ValueChanged);
                    cs.Add(xYZControl1);
                }
                else if (type == "color")
                {
                    Label label1 = new System.Windows.Forms.Label();
                    label1.AutoSize = true;
                    label1.Dock = System.Windows.Forms.DockStyle.Top;
                    label1.Name = "label" + tabi;
                    label1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
                    label1.TabIndex = 0;
                    label1.Text = title + ":";
                    cs.Add(label1);
                    ColorSwatchControl colorSwatchControl1 = new ColorSwatchControl();
                    colorSwatchControl1.AllowTransparent = false;
                    colorSwatchControl1.Color = System.Drawing.Color.Black;
                    colorSwatchControl1.Dock = System.Windows.Forms.DockStyle.Top;
                    colorSwatchControl1.Name = "colorSwatchControl" + tabi;
                    colorSwatchControl1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
                    colorSwatchControl1.Size = new System.Drawing.Size(212, 23);
                    colorSwatchControl1.TabIndex = tabi;
                    colorSwatchControl1.Tag = id;
                    colorSwatchControl1.ColorChanged += new ColorSwatchControl.ColorChangedEventHandler(this.any_ValueChanged);
                    colorSwatchControl1.AllowTransparent = true;
                    cs.Add(colorSwatchControl1);
                }
                // Pads ht so that ht[i] is the help of cs[i]; for example, a first property of
                // type string adds a label and a text box at cs 0 and 1, and both get its help.
                while (ht.Count < cs.Count)
                {
                    ht.Add(help);
                }
                tabi++;
            }
            ht.Add("");

            bool changed = false;
            // Controls[j] holds cs[Count-1-j] because the fields are added in reverse, so the
            // lists are compared back to front. Control types, label and check box texts, and Tags count. When all
            // of them match, the existing fields, their Tags and handlers are kept, and the newly
            // built list is dropped.
            if (xpPanel1.Controls.Count == cs.Count)
            {
                int scan = 0;
                foreach (Control c in this.xpPanel1.Controls)
                {
                    if (c.GetType() != cs[cs.Count - 1 - scan].GetType())
                    {
                        changed = true;
                    }
                    if (c.GetType() == typeof(Label) || c.GetType() == typeof(CheckBox))
                    {
                        if (c.Text != cs[cs.Count - 1 - scan].Text)
                        {
                            changed = true;
                        }
                    }
                    // object.Equals is used because labels carry null Tags, and two nulls count as
                    // equal.
                    if (!object.Equals(c.Tag, cs[cs.Count - 1 - scan].Tag))
                    {
                        changed = true;
                    }
                    scan++;
                }
            }
            else
            {
                changed = true;
            }
            if (changed)
            {
                // Layout is suspended while clearing and adding, so the docked fields are arranged
                // once.
                this.xpPanel1.SuspendLayout();
                this.xpPanel1.Controls.Clear();
                // Adding from last to first puts cs[0] at the top, since Windows Forms docks
                // Top-docked controls starting from the highest collection index.
                for (int i = cs.Count - 1; i >= 0; i--)
                {
                    this.xpPanel1.Controls.Add(cs[i]);
                    toolTip1.SetToolTip(cs[i], ht[i]);
                }
                this.xpPanel1.ResumeLayout();
            }
        }

        public int FullHeight
        {
            get
            {
                // Controls[0] is the last field built and so the lowest in the stack; its top edge
                // is returned, or 0 for an empty panel.
                if (this.xpPanel1.Controls.Count > 0)
                {
                    return xpPanel1.Controls[0].Location.Y;
                }
                else
                {
                    return 0;
                }
            }
        }

        // event handler

        private void any_ValueChanged(object sender, EventArgs e)
        {
            if (systemchanging)
            {
                return;
            }
            String name = (String)((Control)sender).Tag;

            // update scene
            this.CommitData();

            // PropertyChanged fires only after the commit, and only for edits not made while
            // systemchanging is set.
            if (this.du != null)
            {
                this.du(this, EventArgs.Empty);
            }
        }

        // helper functions
        public void SetValueXml(XmlNode root)
        {
            // Fills each tagged field from the prop keyed idprefix plus Tag under root, using the
            // defaults passed to XmlRW (false, 0, zero vector, empty string, black); the flag
            // keeps the resulting change events from committing.
            systemchanging = true;
            for (int i = 0; i < this.xpPanel1.Controls.Count; i++)
            {
                Control c = this.xpPanel1.Controls[i];
                if (c.Tag != null)
                {
                    String target = this.idprefix+(String)c.Tag;
                    // Type checks are exact, so a subclass of any of these controls would be
                    // skipped, as are untagged labels.
                    if (c.GetType() == typeof(CheckBox))
                    {
                        bool extrav = XmlRW.GetPropBool(root, target, false);
                        ((CheckBox)c).Checked = extrav;
                    }
                    if (c.GetType() == typeof(ValueSpinnerControl))
                    {
                        float extra = 0;
                        // DecimalPlaces 0 marks a field built for type int; its value is read as
                        // an int and widened to float.
                        if (((ValueSpinnerControl)c).DecimalPlaces == 0)
                        {
                            int extrai = XmlRW.GetPropInt(root, target, 0);
                            extra = (float)extrai;
                        }
                        else
                        {
                            extra = XmlRW.GetPropFloat(root, target, 0);
                        }
                        ((ValueSpinnerControl)c).Value = extra;
                    }
                    if (c.GetType() == typeof(XYZControl))
                    {
                        Vector3 extravec = XmlRW.GetPropVector(root, target, new Vector3(0, 0, 0));
                        ((XYZControl)c).Value = extravec;
                    }
                    if (c.GetType() == typeof(TextBox))
                    {
                        String extras = XmlRW.GetPropString(root, target, String.Empty);
                        ((TextBox)c).Text = extras;
                    }
                    if (c.GetType() == typeof(ColorSwatchControl))
                    {
                        Color extrac = XmlRW.GetPropColour(root, target, Color.Black);
                        ((ColorSwatchControl)c).Color = extrac;
                    }
                }
            }
            systemchanging = false;
        }

        public XmlDocument GetValueXml()
        {
            // Each call builds a fresh <init/> document holding one prop per tagged field, keyed
            // the same way SetValueXml reads them.
            XmlDocument tempd = new XmlDocument();
            tempd.LoadXml("<init/>");
            XmlNode root = tempd.DocumentElement;
            for (int i = 0; i < this.xpPanel1.Controls.Count; i++)
            {
                Control c = this.xpPanel1.Controls[i];
                if (c.Tag != null)
                {
                    String target = this.idprefix+(String)c.Tag;
                    if (c.GetType() == typeof(CheckBox))
                    {
                        XmlRW.SetPropBool(root, target, ((CheckBox)c).Checked);
                    }
                    if (c.GetType() == typeof(ValueSpinnerControl))
                    {
                        if (((ValueSpinnerControl)c).DecimalPlaces == 0)
                        {
                            // The cast truncates toward zero, so a spinner value of 2.7 is stored
                            // as 2 and -2.7 as -2.
                            XmlRW.SetPropInt(root, target, (int)((ValueSpinnerControl)c).Value);
                        }
                        else
                        {
                            XmlRW.SetPropFloat(root, target, ((ValueSpinnerControl)c).Value);
                        }
                    }
                    if (c.GetType() == typeof(XYZControl))
                    {
                        XmlRW.SetPropVector(root, target, ((XYZControl)c).Value);
                    }
                    if (c.GetType() == typeof(TextBox))
                    {
                        XmlRW.SetPropString(root, target, ((TextBox)c).Text);
                    }
                    if (c.GetType() == typeof(ColorSwatchControl))
                    {
                        XmlRW.SetPropColour(root, target, ((ColorSwatchControl)c).Color);
                    }
                }
            }
            return tempd;
        }
    }
}

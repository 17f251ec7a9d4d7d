/*
 * Edits where the selected scene objects are visible: everywhere, or only while the camera is
 * inside chosen effect cubes, plus whether they skip updates while not visible. Link hands the
 * form the scene editor. Load then merges every selected object's settings from the scene XML into
 * the radio buttons, the checkbox and a list of every effectcube in the scene. OK writes the
 * dialog's state back to each selected object and then reports one document change. Load reads
 * both child areavisible elements and an areaVisibility property on the keyframe node, while OK
 * removes both and writes only the property.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Xml;
using DevComponents.DotNetBar;

namespace DXStudio
{
    /// <summary>
    /// Modal dialog with no control box. It closes only through OK or Cancel, and only OK writes to
    /// the scene document.
    /// </summary>
    public class AreaVisibilityForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckedListBox checkedListBoxArea;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private System.Windows.Forms.CheckBox checkBoxSkipUpdate;
        private System.Windows.Forms.RadioButton radioButtonArea;
        private System.Windows.Forms.RadioButton radioButtonEverywhere;
        /// <summary>
        /// The scene editor set by Link. Load and OK reach its selection and its scene document
        /// through this field.
        /// </summary>
        SceneEdit3DForm se;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are disposed only on the Dispose() path, not when called from
            // the finalizer.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        /// <summary>
        /// Designer layout. Everywhere starts checked, and the list ticks an item on a single
        /// click. OK carries both DialogResult OK and a Click handler that writes the changes, and
        /// the form has no control box.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxSkipUpdate = new System.Windows.Forms.CheckBox();
            this.radioButtonArea = new System.Windows.Forms.RadioButton();
            this.radioButtonEverywhere = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.checkedListBoxArea = new System.Windows.Forms.CheckedListBox();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.checkBoxSkipUpdate);
            this.panelEx1.Controls.Add(this.radioButtonArea);
            this.panelEx1.Controls.Add(this.radioButtonEverywhere);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.checkedListBoxArea);
            this.panelEx1.Controls.Add(this.buttonCancel);
            this.panelEx1.Controls.Add(this.buttonOK);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(369, 289);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // checkBoxSkipUpdate
            // 
            this.checkBoxSkipUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxSkipUpdate.AutoSize = true;
            this.checkBoxSkipUpdate.Location = new System.Drawing.Point(12, 254);
            this.checkBoxSkipUpdate.Name = "checkBoxSkipUpdate";
            this.checkBoxSkipUpdate.Size = new System.Drawing.Size(162, 17);
            this.checkBoxSkipUpdate.TabIndex = 13;
            this.checkBoxSkipUpdate.Text = "Skip update when not visible";
            this.checkBoxSkipUpdate.UseVisualStyleBackColor = true;
            // 
            // radioButtonArea
            // 
            this.radioButtonArea.AutoSize = true;
            this.radioButtonArea.Location = new System.Drawing.Point(12, 35);
            this.radioButtonArea.Name = "radioButtonArea";
            this.radioButtonArea.Size = new System.Drawing.Size(272, 17);
            this.radioButtonArea.TabIndex = 12;
            this.radioButtonArea.Text = "Visible when the camera is inside the effectcube(s)...";
            this.radioButtonArea.UseVisualStyleBackColor = true;
            // 
            // radioButtonEverywhere
            // 
            this.radioButtonEverywhere.AutoSize = true;
            this.radioButtonEverywhere.Checked = true;
            this.radioButtonEverywhere.Location = new System.Drawing.Point(12, 12);
            this.radioButtonEverywhere.Name = "radioButtonEverywhere";
            this.radioButtonEverywhere.Size = new System.Drawing.Size(136, 17);
            this.radioButtonEverywhere.TabIndex = 11;
            this.radioButtonEverywhere.TabStop = true;
            this.radioButtonEverywhere.Text = "Visible from everywhere";
            this.radioButtonEverywhere.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 10;
            // 
            // checkedListBoxArea
            // 
            this.checkedListBoxArea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBoxArea.CheckOnClick = true;
            this.checkedListBoxArea.FormattingEnabled = true;
            this.checkedListBoxArea.Location = new System.Drawing.Point(12, 58);
            this.checkedListBoxArea.Name = "checkedListBoxArea";
            this.checkedListBoxArea.Size = new System.Drawing.Size(345, 184);
            this.checkedListBoxArea.TabIndex = 9;
            this.checkedListBoxArea.Click += new System.EventHandler(this.checkedListBoxArea_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(284, 254);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Cancel";
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(203, 254);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // AreaVisibilityForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(369, 289);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.Name = "AreaVisibilityForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Area Visibility";
            this.Load += new System.EventHandler(this.AreaVisibilityForm_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);

        }
        public AreaVisibilityForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        /// <summary>
        /// Only stores the reference. Nothing is read from the editor until the form loads.
        /// </summary>
        public void Link(SceneEdit3DForm se)
        {
            this.se = se;
        }
        /// <summary>
        /// Link must have been called before the form loads, because se is used here without a null
        /// check.
        /// </summary>
        private void AreaVisibilityForm_Load(object sender, System.EventArgs e)
        {
            // Union of the cube ids referenced by every selected object. A cube is ticked if any
            // one of them uses it.
            List<string> effectcubeIds = new List<string>();
            // Index i walks Som.Selection and SelectionInfo together. If the first entry has no
            // ObjectInfo, the i == 0 branches never run, so later objects are compared against the
            // designer defaults (Everywhere, skip unchecked).
            for (int i = 0; i < se.Som.Selection.Count; ++i)
            {
                // Selections with no ObjectInfo are skipped, both here and in buttonOK_Click.
                ObjectInfo info = se.SceneWorld.SelectionInfo(i);
                if (info != null)
                {
                    // Finds the object's element anywhere under the scene root by matching its id
                    // attribute.
                    XmlNode node = XmlRW.FastGetNode(se.SceneWorld.pck.Root, "descendant::object[attribute::id=\"" + info.id + "\"]");
                    // Load passes false here and OK passes true. The returned node carries the
                    // areaVisibility property, and it is null-checked below.
                    XmlNode node2 = se.SceneWorld.EditKeyframeNode(node, false);
                    // Per object, this starts as visible everywhere and only a source found below
                    // can switch it to area mode.
                    bool areaVisible = false;
                    if (node != null)
                    {
                        System.Xml.XPath.XPathNavigator nav2 = node.CreateNavigator();
                        // Each areavisible child names one cube in its effectcubeid attribute, and
                        // any such child puts the object in area mode.
                        System.Xml.XPath.XPathNodeIterator it = nav2.Select("child::areavisible");
                        while (it.MoveNext())
                        {
                            System.Xml.XmlNode node3 = ((System.Xml.IHasXmlNode)it.Current).GetNode();
                            areaVisible = true;
                            string effectId = XmlRW.GetAString(node3, "effectcubeid");
                            effectcubeIds.Add(effectId);
                        }
                        // The first object sets the controls outright. Later objects are only
                        // compared against what is already shown.
                        if (i == 0)
                        {
                            radioButtonEverywhere.Checked = !areaVisible;
                            radioButtonArea.Checked = areaVisible;
                            bool skip = false;
                            // skip starts false, so false is what remains if the call leaves it
                            // unchanged.
                            XmlRW.GetBooleanProperty(node, "skipupdatewheninvisible", ref skip);
                            checkBoxSkipUpdate.Checked = skip;
                        }
                        else
                        {
                            // Objects disagree on visibility. Area mode wins so that the union of
                            // their cubes can be shown and edited together.
                            if (radioButtonArea.Checked != areaVisible)
                            {
                                radioButtonEverywhere.Checked = false;
                                radioButtonArea.Checked = true;
                            }
                            bool skip = false;
                            XmlRW.GetBooleanProperty(node, "skipupdatewheninvisible", ref skip);
                            // Mixed skip values show as indeterminate. OK then leaves each
                            // object's own skip value untouched.
                            if (checkBoxSkipUpdate.Checked != skip)
                            {
                                checkBoxSkipUpdate.CheckState = CheckState.Indeterminate;
                            }
                        }
                    }
                    // The keyframe node is a second source for the same settings, and here the
                    // skip value is read from node2 rather than from node.
                    if (node2 != null)
                    {
                        XmlNode prop = XmlRW.FastGetNode(node2, "child::prop[attribute::id=\"areaVisibility\"]");
                        if (prop != null)
                        {
                            string s = XmlRW.GetAString(prop, "value");
                            // An empty value adds no cubes and leaves areaVisible as the
                            // areavisible children set it.
                            if (s.Length > 0)
                            {
                                // The keyframe property is read after the legacy areavisible
                                // children, and areaVisible is not reset between them, so an
                                // object counts as area-visible if either source says so. For the
                                // first object this block's radio settings replace the ones set
                                // above.
                                areaVisible = true;
                                // Example: "cube1, cube2" splits into "cube1" and " cube2", and
                                // Trim yields the ids cube1 and cube2. Repeated ids across objects
                                // are harmless, because the list below only tests Contains.
                                string[] ss = s.Split(new char[] { ',' });
                                foreach (string ss1 in ss)
                                {
                                    string effectId = ss1.Trim();
                                    effectcubeIds.Add(effectId);
                                }
                            }
                        }
                        // This runs for the first object even after the node block above ran, so
                        // the keyframe node's skip value replaces the one read from the object
                        // element.
                        if (i == 0)
                        {
                            radioButtonEverywhere.Checked = !areaVisible;
                            radioButtonArea.Checked = areaVisible;
                            bool skip = false;
                            XmlRW.GetBooleanProperty(node2, "skipupdatewheninvisible", ref skip);
                            checkBoxSkipUpdate.Checked = skip;
                        }
                        else
                        {
                            // For later objects the mismatch rule repeats, so a disagreement found
                            // through either source switches the dialog to area mode.
                            if (radioButtonArea.Checked != areaVisible)
                            {
                                radioButtonEverywhere.Checked = false;
                                radioButtonArea.Checked = true;
                            }
                            bool skip = false;
                            XmlRW.GetBooleanProperty(node2, "skipupdatewheninvisible", ref skip);
                            // Once set, indeterminate is not cleared by later objects: it reads as
                            // Checked true, and the only assignment in this branch sets it to
                            // Indeterminate again.
                            if (checkBoxSkipUpdate.Checked != skip)
                            {
                                checkBoxSkipUpdate.CheckState = CheckState.Indeterminate;
                            }
                        }
                    }
                }
            }
            // Cubes come from the whole scene rather than from the selection, so cubes that no
            // selected object uses still appear, unticked.
            System.Xml.XPath.XPathNavigator nav = se.SceneWorld.pck.Root.CreateNavigator();
            // Every object whose type is effectcube, in any letter case, becomes an entry, ticked
            // if a selected object refers to it.
            System.Xml.XPath.XPathNodeIterator it2 = nav.Select("descendant::object");
            while (it2.MoveNext())
            {
                System.Xml.XmlNode n = ((System.Xml.IHasXmlNode)it2.Current).GetNode();
                string id = it2.Current.GetAttribute("id", "");
                string type = it2.Current.GetAttribute("type", "");
                switch (type.ToLower())
                {
                    case "effectcube":
                        {
                            // Contains compares ids exactly and case-sensitively against the
                            // collected references.
                            if (effectcubeIds.Contains(id))
                                checkedListBoxArea.Items.Add(id, CheckState.Checked);
                            else
                                checkedListBoxArea.Items.Add(id, CheckState.Unchecked);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Applies the same dialog state to every selected object that has an ObjectInfo, without
        /// comparing it against the object's earlier values.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < se.Som.Selection.Count; ++i)
            {
                ObjectInfo info = se.SceneWorld.SelectionInfo(i);
                if (info != null)
                {
                    XmlNode node = XmlRW.FastGetNode(se.SceneWorld.pck.Root, "descendant::object[attribute::id=\"" + info.id + "\"]");
                    XmlNode node2 = se.SceneWorld.EditKeyframeNode(node, true);    // This will do whatever's safest with the selection,
                                                                                    // and return the actual node we should be affecting
                    System.Xml.XPath.XPathNavigator nav2 = node.CreateNavigator();
                    System.Xml.XPath.XPathNodeIterator it = nav2.Select("child::areavisible");
                    // Matches are collected first and removed afterwards, so the document is not
                    // changed while the XPath iterators are walking it.
                    List<XmlNode> nodes = new List<XmlNode>();
                    while (it.MoveNext())
                    {
                        XmlNode node3 = ((System.Xml.IHasXmlNode)it.Current).GetNode();
                        nodes.Add(node3);
                    }
                    // The areaVisibility property is looked for on the node returned by
                    // EditKeyframeNode, which may be a different node from the object element
                    // searched above.
                    nav2 = node2.CreateNavigator();
                    it = nav2.Select("child::prop[attribute::id=\"areaVisibility\"]");
                    while (it.MoveNext())
                    {
                        XmlNode node4 = ((System.Xml.IHasXmlNode)it.Current).GetNode();
                        nodes.Add(node4);
                    }
                    // Both the legacy areavisible children and the old areaVisibility property are
                    // cleared. With Everywhere selected nothing is written back, which makes the
                    // object visible everywhere.
                    foreach (XmlNode n in nodes)
                        n.ParentNode.RemoveChild(n);
                    // Area mode writes all ticked cubes into one comma-separated property. No
                    // areavisible child elements are written back.
                    if (radioButtonArea.Checked)
                    {
                        string s = string.Empty;
                        // Ticked cubes are joined with ", ", e.g. "cube1, cube2". Load splits this
                        // on ',' and trims each part.
                        foreach (string item in checkedListBoxArea.CheckedItems)
                        {
                            if (s.Length == 0)
                                s = item;
                            else
                                s += ", " + item;
                        }
                        // If no cube is ticked this writes an empty string, and Load treats an
                        // empty value as visible everywhere.
                        XmlRW.SetStringProperty(node2, "areaVisibility", s);
                    }
                    // Indeterminate means the selection had mixed values, so each object keeps its
                    // own setting.
                    if (checkBoxSkipUpdate.CheckState != CheckState.Indeterminate)
                        XmlRW.SetBooleanProperty(node2, "skipUpdateWhenAreaInvisible", checkBoxSkipUpdate.Checked);

                }
            }
            // Called once after all selected objects are updated, even when none of them had an
            // ObjectInfo.
            se.ChangedDoc("Edit Area Visibility");
        }

        /// <summary>
        /// Ticking a cube only makes sense in area mode, so any click in the list selects that
        /// mode.
        /// </summary>
        private void checkedListBoxArea_Click(object sender, EventArgs e)
        {
            // Even a click that lands on no item switches the mode. Ticking itself is handled by
            // CheckOnClick.
            radioButtonEverywhere.Checked = false;
            radioButtonArea.Checked = true;
        }
    }
}

/*
 * A dialog that edits one sounddef element in the scene editor's in-memory XML document, chosen by
 * the id in SoundDefId. Link must run before the form loads, because the Load handler reads the
 * document through the linked editor and UpdateMenus checks the editor's type. RefreshData copies
 * attributes into the controls, starting from built-in defaults. CommitData, run by OK, writes the
 * controls back and tells the editor the document changed. The checkbox and radio handlers keep
 * the dependent controls enabled in step with the current choices.
 */
using System.ComponentModel;
using System.Data.SqlClient;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Microsoft.Win32;
using DXStudio.Gadgets;

namespace DXStudio
{
    public class SoundProperties : System.Windows.Forms.Form
    {
        /// <summary>
        /// Editor whose document and scene world this dialog edits; set by Link and used by every
        /// data and enable-state method.
        /// </summary>
        private SceneEditBaseForm se;
        /// <summary>
        /// Id of the sounddef element to edit, inserted into the XPath predicate used for lookup.
        /// </summary>
        private string sounddefid;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DXStudio.Gadgets.GroupPanel groupPanel2;
        private DXStudio.Gadgets.GroupPanel groupPanel1;
        private System.Windows.Forms.RadioButton radioButtonSimple;
        private System.Windows.Forms.RadioButton radioButtonPositioned;
        private DXStudio.Instruments.ResourcePickerControl resourcePickerControlSound;
        private System.Windows.Forms.CheckBox checkBoxLooped;
        private System.Windows.Forms.Label label2;
        private DXStudio.Instruments.ResourcePickerControl resourcePickerControlOutro;
        private System.Windows.Forms.Label label1;
        private DXStudio.Instruments.ResourcePickerControl resourcePickerControlIntro;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlRange;
        private System.Windows.Forms.Label labelRange;
        private DXStudio.Gadgets.GroupPanel groupPanel3;
        private System.Windows.Forms.Label labelPolyphony;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlPolyphony;

        /// <summary>
        /// Setting the id also retitles the window, so id boom gives "Sound Properties - 'boom'".
        /// </summary>
        public string SoundDefId { get { return sounddefid; } set { sounddefid = value; Text = "Sound Properties - '" + sounddefid + "'"; } }

        public SoundProperties()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Points all three resource pickers at the editor's scene world and then re-evaluates
        /// which controls are enabled.
        /// </summary>
        public void Link(SceneEditBaseForm se)
        {
            this.se = se;
            resourcePickerControlSound.Link(se.SceneWorld);
            resourcePickerControlIntro.Link(se.SceneWorld);
            resourcePickerControlOutro.Link(se.SceneWorld);
            UpdateMenus();
        }

        private void SoundProperties_Load(object sender, System.EventArgs e)
        {
            RefreshData();
            UpdateMenus();
        }

        public void RefreshData()
        {
            // If no sounddef with this id exists, the controls keep whatever values they already
            // hold.
            XmlNode node = XmlRW.FastGetNode(se.MemPack.Root, "child::sounddef[attribute::id=\"" + sounddefid + "\"]");
            if (node == null) return;

            // These are the values used when an attribute is not read in, for example range 1000
            // and polyphony 1.
            bool loop = false;
            bool usesimple = true;
            string src = string.Empty;
            string intro = string.Empty;
            string outro = string.Empty;
            float range = 1000;
            int polyphony = 1;

            // Only "positioned", in any letter case, selects positioned mode; any other usage
            // value leaves the sound as simple.
            if (0 == string.Compare(XmlRW.GetAString(node, "usage"), "positioned", System.StringComparison.InvariantCultureIgnoreCase))
            {
                usesimple = false;
            }

            src = XmlRW.GetAString(node, "src");
            XmlRW.GetBooleanProperty(node, "loop", ref loop);

            XmlRW.GetStringSrcProperty(node, "loopintro", ref intro);
            XmlRW.GetStringSrcProperty(node, "loopoutro", ref outro);

            XmlRW.GetFloatProperty(node, "range", ref range);
            XmlRW.GetIntProperty(node, "polyphony", ref polyphony);

            valueSpinnerControlRange.Value = range;
            valueSpinnerControlPolyphony.Value = polyphony;
            // Changing Checked fires the radio CheckedChanged handlers, so UpdateMenus reruns and
            // the enable states follow the loaded mode.
            radioButtonSimple.Checked = usesimple;
            radioButtonPositioned.Checked = !usesimple;

            resourcePickerControlSound.Resource = src;
            resourcePickerControlIntro.Resource = intro;
            resourcePickerControlOutro.Resource = outro;
            checkBoxLooped.Checked = loop;
        }

        public void CommitData()
        {
            // Uses the same lookup as RefreshData; if the node is missing, nothing is written and
            // no change is recorded.
            XmlNode node = XmlRW.FastGetNode(se.MemPack.Root, "child::sounddef[attribute::id=\"" + sounddefid + "\"]");
            if (node == null) return;

            XmlRW.SetAString(node, "src", resourcePickerControlSound.Resource);
            XmlRW.SetAString(node, "usage", (radioButtonPositioned.Checked) ? "positioned" : "simple");
            XmlRW.SetBooleanProperty(node, "loop", checkBoxLooped.Checked);
            // Intro and outro are stored only for looped sounds; unlooping writes empty values for
            // both, which discards any earlier picks.
            if (checkBoxLooped.Checked == true)
            {
                XmlRW.SetStringSrcProperty(node, "loopintro", resourcePickerControlIntro.Resource);
                XmlRW.SetStringSrcProperty(node, "loopoutro", resourcePickerControlOutro.Resource);
            }
            else
            {
                XmlRW.SetStringSrcProperty(node, "loopintro", "");
                XmlRW.SetStringSrcProperty(node, "loopoutro", "");
            }
            XmlRW.SetFloatProperty(node, "range", valueSpinnerControlRange.Value);
            // The spinner is limited to 1 through 16 with no decimals, so the int cast keeps the
            // shown value.
            XmlRW.SetIntProperty(node, "polyphony", (int)(valueSpinnerControlPolyphony.Value));
            // Registers the edit with the editor under this label.
            se.ChangedDoc("Edit Sound Properties");
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            // buttonOK has DialogResult.OK, so the dialog closes after this commit.
            CommitData();
        }

        private void checkBoxLooped_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateMenus();
        }

        private void UpdateMenus() 
        {
            // Intro and outro pickers are usable only when looping, and the range controls only in
            // positioned mode.
            resourcePickerControlIntro.Enabled = checkBoxLooped.Checked;
            resourcePickerControlOutro.Enabled = checkBoxLooped.Checked;
            valueSpinnerControlRange.Enabled = radioButtonPositioned.Checked;
            labelRange.Enabled = radioButtonPositioned.Checked;
            // Requires the exact type, so positioned mode stays disabled for any other editor
            // type, including a subclass of SceneEdit3DForm.
            radioButtonPositioned.Enabled = (se.GetType() == typeof(SceneEdit3DForm));
        }

        private void resourcePickerControlSound_SceneModified(object sender, System.EventArgs e)
        {
            // Relinking re-points every picker at the editor's scene world after a picker reports
            // a scene change.
            Link(se);
        }

        private void resourcePickerControlIntro_SceneModified(object sender, System.EventArgs e)
        {
            Link(se);
        }

        private void resourcePickerControlOutro_SceneModified(object sender, System.EventArgs e)
        {
            Link(se);
        }

        private void resourcePickerControlSound_Load(object sender, System.EventArgs e)
        {

        }

        private void radioButtonPositioned_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateMenus();
        }

        private void radioButtonSimple_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateMenus();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer-owned components only on an explicit dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            panelEx1 = new DevComponents.DotNetBar.PanelEx();
            buttonOK = new DevComponents.DotNetBar.ButtonX();
            buttonCancel = new DevComponents.DotNetBar.ButtonX();
            groupPanel3 = new DXStudio.Gadgets.GroupPanel();
            checkBoxLooped = new System.Windows.Forms.CheckBox();
            resourcePickerControlSound = new DXStudio.Instruments.ResourcePickerControl();
            groupPanel2 = new DXStudio.Gadgets.GroupPanel();
            label2 = new System.Windows.Forms.Label();
            resourcePickerControlOutro = new DXStudio.Instruments.ResourcePickerControl();
            label1 = new System.Windows.Forms.Label();
            resourcePickerControlIntro = new DXStudio.Instruments.ResourcePickerControl();
            groupPanel1 = new DXStudio.Gadgets.GroupPanel();
            labelRange = new System.Windows.Forms.Label();
            valueSpinnerControlRange = new DXStudio.Gadgets.ValueSpinnerControl();
            radioButtonSimple = new System.Windows.Forms.RadioButton();
            radioButtonPositioned = new System.Windows.Forms.RadioButton();
            valueSpinnerControlPolyphony = new DXStudio.Gadgets.ValueSpinnerControl();
            labelPolyphony = new System.Windows.Forms.Label();
            panelEx1.SuspendLayout();
            groupPanel3.SuspendLayout();
            groupPanel2.SuspendLayout();
            groupPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // panelEx1
            // 
            panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            panelEx1.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.Black;
            panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            panelEx1.Controls.Add(groupPanel3);
            panelEx1.Controls.Add(groupPanel2);
            panelEx1.Controls.Add(groupPanel1);
            panelEx1.Controls.Add(buttonOK);
            panelEx1.Controls.Add(buttonCancel);
            panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            panelEx1.Location = new System.Drawing.Point(0, 0);
            panelEx1.Name = "panelEx1";
            panelEx1.Size = new System.Drawing.Size(375, 655);
            panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            panelEx1.Style.GradientAngle = 90;
            panelEx1.TabIndex = 1;
            // 
            // buttonOK
            // 
            buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonOK.Location = new System.Drawing.Point(207, 620);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(75, 23);
            buttonOK.TabIndex = 3;
            buttonOK.Text = "OK";
            buttonOK.Click += new System.EventHandler(buttonOK_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(288, 620);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(75, 23);
            buttonCancel.TabIndex = 4;
            buttonCancel.Text = "Cancel";
            // 
            // groupPanel3
            // 
            groupPanel3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupPanel3.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            groupPanel3.BorderTextColor = System.Drawing.Color.FromArgb(44, 55, 92);
            groupPanel3.Controls.Add(checkBoxLooped);
            groupPanel3.Controls.Add(resourcePickerControlSound);
            groupPanel3.Location = new System.Drawing.Point(11, 198);
            groupPanel3.Name = "groupPanel3";
            groupPanel3.Size = new System.Drawing.Size(352, 149);
            groupPanel3.TabIndex = 12;
            groupPanel3.TabStop = false;
            groupPanel3.Text = "Sound Data (single shot or main loop content)";
            // 
            // checkBoxLooped
            // 
            checkBoxLooped.AutoSize = true;
            checkBoxLooped.Location = new System.Drawing.Point(16, 124);
            checkBoxLooped.Name = "checkBoxLooped";
            checkBoxLooped.Size = new System.Drawing.Size(62, 17);
            checkBoxLooped.TabIndex = 10;
            checkBoxLooped.Text = "Looped";
            checkBoxLooped.UseVisualStyleBackColor = true;
            checkBoxLooped.CheckedChanged += checkBoxLooped_CheckedChanged;
            // 
            // resourcePickerControlSound
            // 
            resourcePickerControlSound.AllowNone = true;
            resourcePickerControlSound.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            resourcePickerControlSound.Filter = Instruments.ResourcePickerControl.ResourceFilter.Sounds;
            resourcePickerControlSound.Location = new System.Drawing.Point(16, 28);
            resourcePickerControlSound.Name = "resourcePickerControlSound";
            resourcePickerControlSound.Resource = "";
            resourcePickerControlSound.Size = new System.Drawing.Size(318, 90);
            resourcePickerControlSound.TabIndex = 8;
            resourcePickerControlSound.SceneModified += resourcePickerControlSound_SceneModified;
            resourcePickerControlSound.Load += resourcePickerControlSound_Load;
            // 
            // groupPanel2
            // 
            groupPanel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupPanel2.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            groupPanel2.BorderTextColor = System.Drawing.Color.FromArgb(44, 55, 92);
            groupPanel2.Controls.Add(label2);
            groupPanel2.Controls.Add(resourcePickerControlOutro);
            groupPanel2.Controls.Add(label1);
            groupPanel2.Controls.Add(resourcePickerControlIntro);
            groupPanel2.Location = new System.Drawing.Point(11, 353);
            groupPanel2.Name = "groupPanel2";
            groupPanel2.Size = new System.Drawing.Size(352, 261);
            groupPanel2.TabIndex = 7;
            groupPanel2.TabStop = false;
            groupPanel2.Text = "Intro/Outro";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(13, 144);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(177, 13);
            label2.TabIndex = 9;
            label2.Text = "Outro (played when sound stopping)";
            // 
            // resourcePickerControlOutro
            // 
            resourcePickerControlOutro.AllowNone = true;
            resourcePickerControlOutro.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            resourcePickerControlOutro.Filter = Instruments.ResourcePickerControl.ResourceFilter.Sounds;
            resourcePickerControlOutro.Location = new System.Drawing.Point(16, 160);
            resourcePickerControlOutro.Name = "resourcePickerControlOutro";
            resourcePickerControlOutro.Resource = "";
            resourcePickerControlOutro.Size = new System.Drawing.Size(318, 90);
            resourcePickerControlOutro.TabIndex = 8;
            resourcePickerControlOutro.SceneModified += resourcePickerControlOutro_SceneModified;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(13, 25);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(166, 13);
            label1.TabIndex = 9;
            label1.Text = "Intro (played when sound starting)";
            // 
            // resourcePickerControlIntro
            // 
            resourcePickerControlIntro.AllowNone = true;
            resourcePickerControlIntro.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            resourcePickerControlIntro.Filter = Instruments.ResourcePickerControl.ResourceFilter.Sounds;
            resourcePickerControlIntro.Location = new System.Drawing.Point(16, 41);
            resourcePickerControlIntro.Name = "resourcePickerControlIntro";
            resourcePickerControlIntro.Resource = "";
            resourcePickerControlIntro.Size = new System.Drawing.Size(318, 90);
            resourcePickerControlIntro.TabIndex = 8;
            resourcePickerControlIntro.SceneModified += resourcePickerControlIntro_SceneModified;
            // 
            // groupPanel1
            // 
            groupPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupPanel1.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            groupPanel1.BorderTextColor = System.Drawing.Color.FromArgb(44, 55, 92);
            groupPanel1.Controls.Add(labelPolyphony);
            groupPanel1.Controls.Add(valueSpinnerControlPolyphony);
            groupPanel1.Controls.Add(labelRange);
            groupPanel1.Controls.Add(valueSpinnerControlRange);
            groupPanel1.Controls.Add(radioButtonSimple);
            groupPanel1.Controls.Add(radioButtonPositioned);
            groupPanel1.Location = new System.Drawing.Point(12, 12);
            groupPanel1.Name = "groupPanel1";
            groupPanel1.Size = new System.Drawing.Size(352, 180);
            groupPanel1.TabIndex = 7;
            groupPanel1.TabStop = false;
            groupPanel1.Text = "Sound Usage";
            // 
            // labelRange
            // 
            labelRange.AutoSize = true;
            labelRange.Location = new System.Drawing.Point(31, 75);
            labelRange.Name = "labelRange";
            labelRange.Size = new System.Drawing.Size(70, 13);
            labelRange.TabIndex = 8;
            labelRange.Text = "Range (units)";
            // 
            // valueSpinnerControlRange
            // 
            valueSpinnerControlRange.DecimalPlaces = 3;
            valueSpinnerControlRange.IgnoreDecimalPlaces = 3;
            valueSpinnerControlRange.Location = new System.Drawing.Point(34, 91);
            valueSpinnerControlRange.Max = 1000000F;
            valueSpinnerControlRange.MaximumSize = new System.Drawing.Size(1280, 20);
            valueSpinnerControlRange.Min = 0F;
            valueSpinnerControlRange.MinimumSize = new System.Drawing.Size(32, 20);
            valueSpinnerControlRange.Name = "valueSpinnerControlRange";
            valueSpinnerControlRange.Size = new System.Drawing.Size(104, 20);
            valueSpinnerControlRange.TabIndex = 7;
            valueSpinnerControlRange.UseChanging = false;
            valueSpinnerControlRange.Value = 0F;
            // 
            // radioButtonSimple
            // 
            radioButtonSimple.AutoSize = true;
            radioButtonSimple.Checked = true;
            radioButtonSimple.Location = new System.Drawing.Point(16, 32);
            radioButtonSimple.Name = "radioButtonSimple";
            radioButtonSimple.Size = new System.Drawing.Size(151, 17);
            radioButtonSimple.TabIndex = 6;
            radioButtonSimple.TabStop = true;
            radioButtonSimple.Text = "Simple mono/stereo sound";
            radioButtonSimple.UseVisualStyleBackColor = true;
            radioButtonSimple.CheckedChanged += radioButtonSimple_CheckedChanged;
            // 
            // radioButtonPositioned
            // 
            radioButtonPositioned.AutoSize = true;
            radioButtonPositioned.Location = new System.Drawing.Point(16, 55);
            radioButtonPositioned.Name = "radioButtonPositioned";
            radioButtonPositioned.Size = new System.Drawing.Size(236, 17);
            radioButtonPositioned.TabIndex = 6;
            radioButtonPositioned.Text = "Positioned 3D sound (mono sound data only)";
            radioButtonPositioned.UseVisualStyleBackColor = true;
            radioButtonPositioned.CheckedChanged += radioButtonPositioned_CheckedChanged;
            // 
            // valueSpinnerControlPolyphony
            // 
            valueSpinnerControlPolyphony.DecimalPlaces = 0;
            valueSpinnerControlPolyphony.IgnoreDecimalPlaces = 0;
            valueSpinnerControlPolyphony.Location = new System.Drawing.Point(16, 139);
            valueSpinnerControlPolyphony.Max = 16F;
            valueSpinnerControlPolyphony.MaximumSize = new System.Drawing.Size(1280, 20);
            valueSpinnerControlPolyphony.Min = 1F;
            valueSpinnerControlPolyphony.MinimumSize = new System.Drawing.Size(32, 20);
            valueSpinnerControlPolyphony.Name = "valueSpinnerControlPolyphony";
            valueSpinnerControlPolyphony.Size = new System.Drawing.Size(48, 20);
            valueSpinnerControlPolyphony.TabIndex = 7;
            valueSpinnerControlPolyphony.UseChanging = false;
            valueSpinnerControlPolyphony.Value = 1F;
            // 
            // labelPolyphony
            // 
            labelPolyphony.AutoSize = true;
            labelPolyphony.Location = new System.Drawing.Point(13, 123);
            labelPolyphony.Name = "labelPolyphony";
            labelPolyphony.Size = new System.Drawing.Size(206, 13);
            labelPolyphony.TabIndex = 8;
            labelPolyphony.Text = "Polyphony (maximum simultaneuos voices)";
            // 
            // SoundProperties
            // 
            AcceptButton = buttonOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(375, 655);
            ControlBox = false;
            Controls.Add(panelEx1);
            Name = "SoundProperties";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Sound Properties";
            Load += SoundProperties_Load;
            panelEx1.ResumeLayout(false);
            groupPanel3.ResumeLayout(false);
            groupPanel3.PerformLayout();
            groupPanel2.ResumeLayout(false);
            groupPanel2.PerformLayout();
            groupPanel1.ResumeLayout(false);
            groupPanel1.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}

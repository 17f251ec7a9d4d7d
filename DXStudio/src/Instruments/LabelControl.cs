/*
 * Edits the text-label properties of the objects selected in a scene editor. Link stores the
 * editor and calls LoadData to fill the fields and controls from the first selected object's
 * current keyframe. It then lists the scene's fontdef nodes in the font box and renders the label
 * text as RTF in the rich text box. Font, alignment, colour, lighting and text edits set a group
 * flag and call SaveData(). The ui.* spinners, swatches and check box pass one property name to
 * SaveData(props). Text edits are held back by a 250 ms timer, and the systemchanging flag keeps
 * code-driven control changes from being written back.
 */
using System;
using DXStudio;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using System.Collections.Generic;
using DXStudio.Own3D;
using System.Xml.XPath;



namespace DXStudio.Instruments
{
    /// <summary>
    /// Edits the label properties of the selected objects. Values load from the first selection's
    /// current keyframe and save to the current keyframe of every selected object. Font, colour,
    /// lighting and text go through flags and SaveData(); the ui.* properties go through
    /// SaveData(props).
    /// </summary>
    public class LabelControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Filled by LoadData and GetFields from the keyframe and the form.
        /// </summary>
        public string fontid = string.Empty;
        /// <summary>
        /// Read from the keyframe's font property by LoadData, and written back only by the
        /// resolution rewrite there.
        /// </summary>
        public float wrapwidth = 0.0f;
        /// <summary>
        /// Set by LoadData from the keyframe and by GetFields from the three alignment buttons; the
        /// font group in SaveData writes it out.
        /// </summary>
        public TextAlignValue textalign = TextAlignValue.Left;

        /// <summary>
        /// LoadData fills this from the font property, but GetFields then overwrites it with the V
        /// Space spinner value, so the saved font group takes the spinner's value.
        /// </summary>
        public float linespacing = 1.0f;
        /// <summary>
        /// Plain label text with line breaks held as &lt;br&gt;. ConvertRTFToText fills it from the
        /// box, and ConvertTextToRTF renders it into the box.
        /// </summary>
        private string text = string.Empty;
        /// <summary>
        /// Family of the fontdef whose id matches fontid. GetFields sets it, and it is used only to
        /// pick the preview font.
        /// </summary>
        private string fontfamily = "Arial";

        /// <summary>
        /// Owns the timer, context menu, tool tip and image list, so Dispose releases them
        /// together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DXStudio.Gadgets.ColorSwatchControl colorSwatchControlBorderCol;
        private DXStudio.Gadgets.ColorSwatchControl colorSwatchControlBackgroundCol;
        private DXStudio.Gadgets.ColorSwatchControl colorSwatchControlForegroundCol;

        private System.Windows.Forms.Label label13;

        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlBorderWidth;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlBoundWidth;

        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerCharSpacing;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerSpacing;


        /// <summary>
        /// Debounce timer for text edits; InitializeComponent sets its 250 ms interval and
        /// TriggerRefresh restarts it.
        /// </summary>
        private System.Windows.Forms.Timer timerUpdate;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Shows the label text as a preview, and the user edits the text here.
        /// </summary>
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlMinWidth;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// When cleared, the preview uses Arial instead of the chosen fontdef's family; the saved
        /// fontid is not affected.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxShowActualFont;
        private System.Windows.Forms.RadioButton radioButtonAlignCentre;
        private ImageList imageListAlign;
        private System.Windows.Forms.RadioButton radioButtonAlignRight;
        private System.Windows.Forms.RadioButton radioButtonAlignLeft;
        private System.Windows.Forms.ComboBox comboBoxFont;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// InitializeComponent hides this box, but LoadData still sets it and its handler still
        /// saves the lighting group.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxSelfLit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Link shows this only when the linked editor is exactly a SceneEdit2DForm.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxSingleLine;
        /// <summary>
        /// Hidden with its label by InitializeComponent, yet LoadData fills it and its handler
        /// saves ui.textBoundHeight.
        /// </summary>
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlBoundHeight;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel3;

        /// <summary>
        /// Releases the components container, and everything it owns, before the base control
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. panel1 docks at the top and stacks its controls with Dock Top, so the
        /// last control added sits highest. panel2 fills the rest with the rich text box. The
        /// spinner ranges set here limit user input: border thickness runs from 1 to 999, spacing
        /// from 0 to 10, and the bounds from 0 to 65536.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabelControl));
            this.label13 = new System.Windows.Forms.Label();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label17 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.checkBoxShowActualFont = new System.Windows.Forms.CheckBox();
            this.comboBoxFont = new System.Windows.Forms.ComboBox();
            this.radioButtonAlignCentre = new System.Windows.Forms.RadioButton();
            this.imageListAlign = new System.Windows.Forms.ImageList(this.components);
            this.radioButtonAlignRight = new System.Windows.Forms.RadioButton();
            this.radioButtonAlignLeft = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBoxSelfLit = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.valueSpinnerSpacing = new DXStudio.Gadgets.ValueSpinnerControl();
            this.valueSpinnerCharSpacing = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label3 = new System.Windows.Forms.Label();
            this.valueSpinnerControlMinWidth = new DXStudio.Gadgets.ValueSpinnerControl();
            this.valueSpinnerControlBoundHeight = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label4 = new System.Windows.Forms.Label();
            this.valueSpinnerControlBoundWidth = new DXStudio.Gadgets.ValueSpinnerControl();
            this.checkBoxSingleLine = new System.Windows.Forms.CheckBox();
            this.valueSpinnerControlBorderWidth = new DXStudio.Gadgets.ValueSpinnerControl();
            this.colorSwatchControlBorderCol = new DXStudio.Gadgets.ColorSwatchControl();
            this.colorSwatchControlBackgroundCol = new DXStudio.Gadgets.ColorSwatchControl();
            this.colorSwatchControlForegroundCol = new DXStudio.Gadgets.ColorSwatchControl();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Dock = System.Windows.Forms.DockStyle.Top;
            this.label13.Location = new System.Drawing.Point(0, 252);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(58, 13);
            this.label13.TabIndex = 13;
            this.label13.Text = "Min Width:";
            // 
            // timerUpdate
            // 
            this.timerUpdate.Interval = 250;
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.panel2.Controls.Add(this.richTextBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 427);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panel2.Size = new System.Drawing.Size(188, 109);
            this.panel2.TabIndex = 19;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.richTextBox1.DetectUrls = false;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Location = new System.Drawing.Point(0, 1);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(188, 108);
            this.richTextBox1.TabIndex = 30;
            this.richTextBox1.Text = "";
            this.richTextBox1.TextChanged += new System.EventHandler(this.richTextBox1_TextChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pasteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(152, 34);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Image = global::DXStudio.Properties.Resources.paste_24;
            this.pasteToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(151, 30);
            this.pasteToolStripMenuItem.Text = "&Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Dock = System.Windows.Forms.DockStyle.Top;
            this.label17.Location = new System.Drawing.Point(0, 136);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(93, 13);
            this.label17.TabIndex = 9;
            this.label17.Text = "Border Thickness:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Dock = System.Windows.Forms.DockStyle.Top;
            this.label12.Location = new System.Drawing.Point(0, 186);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 13);
            this.label12.TabIndex = 9;
            this.label12.Text = "Bound Width:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Dock = System.Windows.Forms.DockStyle.Top;
            this.label16.Location = new System.Drawing.Point(0, 318);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(48, 13);
            this.label16.TabIndex = 9;
            this.label16.Text = "V Space";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Location = new System.Drawing.Point(0, 102);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Border Col:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.Location = new System.Drawing.Point(0, 68);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Background Col:";
            // 
            // checkBoxShowActualFont
            // 
            this.checkBoxShowActualFont.AutoSize = true;
            this.checkBoxShowActualFont.Checked = true;
            this.checkBoxShowActualFont.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowActualFont.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxShowActualFont.Location = new System.Drawing.Point(0, 393);
            this.checkBoxShowActualFont.Name = "checkBoxShowActualFont";
            this.checkBoxShowActualFont.Size = new System.Drawing.Size(188, 17);
            this.checkBoxShowActualFont.TabIndex = 14;
            this.checkBoxShowActualFont.Text = "Actual Font";
            this.toolTip1.SetToolTip(this.checkBoxShowActualFont, "Display the actual font in this editor");
            this.checkBoxShowActualFont.CheckedChanged += new System.EventHandler(this.checkBoxShowActualFont_CheckedChanged);
            // 
            // comboBoxFont
            // 
            this.comboBoxFont.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFont.Location = new System.Drawing.Point(0, 13);
            this.comboBoxFont.MaxDropDownItems = 15;
            this.comboBoxFont.Name = "comboBoxFont";
            this.comboBoxFont.Size = new System.Drawing.Size(188, 21);
            this.comboBoxFont.TabIndex = 1;
            this.toolTip1.SetToolTip(this.comboBoxFont, "The font definition in the scene to use");
            this.comboBoxFont.SelectedIndexChanged += new System.EventHandler(this.comboBoxFont_SelectedIndexChanged);
            // 
            // radioButtonAlignCentre
            // 
            this.radioButtonAlignCentre.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonAlignCentre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButtonAlignCentre.ImageIndex = 1;
            this.radioButtonAlignCentre.ImageList = this.imageListAlign;
            this.radioButtonAlignCentre.Location = new System.Drawing.Point(27, 3);
            this.radioButtonAlignCentre.Name = "radioButtonAlignCentre";
            this.radioButtonAlignCentre.Size = new System.Drawing.Size(24, 24);
            this.radioButtonAlignCentre.TabIndex = 12;
            this.toolTip1.SetToolTip(this.radioButtonAlignCentre, "Align Centre");
            this.radioButtonAlignCentre.CheckedChanged += new System.EventHandler(this.radioButtonAlignCentre_CheckedChanged);
            // 
            // imageListAlign
            // 
            this.imageListAlign.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListAlign.ImageStream")));
            this.imageListAlign.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListAlign.Images.SetKeyName(0, "");
            this.imageListAlign.Images.SetKeyName(1, "");
            this.imageListAlign.Images.SetKeyName(2, "");
            // 
            // radioButtonAlignRight
            // 
            this.radioButtonAlignRight.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonAlignRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButtonAlignRight.ImageIndex = 2;
            this.radioButtonAlignRight.ImageList = this.imageListAlign;
            this.radioButtonAlignRight.Location = new System.Drawing.Point(51, 3);
            this.radioButtonAlignRight.Name = "radioButtonAlignRight";
            this.radioButtonAlignRight.Size = new System.Drawing.Size(24, 24);
            this.radioButtonAlignRight.TabIndex = 13;
            this.toolTip1.SetToolTip(this.radioButtonAlignRight, "Align Right");
            this.radioButtonAlignRight.CheckedChanged += new System.EventHandler(this.radioButtonAlignRight_CheckedChanged);
            // 
            // radioButtonAlignLeft
            // 
            this.radioButtonAlignLeft.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonAlignLeft.Checked = true;
            this.radioButtonAlignLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButtonAlignLeft.ImageIndex = 0;
            this.radioButtonAlignLeft.ImageList = this.imageListAlign;
            this.radioButtonAlignLeft.Location = new System.Drawing.Point(3, 3);
            this.radioButtonAlignLeft.Name = "radioButtonAlignLeft";
            this.radioButtonAlignLeft.Size = new System.Drawing.Size(24, 24);
            this.radioButtonAlignLeft.TabIndex = 11;
            this.radioButtonAlignLeft.TabStop = true;
            this.toolTip1.SetToolTip(this.radioButtonAlignLeft, "Align Left");
            this.radioButtonAlignLeft.CheckedChanged += new System.EventHandler(this.radioButtonAlignLeft_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Location = new System.Drawing.Point(0, 351);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "Text Alignment:";
            // 
            // checkBoxSelfLit
            // 
            this.checkBoxSelfLit.AutoSize = true;
            this.checkBoxSelfLit.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxSelfLit.Location = new System.Drawing.Point(0, 410);
            this.checkBoxSelfLit.Name = "checkBoxSelfLit";
            this.checkBoxSelfLit.Size = new System.Drawing.Size(188, 17);
            this.checkBoxSelfLit.TabIndex = 15;
            this.checkBoxSelfLit.Text = "Self Lit";
            this.checkBoxSelfLit.Visible = false;
            this.checkBoxSelfLit.CheckedChanged += new System.EventHandler(this.checkBoxSelfLit_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.checkBoxSelfLit);
            this.panel1.Controls.Add(this.checkBoxShowActualFont);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.valueSpinnerSpacing);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.valueSpinnerCharSpacing);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.valueSpinnerControlMinWidth);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.valueSpinnerControlBoundHeight);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.valueSpinnerControlBoundWidth);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.checkBoxSingleLine);
            this.panel1.Controls.Add(this.valueSpinnerControlBorderWidth);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.colorSwatchControlBorderCol);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.colorSwatchControlBackgroundCol);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.colorSwatchControlForegroundCol);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.comboBoxFont);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(188, 427);
            this.panel1.TabIndex = 18;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radioButtonAlignLeft);
            this.panel3.Controls.Add(this.radioButtonAlignRight);
            this.panel3.Controls.Add(this.radioButtonAlignCentre);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 364);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(188, 29);
            this.panel3.TabIndex = 25;
            // 
            // valueSpinnerSpacing
            // 
            this.valueSpinnerSpacing.AutoSize = true;
            this.valueSpinnerSpacing.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerSpacing.DecimalPlaces = 2;
            this.valueSpinnerSpacing.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerSpacing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerSpacing.IgnoreDecimalPlaces = 1;
            this.valueSpinnerSpacing.Location = new System.Drawing.Point(0, 331);
            this.valueSpinnerSpacing.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerSpacing.Max = 10F;
            this.valueSpinnerSpacing.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerSpacing.Min = 0F;
            this.valueSpinnerSpacing.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerSpacing.Name = "valueSpinnerSpacing";
            this.valueSpinnerSpacing.Size = new System.Drawing.Size(188, 20);
            this.valueSpinnerSpacing.TabIndex = 10;
            this.valueSpinnerSpacing.UseChanging = true;
            this.valueSpinnerSpacing.Value = 1F;
            this.valueSpinnerSpacing.ValueChanged += new System.EventHandler(this.valueSpinnerSpacing_ValueChanged);
            // 
            // valueSpinnerCharSpacing
            // 
            this.valueSpinnerCharSpacing.AutoSize = true;
            this.valueSpinnerCharSpacing.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerCharSpacing.DecimalPlaces = 2;
            this.valueSpinnerCharSpacing.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerCharSpacing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerCharSpacing.IgnoreDecimalPlaces = 1;
            this.valueSpinnerCharSpacing.Location = new System.Drawing.Point(0, 298);
            this.valueSpinnerCharSpacing.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerCharSpacing.Max = 10F;
            this.valueSpinnerCharSpacing.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerCharSpacing.Min = 0F;
            this.valueSpinnerCharSpacing.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerCharSpacing.Name = "valueSpinnerCharSpacing";
            this.valueSpinnerCharSpacing.Size = new System.Drawing.Size(188, 20);
            this.valueSpinnerCharSpacing.TabIndex = 9;
            this.valueSpinnerCharSpacing.UseChanging = true;
            this.valueSpinnerCharSpacing.Value = 1F;
            this.valueSpinnerCharSpacing.ValueChanged += new System.EventHandler(this.valueSpinnerCharSpacing_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(0, 285);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "H Space";
            // 
            // valueSpinnerControlMinWidth
            // 
            this.valueSpinnerControlMinWidth.AutoSize = true;
            this.valueSpinnerControlMinWidth.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerControlMinWidth.DecimalPlaces = 2;
            this.valueSpinnerControlMinWidth.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlMinWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerControlMinWidth.IgnoreDecimalPlaces = 2;
            this.valueSpinnerControlMinWidth.Location = new System.Drawing.Point(0, 265);
            this.valueSpinnerControlMinWidth.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlMinWidth.Max = 65536F;
            this.valueSpinnerControlMinWidth.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlMinWidth.Min = 0F;
            this.valueSpinnerControlMinWidth.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlMinWidth.Name = "valueSpinnerControlMinWidth";
            this.valueSpinnerControlMinWidth.Size = new System.Drawing.Size(188, 20);
            this.valueSpinnerControlMinWidth.TabIndex = 8;
            this.valueSpinnerControlMinWidth.UseChanging = true;
            this.valueSpinnerControlMinWidth.Value = 0F;
            this.valueSpinnerControlMinWidth.ValueChanged += new System.EventHandler(this.valueSpinnerControlMinWidth_ValueChanged);
            // 
            // valueSpinnerControlBoundHeight
            // 
            this.valueSpinnerControlBoundHeight.AutoSize = true;
            this.valueSpinnerControlBoundHeight.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerControlBoundHeight.DecimalPlaces = 0;
            this.valueSpinnerControlBoundHeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlBoundHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerControlBoundHeight.IgnoreDecimalPlaces = 0;
            this.valueSpinnerControlBoundHeight.Location = new System.Drawing.Point(0, 232);
            this.valueSpinnerControlBoundHeight.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlBoundHeight.Max = 65536F;
            this.valueSpinnerControlBoundHeight.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlBoundHeight.Min = 0F;
            this.valueSpinnerControlBoundHeight.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlBoundHeight.Name = "valueSpinnerControlBoundHeight";
            this.valueSpinnerControlBoundHeight.Size = new System.Drawing.Size(188, 20);
            this.valueSpinnerControlBoundHeight.TabIndex = 7;
            this.valueSpinnerControlBoundHeight.UseChanging = true;
            this.valueSpinnerControlBoundHeight.Value = 1F;
            this.valueSpinnerControlBoundHeight.Visible = false;
            this.valueSpinnerControlBoundHeight.ValueChanged += new System.EventHandler(this.valueSpinnerControlBoundHeight_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(0, 219);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Bound Height:";
            this.label4.Visible = false;
            // 
            // valueSpinnerControlBoundWidth
            // 
            this.valueSpinnerControlBoundWidth.AutoSize = true;
            this.valueSpinnerControlBoundWidth.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerControlBoundWidth.DecimalPlaces = 0;
            this.valueSpinnerControlBoundWidth.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlBoundWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerControlBoundWidth.IgnoreDecimalPlaces = 0;
            this.valueSpinnerControlBoundWidth.Location = new System.Drawing.Point(0, 199);
            this.valueSpinnerControlBoundWidth.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlBoundWidth.Max = 65536F;
            this.valueSpinnerControlBoundWidth.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlBoundWidth.Min = 0F;
            this.valueSpinnerControlBoundWidth.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlBoundWidth.Name = "valueSpinnerControlBoundWidth";
            this.valueSpinnerControlBoundWidth.Size = new System.Drawing.Size(188, 20);
            this.valueSpinnerControlBoundWidth.TabIndex = 6;
            this.valueSpinnerControlBoundWidth.UseChanging = true;
            this.valueSpinnerControlBoundWidth.Value = 1F;
            this.valueSpinnerControlBoundWidth.ValueChanged += new System.EventHandler(this.valueSpinnerControlBoundWidth_ValueChanged);
            // 
            // checkBoxSingleLine
            // 
            this.checkBoxSingleLine.AutoSize = true;
            this.checkBoxSingleLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxSingleLine.Location = new System.Drawing.Point(0, 169);
            this.checkBoxSingleLine.Name = "checkBoxSingleLine";
            this.checkBoxSingleLine.Size = new System.Drawing.Size(188, 17);
            this.checkBoxSingleLine.TabIndex = 5;
            this.checkBoxSingleLine.Text = "Single Line";
            this.checkBoxSingleLine.UseVisualStyleBackColor = true;
            this.checkBoxSingleLine.CheckedChanged += new System.EventHandler(this.checkBoxSingleLine_CheckedChanged);
            // 
            // valueSpinnerControlBorderWidth
            // 
            this.valueSpinnerControlBorderWidth.AutoSize = true;
            this.valueSpinnerControlBorderWidth.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerControlBorderWidth.DecimalPlaces = 0;
            this.valueSpinnerControlBorderWidth.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlBorderWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerControlBorderWidth.IgnoreDecimalPlaces = 0;
            this.valueSpinnerControlBorderWidth.Location = new System.Drawing.Point(0, 149);
            this.valueSpinnerControlBorderWidth.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlBorderWidth.Max = 999F;
            this.valueSpinnerControlBorderWidth.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlBorderWidth.Min = 1F;
            this.valueSpinnerControlBorderWidth.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlBorderWidth.Name = "valueSpinnerControlBorderWidth";
            this.valueSpinnerControlBorderWidth.Size = new System.Drawing.Size(188, 20);
            this.valueSpinnerControlBorderWidth.TabIndex = 4;
            this.valueSpinnerControlBorderWidth.UseChanging = true;
            this.valueSpinnerControlBorderWidth.Value = 1F;
            this.valueSpinnerControlBorderWidth.ValueChanged += new System.EventHandler(this.valueSpinnerControlBorderWidth_ValueChanged);
            // 
            // colorSwatchControlBorderCol
            // 
            this.colorSwatchControlBorderCol.AllowTransparent = true;
            this.colorSwatchControlBorderCol.Color = System.Drawing.Color.Black;
            this.colorSwatchControlBorderCol.Dock = System.Windows.Forms.DockStyle.Top;
            this.colorSwatchControlBorderCol.Location = new System.Drawing.Point(0, 115);
            this.colorSwatchControlBorderCol.Name = "colorSwatchControlBorderCol";
            this.colorSwatchControlBorderCol.Size = new System.Drawing.Size(188, 21);
            this.colorSwatchControlBorderCol.TabIndex = 3;
            this.colorSwatchControlBorderCol.ColorChanged += new DXStudio.Gadgets.ColorSwatchControl.ColorChangedEventHandler(this.colorSwatchControlBorderCol_ColorChanged);
            // 
            // colorSwatchControlBackgroundCol
            // 
            this.colorSwatchControlBackgroundCol.AllowTransparent = true;
            this.colorSwatchControlBackgroundCol.Color = System.Drawing.Color.Black;
            this.colorSwatchControlBackgroundCol.Dock = System.Windows.Forms.DockStyle.Top;
            this.colorSwatchControlBackgroundCol.Location = new System.Drawing.Point(0, 81);
            this.colorSwatchControlBackgroundCol.Name = "colorSwatchControlBackgroundCol";
            this.colorSwatchControlBackgroundCol.Size = new System.Drawing.Size(188, 21);
            this.colorSwatchControlBackgroundCol.TabIndex = 2;
            this.colorSwatchControlBackgroundCol.ColorChanged += new DXStudio.Gadgets.ColorSwatchControl.ColorChangedEventHandler(this.colorSwatchControlBackgroundCol_ColorChanged);
            // 
            // colorSwatchControlForegroundCol
            // 
            this.colorSwatchControlForegroundCol.AllowTransparent = true;
            this.colorSwatchControlForegroundCol.Color = System.Drawing.Color.Black;
            this.colorSwatchControlForegroundCol.Dock = System.Windows.Forms.DockStyle.Top;
            this.colorSwatchControlForegroundCol.Location = new System.Drawing.Point(0, 47);
            this.colorSwatchControlForegroundCol.Name = "colorSwatchControlForegroundCol";
            this.colorSwatchControlForegroundCol.Size = new System.Drawing.Size(188, 21);
            this.colorSwatchControlForegroundCol.TabIndex = 1;
            this.colorSwatchControlForegroundCol.ColorChanged += new DXStudio.Gadgets.ColorSwatchControl.ColorChangedEventHandler(this.colorSwatchCol_ColorChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Location = new System.Drawing.Point(0, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Foreground Col:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Font:";
            // 
            // LabelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "LabelControl";
            this.Size = new System.Drawing.Size(188, 536);
            this.panel2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public LabelControl()
        {
            // This must come before BackColor is set to Transparent; without this style WinForms
            // rejects a transparent back colour.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Each control gets its starting value before its change handler is attached, so
            // building the form raises no saves. SaveData would return early anyway while se is
            // null.
            InitializeComponent();
            this.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Null until Link is called; LoadData and SaveData do nothing before then.
        /// </summary>
        SceneEditBaseForm se = null;
        /// <summary>
        /// True while code, not the user, is setting controls; change handlers ignore events while
        /// it is set.
        /// </summary>
        private bool systemchanging = false;

        /// <summary>
        /// Each flag marks a group for the next SaveData() call, and SaveData clears them all.
        /// </summary>
        private bool flagsetfont = false;
        private bool flagsetcol = false;
        private bool flagsetlight = false;
        private bool flagsettext = false;

        /// <summary>
        /// Must be called before the control can load or save anything. Calling it again reloads
        /// from the current selection and refills the font list.
        /// </summary>
        public void Link(SceneEditBaseForm thisse)
        {
            se = thisse;
            //Fill form from keyframe
            LoadData();

            // LoadData must run first so fontid is known when choosing the selected entry. The
            // flag keeps the index change from saving back.
            systemchanging = true;
            //List all fontdefs
            XPathNavigator nav = se.MemPack.Root.CreateNavigator();
            // Each fontdef in the scene document, at any depth, becomes one list entry in document
            // order, and the entry text is its id.
            XPathNodeIterator nodeIterator = nav.Select("descendant::fontdef");
            int selind = 0;
            int ind = 0;
            comboBoxFont.Items.Clear();
            while (nodeIterator.MoveNext())
            {
                string id = nodeIterator.Current.GetAttribute("id", "");
                string family = nodeIterator.Current.GetAttribute("family", "");
                // Ids match case-insensitively. With no match, selind stays 0 and the first
                // fontdef is shown, but nothing is written until the user changes it.
                if (id.ToLower() == fontid.ToLower())
                {
                    selind = ind;
                }
                comboBoxFont.Items.Add(id);
                ind += 1;
            }
            if (comboBoxFont.Items.Count > 0)
            {
                // This assignment raises SelectedIndexChanged, and that handler returns because
                // systemchanging is set.
                comboBoxFont.SelectedIndex = selind;
            }
            // Still set while the fields are read back, so the spinners' read does not count
            // as an edit.
            ConvertTextToRTF();
            // From here on, user changes save. If the list is empty, fontid keeps the loaded
            // value, because GetFields copies only a selected entry.
            systemchanging = false;

            // Single Line is only offered for 2D scene editors.
            checkBoxSingleLine.Visible = se.GetType() == typeof(SceneEdit2DForm);
        }

        //Put form values into global variables
        private void GetFields()
        {
            // Reads the V Space spinner, the alignment buttons and the font list into the fields,
            // then looks up the family of the chosen fontdef. If neither Left nor Centre is
            // checked, the final else picks Right.
            linespacing = valueSpinnerSpacing.Value;
            if (radioButtonAlignLeft.Checked == true)
            {
                textalign = TextAlignValue.Left;
            }
            else if (radioButtonAlignCentre.Checked == true)
            {
                textalign = TextAlignValue.Centre;
            }
            else
            {
                textalign = TextAlignValue.Right;
            }
            // With nothing selected in the list, fontid keeps its loaded value.
            if (comboBoxFont.SelectedIndex >= 0)
            {
                fontid = comboBoxFont.SelectedItem.ToString();
            }

            // The family lookup needs the linked scene document. Without one, fontfamily keeps
            // whatever it held before.
            if ((se != null) && (se.MemPack != null) && (se.MemPack.Root != null))
            {
                XPathNavigator nav = se.MemPack.Root.CreateNavigator();
                XPathNodeIterator nodeIterator = nav.Select("descendant::fontdef");
                // If several fontdefs share the id, the last one's family wins. If none match,
                // fontfamily keeps its previous value, which starts as Arial.
                while (nodeIterator.MoveNext())
                {
                    string id = nodeIterator.Current.GetAttribute("id", "");
                    string family = nodeIterator.Current.GetAttribute("family", "");
                    // Ids match case-insensitively, the same way Link picks the selected list
                    // entry.
                    if ((id != null) && (fontid != null) && (id.ToLower() == fontid.ToLower()))
                    {
                        fontfamily = family;
                    }
                }
            }
        }
        //Convert plain text into RTF renderable in RichTextBox
        private void ConvertTextToRTF()
        {
            //Fill temp variables with values from form
            GetFields();

            // GetFields runs before this return, so fields such as fontfamily stay current even
            // when the rebuild is skipped.
            if (richTextBox1.Focused)
            {
                return; //Don't mess with the user's text while they are changing it
            }

            // Stored text marks line breaks as <br>, and ConvertRTFToText does the reverse. So
            // "a<br>b" shows as two lines and saves back unchanged.
            string cleantext = text.Replace("<br>", "\n");

            //Get font details
            string family = fontfamily;
            // Affects the preview only: with Actual Font cleared, the box shows Arial whatever the
            // fontdef family is.
            if (!checkBoxShowActualFont.Checked)
            {
                family = "Arial";
            }
            // The preview is always drawn at 18 pt, whatever resolution the fontdef has.
            float size = 18.0f;

            // The letter becomes the \ql, \qc or \qr control word below, and left is used unless
            // Centre or Right is checked.
            string align = "l";
            if (radioButtonAlignCentre.Checked)
            {
                align = "c";
            }
            else if (radioButtonAlignRight.Checked)
            {
                align = "r";
            }

            //Need to stream text as Unicode to RTF format
            string str = @"{\rtf1\ansi\deff0\deftab360{\fonttbl{\f0\fnil\fcharset0 " + family + ";}}\r\n";
            // Entry 1 of this colour table is black, and \cf1 in the next line selects it for the
            // text.
            str += @"{\colortbl ;\red0\green0\blue0;\red0\green0\blue255;\red0\green128\blue0;\red255\green0\blue0;}\r\n";
            // \fs takes half-points, so the 18 pt preview size becomes \fs36. The \ql, \qc or \qr
            // suffix sets the paragraph alignment.
            str += @"\viewkind4\uc1\pard\cf1\lang1033\f0\fs" + ((int)(size * 2)).ToString() + @"\q" + align + " ";					//Set font

            string rtfsafestr = "";
            for (int i = 0; i < cleantext.Length; i++)
            {
                char c = cleantext[i];
                string s = string.Format("\\u{0:d4}?", (int)c);
                rtfsafestr += s;
            }
            str += rtfsafestr; //Set display text as unicode

            // Save cursor, selection and control state here.
            systemchanging = true;
            // systemchanging stays set across the Rtf assignment so the TextChanged it raises does
            // not mark the text dirty and restart the save timer.
            int startcurs = richTextBox1.SelectionStart;
            int lencurs = richTextBox1.SelectionLength;
            richTextBox1.Rtf = str;
            // Restore cursor, selection and state here.
            if (startcurs < 0) startcurs = 0;
            if (lencurs < 0) lencurs = 0;
            richTextBox1.SelectionStart = startcurs;
            richTextBox1.SelectionLength = lencurs;
            systemchanging = false;
        }
        //Convert text in RichTextBox back into plain text
        private void ConvertRTFToText()
        {
            // Text, not Rtf, is read, so any formatting in pasted rich text is dropped.
            string rtf = richTextBox1.Text;
            // Each \n becomes <br>, so a box showing "a" and "b" on two lines is stored as
            // "a<br>b".
            text = rtf.Replace("\n", "<br>");
        }

        //Load up the form values with the attributes from the current keyframe
        private void LoadData()
        {
            // Without a linked editor, or later without a selection, the fields and controls keep
            // their current values. systemchanging is also left untouched.
            if (se == null) return;
            // The form shows only the first selected object, while saves apply to every selected
            // one.
            ObjectInfo objinfo = se.SceneWorld.SelectionInfo(0);
            if (objinfo == null) return;
            // Setting control values below raises their change events; the flag stops those from
            // writing back.
            systemchanging = true;

            // Reset to defaults so values from a previously shown object do not carry over when
            // this keyframe lacks them.
            wrapwidth = 0.0f;
            fontid = string.Empty;
            text = string.Empty;
            textalign = TextAlignValue.Left;
            // Starts at 0, so the reprojection below runs only if GetFontProperty sets a positive
            // resolution.
            float fontres = 0;
            linespacing = 1;
            // The object node is found anywhere in the scene by its id attribute, and its current
            // edit keyframe is then taken from it.
            XmlNode objnode = XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + objinfo.id + "\"]");
            XmlNode keynode = se.SceneWorld.EditKeyframeNode(objnode, false);

            XmlRW.GetFontProperty(keynode, "font", ref fontid, ref textalign, ref fontres, ref wrapwidth, ref linespacing);
            // This XPath lookup matches the id exactly as stored, while Link and GetFields compare
            // ids case-insensitively.
            XmlNode fontdef = XmlRW.FastGetNode(se.MemPack.Root, "descendant::fontdef[attribute::id=\"" + fontid + "\"]");
            // With no matching fontdef, res equals fontres and the ratio below is 1, so the sizes
            // do not change.
            float res = fontres;	//set default resolution to text resolution
            if (fontdef != null)
            {
                res = XmlRW.GetAFloat(fontdef, "resolution");	//can get the actual res of the font otherwise
            }
            // These stored bounds are used as they are unless the reprojection block below
            // replaces them.
            float textwidth = XmlRW.GetPropFloat(keynode, "ui.textBoundWidth", 0);
            float textheight = XmlRW.GetPropFloat(keynode, "ui.textBoundHeight", 0);

            //When font resolution changes because user changed standard fonts, need to reproject values of scale and boundWidth
            //(and boundHeight) AND font definition (but not wordWrap)
            if (fontres > 0)
            {
                // Scale and bounds are reprojected in opposite directions so the label keeps its
                // size on screen. With a fontres of 32 and a fontdef resolution of 64, scale is
                // multiplied by 0.5 and both bounds by 2.
                Vector2 scale = new Vector2(1, 1);
                XmlRW.GetVector2Property(keynode, "scale", ref scale);
                scale.X *= fontres / res;
                scale.Y *= fontres / res;
                XmlRW.SetVector2Property(keynode, "scale", scale);

                // set font should change both font resolution and wordWrap - so cannot use this to change resolution
                XmlRW.SetFontProperty(keynode, "font", fontid, textalign, 0.0f, wrapwidth, linespacing);
                // The rewrite above passes 0 in the slot that GetFontProperty reads into fontres,
                // so a later load finds fontres at 0 and skips this block instead of scaling a
                // second time.
                textwidth = (XmlRW.GetPropFloat(keynode, "ui.textBoundWidth", 0) * res) / fontres;
                // The bounds are read again from the keyframe and scaled by res / fontres, the
                // inverse of the scale change above.
                textheight = (XmlRW.GetPropFloat(keynode, "ui.textBoundHeight", 0) * res) / fontres;
                XmlRW.SetPropFloat(keynode, "ui.textBoundWidth", textwidth);
                XmlRW.SetPropFloat(keynode, "ui.textBoundHeight", textheight);
            }

            // Starts as white, which the swatch keeps showing if GetColourProperty leaves the
            // value unchanged.
            Color fontCol = Color.White;
            XmlRW.GetColourProperty(keynode, "colour", ref fontCol);
            colorSwatchControlForegroundCol.Color = (System.Drawing.Color)fontCol;

            XmlRW.GetStringProperty(objnode, "text", ref text);
            // The keyframe text is read last so that, where present, it takes precedence over the
            // object's text.
            XmlRW.GetStringProperty(keynode, "text", ref text);

            // The bound spinners show the values after any reprojection, not a fresh read of the
            // keyframe.
            valueSpinnerControlBoundWidth.Value = textwidth;
            valueSpinnerControlBoundHeight.Value = textheight;

            valueSpinnerControlBorderWidth.Value = XmlRW.GetPropFloat(keynode, "ui.textBorderWidth", 0.0f);
            valueSpinnerControlMinWidth.Value = XmlRW.GetPropFloat(keynode, "ui.textMinimumWidth", 0.0f);

            // The spinner shows the ui.textLineSpacing property, not the font property's
            // linespacing read above. GetFields later copies this spinner into linespacing.
            valueSpinnerSpacing.Value = XmlRW.GetPropFloat(keynode, "ui.textLineSpacing", 1.0f);
            valueSpinnerCharSpacing.Value = XmlRW.GetPropFloat(keynode, "ui.textCharSpacing", 1.0f);

            // The default is white with zero alpha, i.e. fully transparent.
            colorSwatchControlBackgroundCol.Color = XmlRW.GetPropColour(keynode, "ui.textBackgroundCol", System.Drawing.Color.FromArgb((int)0, 255, 255, 255));
            colorSwatchControlBorderCol.Color = XmlRW.GetPropColour(keynode, "ui.textBorderCol", System.Drawing.Color.FromArgb((int)0, 255, 255, 255));

            checkBoxSingleLine.Checked = XmlRW.GetPropBool(keynode, "ui.textSingleLine", false);

            // Checking a button here also raises CheckedChanged, which is ignored because
            // systemchanging is set. Any other textalign value leaves the buttons as they were.
            switch (textalign)
            {
                case TextAlignValue.Left:
                    radioButtonAlignLeft.Checked = true;
                    break;
                case TextAlignValue.Centre:
                    radioButtonAlignCentre.Checked = true;
                    break;
                case TextAlignValue.Right:
                    radioButtonAlignRight.Checked = true;
                    break;
            }

            bool islit = true;
            // islit starts true, so Self Lit shows cleared when the read leaves the value
            // unchanged.
            XmlRW.GetBooleanProperty(keynode, "lighting", ref islit);
            // The keyframe stores "lighting", which is the opposite of Self Lit.
            checkBoxSelfLit.Checked = !islit;

            systemchanging = false;
        }
        //Save the form values into the current keyframe
        private void SaveData()
        {
            // The parameterless form writes only the groups whose flags are set.
            SaveData(null);
        }

        private void SaveData(List<string> props)
        {
            // Before Link, nothing is read, written or reported.
            if (se == null) return;

            // Read the box before rebuilding it. The rebuild replaces the box content from text,
            // so the other order would lose the user's edit.
            ConvertRTFToText();
            ConvertTextToRTF(); //NOTE this is needed to ensure the font change is reflected in the textbox: otherwise keypad is smaller then text box
            // With no property list, only the groups whose flag is set are written, to every
            // selected object. Each flag is set by the handler whose control changed.
            if (props == null)
            {
                // Se.Som.Selection.Count bounds the loop, and each object is fetched through
                // SceneWorld.SelectionInfo. A null entry, or one without a keyframe node, is
                // skipped.
                for (int i = 0; i < se.Som.Selection.Count; i++)
                {
                    ObjectInfo objinfo = se.SceneWorld.SelectionInfo(i);
                    if (objinfo != null)
                    {
                        XmlNode objnode = XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + objinfo.id + "\"]");
                        XmlNode keynode = se.SceneWorld.EditKeyframeNode(objnode, false);
                        if (keynode != null)
                        {
                            if (flagsetfont)
                            {
                                // Writes fontid, alignment and linespacing from the fields that
                                // GetFields refreshed above. It passes 0 in the two numeric slots
                                // that GetFontProperty reads as resolution and wrap width.
                                XmlRW.SetFontProperty(keynode, "font", fontid, textalign, 0.0f, 0.0f, linespacing);
                            }
                            if (flagsetcol)
                            {
                                // The colour comes straight from the foreground swatch, not from a
                                // field.
                                XmlRW.SetColourProperty(keynode, "colour", colorSwatchControlForegroundCol.Color);
                            }
                            if (flagsetlight)
                            {
                                // Stored as the negation of Self Lit, matching the way LoadData
                                // reads it back.
                                XmlRW.SetBooleanProperty(keynode, "lighting", !checkBoxSelfLit.Checked); 
                            }
                            if (flagsettext)
                            {
                                //NOTE do NOT set text in base object fragment!!! (as the fontdef may be different for each instance)
                                XmlRW.SetStringProperty(keynode, "text", text);
                            }
                        }
                    }
                }
            }
            else
            {
                // Each named property is copied from its control to every selected object. A name
                // with no matching branch below writes nothing.
                foreach (string prop in props)
                {
                    // The outer loop runs over properties and this inner loop over objects, so
                    // each object's keyframe is looked up once per named property.
                    for (int i = 0; i < se.Som.Selection.Count; i++)
                    {
                        ObjectInfo objinfo = se.SceneWorld.SelectionInfo(i);
                        if (objinfo != null)
                        {
                            XmlNode objnode = XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + objinfo.id + "\"]");
                            XmlNode keynode = se.SceneWorld.EditKeyframeNode(objnode, false);
                            if (keynode != null)
                            {
                                // These values are read straight from the controls, so they need
                                // no GetFields step before the write.
                                if (prop == "ui.textBoundWidth")
                                {
                                    XmlRW.SetPropFloat(keynode, prop, valueSpinnerControlBoundWidth.Value);
                                }
                                else if (prop == "ui.textBorderWidth")
                                {
                                    XmlRW.SetPropFloat(keynode, prop, valueSpinnerControlBorderWidth.Value);
                                }
                                else if (prop == "ui.textMinimumWidth")
                                {
                                    XmlRW.SetPropFloat(keynode, prop, valueSpinnerControlMinWidth.Value);
                                }
                                else if (prop == "ui.textLineSpacing")
                                {
                                    XmlRW.SetPropFloat(keynode, prop, valueSpinnerSpacing.Value);
                                }
                                else if (prop == "ui.textCharSpacing")
                                {
                                    XmlRW.SetPropFloat(keynode, prop, valueSpinnerCharSpacing.Value);
                                }
                                else if (prop == "ui.textBackgroundCol")
                                {
                                    XmlRW.SetPropColour(keynode, prop, colorSwatchControlBackgroundCol.Color);
                                }
                                else if (prop == "ui.textBorderCol")
                                {
                                    XmlRW.SetPropColour(keynode, prop, colorSwatchControlBorderCol.Color);
                                }
                                else if (prop == "ui.textBoundHeight")
                                {
                                    XmlRW.SetPropFloat(keynode, prop, valueSpinnerControlBoundHeight.Value);
                                }
                                else if (prop == "ui.textSingleLine")
                                {
                                    XmlRW.SetPropBool(keynode, prop, checkBoxSingleLine.Checked);
                                }
                            }
                        }
                    }
                }
            }

            // Flags are cleared after a flagged write, so the next call writes only what changes
            // after this one. ChangedDoc runs even when nothing was written.
            if (props == null)
            {
                flagsetfont = false;
                flagsetcol = false;
                flagsetlight = false;
                flagsettext = false;
            }
            // Reports the change to the editor under the description Edit Text, both for flagged
            // saves and for property saves.
            se.ChangedDoc("Edit Text");
        }

        /// <summary>
        /// Only the rich text box's TextChanged handler calls this.
        /// </summary>
        private void TriggerRefresh()
        {
            // Stop then Start restarts the 250 ms interval, so typing saves once, 250 ms after the
            // last keystroke.
            timerUpdate.Enabled = true;
            timerUpdate.Stop();
            timerUpdate.Start();
        }


        private void TextEntry_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Pulls the box text and the form state into the fields without writing to any keyframe.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            ConvertRTFToText();
            GetFields();
        }

        private void richTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void richTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void comboBoxFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every handler returns while systemchanging is set, so values loaded by code are not
            // written back.
            if (systemchanging) return;
            // The font group rewrites fontid, alignment and line spacing together, so every
            // selected object gets all three, not just the new font.
            flagsetfont = true;
            SaveData();
        }

        private void comboBoxSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sets the same font flag as the font list, so the whole font group is rewritten.
            if (systemchanging) return;
            flagsetfont = true;
            SaveData();
        }

        private void radioButtonAlignLeft_CheckedChanged(object sender, EventArgs e)
        {
            // When another button is chosen, CheckedChanged fires on both the old and the new
            // button, so one click can call SaveData twice. GetFields reads the buttons each time.
            if (systemchanging) return;
            flagsetfont = true;
            SaveData();
        }

        private void radioButtonAlignCentre_CheckedChanged(object sender, EventArgs e)
        {
            if (systemchanging) return;
            flagsetfont = true;
            SaveData();
        }

        private void radioButtonAlignRight_CheckedChanged(object sender, EventArgs e)
        {
            if (systemchanging) return;
            flagsetfont = true;
            SaveData();
        }

        private void comboBoxSpacing_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the same font flag, so the whole font group is written.
            if (systemchanging) return;
            flagsetfont = true;
            SaveData();
        }

        private void checkBoxShowActualFont_CheckedChanged(object sender, EventArgs e)
        {
            if (systemchanging) return;
            // No flag is set here. SaveData only rebuilds the preview in the chosen font, then
            // reports a document change.
            SaveData();
        }

        private void checkBoxShowActualSize_CheckedChanged(object sender, EventArgs e)
        {
            // Like Actual Font, this saves with no flag set, so only the preview rebuild and the
            // change report happen.
            if (systemchanging) return;
            SaveData();
        }

        private void comboBoxSize_ValueMemberChanged(object sender, EventArgs e)
        {
        }
        private void comboBoxSize_TextChanged(object sender, EventArgs e)
        {
            // Sets the font flag, so each selected object's font group is rewritten.
            if (systemchanging) return;
            flagsetfont = true;
            SaveData();
        }


        private void valueSpinnerWrapWidth_ValueChanged(object sender, EventArgs e)
        {
            if (systemchanging) return;
            flagsetfont = true;
            SaveData();
        }

        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            // Returning before Stop leaves the timer running, so a hidden control retries on each
            // tick until it is shown again.
            if ((!this.Visible) || (this.Disposing)) return;

            // The timer is stopped before saving, so one burst of typing produces one save.
            timerUpdate.Stop();
            // The text handler set flagsettext, so this save writes the text, together with any
            // other group still flagged.
            SaveData();

        }

        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Text edits are debounced through the timer instead of saving on every keystroke.
            if (systemchanging) return;
            flagsettext = true;
            TriggerRefresh();
        }



        /// <summary>
        /// Handles the foreground swatch and writes the colour group.
        /// </summary>
        private void colorSwatchCol_ColorChanged(object sender, EventArgs e)
        {
            if (systemchanging) return;
            flagsetcol = true;
            SaveData();
        }

        private void checkBoxSelfLit_CheckedChanged(object sender, EventArgs e)
        {
            if (systemchanging) return;
            // Sets the lighting flag, so SaveData writes the negated Self Lit state to each
            // selected object.
            flagsetlight = true;
            SaveData();
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Paste changes the box text and raises TextChanged, so the save goes through the
            // timer just as typing does.
            richTextBox1.Paste();
        }


        private void colorSwatchControlBackgroundCol_ColorChanged(object sender, EventArgs e)
        {
            if (systemchanging) return;
            // Property handlers build a one-item list, so only that property is written to each
            // selected object, and the group flags stay as they were.
            List<string> props = new List<string>();
            props.Add("ui.textBackgroundCol");
            SaveData(props);
        }

        private void colorSwatchControlBorderCol_ColorChanged(object sender, EventArgs e)
        {
            if (systemchanging) return;
            List<string> props = new List<string>();
            props.Add("ui.textBorderCol");
            SaveData(props);
        }

        private void colorSwatchControlCursorCol_ColorChanged(object sender, EventArgs e)
        {
            if (systemchanging) return;
            List<string> props = new List<string>();
            props.Add("ui.textCursorCol");
            SaveData(props);
        }

        private void colorSwatchControlSelForegroundCol_ColorChanged(object sender, EventArgs e)
        {
            if (systemchanging) return;
            List<string> props = new List<string>();
            props.Add("ui.textSelectionForegroundCol");
            SaveData(props);
        }

        private void colorSwatchControlSelBackgroundCol_ColorChanged(object sender, EventArgs e)
        {
            if (systemchanging) return;
            List<string> props = new List<string>();
            props.Add("ui.textSelectionBackgroundCol");
            SaveData(props);
        }

        private void valueSpinnerControlBoundWidth_ValueChanged(object sender, EventArgs e)
        {
            if (systemchanging) return;
            // The spinner value is written directly, without the resolution reprojection that
            // LoadData applies when reading.
            List<string> props = new List<string>();
            props.Add("ui.textBoundWidth");
            SaveData(props);
        }

        private void valueSpinnerControlMinWidth_ValueChanged(object sender, EventArgs e)
        {
            if (systemchanging) return;
            // Writes the min width spinner to ui.textMinimumWidth on each selected object.
            List<string> props = new List<string>();
            props.Add("ui.textMinimumWidth");
            SaveData(props);
        }

        private void valueSpinnerSpacing_ValueChanged(object sender, EventArgs e)
        {
            if (systemchanging) return;
            // Writes ui.textLineSpacing now. The font group's linespacing field picks up the same
            // spinner at the next flagged save, through GetFields.
            List<string> props = new List<string>();
            props.Add("ui.textLineSpacing");
            SaveData(props);
        }





        private void textBoxInputFilter_Leave(object sender, EventArgs e)
        {
            if (systemchanging) return;
            List<string> props = new List<string>();
            props.Add("ui.inputFilter");
            SaveData(props);
        }

        private void textBoxPasswordChar_Leave(object sender, EventArgs e)
        {
            if (systemchanging) return;
            List<string> props = new List<string>();
            props.Add("ui.passwordChar");
            SaveData(props);
        }

        private void valueSpinnerCharSpacing_ValueChanged(object sender, EventArgs e)
        {
            if (systemchanging) return;
            // Writes the H Space spinner to ui.textCharSpacing on each selected object.
            List<string> props = new List<string>();
            props.Add("ui.textCharSpacing");
            SaveData(props);
        }

        private void checkBoxBold_CheckedChanged(object sender, EventArgs e)
        {
            if (systemchanging) return;
            List<string> props = new List<string>();
            props.Add("ui.textBold");
            SaveData(props);
        }

        private void checkBoxItalic_CheckedChanged(object sender, EventArgs e)
        {
            if (systemchanging) return;
            List<string> props = new List<string>();
            props.Add("ui.textItalic");
            SaveData(props);
        }

        private void checkBoxUnderline_CheckedChanged(object sender, EventArgs e)
        {
            if (systemchanging) return;
            List<string> props = new List<string>();
            props.Add("ui.textUnderline");
            SaveData(props);
        }

        private void checkBoxEditable_CheckedChanged(object sender, EventArgs e)
        {
            if (systemchanging) return;
            List<string> props = new List<string>();
            props.Add("ui.editable");
            SaveData(props);
        }

        private void valueSpinnerControlBorderWidth_ValueChanged(object sender, EventArgs e)
        {
            if (systemchanging) return;
            // Writes the border thickness spinner to ui.textBorderWidth on each selected object.
            List<string> props = new List<string>();
            props.Add("ui.textBorderWidth");
            SaveData(props);
        }

        private void valueSpinnerControlMaxChars_ValueChanged(object sender, EventArgs e)
        {
            if (systemchanging) return;
            List<string> props = new List<string>();
            props.Add("ui.textMaxChars");
            SaveData(props);
        }

        private void valueSpinnerSize_ValueChanged(object sender, EventArgs e)
        {
            if (systemchanging) return;
            // Sets the font flag, so the whole font group is rewritten.
            flagsetfont = true;
            SaveData();
        }

        private void checkBoxSingleLine_CheckedChanged(object sender, EventArgs e)
        {
            if (systemchanging) return;
            // Writes the Single Line state as a boolean property on each selected object's
            // keyframe.
            List<string> props = new List<string>();
            props.Add("ui.textSingleLine");
            SaveData(props);
        }

        private void valueSpinnerControlBoundHeight_ValueChanged(object sender, EventArgs e)
        {
            if (systemchanging) return;
            // Writes the hidden bound height spinner to ui.textBoundHeight on each selected
            // object.
            List<string> props = new List<string>();
            props.Add("ui.textBoundHeight");
            SaveData(props);
        }
    }
}

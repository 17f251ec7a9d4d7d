/*
 * Edits a list element's settings for the scene editor's current selection and writes changes back
 * into the scene's XML. Link keeps the editor form, has LoadData read the first selected object's
 * keyframe node into fields and controls, then fills the font box from the scene's fontdef
 * elements. While systemchanging is clear, change handlers either raise a flag and call SaveData
 * for font, colour, lighting and text, or pass it a one-key list for a single "ui." property.
 * Items box edits wait on a 250 ms timer. Each save writes to every selected object with a
 * keyframe node, then reports a document change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

using DevComponents.DotNetBar;

namespace DXStudio.Instruments
{
	/// <summary>
	/// Editor panel for a list element. It reads from the first selected object and writes every
	/// change to all selected objects.
	/// </summary>
	public class ListControl : UserControl
	{
		/// <summary>
		/// Owns the context menu, align image list, tooltip and update timer, which are not child
		/// controls, so Dispose can release them through this container.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton radioButtonAlignLeft;
		private System.Windows.Forms.RadioButton radioButtonAlignCentre;
		private System.Windows.Forms.RadioButton radioButtonAlignRight;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboBoxFont;
		private DXStudio.Gadgets.ColorSwatchControl colorSwatchControlForegroundCol;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Timer timerUpdate;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox checkBoxSelfLit;
		private System.Windows.Forms.ToolTip toolTip1;
		private DXStudio.Gadgets.ColorSwatchControl colorSwatchControlSelForegroundCol;
		private DXStudio.Gadgets.ColorSwatchControl colorSwatchControlBorderCol;
		private DXStudio.Gadgets.ColorSwatchControl colorSwatchControlBackgroundCol;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private DXStudio.Gadgets.ColorSwatchControl colorSwatchControlSelBackgroundCol;
		private System.Windows.Forms.Label label13;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlBoundWidth;
		private System.Windows.Forms.Label label11;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlMinWidth;
		private System.Windows.Forms.Label label12;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerCharSpacing;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ImageList imageListAlign;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlBorderWidth;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Button button1;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlMaxRows;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox textBoxItems;
		private DXStudio.Gadgets.ColorSwatchControl colorSwatchControlBarCol;
		private System.Windows.Forms.Label label15;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlScrollProp;
		private System.Windows.Forms.Label label16;

		/// <summary>
		/// Font settings shared by LoadData, GetFields and SaveData. LoadData resets them to these
		/// same defaults before each read, and GetFields overwrites textalign and fontid from the
		/// controls.
		/// </summary>
		public string fontid = String.Empty;
		public float wrapwidth = 0f;
		public TextAlignValue textalign = TextAlignValue.Left;
		public float linespacing = 1f;
		
		/// <summary>
		/// The items in stored form, joined by "&lt;br&gt;". SaveData rebuilds it from the box
		/// through ConvertRTFToText before writing.
		/// </summary>
		private string text = String.Empty;
		/// <summary>
		/// Set by GetFields to the family of the fontdef whose id matches fontid. With no match, it
		/// keeps whatever value it had.
		/// </summary>
		private string fontfamily = "Arial";
		
		/// <summary>
		/// The editor form passed to Link. Every read and write reaches the scene XML, the
		/// selection and the change notice through it. LoadData and SaveData return at once while
		/// it is null.
		/// </summary>
		private SceneEditBaseForm se;
		/// <summary>
		/// True while code fills the controls. Every change handler returns early while it is set,
		/// so loading values never writes them back.
		/// </summary>
		private bool systemchanging = false;
		
		public ListControl()
		{
			// Must come before the BackColor assignment below, because WinForms rejects a
			// transparent BackColor unless this style is set.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			
			InitializeComponent();
			BackColor = Color.Transparent;			
		}

		/// <summary>
		/// Releases the components container only when disposing explicitly. The base call disposes
		/// the child controls.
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
		/// Builds two docked panels: panel1 across the top holds the font, colour, spinner,
		/// alignment and image controls, and panel2 fills the rest with the multiline items box.
		/// Each control's change event is wired to its handler only after the control's starting
		/// value is set, so setting those values here raises no save.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListControl));
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.comboBoxFont = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.imageListAlign = new System.Windows.Forms.ImageList(this.components);
			this.label3 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.radioButtonAlignCentre = new System.Windows.Forms.RadioButton();
			this.radioButtonAlignRight = new System.Windows.Forms.RadioButton();
			this.radioButtonAlignLeft = new System.Windows.Forms.RadioButton();
			this.label5 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.checkBoxSelfLit = new System.Windows.Forms.CheckBox();
			this.colorSwatchControlSelBackgroundCol = new DXStudio.Gadgets.ColorSwatchControl();
			this.colorSwatchControlSelForegroundCol = new DXStudio.Gadgets.ColorSwatchControl();
			this.colorSwatchControlBorderCol = new DXStudio.Gadgets.ColorSwatchControl();
			this.colorSwatchControlBarCol = new DXStudio.Gadgets.ColorSwatchControl();
			this.colorSwatchControlBackgroundCol = new DXStudio.Gadgets.ColorSwatchControl();
			this.colorSwatchControlForegroundCol = new DXStudio.Gadgets.ColorSwatchControl();
			this.label13 = new System.Windows.Forms.Label();
			this.valueSpinnerControlBoundWidth = new DXStudio.Gadgets.ValueSpinnerControl();
			this.valueSpinnerControlBorderWidth = new DXStudio.Gadgets.ValueSpinnerControl();
			this.valueSpinnerControlMaxRows = new DXStudio.Gadgets.ValueSpinnerControl();
			this.valueSpinnerControlScrollProp = new DXStudio.Gadgets.ValueSpinnerControl();
			this.valueSpinnerCharSpacing = new DXStudio.Gadgets.ValueSpinnerControl();
			this.label11 = new System.Windows.Forms.Label();
			this.valueSpinnerControlMinWidth = new DXStudio.Gadgets.ValueSpinnerControl();
			this.label10 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.timerUpdate = new System.Windows.Forms.Timer(this.components);
			this.panel2 = new System.Windows.Forms.Panel();
			this.textBoxItems = new System.Windows.Forms.TextBox();
			this.contextMenuStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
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
			this.pasteToolStripMenuItem.Image = DXStudio.Properties.Resources.paste_24;
			this.pasteToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			this.pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
			this.pasteToolStripMenuItem.Size = new System.Drawing.Size(151, 30);
			this.pasteToolStripMenuItem.Text = "&Paste";
			this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
			// 
			// comboBoxFont
			// 
			this.comboBoxFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFont.Location = new System.Drawing.Point(49, 3);
			this.comboBoxFont.MaxDropDownItems = 15;
			this.comboBoxFont.Name = "comboBoxFont";
			this.comboBoxFont.Size = new System.Drawing.Size(137, 21);
			this.comboBoxFont.TabIndex = 1;
			this.toolTip1.SetToolTip(this.comboBoxFont, "The font definition in the scene to use");
			this.comboBoxFont.SelectedIndexChanged += new System.EventHandler(this.comboBoxFont_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(31, 13);
			this.label1.TabIndex = 9;
			this.label1.Text = "Font:";
			// 
			// imageListAlign
			// 
			this.imageListAlign.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListAlign.ImageStream")));
			this.imageListAlign.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListAlign.Images.SetKeyName(0, "");
			this.imageListAlign.Images.SetKeyName(1, "");
			this.imageListAlign.Images.SetKeyName(2, "");
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 145);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(52, 13);
			this.label3.TabIndex = 9;
			this.label3.Text = "H Space:";
			// 
			// radioButtonAlignCentre
			// 
			this.radioButtonAlignCentre.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButtonAlignCentre.Cursor = System.Windows.Forms.Cursors.Hand;
			this.radioButtonAlignCentre.ImageIndex = 1;
			this.radioButtonAlignCentre.ImageList = this.imageListAlign;
			this.radioButtonAlignCentre.Location = new System.Drawing.Point(126, 203);
			this.radioButtonAlignCentre.Name = "radioButtonAlignCentre";
			this.radioButtonAlignCentre.Size = new System.Drawing.Size(24, 24);
			this.radioButtonAlignCentre.TabIndex = 17;
			this.toolTip1.SetToolTip(this.radioButtonAlignCentre, "Align Centre");
			this.radioButtonAlignCentre.CheckedChanged += new System.EventHandler(this.radioButtonAlignCentre_CheckedChanged);
			// 
			// radioButtonAlignRight
			// 
			this.radioButtonAlignRight.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButtonAlignRight.Cursor = System.Windows.Forms.Cursors.Hand;
			this.radioButtonAlignRight.ImageIndex = 2;
			this.radioButtonAlignRight.ImageList = this.imageListAlign;
			this.radioButtonAlignRight.Location = new System.Drawing.Point(150, 203);
			this.radioButtonAlignRight.Name = "radioButtonAlignRight";
			this.radioButtonAlignRight.Size = new System.Drawing.Size(24, 24);
			this.radioButtonAlignRight.TabIndex = 18;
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
			this.radioButtonAlignLeft.Location = new System.Drawing.Point(102, 203);
			this.radioButtonAlignLeft.Name = "radioButtonAlignLeft";
			this.radioButtonAlignLeft.Size = new System.Drawing.Size(24, 24);
			this.radioButtonAlignLeft.TabIndex = 16;
			this.radioButtonAlignLeft.TabStop = true;
			this.toolTip1.SetToolTip(this.radioButtonAlignLeft, "Align Left");
			this.radioButtonAlignLeft.CheckedChanged += new System.EventHandler(this.radioButtonAlignLeft_CheckedChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(3, 34);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(40, 13);
			this.label5.TabIndex = 15;
			this.label5.Text = "Fg Col:";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.checkBoxSelfLit);
			this.panel1.Controls.Add(this.colorSwatchControlSelBackgroundCol);
			this.panel1.Controls.Add(this.colorSwatchControlSelForegroundCol);
			this.panel1.Controls.Add(this.colorSwatchControlBorderCol);
			this.panel1.Controls.Add(this.colorSwatchControlBarCol);
			this.panel1.Controls.Add(this.colorSwatchControlBackgroundCol);
			this.panel1.Controls.Add(this.colorSwatchControlForegroundCol);
			this.panel1.Controls.Add(this.radioButtonAlignCentre);
			this.panel1.Controls.Add(this.radioButtonAlignRight);
			this.panel1.Controls.Add(this.radioButtonAlignLeft);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.label13);
			this.panel1.Controls.Add(this.comboBoxFont);
			this.panel1.Controls.Add(this.valueSpinnerControlBoundWidth);
			this.panel1.Controls.Add(this.valueSpinnerControlBorderWidth);
			this.panel1.Controls.Add(this.valueSpinnerControlMaxRows);
			this.panel1.Controls.Add(this.valueSpinnerControlScrollProp);
			this.panel1.Controls.Add(this.valueSpinnerCharSpacing);
			this.panel1.Controls.Add(this.label11);
			this.panel1.Controls.Add(this.valueSpinnerControlMinWidth);
			this.panel1.Controls.Add(this.label10);
			this.panel1.Controls.Add(this.label12);
			this.panel1.Controls.Add(this.label16);
			this.panel1.Controls.Add(this.label14);
			this.panel1.Controls.Add(this.label9);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.label15);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(191, 286);
			this.panel1.TabIndex = 16;
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.button1.Location = new System.Drawing.Point(6, 233);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(177, 23);
			this.button1.TabIndex = 23;
			this.button1.Text = "Images...";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(3, 268);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(96, 13);
			this.label4.TabIndex = 22;
			this.label4.Text = "Items (one per line)";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(99, 187);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 13);
			this.label6.TabIndex = 18;
			this.label6.Text = "Text Alignment:";
			// 
			// checkBoxSelfLit
			// 
			this.checkBoxSelfLit.AutoSize = true;
			this.checkBoxSelfLit.Location = new System.Drawing.Point(128, 268);
			this.checkBoxSelfLit.Name = "checkBoxSelfLit";
			this.checkBoxSelfLit.Size = new System.Drawing.Size(58, 17);
			this.checkBoxSelfLit.TabIndex = 24;
			this.checkBoxSelfLit.Text = "Self Lit";
			this.checkBoxSelfLit.Visible = false;
			this.checkBoxSelfLit.CheckedChanged += new System.EventHandler(this.checkBoxSelfLit_CheckedChanged);
			// 
			// colorSwatchControlSelBackgroundCol
			// 
			this.colorSwatchControlSelBackgroundCol.AllowTransparent = true;
			this.colorSwatchControlSelBackgroundCol.AutoSize = true;
			this.colorSwatchControlSelBackgroundCol.Color = System.Drawing.Color.Black;
			this.colorSwatchControlSelBackgroundCol.Location = new System.Drawing.Point(132, 80);
			this.colorSwatchControlSelBackgroundCol.Name = "colorSwatchControlSelBackgroundCol";
			this.colorSwatchControlSelBackgroundCol.Size = new System.Drawing.Size(31, 21);
			this.colorSwatchControlSelBackgroundCol.TabIndex = 8;
			this.colorSwatchControlSelBackgroundCol.ColorChanged += new DXStudio.Gadgets.ColorSwatchControl.ColorChangedEventHandler(this.colorSwatchControlSelBackgroundCol_ColorChanged);
			// 
			// colorSwatchControlSelForegroundCol
			// 
			this.colorSwatchControlSelForegroundCol.AllowTransparent = true;
			this.colorSwatchControlSelForegroundCol.AutoSize = true;
			this.colorSwatchControlSelForegroundCol.Color = System.Drawing.Color.Black;
			this.colorSwatchControlSelForegroundCol.Location = new System.Drawing.Point(49, 80);
			this.colorSwatchControlSelForegroundCol.Name = "colorSwatchControlSelForegroundCol";
			this.colorSwatchControlSelForegroundCol.Size = new System.Drawing.Size(31, 21);
			this.colorSwatchControlSelForegroundCol.TabIndex = 6;
			this.colorSwatchControlSelForegroundCol.ColorChanged += new DXStudio.Gadgets.ColorSwatchControl.ColorChangedEventHandler(this.colorSwatchControlSelForegroundCol_ColorChanged);
			// 
			// colorSwatchControlBorderCol
			// 
			this.colorSwatchControlBorderCol.AllowTransparent = true;
			this.colorSwatchControlBorderCol.AutoSize = true;
			this.colorSwatchControlBorderCol.Color = System.Drawing.Color.Black;
			this.colorSwatchControlBorderCol.Location = new System.Drawing.Point(49, 55);
			this.colorSwatchControlBorderCol.Name = "colorSwatchControlBorderCol";
			this.colorSwatchControlBorderCol.Size = new System.Drawing.Size(31, 21);
			this.colorSwatchControlBorderCol.TabIndex = 4;
			this.colorSwatchControlBorderCol.ColorChanged += new DXStudio.Gadgets.ColorSwatchControl.ColorChangedEventHandler(this.colorSwatchControlBorderCol_ColorChanged);
			// 
			// colorSwatchControlBarCol
			// 
			this.colorSwatchControlBarCol.AllowTransparent = true;
			this.colorSwatchControlBarCol.AutoSize = true;
			this.colorSwatchControlBarCol.Color = System.Drawing.Color.Black;
			this.colorSwatchControlBarCol.Location = new System.Drawing.Point(132, 55);
			this.colorSwatchControlBarCol.Name = "colorSwatchControlBarCol";
			this.colorSwatchControlBarCol.Size = new System.Drawing.Size(31, 21);
			this.colorSwatchControlBarCol.TabIndex = 5;
			this.colorSwatchControlBarCol.ColorChanged += new DXStudio.Gadgets.ColorSwatchControl.ColorChangedEventHandler(this.colorSwatchControlBarCol_ColorChanged);
			// 
			// colorSwatchControlBackgroundCol
			// 
			this.colorSwatchControlBackgroundCol.AllowTransparent = true;
			this.colorSwatchControlBackgroundCol.AutoSize = true;
			this.colorSwatchControlBackgroundCol.Color = System.Drawing.Color.Black;
			this.colorSwatchControlBackgroundCol.Location = new System.Drawing.Point(132, 30);
			this.colorSwatchControlBackgroundCol.Name = "colorSwatchControlBackgroundCol";
			this.colorSwatchControlBackgroundCol.Size = new System.Drawing.Size(31, 21);
			this.colorSwatchControlBackgroundCol.TabIndex = 3;
			this.colorSwatchControlBackgroundCol.ColorChanged += new DXStudio.Gadgets.ColorSwatchControl.ColorChangedEventHandler(this.colorSwatchControlBackgroundCol_ColorChanged);
			// 
			// colorSwatchControlForegroundCol
			// 
			this.colorSwatchControlForegroundCol.AllowTransparent = true;
			this.colorSwatchControlForegroundCol.AutoSize = true;
			this.colorSwatchControlForegroundCol.Color = System.Drawing.Color.Black;
			this.colorSwatchControlForegroundCol.Location = new System.Drawing.Point(49, 30);
			this.colorSwatchControlForegroundCol.Name = "colorSwatchControlForegroundCol";
			this.colorSwatchControlForegroundCol.Size = new System.Drawing.Size(31, 21);
			this.colorSwatchControlForegroundCol.TabIndex = 2;
			this.colorSwatchControlForegroundCol.ColorChanged += new DXStudio.Gadgets.ColorSwatchControl.ColorChangedEventHandler(this.colorSwatchCol_ColorChanged);
			// 
			// label13
			// 
			this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(99, 106);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(58, 13);
			this.label13.TabIndex = 13;
			this.label13.Text = "Min Width:";
			// 
			// valueSpinnerControlBoundWidth
			// 
			this.valueSpinnerControlBoundWidth.AutoSize = true;
			this.valueSpinnerControlBoundWidth.BackColor = System.Drawing.Color.Transparent;
			this.valueSpinnerControlBoundWidth.DecimalPlaces = 2;
			this.valueSpinnerControlBoundWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.valueSpinnerControlBoundWidth.IgnoreDecimalPlaces = 2;
			this.valueSpinnerControlBoundWidth.Location = new System.Drawing.Point(6, 122);
			this.valueSpinnerControlBoundWidth.Margin = new System.Windows.Forms.Padding(0);
			this.valueSpinnerControlBoundWidth.Max = 65536F;
			this.valueSpinnerControlBoundWidth.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerControlBoundWidth.Min = 0F;
			this.valueSpinnerControlBoundWidth.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerControlBoundWidth.Name = "valueSpinnerControlBoundWidth";
			this.valueSpinnerControlBoundWidth.Size = new System.Drawing.Size(89, 20);
			this.valueSpinnerControlBoundWidth.TabIndex = 9;
			this.valueSpinnerControlBoundWidth.UseChanging = true;
			this.valueSpinnerControlBoundWidth.Value = 1F;
			this.valueSpinnerControlBoundWidth.ValueChanged += new System.EventHandler(this.valueSpinnerControlBoundWidth_ValueChanged);
			// 
			// valueSpinnerControlBorderWidth
			// 
			this.valueSpinnerControlBorderWidth.AutoSize = true;
			this.valueSpinnerControlBorderWidth.BackColor = System.Drawing.Color.Transparent;
			this.valueSpinnerControlBorderWidth.DecimalPlaces = 0;
			this.valueSpinnerControlBorderWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.valueSpinnerControlBorderWidth.IgnoreDecimalPlaces = 0;
			this.valueSpinnerControlBorderWidth.Location = new System.Drawing.Point(102, 161);
			this.valueSpinnerControlBorderWidth.Margin = new System.Windows.Forms.Padding(0);
			this.valueSpinnerControlBorderWidth.Max = 10F;
			this.valueSpinnerControlBorderWidth.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerControlBorderWidth.Min = 1F;
			this.valueSpinnerControlBorderWidth.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerControlBorderWidth.Name = "valueSpinnerControlBorderWidth";
			this.valueSpinnerControlBorderWidth.Size = new System.Drawing.Size(32, 20);
			this.valueSpinnerControlBorderWidth.TabIndex = 12;
			this.valueSpinnerControlBorderWidth.UseChanging = true;
			this.valueSpinnerControlBorderWidth.Value = 1F;
			this.valueSpinnerControlBorderWidth.ValueChanged += new System.EventHandler(this.valueSpinnerControlBorderWidth_ValueChanged);
			// 
			// valueSpinnerControlMaxRows
			// 
			this.valueSpinnerControlMaxRows.AutoSize = true;
			this.valueSpinnerControlMaxRows.BackColor = System.Drawing.Color.Transparent;
			this.valueSpinnerControlMaxRows.DecimalPlaces = 0;
			this.valueSpinnerControlMaxRows.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.valueSpinnerControlMaxRows.IgnoreDecimalPlaces = 0;
			this.valueSpinnerControlMaxRows.Location = new System.Drawing.Point(6, 200);
			this.valueSpinnerControlMaxRows.Margin = new System.Windows.Forms.Padding(0);
			this.valueSpinnerControlMaxRows.Max = 100F;
			this.valueSpinnerControlMaxRows.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerControlMaxRows.Min = 1F;
			this.valueSpinnerControlMaxRows.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerControlMaxRows.Name = "valueSpinnerControlMaxRows";
			this.valueSpinnerControlMaxRows.Size = new System.Drawing.Size(89, 20);
			this.valueSpinnerControlMaxRows.TabIndex = 14;
			this.valueSpinnerControlMaxRows.UseChanging = true;
			this.valueSpinnerControlMaxRows.Value = 10F;
			this.valueSpinnerControlMaxRows.ValueChanged += new System.EventHandler(this.valueSpinnerControlMaxRows_ValueChanged);
			// 
			// valueSpinnerControlScrollProp
			// 
			this.valueSpinnerControlScrollProp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.valueSpinnerControlScrollProp.AutoSize = true;
			this.valueSpinnerControlScrollProp.BackColor = System.Drawing.Color.Transparent;
			this.valueSpinnerControlScrollProp.DecimalPlaces = 0;
			this.valueSpinnerControlScrollProp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.valueSpinnerControlScrollProp.IgnoreDecimalPlaces = 0;
			this.valueSpinnerControlScrollProp.Location = new System.Drawing.Point(140, 161);
			this.valueSpinnerControlScrollProp.Margin = new System.Windows.Forms.Padding(0);
			this.valueSpinnerControlScrollProp.Max = 100F;
			this.valueSpinnerControlScrollProp.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerControlScrollProp.Min = 0F;
			this.valueSpinnerControlScrollProp.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerControlScrollProp.Name = "valueSpinnerControlScrollProp";
			this.valueSpinnerControlScrollProp.Size = new System.Drawing.Size(44, 20);
			this.valueSpinnerControlScrollProp.TabIndex = 13;
			this.valueSpinnerControlScrollProp.UseChanging = true;
			this.valueSpinnerControlScrollProp.Value = 0F;
			this.valueSpinnerControlScrollProp.ValueChanged += new System.EventHandler(this.valueSpinnerControlScrollProp_ValueChanged);
			// 
			// valueSpinnerCharSpacing
			// 
			this.valueSpinnerCharSpacing.AutoSize = true;
			this.valueSpinnerCharSpacing.BackColor = System.Drawing.Color.Transparent;
			this.valueSpinnerCharSpacing.DecimalPlaces = 2;
			this.valueSpinnerCharSpacing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.valueSpinnerCharSpacing.IgnoreDecimalPlaces = 1;
			this.valueSpinnerCharSpacing.Location = new System.Drawing.Point(6, 161);
			this.valueSpinnerCharSpacing.Margin = new System.Windows.Forms.Padding(0);
			this.valueSpinnerCharSpacing.Max = 10F;
			this.valueSpinnerCharSpacing.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerCharSpacing.Min = 0F;
			this.valueSpinnerCharSpacing.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerCharSpacing.Name = "valueSpinnerCharSpacing";
			this.valueSpinnerCharSpacing.Size = new System.Drawing.Size(89, 20);
			this.valueSpinnerCharSpacing.TabIndex = 11;
			this.valueSpinnerCharSpacing.UseChanging = true;
			this.valueSpinnerCharSpacing.Value = 1F;
			this.valueSpinnerCharSpacing.ValueChanged += new System.EventHandler(this.valueSpinnerCharSpacing_ValueChanged);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(86, 84);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(41, 13);
			this.label11.TabIndex = 15;
			this.label11.Text = "Sel Bg:";
			// 
			// valueSpinnerControlMinWidth
			// 
			this.valueSpinnerControlMinWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.valueSpinnerControlMinWidth.AutoSize = true;
			this.valueSpinnerControlMinWidth.BackColor = System.Drawing.Color.Transparent;
			this.valueSpinnerControlMinWidth.DecimalPlaces = 2;
			this.valueSpinnerControlMinWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.valueSpinnerControlMinWidth.IgnoreDecimalPlaces = 2;
			this.valueSpinnerControlMinWidth.Location = new System.Drawing.Point(102, 122);
			this.valueSpinnerControlMinWidth.Margin = new System.Windows.Forms.Padding(0);
			this.valueSpinnerControlMinWidth.Max = 65536F;
			this.valueSpinnerControlMinWidth.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerControlMinWidth.Min = 0F;
			this.valueSpinnerControlMinWidth.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerControlMinWidth.Name = "valueSpinnerControlMinWidth";
			this.valueSpinnerControlMinWidth.Size = new System.Drawing.Size(84, 20);
			this.valueSpinnerControlMinWidth.TabIndex = 10;
			this.valueSpinnerControlMinWidth.UseChanging = true;
			this.valueSpinnerControlMinWidth.Value = 0F;
			this.valueSpinnerControlMinWidth.ValueChanged += new System.EventHandler(this.valueSpinnerControlMinWidth_ValueChanged);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(3, 84);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(40, 13);
			this.label10.TabIndex = 15;
			this.label10.Text = "Sel Fg:";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(3, 106);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(72, 13);
			this.label12.TabIndex = 9;
			this.label12.Text = "Bound Width:";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(138, 145);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(42, 13);
			this.label16.TabIndex = 9;
			this.label16.Text = "Scrl W:";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(99, 145);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(41, 13);
			this.label14.TabIndex = 9;
			this.label14.Text = "Border:";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(3, 184);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(60, 13);
			this.label9.TabIndex = 9;
			this.label9.Text = "Max Rows:";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(3, 59);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(41, 13);
			this.label8.TabIndex = 15;
			this.label8.Text = "Border:";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(86, 59);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(47, 13);
			this.label15.TabIndex = 15;
			this.label15.Text = "Scrl Bar:";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(86, 34);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(41, 13);
			this.label7.TabIndex = 15;
			this.label7.Text = "Bg Col:";
			// 
			// timerUpdate
			// 
			this.timerUpdate.Interval = 250;
			this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
			this.panel2.Controls.Add(this.textBoxItems);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 286);
			this.panel2.Name = "panel2";
			this.panel2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.panel2.Size = new System.Drawing.Size(191, 211);
			this.panel2.TabIndex = 17;
			// 
			// textBoxItems
			// 
			this.textBoxItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxItems.Location = new System.Drawing.Point(0, 1);
			this.textBoxItems.Multiline = true;
			this.textBoxItems.Name = "textBoxItems";
			this.textBoxItems.Size = new System.Drawing.Size(191, 210);
			this.textBoxItems.TabIndex = 30;
			this.textBoxItems.TextChanged += new System.EventHandler(this.richTextBox1_TextChanged);
			// 
			// ListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoScrollMinSize = new System.Drawing.Size(191, 200);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "ListControl";
			this.Size = new System.Drawing.Size(188, 497);
			this.Load += new System.EventHandler(this.TextEntry_Load);
			this.contextMenuStrip1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Loads the first selection's values, then fills the font list. Both run under
		/// systemchanging, so setting SelectedIndex here does not trigger a save.
		/// </summary>
		public void Link(SceneEditBaseForm thisse)
		{
			// The form is stored before LoadData, because LoadData returns at once while se is
			// null.
			se = thisse;
			// LoadData runs first because it sets fontid, which the loop below uses to pick the
			// font to select.
			LoadData();

			systemchanging = true;
			XPathNavigator docs = se.MemPack.Root.CreateNavigator();
			XPathNodeIterator fonts = docs.Select("descendant::fontdef");
			int selected = 0;
			int added = 0;
			// Cleared first, so a second Link for a new selection does not append the ids again.
			comboBoxFont.Items.Clear();
			// For example, with fontdefs "Title" and "Body" and a stored fontid of "body", Body is
			// entry 1 and becomes the selection.
			while (fonts.MoveNext())
			{
				string id = fonts.Current.GetAttribute("id", "");
				string family = fonts.Current.GetAttribute("family", "");
				// Font ids are matched case-insensitively. If none matches, the first font in the
				// list is selected.
				if (id.ToLower() == fontid.ToLower()) selected = added;
				comboBoxFont.Items.Add(id);
				added++;
			}
			// With no fontdef in the scene, the box stays empty and its SelectedIndex stays -1, so
			// GetFields keeps the loaded fontid.
			if (comboBoxFont.Items.Count > 0) comboBoxFont.SelectedIndex = selected;
			
			// Still set while the fields are read back, so the spinners' read does not count
			// as an edit.
			ConvertTextToRTF();
			systemchanging = false;
		}
		
		/// <summary>
		/// Copies the alignment buttons and font box into textalign and fontid, then finds the
		/// family of the matching fontdef. ConvertTextToRTF calls it, so it runs on each Link and
		/// each save.
		/// </summary>
		private void GetFields()
		{
			// set up the fields for this object
			
			if (radioButtonAlignLeft.Checked) textalign = TextAlignValue.Left;
			else if (radioButtonAlignCentre.Checked) textalign = TextAlignValue.Centre;
			else textalign = TextAlignValue.Right;
			
			// SelectedIndex is -1 when the list is empty, so fontid keeps its loaded value in that
			// case.
			if (comboBoxFont.SelectedIndex >= 0) fontid = comboBoxFont.SelectedItem.ToString();
			
			// Before Link there is no scene to search, so fontfamily keeps its previous value.
			if ((se != null)&&(se.MemPack!=null)&&(se.MemPack.Root!=null))
			{
				XPathNavigator docs = se.MemPack.Root.CreateNavigator();
				XPathNodeIterator fonts = docs.Select("descendant::fontdef");
				while (fonts.MoveNext())
				{
					string id = fonts.Current.GetAttribute("id", "");
					string family = fonts.Current.GetAttribute("family", "");
					// If several fontdefs share the id regardless of case, the last one in
					// document order sets fontfamily.
					if ((id != null) && (fontid != null) && (id.ToLower() == fontid.ToLower()))
					{
						fontfamily = family;
					}
				}				
			}
		}
		
		/// <summary>
		/// Shows the stored text in the box, one item per line. GetFields runs before the focus
		/// check, so alignment and font are refreshed even while the user is typing.
		/// </summary>
		private void ConvertTextToRTF()
		{
			GetFields();
			
			// ignore if I'm already entering a value
			if (textBoxItems.Focused) return;
			
			// Items are stored joined by "<br>". For example, "Red<br>Blue" shows as two lines,
			// "Red" and "Blue".
			string plaintext = text.Replace("<br>", "\r\n");
			
			// Set so that the TextChanged raised by the assignment below neither flags the text
			// nor restarts the timer.
			systemchanging = true;
			// Assigning Text moves the caret, so the selection is saved here and restored
			// afterwards.
			int mystart = textBoxItems.SelectionStart;
			int mylength = textBoxItems.SelectionLength;
			textBoxItems.Text = plaintext;
			// The guards keep the restored offsets non-negative. If an offset lies past the end of
			// a shorter new text, the text box limits it.
			if (mystart < 0) mystart = 0;
			if (mylength < 0) mylength = 0;
			textBoxItems.SelectionStart = mystart;
			textBoxItems.SelectionLength = mylength;
			systemchanging = false;
		}
		
		/// <summary>
		/// Rebuilds text from the box. For example, "Red\r\nBlue\r\n" becomes
		/// "Red&lt;br&gt;Blue&lt;br&gt;", and the trailing break is kept.
		/// </summary>
		private void ConvertRTFToText()
		{
			string plaintext = textBoxItems.Text;
			// Each line break (CRLF, or the lone "\n" Mono's text box types for Enter) becomes "<br>".
			text = plaintext.Replace("\r\n", "\n").Replace("\n", "<br>");
		}
		
		/// <summary>
		/// Reads the first selected object's keyframe node into the fields and controls. Returns
		/// with nothing changed when there is no editor form or when SelectionInfo(0) gives null.
		/// It can also write to the scene, through the resolution conversion below.
		/// </summary>
		private void LoadData()
		{
			if (se == null) return;
			ObjectInfo oi = se.SceneWorld.SelectionInfo(0);
			if (oi == null) return;
			systemchanging = true;

			// Reset first, so a property missing on this object does not keep the value from the
			// previous selection.
			wrapwidth = 0f;
			fontid = String.Empty;
			text = String.Empty;
			textalign = TextAlignValue.Left;
			linespacing = 1f;

			// get filename from memory pack system
			XmlNode objNode = XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + oi.id + "\"]");
            XmlNode keyframeNode = se.SceneWorld.EditKeyframeNode(objNode, false);
			
			// Starts at 0, so the conversion below runs only if GetFontProperty sets a positive
			// value.
			float resolution = 0f;
			
			// A non-zero resolution here is converted into scale once. The font is then rewritten
			// with resolution 0, so the conversion does not happen again.
			XmlRW.GetFontProperty(keyframeNode, "font", ref fontid, ref textalign, ref resolution, ref wrapwidth, ref linespacing);
			// Finds the fontdef named by the loaded fontid, whose own resolution is compared with
			// the stored one.
			XmlNode fontNode = XmlRW.FastGetNode(se.MemPack.Root, "descendant::fontdef[attribute::id=\"" + fontid + "\"]");
			// If no fontdef matches, fontres equals resolution and both ratios below are 1.
			float fontres = resolution;
			if (fontNode != null) fontres = XmlRW.GetAFloat(fontNode, "resolution");
			
			// When no conversion runs, these are the stored bounds, read with 0 as the default.
			float bw = XmlRW.GetPropFloat(keyframeNode, "ui.textBoundWidth", 0f);
			float bh = XmlRW.GetPropFloat(keyframeNode, "ui.textBoundHeight", 0f);
			
			if (resolution > 0)
			{
				// Starts at (1, 1), and keeps that value unless GetVector2Property finds a scale
				// to replace it.
				DXStudio.Own3D.Vector2 scale = new DXStudio.Own3D.Vector2(1f, 1f);
				XmlRW.GetVector2Property(keyframeNode, "scale", ref scale);
				// Scale grows by resolution/fontres while the bounds shrink by the inverse. For
				// example, with resolution 64 and fontres 32, the scale doubles and a bound width
				// of 100 becomes 50.
				scale.X *= resolution / fontres;
				scale.Y *= resolution / fontres;
				XmlRW.SetVector2Property(keyframeNode, "scale", scale);
				XmlRW.SetFontProperty(keyframeNode, "font", fontid, textalign, 0f, wrapwidth, linespacing);
				
				// also resize bounds
				bw = XmlRW.GetPropFloat(keyframeNode, "ui.textBoundWidth", 0f) * fontres / resolution;
				bh = XmlRW.GetPropFloat(keyframeNode, "ui.textBoundHeight", 0f) * fontres / resolution;
				XmlRW.SetPropFloat(keyframeNode, "ui.textBoundWidth", bw);
				XmlRW.SetPropFloat(keyframeNode, "ui.textBoundHeight", bh);
			}
			
			// White is kept unless GetColourProperty replaces it.
			System.Drawing.Color foreground = System.Drawing.Color.White;
			XmlRW.GetColourProperty(keyframeNode, "colour", ref foreground);
			// If setting a swatch colour or spinner value here raises its change event, the
			// handler returns because systemchanging is set above.
			colorSwatchControlForegroundCol.Color = foreground;
			XmlRW.GetStringProperty(objNode, "text", ref text);
			// The keyframe read runs second, so where it supplies text, that text overrides the
			// object-level value.
			XmlRW.GetStringProperty(keyframeNode, "text", ref text);
			
			// Shows bw, which holds the converted width when the conversion above ran.
			valueSpinnerControlBoundWidth.Value = bw;
			valueSpinnerControlBorderWidth.Value = XmlRW.GetPropFloat(keyframeNode, "ui.textBorderWidth", 0f);
			valueSpinnerControlMinWidth.Value = XmlRW.GetPropFloat(keyframeNode, "ui.textMinimumWidth", 0f);
			valueSpinnerCharSpacing.Value = XmlRW.GetPropFloat(keyframeNode, "ui.textCharSpacing", 1f);
			// Background and border default to white with alpha 0, which is fully transparent. The
			// scroll bar and selection colours default to opaque.
			colorSwatchControlBackgroundCol.Color = XmlRW.GetPropColour(keyframeNode, "ui.textBackgroundCol", Color.FromArgb(0, 255,255,255));
			colorSwatchControlBorderCol.Color = XmlRW.GetPropColour(keyframeNode, "ui.textBorderCol", Color.FromArgb(0, 255,255,255));
			colorSwatchControlBarCol.Color = XmlRW.GetPropColour(keyframeNode, "ui.scrollBarCol", Color.FromArgb(255, 255,255,255));
			colorSwatchControlSelForegroundCol.Color = XmlRW.GetPropColour(keyframeNode, "ui.textSelectionForegroundCol", Color.FromArgb(255, 255,255,255));
			colorSwatchControlSelBackgroundCol.Color = XmlRW.GetPropColour(keyframeNode, "ui.textSelectionBackgroundCol", Color.FromArgb(255, 0,0,255));
			// The defaults 10 and 0 lie inside the spinners' ranges of 1 to 100 and 0 to 100.
			valueSpinnerControlMaxRows.Value = XmlRW.GetPropInt(keyframeNode, "ui.maxRows", 10);
			valueSpinnerControlScrollProp.Value = XmlRW.GetPropInt(keyframeNode, "ui.scrollBarWidth", 0);
			
			// A value outside the three cases leaves the buttons as they were.
			switch (textalign)
			{
				case TextAlignValue.Left: radioButtonAlignLeft.Checked = true; break;
				case TextAlignValue.Centre: radioButtonAlignCentre.Checked = true; break;
				case TextAlignValue.Right: radioButtonAlignRight.Checked = true; break;
			}
			
			bool islit = true;
			XmlRW.GetBooleanProperty(keyframeNode, "lighting", ref islit);
			// The scene stores "lighting", and the checkbox shows the inverse. With no property,
			// lighting defaults to true and Self Lit is unchecked.
			checkBoxSelfLit.Checked = !islit;

			systemchanging = false;
		}
		
		/// <summary>
		/// Each flag marks one bundled property changed since the last save. SaveData(null) writes
		/// only flagged properties and then clears every flag.
		/// </summary>
		bool flagsetfont = false;
		bool flagsetcol = false;
		bool flagsetlight = false;
		bool flagsettext = false;
		
		/// <summary>
		/// The flagged save, used by the bundled handlers and the timer.
		/// </summary>
		private void SaveData()
		{
			SaveData(null);
		}
		
		/// <summary>
		/// With props null, this writes the flagged font, colour, lighting and text values.
		/// Otherwise it writes only the "ui." keys listed in props. A key with no branch below is
		/// skipped.
		/// </summary>
		private void SaveData(List<string> props)
		{
			if (se == null) return;
			
			// perform conversion ...
			ConvertRTFToText();
			ConvertTextToRTF();
			
			if (props == null)
			{
				// loop for each object edited ...
				for (int i = 0; i < se.Som.Selection.Count; i++)
				{
					ObjectInfo oi = se.SceneWorld.SelectionInfo(i);
					if (oi != null)
					{
						// get filename from memory pack system
						XmlNode objNode = XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + oi.id + "\"]");
                        XmlNode keyframeNode = se.SceneWorld.EditKeyframeNode(objNode, false);
						
						if (keyframeNode != null)
						{
							// Every selected object receives the same values, even though only the
							// first object was read.
							if (flagsetfont) XmlRW.SetFontProperty(keyframeNode, "font", fontid, textalign, 0f, 0f, linespacing);
							if (flagsetcol) XmlRW.SetColourProperty(keyframeNode, "colour", colorSwatchControlForegroundCol.Color);
							// Lighting is stored as the inverse of the Self Lit box, matching the
							// read in LoadData.
							if (flagsetlight) XmlRW.SetBooleanProperty(keyframeNode, "lighting", !checkBoxSelfLit.Checked);
							// The text written here is the "<br>"-joined form rebuilt at the start
							// of this call.
							if (flagsettext) XmlRW.SetStringProperty(keyframeNode, "text", text);
						}
					}
				}
			}
			else
			{
				// loop for each object edited ...
				foreach (string s in props)
				{
					for (int i = 0; i < se.Som.Selection.Count; i++)
					{
						ObjectInfo oi = se.SceneWorld.SelectionInfo(i);
						if (oi != null)
						{
							// get filename from memory pack system
							XmlNode objNode = XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + oi.id + "\"]");
                            XmlNode keyframeNode = se.SceneWorld.EditKeyframeNode(objNode, false);

							if (keyframeNode != null)
							{
								// The keys all differ, so at most one branch writes for a given
								// key. For example, "ui.textBoundWidth" with the spinner showing
								// 120.5 stores 120.5 on each selected object.
								if (s == "ui.textBoundWidth") XmlRW.SetPropFloat(keyframeNode, s, valueSpinnerControlBoundWidth.Value);
								if (s == "ui.textBorderWidth") XmlRW.SetPropFloat(keyframeNode, s, valueSpinnerControlBorderWidth.Value);
								if (s == "ui.textMinimumWidth") XmlRW.SetPropFloat(keyframeNode, s, valueSpinnerControlMinWidth.Value);
								if (s == "ui.textCharSpacing") XmlRW.SetPropFloat(keyframeNode, s, valueSpinnerCharSpacing.Value);
								
								if (s == "ui.textBackgroundCol") XmlRW.SetPropColour(keyframeNode, s, colorSwatchControlBackgroundCol.Color);
								if (s == "ui.textBorderCol") XmlRW.SetPropColour(keyframeNode, s, colorSwatchControlBorderCol.Color);
								if (s == "ui.scrollBarCol") XmlRW.SetPropColour(keyframeNode, s, colorSwatchControlBarCol.Color);
								if (s == "ui.textSelectionForegroundCol") XmlRW.SetPropColour(keyframeNode, s, colorSwatchControlSelForegroundCol.Color);
								if (s == "ui.textSelectionBackgroundCol") XmlRW.SetPropColour(keyframeNode, s, colorSwatchControlSelBackgroundCol.Color);
								
								// MaxRows and scroll width have no decimal places, so the int cast
								// keeps the shown value.
								if (s == "ui.maxRows") XmlRW.SetPropInt(keyframeNode, s, (int)valueSpinnerControlMaxRows.Value);
								if (s == "ui.scrollBarWidth") XmlRW.SetPropInt(keyframeNode, s, (int)valueSpinnerControlScrollProp.Value);
							}
						}
					}
				}
			}
			// The flags are cleared after a flagged write, so the next save carries only properties
			// changed after this point.
			if (props == null)
			{
				flagsetfont = false;
				flagsetcol = false;
				flagsetlight = false;
				flagsettext = false;
			}
			
			// Called on both paths, so every save is marked as a document change.
			se.ChangedDoc("Edit Text");
		}
		
		/// <summary>
		/// Restarting the timer on each call delays the save until 250 ms after the last edit. Fast
		/// typing therefore causes one write, not one per keystroke.
		/// </summary>
		private void TriggerRefresh()
		{
			timerUpdate.Enabled = true;
			timerUpdate.Stop();
			timerUpdate.Start();
		}
		
		/// <summary>
		/// Does nothing, because values are loaded by Link rather than on Load.
		/// </summary>
		private void TextEntry_Load(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// Pulls text and the font fields from the controls without writing to the scene.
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
		
		/// <summary>
		/// A new font choice is written through the flagged path as part of the whole font
		/// property, together with the current alignment and line spacing.
		/// </summary>
		private void comboBoxFont_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (systemchanging) return;
			flagsetfont = true;
			SaveData();
		}

		private void comboBoxSize_SelectedIndexChanged(object sender, EventArgs e)
		{
           	if (systemchanging) return;
           	flagsetfont = true;
			SaveData();
		}		
		
		/// <summary>
		/// Clicking one alignment button unchecks the previous one, so both raise CheckedChanged
		/// and two saves run. The second save writes the same values.
		/// </summary>
		private void radioButtonAlignLeft_CheckedChanged(object sender, EventArgs e)
		{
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
           	if (systemchanging) return;
           	flagsetfont = true;
           	SaveData();
		}
		
		/// <summary>
		/// Sets no flag, so this save writes only what is still flagged and then reports a change.
		/// </summary>
		private void checkBoxShowActualFont_CheckedChanged(object sender, EventArgs e)
		{
           	if (systemchanging) return;
			SaveData();
		}

		private void checkBoxShowActualSize_CheckedChanged(object sender, EventArgs e)
		{
           	if (systemchanging) return;
			SaveData();
		}

		private void comboBoxSize_ValueMemberChanged(object sender, EventArgs e)
		{
		}
		
		private void comboBoxSize_TextChanged(object sender, EventArgs e)
		{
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
			// Returning here leaves the timer enabled, so the pending save runs on a later tick
			// once the panel is visible and not being disposed.
			if (!Visible || Disposing) return;
			// Stopped before saving, so each burst of edits saves once.
			timerUpdate.Stop();
			SaveData();
		}
		
		/// <summary>
		/// Text edits are deferred through the timer. The other controls save immediately.
		/// </summary>
		private void richTextBox1_TextChanged(object sender, EventArgs e)
		{
			if (systemchanging) return;
			flagsettext = true;
			TriggerRefresh();
		}

		private void colorSwatchCol_ColorChanged(object sender, EventArgs e)
		{
           	if (systemchanging) return;
           	flagsetcol = true;
			SaveData();
		}

		private void checkBoxSelfLit_CheckedChanged(object sender, EventArgs e)
		{
           	if (systemchanging) return;
           	flagsetlight = true;
			SaveData();
		}
		
		/// <summary>
		/// Pasting changes the box text, so TextChanged flags the text and starts the timer.
		/// </summary>
		private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			textBoxItems.Paste();
		}
		
		private void colorSwatchControlBackgroundCol_ColorChanged(object sender, EventArgs e)
		{
           	if (systemchanging) return;
			// A new one-key list sends SaveData down its per-key path, which leaves the flagged
			// properties untouched.
			List<string> singles = new List<string>();
			singles.Add("ui.textBackgroundCol");
			SaveData(singles);
		}

		private void colorSwatchControlBorderCol_ColorChanged(object sender, EventArgs e)
		{
           	if (systemchanging) return;
			List<string> singles = new List<string>();
			singles.Add("ui.textBorderCol");
			SaveData(singles);
		}

		private void colorSwatchControlCursorCol_ColorChanged(object sender, EventArgs e)
		{
           	if (systemchanging) return;
			List<string> singles = new List<string>();
			singles.Add("ui.textCursorCol");
			SaveData(singles);
		}

		private void colorSwatchControlSelForegroundCol_ColorChanged(object sender, EventArgs e)
		{
           	if (systemchanging) return;
			List<string> singles = new List<string>();
			singles.Add("ui.textSelectionForegroundCol");
			SaveData(singles);
		}

		private void colorSwatchControlSelBackgroundCol_ColorChanged(object sender, EventArgs e)
		{
           	if (systemchanging) return;
			List<string> singles = new List<string>();
			singles.Add("ui.textSelectionBackgroundCol");
			SaveData(singles);
		}

		private void valueSpinnerControlBoundWidth_ValueChanged(object sender, EventArgs e)
		{
           	if (systemchanging) return;
			List<string> singles = new List<string>();
			singles.Add("ui.textBoundWidth");
			SaveData(singles);
		}

		private void valueSpinnerControlMinWidth_ValueChanged(object sender, EventArgs e)
		{
           	if (systemchanging) return;
			List<string> singles = new List<string>();
			singles.Add("ui.textMinimumWidth");
			SaveData(singles);
		}

		private void valueSpinnerSpacing_ValueChanged(object sender, EventArgs e)
		{
           	if (systemchanging) return;
			List<string> singles = new List<string>();
			singles.Add("ui.textLineSpacing");
			SaveData(singles);
		}

		private void valueSpinnerCharSpacing_ValueChanged(object sender, EventArgs e)
		{
           	if (systemchanging) return;
			List<string> singles = new List<string>();
			singles.Add("ui.textCharSpacing");
			SaveData(singles);
		}
				
		private void checkBoxBold_CheckedChanged(object sender, EventArgs e)
		{
           	if (systemchanging) return;
			List<string> singles = new List<string>();
			singles.Add("ui.textBold");
			SaveData(singles);
		}
		
		private void checkBoxItalic_CheckedChanged(object sender, EventArgs e)
		{
           	if (systemchanging) return;
			List<string> singles = new List<string>();
			singles.Add("ui.textItalic");
			SaveData(singles);
		}
		
		private void checkBoxUnderline_CheckedChanged(object sender, EventArgs e)
		{
           	if (systemchanging) return;
			List<string> singles = new List<string>();
			singles.Add("ui.textUnderline");
			SaveData(singles);
		}

		private void checkBoxEditable_CheckedChanged(object sender, EventArgs e)
		{
           	if (systemchanging) return;
			List<string> singles = new List<string>();
			singles.Add("ui.editable");
			SaveData(singles);
		}

		private void valueSpinnerControlBorderWidth_ValueChanged(object sender, EventArgs e)
		{
           	if (systemchanging) return;
			List<string> singles = new List<string>();
			singles.Add("ui.textBorderWidth");
			SaveData(singles);
		}
		
		/// <summary>
		/// The dialog starts with the first selected object's images. On OK, both images are
		/// written to every selected object. On cancel, nothing changes.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			// With nothing selected, there is no object to fill the dialog or to receive its
			// result.
			if (se.Som.Selection.Count == 0) return;
			
			ListControlImagesForm dlg = new ListControlImagesForm();
			// The dialog gets the editor form before its image values are filled in.
			dlg.Link(se);

			// fill in dialog values
			ObjectInfo oi = se.SceneWorld.SelectionInfo(0);
			if (oi != null)
			{
				// get filename from memory pack system
				XmlNode objNode = XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + oi.id + "\"]");
                XmlNode keyframeNode = se.SceneWorld.EditKeyframeNode(objNode, false);

				if (keyframeNode != null)
				{
					// A missing key gives an empty string.
					dlg.ImageNormal = XmlRW.GetPropString(keyframeNode, "ui.textImageNormal", String.Empty);
					dlg.ImageSelected = XmlRW.GetPropString(keyframeNode, "ui.textImageSelected", String.Empty);
				}
			}
			
			// show dialog
			if (dlg.ShowDialog(this) != DialogResult.OK) { dlg.Dispose(); return; }

			// edit values
			for (int i = 0; i < se.Som.Selection.Count; i++)
			{
				// Objects without info or a keyframe node are skipped. The rest receive both image
				// strings, including one the user left unchanged.
				ObjectInfo oi2 = se.SceneWorld.SelectionInfo(i);
				if (oi2 != null)
				{
					// get filename from memory pack system
					XmlNode objNode = XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + oi2.id + "\"]");
                    XmlNode keyframeNode = se.SceneWorld.EditKeyframeNode(objNode, false);

					if (keyframeNode != null)
					{
						XmlRW.SetPropString(keyframeNode, "ui.textImageNormal", dlg.ImageNormal);
						XmlRW.SetPropString(keyframeNode, "ui.textImageSelected", dlg.ImageSelected);
					}
				}
			}
			
			// set modified status
			dlg.Dispose();
			// One change notice covers every object written above.
			se.ChangedDoc("Edit Text Images");
		}

		private void valueSpinnerControlMaxRows_ValueChanged(object sender, EventArgs e)
		{
           	if (systemchanging) return;
			List<string> singles = new List<string>();
			singles.Add("ui.maxRows");
			SaveData(singles);
		}

		private void colorSwatchControlBarCol_ColorChanged(object sender, EventArgs e)
		{
           	if (systemchanging) return;
			List<string> singles = new List<string>();
			singles.Add("ui.scrollBarCol");
			SaveData(singles);
		}

		private void valueSpinnerControlScrollProp_ValueChanged(object sender, EventArgs e)
		{
           	if (systemchanging) return;
			List<string> singles = new List<string>();
			singles.Add("ui.scrollBarWidth");
			SaveData(singles);
		}
		
	}
}

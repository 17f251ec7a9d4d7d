/*
 * Implements a colour picker dialog built around one current colour, col, which only SetCol
 * changes. Each input turns its value into a Color and calls SetCol: the three palettes, the
 * hue/saturation field, the brightness bar, the RGB, HSL and alpha sliders, the hex box, the
 * system colour dialog and Shift-held screen sampling. SetCol then writes that colour back into
 * the other controls. The systemchanging flag stops those writes from feeding back into SetCol,
 * and the setrgbtext, sethsltext and sethextext flags let the control that started a change keep
 * its own value. Load must run before either panel paints, because it builds the marker bitmap,
 * attaches the palettes and starts the sampling timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace DXStudio.Gadgets {
	public class ColorPickerForm : Form {
		/// <summary>
		/// Scale of the integer hue, lum and saturation values used by HLStoRGB and HueToRGB, so
		/// each runs 0..255 like the sliders.
		/// </summary>
		private const int HLSMAX    = 255;
		/// <summary>
		/// Channel scale for HLStoRGB output; equal to HLSMAX, so the final rescale there only
		/// rounds.
		/// </summary>
		private const int RGBMAX    = 255;
		private DevComponents.DotNetBar.ButtonX buttonAddUser;
		private DevComponents.DotNetBar.ButtonX buttonAddDoc;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private DevComponents.DotNetBar.ButtonX buttonCancel;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private DBPanel panelHueSat;
		private DBPanel panelLum;
		private PaletteControl superPaletteBasic;
		private PaletteControl superPaletteUser;
		private System.Windows.Forms.TextBox textBoxHex;
		private PaletteControl superPaletteDocument;
		private DBPanel panelCol;
		private XPPanel panelEx1;
		private ValueSliderControl valueSliderControlR;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private ValueSliderControl valueSliderControlB;
		private ValueSliderControl valueSliderControlG;
		private System.Windows.Forms.Label labelA;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private ValueSliderControl valueSliderControlA;
		private ValueSliderControl valueSliderControlL;
		private ValueSliderControl valueSliderControlS;
		private ValueSliderControl valueSliderControlH;
		/// <summary>
		/// Drives timer1_Tick every 10 ms once Load enables it, and FormClosing disables it.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label7;
		
		/// <summary>
		/// Filled with fixed colours in the constructor and given to superPaletteBasic in Load.
		/// </summary>
		private List<XPaletteEntry> palbasic = new List<XPaletteEntry>();
		/// <summary>
		/// Replaced wholesale by the UserPalette setter, which hands this same list object to
		/// superPaletteUser.
		/// </summary>
		private List<XPaletteEntry> paluser = new List<XPaletteEntry>();
		private List<XPaletteEntry> paldoc = new List<XPaletteEntry>();
		/// <summary>
		/// Null until Load builds it; both panel Paint handlers draw it.
		/// </summary>
		private Bitmap marker = null;
		/// <summary>
		/// Built once at fixed lum 127 and then reused for every paint, so its size is that of
		/// panelHueSat at build time.
		/// </summary>
		private Bitmap hscache = null;
		/// <summary>
		/// These three start true and are cleared only for the length of one SetCol call by the
		/// control that started it.
		/// </summary>
		private bool setrgbtext = true;
		private bool sethsltext = true;
		private bool sethextext = true;
		/// <summary>
		/// Locks are captured on mouse-down and read by UpdateHueSat and UpdateLum for the rest of
		/// the drag.
		/// </summary>
		private int huelock = 0;
		private int lumlock = 0;
		private int satlock = 0;
		/// <summary>
		/// Starts opaque black until the Color property or an input changes it.
		/// </summary>
		private Color col = Color.Black;
		private bool systemchanging = false;
		/// <summary>
		/// Set on mouse-down and cleared on mouse-up of the matching panel; SetCol reads them to
		/// pick which HSL sliders to write.
		/// </summary>
		private bool draghuesat = false;
		private bool draglum = false;
		/// <summary>
		/// Read on every SetCol, so a change takes effect at the next colour update.
		/// </summary>
		private bool allowtransparent = false;

		/// <summary>
		/// Called with 0 to get a device context for the whole screen, which GetPixel then reads in
		/// timer1_Tick.
		/// </summary>
		[DllImport("user32.dll", EntryPoint="GetDC")]
		private static extern int GetDC(int hwnd);
		[DllImport("gdi32.dll", EntryPoint="GetPixel")]
		private static extern uint GetPixel(int hdc, int x, int y);
		/// <summary>
		/// The components container owns timer1, so disposing it also disposes the timer.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Lays out the dialog and wires its events. The R, G and B sliders share the R handlers,
		/// the H, S and L sliders share the H handlers, and the alpha slider's handlers also lead
		/// to ChangedRGBText.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.panelEx1 = new XPPanel();
			this.label7 = new System.Windows.Forms.Label();
			this.labelA = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.valueSliderControlA = new ValueSliderControl();
			this.valueSliderControlL = new ValueSliderControl();
			this.valueSliderControlB = new ValueSliderControl();
			this.valueSliderControlS = new ValueSliderControl();
			this.valueSliderControlG = new ValueSliderControl();
			this.valueSliderControlH = new ValueSliderControl();
			this.valueSliderControlR = new ValueSliderControl();
			this.panelCol = new DBPanel();
			this.buttonAddUser = new DevComponents.DotNetBar.ButtonX();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.superPaletteBasic = new PaletteControl();
			this.textBoxHex = new System.Windows.Forms.TextBox();
			this.panelLum = new DBPanel();
			this.panelHueSat = new DBPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.superPaletteUser = new PaletteControl();
			this.superPaletteDocument = new PaletteControl();
			this.buttonAddDoc = new DevComponents.DotNetBar.ButtonX();
			this.panelEx1.SuspendLayout();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Interval = 10;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(370, 480);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 13;
			this.buttonOK.Text = "OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(450, 480);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 14;
			this.buttonCancel.Text = "Cancel";
			// 
			// panelEx1
			// 
			this.panelEx1.Controls.Add(this.label7);
			this.panelEx1.Controls.Add(this.labelA);
			this.panelEx1.Controls.Add(this.label12);
			this.panelEx1.Controls.Add(this.label6);
			this.panelEx1.Controls.Add(this.label9);
			this.panelEx1.Controls.Add(this.label5);
			this.panelEx1.Controls.Add(this.label8);
			this.panelEx1.Controls.Add(this.label4);
			this.panelEx1.Controls.Add(this.valueSliderControlA);
			this.panelEx1.Controls.Add(this.valueSliderControlL);
			this.panelEx1.Controls.Add(this.valueSliderControlB);
			this.panelEx1.Controls.Add(this.valueSliderControlS);
			this.panelEx1.Controls.Add(this.valueSliderControlG);
			this.panelEx1.Controls.Add(this.valueSliderControlH);
			this.panelEx1.Controls.Add(this.valueSliderControlR);
			this.panelEx1.Controls.Add(this.panelCol);
			this.panelEx1.Controls.Add(this.buttonAddUser);
			this.panelEx1.Controls.Add(this.label11);
			this.panelEx1.Controls.Add(this.label10);
			this.panelEx1.Controls.Add(this.superPaletteBasic);
			this.panelEx1.Controls.Add(this.buttonOK);
			this.panelEx1.Controls.Add(this.textBoxHex);
			this.panelEx1.Controls.Add(this.panelLum);
			this.panelEx1.Controls.Add(this.panelHueSat);
			this.panelEx1.Controls.Add(this.label1);
			this.panelEx1.Controls.Add(this.label2);
			this.panelEx1.Controls.Add(this.label3);
			this.panelEx1.Controls.Add(this.buttonCancel);
			this.panelEx1.Controls.Add(this.superPaletteUser);
			this.panelEx1.Controls.Add(this.superPaletteDocument);
			this.panelEx1.Controls.Add(this.buttonAddDoc);
			this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx1.Location = new System.Drawing.Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(538, 510);
			this.panelEx1.TabIndex = 24;
			// 
			// label7
			// 
			this.label7.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.Location = new System.Drawing.Point(459, 237);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(76, 50);
			this.label7.TabIndex = 26;
			this.label7.Text = "Hold SHIFT to sample any pixel";
			// 
			// labelA
			// 
			this.labelA.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.labelA.AutoSize = true;
			this.labelA.Location = new System.Drawing.Point(284, 427);
			this.labelA.Name = "labelA";
			this.labelA.Size = new System.Drawing.Size(46, 13);
			this.labelA.TabIndex = 25;
			this.labelA.Text = "Opacity:";
			// 
			// label12
			// 
			this.label12.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(10, 475);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(30, 13);
			this.label12.TabIndex = 25;
			this.label12.Text = "Lum:";
			// 
			// label6
			// 
			this.label6.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(284, 398);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(31, 13);
			this.label6.TabIndex = 25;
			this.label6.Text = "Blue:";
			// 
			// label9
			// 
			this.label9.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(10, 446);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(26, 13);
			this.label9.TabIndex = 25;
			this.label9.Text = "Sat:";
			// 
			// label5
			// 
			this.label5.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(284, 369);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(39, 13);
			this.label5.TabIndex = 25;
			this.label5.Text = "Green:";
			// 
			// label8
			// 
			this.label8.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(10, 417);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(30, 13);
			this.label8.TabIndex = 25;
			this.label8.Text = "Hue:";
			// 
			// label4
			// 
			this.label4.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(284, 340);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(30, 13);
			this.label4.TabIndex = 25;
			this.label4.Text = "Red:";
			// 
			// valueSliderControlA
			// 
			this.valueSliderControlA.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.valueSliderControlA.AutoSize = true;
			this.valueSliderControlA.Caption = "Alpha Byte Value (0-255)";
			this.valueSliderControlA.DecimalPlaces = 0;
			this.valueSliderControlA.IgnoreDecimalPlaces = 0;
			this.valueSliderControlA.Location = new System.Drawing.Point(330, 424);
			this.valueSliderControlA.Max = 255;
			this.valueSliderControlA.Min = 0;
			this.valueSliderControlA.MinimumSize = new System.Drawing.Size(0, 30);
			this.valueSliderControlA.Name = "valueSliderControlA";
			this.valueSliderControlA.Size = new System.Drawing.Size(194, 30);
			this.valueSliderControlA.TabIndex = 12;
			this.valueSliderControlA.TickFrequency = 10;
			this.valueSliderControlA.UseChanging = true;
			this.valueSliderControlA.Value = 0;
			this.valueSliderControlA.ValueChanging += new System.EventHandler(this.valueSliderControlA_ValueChanging);
			this.valueSliderControlA.ValueChanged += new System.EventHandler(this.valueSliderControlA_ValueChanged);
			// 
			// valueSliderControlL
			// 
			this.valueSliderControlL.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.valueSliderControlL.AutoSize = true;
			this.valueSliderControlL.Caption = "Lum Byte Value (0-255)";
			this.valueSliderControlL.DecimalPlaces = 0;
			this.valueSliderControlL.IgnoreDecimalPlaces = 0;
			this.valueSliderControlL.Location = new System.Drawing.Point(46, 475);
			this.valueSliderControlL.Max = 255;
			this.valueSliderControlL.Min = 0;
			this.valueSliderControlL.MinimumSize = new System.Drawing.Size(0, 30);
			this.valueSliderControlL.Name = "valueSliderControlL";
			this.valueSliderControlL.Size = new System.Drawing.Size(230, 30);
			this.valueSliderControlL.TabIndex = 17;
			this.valueSliderControlL.TickFrequency = 10;
			this.valueSliderControlL.UseChanging = true;
			this.valueSliderControlL.Value = 0;
			this.valueSliderControlL.ValueChanging += new System.EventHandler(this.valueSliderControlH_ValueChanging);
			this.valueSliderControlL.ValueChanged += new System.EventHandler(this.valueSliderControlH_ValueChanged);
			// 
			// valueSliderControlB
			// 
			this.valueSliderControlB.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.valueSliderControlB.AutoSize = true;
			this.valueSliderControlB.Caption = "Blue Byte Value (0-255)";
			this.valueSliderControlB.DecimalPlaces = 0;
			this.valueSliderControlB.IgnoreDecimalPlaces = 0;
			this.valueSliderControlB.Location = new System.Drawing.Point(330, 396);
			this.valueSliderControlB.Max = 255;
			this.valueSliderControlB.Min = 0;
			this.valueSliderControlB.MinimumSize = new System.Drawing.Size(0, 30);
			this.valueSliderControlB.Name = "valueSliderControlB";
			this.valueSliderControlB.Size = new System.Drawing.Size(194, 30);
			this.valueSliderControlB.TabIndex = 11;
			this.valueSliderControlB.TickFrequency = 10;
			this.valueSliderControlB.UseChanging = true;
			this.valueSliderControlB.Value = 0;
			this.valueSliderControlB.ValueChanging += new System.EventHandler(this.valueSliderControlR_ValueChanging);
			this.valueSliderControlB.ValueChanged += new System.EventHandler(this.valueSliderControlR_ValueChanged);
			// 
			// valueSliderControlS
			// 
			this.valueSliderControlS.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.valueSliderControlS.AutoSize = true;
			this.valueSliderControlS.Caption = "Sat Byte Value (0-255)";
			this.valueSliderControlS.DecimalPlaces = 0;
			this.valueSliderControlS.IgnoreDecimalPlaces = 0;
			this.valueSliderControlS.Location = new System.Drawing.Point(46, 446);
			this.valueSliderControlS.Max = 255;
			this.valueSliderControlS.Min = 0;
			this.valueSliderControlS.MinimumSize = new System.Drawing.Size(0, 30);
			this.valueSliderControlS.Name = "valueSliderControlS";
			this.valueSliderControlS.Size = new System.Drawing.Size(230, 30);
			this.valueSliderControlS.TabIndex = 16;
			this.valueSliderControlS.TickFrequency = 10;
			this.valueSliderControlS.UseChanging = true;
			this.valueSliderControlS.Value = 0;
			this.valueSliderControlS.ValueChanging += new System.EventHandler(this.valueSliderControlH_ValueChanging);
			this.valueSliderControlS.ValueChanged += new System.EventHandler(this.valueSliderControlH_ValueChanged);
			// 
			// valueSliderControlG
			// 
			this.valueSliderControlG.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.valueSliderControlG.AutoSize = true;
			this.valueSliderControlG.Caption = "Green Byte Value (0-255)";
			this.valueSliderControlG.DecimalPlaces = 0;
			this.valueSliderControlG.IgnoreDecimalPlaces = 0;
			this.valueSliderControlG.Location = new System.Drawing.Point(330, 367);
			this.valueSliderControlG.Max = 255;
			this.valueSliderControlG.Min = 0;
			this.valueSliderControlG.MinimumSize = new System.Drawing.Size(0, 30);
			this.valueSliderControlG.Name = "valueSliderControlG";
			this.valueSliderControlG.Size = new System.Drawing.Size(194, 30);
			this.valueSliderControlG.TabIndex = 10;
			this.valueSliderControlG.TickFrequency = 10;
			this.valueSliderControlG.UseChanging = true;
			this.valueSliderControlG.Value = 0;
			this.valueSliderControlG.ValueChanging += new System.EventHandler(this.valueSliderControlR_ValueChanging);
			this.valueSliderControlG.ValueChanged += new System.EventHandler(this.valueSliderControlR_ValueChanged);
			// 
			// valueSliderControlH
			// 
			this.valueSliderControlH.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.valueSliderControlH.AutoSize = true;
			this.valueSliderControlH.Caption = "Hue Byte Value (0-255)";
			this.valueSliderControlH.DecimalPlaces = 0;
			this.valueSliderControlH.IgnoreDecimalPlaces = 0;
			this.valueSliderControlH.Location = new System.Drawing.Point(46, 417);
			this.valueSliderControlH.Max = 255;
			this.valueSliderControlH.Min = 0;
			this.valueSliderControlH.MinimumSize = new System.Drawing.Size(0, 30);
			this.valueSliderControlH.Name = "valueSliderControlH";
			this.valueSliderControlH.Size = new System.Drawing.Size(230, 30);
			this.valueSliderControlH.TabIndex = 15;
			this.valueSliderControlH.TickFrequency = 10;
			this.valueSliderControlH.UseChanging = true;
			this.valueSliderControlH.Value = 0;
			this.valueSliderControlH.ValueChanging += new System.EventHandler(this.valueSliderControlH_ValueChanging);
			this.valueSliderControlH.ValueChanged += new System.EventHandler(this.valueSliderControlH_ValueChanged);
			// 
			// valueSliderControlR
			// 
			this.valueSliderControlR.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.valueSliderControlR.AutoSize = true;
			this.valueSliderControlR.Caption = "Red Byte Value (0-255)";
			this.valueSliderControlR.DecimalPlaces = 0;
			this.valueSliderControlR.IgnoreDecimalPlaces = 0;
			this.valueSliderControlR.Location = new System.Drawing.Point(330, 338);
			this.valueSliderControlR.Max = 255;
			this.valueSliderControlR.Min = 0;
			this.valueSliderControlR.MinimumSize = new System.Drawing.Size(0, 30);
			this.valueSliderControlR.Name = "valueSliderControlR";
			this.valueSliderControlR.Size = new System.Drawing.Size(194, 30);
			this.valueSliderControlR.TabIndex = 9;
			this.valueSliderControlR.TickFrequency = 10;
			this.valueSliderControlR.UseChanging = true;
			this.valueSliderControlR.Value = 0;
			this.valueSliderControlR.ValueChanging += new System.EventHandler(this.valueSliderControlR_ValueChanging);
			this.valueSliderControlR.ValueChanged += new System.EventHandler(this.valueSliderControlR_ValueChanged);
			// 
			// panelCol
			// 
			this.panelCol.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.panelCol.BackColor = System.Drawing.Color.White;
			this.panelCol.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelCol.Location = new System.Drawing.Point(290, 232);
			this.panelCol.Name = "panelCol";
			this.panelCol.Size = new System.Drawing.Size(166, 49);
			this.panelCol.TabIndex = 5;
			this.panelCol.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCol_Paint);
			this.panelCol.Click += new System.EventHandler(this.panelCol_Click);
			// 
			// buttonAddUser
			// 
			this.buttonAddUser.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonAddUser.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.buttonAddUser.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
			this.buttonAddUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonAddUser.Location = new System.Drawing.Point(290, 287);
			this.buttonAddUser.Name = "buttonAddUser";
			this.buttonAddUser.Size = new System.Drawing.Size(104, 20);
			this.buttonAddUser.TabIndex = 6;
			this.buttonAddUser.Text = "<< Add To User";
			this.buttonAddUser.Click += new System.EventHandler(this.buttonAddUser_Click);
			// 
			// label11
			// 
			this.label11.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label11.Location = new System.Drawing.Point(288, 216);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(40, 16);
			this.label11.TabIndex = 10;
			this.label11.Text = "Color:";
			// 
			// label10
			// 
			this.label10.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label10.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label10.Location = new System.Drawing.Point(402, 291);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(54, 16);
			this.label10.TabIndex = 9;
			this.label10.Text = "Hex (#):";
			this.label10.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// superPaletteBasic
			// 
			this.superPaletteBasic.AllowModification = true;
			this.superPaletteBasic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.superPaletteBasic.Location = new System.Drawing.Point(8, 24);
			this.superPaletteBasic.Name = "superPaletteBasic";
			this.superPaletteBasic.Size = new System.Drawing.Size(268, 204);
			this.superPaletteBasic.TabIndex = 1;
			this.superPaletteBasic.Load += new System.EventHandler(this.superPaletteBasic_Load);
			this.superPaletteBasic.SelectedColorChanged += new System.EventHandler(this.superPaletteBasic_SelectedColorChanged);
			// 
			// textBoxHex
			// 
			this.textBoxHex.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.textBoxHex.Location = new System.Drawing.Point(458, 291);
			this.textBoxHex.Name = "textBoxHex";
			this.textBoxHex.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
			this.textBoxHex.Size = new System.Drawing.Size(64, 20);
			this.textBoxHex.TabIndex = 8;
			this.textBoxHex.Text = "000000";
			this.textBoxHex.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxHex.TextChanged += new System.EventHandler(this.textBoxHex_TextChanged);
			// 
			// panelLum
			// 
			this.panelLum.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.panelLum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelLum.Cursor = System.Windows.Forms.Cursors.Cross;
			this.panelLum.Location = new System.Drawing.Point(490, 16);
			this.panelLum.Name = "panelLum";
			this.panelLum.Size = new System.Drawing.Size(32, 192);
			this.panelLum.TabIndex = 3;
			this.panelLum.Paint += new System.Windows.Forms.PaintEventHandler(this.panelLum_Paint);
			this.panelLum.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelLum_MouseMove);
			this.panelLum.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelLum_MouseDown);
			this.panelLum.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelLum_MouseUp);
			// 
			// panelHueSat
			// 
			this.panelHueSat.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.panelHueSat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelHueSat.Cursor = System.Windows.Forms.Cursors.Cross;
			this.panelHueSat.Location = new System.Drawing.Point(290, 16);
			this.panelHueSat.Name = "panelHueSat";
			this.panelHueSat.Size = new System.Drawing.Size(192, 192);
			this.panelHueSat.TabIndex = 2;
			this.panelHueSat.Paint += new System.Windows.Forms.PaintEventHandler(this.panelHueSat_Paint);
			this.panelHueSat.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelHueSat_MouseMove);
			this.panelHueSat.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelHueSat_MouseDown);
			this.panelHueSat.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelHueSat_MouseUp);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Basic colors:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 232);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 14);
			this.label2.TabIndex = 0;
			this.label2.Text = "User palette:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 313);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 14);
			this.label3.TabIndex = 0;
			this.label3.Text = "Document palette:";
			// 
			// superPaletteUser
			// 
			this.superPaletteUser.AllowModification = true;
			this.superPaletteUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.superPaletteUser.Location = new System.Drawing.Point(8, 247);
			this.superPaletteUser.Name = "superPaletteUser";
			this.superPaletteUser.Size = new System.Drawing.Size(268, 64);
			this.superPaletteUser.TabIndex = 18;
			this.superPaletteUser.SelectedColorChanged += new System.EventHandler(this.superPaletteUser_SelectedColorChanged);
			// 
			// superPaletteDocument
			// 
			this.superPaletteDocument.AllowModification = true;
			this.superPaletteDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.superPaletteDocument.Location = new System.Drawing.Point(8, 328);
			this.superPaletteDocument.Name = "superPaletteDocument";
			this.superPaletteDocument.Size = new System.Drawing.Size(268, 79);
			this.superPaletteDocument.TabIndex = 19;
			this.superPaletteDocument.SelectedColorChanged += new System.EventHandler(this.superPaletteDocument_SelectedColorChanged);
			// 
			// buttonAddDoc
			// 
			this.buttonAddDoc.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonAddDoc.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.buttonAddDoc.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
			this.buttonAddDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonAddDoc.Location = new System.Drawing.Point(290, 309);
			this.buttonAddDoc.Name = "buttonAddDoc";
			this.buttonAddDoc.Size = new System.Drawing.Size(104, 20);
			this.buttonAddDoc.TabIndex = 7;
			this.buttonAddDoc.Text = "<< Add To Doc";
			this.buttonAddDoc.Click += new System.EventHandler(this.buttonAddDoc_Click);
			// 
			// ColorPickerForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(538, 510);
			this.ControlBox = false;
			this.Controls.Add(this.panelEx1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ColorPickerForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Color";
			this.Load += new System.EventHandler(this.SuperColorDialog_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ColorPickerForm_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ColorPickerForm_FormClosing);
			this.panelEx1.ResumeLayout(false);
			this.panelEx1.PerformLayout();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// The setter goes through SetCol, so assigning a colour updates every control, but an
		/// assignment made while SetCol is already running is ignored.
		/// </summary>
		public Color Color {
			 get { return col; }
			 set { SetCol(value); }
		}
		public bool AnyColor {
			 // AnyColor, FullOpen and SolidColorOnly always report true, and assignments to them
			 // are ignored.
			 get { return true; }
			 set {}
		}
		/// <summary>
		/// Set this before Color so the first SetCol already enables the alpha slider and writes
		/// the eight-digit hex form.
		/// </summary>
		public bool AllowTransparent {
			 get { return allowtransparent; }
			 set { allowtransparent = value; }
		}
		public bool FullOpen {
			 get { return true; }
			 set {}
		}
		public bool SolidColorOnly {
			 get { return true; }
			 set {}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<XPaletteEntry> DocPalette {
			 // Both palette getters return new entries, so callers never share the dialog's lists.
			 // The setters copy too, and throw on a null list.
			 get { 
				List<XPaletteEntry> list = new List<XPaletteEntry>();
				foreach (XPaletteEntry entry in paldoc) list.Add(new XPaletteEntry(entry.col, entry.name));
				return list;
			 }
			 set {
				paldoc.Clear();
				foreach (XPaletteEntry entry in value) paldoc.Add(new XPaletteEntry(entry.col, entry.name));
				// The control receives paldoc itself, the same list the getter copies from.
				superPaletteDocument.Palette = paldoc;
			 }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<XPaletteEntry> UserPalette {
			 get { 
				List<XPaletteEntry> list = new List<XPaletteEntry>();
				foreach (XPaletteEntry entry in paluser) list.Add(new XPaletteEntry(entry.col, entry.name));
				return list;
			 }
			 set {
				paluser.Clear();
				foreach (XPaletteEntry entry in value) paluser.Add(new XPaletteEntry(entry.col, entry.name));
				superPaletteUser.Palette = paluser;
			 }
		}
		public bool ChangedUserPalette {
			 get { return superPaletteUser.Changed; }
		}
		public bool ChangedDocPalette {
			 get { return superPaletteDocument.Changed; }
		}
		/// <summary>
		/// An assigned bitmap is drawn at 0,0 and the marker is placed from its width and height,
		/// so it should match panelHueSat's client size.
		/// </summary>
		public Bitmap HSCacheBitmap {
			 get { return hscache; }
			 set { hscache = value; }
		}

		/// <summary>
		/// After the controls exist, the basic palette gets 48 fixed colours, all opaque because
		/// FromArgb is given only red, green and blue.
		/// </summary>
		public ColorPickerForm() {
			InitializeComponent();
			palbasic.Add(new XPaletteEntry(Color.FromArgb(255,128,128)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(255,255,128)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(128,255,128)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(0,255,128)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(128,255,255)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(0,128,255)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(255,128,192)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(255,128,255)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(255,0,0)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(255,255,0)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(128,255,0)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(0,255,64)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(0,255,255)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(0,128,192)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(128,128,192)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(255,0,255)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(128,64,64)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(255,128,64)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(0,255,0)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(0,128,128)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(0,64,128)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(128,128,255)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(128,0,64)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(255,0,128)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(128,0,0)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(255,128,0)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(0,128,0)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(0,128,64)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(0,0,255)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(0,0,160)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(128,0,128)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(128,0,255)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(64,0,0)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(128,64,0)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(0,64,0)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(0,64,64)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(0,0,128)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(0,0,64)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(64,0,64)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(64,0,128)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(0,0,0)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(128,128,0)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(128,128,64)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(128,128,128)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(64,128,128)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(192,192,192)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(64,0,64)));
			palbasic.Add(new XPaletteEntry(Color.FromArgb(255,255,255)));
		}
		/// <summary>
		/// Stores thiscol, then writes the alpha, RGB, HSL and hex controls and invalidates the
		/// preview, field and bar.
		/// </summary>
		private void SetCol(Color thiscol) {
			// Re-entrancy guard. Setting the sliders and hex box below fires their change
			// handlers, which return early while systemchanging is true, so one user edit never
			// loops back into SetCol.
			if (systemchanging) return;
			systemchanging = true;
			col = thiscol;
			panelCol.Invalidate();
			// Alpha is written on every call, with no flag, and the slider tracks thiscol.A even
			// while it is disabled.
			valueSliderControlA.Value = thiscol.A;
			valueSliderControlA.Enabled = allowtransparent;
			labelA.Enabled = allowtransparent;
			// The setrgbtext, sethsltext and sethextext flags are cleared by whichever control
			// started the change, so that control is not overwritten with a rounded round-trip of
			// its own value.
			if (setrgbtext) {
				valueSliderControlR.Value = thiscol.R;
				valueSliderControlG.Value = thiscol.G;
				valueSliderControlB.Value = thiscol.B;
			}
			if (sethsltext) {
				// While dragging the hue/saturation field only H and S are written, and while
				// dragging the brightness bar only L. At brightness 0 or 255 GetHue and
				// GetSaturation return 0, which would otherwise reset the other sliders.
				if (draghuesat) {
					// Hue is scaled from 0..360 degrees to 0..255, e.g. 120 degrees gives
					// (int)(120/360*255) = 85.
					valueSliderControlH.Value = (int)(thiscol.GetHue()/360.0f*255);
					// Saturation 0.5 from GetSaturation becomes (int)(0.5*255) = 127.
					valueSliderControlS.Value = (int)(thiscol.GetSaturation()*255);
				} else if (draglum) {
					valueSliderControlL.Value = (int)(thiscol.GetBrightness()*255);
				} else {
					valueSliderControlH.Value = (int)(thiscol.GetHue()/360.0f*255);
					valueSliderControlS.Value = (int)(thiscol.GetSaturation()*255);
					valueSliderControlL.Value = (int)(thiscol.GetBrightness()*255);
				}
			}
			if (sethextext) {
				if (allowtransparent) {
					// Order is RRGGBBAA, which the hex handler expects: R 255, G 128, B 0, A 255
					// gives "ff8000ff".
					textBoxHex.Text = String.Format("{0:x2}{1:x2}{2:x2}{3:x2}", thiscol.R, thiscol.G, thiscol.B, thiscol.A);
				} else {
					textBoxHex.Text = String.Format("{0:x2}{1:x2}{2:x2}", thiscol.R, thiscol.G, thiscol.B);
				}
			}
			// A brightness drag cannot change hue or saturation, so the field is not repainted
			// then.
			if (!draglum) panelHueSat.Invalidate();
			// The bar is always repainted because its gradient follows the H and S sliders and its
			// marker follows brightness.
			panelLum.Invalidate();
			systemchanging = false;
		}
		/// <summary>
		/// Integer hue-to-channel step with HLSMAX 255: HLSMAX/6 = 42, HLSMAX/12 = 21 (adds half
		/// the divisor for rounding), HLSMAX/2 = 127, 2*HLSMAX/3 = 170. The caller passes hue plus
		/// or minus 85, so one wrap by 255 brings it back into range.
		/// </summary>
		private int HueToRGB(int n1, int n2, int hue) { 
			/* range check: note values passed add/subtract thirds of range */
			if (hue < 0) hue += HLSMAX;
			if (hue > HLSMAX) hue -= HLSMAX;
			/* return r,g, or b value from this tridrant */
			if (hue < (HLSMAX/6)) return (n1 + (((n2-n1)*hue+(HLSMAX/12))/(HLSMAX/6)));
			// Holds at n2 from hue 42 up to 127.
			if (hue < (1*HLSMAX/2)) return (n2);
			// Falling ramp back to n1 between 127 and 170, then flat at n1 for the rest.
			if (hue < (2*HLSMAX/3)) return (n1 + (((n2-n1)*((2*HLSMAX/3)-hue)+(HLSMAX/12))/(HLSMAX/6)));
			else return (n1);
		}
		/// <summary>
		/// Arguments are in hue, lum, sat order, each 0..255. Returns an opaque colour, so callers
		/// re-apply alpha.
		/// </summary>
		private Color HLStoRGB(int hue, int lum, int sat) {
			int magic1,magic2;
			int r,b,g;
			// Zero saturation is grey, each channel equal to lum.
			if (sat == 0) {
				// Grey case: lum 200 gives r = g = b = 200.
				r = g = b = (lum*RGBMAX)/HLSMAX;
			} else {
				// Example: lum 127, sat 255 gives magic2 = (127*510 + 127)/255 = 254 and magic1 =
				// 0, so a fully saturated mid-brightness colour.
				if (lum <= (HLSMAX/2)) magic2 = (lum*(HLSMAX+sat) + (HLSMAX/2))/HLSMAX;
				else magic2 = lum + sat - ((lum*sat) + (HLSMAX/2))/HLSMAX;
				magic1 = 2*lum-magic2;
				// Red, green and blue sample hue at +85, 0 and -85. For hue 0 with magic1 0 and
				// magic2 254, r gets 254, g gets 0 and b gets 0, giving pure red.
				r = (HueToRGB(magic1,magic2, hue+(HLSMAX/3))*RGBMAX + (HLSMAX/2))/HLSMAX;
				g = (HueToRGB(magic1,magic2, hue)*RGBMAX + (HLSMAX/2))/HLSMAX;
				b = (HueToRGB(magic1,magic2, hue-(HLSMAX/3))*RGBMAX + (HLSMAX/2))/HLSMAX;
			}
			// Keeps every channel in 0..255, which Color.FromArgb requires.
			if (r > 255) r = 255;
			if (g > 255) g = 255;
			if (b > 255) b = 255;
			if (r < 0) r = 0;
			if (g < 0) g = 0;
			if (b < 0) b = 0;
			return Color.FromArgb(r,g,b);
		}
		/// <summary>
		/// Hue runs left to right and saturation bottom to top at fixed lum 127. Rows are flipped
		/// so saturation 0 is the bottom row, matching UpdateHueSat and the marker position in
		/// panelHueSat_Paint.
		/// </summary>
		private Bitmap BuildHSBitmap(int width, int height) {
			Bitmap bmp = new Bitmap(width, height);
			for (int y = 0; y < height; y++) {
				for (int x = 0; x < width; x++) {
					// Hue never reaches 255 across the field: x = 191 on a 192-wide bitmap gives
					// (int)(191/192*255) = 253.
					int h = (int)((float)x/(float)width*255);
					int l = 127;
					int s = (int)((float)y/(float)height*255);
					Color fillcol = HLStoRGB(h,l,s);
					bmp.SetPixel(x,height-1-y,fillcol);
				}
			}
			return bmp;
		}
		/// <summary>
		/// One colour per row, darkest at the bottom, for the current hue and saturation.
		/// </summary>
		private Bitmap BuildLumBitmap(int width, int height, int hue, int sat) {
			Bitmap bmp = new Bitmap(width, height);
			for (int y = 0; y < height; y++) {
				// Row 0 is lum 0; the flip in SetPixel puts it at the bottom.
				int l = (int)((float)y/(float)height*255);
				Color fillcol = HLStoRGB(hue, l, sat);
				for (int x = 0; x < width; x++) {
					bmp.SetPixel(x,height-1-y,fillcol);
				}
			}
			return bmp;
		}
		/// <summary>
		/// 15x15 crosshair with a transparent centre at (7,7). The arms alternate black and white
		/// so the marker shows on any colour, and callers offset it by 7 to centre it.
		/// </summary>
		private Bitmap BuildMarkerBitmap() {
			int w = 15; int h = 15;
			Bitmap bmp = new Bitmap(w, h, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			Color fillcol;
			Color COL_Invisible = Color.FromArgb(0, 0, 0, 0);
			Color COL_Black = Color.FromArgb(255, 0, 0, 0);
			Color COL_White = Color.FromArgb(255, 255, 255, 255);
			for (int y = 0; y < h; y++) {
				for (int x = 0; x < w; x++) {
					if (y == 7 && x == 7) fillcol = COL_Invisible;
					else if (y == 7 || x == 7) fillcol = ((y+x)%2==0) ? COL_Black : COL_White;
					else fillcol = COL_Invisible;
					bmp.SetPixel(x,y,fillcol);
				}
			}
			return bmp;
		}
		/// <summary>
		/// Maps a point in the hue/saturation field to a colour at the brightness locked on
		/// mouse-down.
		/// </summary>
		private void UpdateHueSat(int x, int y) {
			int h, l, s;
			Color c;
			Rectangle r = panelHueSat.ClientRectangle;
			// Flips y so the bottom edge is saturation 0, as in BuildHSBitmap. Example: x = 96 on
			// a 192-wide field gives hue 127.
			y = r.Height-1-y;
			h = (int)((float)x/(panelHueSat.ClientRectangle.Width)*255);
			l = lumlock;
			// After the flip, the bottom row gives saturation 0 and the top row of a 192-high
			// field gives 253.
			s = (int)((float)y/(panelHueSat.ClientRectangle.Height)*255);
			c = HLStoRGB(h,l,s);
			// Alpha comes from the slider because HLStoRGB always yields an opaque colour.
			c = Color.FromArgb((int)valueSliderControlA.Value, (int)c.R, (int)c.G, (int)c.B);
			SetCol(c);
		}
		/// <summary>
		/// Maps a point on the brightness bar to a colour, keeping the hue and saturation locked on
		/// mouse-down; x is not used.
		/// </summary>
		private void UpdateLum(int x, int y) {
			int h, l, s;
			Color c;
			Rectangle r = panelLum.ClientRectangle;
			y = r.Height-1-y;
			h = huelock;
			s = satlock;
			// The top pixel of a 192-high bar flips to y = 191 and gives lum (int)(191/192*255) =
			// 253.
			l = (int)((float)y/(panelLum.ClientRectangle.Height)*255);
			c = HLStoRGB(h,l,s);
			c = Color.FromArgb((int)valueSliderControlA.Value, (int)c.R, (int)c.G, (int)c.B);
			SetCol(c);
		}
		/// <summary>
		/// Rebuilds the colour from the H, S and L sliders and keeps the current alpha.
		/// </summary>
		private void ChangedHSLText() {
			if (systemchanging) return;
			sethsltext = false;
			// Slider order H, L, S matches the HLStoRGB parameter order.
			Color c = HLStoRGB((int)valueSliderControlH.Value, (int)valueSliderControlL.Value, (int)valueSliderControlS.Value);
			c = Color.FromArgb((int)valueSliderControlA.Value, (int)c.R, (int)c.G, (int)c.B);
			SetCol(c);
			sethsltext = true;
		}
		/// <summary>
		/// Serves the R, G, B and alpha sliders, so an alpha change also leaves the RGB sliders as
		/// they are while the HSL sliders and hex box are rewritten.
		/// </summary>
		private void ChangedRGBText() {
			if (systemchanging) return;
			setrgbtext = false;
			Color c = Color.FromArgb((int)valueSliderControlA.Value, (int)valueSliderControlR.Value, (int)valueSliderControlG.Value, (int)valueSliderControlB.Value);
			SetCol(c);
			setrgbtext = true;
		}
		private void textBoxHex_TextChanged(object sender, EventArgs e) {
			if (systemchanging) return;
			// Short partial entries are ignored, so typing does not change the colour until six
			// characters are present.
			if (textBoxHex.Text.Length < 6) return;
			Color c;
			ColorConverter conv = new ColorConverter();
			string completestring = textBoxHex.Text.Trim();
			// Strips "0x" and then any other 'x', so "0xff8000" becomes "ff8000".
			completestring = completestring.Replace("0x", "");
			completestring = completestring.Replace("x", "");
			// Checked again because stripping can shorten the text below six characters.
			if (completestring.Length < 6) return;
			// A leading '#' is removed so the eight-digit test below counts only digits.
			if (completestring.StartsWith("#")) completestring = completestring.Substring(1);
			// An 8-digit entry is read as RRGGBBAA but ColorConverter expects #AARRGGBB, so the
			// alpha pair moves to the front: "ff000080" becomes "#80ff0000".
			if (completestring.Length == 8) completestring = completestring.Substring(6,2) + completestring.Substring(0,6);
			if (!completestring.StartsWith("#")) completestring = "#"+completestring;
			try { c = (Color)conv.ConvertFromString(completestring); }
			catch {
				c = Color.Black;
				// The reset text is written under systemchanging so this handler does not run
				// again on its own change. Black is then applied.
				systemchanging = true;
				if (allowtransparent) {
					textBoxHex.Text = "000000ff";
				} else {
					textBoxHex.Text = "000000";
				}
				systemchanging = false;
			}
			// Cleared so SetCol does not rewrite the box and the text stays as typed.
			sethextext = false;
			SetCol(c);
			sethextext = true;
		}
		private void panelHueSat_MouseDown(object sender, MouseEventArgs e) {
			draghuesat = true;
			// Brightness is held at its value from the drag start while hue and saturation follow
			// the mouse.
			lumlock = (int)valueSliderControlL.Value;
			UpdateHueSat(e.X, e.Y);
		}
		private void panelHueSat_MouseMove(object sender, MouseEventArgs e) {
			if (!draghuesat) return;
			UpdateHueSat(e.X, e.Y);
			// Repaints at once so the field and marker track the mouse during a drag.
			this.Update();
		}
		/// <summary>
		/// Ends the drag, so later updates write all three HSL sliders again.
		/// </summary>
		private void panelHueSat_MouseUp(object sender, MouseEventArgs e) {
			draghuesat = false;
		}
		private void panelLum_MouseDown(object sender, MouseEventArgs e) {
			draglum = true;
			// Hue and saturation are held from the drag start, so dragging to black or white does
			// not lose them.
			huelock = (int)valueSliderControlH.Value;
			satlock = (int)valueSliderControlS.Value;
			UpdateLum(e.X, e.Y);
		}
		private void panelLum_MouseMove(object sender, MouseEventArgs e) {
			if (!draglum) return;
			UpdateLum(e.X, e.Y);
			this.Update();
		}
		private void panelLum_MouseUp(object sender, MouseEventArgs e) {
			draglum = false;
		}
		/// <summary>
		/// Opens the standard colour dialog seeded with col; any result other than OK leaves col
		/// unchanged.
		/// </summary>
		private void panelCol_Click(object sender, EventArgs e) {
			ColorDialog colDia = new ColorDialog();
			colDia.Color = col;
			if (colDia.ShowDialog(this) != DialogResult.OK) return;
			this.SetCol(colDia.Color);
		}
		private void superPaletteBasic_Load(object sender, EventArgs e) {
			// The basic palette is made read-only at load, overriding the designer setting.
			superPaletteBasic.AllowModification = false;
		}
		/// <summary>
		/// Adds the current colour, alpha included, as a new entry through the control's own
		/// AddEntry.
		/// </summary>
		private void buttonAddUser_Click(object sender, EventArgs e) {
			superPaletteUser.AddEntry(new XPaletteEntry(col));
		}
		private void buttonAddDoc_Click(object sender, EventArgs e) {
			superPaletteDocument.AddEntry(new XPaletteEntry(col));
		}
		private void panelHueSat_Paint(object sender, PaintEventArgs e) {
			// Built lazily. An owner may hand in a prebuilt bitmap through HSCacheBitmap to skip
			// the per-pixel build.
			if (hscache == null) hscache = BuildHSBitmap(panelHueSat.ClientRectangle.Width, panelHueSat.ClientRectangle.Height);
			e.Graphics.DrawImage(hscache, 0, 0);
			// Marker x uses the System.Drawing hue: 180 degrees on a 192-wide cache gives 96.
			int x = (int)(((float)col.GetHue()/360.0f*hscache.Width));
			// Saturation 1.0 gives y = 191 - 192 = -1, so the marker centre sits at the top edge.
			int y = hscache.Height-1-(int)((float)col.GetSaturation()*hscache.Height);
			e.Graphics.DrawImage(marker, x-7, y-7);
		}
		private void panelLum_Paint(object sender, PaintEventArgs e) {
			// Rebuilt on each paint because it depends on the current H and S sliders. It is
			// disposed after drawing.
			Bitmap bmp = BuildLumBitmap(panelLum.ClientRectangle.Width, panelLum.ClientRectangle.Height, (int)valueSliderControlH.Value, (int)valueSliderControlS.Value);
			e.Graphics.DrawImage(bmp, 0, 0);
			// Brightness 0.5 on a 192-high bar gives y = 191 - 96 = 95.
			int y = bmp.Height-1-(int)((float)col.GetBrightness()*bmp.Height);
			e.Graphics.DrawImage(marker, bmp.Width/2-7, y-7);
			bmp.Dispose();
		}
		private void SuperColorDialog_Load(object sender, EventArgs e) {
			if (!DesignMode) {
				// The marker must exist before the first paint of either panel. Nothing here runs
				// in the designer.
				marker = BuildMarkerBitmap();
				superPaletteBasic.Palette = palbasic;
				superPaletteUser.Palette = paluser;
				superPaletteDocument.Palette = paldoc;
				// Only built here if no bitmap was supplied through HSCacheBitmap.
				if (hscache == null) hscache = BuildHSBitmap(panelHueSat.ClientRectangle.Width, panelHueSat.ClientRectangle.Height);
				// Started last, so sampling cannot call SetCol before the marker and palettes are
				// set up.
				timer1.Enabled = true;
			}
		}
		/// <summary>
		/// Selection events raised while SetCol is running are ignored.
		/// </summary>
		private void superPaletteBasic_SelectedColorChanged(object sender, EventArgs e) {
			if (systemchanging) return;
			SetCol(superPaletteBasic.SelectedColor);
		}
		private void superPaletteUser_SelectedColorChanged(object sender, EventArgs e) {
			if (systemchanging) return;
			SetCol(superPaletteUser.SelectedColor);
		}
		private void superPaletteDocument_SelectedColorChanged(object sender, EventArgs e) {
			if (systemchanging) return;
			SetCol(superPaletteDocument.SelectedColor);
		}
		/// <summary>
		/// Each slider's ValueChanging and ValueChanged events lead to the same rebuild.
		/// </summary>
		private void valueSliderControlR_ValueChanging(object sender, EventArgs e) {
			ChangedRGBText();
		}
		private void valueSliderControlH_ValueChanging(object sender, EventArgs e) {
			ChangedHSLText();
		}
		private void valueSliderControlA_ValueChanging(object sender, EventArgs e) {
			ChangedRGBText();
		}
		private void valueSliderControlR_ValueChanged(object sender, EventArgs e) {
			ChangedRGBText();
		}
		private void valueSliderControlA_ValueChanged(object sender, EventArgs e) {
			ChangedRGBText();
		}
		private void valueSliderControlH_ValueChanged(object sender, EventArgs e) {
			ChangedHSLText();
		}
		private void panelCol_Paint(object sender, PaintEventArgs e) {
			// The background is painted before the colour, so a partly transparent col is drawn
			// over it.
			DXStudioRootForm.Instance.FillTransparent(e.Graphics, 0, 0, panelCol.ClientSize.Width, panelCol.ClientSize.Height);
			Brush brush = new SolidBrush(col);
			ImageUtils.PrepareGraphics(e.Graphics, false);
			// Only the area being repainted is filled, over the background drawn above.
			e.Graphics.FillRectangle(brush, e.ClipRectangle);
			brush.Dispose();
		}
		/// <summary>
		/// Polls every 10 ms and samples the screen pixel under the cursor only while Shift is
		/// held.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e) {
			// Ticks that arrive while the form is hidden or being disposed do nothing.
			if (!this.Visible || this.Disposing) return;
			if ((ModifierKeys & Keys.Shift) == Keys.Shift) {
				// GetPixel returns a COLORREF laid out as 0x00BBGGRR, so red is the low byte:
				// 0x00FF8000 gives R=0, G=128, B=255. The sample is always opaque.
				uint pixel;
				try {
					pixel = GetPixel(GetDC(0), Cursor.Position.X, Cursor.Position.Y);
				} catch (EntryPointNotFoundException) {
					// Mono has no user32 GetDC: the pixel is read by a 1x1 copy of the screen
					// instead and packed the same way.
					using (Bitmap b = new Bitmap(1, 1)) {
						using (Graphics g = Graphics.FromImage(b)) g.CopyFromScreen(Cursor.Position, Point.Empty, new Size(1, 1));
						Color c = b.GetPixel(0, 0);
						pixel = (uint)(c.R | c.G << 8 | c.B << 16);
					}
				}
				Color col = Color.FromArgb((int)(pixel & 0xFF), (int)(pixel >> 8 & 0xFF), (int)(pixel >> 16 & 0xFF));
				this.SetCol(col);
				// Repaints the whole form after a sample, on top of the panel invalidations done
				// by SetCol.
				this.Invalidate();
			}
		}
		private void ColorPickerForm_FormClosing(object sender, FormClosingEventArgs e) {
			// Stops polling so no screen sampling happens after the dialog starts closing.
			timer1.Enabled = false;
		}
		private void ColorPickerForm_FormClosed(object sender, FormClosedEventArgs e) {
			// Gives focus back to the owner once the dialog has closed.
			if (Owner != null) Owner.Activate();
		}
	}
}

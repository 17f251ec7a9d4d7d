/*
 * A modal dialog gathers the settings for rendering a movie: output path, start time, duration,
 * frame rate, AVI or GIF format, optional resizing and a GIF palette size. On load it applies
 * built-in defaults, then values saved per user in the registry, then a buildmovie element stored
 * in the open document. While this runs, systemchanging is set so the format handler does not
 * rewrite the file name. Each wired control change ends in UpdateMenus, which enables the resize
 * panel and palette spinner to match the current choices. Build saves the settings to the
 * registry, writes a preview config into the cache folder and launches it, while the store button
 * writes the same settings into the document instead.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Microsoft.Win32;

using DXStudio.Gadgets;
using DevComponents.DotNetBar;
using DXStudio;


namespace DXStudio
{
	/// <summary>
	/// Dialog that collects movie settings, saves them per user in the registry or in the document,
	/// and writes a preview config that starts the render.
	/// </summary>
	public class BuildMovieForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private DevComponents.DotNetBar.ButtonX buttonBrowse;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerStart;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerDuration;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerFPS;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private DevComponents.DotNetBar.ButtonX buttonCancel;
		private System.Windows.Forms.CheckBox checkBoxResize;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Panel panelResize;
		private System.Windows.Forms.Label label12;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerResizeWidth;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerResizeHeight;
		private System.Windows.Forms.ComboBox comboBoxFormat;
		private System.Windows.Forms.TextBox textBoxOutputFile;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxDocSize;
		private System.Windows.Forms.Label labelColMax;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerColMax;
		private DevComponents.DotNetBar.ButtonX buttonStoreDocument;
		private DevComponents.DotNetBar.PanelEx panelEx1;
	
		/// <summary>
		/// Supplies the document XML root, the document size and change reporting used by Load, the
		/// store button and SaveXmlSettings; it is set once in the constructor.
		/// </summary>
		private DirectorForm director;
		/// <summary>
		/// True while code rather than the user sets controls, so the format handler leaves the
		/// output file name alone.
		/// </summary>
		private bool systemchanging = false;

		/// <summary>
		/// Releases the component container when disposing is true and it exists, then lets the
		/// base form free its controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Creates, lays out and wires the controls: the spinners allow frame rates of 1 to 100,
		/// resize dimensions of 1 to 4096 and palette sizes of 2 to 256, and start and duration
		/// take three decimal places. The palette spinner has no change handler. Cancel closes the
		/// dialog through its DialogResult and the form's CancelButton rather than a click handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxOutputFile = new System.Windows.Forms.TextBox();
			this.buttonBrowse = new DevComponents.DotNetBar.ButtonX();
			this.label3 = new System.Windows.Forms.Label();
			this.valueSpinnerStart = new DXStudio.Gadgets.ValueSpinnerControl();
			this.label4 = new System.Windows.Forms.Label();
			this.valueSpinnerDuration = new DXStudio.Gadgets.ValueSpinnerControl();
			this.label5 = new System.Windows.Forms.Label();
			this.valueSpinnerFPS = new DXStudio.Gadgets.ValueSpinnerControl();
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.checkBoxResize = new System.Windows.Forms.CheckBox();
			this.valueSpinnerResizeWidth = new DXStudio.Gadgets.ValueSpinnerControl();
			this.valueSpinnerResizeHeight = new DXStudio.Gadgets.ValueSpinnerControl();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.panelResize = new System.Windows.Forms.Panel();
			this.label12 = new System.Windows.Forms.Label();
			this.comboBoxFormat = new System.Windows.Forms.ComboBox();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.labelColMax = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxDocSize = new System.Windows.Forms.TextBox();
			this.valueSpinnerColMax = new DXStudio.Gadgets.ValueSpinnerControl();
			this.buttonStoreDocument = new DevComponents.DotNetBar.ButtonX();
			this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
			this.panelResize.SuspendLayout();
			this.panelEx1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(13, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(61, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Output File:";
			// 
			// textBoxOutputFile
			// 
			this.textBoxOutputFile.Location = new System.Drawing.Point(16, 32);
			this.textBoxOutputFile.Name = "textBoxOutputFile";
			this.textBoxOutputFile.ReadOnly = true;
			this.textBoxOutputFile.Size = new System.Drawing.Size(320, 20);
			this.textBoxOutputFile.TabIndex = 1;
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.buttonBrowse.Location = new System.Drawing.Point(347, 31);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(75, 23);
			this.buttonBrowse.TabIndex = 2;
			this.buttonBrowse.Text = "Browse";
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(13, 64);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(58, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "Start Time:";
			// 
			// valueSpinnerStart
			// 
			this.valueSpinnerStart.BackColor = System.Drawing.Color.Transparent;
			this.valueSpinnerStart.DecimalPlaces = 3;
			this.valueSpinnerStart.IgnoreDecimalPlaces = 3;
			this.valueSpinnerStart.Location = new System.Drawing.Point(16, 80);
			this.valueSpinnerStart.Max = 9999F;
			this.valueSpinnerStart.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerStart.Min = 0F;
			this.valueSpinnerStart.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerStart.Name = "valueSpinnerStart";
			this.valueSpinnerStart.Size = new System.Drawing.Size(72, 20);
			this.valueSpinnerStart.TabIndex = 4;
			this.valueSpinnerStart.UseChanging = false;
			this.valueSpinnerStart.Value = 0F;
			this.valueSpinnerStart.ValueChanged += new System.EventHandler(this.valueSpinnerStart_ValueChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(117, 64);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(50, 13);
			this.label4.TabIndex = 5;
			this.label4.Text = "Duration:";
			// 
			// valueSpinnerDuration
			// 
			this.valueSpinnerDuration.BackColor = System.Drawing.Color.Transparent;
			this.valueSpinnerDuration.DecimalPlaces = 3;
			this.valueSpinnerDuration.IgnoreDecimalPlaces = 3;
			this.valueSpinnerDuration.Location = new System.Drawing.Point(120, 80);
			this.valueSpinnerDuration.Max = 9999F;
			this.valueSpinnerDuration.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerDuration.Min = 0F;
			this.valueSpinnerDuration.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerDuration.Name = "valueSpinnerDuration";
			this.valueSpinnerDuration.Size = new System.Drawing.Size(72, 20);
			this.valueSpinnerDuration.TabIndex = 6;
			this.valueSpinnerDuration.UseChanging = false;
			this.valueSpinnerDuration.Value = 0F;
			this.valueSpinnerDuration.ValueChanged += new System.EventHandler(this.valueSpinnerDuration_ValueChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(221, 64);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(103, 13);
			this.label5.TabIndex = 7;
			this.label5.Text = "Frames Per Second:";
			// 
			// valueSpinnerFPS
			// 
			this.valueSpinnerFPS.BackColor = System.Drawing.Color.Transparent;
			this.valueSpinnerFPS.DecimalPlaces = 0;
			this.valueSpinnerFPS.IgnoreDecimalPlaces = 0;
			this.valueSpinnerFPS.Location = new System.Drawing.Point(224, 80);
			this.valueSpinnerFPS.Max = 100F;
			this.valueSpinnerFPS.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerFPS.Min = 1F;
			this.valueSpinnerFPS.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerFPS.Name = "valueSpinnerFPS";
			this.valueSpinnerFPS.Size = new System.Drawing.Size(72, 20);
			this.valueSpinnerFPS.TabIndex = 8;
			this.valueSpinnerFPS.UseChanging = false;
			this.valueSpinnerFPS.Value = 10F;
			this.valueSpinnerFPS.ValueChanged += new System.EventHandler(this.valueSpinnerFPS_ValueChanged);
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.buttonOK.Location = new System.Drawing.Point(266, 213);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 18;
			this.buttonOK.Text = "Build";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(347, 213);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 19;
			this.buttonCancel.Text = "Cancel";
			// 
			// checkBoxResize
			// 
			this.checkBoxResize.AutoSize = true;
			this.checkBoxResize.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxResize.Location = new System.Drawing.Point(16, 112);
			this.checkBoxResize.Name = "checkBoxResize";
			this.checkBoxResize.Size = new System.Drawing.Size(95, 17);
			this.checkBoxResize.TabIndex = 11;
			this.checkBoxResize.Text = "Resize Images";
			this.checkBoxResize.UseVisualStyleBackColor = false;
			this.checkBoxResize.CheckedChanged += new System.EventHandler(this.checkBoxResize_CheckedChanged);
			// 
			// valueSpinnerResizeWidth
			// 
			this.valueSpinnerResizeWidth.BackColor = System.Drawing.Color.Transparent;
			this.valueSpinnerResizeWidth.DecimalPlaces = 0;
			this.valueSpinnerResizeWidth.IgnoreDecimalPlaces = 0;
			this.valueSpinnerResizeWidth.Location = new System.Drawing.Point(0, 16);
			this.valueSpinnerResizeWidth.Max = 4096F;
			this.valueSpinnerResizeWidth.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerResizeWidth.Min = 1F;
			this.valueSpinnerResizeWidth.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerResizeWidth.Name = "valueSpinnerResizeWidth";
			this.valueSpinnerResizeWidth.Size = new System.Drawing.Size(72, 20);
			this.valueSpinnerResizeWidth.TabIndex = 1;
			this.valueSpinnerResizeWidth.UseChanging = false;
			this.valueSpinnerResizeWidth.Value = 1F;
			this.valueSpinnerResizeWidth.ValueChanged += new System.EventHandler(this.valueSpinnerResizeWidth_ValueChanged);
			// 
			// valueSpinnerResizeHeight
			// 
			this.valueSpinnerResizeHeight.BackColor = System.Drawing.Color.Transparent;
			this.valueSpinnerResizeHeight.DecimalPlaces = 0;
			this.valueSpinnerResizeHeight.IgnoreDecimalPlaces = 0;
			this.valueSpinnerResizeHeight.Location = new System.Drawing.Point(104, 16);
			this.valueSpinnerResizeHeight.Max = 4096F;
			this.valueSpinnerResizeHeight.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerResizeHeight.Min = 1F;
			this.valueSpinnerResizeHeight.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerResizeHeight.Name = "valueSpinnerResizeHeight";
			this.valueSpinnerResizeHeight.Size = new System.Drawing.Size(72, 20);
			this.valueSpinnerResizeHeight.TabIndex = 3;
			this.valueSpinnerResizeHeight.UseChanging = false;
			this.valueSpinnerResizeHeight.Value = 1F;
			this.valueSpinnerResizeHeight.ValueChanged += new System.EventHandler(this.valueSpinnerResizeHeight_ValueChanged);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(-3, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(38, 13);
			this.label10.TabIndex = 0;
			this.label10.Text = "Width:";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(101, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(41, 13);
			this.label11.TabIndex = 2;
			this.label11.Text = "Height:";
			// 
			// panelResize
			// 
			this.panelResize.BackColor = System.Drawing.Color.Transparent;
			this.panelResize.Controls.Add(this.valueSpinnerResizeHeight);
			this.panelResize.Controls.Add(this.label11);
			this.panelResize.Controls.Add(this.label10);
			this.panelResize.Controls.Add(this.valueSpinnerResizeWidth);
			this.panelResize.Location = new System.Drawing.Point(120, 112);
			this.panelResize.Name = "panelResize";
			this.panelResize.Size = new System.Drawing.Size(176, 40);
			this.panelResize.TabIndex = 12;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Location = new System.Drawing.Point(341, 64);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(42, 13);
			this.label12.TabIndex = 9;
			this.label12.Text = "Format:";
			// 
			// comboBoxFormat
			// 
			this.comboBoxFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFormat.Items.AddRange(new object[] {
            "AVI",
            "GIF"});
			this.comboBoxFormat.Location = new System.Drawing.Point(344, 80);
			this.comboBoxFormat.Name = "comboBoxFormat";
			this.comboBoxFormat.Size = new System.Drawing.Size(72, 21);
			this.comboBoxFormat.TabIndex = 10;
			this.comboBoxFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxFormat_SelectedIndexChanged);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "avi";
			this.saveFileDialog1.Filter = "AVI files|*.avi|Animated GIF files|*.gif";
			this.saveFileDialog1.Title = "Select file to write movie to...";
			// 
			// labelColMax
			// 
			this.labelColMax.AutoSize = true;
			this.labelColMax.BackColor = System.Drawing.Color.Transparent;
			this.labelColMax.Location = new System.Drawing.Point(13, 160);
			this.labelColMax.Name = "labelColMax";
			this.labelColMax.Size = new System.Drawing.Size(134, 13);
			this.labelColMax.TabIndex = 15;
			this.labelColMax.Text = "Max Colours (8-Bit Palette):";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(325, 112);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(82, 13);
			this.label2.TabIndex = 13;
			this.label2.Text = "Document Size:";
			// 
			// textBoxDocSize
			// 
			this.textBoxDocSize.Location = new System.Drawing.Point(328, 128);
			this.textBoxDocSize.Name = "textBoxDocSize";
			this.textBoxDocSize.ReadOnly = true;
			this.textBoxDocSize.Size = new System.Drawing.Size(88, 20);
			this.textBoxDocSize.TabIndex = 14;
			// 
			// valueSpinnerColMax
			// 
			this.valueSpinnerColMax.BackColor = System.Drawing.Color.Transparent;
			this.valueSpinnerColMax.DecimalPlaces = 0;
			this.valueSpinnerColMax.IgnoreDecimalPlaces = 0;
			this.valueSpinnerColMax.Location = new System.Drawing.Point(16, 176);
			this.valueSpinnerColMax.Max = 256F;
			this.valueSpinnerColMax.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerColMax.Min = 2F;
			this.valueSpinnerColMax.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerColMax.Name = "valueSpinnerColMax";
			this.valueSpinnerColMax.Size = new System.Drawing.Size(72, 20);
			this.valueSpinnerColMax.TabIndex = 16;
			this.valueSpinnerColMax.UseChanging = false;
			this.valueSpinnerColMax.Value = 256F;
			// 
			// buttonStoreDocument
			// 
			this.buttonStoreDocument.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonStoreDocument.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.buttonStoreDocument.Location = new System.Drawing.Point(12, 213);
			this.buttonStoreDocument.Name = "buttonStoreDocument";
			this.buttonStoreDocument.Size = new System.Drawing.Size(224, 23);
			this.buttonStoreDocument.TabIndex = 17;
			this.buttonStoreDocument.Text = "Store Current Settings In Document";
			this.buttonStoreDocument.Click += new System.EventHandler(this.buttonStoreDocument_Click);
			// 
			// panelEx1
			// 
			this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelEx1.Controls.Add(this.buttonCancel);
			this.panelEx1.Controls.Add(this.checkBoxResize);
			this.panelEx1.Controls.Add(this.panelResize);
			this.panelEx1.Controls.Add(this.label12);
			this.panelEx1.Controls.Add(this.comboBoxFormat);
			this.panelEx1.Controls.Add(this.label3);
			this.panelEx1.Controls.Add(this.buttonBrowse);
			this.panelEx1.Controls.Add(this.textBoxOutputFile);
			this.panelEx1.Controls.Add(this.labelColMax);
			this.panelEx1.Controls.Add(this.label2);
			this.panelEx1.Controls.Add(this.textBoxDocSize);
			this.panelEx1.Controls.Add(this.valueSpinnerColMax);
			this.panelEx1.Controls.Add(this.buttonStoreDocument);
			this.panelEx1.Controls.Add(this.valueSpinnerStart);
			this.panelEx1.Controls.Add(this.label4);
			this.panelEx1.Controls.Add(this.valueSpinnerDuration);
			this.panelEx1.Controls.Add(this.label5);
			this.panelEx1.Controls.Add(this.label1);
			this.panelEx1.Controls.Add(this.valueSpinnerFPS);
			this.panelEx1.Controls.Add(this.buttonOK);
			this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx1.Location = new System.Drawing.Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(434, 248);
			// 
			// 
			// 
			this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelEx1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Left;
			this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 0;
			// 
			// BuildMovieForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(434, 248);
            this.ControlBox = false;
			this.Controls.Add(this.panelEx1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BuildMovieForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Build AVI/Animated GIF";
			this.Load += new System.EventHandler(this.BuildMovie_Load);
			this.panelResize.ResumeLayout(false);
			this.panelResize.PerformLayout();
			this.panelEx1.ResumeLayout(false);
			this.panelEx1.PerformLayout();
			this.ResumeLayout(false);

		}


		/// <summary>
		/// Stores the owning director after building the controls; no settings are read until the
		/// Load event fires.
		/// </summary>
		public BuildMovieForm(DirectorForm thisdirector)
		{
			InitializeComponent();
			
			director = thisdirector;
		}


		/// <summary>
		/// Each registry value replaces the current control value only when present, so anything
		/// missing keeps the default set in BuildMovie_Load. It runs while systemchanging is true,
		/// so restoring Format does not alter the file name restored just before it.
		/// </summary>
		private void LoadRegistry()
		{
			// CreateSubKey creates the key when absent, so on first use every GetValue returns
			// null and the defaults stay.
			RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Zenrerix\\DX Studio\\Editor\\BuildMovie");

			if (key.GetValue("File") != null)
			{
				textBoxOutputFile.Text = key.GetValue("File").ToString();
			}
			if (key.GetValue("Start") != null)
			{
				valueSpinnerStart.Value = XmlRW.ParseFloat(key.GetValue("Start").ToString());
			}
			if (key.GetValue("Duration") != null)
			{
				valueSpinnerDuration.Value = XmlRW.ParseFloat(key.GetValue("Duration").ToString());
			}
			if (key.GetValue("FPS") != null)
			{
				valueSpinnerFPS.Value = XmlRW.ParseFloat(key.GetValue("FPS").ToString());
			}
			if (key.GetValue("Format") != null)
			{
				string filter = key.GetValue("Format").ToString();
				// The stored text is matched against the combo items, so "GIF" selects the second
				// entry.
				comboBoxFormat.SelectedItem = filter;
			}
			if (key.GetValue("Resize") != null)
			{
				// Reads the "True"/"False" text that SetValue wrote for the bool.
				checkBoxResize.Checked = Boolean.Parse(key.GetValue("Resize").ToString());
			}
			if (key.GetValue("Width") != null)
			{
				valueSpinnerResizeWidth.Value = XmlRW.ParseFloat(key.GetValue("Width").ToString());
			}
			if (key.GetValue("Height") != null)
			{
				valueSpinnerResizeHeight.Value = XmlRW.ParseFloat(key.GetValue("Height").ToString());
			}
			if (key.GetValue("ColMax") != null)
			{
				// ColMax was written as an int, so it comes back as a DWORD and is parsed from its
				// text.
				valueSpinnerColMax.Value = (int)XmlRW.ParseFloat(key.GetValue("ColMax").ToString());
			}
		}
		/// <summary>
		/// Writes every setting under the same key that LoadRegistry reads; it is called only from
		/// Build after the file name check, so a cancelled dialog stores nothing here.
		/// </summary>
		private void SaveRegistry()
		{
			RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Zenrerix\\DX Studio\\Editor\\BuildMovie");

			key.SetValue("File", textBoxOutputFile.Text);
			// Non-int values such as floats and bools are stored as their string form, which
			// LoadRegistry parses back.
			key.SetValue("Start", valueSpinnerStart.Value);
			key.SetValue("Duration", valueSpinnerDuration.Value);
			key.SetValue("FPS", valueSpinnerFPS.Value);
			// Stores the item text so LoadRegistry can select the same item back by value; this
			// needs a selected format, which Load sets by choosing index 0.
			key.SetValue("Format", comboBoxFormat.SelectedItem.ToString());
			key.SetValue("Resize", checkBoxResize.Checked);
			key.SetValue("Width", valueSpinnerResizeWidth.Value);
			key.SetValue("Height", valueSpinnerResizeHeight.Value);
			key.SetValue("ColMax", (int)valueSpinnerColMax.Value);
		}


		/// <summary>
		/// When the document has no buildmovie element, every control keeps its registry or default
		/// value; when one exists, each control is assigned from it.
		/// </summary>
		private void LoadXmlSettings()
		{
			//look for 'buildmovie' element in doc settings

			System.Xml.XmlNode root = director.pck.Root;
			System.Xml.XPath.XPathNavigator nav = root.CreateNavigator();
			System.Xml.XmlNode node;

			// Takes the first buildmovie element anywhere under the root; SaveXmlSettings uses the
			// same query so both touch the same element.
			System.Xml.XPath.XPathNodeIterator it=nav.Select(@"descendant::buildmovie");
			if (it.MoveNext()) 
			{
				node = ((System.Xml.IHasXmlNode)it.Current).GetNode();

				string sval = "";
				// Reused across reads, so each call starts with the value left by the previous
				// property.
				float fval = 0;
				bool bval = false;

				XmlRW.GetStringProperty(node, "file", ref sval);
				textBoxOutputFile.Text = sval;

				XmlRW.GetFloatProperty(node, "start", ref fval);
				valueSpinnerStart.Value = fval;
				XmlRW.GetFloatProperty(node, "duration", ref fval);
				valueSpinnerDuration.Value = fval;
				XmlRW.GetFloatProperty(node, "fps", ref fval);
				valueSpinnerFPS.Value = fval;

				XmlRW.GetStringProperty(node, "format", ref sval);
				// Runs with systemchanging set, so selecting the stored format leaves the file
				// name read just before it intact.
				comboBoxFormat.SelectedItem = sval;

				XmlRW.GetBooleanProperty(node, "resize", ref bval);
				checkBoxResize.Checked = bval;
				XmlRW.GetFloatProperty(node, "width", ref fval);
				valueSpinnerResizeWidth.Value = fval;
				XmlRW.GetFloatProperty(node, "height", ref fval);
				valueSpinnerResizeHeight.Value = fval;

				XmlRW.GetFloatProperty(node, "colmax", ref fval);
				valueSpinnerColMax.Value = fval;
			}
		}

		/// <summary>
		/// Finds or creates the buildmovie element, overwrites all nine properties with the current
		/// control values, and reports the change to the director under a descriptive label.
		/// </summary>
		private void SaveXmlSettings()
		{
			System.Xml.XmlNode root = director.pck.Root;
			System.Xml.XPath.XPathNavigator nav = root.CreateNavigator();
			System.Xml.XmlNode node;

			System.Xml.XPath.XPathNodeIterator it=nav.Select(@"descendant::buildmovie");
			// A new element is appended under the root only when none exists anywhere in the
			// document.
			if (it.MoveNext()) 
			{
				node = ((System.Xml.IHasXmlNode)it.Current).GetNode();
			}
			else
			{
				//if no element found, create it under root element
				System.Xml.XmlNode newnode = root.OwnerDocument.CreateNode(System.Xml.XmlNodeType.Element, "buildmovie", "");

				// Appending directly under the root means the descendant query in either method
				// finds this element next time.
				root.AppendChild(newnode);

				node = newnode;
			}

			XmlRW.SetStringProperty(node, "file", textBoxOutputFile.Text);

			XmlRW.SetFloatProperty(node, "start", valueSpinnerStart.Value);
			XmlRW.SetFloatProperty(node, "duration", valueSpinnerDuration.Value);
			XmlRW.SetFloatProperty(node, "fps", valueSpinnerFPS.Value);

			XmlRW.SetStringProperty(node, "format", comboBoxFormat.SelectedItem.ToString());

			XmlRW.SetBooleanProperty(node, "resize", checkBoxResize.Checked);
			XmlRW.SetFloatProperty(node, "width", valueSpinnerResizeWidth.Value);
			XmlRW.SetFloatProperty(node, "height", valueSpinnerResizeHeight.Value);

			XmlRW.SetFloatProperty(node, "colmax", valueSpinnerColMax.Value);

			director.ChangedDoc("Store Build Movie Settings");
		}


		/// <summary>
		/// Called from each wired change handler and at the end of Load. It reads the format's
		/// SelectedItem, so a format must already be selected whenever a handled control changes.
		/// </summary>
		private void UpdateMenus()
		{
			if (checkBoxResize.Checked)
			{
				panelResize.Enabled = true;
			}
			else
			{
				panelResize.Enabled = false;
			}
	
			// The palette size only applies to GIF output, so it is disabled for AVI.
			if (comboBoxFormat.SelectedItem.ToString() == "GIF")
			{
				labelColMax.Enabled = true;
				valueSpinnerColMax.Enabled = true;
			}
			else
			{
				labelColMax.Enabled = false;
				valueSpinnerColMax.Enabled = false;
			}
		}	


		private void BuildMovie_Load(object sender, System.EventArgs e)
		{
			// Later sources override earlier ones: built-in defaults, then the user's registry
			// values, then settings stored in the document.
			systemchanging = true;

			//set default params

			comboBoxFormat.SelectedIndex = 0;
			// Set after the format index because each spinner's change handler calls UpdateMenus,
			// which reads the format's SelectedItem.
			valueSpinnerDuration.Value = 5;
			valueSpinnerFPS.Value = 25;
			valueSpinnerResizeWidth.Value = 200;
			valueSpinnerResizeHeight.Value = 150;
			valueSpinnerColMax.Value = 256;

			// Shown only for reference in a read-only box and not written to the config; a 640 by
			// 480 document reads 640x480.
			Size docsize = director.DocumentSize;
			textBoxDocSize.Text = docsize.Width.ToString() + "x" + docsize.Height.ToString();

			//load params from registry
			LoadRegistry();

			//load params from doc file
			LoadXmlSettings();

			systemchanging = false;

			// Enable states are set once more from the final loaded values, now that the flag is
			// clear.
			UpdateMenus();
		}

		/// <summary>
		/// Chooses the dialog's filter from the current extension, so an empty name or a non-GIF
		/// extension starts on the AVI entry, because Path.GetExtension then returns an empty
		/// string or that other extension.
		/// </summary>
		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			if (Path.GetExtension(textBoxOutputFile.Text).ToUpper() == ".GIF")
			{
				// FilterIndex is 1-based: 2 is the GIF entry and 1 the AVI entry.
				saveFileDialog1.FilterIndex = 2;
                saveFileDialog1.DefaultExt = "gif";
			}
			else
			{
				saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.DefaultExt = "avi";
			}
	
			// Prefills the dialog with the current path; if the user cancels, the text box and
			// format stay as they were.
			saveFileDialog1.FileName = textBoxOutputFile.Text;

			if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
			{
				textBoxOutputFile.Text = saveFileDialog1.FileName;

				//synch combo box
				string path2 = Path.GetExtension(textBoxOutputFile.Text).ToUpper();
				// ".GIF" becomes "GIF" to match the combo item text; an extension matching neither
				// item leaves the format unchanged.
				path2 = path2.Trim(new char[] {'.'});

				// Stops the format handler from rewriting the name the user just picked.
				systemchanging = true;

				// The loop does not stop at a match; with the two items AVI and GIF, at most one
				// can match.
				for (int i=0; i<comboBoxFormat.Items.Count; i++)
				{
					if (comboBoxFormat.Items[i].ToString().ToUpper() == path2)
					{
						comboBoxFormat.SelectedIndex = i;
					}
				}

				systemchanging = false;

			}
		}

		private void valueSpinnerStart_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();        
		}

		private void textBoxPrefix_TextChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();        
		}

		private void valueSpinnerPlaces_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();        
		}

		private void valueSpinnerStartIndex_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();        
		}

		/// <summary>
		/// When the user picks a format, the extension of a non-empty output path is replaced to
		/// match, while an empty path stays empty. Selections made under systemchanging keep the
		/// path as it is, and every path through the handler still refreshes the enable states.
		/// </summary>
		private void comboBoxFormat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!systemchanging)
			{
				string format = comboBoxFormat.SelectedItem.ToString();

				//change filename to match                    
				if (textBoxOutputFile.Text.Length > 0)
				{
					// Swaps only the extension, e.g. C:\out\clip.avi with GIF selected becomes
					// C:\out\clip.gif.
					textBoxOutputFile.Text = Path.Combine(Path.GetDirectoryName(textBoxOutputFile.Text), Path.GetFileNameWithoutExtension(textBoxOutputFile.Text) + '.' + format.ToLower());
				}
			}

			UpdateMenus();        
		}

		private void valueSpinnerDuration_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();        
		}

		private void valueSpinnerFPS_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();        
		}

		private void checkBoxResize_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();        
		}

		private void valueSpinnerResizeWidth_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();        
		}

		private void valueSpinnerResizeHeight_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();        
		}

		/// <summary>
		/// Rejects an empty output path, saves the settings to the registry, gets an asset name
		/// from the root form's PreparePreview, writes the config, launches it and closes with OK.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			//check params
			if (textBoxOutputFile.Text.Length == 0) 
			{
				Utils.ShowMessageBox("You must specify an output file.", "Output File Missing", MessageBoxButtons.OK, MessageBoxIcon.Information);
				// Returning here keeps the dialog open with nothing saved or launched.
				return;
			};

			//store params
			SaveRegistry();

			//build preview cfg
			string assetname = DXStudioRootForm.Instance.PreparePreview();

            // The asset and file names go through SecurityElement.Escape so that characters such
            // as ampersands and quotes stay valid inside the attribute. The numbers and format are
            // inserted in their plain ToString form, and colmax is written whatever format is
            // chosen.
            string ts=
				"<dxstudioconfig version=\"1.0\">\r\n" +
				"\t<document value=\"" + System.Security.SecurityElement.Escape(assetname) + "\"/>\r\n" +
				"\t<buildmovie>\r\n" +
				"\t\t<file value=\"" + System.Security.SecurityElement.Escape(textBoxOutputFile.Text) + "\"/>\r\n" +
				"\t\t<start value=\"" + valueSpinnerStart.Value.ToString() + "\"/>\r\n" +
				"\t\t<duration value=\"" + valueSpinnerDuration.Value.ToString() + "\"/>\r\n" +
				"\t\t<fps value=\"" + valueSpinnerFPS.Value.ToString() + "\"/>\r\n" +
				"\t\t<format value=\"" + comboBoxFormat.SelectedItem.ToString() + "\"/>\r\n" +
				"\t\t<colmax value=\"" + valueSpinnerColMax.Value.ToString() + "\"/>\r\n";

			// Width and height are left out entirely when resizing is off.
			if (checkBoxResize.Checked)
			{
				ts = ts +
					"\t\t<width value=\"" + valueSpinnerResizeWidth.Value.ToString() + "\"/>\r\n" +
					"\t\t<height value=\"" + valueSpinnerResizeHeight.Value.ToString() + "\"/>\r\n";
			}
			
			ts = ts +
				"\t</buildmovie>\r\n" +
				"</dxstudioconfig>\r\n";

			//save to file
			string filepath = Path.Combine(DXStudioRootForm.Instance.cachepath, "preview.dxstudioconfig");

			// FileMode.Create overwrites any earlier preview config in the cache folder.
			FileStream file = File.Open(filepath, FileMode.Create, FileAccess.Write, FileShare.None);

			// Closing the writer below flushes the text into the file before the preview is
			// launched on that path, which is the same path on every build.
			StreamWriter writer = new StreamWriter(file);

			writer.Write(ts);

			//close file
			writer.Close();
			file.Close();

			//launch preview
			DXStudioRootForm.Instance.DoLaunchPreview(filepath, false);

			//return
			DialogResult = DialogResult.OK;
			// Setting DialogResult to OK before closing lets the caller tell a build from a
			// cancel.
			Close();
		}


		/// <summary>
		/// Writes the settings into the document and confirms; unlike Build, it leaves the registry
		/// untouched, launches nothing and keeps the dialog open.
		/// </summary>
		private void buttonStoreDocument_Click(object sender, System.EventArgs e)
		{
			SaveXmlSettings();

			Utils.ShowMessageBox("Settings have been saved in document.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

	}
}

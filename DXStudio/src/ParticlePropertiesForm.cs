/*
 * Edits one particle definition stored as XML in the scene editor's memory pack. On Load,
 * RefreshConfig copies the particledef's attributes, frames and colour keys into the controls and
 * the colorkeys list, turning a multi-frame particle into a sprite file as it goes. The OK click
 * runs CommitConfig, which writes everything back and creates the particledef when none exists.
 * The colour strip panel paints colorkeys as gradient bands with markers, and its mouse and
 * context menu handlers add, drag, edit, remove and reverse keys in that same list. Resource usage
 * checking is switched off from Load until Closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
namespace DXStudio
{
	public class ParticlePropertiesForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owning scene editor. It supplies the memory pack holding the XML and files, the resource
		/// settings, the world that the picker links to, and change notification. It is set once in
		/// the constructor.
		/// </summary>
		private SceneEditBaseForm se;
		/// <summary>
		/// Matched against particledef id and settings particledefid attributes, and also used to
		/// name any generated sprite file.
		/// </summary>
		private string particleid=string.Empty;
		/// <summary>
		/// Holds ParticleColorKey items. They are sorted after each add or move.
		/// </summary>
		public System.Collections.ArrayList colorkeys=new System.Collections.ArrayList();
		/// <summary>
		/// Key under the pointer since a left press, until the release. It is null when no drag is
		/// in progress.
		/// </summary>
		private ParticleColorKey dragkey;
		/// <summary>
		/// X of the most recent press on the colour strip, in panel client pixels.
		/// </summary>
		private int lastclickx;
		/// <summary>
		/// Set by MouseMove while dragkey is held, so that MouseUp can tell a move from a plain
		/// click.
		/// </summary>
		private bool dragged=false;

		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.PanelEx panelEx1;
		private DevComponents.DotNetBar.ButtonX buttonCancel;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private System.Windows.Forms.Label label2;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerLife;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerScale;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerOpacity;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerWindFactor;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerFadeOutPeriod;
		private DXStudio.Gadgets.DBPanel dbPanel1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label labelBitmap;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckBox checkBoxGravity;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripColor;
		private System.Windows.Forms.ToolStripMenuItem removeColorToolStripMenuItem;
		private System.Windows.Forms.ComboBox comboBoxMode;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ToolStripMenuItem reverseToolStripMenuItem;
		private System.Windows.Forms.CheckBox checkBoxLighting;
		/// <summary>
		/// Holds the image or sprite path that CommitConfig writes as the particle's single frame.
		/// </summary>
		private DXStudio.Instruments.ResourcePickerControl resourcePickerControl1;
	
		/// <summary>
		/// The picker is created in InitializeComponent, so Link must come after it. Nothing is
		/// read from the document until the Load event.
		/// </summary>
		public ParticlePropertiesForm(SceneEditBaseForm thisse, string thisparticleid)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			se =thisse;
			particleid=thisparticleid;
			resourcePickerControl1.Link(se.SceneWorld);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.labelBitmap = new System.Windows.Forms.Label();
			this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
			this.comboBoxMode = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.checkBoxLighting = new System.Windows.Forms.CheckBox();
			this.checkBoxGravity = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.contextMenuStripColor = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.removeColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reverseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.resourcePickerControl1 = new DXStudio.Instruments.ResourcePickerControl();
			this.valueSpinnerScale = new DXStudio.Gadgets.ValueSpinnerControl();
			this.valueSpinnerOpacity = new DXStudio.Gadgets.ValueSpinnerControl();
			this.valueSpinnerLife = new DXStudio.Gadgets.ValueSpinnerControl();
			this.valueSpinnerWindFactor = new DXStudio.Gadgets.ValueSpinnerControl();
			this.valueSpinnerFadeOutPeriod = new DXStudio.Gadgets.ValueSpinnerControl();
			this.dbPanel1 = new DXStudio.Gadgets.DBPanel();
			this.panelEx1.SuspendLayout();
			this.contextMenuStripColor.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(280, 301);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 21;
			this.buttonCancel.Text = "Cancel";
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(200, 301);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 20;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(101, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(37, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Scale:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(13, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(53, 13);
			this.label4.TabIndex = 7;
			this.label4.Text = "Life (sec):";
			// 
			// labelBitmap
			// 
			this.labelBitmap.AutoSize = true;
			this.labelBitmap.Location = new System.Drawing.Point(12, 180);
			this.labelBitmap.Name = "labelBitmap";
			this.labelBitmap.Size = new System.Drawing.Size(74, 13);
			this.labelBitmap.TabIndex = 17;
			this.labelBitmap.Text = "Bitmap/Sprite:";
			// 
			// panelEx1
			// 
			this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelEx1.Controls.Add(this.resourcePickerControl1);
			this.panelEx1.Controls.Add(this.comboBoxMode);
			this.panelEx1.Controls.Add(this.label2);
			this.panelEx1.Controls.Add(this.valueSpinnerScale);
			this.panelEx1.Controls.Add(this.label7);
			this.panelEx1.Controls.Add(this.valueSpinnerOpacity);
			this.panelEx1.Controls.Add(this.label5);
			this.panelEx1.Controls.Add(this.label4);
			this.panelEx1.Controls.Add(this.valueSpinnerLife);
			this.panelEx1.Controls.Add(this.label13);
			this.panelEx1.Controls.Add(this.valueSpinnerWindFactor);
			this.panelEx1.Controls.Add(this.label15);
			this.panelEx1.Controls.Add(this.valueSpinnerFadeOutPeriod);
			this.panelEx1.Controls.Add(this.checkBoxLighting);
			this.panelEx1.Controls.Add(this.checkBoxGravity);
			this.panelEx1.Controls.Add(this.label3);
			this.panelEx1.Controls.Add(this.dbPanel1);
			this.panelEx1.Controls.Add(this.labelBitmap);
			this.panelEx1.Controls.Add(this.buttonOK);
			this.panelEx1.Controls.Add(this.buttonCancel);
			this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx1.Location = new System.Drawing.Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(370, 333);
			this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelEx1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
			this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 0;
			this.panelEx1.Click += new System.EventHandler(this.panelEx1_Click);
			// 
			// comboBoxMode
			// 
			this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMode.FormattingEnabled = true;
			this.comboBoxMode.Items.AddRange(new object[] {
            "Normal",
            "Lighten"});
			this.comboBoxMode.Location = new System.Drawing.Point(280, 32);
			this.comboBoxMode.Name = "comboBoxMode";
			this.comboBoxMode.Size = new System.Drawing.Size(78, 21);
			this.comboBoxMode.TabIndex = 4;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(189, 16);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(46, 13);
			this.label7.TabIndex = 5;
			this.label7.Text = "Opacity:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(277, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(34, 13);
			this.label5.TabIndex = 7;
			this.label5.Text = "Mode";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(13, 59);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(68, 13);
			this.label13.TabIndex = 9;
			this.label13.Text = "Wind Factor:";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(101, 59);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(146, 13);
			this.label15.TabIndex = 11;
			this.label15.Text = "Fade Out Before Death (sec):";
			// 
			// checkBoxLighting
			// 
			this.checkBoxLighting.AutoSize = true;
			this.checkBoxLighting.Location = new System.Drawing.Point(80, 107);
			this.checkBoxLighting.Name = "checkBoxLighting";
			this.checkBoxLighting.Size = new System.Drawing.Size(63, 17);
			this.checkBoxLighting.TabIndex = 8;
			this.checkBoxLighting.Text = "Lighting";
			this.checkBoxLighting.UseVisualStyleBackColor = true;
			this.checkBoxLighting.CheckedChanged += new System.EventHandler(this.checkBoxGravity_CheckedChanged);
			// 
			// checkBoxGravity
			// 
			this.checkBoxGravity.AutoSize = true;
			this.checkBoxGravity.Location = new System.Drawing.Point(15, 107);
			this.checkBoxGravity.Name = "checkBoxGravity";
			this.checkBoxGravity.Size = new System.Drawing.Size(59, 17);
			this.checkBoxGravity.TabIndex = 7;
			this.checkBoxGravity.Text = "Gravity";
			this.checkBoxGravity.UseVisualStyleBackColor = true;
			this.checkBoxGravity.CheckedChanged += new System.EventHandler(this.checkBoxGravity_CheckedChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 136);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(324, 13);
			this.label3.TabIndex = 14;
			this.label3.Text = "Base color over lifetime (left click to add a key, right click for menu):";
			// 
			// contextMenuStripColor
			// 
			this.contextMenuStripColor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeColorToolStripMenuItem,
            this.reverseToolStripMenuItem});
			this.contextMenuStripColor.Name = "contextMenuStripColor";
			this.contextMenuStripColor.Size = new System.Drawing.Size(150, 48);
			// 
			// removeColorToolStripMenuItem
			// 
			this.removeColorToolStripMenuItem.Name = "removeColorToolStripMenuItem";
			this.removeColorToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
			this.removeColorToolStripMenuItem.Text = "Remove Color";
			this.removeColorToolStripMenuItem.Click += new System.EventHandler(this.removeColorToolStripMenuItem_Click);
			// 
			// reverseToolStripMenuItem
			// 
			this.reverseToolStripMenuItem.Name = "reverseToolStripMenuItem";
			this.reverseToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
			this.reverseToolStripMenuItem.Text = "Reverse";
			this.reverseToolStripMenuItem.Click += new System.EventHandler(this.reverseToolStripMenuItem_Click);
			// 
			// resourcePickerControl1
			// 
			this.resourcePickerControl1.AllowNone = false;
			this.resourcePickerControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.resourcePickerControl1.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.Images;
			this.resourcePickerControl1.Location = new System.Drawing.Point(16, 196);
			this.resourcePickerControl1.Name = "resourcePickerControl1";
			this.resourcePickerControl1.Resource = "";
			this.resourcePickerControl1.Size = new System.Drawing.Size(336, 90);
			this.resourcePickerControl1.TabIndex = 10;
			// 
			// valueSpinnerScale
			// 
			this.valueSpinnerScale.AutoSize = true;
			this.valueSpinnerScale.BackColor = System.Drawing.Color.Transparent;
			this.valueSpinnerScale.DecimalPlaces = 3;
			this.valueSpinnerScale.IgnoreDecimalPlaces = 0;
			this.valueSpinnerScale.Location = new System.Drawing.Point(104, 32);
			this.valueSpinnerScale.Margin = new System.Windows.Forms.Padding(0);
			this.valueSpinnerScale.Max = 10000F;
			this.valueSpinnerScale.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerScale.Min = 0F;
			this.valueSpinnerScale.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerScale.Name = "valueSpinnerScale";
			this.valueSpinnerScale.Size = new System.Drawing.Size(72, 20);
			this.valueSpinnerScale.TabIndex = 2;
			this.valueSpinnerScale.UseChanging = false;
			this.valueSpinnerScale.Value = 1F;
			// 
			// valueSpinnerOpacity
			// 
			this.valueSpinnerOpacity.AutoSize = true;
			this.valueSpinnerOpacity.BackColor = System.Drawing.Color.Transparent;
			this.valueSpinnerOpacity.DecimalPlaces = 3;
			this.valueSpinnerOpacity.IgnoreDecimalPlaces = 0;
			this.valueSpinnerOpacity.Location = new System.Drawing.Point(192, 32);
			this.valueSpinnerOpacity.Margin = new System.Windows.Forms.Padding(0);
			this.valueSpinnerOpacity.Max = 1F;
			this.valueSpinnerOpacity.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerOpacity.Min = 0F;
			this.valueSpinnerOpacity.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerOpacity.Name = "valueSpinnerOpacity";
			this.valueSpinnerOpacity.Size = new System.Drawing.Size(72, 20);
			this.valueSpinnerOpacity.TabIndex = 3;
			this.valueSpinnerOpacity.UseChanging = false;
			this.valueSpinnerOpacity.Value = 1F;
			// 
			// valueSpinnerLife
			// 
			this.valueSpinnerLife.AutoSize = true;
			this.valueSpinnerLife.BackColor = System.Drawing.Color.Transparent;
			this.valueSpinnerLife.DecimalPlaces = 3;
			this.valueSpinnerLife.IgnoreDecimalPlaces = 0;
			this.valueSpinnerLife.Location = new System.Drawing.Point(16, 32);
			this.valueSpinnerLife.Margin = new System.Windows.Forms.Padding(0);
			this.valueSpinnerLife.Max = 10000F;
			this.valueSpinnerLife.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerLife.Min = 0F;
			this.valueSpinnerLife.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerLife.Name = "valueSpinnerLife";
			this.valueSpinnerLife.Size = new System.Drawing.Size(72, 20);
			this.valueSpinnerLife.TabIndex = 1;
			this.valueSpinnerLife.UseChanging = false;
			this.valueSpinnerLife.Value = 1F;
			// 
			// valueSpinnerWindFactor
			// 
			this.valueSpinnerWindFactor.AutoSize = true;
			this.valueSpinnerWindFactor.BackColor = System.Drawing.Color.Transparent;
			this.valueSpinnerWindFactor.DecimalPlaces = 3;
			this.valueSpinnerWindFactor.IgnoreDecimalPlaces = 0;
			this.valueSpinnerWindFactor.Location = new System.Drawing.Point(16, 75);
			this.valueSpinnerWindFactor.Margin = new System.Windows.Forms.Padding(0);
			this.valueSpinnerWindFactor.Max = 1F;
			this.valueSpinnerWindFactor.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerWindFactor.Min = 0F;
			this.valueSpinnerWindFactor.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerWindFactor.Name = "valueSpinnerWindFactor";
			this.valueSpinnerWindFactor.Size = new System.Drawing.Size(72, 20);
			this.valueSpinnerWindFactor.TabIndex = 5;
			this.valueSpinnerWindFactor.UseChanging = false;
			this.valueSpinnerWindFactor.Value = 1F;
			// 
			// valueSpinnerFadeOutPeriod
			// 
			this.valueSpinnerFadeOutPeriod.AutoSize = true;
			this.valueSpinnerFadeOutPeriod.BackColor = System.Drawing.Color.Transparent;
			this.valueSpinnerFadeOutPeriod.DecimalPlaces = 3;
			this.valueSpinnerFadeOutPeriod.IgnoreDecimalPlaces = 0;
			this.valueSpinnerFadeOutPeriod.Location = new System.Drawing.Point(104, 75);
			this.valueSpinnerFadeOutPeriod.Margin = new System.Windows.Forms.Padding(0);
			this.valueSpinnerFadeOutPeriod.Max = 100F;
			this.valueSpinnerFadeOutPeriod.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerFadeOutPeriod.Min = 0F;
			this.valueSpinnerFadeOutPeriod.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerFadeOutPeriod.Name = "valueSpinnerFadeOutPeriod";
			this.valueSpinnerFadeOutPeriod.Size = new System.Drawing.Size(72, 20);
			this.valueSpinnerFadeOutPeriod.TabIndex = 6;
			this.valueSpinnerFadeOutPeriod.UseChanging = false;
			this.valueSpinnerFadeOutPeriod.Value = 0F;
			this.valueSpinnerFadeOutPeriod.Load += new System.EventHandler(this.valueSpinnerFadeOutPeriod_Load);
			// 
			// dbPanel1
			// 
			this.dbPanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dbPanel1.ContextMenuStrip = this.contextMenuStripColor;
			this.dbPanel1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.dbPanel1.Location = new System.Drawing.Point(15, 153);
			this.dbPanel1.Name = "dbPanel1";
			this.dbPanel1.Size = new System.Drawing.Size(337, 24);
			this.dbPanel1.TabIndex = 9;
			this.dbPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.dbPanel1_Paint);
			this.dbPanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dbPanel1_MouseMove);
			this.dbPanel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dbPanel1_MouseDown);
			this.dbPanel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dbPanel1_MouseUp);
			// 
			// ParticlePropertiesForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(370, 333);
			this.ControlBox = false;
			this.Controls.Add(this.panelEx1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ParticlePropertiesForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Particle Properties";
			this.Load += new System.EventHandler(this.EffectConfig_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ParticleProperties_Closing);
			this.panelEx1.ResumeLayout(false);
			this.panelEx1.PerformLayout();
			this.contextMenuStripColor.ResumeLayout(false);
			this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Fills the controls from the particledef whose id equals particleid. When no such
		/// definition exists, the controls keep their designer defaults, no frames are found, and
		/// colorkeys is left untouched.
		/// </summary>
		private void RefreshConfig()
		{									 
			 // Used only to compute frame and animation durations for a generated sprite.
			 float fps=1.0f;
			 comboBoxMode.SelectedIndex = 0;
			 // The id is placed inside double quotes in the XPath, so an id containing a double
			 // quote will not match any particledef.
			 XmlNode node=XmlRW.FastGetNode(se.MemPack.Root, "descendant::particledef[attribute::id=\"" + particleid + "\"]");
			 // Frame src paths in document order. That order becomes the sprite's frame order.
			 List<string> framepaths=new List<string>();
			 if(node!=null)
			 {
				 XmlNode node2=node.Attributes.GetNamedItem("fps","");
				 if(node2!=null)
				 {
					 fps= XmlRW.ParseFloat(node2.Value);
				 }
				node2=node.Attributes.GetNamedItem("scale","");
				 if(node2!=null)
				 {
					 valueSpinnerScale.Value= XmlRW.ParseFloat(node2.Value);
				 }
				 node2=node.Attributes.GetNamedItem("opacity","");
				 if(node2!=null)
				 {
					 valueSpinnerOpacity.Value= XmlRW.ParseFloat(node2.Value);
				 }						  
				 node2=node.Attributes.GetNamedItem("life","");
				 if(node2!=null)
				 {
					 valueSpinnerLife.Value= XmlRW.ParseFloat(node2.Value);
				 }
				  node2=node.Attributes.GetNamedItem("windfactor","");
				 if(node2!=null)
				 {
					 valueSpinnerWindFactor.Value= XmlRW.ParseFloat(node2.Value);
				 }				
				  node2=node.Attributes.GetNamedItem("fadeoutperiod","");
				 if(node2!=null)
				 {
					 valueSpinnerFadeOutPeriod.Value= XmlRW.ParseFloat(node2.Value);
				 }
                 node2 = node.Attributes.GetNamedItem("gravity", "");
                 if (node2 != null)
                 {
                     checkBoxGravity.Checked = XmlRW.ParseBool(node2.Value);
                 }
				 node2 = node.Attributes.GetNamedItem("lighting", "");
				 if (node2 != null)
				 {
					 checkBoxLighting.Checked = XmlRW.ParseBool(node2.Value);
				 }         		
				node2 = node.Attributes.GetNamedItem("combine", "");
                 if (node2 != null)
                 {
					 // Only "lighten", in any letter case, selects Lighten. Any other value, or no
					 // attribute at all, falls back to Normal.
					 if (node2.Value.ToLower() == "lighten")
					 {
						 comboBoxMode.SelectedIndex = 1;
					 }
					 else
					 {
						 comboBoxMode.SelectedIndex = 0;
					 }
					 
                 }
                 else
                 {
                     comboBoxMode.SelectedIndex = 0;
                 }

				foreach(System.Xml.XPath.XPathNavigator frame in node.CreateNavigator().Select("child::frame"))
				{
					// Recovers the XmlNode behind the navigator so its attributes can be read.
					XmlNode node3=((System.Xml.IHasXmlNode)frame).GetNode();
					node2=node3.Attributes.GetNamedItem("src","");
					// Every frame element must have a src attribute.
					framepaths.Add(node2.Value);
				}

				// Keys are reloaded only when the definition exists. A key with a missing property
				// reads as white at time 0.
				colorkeys.Clear();
				XmlNode colorkeysnode=XmlRW.FastGetNode(node, "child::colorkeys");
				if (colorkeysnode!=null)
				{
					foreach(System.Xml.XPath.XPathNavigator ck in colorkeysnode.CreateNavigator().Select("child::colorkey"))
					{
						XmlNode node3=((System.Xml.IHasXmlNode)ck).GetNode();
						Color col=Color.White;
						float time=0.0f;

						XmlRW.GetColourProperty(node3,"basecol",ref col);
						XmlRW.GetFloatProperty(node3,"timeprop",ref time);

						// Keys are appended in stored order and not sorted here. CommitConfig
						// writes them back in list order.
						ParticleColorKey k=new ParticleColorKey();
						k.col=col;
						k.timeprop=time;
						colorkeys.Add(k);
					}

				}
			}

		   	 string sheetsrc=string.Empty;
		   	 if (framepaths.Count>0)
			 {
				// With one frame this path becomes the picker's resource. With several frames it
				// is used only to size the sprite header, and it is then replaced by the sprite
				// name.
				sheetsrc=framepaths[0] as string;
			 }
			 // Particles with more than one frame are turned into a looping sprite file named
			 // after the particle id. The dialog then edits that sprite as a single image.
			 if (framepaths.Count>1)
			 {
				// A separate pack that receives the sprite header, the animation element and
				// copies of every frame image.
				MemoryPack pack=new MemoryPack();
				// The first frame is decoded only to read its pixel size. The image is disposed
				// straight after.
				byte[] sheetdata=se.MemPack.ReadFile(sheetsrc);
				System.Drawing.Image img=ImageUtils.LoadBitmap(sheetdata);
				// The sprite size is taken from the first frame only.
				pack.Header="<dxsprite " + "version='2.2' " + "width='" + img.Width + "'" + " height='" + img.Height + "'" + "/>";
				img.Dispose();
				string str=particleid + ".dxsprite";
				XmlNode animeNode=pack.Root.OwnerDocument.CreateElement("animation");
				XmlRW.SetAString(animeNode,"id","default");
				XmlRW.SetABool(animeNode,"autoplay",true);
				XmlRW.SetABool(animeNode,"loop",true);
				// Every frame lasts 1/fps, so the whole animation lasts count/fps. For example, 8
				// frames at fps 4 give 0.25 s per frame and 2 s in total. fps stays 1 when the
				// attribute is absent.
				XmlRW.SetAFloat(animeNode,"duration",framepaths.Count/fps);
				pack.Root.AppendChild(animeNode);


				// For frame i, the image data is copied into the sprite pack under its original
				// path, an image element is added, and a frame element points at it by index i.
				for (int i=0;i<framepaths.Count;i++)
				{
					byte[] data=se.MemPack.ReadFile((string) framepaths[i]);
					pack.AddFile((string) framepaths[i],data);

					XmlNode imgnode=pack.Root.OwnerDocument.CreateElement("image");
					XmlRW.SetAString(imgnode,"src",(string) framepaths[i]);
					pack.Root.AppendChild(imgnode);
	
					XmlNode framenode=pack.Root.OwnerDocument.CreateElement("frame");
					XmlRW.SetAInt(framenode,"imageindex",i);
					XmlRW.SetAFloat(framenode,"duration",(1.0f)/fps);
					animeNode.AppendChild(framenode);

				}

				// The sprite pack's changes are committed, then the pack is serialized to bytes
				// for storage in the scene pack.
				pack.CommitChanges("Init",false);

				byte[] spritedata;
				pack.SaveToFile(out spritedata);

				
				// The old file is removed first so that a sprite generated earlier under the same
				// name is replaced.
				se.MemPack.Remove(str);
				se.MemPack.AddFile(str,spritedata);
				// Marks the generated sprite as used in the scene pack.
				Utils.MarkUsed(se.MemPack,str);
				bool onemore=true;
				// Each pass repoints one settings node from the particle definition to the
				// generated sprite. Clearing particledefid stops the query from matching that node
				// again, so the loop ends when none remain. Without the clear it would never end.
				while (onemore)
				{
					onemore=false;
					System.Xml.XmlNode settingnode=XmlRW.FastGetNode(se.MemPack.Root, "descendant::settings[attribute::particledefid=\"" + particleid + "\"]");
					if (settingnode!=null)
					{
						XmlRW.SetAString(settingnode,"particledefid", string.Empty);
						XmlRW.SetAString(settingnode,"src",str);
						onemore=true;
					}
				
				}
				// Reports the change to the scene editor under this label. It happens during
				// loading, so the conversion stays even if the dialog is then cancelled.
				se.ChangedDoc("Auto-generate Sprite From Particle");



				sheetsrc=str;
				// Refreshes the picker's list so that the newly added sprite file is available
				// when it is assigned below.
				resourcePickerControl1.RefreshResources();
			}

			// If there are no frames, the picker keeps whatever resource it already had.
			if(sheetsrc.Length>0)
			{
				resourcePickerControl1.Resource=sheetsrc;
			}

			UpdateMenus();
		}
    
		/// <summary>
		/// Writes the dialog state into the particledef, creating it under the root if needed. Old
		/// frame elements are replaced by one frame, and colorkeys is rewritten from the list. The
		/// numbers are formatted with the invariant culture, so the decimal separator is always a
		/// dot, for example 0.5 and never 0,5.
		/// </summary>
		private void CommitConfig()
		{
			System.Xml.XmlNode root=se.MemPack.Root;
            System.Xml.XmlNode attr ;

			XmlNode node = XmlRW.FastGetNode(root, "descendant::particledef[attribute::id=\"" + particleid + "\"]");
			if (node==null)
			{
				node= root.OwnerDocument.CreateNode(XmlNodeType.Element,"particledef","");
				XmlRW.SetAString(node,"id",particleid);
				root.AppendChild(node);
			}

			// Frames are collected first and removed afterwards, so the XPath iteration never
			// walks a tree that is changing under it.
			System.Collections.ArrayList todelete=new System.Collections.ArrayList();
			System.Xml.XPath.XPathNavigator apath=node.CreateNavigator();
			foreach (System.Xml.XPath.XPathNavigator n in apath.Select("child::frame"))
			{
				XmlNode nn=((System.Xml.IHasXmlNode)n).GetNode();
				todelete.Add(nn);
			}

			foreach (XmlNode n in todelete)
			{
				n.ParentNode.RemoveChild(n);
			}


	        {
				// Exactly one frame is written, pointing at the picked resource. Multi-frame
				// particles therefore never come back from this dialog.
				System.Xml.XmlNode framenode = node.OwnerDocument.CreateElement("frame");
				attr= node.OwnerDocument.CreateNode(XmlNodeType.Attribute,"src","");
				attr.Value=resourcePickerControl1.Resource;
				framenode.Attributes.SetNamedItem(attr);
				node.AppendChild(framenode);
			}

			{
			// An existing colorkeys element is reused rather than replaced, so its position among
			// the particledef's children is kept.
			XmlNode colkeysnode=XmlRW.FastGetNode(node, "child::colorkeys");
			if (colkeysnode==null)
			{
				colkeysnode = node.OwnerDocument.CreateElement("colorkeys");
				node.AppendChild(colkeysnode);
			}
			// RemoveAll clears the element's children and attributes before the keys are re-added.
			colkeysnode.RemoveAll();
			foreach (ParticleColorKey k in colorkeys)
			{
				System.Xml.XmlNode kn = node.OwnerDocument.CreateElement("colorkey");
				colkeysnode.AppendChild(kn);

				XmlRW.SetFloatProperty(kn,"timeprop",k.timeprop);
				XmlRW.SetColourProperty(kn,"basecol",k.col);	
			}
			XmlRW.SetAString(node,"scale", valueSpinnerScale.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
			XmlRW.SetAString(node,"opacity", valueSpinnerOpacity.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
			XmlRW.SetAString(node,"life", valueSpinnerLife.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
			XmlRW.SetAString(node,"windfactor", valueSpinnerWindFactor.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));	
			XmlRW.SetAString(node,"fadeoutperiod", valueSpinnerFadeOutPeriod.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));	
            // Booleans are stored as the words yes and no, and read back through XmlRW.ParseBool.
            XmlRW.SetAString(node, "gravity", checkBoxGravity.Checked?"yes":"no");
			XmlRW.SetAString(node, "lighting", checkBoxLighting.Checked ? "yes" : "no");
            // This writes the item text, "Normal" or "Lighten", which the reader matches without
            // regard to case.
            XmlRW.SetAString(node, "combine", comboBoxMode.Items[comboBoxMode.SelectedIndex].ToString());
			
			}
		}

		/// <summary>
		/// Has no body, so calling it from RefreshConfig has no effect.
		/// </summary>
		private void UpdateMenus()
		{

		}

		/// <summary>
		/// keytime is a proportion of the strip width. For example, a click at x 150 on a 300 px
		/// strip gives 0.5. A colour picker opens with white preselected, and the key is added only
		/// if the dialog returns OK. Cancel leaves the list unchanged.
		/// </summary>
		private void AddKey(float keytime)
		{
			Gadgets.ColorPickerForm cc=new DXStudio.Gadgets.ColorPickerForm();
			cc.Color=Color.White;
			cc.Owner = this;
			if (DXStudioRootForm.Instance.ShowColorDialog(this,cc)==DialogResult.OK)
			{
				ParticleColorKey newkey=new ParticleColorKey();
				newkey.timeprop=keytime;
				newkey.col=cc.Color;
				colorkeys.Add(newkey);
				colorkeys.Sort();
				dbPanel1.Invalidate();
			}
		}

		/// <summary>
		/// Changes only the key's colour, never its time, so no re-sort is needed. The strip is
		/// repainted even on cancel.
		/// </summary>
		private void EditKey(ParticleColorKey k)
		{

			Gadgets.ColorPickerForm cc=new DXStudio.Gadgets.ColorPickerForm();
			cc.Color=k.col;
			cc.Owner = this;
			if (DXStudioRootForm.Instance.ShowColorDialog(this,cc)==DialogResult.OK)
			{
				k.col=cc.Color;
			}
			dbPanel1.Invalidate();
		}

		/// <summary>
		/// Returns the first key whose marker box contains the point, or null. For example, on a
		/// 300 px strip a key at 0.5 sits at x 150 and is hit for x from 146 to 154.
		/// </summary>
		private ParticleColorKey OverKey(int x, int y)
		{
			Control control=dbPanel1;
			int width =control.ClientRectangle.Width;
			int height=control.ClientRectangle.Height;
			foreach (ParticleColorKey k in colorkeys)
			{
				float actualx=width*k.timeprop;
				// The hit zone is 8 px wide, centred on the key, and runs vertically from 4 to
				// height-8. When markers overlap, the first key in list order wins.
				if (x>=actualx-4 && x<=((actualx-4)+8) && y >=4 && y <=(height-8))
				{
					return k;
				}
			}
			return null;
		}

		/// <summary>
		/// Runs before the dialog closes with the button's OK result. Cancel closes without calling
		/// CommitConfig.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			CommitConfig();
		}

		private void EffectConfig_Load(object sender, System.EventArgs e)
		{
			// The document is read only once, here, so the controls show the state at the time the
			// dialog opened.
			RefreshConfig();
			// Resource usage checking is turned off for as long as the dialog is open and is
			// restored on Closing, whether the user chose OK or Cancel.
			se.FileRes.CheckResourceUsage=false;
		}

		private void ParticleProperties_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			se.FileRes.CheckResourceUsage=true;
		}

		/// <summary>
		/// Draws colorkeys as a horizontal gradient strip with a marker per key. When the panel is
		/// disabled or no editor is set, it fills with the window background colour instead.
		/// </summary>
		private void dbPanel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{		
			Control control=dbPanel1;

			if (!control.Enabled || se==null)
			{
				Brush brush2= new SolidBrush(Color.FromKnownColor(KnownColor.Window));
				e.Graphics.FillRectangle(brush2, control.ClientRectangle);
				brush2.Dispose();
				return;
			}		

			int width =control.ClientRectangle.Width;
			int height=control.ClientRectangle.Height;
			Color lastcol=Color.White;
			float lasttimeprop=0.0f;
			// Painting walks the keys from left to right, starting from white at time 0. A key
			// whose time is not after the previous one draws no band but still becomes the next
			// start colour.
			foreach (ParticleColorKey ck in colorkeys)
			{
				if (ck.timeprop>lasttimeprop)
				{
					// The brush and the fill extend 2 px beyond each band to cover rounding gaps.
					// For example, with width 300 and keys at 0.25 and 0.5, the fill starts at x
					// 75 with width 77 and the brush runs from 73 to 152.
					Brush brush1 = new System.Drawing.Drawing2D.LinearGradientBrush(new Point((int) Math.Floor(width*lasttimeprop)-2,0)
						,new Point(2+ (int) Math.Ceiling(width*ck.timeprop),0)
						,lastcol,ck.col);
				
					e.Graphics.FillRectangle(brush1,(int) Math.Floor(width*lasttimeprop) ,0,2+ (int) Math.Ceiling(width*(ck.timeprop-lasttimeprop)),height);
		
					brush1.Dispose();
				}
				lasttimeprop=ck.timeprop;
				lastcol=ck.col;			
			}
			// The last key fades to white at the right edge. With no keys at all, the strip is
			// plain white.
			if (lasttimeprop<1)
			{
				Brush brush2 = new System.Drawing.Drawing2D.LinearGradientBrush(new Point((int) Math.Floor(width*lasttimeprop)-2,0)
					,new Point(2+ (int) Math.Ceiling(width*1.0f),0)
					,lastcol,Color.White);
				
				e.Graphics.FillRectangle(brush2,(int) Math.Floor(width*lasttimeprop) ,0,2+ (int) Math.Ceiling(width*(1.0f-lasttimeprop)),height);
		
				brush2.Dispose();
			

			}

			// Markers are drawn after every band so they sit on top. Each one is an 8 px box in
			// the key's colour, with shadow lines on the left and bottom and highlight lines on
			// the right and top.
			using (Brush brush4=new SolidBrush(Color.FromKnownColor(KnownColor.ButtonHighlight)))
			using (Brush brush5=new SolidBrush(Color.FromKnownColor(KnownColor.ButtonShadow)))
			using (Pen whitepen=new Pen(brush4))
			using (Pen blackpen=new Pen(brush5))
			{
				foreach (ParticleColorKey ck in colorkeys)
				{
					Brush crosshairbrush=new SolidBrush(ck.col);
					float actualx=width*ck.timeprop;
					Graphics g=e.Graphics;	
					g.FillRectangle(crosshairbrush,actualx-4,4,8,height-8);
					g.DrawLine(blackpen,actualx-4,4,actualx-4,height-4);
					g.DrawLine(whitepen,actualx+4,4,actualx+4,height-4);
					g.DrawLine(whitepen,actualx-4,4,actualx+4,4);
					g.DrawLine(blackpen,actualx-4,height-4,actualx+4,height-4);

					crosshairbrush.Dispose();
  
				}

			}


		}

		/// <summary>
		/// While a key is held, every move re-times it from the pointer x and marks the gesture as
		/// a drag. Otherwise it only sets the cursor to show whether the pointer is over a key.
		/// </summary>
		private void dbPanel1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (dragkey!=null)
			{
				dbPanel1.Cursor=Cursors.SizeAll;
				dragged=true;
				// The time is clamped to 0..1, so dragging past either end pins the key there. For
				// example, x -10 gives 0.
				float newtimeprop=((float) e.X/(float) dbPanel1.ClientRectangle.Width);
				if (newtimeprop <0) newtimeprop=0;
				if (newtimeprop >1.0f) newtimeprop=1.0f;

				dragkey.timeprop=newtimeprop;
				// The list is re-sorted after every time change because painting relies on list
				// order.
				colorkeys.Sort();
				dbPanel1.Invalidate();
			}
			else
			{
				if (OverKey(e.X,e.Y)!=null)
				{
					dbPanel1.Cursor=Cursors.Hand;
				}
				else
				{
					dbPanel1.Cursor=Cursors.Default;
				}
			}
		}

		/// <summary>
		/// A left press either picks a key for dragging or adds a new key. Any other button only
		/// prepares the context menu, which the panel opens through its ContextMenuStrip property.
		/// </summary>
		private void dbPanel1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ParticleColorKey k=OverKey(e.X,e.Y);

			if (e.Button==MouseButtons.Left)
			{
				if (k!=null)
				{
					// A left press on a key starts a drag. A left press anywhere else adds a key
					// at x/width.
					dragkey=k;
				}
				else
				{
					AddKey(((float) e.X/(float) dbPanel1.ClientRectangle.Width));
				}
			}
			else
			{
				// Remove Color is enabled only when the press landed on a key. Reverse is always
				// available.
				removeColorToolStripMenuItem.Enabled=(k!=null);
				
			}
			// The context menu click carries no panel coordinates, so the last press position is
			// kept for Remove Color.
			lastclickx=e.X;
		}

		/// <summary>
		/// Ends any drag. dragged and dragkey are both reset, so the next press starts fresh.
		/// </summary>
		private void dbPanel1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (dragkey!=null)
			{
				// A press and release with no movement counts as a click and opens the colour
				// editor for that key.
				if (!dragged)
				{
					EditKey(dragkey);
				}
				dragged=false;
				dragkey=null;
			}
        }

      
		/// <summary>
		/// Removes the key found at the last press position, if any. Removal does not change the
		/// order of the remaining keys, so no sort is needed.
		/// </summary>
		private void removeColorToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			
			// y 4 is the top row of the hit zone, so only the x of the right click decides which
			// key is removed.
			ParticleColorKey ck=OverKey(lastclickx,4);
			if (ck==null) 
			{
				return;
			}

			colorkeys.Remove(ck);
			dbPanel1.Invalidate();
		}

		/// <summary>
		/// Shared by both check boxes and has no body. Their states are read only in CommitConfig.
		/// </summary>
		private void checkBoxGravity_CheckedChanged(object sender, System.EventArgs e)
		{
	
		}

		private void panelEx1_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Mirrors every key in time. For example, red at 0.2 and blue at 0.7 become red at 0.8 and
		/// blue at 0.3, and the sort then puts blue first.
		/// </summary>
		private void reverseToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			foreach(ParticleColorKey k in colorkeys)
			{
				// Each time is mirrored across the middle, for example 0.2 becomes 0.8, and the
				// list is then re-sorted.
				k.timeprop=1.0f-k.timeprop;
			}

			colorkeys.Sort();
			dbPanel1.Invalidate();
		}

		/// <summary>
		/// Has no body, so the spinner's Load event has no effect here.
		/// </summary>
		private void valueSpinnerFadeOutPeriod_Load(object sender, System.EventArgs e)
		{
	
		}
	}
}

/*
 * A property page for two scene-wide lighting settings kept in the package XML. The ambient colour
 * is stored as r, g and b attributes on an ambientlight child of the root, and a boolean render
 * property is stored on the init child. RefreshData copies the XML into the controls between
 * RefreshDataBegin and RefreshDataEnd. Both control change handlers call Changed(true). CommitData
 * writes both settings back when ShouldCommit allows, creating any missing elements, and reports
 * them with a single ChangedDoc call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DevComponents.DotNetBar.Controls;
using DXStudio.Gadgets;

namespace DXStudio.Instruments.Properties
{
	/// <summary>
	/// Summary description for PropertiesScene3DLighting.
	/// </summary>
	public class PropertiesScene3DLighting : UserControlProperties
	{

		private System.ComponentModel.IContainer components;
		private DXStudio.Gadgets.ColorSwatchControl colorSwatchAmbientLight;
		private System.Windows.Forms.Label label34;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxRenderShadowDynamicCastOnTransparent;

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


		private void InitializeComponent () {
			this.colorSwatchAmbientLight = new DXStudio.Gadgets.ColorSwatchControl();
			this.label34 = new System.Windows.Forms.Label();
			this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.checkBoxRenderShadowDynamicCastOnTransparent = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.groupPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// colorSwatchAmbientLight
			// 
			this.colorSwatchAmbientLight.AllowTransparent = false;
			this.colorSwatchAmbientLight.Color = System.Drawing.Color.Black;
			this.colorSwatchAmbientLight.Dock = System.Windows.Forms.DockStyle.Top;
			this.colorSwatchAmbientLight.Location = new System.Drawing.Point(0, 13);
			this.colorSwatchAmbientLight.Name = "colorSwatchAmbientLight";
			this.colorSwatchAmbientLight.Size = new System.Drawing.Size(384, 32);
			this.colorSwatchAmbientLight.TabIndex = 1;
			// Colour edits go through colorSwatchAmbientLight_ColorChanged into the inherited
			// Changed.
			this.colorSwatchAmbientLight.ColorChanged += new DXStudio.Gadgets.ColorSwatchControl.ColorChangedEventHandler(this.colorSwatchAmbientLight_ColorChanged);
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Dock = System.Windows.Forms.DockStyle.Top;
			this.label34.Location = new System.Drawing.Point(0, 0);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(74, 13);
			this.label34.TabIndex = 0;
			this.label34.Text = "Ambient Light:";
			// 
			// groupPanel1
			// 
			this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.groupPanel1.Style.BackColorGradientAngle = 90;
			this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderBottomWidth = 1;
			this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderLeftWidth = 1;
			this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderRightWidth = 1;
			this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderTopWidth = 1;
			this.groupPanel1.Style.CornerDiameter = 4;
			this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanel1.Controls.Add(this.checkBoxRenderShadowDynamicCastOnTransparent);
			this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupPanel1.Location = new System.Drawing.Point(0, 45);
			this.groupPanel1.Name = "groupPanel1";
			this.groupPanel1.Size = new System.Drawing.Size(384, 52);
			this.groupPanel1.TabIndex = 3;
			this.groupPanel1.Text = "Render";
			// 
			// checkBoxRenderShadowDynamicCastOnTransparent
			// 
			this.checkBoxRenderShadowDynamicCastOnTransparent.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxRenderShadowDynamicCastOnTransparent.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkBoxRenderShadowDynamicCastOnTransparent.Location = new System.Drawing.Point(0, 0);
			this.checkBoxRenderShadowDynamicCastOnTransparent.Name = "checkBoxRenderShadowDynamicCastOnTransparent";
			this.checkBoxRenderShadowDynamicCastOnTransparent.Size = new System.Drawing.Size(378, 23);
			this.checkBoxRenderShadowDynamicCastOnTransparent.TabIndex = 3;
			this.checkBoxRenderShadowDynamicCastOnTransparent.Text = "Show dynamic shadows on transparent objects and terrain";
			// The checkbox is wired to the same Changed(true) path as the colour swatch.
			this.checkBoxRenderShadowDynamicCastOnTransparent.CheckedChanged += new System.EventHandler(this.checkBoxRenderShadowDynamicCastOnTransparent_CheckedChanged);
			// 
			// PropertiesScene3DLighting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			// Top-docked controls stack in reverse order of adding. label34, added last, sits at
			// the top, followed by the swatch and then the Render group, which matches the
			// Location values 0, 13 and 45.
			this.Controls.Add(this.groupPanel1);
			this.Controls.Add(this.colorSwatchAmbientLight);
			this.Controls.Add(this.label34);
			this.Name = "PropertiesScene3DLighting";
			this.Size = new System.Drawing.Size(384, 438);
			this.groupPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public PropertiesScene3DLighting()
		{
			InitializeComponent();
		}


		/// <summary>
		/// Passes true to the inherited Changed. The checkbox handler does the same.
		/// </summary>
		private void colorSwatchAmbientLight_ColorChanged(object sender, System.EventArgs e) {
			Changed (true);
		}


		/// <summary>
		/// The reads run between RefreshDataBegin and RefreshDataEnd, the base-class pair that
		/// brackets control updates.
		/// </summary>
		public override void RefreshData()
		{
			RefreshDataBegin ();
			System.Xml.XmlNode data;
			System.Xml.XmlNode xn;
			byte cr;
			byte cg;
			byte cb;
			// Without an ambientlight child, the swatch keeps its current colour, which starts as
			// Black from the designer. A missing r, g or b attribute counts as 0. Byte.Parse
			// throws for text that is not a whole number from 0 to 255, for example r="300".
			if (XmlRW.GetSingleChild (world.pck.Root, "ambientlight", out data)) {
				xn = data.Attributes.GetNamedItem ("r", "");
				System.Xml.XmlNode n2 = data.Attributes.GetNamedItem ("g", "");
				System.Xml.XmlNode n3 = data.Attributes.GetNamedItem ("b", "");
				cr = 0;
				cg = 0;
				cb = 0;
				if (xn != null) cr = Byte.Parse (xn.Value);
				if (n2 != null) cg = Byte.Parse (n2.Value);
				if (n3 != null) cb = Byte.Parse (n3.Value);
				// FromArgb with three arguments gives full alpha. Alpha is neither stored nor
				// read.
				colorSwatchAmbientLight.Color = System.Drawing.Color.FromArgb (cr, cg, cb);
			}
			// If there is no init child, or it lacks the property, the checkbox ends up unchecked.
			XmlNode ini = DXStudio.XmlRW.FastGetNode (world.pck.Root, "child::init");
			if (ini != null) {
				checkBoxRenderShadowDynamicCastOnTransparent.Checked = DXStudio.XmlRW.GetPropBool (ini, "render.shadowDynamicCastOnTransparent", false);
			} else {
				checkBoxRenderShadowDynamicCastOnTransparent.Checked = false;
			}
			RefreshDataEnd ();
		}

		/// <summary>
		/// Nothing is written unless the inherited ShouldCommit returns true.
		/// </summary>
		public override void CommitData()
		{
			if (!ShouldCommit ()) return;
			XmlNode node;
			XmlNode xn;
			// Creates an ambientlight element on the root the first time the colour is committed.
			if (!XmlRW.GetSingleChild (world.pck.Root, "ambientlight", out node)) {
				xn = world.pck.Root.OwnerDocument.CreateNode (XmlNodeType.Element, "ambientlight", "");
				world.pck.Root.AppendChild (xn);
				node = xn;
			}
			// SetNamedItem replaces an attribute of the same name, so repeated commits leave one
			// r, g and b each. For example, the colour (255,128,0) is written as r="255" g="128"
			// b="0", which RefreshData parses back unchanged.
			XmlNode attr = world.pck.Root.OwnerDocument.CreateNode (XmlNodeType.Attribute, "r", "");
			System.Drawing.Color c;
			c = colorSwatchAmbientLight.Color;
			attr.Value = c.R.ToString ();
			node.Attributes.SetNamedItem (attr);
			attr = world.pck.Root.OwnerDocument.CreateNode (XmlNodeType.Attribute, "g", "");
			attr.Value = c.G.ToString ();
			node.Attributes.SetNamedItem (attr);
			attr = world.pck.Root.OwnerDocument.CreateNode (XmlNodeType.Attribute, "b", "");
			attr.Value = c.B.ToString ();
			node.Attributes.SetNamedItem (attr);
			// The init element is created if missing, so SetPropBool always has a node to write
			// to.
			XmlNode ini = DXStudio.XmlRW.FastGetNode (world.pck.Root, "child::init");
			if (ini == null) {
				ini = world.pck.Root.OwnerDocument.CreateElement ("init");
				world.pck.Root.AppendChild (ini);
			}
			DXStudio.XmlRW.SetPropBool (ini, "render.shadowDynamicCastOnTransparent", checkBoxRenderShadowDynamicCastOnTransparent.Checked);
			// One ChangedDoc call covers both the colour and the checkbox.
			world.ChangedDoc ("Set Lighting Scene Properties");
		}

		private void checkBoxRenderShadowDynamicCastOnTransparent_CheckedChanged(object sender, System.EventArgs e) {
			Changed (true);
		}
	} // PropertiesScene3DLighting

}

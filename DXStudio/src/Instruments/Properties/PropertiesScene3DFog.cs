/*
 * A property page for fog settings, stored as the fog.enable, fog.colour, fog.start and fog.end
 * props of an init child of the scene root. RefreshData only reads that element and shows defaults
 * when it is absent. CommitData creates the element first if needed, so viewing the page never
 * adds one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DXStudio.Gadgets;

namespace DXStudio.Instruments.Properties
{
	/// <summary>
	/// The 3D scene's fog: on or off, its colour and the distances where it starts and is full,
	/// kept as fog.* props of the scene's init element.
	/// </summary>
	public class PropertiesScene3DFog : UserControlProperties
	{
		private CheckBox checkBoxFog;
		private Label labelColour;
		private ColorSwatchControl colorSwatchFog;
		private Label labelStart;
		private NumericUpDown numericStart;
		private Label labelEnd;
		private NumericUpDown numericEnd;

		public PropertiesScene3DFog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Returns null when the root has no init child and create is false.
		/// </summary>
		private XmlNode Init(bool create)
		{
			XmlNode ini = XmlRW.FastGetNode(world.pck.Root, "child::init");
			if (ini == null && create)
			{
				ini = world.pck.Root.OwnerDocument.CreateElement("init");
				world.pck.Root.AppendChild(ini);
			}
			return ini;
		}

		public override void RefreshData()
		{
			RefreshDataBegin();
			XmlNode ini = Init(false);
			bool enable = false;
			Color colour = Color.Gray;
			// These defaults stand when the init element is missing: fog off, grey, starting at 10
			// and full at 100.
			float start = 10, end = 100;
			if (ini != null)
			{
				XmlRW.GetBooleanProperty(ini, "fog.enable", ref enable);
				XmlRW.GetColourProperty(ini, "fog.colour", ref colour);
				XmlRW.GetFloatProperty(ini, "fog.start", ref start);
				XmlRW.GetFloatProperty(ini, "fog.end", ref end);
			}
			checkBoxFog.Checked = enable;
			colorSwatchFog.Color = colour;
			// Values are clamped into the spinners' 0 to 1000000 range, since a NumericUpDown
			// rejects a Value outside Minimum and Maximum. For example, -5 shows as 0 and 2500000
			// as 1000000.
			numericStart.Value = (decimal)Math.Max(0, Math.Min(1000000, start));
			numericEnd.Value = (decimal)Math.Max(0, Math.Min(1000000, end));
			RefreshDataEnd();
		}

		public override void CommitData()
		{
			if (!ShouldCommit()) return;
			XmlNode ini = Init(true);
			XmlRW.SetBooleanProperty(ini, "fog.enable", checkBoxFog.Checked);
			XmlRW.SetColourProperty(ini, "fog.colour", colorSwatchFog.Color);
			XmlRW.SetFloatProperty(ini, "fog.start", (float)numericStart.Value);
			XmlRW.SetFloatProperty(ini, "fog.end", (float)numericEnd.Value);
			world.ChangedDoc("Set Fog Scene Properties");
		}

		private void control_Changed(object sender, EventArgs e)
		{
			Changed(true);
		}

		private static NumericUpDown MakeNumber(int y)
		{
			NumericUpDown n = new NumericUpDown();
			n.Location = new Point(120, y);
			n.Size = new Size(100, 20);
			n.DecimalPlaces = 2;
			n.Maximum = 1000000;
			return n;
		}

		private void InitializeComponent()
		{
			this.checkBoxFog = new CheckBox();
			this.labelColour = new Label();
			this.colorSwatchFog = new ColorSwatchControl();
			this.labelStart = new Label();
			this.numericStart = MakeNumber(90);
			this.labelEnd = new Label();
			this.numericEnd = MakeNumber(120);
			this.SuspendLayout();
			this.checkBoxFog.AutoSize = true;
			this.checkBoxFog.Location = new Point(8, 8);
			this.checkBoxFog.Text = "Fog";
			this.checkBoxFog.CheckedChanged += new EventHandler(this.control_Changed);
			this.labelColour.AutoSize = true;
			this.labelColour.Location = new Point(8, 40);
			this.labelColour.Text = "Colour:";
			this.colorSwatchFog.Location = new Point(120, 36);
			this.colorSwatchFog.Size = new Size(200, 32);
			this.colorSwatchFog.ColorChanged += new ColorSwatchControl.ColorChangedEventHandler(this.control_Changed);
			this.labelStart.AutoSize = true;
			this.labelStart.Location = new Point(8, 92);
			this.labelStart.Text = "Start distance:";
			this.numericStart.ValueChanged += new EventHandler(this.control_Changed);
			this.labelEnd.AutoSize = true;
			this.labelEnd.Location = new Point(8, 122);
			this.labelEnd.Text = "Full distance:";
			this.numericEnd.ValueChanged += new EventHandler(this.control_Changed);
			this.Controls.AddRange(new Control[] { this.checkBoxFog, this.labelColour, this.colorSwatchFog, this.labelStart, this.numericStart, this.labelEnd, this.numericEnd });
			this.Name = "PropertiesScene3DFog";
			this.Size = new Size(384, 200);
			this.ResumeLayout(false);
		}
	}
}

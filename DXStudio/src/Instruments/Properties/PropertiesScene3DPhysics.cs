/*
 * A property page with one setting, the engine prop of a physics child of the scene root, chosen
 * from none, physx and bullet. A missing element reads as "none", and committing creates the
 * element when it is absent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace DXStudio.Instruments.Properties
{
	/// <summary>
	/// The 3D scene's physics engine (none, physx or bullet), the engine prop of the scene's init
	/// element.
	/// </summary>
	public class PropertiesScene3DPhysics : UserControlProperties
	{
		private Label labelEngine;
		private ComboBox comboBoxEngine;

		public PropertiesScene3DPhysics()
		{
			InitializeComponent();
		}

		public override void RefreshData()
		{
			RefreshDataBegin();
			XmlNode ini = XmlRW.FastGetNode(world.pck.Root, "child::physics");
			string engine = (ini != null) ? XmlRW.GetPropString(ini, "engine", "none") : "none";
			// An engine name outside the three listed is appended, so it can be selected and
			// written back as it was.
			if (!comboBoxEngine.Items.Contains(engine)) comboBoxEngine.Items.Add(engine);
			comboBoxEngine.SelectedItem = engine;
			RefreshDataEnd();
		}

		public override void CommitData()
		{
			if (!ShouldCommit()) return;
			XmlNode ini = XmlRW.FastGetNode(world.pck.Root, "child::physics");
			if (ini == null)
			{
				ini = world.pck.Root.OwnerDocument.CreateElement("physics");
				world.pck.Root.AppendChild(ini);
			}
			XmlRW.SetPropString(ini, "engine", (string)comboBoxEngine.SelectedItem);
			world.ChangedDoc("Set Physics Scene Properties");
		}

		private void comboBoxEngine_SelectedIndexChanged(object sender, EventArgs e)
		{
			Changed(true);
		}

		private void InitializeComponent()
		{
			this.labelEngine = new Label();
			this.comboBoxEngine = new ComboBox();
			this.SuspendLayout();
			this.labelEngine.AutoSize = true;
			this.labelEngine.Location = new Point(8, 11);
			this.labelEngine.Text = "Physics engine:";
			this.comboBoxEngine.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxEngine.Items.AddRange(new object[] { "none", "physx", "bullet" });
			this.comboBoxEngine.Location = new Point(120, 8);
			this.comboBoxEngine.Size = new Size(140, 21);
			this.comboBoxEngine.SelectedIndexChanged += new EventHandler(this.comboBoxEngine_SelectedIndexChanged);
			this.Controls.AddRange(new Control[] { this.labelEngine, this.comboBoxEngine });
			this.Name = "PropertiesScene3DPhysics";
			this.Size = new Size(384, 120);
			this.ResumeLayout(false);
		}
	}
}

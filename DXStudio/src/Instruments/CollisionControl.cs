/*
 * Link stores the scene editor and fills the check box from the first selected object's keyframe
 * node, read without editing. CheckedChanged writes the box state to each selected object's
 * keyframe node, skipping entries whose info is null, then records one document change.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace DXStudio.Instruments
{
	/// <summary>
	/// Collision panel of the object properties (2D and 3D): the notifyCollision flag, which makes
	/// the player raise onCollision in the object's script. It reads the first selected object and
	/// writes to every selected one.
	/// </summary>
	public class CollisionControl : UserControl
	{
		private SceneEditBaseForm se;
		/// <summary>
		/// Set while RefreshData sets the box in code, so the CheckedChanged handler does not write
		/// that value back as a user edit.
		/// </summary>
		private bool systemchanging;
		private CheckBox checkBoxNotifyCollision;

		public CollisionControl()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.checkBoxNotifyCollision = new CheckBox();
			this.SuspendLayout();
			this.checkBoxNotifyCollision.AutoSize = true;
			this.checkBoxNotifyCollision.Dock = DockStyle.Top;
			this.checkBoxNotifyCollision.Name = "checkBoxNotifyCollision";
			this.checkBoxNotifyCollision.Text = "Notify Collision (onCollision events)";
			this.checkBoxNotifyCollision.CheckedChanged += new EventHandler(this.checkBoxNotifyCollision_CheckedChanged);
			this.Controls.Add(this.checkBoxNotifyCollision);
			this.Name = "CollisionControl";
			this.Size = new System.Drawing.Size(200, 20);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public void Link(SceneEditBaseForm se)
		{
			this.se = se;
			RefreshData();
		}

		public void RefreshData()
		{
			if (se == null || se.Som == null || se.Som.Selection.Count == 0)
				return;
			ObjectInfo info = se.SceneWorld.SelectionInfo(0);
			if (info == null)
				return;
			XmlNode node = XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + info.id + "\"]");
			bool notify = false;
			XmlRW.GetBooleanProperty(se.SceneWorld.EditKeyframeNode(node, false), "notifyCollision", ref notify);
			systemchanging = true;
			checkBoxNotifyCollision.Checked = notify;
			systemchanging = false;
		}

		private void checkBoxNotifyCollision_CheckedChanged(object sender, EventArgs e)
		{
			// se is null until Link has been called.
			if (systemchanging || se == null)
				return;
			for (int i = 0; i < se.Som.Selection.Count; i++)
			{
				ObjectInfo info = se.SceneWorld.SelectionInfo(i);
				if (info == null)
					continue;
				XmlNode node = XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + info.id + "\"]");
				XmlRW.SetBooleanProperty(se.SceneWorld.EditKeyframeNode(node, true, "notifyCollision"), "notifyCollision", checkBoxNotifyCollision.Checked);
			}
			// Called once after the loop, even if every selected entry was skipped.
			se.ChangedDoc("Edit Collision Settings");
		}
	}
}

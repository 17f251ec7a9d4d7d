using System;
using System.Windows.Forms;
using System.Xml;
using DXStudio.Gadgets;
using DXStudio.Own3D;

namespace DXStudio.Instruments
{
	/// <summary>
	/// Numeric position, rotation (degrees about X, Y and Z) and scale of the selected 3D objects,
	/// written into the keyframe node being edited, or the init node.
	/// </summary>
	public class PRS3DControl : System.Windows.Forms.Form
	{
		public SceneEdit3DForm se;
		/// <summary>
		/// True while this form fills its own entries, so their events don't write back.
		/// </summary>
		private bool systemchanging;
		private Vector3EntryControl vector3EntryPosition;
		private Vector3EntryControl vector3EntryRotation;
		private Vector3EntryControl vector3EntryScale;

		public PRS3DControl()
		{
			InitializeComponent();
		}

		public void Link(SceneEdit3DForm se)
		{
			this.se = se;
		}

		/// <summary>
		/// Shows the values of the selection; with several objects, the last one that has a
		/// keyframe node sets the values shown.
		/// </summary>
		public void RefreshData()
		{
			systemchanging = true;
			bool any = false;
			for (int i = 0; i < se.Som.Selection.Count; i++)
			{
				XmlNode n = GetNode(i, false, null);
				if (n == null) continue;
				Vector3 pos = new Vector3(0, 0, 0);
				Vector3 scale = new Vector3(1, 1, 1);
				Quaternion rot = Quaternion.Identity;
				XmlRW.GetVectorProperty(n, "pos", ref pos);
				XmlRW.GetQuaternionProperty(n, "rot", ref rot);
				XmlRW.GetVectorProperty(n, "scale", ref scale);
				vector3EntryPosition.Value = pos;
				vector3EntryRotation.Value = ToDegrees(rot);
				vector3EntryScale.Value = scale;
				any = true;
			}
			vector3EntryPosition.Enabled = any;
			vector3EntryRotation.Enabled = any;
			vector3EntryScale.Enabled = any;
			systemchanging = false;
		}

		private XmlNode GetNode(int index, bool create, string property)
		{
			ObjectInfo oi = se.SceneWorld.SelectionInfo(index);
			if (oi == null) return null;
			XmlNode objnode = XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + oi.id + "\"]");
			if (objnode == null) return null;
			if (property == null) return se.SceneWorld.EditKeyframeNode(objnode, create);
			return se.SceneWorld.EditKeyframeNode(objnode, create, property);
		}

		/// <summary>
		/// Only the axis just edited is written, so each object keeps its other axes.
		/// </summary>
		private static Vector3 Merge(Vector3 old, Vector3EntryControl entry)
		{
			Vector3 v = entry.Value;
			switch (entry.LastChangeElementIndex)
			{
				case 0: return new Vector3(v.X, old.Y, old.Z);
				case 1: return new Vector3(old.X, v.Y, old.Z);
				case 2: return new Vector3(old.X, old.Y, v.Z);
			}
			return v;
		}

		/// <summary>
		/// Writes the vector property (pos or scale) of the entry; unset means defaultvalue.
		/// </summary>
		private void CommitVector(string property, Vector3 defaultvalue, Vector3EntryControl entry, string action)
		{
			if (systemchanging) return;
			systemchanging = true;
			for (int i = 0; i < se.Som.Selection.Count; i++)
			{
				XmlNode n = GetNode(i, true, property);
				if (n == null) continue;
				Vector3 old = defaultvalue;
				XmlRW.GetVectorProperty(n, property, ref old);
				XmlRW.SetVectorProperty(n, property, Merge(old, entry));
			}
			systemchanging = false;
			se.ChangedDoc(action);
		}

		private void CommitRotation()
		{
			if (systemchanging) return;
			systemchanging = true;
			for (int i = 0; i < se.Som.Selection.Count; i++)
			{
				XmlNode n = GetNode(i, true, "rot");
				if (n == null) continue;
				Quaternion old = Quaternion.Identity;
				XmlRW.GetQuaternionProperty(n, "rot", ref old);
				Vector3 deg = Merge(ToDegrees(old), vector3EntryRotation);
				XmlRW.SetQuaternionProperty(n, "rot", Quaternion.RotationYawPitchRoll(Radians(deg.Y), Radians(deg.X), Radians(deg.Z)));
			}
			systemchanging = false;
			se.ChangedDoc("Edit Rotation");
		}

		private static float Radians(float degrees)
		{
			return (float)(degrees * Math.PI / 180.0);
		}

		/// <summary>
		/// The pitch (X), yaw (Y) and roll (Z) in degrees that Quaternion.RotationYawPitchRoll
		/// turns back into q.
		/// </summary>
		private static Vector3 ToDegrees(Quaternion q)
		{
			double sinp = 2.0 * (q.W * q.X - q.Y * q.Z);
			double pitch = Math.Abs(sinp) >= 1.0 ? Math.Sign(sinp) * Math.PI / 2.0 : Math.Asin(sinp);
			double yaw = Math.Atan2(2.0 * (q.X * q.Z + q.W * q.Y), 1.0 - 2.0 * (q.X * q.X + q.Y * q.Y));
			double roll = Math.Atan2(2.0 * (q.X * q.Y + q.W * q.Z), 1.0 - 2.0 * (q.X * q.X + q.Z * q.Z));
			double k = 180.0 / Math.PI;
			return new Vector3((float)(pitch * k), (float)(yaw * k), (float)(roll * k));
		}

		private void vector3EntryPosition_ValueChanged(object sender, EventArgs e)
		{
			CommitVector("pos", new Vector3(0, 0, 0), vector3EntryPosition, "Edit Position");
		}

		private void vector3EntryRotation_ValueChanged(object sender, EventArgs e)
		{
			CommitRotation();
		}

		private void vector3EntryScale_ValueChanged(object sender, EventArgs e)
		{
			CommitVector("scale", new Vector3(1, 1, 1), vector3EntryScale, "Edit Scale");
		}

		/// <summary>
		/// Closing by the user only hides the window, so it can be shown again.
		/// </summary>
		private void PRS3DControl_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				Hide();
				e.Cancel = true;
			}
		}

		private void InitializeComponent()
		{
			this.vector3EntryPosition = new Vector3EntryControl();
			this.vector3EntryRotation = new Vector3EntryControl();
			this.vector3EntryScale = new Vector3EntryControl();
			this.SuspendLayout();
			this.vector3EntryScale.Dock = DockStyle.Top;
			this.vector3EntryScale.Title = "Scale";
			this.vector3EntryScale.DefaultValueX = 1;
			this.vector3EntryScale.DefaultValueY = 1;
			this.vector3EntryScale.DefaultValueZ = 1;
			this.vector3EntryScale.ValueChanged += new EventHandler(this.vector3EntryScale_ValueChanged);
			this.vector3EntryRotation.Dock = DockStyle.Top;
			this.vector3EntryRotation.Title = "Rotation (degrees)";
			this.vector3EntryRotation.ValueChanged += new EventHandler(this.vector3EntryRotation_ValueChanged);
			this.vector3EntryPosition.Dock = DockStyle.Top;
			this.vector3EntryPosition.Title = "Position";
			this.vector3EntryPosition.ValueChanged += new EventHandler(this.vector3EntryPosition_ValueChanged);
			this.ClientSize = new System.Drawing.Size(220, 288);
			this.Controls.Add(this.vector3EntryScale);
			this.Controls.Add(this.vector3EntryRotation);
			this.Controls.Add(this.vector3EntryPosition);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Position / Rotation / Scale";
			this.FormClosing += new FormClosingEventHandler(this.PRS3DControl_FormClosing);
			this.ResumeLayout(false);
		}
	}
}

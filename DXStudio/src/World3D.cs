using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DXStudio.Own3D;

namespace DXStudio
{
	public class World3D : WorldBase
	{
		private GridConfig3D gridconfig = new GridConfig3D();

		public GridConfig3D GridConfig
		{
			get { return gridconfig; }
		}

		public new ObjectDef3D FindObjectDef(string thisid)
		{
			return FindObjectDef(thisid, true) as ObjectDef3D;
		}

		public string GetObjectType(string id)
		{
			return GetTypeFromId(id);
		}

		public override XmlNode WorldAdd(string type)
		{
			return WorldAdd(type, new Vector3(0, 0, 0), true);
		}

		public override XmlNode WorldAdd(string type, bool commit)
		{
			return WorldAdd(type, new Vector3(0, 0, 0), commit);
		}

		/// <summary>
		/// A point on the screen has no depth here, so the object goes to the origin.
		/// </summary>
		public override XmlNode WorldAdd(string type, bool commit, float scenex, float sceney)
		{
			return WorldAdd(type, new Vector3(0, 0, 0), commit);
		}

		/// <summary>
		/// Adds an object of the type (a built-in type or a mesh's objectdef id) at pos and selects
		/// it. Lights start as point lights, text gets the last used font, an emitter the first
		/// particle definition and a mesh object its mesh's default properties.
		/// </summary>
		public override XmlNode WorldAdd(string type, Vector3 pos, bool commit)
		{
			XmlNode initnode;
			XmlNode newnode = NewObject(type + "_1", type, pos, out initnode);
			string t = type.ToLower();
			if (t == "light")
			{
				XmlRW.SetLightProperty(initnode, "light", LightTypeEnum.Point, 350.0f, 1.0f, 0.01f, 0.0f, 0.5f, 0.8f, 1.0f, true, true, true);
			}
			else if (t == "flattext")
			{
				XmlRW.SetFontProperty(initnode, "font", GetDefaultFont(lastFontUsed), TextAlignValue.Left, 0, 0, 1.0f);
				XmlRW.SetColourProperty(initnode, "colour", Color.LightGray);
				XmlRW.SetStringProperty(initnode, "text", "new text");
			}
			else if (t == "emitter")
			{
				XmlNode pdef = XmlRW.FastGetNode(pck.Root, "descendant::particledef");
				XmlRW.SetEmitterProperty(initnode, "emitter", true, pdef != null ? XmlRW.GetAString(pdef, "id") : string.Empty, 10.0f, 1.0f, 0.0f);
			}
			else
			{
				ObjectDefBase od = base.FindObjectDef(type);
				if (od != null && od.DefaultProps.Length > 0)
				{
					DoMeshApplyDefaultPropsNode(initnode, od.DefaultProps);
				}
			}
			return AddObject(newnode, commit, "Add Object");
		}

		public override XmlNode ControlAdd(string controldef, bool commit, float scenex, float sceney)
		{
			return ControlAdd(controldef, new Vector3(0, 0, 0), commit);
		}

		public override XmlNode ControlAdd(string controldef, Vector3 pos, bool commit)
		{
			XmlNode initnode;
			XmlNode newnode = NewObject(controldef + "_1", "control", pos, out initnode);
			XmlRW.SetAString(newnode, "controldef", controldef);
			return AddObject(newnode, commit, "Add Control");
		}

		public override XmlNode ModuleAdd(string moduledef, bool commit, float scenex, float sceney)
		{
			return ModuleAdd(moduledef, new Vector3(0, 0, 0), commit);
		}

		public override XmlNode ModuleAdd(string moduledef, Vector3 pos, bool commit)
		{
			XmlNode initnode;
			XmlNode newnode = NewObject(moduledef + "_1", "module", pos, out initnode);
			XmlRW.SetAString(newnode, "moduledef", moduledef);
			return AddObject(newnode, commit, "Add Module");
		}

		private XmlNode NewObject(string id, string type, Vector3 pos, out XmlNode initnode)
		{
			Utils.MakeNameUnique(pck, NameType.Object, ref id);
			XmlNode newnode = pck.Root.OwnerDocument.CreateElement("object");
			XmlRW.SetAString(newnode, "id", id);
			XmlRW.SetAString(newnode, "type", type);
			initnode = pck.Root.OwnerDocument.CreateElement("init");
			newnode.AppendChild(initnode);
			XmlRW.SetVectorProperty(initnode, "pos", pos);
			return newnode;
		}

		private XmlNode AddObject(XmlNode newnode, bool commit, string action)
		{
			pck.Root.AppendChild(newnode);
			Som.SelectionSet(XmlRW.GetAString(newnode, "id"));
			if (commit)
			{
				ChangedDoc(action);
			}
			return newnode;
		}

		/// <summary>
		/// Links the two selected waypoints (the first and second selected) in the direction given,
		/// with &lt;waypointlink targetid/&gt; under the waypoint the link leaves. True if a link was
		/// added.
		/// </summary>
		public bool LinkSelectedWaypoints(WaypointLinkDirection dir)
		{
			if (Som.Selection.Count != 2)
			{
				return false;
			}
			XmlNode a = FindObject(Som.Selection[0].id);
			XmlNode b = FindObject(Som.Selection[1].id);
			if (a == null || b == null)
			{
				return false;
			}
			bool changed = false;
			if (dir == WaypointLinkDirection.Forward || dir == WaypointLinkDirection.RoundTrip)
			{
				changed |= AddWaypointLink(a, b);
			}
			if (dir == WaypointLinkDirection.Backward || dir == WaypointLinkDirection.RoundTrip)
			{
				changed |= AddWaypointLink(b, a);
			}
			return changed;
		}

		private static bool AddWaypointLink(XmlNode from, XmlNode to)
		{
			string target = XmlRW.GetAString(to, "id");
			if (from.SelectSingleNode("child::waypointlink[attribute::targetid=\"" + target + "\"]") != null)
			{
				return false;
			}
			XmlNode link = from.OwnerDocument.CreateElement("waypointlink");
			XmlRW.SetAString(link, "targetid", target);
			from.AppendChild(link);
			return true;
		}

		/// <summary>
		/// Removes the links between the selected waypoints; with one waypoint selected, every link
		/// to and from it. True if a link was removed.
		/// </summary>
		public bool UnlinkSelectedWaypoints()
		{
			List<string> ids = new List<string>();
			foreach (SelectedObjectInfo soi in Som.Selection)
			{
				ids.Add(soi.id.ToLower());
			}
			List<XmlNode> links = new List<XmlNode>();
			foreach (XmlNode link in pck.Root.SelectNodes("descendant::waypointlink"))
			{
				bool from = ids.Contains(XmlRW.GetAString(link.ParentNode, "id").ToLower());
				bool to = ids.Contains(XmlRW.GetAString(link, "targetid").ToLower());
				if (ids.Count == 1 ? (from || to) : (from && to))
				{
					links.Add(link);
				}
			}
			foreach (XmlNode link in links)
			{
				link.ParentNode.RemoveChild(link);
			}
			return links.Count > 0;
		}

		/// <summary>
		/// The selected object's node and its mesh definition, or false when the selection is no
		/// mesh object.
		/// </summary>
		private bool GetSelMesh(out XmlNode objnode, out ObjectDef3D od)
		{
			objnode = null;
			od = GetSelObjectDef() as ObjectDef3D;
			if (od == null || od.DefNode == null)
			{
				return false;
			}
			objnode = FindObject(Som.Selection[0].id);
			return objnode != null;
		}

		private static float GetMPU(ObjectDef3D od)
		{
			float mpu = 1.0f;
			if (XmlRW.AExists(od.DefNode, "mpu"))
			{
				mpu = XmlRW.GetAFloat(od.DefNode, "mpu");
			}
			return mpu;
		}

		/// <summary>
		/// Folds the selected object's scale into its mesh's metres per unit and resets the scale
		/// to 1.
		/// </summary>
		public void DoMeshScaleToMPU()
		{
			XmlNode objnode;
			ObjectDef3D od;
			if (!GetSelMesh(out objnode, out od))
			{
				return;
			}
			XmlNode ninit = EditKeyframeNode(objnode, true);
			Vector3 scale = new Vector3(1, 1, 1);
			XmlRW.GetVectorProperty(ninit, "scale", ref scale);
			XmlRW.SetAFloat(od.DefNode, "mpu", GetMPU(od) * scale.X);
			XmlRW.SetVectorProperty(ninit, "scale", new Vector3(1, 1, 1));
			od.Save();
			ChangedDoc("Use World Scale To Set Metres Per Unit");
		}

		/// <summary>
		/// Folds the mesh's metres per unit into the selected object's scale and resets it to 1.
		/// </summary>
		public void DoMeshMPUToScale()
		{
			XmlNode objnode;
			ObjectDef3D od;
			if (!GetSelMesh(out objnode, out od))
			{
				return;
			}
			XmlNode ninit = EditKeyframeNode(objnode, true);
			Vector3 scale = new Vector3(1, 1, 1);
			XmlRW.GetVectorProperty(ninit, "scale", ref scale);
			float mpu = GetMPU(od);
			XmlRW.SetVectorProperty(ninit, "scale", new Vector3(scale.X * mpu, scale.Y * mpu, scale.Z * mpu));
			XmlRW.SetAFloat(od.DefNode, "mpu", 1.0f);
			od.Save();
			ChangedDoc("Use Metres Per Unit To Set World Scale");
		}

		/// <summary>
		/// Stores the selected object's properties as its mesh's defaults for new objects.
		/// </summary>
		public void DoMeshSetDefaultProps()
		{
			XmlNode objnode;
			ObjectDef3D od;
			if (!GetSelMesh(out objnode, out od))
			{
				return;
			}
			XmlNode ninit = EditKeyframeNode(objnode, false);
			if (ninit == null)
			{
				return;
			}
			od.DefaultProps = ninit.OuterXml;
			od.Save();
			ChangedDoc("Set Mesh's Default Object Properties");
		}

		/// <summary>
		/// Replaces the selected mesh object by one object per top-level subgroup of its mesh, each
		/// with a mesh of its own holding that subgroup, in the same place.
		/// </summary>
		public void DoMeshBreakIntoSeperate()
		{
			XmlNode objnode;
			ObjectDef3D od;
			if (!GetSelMesh(out objnode, out od))
			{
				return;
			}
			XmlNodeList frames = od.DefNode.SelectNodes("child::frame");
			if (frames.Count < 2)
			{
				Utils.ShowMessageBox("The mesh '" + od.Id + "' has only one subgroup, so it cannot be broken into separate objects.", "Cannot Break Mesh", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			XmlNode defnode = XmlRW.FastGetNode(pck.Root, "descendant::objectdef[attribute::id=\"" + od.Id + "\"]");
			Som.SelectionClear();
			for (int i = 0; i < frames.Count; i++)
			{
				MemoryPack mp = new MemoryPack();
				XmlNode root = od.DefNode.CloneNode(true);
				foreach (XmlNode f in root.SelectNodes("child::frame"))
				{
					root.RemoveChild(f);
				}
				root.AppendChild(root.OwnerDocument.ImportNode(frames[i], true));
				mp.Header = root.OuterXml;
				foreach (MemoryPackEntry mpe in od.DxPack.Contents)
				{
					if (mpe.Name.ToLower() != MemoryPack.HeaderFilename)
					{
						mp.AddFile(mpe.Name, mpe.Data);
					}
				}
				byte[] data;
				mp.SaveToFile(out data);

				string partname = XmlRW.GetAString(frames[i], "name");
				string defid = od.Id + "_" + (partname.Length > 0 ? partname : "part");
				Utils.MakeNameUnique(pck, NameType.ObjectDef, ref defid);
				string filename = defid + ".dxmesh";
				Utils.MakeFileNameUnique(pck, ref filename);
				pck.AddFile(filename, data);

				XmlNode newdef = defnode != null ? defnode.CloneNode(true) : pck.Root.OwnerDocument.CreateElement("objectdef");
				XmlRW.SetAString(newdef, "id", defid);
				XmlRW.SetAString(newdef, "src", filename);
				pck.Root.AppendChild(newdef);

				XmlNode newobj = objnode.CloneNode(true);
				string objid = defid;
				Utils.MakeNameUnique(pck, NameType.Object, ref objid);
				XmlRW.SetAString(newobj, "id", objid);
				XmlRW.SetAString(newobj, "type", defid);
				objnode.ParentNode.InsertBefore(newobj, objnode);
				foreach (XmlNode child in newobj.SelectNodes("descendant::object"))
				{
					string childid = XmlRW.GetAString(child, "id");
					Utils.MakeNameUnique(pck, NameType.Object, ref childid);
					XmlRW.SetAString(child, "id", childid);
				}
				Som.SelectionAdd(objid);
			}
			objnode.ParentNode.RemoveChild(objnode);
			ChangedDoc("Break Mesh Into Separate Objects");
		}
	}
}

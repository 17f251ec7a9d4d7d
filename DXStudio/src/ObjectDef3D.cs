using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Xml;
using DXStudio.Own3D;

namespace DXStudio
{
	/// <summary>
	/// A 3D mesh definition read from its .dxmesh pack. The pack's header holds the frame tree
	/// (&lt;frame name guid matrix&gt;, nested), the materials (&lt;material&gt;), the keyframed
	/// animations (&lt;animation&gt;) and the captured default pose (&lt;defaultpose&gt;&lt;transform id
	/// matrix/&gt;). Edits are made on the objects here and written back to the header by Save.
	/// </summary>
	public sealed class ObjectDef3D : ObjectDefBase
	{
		private FrameInfo rootframe;
		private List<DXMaterial> materials = new List<DXMaterial>();
		private DXAnimationController animcontroller = new DXAnimationController();
		private List<DXDefaultPoseTransform> defaultpose = new List<DXDefaultPoseTransform>();
		private bool showoriginalpose;
		private bool drawbones;

		/// <summary>
		/// The mesh's own pack, or null when the mesh file is not a pack.
		/// </summary>
		public MemoryPack DxPack
		{
			get { return MP; }
		}

		public FrameInfo RootFrame
		{
			get { return rootframe; }
		}

		public IEnumerable<DXMaterial> GlobalMaterials
		{
			get { return materials; }
		}

		public DXAnimationController AnimController
		{
			get { return animcontroller; }
		}

		public bool HasAnimation
		{
			get { return animcontroller.xasets.Count > 0; }
		}

		public Bitmap ThumbnailSexy
		{
			get { return DxPack != null ? DxPack.Thumbnail : null; }
		}

		public bool DrawBones
		{
			get { return drawbones; }
			set { drawbones = value; }
		}

		/// <summary>
		/// While set, the frames show the transforms stored in the mesh, not an animated or default
		/// pose.
		/// </summary>
		public bool ShowOriginalPose
		{
			get { return showoriginalpose; }
			set
			{
				showoriginalpose = value;
				if (value)
				{
					ResetFrames(rootframe);
				}
			}
		}

		/// <summary>
		/// Always true: a mesh file that is no pack gives a definition without frames.
		/// </summary>
		public override bool Load(string id, string fullsrc)
		{
			Id = id;
			this.fullsrc = fullsrc;
			MemoryPackEntry mpe = MPE;
			if (mpe != null)
			{
				CRC = mpe.CRC;
			}
			rootframe = null;
			materials = new List<DXMaterial>();
			animcontroller = new DXAnimationController();
			defaultpose = new List<DXDefaultPoseTransform>();
			XmlNode root = DefNode;
			if (root == null)
			{
				return true;
			}
			rootframe = LoadFrames(root, null);
			foreach (XmlNode n in root.SelectNodes("child::material"))
			{
				DXMaterial m;
				XmlRW.GetAMaterial(n, out m);
				materials.Add(m);
			}
			foreach (XmlNode n in root.SelectNodes("child::animation"))
			{
				DXKeyframedAnimationSet set = animcontroller.CreateXAnimationSet(XmlRW.GetAString(n, "id"));
				ReadAnimation(n, set, null, true, true, true);
			}
			foreach (XmlNode n in root.SelectNodes("child::defaultpose/child::transform"))
			{
				DXDefaultPoseTransform t = new DXDefaultPoseTransform();
				t.id = XmlRW.GetAString(n, "id");
				t.transform = XmlRW.ConvertStringToMatrix(XmlRW.GetAString(n, "matrix"), ' ', false);
				defaultpose.Add(t);
			}
			IsChanged = false;
			return true;
		}

		/// <summary>
		/// Builds FrameInfos for the frame elements under parentnode: the first is returned, the
		/// others hang off it as siblings.
		/// </summary>
		private FrameInfo LoadFrames(XmlNode parentnode, FrameInfo parent)
		{
			FrameInfo first = null;
			FrameInfo last = null;
			foreach (XmlNode n in parentnode.SelectNodes("child::frame"))
			{
				FrameInfo fi = new FrameInfo();
				fi.node = n;
				fi.od = this;
				fi.Name = XmlRW.GetAString(n, "name");
				fi.UpdateTypeFromName();
				string guid = XmlRW.GetAString(n, "guid");
				fi.Id = guid.Length > 0 ? new Guid(guid) : Guid.NewGuid();
				fi.TransformationMatrix = FrameMatrix(n);
				fi.CombinedTransform = parent != null ? Matrix.Multiply(fi.TransformationMatrix, parent.CombinedTransform) : fi.TransformationMatrix;
				fi.HasMeshContainer = n.SelectSingleNode("child::mesh") != null;
				fi.MyFrameParent = parent;
				fi.MyFrameFirstChild = LoadFrames(n, fi);
				if (first == null)
				{
					first = fi;
				}
				else
				{
					last.MyFrameSibling = fi;
				}
				last = fi;
			}
			return first;
		}

		private static Matrix FrameMatrix(XmlNode n)
		{
			string s = XmlRW.GetAString(n, "matrix");
			return s.Length > 0 ? XmlRW.ConvertStringToMatrix(s, ' ', false) : Matrix.Identity;
		}

		/// <summary>
		/// Adds the keys of an animation node to a set. Group ids are renamed through groupmaps
		/// (GroupMap items) when given; groups not named there are left out.
		/// </summary>
		private static void ReadAnimation(XmlNode animnode, DXKeyframedAnimationSet set, ArrayList groupmaps, bool pos, bool rot, bool scale)
		{
			if (XmlRW.AExists(animnode, "duration"))
			{
				set.duration = XmlRW.GetAFloat(animnode, "duration");
			}
			if (XmlRW.AExists(animnode, "snap"))
			{
				set.snap = XmlRW.GetAFloat(animnode, "snap");
			}
			set.autoplay = XmlRW.GetABool(animnode, "autoplay");
			set.loop = XmlRW.GetABool(animnode, "loop");
			foreach (XmlNode k in animnode.SelectNodes("child::keyframe"))
			{
				string script = string.Empty;
				XmlRW.LoadScript(k, ref script);
				set.CreateGroupAnimation(string.Empty).SetScriptKey(XmlRW.GetAFloat(k, "time"), script);
			}
			foreach (XmlNode g in animnode.SelectNodes("child::groupanim"))
			{
				string groupid = XmlRW.GetAString(g, "groupid");
				if (groupmaps != null)
				{
					string dest = null;
					foreach (GroupMap gm in groupmaps)
					{
						if (gm.sourcegroup == groupid)
						{
							dest = gm.destgroup;
						}
					}
					if (dest == null)
					{
						continue;
					}
					groupid = dest;
				}
				XGroupAnimation ga = set.CreateGroupAnimation(groupid);
				foreach (XmlNode gk in g.SelectNodes("child::groupkeys"))
				{
					string type = XmlRW.GetAString(gk, "type");
					string[] v = XmlRW.GetAString(gk, "value").Split(',');
					if (type == "translation" && pos)
					{
						for (int i = 0; i + 3 < v.Length; i += 4)
						{
							ga.SetPositionKey(XmlRW.ParseFloat(v[i]), new Vector3(XmlRW.ParseFloat(v[i + 1]), XmlRW.ParseFloat(v[i + 2]), XmlRW.ParseFloat(v[i + 3])));
						}
					}
					else if (type == "rotation" && rot)
					{
						for (int i = 0; i + 4 < v.Length; i += 5)
						{
							ga.SetRotationKey(XmlRW.ParseFloat(v[i]), new Quaternion(XmlRW.ParseFloat(v[i + 1]), XmlRW.ParseFloat(v[i + 2]), XmlRW.ParseFloat(v[i + 3]), XmlRW.ParseFloat(v[i + 4])));
						}
					}
					else if (type == "scale" && scale)
					{
						for (int i = 0; i + 3 < v.Length; i += 4)
						{
							ga.SetScaleKey(XmlRW.ParseFloat(v[i]), new Vector3(XmlRW.ParseFloat(v[i + 1]), XmlRW.ParseFloat(v[i + 2]), XmlRW.ParseFloat(v[i + 3])));
						}
					}
				}
			}
		}

		/// <summary>
		/// Pastes an animation node into the named set (made when missing). Unless merge, the set's
		/// keys of the chosen kinds are cleared first.
		/// </summary>
		public void LoadAnimation(XmlNode animnode, ArrayList groupmaps, bool pos, bool rot, bool scale, bool merge, string target)
		{
			DXKeyframedAnimationSet set = animcontroller.GetXAnimationSetById(target);
			if (set == null)
			{
				set = animcontroller.CreateXAnimationSet(target);
			}
			if (!merge)
			{
				foreach (XGroupAnimation ga in set.groupanimations)
				{
					if (ga.targetid.Length == 0)
					{
						ga.RemoveKeysOfType(XKeyframeType.Script);
					}
					if (pos)
					{
						ga.RemoveKeysOfType(XKeyframeType.Position);
					}
					if (rot)
					{
						ga.RemoveKeysOfType(XKeyframeType.Rotation);
					}
					if (scale)
					{
						ga.RemoveKeysOfType(XKeyframeType.Scale);
					}
				}
			}
			ReadAnimation(animnode, set, groupmaps, pos, rot, scale);
			Changed();
		}

		public void MakeAnimNameUnique(ref string name)
		{
			name = StringUtils.Legalize(name);
			while (animcontroller.GetXAnimationSetById(name) != null)
			{
				name = Utils.GetNextNumericalName(name);
			}
		}

		/// <summary>
		/// Copies of the materials, for editing; SetGlobalMaterials puts edits back.
		/// </summary>
		public List<DXMaterial> GetGlobalMaterials()
		{
			List<DXMaterial> copies = new List<DXMaterial>();
			foreach (DXMaterial m in materials)
			{
				copies.Add(MeshUtils.XMaterialClone(m));
			}
			return copies;
		}

		public void SetGlobalMaterials(List<DXMaterial> newmaterials)
		{
			materials = new List<DXMaterial>(newmaterials);
			Changed();
		}

		/// <summary>
		/// True if a mesh of the frames (&lt;mesh material="name"/&gt;) uses the material.
		/// </summary>
		private bool MaterialUsed(DXMaterial m)
		{
			foreach (XmlNode n in DefNode.SelectNodes("descendant::mesh"))
			{
				if (string.Equals(XmlRW.GetAString(n, "material"), m.Name, StringComparison.InvariantCultureIgnoreCase))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Drops the materials no mesh uses.
		/// </summary>
		public void RemoveUnusedMaterials()
		{
			if (DefNode == null)
			{
				return;
			}
			materials.RemoveAll(delegate(DXMaterial m) { return !MaterialUsed(m); });
			Changed();
		}

		/// <summary>
		/// Points the meshes using a material equal to an earlier one at that earlier one, then
		/// drops the materials no mesh uses.
		/// </summary>
		public void RemoveDuplicateMaterials()
		{
			if (DefNode == null)
			{
				return;
			}
			for (int i = 0; i < materials.Count; i++)
			{
				for (int j = 0; j < i; j++)
				{
					if (MeshUtils.XMaterialsEqual(materials[i], materials[j]))
					{
						foreach (XmlNode n in DefNode.SelectNodes("descendant::mesh"))
						{
							if (string.Equals(XmlRW.GetAString(n, "material"), materials[i].Name, StringComparison.InvariantCultureIgnoreCase))
							{
								XmlRW.SetAString(n, "material", materials[j].Name);
							}
						}
						break;
					}
				}
			}
			RemoveUnusedMaterials();
		}

		/// <summary>
		/// Renames a frame, and the animation groups that drive it.
		/// </summary>
		public void FrameRename(FrameInfo fi, string name)
		{
			foreach (DXKeyframedAnimationSet set in animcontroller.xasets)
			{
				foreach (XGroupAnimation ga in set.groupanimations)
				{
					if (fi.Name != null && fi.Name.Length > 0 && ga.targetid == fi.Name)
					{
						ga.targetid = name;
					}
				}
			}
			fi.Name = name;
			fi.UpdateTypeFromName();
			Changed();
		}

		/// <summary>
		/// Captures the frames' current transforms as the default pose.
		/// </summary>
		public void SetDefaultPose()
		{
			defaultpose.Clear();
			CapturePose(rootframe);
			Changed();
		}

		private void CapturePose(FrameInfo fi)
		{
			for (; fi != null; fi = fi.MyFrameSibling)
			{
				DXDefaultPoseTransform t = new DXDefaultPoseTransform();
				t.id = fi.Name;
				t.transform = fi.TransformationMatrix;
				defaultpose.Add(t);
				CapturePose(fi.MyFrameFirstChild);
			}
		}

		/// <summary>
		/// Puts the frames into the captured default pose.
		/// </summary>
		public void ShowDefaultPose()
		{
			showoriginalpose = false;
			ApplyPose(rootframe);
		}

		private void ApplyPose(FrameInfo fi)
		{
			for (; fi != null; fi = fi.MyFrameSibling)
			{
				foreach (DXDefaultPoseTransform t in defaultpose)
				{
					if (t.id == fi.Name)
					{
						fi.TransformationMatrix = t.transform;
					}
				}
				UpdateCombined(fi);
				ApplyPose(fi.MyFrameFirstChild);
			}
		}

		private void ResetFrames(FrameInfo fi)
		{
			for (; fi != null; fi = fi.MyFrameSibling)
			{
				fi.TransformationMatrix = FrameMatrix(fi.node);
				UpdateCombined(fi);
				ResetFrames(fi.MyFrameFirstChild);
			}
		}

		private static void UpdateCombined(FrameInfo fi)
		{
			fi.CombinedTransform = fi.MyFrameParent != null ? Matrix.Multiply(fi.TransformationMatrix, fi.MyFrameParent.CombinedTransform) : fi.TransformationMatrix;
		}

		/// <summary>
		/// The frame with the id among thisframe, its descendants and its later siblings.
		/// </summary>
		public FrameInfo FindFrameRecursive(FrameInfo thisframe, Guid id)
		{
			for (FrameInfo fi = thisframe; fi != null; fi = fi.MyFrameSibling)
			{
				if (fi.Id == id)
				{
					return fi;
				}
				FrameInfo found = FindFrameRecursive(fi.MyFrameFirstChild, id);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// Adds the names of thisframe, its descendants and its later siblings (unnamed ones left
		/// out).
		/// </summary>
		public void ListAllFrames(FrameInfo thisframe, List<string> names)
		{
			for (FrameInfo fi = thisframe; fi != null; fi = fi.MyFrameSibling)
			{
				if (!string.IsNullOrEmpty(fi.Name))
				{
					names.Add(fi.Name);
				}
				ListAllFrames(fi.MyFrameFirstChild, names);
			}
		}

		/// <summary>
		/// Writes the materials, animations, frame names and transforms and the default pose back
		/// into the mesh pack's header.
		/// </summary>
		public override void Save()
		{
			XmlNode root = DefNode;
			if (root == null)
			{
				return;
			}
			XmlDocument doc = root.OwnerDocument;
			foreach (XmlNode n in root.SelectNodes("child::material|child::animation|child::defaultpose"))
			{
				root.RemoveChild(n);
			}
			foreach (DXMaterial m in materials)
			{
				XmlNode n = doc.CreateElement("material");
				root.AppendChild(n);
				XmlRW.SetAMaterial(n, m);
			}
			foreach (DXKeyframedAnimationSet set in animcontroller.xasets)
			{
				XmlNode n = doc.CreateElement("animation");
				root.AppendChild(n);
				set.SaveToNode(n);
			}
			if (defaultpose.Count > 0)
			{
				XmlNode pose = doc.CreateElement("defaultpose");
				root.AppendChild(pose);
				foreach (DXDefaultPoseTransform t in defaultpose)
				{
					XmlNode n = doc.CreateElement("transform");
					pose.AppendChild(n);
					XmlRW.SetAString(n, "id", t.id);
					XmlRW.SetAString(n, "matrix", XmlRW.ConvertMatrixToString(t.transform, ' '));
				}
			}
			SaveFrames(rootframe);
			DxPack.CommitXml();
			// the header was parsed anew, so the frames are pointed at its elements
			BindFrames(rootframe, DefNode);
			IsChanged = false;
		}

		private static void BindFrames(FrameInfo fi, XmlNode parentnode)
		{
			foreach (XmlNode n in parentnode.SelectNodes("child::frame"))
			{
				if (fi == null)
				{
					return;
				}
				fi.node = n;
				BindFrames(fi.MyFrameFirstChild, n);
				fi = fi.MyFrameSibling;
			}
		}

		private void SaveFrames(FrameInfo fi)
		{
			for (; fi != null; fi = fi.MyFrameSibling)
			{
				XmlRW.SetAString(fi.node, "name", fi.Name);
				XmlRW.SetAString(fi.node, "guid", fi.Id.ToString());
				if (!showoriginalpose)
				{
					XmlRW.SetAString(fi.node, "matrix", XmlRW.ConvertMatrixToString(fi.TransformationMatrix, ' '));
				}
				SaveFrames(fi.MyFrameFirstChild);
			}
		}

		public override void Dispose()
		{
			rootframe = null;
			materials.Clear();
			animcontroller.Dispose();
		}

		/// <summary>
		/// Joins the values with sep, numbers written with a decimal point.
		/// </summary>
		public static string ArrayToString<T>(T[] values, char sep)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < values.Length; i++)
			{
				if (i > 0)
				{
					sb.Append(sep);
				}
				IFormattable f = values[i] as IFormattable;
				sb.Append(f != null ? f.ToString(null, CultureInfo.InvariantCulture) : values[i].ToString());
			}
			return sb.ToString();
		}
	}
}

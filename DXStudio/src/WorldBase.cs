/*
 * Keeps an editable scene as XML inside a memory pack, which it looks up from the root form by
 * FullSrc, and works on that tree: it groups, moves, duplicates, cuts, pastes, freezes and
 * reorders objects. It also keeps caches of object, control, module and font definitions. Setup
 * runs once per world: it converts old physics property ids, rebuilds the definition caches, then
 * reads the document size. Selection comes from a lazily created SelectedObjectManager. When a
 * sequence editor is open for an object, EditKeyframeNode hands back that editor's keyframe node
 * in place of the object's init element, so property reads and writes follow the editor.
 * Reparenting goes through ChangeRelativeTransforms, which uses the combined matrices from
 * GetMatrixCombined.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Xml.XPath;

using System.Collections;
using System.Drawing;

using System.Text.RegularExpressions;

using DXStudio.Own3D;

namespace DXStudio {
	public abstract class WorldBase {
		/// <summary>
		/// One laid-out line of text: its bounding corners, the font definition, the text height
		/// and the line's string. The constructor does not set align.
		/// </summary>
		protected sealed class TextLineInfo {
			public float x1;
			public float y1;
			public float x2;
			public float y2;
			public float textheight;
			public string line;
			public FontDef fd;
			public TextAlignValue align;
			public TextLineInfo(float thisx1, float thisy1, float thisx2, float thisy2, FontDef thisfd, float thistextheight, string thisline) {
				x1 = thisx1;
				y1 = thisy1;
				x2 = thisx2;
				y2 = thisy2;
				fd = thisfd;
				textheight = thistextheight;
				line = thisline;
			}
		}
		public Cursor cursor = Cursors.Default;
		/// <summary>
		/// Starts at -1; no method here reads or writes it.
		/// </summary>
		public float lastupdated = -1.0f;
		public SceneEditBaseForm se;
		public DisplayAction action;
		/// <summary>
		/// Set by Changed to the current application time, so it records when the world was last
		/// touched.
		/// </summary>
		public float lastchanged;
		public string commitaction = "";
		public bool commitchanges;
		public bool mousexonly;
		public bool mouseyonly;
		/// <summary>
		/// docsize, scale, align and autoaspect are filled together by GetDocSize from the pack
		/// root.
		/// </summary>
		public Size docsize;
		public bool scale;
		public bool autoaspect;
		private string align;
		public int backgroundimagewidth;
		public int backgroundimageheight;
		public bool setup;
		public string src = "";
		/// <summary>
		/// Returned by FullSrc, which pck uses as the key to find this world's memory pack.
		/// </summary>
		public string fullsrc = "";
		/// <summary>
		/// Attribute name that the freeze methods set and clear; ObjectInfo reads the same
		/// attribute and counts it as frozen only when its value is "yes", ignoring case.
		/// </summary>
		private const string FrozenAttribute = "frozen";
		/// <summary>
		/// Id that the parameterless GetDefaultFont tries first.
		/// </summary>
		public string lastFontUsed = "";
		/// <summary>
		/// Looked up from the root form on every access and never cached, so it follows whichever
		/// pack the root form holds for FullSrc at that moment. It can be null, and Setup,
		/// BuildObjectDefs, GetDocSize and ChangedDoc test for that.
		/// </summary>
		public MemoryPack pck {
			get {
				MemoryPack thispack;
				thispack = DXStudioRootForm.Instance.FindMemoryPack(FullSrc);
				return thispack;
			}
		}
		private SelectedObjectManager _som;
		/// <summary>
		/// Created on first use with this world as its owner, so callers always get an instance.
		/// </summary>
		public SelectedObjectManager SelectionManager {
			get {
				if (_som == null) {
					_som = new SelectedObjectManager(this);
				}
				return _som;
			}
		}
		// Compatiblity Layer
		public SelectedObjectManager Som { get { return SelectionManager; } }
		/// <summary>
		/// Backing lists for the definition caches. The getters create empty lists on demand, and
		/// BuildObjectDefs swaps in freshly built lists.
		/// </summary>
		private List<ObjectDefBase> _objectdefs;
		private List<ControlDef> _controldefs;
		private List<ModuleDef> _moduledefs;
		private List<ControlDefInstance> _controldefinstances;
		private List<ModuleDefInstance> _moduledefinstances;
		public List<ObjectDefBase> ObjectDefs {
			get {
				if (_objectdefs == null) {
					_objectdefs = new List<ObjectDefBase>();
				}

				return _objectdefs;
			}
		}
		public List<ControlDef> ControlDefs {
			get {
				if (_controldefs == null) {
					_controldefs = new List<ControlDef>();
				}

				return _controldefs;
			}
		}
		public List<ModuleDef> ModuleDefs {
			get {
				if (_moduledefs == null) {
					_moduledefs = new List<ModuleDef>();
				}

				return _moduledefs;
			}
		}

		public List<ControlDefInstance> ControlDefInstances {
			get {
				if (_controldefinstances == null) {
					_controldefinstances = new List<ControlDefInstance>();
				}

				return _controldefinstances;
			}
		}
		public List<ModuleDefInstance> ModuleDefInstances {
			get {
				if (_moduledefinstances == null) {
					_moduledefinstances = new List<ModuleDefInstance>();
				}

				return _moduledefinstances;
			}
		}

		/// <summary>
		/// Font definitions. BuildFontDefs fills this only for worlds whose exact type is not
		/// World2D, so FindFontDef finds nothing in a plain 2D world.
		/// </summary>
		private ArrayList _fontdefs;
		private ArrayList fontdefs {
			get {
				if (_fontdefs == null) {
					_fontdefs = new ArrayList();
				}

				return _fontdefs;
			}
		}

		/// <summary>
		/// Receives the property clones that ChangePropertyBegin pushes.
		/// </summary>
		private Stack changepropertyolds = new Stack(); //stack

		private ArrayList _editkeyframes;
		/// <summary>
		/// Open sequence editor forms, matched case-insensitively by object id. An entry here
		/// changes what EditKeyframeNode and GetInit return for that object.
		/// </summary>
		public ArrayList editkeyframes {
			get {
				if (_editkeyframes == null) {
					_editkeyframes = new ArrayList();
				}

				return _editkeyframes;
			}
		}

		private ArrayList _editanimations;
		/// <summary>
		/// Open animation editor forms, matched case-insensitively by definition id.
		/// </summary>
		internal ArrayList editanimations {
			get {
				if (_editanimations == null) {
					_editanimations = new ArrayList();
				}

				return _editanimations;
			}
		}

		private ArrayList _editmaterials;
		/// <summary>
		/// Open material editor forms, matched by full source path. EditMaterials drops entries
		/// whose form is no longer visible.
		/// </summary>
		internal ArrayList editmaterials {
			get {
				if (_editmaterials == null) {
					_editmaterials = new ArrayList();
				}

				return _editmaterials;
			}
		}

		private ArrayList _importresources;
		public ArrayList importresources {
			get {
				if (_importresources == null) {
					_importresources = new ArrayList();
				}

				return _importresources;
			}
		}

		/// <summary>
		/// Builds a new list on each access. It collects every object element in the pack's header
		/// XML, not the root, whose type is "camera" and whose id attribute is non-empty. It
		/// returns an empty list when there is no pack.
		/// </summary>
		public List<CameraInfo> CameraInfo {
			get {
				List<CameraInfo> cilist = new List<CameraInfo>();
				if (pck == null)
					return cilist;
				XmlDocument header = pck.HeaderXml;

				XPathNavigator nav = header.CreateNavigator();

				XPathNodeIterator ni = nav.Select("descendant::object[attribute::type=\"camera\"]");
				string camid = string.Empty;
				cilist.Clear();
				while (ni.MoveNext()) {					
					camid = ni.Current.GetAttribute("id", "");
					if (camid.Length > 0) {
						CameraInfo ci = new CameraInfo();
						ci.id = camid;
						cilist.Add(ci);
					}
				}
				return cilist;
			}
		}
		/// <summary>
		/// Case-insensitive match on the camera id. The camera list is rebuilt from XML on every
		/// call, and null is returned when nothing matches.
		/// </summary>
		public CameraInfo FindCamera(string name) {
			foreach (CameraInfo ci in CameraInfo) {
				if (ci.id.ToLower() == name.ToLower()) {					
					return ci;
				}
			}
			return null;
		}


		/// <summary>
		/// Before building caches, converts old physics data. If the director's pack version is
		/// below 3.0.34 (for example "3.0.33"), both the "physics.mass" and the plain "mass"
		/// property ids in the header are renamed to "physics.density". Any failure, such as a
		/// version string that Version cannot parse, is swallowed and the conversion is skipped.
		/// </summary>
		public virtual void Setup() {
			if (pck != null && DXStudioRootForm.Instance.director != null) {
				string version = XmlRW.GetAString(DXStudioRootForm.Instance.director.pck.Root, "version");
				try {
					Version v = new Version(version);
					if (v < new Version(3, 0, 34)) {
						bool changed = false;
						// Plain text replacement on the header string. The changed flag makes sure
						// ChangedDoc runs only when at least one id was really rewritten.
						if (pck.Header.IndexOf("prop id=\"physics.mass\"") >= 0) {
							pck.Header = pck.Header.Replace("prop id=\"physics.mass\"", "prop id=\"physics.density\"");
							changed = true;
						}
						if (pck.Header.IndexOf("prop id=\"mass\"") >= 0) {
							pck.Header = pck.Header.Replace("prop id=\"mass\"", "prop id=\"physics.density\"");
							changed = true;
						}

						if (changed) {
							pck.ChangedDoc("Converted old mass to new density");
						}
					}
				} catch {

				}
			}


			// Object, control and module definitions are rebuilt first, then fonts, then the
			// document size. The setup flag is raised only after all three have run.
			BuildObjectDefs();
			BuildFontDefs();
			GetDocSize();
			setup = true;
		}
		/// <summary>
		/// The base WorldAdd, ControlAdd and ModuleAdd overloads add nothing and return null; only
		/// derived worlds supply real creation.
		/// </summary>
		public virtual XmlNode WorldAdd(string type) {
			return null;
		}
		public virtual XmlNode WorldAdd(string type, bool commit) {
			return null;
		}
		public virtual System.Xml.XmlNode WorldAdd(string type, System.Drawing.Point p, bool commit) {
			return null;
		}
		public virtual XmlNode WorldAdd(string type, bool commit, float scenex, float sceney) {
			return null;
		}
		public virtual XmlNode WorldAdd(string type, Own3D.Vector3 pos, bool commit) {
			return null;
		}
		public virtual XmlNode ControlAdd(string controldef, bool commit, float scenex, float sceney) {
			return null;
		}
		public virtual XmlNode ControlAdd(string controldef, Own3D.Vector3 pos, bool commit) {
			return null;
		}
		public virtual XmlNode ControlAdd(string controldef, System.Drawing.Point p, bool commit) {
			return null;
		}
		public virtual XmlNode ModuleAdd(string moduledef, bool commit, float scenex, float sceney) {
			return null;
		}
		public virtual XmlNode ModuleAdd(string moduledef, Own3D.Vector3 pos, bool commit) {
			return null;
		}
		public string GetDefaultFont() {
			return GetDefaultFont(lastFontUsed);
		}
		/// <summary>
		/// Resolves a font id in three steps: the suggestion if a fontdef with exactly that id
		/// exists, otherwise the first fontdef anywhere under the root, otherwise a new fontdef
		/// "font_1" (Arial, resolution 32, smooth) appended to the root. For example, suggestion
		/// "title" with only "body" defined returns "body".
		/// </summary>
		public string GetDefaultFont(string suggestion) {
			XPathNavigator nav = pck.Root.CreateNavigator();
			// The suggestion is placed inside the XPath string literal, so the match is exact and
			// case-sensitive.
			XPathNodeIterator ni = nav.Select("descendant::fontdef[attribute::id=\"" + suggestion + "\"]");
			if (ni.MoveNext()) {
				return ni.Current.GetAttribute("id", "");
			}
			ni = nav.Select("descendant::fontdef");
			if (ni.MoveNext()) {
				return ni.Current.GetAttribute("id", "");
			} else {
				XmlNode nnew = pck.Root.OwnerDocument.CreateElement("fontdef");
				pck.Root.AppendChild(nnew);

				XmlRW.SetAString(nnew, "id", "font_1");
				XmlRW.SetAString(nnew, "family", "Arial");
				XmlRW.SetAFloat(nnew, "resolution", 32.0f);
				XmlRW.SetAString(nnew, "type", "smooth");
				return "font_1";
			}
		}
		/// <summary>
		/// Parses props as an XML fragment and applies each child element of its root as a prop
		/// under ninit. All matching old props are removed in a first pass, then imported copies
		/// are appended in a second pass, so applying the same defaults twice replaces them and
		/// does not duplicate them. Per id, only the first existing prop with that id is removed.
		/// Malformed props throws from LoadXml.
		/// </summary>
		public void DoMeshApplyDefaultPropsNode(XmlNode ninit, string props) {
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(props);

			XmlNodeList props2 = doc.DocumentElement.SelectNodes("child::*");
			foreach (XmlNode n in props2) {
				XmlNode n2 = ninit.SelectSingleNode("child::prop[attribute::id=\"" + XmlRW.GetAString(n, "id") + "\"]");
				if (n2 != null) {
					ninit.RemoveChild(n2);
				}
			}
			foreach (XmlNode n in props2) {
				XmlNode nn = ninit.OwnerDocument.ImportNode(n, true);
				ninit.AppendChild(nn);
			}
		}
		/// <summary>
		/// Works only when the selected object has a definition, the first selected item is a
		/// Standard selection, and the definition's DefaultProps is non-empty. The target node
		/// comes from EditKeyframeNode without create, so an open sequence editor for that object
		/// receives the defaults in place of the init element. The change is committed only when
		/// commit is true.
		/// </summary>
		public void DoMeshApplyDefaultProps(bool commit) {
			ObjectDefBase od = GetSelObjectDef();
			if (od == null) {
				return;
			};
			SelectedObjectInfo soi = Som.FirstItem;
			if (soi == null) {
				return;
			}
			if (soi.type != SelectedObjectType.Standard) {
				return;
			}
			if (od.DefaultProps.Length == 0) {
				return;
			}
			XmlNode n = XmlRW.FastGetNode(pck.Root, "descendant::object[attribute::id=\"" + soi.id + "\"]");

			XmlNode ninit = EditKeyframeNode(n, false);

			DoMeshApplyDefaultPropsNode(ninit, od.DefaultProps);

			if (commit) {
				ChangedDoc("Apply Mesh's Default Object Properties");
			}
		}

		/// <summary>
		/// Get the ObjectDef being used by the currently selected Object.
		/// </summary>
		/// <returns>The <see cref="ObjectDefBase"/> being used or null.</returns>
		public ObjectDefBase GetSelObjectDef() {
			if (Som.Selection.Count == 0) {
				return null;
			}

			SelectedObjectInfo soi = Som.Selection[0];
			return FindObjectDefForObject(soi.id);
		}

		/// <summary>
		/// Returns null when there is no pack, no object with that exact id, or no objectdef node
		/// whose id equals the object's type. Otherwise it returns the cached definition for that
		/// type from ObjectDefs.
		/// </summary>
		public ObjectDefBase FindObjectDefForObject(string thisid) {
			return FindObjectDefForObject(thisid, true);
		}

		public ObjectDefBase FindObjectDefForObject(string thisid, bool includestatics) {
			if (pck == null) {
				return null;
			}
			XmlNode nobj = XmlRW.FastGetNode(pck.Root, "descendant::object[attribute::id=\"" + thisid + "\"]");
			if (nobj == null) {
				return null;
			}

			string thisdef = XmlRW.GetAString(nobj, "type");

			XmlNode ndef = XmlRW.FastGetNode(pck.Root, "descendant::objectdef[attribute::id=\"" + thisdef + "\"]");
			if (ndef == null) {
				return null;
			}

			string src = XmlRW.GetAString(ndef, "type");

			return FindObjectDef(thisdef, includestatics);
		}

		//case-insensitive find of object-defs    
		public ObjectDefBase FindObjectDef(string thisdefid) {
			return FindObjectDef(thisdefid, true);
		}

		/// <summary>
		/// Linear search that lowercases both sides; the first definition whose id matches is
		/// returned.
		/// </summary>
		public ObjectDefBase FindObjectDef(string thisdefid, bool includestatics) {
			string i = thisdefid.ToLower();
			foreach (ObjectDefBase t in ObjectDefs) {
				if (t.Id.ToLower() == i) {
					return t;
				}
			}
			return null;
		}
		//objectdefs used by objects whose source has this id
		public List<ObjectDefBase> FindObjectDefsSrc(string thissrc) {
			List<ObjectDefBase> objectdefsrc = new List<ObjectDefBase>();
			thissrc = thissrc.ToLower();

			thissrc = Utils.DXPathCombine(pck.FullSrc, thissrc);

			foreach (ObjectDefBase t in ObjectDefs) {
				if (String.Equals(t.FullSrc, thissrc, StringComparison.InvariantCultureIgnoreCase)) {
					objectdefsrc.Add(t);
				}
			}


			return objectdefsrc;
		}
		/// <summary>
		/// Works only in World2D. It opens the resource editor on the source file of the first
		/// selected object's 2D definition.
		/// </summary>
		public void DoEditSelectedBitmap() {
			if (Som.Selection.Count > 0) {
				SelectedObjectInfo soi = Som.Selection[0];
				XmlNode n = FindObject(soi.id);
				if (n != null) {
					string type = XmlRW.GetAString(n, "type");
					if (this is World2D) {
						ObjectDef2D objdef2d = ((World2D)this).FindObjectDef(type);
						if (objdef2d != null) {
							DXStudioRootForm.Instance.ResourceEditBegin(pck, objdef2d.FullSrc);
						}
					}
				}
			}
		}
		/// <summary>
		/// Does nothing without a pack. Otherwise it refreshes docsize, scale, align and autoaspect
		/// from the pack root in one call.
		/// </summary>
		public void GetDocSize() {
			if (pck == null) {
				return;
			}
			XmlRW.GetDocumentSize(pck.Root, out docsize, out scale, out align, out autoaspect);
		}
		/// <summary>
		/// Disposes each definition before clearing its list. ClearControlDefs clears module
		/// definitions as well as control definitions.
		/// </summary>
		public void ClearObjectAndControlDefs() {
			foreach (ObjectDefBase o in ObjectDefs) {
				o.Dispose();
			}
			ObjectDefs.Clear();
			ClearControlDefs();
		}
		public void ClearControlDefs() {
			foreach (ControlDef o in ControlDefs) {
				o.Dispose();
			}
			ControlDefs.Clear();

			foreach (ModuleDef o in ModuleDefs) {
				o.Dispose();
			}
			ModuleDefs.Clear();
		}
		/// <summary>
		/// FindControlDef and FindModuleDef match ids case-insensitively and return null when none
		/// match.
		/// </summary>
		public ControlDef FindControlDef(string thisid) {
			foreach (ControlDef cd in ControlDefs) {
				if (cd.Id.ToLower() == thisid.ToLower()) {
					return cd;
				}
			}
			return null;
		}
		public ModuleDef FindModuleDef(string thisid) {
			foreach (ModuleDef md in ModuleDefs) {
				if (md.Id.ToLower() == thisid.ToLower()) {
					return md;
				}
			}
			return null;
		}
		/// <summary>
		/// Reconciles each cache with the XML. For every definition node it looks up the pack entry
		/// named by src. An existing definition is reused only when its id, full source path and
		/// CRC all match that entry, so unchanged sources are not reloaded. Otherwise a new
		/// definition is loaded. Old definitions left out of the new list are disposed, and then
		/// the new list replaces the field.
		/// </summary>
		public void BuildObjectDefs() {
			if (pck == null) {
				return;
			}
			if (pck.Root == null) {
				return;
			}


			XPathNavigator nav = pck.Root.CreateNavigator();

			XmlNode n;
			List<ObjectDefBase> newobjectdefs = new List<ObjectDefBase>();
			XPathNodeIterator ni = nav.Select("descendant::objectdef");
			while (ni.MoveNext()) {
				n = ni.Current.UnderlyingObject as XmlNode;
				string id = ni.Current.GetAttribute("id", "");
				string src = ni.Current.GetAttribute("src", "");
				string type = ni.Current.GetAttribute("type", "");

				MemoryPackEntry mpe = pck.Find(src);
				bool found = false;
				// When src has no pack entry, an object definition still gets a fresh Load attempt
				// with the combined path. Control and module nodes without an entry are skipped
				// entirely.
				if (mpe != null) {
					foreach (ObjectDefBase od in ObjectDefs) {
						// There is no break, so every cached definition that matches is carried
						// over, not just the first.
						if (od.Id.ToLower() == id.ToLower() && od.FullSrc.ToLower() == mpe.FullSrc.ToLower() && od.CRC == mpe.CRC) {
							newobjectdefs.Add(od);
							// A reused 2D definition still gets its default script read again from
							// the objectdef node, because the node's script can change while the
							// source file's CRC stays the same.
							if (od is ObjectDef2D) {
								string script = string.Empty;
								XmlRW.LoadScript(n, ref script);
								((ObjectDef2D)od).DefaultScript2D = script;
							}
							found = true;
						}
					}
				}
				if (!found) {
					// The `is` test picks a 3D definition for World3D and any subclass; every
					// other world loads a 2D definition.
					if (this is World3D) {
						ObjectDef3D od3d = new ObjectDef3D();
						if (od3d.Load(id, Utils.DXPathCombine(FullSrc, src))) {
							newobjectdefs.Add(od3d);
						}
					} else {//2D	
						ObjectDef2D od2d = new ObjectDef2D();
						if (od2d.Load(id, Utils.DXPathCombine(FullSrc, src))) {
							newobjectdefs.Add(od2d);
						}

						string script = string.Empty;
						XmlRW.LoadScript(n, ref script);
						od2d.DefaultScript2D = script;
					}
				}
			}
			// Disposal has to run against the old list before the field is replaced, and
			// carried-over definitions are skipped so they stay usable.
			foreach (ObjectDefBase o in ObjectDefs) {
				if (!newobjectdefs.Contains(o)) {
					o.Dispose();
				}
			}
			_objectdefs = newobjectdefs;





			List<ControlDef> newcontroldefs = new List<ControlDef>();
			ni = nav.Select("descendant::controldef");
			while (ni.MoveNext()) {
				n = ni.Current.UnderlyingObject as XmlNode;
				string id = ni.Current.GetAttribute("id", "");
				string src = ni.Current.GetAttribute("src", "");

				// Control and module entries are resolved through the root form, relative to this
				// pack, not through pck.Find.
				MemoryPackEntry mpe = DXStudioRootForm.Instance.FindMemoryPackEntry(pck, src);
				if (mpe != null) {
					bool found = false;
					foreach (ControlDef cd in ControlDefs) {
						if (cd.Id.ToLower() == id.ToLower() && cd.FullSrc.ToLower() == mpe.FullSrc.ToLower() && cd.CRC == mpe.CRC) {
							newcontroldefs.Add(cd);
							found = true;
						}
					}
					if (!found) {
						ControlDef cd2d = new ControlDef();
						if (cd2d.Load(id, mpe.FullSrc)) {
							newcontroldefs.Add(cd2d);
						}
					}
				}
			}
			foreach (ControlDef cd in ControlDefs) {
				if (!newcontroldefs.Contains(cd)) {
					cd.Dispose();
				}
			}
			_controldefs = newcontroldefs;

			List<ModuleDef> newmoduledefs = new List<ModuleDef>();
			ni = nav.Select("descendant::moduledef");
			while (ni.MoveNext()) {
				n = ni.Current.UnderlyingObject as XmlNode;
				string id = ni.Current.GetAttribute("id", "");
				string src = ni.Current.GetAttribute("src", "");

				MemoryPackEntry mpe = DXStudioRootForm.Instance.FindMemoryPackEntry(pck, src);
				if (mpe != null) {
					bool found = false;
					foreach (ModuleDef cd in ModuleDefs) {
						if (cd.Id.ToLower() == id.ToLower() && cd.FullSrc.ToLower() == mpe.FullSrc.ToLower() && cd.CRC == mpe.CRC) {
							newmoduledefs.Add(cd);
							found = true;
						}
					}
					if (!found) {
						ModuleDef cd3d = new ModuleDef();
						if (cd3d.Load(id, mpe.FullSrc)) {
							newmoduledefs.Add(cd3d);
						}
					}
				}
			}
			foreach (ModuleDef m in ModuleDefs) {
				if (!newmoduledefs.Contains(m)) {
					m.Dispose();
				}
			}
			_moduledefs = newmoduledefs;
		}

		/// <summary>
		/// Returns "" when no object or location has that id, or when it has no type attribute.
		/// </summary>
		public string GetTypeFromId(string id) {
			XmlNode n = FindObject(id);
			if (n == null) {
				return "";
			}
			XmlNode type = n.Attributes.GetNamedItem("type", "");
			if (type == null) {
				return "";
			}
			return type.Value;
		}
		/// <summary>
		/// Skipped when the runtime type is exactly World2D; subclasses of World2D still build
		/// fonts. Each fontdef node yields one FontDef in document order. A resolution that parses
		/// to 0 falls back to 10, so "32" gives 32 and "0" gives 10.
		/// </summary>
		public void BuildFontDefs() {
			if (pck == null) {
				return;
			}

			if (GetType() == typeof(World2D)) {
				return;
			}
			ArrayList newfontdefs = new ArrayList();

			XPathNavigator nav = pck.Root.CreateNavigator();
			XmlNode n;
			XPathNodeIterator ni = nav.Select("descendant::fontdef");
			while (ni.MoveNext()) {
				n = ni.Current.UnderlyingObject as XmlNode;
				string id = ni.Current.GetAttribute("id", "");
				string family = ni.Current.GetAttribute("family", "");
				string style = ni.Current.GetAttribute("style", "");
				string resolution = ni.Current.GetAttribute("resolution", "");

				float fontwant = XmlRW.ParseFloat(resolution);
				if (fontwant == 0.0f) {
					fontwant = 10.0f;
				}

				FontDef fd = null;
				// Family is compared ignoring case and style is compared exactly.
				foreach (FontDef fd2 in fontdefs) {
					if (fd2.family.ToLower() == family.ToLower() && fd2.resolution == fontwant && fd2.stylestring == style) {                     
						fd = new FontDef(se, pck, id, family, style, fontwant);
						break;
					}

				}
				if (fd == null) {
					fd = new FontDef(se, pck, id, family, style, fontwant);
				}
				newfontdefs.Add(fd);
			}
			// The newly built list replaces the old one in a single assignment.
			_fontdefs = newfontdefs;
		}
		/// <summary>
		/// Case-insensitive id match; returns null when no font definition has that id.
		/// </summary>
		public FontDef FindFontDef(string thisid) {
			foreach (FontDef f in fontdefs) {
				if (f.id.ToLower() == thisid.ToLower()) {
					return f;
				}
			}
			return null;
		}
		/// <summary>
		/// Stamps lastchanged with the current application time from DXUtil.Timer.
		/// </summary>
		public void Changed() {
			lastchanged = DXUtil.Timer(DirectXTimer.GetApplicationTime);
		}
		/// <summary>
		/// Finds the first objectdef whose src attribute matches exactly, then returns the ids of
		/// every object anywhere whose type equals that definition's id.
		/// </summary>
		public string[] GetObjectsUsingSrc(string src) {
			XPathNavigator nav = pck.Root.CreateNavigator();

			//load up the id of the objectdef being used by this src
			XmlNode n;
			XPathNodeIterator ni = nav.Select("descendant::objectdef[attribute::src=\"" + src + "\"]");
			string objectdefid = string.Empty;
			if (ni.MoveNext()) {
				n = ni.Current.UnderlyingObject as XmlNode;
				objectdefid = ni.Current.GetAttribute("id", "");
			}

			ArrayList aobjs = new ArrayList();

			ni = nav.Select("descendant::object[attribute::type=\"" + objectdefid + "\"]");
			while (ni.MoveNext()) {
				aobjs.Add(ni.Current.GetAttribute("id", ""));
			}

			string[] s = new string[aobjs.Count];
			int i = 0;
			foreach (string ss in aobjs) {
				s[i++] = ss;
			}
			return s;
		}

		/// <summary>
		/// Finds the position of the id in the selection, ignoring case, then builds the info
		/// through the index overload, which reads the object's XML again.
		/// </summary>
		public ObjectInfo SelectionInfo(string id) {
			int counter = 0;
			foreach (SelectedObjectInfo soi in SelectionManager.Selection) {
				if (soi.id.ToLower() == id.ToLower()) {
					return SelectionInfo(counter);
				}
				counter++;
			}

			return null;
		}

		/// <summary>
		/// An out-of-range index, including any index on an empty selection, returns null.
		/// </summary>
		public ObjectInfo SelectionInfo(int index) {
			if (index < 0 || index >= SelectionManager.Selection.Count) {
				return null;
			}

			string thisid = SelectionManager.Selection[index].id;

			return this.ObjectInfo(thisid);
		}

		/// <summary>
		/// Returns null when no object has that exact id. Hidden and frozen are true only for the
		/// value "yes", ignoring case. The script is loaded only when the world has a scene form.
		/// </summary>
		public ObjectInfo ObjectInfo(string thisid) {
			XmlNode n;

			XPathNavigator nav = pck.Root.CreateNavigator();
			XPathNodeIterator ni = nav.Select("descendant::object[attribute::id=\"" + thisid + "\"]");
			if (ni.MoveNext() == false) {
				return null;
			}
			n = ni.Current.UnderlyingObject as XmlNode;


			string type = ni.Current.GetAttribute("type", "");
			bool hidden = ni.Current.GetAttribute("hidden", "").ToLower() == "yes";
			bool frozen = ni.Current.GetAttribute("frozen", "").ToLower() == "yes";

			ObjectInfo oi = new ObjectInfo();
			oi.id = thisid;
			oi.type = type;
			oi.hidden = hidden;
			oi.frozen = frozen;
			if (se != null) {
				XmlRW.LoadScript(n, ref oi.script);
			}

			return oi;
		}
		public void RestoreDeviceObjects(object sender, EventArgs e) {
		}
		/// <summary>
		/// Groups the selection under a new "group" object. The first loop checks that every
		/// selected object exists, that all share one parent and that none is a webbrowser; it
		/// stops with a message box on the first failure. The same loop gathers positions into
		/// bounds. The group gets a unique id starting from "group_1" and is placed at the centre
		/// of those bounds. The selected objects are then moved into it, and the selection becomes
		/// the group.
		/// </summary>
		public bool GroupMake() {
			XmlNode nfirstparent = null;
			if (SelectionManager == null || SelectionManager.Selection == null) {
				return false;
			}
			if (SelectionManager.Selection.Count == 0) {
				return false;
			}
			SelBounds3D b = new SelBounds3D();

			//make sure they all have the same parents
			for (int i = 0; i < SelectionManager.Selection.Count; i++) {
				string id = SelectionManager.Selection[i].id;


				// Exact id match through XPath, unlike FindObject, which ignores case.
				XmlNode n = pck.Root.SelectSingleNode("descendant::object[attribute::id=\"" + id + "\"]");
				if (n != null) {
					if (nfirstparent == null) {
						nfirstparent = n.ParentNode;
					} else {
						if (nfirstparent != n.ParentNode) {
							Utils.ShowMessageBox("All objects do not currently have the same parent.  You can only group objects at the same level.",
								"Cannot Make Group", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							return false;
						}
					}

				} else {
					Utils.ShowMessageBox("Object '" + id + "' no longer exists.", "Cannot Make Group", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return false;
				}

				XmlNode nattrtype = n.Attributes.GetNamedItem("type");
				if (nattrtype != null) {
					string type = nattrtype.Value;
					if (type == "webbrowser") {
						Utils.ShowMessageBox("Object '" + id + "' is of type '" + type + "' which cannot be added to a group.",
							"Cannot Make Group", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return false;
					}
				}

				//add it to bounds
				XmlNode ninit = GetInit(n);

				// The exact type check means only World3D itself reads a 3D position; every other
				// world, subclasses included, reads a 2D one.
				if (GetType() == typeof(World3D)) {
					Vector3 p = new Vector3(0, 0, 0);
					XmlRW.GetVectorProperty(ninit, "pos", ref p);
					b.Extend(p.X, p.Y, p.Z, p.X, p.Y, p.Z);
				} else { //2d
					Vector2 p = new Vector2(0, 0);
					XmlRW.GetVector2Property(ninit, "pos", ref p);
					b.Extend(p.X, p.Y, p.X, p.Y);
				}
			}

			// Midpoint of the bounds on each axis: x1=0 and x2=10 give x 5.
			Vector3 pos = new Vector3((b.x1 + b.x2) / 2.0f, (b.y1 + b.y2) / 2.0f, (b.z1 + b.z2) / 2.0f);


			//they all have the same parents..
			XmlNode ngroup = pck.Root.OwnerDocument.CreateElement("object", "");
			XmlNode nid = pck.Root.OwnerDocument.CreateAttribute("id", "");
			string id2 = "group_1";
			// MakeNameUnique rewrites id2 by reference until no object in the pack uses it.
			Utils.MakeNameUnique(pck, NameType.Object, ref id2);
			nid.Value = id2;
			ngroup.Attributes.SetNamedItem(nid);

			XmlNode ntype = pck.Root.OwnerDocument.CreateAttribute("type", "");
			ntype.Value = "group";
			ngroup.Attributes.SetNamedItem(ntype);


			XmlNode ninit2 = pck.Root.OwnerDocument.CreateElement("init", "");
			ngroup.AppendChild(ninit2);
			if (GetType() == typeof(World3D)) {
				XmlRW.SetVectorProperty(ninit2, "position", pos);
			} else {
				XmlRW.SetVector2Property(ninit2, "position", new Vector2(pos.X, pos.Y));
			}




			// ChangeRelativeTransforms runs before each object is detached, because it needs the
			// object's current parent. The group is not in the tree yet, so its combined matrix is
			// only its own init transform.
			for (int i = 0; i < SelectionManager.Selection.Count; i++) {
				string id = SelectionManager.Selection[i].id;

				XmlNode n = pck.Root.SelectSingleNode("descendant::object[attribute::id=\"" + id + "\"]");
				ChangeRelativeTransforms(n, n.ParentNode, ngroup);
				n.ParentNode.RemoveChild(n);
				ngroup.AppendChild(n);
			}

			// The group is appended after its children are moved in, so it lands at the end of the
			// common parent's children, not where the objects used to be.
			nfirstparent.AppendChild(ngroup);

			SelectionManager.SelectionSet(id2);
			SelectionManager.SelChanged();
			return true;
		}

		/// <summary>
		/// Works like GroupMake, but creates a "groupfolder" with an empty init and no position.
		/// Children keep their transforms untouched, because GetMatrixCombined treats a groupfolder
		/// as identity. An empty selection still creates an empty folder.
		/// </summary>
		public bool FolderMake() {
			// nfirstparent starts as null and is set from the first selected object; with no
			// selection the folder goes under the root.
			XmlNode nfirstparent = null;
			if (SelectionManager == null || SelectionManager.Selection == null) {
				return false;
			}
			SelBounds3D b = new SelBounds3D();

			//make sure they all have the same parents
			for (int i = 0; i < SelectionManager.Selection.Count; i++) {
				string id = SelectionManager.Selection[i].id;


				XmlNode n = pck.Root.SelectSingleNode("descendant::object[attribute::id=\"" + id + "\"]");
				if (n != null) {
					if (nfirstparent == null) {
						nfirstparent = n.ParentNode;
					} else {
						if (nfirstparent != n.ParentNode) {
							Utils.ShowMessageBox("All objects do not currently have the same parent.  You can only group objects at the same level.", "Cannot Make Folder", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							return false;
						}
					}

				} else {
					Utils.ShowMessageBox("Object '" + id + "' no longer exists.", "Cannot Make Folder", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return false;
				}

				XmlNode nattrtype = n.Attributes.GetNamedItem("type");
				if (nattrtype != null) {
					string type = nattrtype.Value;
					if (type == "webbrowser") {
						Utils.ShowMessageBox("Object '" + id + "' is of type '" + type + "' which cannot be added to a group.", "Cannot Make Group", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return false;
					}
				}
			}


			//they all have the same parents..
			XmlNode ngroup = pck.Root.OwnerDocument.CreateElement("object", "");
			XmlNode nid = pck.Root.OwnerDocument.CreateAttribute("id", "");
			string id2 = "groupfolder_1";
			Utils.MakeNameUnique(pck, NameType.Object, ref id2);
			nid.Value = id2;
			ngroup.Attributes.SetNamedItem(nid);

			XmlNode ntype = pck.Root.OwnerDocument.CreateAttribute("type", "");
			ntype.Value = "groupfolder";
			ngroup.Attributes.SetNamedItem(ntype);

			XmlNode ninit2 = pck.Root.OwnerDocument.CreateElement("init", "");
			ngroup.AppendChild(ninit2);

			for (int i = 0; i < SelectionManager.Selection.Count; i++) {
				string id = SelectionManager.Selection[i].id;

				XmlNode n = pck.Root.SelectSingleNode("descendant::object[attribute::id=\"" + id + "\"]");
				n.ParentNode.RemoveChild(n);
				ngroup.AppendChild(n);
			}

			(nfirstparent ?? pck.Root).AppendChild(ngroup);

			SelectionManager.SelectionSet(id2);
			SelectionManager.SelChanged();
			return true;
		}


		/// <summary>
		/// Ungroups exactly one selected object whose type, ignoring case, is "group" or
		/// "groupfolder". Its object children have their transforms rebased onto the grandparent.
		/// They are then moved in a second loop, because moving them while enumerating ChildNodes
		/// would change the collection being walked. The moved children are appended at the end of
		/// the grandparent, the group node is removed, and the children become the new selection.
		/// </summary>
		public bool GroupBreak() {
			if (SelectionManager.Selection.Count != 1) {
				Utils.ShowMessageBox("You can only ungroup one object at a time.", "Cannot Ungroup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
			string id = SelectionManager.FirstItem.id;
			XmlNode n = pck.Root.SelectSingleNode("descendant::object[attribute::id=\"" + id + "\"]");
			if (n == null) {
				Utils.ShowMessageBox("Object '" + id + "' no longer exists.", "Cannot Ungroup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
			string type = XmlRW.GetAString(n, "type").ToLower();
			if (type != "group" && type != "groupfolder") {
				Utils.ShowMessageBox("Object '" + id + "' is not a group or folder.", "Cannot Ungroup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
			//add them all to the selection
			ArrayList newobjarray = new ArrayList();

			foreach (XmlNode n2 in n.ChildNodes) {
				if (n2.Name.ToLower() == "object") {
					// The child is still attached here, so the old parent is the group and the new
					// parent is the group's own parent.
					ChangeRelativeTransforms(n2, n2.ParentNode, n2.ParentNode.ParentNode);
					newobjarray.Add(n2);
				}
			}

			foreach (XmlNode n2 in newobjarray) {
				n2.ParentNode.RemoveChild(n2);
				n.ParentNode.AppendChild(n2);
			}

			n.ParentNode.RemoveChild(n);

			SelectionManager.SelectionClear();

			//now select all the new objects
			foreach (XmlNode n2 in newobjarray) {
				string id2 = XmlRW.GetAString(n2, "id");
				SelectionManager.SelectionAdd(id2);
			}
			SelectionManager.SelChanged();

			return true;
		}

		/// <summary>
		/// Does not create an init. It returns the open sequence editor's keyframe node when there
		/// is one, or null when the object has no init.
		/// </summary>
		public XmlNode GetInit(XmlNode thisxmlnode) {
			return EditKeyframeNode(thisxmlnode, false);
		}
		/// <summary>
		/// Moves the whole selection under targetid, or under the root when targetid is empty.
		/// Unlike GroupMake, the objects do not need to share a parent. Any missing or webbrowser
		/// object aborts with a message before anything moves. Each object's transform is rebased
		/// on the new parent, and then the object is appended there.
		/// </summary>
		public bool GroupMove(string targetid) {
			if (SelectionManager.Selection.Count == 0) {
				return false;
			}

			//make sure they all have the same parents
			XmlNode nnewparent = null;
			if (targetid.Length == 0) {
				nnewparent = pck.Root;
			} else {
				nnewparent = pck.Root.SelectSingleNode("descendant::object[attribute::id=\"" + targetid + "\"]");
			}
			if (nnewparent == null) {
				return false;
			}
			SelBounds3D b = new SelBounds3D();

			for (int i = 0; i < SelectionManager.Selection.Count; i++) {
				string id = SelectionManager.Selection[i].id;


				XmlNode n = pck.Root.SelectSingleNode("descendant::object[attribute::id=\"" + id + "\"]");
				if (n != null) {
					XmlNode nparent = n.ParentNode;
				} else {
					Utils.ShowMessageBox("Object '" + id + "' no longer exists.", "Cannot Make Group", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return false;
				}

				XmlNode nattrtype = n.Attributes.GetNamedItem("type");
				if (nattrtype != null) {
					string type = nattrtype.Value;
					if (type == "webbrowser") {
						Utils.ShowMessageBox("Object '" + id + "' is of type '" + type + "' which cannot be added to a group.", "Cannot Make Group", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return false;
					}
				}

				XmlNode ninit = GetInit(n);
			}

			//fix up all the selected object's positions
			for (int i = 0; i < SelectionManager.Selection.Count; i++) {
				string id = SelectionManager.Selection[i].id;


				XmlNode n = pck.Root.SelectSingleNode("descendant::object[attribute::id=\"" + id + "\"]");
				ChangeRelativeTransforms(n, n.ParentNode, nnewparent);
				n.ParentNode.RemoveChild(n);
				nnewparent.AppendChild(n);
			}
			return true;
		}
		/// <summary>
		/// Every action change also stamps lastchanged.
		/// </summary>
		public void SetAction(DisplayAction thisaction) {
			action = thisaction;
			Changed();
		}
		/// <summary>
		/// Case-insensitive linear scan over every object element first, then every location
		/// element, so an object wins over a location with the same id. Returns null when neither
		/// matches.
		/// </summary>
		public XmlNode FindObject(string id) {
			XPathNavigator nav = pck.Root.CreateNavigator();
			XmlNode n;

			XPathNodeIterator ni = nav.Select("descendant::object");
			while (ni.MoveNext()) {
				n = ni.Current.UnderlyingObject as XmlNode;
				string id2 = ni.Current.GetAttribute("id", "");
				if (id2.ToLower() == id.ToLower()) {
					return n;
				}
			}
			ni = nav.Select("descendant::location");
			while (ni.MoveNext()) {
				n = ni.Current.UnderlyingObject as XmlNode;
				string id2 = ni.Current.GetAttribute("id", "");
				if (id2.ToLower() == id.ToLower()) {
					return n;
				}
			}
			return null;
		}
		/// <summary>
		/// Ignores case using the current culture. A null or empty id returns null without
		/// searching.
		/// </summary>
		public ObjectDefBase FindObjectDefinition(string id) {
			if (!string.IsNullOrEmpty(id)) {
				foreach (ObjectDefBase od in ObjectDefs) {
					if (od.Id.Equals(id, StringComparison.CurrentCultureIgnoreCase)) {
						return od;
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Removes every selected object it can find. The "[create]" id, compared exactly, cancels
		/// the pending creation on the 3D scene form. The selection is always cleared, but the
		/// document is committed and true is returned only when at least one real object was
		/// removed.
		/// </summary>
		public bool RemoveSelected() {
			if (SelectionManager.Selection.Count == 0) {
				return false;
			}

			SelectedObjectInfo soi = SelectionManager.Selection[0];

			bool anytodelete = false;
			bool todeletenew = false;

			foreach (SelectedObjectInfo soi2 in SelectionManager.Selection) {
				XmlNode n = FindObject(soi2.id);

				if (soi2.id == "[create]") {
					todeletenew = true;
				} else if (n != null) {
					n.ParentNode.RemoveChild(n);
					anytodelete = true;
				}
			}
			SelectionManager.SelectionClear();

			if (todeletenew) {
				((SceneEdit3DForm)se).CreateCancel();
			}

			if (anytodelete) {
				ChangedDoc("Remove Object");
			}
			return anytodelete;
		}
		public void RemoveObjectById(string id) {
			XmlNode n = FindObject(id);
			if (n != null) {
				n.ParentNode.RemoveChild(n);
			}
		}
		/// <summary>
		/// Moves the single selected object one place among its sibling object elements. For
		/// siblings A, B, C with B selected, the loop ends with oldok=A and next=C. Down gives A,
		/// C, B; up gives B, A, C. For the first sibling, oldok is the object itself, so up does
		/// nothing. For the last sibling, next stays null, so down does nothing.
		/// </summary>
		public void WorldMove(MoveDirection md) {
			if (SelectionManager == null || SelectionManager.Selection == null) {
				return;
			}
			if (SelectionManager.Selection.Count != 1) {
				return;
			}
			if (se == null || pck == null) {
				return;
			}
			SelectedObjectInfo soi = SelectionManager.Selection[0];
			if (soi == null) {
				return;
			}

			XmlNode n = XmlRW.FastGetNode(pck.Root, "descendant::object[attribute::id=\"" + SelectionInfo(0).id + "\"]");
			if (n == null) {
				return;
			}
			if (n.ParentNode == null) {
				return;
			}

			XPathNavigator nav = n.ParentNode.CreateNavigator();
			XPathNodeIterator ni = nav.Select("child::object");

			XmlNode old = null;        //last object
			XmlNode oldok = null;      //last object before the selected one
			XmlNode next = null;       //next object
			XmlNode cur = null;

			while (ni.MoveNext()) {
				old = cur;
				cur = ni.Current.UnderlyingObject as XmlNode;
				if (oldok != null) {
					next = cur;
					break;
				}
				if (cur == n) {
					if (old != null) {
						oldok = old;
					} else {
						oldok = cur;
					}
				}
			}
			bool changed = false;
			XmlNode parent = n.ParentNode;
			if (md == MoveDirection.Down) {
				if (next != null) {
					parent.RemoveChild(n);
					parent.InsertAfter(n, next);
					changed = true;
				}
			} else {
				if (oldok != null && oldok != n) {
					parent.RemoveChild(n);
					parent.InsertBefore(n, oldok);
					changed = true;
				}
			}
			if (changed) { //force update           
				se.ChangedDoc("Move Object");
			}
		}

		//multiplies all opacities up the tree
		public float GetOpacityCombined(XmlNode ninit) {
			if (ninit == null) {
				return 1.0f;
			}
			float opacity = 1.0f;
			XmlRW.GetFloatProperty(ninit, "opacity", ref opacity);
			XmlNode parent = ninit.ParentNode;
			if (parent == null) {
				return opacity;
			}
			//now get the parent's 'ndef'
			XmlNode target = ((XmlNode)(parent)).ParentNode;
			float otheropacity = 1.0f;
			if (target != null) {
				XmlNode parentinit = GetInit(target);
				otheropacity *= GetOpacityCombined(parentinit);
			}

			otheropacity *= opacity;
			return otheropacity;
		}
		/// <summary>
		/// Copy builds the clip first, because RemoveSelected clears the selection and commits the
		/// removal.
		/// </summary>
		public virtual string Cut() {
			string res = Copy();
			RemoveSelected();
			return res;
		}
		/// <summary>
		/// Wraps the outer XML of each selected object that still exists in a root element tagged
		/// content='object' and the current scene id. Paste later reads that scene id to find where
		/// missing definitions come from.
		/// </summary>
		public virtual string Copy() {
			string clip = "<root content='object' scene='" + se.id + "'>";

			foreach (SelectedObjectInfo soi in SelectionManager.Selection) {
				XmlNode n = FindObject(soi.id);
				if (n != null) {
					clip += n.OuterXml;
				}
			}
			clip += "</root>";
			return clip;
		}
		/// <summary>
		/// Loads the clip; bad XML shows a message and returns false. The clip is imported into
		/// this document, and anything other than object content is refused. When the clip came
		/// from a different scene and the director can find that world, missing definitions, fonts
		/// and their files are brought over from it. Each top-level object gets a unique id, is
		/// appended under the root with its nested objects pasted recursively, and is added to the
		/// new selection.
		/// </summary>
		public virtual bool Paste(int pos, string s) {
			XmlDocument mydoc = pck.Root.OwnerDocument;

			XmlDocument clipdoc = new XmlDocument();
			try {
				clipdoc.LoadXml(s);
			} catch (XmlException e) {
				Utils.ShowMessageBox("Could not load clipboard XML - " + e.Message, "Bad XML Format", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}
			// Importing makes the clip nodes belong to this document, so clones of them can be
			// appended under pck.Root.
			XmlNode clipnode = mydoc.ImportNode(clipdoc.DocumentElement, true);

			string contenttype = XmlRW.GetAString(clipnode, "content");
			string thesceneid = XmlRW.GetAString(clipnode, "scene"); //we need this in case defs need to be copied over too

			if (contenttype != "object") {
				Utils.ShowMessageBox("The clipboard doesn't contain a world object.");
				return false;
			}

			SceneEditBaseForm othersceneform = null;
			// othersceneform stays null when pasting into the same scene or when there is no
			// director, and then no definitions or files are copied.
			if (se.id != thesceneid && DXStudioRootForm.Instance.director != null) {
				WorldBase ww = DXStudioRootForm.Instance.director.FindWorld(thesceneid);
				if (ww != null) {
					othersceneform = ww.se;
				}
			}
			//query for all top level object nodes, and call a recursive function from there
			//list for all the fontdefs added, which will cause an update on them
			List<string> newfonts = new List<string>();

			XPathNavigator nav = clipnode.CreateNavigator();
			XPathNodeIterator ni = nav.Select("child::object");

			SelectionManager.SelectionClear();

			while (ni.MoveNext()) {
				XmlNode n = ni.Current.UnderlyingObject as XmlNode;
				string id = XmlRW.GetAString(n, "id");
				if (id.Length == 0) {
					id = "object";
				}
				Utils.MakeNameUnique(pck, NameType.Object, ref id);
				XmlRW.SetAString(n, "id", id);

				string type = XmlRW.GetAString(n, "type");

				List<string> filestocopy = new List<string>();
				List<MemoryPackEntry> memfilestocopy = new List<MemoryPackEntry>();

				if (othersceneform != null) {
					// Only definitions directly under each root are compared, and a definition is
					// copied only when the target lacks it and the source has it.
					XmlNode otherobj = XmlRW.FastGetNode(othersceneform.MemPack.Root, "child::objectdef[attribute::id=\"" + type + "\"]");
					XmlNode myobj = XmlRW.FastGetNode(se.MemPack.Root, "child::objectdef[attribute::id=\"" + type + "\"]");
					if (myobj == null && otherobj != null) {
						// From a 2D source, the objectdef node is copied and its source pack entry
						// is queued. From a 3D source, the other scene's meshes are saved to a
						// cache file named after the type; that file is added further down.
						if (othersceneform.GetType() == typeof(SceneEdit2DForm)) {
							//insert under root                            

							XmlNode nnew = se.MemPack.Root.OwnerDocument.ImportNode(otherobj, true);
							se.MemPack.Root.AppendChild(nnew);

							ObjectDefBase od = othersceneform.SceneWorld.FindObjectDefinition(type);
							if (od != null) {
								//add the src file                            
								MemoryPackEntry mpe = DXStudioRootForm.Instance.FindMemoryPackEntry(od.FullSrc);
								if (mpe != null) {
									memfilestocopy.Add(mpe);
								}
							}
						} else { //3d
							//save it to the cache area
							string outfn = Path.Combine(DXStudioRootForm.Instance.cachepath, type + ".dxmesh");
							((SceneEdit3DForm)(othersceneform)).SceneMeshes.SaveMesh(outfn);
							filestocopy.Add(outfn);


						}
					}


					//now do control defs

					string controldef = XmlRW.GetAString(n, "controldef");
					otherobj = XmlRW.FastGetNode(othersceneform.MemPack.Root, "child::controldef[attribute::id=\"" + controldef + "\"]");
					myobj = XmlRW.FastGetNode(se.MemPack.Root, "child::controldef[attribute::id=\"" + controldef + "\"]");
					if (myobj == null && otherobj != null) {
						//insert under root                                                        
						XmlNode nnew = se.MemPack.Root.OwnerDocument.ImportNode(otherobj, true);
						se.MemPack.Root.AppendChild(nnew);

						ControlDef cd = ((World2D)(othersceneform.SceneWorld)).FindControlDef(controldef);
						if (cd != null) {
							//add the src file                            
							MemoryPackEntry mpe = DXStudioRootForm.Instance.FindMemoryPackEntry(cd.FullSrc);
							if (mpe != null) {
								memfilestocopy.Add(mpe);
							}
						}
					}

					//now do modules defs

					string moduledef = XmlRW.GetAString(n, "moduledef");
					otherobj = XmlRW.FastGetNode(othersceneform.MemPack.Root, "child::moduledef[attribute::id=\"" + moduledef + "\"]");
					myobj = XmlRW.FastGetNode(se.MemPack.Root, "child::moduledef[attribute::id=\"" + moduledef + "\"]");
					if (myobj == null && otherobj != null) {
						//insert under root                                                        
						XmlNode nnew = se.MemPack.Root.OwnerDocument.ImportNode(otherobj, true);
						se.MemPack.Root.AppendChild(nnew);

						ModuleDef cd = ((World3D)(othersceneform.SceneWorld)).FindModuleDef(moduledef);
						if (cd != null) {
							//add the src file                            
							MemoryPackEntry mpe = DXStudioRootForm.Instance.FindMemoryPackEntry(cd.FullSrc);
							if (mpe != null) {
								memfilestocopy.Add(mpe);
							}
						}
					}
				}






				//we now know we have an 'object' node
				//copy the tree for this object;


				XmlNode nclone = n.CloneNode(true);

				//remove the children which are object types


				ArrayList todel = new ArrayList();
				foreach (XmlNode nz in nclone.ChildNodes) {
					if (nz.Name.ToLower() == "object") {
						todel.Add(nz);
					}
				}
				foreach (XmlNode nz in todel) {
					nz.ParentNode.RemoveChild(nz);
				}

				//check for fonts



				XmlNode fontdef = XmlRW.FastGetNode(n, "descendant::font");
				if (fontdef != null) {
					newfonts.Add(XmlRW.GetAString(fontdef, "type"));
				}

				// Top-level pasted objects always go under the root, whatever their parent was in
				// the source scene.
				pck.Root.AppendChild(nclone);
				XPathNavigator navchildren = n.CreateNavigator();
				XPathNodeIterator nichildren = navchildren.Select("child::object");
				while (nichildren.MoveNext()) {
					XmlNode nchild = nichildren.Current.UnderlyingObject as XmlNode;
					fontdef = XmlRW.FastGetNode(nchild, "descendant::font");
					if (fontdef != null) {
						newfonts.Add(XmlRW.GetAString(fontdef, "type"));
					}
					PasteSubTree(nchild, nclone);
				}

				SelectionManager.SelectionAdd(id);

				//check to see if we need to copy in any new fonts
				if (newfonts.Count > 0 && othersceneform != null) { //can't copy anything if we don't have a scene
					foreach (string fontdefname in newfonts) {
						XmlNode othersrc = XmlRW.FastGetNode(othersceneform.MemPack.Root, "child::fontdef[attribute::id=\"" + fontdefname + "\"]");
						XmlNode mysrc = XmlRW.FastGetNode(se.MemPack.Root, "child::fontdef[attribute::id=\"" + fontdefname + "\"]");
						if (mysrc == null && othersrc != null) {
							XmlNode newfontdef = se.MemPack.Root.OwnerDocument.ImportNode(othersrc, true);

							string filesrc = XmlRW.GetAString(othersrc, "src");
							if (filesrc.Length > 0) { //copies actual bitmap or wherever it is											
								MemoryPackEntry mpe = othersceneform.FileRes.pck.Find(filesrc);
								if (mpe != null) {
									memfilestocopy.Add(mpe);
								}
							}
							se.MemPack.Root.AppendChild(newfontdef);
						}
					}
				}

				// Cached mesh files are added only when the target is a 3D scene form. Each file
				// is deleted afterwards, and a failed delete is ignored.
				if (se.GetType() == typeof(SceneEdit3DForm)) {
					foreach (string f in filestocopy) {
						((SceneEdit3DForm)(se)).sceneMeshes1.ObjectDefAddFile(f, false);
						try {
							File.Delete(f);
						} catch {

						}
					}

				}

				// Every queued entry is written into this scene's pack under its own name and
				// data.
				foreach (MemoryPackEntry mpe in memfilestocopy) {
					se.FileRes.pck.AddFile(mpe.Name, mpe.Data);
				}
			}
			return true;
		}

		//recursive function to fix up all of pasted objects
		private void PasteSubTree(XmlNode obj, XmlNode newparent) {
			//give this object a new name
			string nid = "object";
			try {
				nid = obj.Attributes.GetNamedItem("id").Value;
			} catch {
			}

			Utils.MakeNameUnique(pck, NameType.Object, ref nid);
			XmlNode nnid = obj.OwnerDocument.CreateAttribute("id");
			nnid.Value = nid;
			obj.Attributes.SetNamedItem(nnid);

			XmlNode newmyobj = obj.CloneNode(true);
			ArrayList todel = new ArrayList();
			foreach (XmlNode nz in newmyobj.ChildNodes) {
				if (nz.Name.ToLower() == "object") {
					todel.Add(nz);
				}
			}
			foreach (XmlNode nz in todel) {
				nz.ParentNode.RemoveChild(nz);
			}

			newparent.AppendChild(newmyobj);
			XPathNavigator nav = obj.CreateNavigator();
			XPathNodeIterator ni = nav.Select("child::object");
			while (ni.MoveNext()) {
				XmlNode n = ni.Current.UnderlyingObject as XmlNode;
				PasteSubTree(n, newmyobj);
			}
		}
		/// <summary>
		/// Clones the node that the propertyid XPath selects under ninit and wraps the copy in a
		/// "dummy" element so it has a parent. The copy is pushed onto changepropertyolds. Any
		/// failure, such as an invalid XPath, is swallowed.
		/// </summary>
		public void ChangePropertyBegin(string id, XmlNode ninit, string propertyid) {
			if (ninit == null) {
				return;
			}
			try {
				XmlNode nprop = ninit.SelectSingleNode(propertyid);

				if (nprop == null) {
					return;
				}
				XmlNode ncopy = nprop.CloneNode(true);

				XmlNode ndummy = ncopy.OwnerDocument.CreateElement("dummy");
				ndummy.AppendChild(ncopy);

				XmlNode restore = ncopy;

				changepropertyolds.Push(restore);
			} catch {
			}
		}
		public void ChangePropertyEnd(string id, XmlNode ninit, string propertyid) {
			if (ninit == null) {
				return;
			}
			try {
				XmlNode nprop = ninit.SelectSingleNode(propertyid);

				if (nprop == null) {
					return;
				}

				XmlNode newcopyparent = null;


				XmlNode n;
				XPathNavigator nav = pck.Root.CreateNavigator();

				XPathNodeIterator ni = nav.Select("child::object");
				while (ni.MoveNext()) {
					n = ni.Current.UnderlyingObject as XmlNode;
					string id2 = ni.Current.GetAttribute("id", "");
					string type = ni.Current.GetAttribute("type", "");
					if (id2 == id) {
						newcopyparent = n.SelectSingleNode("ch");
					}
				}
			} catch {
			}
		}
		/// <summary>
		/// Deep-clones each selected object except "[create]" and appends the clone to the same
		/// parent, where it becomes the last child. The clone and every object nested in it get ids
		/// from MakeNameUnique. The new selection is replaced with the clones. Only Changed is
		/// called; no document commit happens here.
		/// </summary>
		public bool Duplicate() {
			if (SelectionManager.Selection.Count == 0) {
				return false;
			}
			List<SelectedObjectInfo> newobjarray = new List<SelectedObjectInfo>();

			foreach (SelectedObjectInfo soi in SelectionManager.Selection) {
				if (soi.id.ToLower() != "[create]") {
					XmlNode n = FindObject(soi.id);
					if (n != null) {
						XmlNode newxmlnode = n.CloneNode(true);

						n.ParentNode.AppendChild(newxmlnode);

						string newname = soi.id;
						Utils.MakeNameUnique(pck, NameType.Object, ref newname);

						newobjarray.Add(new SelectedObjectInfo(newname));
						XmlNode newnodeid = newxmlnode.OwnerDocument.CreateAttribute("id");
						newnodeid.Value = newname;
						newxmlnode.Attributes.SetNamedItem(newnodeid);

						//now we need to look for any other objects in the tree, and rename them too
						XPathNavigator nav = newxmlnode.CreateNavigator();
						XPathNodeIterator ni = nav.Select("descendant::object");

						while (ni.MoveNext()) {
							XmlNode xn = ni.Current.UnderlyingObject as XmlNode;
							string id2 = ni.Current.GetAttribute("id", "");
							Utils.MakeNameUnique(pck, NameType.Object, ref id2);

							XmlNode newnodeid2 = newxmlnode.OwnerDocument.CreateAttribute("id");
							newnodeid2.Value = id2;
							xn.Attributes.SetNamedItem(newnodeid2);
						}
					}
				}
			}

			SelectionManager.Selection = newobjarray;

			Changed();

			return true;
		}
		/// <summary>
		/// Counts objects at any depth whose type attribute equals id exactly and case-sensitively.
		/// </summary>
		public int CountDefUsage(string id) {
			XPathNavigator nav = pck.Root.CreateNavigator();
			int count = 0;


			XPathNodeIterator ni = nav.Select("descendant::object[attribute::type=\"" + id + "\"]");
			while (ni.MoveNext()) {
				count++;
			}

			return count;
		}
		/// <summary>
		/// Nodes are collected first and removed afterwards, so removal never disturbs the XPath
		/// iteration. Matches nested inside another match are counted too.
		/// </summary>
		public int RemoveDefUsage(string id) {
			XPathNavigator nav = pck.Root.CreateNavigator();
			ArrayList toremove = new ArrayList();
			int count = 0;


			XmlNode n;
			XPathNodeIterator ni = nav.Select("descendant::object[attribute::type=\"" + id + "\"]");
			while (ni.MoveNext()) {
				n = ni.Current.UnderlyingObject as XmlNode;
				toremove.Add(n);
				count++;
			}

			//delete all the nodes
			foreach (XmlNode n2 in toremove) {
				n2.ParentNode.RemoveChild(n2);
			}

			return count;
		}


		/// <summary>
		/// The same counting and removal as the objectdef pair, keyed on the controldef attribute;
		/// the two methods after that do the same for moduledef.
		/// </summary>
		public int CountControlUsage(string id) {
			XPathNavigator nav = pck.Root.CreateNavigator();
			int count = 0;


			XPathNodeIterator ni = nav.Select("descendant::object[attribute::controldef=\"" + id + "\"]");
			while (ni.MoveNext()) {
				count++;
			}

			return count;
		}
		public int RemoveControlUsage(string id) {
			XPathNavigator nav = pck.Root.CreateNavigator();
			ArrayList toremove = new ArrayList();
			int count = 0;


			XmlNode n;
			XPathNodeIterator ni = nav.Select("descendant::object[attribute::controldef=\"" + id + "\"]");
			while (ni.MoveNext()) {
				n = ni.Current.UnderlyingObject as XmlNode;
				toremove.Add(n);
				count++;
			}

			//delete all the nodes
			foreach (XmlNode n2 in toremove) {
				n2.ParentNode.RemoveChild(n2);
			}

			return count;
		}



		public int CountModuleUsage(string id) {
			XPathNavigator nav = pck.Root.CreateNavigator();
			int count = 0;


			XPathNodeIterator ni = nav.Select("descendant::object[attribute::moduledef=\"" + id + "\"]");
			while (ni.MoveNext()) {
				count++;
			}

			return count;
		}
		public int RemoveModuleUsage(string id) {
			XPathNavigator nav = pck.Root.CreateNavigator();
			ArrayList toremove = new ArrayList();
			int count = 0;


			XmlNode n;
			XPathNodeIterator ni = nav.Select("descendant::object[attribute::moduledef=\"" + id + "\"]");
			while (ni.MoveNext()) {
				n = ni.Current.UnderlyingObject as XmlNode;
				toremove.Add(n);
				count++;
			}

			//delete all the nodes
			foreach (XmlNode n2 in toremove) {
				n2.ParentNode.RemoveChild(n2);
			}

			return count;
		}
		/// <summary>
		/// Keeps at most one sequence editor per object id, ignoring case. With edit set, an
		/// existing editor is activated, or else a new one is created, registered and shown.
		/// Without edit, an existing editor is removed and closed. The method returns right after
		/// Remove, so the foreach never continues over the changed list.
		/// </summary>
		public void EditSequences(SceneEditBaseForm se, string id, bool edit) {
			foreach (EditSequencesForm ew in editkeyframes) {
				if (ew.id.ToLower() == id.ToLower()) {
					if (edit) {
						ew.Activate();
					} else {
						editkeyframes.Remove(ew);
						ew.Close();
					}
					return;
				}
			}
			if (edit) {
				EditSequencesForm esf = new EditSequencesForm(se, id);
				editkeyframes.Add(esf);
				esf.Show();
			}
		}

		/// <summary>
		/// Same open, activate and close logic as EditSequences, but for animation editors keyed by
		/// definition id.
		/// </summary>
		public void EditAnimations(SceneEditBaseForm se, string id, bool edit) {
			foreach (EditAnimationsForm ew in editanimations) {
				if (ew.id.ToLower() == id.ToLower()) {
					if (edit) {
						ew.Activate();
					} else {
						editanimations.Remove(ew);
						ew.Close();
					}
					return;
				}
			}
			if (edit) {
				EditAnimationsForm esf = new EditAnimationsForm(se, id);
				editanimations.Add(esf);
				esf.Show();
			}
		}
		/// <summary>
		/// Editors are keyed by src combined with this world's full path, compared ignoring case.
		/// Invisible editors are only collected during the loop and removed once enumeration has
		/// finished or just before returning, because removing inside the foreach would break
		/// enumeration. A new editor is linked to the mesh file before it is shown.
		/// </summary>
		public void EditMaterials(string src, bool edit) {
			string fullsrc = Utils.DXPathCombine(FullSrc, src);

			List<MaterialEditorForm> deads = new List<MaterialEditorForm>();


			foreach (MaterialEditorForm mew in editmaterials) {
				if (!mew.Visible) {
					deads.Add(mew);
				} else {
					if (String.Equals(mew.src, fullsrc, StringComparison.InvariantCultureIgnoreCase)) {
						if (edit) {
							mew.Activate();
						} else {
							editmaterials.Remove(mew);
							mew.Close();
						}
						//delete other nulls as well

						foreach (MaterialEditorForm d in deads) {
							editmaterials.Remove(d);
						}
						return;
					}

				}
			}
			foreach (MaterialEditorForm d in deads) {
				editmaterials.Remove(d);
			}

			if (edit) {
				MaterialEditorForm esf = new MaterialEditorForm();
				esf.LinkMeshFile(fullsrc);

				esf.Show();
				editmaterials.Add(esf);
			}
		}

		/// <summary>
		/// Returns null for a null node or one without an id. An open sequence editor for that id,
		/// matched ignoring case, takes precedence and supplies its own keyframe node, which
		/// receives create and createproperty. Otherwise the init child is returned, and it is
		/// appended first when it is missing and create is true.
		/// </summary>
		public XmlNode EditKeyframeNode(XmlNode objnode, bool create, string createproperty) {
			if (objnode == null) {
				return null;
			}
			string id = XmlRW.GetAString(objnode, "id");
			if (id.Length == 0) {
				return null;
			}
			foreach (EditSequencesForm ew in editkeyframes) {
				if (ew.id.ToLower() == id.ToLower()) {
					return ew.GetKeyframeNode(create, createproperty);
				}
			}
			XmlNode ninit = objnode.SelectSingleNode("child::init");
			if (ninit == null) {
				if (create) {
					ninit = objnode.OwnerDocument.CreateNode(XmlNodeType.Element, "init", "");
					objnode.AppendChild(ninit);
				}
			}
			return ninit;


		}
		public XmlNode EditKeyframeNode(XmlNode objnode, bool create) {
			return EditKeyframeNode(objnode, create, "");
		}
		public bool IsEditingKeyframe(string id) {
			foreach (EditSequencesForm ew in editkeyframes) {
				if (ew.id.ToLower() == id.ToLower()) {
					return true;
				}
			}
			return false;
		}
		public bool IsEditingAnimations(string defid) {
			foreach (EditAnimationsForm ew in editanimations) {
				if (ew.id.ToLower() == defid.ToLower()) {
					return true;
				}
			}
			return false;
		}
		public EditAnimationsForm GetEditAnimations(string defid) {
			foreach (EditAnimationsForm ew in editanimations) {
				if (ew.id.ToLower() == defid.ToLower()) {
					return ew;
				}
			}
			return null;
		}
		/// <summary>
		/// Closes every sequence and animation editor that belongs to the given scene form, and
		/// every material editor whose parent pack is that form's pack. Each list is gathered
		/// before closing.
		/// </summary>
		public void CloseKeyframeEditors(SceneEditBaseForm thisse) {
			ArrayList todel = new ArrayList();
			foreach (EditSequencesForm ew in editkeyframes) {
				if (ew.se == thisse) {
					todel.Add(ew);
				}
			}
			foreach (EditSequencesForm ew in todel) {
				ew.Close();
			}
			todel.Clear();
			foreach (EditAnimationsForm ew in editanimations) {
				if (ew.se == thisse) {
					todel.Add(ew);
				}
			}
			foreach (EditAnimationsForm ew in todel) {
				ew.Close();
			}

			todel.Clear();
			foreach (MaterialEditorForm ew in editmaterials) {
				if (ew.ParentPack == thisse.MemPack) {
					todel.Add(ew);
				}
			}
			foreach (MaterialEditorForm ew in todel) {
				ew.Close();
			}


		}
		/// <summary>
		/// Returns 0 when no sequence editor is open for the id; GetEditKeyframeSequence likewise
		/// returns "".
		/// </summary>
		public float GetEditKeyframeTime(string id) {
			foreach (EditSequencesForm ew in editkeyframes) {
				if (ew.id.ToLower() == id.ToLower()) {
					return ew.edittime;
				}
			}
			return 0;
		}
		public string GetEditKeyframeSequence(string id) {
			foreach (EditSequencesForm ew in editkeyframes) {
				if (ew.id.ToLower() == id.ToLower()) {
					return ew.editsequence;
				}
			}
			return "";
		}
		public string GetEditAnimationId(string defid) {
			foreach (EditAnimationsForm ew in editanimations) {
				if (ew.id.ToLower() == defid.ToLower()) {
					return ew.editanimation;
				}
			}
			return "";
		}
		public float GetEditAnimationTime(string defid) {
			foreach (EditAnimationsForm ew in editanimations) {
				if (ew.id.ToLower() == defid.ToLower()) {
					return ew.edittime;
				}
			}
			return 0;
		}
		/// <summary>
		/// Shows or hides the sequence editors of one scene form. An editor that throws, for
		/// example because it is already disposed, is dropped from the list after the loop.
		/// </summary>
		public void ShowKeyframes(SceneEditBaseForm thisse, bool show) {
			ArrayList dels = new ArrayList();
			foreach (EditSequencesForm ew in editkeyframes) {
				if (ew.se == thisse) {
					try {
						if (show) {
							ew.Show();
						} else {
							ew.Hide();
						}
					} catch {
						dels.Add(ew);
					}
				}
			}
			foreach (EditSequencesForm ew in dels) {
				editkeyframes.Remove(ew);
			}
		}
		/// <summary>
		/// Iterates over shallow copies of the lists, so an editor that adds itself to or removes
		/// itself from a list during RefreshProperties does not break the loop.
		/// </summary>
		public void RefreshDialogs() {
			ArrayList editkeyframes2 = (ArrayList)(editkeyframes.Clone());
			foreach (EditSequencesForm ew in editkeyframes2) {
				ew.RefreshProperties();
			}

			ArrayList editanimations2 = (ArrayList)(editanimations.Clone());
			foreach (EditAnimationsForm ew in editanimations2) {
				ew.RefreshProperties();
			}
		}

		//splits a multi-line string to get the line count.  alo gets width of each string
		protected List<TextLineInfo> GetTextLines(XmlNode objnode, XmlNode ninit, System.Drawing.PointF pos) {
			        string fontstring = string.Empty;
			TextAlignValue align = TextAlignValue.Left;
			        float fontresolution = 10.0f;
			        float charspace = 0.0f;
			        float fontscale = 1.0f;
			if (ninit != null) { 
				XmlRW.GetFontProperty(ninit, "font", ref fontstring, ref align, ref fontresolution, ref charspace, ref fontscale); 
			}

			XmlNode nvalue = objnode.SelectSingleNode("child::text");

			XmlNode eparm = ninit != null ? ninit.SelectSingleNode("child::prop[attribute::id=\"text\"]") : null;
			if (eparm != null) {
				nvalue = eparm;
			}

			string text = string.Empty;


			XmlNode nattr;

			if (nvalue != null) {                
				nattr = nvalue.Attributes.GetNamedItem("value");
				if (nattr != null) {
					text = nattr.Value;
				}
			}

			SizeF sz = new SizeF(0, 0);

			List<WorldBase.TextLineInfo> rettextinfo = new List<TextLineInfo>();

			FontDef fd = FindFontDef(fontstring);


			return rettextinfo;
		}
		/// <summary>
		/// Exact-case XPath lookup of the first object with that id; unlike FindObject, it never
		/// matches location elements.
		/// </summary>
		public XmlNode FindObjectNode(string id) {
			XPathNavigator nav = this.pck.Root.CreateNavigator();
			string xpathNav = "descendant::object[attribute::id=\"" + id + "\"]";
			System.Xml.XPath.XPathNodeIterator xpathIt = nav.Select(xpathNav);
			if (xpathIt.MoveNext() == true) {								
			    return xpathIt.Current.UnderlyingObject as System.Xml.XmlNode;				
			} else {
				return null;
			}
		}

		#region Freezing
		public bool IsSomethingSelected {
			get {
				return (SelectionManager != null) && (SelectionManager.Selection != null) && (SelectionManager.Selection.Count > 0);
			}
		}
		/// <summary>
		/// Marks each selected object frozen unless its type is "camera". In XPath, `!=` against a
		/// missing attribute is false, so objects without a type attribute are skipped as well. If
		/// anything was frozen, the selection is cleared and the scene form is told the selection
		/// changed.
		/// </summary>
		public bool FreezeSelected() {
			bool freezeApplied = false;
			if (this.IsSomethingSelected) {
				foreach (SelectedObjectInfo obj in this.SelectionManager.Selection) {
					string id = obj.id;
					string xpathStr = "descendant::object[attribute::id=\"" + id + "\" and attribute::type !=\"camera\"]";
					XmlNode node = XmlRW.FastGetNode(this.pck.Root, xpathStr);
					if (node != null) {
						XmlRW.SetABool(node, FrozenAttribute, true);
						freezeApplied = true;
					}
				}
			}
			if (freezeApplied) {
				// Remove the visual bounding box "Selection"
				SelectionManager.SelectionClear();
				this.se.ChangedSel();
			}
			return freezeApplied;
		}
		/// <summary>
		/// Freezes every object whose type is not camera and whose id is not in the selection; the
		/// id comparison is exact and case-sensitive. Selection and display are left unchanged
		/// here.
		/// </summary>
		public bool FreezeUnselected() {
			bool freezeApplied = false;
			bool something_is_selected = IsSomethingSelected;
			StringBuilder xpathStr = new StringBuilder();

			xpathStr.Append("descendant::object[attribute::type != \"camera\"]");

			XPathNavigator nav = pck.Root.CreateNavigator();
			XPathNodeIterator ni = nav.Select(xpathStr.ToString());
			while (ni.MoveNext()) {
				bool doFreeze = true;
				XmlNode n = ni.Current.UnderlyingObject as XmlNode;
				if (something_is_selected) {
					// This slow search..
					string id = string.Empty;
					XmlRW.GetAttributeString(n, "id", ref id);
					foreach (SelectedObjectInfo obj in this.SelectionManager.Selection) {
						if (obj.id.Equals(id)) {
							doFreeze = false;
							break;
						}
					}
				}
				if (doFreeze) {
					XmlRW.SetABool(n, FrozenAttribute, true);
				}
				freezeApplied = true;
			}
			return freezeApplied;
		}
		/// <summary>
		/// Only objects whose frozen attribute is exactly "yes" are matched and cleared.
		/// </summary>
		public bool UnfreezeAll() {
			bool unfreezeApplied = false;
			StringBuilder xpathStr = new StringBuilder();

			xpathStr.Append("descendant::object[attribute::frozen=\"yes\"]");

			XPathNavigator nav = pck.Root.CreateNavigator();
			XPathNodeIterator ni = nav.Select(xpathStr.ToString());
			while (ni.MoveNext()) {
				XmlNode n = ni.Current.UnderlyingObject as XmlNode;
				XmlRW.SetABool(n, FrozenAttribute, false);
				unfreezeApplied = true;
			}
			return unfreezeApplied;
		}

		#endregion Freezing
		public string FullSrc {
			get {
				return fullsrc;
			}
		}
		/// <summary>
		/// Does nothing when the root form has no source editor.
		/// </summary>
		public void EditSceneScript() {
			if (DXStudioRootForm.Instance.sourceedit != null) {
				DXStudioRootForm.Instance.sourceedit.LinkSceneScript(this);
			}
		}
		/// <summary>
		/// For each effect whose type needs an external file, makes sure a top-level effectdef with
		/// that id exists. A missing one is created with src set to the short file name of the
		/// player plugin whose id matches the type; if several plugins match, the last one wins,
		/// and src stays empty if none match. Queued files are added only when the pack has no
		/// entry with that short name. Returns true when any effectdef was created.
		/// </summary>
		public bool AddEffectDefs() {
			bool changed = false;

			//look for missing effectdef, and dependant files
			List<FileAddPair> aryFilesToAdd = new List<FileAddPair>();

			XPathNavigator nav = pck.Root.CreateNavigator();
			XPathNodeIterator ni = nav.Select("descendant::effect");
			// Two effects of one type create only one effectdef, because the second finds the node
			// the first one appended.
			while (ni.MoveNext()) {
				XmlNode n = ni.Current.UnderlyingObject as XmlNode;

				string type = XmlRW.GetAString(n, "type");

				if (type == "video" || type == "water" || type == "virtualLayer" || type == "browser" || type == "lens_flare" || type == "billboard") {
					//no external file resource needed
					continue;
				}


				XmlNode ndef = XmlRW.FastGetNode(pck.Root, "child::effectdef[attribute::id=\"" + type + "\"]");
				if (ndef == null) {
					ndef = pck.Root.OwnerDocument.CreateElement("effectdef");
					pck.Root.AppendChild(ndef);
					XmlRW.SetAString(ndef, "id", type);

					string srcfillename = string.Empty;

					for (int i = 0; i < DXStudioRootForm.Instance.playerplugins.Count; i++) {
						PlayerPlugin ep = (PlayerPlugin)(DXStudioRootForm.Instance.playerplugins[i]);
						if (ep.id == type) {
							string fullname = ep.filename;
							string shortname = Path.GetFileName(fullname);
							aryFilesToAdd.Add(new FileAddPair(shortname, fullname));
							srcfillename = shortname;
						}
					}
					XmlRW.SetAString(ndef, "src", srcfillename);
					changed = true;
				}
			}
			foreach (FileAddPair fileToAdd in aryFilesToAdd) {
				if (pck.Find(fileToAdd.shortname) == null) {
					pck.AddFile(fileToAdd.shortname, fileToAdd.filename);
				}
			}

			return changed;
		}

		public bool ChangedDoc(string action) {
			return ChangedDoc(action, true);
		}
		/// <summary>
		/// Returns false without a pack; otherwise the pack's result. The single-argument overload
		/// always sends the header.
		/// </summary>
		public bool ChangedDoc(string action, bool sendheader) {
			if (pck == null) {
				return false;
			}
			return pck.ChangedDoc(action, sendheader);
		}
		/// <summary>
		/// Identity when the node has no init child. Missing properties keep the defaults: origin
		/// position, no rotation, unit scale. In 2D the "rot" float becomes a rotation about the Z
		/// axis before the same Transformation call builds the matrix.
		/// </summary>
		public Matrix GetMatrix(XmlNode n) {
			Matrix m = Matrix.Identity;
			XmlNode ninit = XmlRW.FastGetNode(n, "child::init");
			if (ninit == null) {
				return m;
			}

			Vector3 pos = new Vector3(0, 0, 0);
			Quaternion rot = new Quaternion(0, 0, 0, 1);
			float rot2d = 0;
			Vector3 scale = new Vector3(1, 1, 1);

			XmlRW.GetVectorProperty(ninit, "pos", ref pos);
			if (this is World3D) {
				XmlRW.GetQuaternionProperty(ninit, "rot", ref rot);
			} else {
				XmlRW.GetFloatProperty(ninit, "rot", ref rot2d);
			}
			XmlRW.GetVectorProperty(ninit, "scale", ref scale);

			if (this is World3D) {
				m = Matrix.Transformation(pos, rot, scale);
			} else {
				rot = Quaternion.RotationAxis(new Vector3(0, 0, 1), rot2d);
				m = Matrix.Transformation(pos, rot, scale);
			}
			return m;
		}
		/// <summary>
		/// Returns identity for any element not named "object", such as the root, and for a
		/// groupfolder; that also stops the walk, so nothing above a groupfolder is included.
		/// Otherwise the parent's combined matrix is multiplied by this node's own matrix.
		/// </summary>
		public Matrix GetMatrixCombined(XmlNode n) {
			if (n.Name.ToString() != "object") {
				return Matrix.Identity;
			}
			if (XmlRW.GetAString(n, "type") == "groupfolder") {
				return Matrix.Identity;
			}
			Matrix m = new Matrix();
			m = Matrix.Identity;
			if (n.ParentNode != null) {
				m = GetMatrixCombined(n.ParentNode);
			}
			m = Matrix.Multiply(m, GetMatrix(n));
			return m;
		}

		/// <summary>
		/// Rebases a node moving from oldparent to newparent. The old parent's combined matrix
		/// times the inverse of the new one is decomposed into translation, rotation and scale,
		/// which are then applied to the node's init values. Example: old parent at (10,0,0) and
		/// new parent the root give translation (10,0,0), so a child at (1,0,0) ends at (11,0,0).
		/// It does nothing for no scene form, the same parent, a null node, a groupfolder or a
		/// missing init.
		/// </summary>
		public void ChangeRelativeTransforms(XmlNode thisnode, XmlNode oldparent, XmlNode newparent) {
			if (se == null) {
				return;
			}
			if (oldparent == newparent) {
				return;
			}
			if (thisnode == null) {
				return;
			}
			if (XmlRW.GetAString(thisnode, "type") == "groupfolder") {
				return;
			}
			Matrix mp = GetMatrixCombined(oldparent);
			Matrix mp2 = GetMatrixCombined(newparent);

			mp2 = Matrix.Invert(mp2);

			Matrix mf = Matrix.Multiply(mp, mp2);

			Vector3 translation;
			Quaternion rotation;
			Vector3 scale;

			Matrix.Decompose(mf, out translation, out rotation, out scale);

			XmlNode ninit = XmlRW.FastGetNode(thisnode, "child::init");
			if (ninit == null) {
				return;
			}

			Vector3 pos = new Vector3(0, 0, 0);
			Quaternion rot = new Quaternion(0, 0, 0, 1);
			float rot2d = 0;
			Vector3 scale2 = new Vector3(1, 1, 1);

			XmlRW.GetVectorProperty(ninit, "pos", ref pos);
			if (this is World3D) {
				XmlRW.GetQuaternionProperty(ninit, "rot", ref rot);
			} else {
				XmlRW.GetFloatProperty(ninit, "rot", ref rot2d);
			}
			XmlRW.GetVectorProperty(ninit, "scale", ref scale2);

			// Position gets the translation added, scale is multiplied per axis, and in 3D the
			// rotations are multiplied. In 2D the angle is written back as it was read.
			pos += translation;
			scale2.X *= scale.X;
			scale2.Y *= scale.Y;
			scale2.Z *= scale.Z;

			rot = Quaternion.Multiply(rot, rotation);

			XmlRW.SetVectorProperty(ninit, "pos", pos);
			if (this is World3D) {
				XmlRW.SetQuaternionProperty(ninit, "rot", rot);
			} else {
				XmlRW.SetFloatProperty(ninit, "rot", rot2d);
			}
			XmlRW.SetVectorProperty(ninit, "scale", scale2);
		}

		/// <summary>
		/// Pairs the name the file gets inside the pack with the path it is read from when
		/// AddEffectDefs adds it.
		/// </summary>
		private class FileAddPair {
			public string shortname;
			public string filename;
			public FileAddPair(string shortname, string filename) {
				this.shortname = shortname;
				this.filename = filename;
			}
		}
	}
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevComponents.DotNetBar;

namespace DXStudio
{
	/// <summary>
	/// Helpers shared across the editor: message boxes, unique names, pack paths, file kinds.
	/// Pack paths: "#" is the document's pack, "#name" a file in it, "#name\file" a file inside the
	/// nested pack "name", "..\file" a file in the pack one level up.
	/// </summary>
	public static class Utils
	{
		public static readonly string[] javascriptkeywords = new string[] {
			"break", "case", "catch", "continue", "default", "delete", "do", "else", "false", "finally",
			"for", "function", "if", "in", "instanceof", "new", "null", "return", "switch", "this",
			"throw", "true", "try", "typeof", "var", "void", "while", "with" };

		#region Message boxes
		public static DialogResult ShowMessageBox(string text)
		{
			return ShowMessageBox(text, "DX Studio", MessageBoxButtons.OK, MessageBoxIcon.None);
		}

		public static DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return ShowMessageBox(DXStudioRootForm.Instance, text, caption, buttons, icon);
		}

		public static DialogResult ShowMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(owner, text, caption, buttons, icon);
		}
		#endregion

		#region Names
		/// <summary>
		/// Legacy property names and the prop ids that replaced them.
		/// </summary>
		private static readonly Dictionary<string, string> newpropertynames = new Dictionary<string, string>() {
			{ "position", "pos" },
			{ "rotation", "rot" },
			{ "rotationquaternion", "rot" },
			{ "fov", "camera.fovVertical" },
			{ "mass", "physics.mass" },
			{ "skipupdatewheninvisible", "skipUpdateWhenAreaInvisible" } };

		public static string MapPropertyToNew(string name)
		{
			string newname;
			if (newpropertynames.TryGetValue(name, out newname))
			{
				return newname;
			}
			return name;
		}

		/// <summary>
		/// Turns old-style property elements (&lt;position x y z/&gt;, &lt;visible state/&gt;...) under
		/// each init and keyframe node into prop elements. True if anything changed.
		/// </summary>
		public static bool ConvertToNewProps(XmlNode root)
		{
			if (root == null)
			{
				return false;
			}
			bool changed = false;
			foreach (XmlNode holder in root.SelectNodes("descendant::init|descendant::keyframe"))
			{
				List<XmlNode> olds = new List<XmlNode>();
				foreach (XmlNode n in holder.ChildNodes)
				{
					if (n.NodeType == XmlNodeType.Element && n.Name != "prop" && n.Name != "script" && n.Attributes.Count > 0)
					{
						olds.Add(n);
					}
				}
				foreach (XmlNode n in olds)
				{
					string name = n.Name;
					if (XmlRW.AExists(n, "state"))
					{
						XmlRW.SetBooleanProperty(holder, name, XmlRW.GetABool(n, "state"));
					}
					else if (XmlRW.AExists(n, "w") && XmlRW.AExists(n, "x"))
					{
						Own3D.Quaternion q = new Own3D.Quaternion(0, 0, 0, 1);
						XmlRW.GetQuaternionProperty(holder, name, ref q);
						XmlRW.SetQuaternionProperty(holder, name, q);
					}
					else if (XmlRW.AExists(n, "z") && XmlRW.AExists(n, "x"))
					{
						Own3D.Vector3 v = new Own3D.Vector3(0, 0, 0);
						XmlRW.GetVectorProperty(holder, name, ref v);
						XmlRW.SetVectorProperty(holder, name, v);
					}
					else if (XmlRW.AExists(n, "x") && XmlRW.AExists(n, "y"))
					{
						float x = 0, y = 0;
						XmlRW.GetVector2Property(holder, name, ref x, ref y);
						XmlRW.SetVector2Property(holder, name, x, y);
					}
					else if (XmlRW.AExists(n, "r") && XmlRW.AExists(n, "g") && XmlRW.AExists(n, "b"))
					{
						Color c = Color.White;
						XmlRW.GetColourProperty(holder, name, ref c);
						XmlRW.SetColourProperty(holder, name, c);
					}
					else if (XmlRW.AExists(n, "value") && n.Attributes.Count == 1)
					{
						string value = XmlRW.GetAString(n, "value");
						float f;
						if (float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out f))
						{
							XmlRW.GetFloatProperty(holder, name, ref f);
							XmlRW.SetFloatProperty(holder, name, f);
						}
						else
						{
							XmlRW.SetStringProperty(holder, name, value);
						}
					}
					else
					{
						continue;
					}
					changed = true;
				}
			}
			return changed;
		}

		/// <summary>
		/// The element a name of the kind is the id of, null for none.
		/// </summary>
		public static string NameElement(NameType type)
		{
			switch (type)
			{
				case NameType.Object: return "object";
				case NameType.ObjectDef: return "objectdef";
				case NameType.Scene: return "scene";
				case NameType.SoundDef: return "sounddef";
				case NameType.Material: return "material";
				case NameType.Environment: return "environment";
				case NameType.ParticleDef: return "particledef";
				case NameType.PathDef: return "pathdef";
				case NameType.ControlDef: return "controldef";
				case NameType.ModuleDef: return "moduledef";
				case NameType.Animation: return "animation";
				case NameType.DataSet: return "dataset";
				case NameType.DataSource: return "datasource";
				case NameType.Layer: return "layer";
			}
			return null;
		}

		/// <summary>
		/// Legalizes the id and renumbers it until no element of its kind in the pack uses it (any
		/// case). Objects also count locations.
		/// </summary>
		public static void MakeNameUnique(MemoryPack pck, NameType type, ref string id)
		{
			id = StringUtils.Legalize(id);
			string element = NameElement(type);
			if (id.Length == 0)
			{
				// no name given: the kind's own, as "layer_1"
				id = element == null ? "_" : element + "_1";
			}
			if (element == null || pck == null || pck.Root == null)
			{
				return;
			}
			List<string> used = new List<string>();
			string xpath = "descendant::" + element + (type == NameType.Object ? "|descendant::location" : "");
			foreach (XmlNode n in pck.Root.SelectNodes(xpath))
			{
				used.Add(XmlRW.GetAString(n, "id").ToLower());
			}
			while (used.Contains(id.ToLower()))
			{
				id = GetNextNumericalName(id);
			}
		}

		/// <summary>
		/// "name_1" gives "name_2", "name9" gives "name10" and "name" gives "name_1".
		/// </summary>
		public static string GetNextNumericalName(string name)
		{
			int end = name.Length;
			while (end > 0 && char.IsDigit(name[end - 1]))
			{
				end--;
			}
			if (end == name.Length)
			{
				return name + "_1";
			}
			long number = long.Parse(name.Substring(end), CultureInfo.InvariantCulture);
			return name.Substring(0, end) + (number + 1).ToString(CultureInfo.InvariantCulture);
		}

		public static bool IsFileNameUnique(MemoryPack pck, string filename)
		{
			return pck.Find(filename) == null;
		}

		/// <summary>
		/// Renumbers the part before the extension until the pack holds no file of that name.
		/// </summary>
		public static void MakeFileNameUnique(MemoryPack pck, ref string filename)
		{
			while (!IsFileNameUnique(pck, filename))
			{
				filename = GetNextNumericalName(Path.GetFileNameWithoutExtension(filename)) + Path.GetExtension(filename);
			}
		}

		/// <summary>
		/// Records in the header that a file is used, so it counts as referenced.
		/// </summary>
		public static void MarkUsed(MemoryPack pck, string filename)
		{
			if (pck.Root == null || pck.IsMarkUsed(filename))
			{
				return;
			}
			XmlNode n = pck.Root.OwnerDocument.CreateElement("markused");
			XmlRW.SetAString(n, "src", filename);
			pck.Root.AppendChild(n);
		}

		public static void UnmarkUsed(MemoryPack pck, string filename)
		{
			if (pck.Root == null)
			{
				return;
			}
			foreach (XmlNode n in pck.Root.SelectNodes("child::markused[attribute::src=\"" + filename + "\"]"))
			{
				pck.Root.RemoveChild(n);
			}
		}

		/// <summary>
		/// Reorders the root's children of one element kind to follow the id list; other children
		/// keep their places.
		/// </summary>
		public static void SortItemsByIdList(XmlNode root, string element, List<string> ids)
		{
			XmlNodeList nodes = root.SelectNodes("child::" + element);
			if (nodes.Count == 0)
			{
				return;
			}
			List<XmlNode> sorted = new List<XmlNode>();
			foreach (string id in ids)
			{
				foreach (XmlNode n in nodes)
				{
					if (XmlRW.GetAString(n, "id") == id && !sorted.Contains(n))
					{
						sorted.Add(n);
					}
				}
			}
			foreach (XmlNode n in nodes)
			{
				if (!sorted.Contains(n))
				{
					sorted.Add(n);
				}
			}
			XmlNode marker = root.OwnerDocument.CreateElement("_sort");
			root.InsertBefore(marker, nodes[0]);
			foreach (XmlNode n in sorted)
			{
				root.RemoveChild(n);
			}
			foreach (XmlNode n in sorted)
			{
				root.InsertBefore(n, marker);
			}
			root.RemoveChild(marker);
		}
		#endregion

		#region Pack paths
		public static string DXPathCombine(string folder, string src)
		{
			return DXPathCombine(folder, src, false);
		}

		/// <summary>
		/// Joins a pack folder and a file path. Unless keeprelative, a src starting with "#" stands
		/// alone and each leading "..\" climbs one pack from folder.
		/// </summary>
		public static string DXPathCombine(string folder, string src, bool keeprelative)
		{
			if (folder == null)
			{
				folder = string.Empty;
			}
			if (!keeprelative)
			{
				if (src.StartsWith("#"))
				{
					return src;
				}
				while (src.StartsWith("..\\") && folder.Length > 0 && folder != "#" && folder != "..")
				{
					folder = DXPathGetFolder(folder);
					src = src.Substring(3);
				}
			}
			if (folder.Length == 0)
			{
				return src;
			}
			if (folder.EndsWith("#") || folder.EndsWith("\\"))
			{
				return folder + src;
			}
			return folder + "\\" + src;
		}

		public static string DXPathGetFilename(string path)
		{
			int i = Math.Max(path.LastIndexOf('\\'), path.LastIndexOf('#'));
			return path.Substring(i + 1);
		}

		public static string DXPathGetFolder(string path)
		{
			int slash = path.LastIndexOf('\\');
			int hash = path.LastIndexOf('#');
			if (slash > hash)
			{
				return path.Substring(0, slash);
			}
			if (hash >= 0)
			{
				return path.Substring(0, hash + 1);
			}
			return string.Empty;
		}
		#endregion

		#region File kinds
		private static bool HasExtension(string filename, params string[] extensions)
		{
			string ext = Path.GetExtension(filename).ToLower().TrimStart('.');
			return Array.IndexOf(extensions, ext) >= 0;
		}

		public static bool IsSupportedImageFile(string filename)
		{
			return HasExtension(filename, "png", "jpg", "jpeg", "bmp", "gif", "tga", "dds");
		}

		public static bool IsSoundFile(string filename)
		{
			return HasExtension(filename, "wav", "ogg", "mp3", "wma", "mid");
		}

		public static bool IsMeshFile(string filename)
		{
			return HasExtension(filename, "dxmesh", "x");
		}

		public static bool IsFXFile(string filename)
		{
			return HasExtension(filename, "fx");
		}

		public static bool IsXYZFile(string filename)
		{
			return HasExtension(filename, "dxxyz");
		}

		public static bool IsDXModuleFile(string filename)
		{
			return HasExtension(filename, "dxmodule");
		}

		/// <summary>
		/// Files the editor has its own editor for.
		/// </summary>
		public static bool IsEditable(string filename)
		{
			return IsSupportedImageFile(filename) || IsFXFile(filename) || IsXYZFile(filename) || IsMeshFile(filename)
				|| HasExtension(filename, "dxsprite", "dxparticle", "dxenv", "dxscene", "dxcontrol", "dxmodule", "js", "txt", "xml");
		}

		/// <summary>
		/// False for web addresses.
		/// </summary>
		public static bool IsDiskFile(string src)
		{
			return src.IndexOf("://") < 0;
		}

		public static ImageFormat GetImageFormat(string extension)
		{
			switch (extension.ToLower())
			{
				case ".png": return ImageFormat.Png;
				case ".jpg":
				case ".jpeg": return ImageFormat.Jpeg;
				case ".bmp": return ImageFormat.Bmp;
				case ".gif": return ImageFormat.Gif;
				case ".tif":
				case ".tiff": return ImageFormat.Tiff;
			}
			return null;
		}
		#endregion

		#region Text and values
		/// <summary>
		/// Decodes text by its byte order mark, UTF-8 without one.
		/// </summary>
		public static string GetStringFromBytes(byte[] data)
		{
			if (data == null)
			{
				return string.Empty;
			}
			using (StreamReader sr = new StreamReader(new MemoryStream(data, false), Encoding.UTF8, true))
			{
				return sr.ReadToEnd();
			}
		}

		public static string LoadStringFromBytes(byte[] data)
		{
			return GetStringFromBytes(data);
		}

		/// <summary>
		/// A deep copy made by serializing the object.
		/// </summary>
		public static object Clone(object o)
		{
			if (o == null)
			{
				return null;
			}
			BinaryFormatter bf = new BinaryFormatter();
			using (MemoryStream ms = new MemoryStream())
			{
				bf.Serialize(ms, o);
				ms.Seek(0, SeekOrigin.Begin);
				return bf.Deserialize(ms);
			}
		}

		/// <summary>
		/// "r,g,b" (or "r,g,b,a") with channels from 0 to 1.
		/// </summary>
		public static string ColorToString(Color c, bool alpha)
		{
			string s = XmlRW.MakeDecimal(c.R / 255.0f) + "," + XmlRW.MakeDecimal(c.G / 255.0f) + "," + XmlRW.MakeDecimal(c.B / 255.0f);
			if (alpha)
			{
				s += "," + XmlRW.MakeDecimal(c.A / 255.0f);
			}
			return s;
		}

		/// <summary>
		/// A font of the family in its first available style (regular if it has one); Arial when the
		/// family is missing.
		/// </summary>
		public static Font GetFontDefaultStyle(string family, float size)
		{
			FontFamily ff;
			try
			{
				ff = new FontFamily(family);
			}
			catch (ArgumentException)
			{
				ff = new FontFamily("Arial");
			}
			if (size <= 0)
			{
				size = 10.0f;
			}
			foreach (FontStyle fs in new FontStyle[] { FontStyle.Regular, FontStyle.Bold, FontStyle.Italic, FontStyle.Bold | FontStyle.Italic })
			{
				if (ff.IsStyleAvailable(fs))
				{
					return new Font(ff, size, fs);
				}
			}
			return new Font(ff, size);
		}

		/// <summary>
		/// Names of the keyboard keys the input system knows.
		/// </summary>
		public static string[] GetKeyNames()
		{
			List<string> names = new List<string>();
			foreach (Keys k in Enum.GetValues(typeof(Keys)))
			{
				if ((k & Keys.Modifiers) != 0 || k == Keys.KeyCode || k == Keys.None)
				{
					continue;
				}
				string name = k.ToString().ToLower();
				if (!names.Contains(name))
				{
					names.Add(name);
				}
			}
			return names.ToArray();
		}

		/// <summary>
		/// A byte count for people: "512 bytes", "12.5 KB", "3.2 MB".
		/// </summary>
		public static string SizeDesc(long size)
		{
			if (size < 1024)
			{
				return size + " bytes";
			}
			if (size < 1024 * 1024)
			{
				return (size / 1024.0).ToString("0.#") + " KB";
			}
			return (size / (1024.0 * 1024.0)).ToString("0.#") + " MB";
		}

		/// <summary>
		/// Shortens a long path for menus: the root, "..." and the last folder and file.
		/// </summary>
		public static string NiceRecentFilename(string filename)
		{
			if (filename == null || filename.Length <= 40)
			{
				return filename;
			}
			string[] parts = filename.Split('\\', '/');
			if (parts.Length <= 3)
			{
				return filename;
			}
			return parts[0] + "\\...\\" + parts[parts.Length - 2] + "\\" + parts[parts.Length - 1];
		}
		#endregion

		#region Dock layouts
		/// <summary>
		/// Applies a saved dock layout; if it cannot be applied, the default one is.
		/// </summary>
		public static void ApplyLayout(DotNetBarManager manager, string layout, string defaultlayout)
		{
			try
			{
				manager.LayoutDefinition = layout;
			}
			catch
			{
				manager.LayoutDefinition = defaultlayout;
			}
		}

		/// <summary>
		/// Shows the dock bar holding the named panel and brings that panel's tab to the front.
		/// </summary>
		public static void ShowPanel(DotNetBarManager manager, string name)
		{
			foreach (Bar bar in manager.Bars)
			{
				BaseItem item = bar.GetItem(name);
				if (item != null)
				{
					item.Visible = true;
					bar.Visible = true;
					bar.SelectedDockTab = bar.Items.IndexOf(item);
					return;
				}
			}
		}
		#endregion

		#region Library files
		/// <summary>
		/// Writes a material file: a pack holding the material node, its picture and the maps it
		/// names (taken from pck).
		/// </summary>
		public static void SaveMaterial(string path, DXMaterial mat, Image img, MemoryPack pck)
		{
			MemoryPack mp = new MemoryPack();
			mp.Header = "<dxmaterial version=\"1.0\"/>";
			XmlNode matnode = mp.Root.OwnerDocument.CreateElement("material");
			mp.Root.AppendChild(matnode);
			XmlRW.SetAMaterial(matnode, mat);
			if (img != null)
			{
				using (MemoryStream ms = new MemoryStream())
				{
					img.Save(ms, ImageFormat.Png);
					mp.AddFile("thumbnail.png", ms.ToArray());
				}
				XmlNode thumb = mp.Root.OwnerDocument.CreateElement("thumbnail");
				XmlRW.SetAString(thumb, "src", "thumbnail.png");
				mp.Root.AppendChild(thumb);
			}
			List<string> maps = new List<string>(new string[] { mat.texturesrc, mat.bumpsrc, mat.opacitysrc, mat.specularsrc,
				mat.emissivesrc, mat.fxsrc, mat.lightmapsrc, mat.surfacedetailmapsrc, mat.surfacedetailxyzsrc, mat.surfacedetailbillboardtexturesrc });
			foreach (MultiTexture mt in mat.multiTextures)
			{
				maps.Add(mt.src);
			}
			foreach (string map in maps)
			{
				if (string.IsNullOrEmpty(map) || pck == null || mp.Find(DXPathGetFilename(map)) != null)
				{
					continue;
				}
				MemoryPackEntry mpe = DXStudioRootForm.Instance.FindMemoryPackEntry(map, pck);
				if (mpe != null)
				{
					mp.AddFile(mpe.Name, mpe.Data);
				}
			}
			mp.CommitXml();
			byte[] data;
			if (mp.SaveToFile(out data))
			{
				File.WriteAllBytes(path, data);
			}
		}

		/// <summary>
		/// Address the online library takes uploads at.
		/// </summary>
		private const string LibraryUploadUrl = "http://www.library-site.example/upload.aspx";

		public static bool UploadToLibrary(string filename)
		{
			return UploadToLibrary(filename, string.Empty, string.Empty, string.Empty);
		}

		/// <summary>
		/// Sends a file to the online library, showing progress; the call returns once the upload
		/// has finished, failed or been cancelled.
		/// </summary>
		public static bool UploadToLibrary(string filename, string title, string description, string tags)
		{
			string url = DXStudioRootForm.ServiceAddress(LibraryUploadUrl) + "?title=" + Uri.EscapeDataString(title) + "&description=" + Uri.EscapeDataString(description)
				+ "&tags=" + Uri.EscapeDataString(tags);
			bool ok = Transfer(DXStudioRootForm.Instance, true, url, filename);
			if (ok)
			{
				ShowMessageBox("'" + Path.GetFileName(filename) + "' has been sent to the online library.", "Upload Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			return ok;
		}

		/// <summary>
		/// Downloads an address into a folder (named after the address's last part), showing
		/// progress with a cancel button.
		/// </summary>
		public static bool DownloadFile(IWin32Window owner, string url, string folder, out string filename)
		{
			Uri uri = new Uri(url);
			string name = Path.GetFileName(Uri.UnescapeDataString(uri.AbsolutePath));
			string query = uri.Query.TrimStart('?');
			foreach (string part in query.Split('&'))
			{
				// getresource.aspx?file=name.dxstudio style addresses carry the name in the query
				if (part.StartsWith("file=", StringComparison.OrdinalIgnoreCase))
				{
					name = Path.GetFileName(Uri.UnescapeDataString(part.Substring(5)));
				}
			}
			if (name.Length == 0)
			{
				name = "download";
			}
			filename = Path.Combine(folder, name);
			bool ok = Transfer(owner, false, url, filename);
			if (!ok && File.Exists(filename))
			{
				File.Delete(filename);
			}
			return ok;
		}

		private static bool Transfer(IWin32Window owner, bool upload, string url, string filename)
		{
			DownloadProgressForm dpf = new DownloadProgressForm();
			dpf.IsUpload = upload;
			bool done = false;
			Exception error = null;
			bool cancelled = false;
			using (WebClient wc = new WebClient())
			{
				dpf.CancelDownload += delegate(object sender, EventArgs e) { wc.CancelAsync(); };
				wc.DownloadProgressChanged += delegate(object sender, DownloadProgressChangedEventArgs e) { dpf.Progress = e.ProgressPercentage / 100.0f; };
				wc.UploadProgressChanged += delegate(object sender, UploadProgressChangedEventArgs e)
				{
					if (e.TotalBytesToSend > 0)
					{
						dpf.Progress = (float)e.BytesSent / e.TotalBytesToSend;
					}
				};
				wc.DownloadFileCompleted += delegate(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
				{
					error = e.Error; cancelled = e.Cancelled; done = true;
				};
				wc.UploadFileCompleted += delegate(object sender, UploadFileCompletedEventArgs e)
				{
					error = e.Error; cancelled = e.Cancelled; done = true;
				};
				dpf.Show(owner);
				try
				{
					if (upload)
					{
						wc.UploadFileAsync(new Uri(url), filename);
					}
					else
					{
						wc.DownloadFileAsync(new Uri(url), filename);
					}
					while (!done)
					{
						Application.DoEvents();
						System.Threading.Thread.Sleep(20);
					}
				}
				catch (Exception e)
				{
					error = e;
				}
				dpf.Close();
			}
			if (error != null && !cancelled)
			{
				ShowMessageBox("Unable to " + (upload ? "upload" : "download") + " '" + url + "' - " + error.Message, upload ? "Upload Failed" : "Download Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return error == null && !cancelled;
		}
		#endregion
	}
}

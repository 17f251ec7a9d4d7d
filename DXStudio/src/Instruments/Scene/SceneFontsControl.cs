/*
 * Lists the fontdef elements under the scene pack's root and adds or removes them. After each XML
 * change it calls se.SceneWorld.BuildFontDefs and then se.ChangedDoc. SetScene must be called
 * first, and RefreshFonts rebuilds the list and reselects the previous index.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using DXStudio.Gadgets;

namespace DXStudio.Instruments.Scene
{
	/// <summary>
	/// The scene's fonts (fontdef entries: family, style and resolution), added from the font
	/// dialog and removed; entries are dragged onto the viewport as text.
	/// </summary>
	public class SceneFontsControl : UserControl
	{
		private SceneEditBaseForm se;
		private SuperListBox listBoxFonts;
		private Button buttonAdd;
		private Button buttonRemove;

		public SceneFontsControl()
		{
			InitializeComponent();
		}

		public void SetScene(SceneEditBaseForm thisse)
		{
			se = thisse;
		}

		public void RefreshFonts()
		{
			if (se == null || se.MemPack == null) return;
			int index = listBoxFonts.SelectedIndex;
			listBoxFonts.BeginUpdate();
			listBoxFonts.Items.Clear();
			XPathNodeIterator it = se.MemPack.Root.CreateNavigator().Select("child::fontdef");
			while (it.MoveNext())
			{
				XmlNode n = ((IHasXmlNode)it.Current).GetNode();
				// A fontdef without a resolution attribute is shown, and passed to FontInfo, as
				// 32.
				float resolution = XmlRW.AExists(n, "resolution") ? XmlRW.GetAFloat(n, "resolution") : 32f;
				FontInfo fi = new FontInfo(se, XmlRW.GetAString(n, "id"), XmlRW.GetAString(n, "family"), XmlRW.GetAString(n, "style"),
					XmlRW.GetABool(n, "underline"), resolution, XmlRW.GetABool(n, "legacy"), XmlRW.AExists(n, "src"));
				fi.src = XmlRW.GetAString(n, "src");
				// The secondary text is family, style and resolution, such as 'Arial, bold, 12'.
				fi.info = fi.family + ", " + fi.style + ", " + resolution;
				listBoxFonts.Items.Add(fi);
			}
			if (index < listBoxFonts.Items.Count) listBoxFonts.SelectedIndex = index;
			listBoxFonts.EndUpdate();
			UpdateMenus();
		}

		public void FontAdd()
		{
			FontDialog fd = new FontDialog();
			fd.ShowEffects = false;
			if (fd.ShowDialog(this) != DialogResult.OK) return;

			// The id is the family name with its spaces removed, then legalized. While a fontdef
			// with that id exists, GetNextNumericalName is applied again until a free id is found.
			string id = fd.Font.Name.Replace(" ", string.Empty);
			id = StringUtils.Legalize(id);
			while (XmlRW.FastGetNode(se.MemPack.Root, "child::fontdef[attribute::id=\"" + id + "\"]") != null)
				id = Utils.GetNextNumericalName(id);

			// Bold and italic map to one of four style strings; the combined case is checked first
			// so that it is not taken as bold only.
			string style = "regular";
			if (fd.Font.Bold && fd.Font.Italic) style = "bolditalic";
			else if (fd.Font.Bold) style = "bold";
			else if (fd.Font.Italic) style = "italic";

			XmlNode n = se.MemPack.Root.OwnerDocument.CreateElement("fontdef");
			XmlRW.SetAString(n, "id", id);
			XmlRW.SetAString(n, "family", fd.Font.Name);
			XmlRW.SetAString(n, "style", style);
			// The dialog's point size becomes the resolution. Underline is written only when it is
			// set, so a missing attribute means false.
			XmlRW.SetAFloat(n, "resolution", fd.Font.Size);
			if (fd.Font.Underline) XmlRW.SetABool(n, "underline", true);
			se.MemPack.Root.AppendChild(n);
			se.SceneWorld.BuildFontDefs();
			se.ChangedDoc("Add Font");
		}

		public void FontRemove()
		{
			FontInfo fi = listBoxFonts.SelectedItem as FontInfo;
			if (fi == null) return;
			if (Utils.ShowMessageBox("Are you sure you want to remove the font '" + fi.id + "'?", "Confirm Font Remove", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			XmlNode n = XmlRW.FastGetNode(se.MemPack.Root, "child::fontdef[attribute::id=\"" + fi.id + "\"]");
			if (n == null) return;
			// A font with a src also has its file removed from the pack unless IsMarkUsed reports
			// that file as used.
			if (fi.src.Length > 0 && !se.MemPack.IsMarkUsed(fi.src)) se.MemPack.Remove(fi.src);
			n.ParentNode.RemoveChild(n);
			// The font definitions are rebuilt after the node is removed, and before the document
			// is marked changed.
			se.SceneWorld.BuildFontDefs();
			se.ChangedDoc("Remove Font");
		}

		public void UpdateMenus()
		{
			buttonAdd.Enabled = se != null;
			buttonRemove.Enabled = listBoxFonts.SelectedItem != null;
		}

		private void InitializeComponent()
		{
			listBoxFonts = new SuperListBox();
			buttonAdd = ButtonRow.MakeButton("Add...", delegate { FontAdd(); });
			buttonRemove = ButtonRow.MakeButton("Remove", delegate { FontRemove(); });
			SuspendLayout();
			listBoxFonts.EmptyInfoText = "No fonts";
			listBoxFonts.SelectedIndexChanged += delegate { UpdateMenus(); };
			ButtonRow.Add(this, listBoxFonts, buttonAdd, buttonRemove);
			Name = "SceneFontsControl";
			Size = new Size(240, 230);
			ResumeLayout(false);
		}
	}
}

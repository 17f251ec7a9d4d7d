// Stand-in for the DevComponents control suite (not served here): PanelEx, ButtonX, LabelX and
// ExpandableSplitter as their plain Windows Forms kin. Written from the editor's calls; colour schemes
// and styles are taken and kept.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public class PanelEx : Panel
	{
		public PanelEx()
		{
			Style = new PanelStyle();
			ColorScheme = new ColorScheme();
		}

		public PanelStyle Style { get; private set; }
		public ColorScheme ColorScheme { get; private set; }
		public Color CanvasColor { get; set; }
		public eDotNetBarStyle ColorSchemeStyle { get; set; }
	}

	public class ButtonX : Button
	{
		public ButtonX()
		{
			ColorScheme = new ColorScheme();
		}

		public ColorScheme ColorScheme { get; private set; }
		public eButtonColor ColorTable { get; set; }
	}

	public class MarkupLinkClickEventArgs : EventArgs
	{
		public MarkupLinkClickEventArgs(string href) { HRef = href; }
		public string HRef { get; private set; }
	}

	public delegate void MarkupLinkClickEventHandler(object sender, MarkupLinkClickEventArgs e);

	// a label whose text may hold markup; <a href='...'> parts are links that raise MarkupLinkClick
	public class LabelX : LinkLabel
	{
		string markup = "";

		public event MarkupLinkClickEventHandler MarkupLinkClick;

		/// <summary>
		/// WordWrap is only stored here, and wrapping is left to the base LinkLabel; in
		/// DevComponents this property turns the label's text wrapping on or off.
		/// </summary>
		public bool WordWrap { get; set; }

		// hides the base Text, which keeps the text without tags (the base control draws from it)
		public new string Text
		{
			get { return markup; }
			set
			{
				markup = value ?? "";
				string plain = "";
				List<LinkLabel.Link> links = new List<LinkLabel.Link>();
				foreach (MarkupRun r in Markup.Parse(markup))
				{
					string t = r.LineBreak ? "\n" : r.Text;
					if (r.HRef != null)
						links.Add(new LinkLabel.Link(plain.Length, t.Length, r.HRef));
					plain += t;
				}
				base.Text = plain;
				Links.Clear();
				foreach (LinkLabel.Link l in links)
					Links.Add(l);
			}
		}

		public StringAlignment TextLineAlignment { get; set; }

		protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
		{
			base.OnLinkClicked(e);
			if (MarkupLinkClick != null)
				MarkupLinkClick(this, new MarkupLinkClickEventArgs(e.Link.LinkData as string));
		}
	}

	public class ExpandableSplitter : System.Windows.Forms.Splitter
	{
		public bool Expandable { get; set; }
		public eSplitterStyle Style { get; set; }
		public Color BackColor2 { get; set; }
		public eColorSchemePart BackColorSchemePart { get; set; }
		public eColorSchemePart BackColor2SchemePart { get; set; }
		public Color ExpandFillColor { get; set; }
		public eColorSchemePart ExpandFillColorSchemePart { get; set; }
		public Color ExpandLineColor { get; set; }
		public eColorSchemePart ExpandLineColorSchemePart { get; set; }
		public Color GripDarkColor { get; set; }
		public eColorSchemePart GripDarkColorSchemePart { get; set; }
		public Color GripLightColor { get; set; }
		public eColorSchemePart GripLightColorSchemePart { get; set; }
		public Color HotBackColor { get; set; }
		public Color HotBackColor2 { get; set; }
		public eColorSchemePart HotBackColorSchemePart { get; set; }
		public eColorSchemePart HotBackColor2SchemePart { get; set; }
		public Color HotExpandFillColor { get; set; }
		public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
		public Color HotExpandLineColor { get; set; }
		public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
		public Color HotGripDarkColor { get; set; }
		public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
		public Color HotGripLightColor { get; set; }
		public eColorSchemePart HotGripLightColorSchemePart { get; set; }
	}
}

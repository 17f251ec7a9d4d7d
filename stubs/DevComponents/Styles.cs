// Stand-in for the DevComponents control suite (not served here): the style objects the editor sets on
// panels, trees, tab controls and explorer bar groups. Written from the editor's calls; the values are
// taken and kept, they do not change how the stand-in controls draw.

using System.Collections.Generic;
using System.Drawing;

namespace DevComponents.DotNetBar
{
	// a named style for tree nodes, cells, column headers and group titles
	public class ElementStyle
	{
		public string Name = "";
		public string Description = "";
		public string Class = "";
		public Font Font;
		public Color BackColor = Color.Empty;
		public Color BackColor2 = Color.Empty;
		public eColorSchemePart BackColorSchemePart;
		public eColorSchemePart BackColor2SchemePart;
		public int BackColorGradientAngle;
		public Color TextColor = Color.Empty;
		public eColorSchemePart TextColorSchemePart;
		public Color TextShadowColor = Color.Empty;
		public eStyleTextAlignment TextAlignment;
		public eStyleTextAlignment TextLineAlignment;
		public Color BorderColor = Color.Empty;
		public eColorSchemePart BorderColorSchemePart;
		public eStyleBorderType BorderLeft, BorderRight, BorderTop, BorderBottom;
		public int BorderLeftWidth, BorderRightWidth, BorderTopWidth, BorderBottomWidth;
		public Color BorderLeftColor = Color.Empty, BorderRightColor = Color.Empty, BorderTopColor = Color.Empty, BorderBottomColor = Color.Empty;
		public int CornerDiameter;
		public eCornerType CornerType, CornerTypeTopLeft, CornerTypeTopRight;
		public int MarginLeft;
		public int PaddingLeft, PaddingRight, PaddingTop, PaddingBottom;
	}

	// one colour of a panel style: either a plain colour or a part of the colour scheme
	public class PanelStyleColor
	{
		public Color Color = Color.Empty;
		public eColorSchemePart ColorSchemePart;
	}

	// the Style of PanelEx, PanelDockContainer and TabControlPanel
	public class PanelStyle
	{
		public PanelStyleColor BackColor1 = new PanelStyleColor();
		public PanelStyleColor BackColor2 = new PanelStyleColor();
		public PanelStyleColor BorderColor = new PanelStyleColor();
		public PanelStyleColor ForeColor = new PanelStyleColor();
		public StringAlignment Alignment;
		public int GradientAngle;
		public eBorderType Border;
		public eBorderSide BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Top | eBorderSide.Bottom;
		public eBackgroundImagePosition BackgroundImagePosition;
	}

	// one stop of a gradient: a colour at a position between 0 and 1
	public class BackgroundColorBlend
	{
		public Color Color;
		public float Position;

		public BackgroundColorBlend(Color color, float position)
		{
			Color = color;
			Position = position;
		}
	}

	// the ColorScheme of PanelEx, ButtonX and TabControl
	public class ColorScheme
	{
		public int DockSiteBackColorGradientAngle;
		public Color ItemDesignTimeBorder = Color.Empty;
		public Color TabBackground = Color.Empty;
		public Color TabBackground2 = Color.Empty;
		public List<BackgroundColorBlend> TabItemBackgroundColorBlend = new List<BackgroundColorBlend>();
		public List<BackgroundColorBlend> TabItemHotBackgroundColorBlend = new List<BackgroundColorBlend>();
		public List<BackgroundColorBlend> TabItemSelectedBackgroundColorBlend = new List<BackgroundColorBlend>();
	}
}

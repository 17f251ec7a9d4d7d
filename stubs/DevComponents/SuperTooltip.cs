// Stand-in for the DevComponents control suite (not served here): SuperTooltip, a tooltip with a
// header, a body with an image and a footer, shown when the pointer rests on a control, a tree node or
// a bar item. Written from the editor's calls; it is drawn in the system's tooltip colours, whatever
// colour is chosen.

using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public class SuperTooltipInfo
	{
		public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
			: this(headerText, footerText, bodyText, bodyImage, footerImage, color, true, false, Size.Empty)
		{
		}

		public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color,
			bool headerVisible, bool footerVisible, Size customSize)
		{
			HeaderText = headerText ?? "";
			FooterText = footerText ?? "";
			BodyText = bodyText ?? "";
			BodyImage = bodyImage;
			FooterImage = footerImage;
			HeaderVisible = headerVisible;
			FooterVisible = footerVisible;
			CustomSize = customSize;
		}

		internal string HeaderText, FooterText, BodyText;
		internal Image BodyImage, FooterImage;
		internal bool HeaderVisible, FooterVisible;
		internal Size CustomSize;
	}

	public class SuperTooltipEventArgs : EventArgs
	{
		public SuperTooltipEventArgs(object source)
		{
			Source = source;
		}
		public object Source { get; private set; }
		public bool Cancel { get; set; }
	}

	public delegate void SuperTooltipEventHandler(object sender, SuperTooltipEventArgs e);

	public class SuperTooltip : Component
	{
		class Entry
		{
			public SuperTooltip Owner;
			public SuperTooltipInfo Info;
		}

		// every component that has a tooltip, held weakly (tree nodes come and go)
		static readonly ConditionalWeakTable<Component, Entry> entries = new ConditionalWeakTable<Component, Entry>();
		// one owner-drawn Windows Forms tooltip shows them all (it takes no focus)
		static ToolTip tip;
		static Control tipHost;
		static SuperTooltipInfo tipInfo;
		static Font tipFont, tipBold;
		static Size tipMinimum;
		static Rectangle headerRect, bodyRect, imageRect, footerRect;

		public event SuperTooltipEventHandler BeforeTooltipDisplay;

		public Font DefaultFont { get; set; }
		public SuperTooltipInfo DefaultTooltipSettings { get; set; }
		public string LicenseKey { get; set; }
		public Size MinimumTooltipSize { get; set; }
		public bool PositionBelowControl { get; set; }

		public void SetSuperTooltip(Component component, SuperTooltipInfo info)
		{
			Entry entry;
			if (!entries.TryGetValue(component, out entry))
			{
				entry = new Entry();
				entries.Add(component, entry);
				Control c = component as Control;
				if (c != null)
				{
					c.MouseHover += delegate { ShowTooltip(c, c); };
					c.MouseLeave += delegate { HideTooltip(); };
					c.MouseDown += delegate { HideTooltip(); };
				}
			}
			entry.Owner = this;
			entry.Info = info;
		}

		// Shows the tooltip of a component (a control, a tree node, or a bar item whose bar calls this
		// when the pointer rests on the item), near the pointer or below the host control.
		internal static void ShowTooltip(Component component, Control host)
		{
			Entry entry;
			if (!entries.TryGetValue(component, out entry) || entry.Info == null)
				return;
			// Mono's ToolTip shows only over a control inside a form (a bar just taken off its form has none)
			if (!(host.TopLevelControl is Form))
				return;
			SuperTooltip owner = entry.Owner;
			SuperTooltipEventArgs e = new SuperTooltipEventArgs(component);
			if (owner.BeforeTooltipDisplay != null)
				owner.BeforeTooltipDisplay(owner, e);
			if (e.Cancel)
				return;
			if (tip == null)
			{
				tip = new ToolTip();
				tip.OwnerDraw = true;
				tip.Popup += delegate(object sender, PopupEventArgs pe) { pe.ToolTipSize = LayoutTip(); };
				tip.Draw += delegate(object sender, DrawToolTipEventArgs de) { DrawTip(de.Graphics, de.Bounds); };
			}
			HideTooltip();
			Point at = owner.PositionBelowControl && component == host
				? new Point(0, host.Height + 2)
				: host.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y + 20));
			tipInfo = entry.Info;
			tipFont = owner.DefaultFont ?? SystemFonts.DefaultFont;
			if (tipBold != null)
				tipBold.Dispose();
			tipBold = new Font(tipFont, FontStyle.Bold);
			tipMinimum = owner.MinimumTooltipSize;
			tipHost = host;
			// gone after a while, as a dialog opened meanwhile keeps the pointer from leaving
			tip.Show(tipInfo.HeaderText.Length > 0 ? tipInfo.HeaderText : " ", host, at, tip.AutoPopDelay);
		}

		internal static void HideTooltip()
		{
			if (tip != null && tipHost != null && !tipHost.IsDisposed)
				tip.Hide(tipHost);
			tipHost = null;
		}

		// places header, body image, body and footer; returns the tooltip's size
		static Size LayoutTip()
		{
			const int pad = 6, maxWidth = 300;
			TextFormatFlags f = TextFormatFlags.WordBreak;
			int y = pad, width = 0;
			headerRect = bodyRect = imageRect = footerRect = Rectangle.Empty;
			if (tipInfo.HeaderVisible && tipInfo.HeaderText.Length > 0)
			{
				Size s = TextRenderer.MeasureText(Markup.Plain(tipInfo.HeaderText), tipBold, new Size(maxWidth, 0), f);
				headerRect = new Rectangle(pad, y, s.Width, s.Height);
				y += s.Height + pad;
				width = s.Width;
			}
			int x = pad;
			if (tipInfo.BodyImage != null)
			{
				imageRect = new Rectangle(pad, y, tipInfo.BodyImage.Width, tipInfo.BodyImage.Height);
				x += imageRect.Width + pad;
			}
			Size bs = tipInfo.BodyText.Length > 0 ? TextRenderer.MeasureText(Markup.Plain(tipInfo.BodyText), tipFont, new Size(maxWidth, 0), f) : Size.Empty;
			bodyRect = new Rectangle(x, y, bs.Width, bs.Height);
			width = Math.Max(width, bodyRect.Right - pad);
			y += Math.Max(bs.Height, imageRect.Height) + pad;
			if (tipInfo.FooterVisible && tipInfo.FooterText.Length > 0)
			{
				Size s = TextRenderer.MeasureText(Markup.Plain(tipInfo.FooterText), tipFont, new Size(maxWidth, 0), f);
				footerRect = new Rectangle(pad, y, s.Width, s.Height);
				y += s.Height + pad;
				width = Math.Max(width, s.Width);
			}
			if (tipInfo.CustomSize.Width > 0 && tipInfo.CustomSize.Height > 0)
				return tipInfo.CustomSize;
			return new Size(Math.Max(width + 2 * pad, tipMinimum.Width), Math.Max(y, tipMinimum.Height));
		}

		static void DrawTip(Graphics g, Rectangle bounds)
		{
			g.FillRectangle(SystemBrushes.Info, bounds);
			g.DrawRectangle(SystemPens.WindowFrame, 0, 0, bounds.Width - 1, bounds.Height - 1);
			if (tipInfo == null)
				return;
			TextFormatFlags f = TextFormatFlags.WordBreak;
			if (!headerRect.IsEmpty)
				TextRenderer.DrawText(g, Markup.Plain(tipInfo.HeaderText), tipBold, headerRect, SystemColors.InfoText, f);
			if (tipInfo.BodyImage != null)
				g.DrawImage(tipInfo.BodyImage, imageRect);
			if (!bodyRect.IsEmpty)
				TextRenderer.DrawText(g, Markup.Plain(tipInfo.BodyText), tipFont, bodyRect, SystemColors.InfoText, f);
			if (!footerRect.IsEmpty)
			{
				g.DrawLine(SystemPens.ControlDark, 4, footerRect.Top - 3, bounds.Width - 5, footerRect.Top - 3);
				TextRenderer.DrawText(g, Markup.Plain(tipInfo.FooterText), tipFont, footerRect, SystemColors.InfoText, f);
			}
		}
	}
}

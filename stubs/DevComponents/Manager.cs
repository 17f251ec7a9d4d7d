// Stand-in for the DevComponents control suite (not served here): the bar manager of a form (its dock sites,
// bars, shortcuts, item and popup events, and the layout string the editor keeps in the registry), the
// balloon tip, and the colour-scheme members the editor sets. Written from the editor's calls.

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	// the bars of a manager, also found by name
	public class BarCollection : ReadOnlyCollection<Bar>
	{
		internal BarCollection(IList<Bar> bars) : base(bars)
		{
		}

		public Bar this[string name]
		{
			get { return this.FirstOrDefault(b => b.Name == name); }
		}
	}

	public class DotNetBarManager : Component
	{
		public delegate void PopupOpenEventHandler(object sender, PopupOpenEventArgs e);

		static readonly List<DotNetBarManager> managers = new List<DotNetBarManager>();
		static bool filterAdded;
		readonly List<Bar> bars = new List<Bar>();
		readonly List<eShortcut> autoDispatchShortcuts = new List<eShortcut>();
		DockSite top, bottom, left, right, toolbarTop, toolbarBottom, toolbarLeft, toolbarRight;
		bool suspended;

		public DotNetBarManager(IContainer container)
		{
			container.Add(this);
			managers.Add(this);
			if (!filterAdded)
			{
				Application.AddMessageFilter(new ShortcutFilter());
				filterAdded = true;
			}
		}

		public event EventHandler ItemClick;
		public event PopupOpenEventHandler PopupOpen;
		public event EventHandler PopupShowing;
		public event EventHandler PopupClose;
		// raised for a dock item without a control when a layout is applied
		public event EventHandler ContainerLoadControl;

		public DockSite TopDockSite { get { return top; } set { top = Attach(value); } }
		public DockSite BottomDockSite { get { return bottom; } set { bottom = Attach(value); } }
		public DockSite LeftDockSite { get { return left; } set { left = Attach(value); } }
		public DockSite RightDockSite { get { return right; } set { right = Attach(value); } }
		public DockSite ToolbarTopDockSite { get { return toolbarTop; } set { toolbarTop = Attach(value); } }
		public DockSite ToolbarBottomDockSite { get { return toolbarBottom; } set { toolbarBottom = Attach(value); } }
		public DockSite ToolbarLeftDockSite { get { return toolbarLeft; } set { toolbarLeft = Attach(value); } }
		public DockSite ToolbarRightDockSite { get { return toolbarRight; } set { toolbarRight = Attach(value); } }

		public BarCollection Bars { get { return new BarCollection(bars.ToList()); } }
		// shortcuts left to a focused text box or combo box rather than dispatched to the items
		public List<eShortcut> AutoDispatchShortcuts { get { return autoDispatchShortcuts; } }
		public Form ParentForm { get; set; }
		public ImageList Images { get; set; }
		public eDotNetBarStyle Style { get; set; }
		public string DefinitionName { get; set; }
		public bool AllowUserBarCustomize { get; set; }
		public bool AlwaysShowFullMenus { get; set; }
		public bool EnableFullSizeDock { get; set; }
		public bool IgnoreF10Key { get; set; }
		public bool MdiSystemItemVisible { get; set; }
		public bool ShowCustomizeContextMenu { get; set; }
		public bool ShowResetButton { get; set; }
		public string LicenseKey { get; set; }

		// holds the layout of the dock sites while true
		public bool SuspendLayout
		{
			get { return suspended; }
			set
			{
				if (suspended == value)
					return;
				suspended = value;
				foreach (DockSite site in Sites)
				{
					if (value)
						site.SuspendLayout();
					else
						site.ResumeLayout(true);
				}
			}
		}

		// the layout of the bars: for each named bar whether it shows, its selected tab and its size
		public string LayoutDefinition
		{
			get
			{
				StringBuilder layout = new StringBuilder();
				foreach (Bar bar in bars.Where(b => b.Name.Length > 0))
					layout.AppendFormat("{0},{1},{2},{3},{4};", bar.Name, bar.Shown ? 1 : 0, bar.SelectedDockTab, bar.Width, bar.Height);
				return layout.ToString();
			}
			set
			{
				// the sites share out their length once all sizes are in, not after each bar (which
				// squeezed the bars set first)
				foreach (DockSite site in Sites)
					site.SuspendLayout();
				foreach (string entry in (value ?? "").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
				{
					string[] parts = entry.Split(',');
					Bar bar = parts.Length == 5 ? Bars[parts[0]] : null;
					int tab, width, height;
					if (bar == null || !int.TryParse(parts[2], out tab) || !int.TryParse(parts[3], out width) || !int.TryParse(parts[4], out height))
						continue;
					bar.Size = new Size(width, height);
					bar.SelectedDockTab = tab;
					bar.Visible = parts[1] == "1";
					foreach (DockContainerItem item in bar.Items.OfType<DockContainerItem>().Where(i => i.Control == null))
					{
						if (ContainerLoadControl != null)
							ContainerLoadControl(item, EventArgs.Empty);
					}
				}
				foreach (DockSite site in Sites)
					site.ResumeLayout(true);
			}
		}

		// the whole definition of the bars is their layout here
		public string Definition
		{
			get { return LayoutDefinition; }
			set { LayoutDefinition = value; }
		}

		public void RemoveBar(Bar bar)
		{
			bars.Remove(bar);
			bar.owner = null;
			if (bar.Parent != null)
				bar.Parent.Controls.Remove(bar);
		}

		protected override void Dispose(bool disposing)
		{
			managers.Remove(this);
			base.Dispose(disposing);
		}

		IEnumerable<DockSite> Sites
		{
			get { return new DockSite[] { top, bottom, left, right, toolbarTop, toolbarBottom, toolbarLeft, toolbarRight }.Where(s => s != null); }
		}

		DockSite Attach(DockSite site)
		{
			if (site != null)
			{
				site.Manager = this;
				foreach (Bar bar in site.Controls.OfType<Bar>().Where(b => b.owner == null))
					Claim(bar);
			}
			return site;
		}

		internal void Claim(Bar bar)
		{
			bar.owner = this;
			if (!bars.Contains(bar))
				bars.Add(bar);
		}

		internal void OnItemClick(BaseItem item)
		{
			if (ItemClick != null)
				ItemClick(item, EventArgs.Empty);
		}

		internal void OnPopupOpen(BaseItem item)
		{
			if (PopupOpen != null)
				PopupOpen(item, new PopupOpenEventArgs());
			if (PopupShowing != null)
				PopupShowing(item, EventArgs.Empty);
		}

		internal void OnPopupClose(BaseItem item)
		{
			if (PopupClose != null)
				PopupClose(item, EventArgs.Empty);
		}

		Form Form
		{
			get { return ParentForm ?? Sites.Select(s => s.FindForm()).FirstOrDefault(f => f != null); }
		}

		// a text box or combo box keeps the listed editing keys; anywhere else (the code editor's rich text
		// box among them) a shortcut goes to the item that has it
		internal bool DispatchShortcut(eShortcut key, Control focused)
		{
			if (autoDispatchShortcuts.Contains(key) && (focused is TextBox || focused is ComboBox))
				return false;
			// visible items first, then hidden ones
			for (int pass = 0; pass < 2; pass++)
			{
				foreach (Bar bar in bars)
				{
					ButtonItem item = bar.FindShortcut(key, pass == 1);
					if (item != null)
					{
						item.RaiseClick();
						return true;
					}
				}
			}
			return false;
		}

		// a key pressed anywhere in a form goes to the managers of that form and then of the forms around it
		class ShortcutFilter : IMessageFilter
		{
			const int WM_KEYDOWN = 0x100, WM_SYSKEYDOWN = 0x104;

			public bool PreFilterMessage(ref Message m)
			{
				if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
					return false;
				eShortcut key = (eShortcut)(((Keys)(int)m.WParam.ToInt64() & Keys.KeyCode) | Control.ModifierKeys);
				Control focused = Control.FromChildHandle(m.HWnd);
				for (Control c = focused; c != null; c = c.Parent)
				{
					if (!(c is Form))
						continue;
					foreach (DotNetBarManager manager in managers.ToArray())
					{
						if (manager.Form == c && manager.DispatchShortcut(key, focused))
							return true;
					}
				}
				return false;
			}
		}
	}

	public static class RibbonPredefinedColorSchemes
	{
		// repaints the form with the colour table now set on the renderer
		public static void ApplyOffice2007ColorTable(Control form)
		{
			form.Invalidate(true);
		}
	}

	// a tip with a caption that shows by an item and closes after a time or when clicked
	public class Balloon : Form
	{
		string captionText = "";
		bool takeFocus;
		Timer closeTimer;

		public Balloon()
		{
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			BackColor = SystemColors.Info;
			ForeColor = SystemColors.InfoText;
		}

		public string CaptionText { get { return captionText; } set { captionText = value ?? ""; Invalidate(); } }
		public eBallonStyle Style { get; set; }
		public eAlertAnimation AlertAnimation { get; set; }
		public bool AutoClose { get; set; }
		// seconds
		public int AutoCloseTimeOut { get; set; }

		Font CaptionFont { get { return new Font(Font, FontStyle.Bold); } }

		// sizes the balloon to its caption and text
		public void AutoResize()
		{
			using (Font bold = CaptionFont)
			{
				Size head = TextRenderer.MeasureText(captionText, bold);
				Size body = TextRenderer.MeasureText(Text, Font, new Size(300, 0), TextFormatFlags.WordBreak);
				ClientSize = new Size(Math.Max(head.Width, body.Width) + 16, head.Height + body.Height + 20);
			}
		}

		// shows the balloon under the item (or at the mouse when the item is not on screen)
		public void Show(BaseItem item, bool setFocus)
		{
			ToolStripItem view = item == null ? null : item.view;
			Location = view != null && view.Owner != null && view.Owner.IsHandleCreated
				? view.Owner.PointToScreen(new Point(view.Bounds.Left, view.Bounds.Bottom))
				: Cursor.Position;
			takeFocus = setFocus;
			if (AutoClose && AutoCloseTimeOut > 0)
			{
				closeTimer = new Timer();
				closeTimer.Interval = AutoCloseTimeOut * 1000;
				closeTimer.Tick += delegate { closeTimer.Stop(); Close(); };
				closeTimer.Start();
			}
			Show();
		}

		protected override bool ShowWithoutActivation { get { return !takeFocus; } }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (Font bold = CaptionFont)
			{
				int headHeight = TextRenderer.MeasureText(captionText, bold).Height;
				TextRenderer.DrawText(e.Graphics, captionText, bold, new Point(8, 6), ForeColor);
				TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(8, 12 + headHeight, ClientSize.Width - 16, ClientSize.Height - headHeight - 14), ForeColor, TextFormatFlags.WordBreak);
			}
			e.Graphics.DrawRectangle(SystemPens.WindowFrame, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && closeTimer != null)
				closeTimer.Dispose();
			base.Dispose(disposing);
		}
	}

	public class Splitter : System.Windows.Forms.Splitter
	{
	}
}

namespace DevComponents.DotNetBar.Rendering
{
	public static class GlobalManager
	{
		static readonly Office2007Renderer renderer = new Office2007Renderer();

		public static Office2007Renderer Renderer { get { return renderer; } }
	}

	public class Office2007Renderer
	{
		public Office2007ColorTable ColorTable { get; set; }
	}

	// the colours of one scheme; the stand-in controls draw in the system colours whatever the scheme
	public class Office2007ColorTable
	{
		public Office2007ColorTable(eOffice2007ColorScheme scheme)
		{
		}
	}
}

// Stand-in for the DevComponents control suite (not served here): bars, dock sites and the panels docked in
// them. Written from the editor's calls. A Bar shows its items on a Windows Forms MenuStrip or ToolStrip, or,
// with LayoutType DockContainer, shows the control of its selected DockContainerItem under a caption, with
// tabs to switch when it holds several. A DockSite lays out the bars put in it along its side.

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public class Bar : Control, ISupportInitialize
	{
		// the hidden item that holds the bar's items, so that every item has a parent
		class RootItem : BaseItem
		{
			readonly Bar bar;

			public RootItem(Bar bar)
			{
				this.bar = bar;
			}

			internal override Bar ContainerBar { get { return bar; } }

			internal override void SubItemsChanged()
			{
				bar.RebuildItems();
			}

			internal override void RebuildSubViews()
			{
				bar.RebuildItems();
			}
		}

		readonly RootItem root;
		ToolStrip strip;
		Label caption;
		ToolStrip tabs;
		bool initializing;
		bool shown = true;
		bool menuBar;
		bool autoSyncBarCaption;
		eLayoutType layoutType;
		int selectedDockTab;
		internal DotNetBarManager owner;

		public Bar()
		{
			root = new RootItem(this);
		}

		public SubItemsCollection Items { get { return root.SubItems; } }
		public eLayoutType LayoutType { get { return layoutType; } set { layoutType = value; RebuildItems(); } }
		public bool MenuBar { get { return menuBar; } set { menuBar = value; RebuildItems(); } }
		public int SelectedDockTab { get { return selectedDockTab; } set { selectedDockTab = value; RebuildItems(); } }
		public bool AutoSyncBarCaption { get { return autoSyncBarCaption; } set { autoSyncBarCaption = value; RebuildItems(); } }
		// bars never float in this stand-in
		public eBarState BarState { get { return eBarState.Docked; } }
		public int DockLine { get; set; }
		public int DockOffset { get; set; }
		public eDockSide DockSide { get; set; }
		public bool Stretch { get; set; }
		public eBarType BarType { get; set; }
		public ImageList Images { get; set; }
		public eBarImageSize ImageSize { get; set; }
		public eDotNetBarStyle Style { get; set; }
		public eGrabHandleStyle GrabHandleStyle { get; set; }
		public bool AlwaysDisplayDockTab { get; set; }
		public bool AntiAlias { get; set; }
		public bool AutoHide { get; set; }
		public bool CanAutoHide { get; set; }
		public bool CanCustomize { get; set; }
		public bool CanDockBottom { get; set; }
		public bool CanDockLeft { get; set; }
		public bool CanDockRight { get; set; }
		public bool CanDockTab { get; set; }
		public bool CanDockTop { get; set; }
		public bool CanReorderTabs { get; set; }
		public bool CanUndock { get; set; }
		public bool FadeEffect { get; set; }
		public bool RoundCorners { get; set; }
		public bool SaveLayoutChanges { get; set; }

		public BaseItem GetItem(string name)
		{
			return root.Find(name);
		}

		public void RecalcLayout()
		{
			RebuildItems();
			PerformLayout();
		}

		public void BeginInit()
		{
			initializing = true;
		}

		public void EndInit()
		{
			initializing = false;
			RebuildItems();
		}

		internal bool Shown { get { return shown; } }

		internal DotNetBarManager Manager
		{
			get
			{
				if (owner != null)
					return owner;
				for (Control c = Parent; c != null; c = c.Parent)
				{
					DockSite site = c as DockSite;
					if (site != null && site.Manager != null)
						return site.Manager;
				}
				return null;
			}
		}

		internal ButtonItem FindShortcut(eShortcut key, bool hidden)
		{
			return root.FindShortcut(key, hidden);
		}

		protected override void SetVisibleCore(bool value)
		{
			shown = value;
			base.SetVisibleCore(value);
			if (Parent != null)
				Parent.PerformLayout();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (caption != null)
				RebuildItems();
		}

		public override Size GetPreferredSize(Size proposedSize)
		{
			return strip != null ? strip.GetPreferredSize(Size.Empty) : Size;
		}

		// --- showing the items ---

		internal void RebuildItems()
		{
			if (initializing)
				return;
			if (layoutType == eLayoutType.DockContainer)
				BuildDockContainer();
			else
				BuildStrip();
			if (Parent != null)
				Parent.PerformLayout();
		}

		internal virtual void ConfigureStrip(ToolStrip toolStrip)
		{
		}

		void BuildStrip()
		{
			if (strip == null || (strip is MenuStrip) != menuBar)
			{
				if (strip != null)
					Controls.Remove(strip);
				strip = menuBar ? new MenuStrip() : new ToolStrip();
				strip.GripStyle = ToolStripGripStyle.Hidden;
				strip.Dock = DockStyle.Fill;
				// Mono fails painting the overflow button of a strip with no room for it
				strip.CanOverflow = false;
				Controls.Add(strip);
				strip.BringToFront();
			}
			ConfigureStrip(strip);
			BaseItem.Fill(strip.Items, root.SubItems, menuBar);
		}

		List<DockContainerItem> DockItems()
		{
			List<DockContainerItem> list = new List<DockContainerItem>();
			foreach (BaseItem item in root.SubItems)
			{
				DockContainerItem dock = item as DockContainerItem;
				if (dock != null && dock.Visible)
					list.Add(dock);
			}
			return list;
		}

		internal DockContainerItem SelectedDockItem
		{
			get
			{
				List<DockContainerItem> docks = DockItems();
				return docks.Count == 0 ? null : docks[Math.Max(0, Math.Min(selectedDockTab, docks.Count - 1))];
			}
		}

		internal void SelectDockItem(DockContainerItem item)
		{
			int index = DockItems().IndexOf(item);
			if (index >= 0)
				SelectedDockTab = index;
		}

		// a caption on top, the selected item's control in the middle, a tab per item at the bottom
		void BuildDockContainer()
		{
			if (strip != null)
			{
				Controls.Remove(strip);
				strip = null;
			}
			if (caption == null)
			{
				caption = new Label();
				caption.Dock = DockStyle.Top;
				caption.Height = 20;
				caption.TextAlign = ContentAlignment.MiddleLeft;
				caption.BackColor = SystemColors.ActiveCaption;
				caption.ForeColor = SystemColors.ActiveCaptionText;
				tabs = new ToolStrip();
				tabs.Dock = DockStyle.Bottom;
				tabs.GripStyle = ToolStripGripStyle.Hidden;
				Controls.Add(caption);
				Controls.Add(tabs);
			}
			List<DockContainerItem> docks = DockItems();
			DockContainerItem selected = SelectedDockItem;
			// a tab chosen from the overflow list: the list closes before its items go (Mono leaves it open)
			tabs.OverflowButton.HideDropDown();
			tabs.Items.Clear();
			foreach (DockContainerItem item in docks)
			{
				DockContainerItem tabItem = item;
				ToolStripButton tab = new ToolStripButton(item.Text, item.Image);
				tab.Checked = item == selected;
				tab.ToolTipText = item.Tooltip;
				tab.Click += delegate { SelectDockItem(tabItem); };
				tabs.Items.Add(tab);
			}
			tabs.Visible = docks.Count > 1;
			foreach (BaseItem item in root.SubItems)
			{
				DockContainerItem dock = item as DockContainerItem;
				if (dock == null || dock.Control == null)
					continue;
				Control control = dock.Control;
				if (control.Parent != this)
					Controls.Add(control);
				control.Dock = DockStyle.Fill;
				control.Visible = dock == selected;
				if (dock == selected)
					control.BringToFront();
			}
			caption.Text = autoSyncBarCaption && selected != null ? selected.Text : Text;
		}
	}

	// a bar of items with a title under them
	public class RibbonBar : Bar
	{
		readonly Label title = new Label();

		public RibbonBar()
		{
			TitleStyle = new ElementStyle();
			TitleStyleMouseOver = new ElementStyle();
			title.Dock = DockStyle.Bottom;
			title.Height = 18;
			title.TextAlign = ContentAlignment.MiddleCenter;
			title.BackColor = SystemColors.ControlDark;
			title.ForeColor = SystemColors.ControlLightLight;
			Controls.Add(title);
		}

		public eOrientation LayoutOrientation { get; set; }
		public bool AutoOverflowEnabled { get; set; }
		public bool AutoSizeItems { get; set; }
		public bool ResizeItemsToFit { get; set; }
		public ElementStyle TitleStyle { get; private set; }
		public ElementStyle TitleStyleMouseOver { get; private set; }
		public string LicenseKey { get; set; }

		internal override void ConfigureStrip(ToolStrip toolStrip)
		{
			toolStrip.LayoutStyle = LayoutOrientation == eOrientation.Vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			title.Text = Text;
		}
	}

	// holds the items whose sub items pop up as context menus (ButtonItem.PopupMenu); never shown itself
	public class ContextMenuBar : Bar
	{
		public ContextMenuBar()
		{
			Visible = false;
		}
	}

	// one tab of a dock bar: shows its control while selected
	public class DockContainerItem : BaseItem
	{
		Control control;

		public Control Control { get { return control; } set { control = value; Apply(); } }
		public Size DefaultFloatingSize { get; set; }
		public bool GlobalItem { get; set; }

		internal override bool IsDisplayed()
		{
			Bar bar = ContainerBar;
			return bar != null && bar.Shown && bar.SelectedDockItem == this;
		}

		// showing the item selects its tab and shows its bar
		internal override void SetDisplayed(bool value)
		{
			Bar bar = ContainerBar;
			if (!value || bar == null)
				return;
			bar.SelectDockItem(this);
			bar.Visible = true;
		}

		internal override void Apply()
		{
			Bar bar = ContainerBar;
			if (bar != null && bar.LayoutType == eLayoutType.DockContainer)
				bar.RebuildItems();
		}

		internal override void AddViews(List<ToolStripItem> list, bool inMenu)
		{
		}
	}

	public class PanelDockContainer : Panel
	{
		public PanelDockContainer()
		{
			Style = new PanelStyle();
		}

		public PanelStyle Style { get; private set; }
		public eDotNetBarStyle ColorSchemeStyle { get; set; }
	}

	public abstract class DocumentBaseContainer
	{
	}

	// a bar placed in a dock site, with its size
	public class DocumentBarContainer : DocumentBaseContainer
	{
		internal readonly Bar Bar;
		internal readonly Size Size;

		public DocumentBarContainer(Bar bar, int width, int height)
		{
			Bar = bar;
			Size = new Size(width, height);
		}
	}

	// the bars of a dock site, in order (the site lays them out along its side, whatever the orientation)
	public class DocumentDockContainer
	{
		internal readonly List<DocumentBaseContainer> Documents = new List<DocumentBaseContainer>();

		public DocumentDockContainer()
		{
		}

		public DocumentDockContainer(DocumentBaseContainer[] documents, eOrientation orientation)
		{
			Documents.AddRange(documents);
		}
	}

	// an edge of a form holding bars: tool bars in rows, or dock bars side by side along the edge, which the
	// user can make wider or narrower by dragging the strip on the site's inner edge
	public class DockSite : Control
	{
		const int SplitWidth = 3;
		internal DotNetBarManager Manager;
		DocumentDockContainer documents;
		bool panels;
		int dragStart;
		int dragExtent = -1;

		public DocumentDockContainer DocumentDockContainer
		{
			get { return documents; }
			set
			{
				documents = value;
				if (value != null)
				{
					foreach (DocumentBarContainer document in value.Documents.OfType<DocumentBarContainer>())
						document.Bar.Size = document.Size;
				}
				PerformLayout();
			}
		}

		public void RecalcLayout()
		{
			PerformLayout();
		}

		bool Side { get { return Dock == DockStyle.Left || Dock == DockStyle.Right; } }

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			Bar bar = e.Control as Bar;
			if (bar != null && bar.owner == null && Manager != null)
				Manager.Claim(bar);
			PerformLayout();
		}

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			base.OnControlRemoved(e);
			PerformLayout();
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			List<Bar> bars = new List<Bar>();
			if (documents != null)
			{
				foreach (DocumentBarContainer document in documents.Documents.OfType<DocumentBarContainer>())
				{
					if (document.Bar.Parent == this && document.Bar.Shown)
						bars.Add(document.Bar);
				}
			}
			foreach (Control c in Controls)
			{
				Bar bar = c as Bar;
				if (bar != null && bar.Shown && !bars.Contains(bar))
					bars.Add(bar);
			}
			panels = bars.Exists(b => b.LayoutType == eLayoutType.DockContainer);
			if (panels)
				LayoutPanels(bars);
			else
				LayoutToolbars(bars);
		}

		void SetExtent(int extent)
		{
			if (Side && Width != extent)
				Width = extent;
			else if (!Side && Height != extent)
				Height = extent;
		}

		// rows by DockLine, left to right by DockOffset; a Stretch bar has a row to itself, and a bar that
		// does not fit goes on to the next row
		void LayoutToolbars(List<Bar> bars)
		{
			int x = 0, y = 0, lineHeight = 0, line = int.MinValue;
			bool rowFull = false;
			foreach (Bar bar in bars.OrderBy(b => b.DockLine).ThenBy(b => b.DockOffset))
			{
				Size size = bar.GetPreferredSize(Size.Empty);
				if (bar.DockLine != line || (x > 0 && (rowFull || bar.Stretch || x + size.Width > Width)))
				{
					y += lineHeight;
					x = 0;
					lineHeight = 0;
					line = bar.DockLine;
				}
				int width = bar.Stretch ? Math.Max(size.Width, Width) : size.Width;
				bar.SetBounds(x, y, width, size.Height);
				x += width;
				rowFull = bar.Stretch;
				lineHeight = Math.Max(lineHeight, size.Height);
			}
			SetExtent(y + lineHeight);
		}

		// the bars share the length of the site in proportion to their sizes; the site is as deep as its
		// deepest bar plus the strip to drag
		void LayoutPanels(List<Bar> bars)
		{
			bool side = Side;
			int depth = bars.Max(b => side ? b.Width : b.Height);
			SetExtent(depth + SplitWidth);
			Rectangle area = ClientRectangle;
			if (side)
				area.Width = depth;
			else
				area.Height = depth;
			if (Dock == DockStyle.Right)
				area.X = SplitWidth;
			else if (Dock == DockStyle.Bottom)
				area.Y = SplitWidth;
			int length = side ? area.Height : area.Width;
			int total = bars.Sum(b => Math.Max(1, side ? b.Height : b.Width));
			int used = 0;
			for (int i = 0; i < bars.Count; i++)
			{
				Bar bar = bars[i];
				int share = i == bars.Count - 1 ? length - used : length * Math.Max(1, side ? bar.Height : bar.Width) / total;
				if (side)
					bar.SetBounds(area.X, area.Y + used, area.Width, share);
				else
					bar.SetBounds(area.X + used, area.Y, share, area.Height);
				used += share;
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (!panels || e.Button != MouseButtons.Left)
				return;
			dragStart = Side ? MousePosition.X : MousePosition.Y;
			dragExtent = (Side ? Width : Height) - SplitWidth;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			Cursor = !panels ? Cursors.Default : Side ? Cursors.VSplit : Cursors.HSplit;
			if (dragExtent < 0 || e.Button != MouseButtons.Left)
				return;
			int delta = (Side ? MousePosition.X : MousePosition.Y) - dragStart;
			if (Dock == DockStyle.Right || Dock == DockStyle.Bottom)
				delta = -delta;
			int depth = Math.Max(20, dragExtent + delta);
			foreach (Control c in Controls)
			{
				if (Side)
					c.Width = depth;
				else
					c.Height = depth;
			}
			PerformLayout();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			dragExtent = -1;
		}
	}
}

// Stand-in for the DevComponents control suite (not served here): the bar items (buttons, labels, text and
// combo boxes, check boxes, hosted controls) that the editor puts on its menus and tool bars. Written from
// the editor's calls. Each item shows itself through a Windows Forms ToolStripItem (its "view"), built by the
// bar or menu that holds it; clicks raise the item's Click and the manager's ItemClick.

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public delegate void CheckBoxChangeEventHandler(object sender, CheckBoxChangeEventArgs e);

	public class CheckBoxChangeEventArgs : EventArgs
	{
	}

	public class PopupOpenEventArgs : EventArgs
	{
	}

	public class PanelChangingEventArgs : EventArgs
	{
	}

	// the sub items of an item (and, through a hidden root item, the items of a bar)
	public class SubItemsCollection : Collection<BaseItem>
	{
		readonly BaseItem owner;

		internal SubItemsCollection(BaseItem owner)
		{
			this.owner = owner;
		}

		public void AddRange(BaseItem[] items)
		{
			foreach (BaseItem item in items)
				Items.Add(Adopt(item));
			owner.SubItemsChanged();
		}

		BaseItem Adopt(BaseItem item)
		{
			if (item.parent != null && item.parent != owner)
				item.parent.SubItems.Remove(item);
			item.parent = owner;
			return item;
		}

		protected override void InsertItem(int index, BaseItem item)
		{
			base.InsertItem(index, Adopt(item));
			owner.SubItemsChanged();
		}

		protected override void SetItem(int index, BaseItem item)
		{
			this[index].parent = null;
			base.SetItem(index, Adopt(item));
			owner.SubItemsChanged();
		}

		protected override void RemoveItem(int index)
		{
			this[index].parent = null;
			base.RemoveItem(index);
			owner.SubItemsChanged();
		}

		protected override void ClearItems()
		{
			foreach (BaseItem item in this)
				item.parent = null;
			base.ClearItems();
			owner.SubItemsChanged();
		}
	}

	// the menu of an item; closing it as the Escape key does also ends the menu's hold on the keyboard
	class ItemMenu : ContextMenuStrip
	{
		internal void Dismiss()
		{
			if (Visible)
				ProcessDialogKey(Keys.Escape);
		}
	}

	// a button with a separate arrow; Mono takes a press in strip coordinates but places the arrow's bounds
	// at the strip's top, so below the first row the arrow never opened: the press is moved to the arrow's row
	class SplitButtonView : ToolStripSplitButton
	{
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.X >= DropDownButtonBounds.Left)
				e = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y - Bounds.Top, e.Delta);
			base.OnMouseDown(e);
		}
	}

	public class BaseItem : Component
	{
		internal BaseItem parent;
		internal ToolStripItem view;
		internal int viewKind = -1;
		string name = "";
		string text = "";
		string tooltip = "";
		bool visible = true;
		bool enabled = true;
		bool beginGroup;
		Image image;
		Color foreColor = Color.Empty;
		readonly SubItemsCollection subItems;

		// the item last pressed with the mouse; menus stay open when it asks so (AutoCollapseOnClick = false)
		static BaseItem pressed;

		public BaseItem()
		{
			subItems = new SubItemsCollection(this);
			AutoCollapseOnClick = true;
		}

		public event EventHandler Click;

		public string Name { get { return name; } set { name = value ?? ""; Apply(); } }
		public string Text { get { return text; } set { text = value ?? ""; Apply(); } }
		public string Tooltip { get { return tooltip; } set { tooltip = value ?? ""; Apply(); } }
		public bool Enabled { get { return enabled; } set { enabled = value; Apply(); } }
		public Image Image { get { return image; } set { image = value; Apply(); } }
		public Color ForeColor { get { return foreColor; } set { foreColor = value; Apply(); } }
		public bool Visible { get { return visible; } set { if (visible != value) { visible = value; ParentChanged(); } } }
		public bool BeginGroup { get { return beginGroup; } set { if (beginGroup != value) { beginGroup = value; ParentChanged(); } } }
		public SubItemsCollection SubItems { get { return subItems; } }
		public BaseItem Parent { get { return parent; } }
		public object Tag { get; set; }
		public string GlobalName { get; set; }
		public int ImageIndex { get; set; }
		public Cursor Cursor { get; set; }
		public bool CanCustomize { get; set; }
		public bool AutoCollapseOnClick { get; set; }

		// true while the item is on screen; hiding it closes its popup
		public bool Displayed
		{
			get { return IsDisplayed(); }
			set { SetDisplayed(value); }
		}

		internal virtual bool IsDisplayed()
		{
			return view != null && view.Visible;
		}

		internal virtual void SetDisplayed(bool value)
		{
			if (!value)
				CloseDropDown();
		}

		internal void CloseDropDown()
		{
			ToolStripDropDownItem dd = view as ToolStripDropDownItem;
			if (dd != null)
				((ItemMenu)dd.DropDown).Dismiss();
		}

		public void RaiseClick()
		{
			if (enabled)
				OnClick();
		}

		protected virtual void OnClick()
		{
			if (Click != null)
				Click(this, EventArgs.Empty);
			DotNetBarManager manager = Manager;
			if (manager != null)
				manager.OnItemClick(this);
		}

		// shows the item again with its current state and sub items
		public void Refresh()
		{
			Apply();
			RebuildSubViews();
		}

		internal virtual Bar ContainerBar
		{
			get { return parent == null ? null : parent.ContainerBar; }
		}

		internal DotNetBarManager Manager
		{
			get
			{
				Bar bar = ContainerBar;
				return bar == null ? null : bar.Manager;
			}
		}

		// --- views ---

		// which kind of ToolStripItem the item wants where it is shown; a change makes a new view
		internal virtual int ViewKind(bool inMenu)
		{
			return inMenu ? 0 : 1;
		}

		internal virtual ToolStripItem CreateView(int kind)
		{
			return kind == 0 ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
		}

		internal ToolStripItem GetView(bool inMenu)
		{
			int kind = ViewKind(inMenu);
			if (view == null || viewKind != kind)
			{
				ToolStripDropDownItem old = view as ToolStripDropDownItem;
				if (old != null)
					old.DropDownItems.Clear();
				if (view != null && view.Owner != null)
					view.Owner.Items.Remove(view);
				view = CreateView(kind);
				viewKind = kind;
				view.Tag = this;
				Hook(view);
			}
			Apply();
			FillSubViews();
			return view;
		}

		void Hook(ToolStripItem v)
		{
			ToolStripSplitButton split = v as ToolStripSplitButton;
			if (split != null)
				split.ButtonClick += delegate { split.HideDropDown(); OnViewClick(); };
			else
				v.Click += delegate { OnViewClick(); };
			v.MouseDown += delegate { pressed = this; SuperTooltip.HideTooltip(); };
			v.MouseHover += delegate { if (v.Owner != null) SuperTooltip.ShowTooltip(this, v.Owner); };
			v.MouseLeave += delegate { SuperTooltip.HideTooltip(); };
			ToolStripDropDownItem dd = v as ToolStripDropDownItem;
			if (dd != null)
			{
				dd.DropDown = new ItemMenu();
				dd.DropDownOpening += delegate { OnPopupOpening(); };
				dd.DropDownClosed += delegate { OnPopupClosed(); };
				HookMenu(dd.DropDown);
			}
		}

		// keeps a menu open when the item clicked in it says so
		internal static void HookMenu(ToolStripDropDown menu)
		{
			menu.Opening += delegate { pressed = null; };
			menu.Closed += delegate { pressed = null; };
			// (Mono follows the click with a second close, CloseCalled)
			menu.Closing += delegate(object s, ToolStripDropDownClosingEventArgs e)
			{
				if ((e.CloseReason == ToolStripDropDownCloseReason.ItemClicked || e.CloseReason == ToolStripDropDownCloseReason.CloseCalled)
					&& pressed != null && !pressed.AutoCollapseOnClick && pressed.view != null && pressed.view.Owner == menu)
					e.Cancel = true;
			};
		}

		internal virtual void OnViewClick()
		{
			RaiseClick();
		}

		internal virtual void OnPopupOpening()
		{
			DotNetBarManager manager = Manager;
			if (manager != null)
				manager.OnPopupOpen(this);
			FillSubViews();
		}

		internal virtual void OnPopupClosed()
		{
			DotNetBarManager manager = Manager;
			if (manager != null)
				manager.OnPopupClose(this);
		}

		// puts the item's state on its view
		internal virtual void Apply()
		{
			if (view == null)
				return;
			view.Name = name;
			view.Text = text;
			view.ToolTipText = tooltip;
			view.Enabled = enabled;
			view.Image = image;
			if (!foreColor.IsEmpty)
				view.ForeColor = foreColor;
		}

		// the views the item adds to a tool strip or menu (most items have one)
		internal virtual void AddViews(List<ToolStripItem> list, bool inMenu)
		{
			list.Add(GetView(inMenu));
		}

		internal void FillSubViews()
		{
			ToolStripDropDownItem dd = view as ToolStripDropDownItem;
			if (dd != null)
				Fill(dd.DropDownItems, subItems, true);
		}

		// the sub items changed: show them again (and let the parent make a new view if the kind changed)
		internal virtual void SubItemsChanged()
		{
			if (view != null && parent != null && ViewKind(viewKind == 0) != viewKind)
				parent.RebuildSubViews();
			else
				RebuildSubViews();
		}

		internal virtual void RebuildSubViews()
		{
			FillSubViews();
		}

		void ParentChanged()
		{
			if (parent != null)
				parent.RebuildSubViews();
		}

		internal static void Fill(ToolStripItemCollection target, SubItemsCollection items, bool inMenu)
		{
			List<ToolStripItem> list = new List<ToolStripItem>();
			Collect(list, items, inMenu);
			target.Clear();
			foreach (ToolStripItem v in list)
			{
				if (v.Owner != null)
					v.Owner.Items.Remove(v);
				target.Add(v);
			}
		}

		internal static void Collect(List<ToolStripItem> list, SubItemsCollection items, bool inMenu)
		{
			foreach (BaseItem item in items)
			{
				if (!item.Visible)
					continue;
				if (item.BeginGroup && list.Count > 0)
					list.Add(new ToolStripSeparator());
				item.AddViews(list, inMenu);
			}
		}

		// finds an item by name in this item's sub items, at any depth
		internal BaseItem Find(string itemName)
		{
			foreach (BaseItem item in subItems)
			{
				if (item.Name == itemName)
					return item;
				BaseItem found = item.Find(itemName);
				if (found != null)
					return found;
			}
			return null;
		}

		// finds an enabled button at any depth that has the given shortcut; a hidden one only when asked,
		// as a hidden menu item's shortcut still works in Windows Forms
		internal ButtonItem FindShortcut(eShortcut key, bool hidden)
		{
			foreach (BaseItem item in subItems)
			{
				ButtonItem button = item as ButtonItem;
				if (button != null && (button.Visible || hidden) && button.Enabled && button.Shortcuts.Contains(key))
					return button;
				ButtonItem found = item.FindShortcut(key, hidden);
				if (found != null)
					return found;
			}
			return null;
		}
	}

	public class ButtonItem : BaseItem
	{
		bool isChecked;
		eButtonStyle buttonStyle;
		ItemMenu popup;
		readonly List<eShortcut> shortcuts = new List<eShortcut>();

		public ButtonItem()
		{
		}

		public ButtonItem(string name)
		{
			Name = name;
		}

		public ButtonItem(string name, string text)
		{
			Name = name;
			Text = text;
		}

		public event DotNetBarManager.PopupOpenEventHandler PopupOpen;

		public bool Checked { get { return isChecked; } set { isChecked = value; Apply(); } }
		public eButtonStyle ButtonStyle { get { return buttonStyle; } set { buttonStyle = value; Apply(); } }
		public List<eShortcut> Shortcuts { get { return shortcuts; } }
		public bool AutoExpandOnClick { get; set; }
		public Size FixedSize { get; set; }
		public bool HotFontUnderline { get; set; }
		public Color HotForeColor { get; set; }
		public eHotTrackingStyle HotTrackingStyle { get; set; }
		public int ImagePaddingHorizontal { get; set; }
		public ePopupSide PopupSide { get; set; }
		public bool Stretch { get; set; }
		public int SubItemsExpandWidth { get; set; }

		// opens or closes the item's drop-down
		public bool Expanded
		{
			get
			{
				ToolStripDropDownItem dd = view as ToolStripDropDownItem;
				return (dd != null && dd.DropDown.Visible) || (popup != null && popup.Visible);
			}
			set
			{
				ToolStripDropDownItem dd = view as ToolStripDropDownItem;
				if (dd != null && value)
					dd.ShowDropDown();
				else if (!value)
					CloseDropDown();
			}
		}

		// shows the sub items as a context menu at a screen point
		public void PopupMenu(Point screenPoint)
		{
			if (popup == null)
			{
				popup = new ItemMenu();
				popup.Closed += delegate { OnPopupClosed(); };
				HookMenu(popup);
			}
			RaisePopupOpen();
			Fill(popup.Items, SubItems, true);
			popup.Show(screenPoint);
		}

		public void ClosePopup()
		{
			if (popup != null)
				popup.Dismiss();
			CloseDropDown();
		}

		internal override void SetDisplayed(bool value)
		{
			if (!value && popup != null)
				popup.Dismiss();
			base.SetDisplayed(value);
		}

		void RaisePopupOpen()
		{
			if (PopupOpen != null)
				PopupOpen(this, new PopupOpenEventArgs());
			DotNetBarManager manager = Manager;
			if (manager != null)
				manager.OnPopupOpen(this);
		}

		internal override void OnPopupOpening()
		{
			RaisePopupOpen();
			FillSubViews();
		}

		// 0 menu entry, 1 plain button, 2 button that opens its sub items, 3 button with a separate arrow
		internal override int ViewKind(bool inMenu)
		{
			if (inMenu)
				return 0;
			if (SubItems.Count == 0)
				return 1;
			return AutoExpandOnClick ? 2 : 3;
		}

		internal override ToolStripItem CreateView(int kind)
		{
			switch (kind)
			{
				case 0: return new ToolStripMenuItem();
				case 2: return new ToolStripDropDownButton();
				case 3: return new SplitButtonView();
				default: return new ToolStripButton();
			}
		}

		internal override void Apply()
		{
			base.Apply();
			if (view == null)
				return;
			ToolStripMenuItem menuItem = view as ToolStripMenuItem;
			if (menuItem != null)
			{
				menuItem.Checked = isChecked;
				menuItem.ShortcutKeyDisplayString = shortcuts.Count > 0 ? new KeysConverter().ConvertToString((Keys)shortcuts[0]) : null;
				menuItem.ShowShortcutKeys = shortcuts.Count > 0;
				menuItem.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
				return;
			}
			ToolStripButton button = view as ToolStripButton;
			if (button != null)
				button.Checked = isChecked;
			if (buttonStyle == eButtonStyle.ImageAndText && Image != null)
				view.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			else if (buttonStyle == eButtonStyle.TextOnlyAlways || Image == null)
				view.DisplayStyle = ToolStripItemDisplayStyle.Text;
			else
				view.DisplayStyle = ToolStripItemDisplayStyle.Image;
		}
	}

	public class CheckBoxItem : BaseItem
	{
		bool isChecked;

		public event CheckBoxChangeEventHandler CheckedChanged;

		public eCheckBoxPosition CheckBoxPosition { get; set; }
		public eCheckBoxStyle CheckBoxStyle { get; set; }

		public bool Checked
		{
			get { return isChecked; }
			set
			{
				if (isChecked == value)
					return;
				isChecked = value;
				// a radio button clears the other radio buttons beside it
				if (value && CheckBoxStyle == eCheckBoxStyle.RadioButton && parent != null)
				{
					foreach (BaseItem item in parent.SubItems)
					{
						CheckBoxItem other = item as CheckBoxItem;
						if (other != null && other != this && other.CheckBoxStyle == eCheckBoxStyle.RadioButton)
							other.Checked = false;
					}
				}
				Apply();
				if (CheckedChanged != null)
					CheckedChanged(this, new CheckBoxChangeEventArgs());
			}
		}

		public CheckState CheckState
		{
			get { return isChecked ? CheckState.Checked : CheckState.Unchecked; }
			set { Checked = value != CheckState.Unchecked; }
		}

		internal override void OnViewClick()
		{
			if (!Enabled)
				return;
			Checked = CheckBoxStyle == eCheckBoxStyle.RadioButton ? true : !isChecked;
			RaiseClick();
		}

		internal override void Apply()
		{
			base.Apply();
			ToolStripMenuItem menuItem = view as ToolStripMenuItem;
			if (menuItem != null)
				menuItem.Checked = isChecked;
			ToolStripButton button = view as ToolStripButton;
			if (button != null)
			{
				button.Checked = isChecked;
				button.DisplayStyle = ToolStripItemDisplayStyle.Text;
			}
		}
	}

	public class LabelItem : BaseItem
	{
		Color backColor = Color.Empty;
		eItemAlignment alignment;

		public Color BackColor { get { return backColor; } set { backColor = value; Apply(); } }
		public eItemAlignment ItemAlignment { get { return alignment; } set { alignment = value; Apply(); } }
		public eBorderSide BorderSide { get; set; }
		public eBorderType BorderType { get; set; }
		public Color SingleLineColor { get; set; }
		public int PaddingLeft { get; set; }
		public int PaddingRight { get; set; }
		public int PaddingTop { get; set; }
		public int PaddingBottom { get; set; }

		internal override ToolStripItem CreateView(int kind)
		{
			return new ToolStripLabel();
		}

		internal override void Apply()
		{
			base.Apply();
			if (view == null)
				return;
			if (!backColor.IsEmpty)
				view.BackColor = backColor;
			view.Alignment = alignment == eItemAlignment.Far ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
		}
	}

	// a text box with an optional caption in front of it
	public class TextBoxItem : BaseItem
	{
		public delegate void TextChangedEventHandler(object sender);

		readonly ToolStripTextBox box = new ToolStripTextBox();
		readonly ToolStripLabel caption = new ToolStripLabel();
		string lastText = "";

		public TextBoxItem()
		{
			box.Tag = this;
			caption.Tag = this;
			box.TextChanged += delegate
			{
				if (box.Text != lastText && InputTextChanged != null)
					InputTextChanged(this);
				lastText = box.Text;
			};
		}

		public event TextChangedEventHandler InputTextChanged;

		public TextBox TextBox { get { return box.TextBox; } }
		public string ControlText { get { return box.Text; } set { box.Text = value; } }
		public string Caption { get { return caption.Text; } set { caption.Text = value; } }
		public int TextBoxWidth { get { return box.Width; } set { box.TextBox.Width = value; } }
		public Color WatermarkColor { get; set; }

		internal override void AddViews(List<ToolStripItem> list, bool inMenu)
		{
			if (!string.IsNullOrEmpty(caption.Text))
				list.Add(caption);
			box.Enabled = Enabled;
			list.Add(box);
		}
	}

	// a drop-down list with an optional caption in front of it
	public class ComboBoxItem : BaseItem
	{
		readonly ToolStripComboBox box = new ToolStripComboBox();
		readonly ToolStripLabel caption = new ToolStripLabel();

		public ComboBoxItem()
		{
			box.Tag = this;
			caption.Tag = this;
			box.DropDownStyle = ComboBoxStyle.DropDownList;
			box.SelectedIndexChanged += delegate
			{
				if (SelectedIndexChanged != null)
					SelectedIndexChanged(this, EventArgs.Empty);
			};
		}

		public event EventHandler SelectedIndexChanged;

		public ComboBox.ObjectCollection Items { get { return box.Items; } }
		public int SelectedIndex { get { return box.SelectedIndex; } set { box.SelectedIndex = value; } }
		public object SelectedItem { get { return box.SelectedItem; } }
		public string Caption { get { return caption.Text; } set { caption.Text = value; } }
		public int ComboWidth { get { return box.Width; } set { box.Size = new Size(value, box.Height); } }
		public int DropDownHeight { get { return box.DropDownHeight; } set { box.DropDownHeight = value; } }
		public int ItemHeight { get { return box.ComboBox.ItemHeight; } set { box.ComboBox.ItemHeight = value; } }
		public bool PreventEnterBeep { get; set; }

		internal override void AddViews(List<ToolStripItem> list, bool inMenu)
		{
			if (!string.IsNullOrEmpty(caption.Text))
				list.Add(caption);
			box.Enabled = Enabled;
			box.ToolTipText = Tooltip;
			list.Add(box);
		}
	}

	// hosts any control on a bar or menu
	public class ControlContainerItem : BaseItem
	{
		Control control;
		ToolStripControlHost host;

		public Control Control
		{
			get { return control; }
			set
			{
				control = value;
				host = value == null ? null : new ToolStripControlHost(value);
				if (host != null)
					host.Tag = this;
				if (parent != null)
					parent.RebuildSubViews();
			}
		}

		public bool AllowItemResize { get; set; }
		public eMenuVisibility MenuVisibility { get; set; }
		public bool ShowSubItems { get; set; }

		internal override void AddViews(List<ToolStripItem> list, bool inMenu)
		{
			if (host != null)
				list.Add(host);
		}
	}

	// lists the open child windows of the form, one entry each; a click activates the window
	public class MdiWindowListItem : BaseItem
	{
		public bool ShowWindowIcons { get; set; }

		internal override void AddViews(List<ToolStripItem> list, bool inMenu)
		{
			Bar bar = ContainerBar;
			Form form = bar == null ? null : bar.FindForm();
			if (form == null || !form.IsMdiContainer)
				return;
			foreach (Form child in form.MdiChildren)
			{
				Form window = child;
				ToolStripMenuItem entry = new ToolStripMenuItem(window.Text);
				entry.Checked = window == form.ActiveMdiChild;
				if (ShowWindowIcons && window.Icon != null)
					entry.Image = window.Icon.ToBitmap();
				entry.Click += delegate { window.Activate(); };
				list.Add(entry);
			}
		}
	}

	// a group of items under a title; the editor keeps its items and styles
	public class ExplorerBarGroupItem : BaseItem
	{
		public ExplorerBarGroupItem()
		{
			BackStyle = new ElementStyle();
			TitleStyle = new ElementStyle();
			TitleHotStyle = new ElementStyle();
		}

		public ElementStyle BackStyle { get; private set; }
		public ElementStyle TitleStyle { get; private set; }
		public ElementStyle TitleHotStyle { get; private set; }
		public bool Expanded { get; set; }
		public bool XPSpecialGroup { get; set; }
		public Color ExpandBackColor { get; set; }
		public Color ExpandBorderColor { get; set; }
		public Color ExpandForeColor { get; set; }
		public Color ExpandHotBackColor { get; set; }
		public Color ExpandHotBorderColor { get; set; }
		public Color ExpandHotForeColor { get; set; }
	}

	// a gallery of items shown in place, inside the bar that holds it
	public class GalleryContainer : BaseItem
	{
		public Size DefaultSize { get; set; }
		public Size MinimumSize { get; set; }
		public bool IncrementalSizing { get; set; }
		public bool StretchGallery { get; set; }

		public void RecalcSize()
		{
			Bar bar = ContainerBar;
			if (bar != null)
				bar.PerformLayout();
		}

		internal override void AddViews(List<ToolStripItem> list, bool inMenu)
		{
			Collect(list, SubItems, inMenu);
		}

		internal override void SubItemsChanged()
		{
			RebuildSubViews();
		}

		internal override void RebuildSubViews()
		{
			if (parent != null)
				parent.RebuildSubViews();
		}
	}
}
